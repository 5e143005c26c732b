using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace IxreRen.Tests
{
    /// <summary>
    /// Report and View Data, opened as the graph window opens them: an MDI child of the main
    /// window, for a recording made here, shown in Tokyo time (recorded in Paris time, 8 h behind
    /// in December).
    /// </summary>
    public class ReportTests
    {
        const string Zone = "(UTC+09:00) Osaka, Sapporo, Tokyo", ZoneId = "Asia/Tokyo";

        // A TH logger's recording at one sample a minute, from 06:40 Paris time. Temperature
        // alarms at 8 and 2: two readings above (9, 10) a minute apart, two below (1, 0).
        static Device Recording(double[] temp, double[] humid, int interval)
        {
            var start = new DateTime(2026, 12, 14, 6, 40, 0);
            var dev = new Device
            {
                productString = "TH-01", checkdevice = "TH", serial_number = "TH01000042", firmware_string = "v3.0",
                description = "Cold room 1", comment = "batch 7", intervalTime = interval, time_zoneId = "Europe/Paris",
                starttime = start, startRecord = start, stoptime = start.AddSeconds(interval * (temp.Length - 1)),
                channels = new List<Channel>
                {
                    new Channel { unit = "C", alarmSTT = true, alarmMax = 8, alarmMin = 2, data = temp.ToList(), markdown = new List<int> { 3 } },
                    new Channel { unit = "H", alarmSTT = true, alarmMax = 75, alarmMin = 40, data = humid.ToList(), markdown = new List<int>() },
                },
            };
            // The graph window sets the end of the shown span in the chosen zone.
            dev.stoptimeofGraph = start.AddHours(8).AddSeconds(interval * (temp.Length - 1));
            return dev;
        }

        static Device Standard()
        {
            return Recording(new double[] { 4, 9, 10, 6, 1, 0, 5, 7 }, new double[] { 50, 55, 80, 60, 45, 35, 50, 52 }, 60);
        }

        // Opens the report as the graph window does and gives back its viewer after it has shown it.
        static T Open<T>(string name, Device dev, Func<ReportViewer, T> read)
        {
            string image = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(400, 200))
                bmp.Save(image, ImageFormat.Png);
            mFunction.imagepath = image;
            try
            {
                return Ui.Run(() =>
                {
                    var main = new frmMain();
                    main.Show();
                    var report = new Report(name, dev, Zone, ZoneId) { MdiParent = main };
                    try
                    {
                        report.Show();
                        var viewer = (ReportViewer)typeof(Report).GetField("reportViewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
                        return read(viewer);
                    }
                    finally
                    {
                        report.Close();
                        main.Close();
                    }
                });
            }
            finally
            {
                File.Delete(image);
            }
        }

        [Fact]
        public void SummaryGivesTheFiguresOfTheData()
        {
            var viewer = Open("viewSumAndChart", Standard(), v => v);
            var sum = viewer.ShownRows["DataSet2"];
            Assert.Equal(2, sum.Count);
            var t = sum[0];
            Assert.Equal("Temp.(C)", t["name"]);
            Assert.Equal(5.25, t["average"]);
            Assert.Equal(5.5, t["median"]);             // (5 + 6) / 2
            Assert.Equal(10.0, t["highest"]);
            Assert.Equal(0.0, t["lowest"]);
            Assert.Equal(5.89, double.Parse((string)t["mkt"]));
            Assert.Equal(3.54, t["standartDeviation"]);  // sample deviation, n - 1
            Assert.Equal("0 Day 00:01:00", t["timehigh"]);  // from the first reading above to the last
            Assert.Equal("0 Day 00:01:00", t["timeLow"]);
            Assert.Equal("0 Day 00:05:00", t["timenoAlarm"]);  // the rest of the 7 minutes
            Assert.Equal("Humid.(%)", sum[1]["name"]);
            Assert.Equal(80.0, sum[1]["highest"]);
            Assert.Equal("", sum[1]["mkt"]);             // MKT is of channel 0 only

            var dev = Assert.Single(viewer.ShownRows["DataSet1"]);
            Assert.Equal("TH01000042", dev["serial_number"]);
            Assert.Equal(60, dev["intervalTime"]);
            var p = viewer.ShownParameters;
            Assert.Equal(Zone, p["paraTimezone"]);
            Assert.Equal("14:40:00 14/12/2026", p["paraStartTime"]);
            Assert.Equal("14:47:00 14/12/2026", p["paraStoptime"]);
            Assert.Equal("0d:0h:7m:0s", p["paraEclapse"]);
            Assert.Equal("14:43:00 14/12/2026", p["para3download"]);  // the download mark at sample 3
            Assert.StartsWith("file://", p["paraImages"]);
            Assert.Contains("Cold room 1", viewer.ShownText);
        }

        [Fact]
        public void ViewDataGivesOneRowASampleInTheChosenZone()
        {
            var rows = Open("viewData", Standard(), v => v.ShownRows["DataSet1"]);
            Assert.Equal(8, rows.Count);
            Assert.Equal("14:40:00 14/12/2026", rows[0]["xdate"]);
            Assert.Equal("00:00:00", rows[0]["eclapsed"]);
            Assert.Equal("14:47:00 14/12/2026", rows[7]["xdate"]);
            Assert.Equal("00:07:00", rows[7]["eclapsed"]);
            Assert.Equal(new double[] { 4, 9, 10, 6, 1, 0, 5, 7 }, rows.Select(r => (double)r["temp"]));
            Assert.Equal(52.0, rows[7]["humid"]);
        }

        [Fact]
        public void ViewDataCountsElapsedDaysPastAMonth()
        {
            var temp = Enumerable.Repeat(5.0, 1000).ToArray();
            var rows = Open("viewData", Recording(temp, temp, 3600), v => v.ShownRows["DataSet1"]);
            Assert.Equal(1000, rows.Count);
            Assert.Equal("1 day(s)  00:00:00", rows[24]["eclapsed"]);
            Assert.Equal("41 day(s)  15:00:00", rows[999]["eclapsed"]);  // 999 h
            Assert.Equal("05:40:00 25/01/2027", rows[999]["xdate"]);
        }

        [Fact]
        public void ReportNamesOnlyWhatItsRdlcHolds()
        {
            // The rdlc is read from the assembly that names it: this one holds none.
            var viewer = new ReportViewer();
            viewer.LocalReport.ReportEmbeddedResource = "IxreRen.ReportData.rdlc";
            Assert.Throws<LocalProcessingException>(() => viewer.RefreshReport());
            // A parameter the summary does not declare is refused.
            var e = Assert.Throws<TargetInvocationException>(() => Open("viewSumAndChart", Standard(), v =>
            {
                v.LocalReport.SetParameters(new[] { new ReportParameter("paraNothing", "x") });
                return 0;
            }));
            Assert.IsType<LocalProcessingException>(e.InnerException);
        }
    }
}
