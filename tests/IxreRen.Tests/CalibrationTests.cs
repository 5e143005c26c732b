/*
 * Drives the Calibration dialog through frmMain's menu on the UI thread. It checks the offset left
 * on the plugged logger and the message boxes raised. Each test plugs a logger with chosen
 * overrides, and Calibrate installs a Ui.Answer hook that runs the test's steps on the dialog once
 * it is shown. Afterwards a fresh Device reads the offset back through OffsetOnLogger. The
 * constructor and Dispose both reset Ui, so answers and messages do not carry between tests, and
 * Dispose also unplugs the logger.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// Logger > Calibration against the stand-in logger: the offset written from a reference value,
    /// its limit, Reset, and the refusal of a running logger.
    /// </summary>
    public class CalibrationTests : IDisposable
    {
        /// <summary>
        /// Kept in a field so Dispose can dispose the main window even when an assertion fails
        /// partway through a test.
        /// </summary>
        frmMain main;
        /// <summary>
        /// Set by the answer hook to whether the form that came up was Calibration, so the steps
        /// only ever run on that dialog.
        /// </summary>
        bool shown;

        public CalibrationTests()
        {
            Ui.Reset();
        }

        public void Dispose()
        {
            // Disposed on the UI thread, which owns the form.
            Ui.Run(() => { if (main != null) main.Dispose(); });
            Ui.Reset();
            TestLogger.Unplug();
        }

        /// <summary>Opens Calibration from the menu and does the steps on it, then closes it.</summary>
        void Calibrate(Action<Form> steps)
        {
            // Every form shown after this point goes through this hook, including the Calibration
            // dialog itself.
            Ui.Answer = f =>
            {
                shown = f is Calibration;
                // After the answering tick: the message boxes the steps raise need further ticks.
                f.BeginInvoke(new Action(() => { try { if (shown) steps(f); } finally { f.Close(); } }));
            };
            // The tests assert straight after this call, so by its return the dialog has been
            // answered and closed.
            Ui.Run(() => main = ReadLoggerTests.OpenAndClick("calibrationToolStripMenuItem"));
        }

        /// <summary>
        /// Uses its own Device and passes CheckDevice before reading, the order the logger calls
        /// need. offsetT is in tenths, so 5 means 0.5 degrees.
        /// </summary>
        static int OffsetOnLogger()
        {
            var dev = new Device();
            Assert.True(dev.CheckDevice());
            Assert.True(dev.readOffset());
            return (int)dev.offsetT;
        }

        [Fact]
        public void AReferenceWritesTheOffsetAndResetClearsIt()
        {
            // Stopped, so calibration is allowed. The live reading of 24.8 is what the dialog
            // shows as the actual temperature.
            TestLogger.Plug("th01.logger", "status=stopped", "live_temp=24.8");
            int written = -1;
            string actual = null;
            Calibrate(f =>
            {
                actual = f.Controls.Find("txtActualtemp", true)[0].Text;
                ((CheckBox)f.Controls.Find("ckbCalibHumid", true)[0]).Checked = false;
                ReadLoggerTests.TypeIn(f, "txtValuetemp", "25.3");
                ReadLoggerTests.Click(f, "btnWrite");
                // Read between Write and Reset, while the dialog is still open, to catch the
                // written value before Reset clears it.
                written = OffsetOnLogger();
                ReadLoggerTests.Click(f, "btnReset");
            });

            Assert.True(shown);
            Assert.Equal("24.8", actual);
            // Reference 25.3 minus reading 24.8 is 0.5 degrees, stored as 5 tenths.
            Assert.Equal(5, written);
            Assert.Equal(0, OffsetOnLogger());
            // One message box for the write and one for the reset, in that order, and no others.
            Assert.Equal(new[] { ReadLoggerTests.Text("setting_successful"), ReadLoggerTests.Text("reset_success") }, Ui.Messages);
        }

        [Fact]
        public void AnOffsetPast12Point7IsRefusedAndNothingIsWritten()
        {
            // offset_temp=3 is the earlier value that has to survive the refusal.
            TestLogger.Plug("th01.logger", "status=stopped", "live_temp=24.8", "offset_temp=3");
            Calibrate(f =>
            {
                ((CheckBox)f.Controls.Find("ckbCalibHumid", true)[0]).Checked = false;
                ReadLoggerTests.TypeIn(f, "txtValuetemp", "37.6");   // 12.8 above the reading
                ReadLoggerTests.Click(f, "btnWrite");
            });

            Assert.Equal(new[] { ReadLoggerTests.Text("the_offset_temp_should_be_between") }, Ui.Messages);
            // 37.6 − 24.8 = 12.8 degrees, which is 128 tenths and past the 12.7 limit. The logger
            // still holds its earlier 3.
            Assert.Equal(3, OffsetOnLogger());
        }

        [Fact]
        public void AnIcePointReferenceOfZeroWritesTheOffsetFromTheReading()
        {
            TestLogger.Plug("th01.logger", "status=stopped", "live_temp=0.3");
            Calibrate(f =>
            {
                ((CheckBox)f.Controls.Find("ckbCalibHumid", true)[0]).Checked = false;
                ReadLoggerTests.TypeIn(f, "txtValuetemp", "0");
                ReadLoggerTests.Click(f, "btnWrite");
            });

            Assert.Equal(new[] { ReadLoggerTests.Text("setting_successful") }, Ui.Messages);
            // Reference 0 minus reading 0.3 is −0.3 degrees, stored as −3 tenths. A zero reference
            // counts as a value, not as empty input.
            Assert.Equal(-3, OffsetOnLogger());
        }

        [Fact]
        public void SwitchingTheUnitConvertsTheReferenceOnlyWhenItIsANumber()
        {
            TestLogger.Plug("th01.logger", "status=stopped", "live_temp=24.8");
            var seen = new System.Collections.Generic.List<string>();
            Calibrate(f =>
            {
                Func<string, Control> c = name => f.Controls.Find(name, true)[0];
                Action<string, string> unit = (radio, reference) =>
                {
                    c("txtValuetemp").Text = reference;
                    ((RadioButton)c(radio)).Checked = true;
                    seen.Add(c("txtValuetemp").Text + " | " + c("txtActualtemp").Text);
                };
                unit("radF", "");      // empty: only the reading is converted
                unit("radC", "-");     // an unfinished number stays as typed
                unit("radF", "25.3");
            });

            // 24.8 °C shows as 76.6 °F (24.8×9/5+32 = 76.64). Switching back to C restores 24.8
            // and leaves "-" as typed. Then 25.3 °C becomes 77.5 °F (77.54).
            Assert.Equal(new[] { " | 76.6", "- | 24.8", "77.5 | 76.6" }, seen);
            // Switching units raises no message boxes.
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void ARunningLoggerIsRefused()
        {
            // No overrides, so the logger is running and the dialog must refuse.
            TestLogger.Plug("th01.logger");
            // Mono shows the window before its Load ends, so the refusal's message box finds it
            // visible: it is left alone and has to close itself.
            Ui.Answer = f => { };
            Ui.Run(() => main = ReadLoggerTests.OpenAndClick("calibrationToolStripMenuItem"));

            Assert.Equal(new[] { ReadLoggerTests.Text("stop_recording_first") }, Ui.Messages);
            // No Calibration window stays open once the refusal has been shown.
            Ui.Run(() => Assert.Empty(Application.OpenForms.OfType<Calibration>()));
            // Nothing was written, so the offset is still zero.
            Assert.Equal(0, OffsetOnLogger());
        }
    }
}
