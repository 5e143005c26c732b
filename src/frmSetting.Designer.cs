namespace IxreRen
{
    partial class frmSetting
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
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.radC = new System.Windows.Forms.RadioButton();
            this.radF = new System.Windows.Forms.RadioButton();
            this.lblInterval = new System.Windows.Forms.Label();
            this.nudIntervalHour = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalHour = new System.Windows.Forms.Label();
            this.nudIntervalMin = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalMin = new System.Windows.Forms.Label();
            this.nudIntervalSec = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalSec = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.nudDurationDay = new System.Windows.Forms.NumericUpDown();
            this.lblDurationDay = new System.Windows.Forms.Label();
            this.nudDurationHour = new System.Windows.Forms.NumericUpDown();
            this.lblDurationHour = new System.Windows.Forms.Label();
            this.lblDelay = new System.Windows.Forms.Label();
            this.nudDelay = new System.Windows.Forms.NumericUpDown();
            this.grbTemp = new System.Windows.Forms.GroupBox();
            this.ckbAlarmTemp = new System.Windows.Forms.CheckBox();
            this.lblTempHigh = new System.Windows.Forms.Label();
            this.nudTempHigh = new System.Windows.Forms.NumericUpDown();
            this.lblTempLow = new System.Windows.Forms.Label();
            this.nudTempLow = new System.Windows.Forms.NumericUpDown();
            this.grbHumid = new System.Windows.Forms.GroupBox();
            this.ckbAlarmHumid = new System.Windows.Forms.CheckBox();
            this.lblHumidHigh = new System.Windows.Forms.Label();
            this.nudHumidHigh = new System.Windows.Forms.NumericUpDown();
            this.lblHumidLow = new System.Windows.Forms.Label();
            this.nudHumidLow = new System.Windows.Forms.NumericUpDown();
            this.ckbStopKey = new System.Windows.Forms.CheckBox();
            this.ckbContinuous = new System.Windows.Forms.CheckBox();
            this.ckbAutoStart = new System.Windows.Forms.CheckBox();
            this.lblTimezone = new System.Windows.Forms.Label();
            this.cbbTimezone = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.grbTemp.SuspendLayout();
            this.grbHumid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDurationDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDurationHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHumidHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHumidLow)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(130, 17);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(150, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(300, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.MaxLength = 20;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(12, 45);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(130, 17);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "Unit";
            // 
            // radC
            // 
            this.radC.AutoSize = true;
            this.radC.Location = new System.Drawing.Point(150, 43);
            this.radC.Name = "radC";
            this.radC.Size = new System.Drawing.Size(50, 21);
            this.radC.TabIndex = 3;
            this.radC.Text = "°C";
            this.radC.Checked = true;
            // 
            // radF
            // 
            this.radF.AutoSize = true;
            this.radF.Location = new System.Drawing.Point(210, 43);
            this.radF.Name = "radF";
            this.radF.Size = new System.Drawing.Size(50, 21);
            this.radF.TabIndex = 4;
            this.radF.Text = "°F";
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(12, 75);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(130, 17);
            this.lblInterval.TabIndex = 5;
            this.lblInterval.Text = "Interval";
            // 
            // nudIntervalHour
            // 
            this.nudIntervalHour.Location = new System.Drawing.Point(150, 73);
            this.nudIntervalHour.Name = "nudIntervalHour";
            this.nudIntervalHour.Size = new System.Drawing.Size(55, 23);
            this.nudIntervalHour.TabIndex = 6;
            this.nudIntervalHour.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblIntervalHour
            // 
            this.lblIntervalHour.AutoSize = true;
            this.lblIntervalHour.Location = new System.Drawing.Point(207, 75);
            this.lblIntervalHour.Name = "lblIntervalHour";
            this.lblIntervalHour.Size = new System.Drawing.Size(20, 17);
            this.lblIntervalHour.TabIndex = 7;
            this.lblIntervalHour.Text = "h";
            // 
            // nudIntervalMin
            // 
            this.nudIntervalMin.Location = new System.Drawing.Point(230, 73);
            this.nudIntervalMin.Name = "nudIntervalMin";
            this.nudIntervalMin.Size = new System.Drawing.Size(55, 23);
            this.nudIntervalMin.TabIndex = 8;
            this.nudIntervalMin.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblIntervalMin
            // 
            this.lblIntervalMin.AutoSize = true;
            this.lblIntervalMin.Location = new System.Drawing.Point(287, 75);
            this.lblIntervalMin.Name = "lblIntervalMin";
            this.lblIntervalMin.Size = new System.Drawing.Size(20, 17);
            this.lblIntervalMin.TabIndex = 9;
            this.lblIntervalMin.Text = "m";
            // 
            // nudIntervalSec
            // 
            this.nudIntervalSec.Location = new System.Drawing.Point(310, 73);
            this.nudIntervalSec.Name = "nudIntervalSec";
            this.nudIntervalSec.Size = new System.Drawing.Size(55, 23);
            this.nudIntervalSec.TabIndex = 10;
            this.nudIntervalSec.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblIntervalSec
            // 
            this.lblIntervalSec.AutoSize = true;
            this.lblIntervalSec.Location = new System.Drawing.Point(367, 75);
            this.lblIntervalSec.Name = "lblIntervalSec";
            this.lblIntervalSec.Size = new System.Drawing.Size(20, 17);
            this.lblIntervalSec.TabIndex = 11;
            this.lblIntervalSec.Text = "s";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(12, 105);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(130, 17);
            this.lblDuration.TabIndex = 12;
            this.lblDuration.Text = "Duration";
            // 
            // nudDurationDay
            // 
            this.nudDurationDay.Location = new System.Drawing.Point(150, 103);
            this.nudDurationDay.Name = "nudDurationDay";
            this.nudDurationDay.Size = new System.Drawing.Size(75, 23);
            this.nudDurationDay.TabIndex = 13;
            this.nudDurationDay.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // lblDurationDay
            // 
            this.lblDurationDay.AutoSize = true;
            this.lblDurationDay.Location = new System.Drawing.Point(227, 105);
            this.lblDurationDay.Name = "lblDurationDay";
            this.lblDurationDay.Size = new System.Drawing.Size(20, 17);
            this.lblDurationDay.TabIndex = 14;
            this.lblDurationDay.Text = "d";
            // 
            // nudDurationHour
            // 
            this.nudDurationHour.Location = new System.Drawing.Point(250, 103);
            this.nudDurationHour.Name = "nudDurationHour";
            this.nudDurationHour.Size = new System.Drawing.Size(55, 23);
            this.nudDurationHour.TabIndex = 15;
            this.nudDurationHour.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblDurationHour
            // 
            this.lblDurationHour.AutoSize = true;
            this.lblDurationHour.Location = new System.Drawing.Point(307, 105);
            this.lblDurationHour.Name = "lblDurationHour";
            this.lblDurationHour.Size = new System.Drawing.Size(20, 17);
            this.lblDurationHour.TabIndex = 16;
            this.lblDurationHour.Text = "h";
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(12, 135);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(130, 17);
            this.lblDelay.TabIndex = 17;
            this.lblDelay.Text = "Start delay (s)";
            // 
            // nudDelay
            // 
            this.nudDelay.Location = new System.Drawing.Point(150, 133);
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new System.Drawing.Size(100, 23);
            this.nudDelay.TabIndex = 18;
            this.nudDelay.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            // 
            // grbTemp
            // 
            this.grbTemp.Controls.Add(this.ckbAlarmTemp);
            this.grbTemp.Controls.Add(this.lblTempHigh);
            this.grbTemp.Controls.Add(this.nudTempHigh);
            this.grbTemp.Controls.Add(this.lblTempLow);
            this.grbTemp.Controls.Add(this.nudTempLow);
            this.grbTemp.Location = new System.Drawing.Point(12, 165);
            this.grbTemp.Name = "grbTemp";
            this.grbTemp.Size = new System.Drawing.Size(440, 60);
            this.grbTemp.TabIndex = 19;
            this.grbTemp.Text = "Temperature";
            this.grbTemp.TabStop = false;
            // 
            // ckbAlarmTemp
            // 
            this.ckbAlarmTemp.AutoSize = true;
            this.ckbAlarmTemp.Location = new System.Drawing.Point(10, 25);
            this.ckbAlarmTemp.Name = "ckbAlarmTemp";
            this.ckbAlarmTemp.Size = new System.Drawing.Size(120, 21);
            this.ckbAlarmTemp.TabIndex = 20;
            this.ckbAlarmTemp.Text = "Alarm";
            // 
            // lblTempHigh
            // 
            this.lblTempHigh.AutoSize = true;
            this.lblTempHigh.Location = new System.Drawing.Point(140, 27);
            this.lblTempHigh.Name = "lblTempHigh";
            this.lblTempHigh.Size = new System.Drawing.Size(50, 17);
            this.lblTempHigh.TabIndex = 21;
            this.lblTempHigh.Text = "High";
            // 
            // nudTempHigh
            // 
            this.nudTempHigh.Location = new System.Drawing.Point(195, 24);
            this.nudTempHigh.Name = "nudTempHigh";
            this.nudTempHigh.Size = new System.Drawing.Size(80, 23);
            this.nudTempHigh.TabIndex = 22;
            this.nudTempHigh.DecimalPlaces = 1;
            this.nudTempHigh.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudTempHigh.Maximum = new decimal(new int[] { 32767, 0, 0, 65536 });
            this.nudTempHigh.Minimum = new decimal(new int[] { 32768, 0, 0, -2147418112 });
            // 
            // lblTempLow
            // 
            this.lblTempLow.AutoSize = true;
            this.lblTempLow.Location = new System.Drawing.Point(285, 27);
            this.lblTempLow.Name = "lblTempLow";
            this.lblTempLow.Size = new System.Drawing.Size(50, 17);
            this.lblTempLow.TabIndex = 23;
            this.lblTempLow.Text = "Low";
            // 
            // nudTempLow
            // 
            this.nudTempLow.Location = new System.Drawing.Point(340, 24);
            this.nudTempLow.Name = "nudTempLow";
            this.nudTempLow.Size = new System.Drawing.Size(80, 23);
            this.nudTempLow.TabIndex = 24;
            this.nudTempLow.DecimalPlaces = 1;
            this.nudTempLow.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudTempLow.Maximum = new decimal(new int[] { 32767, 0, 0, 65536 });
            this.nudTempLow.Minimum = new decimal(new int[] { 32768, 0, 0, -2147418112 });
            // 
            // grbHumid
            // 
            this.grbHumid.Controls.Add(this.ckbAlarmHumid);
            this.grbHumid.Controls.Add(this.lblHumidHigh);
            this.grbHumid.Controls.Add(this.nudHumidHigh);
            this.grbHumid.Controls.Add(this.lblHumidLow);
            this.grbHumid.Controls.Add(this.nudHumidLow);
            this.grbHumid.Location = new System.Drawing.Point(12, 235);
            this.grbHumid.Name = "grbHumid";
            this.grbHumid.Size = new System.Drawing.Size(440, 60);
            this.grbHumid.TabIndex = 25;
            this.grbHumid.Text = "Humidity";
            this.grbHumid.TabStop = false;
            // 
            // ckbAlarmHumid
            // 
            this.ckbAlarmHumid.AutoSize = true;
            this.ckbAlarmHumid.Location = new System.Drawing.Point(10, 25);
            this.ckbAlarmHumid.Name = "ckbAlarmHumid";
            this.ckbAlarmHumid.Size = new System.Drawing.Size(120, 21);
            this.ckbAlarmHumid.TabIndex = 26;
            this.ckbAlarmHumid.Text = "Alarm";
            // 
            // lblHumidHigh
            // 
            this.lblHumidHigh.AutoSize = true;
            this.lblHumidHigh.Location = new System.Drawing.Point(140, 27);
            this.lblHumidHigh.Name = "lblHumidHigh";
            this.lblHumidHigh.Size = new System.Drawing.Size(50, 17);
            this.lblHumidHigh.TabIndex = 27;
            this.lblHumidHigh.Text = "High";
            // 
            // nudHumidHigh
            // 
            this.nudHumidHigh.Location = new System.Drawing.Point(195, 24);
            this.nudHumidHigh.Name = "nudHumidHigh";
            this.nudHumidHigh.Size = new System.Drawing.Size(80, 23);
            this.nudHumidHigh.TabIndex = 28;
            this.nudHumidHigh.DecimalPlaces = 1;
            this.nudHumidHigh.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudHumidHigh.Maximum = new decimal(new int[] { 32767, 0, 0, 65536 });
            this.nudHumidHigh.Minimum = new decimal(new int[] { 32768, 0, 0, -2147418112 });
            // 
            // lblHumidLow
            // 
            this.lblHumidLow.AutoSize = true;
            this.lblHumidLow.Location = new System.Drawing.Point(285, 27);
            this.lblHumidLow.Name = "lblHumidLow";
            this.lblHumidLow.Size = new System.Drawing.Size(50, 17);
            this.lblHumidLow.TabIndex = 29;
            this.lblHumidLow.Text = "Low";
            // 
            // nudHumidLow
            // 
            this.nudHumidLow.Location = new System.Drawing.Point(340, 24);
            this.nudHumidLow.Name = "nudHumidLow";
            this.nudHumidLow.Size = new System.Drawing.Size(80, 23);
            this.nudHumidLow.TabIndex = 30;
            this.nudHumidLow.DecimalPlaces = 1;
            this.nudHumidLow.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudHumidLow.Maximum = new decimal(new int[] { 32767, 0, 0, 65536 });
            this.nudHumidLow.Minimum = new decimal(new int[] { 32768, 0, 0, -2147418112 });
            // 
            // ckbStopKey
            // 
            this.ckbStopKey.AutoSize = true;
            this.ckbStopKey.Location = new System.Drawing.Point(12, 305);
            this.ckbStopKey.Name = "ckbStopKey";
            this.ckbStopKey.Size = new System.Drawing.Size(135, 21);
            this.ckbStopKey.TabIndex = 31;
            this.ckbStopKey.Text = "Stop key";
            // 
            // ckbContinuous
            // 
            this.ckbContinuous.AutoSize = true;
            this.ckbContinuous.Location = new System.Drawing.Point(150, 305);
            this.ckbContinuous.Name = "ckbContinuous";
            this.ckbContinuous.Size = new System.Drawing.Size(160, 21);
            this.ckbContinuous.TabIndex = 32;
            this.ckbContinuous.Text = "Continuous memory";
            // 
            // ckbAutoStart
            // 
            this.ckbAutoStart.AutoSize = true;
            this.ckbAutoStart.Location = new System.Drawing.Point(315, 305);
            this.ckbAutoStart.Name = "ckbAutoStart";
            this.ckbAutoStart.Size = new System.Drawing.Size(135, 21);
            this.ckbAutoStart.TabIndex = 33;
            this.ckbAutoStart.Text = "Auto start";
            // 
            // lblTimezone
            // 
            this.lblTimezone.AutoSize = true;
            this.lblTimezone.Location = new System.Drawing.Point(12, 340);
            this.lblTimezone.Name = "lblTimezone";
            this.lblTimezone.Size = new System.Drawing.Size(130, 17);
            this.lblTimezone.TabIndex = 34;
            this.lblTimezone.Text = "Time zone";
            // 
            // cbbTimezone
            // 
            this.cbbTimezone.Location = new System.Drawing.Point(150, 337);
            this.cbbTimezone.Name = "cbbTimezone";
            this.cbbTimezone.Size = new System.Drawing.Size(300, 24);
            this.cbbTimezone.TabIndex = 35;
            this.cbbTimezone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTimezone.DropDownWidth = 400;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 372);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(130, 17);
            this.lblPassword.TabIndex = 36;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(150, 369);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(80, 23);
            this.txtPassword.TabIndex = 37;
            this.txtPassword.MaxLength = 4;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(150, 410);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(95, 30);
            this.btnWrite.TabIndex = 38;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(252, 410);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 30);
            this.btnStop.TabIndex = 39;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(355, 410);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(95, 30);
            this.btnClear.TabIndex = 40;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(466, 455);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.radC);
            this.Controls.Add(this.radF);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.nudIntervalHour);
            this.Controls.Add(this.lblIntervalHour);
            this.Controls.Add(this.nudIntervalMin);
            this.Controls.Add(this.lblIntervalMin);
            this.Controls.Add(this.nudIntervalSec);
            this.Controls.Add(this.lblIntervalSec);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.nudDurationDay);
            this.Controls.Add(this.lblDurationDay);
            this.Controls.Add(this.nudDurationHour);
            this.Controls.Add(this.lblDurationHour);
            this.Controls.Add(this.lblDelay);
            this.Controls.Add(this.nudDelay);
            this.Controls.Add(this.grbTemp);
            this.Controls.Add(this.grbHumid);
            this.Controls.Add(this.ckbStopKey);
            this.Controls.Add(this.ckbContinuous);
            this.Controls.Add(this.ckbAutoStart);
            this.Controls.Add(this.lblTimezone);
            this.Controls.Add(this.cbbTimezone);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnClear);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.frmSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDurationDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDurationHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHumidHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHumidLow)).EndInit();
            this.grbTemp.ResumeLayout(false);
            this.grbTemp.PerformLayout();
            this.grbHumid.ResumeLayout(false);
            this.grbHumid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.RadioButton radC;
        private System.Windows.Forms.RadioButton radF;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown nudIntervalHour;
        private System.Windows.Forms.Label lblIntervalHour;
        private System.Windows.Forms.NumericUpDown nudIntervalMin;
        private System.Windows.Forms.Label lblIntervalMin;
        private System.Windows.Forms.NumericUpDown nudIntervalSec;
        private System.Windows.Forms.Label lblIntervalSec;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.NumericUpDown nudDurationDay;
        private System.Windows.Forms.Label lblDurationDay;
        private System.Windows.Forms.NumericUpDown nudDurationHour;
        private System.Windows.Forms.Label lblDurationHour;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.NumericUpDown nudDelay;
        private System.Windows.Forms.GroupBox grbTemp;
        private System.Windows.Forms.CheckBox ckbAlarmTemp;
        private System.Windows.Forms.Label lblTempHigh;
        private System.Windows.Forms.NumericUpDown nudTempHigh;
        private System.Windows.Forms.Label lblTempLow;
        private System.Windows.Forms.NumericUpDown nudTempLow;
        private System.Windows.Forms.GroupBox grbHumid;
        private System.Windows.Forms.CheckBox ckbAlarmHumid;
        private System.Windows.Forms.Label lblHumidHigh;
        private System.Windows.Forms.NumericUpDown nudHumidHigh;
        private System.Windows.Forms.Label lblHumidLow;
        private System.Windows.Forms.NumericUpDown nudHumidLow;
        private System.Windows.Forms.CheckBox ckbStopKey;
        private System.Windows.Forms.CheckBox ckbContinuous;
        private System.Windows.Forms.CheckBox ckbAutoStart;
        private System.Windows.Forms.Label lblTimezone;
        private System.Windows.Forms.ComboBox cbbTimezone;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnClear;
    }
}
