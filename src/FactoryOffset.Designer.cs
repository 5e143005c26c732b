namespace IxreRen
{
    partial class FactoryOffset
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
            this.lblTemp = new System.Windows.Forms.Label();
            this.numTemp = new System.Windows.Forms.NumericUpDown();
            this.lblHumid = new System.Windows.Forms.Label();
            this.numHumid = new System.Windows.Forms.NumericUpDown();
            this.btnWrite = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp.Location = new System.Drawing.Point(20, 24);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(100, 17);
            this.lblTemp.TabIndex = 0;
            this.lblTemp.Text = "Temperature";
            // 
            // numTemp
            // 
            this.numTemp.BackColor = System.Drawing.Color.AliceBlue;
            this.numTemp.Location = new System.Drawing.Point(190, 20);
            this.numTemp.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numTemp.Minimum = new decimal(new int[] { 128, 0, 0, -2147483648 });
            this.numTemp.Name = "numTemp";
            this.numTemp.Size = new System.Drawing.Size(100, 22);
            this.numTemp.TabIndex = 1;
            this.numTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHumid
            // 
            this.lblHumid.AutoSize = true;
            this.lblHumid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumid.Location = new System.Drawing.Point(20, 64);
            this.lblHumid.Name = "lblHumid";
            this.lblHumid.Size = new System.Drawing.Size(100, 17);
            this.lblHumid.TabIndex = 2;
            this.lblHumid.Text = "Humidity";
            // 
            // numHumid
            // 
            this.numHumid.BackColor = System.Drawing.Color.AliceBlue;
            this.numHumid.Location = new System.Drawing.Point(190, 60);
            this.numHumid.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numHumid.Minimum = new decimal(new int[] { 128, 0, 0, -2147483648 });
            this.numHumid.Name = "numHumid";
            this.numHumid.Size = new System.Drawing.Size(100, 22);
            this.numHumid.TabIndex = 3;
            this.numHumid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnWrite
            // 
            this.btnWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.Location = new System.Drawing.Point(158, 104);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(132, 40);
            this.btnWrite.TabIndex = 4;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // FactoryOffset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(314, 162);
            this.Controls.Add(this.lblTemp);
            this.Controls.Add(this.numTemp);
            this.Controls.Add(this.lblHumid);
            this.Controls.Add(this.numHumid);
            this.Controls.Add(this.btnWrite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactoryOffset";
            this.Text = "Factory Offset";
            this.Load += new System.EventHandler(this.FactoryOffset_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.NumericUpDown numTemp;
        private System.Windows.Forms.Label lblHumid;
        private System.Windows.Forms.NumericUpDown numHumid;
        private System.Windows.Forms.Button btnWrite;
    }
}
