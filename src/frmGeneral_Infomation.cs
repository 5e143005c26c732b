using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace IxreRen
{
    /// <summary>
    /// Logger > General Information: reads the plugged-in logger's settings as frmProgess_Bar does,
    /// without its data blocks, and lists them read-only, one row per item.
    /// </summary>
    public partial class frmGeneral_Infomation : Form
    {
        Device dev = new Device();
        ResourceManager res_man;
        CultureInfo cul;

        public frmGeneral_Infomation()
        {
            InitializeComponent();
        }

        private void frmGeneral_Infomation_Load(object sender, EventArgs e)
        {
            res_man = frmMain.res_man;
            cul = frmMain.cul;
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
            }
            this.Text = Res("general_information");
            colItem.Text = Res("item");
            colValue.Text = Res("value");
            btnClose.Text = Res("close");

            // The first read that fails names the message; the form then closes with no rows.
            string fail = null;
            if (!dev.ScanDevice()) fail = "did_not_find_logger";
            else if (!dev.CheckDevice()) fail = "check_dev_fail";
            else if (!dev.checkStt()) fail = "check_stt_fail";
            else if (!(dev.productString == "TH-1B" ? dev.ReadSNTH1B() && dev.readSettingTH1B() : dev.readSetting1() && dev.readSetting2())
                || !dev.CheckReadData()) fail = "read_setting_fail";
            else if (!dev.ReadTimezone()) fail = "read_timezone_fail";
            else if ((dev.checkdevice == "TV" || dev.checkdevice == "HV") && !dev.readSettingVib()) fail = "read_setting_fail";
            if (fail != null)
            {
                MessageBox.Show(Res(fail));
                Close();
                return;
            }

            string unit = dev.channels[0].unit == "F" ? "°F" : "°C";
            Add("model", dev.productString);
            Add("serial_number", dev.serial_number);
            Add("firmware", dev.firmware_string);
            // devStt holds one of Device's status texts; "is running" has the key stt_is_running.
            Add("status", Res("stt_" + dev.devStt.Replace(' ', '_')));
            Add("description", dev.description);
            Add("time_zone", dev.time_zone);
            Add("device_clock", Time(dev.realtimeOnDev));
            Add("start_time", Time(dev.starttime));
            Add("stop_time", Time(dev.stoptime));
            Add("interval", Span(dev.intervalTime));
            Add("duration", string.Format("{0}d:{1}h", dev.durationDay, dev.durationHour));
            Add("start_delay", Span(dev.delay_time));
            Add("memory_size", dev.eepromdatasize.ToString());
            Add("wraps", dev.continu_Mem_count.ToString());
            Add("download_count", dev.download_count.ToString());
            Add("unit", unit);
            // Channels come as the reads built them: temperature, humidity on TH and HV, then X, Y
            // and Z on TV and HV.
            foreach (Channel ch in dev.channels)
            {
                bool vib = ch.unit == "X" || ch.unit == "Y" || ch.unit == "Z";
                string name = vib ? Res("show_vib" + ch.unit.ToLower()) : Res(ch.unit == "H" ? "humidity" : "temperature");
                string u = vib ? " g" : ch.unit == "H" ? " %" : " " + unit;
                string fmt = vib ? "0.000" : "0.0";
                Row(string.Format(Res("alarm_of"), name), OnOff(ch.alarmSTT));
                Row(string.Format(Res("high_limit_of"), name), ch.alarmMax.ToString(fmt) + u);
                Row(string.Format(Res("low_limit_of"), name), ch.alarmMin.ToString(fmt) + u);
            }
            Add("stop_key", OnOff(dev.stop_key));
            Add("continuous_memory", OnOff(dev.continu_Memory));
            Add("auto_start", OnOff(dev.auto_start));
            if (dev.checkdevice == "TV" || dev.checkdevice == "HV")
            {
                Add("data_rate", dev.data_rate.ToString());
                Add("threshold", dev.threshold.ToString());
                Add("full_scale", dev.full_scale.ToString());
            }
        }

        string Res(string key)
        {
            return res_man.GetString(key, cul);
        }

        void Row(string item, string value)
        {
            lvInfo.Items.Add(new ListViewItem(new string[] { item, value ?? "" }));
        }

        void Add(string key, string value)
        {
            Row(Res(key), value);
        }

        string OnOff(bool on)
        {
            return Res(on ? "on" : "off");
        }

        /// <summary>
        /// A year of 2001 is a time the logger never set (all bytes 0), shown empty as
        /// frmProgess_Bar treats it.
        /// </summary>
        static string Time(DateTime t)
        {
            return t.Year == 2001 ? "" : t.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>Seconds in the report's form, e.g. 60 gives 0d:0h:1m:0s.</summary>
        static string Span(double seconds)
        {
            return TimeSpan.FromSeconds(seconds).ToString(@"d\d\:h\h\:m\m\:s\s");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
