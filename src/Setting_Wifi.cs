/*
 * Sends a Wi-Fi network name and password to the logger. Load picks the icon from frmMain.atm and
 * sets all text from frmMain's resources. The Write button checks the name, scans for the logger,
 * then writes both strings through this form's Device. Each outcome is reported in a message box.
 */
using System;
using System.Windows.Forms;

namespace IxreRen
{
    public partial class Setting_Wifi : Form
    {
        Device dev = new Device();

        public Setting_Wifi()
        {
            InitializeComponent();
        }

        private void Setting_Wifi_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
            }
            Text = frmMain.res_man.GetString("wifi_setting", frmMain.cul);
            lblName.Text = frmMain.res_man.GetString("wifi_name", frmMain.cul);
            lblPassword.Text = frmMain.res_man.GetString("wifi_password", frmMain.cul);
            btnWrite.Text = frmMain.res_man.GetString("write", frmMain.cul);
        }

        /// <summary>
        /// An empty network name is refused before the logger is looked for. Only a TH-1W takes
        /// the setting; any other model answers with a failure.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Only the name is checked, so an empty password is passed on as it is. The text boxes
            // cap the name at 31 characters and the password at 29.
            if (txtName.Text.Length < 1)
            {
                MessageBox.Show(frmMain.res_man.GetString("enter_wifi_name", frmMain.cul));
                return;
            }
            if (!dev.ScanDevice())
            {
                MessageBox.Show(frmMain.res_man.GetString("did_not_find_logger", frmMain.cul));
                return;
            }
            // The write runs only after a successful scan, on the same dev.
            if (!dev.WriteWifi(txtName.Text, txtPassword.Text))
            {
                MessageBox.Show(frmMain.res_man.GetString("wifi_setting_fail", frmMain.cul));
                return;
            }
            MessageBox.Show(frmMain.res_man.GetString("setting_successful", frmMain.cul));
        }
    }
}
