using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    [Collection("MainWindow")]
    public class HelpMenuTests
    {
        private readonly MainWindow window;

        public HelpMenuTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void TheVersionCheckAsksTheServer()
        {
            // a newer version: the notice with the download page, whose link opens through the system's opener (none here)
            using (new MakerServer("300,http://127.0.0.1/jukedox/download"))
            {
                Task check = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "最新版の有無をチェックVToolStripMenuItem_Click"));
                string url = ModalDialogs.Answer(window, x => x is LatestVersionForm, DialogResult.Cancel, x =>
                {
                    ModalDialogs.Call(x, "linkLabelUrl_LinkClicked");
                    return x.Controls.Find("linkLabelUrl", true)[0].Text;
                });
                check.Wait(10000);
                Assert.Equal("http://127.0.0.1/jukedox/download", url);
            }
            // the same version: "this is the latest"; no server: the program's error message
            using (new MakerServer(Defines.Application.Version + ",http://127.0.0.1/jukedox/download"))
                Assert.Equal("確認", CheckForMessage());
            using (new MakerServer(null))
                Assert.Equal("エラー", CheckForMessage());
        }

        private string CheckForMessage()
        {
            Task check = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "最新版の有無をチェックVToolStripMenuItem_Click"));
            string caption = ModalDialogs.Answer(window, ModalDialogs.IsMessageBox, DialogResult.OK);
            check.Wait(10000);
            return caption;
        }

        [Fact]
        public void TheManualTheHomePageAndTheViewerStartWhereTheirProgramsAreMissing()
        {
            // the manual (F1, menu) and the home page go to the system's opener, none here: nothing happens
            window.Call("MainForm_KeyDown", window.Form, new KeyEventArgs(Keys.F1));
            window.Call("ヘルプHToolStripMenuItem1_Click", null, EventArgs.Empty);
            window.Call("jukeDoXのホームページJToolStripMenuItem_Click", null, EventArgs.Empty);
            // Foxit Reader is not installed: its message
            Task viewer = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "foxitを起動FToolStripMenuItem_Click"));
            Assert.Equal("エラー", ModalDialogs.Answer(window, ModalDialogs.IsMessageBox, DialogResult.OK));
            viewer.Wait(10000);
        }

        [Fact]
        public void TheAboutBoxShowsTheVersion()
        {
            Task about = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "バージョン情報AToolStripMenuItem_Click"));
            string version = ModalDialogs.Answer(window, x => x is AboutBox1, DialogResult.Cancel, x => x.Controls.Find("labelVersion", true)[0].Text);
            about.Wait(10000);
            Assert.Equal("バージョン " + typeof(MainForm).Assembly.GetName().Version, version);
        }
    }
}
