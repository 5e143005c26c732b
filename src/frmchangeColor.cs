using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace IxreRen
{
    /// <summary>
    /// One colour box for each channel of dev. OK stores the colours in the channels' LineColor
    /// and paints series i of the RealTime chart when mode is "realtime", else of the graph's.
    /// </summary>
    public partial class frmchangeColor : Form
    {
        private frmGraph graph;
        private RealTime rt;
        private string mode;
        private Device dev;
        private List<ComboBox> listColor = new List<ComboBox>();

        public frmchangeColor(frmGraph graph, RealTime rt, string mode, Device dev)
        {
            this.graph = graph;
            this.rt = rt;
            this.mode = mode;
            this.dev = dev;
            InitializeComponent();
        }

        private void frmchangeColor_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
                Icon = IxreRen.Properties.Resources.icon_atm;
            else
                Icon = IxreRen.Properties.Resources.ic_launcher_round;
            Icon = Icon.Clone() as Icon;
            Text = frmMain.res_man.GetString("change_color", frmMain.cul);
            btnOK.Text = frmMain.res_man.GetString("ok", frmMain.cul);
            btnCancel.Text = frmMain.res_man.GetString("cancel", frmMain.cul);

            tableLayoutPanel1.RowCount = dev.channels.Count;
            for (int i = 0; i < dev.channels.Count; i++)
            {
                Label lbl = new Label();
                lbl.Text = mFunction.ToFullUnit(dev.channels[i].unit);
                lbl.AutoSize = true;
                lbl.Anchor = AnchorStyles.Left;
                ComboBox cbb = new ComboBox();
                cbb.Name = "cbbColor" + i;
                cbb.DropDownStyle = ComboBoxStyle.DropDownList;
                cbb.DrawMode = DrawMode.OwnerDrawFixed;
                cbb.Width = 180;
                cbb.DrawItem += cbbColor_DrawItem;
                // The named colours, with the channel's own colour added when it has no name.
                foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
                {
                    Color c = Color.FromKnownColor(k);
                    if (!c.IsSystemColor && c.A == 255)
                        cbb.Items.Add(c);
                }
                if (!cbb.Items.Contains(dev.channels[i].LineColor))
                    cbb.Items.Add(dev.channels[i].LineColor);
                cbb.SelectedItem = dev.channels[i].LineColor;
                tableLayoutPanel1.Controls.Add(lbl, 0, i);
                tableLayoutPanel1.Controls.Add(cbb, 1, i);
                listColor.Add(cbb);
            }
            // The rows are added after the form was scaled, so the form is fitted to them.
            ClientSize = new Size(tableLayoutPanel1.Right + 12, tableLayoutPanel1.Bottom + btnOK.Height + 24);
        }

        /// <summary>
        /// Draws a swatch of the colour in front of its name.
        /// </summary>
        private void cbbColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
                return;
            Color c = (Color)((ComboBox)sender).Items[e.Index];
            using (Brush b = new SolidBrush(c))
                e.Graphics.FillRectangle(b, e.Bounds.Left + 2, e.Bounds.Top + 2, 30, e.Bounds.Height - 4);
            using (Brush t = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(c.Name, e.Font, t, e.Bounds.Left + 36, e.Bounds.Top + 1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Chart chart = mode == "realtime" ? rt.chart1 : graph.chart1;
            for (int i = 0; i < listColor.Count; i++)
            {
                Color c = (Color)listColor[i].SelectedItem;
                dev.channels[i].LineColor = c;
                chart.Series[i].Color = c;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
