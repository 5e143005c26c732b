/*
 * Drives Logger > Read Logger end to end on the UI thread through the Ui helper. Ui.Answer meets
 * each form as it opens and records its type name. It answers the password dialog with the test's
 * callback and keeps the progress window. It fills and confirms the save dialog through private
 * FileDialog fields, and closes anything else. The Device that the progress window read is then
 * taken out by reflection and compared with the sample lines of the plugged logger file. Dispose
 * disposes the main window before Ui.Reset, unplugs the logger and deletes the saved file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// Logger > Read Logger against the stand-in logger: the password dialog (Security), the progress
    /// window that reads the blocks, its save dialog and the graph window it opens.
    /// </summary>
    public class ReadLoggerTests : IDisposable
    {
        /// <summary>
        /// These fields are set inside UI callbacks and read after Ui.Run returns. progress stays
        /// null when the progress window never opens, and Read turns that into a null Device.
        /// </summary>
        frmMain main;
        frmProgess_Bar progress;
        readonly List<string> opened = new List<string>();
        /// <summary>
        /// A fresh temp path for each test instance, so tests never save over each other's file.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "read-" + Guid.NewGuid().ToString("N") + ".ixreren");

        public ReadLoggerTests()
        {
            Ui.Reset();
        }

        public void Dispose()
        {
            Ui.Run(() => { if (main != null) main.Dispose(); });   // out of Application.OpenForms at once: frmProgess_Bar looks "frmMain" up there
            Ui.Reset();
            TestLogger.Unplug();
            // File.Delete does not throw when the file is absent, so tests that never reach the
            // save dialog still tear down.
            File.Delete(file);
        }

        internal static object Field(object o, Type type, string name)
        {
            // Private fields are only found on the type that declares them, so FileDialog's fields
            // need typeof(FileDialog) even for a SaveFileDialog. An unknown name makes GetField
            // return null, and the GetValue call then throws.
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        internal static void TypeIn(Form f, string box, string text)
        {
            // Find searches nested controls, and an unknown name throws when [0] is taken from the
            // empty result.
            f.Controls.Find(box, true)[0].Text = text;
        }

        internal static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }

        internal static string Text(string key)
        {
            // Uses the culture frmMain currently holds, so the expected text follows the selected
            // language.
            return frmMain.res_man.GetString(key, frmMain.cul);
        }

        /// <summary>Opens the main window and clicks an item of its Logger menu.</summary>
        internal static frmMain OpenAndClick(string item)
        {
            var main = new frmMain();
            main.Show();
            var menu = (MenuStrip)main.Controls.Find("menuStrip1", true)[0];
            ((ToolStripMenuItem)menu.Items["loggerToolStripMenuItem"]).DropDownItems[item].PerformClick();
            return main;
        }

        /// <summary>
        /// Runs Read Logger: security answers the password dialog, the save dialog gets this test's
        /// file name. Returns the Device that frmProgess_Bar read, or null when it never showed.
        /// </summary>
        Device Read(Action<Form> security = null)
        {
            // Ui.Answer is called for every form that opens during the click, in the order they
            // appear; the opened list keeps that order for the assertions.
            Ui.Answer = f =>
            {
                opened.Add(f.GetType().Name);
                // With no security callback, the password dialog falls through to f.Close(), the
                // same as cancelling it.
                if (f is Security && security != null)
                    f.BeginInvoke(security, f);   // after the answering tick: no tick comes during it
                else if (f is frmProgess_Bar)
                    progress = (frmProgess_Bar)f;
                else if (progress != null && f.Text == "Save As")
                {
                    // The save dialog is matched by its caption, and only once progress is set.
                    // Typing the path into its private file box and clicking its private button
                    // saves the read data to this test's file.
                    var dialog = Field(progress, typeof(frmProgess_Bar), "saveFileDialog1");
                    ((ComboBox)Field(dialog, typeof(FileDialog), "fileNameComboBox")).Text = file;
                    ((Button)Field(dialog, typeof(FileDialog), "openSaveButton")).PerformClick();
                }
                else
                    f.Close();
            };
            // The assertions after Read rely on Ui.Answer having handled every form the click
            // opened by the time this returns.
            Ui.Run(() => main = OpenAndClick("readLoggerToolStripMenuItem"));
            // dev is the private field in which frmProgess_Bar keeps what it read.
            return progress == null ? null : (Device)Field(progress, typeof(frmProgess_Bar), "dev");
        }

        static List<double> Samples(string logger, string key)
        {
            // Turns every line "key=v1,v2,..." into numbers, dropping a trailing * that marks a
            // sample; the invariant culture keeps "." as the decimal point. For example,
            // "temp=10,10.5*" gives 10 and 10.5.
            return File.ReadAllLines(logger).Where(l => l.StartsWith(key + "="))
                .SelectMany(l => l.Substring(key.Length + 1).Split(','))
                .Select(v => double.Parse(v.TrimEnd('*'), CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>Plugs an example logger with its recorded samples replaced by the given lines.</summary>
        static string PlugWithSamples(string example, string[] samples, params string[] overrides)
        {
            string path = TestLogger.Plug(example, overrides);
            // Drops every channel sample line and appends the given ones, so the example's other
            // settings and the overrides passed to Plug stay.
            File.WriteAllLines(path, File.ReadAllLines(path)
                .Where(l => !new[] { "temp=", "humid=", "x=", "y=", "z=" }.Any(l.StartsWith)).Concat(samples));
            return path;
        }

        [Fact]
        public void ReadLoggerReadsTheSamplesSavesTheFileAndOpensTheGraph()
        {
            string logger = TestLogger.Plug("th01.logger");
            Device dev = Read();

            // No password dialog opens for this logger; the only form after the progress window is
            // the save dialog.
            Assert.Equal(new[] { "frmProgess_Bar", "DialogForm" }, opened);
            Assert.Empty(Ui.Messages);
            Assert.Equal(Samples(logger, "temp"), dev.channels[0].data);   // cut at the end mark
            Assert.Equal(Samples(logger, "humid"), dev.channels[1].data);
            // markdown holds the indices of the marked samples in data.
            Assert.Equal(new List<int> { 90 }, dev.channels[0].markdown);
            Assert.Equal(new DateTime(2026, 12, 14, 6, 40, 0), dev.startRecord);
            Assert.Equal(file, dev.fileName);
            Assert.True(new FileInfo(file).Length > 0);
            Ui.Run(() => Assert.IsType<frmGraph>(Assert.Single(main.MdiChildren)));
        }

        [Fact]
        public void WrappedMemoryGivesTheOldestSamplesFirstAndMovesTheMarksWithThem()
        {
            // 60 samples; the write position (end mark) at 20, marks on samples 5 and 40.
            Func<int, double> value = k => 10 + k / 10.0;
            // Sample 20 holds the end-mark value instead of a reading; samples 5 and 40 get a
            // trailing * as marks.
            string temp = string.Join(",", Enumerable.Range(0, 60).Select(k =>
                k == 20 ? "1631.9" : value(k).ToString(CultureInfo.InvariantCulture) + (k == 5 || k == 40 ? "*" : "")));
            string humid = string.Join(",", Enumerable.Range(0, 60).Select(k => (50 + k / 10.0).ToString(CultureInfo.InvariantCulture)));
            PlugWithSamples("th01.logger", new[] { "temp=" + temp, "humid=" + humid }, "memory=60", "continuous=1", "wraps=1");
            Device dev = Read();

            // The oldest sample is the one after the write position, so 21..59 (39 samples) come
            // first, then 0..19; sample 20 itself is not data.
            var order = Enumerable.Range(21, 39).Concat(Enumerable.Range(0, 20)).ToList();
            Assert.Equal(order.Select(value), dev.channels[0].data);
            Assert.Equal(order.Select(k => 50 + k / 10.0), dev.channels[1].data);
            // Each mark moves with its sample: 5 lands at 39 + 5 = 44 and 40 at 40 - 21 = 19,
            // listed in the order the marks were read.
            Assert.Equal(new List<int> { 44, 19 }, dev.channels[0].markdown);
            Assert.Equal(new[] { value(5), value(40) }, dev.channels[0].markdown.Select(m => dev.channels[0].data[m]));
            // The start time moves 21 minutes forward, one minute for each sample before the new
            // oldest one.
            Assert.Equal(new DateTime(2026, 12, 14, 6, 40, 0).AddMinutes(21), dev.startRecord);
        }

        [Fact]
        public void WrappedMemoryWhoseEndMarkWasNotReadKeepsTheSamplesAsRead()
        {
            // Five blocks of 30 are read from wrapped memory of 60, none of them the end mark.
            string logger = TestLogger.Plug("th01.logger", "memory=60", "continuous=1", "wraps=1");
            Device dev = Read();

            Assert.Empty(Ui.Messages);
            // With no write position among the 5 × 30 = 150 samples read, nothing is rotated: they
            // keep the file's order and the start time is not shifted.
            Assert.Equal(Samples(logger, "temp").Take(150), dev.channels[0].data);
            Assert.Equal(new DateTime(2026, 12, 14, 6, 40, 0), dev.startRecord);
            Ui.Run(() => Assert.IsType<frmGraph>(Assert.Single(main.MdiChildren)));
        }

        [Fact]
        public void AReadThatFailsMidwaySaysSoAndOffersNeitherSaveNorGraph()
        {
            TestLogger.Plug("th01.logger", "interval=0");   // the block count divides by it
            Read();

            // Only the failure message appears and only the progress window opened, so no save
            // dialog and no graph follow.
            Assert.Equal(new[] { Text("read_data_fail") }, Ui.Messages);
            Assert.Equal(new[] { "frmProgess_Bar" }, opened);
            Ui.Run(() => Assert.Empty(main.MdiChildren));
        }

        [Fact]
        public void AnHvLoggerFillsFiveChannels()
        {
            string logger = TestLogger.Plug("hv01.logger");
            Device dev = Read(f => { TypeIn(f, "txtPassword", "1234"); Click(f, "btnOK"); });

            // The channel order is temp, humid, x, y, z, each matched against its own line in the
            // logger file.
            var keys = new[] { "temp", "humid", "x", "y", "z" };
            Assert.Equal(5, dev.channels.Count);
            for (int n = 0; n < 5; n++)
                Assert.Equal(Samples(logger, keys[n]), dev.channels[n].data);
        }

        [Fact]
        public void ATh1bLoggerReadsThroughItsSubCommands()
        {
            string logger = TestLogger.Plug("th01.logger", "model=TH-1B", "status=stopped", "stop=2026-12-14 10:00:00");
            Device dev = Read();

            // Model and serial number are read on this path as well as the samples.
            Assert.Equal("TH-1B", dev.productString);
            Assert.Equal("TH01000042", dev.serial_number);
            Assert.Equal(Samples(logger, "temp"), dev.channels[0].data);
            Assert.Equal(Samples(logger, "humid"), dev.channels[1].data);
        }

        [Fact]
        public void APasswordLoggerIsReadOnlyAfterTheRightPassword()
        {
            // A two-character password: the logger pads it with zero bytes.
            TestLogger.Plug("th01.logger", "password=42");
            bool openAfterWrong = false;
            Read(f =>
            {
                // "4200" is refused: the typed zeros are characters, not the zero bytes the logger
                // pads "42" with.
                TypeIn(f, "txtPassword", "4200");
                Click(f, "btnOK");
                // Captured between the two tries: after the wrong password the dialog is still
                // shown, no progress window exists and checkPass is still false.
                openAfterWrong = f.Visible && progress == null && !mFunction.checkPass;
                TypeIn(f, "txtPassword", "42");
                Click(f, "btnOK");
            });
            Assert.True(openAfterWrong);
            // Only the wrong try leaves a message; the right one goes on to the progress window
            // and the save dialog.
            Assert.Equal(new[] { Text("wrong_password") }, Ui.Messages);
            Assert.Equal(new[] { "Security", "frmProgess_Bar", "DialogForm" }, opened);
            Ui.Run(() => Assert.IsType<frmGraph>(Assert.Single(main.MdiChildren)));
        }

        [Fact]
        public void ClosingThePasswordDialogOpensNothing()
        {
            TestLogger.Plug("th01.logger", "password=1234");
            // Closing the dialog counts as cancelling, so progress is never set and Read returns
            // null.
            Assert.Null(Read(f => f.Close()));
            Assert.False(mFunction.checkPass);
            Assert.Equal(new[] { "Security" }, opened);
            Ui.Run(() => Assert.Empty(main.MdiChildren));
        }

        [Fact]
        public void ALoggerWithNothingRecordedIsRefused()
        {
            foreach (string status in new[] { "set", "notset" })
            {
                TestLogger.Plug("th01.logger", "status=" + status);
                // Each pass resets the messages and the opened list and disposes its own main
                // window, so the second status is judged on its own.
                Ui.Reset();
                opened.Clear();
                Read();
                Assert.Equal(new[] { Text("empty_data") }, Ui.Messages);
                Assert.DoesNotContain("DialogForm", opened);
                Ui.Run(() => { Assert.Empty(main.MdiChildren); main.Dispose(); });
            }
        }

        [Fact]
        public void WithNoLoggerTheToolbarReadAndCtrlRSaySo()
        {
            TestLogger.Unplug();
            Ui.Answer = f => { opened.Add(f.GetType().Name); f.Close(); };
            ToolStripItem item = null;
            Ui.Run(() =>
            {
                main = new frmMain();
                main.Show();
                item = ((ToolStripMenuItem)main.MainMenuStrip.Items["loggerToolStripMenuItem"]).DropDownItems["readLoggerToolStripMenuItem"];
                // The first way in is the toolbar read button; the second is Ctrl+R below.
                main.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items["btnRead2"].PerformClick();
            });
            // Waits up to 50 × 100 ms, about five seconds, for the menu item to be enabled again,
            // so the shortcut reaches an enabled item.
            for (int i = 0; i < 50 && !Ui.Run(() => item.Enabled); i++)
                Ui.Pump(100);   // the read items rest for a second after a read
            // Ctrl+R as Mono's message loop hands a key down to the menu shortcuts.
            Ui.Run(() => typeof(ToolStripManager).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { Message.Create(main.Handle, 0x100, (IntPtr)Keys.R, IntPtr.Zero), Keys.Control | Keys.R }));

            string none = Text("did_not_find_logger");
            // One message for each way in, with no save dialog and no graph.
            Assert.Equal(new[] { none, none }, Ui.Messages);
            Assert.DoesNotContain("DialogForm", opened);
            Ui.Run(() => Assert.Empty(main.MdiChildren));
        }
    }
}
