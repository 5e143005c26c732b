/*
 * Reads a connected logger through one Device, shows its setting on the form and writes the edited
 * values back. Loading runs a fixed chain: scan, check, a model-specific setting read, a time zone
 * read and a password read. Any failed step shows a localized message and closes the form before
 * the controls are filled. Write copies every control into the same Device object and rejects a
 * zero interval. It then writes the setting with the clock in the chosen zone, the time zone with
 * the description, and the password only when it changed. Stop and Clear each make one call on
 * that Device and report its result.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace IxreRen
{
    /// <summary>
    /// Reads the logger's settings, lets the user change them and writes them back with the
    /// device clock, time zone and password; also stops the logger or clears its setting.
    /// </summary>
    public partial class frmSetting : Form
    {
        /// <summary>
        /// The one Device for the form's whole life. Load fills its fields and the button handlers
        /// reuse them, so Write relies on productString, channels and password as read at load,
        /// with only the control values laid over them.
        /// </summary>
        Device dev = new Device();
        /// <summary>
        /// Both this and cul are taken from frmMain in Load and used for every caption and message,
        /// so they are null until Load has run.
        /// </summary>
        ResourceManager res_man;
        CultureInfo cul;

        public frmSetting()
        {
            InitializeComponent();
        }

        private void frmSetting_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
            }
            res_man = frmMain.res_man;
            cul = frmMain.cul;
            this.Text = res_man.GetString("setting", cul);
            lblDescription.Text = res_man.GetString("description", cul);
            lblUnit.Text = res_man.GetString("unit", cul);
            lblInterval.Text = res_man.GetString("interval", cul);
            lblDuration.Text = res_man.GetString("duration", cul);
            lblDelay.Text = res_man.GetString("start_delay_seconds", cul);
            grbTemp.Text = res_man.GetString("temperature", cul);
            grbHumid.Text = res_man.GetString("humidity", cul);
            ckbAlarmTemp.Text = ckbAlarmHumid.Text = res_man.GetString("alarm", cul);
            lblTempHigh.Text = lblHumidHigh.Text = res_man.GetString("high", cul);
            lblTempLow.Text = lblHumidLow.Text = res_man.GetString("low", cul);
            ckbStopKey.Text = res_man.GetString("stop_key", cul);
            ckbContinuous.Text = res_man.GetString("continuous_memory", cul);
            ckbAutoStart.Text = res_man.GetString("auto_start", cul);
            lblTimezone.Text = res_man.GetString("time_zone", cul);
            lblPassword.Text = res_man.GetString("password", cul);
            btnWrite.Text = res_man.GetString("write", cul);
            btnStop.Text = res_man.GetString("stop", cul);
            btnClear.Text = res_man.GetString("clear", cul);

            // Each read runs only after the one before it succeeded. The return after Close
            // matters, because Close does not end the method and Load would otherwise go on to
            // fill the controls from a device that was not read.
            if (!dev.ScanDevice())
            {
                MessageBox.Show(res_man.GetString("did_not_find_logger", cul));
                Close();
                return;
            }
            if (!dev.CheckDevice())
            {
                MessageBox.Show(res_man.GetString("check_dev_fail", cul));
                Close();
                return;
            }
            // Only a product string of exactly TH-1B takes readSettingTH1B; every other model goes
            // through readSetting1.
            if (dev.productString == "TH-1B")
            {
                if (!dev.readSettingTH1B())
                {
                    MessageBox.Show(res_man.GetString("read_setting_fail", cul));
                    Close();
                    return;
                }
            }
            else if (!dev.readSetting1())
            {
                MessageBox.Show(res_man.GetString("read_setting_fail", cul));
                Close();
                return;
            }
            // TH-1B keeps its description with the time zone, so this read fills it.
            if (!dev.ReadTimezone())
            {
                MessageBox.Show(res_man.GetString("read_timezone_fail", cul));
                Close();
                return;
            }
            if (!dev.readpass())
            {
                MessageBox.Show(res_man.GetString("read_password_fail", cul));
                Close();
                return;
            }

            // Assigning a NumericUpDown a Value outside its Minimum to Maximum range throws
            // ArgumentOutOfRangeException, so a read value beyond a control's range stops Load at
            // that assignment.
            txtDescription.Text = dev.description;
            // Only a unit of exactly F selects Fahrenheit; any other string shows Celsius, and
            // radC is set as the inverse so one of the two is always checked.
            radF.Checked = dev.channels[0].unit == "F";
            radC.Checked = !radF.Checked;
            nudIntervalHour.Value = dev.interval_hour;
            nudIntervalMin.Value = dev.interval_min;
            nudIntervalSec.Value = dev.interval_sec;
            nudDurationDay.Value = dev.durationDay;
            nudDurationHour.Value = dev.durationHour;
            nudDelay.Value = (decimal)dev.delay_time;
            ckbAlarmTemp.Checked = dev.channels[0].alarmSTT;
            nudTempHigh.Value = (decimal)dev.channels[0].alarmMax;
            nudTempLow.Value = (decimal)dev.channels[0].alarmMin;
            // channels holds humidity only for TH and HV models.
            grbHumid.Visible = dev.channels.Count > 1;
            if (dev.channels.Count > 1)
            {
                ckbAlarmHumid.Checked = dev.channels[1].alarmSTT;
                nudHumidHigh.Value = (decimal)dev.channels[1].alarmMax;
                nudHumidLow.Value = (decimal)dev.channels[1].alarmMin;
            }
            ckbStopKey.Checked = dev.stop_key;
            ckbContinuous.Checked = dev.continu_Memory;
            ckbAutoStart.Checked = dev.auto_start;

            // Items are added in the order GetSystemTimeZones returns them, so combo index j
            // matches tzCollection[j], which the matching loop below relies on. When no Id equals
            // dev.time_zoneId the loop selects nothing and SelectedIndex stays -1.
            ReadOnlyCollection<TimeZoneInfo> tzCollection = TimeZoneInfo.GetSystemTimeZones();
            for (int i = 0; i < tzCollection.Count; i++)
            {
                clsTimezone timeZone = new clsTimezone();
                timeZone.id = tzCollection[i].Id;
                timeZone.name = tzCollection[i].DisplayName;
                cbbTimezone.Items.Add(timeZone);
            }
            cbbTimezone.DisplayMember = "name";
            cbbTimezone.ValueMember = "id";
            for (int j = 0; j < tzCollection.Count; j++)
            {
                if (tzCollection[j].Id == dev.time_zoneId)
                {
                    cbbTimezone.SelectedIndex = j;
                    break;
                }
            }

            // readpass keeps the four bytes as read, so a shorter password ends in zero bytes.
            txtPassword.Text = (dev.password ?? "").TrimEnd('\0');
        }

        /// <summary>
        /// Copies every control into dev, then writes in a fixed order: setting, then time zone
        /// with description, then password. The first failure shows its message and returns, so
        /// later writes are not tried and what was already written stays on the logger. The success
        /// message appears only after all of them pass.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Reading a logger divides by the interval, so it may not be zero.
            if (nudIntervalHour.Value == 0 && nudIntervalMin.Value == 0 && nudIntervalSec.Value == 0)
            {
                MessageBox.Show(res_man.GetString("interval_zero", cul));
                return;
            }
            dev.description = txtDescription.Text;
            dev.channels[0].unit = radF.Checked ? "F" : "C";
            dev.channels[0].alarmSTT = ckbAlarmTemp.Checked;
            dev.channels[0].alarmMax = (double)nudTempHigh.Value;
            dev.channels[0].alarmMin = (double)nudTempLow.Value;
            // Humidity values are copied only when the logger reported a second channel, the same
            // test that decided whether grbHumid was shown.
            if (dev.channels.Count > 1)
            {
                dev.channels[1].alarmSTT = ckbAlarmHumid.Checked;
                dev.channels[1].alarmMax = (double)nudHumidHigh.Value;
                dev.channels[1].alarmMin = (double)nudHumidLow.Value;
            }
            dev.interval_hour = (int)nudIntervalHour.Value;
            dev.interval_min = (int)nudIntervalMin.Value;
            dev.interval_sec = (int)nudIntervalSec.Value;
            dev.durationDay = (int)nudDurationDay.Value;
            dev.durationHour = (int)nudDurationHour.Value;
            dev.delay_time = (double)nudDelay.Value;
            dev.stop_key = ckbStopKey.Checked;
            dev.continu_Memory = ckbContinuous.Checked;
            dev.auto_start = ckbAutoStart.Checked;

            // A zone id the system list does not hold leaves no selection; the local zone is used
            // then, as ReadTimezone does.
            clsTimezone zone = cbbTimezone.SelectedItem as clsTimezone;
            string zoneId = zone != null ? zone.id : TimeZoneInfo.Local.Id;
            // The clock sent is the current time in the chosen zone. With the PC at UTC+1 showing
            // 10:00 and a UTC+9 zone selected, WriteSetting gets 18:00.
            DateTime clock = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.Now, zoneId);
            if (!dev.WriteSetting(clock))
            {
                MessageBox.Show(res_man.GetString("write_setting_fail", cul));
                return;
            }
            if (!dev.WriteTimezone(zoneId, txtDescription.Text))
            {
                MessageBox.Show(res_man.GetString("write_timezone_fail", cul));
                return;
            }
            // The box is compared with the stored password after trailing zero bytes are trimmed,
            // so an unchanged password writes nothing. After a change dev.password is updated, so
            // a second Write compares against the new value.
            if (txtPassword.Text != (dev.password ?? "").TrimEnd('\0'))
            {
                // A TE-03 has no reset command: its password is cleared by writing an empty one.
                if (txtPassword.Text == "" && dev.productString != "TE-03")
                {
                    // resetPassword uses the handle as it stands and shows its own messages.
                    if (!dev.openDevice())
                    {
                        MessageBox.Show(res_man.GetString("fail_to_connect", cul));
                        return;
                    }
                    dev.resetPassword();
                    dev.close();
                    // With the password set to null, the next comparison treats the stored
                    // password as an empty string.
                    dev.password = null;
                }
                else
                {
                    // This branch also takes an empty password for a TE-03, so WritePassword then
                    // gets an empty string.
                    if (!dev.WritePassword(txtPassword.Text))
                    {
                        MessageBox.Show(res_man.GetString("write_password_fail", cul));
                        return;
                    }
                    dev.password = txtPassword.Text;
                }
            }
            MessageBox.Show(res_man.GetString("setting_successful", cul));
        }

        /// <summary>
        /// Makes one call on the device found at load and picks the message by its result.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (dev.stopLogging())
            {
                MessageBox.Show(res_man.GetString("stop_logging_success", cul));
            }
            else
            {
                MessageBox.Show(res_man.GetString("stop_logging_fail", cul));
            }
        }

        /// <summary>
        /// Follows the same pattern as btnStop_Click, using removeSetting.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (dev.removeSetting())
            {
                MessageBox.Show(res_man.GetString("clear_setting_success", cul));
            }
            else
            {
                MessageBox.Show(res_man.GetString("clear_setting_fail", cul));
            }
        }
    }
}
