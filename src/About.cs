/*
 * Fills in the About dialog on load. The icon and product name follow frmMain.atm, and the title,
 * version line and button text come from frmMain.res_man with frmMain.cul.
 */
using System;
using System.Windows.Forms;

namespace IxreRen
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            // The name and icon follow frmMain's choice by atm.
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
                lblName.Text = "Logger Analyzer";
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
                lblName.Text = "Ixreren Analyzer";
            }
            // The picture shows the same icon as the window, so this must run after Icon is chosen
            // above.
            picIcon.Image = Icon.ToBitmap();
            Text = frmMain.res_man.GetString("about", frmMain.cul);
            lblVersion.Text = frmMain.res_man.GetString("version", frmMain.cul) + " " + typeof(About).Assembly.GetName().Version.ToString();
            btnOK.Text = frmMain.res_man.GetString("ok", frmMain.cul);
        }
    }
}
