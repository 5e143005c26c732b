using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxreRen.Tests
{
    public class ReadLoggerTests : IDisposable
    {
        frmMain main;
        frmProgess_Bar progress;

        public ReadLoggerTests() { Ui.Reset(); }

        public void Dispose()
        {
            Ui.Run(() => { if (main != null) main.Close(); });
            Ui.Reset();
            TestLogger.Unplug();
        }

        static void Log(string s) { File.AppendAllText("/tmp/x/log.txt", DateTime.Now.ToString("HH:mm:ss.fff ") + s + "\n"); }

        static object Field(object o, Type t, string name)
        {
            return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        Device Read(string savePath)
        {
            Ui.Answer = f =>
            {
                Log("modal: " + f.GetType().FullName + " " + f.Text);
                if (f is frmProgess_Bar) { progress = (frmProgess_Bar)f; return; }
                if (progress == null) { f.Close(); return; }
                var dlg = (FileDialog)Field(progress, typeof(frmProgess_Bar), "saveFileDialog1");
                if (savePath == null) { f.Close(); return; }
                ((ComboBox)Field(dlg, typeof(FileDialog), "fileNameComboBox")).Text = savePath;
                ((Button)Field(dlg, typeof(FileDialog), "openSaveButton")).PerformClick();
            };
            Ui.Run(() =>
            {
                Properties.Settings.Default.language = "English";
                main = new frmMain();
                main.Show();
                var menu = (MenuStrip)main.Controls.Find("menuStrip1", true)[0];
                var logger = (ToolStripMenuItem)menu.Items["loggerToolStripMenuItem"];
                Log("click");
                logger.DropDownItems["readLoggerToolStripMenuItem"].PerformClick();
                Log("clicked");
            });
            return progress == null ? null : (Device)Field(progress, typeof(frmProgess_Bar), "dev");
        }

        [Fact]
        public void Explore()
        {
            TestLogger.Plug("th01.logger");
            string path = "/tmp/x/t1.ixreren";
            File.Delete(path);
            var dev = Read(path);
            Log("msgs: " + string.Join("|", Ui.Messages));
            Log("count " + dev.channels[0].data.Count + " " + dev.channels[1].data.Count + " marks " + string.Join(",", dev.channels[0].markdown) + " start " + dev.startRecord + " file " + dev.fileName + " exists " + File.Exists(path));
            Log("children " + string.Join(",", main.MdiChildren.Select(c => c.GetType().Name)));
        }
    }
}
