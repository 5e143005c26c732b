using System;

using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing.Imaging;





namespace IxreRen
{
    public class Report : Form
    {
        private Device dev;

        private reportSum rps;

        private reportData rpd;

        TimeSpan timesp;
        private string timezoneSelected;
        private string timezoneid;
        private string reportName = "";
        private List<reportData> listData = new List<reportData>();
        private List<reportSum> listSum = new List<reportSum>();
        private IContainer components = null;
        private ReportViewer reportViewer1;
        private BindingSource reportDataBindingSource;
        private BindingSource reportSumBindingSource;
        private BindingSource DevicesBindingSource;

        public Report(string reportName, Device dev, string timezoneselected, string timezoneid)
        {
            this.InitializeComponent();

            this.dev = dev;
            this.reportName = reportName;
            this.timezoneSelected = timezoneselected;
            this.timezoneid = timezoneid;
        }

        private void frmReport_Load(object sender, EventArgs e)
        {

            if(frmMain.atm)
            {
                this.Icon = Properties.Resources.icon_atm;
            }
            else
            {
                 this.Icon = Properties.Resources.ic_launcher_round;
            }
            this.Icon = (Icon)this.Icon.Clone();
            int count = dev.channels[0].data.Count;

            DateTime localDT = new DateTime(2000, 1, 1, 0, 0, 0);
            int high = 0;
            int low = 0;
            DateTime startime = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(dev.startRecord, dev.time_zoneId, timezoneid);
            timesp = dev.stoptimeofGraph - startime;
            for (int i = 0; i < dev.channels.Count; i++)
            {
                rps = new reportSum();
                rps.average = Math.Round(dev.channels[i].data.Average(), 2);
                rps.name = mFunction.UnitToName(dev.channels[i].unit);
                if (dev.channels[i].alarmSTT == true)
                {
                    rps.alarmStt = true;
                    rps.maxAlarm = dev.channels[i].alarmMax;
                    rps.minAlarm = dev.channels[i].alarmMin;
                    high = (dev.channels[i].data.Count(x => x > dev.channels[i].alarmMax) - 1) * dev.intervalTime;
                    low = (dev.channels[i].data.Count(x => x < dev.channels[i].alarmMin) - 1) * dev.intervalTime;
                    if(high<0)
                    {
                        high = 0;
                    }
                    if (low < 0)
                    {
                        low = 0;
                    }
                }
                else
                {
                    rps.alarmStt = false;
                    high = 0;
                    low = 0;
                }
                rps.highest = dev.channels[i].data.Max();
                rps.lowest = dev.channels[i].data.Min();

                rps.timehigh = mFunction.Sec2Day(high);

                rps.timeLow = mFunction.Sec2Day(low);

                rps.timenoAlarm = mFunction.Sec2Day((long)Math.Round(timesp.TotalSeconds, 0) - high - low);
                List<double> sorted = dev.channels[i].data.OrderBy(x => x).ToList();
                if(count%2!=0)
                {
                    rps.median = sorted[count / 2];
                }    
                else
                {
                    rps.median = (sorted[(count - 1) / 2] + sorted[((count - 1) / 2) + 1]) / 2;
                }
               
                if (i==0)
                {
                    rps.mkt = mFunction.MKT(dev.channels[0].data).ToString();
                }
                else
                {
                    rps.mkt = "";
                }
                rps.standartDeviation = Math.Round(mFunction.StandardDeviation(dev.channels[i].data), 2);
                listSum.Add(rps);
            }
            for (int i = 0; i < count; i++)
            {
                this.rpd = new reportData();
                this.rpd.temp = dev.channels[0].data[i];
                if(dev.channels.Count == 2)
                {
                    this.rpd.humid = dev.channels[1].data[i];
                }
                else if(dev.channels.Count == 4)
                {
                    this.rpd.vibX = dev.channels[1].data[i];
                    this.rpd.vibY = dev.channels[2].data[i];
                    this.rpd.vibZ = dev.channels[3].data[i];
                } 
                else if(dev.channels.Count == 5)
                {
                    this.rpd.humid = dev.channels[1].data[i];
                    this.rpd.vibX = dev.channels[2].data[i];
                    this.rpd.vibY = dev.channels[3].data[i];
                    this.rpd.vibZ = dev.channels[4].data[i];
                }
               
                string timeDay = "";
                int days = (localDT.AddSeconds(dev.intervalTime * i) - localDT).Days;
                if (days != 0)
                {
                    timeDay = days + " day(s)  " + localDT.AddSeconds(dev.intervalTime * i).ToString("HH:mm:ss");
                }
                else
                {
                    timeDay = localDT.AddSeconds(dev.intervalTime * i).ToString("HH:mm:ss");
                }
                this.rpd.xdate = startime.AddSeconds(dev.intervalTime * i).ToString("HH:mm:ss dd/MM/yyyy");
                this.rpd.eclapsed = timeDay;
                this.listData.Add(this.rpd);
            }
            listData[0].unit = dev.channels[0].unit;
            listData[0].checkdevice = dev.checkdevice;
            switch (this.reportName)
            {
                case "viewData":
                    this.reportViewer1.LocalReport.ReportEmbeddedResource = "IxreRen.ReportData.rdlc";
                    this.viewData();
                    break;
                case "viewSumAndChart":
                    this.reportViewer1.LocalReport.ReportEmbeddedResource = "IxreRen.ReportSumarry.rdlc";
                    this.viewSumAndChart();
                    break;
                default:
                    break;
            }
            this.reportViewer1.RefreshReport();
        }

