/*
 * Tests the live chart window opened from frmMain's RealTime menu on a plugged logger. Open builds
 * the main window, clicks the menu and expects one RealTime MDI child; Started also clicks Start
 * and waits for points. Buttons are clicked in frmMain's ToolStrip1, while the check boxes sit on
 * RealTime itself. Ui.WaitFor and Ui.Pump let the window's timer tick between checks. Plugging the
 * logger again with other overrides changes what the next tick reads.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// The RealTime window opened from frmMain's menu on the stand-in logger (stubs/hidapi), its
    /// buttons clicked where they sit after the merge: in frmMain's toolbar.
    /// </summary>
    public class RealTimeTests : IDisposable
    {
        /// <summary>
        /// Set by Open; rt is null when no window opened, and chart is then left unset.
        /// </summary>
        frmMain main;
        RealTime rt;
        Chart chart;

        public RealTimeTests() { Ui.Reset(); }

        public void Dispose()
        {
            Ui.Run(() => { if (main != null) main.Dispose(); });
            Ui.Reset();
            TestLogger.Unplug();
        }

        /// <summary>Plugs the example logger (null: none), shows frmMain and clicks its RealTime menu.</summary>
        void Open(string example, params string[] overrides)
        {
            if (example != null) TestLogger.Plug(example, overrides); else TestLogger.Unplug();
            rt = Ui.Run(() =>
            {
                main = new frmMain();
                main.Show();
                var menu = (MenuStrip)main.Controls.Find("menuStrip1", true)[0];
                menu.Items["realTimeToolStripMenuItem"].PerformClick();
                // SingleOrDefault gives null when no RealTime child opened, and it throws if there
                // are two.
                return main.MdiChildren.OfType<RealTime>().SingleOrDefault();
            });
            // Tests for the no-window case must not touch chart.
            if (rt != null) chart = rt.chart1;
        }

        /// <summary>Opens RealTime, clicks Start and lets the timer tick until every series has points.</summary>
        void Started(string example, params string[] overrides)
        {
            Open(example, overrides);
            Click("buttonStart");
            // Every series, including the flat alarm-limit series, must have two points before the
            // test goes on.
            Ui.WaitFor(() => chart.Series.All(s => s.Points.Count >= 2));
        }

        void Click(string name) { Ui.Run(() => main.ToolStrip1.Items[name].PerformClick()); }

        /// <summary>
        /// rt.Controls[box] only looks at RealTime's direct children, unlike Controls.Find.
        /// </summary>
        void Check(string box, bool on) { Ui.Run(() => ((CheckBox)rt.Controls[box]).Checked = on); }

        /// <summary>
        /// The Y value of the newest point.
        /// </summary>
        static double Last(Series s) { return s.Points[s.Points.Count - 1].YValues[0]; }

        [Fact]
        public void ThLoggerChartsItsLiveReadingsEachSecondUntilStopped()
        {
            Open("th01.logger");
            Ui.Run(() =>
            {
                Assert.Same(main, rt.MdiParent);
                Assert.Equal(FormWindowState.Maximized, rt.WindowState);
                Assert.NotNull(main.ToolStrip1.Items["buttonStart"]);
                // RealTime's own toolbar stays hidden because its buttons are used from frmMain's.
                Assert.False(rt.ToolStrip1.Visible);
            });

            Click("buttonStart");
            Ui.WaitFor(() => chart.Series[1].Points.Count >= 2);
            Ui.Run(() =>
            {
                Assert.Equal(rt.ClientSize, chart.Size);   // the chart fills the maximized window
                // Each series name carries the latest value after two spaces.
                Assert.Equal(5.2, Last(chart.Series[0]));
                Assert.Equal(64.8, Last(chart.Series[1]));
                Assert.Equal("Temp (°C)  5.2", chart.Series[0].Name);
                Assert.Equal("Humid(%)  64.8", chart.Series[1].Name);
                // Humidity limits are drawn as flat series, temperature limits as strip lines.
                Assert.Equal(75.0, Last(chart.Series["Humid Max alarm"]));
                Assert.Equal(40.0, Last(chart.Series["Humid Min alarm"]));
                // the temperature alarm bands: above 8.0 and below 2.0
                StripLine[] bands = chart.ChartAreas[0].AxisY.StripLines.ToArray();
                Assert.Equal(2, bands.Length);
                Assert.Equal(8.0, bands[0].IntervalOffset);
                // The lower band ends where its offset plus its width reaches, which here must be
                // 2.0.
                Assert.Equal(2.0, bands[1].IntervalOffset + bands[1].StripWidth);
            });

            // a new reading on the logger shows on a following tick
            TestLogger.Plug("th01.logger", "live_temp=6.1", "live_humid=70.3");
            // The window keeps polling, so the new live values show without pressing Start again.
            Ui.WaitFor(() => Last(chart.Series[0]) == 6.1);
            Ui.Run(() => Assert.Equal(70.3, Last(chart.Series[1])));

            Click("btnStop");
            int n = Ui.Run(() => chart.Series[0].Points.Count);
            // 1.5 seconds of pumping covers more than one timer tick, yet no point may be added
            // after Stop.
            Ui.Pump(1500);
            Ui.Run(() =>
            {
                Assert.Equal(n, chart.Series[0].Points.Count);
                Assert.True(main.ToolStrip1.Items["buttonStart"].Enabled);
            });
        }

        [Fact]
        public void HidingTheTemperatureBoxDisablesItsSeriesAndKeepsTheHumidityArea()
        {
            Started("th01.logger");
            Check("ckbShowTemp", false);
            Ui.Run(() =>
            {
                Assert.False(chart.Series[0].Enabled);
                Assert.True(chart.Series[1].Enabled);
                // The area stays visible because the humidity series still uses it through AxisY2.
                Assert.True(chart.ChartAreas[0].Visible);
                Assert.True(chart.ChartAreas[0].AxisY2.MajorGrid.Enabled);
            });
            Check("ckbShowHumid", false);
            // The area hides only when both of its boxes are cleared, and shows again when either
            // is ticked.
            Ui.Run(() => Assert.False(chart.ChartAreas[0].Visible));
            Check("ckbShowTemp", true);
            Ui.Run(() => Assert.True(chart.Series[0].Enabled && chart.ChartAreas[0].Visible));
        }

        [Fact]
        public void LegendGridAndColourButtonsChangeTheChart()
        {
            Started("th01.logger");
            Click("toolStripButton13");
            // One button hides the legend and the check boxes together; pressing it again shows
            // them, but the X box stays hidden on a logger with no vibration channels.
            Ui.Run(() => Assert.False(chart.Legends[0].Enabled || rt.Controls["ckbShowTemp"].Visible || rt.Controls["ckbShowHumid"].Visible));
            Click("toolStripButton13");
            Ui.Run(() => Assert.True(chart.Legends[0].Enabled && rt.Controls["ckbShowTemp"].Visible && rt.Controls["ckbShowHumid"].Visible
                && !rt.Controls["ckbShowX"].Visible));

            Click("toolStripButton9");
            Click("toolStripButton10");
            Ui.Run(() => Assert.True(chart.ChartAreas.All(a => !a.AxisY.MajorGrid.Enabled && !a.AxisX.MajorGrid.Enabled)));
            Click("toolStripButton9");
            // Buttons 9 and 10 toggle the Y and X major grids of every area: both off after one
            // press each, and only Y back on after pressing 9 again.
            Ui.Run(() => Assert.True(chart.ChartAreas.All(a => a.AxisY.MajorGrid.Enabled && !a.AxisX.MajorGrid.Enabled)));

            Ui.Answer = form =>
            {
                // The colour dialog is answered inside the handler: green for the first series,
                // then OK.
                Assert.IsType<frmchangeColor>(form);
                ((ComboBox)form.Controls.Find("cbbColor0", true)[0]).SelectedItem = Color.Green;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            Click("toolStripButton11");
            Ui.Run(() => Assert.Equal(Color.Green, chart.Series[0].Color));
        }

        [Fact]
        public void TimeZoneBoxStartsAtTheLoggersZoneAndRelabelsFromTheChosenOne()
        {
            Started("th01.logger");
            var zone = (ToolStripComboBox)Ui.Run(() => main.ToolStrip1.Items["tscbbTimezone"]);
            Ui.Run(() => Assert.Equal(TimeZoneInfo.FindSystemTimeZoneById("Europe/Paris").DisplayName, zone.ComboBox.Text));

            Ui.Run(() => zone.ComboBox.SelectedItem = zone.ComboBox.Items.Cast<clsTimezone>().First(z => z.id == "Asia/Tokyo"));
            Ui.Run(() =>
            {
                // Changing the zone restarts the series, leaving at most one point, and restates
                // the title's start time in the chosen zone.
                Assert.True(chart.Series[0].Points.Count <= 1);
                Assert.Contains("14:40:00", chart.Titles[0].Text);   // 06:40 in Paris
            });
            Ui.WaitFor(() => chart.Series[0].Points.Count >= 1);
            Ui.Run(() =>
            {
                DateTime label = DateTime.Parse(chart.Series[0].Points[0].AxisLabel);
                DateTime tokyo = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.Now, "Asia/Tokyo");
                double off = Math.Abs((tokyo.TimeOfDay - label.TimeOfDay).TotalSeconds);
                // Compares times of day within 10 seconds, taking the shorter way round midnight;
                // for example, 23:59:58 against 00:00:03 gives 86400 - 86395 = 5.
                Assert.True(Math.Min(off, 86400 - off) < 10, label + " / " + tokyo);
            });
        }

        [Fact]
        public void HvLoggerChartsTheVibrationAxesOnTheSecondArea()
        {
            Started("hv01.logger");
            Ui.Run(() =>
            {
                Assert.Equal(21.9, Last(chart.Series[0]));
                Assert.Equal(47.5, Last(chart.Series[1]));
                // Series 2 to 4 are the vibration axes, plotted on the second chart area.
                Assert.Equal(new[] { 0.004, -0.006, 1.002 }, chart.Series.Skip(2).Take(3).Select(Last));
                Assert.Equal(new[] { "Vib_X(G)  0.004", "Vib_Y(G)  -0.006", "Vib_Z(G)  1.002" }, chart.Series.Skip(2).Take(3).Select(s => s.Name));
                Assert.True(chart.ChartAreas[1].Visible);
                StripLine[] bands = chart.ChartAreas[1].AxisY.StripLines.ToArray();
                Assert.Equal(1.5, bands[0].IntervalOffset);
                // Checked to six decimals, because the offset plus the width is a floating-point
                // sum.
                Assert.Equal(-1.5, bands[1].IntervalOffset + bands[1].StripWidth, 6);
            });
            Check("ckbShowX", false);
            Ui.Run(() => Assert.False(chart.Series[2].Enabled));
        }

        [Fact]
        public void UnpluggingTheLoggerStopsPollingWithNoFurtherPoint()
        {
            Started("th01.logger");
            // Unplugging and counting in the same UI call means no tick can add a point between
            // them.
            int n = Ui.Run(() => { TestLogger.Unplug(); return chart.Series[0].Points.Count; });
            // The first tick with no logger shows the message; the pumping after it must then add
            // nothing.
            Ui.WaitFor(() => Ui.Messages.Count > 0);
            Ui.Pump(1500);
            Ui.Run(() =>
            {
                Assert.Equal(new[] { frmMain.res_man.GetString("did_not_find_logger", frmMain.cul) }, Ui.Messages);
                Assert.Equal(n, chart.Series[0].Points.Count);
                Assert.True(main.ToolStrip1.Items["buttonStart"].Enabled);
            });
        }

        [Fact]
        public void ALoggerZoneOutsideTheSystemListChartsInThatZone()
        {
            Started("th01.logger", "zone=UTC");   // known to the system, but not in GetSystemTimeZones
            Ui.Run(() =>
            {
                // A zone missing from the box's list leaves it with no selection, but the labels
                // still follow that zone.
                Assert.Null(((ToolStripComboBox)main.ToolStrip1.Items["tscbbTimezone"]).ComboBox.SelectedItem);
                DateTime label = DateTime.Parse(chart.Series[0].Points[0].AxisLabel);
                double off = Math.Abs((DateTime.UtcNow.TimeOfDay - label.TimeOfDay).TotalSeconds);
                Assert.True(Math.Min(off, 86400 - off) < 10, label + " / " + DateTime.UtcNow);
            });
        }

        [Fact]
        public void LoggerNotRunningOrMissingGetsAMessageAndNoWindow()
        {
            // A stopped logger opens no window and asks for the logger to be started first.
            Open("th01.logger", "status=stopped");
            Assert.Null(rt);
            Ui.Run(() => Assert.Equal(new[] { frmMain.res_man.GetString("start_logger_before", frmMain.cul) }, Ui.Messages));
            Ui.Run(() => main.Dispose());

            Ui.Reset();
            // null unplugs the logger, so this case gets the not-found message instead.
            Open(null);
            Assert.Null(rt);
            Ui.Run(() => Assert.Equal(new[] { frmMain.res_man.GetString("did_not_find_logger", frmMain.cul) }, Ui.Messages));
        }
    }
}
