namespace IxreRen
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wifiSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readLoggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalInfomationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryOffsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FrenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JapaneseStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.userGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClipboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnGraphAndSum = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnData = new System.Windows.Forms.ToolStripButton();
            this.btnHorizontal = new System.Windows.Forms.ToolStripButton();
            this.btnVertical = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnChangeColor = new System.Windows.Forms.ToolStripButton();
            this.btnEditCommend = new System.Windows.Forms.ToolStripButton();
            this.btnValue = new System.Windows.Forms.ToolStripButton();
            this.btnElapse = new System.Windows.Forms.ToolStripButton();
            this.btnCF = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.btnRead2 = new System.Windows.Forms.ToolStripLabel();
            this.btnSetting = new System.Windows.Forms.ToolStripButton();
            this.btnGeneral = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.btnLegend = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.loggerToolStripMenuItem,
            this.realTimeToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1365, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.closeToolStripMenuItem2,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem2});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 24);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(181, 26);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(181, 26);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Visible = false;
            // 
            // closeToolStripMenuItem2
            // 
            this.closeToolStripMenuItem2.Name = "closeToolStripMenuItem2";
            this.closeToolStripMenuItem2.Size = new System.Drawing.Size(181, 26);
            this.closeToolStripMenuItem2.Text = "&Close";
            this.closeToolStripMenuItem2.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // exitToolStripMenuItem2
            // 
            this.exitToolStripMenuItem2.Name = "exitToolStripMenuItem2";
            this.exitToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem2.Size = new System.Drawing.Size(181, 26);
            this.exitToolStripMenuItem2.Text = "&Exit";
            this.exitToolStripMenuItem2.Click += new System.EventHandler(this.exitToolStripMenuItem2_Click);
            // 
            // loggerToolStripMenuItem
            // 
            this.loggerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingtoolStripMenuItem1,
            this.wifiSettingToolStripMenuItem,
            this.readLoggerToolStripMenuItem,
            this.generalInfomationToolStripMenuItem,
            this.calibrationToolStripMenuItem,
            this.writeSerialNumberToolStripMenuItem,
            this.factoryOffsetToolStripMenuItem});
            this.loggerToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.loggerToolStripMenuItem.MergeIndex = 2;
            this.loggerToolStripMenuItem.Name = "loggerToolStripMenuItem";
            this.loggerToolStripMenuItem.Size = new System.Drawing.Size(70, 24);
            this.loggerToolStripMenuItem.Text = "&Logger";
            // 
            // settingtoolStripMenuItem1
            // 
            this.settingtoolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("settingtoolStripMenuItem1.Image")));
            this.settingtoolStripMenuItem1.Name = "settingtoolStripMenuItem1";
            this.settingtoolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.settingtoolStripMenuItem1.Size = new System.Drawing.Size(266, 26);
            this.settingtoolStripMenuItem1.Text = "S&etting";
            this.settingtoolStripMenuItem1.Click += new System.EventHandler(this.settingtoolStripMenuItem1_Click);
            // 
            // wifiSettingToolStripMenuItem
            // 
            this.wifiSettingToolStripMenuItem.Image = global::IxreRen.Properties.Resources.icons8_wifi;
            this.wifiSettingToolStripMenuItem.Name = "wifiSettingToolStripMenuItem";
            this.wifiSettingToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.wifiSettingToolStripMenuItem.Text = "Wifi Setting";
            this.wifiSettingToolStripMenuItem.Click += new System.EventHandler(this.wifiSettingToolStripMenuItem_Click);
            // 
            // readLoggerToolStripMenuItem
            // 
            this.readLoggerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("readLoggerToolStripMenuItem.Image")));
            this.readLoggerToolStripMenuItem.Name = "readLoggerToolStripMenuItem";
            this.readLoggerToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.readLoggerToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.readLoggerToolStripMenuItem.Text = "&Read Logger";
            this.readLoggerToolStripMenuItem.Click += new System.EventHandler(this.readLoggerToolStripMenuItem_Click);
            // 
            // generalInfomationToolStripMenuItem
            // 
            this.generalInfomationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("generalInfomationToolStripMenuItem.Image")));
            this.generalInfomationToolStripMenuItem.Name = "generalInfomationToolStripMenuItem";
            this.generalInfomationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.generalInfomationToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.generalInfomationToolStripMenuItem.Text = "General &Infomation";
            this.generalInfomationToolStripMenuItem.Click += new System.EventHandler(this.generalInfomationToolStripMenuItem_Click);
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("calibrationToolStripMenuItem.Image")));
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.calibrationToolStripMenuItem.Text = "Ca&libration";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // writeSerialNumberToolStripMenuItem
            // 
            this.writeSerialNumberToolStripMenuItem.Name = "writeSerialNumberToolStripMenuItem";
            this.writeSerialNumberToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.writeSerialNumberToolStripMenuItem.Text = "Write Seial Number";
            this.writeSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.writeSerialNumberToolStripMenuItem_Click);
            // 
            // factoryOffsetToolStripMenuItem
            // 
            this.factoryOffsetToolStripMenuItem.Name = "factoryOffsetToolStripMenuItem";
            this.factoryOffsetToolStripMenuItem.Size = new System.Drawing.Size(266, 26);
            this.factoryOffsetToolStripMenuItem.Text = "Factory Offset";
            this.factoryOffsetToolStripMenuItem.Click += new System.EventHandler(this.factoryOffsetToolStripMenuItem_Click);
            // 
            // realTimeToolStripMenuItem
            // 
            this.realTimeToolStripMenuItem.Name = "realTimeToolStripMenuItem";
            this.realTimeToolStripMenuItem.Size = new System.Drawing.Size(85, 24);
            this.realTimeToolStripMenuItem.Text = "&RealTime";
            this.realTimeToolStripMenuItem.Click += new System.EventHandler(this.realTimeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.languagesToolStripMenuItem,
            this.userGuideToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
            this.websiteToolStripMenuItem.Text = "&Website";
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // languagesToolStripMenuItem
            // 
            this.languagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EnglishToolStripMenuItem,
            this.FrenchToolStripMenuItem,
            this.JapaneseStripMenuItem1});
            this.languagesToolStripMenuItem.Image = global::IxreRen.Properties.Resources.icons8_language_32;
            this.languagesToolStripMenuItem.Name = "languagesToolStripMenuItem";
            this.languagesToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
            this.languagesToolStripMenuItem.Text = "Languages";
            // 
            // EnglishToolStripMenuItem
            // 
            this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
            this.EnglishToolStripMenuItem.Size = new System.Drawing.Size(152, 26);
            this.EnglishToolStripMenuItem.Text = "English";
            this.EnglishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // FrenchToolStripMenuItem
            // 
            this.FrenchToolStripMenuItem.Name = "FrenchToolStripMenuItem";
            this.FrenchToolStripMenuItem.Size = new System.Drawing.Size(152, 26);
            this.FrenchToolStripMenuItem.Text = "French";
            this.FrenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // JapaneseStripMenuItem1
            // 
            this.JapaneseStripMenuItem1.Name = "JapaneseStripMenuItem1";
            this.JapaneseStripMenuItem1.Size = new System.Drawing.Size(152, 26);
            this.JapaneseStripMenuItem1.Text = "Japanese";
            this.JapaneseStripMenuItem1.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
            // 
            // userGuideToolStripMenuItem
            // 
            this.userGuideToolStripMenuItem.Name = "userGuideToolStripMenuItem";
            this.userGuideToolStripMenuItem.Size = new System.Drawing.Size(164, 26);
            this.userGuideToolStripMenuItem.Text = "User Guide";
            this.userGuideToolStripMenuItem.Visible = false;
            // 
            // btnOpen
            // 
            this.btnOpen.AutoSize = false;
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(35, 35);
            this.btnOpen.Text = "toolStripButton1";
            this.btnOpen.ToolTipText = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Enabled = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(34, 41);
            this.btnSave.Text = "Save";
            this.btnSave.ToolTipText = "Save";
            // 
            // btnClipboard
            // 
            this.btnClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClipboard.Enabled = false;
            this.btnClipboard.Image = ((System.Drawing.Image)(resources.GetObject("btnClipboard.Image")));
            this.btnClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClipboard.Name = "btnClipboard";
            this.btnClipboard.Size = new System.Drawing.Size(34, 41);
            this.btnClipboard.Text = "toolStripButton15";
            this.btnClipboard.ToolTipText = "Print Screen";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.BackColor = System.Drawing.SystemColors.WindowText;
            this.toolStripSeparator3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 44);
            // 
            // btnGraphAndSum
            // 
            this.btnGraphAndSum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGraphAndSum.Enabled = false;
            this.btnGraphAndSum.Image = ((System.Drawing.Image)(resources.GetObject("btnGraphAndSum.Image")));
            this.btnGraphAndSum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGraphAndSum.Name = "btnGraphAndSum";
            this.btnGraphAndSum.Size = new System.Drawing.Size(34, 41);
            this.btnGraphAndSum.Text = "toolStripButton4";
            this.btnGraphAndSum.ToolTipText = "Report";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 41);
            // 
            // btnData
            // 
            this.btnData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnData.Enabled = false;
            this.btnData.Image = ((System.Drawing.Image)(resources.GetObject("btnData.Image")));
            this.btnData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(34, 41);
            this.btnData.Text = "toolStripButton13";
            this.btnData.ToolTipText = "View Data";
            // 
            // btnHorizontal
            // 
            this.btnHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHorizontal.Enabled = false;
            this.btnHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("btnHorizontal.Image")));
            this.btnHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHorizontal.Name = "btnHorizontal";
            this.btnHorizontal.Size = new System.Drawing.Size(34, 41);
            this.btnHorizontal.Text = "toolStripButton9";
            this.btnHorizontal.ToolTipText = "Horizontal";
            // 
            // btnVertical
            // 
            this.btnVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVertical.Enabled = false;
            this.btnVertical.Image = ((System.Drawing.Image)(resources.GetObject("btnVertical.Image")));
            this.btnVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnVertical.Name = "btnVertical";
            this.btnVertical.Size = new System.Drawing.Size(34, 41);
            this.btnVertical.Text = "toolStripButton8";
            this.btnVertical.ToolTipText = "Vertical";
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(34, 41);
            this.btnEdit.Text = "toolStripButton10";
            this.btnEdit.ToolTipText = "Edit Title";
            // 
            // btnChangeColor
            // 
            this.btnChangeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChangeColor.Enabled = false;
            this.btnChangeColor.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeColor.Image")));
            this.btnChangeColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeColor.Name = "btnChangeColor";
            this.btnChangeColor.Size = new System.Drawing.Size(34, 41);
            this.btnChangeColor.Text = "toolStripButton7";
            this.btnChangeColor.ToolTipText = "Change Color";
            // 
            // btnEditCommend
            // 
            this.btnEditCommend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEditCommend.Enabled = false;
            this.btnEditCommend.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCommend.Image")));
            this.btnEditCommend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditCommend.Name = "btnEditCommend";
            this.btnEditCommend.Size = new System.Drawing.Size(34, 41);
            this.btnEditCommend.Text = "toolStripButton14";
            this.btnEditCommend.ToolTipText = "Edit Comment";
            // 
            // btnValue
            // 
            this.btnValue.BackColor = System.Drawing.Color.White;
            this.btnValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnValue.Enabled = false;
            this.btnValue.Image = ((System.Drawing.Image)(resources.GetObject("btnValue.Image")));
            this.btnValue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnValue.Name = "btnValue";
            this.btnValue.Size = new System.Drawing.Size(34, 41);
            this.btnValue.Text = "toolStripButton16";
            this.btnValue.ToolTipText = "Show Value";
            // 
            // btnElapse
            // 
            this.btnElapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnElapse.Enabled = false;
            this.btnElapse.Image = ((System.Drawing.Image)(resources.GetObject("btnElapse.Image")));
            this.btnElapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnElapse.Name = "btnElapse";
            this.btnElapse.Size = new System.Drawing.Size(34, 41);
            this.btnElapse.Text = "toolStripButton17";
            this.btnElapse.ToolTipText = "Elapsed Time";
            // 
            // btnCF
            // 
            this.btnCF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCF.Enabled = false;
            this.btnCF.Image = ((System.Drawing.Image)(resources.GetObject("btnCF.Image")));
            this.btnCF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCF.Name = "btnCF";
            this.btnCF.Size = new System.Drawing.Size(34, 41);
            this.btnCF.Text = "toolStripButton18";
            this.btnCF.ToolTipText = "Change Unit";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpen,
            this.toolStripButton1,
            this.btnRead2,
            this.btnSetting,
            this.btnGeneral,
            this.toolStripButton2,
            this.btnSave,
            this.btnClipboard,
            this.toolStripSeparator3,
            this.btnGraphAndSum,
            this.toolStripLabel1,
            this.btnData,
            this.toolStripLabel3,
            this.btnHorizontal,
            this.btnVertical,
            this.btnChangeColor,
            this.btnEditCommend,
            this.btnLegend,
            this.btnEdit,
            this.toolStripLabel4,
            this.btnCF,
            this.btnElapse,
            this.btnValue});
            this.toolStrip1.Location = new System.Drawing.Point(0, 28);
            this.toolStrip1.MaximumSize = new System.Drawing.Size(0, 135);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1365, 44);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(29, 41);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // btnRead2
            // 
            this.btnRead2.AutoSize = false;
            this.btnRead2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRead2.Image = global::IxreRen.Properties.Resources.DownLoad;
            this.btnRead2.MergeIndex = 1;
            this.btnRead2.Name = "btnRead2";
            this.btnRead2.Size = new System.Drawing.Size(35, 37);
            this.btnRead2.ToolTipText = "Read";
            this.btnRead2.Click += new System.EventHandler(this.readLoggerToolStripMenuItem_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.Image")));
            this.btnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetting.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(34, 41);
            this.btnSetting.Text = "Setting";
            this.btnSetting.Click += new System.EventHandler(this.settingtoolStripMenuItem1_Click);
            // 
            // btnGeneral
            // 
            this.btnGeneral.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGeneral.Image = ((System.Drawing.Image)(resources.GetObject("btnGeneral.Image")));
            this.btnGeneral.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGeneral.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.Size = new System.Drawing.Size(34, 41);
            this.btnGeneral.Text = "General Information";
            this.btnGeneral.Click += new System.EventHandler(this.generalInfomationToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(29, 41);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(30, 37);
            // 
            // btnLegend
            // 
            this.btnLegend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLegend.Enabled = false;
            this.btnLegend.Image = ((System.Drawing.Image)(resources.GetObject("btnLegend.Image")));
            this.btnLegend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLegend.Name = "btnLegend";
            this.btnLegend.Size = new System.Drawing.Size(34, 41);
            this.btnLegend.Text = "Show or Hide Legend";
            this.btnLegend.ToolTipText = "Show/Hide Legend";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.AutoSize = false;
            this.toolStripLabel4.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(30, 37);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "IxreRen file(*.ixreren)|*.ixreren";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1365, 687);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmMain";
            this.Text = "IxreRen Analyzer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.MdiChildActivate += new System.EventHandler(this.frmMain_MdiChildActivate);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnClipboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnGraphAndSum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton btnData;
        private System.Windows.Forms.ToolStripButton btnHorizontal;
        private System.Windows.Forms.ToolStripButton btnVertical;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnChangeColor;
        private System.Windows.Forms.ToolStripButton btnEditCommend;
        private System.Windows.Forms.ToolStripButton btnValue;
        private System.Windows.Forms.ToolStripButton btnElapse;
        private System.Windows.Forms.ToolStripButton btnCF;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnLegend;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripMenuItem userGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingtoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem readLoggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalInfomationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSetting;
        private System.Windows.Forms.ToolStripButton btnGeneral;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        public System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel btnRead2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeSerialNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryOffsetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EnglishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FrenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem JapaneseStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem wifiSettingToolStripMenuItem;
    }
}