        private void viewData()
        {
            this.Text = "View Data";
            reportViewer1.LocalReport.DataSources.Clear();
            ReportDataSource dataSource = new ReportDataSource("DataSet1", listData);
            this.reportViewer1.LocalReport.DataSources.Add(dataSource);
            this.reportViewer1.LocalReport.EnableExternalImages = true;
            this.reportViewer1.RefreshReport();
        }

        private void viewSumAndChart()
        {
            this.Text = "Chart and Summary ";
            DevicesBindingSource.DataSource = dev;
            reportSumBindingSource.DataSource = listSum;
            this.reportViewer1.LocalReport.EnableExternalImages = true;
            ReportParameter[] parameters = new ReportParameter[7];
            Uri path = new Uri(mFunction.imagepath);
            string localpath = path.AbsoluteUri;
            string timeDown = "";
            int markCount = dev.channels[0].markdown.Count;
            if (dev.channels[0].markdown.Count == 1)
            {
                timeDown = listData[dev.channels[0].markdown[markCount - 1]].xdate;
            }
            else if (dev.channels[0].markdown.Count == 2)
            {
                timeDown = listData[dev.channels[0].markdown[markCount - 2]].xdate + ", " + listData[dev.channels[0].markdown[markCount - 1]].xdate;
            }
            else if (dev.channels[0].markdown.Count > 2)
            {
                timeDown = listData[dev.channels[0].markdown[markCount - 3]].xdate + ", " + listData[dev.channels[0].markdown[markCount - 2]].xdate + ", " + listData[dev.channels[0].markdown[(markCount - 1)]].xdate;
            }
            else
            {
                timeDown = " ";
            }
            DateTime start = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(dev.starttime, dev.time_zoneId, timezoneid);
            DateTime stop = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(dev.stoptime, dev.time_zoneId, timezoneid);
            string elapsed = (stop - start).ToString(@"d\d\:h\h\:m\m\:s\s");
            string timeStart = start.ToString("HH:mm:ss dd/MM/yyyy");
            string timeStop = stop.ToString("HH:mm:ss dd/MM/yyyy");
            TimeSpan delay = TimeSpan.FromSeconds(dev.delay_time);
            string timedelay = delay.ToString(@"d\d\:h\h\:m\m\:s\s");
            parameters[0] = new ReportParameter("paraImages", localpath);
            parameters[1] = new ReportParameter("paraEclapse", elapsed);
            parameters[2] = new ReportParameter("para3download", timeDown);
            parameters[3] = new ReportParameter("paraTimezone", timezoneSelected);
            parameters[4] = new ReportParameter("paraStartTime", timeStart);
            parameters[5] = new ReportParameter("paraDelay", timedelay);
            parameters[6] = new ReportParameter("paraStoptime", timeStop);
            this.reportViewer1.LocalReport.SetParameters(parameters);
            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.reportViewer1.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ReportDataSource reportDataSource2 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Report));
            this.reportSumBindingSource = new BindingSource(this.components);
            this.DevicesBindingSource = new BindingSource(this.components);
            this.reportViewer1 = new ReportViewer();
            this.reportDataBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)this.reportSumBindingSource).BeginInit();
            ((ISupportInitialize)this.DevicesBindingSource).BeginInit();
            ((ISupportInitialize)this.reportDataBindingSource).BeginInit();
            this.SuspendLayout();
            this.reportSumBindingSource.DataSource = typeof(reportSum);
            this.DevicesBindingSource.DataSource = typeof(Device);
            this.reportViewer1.Dock = DockStyle.Fill;
            reportDataSource1.Name = "DataSet2";
            reportDataSource1.Value = reportSumBindingSource;
            reportDataSource2.Name = "DataSet1";
            reportDataSource2.Value = this.DevicesBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "IxreRen.ReportSumarry.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Margin = new Padding(4, 4, 4, 4);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PageCountMode = PageCountMode.Estimate;
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.Size = new Size(1156, 667);
            this.reportViewer1.TabIndex = 0;
            this.reportDataBindingSource.DataSource = typeof(reportData);
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1156, 667);
            this.Controls.Add(this.reportViewer1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "Report";
            this.Text = "Report";
            this.Load += new EventHandler(this.frmReport_Load);
            ((ISupportInitialize)this.reportSumBindingSource).EndInit();
            ((ISupportInitialize)this.DevicesBindingSource).EndInit();
            ((ISupportInitialize)this.reportDataBindingSource).EndInit();
            this.ResumeLayout(false);
        }
    }
}
