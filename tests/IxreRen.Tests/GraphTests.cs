/*
 * Exercises frmGraph inside an English frmMain: saving and reopening a recording, the unit, time
 * zone and elapsed-time switches, colour changes, the clipboard and report buttons, and how the
 * graph toolbar merges into frmMain's. The constructor creates a temporary folder and shows the
 * main window, and Dispose closes both windows and deletes the folder. MakeDevice builds a small
 * in-memory recording, so no logger is needed. Private fields and the open handler are reached by
 * reflection so no real dialog has to be shown. Click looks on the graph's own toolbar first, then
 * on frmMain's, where merged items end up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// The graph window (frmGraph), its toolbar as frmMain merges it, File > Open and Change Color.
    /// </summary>
    public class GraphTests : IDisposable
    {
        frmMain main;
        frmGraph graph;
        /// <summary>
        /// A new GUID per test instance, so folders from different tests never collide and Dispose
        /// can delete this one whole.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "graph-" + Guid.NewGuid().ToString("N"));

        public GraphTests()
        {
            Ui.Reset();
            Directory.CreateDirectory(dir);
            Ui.Run(() =>
            {
                Properties.Settings.Default.language = "English";
                main = new frmMain();
                main.Show();
            });
        }

        public void Dispose()
        {
            // The graph is closed before the main window. graph may be null when a test never
            // showed one.
            Ui.Run(() => { if (graph != null) graph.Close(); main.Close(); });
            Ui.Reset();
            Directory.Delete(dir, true);
        }

        /// <summary>A TH recording of three samples a minute apart, in Paris time, alarms on.</summary>
        static Device MakeDevice()
        {
            // Channel 0 is temperature with an alarm band from 5 to 25 and an empty markdown list.
            // Channel 1 is humidity with no alarm. Each has three samples 60 s apart.
            var dev = new Device
            {
                productString = "TH-01", checkdevice = "TH", serial_number = "TH01000042", intervalTime = 60,
                startRecord = new DateTime(2026, 12, 14, 6, 40, 0), time_zoneId = "Europe/Paris",
                time_zone = TimeZoneInfo.FindSystemTimeZoneById("Europe/Paris").DisplayName,
            };
            dev.channels = new List<Channel>
            {
                new Channel { unit = "C", alarmSTT = true, alarmMax = 25.0, alarmMin = 5.0, data = new List<double> { 25.0, 26.0, 24.5 }, markdown = new List<int>(), LineColor = Color.PaleVioletRed },
                new Channel { unit = "H", alarmSTT = false, data = new List<double> { 50.0, 51.0, 52.0 }, LineColor = Color.Blue },
            };
            return dev;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field ends in a
        /// NullReferenceException, not a wrong value.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        void ShowGraph(Device dev, string fileName)
        {
            Ui.Run(() => { graph = new frmGraph(dev, fileName); graph.Show(); });
        }

        void Click(string button)
        {
            // An MDI child's items sit in frmMain's toolbar while it is merged.
            Ui.Run(() => (graph.ToolStrip1.Items[button] ?? main.ToolStrip1.Items[button]).PerformClick());
        }

        /// <summary>
        /// Sets the dialog's FileName and calls the FileOk handler directly with a null sender,
        /// skipping the dialog window itself.
        /// </summary>
        void Open(string path)
        {
            Ui.Run(() =>
            {
                ((FileDialog)Field(main, "openFileDialog1")).FileName = path;
                typeof(frmMain).GetMethod("openFileDialog1_FileOk", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { null, new CancelEventArgs() });
            });
        }

        [Fact]
        public void SavedGraphOpensAgainAsMdiChildWithItsChannelsAndTitle()
        {
            string path = Path.Combine(dir, "saved.ixreren");
            ShowGraph(MakeDevice(), "");
            // The first form answered is Edit Title's input box and the second is Save's dialog.
            // Save is driven through the dialog's private file-name box and Save button, since it
            // has no file name yet.
            Ui.Answer = f =>
            {
                if (f.Controls.OfType<TextBox>().Any())          // Edit Title's input box
                {
                    f.Controls.OfType<TextBox>().First().Text = "Cold room";
                    ((Button)f.AcceptButton).PerformClick();
                    return;
                }
                var dlg = (FileDialog)Field(graph, "saveFileDialog1");   // Save's dialog: no file name yet
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).PerformClick();
            };
            // The default title, before Edit Title changes it.
            Assert.Equal("IxreRen Data Logger", Ui.Run(() => graph.chart1.Titles[0].Text));
            Click("btnEdit");
            Click("btnSave");
            Assert.True(File.Exists(path));

            Open(path);
            Ui.Run(() =>
            {
                // Opening adds exactly one graph, as an MDI child of main, and it keeps the saved
                // file path, title, channels, data and colours.
                var opened = main.MdiChildren.OfType<frmGraph>().Single();
                var dev = (Device)Field(opened, "dev");
                Assert.Equal(path, dev.fileName);
                Assert.Equal("Cold room", opened.chart1.Titles[0].Text);
                Assert.Equal(new[] { "C", "H" }, dev.channels.Select(c => c.unit));
                Assert.Equal(new[] { 25.0, 26.0, 24.5 }, dev.channels[0].data);
                Assert.Equal(new[] { 50.0, 51.0, 52.0 }, opened.chart1.Series[1].Points.Select(p => p.YValues[0]));
                Assert.Equal(Color.Blue, opened.chart1.Series[1].Color);
                // Its toolbar took the places of frmMain's disabled graph buttons.
                Assert.Same(opened, main.ActiveMdiChild);
                // Merged: the child's own toolbar is empty, and frmMain's btnCF is now enabled.
                Assert.Empty(opened.ToolStrip1.Items);
                Assert.True(main.ToolStrip1.Items["btnCF"].Enabled);
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void FileThatIsNotALoggerFileShowsOpenFail()
        {
            string path = Path.Combine(dir, "notes.ixreren");
            File.WriteAllText(path, "not a logger file");
            Open(path);
            Assert.Equal(new[] { "Cannot open this file." }, Ui.Messages);
            // A failed open adds no child window.
            Assert.Empty(Ui.Run(() => main.MdiChildren));
        }

        [Fact]
        public void ChangeUnitConvertsTemperatureAndAlarmBandAndBack()
        {
            ShowGraph(MakeDevice(), "");
            // Reads the first temperature point, the offset of the first alarm strip and the first
            // humidity point.
            Func<double[]> shown = () => Ui.Run(() => new[] {
                graph.chart1.Series[0].Points[0].YValues[0],
                graph.chart1.ChartAreas[0].AxisY.StripLines[0].IntervalOffset,
                graph.chart1.Series[1].Points[0].YValues[0] });
            Assert.Equal(new[] { 25.0, 25.0, 50.0 }, shown());
            Click("btnCF");
            // 25 °C becomes 25×9/5+32 = 77 °F, and the alarm strip's offset moves with it.
            // Humidity stays at 50.
            Assert.Equal(new[] { 77.0, 77.0, 50.0 }, shown());
            Assert.Equal("Temp.(°F)", Ui.Run(() => graph.chart1.ChartAreas[0].AxisY.Title));
            Click("btnCF");
            // A second click converts back to the original Celsius values.
            Assert.Equal(new[] { 25.0, 25.0, 50.0 }, shown());
        }

        [Fact]
        public void TimeZoneAndElapsedTimeChangeTheTimeAxis()
        {
            var dev = MakeDevice();
            ShowGraph(dev, "");
            Func<string> label = () => Ui.Run(() => graph.chart1.Series[0].Points[2].AxisLabel);
            // The third sample is two minutes after the start, so its label reads 06:42 Paris
            // time, and stoptimeofGraph follows the last sample.
            Assert.Equal("14/12 06:42:00", label());
            Assert.Equal(new DateTime(2026, 12, 14, 6, 42, 0), dev.stoptimeofGraph);

            Ui.Run(() =>
            {
                var zones = (ToolStripComboBox)graph.ToolStrip1.Items["tscbbTimezone"];
                zones.ComboBox.SelectedItem = zones.ComboBox.Items.Cast<clsTimezone>().First(z => z.id == "Asia/Tokyo");
            });
            // Tokyo is eight hours ahead of Paris at this point of the year, so 06:42 becomes
            // 14:42 on both the label and stoptimeofGraph.
            Assert.Equal("14/12 14:42:00", label());
            Assert.Equal(new DateTime(2026, 12, 14, 14, 42, 0), dev.stoptimeofGraph);

            Click("btnElapse");
            // Elapsed mode labels each point by time since the first sample: two minutes here.
            Assert.Equal("0 Day 00:02:00", label());
            Click("btnElapse");
            // Clicking again goes back to the selected zone's clock time.
            Assert.Equal("14/12 14:42:00", label());
        }

        [Fact]
        public void ColourChosenReachesTheChannelAndTheSeries()
        {
            var dev = MakeDevice();
            ShowGraph(dev, "");
            Ui.Answer = f =>
            {
                ((ComboBox)f.Controls.Find("cbbColor1", true)[0]).SelectedItem = Color.Red;
                ((Button)f.AcceptButton).PerformClick();
            };
            Click("btnChangeColor");
            // Only channel 1 changes, in both the Device and the chart. Channel 0 keeps its
            // colour.
            Assert.Equal(Color.Red, dev.channels[1].LineColor);
            Assert.Equal(Color.Red, Ui.Run(() => graph.chart1.Series[1].Color));
            Assert.Equal(Color.PaleVioletRed, Ui.Run(() => graph.chart1.Series[0].Color));

            // From RealTime the colour goes to RealTime's chart.
            Ui.Run(() =>
            {
                var rt = new RealTime(dev);
                Ui.Answer = f =>
                {
                    ((ComboBox)f.Controls.Find("cbbColor0", true)[0]).SelectedItem = Color.Green;
                    ((Button)f.AcceptButton).PerformClick();
                };
                // Opened with a separate frmGraph and the "realtime" mode, so the colour goes to
                // rt's chart and not to the graph on screen. Because dev is shared, channels[0]
                // changes as well.
                new frmchangeColor(new frmGraph(dev, ""), rt, "realtime", dev).ShowDialog();
                Assert.Equal(Color.Green, rt.chart1.Series[0].Color);
                Assert.Equal(Color.PaleVioletRed, graph.chart1.Series[0].Color);
                rt.Dispose();
            });
            Assert.Equal(Color.Green, dev.channels[0].LineColor);
        }

        [Fact]
        public void ChartImageGoesToTheClipboardAndReportAndViewDataOpenReports()
        {
            Ui.Run(() =>
            {
                // Made an MDI child so the report windows open as children of main as well.
                graph = new frmGraph(MakeDevice(), "") { MdiParent = main };
                graph.Show();
                // Cleared first, so the image found afterwards can only come from this click.
                Clipboard.Clear();
            });
            Click("btnClipboard");
            Assert.True(Ui.Run(() => Clipboard.ContainsImage()));
            Click("btnGraphAndSum");
            // The chart image is left at mFunction.imagepath under a fixed file name.
            Assert.True(File.Exists(mFunction.imagepath));
            Assert.Equal("IxreRenChart.png", Path.GetFileName(mFunction.imagepath));
            Click("btnData");
            Ui.Run(() =>
            {
                var reports = main.MdiChildren.OfType<Report>().ToList();
                // Two reports in the order they were opened, each given the graph's zone id.
                Assert.Equal(new[] { "viewSumAndChart", "viewData" }, reports.Select(r => (string)Field(r, "reportName")));
                Assert.All(reports, r => Assert.Equal("Europe/Paris", Field(r, "timezoneid")));
            });
        }

        [Fact]
        public void ClosingTheActiveGraphLeavesTheOthersToolsAndClosingTheLastLeavesNone()
        {
            frmGraph first = null;
            Ui.Run(() =>
            {
                first = new frmGraph(MakeDevice(), "") { MdiParent = main };
                first.Show();
                graph = new frmGraph(MakeDevice(), "") { MdiParent = main };
                graph.Show();
            });
            // Pumped so the activation and merge messages are handled before and after closing.
            Ui.Pump(100);
            Ui.Run(() => graph.Close());
            Ui.Pump(100);
            Ui.Run(() =>
            {
                Assert.Same(first, main.ActiveMdiChild);
                Assert.Empty(first.ToolStrip1.Items);     // its tools are the ones in frmMain's toolbar
                // Exactly one zone box: the closed graph's items were taken out, not left beside
                // first's.
                Assert.Single(main.ToolStrip1.Items.Cast<ToolStripItem>(), i => i.Name == "tscbbTimezone");
                first.Close();
            });
            Ui.Pump(100);
            // With no graph left, the merged zone box is gone from frmMain's toolbar.
            Assert.Null(Ui.Run(() => main.ToolStrip1.Items["tscbbTimezone"]));
            // Cleared so Dispose does not close an already closed graph.
            graph = null;
        }

        [Fact]
        public void ZoneNotInTheSystemListReportsInTheLoggersOwnZone()
        {
            var dev = MakeDevice();
            dev.time_zoneId = "UTC";      // known to the system, but not in GetSystemTimeZones
            dev.time_zone = TimeZoneInfo.FindSystemTimeZoneById("UTC").DisplayName;
            Ui.Run(() =>
            {
                graph = new frmGraph(dev, "") { MdiParent = main };
                graph.Show();
            });
            // No entry in the zone list matches, so nothing is selected.
            Assert.Null(Ui.Run(() => ((ToolStripComboBox)main.ToolStrip1.Items["tscbbTimezone"]).ComboBox.SelectedItem));
            Click("btnData");
            Ui.Run(() =>
            {
                var report = main.MdiChildren.OfType<Report>().Single();
                // With nothing selected, the report still gets the logger's own zone id and
                // display name.
                Assert.Equal("UTC", Field(report, "timezoneid"));
                Assert.Equal(dev.time_zone, Field(report, "timezoneSelected"));
            });
        }
    }
}
