/*
 * Checks that the main window opens with an English menu and title when the saved language is
 * English. It then checks that the French entry under Help > Languages relabels the menu items
 * already built, ticks itself and stores "French" in the settings. The language setting is global
 * and persisted, so the test restores and saves it afterwards.
 */
using System.Windows.Forms;
using Xunit;

namespace IxreRen.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensInEnglishAndSwitchesToFrench()
        {
            string saved = Properties.Settings.Default.language;
            try
            {
                // Set before frmMain is built. The finally block restores and saves it even when
                // an assertion fails.
                Properties.Settings.Default.language = "English";
                Ui.Run(() =>
                {
                    var main = new frmMain();
                    main.Show();
                    var menu = (MenuStrip)main.Controls.Find("menuStrip1", true)[0];
                    var file = (ToolStripMenuItem)menu.Items["fileToolStripMenuItem"];
                    var help = (ToolStripMenuItem)menu.Items["helpToolStripMenuItem"];
                    Assert.Equal("File", file.Text);
                    Assert.Equal("Ixreren Analyzer", main.Text);
                    Assert.NotNull(main.BackgroundImage);

                    var languages = (ToolStripMenuItem)help.DropDownItems["languagesToolStripMenuItem"];
                    languages.DropDownItems["FrenchToolStripMenuItem"].PerformClick();
                    // The same file item now reads Fichier, so switching language relabels the
                    // existing items rather than rebuilding the menu.
                    Assert.Equal("Fichier", file.Text);
                    Assert.Equal("Ouvrir", ((ToolStripMenuItem)file.DropDownItems["openToolStripMenuItem"]).Text);
                    Assert.True(((ToolStripMenuItem)languages.DropDownItems["FrenchToolStripMenuItem"]).Checked);
                    Assert.Equal("French", Properties.Settings.Default.language);
                    main.Close();
                });
            }
            finally
            {
                Properties.Settings.Default.language = saved;
                Properties.Settings.Default.Save();
            }
        }
    }
}
