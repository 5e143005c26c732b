namespace IxreRen
{
    partial class frmGraph
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClipboard = new System.Windows.Forms.ToolStripButton();
            this.btnGraphAndSum = new System.Windows.Forms.ToolStripButton();
            this.btnData = new System.Windows.Forms.ToolStripButton();
            this.btnHorizontal = new System.Windows.Forms.ToolStripButton();
            this.btnVertical = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnChangeColor = new System.Windows.Forms.ToolStripButton();
            this.btnEditCommend = new System.Windows.Forms.ToolStripButton();
            this.btnLegend = new System.Windows.Forms.ToolStripButton();
            this.btnValue = new System.Windows.Forms.ToolStripButton();
            this.btnElapse = new System.Windows.Forms.ToolStripButton();
            this.btnCF = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbbTimezone = new System.Windows.Forms.ToolStripComboBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.SaddleBrown;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "0.0";
            chartArea1.AxisY.LineWidth = 2;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.SaddleBrown;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.Format = "0.0";
            chartArea1.AxisY2.LineWidth = 2;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            chartArea1.Name = "ChartArea1";
            chartArea2.AlignWithChartArea = "ChartArea1";
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.SaddleBrown;
            chartArea2.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisX.IsMarginVisible = false;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelStyle.Format = "0.000";
            chartArea2.AxisY.LineWidth = 2;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.SaddleBrown;
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisY.Title = "Vib.(G)";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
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
            this.chart1.Size = new System.Drawing.Size(984, 561);
            this.chart1.TabIndex = 0;
            title1.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Bold);
            title1.Name = "Title1";
            title2.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Italic);
            title2.Name = "Title2";
            this.chart1.Titles.Add(title1);
            this.chart1.Titles.Add(title2);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnClipboard,
            this.btnGraphAndSum,
            this.btnData,
            this.btnHorizontal,
            this.btnVertical,
            this.btnEdit,
            this.btnChangeColor,
            this.btnEditCommend,
            this.btnLegend,
            this.btnValue,
            this.btnElapse,
            this.btnCF,
            this.toolStripLabel1,
            this.tscbbTimezone});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(34, 36);
            this.btnSave.Text = "Save";
            this.btnSave.ToolTipText = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClipboard
            // 
            this.btnClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClipboard.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnClipboard.Name = "btnClipboard";
            this.btnClipboard.Size = new System.Drawing.Size(34, 36);
            this.btnClipboard.Text = "toolStripButton15";
            this.btnClipboard.ToolTipText = "Print Screen";
            this.btnClipboard.Click += new System.EventHandler(this.btnClipboard_Click);
            // 
            // btnGraphAndSum
            // 
            this.btnGraphAndSum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGraphAndSum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGraphAndSum.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnGraphAndSum.Name = "btnGraphAndSum";
            this.btnGraphAndSum.Size = new System.Drawing.Size(34, 36);
            this.btnGraphAndSum.Text = "toolStripButton4";
            this.btnGraphAndSum.ToolTipText = "Report";
            this.btnGraphAndSum.Click += new System.EventHandler(this.btnGraphAndSum_Click);
            // 
            // btnData
            // 
            this.btnData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnData.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(34, 36);
            this.btnData.Text = "toolStripButton13";
            this.btnData.ToolTipText = "View Data";
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            // 
            // btnHorizontal
            // 
            this.btnHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHorizontal.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnHorizontal.Name = "btnHorizontal";
            this.btnHorizontal.Size = new System.Drawing.Size(34, 36);
            this.btnHorizontal.Text = "toolStripButton9";
            this.btnHorizontal.ToolTipText = "Horizontal";
            this.btnHorizontal.Click += new System.EventHandler(this.btnHorizontal_Click);
            // 
            // btnVertical
            // 
            this.btnVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnVertical.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnVertical.Name = "btnVertical";
            this.btnVertical.Size = new System.Drawing.Size(34, 36);
            this.btnVertical.Text = "toolStripButton8";
            this.btnVertical.ToolTipText = "Vertical";
            this.btnVertical.Click += new System.EventHandler(this.btnVertical_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(34, 36);
            this.btnEdit.Text = "toolStripButton10";
            this.btnEdit.ToolTipText = "Edit Title";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnChangeColor
            // 
            this.btnChangeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChangeColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeColor.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnChangeColor.Name = "btnChangeColor";
            this.btnChangeColor.Size = new System.Drawing.Size(34, 36);
            this.btnChangeColor.Text = "toolStripButton7";
            this.btnChangeColor.ToolTipText = "Change Color";
            this.btnChangeColor.Click += new System.EventHandler(this.btnChangeColor_Click);
            // 
            // btnEditCommend
            // 
            this.btnEditCommend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEditCommend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditCommend.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnEditCommend.Name = "btnEditCommend";
            this.btnEditCommend.Size = new System.Drawing.Size(34, 36);
            this.btnEditCommend.Text = "toolStripButton14";
            this.btnEditCommend.ToolTipText = "Edit Comment";
            this.btnEditCommend.Click += new System.EventHandler(this.btnEditCommend_Click);
            // 
            // btnLegend
            // 
            this.btnLegend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLegend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLegend.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnLegend.Name = "btnLegend";
            this.btnLegend.Size = new System.Drawing.Size(34, 36);
            this.btnLegend.Text = "Show or Hide Legend";
            this.btnLegend.ToolTipText = "Show/Hide Legend";
            this.btnLegend.Click += new System.EventHandler(this.btnLegend_Click);
            // 
            // btnValue
            // 
            this.btnValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnValue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnValue.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnValue.Name = "btnValue";
            this.btnValue.Size = new System.Drawing.Size(34, 36);
            this.btnValue.Text = "toolStripButton16";
            this.btnValue.ToolTipText = "Show Value";
            this.btnValue.Click += new System.EventHandler(this.btnValue_Click);
            // 
            // btnElapse
            // 
            this.btnElapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnElapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnElapse.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnElapse.Name = "btnElapse";
            this.btnElapse.Size = new System.Drawing.Size(34, 36);
            this.btnElapse.Text = "toolStripButton17";
            this.btnElapse.ToolTipText = "Elapsed Time";
            this.btnElapse.Click += new System.EventHandler(this.btnElapse_Click);
            // 
            // btnCF
            // 
            this.btnCF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCF.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.btnCF.Name = "btnCF";
            this.btnCF.Size = new System.Drawing.Size(34, 36);
            this.btnCF.Text = "toolStripButton18";
            this.btnCF.ToolTipText = "Change Unit";
            this.btnCF.Click += new System.EventHandler(this.btnCF_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(85, 36);
            this.toolStripLabel1.Text = "Time zone: ";
            // 
            // tscbbTimezone
            // 
            this.tscbbTimezone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbbTimezone.DropDownWidth = 200;
            this.tscbbTimezone.Name = "tscbbTimezone";
            this.tscbbTimezone.Size = new System.Drawing.Size(200, 39);
            this.tscbbTimezone.ToolTipText = "Time zone";
            this.tscbbTimezone.SelectedIndexChanged += new System.EventHandler(this.tscbbTimezone_SelectedIndexChanged);
            // 
            // frmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmGraph";
            this.ShowInTaskbar = false;
            this.Text = "Graph";
            this.Load += new System.EventHandler(this.frmGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnClipboard;
        private System.Windows.Forms.ToolStripButton btnGraphAndSum;
        private System.Windows.Forms.ToolStripButton btnData;
        private System.Windows.Forms.ToolStripButton btnHorizontal;
        private System.Windows.Forms.ToolStripButton btnVertical;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnChangeColor;
        private System.Windows.Forms.ToolStripButton btnEditCommend;
        private System.Windows.Forms.ToolStripButton btnLegend;
        private System.Windows.Forms.ToolStripButton btnValue;
        private System.Windows.Forms.ToolStripButton btnElapse;
        private System.Windows.Forms.ToolStripButton btnCF;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbbTimezone;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
