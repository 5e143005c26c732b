using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// The RealTime window opened from frmMain's menu on the stand-in logger (stubs/hidapi): its
    /// toolbar merged into frmMain's, Start polling the logger each second onto the chart.
    /// </summary>
    public class RealTimeTests : IDisposable
    {
        frmMain main;

        public RealTimeTests()
        {
            Ui.Reset();
        }

        public void Dispose()
        {
            Ui.Run(() => { if (main != null) main.Dispose(); });
            TestLogger.Unplug();
        }

        /// <summary>Plugs the example logger (null: none), shows frmMain and clicks its RealTime menu.</summary>
        RealTime Open(string example, params string[] overrides)
        {
            if (example != null) TestLogger.Plug(example, overrides); else TestLogger.Unplug();
            return Ui.Run(() =>
            {
                main = new frmMain();
                main.Show();
                var menu = (MenuStrip)main.Controls.Find("menuStrip1", true)[0];
                menu.Items["realTimeToolStripMenuItem"].PerformClick();
                return main.MdiChildren.OfType<RealTime>().SingleOrDefault();
            });
        }

        /// <summary>Clicks a button of RealTime's toolbar where it sits after the merge: in frmMain's.</summary>
        void Click(string name)
        {
            Ui.Run(() => main.ToolStrip1.Items[name].PerformClick());
        }

        static T Field<T>(RealTime rt, string name)
        {
            return (T)typeof(RealTime).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rt);
        }

        static double Last(Series s)
        {
            return s.Points[s.Points.Count - 1].YValues[0];
        }

        [Fact]
        public void ThLoggerChartsItsLiveReadingsEachSecondUntilStopped()
        {
            RealTime rt = Open("th01.logger");
            Assert.NotNull(rt);
            Chart chart = rt.chart1;
            Ui.Run(() =>
            {
                Assert.Same(main, rt.MdiParent);
                Assert.Equal(FormWindowState.Maximized, rt.WindowState);
                Assert.True(main.ToolStrip1.Items.ContainsKey("buttonStart"));
                Assert.False(rt.ToolStrip1.Visible);
                Assert.Equal(2, chart.Series.Count(s => !s.Name.Contains("alarm")));
            });

            Click("buttonStart");
            Ui.WaitFor(() => chart.Series[1].Points.Count >= 2);
            Ui.Run(() =>
            {
                Assert.Equal(5.2, Last(chart.Series[0]));
                Assert.Equal(64.8, Last(chart.Series[1]));
                Assert.StartsWith("Temp (°C)  5.2", chart.Series[0].Name);
                Assert.StartsWith("Humid(%)  64.8", chart.Series[1].Name);
                Assert.Equal(75.0, Last(chart.Series["Humid Max alarm"]));
                Assert.Equal(40.0, Last(chart.Series["Humid Min alarm"]));
                // the temperature alarm bands: above 8.0 and below 2.0
                var bands = chart.ChartAreas[0].AxisY.StripLines;
                Assert.Equal(2, bands.Count);
                Assert.Equal(8.0, bands[0].IntervalOffset);
                Assert.Equal(2.0, bands[1].IntervalOffset + bands[1].StripWidth);
            });

            // a new reading on the logger shows on the next tick
            TestLogger.Plug("th01.logger", "live_temp=6.1", "live_humid=70.3");
            Ui.WaitFor(() => Last(chart.Series[0]) == 6.1);
            Ui.Run(() => Assert.Equal(70.3, Last(chart.Series[1])));

            Click("btnStop");
            int n = Ui.Run(() => chart.Series[0].Points.Count);
            Ui.Pump(1500);
            Ui.Run(() =>
            {
                Assert.Equal(n, chart.Series[0].Points.Count);
                Assert.True(main.ToolStrip1.Items["buttonStart"].Enabled);
            });
        }
    }
}
