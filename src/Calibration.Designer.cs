namespace IxreRen
{
    partial class Calibration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            this.ckbCalibTemp = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblOffsettemp = new System.Windows.Forms.Label();
            this.lblactemp = new System.Windows.Forms.Label();
            this.lblreftemp = new System.Windows.Forms.Label();
            this.lbloftemp = new System.Windows.Forms.Label();
            this.txtActualtemp = new System.Windows.Forms.TextBox();
            this.txtValuetemp = new System.Windows.Forms.TextBox();
            this.radC = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radF = new System.Windows.Forms.RadioButton();
            this.grbTemp = new System.Windows.Forms.GroupBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grbHumid = new System.Windows.Forms.GroupBox();
            this.ckbCalibHumid = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbloffsethum = new System.Windows.Forms.Label();
            this.lblachum = new System.Windows.Forms.Label();
            this.lblrefhum = new System.Windows.Forms.Label();
            this.lblofhum = new System.Windows.Forms.Label();
            this.txtactualhum = new System.Windows.Forms.TextBox();
            this.txtvaluehum = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grbTemp.SuspendLayout();
            this.grbHumid.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckbCalibTemp
            // 
            this.ckbCalibTemp.AutoSize = true;
            this.ckbCalibTemp.Checked = true;
            this.ckbCalibTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCalibTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbCalibTemp.Location = new System.Drawing.Point(179, 187);
            this.ckbCalibTemp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckbCalibTemp.Name = "ckbCalibTemp";
            this.ckbCalibTemp.Size = new System.Drawing.Size(153, 21);
            this.ckbCalibTemp.TabIndex = 2;
            this.ckbCalibTemp.Text = "Calibration Temp";
            this.ckbCalibTemp.UseVisualStyleBackColor = true;
            this.ckbCalibTemp.CheckedChanged += new System.EventHandler(this.ckbCalibTemp_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblOffsettemp);
            this.groupBox4.Controls.Add(this.lblactemp);
            this.groupBox4.Controls.Add(this.lblreftemp);
            this.groupBox4.Controls.Add(this.lbloftemp);
            this.groupBox4.Controls.Add(this.txtActualtemp);
            this.groupBox4.Controls.Add(this.txtValuetemp);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(121, 26);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox4.Size = new System.Drawing.Size(296, 154);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // lblOffsettemp
            // 
            this.lblOffsettemp.AutoSize = true;
            this.lblOffsettemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffsettemp.ForeColor = System.Drawing.Color.Firebrick;
            this.lblOffsettemp.Location = new System.Drawing.Point(191, 114);
            this.lblOffsettemp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOffsettemp.Name = "lblOffsettemp";
            this.lblOffsettemp.Size = new System.Drawing.Size(17, 17);
            this.lblOffsettemp.TabIndex = 2;
            this.lblOffsettemp.Text = "0";
            // 
            // lblactemp
            // 
            this.lblactemp.AutoSize = true;
            this.lblactemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblactemp.Location = new System.Drawing.Point(8, 75);
            this.lblactemp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblactemp.Name = "lblactemp";
            this.lblactemp.Size = new System.Drawing.Size(103, 17);
            this.lblactemp.TabIndex = 2;
            this.lblactemp.Text = "Actual Temp.";
            // 
            // lblreftemp
            // 
            this.lblreftemp.AutoSize = true;
            this.lblreftemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblreftemp.Location = new System.Drawing.Point(8, 33);
            this.lblreftemp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblreftemp.Name = "lblreftemp";
            this.lblreftemp.Size = new System.Drawing.Size(83, 17);
            this.lblreftemp.TabIndex = 2;
            this.lblreftemp.Text = "Reference";
            // 
            // lbloftemp
            // 
            this.lbloftemp.AutoSize = true;
            this.lbloftemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloftemp.Location = new System.Drawing.Point(12, 118);
            this.lbloftemp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbloftemp.Name = "lbloftemp";
            this.lbloftemp.Size = new System.Drawing.Size(57, 17);
            this.lbloftemp.TabIndex = 5;
            this.lbloftemp.Text = "Offset:";
            // 
            // txtActualtemp
            // 
            this.txtActualtemp.BackColor = System.Drawing.Color.AliceBlue;
            this.txtActualtemp.Enabled = false;
            this.txtActualtemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActualtemp.ForeColor = System.Drawing.Color.Black;
            this.txtActualtemp.Location = new System.Drawing.Point(160, 71);
            this.txtActualtemp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtActualtemp.Name = "txtActualtemp";
            this.txtActualtemp.ReadOnly = true;
            this.txtActualtemp.Size = new System.Drawing.Size(119, 23);
            this.txtActualtemp.TabIndex = 1;
            this.txtActualtemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtValuetemp
            // 
            this.txtValuetemp.BackColor = System.Drawing.Color.AliceBlue;
            this.txtValuetemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValuetemp.ForeColor = System.Drawing.Color.Black;
            this.txtValuetemp.Location = new System.Drawing.Point(160, 27);
            this.txtValuetemp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValuetemp.Name = "txtValuetemp";
            this.txtValuetemp.Size = new System.Drawing.Size(119, 23);
            this.txtValuetemp.TabIndex = 1;
            this.txtValuetemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValuetemp.TextChanged += new System.EventHandler(this.txtValuetemp_TextChanged);
            this.txtValuetemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValuetemp_KeyPress);
            // 
            // radC
            // 
            this.radC.AutoSize = true;
            this.radC.Checked = true;
            this.radC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radC.Location = new System.Drawing.Point(28, 34);
            this.radC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radC.Name = "radC";
            this.radC.Size = new System.Drawing.Size(46, 21);
            this.radC.TabIndex = 1;
            this.radC.TabStop = true;
            this.radC.Text = "°C";
            this.radC.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox3.Controls.Add(this.radF);
            this.groupBox3.Controls.Add(this.radC);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(12, 26);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(91, 154);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // radF
            // 
            this.radF.AutoSize = true;
            this.radF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radF.Location = new System.Drawing.Point(28, 103);
            this.radF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radF.Name = "radF";
            this.radF.Size = new System.Drawing.Size(45, 21);
            this.radF.TabIndex = 2;
            this.radF.TabStop = true;
            this.radF.Text = "°F";
            this.radF.UseVisualStyleBackColor = true;
            this.radF.CheckedChanged += new System.EventHandler(this.radF_CheckedChanged);
            // 
            // grbTemp
            // 
            this.grbTemp.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.grbTemp.Controls.Add(this.ckbCalibTemp);
            this.grbTemp.Controls.Add(this.groupBox4);
            this.grbTemp.Controls.Add(this.groupBox3);
            this.grbTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbTemp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grbTemp.Location = new System.Drawing.Point(4, 6);
            this.grbTemp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbTemp.Name = "grbTemp";
            this.grbTemp.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbTemp.Size = new System.Drawing.Size(439, 244);
            this.grbTemp.TabIndex = 11;
            this.grbTemp.TabStop = false;
            this.grbTemp.Text = "Temperature";
            // 
            // btnWrite
            // 
            this.btnWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.Location = new System.Drawing.Point(231, 292);
            this.btnWrite.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(132, 43);
            this.btnWrite.TabIndex = 9;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(68, 292);
            this.btnReset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(140, 43);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // grbHumid
            // 
            this.grbHumid.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.grbHumid.Controls.Add(this.ckbCalibHumid);
            this.grbHumid.Controls.Add(this.groupBox2);
            this.grbHumid.Controls.Add(this.groupBox5);
            this.grbHumid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbHumid.Location = new System.Drawing.Point(456, 6);
            this.grbHumid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbHumid.Name = "grbHumid";
            this.grbHumid.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbHumid.Size = new System.Drawing.Size(427, 244);
            this.grbHumid.TabIndex = 13;
            this.grbHumid.TabStop = false;
            this.grbHumid.Text = "Humidity";
            this.grbHumid.Visible = false;
            // 
            // ckbCalibHumid
            // 
            this.ckbCalibHumid.AutoSize = true;
            this.ckbCalibHumid.Checked = true;
            this.ckbCalibHumid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCalibHumid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbCalibHumid.Location = new System.Drawing.Point(187, 187);
            this.ckbCalibHumid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckbCalibHumid.Name = "ckbCalibHumid";
            this.ckbCalibHumid.Size = new System.Drawing.Size(158, 21);
            this.ckbCalibHumid.TabIndex = 2;
            this.ckbCalibHumid.Text = "Calibration Humid";
            this.ckbCalibHumid.UseVisualStyleBackColor = true;
            this.ckbCalibHumid.CheckedChanged += new System.EventHandler(this.ckbCalibHumid_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbloffsethum);
            this.groupBox2.Controls.Add(this.lblachum);
            this.groupBox2.Controls.Add(this.lblrefhum);
            this.groupBox2.Controls.Add(this.lblofhum);
            this.groupBox2.Controls.Add(this.txtactualhum);
            this.groupBox2.Controls.Add(this.txtvaluehum);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(121, 26);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(284, 154);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lbloffsethum
            // 
            this.lbloffsethum.AutoSize = true;
            this.lbloffsethum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloffsethum.ForeColor = System.Drawing.Color.Firebrick;
            this.lbloffsethum.Location = new System.Drawing.Point(199, 114);
            this.lbloffsethum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbloffsethum.Name = "lbloffsethum";
            this.lbloffsethum.Size = new System.Drawing.Size(17, 17);
            this.lbloffsethum.TabIndex = 2;
            this.lbloffsethum.Text = "0";
            // 
            // lblachum
            // 
            this.lblachum.AutoSize = true;
            this.lblachum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblachum.Location = new System.Drawing.Point(15, 70);
            this.lblachum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblachum.Name = "lblachum";
            this.lblachum.Size = new System.Drawing.Size(103, 17);
            this.lblachum.TabIndex = 2;
            this.lblachum.Text = "Actual Humid";
            // 
            // lblrefhum
            // 
            this.lblrefhum.AutoSize = true;
            this.lblrefhum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblrefhum.Location = new System.Drawing.Point(15, 31);
            this.lblrefhum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblrefhum.Name = "lblrefhum";
            this.lblrefhum.Size = new System.Drawing.Size(83, 17);
            this.lblrefhum.TabIndex = 2;
            this.lblrefhum.Text = "Reference";
            // 
            // lblofhum
            // 
            this.lblofhum.AutoSize = true;
            this.lblofhum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblofhum.Location = new System.Drawing.Point(15, 118);
            this.lblofhum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblofhum.Name = "lblofhum";
            this.lblofhum.Size = new System.Drawing.Size(57, 17);
            this.lblofhum.TabIndex = 5;
            this.lblofhum.Text = "Offset:";
            // 
            // txtactualhum
            // 
            this.txtactualhum.BackColor = System.Drawing.Color.AliceBlue;
            this.txtactualhum.Enabled = false;
            this.txtactualhum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtactualhum.Location = new System.Drawing.Point(151, 66);
            this.txtactualhum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtactualhum.Name = "txtactualhum";
            this.txtactualhum.Size = new System.Drawing.Size(108, 23);
            this.txtactualhum.TabIndex = 1;
            this.txtactualhum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtvaluehum
            // 
            this.txtvaluehum.BackColor = System.Drawing.Color.AliceBlue;
            this.txtvaluehum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvaluehum.Location = new System.Drawing.Point(151, 25);
            this.txtvaluehum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtvaluehum.Name = "txtvaluehum";
            this.txtvaluehum.Size = new System.Drawing.Size(108, 23);
            this.txtvaluehum.TabIndex = 1;
            this.txtvaluehum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtvaluehum.TextChanged += new System.EventHandler(this.txtvaluehum_TextChanged);
            this.txtvaluehum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtvaluehum_KeyPress);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(21, 26);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox5.Size = new System.Drawing.Size(92, 154);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 69);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "RH (%)";
            // 
            // Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(884, 356);
            this.Controls.Add(this.grbHumid);
            this.Controls.Add(this.grbTemp);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnReset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calibration";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Calibration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCalibration_FormClosed);
            this.Load += new System.EventHandler(this.frmCalibration_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grbTemp.ResumeLayout(false);
            this.grbTemp.PerformLayout();
            this.grbHumid.ResumeLayout(false);
            this.grbHumid.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox ckbCalibTemp;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblOffsettemp;
        private System.Windows.Forms.Label lblactemp;
        private System.Windows.Forms.Label lblreftemp;
        private System.Windows.Forms.Label lbloftemp;
        private System.Windows.Forms.TextBox txtActualtemp;
        private System.Windows.Forms.TextBox txtValuetemp;
        private System.Windows.Forms.RadioButton radC;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radF;
        private System.Windows.Forms.GroupBox grbTemp;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox grbHumid;
        private System.Windows.Forms.CheckBox ckbCalibHumid;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbloffsethum;
        private System.Windows.Forms.Label lblachum;
        private System.Windows.Forms.Label lblrefhum;
        private System.Windows.Forms.Label lblofhum;
        private System.Windows.Forms.TextBox txtactualhum;
        private System.Windows.Forms.TextBox txtvaluehum;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label8;
    }
}
