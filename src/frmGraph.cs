using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace IxreRen
{
    /// <summary>
    /// Graph of a recording, read from a logger or opened from a file. Series i plots
    /// dev.channels[i]: temperature, and humidity on the secondary axis, in area 0; the vibration
    /// axes in area 1. The humidity alarm lines come after the channels' series. Its toolbar is
    /// hidden and merged into frmMain's, where its buttons replace the graph buttons by Text.
    /// </summary>
    public partial class frmGraph : Form
    {
        private Device dev;
        private string fileName;
        /// <summary>
        /// "C" or "F": the unit of the temperature series and its alarm bands. The channel's data
        /// stay in the channel's own unit and are converted when shown.
        /// </summary>
        private string unit;
        private bool horizontal;
        private bool vertical;
        private bool showlegend;
        private bool elapsed;
        private bool showvalue;
        private clsTimezone destinationTz;
        private ResourceManager res;
        private CultureInfo cul;

        /// <summary>
        /// Only builds the form; Load fills the chart. fileName is where Save writes, "" when the
        /// recording has not been saved yet.
        /// </summary>
        public frmGraph(Device dev, string fileName)
        {
            this.dev = dev;
            this.fileName = string.IsNullOrEmpty(fileName) ? dev.fileName : fileName;
            InitializeComponent();
        }

        public ToolStrip ToolStrip1
        {
            get { return this.toolStrip1; }
            set { this.toolStrip1 = value; }
        }

        private void frmGraph_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
            {
                Icon = IxreRen.Properties.Resources.icon_atm;
                saveFileDialog1.Filter = "Data Logger file(*.dtlg)|*.dtlg";
            }
            else
            {
                Icon = IxreRen.Properties.Resources.ic_launcher_round;
                saveFileDialog1.Filter = "IxreRen file(*.ixreren)|*.ixreren";
            }
            Icon = Icon.Clone() as Icon;
            res = frmMain.res_man;
            cul = frmMain.cul;
            toolStripLabel1.Text = res.GetString("time_zone", cul) + ": ";
            Text = string.IsNullOrEmpty(fileName) ? dev.productString + "-" + dev.serial_number : Path.GetFileName(fileName);

            if (dev.graphTitle == null)
                dev.graphTitle = "IxreRen Data Logger";
            chart1.Titles[0].Text = dev.graphTitle;
            chart1.Titles[1].Text = dev.comment ?? "";

            unit = dev.channels[0].unit;
            for (int i = 0; i < dev.channels.Count; i++)
            {
                Channel ch = dev.channels[i];
                Series s = new Series(mFunction.ToFullUnit(ch.unit));
                s.ChartType = SeriesChartType.FastLine;
                s.BorderWidth = 2;
                s.Color = ch.LineColor;
                s.Legend = "Legend1";
                s.ChartArea = IsVib(ch) ? "ChartArea2" : "ChartArea1";
                if (ch.unit == "H")
                    s.YAxisType = AxisType.Secondary;
                foreach (double v in ch.data)
                    s.Points.AddXY("", v);
                chart1.Series.Add(s);
            }
            for (int i = 0; i < dev.channels.Count; i++)
            {
                Channel ch = dev.channels[i];
                if (ch.unit == "H")
                {
                    chart1.ChartAreas[0].AxisY2.Title = "Humid.(%)";
                    if (ch.alarmSTT)
                    {
                        AddHumidAlarm("Humid Max alarm", ch.alarmMax, ch.data.Count);
                        AddHumidAlarm("Humid Min alarm", ch.alarmMin, ch.data.Count);
                    }
                }
                else if (IsVib(ch))
                {
                    chart1.ChartAreas[1].Visible = true;
                    // X, Y and Z share one alarm setting, so their band is drawn once.
                    if (ch.alarmSTT && chart1.ChartAreas[1].AxisY.StripLines.Count == 0)
                        SlideAlarm(chart1.ChartAreas[1].AxisY, "", ch.alarmMax, ch.alarmMin);
                }
            }
            ShowTemperature();

            // ----------- time zone, filled as RealTime fills its own --------------------
            ReadOnlyCollection<TimeZoneInfo> tzCollection = TimeZoneInfo.GetSystemTimeZones();
            for (int i = 0; i < tzCollection.Count; i++)
            {
                clsTimezone timeZone = new clsTimezone();
                timeZone.id = tzCollection[i].Id;
                timeZone.name = tzCollection[i].DisplayName;
                tscbbTimezone.ComboBox.Items.Add(timeZone);
            }
            tscbbTimezone.ComboBox.DisplayMember = "name";
            tscbbTimezone.ComboBox.ValueMember = "id";
            // Matched by id: under Mono several zones share one display name. Selecting fires
            // SelectedIndexChanged, which labels the time axis.
            for (int j = 0; j < tzCollection.Count; j++)
            {
                if (dev.time_zoneId == tzCollection[j].Id)
                {
                    tscbbTimezone.ComboBox.SelectedIndex = j;
                    break;
                }
            }
            if (destinationTz == null)
                ShowTimeAxis();
            this.WindowState = FormWindowState.Maximized;
        }

        private static bool IsVib(Channel ch)
        {
            return ch.unit == "X" || ch.unit == "Y" || ch.unit == "Z";
        }

        /// <summary>
        /// A dashed line on the humidity axis, as RealTime draws the humidity alarms.
        /// </summary>
        private void AddHumidAlarm(string name, double limit, int count)
        {
            Series alarm = new Series(name);
            alarm.BorderWidth = 2;
            alarm.ChartType = SeriesChartType.FastLine;
            alarm.BorderDashStyle = ChartDashStyle.Dash;
            alarm.YAxisType = AxisType.Secondary;
            alarm.ChartArea = "ChartArea1";
            alarm.Legend = "Legend1";
            for (int k = 0; k < count; k++)
                alarm.Points.AddXY("", limit);
            chart1.Series.Add(alarm);
        }

        /// <summary>
        /// Alarm bands as RealTime.SlideAlarm draws them: alarmMax to alarmMax + 80, and -80 up to
        /// alarmMin.
        /// </summary>
        private void SlideAlarm(Axis axis, string name, double alarmMax, double alarmMin)
        {
            StripLine srlineMax = new StripLine();
            srlineMax.IntervalOffset = alarmMax;
            srlineMax.StripWidth = 80;
            srlineMax.Text = name + "Max alarm";
            srlineMax.TextLineAlignment = StringAlignment.Near;
            srlineMax.Interval = 0;
            srlineMax.BackColor = Color.Bisque;
            axis.StripLines.Add(srlineMax);

            StripLine srlineMin = new StripLine();
            srlineMin.IntervalOffset = -80;
            srlineMin.StripWidth = Math.Abs(alarmMin + 80);
            srlineMin.Text = name + "Min alarm";
            srlineMin.Interval = 0;
            srlineMin.BackColor = Color.LightCyan;
            axis.StripLines.Add(srlineMin);
        }

        /// <summary>
        /// A temperature value of channel 0 in the shown unit.
        /// </summary>
        private double InUnit(double v)
        {
            if (unit == dev.channels[0].unit)
                return v;
            return unit == "F" ? mFunction.ExchangeC2F(v) : mFunction.ExchangeF2C(v);
        }

        /// <summary>
        /// Plots channel 0 and its alarm band in the shown unit. Channel 0 of every model is
        /// temperature.
        /// </summary>
        private void ShowTemperature()
        {
            Channel ch = dev.channels[0];
            for (int k = 0; k < ch.data.Count; k++)
                chart1.Series[0].Points[k].YValues[0] = InUnit(ch.data[k]);
            chart1.Series[0].Name = mFunction.ToFullUnit(unit);
            chart1.ChartAreas[0].AxisY.Title = "Temp.(°" + unit + ")";
            chart1.ChartAreas[0].AxisY.StripLines.Clear();
            if (ch.alarmSTT)
                SlideAlarm(chart1.ChartAreas[0].AxisY, "Temp ", InUnit(ch.alarmMax), InUnit(ch.alarmMin));
            chart1.Invalidate();
        }

        /// <summary>
        /// Labels every point with its time in the chosen zone, or with the time since the start
        /// while Elapsed Time is on, and sets dev.stoptimeofGraph to the last sample's time in the
        /// chosen zone (Report reads it).
        /// </summary>
        private void ShowTimeAxis()
        {
            DateTime start = dev.startRecord;
            if (destinationTz != null)
                start = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(dev.startRecord, dev.time_zoneId, destinationTz.id);
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                for (int k = 0; k < chart1.Series[i].Points.Count; k++)
                {
                    if (elapsed)
                        chart1.Series[i].Points[k].AxisLabel = mFunction.Sec2Day((long)k * dev.intervalTime);
                    else
                        chart1.Series[i].Points[k].AxisLabel = start.AddSeconds((double)k * dev.intervalTime).ToString("dd/MM HH:mm:ss");
                }
            }
            dev.stoptimeofGraph = start.AddSeconds((double)(dev.channels[0].data.Count - 1) * dev.intervalTime);
            chart1.Invalidate();
        }

        private void tscbbTimezone_SelectedIndexChanged(object sender, EventArgs e)
        {
            destinationTz = (clsTimezone)tscbbTimezone.ComboBox.SelectedItem;
            ShowTimeAxis();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                saveFileDialog1.FileName = string.Format("{0:yyyy_MM_dd_HH_mm_ss}_{1}", DateTime.Now, dev.serial_number);
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                fileName = saveFileDialog1.FileName;
            }
            dev.fileName = fileName;
            try
            {
                using (Stream stream = File.Create(fileName))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, dev);
                }
                Text = Path.GetFileName(fileName);
            }
            catch (Exception)
            {
                MessageBox.Show(res.GetString("save_file_fai", cul));
            }
        }

        private void btnClipboard_Click(object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                chart1.SaveImage(ms, ChartImageFormat.Bmp);
                Clipboard.SetImage(Image.FromStream(ms));
            }
        }

        private void btnGraphAndSum_Click(object sender, EventArgs e)
        {
            string path = Path.Combine(Path.GetTempPath(), "IxreRenChart.png");
            chart1.SaveImage(path, ChartImageFormat.Png);
            mFunction.imagepath = path;
            OpenReport("viewSumAndChart");
        }

        private void btnData_Click(object sender, EventArgs e)
        {
            OpenReport("viewData");
        }

        private void OpenReport(string reportName)
        {
            // With no zone chosen (the logger's zone is not in the system's list), the report keeps
            // the logger's own zone, as the time axis does.
            Report rp = destinationTz == null ? new Report(reportName, dev, dev.time_zone, dev.time_zoneId)
                : new Report(reportName, dev, destinationTz.name, destinationTz.id);
            rp.MdiParent = this.MdiParent;
            rp.Show();
        }

        private void btnHorizontal_Click(object sender, EventArgs e)
        {
            // horizontal is true while the Y-axis major grid is off.
            horizontal = !horizontal;
            for (int i = 0; i < chart1.ChartAreas.Count; i++)
                chart1.ChartAreas[i].AxisY.MajorGrid.Enabled = !horizontal;
        }

        private void btnVertical_Click(object sender, EventArgs e)
        {
            // vertical is true while the X-axis major grid is off.
            vertical = !vertical;
            for (int i = 0; i < chart1.ChartAreas.Count; i++)
                chart1.ChartAreas[i].AxisX.MajorGrid.Enabled = !vertical;
        }

        private void btnChangeColor_Click(object sender, EventArgs e)
        {
            frmchangeColor frmcl = new frmchangeColor(this, null, "graph", dev);
            frmcl.ShowDialog();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // InputBox gives "" on Cancel, so an empty answer leaves the title as it is.
            string title = Microsoft.VisualBasic.Interaction.InputBox(res.GetString("edit_title", cul), Text, dev.graphTitle, -1, -1);
            if (title == "")
                return;
            dev.graphTitle = title;
            chart1.Titles[0].Text = title;
            chart1.Invalidate();
        }

        private void btnEditCommend_Click(object sender, EventArgs e)
        {
            string comment = Microsoft.VisualBasic.Interaction.InputBox(res.GetString("edit_comment", cul), Text, dev.comment, -1, -1);
            if (comment == "")
                return;
            dev.comment = comment;
            chart1.Titles[1].Text = comment;
            chart1.Invalidate();
        }

        private void btnLegend_Click(object sender, EventArgs e)
        {
            // showlegend is true while the legend is hidden.
            showlegend = !showlegend;
            chart1.Legends[0].Enabled = !showlegend;
        }

        private void btnValue_Click(object sender, EventArgs e)
        {
            showvalue = !showvalue;
            for (int i = 0; i < dev.channels.Count; i++)
                chart1.Series[i].IsValueShownAsLabel = showvalue;
        }

        private void btnElapse_Click(object sender, EventArgs e)
        {
            elapsed = !elapsed;
            ShowTimeAxis();
        }

        private void btnCF_Click(object sender, EventArgs e)
        {
            // Only channel 0 is temperature; the other channels keep their values.
            unit = unit == "F" ? "C" : "F";
            ShowTemperature();
        }
    }
}
