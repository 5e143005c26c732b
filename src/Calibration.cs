/*
 * Lets the user work out temperature and humidity calibration offsets for a logger and write them
 * through a Device instance. On load it picks a resource culture, translates every caption, and
 * checks that a device is found, can be opened and is not recording. It then shows the device's
 * current readings and stored offsets. Typing a reference value sets offsetTemp or offsetHumid to
 * the reference minus the actual reading, rounded to one decimal, and the unit radio buttons
 * convert the temperature boxes and work out the offset again. Write checks the references and the
 * ±12.7 range before calling writeOffset, and Reset writes zero for both offsets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
namespace IxreRen
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Offsets waiting to be written, in the unit shown on screen. The TextChanged handlers and
        /// the unit switch set them, unchecking a section sets them to 0, and btnWrite_Click reads
        /// them.
        /// </summary>
        double offsetTemp = 0;
        double offsetHumid = 0;
        /// <summary>
        /// One Device serves the whole form: frmCalibration_Load reads from it, and Write and Reset
        /// reuse it.
        /// </summary>
        Device dev = new Device();
        /// <summary>
        /// Used only by radF_CheckedChanged, as the out target of TryParse and as a scratch value.
        /// </summary>
        double refTemp = 0;
        ResourceManager res_man;   // declare Resource manager to access to specific culture
        /// <summary>
        /// res_man and cul stay null until frmCalibration_Load runs, and every caption and message
        /// lookup in the handlers depends on them.
        /// </summary>
        CultureInfo cul;
        public Calibration()
        {
            InitializeComponent();
        }

        private void frmCalibration_Load(object sender, EventArgs e)
        {
            // Every branch loads the same resource base name and only the culture differs; any
            // language not listed falls back to en-US.
            switch (mFunction.language)
            {
                case "Spanish":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(IxreRen.frmMain).Assembly);

                    //create culture  
                    cul = CultureInfo.CreateSpecificCulture("es-ES");
                    break;

                case "Korean":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(IxreRen.frmMain).Assembly);

                    //create culture  
                    cul = CultureInfo.CreateSpecificCulture("ko-KR");
                    break;
                case "Japanese":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(IxreRen.frmMain).Assembly);

                    //create culture  
                    cul = CultureInfo.CreateSpecificCulture("ja-JP");
                    break;
                case "French":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(IxreRen.frmMain).Assembly);

                    //create culture  
                    cul = CultureInfo.CreateSpecificCulture("fr-FR");
                    break;
                case "English":
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(IxreRen.frmMain).Assembly);

                    //create culture  
                    cul = CultureInfo.CreateSpecificCulture("en-US");
                    break;
                default:
                    res_man = new ResourceManager("IxreRen.Languages.MyRes", typeof(IxreRen.frmMain).Assembly);

                    //create culture  
                    cul = CultureInfo.CreateSpecificCulture("en-US");
                    break;
            }
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
            }
            this.Text = res_man.GetString("calibration", cul);
            grbTemp.Text = res_man.GetString("temperature", cul);
            grbHumid.Text = res_man.GetString("humidity", cul);
            ckbCalibTemp.Text = res_man.GetString("calibration_temp", cul);
            ckbCalibHumid.Text = res_man.GetString("calibration_humid", cul);
            lblreftemp.Text = lblrefhum.Text = res_man.GetString("reference", cul);
            lblactemp.Text = res_man.GetString("actual_temp", cul);
            lblachum.Text = res_man.GetString("actual_humid", cul);
            lbloftemp.Text = lblofhum.Text = res_man.GetString("offset", cul);
            btnReset.Text = res_man.GetString("reset", cul);
            btnWrite.Text = res_man.GetString("write", cul);
            // Each failure closes the form from inside Load and returns at once, so no later step
            // runs against a device that was not found, could not be opened or is still recording.
            if (!dev.ScanDevice())
            {
                MessageBox.Show(res_man.GetString("did_not_find_logger", cul));
                Close();
                return;
            }
            else
            {
                // The device is opened only to prove the connection and is closed straight away;
                // the reads below run after this close.
                if (!dev.openDevice())
                {
                    MessageBox.Show(res_man.GetString("connect_device_fail", cul));
                    Close();
                    return;
                }
                else
                {
                    dev.close();
                }

                dev.ReadCalibration();
                dev.readOffset();
                dev.CheckDevice();
                dev.checkStt();
                if (dev.devStt == Device.running)
                {
                    MessageBox.Show(res_man.GetString("stop_recording_first", cul));
                    Close();
                    return;
                }
                else
                {
                    //Temp
                    
                    txtActualtemp.Text = dev.actualTemp.ToString(CultureInfo.InvariantCulture);
                    // While the label shows the stored value, the caption reads "current offset".
                    // It goes back to "offset" once a new offset is worked out.
                    lbloftemp.Text = res_man.GetString("current_offset", cul);
                    // Stored offsets are in tenths: an offsetT of 15 shows as 1.5.
                    lblOffsettemp.Text = (dev.offsetT / 10.0).ToString();
                    //Humid
                    if (dev.checkdevice == "TH" || dev.checkdevice == "HV")
                    {
                        // Reached only for "TH" and "HV" devices, which get the humidity panel
                        // next to the temperature one.
                        grbHumid.Visible = true;
                        txtactualhum.Text = dev.actualHumid.ToString();
                        lblofhum.Text = res_man.GetString("current_offset", cul);
                        lbloffsethum.Text = (dev.offsetH / 10.0).ToString();
                    }
                    else
                    {
                        // Any other device keeps the humidity group hidden, and the form shrinks
                        // so only the temperature side (x below 456) fits.
                        this.Width = 368;
                        this.Height = 327;
                    }

                }
            }
        }

        /// <summary>
        /// Hiding the temperature inputs also sets offsetTemp to 0. Checking the box again brings
        /// back the view but not the offset, which stays 0 until the reference is edited.
        /// </summary>
        private void ckbCalibTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbCalibTemp.Checked)
            {
                lblactemp.Visible = true;
                lblOffsettemp.Visible = true;
                lbloftemp.Visible = true;
                lblreftemp.Visible = true;
                txtActualtemp.Visible = true;
                txtValuetemp.Visible = true;
            }
            else
            {
                lblactemp.Visible = false;
                lblOffsettemp.Visible = false;
                lbloftemp.Visible = false;
                lblreftemp.Visible = false;
                txtActualtemp.Visible = false;
                txtValuetemp.Visible = false;
                offsetTemp = 0;
            }
        }

       

        private void txtValuetemp_TextChanged(object sender, EventArgs e)
        {
            // An empty box sets the offset to 0 without parsing. A reference of 0 (the ice point) is
            // parsed like any other.
            if (txtValuetemp.Text == "")
            {
                offsetTemp = 0;
            }
            else
            {
                try
                {
                    // Setting Text here raises TextChanged again. The nested call finds no comma
                    // and works out the offset, then this call goes on and works out the same
                    // value.
                    if (txtValuetemp.Text.Contains(","))
                    {
                        txtValuetemp.Text = txtValuetemp.Text.Replace(",",".");
                    }
                    if(txtActualtemp.Text.Contains(","))
                    {
                        txtActualtemp.Text = txtActualtemp.Text.Replace(",", ".");
                    }
                    // Example: reference 25.0 and actual 24.83 give 0.17, rounded to 0.2. A
                    // partial entry such as "-" or "." throws in Parse, and the catch leaves
                    // offsetTemp and the label as they were.
                    offsetTemp = Math.Round(Double.Parse(txtValuetemp.Text, NumberStyles.Any, CultureInfo.InvariantCulture) - Double.Parse(txtActualtemp.Text, NumberStyles.Any, CultureInfo.InvariantCulture), 1);
                    lblOffsettemp.Text = offsetTemp.ToString();
                    lbloftemp.Text = res_man.GetString("offset", cul);
                }
                catch (Exception) { }
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            
            if (ckbCalibTemp.Checked)
            {
                // A reference that is not a number, such as a lone "-", is refused like an empty one:
                // the offset kept from the last number typed would not match it.
                if (!Double.TryParse(txtValuetemp.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out _))
                {
                    MessageBox.Show(res_man.GetString("input_reference_value_to_calibrate", cul));
                    return;
                }
            }

            // A humidity reference is required only when the device type contains "H" and its
            // checkbox is ticked.
            if (dev.checkdevice.Contains("H"))
            {
                if (ckbCalibHumid.Checked)
                {
                    if (!Double.TryParse(txtvaluehum.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out _))
                    {
                        MessageBox.Show(res_man.GetString("input_reference_value_to_calibrate", cul));
                        return;
                    }
                }
            }
            // With both sections unchecked, nothing is written and no message is shown.
            if(!ckbCalibTemp.Checked&& !ckbCalibHumid.Checked)
            {
                return;
            }

            // Setting the offset to 0 here as well as in the checkbox handlers means an unchecked
            // section is always sent as 0.
            if (!ckbCalibTemp.Checked)
            {
                offsetTemp = 0;
            }
            if (!ckbCalibHumid.Checked)
            {
                offsetHumid = 0;
            }
            // Both limits are inclusive: 12.7 and -12.7 pass, while 12.8 is refused. The
            // temperature check runs first, so a click shows at most one range message.
            if (offsetTemp > 12.7 || offsetTemp < -12.7)
            {
                MessageBox.Show(res_man.GetString("the_offset_temp_should_be_between", cul));

                return;
            }
            else
            {
                if (offsetHumid > 12.7 || offsetHumid < -12.7)
                {
                    MessageBox.Show(res_man.GetString("the_offset_humid_should_be_between", cul));
                    return;
                }
            }
            // Both offsets go out in one call. A false result leaves every box and label as it is,
            // so the user can try again.
            if (!dev.writeOffset(offsetTemp, offsetHumid))
            {
                MessageBox.Show(res_man.GetString("setting_calib_fail", cul));
                return;

            }
            MessageBox.Show(res_man.GetString("setting_successful", cul));
        }

        /// <summary>
        /// Works the same way as the temperature checkbox, for the humidity inputs and offsetHumid.
        /// </summary>
        private void ckbCalibHumid_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbCalibHumid.Checked)
            {
                lblachum.Visible = true;
                lbloffsethum.Visible = true;
                lblofhum.Visible = true;
                lblrefhum.Visible = true;
                txtactualhum.Visible = true;
                txtvaluehum.Visible = true;
            }
            else
            {
                lblachum.Visible = false;
                lbloffsethum.Visible = false;
                lblofhum.Visible = false;
                lblrefhum.Visible = false;
                txtactualhum.Visible = false;
                txtvaluehum.Visible = false;
                offsetHumid = 0;
            }
        }

        private void txtvaluehum_TextChanged(object sender, EventArgs e)
        {
            if (txtvaluehum.Text == "")
            {
                offsetHumid = 0;
            }
            else
            {
                try
                {
                    if (txtvaluehum.Text.Contains(","))
                    {
                        txtvaluehum.Text = txtvaluehum.Text.Replace(",", ".");
                    }
                    // The humidity reading was written with the current culture at load, so it may
                    // use a comma as decimal separator. The comma is turned into a dot before the
                    // invariant parse.
                    if (txtactualhum.Text.Contains(","))
                    {
                        txtactualhum.Text = txtactualhum.Text.Replace(",", ".");
                    }
                    // Example: reference 55 and actual 52.36 give 2.64, rounded to 2.6.
                    offsetHumid = Math.Round(Double.Parse(txtvaluehum.Text, NumberStyles.Any, CultureInfo.InvariantCulture) - Double.Parse(txtactualhum.Text, NumberStyles.Any, CultureInfo.InvariantCulture), 1);
                    lbloffsethum.Text = offsetHumid.ToString();
                    lblofhum.Text = res_man.GetString("offset", cul);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Only radF is wired to this handler, but CheckedChanged also fires when radF is cleared,
        /// so selecting °C lands in the radC branch.
        /// </summary>
        private void radF_CheckedChanged(object sender, EventArgs e)
        {
            // An empty box, or one that is not yet a number ("-", "."), keeps its text and the offset;
            // only the actual reading is converted.
            bool hasRef = false;
            if (radF.Checked)
            {
                if (txtValuetemp.Text != "")
                {
                    if (txtValuetemp.Text.Contains(","))
                    {
                        txtValuetemp.Text = txtValuetemp.Text.Replace(",", ".");
                    }
                    hasRef = Double.TryParse(txtValuetemp.Text.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out refTemp);
                }
                if (hasRef)
                {
                    // Setting txtValuetemp.Text raises TextChanged while txtActualtemp still holds
                    // the reading in the old unit. The offset that handler gets is therefore
                    // replaced below, once the reading has been converted.
                    refTemp = Math.Round(mFunction.ExchangeC2F(refTemp), 1);
                    txtValuetemp.Text = refTemp.ToString(CultureInfo.InvariantCulture);
                }
                txtActualtemp.Text = Math.Round(mFunction.ExchangeC2F(dev.actualTemp), 1).ToString(CultureInfo.InvariantCulture);
                if (hasRef)
                {
                    // The offset subtracts the unrounded converted reading, not the one-decimal
                    // text put in txtActualtemp, and then rounds the difference to one decimal.
                    offsetTemp = Math.Round(refTemp - mFunction.ExchangeC2F(dev.actualTemp), 1);
                    lblOffsettemp.Text = offsetTemp.ToString();
                }
            }
            else
                if (radC.Checked)
            {
                if (txtValuetemp.Text != "")
                {
                    if (txtValuetemp.Text.Contains(","))
                    {
                        txtValuetemp.Text = txtValuetemp.Text.Replace(",", ".");
                    }
                    hasRef = Double.TryParse(txtValuetemp.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out refTemp);
                }
                if (hasRef)
                {
                    refTemp = Math.Round(mFunction.ExchangeF2C(refTemp), 1);
                    txtValuetemp.Text = refTemp.ToString(CultureInfo.InvariantCulture);
                }
                // Switching back shows dev.actualTemp itself instead of converting the °F text, so
                // toggling never piles up rounding in the actual reading.
                txtActualtemp.Text = dev.actualTemp.ToString(CultureInfo.InvariantCulture);
                if (hasRef)
                {
                    offsetTemp = Math.Round(refTemp - dev.actualTemp, 1);
                    lblOffsettemp.Text = offsetTemp.ToString();
                }
            }
            // The caption goes back to "offset" on every unit change, even when no reference could
            // be parsed.
            lbloftemp.Text = res_man.GetString("offset", cul);
        }

        /// <summary>
        /// Digits and control keys such as Backspace pass. One '.' is allowed while the text has
        /// none, and '-' only while the box is empty; any other key is swallowed. The early returns
        /// leave Handled false, which lets the key through.
        /// </summary>
        private void txtValuetemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
                if ((e.KeyChar == '.') && (txtValuetemp.Text.IndexOf('.') == -1))
            {
                return;
            }
            else
                if (e.KeyChar == '-' && txtValuetemp.Text == "")
            {
                return;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zero is written for both offsets whatever the checkboxes say. Clearing the reference
        /// boxes below raises their TextChanged handlers, which set offsetTemp and offsetHumid back
        /// to 0.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if(!dev.writeOffset(0.0,0.0))
            {
                MessageBox.Show(res_man.GetString("reset_fail", cul));

                return;
            }
            MessageBox.Show(res_man.GetString("reset_success", cul));
            txtValuetemp.Text = "";
            txtValuetemp.Focus();
            txtvaluehum.Text = "";
            lblOffsettemp.Text = "0";
            lbloffsethum.Text = "0";
            
        }

        private void frmCalibration_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        /// <summary>
        /// Applies the same key filter as txtValuetemp_KeyPress to the humidity reference.
        /// </summary>
        private void txtvaluehum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
                if ((e.KeyChar == '.') && (txtvaluehum.Text.IndexOf('.') == -1))
            {
                return;
            }
            else
                if (e.KeyChar == '-' && txtvaluehum.Text == "")
            {
                return;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
