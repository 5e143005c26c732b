/*
 * Opens Logger > General Information from a real frmMain and reads back the rows of the dialog's
 * list, checking how each logger field is formatted. OpenFromMenu forces English so the row names
 * and texts are fixed. It captures the rows inside the Ui.Answer hook before clicking Close, and
 * restores the saved language even if something throws. Each test plugs a logger description,
 * sometimes with overrides. The no-logger case expects a message and no rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// Logger > General Information, opened from the main window's menu against the stand-in logger.
    /// </summary>
    public class GeneralInformationTests : IDisposable
    {
        /// <summary>
        /// Unplugs and clears Ui after each test so messages and answers do not carry over.
        /// </summary>
        public void Dispose()
        {
            TestLogger.Unplug();
            Ui.Reset();
        }

        /// <summary>
        /// Clicks Logger > General Information in an English main window and returns the rows the
        /// form showed (item text to value text); empty when no form was shown.
        /// </summary>
        static Dictionary<string, string> OpenFromMenu()
        {
            var rows = new Dictionary<string, string>();
            // Saved and restored in finally, so a test never leaves the user's language setting
            // changed.
            string saved = Properties.Settings.Default.language;
            // Cleared first so that Ui.Messages afterwards holds only what this opening raised.
            Ui.Reset();
            try
            {
                Properties.Settings.Default.language = "English";
                Ui.Run(() =>
                {
                    // Runs when the dialog is shown. The rows are copied before Close is clicked,
                    // so an empty dictionary means no dialog came up.
                    Ui.Answer = form =>
                    {
                        var list = (ListView)form.Controls.Find("lvInfo", true)[0];
                        // Keyed by the first column's text; if two rows had the same text, the
                        // later one would win.
                        foreach (ListViewItem item in list.Items)
                            rows[item.Text] = item.SubItems[1].Text;
                        ((Button)form.Controls.Find("btnClose", true)[0]).PerformClick();
                    };
                    var main = new frmMain();
                    main.Show();
                    var menu = (MenuStrip)main.Controls.Find("menuStrip1", true)[0];
                    var logger = (ToolStripMenuItem)menu.Items["loggerToolStripMenuItem"];
                    logger.DropDownItems["generalInfomationToolStripMenuItem"].PerformClick();
                    // Closed inside the same Ui.Run, so no main window stays open after the call.
                    main.Close();
                });
            }
            finally
            {
                Properties.Settings.Default.language = saved;
            }
            return rows;
        }

        [Fact]
        public void ThLoggerShowsItsFileValues()
        {
            TestLogger.Plug("th01.logger");
            var rows = OpenFromMenu();
            Assert.Empty(Ui.Messages);
            Assert.Equal("TH-01", rows["Model"]);
            Assert.Equal("TH01000042", rows["Serial number"]);
            Assert.Equal("v3.0", rows["Firmware"]);
            Assert.Equal("Running", rows["Status"]);
            Assert.Equal("Cold room 1", rows["Description"]);
            // The row shows the system display name for the logger's zone id, so the expected text
            // is built from the same TimeZoneInfo.
            Assert.Equal(TimeZoneInfo.FindSystemTimeZoneById("Europe/Paris").DisplayName, rows["Time zone"]);
            // Only up to the minute, since the logger's clock runs on during the test.
            Assert.StartsWith("2026-12-14 10:00:", rows["Logger clock"]);
            Assert.Equal("2026-12-14 06:40:00", rows["Start time"]);
            // A running logger has an empty stop time.
            Assert.Equal("", rows["Stop time"]);
            // The 60 s interval is written as days:hours:minutes:seconds, and a duration of 30
            // days as days:hours.
            Assert.Equal("0d:0h:1m:0s", rows["Interval"]);
            Assert.Equal("30d:0h", rows["Duration"]);
            Assert.Equal("0d:0h:0m:0s", rows["Start delay"]);
            Assert.Equal("16000", rows["Memory size (samples)"]);
            Assert.Equal("0", rows["Continuous memory wraps"]);
            Assert.Equal("1", rows["Download count"]);
            Assert.Equal("°C", rows["Unit"]);
            Assert.Equal("On", rows["Temperature alarm"]);
            Assert.Equal("8.0 °C", rows["Temperature high limit"]);
            Assert.Equal("2.0 °C", rows["Temperature low limit"]);
            Assert.Equal("On", rows["Humidity alarm"]);
            Assert.Equal("75.0 %", rows["Humidity high limit"]);
            Assert.Equal("40.0 %", rows["Humidity low limit"]);
            Assert.Equal("On", rows["Stop key"]);
            Assert.Equal("Off", rows["Continuous memory"]);
            Assert.Equal("On", rows["Auto start"]);
            // A TH logger shows neither data rate nor vibration rows.
            Assert.False(rows.ContainsKey("Data rate"));
            Assert.False(rows.ContainsKey("Vib. X alarm"));
        }

        [Fact]
        public void HvLoggerAlsoShowsItsVibrationSettings()
        {
            TestLogger.Plug("hv01.logger");
            var rows = OpenFromMenu();
            Assert.Empty(Ui.Messages);
            Assert.Equal("HV-01", rows["Model"]);
            Assert.Equal("HV01000007", rows["Serial number"]);
            Assert.Equal("v2.0", rows["Firmware"]);
            Assert.Equal("Truck 7", rows["Description"]);
            Assert.Equal(TimeZoneInfo.FindSystemTimeZoneById("Europe/Berlin").DisplayName, rows["Time zone"]);
            Assert.Equal("2026-12-14 07:00:00", rows["Start time"]);
            Assert.Equal("7d:12h", rows["Duration"]);
            Assert.Equal("8000", rows["Memory size (samples)"]);
            Assert.Equal("0", rows["Download count"]);
            Assert.Equal("25.0 °C", rows["Temperature high limit"]);
            Assert.Equal("30.0 %", rows["Humidity low limit"]);
            foreach (string axis in new[] { "X", "Y", "Z" })
            {
                Assert.Equal("On", rows["Vib. " + axis + " alarm"]);
                // Vibration limits have three decimals and a g suffix: +1.5 high and −1.5 low on
                // every axis.
                Assert.Equal("1.500 g", rows["Vib. " + axis + " high limit"]);
                Assert.Equal("-1.500 g", rows["Vib. " + axis + " low limit"]);
            }
            Assert.Equal("100", rows["Data rate"]);
            Assert.Equal("200", rows["Threshold"]);
            Assert.Equal("2", rows["Full scale"]);
        }

        [Fact]
        public void StoppedTemperatureLoggerInFahrenheitShowsStopTimeAndOneChannel()
        {
            // delay=90 seconds shows as 0d:0h:1m:30s. unit=F changes the limits' suffix to °F
            // while the 8.0 stays as it is.
            TestLogger.Plug("th01.logger", "model=TE-01", "status=stopped", "unit=F", "alarms=none",
                "continuous=1", "stop=2026-12-14 09:00:00", "delay=90");
            var rows = OpenFromMenu();
            Assert.Equal("TE-01", rows["Model"]);
            Assert.Equal("Stopped", rows["Status"]);
            Assert.Equal("2026-12-14 09:00:00", rows["Stop time"]);
            Assert.Equal("0d:0h:1m:30s", rows["Start delay"]);
            Assert.Equal("°F", rows["Unit"]);
            Assert.Equal("Off", rows["Temperature alarm"]);
            Assert.Equal("8.0 °F", rows["Temperature high limit"]);
            Assert.Equal("On", rows["Continuous memory"]);
            // A temperature-only model has no humidity rows at all.
            Assert.False(rows.ContainsKey("Humidity alarm"));
        }

        [Fact]
        public void WithNoLoggerItSaysSoAndShowsNothing()
        {
            TestLogger.Unplug();
            var rows = OpenFromMenu();
            // The exact English message, and the rows stay empty because no dialog was answered.
            Assert.Equal(new[] { "Did not find a logger." }, Ui.Messages);
            Assert.Empty(rows);
        }
    }
}
