/*
 * Runs the main MDI window of the logger analyzer. It localizes the menus from the saved language,
 * puts the setting, read and calibration dialogs behind the device password, opens saved logger
 * files into graph child windows, and starts a real-time child after a chain of device checks.
 * Load sets the branding from the static atm flag and fetches every caption through the shared
 * res_man and cul; ChangeLanguage reruns Load to relabel the form. Whenever an MDI child
 * activates, the previous tool strip merge is undone and the child's strip is merged into the main
 * one, and the child's close handler restores the buttons that merge hid. Saved files are read
 * with BinaryFormatter through a binder that limits which types a file may name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace IxreRen
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Static, so it is read before and during Load; true switches the title, icon, background
        /// and open filter to the alternate branding and makes the website item do nothing.
        /// </summary>
        public static bool atm = false;
        /// <summary>
        /// Shared by the setting, read and calibration handlers, which each call readpass on it
        /// before deciding whether a password dialog is needed.
        /// </summary>
        Device dev = new Device();
        /// <summary>
        /// Never set to true here, so Load keeps the serial-number and factory-offset items hidden.
        /// </summary>
        bool seldavexFactory = false;
        /// <summary>
        /// Rebuilt on every Load run so that CheckItemLanguage can tick the item for the current
        /// language.
        /// </summary>
        List<ToolStripMenuItem> listToolStripMenuItems = new List<ToolStripMenuItem>();
        /// <summary>
        /// Also called directly by ChangeLanguage with null arguments. Every step here must
        /// therefore be repeatable: the item list is cleared before it is refilled, and every
        /// caption is simply reassigned.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            writeSerialNumberToolStripMenuItem.Visible = seldavexFactory;
            factoryOffsetToolStripMenuItem.Visible = seldavexFactory;
            if (atm == true)
            {
                this.Text = "Logger Analyzer";
                Icon = Properties.Resources.icon_atm;
                this.BackgroundImage = Properties.Resources.background_atm;
                openFileDialog1.Filter = "Data Logger file(*.dtlg)|*.dtlg";
            }
            else
            {
                this.Text = "Ixreren Analyzer";
                Icon = Properties.Resources.ic_launcher_round;
                this.BackgroundImage = Properties.Resources.ixreren_background;
                openFileDialog1.Filter = "IxreRen file(*.ixreren)|*.ixreren";
            }

            //language
            mFunction.language = Properties.Settings.Default.language;
            // Every branch loads the same resource base and only the culture differs. An unknown
            // or empty setting falls to the default and gets en-US, just as "English" does.
            switch (mFunction.language)
            {
                case "Spanish":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes",
                                    typeof(frmMain).Assembly);
                    cul = CultureInfo.CreateSpecificCulture("es-ES");
                    break;
                case "Korean":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes",
                                    typeof(frmMain).Assembly);
                    cul = CultureInfo.CreateSpecificCulture("ko-KR");
                    break;
                case "Japanese":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes",
                        typeof(frmMain).Assembly);
                    cul = CultureInfo.CreateSpecificCulture("ja-JP");
                    break;
                case "French":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(frmMain).Assembly);
                    cul = CultureInfo.CreateSpecificCulture("fr-FR");
                    break;
                case "English":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(frmMain).Assembly);
                    cul = CultureInfo.CreateSpecificCulture("en-US");
                    break;
                default:
                    res_man = new ResourceManager("IxreRen.Languages.MyRes",
                                    typeof(frmMain).Assembly);
                    cul = CultureInfo.CreateSpecificCulture("en-US");
                    break;
            }

            //Language taskbar
            listToolStripMenuItems.Clear();
            // Only these three items exist in the menu, so a saved "Spanish" or "Korean" setting
            // still loads those resources but leaves no language item checked.
            listToolStripMenuItems.Add(EnglishToolStripMenuItem);
            listToolStripMenuItems.Add(JapaneseStripMenuItem1);
            listToolStripMenuItems.Add(FrenchToolStripMenuItem);

            CheckItemLanguage();

            //menu
            fileToolStripMenuItem.Text = res_man.GetString("file", cul);
            // Every caption is looked up by key in the culture chosen above.
            openToolStripMenuItem.Text = res_man.GetString("open", cul);
            saveToolStripMenuItem.Text = res_man.GetString("save", cul);
            closeToolStripMenuItem2.Text = res_man.GetString("close", cul);
            exitToolStripMenuItem2.Text = res_man.GetString("exit", cul);
            realTimeToolStripMenuItem.Text = res_man.GetString("realtime", cul);
            loggerToolStripMenuItem.Text = res_man.GetString("logger", cul);
            readLoggerToolStripMenuItem.Text = res_man.GetString("read_logger", cul);
            settingtoolStripMenuItem1.Text = res_man.GetString("setting", cul);
            generalInfomationToolStripMenuItem.Text = res_man.GetString("general_information", cul);
            calibrationToolStripMenuItem.Text = res_man.GetString("calibration", cul);
            helpToolStripMenuItem.Text = res_man.GetString("help", cul);
            aboutToolStripMenuItem.Text = res_man.GetString("about", cul);
            websiteToolStripMenuItem.Text = res_man.GetString("website", cul);

            //toolbar
            btnOpen.ToolTipText = res_man.GetString("open", cul);
            btnSetting.ToolTipText = res_man.GetString("setting", cul);
            btnGeneral.ToolTipText = res_man.GetString("general_information", cul);
            btnRead2.ToolTipText = res_man.GetString("read", cul);
            languagesToolStripMenuItem.Text = res_man.GetString("languages", cul);
            EnglishToolStripMenuItem.Text = res_man.GetString("english", cul);
            FrenchToolStripMenuItem.Text = res_man.GetString("french", cul);
            JapaneseStripMenuItem1.Text = res_man.GetString("japanese", cul);
            wifiSettingToolStripMenuItem.Text = res_man.GetString("wifi_setting", cul);
        }
        /// <summary>
        /// Exposes the designer's main tool strip to code outside this form.
        /// </summary>
        public ToolStrip ToolStrip1
        {
            get { return this.toolStrip1; }
            set { toolStrip1 = value; }
        }
        public ToolStripButton BtnOpen
        {
            get { return this.btnOpen; }
            set { btnOpen = value; }
        }

        private void loggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When readpass leaves a password, the Security dialog is shown modally, and
        /// checkPass_To_Setting runs when it closes. With no password, the setting dialog opens
        /// directly.
        /// </summary>
        private void settingtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            dev.readpass();
            if (dev.password != null)
            {
                Security sec = new Security(dev.password, dev.serial_USB);
                sec.FormClosed += new FormClosedEventHandler(checkPass_To_Setting);
                sec.ShowDialog();
            }
            else
            {
                frmSetting frmset = new frmSetting();
                frmset.ShowDialog();
            }
        }
        /// <summary>
        /// Runs as the Security dialog's FormClosed handler and opens the setting dialog only if
        /// mFunction.checkPass is true at that point.
        /// </summary>
        private void checkPass_To_Setting(object sender, FormClosedEventArgs e)
        {
            if (mFunction.checkPass)
            {
                frmSetting frmset = new frmSetting();
                frmset.ShowDialog();
            }
        }
        /// <summary>
        /// Like checkPass_To_Setting, but opens the read progress dialog. This path does not attach
        /// FrmPro_FormClosed, so no cooldown follows it.
        /// </summary>
        private void checkPass_To_Read(object sender, FormClosedEventArgs e)
        {
            if (mFunction.checkPass)
            {
                frmProgess_Bar frmReadLogger = new frmProgess_Bar();
                frmReadLogger.ShowDialog();
            }
        }
        private void checkPass_To_Calib(object sender, FormClosedEventArgs e)
        {
            if (mFunction.checkPass)
            {
                Calibration frmCalib = new Calibration();
                frmCalib.ShowDialog();
            }
        }
        private void generalInfomationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGeneral_Infomation frmgs = new frmGeneral_Infomation();
            frmgs.ShowDialog();
        }
        /// <summary>
        /// Also wired to the btnRead2 toolbar label. In the branch without a password, closing the
        /// progress dialog starts the one-second cooldown in FrmPro_FormClosed.
        /// </summary>
        private void readLoggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dev.readpass();
            if (dev.password != null)
            {
                Security sec = new Security(dev.password, dev.serial_USB);
                sec.FormClosed += new FormClosedEventHandler(checkPass_To_Read);
                sec.ShowDialog();
            }
            else
            {
                frmProgess_Bar frmReadLogger = new frmProgess_Bar();
                frmReadLogger.FormClosed += new FormClosedEventHandler(FrmPro_FormClosed);
                frmReadLogger.ShowDialog();
            }
        }
        /// <summary>
        /// Disables both read entry points, then re-enables them when button_timer first ticks, one
        /// second later.
        /// </summary>
        private void FrmPro_FormClosed(object sender, FormClosedEventArgs e)
        {
            button_timer.Interval = 1000;
            button_timer.Tick += Button_timer_Tick;
            button_timer.Start();
            btnRead2.Enabled = false;
            readLoggerToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may touch the tool strip items
        /// directly.
        /// </summary>
        Timer button_timer = new Timer();
        private void Button_timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the cooldown fire only once.
            button_timer.Stop();
            btnRead2.Enabled = true;
            readLoggerToolStripMenuItem.Enabled = true;
        }
        private void childformClose(object sender, FormClosedEventArgs e)
        {
            // .NET raises MdiChildActivate when a child closes, Mono does not: redo it once the
            // closed child is gone (at once, ActiveMdiChild is still the closing window).
            BeginInvoke(new Action(() => frmMain_MdiChildActivate(this, EventArgs.Empty)));
            // Puts back the buttons that a RealTime child hid during activation.
            btnRead2.Visible = true;
            btnSetting.Visible = true;
            btnGeneral.Visible = true;
            toolStripButton1.Visible = true;
            toolStripButton2.Visible = true;
        }
        /// <summary>
        /// Turns the graph-related toolbar buttons on or off together; the designer leaves them all
        /// disabled at start.
        /// </summary>
        public void enableToolButton(bool visible)
        {
            btnSave.Enabled = visible;
            btnSave.Enabled = visible;
            btnGraphAndSum.Enabled = visible;
            btnChangeColor.Enabled = visible;
            btnVertical.Enabled = visible;
            btnHorizontal.Enabled = visible;
            btnEdit.Enabled = visible;
            btnLegend.Enabled = visible;
            btnData.Enabled = visible;
            btnEditCommend.Enabled = visible;
            btnClipboard.Enabled = visible;
            btnValue.Enabled = visible;
            btnElapse.Enabled = visible;
            btnCF.Enabled = visible;
        }
        /// <summary>
        /// Undoes the previous merge before merging again, so only the active child's tool strip is
        /// merged into toolStrip1. Each branch also hooks the child's FormClosed so that its
        /// changes can be reversed.
        /// </summary>
        private void frmMain_MdiChildActivate(object sender, EventArgs e)
        {
            // Mono throws, where .NET returns false, when nothing is merged into toolStrip1.
            try { ToolStripManager.RevertMerge(toolStrip1); } catch (ArgumentNullException) { }
            frmGraph graph = ActiveMdiChild as frmGraph;
            if (graph != null)
            {
                // Merges a graph child's own tool strip into the main one, so its buttons appear
                // there.
                ToolStripManager.Merge(graph.ToolStrip1, toolStrip1);
                graph.FormClosed += new FormClosedEventHandler(childformClose);
            }
            RealTime rt = ActiveMdiChild as RealTime;
            if (rt != null)
            {
                // A RealTime child's strip is merged, then its own copy is hidden. The device
                // buttons and the two spacer buttons are also hidden until childformClose shows
                // them again.
                ToolStripManager.Merge(rt.ToolStrip1, toolStrip1);
                btnRead2.Visible = false;
                btnSetting.Visible = false;
                btnGeneral.Visible = false;
                rt.ToolStrip1.Visible = false;
                toolStripButton1.Visible = false;
                toolStripButton2.Visible = false;
                rt.FormClosed += new FormClosedEventHandler(childformClose);
            }
            Report rp = ActiveMdiChild as Report;
            if (rp != null)
            {
                openToolStripMenuItem.Enabled = false;
                loggerToolStripMenuItem.Enabled = false;
                realTimeToolStripMenuItem.Enabled = false;
                // Items[0] is btnOpen, the first item added to toolStrip1, so while a Report is
                // active neither the menu nor the toolbar can open a file.
                toolStrip1.Items[0].Enabled = false;
                rp.FormClosed += new FormClosedEventHandler(Rp_FormClosed);
            }
        }
        /// <summary>
        /// Re-enables everything the Report branch of frmMain_MdiChildActivate disabled.
        /// </summary>
        private void Rp_FormClosed(object sender, FormClosedEventArgs e)
        {
            openToolStripMenuItem.Enabled = true;
            loggerToolStripMenuItem.Enabled = true;
            realTimeToolStripMenuItem.Enabled = true;
            toolStrip1.Items[0].Enabled = true;
        }
        /// <summary>
        /// Uses its own local Device rather than the dev field. Each check below stops at its first
        /// failure with a localized message, so RealTime is created only once the scan, status,
        /// device check, settings, time zone and running state have all passed.
        /// </summary>
        private void realTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Device dev = new Device();
            if (!dev.ScanDevice())
            {
                MessageBox.Show(res_man.GetString("did_not_find_logger", cul));
                return;
            }
            if(!dev.checkStt())
            {
                MessageBox.Show(res_man.GetString("check_stt_fail", cul));
                return;
            }
            if(!dev.CheckDevice())
            {
                MessageBox.Show(res_man.GetString("check_dev_fail", cul));
                return;
            }
            //read config
            if (dev.productString == "TH-1B")
            {
                dev.ReadSNTH1B();
                dev.readSettingTH1B();
            }
            else
            {
                if (!dev.readSetting1())
                {
                    MessageBox.Show(res_man.GetString("read_setting_fail", cul));
                    return;
                }
                if (!dev.readSetting2())
                {
                    MessageBox.Show(res_man.GetString("read_setting_fail", cul));
                    return;
                }
            }
            if (!dev.ReadTimezone())
            {
                MessageBox.Show(res_man.GetString("read_timezone_fail", cul));
                return;
            }
            //vibration
            if (dev.checkdevice == "TV" || dev.checkdevice == "HV")
            {
                if (dev.readSettingVib() == false)
                {
                    MessageBox.Show(res_man.GetString("fail_to_connect", cul));
                    return;
                }
            }
            // Real-time display requires a logger that is already recording; any other status
            // stops here.
            if (dev.devStt != Device.running)
            {
                MessageBox.Show(res_man.GetString("start_logger_before", cul));
                return;
            }
            //Create Panel chart
            RealTime frm = new RealTime(dev);
            frm.MdiParent = this;
            frm.Show();
        }
        /// <summary>
        /// Same password gate as the setting handler, ending in the Calibration dialog.
        /// </summary>
        private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dev.readpass();
            if (dev.password != null)
            {
                Security sec = new Security(dev.password, dev.serial_USB);
                sec.FormClosed += new FormClosedEventHandler(checkPass_To_Calib);
                sec.ShowDialog();
            }
            else
            {
                Calibration frmCalib = new Calibration();
                frmCalib.ShowDialog();
            }
        }
        /// <summary>
        /// Only shows the dialog; the file is loaded by openFileDialog1_FileOk, which runs when the
        /// user confirms a file.
        /// </summary>
        public void btnOpen_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }
        /// <summary>
        /// Static so that code outside this form can use the same resource manager and culture
        /// chosen in Load.
        /// </summary>
        public static ResourceManager res_man { get; set; }
        public static CultureInfo cul { get; set; }
        /// <summary>
        /// Holds the device most recently loaded from a file; each successful open replaces it.
        /// </summary>
        Device devOpen = new Device();

        /// <summary>
        /// Assigned as the BinaryFormatter binder in openFileDialog1_FileOk, so every type named in
        /// the file passes through BindToType before it is created.
        /// </summary>
        private sealed class DeviceFileBinder : SerializationBinder
        {
            /// <summary>
            /// Framework assemblies whose types are checked further by IsDataType.
            /// </summary>
            private static readonly string[] allowedAssemblies = { "mscorlib", "System", "System.Drawing" };
            /// <summary>
            /// Matched as substrings anywhere in the type name, so a generic type whose arguments
            /// contain any of these is also rejected.
            /// </summary>
            private static readonly string[] blockedTypes = { "Delegate", "SortedSet", "System.Security.", "System.Reflection.", "System.Runtime.Remoting.", "System.Diagnostics." };

            /// <summary>
            /// A type name that contains a blocked substring throws at once. Types from the
            /// program's own assembly return null, which lets the formatter bind them the default
            /// way. Types from an allowed framework assembly are resolved, and are returned only if
            /// IsDataType accepts them. Everything else throws a SerializationException, which the
            /// open handler reports as a failed open.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string name = new AssemblyName(assemblyName).Name;
                if (!blockedTypes.Any(typeName.Contains))
                {
                    if (name == typeof(Device).Assembly.GetName().Name)
                        return null;
                    if (allowedAssemblies.Contains(name))
                    {
                        // The false argument makes an unresolvable name yield null instead of
                        // throwing, so it falls through to the throw below.
                        Type type = Type.GetType(typeName + ", " + assemblyName, false);
                        if (type != null && IsDataType(type))
                            return type;
                    }
                }
                throw new SerializationException("Type not allowed in logger file: " + typeName);
            }

            /// <summary>
            /// Checks the element type of arrays at any depth, so double[][] is judged as double.
            /// It accepts types from the program's assembly or System.Drawing, value types, string,
            /// and the generic collections; List of Double from mscorlib passes by its namespace.
            /// </summary>
            private static bool IsDataType(Type type)
            {
                while (type.IsArray)
                    type = type.GetElementType();
                if (type.Assembly == typeof(Device).Assembly || type.Assembly.GetName().Name == "System.Drawing")
                    return true;
                return type.IsValueType || type == typeof(string) || type.Namespace == "System.Collections.Generic";
            }
        }

        /// <summary>
        /// Only ".ixreren" and ".dtlg" are handled, compared case-sensitively; any other extension
        /// does nothing. A file loads only if channel 0 holds at least two samples, and missing
        /// time zone, firmware text and line colours are filled in before a graph child opens.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            string fileName = openFileDialog1.FileName;
            string ext = Path.GetExtension(fileName);
            if (ext == ".ixreren" || ext == ".dtlg")
            {
                Stream stream = null;
                try
                {
                    stream = File.Open(fileName, FileMode.Open);
                    stream.Position = 0;
                    BinaryFormatter formater = new BinaryFormatter();
                    formater.Binder = new DeviceFileBinder();
                    devOpen = (Device)formater.Deserialize(stream);
                    // A file whose first channel has zero or one sample is treated as empty and
                    // reported, with no window opened.
                    if (devOpen.channels[0].data.Count > 1)
                    {
                        devOpen.fileName = fileName;
                        // A stored zone id that this system cannot find falls back to the local
                        // zone, so the graph always has a usable zone.
                        if (devOpen.time_zoneId != null)
                        {
                            try
                            {
                                devOpen.time_zone = TimeZoneInfo.FindSystemTimeZoneById(devOpen.time_zoneId).DisplayName;
                            }
                            catch
                            {
                                devOpen.time_zone = TimeZoneInfo.Local.DisplayName;
                                devOpen.time_zoneId = TimeZoneInfo.Local.Id;
                            }
                        }
                        if (devOpen.time_zoneId == null)
                        {
                            devOpen.time_zone = TimeZoneInfo.Local.DisplayName;
                            devOpen.time_zoneId = TimeZoneInfo.Local.Id;
                        }
                        if (devOpen.firmware_string == null)
                        {
                            // Files that carry only the numeric firmware get a text form; a value
                            // of 3 becomes "v3.0".
                            devOpen.firmware_string = "v" + devOpen.fimware_number.ToString() + ".0";
                        }
                        // Color.Empty marks a colour that was never saved, so only unset colours
                        // receive defaults.
                        if (devOpen.channels[0].LineColor == Color.Empty)
                        {
                            devOpen.channels[0].LineColor = Color.PaleVioletRed;
                        }
                        // Any device code containing "H" gets a blue second channel. "HV" also
                        // matches here, which is why its own branch below starts at channel 2.
                        if (devOpen.checkdevice.Contains("H"))
                        {
                            if (devOpen.channels[1].LineColor == Color.Empty)
                            {
                                devOpen.channels[1].LineColor = Color.Blue;
                            }
                        }
                        // Checking channel 1 alone decides whether channels 1 to 3 are all
                        // coloured, which assumes a "TV" file has at least four channels.
                        if (devOpen.checkdevice == "TV")
                        {
                            if (devOpen.channels[1].LineColor == Color.Empty)
                            {
                                devOpen.channels[1].LineColor = Color.Green;
                                devOpen.channels[2].LineColor = Color.BlueViolet;
                                devOpen.channels[3].LineColor = Color.Orange;
                            }
                        }
                        if (devOpen.checkdevice == "HV")
                        {
                            if (devOpen.channels[2].LineColor == Color.Empty)
                            {
                                devOpen.channels[2].LineColor = Color.Green;
                                devOpen.channels[3].LineColor = Color.BlueViolet;
                                devOpen.channels[4].LineColor = Color.Orange;
                            }
                        }
                        // The graph child is parented to this form, so showing it raises
                        // MdiChildActivate and merges its tool strip.
                        frmGraph frm = new frmGraph(devOpen, devOpen.fileName);
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    else
                    {
                        // Closed before returning; the finally block closes it again, which does
                        // no harm on a closed stream.
                        stream.Close();
                        MessageBox.Show(res_man.GetString("Your_file_open_is_empity", cul));
                        return;
                    }
                    stream.Close();
                }
                catch (IOException)
                {
                    MessageBox.Show(res_man.GetString("Open_fail", cul));
                }
                catch (SerializationException)
                {
                    MessageBox.Show(res_man.GetString("Open_fail", cul));
                }
                finally
                {
                    // Closed on every way out, so a file that failed to open is not left locked.
                    if (stream != null) stream.Close();
                }
            }
        }
        /// <summary>
        /// Builds a Device from "key=value" lines, splitting each line on '=' and using only the
        /// part after the first '='. Channel N is added to the device only when its "channelNData"
        /// line appears, and the channels are added in the order those lines come. Data values,
        /// high and low alarm limits are all divided by 10.
        /// </summary>
        private Device readFileAndroid(List<string> listLine)
        {
            Device dev = new Device();
            DateTime temp = new DateTime();
            dev.channels = new List<Channel>();
            Channel c1 = new Channel();
            Channel c2 = new Channel();
            Channel c3 = new Channel();
            Channel c4 = new Channel();
            Channel c5 = new Channel();
            c1.data = new List<double>();
            c2.data = new List<double>();
            c3.data = new List<double>();
            c4.data = new List<double>();
            c5.data = new List<double>();
            c1.markdown = new List<int>();
            // Keys not listed in the switch are ignored. A listed key whose value does not parse
            // makes int.Parse, double.Parse or bool.Parse throw out of this method.
            for (int i = 0; i < listLine.Count; i++)
            {
                string[] str = listLine[i].Split('=');
                switch (str[0])
                {
                    case "checkdev":
                        dev.productString = str[1];
                        // The first two characters of the product string become the device code,
                        // for example "TV" or "HV", which other code compares against.
                        dev.checkdevice = str[1].Substring(0, 2);
                        break;
                    case "starttime":
                        // A date that fails to parse leaves temp at its default value, which is
                        // then stored rather than rejected.
                        DateTime.TryParse(str[1], out temp);
                        dev.starttime = temp;
                        dev.startRecord = temp;
                        break;
                    case "stoptime":
                        DateTime.TryParse(str[1], out temp);
                        dev.stoptime = temp;
                        break;
                    case "description":
                        dev.description = str[1];
                        break;
                    case "timezone":
                        if (str[1] == "null")
                        {
                            dev.time_zone = TimeZoneInfo.Local.DisplayName;
                            dev.time_zoneId = TimeZoneInfo.Local.Id;
                        }
                        else
                        {
                            // Cuts the value at the first NUL character, so "Zone\0\0" becomes
                            // "Zone" before it is looked up.
                            if (str[1].Contains("\0"))
                            {
                                int index = str[1].IndexOf("\0");
                                str[1] = str[1].Remove(index);
                            }
                            // The mapping file is installed beside the program.
                            var dir = Application.StartupPath;
                            // Looks for a mapZone element whose type attribute equals the whole
                            // value exactly, and takes its other attribute as the system zone id.
                            using (XmlTextReader reader = new XmlTextReader(Path.Combine(dir, "windowsZones.xml")))
                            {
                                reader.DtdProcessing = DtdProcessing.Ignore;
                                reader.XmlResolver = null;
                                while (reader.Read())
                                {
                                    if (reader.HasAttributes)
                                    {
                                        if (reader.Name == "mapZone")
                                        {
                                            if (reader.GetAttribute("type") == str[1])
                                            {
                                                dev.time_zoneId = reader.GetAttribute("other");
                                                // Leaves the read loop at the first match.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Turns the mapped id into a display name; an id the system does not
                            // know leaves time_zone unchanged.
                            foreach (var zone in TimeZoneInfo.GetSystemTimeZones())
                            {
                                if (zone.Id == dev.time_zoneId)
                                {
                                    dev.time_zone = zone.DisplayName;
                                    break;
                                }
                            }
                            // When no display name was found, both name and id fall back to the
                            // local zone.
                            if (dev.time_zone == null)
                            {
                                dev.time_zone = TimeZoneInfo.Local.DisplayName;
                                dev.time_zoneId = TimeZoneInfo.Local.Id;
                            }
                        }
                        break;
                    case "duaraDay":
                        dev.durationDay = int.Parse(str[1]);
                        break;
                    case "duraHour":
                        dev.durationHour = int.Parse(str[1]);
                        break;
                    case "interHour":
                        dev.interval_hour = int.Parse(str[1]);
                        break;
                    case "interMin":
                        dev.interval_min = int.Parse(str[1]);
                        break;
                    case "interSec":
                        dev.interval_sec = int.Parse(str[1]);
                        // Computed only when "interSec" is read, so "interHour" and "interMin"
                        // must come earlier in the lines. With 1, 2 and 5 in that order the result
                        // is 5 + 120 + 3600 = 3725 seconds.
                        dev.intervalTime = dev.interval_sec + dev.interval_min * 60 + dev.interval_hour * 3600;
                        break;
                    case "stopkey":
                        dev.stop_key = bool.Parse(str[1]);
                        break;
                    case "continue":
                        dev.continu_Memory = bool.Parse(str[1]);
                        break;
                    case "autostart":
                        dev.auto_start = bool.Parse(str[1]);
                        break;
                    case "firmware":
                        dev.fimware_number = double.Parse(str[1]);
                        break;
                    case "serial":
                        dev.serial_number = str[1];
                        break;
                    case "eepromsize":
                        dev.eepromdatasize = int.Parse(str[1]);
                        break;
                    case "dataRate":
                        dev.data_rate = int.Parse(str[1]);
                        break;
                    case "threshole":
                        dev.threshold = int.Parse(str[1]);
                        break;
                    case "fullscale":
                        dev.full_scale = int.Parse(str[1]);
                        break;
                    case "comment":
                        dev.comment = str[1];
                        break;
                    case "graphTitle":
                        dev.graphTitle = str[1];
                        // The literal text "null" stands for no title and is replaced with a
                        // default title.
                        if (str[1] == "null")
                        {
                            dev.graphTitle = "IxreRen Data Logger";
                        }
                        break;
                    case "channel0Data":
                        // Strips the leading bracket and turns the closing bracket into a space
                        // before splitting on commas. "[215,230]" gives "215" and "230 ", and
                        // double.Parse accepts the trailing space, so the values stored are 21.5
                        // and 23.0.
                        str[1] = str[1].Remove(0, 1);
                        str[1] = str[1].Replace("]", " ");
                        string[] temp0 = str[1].Split(',');
                        for (int j = 0; j < temp0.Length; j++)
                        {
                            c1.data.Add(double.Parse(temp0[j]) / 10);
                        }
                        dev.channels.Add(c1);
                        break;
                    case "channel0Unit":
                        c1.unit = str[1];
                        break;
                    case "channel0High":
                        c1.alarmMax = double.Parse(str[1]) / 10;
                        break;
                    case "channel0Low":
                        c1.alarmMin = double.Parse(str[1]) / 10;
                        break;
                    case "channel0alarm":
                        c1.alarmSTT = bool.Parse(str[1]);
                        break;
                    case "channel1Data":
                        str[1] = str[1].Remove(0, 1);
                        str[1] = str[1].Replace("]", " ");
                        string[] temp1 = str[1].Split(',');
                        for (int j = 0; j < temp1.Length; j++)
                        {
                            c2.data.Add(double.Parse(temp1[j]) / 10);
                        }
                        dev.channels.Add(c2);
                        break;
                    case "channel1Unit":
                        c2.unit = str[1];
                        break;
                    case "channel1High":
                        c2.alarmMax = double.Parse(str[1]) / 10;
                        break;
                    case "channel1Low":
                        c2.alarmMin = double.Parse(str[1]) / 10;
                        break;
                    case "channel1alarm":
                        c2.alarmSTT = bool.Parse(str[1]);
                        break;
                    case "channel2Data":
                        str[1] = str[1].Remove(0, 1);
                        str[1] = str[1].Replace("]", " ");
                        string[] temp2 = str[1].Split(',');
                        for (int j = 0; j < temp2.Length; j++)
                        {
                            c3.data.Add(double.Parse(temp2[j]) / 10);
                        }
                        dev.channels.Add(c3);
                        break;
                    case "channel2Unit":
                        c3.unit = str[1];
                        break;
                    case "channel2High":
                        c3.alarmMax = double.Parse(str[1]) / 10;
                        break;
                    case "channel2Low":
                        c3.alarmMin = double.Parse(str[1]) / 10;
                        break;
                    case "channel2alarm":
                        c3.alarmSTT = bool.Parse(str[1]);
                        break;
                    case "channel3Data":
                        str[1] = str[1].Remove(0, 1);
                        str[1] = str[1].Replace("]", " ");
                        string[] temp3 = str[1].Split(',');
                        for (int j = 0; j < temp3.Length; j++)
                        {
                            c4.data.Add(double.Parse(temp3[j]) / 10);
                        }
                        dev.channels.Add(c4);
                        break;
                    case "channel3Unit":
                        // Unlike the other channels, this unit arrives as a number and is turned
                        // into text through mFunction.IntToUnit.
                        c4.unit = mFunction.IntToUnit(int.Parse(str[1]));
                        break;
                    case "channel3High":
                        c4.alarmMax = double.Parse(str[1]) / 10;
                        break;
                    case "channel3Low":
                        c4.alarmMin = double.Parse(str[1]) / 10;
                        break;
                    case "channel3alarm":
                        c4.alarmSTT = bool.Parse(str[1]);
                        break;
                    case "channel4Data":
                        str[1] = str[1].Remove(0, 1);
                        str[1] = str[1].Replace("]", " ");
                        string[] temp4 = str[1].Split(',');
                        for (int j = 0; j < temp4.Length; j++)
                        {
                            c5.data.Add(double.Parse(temp4[j]) / 10);
                        }
                        dev.channels.Add(c5);
                        break;
                    case "channel4Unit":
                        c5.unit = str[1];
                        break;
                    case "channel4High":
                        c5.alarmMax = double.Parse(str[1]) / 10;
                        break;
                    case "channel4Low":
                        c5.alarmMin = double.Parse(str[1]) / 10;
                        break;
                    case "channel4alarm":
                        c5.alarmSTT = bool.Parse(str[1]);
                        break;
                }
            }
            return dev;
        }
        /// <summary>
        /// Does nothing when atm is true.
        /// </summary>
        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (atm == false)
            {
                // With no browser to open the address (no xdg-open under Mono), Process.Start
                // throws, and that would stop the program.
                try { System.Diagnostics.Process.Start("http://www.logger-vendor.example/"); }
                catch (System.ComponentModel.Win32Exception) { }
            }
            else return;
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnOpen_Click(sender, e);
        }
        private void exitToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        /// <summary>
        /// Not attached to any item in the designer code.
        /// </summary>
        private void seldaVexToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opened modelessly with Show, unlike the other dialogs here.
        /// </summary>
        private void writeSerialNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteSerialNumber writeSerialNumber = new WriteSerialNumber();
            writeSerialNumber.Show();
        }

        private void factoryOffsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FactoryOffset factory = new FactoryOffset();
            factory.Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("English");
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("French");
        }

        private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("Japanese");
        }
        /// <summary>
        /// Stores and saves the choice in the user settings, then reruns Load to relabel every
        /// caption and re-tick the language items.
        /// </summary>
        private void ChangeLanguage(string language)
        {
            mFunction.language = language;
            Properties.Settings.Default.language = language;
            Properties.Settings.Default.Save();
            frmMain_Load(null, null);
        }
        /// <summary>
        /// Matches by item name, so "English" ticks EnglishToolStripMenuItem and "Japanese" ticks
        /// JapaneseStripMenuItem1; every other item is unticked.
        /// </summary>
        private void CheckItemLanguage()
        {
            foreach (var item in listToolStripMenuItems)
            {
                if (item.Name.Contains(mFunction.language))
                    item.Checked = true;
                else
                    item.Checked = false;
            }
        }

        private void wifiSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setting_Wifi setting_Wifi = new Setting_Wifi();
            setting_Wifi.ShowDialog();
        }
    }
}
