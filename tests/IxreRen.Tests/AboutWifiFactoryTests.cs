/*
 * Tests drive the main window's Help and Logger menus and the two factory tools through the Ui
 * helper. Ui.Answer handles each dialog a menu opens, and Ui.Messages collects the message boxes
 * shown. Each test plugs a logger file with TestLogger.Plug, sometimes with a model line, and then
 * checks the messages and what ends up in the file or comes back through Device. The constructor
 * sets the static resource manager and culture the forms need and clears Ui. Dispose unplugs the
 * logger and clears Ui again, so no test sees another's messages or logger.
 */
using System;
using System.IO;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// Help > About and Website, Logger > Wifi Setting from the main window's menus, and the two
    /// factory tools opened as frmMain's hidden items open them, against the stand-in logger.
    /// </summary>
    public class AboutWifiFactoryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each one.
        /// </summary>
        public AboutWifiFactoryTests()
        {
            // The factory tools are opened without a main window; these are what its load sets.
            frmMain.res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(frmMain).Assembly);
            frmMain.cul = CultureInfo.CreateSpecificCulture("en-US");
            Ui.Reset();
        }

        public void Dispose()
        {
            TestLogger.Unplug();
            Ui.Reset();
        }


        /// <summary>Clicks menu > item in an English main window while Ui.Answer handles the dialog.</summary>
        static void ClickMenu(string menuName, string itemName)
        {
            // The language setting is restored in finally, so forcing English for the menu text
            // and messages never carries over into later tests, even when the click throws.
            string saved = Properties.Settings.Default.language;
            try
            {
                Properties.Settings.Default.language = "English";
                Ui.Run(() =>
                {
                    var main = new frmMain();
                    main.Show();
                    // Items are looked up by control name, so a renamed menu or item yields null
                    // here and the test fails with an exception rather than clicking the wrong
                    // entry.
                    var menu = (ToolStripMenuItem)Ui.Find<MenuStrip>(main, "menuStrip1").Items[menuName];
                    menu.DropDownItems[itemName].PerformClick();
                    main.Close();
                });
            }
            finally
            {
                Properties.Settings.Default.language = saved;
            }
        }

        [Fact]
        public void AboutShowsNameVersionAndIcon()
        {
            string name = null, version = null, title = null;
            bool icon = false;
            // The About dialog is opened from the click, so its contents are read in this callback
            // and it is closed with OK, which lets PerformClick in ClickMenu return.
            Ui.Answer = form =>
            {
                title = form.Text;
                name = Ui.Find<Label>(form, "lblName").Text;
                version = Ui.Find<Label>(form, "lblVersion").Text;
                icon = Ui.Find<PictureBox>(form, "picIcon").Image != null && form.Icon != null;
                Ui.Find<Button>(form, "btnOK").PerformClick();
            };
            ClickMenu("helpToolStripMenuItem", "aboutToolStripMenuItem");
            Assert.Equal("About", title);
            Assert.Equal("Ixreren Analyzer", name);
            // The expected text is built from the assembly's own version, so the test holds
            // whatever version is built.
            Assert.Equal("Version " + typeof(frmMain).Assembly.GetName().Version, version);
            Assert.True(icon);
        }

        [Fact]
        public void WebsiteWithNoBrowserDoesNotStopTheProgram()
        {
            // There is no assertion; the test passes as long as the click returns without an
            // exception escaping.
            ClickMenu("helpToolStripMenuItem", "websiteToolStripMenuItem");
        }

        /// <summary>Opens Logger > Wifi Setting, enters the name and password and clicks Write.</summary>
        static void WriteWifi(string name, string password)
        {
            Ui.Answer = form =>
            {
                Ui.Find<TextBox>(form, "txtName").Text = name;
                Ui.Find<TextBox>(form, "txtPassword").Text = password;
                // Clicked after this timer tick returns, so that the next tick closes its message.
                form.BeginInvoke(new MethodInvoker(() => { Ui.Find<Button>(form, "btnWrite").PerformClick(); form.Close(); }));
            };
            ClickMenu("loggerToolStripMenuItem", "wifiSettingToolStripMenuItem");
        }

        [Fact]
        public void WifiSettingIsWrittenToAWifiLogger()
        {
            string logger = TestLogger.Plug("th01.logger", "model=TH-1W");
            WriteWifi("Warehouse-5G", "s3cret pass");
            Assert.Equal(new[] { "Setting successful." }, Ui.Messages);
            // The two keys must appear in this order, each ending in a newline, with the space in
            // the password kept as typed.
            Assert.Contains("wifi_name=Warehouse-5G\nwifi_password=s3cret pass\n", File.ReadAllText(logger));
        }

        [Fact]
        public void WifiSettingIsRefusedByOtherModelsWithoutLoggerAndWithoutName()
        {
            // A logger with no model line is not accepted for Wi-Fi. The third call runs with no
            // logger yet reports the empty name, so the name is checked before any logger is
            // looked for.
            TestLogger.Plug("th01.logger");
            WriteWifi("Warehouse", "pass");
            TestLogger.Unplug();
            WriteWifi("Warehouse", "pass");
            WriteWifi("", "pass");
            Assert.Equal(new[] { "Writing the Wi-Fi setting failed.", "Did not find a logger.", "Enter the network name." }, Ui.Messages);
        }

        [Fact]
        public void FactoryOffsetsAreWrittenAndReadBack()
        {
            TestLogger.Plug("th01.logger");
            Ui.Run(() =>
            {
                var form = new FactoryOffset();
                form.Show();
                // A freshly plugged logger starts with a zero temperature offset.
                Assert.Equal(0, Ui.Find<NumericUpDown>(form, "numTemp").Value);
                Ui.Find<NumericUpDown>(form, "numTemp").Value = -5;
                Ui.Find<NumericUpDown>(form, "numHumid").Value = 12;
                Ui.Find<Button>(form, "btnWrite").PerformClick();
                form.Close();
            });
            Assert.Equal(new[] { "Setting successful." }, Ui.Messages);

            var dev = new Device();
            Assert.True(dev.ReadFactoryOffset());
            // 251 and -5 differ by 256, so the stored temperature offset reads back as the low
            // byte of -5, and the reopened form below shows -5 again.
            Assert.Equal(251, dev.factoryOffsetT);
            Assert.Equal(12, dev.factoryOffsetH);
            Ui.Run(() =>
            {
                var form = new FactoryOffset();
                form.Show();
                Assert.Equal(-5, Ui.Find<NumericUpDown>(form, "numTemp").Value);
                Assert.Equal(12, Ui.Find<NumericUpDown>(form, "numHumid").Value);
                form.Close();
            });
        }

        static void WriteSerial(string serial)
        {
            Ui.Run(() =>
            {
                var form = new WriteSerialNumber();
                form.Show();
                Ui.Find<TextBox>(form, "txtSerial").Text = serial;
                Ui.Find<Button>(form, "btnWrite").PerformClick();
                form.Close();
            });
        }

        [Fact]
        public void SerialIsWrittenAndReadBack()
        {
            TestLogger.Plug("th01.logger");
            WriteSerial("AB12345678");
            var dev = new Device();
            // The default model is read back with readSetting2, while the TH-1B plugged next is
            // read with ReadSNTH1B on the same Device.
            Assert.True(dev.readSetting2());
            Assert.Equal("AB12345678", dev.serial_number);

            TestLogger.Plug("th01.logger", "model=TH-1B");
            WriteSerial("B7");
            Assert.True(dev.ReadSNTH1B());
            Assert.Equal("B7", dev.serial_number);
            Assert.Equal(new[] { "Setting successful.", "Setting successful." }, Ui.Messages);
        }

        [Fact]
        public void FactoryToolsSayWhenNoLoggerIsFound()
        {
            // Ui.Run passes back the lambda's result. With no logger plugged, the form ends up
            // either disposed or hidden, and either state counts as closed.
            bool closed = Ui.Run(() =>
            {
                var form = new FactoryOffset();
                form.Show();
                return form.IsDisposed || !form.Visible;
            });
            WriteSerial("AB12345678");
            Assert.True(closed);
            // There is one message from each tool, first the offset form and then the serial form.
            Assert.Equal(new[] { "Did not find a logger.", "Did not find a logger." }, Ui.Messages);
        }
    }
}
