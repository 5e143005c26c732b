using System;
using System.Windows.Forms;

namespace IxreRen
{
    /// <summary>
    /// Asks for the password of a logger that has one. Only the right password sets
    /// mFunction.checkPass; the caller opens its form from FormClosed when it is true.
    /// </summary>
    public partial class Security : Form
    {
        string password;
        string serial_number;
        public Security(string password, string serial_number)
        {
            InitializeComponent();
            // readpass gives four bytes, so a shorter password comes padded with zero bytes.
            this.password = password.TrimEnd('\0');
            this.serial_number = serial_number;
        }

        private void Security_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
            }
            this.Text = frmMain.res_man.GetString("security", frmMain.cul);
            lblSerial.Text = frmMain.res_man.GetString("serial_number", frmMain.cul) + ": " + serial_number;
            lblPassword.Text = frmMain.res_man.GetString("password", frmMain.cul);
            btnCancel.Text = frmMain.res_man.GetString("cancel", frmMain.cul);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == password)
            {
                mFunction.checkPass = true;
                Close();
            }
            else
            {
                MessageBox.Show(frmMain.res_man.GetString("wrong_password", frmMain.cul));
                txtPassword.Clear();
                txtPassword.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
