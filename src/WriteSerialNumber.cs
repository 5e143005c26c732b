/*
 * Writes a new serial number to the logger. Load picks the icon from frmMain.atm and sets the
 * localized text. The Write button scans for the logger and, if one is found, passes the text box
 * content to this form's Device. A message box reports each result.
 */
using System;
using System.Windows.Forms;

namespace IxreRen
{
    public partial class WriteSerialNumber : Form
    {
        Device dev = new Device();

        public WriteSerialNumber()
        {
            InitializeComponent();
        }

        private void WriteSerialNumber_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
            }
            Text = frmMain.res_man.GetString("write_serial_number", frmMain.cul);
            lblSerial.Text = frmMain.res_man.GetString("new_serial_number", frmMain.cul);
            btnWrite.Text = frmMain.res_man.GetString("write", frmMain.cul);
        }

        /// <summary>
        /// The text box holds at most the 10 characters the logger keeps.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Nothing is written unless a logger is found. Each click scans again, so a logger
            // plugged in after the form opened is picked up.
            if (!dev.ScanDevice())
            {
                MessageBox.Show(frmMain.res_man.GetString("did_not_find_logger", frmMain.cul));
                return;
            }
            if (!dev.WriteSerial(txtSerial.Text))
            {
                MessageBox.Show(frmMain.res_man.GetString("write_serial_fail", frmMain.cul));
                return;
            }
            MessageBox.Show(frmMain.res_man.GetString("setting_successful", frmMain.cul));
        }
    }
}
