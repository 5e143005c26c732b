/*
 * Reads and changes the logger's temperature and humidity factory offsets. On load it sets the
 * localized text, looks for the logger and reads the offsets into two spin boxes, closing itself
 * if either step fails. The Write button scans again and sends the values in the boxes. Both
 * handlers share the one Device instance below.
 */
using System;
using System.Windows.Forms;

namespace IxreRen
{
    public partial class FactoryOffset : Form
    {
        Device dev = new Device();

        public FactoryOffset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The offsets are whole tenths, one byte each on the logger. ReadFactoryOffset gives the
        /// raw bytes, so 251 is shown as -5.
        /// </summary>
        private void FactoryOffset_Load(object sender, EventArgs e)
        {
            if (frmMain.atm)
            {
                Icon = Properties.Resources.icon_atm;
            }
            else
            {
                Icon = Properties.Resources.ic_launcher_round;
            }
            Text = frmMain.res_man.GetString("factory_offset", frmMain.cul);
            lblTemp.Text = frmMain.res_man.GetString("temperature", frmMain.cul) + " (0.1)";
            lblHumid.Text = frmMain.res_man.GetString("humidity", frmMain.cul) + " (0.1)";
            btnWrite.Text = frmMain.res_man.GetString("write", frmMain.cul);
            // ReadFactoryOffset is called only after a successful scan, and its results land in
            // dev.factoryOffsetT and dev.factoryOffsetH.
            if (!dev.ScanDevice())
            {
                MessageBox.Show(frmMain.res_man.GetString("did_not_find_logger", frmMain.cul));
                // The return stops the offsets from being read once the form is closing.
                Close();
                return;
            }
            if (!dev.ReadFactoryOffset())
            {
                MessageBox.Show(frmMain.res_man.GetString("read_factory_offset_fail", frmMain.cul));
                Close();
                return;
            }
            // Both boxes span -128 to 127, the sbyte range, so every cast byte fits and setting
            // Value cannot go out of range.
            numTemp.Value = (sbyte)dev.factoryOffsetT;
            numHumid.Value = (sbyte)dev.factoryOffsetH;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (!dev.ScanDevice())
            {
                MessageBox.Show(frmMain.res_man.GetString("did_not_find_logger", frmMain.cul));
                return;
            }
            // Every click scans afresh. The boxes keep the values within -128 to 127, so each int
            // passed fits in one signed byte.
            if (!dev.WriteFactoryOffset((int)numTemp.Value, (int)numHumid.Value))
            {
                MessageBox.Show(frmMain.res_man.GetString("write_factory_offset_fail", frmMain.cul));
                return;
            }
            MessageBox.Show(frmMain.res_man.GetString("setting_successful", frmMain.cul));
        }
    }
}
