/*
 * Shows live readings from a connected logger as a scrolling chart. Load must run first: it sets
 * the resource manager and culture, fills the time zone combo, copies the channel 0 alarm limits
 * and unit, and removes the series that the device kind (checkdevice "TE", "TH", "TV" or "HV")
 * does not use. After that, Start checks the device, styles both chart areas and enables a
 * one-second timer. Each tick reads the device and appends one point per active channel, trimming
 * every series to 300 points. The checkboxes, toolbar toggles and time zone combo change the same
 * series and area indexes, so all of them depend on the layout that Load leaves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using IxreRen.Properties;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace IxreRen
{
    public class RealTime : Form
    {
        /// <summary>
        /// Every handler reads this logger. Its channels list is indexed by device kind: channel 0
        /// is always plotted on Series[0] as temperature. Channel 1 is humidity for TH and HV and
        /// vibration X for TV, and channels 2 to 4 are the vibration axes for HV.
        /// </summary>
        private Device dev;      // Quan trọng nhất

        /// <summary>
        /// Holds "C" or "F". Load sets it from channel 0's unit and btnCF_Click flips it; the tick
        /// handler uses it for the axis title and, when it is "F", converts each new reading.
        /// </summary>
        private string unit = "";
        /// <summary>
        /// Each of these three flags is true while its grid or legend is hidden. Every click of its
        /// button flips the flag, starting from false (shown).
        /// </summary>
        private bool vertical;
        private bool horizontal;
        private bool showlegend;
        /// <summary>
        /// These limits are copied from channel 0 in Load, rewritten in the new unit by
        /// btnCF_Click, and drawn as bands by SlideAlarm.
        /// </summary>
        private double maxAlarmT;          // Temp Alarm
        private double minAlarmT;          // Temp ALarm
        /// <summary>
        /// This is the most points any series keeps. Load sets it to 300, and the tick handler
        /// drops the oldest point once a series goes over it.
        /// </summary>
        private int numberOfPointsInChart;
        private List<clsTimezone> listTimezone = new List<clsTimezone>();
        /// <summary>
        /// Holds the current wall-clock time of the latest tick, converted to the selected or
        /// logger time zone; it is used for the X labels.
        /// </summary>
        private DateTime dt;
        /// <summary>
        /// Start sets both values to channel 1's current reading for TH and HV.
        /// </summary>
        private double max;
        private double min;
        // ----------- ngôn ngữ --------------
        private ResourceManager res;
        /// <summary>
        /// Load sets this and res from frmMain, so any localized message shown before Load would
        /// find them null.
        /// </summary>
        private CultureInfo cul;
        // -------------------------------------
        private clsTimezone destinationTz;

        /// <summary>
        /// This container owns timer1, and Dispose releases it together with the form.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// ChartArea1 holds temperature on the primary Y axis and humidity on the secondary one.
        /// ChartArea2 holds vibration; it is aligned with ChartArea1 and stays hidden until Start
        /// shows it.
        /// </summary>
        public Chart chart1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;

        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel btnRead;
        private ToolStripButton btnSetting;
        private ToolStripButton btnGeneral;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton8;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnSave;
        private ToolStripButton btnClipboard;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btnGraphAndSum;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton btnData;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripLabel toolStripLabel3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton13;
        private ToolStripButton toolStripButton14;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton toolStripButton16;
        private ToolStripButton toolStripButton17;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripTextBox tstxtModel;
        private ToolStripComboBox tscbbTimezone;
        private ToolStripButton buttonStart;
        private ToolStripButton btnStop;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel5;
        private CheckBox ckbShowZ;
        private CheckBox ckbShowY;
        private CheckBox ckbShowX;
        private CheckBox ckbShowHumid;
        private CheckBox ckbShowTemp;
        private ToolStripButton toolStripButton15;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem closeToolStripMenuItem2;
        private ToolStripMenuItem loggerToolStripMenuItem;
        private ToolStripMenuItem settingtoolStripMenuItem1;
        private ToolStripMenuItem readLoggerToolStripMenuItem;
        private ToolStripMenuItem generalInfomationToolStripMenuItem;
        private ToolStripMenuItem calibrationToolStripMenuItem;
        private ToolStripMenuItem realTimeToolStripMenuItem;
        public MenuStrip menuStrip2;

        /// <summary>
        /// The logger is stored before the controls are built; nothing reads it until the Load
        /// event fires.
        /// </summary>
        public RealTime(Device dev)
        {
            this.dev = dev;
            this.InitializeComponent();
        }

        /// <summary>
        /// Gives other code get and set access to the toolbar.
        /// </summary>
        public System.Windows.Forms.ToolStrip  ToolStrip1
        {
            get
            {
                return this.toolStrip1;
            }
            set { this.toolStrip1 = value; }
        }

        /// <summary>
        /// The Horizontal button toggles the Y-axis major grid (the horizontal lines) in every
        /// chart area. The first click hides it and the next one shows it again.
        /// </summary>
        private void btnHorizontal_Click(object sender, EventArgs e)
        {
            if (!horizontal)
            {
                for (int i = 0; i < chart1.ChartAreas.Count; i++)
                    chart1.ChartAreas[i].AxisY.MajorGrid.Enabled = false;//Horizonrtal
                horizontal = true;
            }
            else
            {
                for (int i = 0; i < chart1.ChartAreas.Count; i++)
                    chart1.ChartAreas[i].AxisY.MajorGrid.Enabled = true;//Horizonrtal
                horizontal = false;
            }
        }

        /// <summary>
        /// Does the same for the X-axis major grid (the vertical lines), in every chart area.
        /// </summary>
        private void btnVertical_Click(object sender, EventArgs e)
        {
            if (!vertical)
            {
                for (int i = 0; i < chart1.ChartAreas.Count; i++)
                    chart1.ChartAreas[i].AxisX.MajorGrid.Enabled = false;
                vertical = true;
            }
            else
            {
                for (int i = 0; i < chart1.ChartAreas.Count; i++)
                    chart1.ChartAreas[i].AxisX.MajorGrid.Enabled = true;
                vertical = false;
            }
        }

        /// <summary>
        /// Hiding the legend also hides all five checkboxes, so nothing shows a series the user
        /// cannot toggle. Showing it again brings back only the boxes that fit the device:
        /// temperature always, humidity for TH and HV, and X/Y/Z for TV and HV. For TE only the
        /// temperature box returns.
        /// </summary>
        private void btnLegend_Click(object sender, EventArgs e)
        {
            if (!showlegend)
            {
                chart1.Legends[0].Enabled = false;
                showlegend = true;
                /////////// cac nut tich chon
                ckbShowTemp.Visible = false;
                ckbShowHumid.Visible = false;
                ckbShowX.Visible = false;
                ckbShowY.Visible = false;
                ckbShowZ.Visible = false;
            }
            else
            {
                chart1.Legends[0].Enabled = true;
                showlegend = false;
                ////// Cac nut
                ckbShowTemp.Visible = true;
                if (dev.checkdevice == "TH" || dev.checkdevice == "HV")
                    ckbShowHumid.Visible = true;
                if (dev.checkdevice == "TV" || dev.checkdevice == "HV")
                {
                    ckbShowX.Visible = true;
                    ckbShowY.Visible = true;
                    ckbShowZ.Visible = true;
                }
            }
        }

        /// <summary>
        /// Draws two non-repeating bands (Interval 0) on ChartArea1's Y axis. The max band runs
        /// from alarmMax upward for 80 units; the min band runs from -80 up to alarmMin. Example:
        /// alarmMax 30 and alarmMin 2 give a band from 30 to 110 and a band from -80 to 2, since |2
        /// + 80| = 82. Callers clear the strip lines first, otherwise each call stacks another
        /// pair.
        /// </summary>
        private void SlideAlarm(double alarmMax , double alarmMin)
        {
            StripLine srlineMax = new StripLine();                      // Bat dau phan Alarm
            {
                srlineMax.IntervalOffset = alarmMax;
                srlineMax.StripWidth = 80;
                srlineMax.Text = "Temp Max alarm";
                srlineMax.TextLineAlignment = StringAlignment.Near;
                srlineMax.Interval = 0;
                srlineMax.BackColor = Color.Bisque;
                
            }
            chart1.ChartAreas[0].AxisY.StripLines.Add(srlineMax);

            StripLine srlineMin = new StripLine();
            {
                srlineMin.IntervalOffset = -80;
                srlineMin.StripWidth = Math.Abs(alarmMin + 80);
                srlineMin.Text = "Temp Min Alarm";
                srlineMin.Interval = 0;
                srlineMin.BackColor = Color.LightCyan;      
            }
            chart1.ChartAreas[0].AxisY.StripLines.Add(srlineMin);
        }           

        /// <summary>
        /// When temperature is turned off, the secondary-axis grid is switched on (dashed, brown)
        /// so humidity keeps grid lines. ChartArea1 is hidden only when no series is left in it.
        /// </summary>
        private void ckbShowTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbShowTemp.Checked == true)
            {
                chart1.ChartAreas[0].Visible = true;
                chart1.Series[0].Enabled = true;
                chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
            }
            else
            {
                chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = true;
                chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart1.ChartAreas[0].AxisY2.MajorGrid.LineColor = System.Drawing.Color.SaddleBrown;
                chart1.Series[0].Enabled = false;
                // Contains("H") matches TH and HV, the kinds where Series[1] is humidity. For TE
                // and TV, ChartArea1 holds only temperature.
                if (dev.checkdevice.Contains("H"))
                {
                    if (!chart1.Series[0].Enabled && !chart1.Series[1].Enabled)       // Kiem tra thiet bi neu co 1 cai dc continue thì hien
                        chart1.ChartAreas[0].Visible = false;
                }
                else
                {
                    if (!chart1.Series[0].Enabled)
                        chart1.ChartAreas[0].Visible = false;
                }
            }
        }

        /// <summary>
        /// Humidity is Series[1] together with the secondary Y axis. Unchecking it hides ChartArea1
        /// only when the temperature box is unchecked too. The box is shown only for TH and HV,
        /// whose Series[1] is humidity.
        /// </summary>
        private void ckbShowHumid_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbShowHumid.Checked == true)
            {
                chart1.ChartAreas[0].Visible = true;
                chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart1.Series[1].Enabled = true;
            }
            else
            {
                chart1.Series[1].Enabled = false;
                chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;
                if(!ckbShowTemp.Checked)
                {
                    chart1.ChartAreas[0].Visible = false;
                }
            }
        }

        /// <summary>
        /// The vibration series sit one index lower on TV than on HV, because Load removed the
        /// humidity series for TV. X is Series[2] on HV and Series[1] on TV. ChartArea2 is hidden
        /// once all three axis boxes are unchecked. Other device kinds do nothing here.
        /// </summary>
        private void ckbShowX_CheckedChanged(object sender, EventArgs e)
        {
            if (dev.checkdevice == "HV")
            {
                if (ckbShowX.Checked == true)
                {
                    chart1.ChartAreas[1].Visible = true;
                    chart1.Series[2].Enabled = true;
                }
                else
                {
                    chart1.Series[2].Enabled = false;
                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                        chart1.ChartAreas[1].Visible = false;
                }
            }
            else if (dev.checkdevice == "TV")
            {
                if (ckbShowX.Checked == true)
                {
                    chart1.ChartAreas[1].Visible = true;
                    chart1.Series[1].Enabled = true;
                }
                else
                {
                    chart1.Series[1].Enabled = false;
                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                        chart1.ChartAreas[1].Visible = false;
                }
            }
        }

        /// <summary>
        /// Y vibration is Series[3] on HV and Series[2] on TV. ChartArea2 hides under the same rule
        /// as for X.
        /// </summary>
        private void ckbShowY_CheckedChanged(object sender, EventArgs e)
        {
            if (dev.checkdevice == "HV")
            {
                if (ckbShowY.Checked == true)
                {
                    chart1.ChartAreas[1].Visible = true;
                    chart1.Series[3].Enabled = true;
                }
                else
                {
                    chart1.Series[3].Enabled = false;
                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                        chart1.ChartAreas[1].Visible = false;
                }
            }
            else if (dev.checkdevice == "TV")
            {
                if (ckbShowY.Checked == true)
                {
                    chart1.ChartAreas[1].Visible = true;
                    chart1.Series[2].Enabled = true;
                }
                else
                {
                    chart1.Series[2].Enabled = false;
                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                        chart1.ChartAreas[1].Visible = false;
                }
            }
        }

        /// <summary>
        /// Z vibration is Series[4] on HV and Series[3] on TV. ChartArea2 hides under the same rule
        /// as for X.
        /// </summary>
        private void ckbShowZ_CheckedChanged(object sender, EventArgs e)
        {
            if (dev.checkdevice == "HV")
            {
                if (ckbShowZ.Checked == true)
                {
                    chart1.ChartAreas[1].Visible = true;
                    chart1.Series[4].Enabled = true;
                }
                else
                {
                    chart1.Series[4].Enabled = false;
                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                        chart1.ChartAreas[1].Visible = false;
                }
            }
            else if (dev.checkdevice == "TV")
            {
                if (ckbShowZ.Checked == true)
                {
                    chart1.ChartAreas[1].Visible = true;
                    chart1.Series[3].Enabled = true;
                }
                else
                {
                    chart1.Series[3].Enabled = false;
                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                        chart1.ChartAreas[1].Visible = false;
                }
            }
        }

        /// <summary>
        /// Wired to the hidden Change Unit button. It flips unit, and when channel 0's alarm is on
        /// it converts both alarm limits and redraws the bands. It then rewrites the Y value of
        /// every point already in Series[0] in place, so the history matches ticks that follow.
        /// Only ChartArea1's strip lines are cleared, so the vibration alarm bands in ChartArea2
        /// stay.
        /// </summary>
        private void btnCF_Click(object sender, EventArgs e)
        {
            if (unit == "F") // C to F
            {
                unit = "C";
                if (dev.channels[0].alarmSTT)    // Nếu đang hiển thị alarm in chart
                {
                    chart1.ChartAreas[0].AxisY.StripLines.Clear();     // Xóa alarm hiện tại
                    maxAlarmT = mFunction.ExchangeF2C(maxAlarmT); // Đổi C- F
                    minAlarmT = mFunction.ExchangeF2C(minAlarmT);// Đổi C - F
                    SlideAlarm(maxAlarmT, minAlarmT);   // Vẽ lại alarm        
                }

                // Only series 0 holds temperature; humidity, vibration and alarm series keep their
                // units.
                for (int k = 0; k < chart1.Series[0].Points.Count; k++)  // Đổi giá trị Trên đồ thị
                    chart1.Series[0].Points[k].YValues[0] = (mFunction.ExchangeF2C(chart1.Series[0].Points[k].YValues[0]));
            }
            else   // Ngược lại
            {
                unit = "F";
                if (dev.channels[0].alarmSTT)    // Nếu đang hiển thị alarm in chart
                {
                    maxAlarmT = mFunction.ExchangeC2F(maxAlarmT); // Đổi C- F
                    minAlarmT = mFunction.ExchangeC2F(minAlarmT);// Đổi C - F
                    chart1.ChartAreas[0].AxisY.StripLines.Clear();     // Xóa alarm hiện tại
                    SlideAlarm(maxAlarmT, minAlarmT);   // Vẽ lại alarm        
                }

                for (int k = 0; k < chart1.Series[0].Points.Count; k++)            // Đổi giá trị Trên đồ thị
                    chart1.Series[0].Points[k].YValues[0] = (mFunction.ExchangeC2F(chart1.Series[0].Points[k].YValues[0]));
            }
        }

        /// <summary>
        /// Opens frmchangeColor as a modal dialog. It passes a new frmGraph for the same logger,
        /// this form and the "realtime" tag. Both forms are disposed once the dialog closes.
        /// </summary>
        private void btnChangeColor_Click(object sender, EventArgs e)
        {
            frmGraph graph = new frmGraph(dev,"");
            frmchangeColor frmcl = new frmchangeColor(graph, this, "realtime",dev);
            frmcl.ShowDialog();
            frmcl.Dispose();
            graph.Dispose();
        }

        /// <summary>
        /// Start runs three checks in order, each with its own message. If the device is not found,
        /// the form stays open. If the status read fails, the form closes. If the logger is not
        /// running, the method returns and both buttons stay as they were. Only when all three pass
        /// does it swap the buttons, take a first reading, start the timer and rebuild the chart
        /// layout for the device kind.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (dev.ScanDevice() == false)
            {
                MessageBox.Show(res.GetString("did_not_find_logger", cul));
                return;
            }
            else
            {
                if (dev.checkStt() == false)     // Checktt read được thì vào tiếp
                {
                    MessageBox.Show(res.GetString("check_stt_fail", cul));
                    Close();
                    return;
                }
                else
                {
                    if (dev.devStt != Device.running)
                    {
                        MessageBox.Show(res.GetString("start_logger_before", cul));
                    }
                    else
                    {
                        buttonStart.Enabled = false;
                        btnStop.Enabled = true;
                        
                        dev.ReadRealtimeTH();        // Chọn chế độ dev.ReadRealtimeTH() or THE! **** SAU KHI CHECKTT MOI EN DUOC
                        
                        // From here timer1_Tick runs every 1000 ms until Stop, closing the form,
                        // or a failed scan inside the tick.
                        timer1.Enabled = true;
                        timer1.Start();

                        chart1.Visible = true;
                        // The checkbox is shown only while the legend is visible, matching the
                        // state that btnLegend_Click keeps.
                        if (chart1.Legends[0].Enabled)
                            ckbShowTemp.Visible = true;
                        // Start can run again after Stop, so the old title is removed before a new
                        // one is added at the end of this method.
                        chart1.Titles.Clear();                    // Xóa tiêu đề
                        // The alarm bands are cleared too, so that they are not drawn twice.
                        foreach (ChartArea area in chart1.ChartAreas) area.AxisY.StripLines.Clear();
                        // --------- Code dành cho thanh nhiệt độ hoặc chỉ có kênh nhiệt độ --------------
                        chart1.Series[0].Color = dev.channels[0].LineColor;     // Đổi màu chart - Mới sửa ở Calibration 
                        

                        // Draws the temperature bands from maxAlarmT/minAlarmT, which may already
                        // have been converted by btnCF_Click.
                        if (dev.channels[0].alarmSTT)             // Có bật chức năng alarm thì show
                        {
                            SlideAlarm(maxAlarmT, minAlarmT);     // Call function Slide Alarm

                        }
                        // TH uses Series[1] for humidity on the secondary axis, with a fixed 0 to
                        // 100 scale.
                        if (dev.checkdevice == "TH")                      //       Phần Dành cho thanh nhiệt độ hoặc có thêm kênh nhiệt độ
                        {
                            // max and min are set from channel 1's current reading, which comes
                            // from the ReadRealtimeTH call above.
                            max = dev.channels[1].curent_value;  // Chỉ được bắt đầu khi đã biết được vẫn đề
                            min = dev.channels[1].curent_value;
                            if (chart1.Legends[0].Enabled)        // Kiểm tra chart có legends ẩn đi hay k
                                ckbShowHumid.Visible = true;
                            chart1.Series[1].Enabled = true;
                            chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.Auto;
                            chart1.ChartAreas[0].AxisY2.Title = "Humid.(%)";
                            chart1.ChartAreas[0].AxisY2.TitleFont = new Font("Time New Roman", 10, FontStyle.Bold);
                            chart1.ChartAreas[0].AxisY2.IsLabelAutoFit = true;
                            chart1.ChartAreas[0].AxisY2.TextOrientation = TextOrientation.Rotated270;
                            chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                            chart1.ChartAreas[0].AxisY2.LineWidth = 2;          // Đổ đậm trục tung
                            chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "00";
                            chart1.ChartAreas[0].AxisY2.Maximum = 100;
                            chart1.ChartAreas[0].AxisY2.Minimum = 0;
                            chart1.Series[1].Color = Color.Blue;
                            {
                                // Series[1] was just enabled, so the humidity checkbox state is
                                // applied again here. This keeps an unchecked box from being
                                // overridden on Start, and it uses the same rules as
                                // ckbShowHumid_CheckedChanged.
                                if (ckbShowHumid.Checked == true)
                                {
                                    chart1.ChartAreas[0].Visible = true;
                                    chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                                    chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                                    chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                                    chart1.Series[1].Enabled = true;
                                }
                                else
                                {
                                    chart1.Series[1].Enabled = false;
                                    chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;
                                    if (!ckbShowTemp.Checked)
                                    {
                                        chart1.ChartAreas[0].Visible = false;
                                    }
                                }
                            }
                        }
                        // ---------- Yêu cầu từ khách hàng đổi nhiệt độ, có vib hoặc vib -------------
                        else if (dev.checkdevice == "TV")
                        {
                            // After Load, TV has vibration X, Y and Z at Series[1], [2] and [3],
                            // all in ChartArea2.
                            if (chart1.Legends[0].Enabled)
                            {
                                ckbShowX.Visible = true;
                                ckbShowY.Visible = true;
                                ckbShowZ.Visible = true;
                            }

                            chart1.Series[1].Enabled = true;
                            chart1.Series[2].Enabled = true;
                            chart1.Series[3].Enabled = true;
                            chart1.ChartAreas[1].Visible = true;
                            chart1.ChartAreas[1].AxisY.Title = "Vib.(G)";
                            //vib
                            chart1.Series[1].Color = Color.Blue;
                            chart1.Series[2].Color = Color.BlueViolet;
                            chart1.Series[3].Color = dev.channels[3].LineColor;
                            // TV takes its vibration alarm from channel 1 and draws it on
                            // ChartArea2, with the same geometry as SlideAlarm. Example: alarmMin
                            // 0.5 gives a min band 80.5 wide, from -80 up to 0.5.
                            if (dev.channels[1].alarmSTT)             // Có bật chức năng alarm thì show
                            {
                                StripLine srlineMax = new StripLine();
                                {
                                    srlineMax.IntervalOffset = dev.channels[1].alarmMax;
                                    srlineMax.StripWidth = 80;
                                    srlineMax.Text = "Max alarm";
                                    srlineMax.TextLineAlignment = StringAlignment.Near;
                                    srlineMax.Interval = 0;
                                    srlineMax.BackColor = Color.Bisque;

                                }
                                chart1.ChartAreas[1].AxisY.StripLines.Add(srlineMax);

                                StripLine srlineMin = new StripLine();
                                {
                                    srlineMin.IntervalOffset = -80;
                                    srlineMin.StripWidth = Math.Abs(dev.channels[1].alarmMin + 80);
                                    srlineMin.Text = "Min alarm";
                                    srlineMin.Interval = 0;
                                    srlineMin.BackColor = Color.LightCyan;
                                }
                                chart1.ChartAreas[1].AxisY.StripLines.Add(srlineMin);
                            }
                            {
                                // All three axis boxes are applied again with the TV indexes,
                                // using the same rules as the X/Y/Z handlers, so boxes the user
                                // unchecked stay off after Start.
                                if (ckbShowX.Checked == true)
                                {
                                    chart1.ChartAreas[1].Visible = true;
                                    chart1.Series[1].Enabled = true;
                                }
                                else
                                {
                                    chart1.Series[1].Enabled = false;
                                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                                        chart1.ChartAreas[1].Visible = false;
                                }

                                if (ckbShowY.Checked == true)
                                {
                                    chart1.ChartAreas[1].Visible = true;
                                    chart1.Series[2].Enabled = true;
                                }
                                else
                                {
                                    chart1.Series[2].Enabled = false;
                                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                                        chart1.ChartAreas[1].Visible = false;
                                }

                                if (ckbShowZ.Checked == true)
                                {
                                    chart1.ChartAreas[1].Visible = true;
                                    chart1.Series[3].Enabled = true;
                                }
                                else
                                {
                                    chart1.Series[3].Enabled = false;
                                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                                        chart1.ChartAreas[1].Visible = false;
                                }
                            }
                        }
                        // ---------- Yêu cầu từ khách hàng đổi nhiệt độ, có vib hoặc vib -------------
                        else if (dev.checkdevice == "HV")
                        {
                            // HV keeps all five series: temperature 0, humidity 1, and vibration
                            // X/Y/Z at 2 to 4.
                            max = dev.channels[1].curent_value;
                            min = dev.channels[1].curent_value;
                            //temp
                            if (chart1.Legends[0].Enabled)
                            {
                                ckbShowHumid.Visible = true;
                                ckbShowX.Visible = true;
                                ckbShowY.Visible = true;
                                ckbShowZ.Visible = true;
                            }

                            chart1.Series[1].Enabled = true;
                            chart1.Series[2].Enabled = true;
                            chart1.Series[3].Enabled = true;
                            chart1.Series[4].Enabled = true;
                            chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.Auto;
                            chart1.ChartAreas[0].AxisY2.Title = "Humid.(%)";
                            chart1.ChartAreas[0].AxisY2.TitleFont = new Font("Time New Roman", 10, FontStyle.Bold);
                            chart1.ChartAreas[0].AxisY2.IsLabelAutoFit = true;
                            chart1.ChartAreas[0].AxisY2.TextOrientation = TextOrientation.Rotated270;
                            chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                            chart1.ChartAreas[0].AxisY2.LineWidth = 2;          // Đổ đậm trục tung
                            chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "00";
                            chart1.ChartAreas[0].AxisY2.Maximum = 100;
                            chart1.ChartAreas[0].AxisY2.Minimum = 0;
                            chart1.Series[0].Color = Color.PaleVioletRed;
                            //vib
                            chart1.ChartAreas[1].Visible = true;
                            chart1.ChartAreas[1].AxisY.Title = "Vib.(G)";
                            chart1.Series[1].Color = Color.Blue;
                            chart1.Series[2].Color = Color.Green;
                            chart1.Series[3].Color = Color.BlueViolet;
                            chart1.Series[4].Color = Color.Orange;
                            // HV takes its vibration alarm band from channel 2, which is vibration
                            // X on this device.
                            if (dev.channels[2].alarmSTT)             // Có bật chức năng alarm thì show
                            {
                                StripLine srlineMax = new StripLine();
                                {
                                    srlineMax.IntervalOffset = dev.channels[2].alarmMax;
                                    srlineMax.StripWidth = 80;
                                    srlineMax.Text = "Max";
                                    srlineMax.TextLineAlignment = StringAlignment.Near;
                                    srlineMax.Interval = 0;
                                    srlineMax.BackColor = Color.Bisque;
                                }
                                chart1.ChartAreas[1].AxisY.StripLines.Add(srlineMax);

                                StripLine srlineMin = new StripLine();
                                {
                                    srlineMin.IntervalOffset = -80;
                                    srlineMin.StripWidth = Math.Abs(dev.channels[2].alarmMin + 80);
                                    srlineMin.Text = "Min";
                                    srlineMin.Interval = 0;
                                    srlineMin.BackColor = Color.LightCyan;
                                }
                                chart1.ChartAreas[1].AxisY.StripLines.Add(srlineMin);
                            }
                            {
                                // The axis boxes are applied again with the HV indexes, one above
                                // TV's.
                                if (ckbShowX.Checked == true)
                                {
                                    chart1.ChartAreas[1].Visible = true;
                                    chart1.Series[2].Enabled = true;
                                }
                                else
                                {
                                    chart1.Series[2].Enabled = false;
                                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                                        chart1.ChartAreas[1].Visible = false;
                                }

                                if (ckbShowY.Checked == true)
                                {
                                    chart1.ChartAreas[1].Visible = true;
                                    chart1.Series[3].Enabled = true;
                                }
                                else
                                {
                                    chart1.Series[3].Enabled = false;
                                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                                        chart1.ChartAreas[1].Visible = false;
                                }

                                if (ckbShowZ.Checked == true)
                                {
                                    chart1.ChartAreas[1].Visible = true;
                                    chart1.Series[4].Enabled = true;
                                }
                                else
                                {
                                    chart1.Series[4].Enabled = false;
                                    if (!ckbShowX.Checked && !ckbShowY.Checked && !ckbShowZ.Checked)
                                        chart1.ChartAreas[1].Visible = false;
                                }

                                {
                                    // Humidity is applied last for HV, so its box decides both
                                    // Series[1] and whether ChartArea1 stays visible.
                                    if (ckbShowHumid.Checked == true)
                                    {
                                        chart1.ChartAreas[0].Visible = true;
                                        chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                                        chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                                        chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                                        chart1.Series[1].Enabled = true;
                                    }
                                    else
                                    {
                                        chart1.Series[1].Enabled = false;
                                        chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;
                                        if (!ckbShowTemp.Checked)
                                        {
                                            chart1.ChartAreas[0].Visible = false;
                                        }
                                    }
                                }
                            }
                        }
                        // Styling shared by both chart areas: solid border, automatic plot size,
                        // X-range selection with the mouse, zoom on both axes and a scrollbar
                        // inside the plot.
                        for (int i = 0; i < chart1.ChartAreas.Count; i++)
                        {
                            chart1.ChartAreas[i].BorderDashStyle = ChartDashStyle.Solid;
                            chart1.ChartAreas[i].InnerPlotPosition.Auto = true;
                            chart1.ChartAreas[i].CursorX.IsUserSelectionEnabled = true;  // Cho phép chọn
                            // A NaN position clears the Y cursor.
                            chart1.ChartAreas[i].CursorY.SetCursorPosition(Double.NaN);
                            chart1.ChartAreas[i].AxisX.ScaleView.Zoomable = true;
                            chart1.ChartAreas[i].AxisX.ScrollBar.IsPositionedInside = true;
                            chart1.ChartAreas[i].AxisX.TitleFont = new Font("Times New Roman", 13, FontStyle.Bold);
                            chart1.ChartAreas[i].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;   // Tạo hiệu ứng lưới nét đứt
                            chart1.ChartAreas[i].AxisX.MajorGrid.LineColor = System.Drawing.Color.SaddleBrown;   // Tạo hiệu ứng lưới nét đứt
                            chart1.ChartAreas[i].AxisX.IsLabelAutoFit = true;
                            chart1.ChartAreas[i].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;  // Kiểu đường kẻ
                            chart1.ChartAreas[i].AxisX.IsMarginVisible = false;     // Tắt Margin đi để hạn chế kẻ lên khung AXisY
                            // FixedCount keeps the number of Y intervals constant as the range
                            // changes, rather than a fixed step.
                            chart1.ChartAreas[i].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
                            chart1.ChartAreas[i].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;   // Tạo hiệu ứng lưới nét đứt
                            chart1.ChartAreas[i].AxisY.MajorGrid.LineColor = System.Drawing.Color.SaddleBrown;   // Tạo hiệu ứng lưới nét đứt
                            chart1.ChartAreas[i].AxisY.TitleFont = new Font("Time New Roman", 10, FontStyle.Bold);
                            chart1.ChartAreas[i].AxisY.ScaleView.Zoomable = true;    //******** Cho phép zoom trục y
                            chart1.ChartAreas[i].AxisY.LineWidth = 2;                    // Chinh khung bien
                        }
                        // ---- CheckBox Axis ---- quan trong ko dc xoa
                        chart1.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";          // tinh tu phan nguyen den phan thuan phan thap phan
                        // Vibration labels show three decimals. NaN limits let ChartArea2 scale
                        // itself to the data.
                        chart1.ChartAreas[1].AxisY.LabelStyle.Format = "0.000";
                        chart1.ChartAreas[1].AxisY.Maximum = Double.NaN;
                        chart1.ChartAreas[1].AxisY.Minimum = Double.NaN;
                        chart1.ChartAreas[1].AxisY.IsStartedFromZero = false;
                        chart1.ChartAreas[0].AxisY2.IsStartedFromZero = false;

                        // --------------------------
                        Title title = new Title();  // Tiêu đề
                        {
                            // The title shows dev.starttime as stored.
                            // tscbbTimezone_SelectedIndexChanged later rewrites it with the start
                            // converted into the chosen zone.
                            title.Text = "Model: " + dev.productString + "-" + dev.serial_number + "  Start at: " + dev.starttime;
                            title.Alignment = ContentAlignment.BottomCenter;
                            title.Docking = Docking.Bottom;
                            title.BorderDashStyle = ChartDashStyle.Solid;
                            title.ShadowColor = System.Drawing.Color.AliceBlue;
                            title.TextStyle = TextStyle.Shadow;
                            title.Font = new Font("Time New Roman", 13, FontStyle.Bold);
                        }
                        chart1.Titles.Add(title);
                    }
                }
            }
        }

        /// <summary>
        /// Stop only halts polling. The plotted points and layout remain, and Start rebuilds the
        /// layout if pressed again.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            buttonStart.Enabled = true;
            buttonStart.Text = res.GetString("start", cul);
            btnStop.Enabled = false;
        }

        /// <summary>
        /// Closing the form also raises FormClosed, which stops the timer.
        /// </summary>
        private void closeToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void realTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// X labels are time strings in the old zone, so every series is emptied rather than mixing
        /// zones. The title is rebuilt with the start time converted from the logger's zone to the
        /// new one. This also fires from Load, before Start adds a title, when only destinationTz
        /// is set. The conversion throws TimeZoneNotFoundException if either id is not a system
        /// zone.
        /// </summary>
        private void tscbbTimezone_SelectedIndexChanged(object sender, EventArgs e)
        {
            destinationTz = (clsTimezone)tscbbTimezone.ComboBox.SelectedItem;
            if (chart1.Series[0].Points.Count > 0)
            {
                Console.WriteLine(chart1.Series[0].Points[0].XValue);
            }
            for (int i = 0; i < chart1.Series.Count; i++)
                chart1.Series[i].Points.Clear();

            if (chart1.Titles.Count > 0)
            {
                chart1.Titles[0].Text = res.GetString("model", cul) + ":" + dev.productString + "-" + dev.serial_number + res.GetString("start_at", cul) + TimeZoneInfo.ConvertTimeBySystemTimeZoneId(dev.starttime, dev.time_zoneId, destinationTz.id);
            }
        }

        /// <summary>
        /// Stops polling when the window closes, so no more ticks touch the chart.
        /// </summary>
        private void frmRealTime_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// The device is checked again on every tick; if it is lost, polling stops and the buttons
        /// go back to the ready state. Otherwise the method reads temperature, plus vibration for
        /// TV/HV, and sets a Y window around the reading. It then adds one point per active series
        /// and trims each series to numberOfPointsInChart.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (dev.ScanDevice() == false)
            {
                timer1.Stop();
                MessageBox.Show(res.GetString("did_not_find_logger",cul));
                btnStop.Enabled = false;
                buttonStart.Enabled = true;
                return;
            }

            dev.ReadRealtimeTH();
            // This overrides the "0.0" format set in Start, so the temperature labels become whole
            // numbers.
            chart1.ChartAreas[0].AxisY.LabelStyle.Format = "00";
            // Example: a reading of 23.4 gives Round(31.4) = 31 and Round(15.4) = 15. The
            // temperature axis therefore follows the latest value with a ±8 window.
            chart1.ChartAreas[0].AxisY.Maximum = Math.Round(dev.channels[0].curent_value + 8, 0);
            chart1.ChartAreas[0].AxisY.Minimum = Math.Round(dev.channels[0].curent_value - 8, 0);
            if (dev.checkdevice == "TV" || dev.checkdevice == "HV")
            {
                dev.ReadRealtimeViB();
            }
            // Vẽ chart bên trái
            
            DateTime now = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            
            // destinationTz is assigned only by the time zone combo's SelectedIndexChanged, which
            // fires when Load matches dev.time_zone or when the user picks a zone. Until then (the
            // logger's zone is not in the system's list) the logger's own zone is used.
            dt = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(now, TimeZoneInfo.Local.Id, destinationTz == null ? dev.time_zoneId : destinationTz.id);    // Đổi Time Ban đầu đến Time target
            // The converted value is written back into the channel, and the wider ±15 window
            // replaces the ±8 one. Example: 77.0 gives 92 and 62.
            if (unit == "F") // C to F 
            {
                dev.channels[0].curent_value = mFunction.ExchangeC2F(dev.channels[0].curent_value);   // Để tính giá trị xung quanh hiển thị trên chart
                chart1.ChartAreas[0].AxisY.Maximum = Math.Round(dev.channels[0].curent_value + 15, 0);
                chart1.ChartAreas[0].AxisY.Minimum = Math.Round(dev.channels[0].curent_value - 15, 0);
            }

            // A string X value makes the chart place points in the order they were added and label
            // the axis with the time text. ToLongTimeString follows the current culture.
            chart1.Series[0].Points.AddXY(dt.ToLongTimeString(), dev.channels[0].curent_value);
            
            chart1.ChartAreas[0].AxisY.Title = "Temp.(°" + unit + ")";
            // The series name is rewritten on every tick to show the latest value in the legend.
            // Series 0 to 4 must therefore be found by index, not by their designer names. The
            // alarm series keep their names.
            chart1.Series[0].Name = "Temp (°" + unit + ")  " + dev.channels[0].curent_value.ToString();

            // The humidity alarm series exist only if Load added them (TH or HV with channel 1
            // alarm on). The same alarmSTT test guards the name lookups, which throw if the series
            // is missing.
            if (dev.checkdevice == "TH" || dev.checkdevice == "HV")
            {
                chart1.ChartAreas[0].AxisY2.IsStartedFromZero = true;
                // Humidity and vibration points are labelled intervalTime seconds after dt, while
                // temperature uses dt itself.
                chart1.Series[1].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[1].curent_value);
                chart1.Series[1].Name = "Humid(%)  " + dev.channels[1].curent_value.ToString();
                if (dev.channels[1].alarmSTT)  // Nếu kiểm tra kênh 2 có bật thì add alarm
                {
                    chart1.Series["Humid Max alarm"].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[1].alarmMax);
                    chart1.Series["Humid Min alarm"].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[1].alarmMin);
                }
            }

            if (dev.checkdevice == "TV")
            {
                // TV reads vibration from channels 1 to 3 into Series[1] to [3].
                chart1.Series[1].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[1].curent_value);
                chart1.Series[2].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[2].curent_value);
                chart1.Series[3].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[3].curent_value);

                chart1.Series[1].Name = "Vib_X(G)  " + dev.channels[1].curent_value.ToString();
                chart1.Series[2].Name = "Vib_Y(G)  " + dev.channels[2].curent_value.ToString();
                chart1.Series[3].Name = "Vib_Z(G)  " + dev.channels[3].curent_value.ToString();
            }
            else if (dev.checkdevice == "HV")
            {
                // HV reads vibration from channels 2 to 4 into Series[2] to [4], because channel 1
                // and Series[1] hold humidity.
                chart1.Series[2].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[2].curent_value);
                chart1.Series[3].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[3].curent_value);
                chart1.Series[4].Points.AddXY(dt.AddSeconds(dev.intervalTime).ToLongTimeString(), dev.channels[4].curent_value);

                chart1.Series[2].Name = "Vib_X(G)  " + dev.channels[2].curent_value.ToString();
                chart1.Series[3].Name = "Vib_Y(G)  " + dev.channels[3].curent_value.ToString();
                chart1.Series[4].Name = "Vib_Z(G)  " + dev.channels[4].curent_value.ToString();
            }

            // Makes the chart recompute its automatic axis scaling for the new data.
            chart1.ResetAutoValues();  // Tự động điều chỉnh core scaling
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                // Each tick adds at most one point per series, so removing one oldest point keeps
                // every series at or below the limit.
                if (chart1.Series[i].Points.Count > numberOfPointsInChart)
                    chart1.Series[i].Points.RemoveAt(0);
            }
            // Makes the chart repaint with the new points.
            chart1.Invalidate();  // Hàm Invalidate dùng để làm mới chart, tắt nó đi thì ko thay đổi giá trị
        }

        /// <summary>
        /// Runs once when the form opens, before Start can be used. It sets the icon, localized
        /// texts, time zone list and alarm limits. It removes the series the device kind does not
        /// use and adds humidity alarm series when needed. It then sets the unit and point limit
        /// and maximizes the window.
        /// </summary>
        private void frmRealTime_Load(object sender, EventArgs e)
        {
            // ----------- Ngôn ngữ --------------------
            if (frmMain.atm)
            {
                Icon = IxreRen.Properties.Resources.icon_atm; // icon thẻ code

            }
            else
            {
                Icon = IxreRen.Properties.Resources.ic_launcher_round;
            }
            // Every later GetString call depends on these two values.
            res = frmMain.res_man;
            cul = frmMain.cul;
            Icon = Icon.Clone() as Icon;
            ckbShowTemp.Text = res.GetString("show_temp", cul);
            ckbShowHumid.Text = res.GetString("show_humid", cul);
            ckbShowX.Text = res.GetString("show_vibx", cul);
            ckbShowY.Text = res.GetString("show_viby", cul);
            ckbShowZ.Text = res.GetString("show_vibz", cul);
            buttonStart.Text = res.GetString("start", cul);
            btnStop.Text = res.GetString("stop", cul);
            // ----------- time zone --------------------
            tstxtModel.TextBox.Text = dev.productString + "-" + dev.serial_number;
            // Each system time zone becomes a clsTimezone item holding its Id and display name, in
            // the same order as the collection.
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
            // Combo items were added in the same order as tzCollection, so index j here is the
            // matching combo index. Setting SelectedIndex raises SelectedIndexChanged, which fills
            // destinationTz.
            for (int j = 0; j < tzCollection.Count; j++)
            {
                // The logger's zone is matched by display name, not Id. If nothing matches, no
                // item is selected and destinationTz stays null, so the tick handler falls back to
                // dev.time_zoneId.
                if (dev.time_zone == tzCollection[j].DisplayName)
                {
                    tscbbTimezone.ComboBox.SelectedIndex = j;
                    break;
                }
            }
            //-----------
            maxAlarmT = dev.channels[0].alarmMax;
            minAlarmT = dev.channels[0].alarmMin;

            //-------------------------------------
            if (dev.checkdevice == "TE")
            {
                // TE keeps only temperature. Removing from index 4 down to 1 means each removal
                // leaves the indexes still to be removed unchanged.
                for (int i = 4; i > 0; i--)
                {
                    chart1.Series.Remove(chart1.Series[i]);
                }
            }
            else if (dev.checkdevice == "TV")
            {
                // Removing Humid moves Vib_X/Y/Z to indexes 1 to 3, which is the TV layout the
                // handlers expect.
                chart1.Series.Remove(chart1.Series[1]);
            }
            else if (dev.checkdevice == "TH")
            {
                // TH removes the vibration series at 4, 3 and 2, leaving temperature at 0 and
                // humidity at 1.
                for (int i = 4; i > 1; i--)
                {
                    chart1.Series.Remove(chart1.Series[i]);
                }
                // The alarm lines are added as extra series (at indexes 2 and 3 here) on the
                // secondary axis, so they share the humidity scale. They are named because the
                // tick handler finds them by name.
                if (dev.channels[1].alarmSTT)
                {
                    Series alarmMax = new Series("Humid Max alarm");                        // Add alarm
                    alarmMax.BorderWidth = 2;
                    alarmMax.ChartType = SeriesChartType.FastLine;          // Kiểu đương kẻ chức ChartType.Line nếu k lên nó mờ
                    alarmMax.BorderDashStyle = ChartDashStyle.Dash;           // Kiểu đường nét đứt
                    alarmMax.YAxisType = AxisType.Secondary;                    // Chuyển về trục trung bên phải
                    chart1.Series.Add(alarmMax);

                    Series alarmMin = new Series("Humid Min alarm");                        // Add alarm
                    alarmMin.BorderWidth = 2;
                    alarmMin.ChartType = SeriesChartType.FastLine;          // Kiểu đương kẻ chức ChartType.Line nếu k lên nó mờ
                    alarmMin.BorderDashStyle = ChartDashStyle.Dash;
                    alarmMin.YAxisType = AxisType.Secondary;
                    chart1.Series.Add(alarmMin);
                }
            }
            else if (dev.checkdevice == "HV")
            {
                // HV keeps all five series, so its alarm series land at indexes 5 and 6.
                if (dev.channels[1].alarmSTT)
                {
                    Series alarmMax = new Series("Humid Max alarm");                        // Add alarm
                    alarmMax.BorderWidth = 2;
                    alarmMax.ChartType = SeriesChartType.FastLine;          // Kiểu đương kẻ chức ChartType.Line nếu k lên nó mờ
                    alarmMax.BorderDashStyle = ChartDashStyle.Dash;           // Kiểu đường nét đứt
                    alarmMax.YAxisType = AxisType.Secondary;                    // Chuyển về trục trung bên phải
                    chart1.Series.Add(alarmMax);

                    Series alarmMin = new Series("Humid Min alarm");                        // Add alarm
                    alarmMin.BorderWidth = 2;
                    alarmMin.ChartType = SeriesChartType.FastLine;          // Kiểu đương kẻ chức ChartType.Line nếu k lên nó mờ
                    alarmMin.BorderDashStyle = ChartDashStyle.Dash;
                    alarmMin.YAxisType = AxisType.Secondary;
                    chart1.Series.Add(alarmMin);
                }
            }
            // The chart starts in the logger's own unit. btnCF_Click and the tick handler compare
            // it with "F".
            unit = dev.channels[0].unit; // lấy giá trị đonn vị muốn show lên đồ thị
            // With the 1000 ms timer this keeps about 300 seconds (five minutes) of history per
            // series.
            numberOfPointsInChart = 300;
            this.WindowState = FormWindowState.Maximized  ;
        }

        /// <summary>
        /// Releases the components container, which includes timer1, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The five series are added in the fixed order Temp, Humid, Vib_X,
        /// Vib_Y, Vib_Z, and Load and every handler rely on those indexes. The chart and ChartArea2
        /// start hidden, and the checkboxes start checked but hidden, so Start shows every channel
        /// by default. The timer is set to 1000 ms. Only the grid, legend, color, unit, Start,
        /// Stop, Exit and time zone items are wired to handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ChartArea chartArea1 = new ChartArea();
            ChartArea chartArea2 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            Series series5 = new Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealTime));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chart1 = new Chart();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.btnRead = new ToolStripLabel();
            this.btnSetting = new ToolStripButton();
            this.btnGeneral = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.btnSave = new ToolStripButton();
            this.btnClipboard = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.btnGraphAndSum = new ToolStripButton();
            this.toolStripLabel2 = new ToolStripLabel();
            this.btnData = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripLabel3 = new ToolStripLabel();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripButton10 = new ToolStripButton();
            this.toolStripButton11 = new ToolStripButton();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripButton13 = new ToolStripButton();
            this.toolStripButton14 = new ToolStripButton();
            this.toolStripLabel4 = new ToolStripLabel();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.toolStripButton15 = new ToolStripButton();
            this.toolStripButton16 = new ToolStripButton();
            this.toolStripButton17 = new ToolStripButton();
            this.toolStripSeparator22 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tstxtModel = new ToolStripTextBox();
            this.toolStripLabel5 = new ToolStripLabel();
            this.tscbbTimezone = new ToolStripComboBox();
            this.buttonStart = new ToolStripButton();
            this.btnStop = new ToolStripButton();
            this.ckbShowZ = new CheckBox();
            this.ckbShowY = new CheckBox();
            this.ckbShowX = new CheckBox();
            this.ckbShowHumid = new CheckBox();
            this.ckbShowTemp = new CheckBox();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.closeToolStripMenuItem2 = new ToolStripMenuItem();
            this.loggerToolStripMenuItem = new ToolStripMenuItem();
            this.settingtoolStripMenuItem1 = new ToolStripMenuItem();
            this.readLoggerToolStripMenuItem = new ToolStripMenuItem();
            this.generalInfomationToolStripMenuItem = new ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new ToolStripMenuItem();
            this.realTimeToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip2 = new MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chart1
            // 
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.ScaleBreakStyle.Enabled = true;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY2.Title = "Humid (%)";
            chartArea1.Name = "ChartArea1";
            chartArea2.AlignWithChartArea = "ChartArea1";
            chartArea2.Name = "ChartArea2";
            chartArea2.Visible = false;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ChartAreas.Add(chartArea2);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            legend1.BorderWidth = 2;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            series1.BorderWidth = 3;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Legend1";
            series1.Name = "Temp";
            series2.BorderWidth = 3;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Enabled = false;
            series2.Legend = "Legend1";
            series2.Name = "Humid";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.BorderWidth = 3;
            series3.ChartArea = "ChartArea2";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Enabled = false;
            series3.Legend = "Legend1";
            series3.Name = "Vib_X";
            series4.BorderWidth = 3;
            series4.ChartArea = "ChartArea2";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.Enabled = false;
            series4.Legend = "Legend1";
            series4.Name = "Vib_Y";
            series5.BorderWidth = 3;
            series5.ChartArea = "ChartArea2";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Enabled = false;
            series5.Legend = "Legend1";
            series5.Name = "Vib_Z";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Size = new System.Drawing.Size(784, 562);
            this.chart1.TabIndex = 20;
            this.chart1.Text = "chart2";
            this.chart1.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton7,
            this.toolStripSeparator4,
            this.btnRead,
            this.btnSetting,
            this.btnGeneral,
            this.toolStripSeparator5,
            this.toolStripButton8,
            this.toolStripSeparator6,
            this.btnSave,
            this.btnClipboard,
            this.toolStripSeparator7,
            this.btnGraphAndSum,
            this.toolStripLabel2,
            this.btnData,
            this.toolStripSeparator8,
            this.toolStripLabel3,
            this.toolStripSeparator9,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripButton11,
            this.toolStripButton12,
            this.toolStripButton13,
            this.toolStripButton14,
            this.toolStripLabel4,
            this.toolStripSeparator12,
            this.toolStripButton15,
            this.toolStripButton16,
            this.toolStripButton17,
            this.toolStripSeparator22,
            this.toolStripLabel1,
            this.tstxtModel,
            this.toolStripLabel5,
            this.tscbbTimezone,
            this.buttonStart,
            this.btnStop});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.MaximumSize = new System.Drawing.Size(0, 110);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 36);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.MergeAction = MergeAction.Remove;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(35, 35);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Open";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = ToolStripItemDisplayStyle.None;
            this.toolStripButton7.Enabled = false;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.MergeAction = MergeAction.Remove;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(29, 33);
            this.toolStripButton7.Text = "toolStripButton1";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.MergeAction = MergeAction.Remove;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // btnRead
            // 
            this.btnRead.AutoSize = false;
            this.btnRead.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnRead.Image = global::IxreRen.Properties.Resources.DownLoad;
            this.btnRead.MergeAction = MergeAction.Remove;
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(35, 37);
            this.btnRead.ToolTipText = "Read";
            // 
            // btnSetting
            // 
            this.btnSetting.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.Image")));
            this.btnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetting.MergeAction = MergeAction.Remove;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(34, 33);
            this.btnSetting.Text = "Setting";
            // 
            // btnGeneral
            // 
            this.btnGeneral.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnGeneral.Image = ((System.Drawing.Image)(resources.GetObject("btnGeneral.Image")));
            this.btnGeneral.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGeneral.MergeAction = MergeAction.Remove;
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.Size = new System.Drawing.Size(34, 33);
            this.btnGeneral.Text = "General Information";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.MergeAction = MergeAction.Remove;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = ToolStripItemDisplayStyle.None;
            this.toolStripButton8.Enabled = false;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.MergeAction = MergeAction.Remove;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(29, 33);
            this.toolStripButton8.Text = "toolStripButton2";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.MergeAction = MergeAction.Remove;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSave.Enabled = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.MergeAction = MergeAction.Remove;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(34, 33);
            this.btnSave.Text = "Save";
            this.btnSave.ToolTipText = "Save";
            // 
            // btnClipboard
            // 
            this.btnClipboard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnClipboard.Enabled = false;
            this.btnClipboard.Image = ((System.Drawing.Image)(resources.GetObject("btnClipboard.Image")));
            this.btnClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClipboard.MergeAction = MergeAction.Remove;
            this.btnClipboard.Name = "btnClipboard";
            this.btnClipboard.Size = new System.Drawing.Size(34, 33);
            this.btnClipboard.Text = "toolStripButton15";
            this.btnClipboard.ToolTipText = "Print Screen";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.BackColor = System.Drawing.SystemColors.WindowText;
            this.toolStripSeparator7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStripSeparator7.MergeAction = MergeAction.Remove;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 36);
            // 
            // btnGraphAndSum
            // 
            this.btnGraphAndSum.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnGraphAndSum.Enabled = false;
            this.btnGraphAndSum.Image = ((System.Drawing.Image)(resources.GetObject("btnGraphAndSum.Image")));
            this.btnGraphAndSum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGraphAndSum.MergeAction = MergeAction.Remove;
            this.btnGraphAndSum.Name = "btnGraphAndSum";
            this.btnGraphAndSum.Size = new System.Drawing.Size(34, 33);
            this.btnGraphAndSum.Text = "toolStripButton4";
            this.btnGraphAndSum.ToolTipText = "Report";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.MergeAction = MergeAction.Remove;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(0, 33);
            // 
            // btnData
            // 
            this.btnData.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnData.Enabled = false;
            this.btnData.Image = ((System.Drawing.Image)(resources.GetObject("btnData.Image")));
            this.btnData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnData.MergeAction = MergeAction.Remove;
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(34, 33);
            this.btnData.Text = "toolStripButton13";
            this.btnData.ToolTipText = "View Data";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.MergeAction = MergeAction.Remove;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.MergeAction = MergeAction.Remove;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(30, 37);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStripSeparator9.MergeAction = MergeAction.Remove;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.MergeAction = MergeAction.Replace;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton9.Text = "toolStripButton9";
            this.toolStripButton9.ToolTipText = "Horizontal";
            this.toolStripButton9.Click += new System.EventHandler(this.btnHorizontal_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.MergeAction = MergeAction.Replace;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton10.Text = "toolStripButton8";
            this.toolStripButton10.ToolTipText = "Vertical";
            this.toolStripButton10.Click += new System.EventHandler(this.btnVertical_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.MergeAction = MergeAction.Replace;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton11.Text = "toolStripButton7";
            this.toolStripButton11.ToolTipText = "Change Color";
            this.toolStripButton11.Click += new System.EventHandler(this.btnChangeColor_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Enabled = false;
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.MergeAction = MergeAction.Remove;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton12.Text = "toolStripButton14";
            this.toolStripButton12.ToolTipText = "Edit Comment";
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.MergeAction = MergeAction.Replace;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton13.Text = "Show or Hide Legend";
            this.toolStripButton13.ToolTipText = "Show/Hide Legend";
            this.toolStripButton13.Click += new System.EventHandler(this.btnLegend_Click);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton14.Enabled = false;
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.MergeAction = MergeAction.Remove;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton14.Text = "toolStripButton10";
            this.toolStripButton14.ToolTipText = "Edit Title";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.AutoSize = false;
            this.toolStripLabel4.MergeAction = MergeAction.Replace;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(30, 37);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStripSeparator12.MergeAction = MergeAction.Remove;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton15.Image")));
            this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton15.MergeAction = MergeAction.Replace;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton15.Text = "toolStripButton18";
            this.toolStripButton15.ToolTipText = "Change Unit";
            this.toolStripButton15.Visible = false;
            this.toolStripButton15.Click += new System.EventHandler(this.btnCF_Click);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton16.Enabled = false;
            this.toolStripButton16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton16.Image")));
            this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton16.MergeAction = MergeAction.Remove;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton16.Text = "toolStripButton17";
            this.toolStripButton16.ToolTipText = "Elapsed Time";
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.BackColor = System.Drawing.Color.White;
            this.toolStripButton17.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton17.Enabled = false;
            this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
            this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton17.MergeAction = MergeAction.Remove;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Size = new System.Drawing.Size(34, 33);
            this.toolStripButton17.Text = "toolStripButton16";
            this.toolStripButton17.ToolTipText = "Show Value";
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStripSeparator22.MergeAction = MergeAction.Remove;
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(63, 20);
            this.toolStripLabel1.Text = "Logger: ";
            // 
            // tstxtModel
            // 
            this.tstxtModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tstxtModel.Name = "tstxtModel";
            this.tstxtModel.Size = new System.Drawing.Size(120, 29);
            this.tstxtModel.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tstxtModel.ToolTipText = "Device";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(85, 20);
            this.toolStripLabel5.Text = "Time zone: ";
            // 
            // tscbbTimezone
            // 
            this.tscbbTimezone.DropDownWidth = 200;
            this.tscbbTimezone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscbbTimezone.Name = "tscbbTimezone";
            this.tscbbTimezone.Size = new System.Drawing.Size(200, 28);
            this.tscbbTimezone.ToolTipText = "Time zone";
            this.tscbbTimezone.SelectedIndexChanged += new System.EventHandler(this.tscbbTimezone_SelectedIndexChanged);
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Image = ((System.Drawing.Image)(resources.GetObject("buttonStart.Image")));
            this.buttonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(93, 34);
            this.buttonStart.Text = "Start";
            this.buttonStart.ToolTipText = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(89, 34);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // ckbShowZ
            // 
            this.ckbShowZ.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.ckbShowZ.AutoSize = true;
            this.ckbShowZ.Checked = true;
            this.ckbShowZ.CheckState = CheckState.Checked;
            this.ckbShowZ.Location = new System.Drawing.Point(660, 288);
            this.ckbShowZ.Name = "ckbShowZ";
            this.ckbShowZ.Size = new System.Drawing.Size(110, 24);
            this.ckbShowZ.TabIndex = 31;
            this.ckbShowZ.Text = "Show VibZ";
            this.ckbShowZ.UseVisualStyleBackColor = true;
            this.ckbShowZ.Visible = false;
            this.ckbShowZ.CheckedChanged += new System.EventHandler(this.ckbShowZ_CheckedChanged);
            // 
            // ckbShowY
            // 
            this.ckbShowY.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.ckbShowY.AutoSize = true;
            this.ckbShowY.Checked = true;
            this.ckbShowY.CheckState = CheckState.Checked;
            this.ckbShowY.Location = new System.Drawing.Point(659, 254);
            this.ckbShowY.Name = "ckbShowY";
            this.ckbShowY.Size = new System.Drawing.Size(111, 24);
            this.ckbShowY.TabIndex = 30;
            this.ckbShowY.Text = "Show VibY";
            this.ckbShowY.UseVisualStyleBackColor = true;
            this.ckbShowY.Visible = false;
            this.ckbShowY.CheckedChanged += new System.EventHandler(this.ckbShowY_CheckedChanged);
            // 
            // ckbShowX
            // 
            this.ckbShowX.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.ckbShowX.AutoSize = true;
            this.ckbShowX.Checked = true;
            this.ckbShowX.CheckState = CheckState.Checked;
            this.ckbShowX.Location = new System.Drawing.Point(658, 217);
            this.ckbShowX.Name = "ckbShowX";
            this.ckbShowX.Size = new System.Drawing.Size(112, 24);
            this.ckbShowX.TabIndex = 29;
            this.ckbShowX.Text = "Show VibX";
            this.ckbShowX.UseVisualStyleBackColor = true;
            this.ckbShowX.Visible = false;
            this.ckbShowX.CheckedChanged += new System.EventHandler(this.ckbShowX_CheckedChanged);
            // 
            // ckbShowHumid
            // 
            this.ckbShowHumid.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.ckbShowHumid.AutoSize = true;
            this.ckbShowHumid.Checked = true;
            this.ckbShowHumid.CheckState = CheckState.Checked;
            this.ckbShowHumid.Location = new System.Drawing.Point(652, 183);
            this.ckbShowHumid.Name = "ckbShowHumid";
            this.ckbShowHumid.Size = new System.Drawing.Size(126, 24);
            this.ckbShowHumid.TabIndex = 28;
            this.ckbShowHumid.Text = "Show Humid";
            this.ckbShowHumid.UseVisualStyleBackColor = true;
            this.ckbShowHumid.Visible = false;
            this.ckbShowHumid.CheckedChanged += new System.EventHandler(this.ckbShowHumid_CheckedChanged);
            // 
            // ckbShowTemp
            // 
            this.ckbShowTemp.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.ckbShowTemp.AutoSize = true;
            this.ckbShowTemp.Checked = true;
            this.ckbShowTemp.CheckState = CheckState.Checked;
            this.ckbShowTemp.Location = new System.Drawing.Point(656, 154);
            this.ckbShowTemp.Name = "ckbShowTemp";
            this.ckbShowTemp.Size = new System.Drawing.Size(119, 24);
            this.ckbShowTemp.TabIndex = 27;
            this.ckbShowTemp.Text = "Show Temp";
            this.ckbShowTemp.UseVisualStyleBackColor = true;
            this.ckbShowTemp.Visible = false;
            this.ckbShowTemp.CheckedChanged += new System.EventHandler(this.ckbShowTemp_CheckedChanged);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator3,
            this.closeToolStripMenuItem2});
            this.fileToolStripMenuItem.MergeAction = MergeAction.Replace;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Enabled = false;
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(181, 26);
            this.openToolStripMenuItem.Text = "&Open";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Enabled = false;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(181, 26);
            this.closeToolStripMenuItem.Text = "&Save";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(178, 6);
            // 
            // closeToolStripMenuItem2
            // 
            this.closeToolStripMenuItem2.Name = "closeToolStripMenuItem2";
            this.closeToolStripMenuItem2.ShortcutKeys = ((Keys)((Keys.Alt | Keys.F4)));
            this.closeToolStripMenuItem2.Size = new System.Drawing.Size(181, 26);
            this.closeToolStripMenuItem2.Text = "&Exit";
            this.closeToolStripMenuItem2.Click += new System.EventHandler(this.closeToolStripMenuItem2_Click);
            // 
            // loggerToolStripMenuItem
            // 
            this.loggerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.settingtoolStripMenuItem1,
            this.readLoggerToolStripMenuItem,
            this.generalInfomationToolStripMenuItem,
            this.calibrationToolStripMenuItem});
            this.loggerToolStripMenuItem.Enabled = false;
            this.loggerToolStripMenuItem.MergeAction = MergeAction.Replace;
            this.loggerToolStripMenuItem.Name = "loggerToolStripMenuItem";
            this.loggerToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.loggerToolStripMenuItem.Text = "&Logger";
            this.loggerToolStripMenuItem.Visible = false;
            // 
            // settingtoolStripMenuItem1
            // 
            this.settingtoolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("settingtoolStripMenuItem1.Image")));
            this.settingtoolStripMenuItem1.Name = "settingtoolStripMenuItem1";
            this.settingtoolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Control | Keys.E)));
            this.settingtoolStripMenuItem1.Size = new System.Drawing.Size(266, 26);
            this.settingtoolStripMenuItem1.Text = "S&etting";
            // 
            // readLoggerToolStripMenuItem
            // 
            this.readLoggerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("readLoggerToolStripMenuItem.Image")));
            this.readLoggerToolStripMenuItem.Name = "readLoggerToolStripMenuItem";
            this.readLoggerToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.R)));
            this.readLoggerToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.readLoggerToolStripMenuItem.Text = "&Read Logger";
            // 
            // generalInfomationToolStripMenuItem
            // 
            this.generalInfomationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("generalInfomationToolStripMenuItem.Image")));
            this.generalInfomationToolStripMenuItem.Name = "generalInfomationToolStripMenuItem";
            this.generalInfomationToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.I)));
            this.generalInfomationToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.generalInfomationToolStripMenuItem.Text = "General &Infomation";
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("calibrationToolStripMenuItem.Image")));
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.L)));
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.calibrationToolStripMenuItem.Text = "Ca&libration";
            // 
            // realTimeToolStripMenuItem
            // 
            this.realTimeToolStripMenuItem.MergeAction = MergeAction.Replace;
            this.realTimeToolStripMenuItem.Name = "realTimeToolStripMenuItem";
            this.realTimeToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.realTimeToolStripMenuItem.Text = "&RealTime";
            this.realTimeToolStripMenuItem.Visible = false;
            // 
            // menuStrip2
            // 
            this.menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip2.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.loggerToolStripMenuItem,
            this.realTimeToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(784, 24);
            this.menuStrip2.TabIndex = 2;
            this.menuStrip2.Text = "menuStrip2";
            this.menuStrip2.Visible = false;
            // 
            // RealTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            // Not AutoSize: Mono never lays out the docked chart and anchored boxes of an AutoSize
            // form that is already larger than its content, as this maximized window is.
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.ckbShowZ);
            this.Controls.Add(this.ckbShowY);
            this.Controls.Add(this.ckbShowX);
            this.Controls.Add(this.ckbShowHumid);
            this.Controls.Add(this.ckbShowTemp);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.menuStrip2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "RealTime";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Real Time";
            this.FormClosed += new FormClosedEventHandler(this.frmRealTime_FormClosed);
            this.Load += new System.EventHandler(this.frmRealTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
