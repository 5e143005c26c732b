/*
 * Tests frmSetting on a logger plugged from th01.logger, both opened through frmMain's Logger menu
 * and built directly. What was written is checked by reading the logger back through a fresh
 * Device, whose CheckDevice must succeed before its read methods are used. Through the menu,
 * Ui.Answer fills the dialog as it opens; directly built forms are driven inline inside one
 * Ui.Run. Dispose unplugs the logger after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// Logger > Setting (frmSetting) against the stand-in logger, and the password asked before it.
    /// </summary>
    public class SettingTests : IDisposable
    {
        public void Dispose()
        {
            TestLogger.Unplug();
        }

        static void ClickMenu(frmMain main, string item)
        {
            var menu = (MenuStrip)main.Controls.Find("menuStrip1", true)[0];
            var logger = (ToolStripMenuItem)menu.Items["loggerToolStripMenuItem"];
            logger.DropDownItems[item].PerformClick();
        }

        static string Text(string key)
        {
            return frmMain.res_man.GetString(key, frmMain.cul);
        }

        [Fact]
        public void SettingWritesTheLoggerAndItsNewPasswordIsAskedFor()
        {
            TestLogger.Plug("th01.logger");
            Ui.Reset();
            var shown = new List<string>();
            string loaded = null;
            Exception error = null;
            // Any form other than frmSetting is closed and recorded. The settings form is first
            // read into loaded, then edited and written.
            Ui.Answer = f =>
            {
                shown.Add(f.GetType().Name);
                if (!(f is frmSetting))
                {
                    f.Close();
                    return;
                }
                try
                {
                    // Description, interval minutes, humidity alarm flag and zone id joined with
                    // "|", as loaded from the logger.
                    loaded = Ui.Find<TextBox>(f, "txtDescription").Text + "|" + Ui.Find<NumericUpDown>(f, "nudIntervalMin").Value
                        + "|" + Ui.Find<CheckBox>(f, "ckbAlarmHumid").Checked + "|" + ((clsTimezone)Ui.Find<ComboBox>(f, "cbbTimezone").SelectedItem).id;
                    Ui.Find<TextBox>(f, "txtDescription").Text = "Freezer 2 north wall";
                    Ui.Find<RadioButton>(f, "radF").Checked = true;
                    Ui.Find<NumericUpDown>(f, "nudIntervalMin").Value = 5;
                    // 5 minutes and 30 seconds should read back as intervalTime 5 × 60 + 30 = 330.
                    Ui.Find<NumericUpDown>(f, "nudIntervalSec").Value = 30;
                    Ui.Find<NumericUpDown>(f, "nudDurationDay").Value = 300;
                    Ui.Find<NumericUpDown>(f, "nudDurationHour").Value = 12;
                    Ui.Find<NumericUpDown>(f, "nudDelay").Value = 70000;
                    Ui.Find<NumericUpDown>(f, "nudTempHigh").Value = -5.5m;
                    Ui.Find<NumericUpDown>(f, "nudTempLow").Value = -25.0m;
                    // Only the humidity alarm is switched off; its limits are left as they were,
                    // and the read-back still gives 75 and 40.
                    Ui.Find<CheckBox>(f, "ckbAlarmHumid").Checked = false;
                    Ui.Find<CheckBox>(f, "ckbStopKey").Checked = false;
                    Ui.Find<CheckBox>(f, "ckbContinuous").Checked = true;
                    Ui.Find<CheckBox>(f, "ckbAutoStart").Checked = false;
                    var zones = Ui.Find<ComboBox>(f, "cbbTimezone");
                    zones.SelectedItem = zones.Items.Cast<clsTimezone>().First(z => z.id == "Asia/Tokyo");
                    // Setting a password makes the protected menu items ask for it later in this
                    // test.
                    Ui.Find<TextBox>(f, "txtPassword").Text = "1234";
                    // Clicked after this timer tick returns, so that the next tick closes its message.
                    f.BeginInvoke(new MethodInvoker(() => { Ui.Find<Button>(f, "btnWrite").PerformClick(); f.Close(); }));
                }
                catch (Exception ex)
                {
                    // A failed lookup is kept in error and the form closed, so Assert.Null(error)
                    // reports it and the dialog is not left open.
                    error = ex;
                    f.Close();
                }
            };
            Ui.Run(() =>
            {
                var main = new frmMain();
                main.Show();
                // By the time the click returns, the dialog has been answered, written and closed,
                // so the assertions below see its results.
                ClickMenu(main, "settingtoolStripMenuItem1");
                Assert.Null(error);
                Assert.Equal(new[] { "frmSetting" }, shown);
                Assert.Equal("Cold room 1|1|True|Europe/Paris", loaded);
                Assert.Equal(new[] { Text("setting_successful") }, Ui.Messages);

                // A fresh Device reads back what was written; CheckDevice must succeed first.
                var dev = new Device();
                Assert.True(dev.CheckDevice());
                Assert.True(dev.readSetting1());
                Assert.True(dev.ReadTimezone());
                Assert.True(dev.checkStt());
                Assert.True(dev.readpass());
                Assert.Equal(330, dev.intervalTime);
                Assert.Equal(300, dev.durationDay);
                Assert.Equal(12, dev.durationHour);
                Assert.Equal(70000, dev.delay_time);
                Assert.Equal("Freezer 2 north wall", dev.description);
                Assert.Equal("F", dev.channels[0].unit);
                Assert.True(dev.channels[0].alarmSTT);
                Assert.Equal(-5.5, dev.channels[0].alarmMax);
                Assert.Equal(-25.0, dev.channels[0].alarmMin);
                Assert.False(dev.channels[1].alarmSTT);
                Assert.Equal(75.0, dev.channels[1].alarmMax);
                Assert.Equal(40.0, dev.channels[1].alarmMin);
                Assert.False(dev.stop_key);
                Assert.True(dev.continu_Memory);
                Assert.False(dev.auto_start);
                Assert.Equal("Asia/Tokyo", dev.time_zoneId);
                // Writing the settings leaves the logger in the set status.
                Assert.Equal(Device.set, dev.devStt);
                Assert.Equal("1234", dev.password);
                // The clock was set to now in the chosen zone, not in the local one.
                DateTime tokyo = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, "Asia/Tokyo");
                Assert.True(Math.Abs((dev.realtimeOnDev - tokyo).TotalSeconds) < 60);

                // Setting, Read Logger and Calibration each show the password dialog first now;
                // the handler closes it, so nothing else opens.
                shown.Clear();
                ClickMenu(main, "settingtoolStripMenuItem1");
                ClickMenu(main, "readLoggerToolStripMenuItem");
                ClickMenu(main, "calibrationToolStripMenuItem");
                Assert.Equal(new[] { "Security", "Security", "Security" }, shown);
                main.Close();
            });
        }

        [Fact]
        public void ZeroIntervalIsRefusedThenStopAndClearChangeTheStatus()
        {
            TestLogger.Plug("th01.logger");
            Ui.Reset();
            Ui.Run(() =>
            {
                var main = new frmMain();
                main.Show();
                var form = new frmSetting();
                form.Show();
                var dev = new Device();
                Assert.True(dev.CheckDevice());

                // An interval of zero is refused before anything is written, so the description
                // change is not stored either.
                Ui.Find<NumericUpDown>(form, "nudIntervalMin").Value = 0;
                Ui.Find<TextBox>(form, "txtDescription").Text = "Not written";
                Ui.Find<Button>(form, "btnWrite").PerformClick();
                Assert.True(dev.readSetting1());
                // Still the example's 60 seconds and its original description.
                Assert.Equal(60, dev.intervalTime);
                Assert.Equal("Cold room 1", dev.description);

                // Stop moves the status to stopped and Clear to notset; each click adds its own
                // message, in that order.
                Ui.Find<Button>(form, "btnStop").PerformClick();
                Assert.True(dev.checkStt());
                Assert.Equal(Device.stopped, dev.devStt);
                Ui.Find<Button>(form, "btnClear").PerformClick();
                Assert.True(dev.checkStt());
                Assert.Equal(Device.notset, dev.devStt);
                Assert.Equal(new[] { Text("interval_zero"), Text("stop_logging_success"), Text("clear_setting_success") }, Ui.Messages);
                form.Close();
                main.Close();
            });
        }

        [Theory]
        [InlineData("TH-01", "reset password sucsess!")]
        [InlineData("TE-03", null)]     // no reset command: an empty password is written instead
        public void EmptiedPasswordIsClearedAndOtherSettingsStay(string model, string resetMessage)
        {
            TestLogger.Plug("th01.logger", "model=" + model, "password=9876");
            Ui.Reset();
            Ui.Run(() =>
            {
                var main = new frmMain();
                main.Show();
                var form = new frmSetting();
                form.Show();
                // The form loads the logger's current password into the box.
                Assert.Equal("9876", Ui.Find<TextBox>(form, "txtPassword").Text);
                Ui.Find<TextBox>(form, "txtPassword").Text = "";
                Ui.Find<Button>(form, "btnWrite").PerformClick();
                Assert.Equal(new[] { resetMessage, Text("setting_successful") }.Where(m => m != null), Ui.Messages);

                var dev = new Device();
                Assert.True(dev.CheckDevice());
                Assert.True(dev.readpass());
                // An emptied password reads back as null, while the other settings keep the
                // example's values.
                Assert.Null(dev.password);
                Assert.True(dev.readSetting1());
                Assert.Equal("Cold room 1", dev.description);
                Assert.Equal(60, dev.intervalTime);
                form.Close();
                main.Close();
            });
        }

        [Fact]
        public void WithoutALoggerSettingSaysSoAndCloses()
        {
            TestLogger.Unplug();
            Ui.Reset();
            Ui.Run(() =>
            {
                var main = new frmMain();
                main.Show();
                var form = new frmSetting();
                form.Show();
                // Without a logger the form closes itself as it is shown, so a disposed or a
                // hidden form are both accepted.
                Assert.True(form.IsDisposed || !form.Visible);
                Assert.Equal(new[] { Text("did_not_find_logger") }, Ui.Messages);
                main.Close();
            });
        }
    }
}
