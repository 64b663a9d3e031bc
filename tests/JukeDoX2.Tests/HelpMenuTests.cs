/*
 * Tests the help menu on the running main window shared through the "MainWindow" collection
 * fixture. Most tests start a handler through ModalDialogs.Start, because the handler opens a
 * modal dialog. ModalDialogs.Answer then picks that dialog by a predicate and closes it with the
 * given result. The test waits up to ten seconds for the handler to finish. The version check is
 * run against MakerServer replies: a newer version, the same version, a reply without a comma, and
 * no reply at all.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// Joining the "MainWindow" collection gives this class the same MainWindow instance as
    /// ReadingTests. xUnit does not run tests of one collection in parallel, so the tests never
    /// drive the window at the same time.
    /// </summary>
    [Collection("MainWindow")]
    public class HelpMenuTests
    {
        private readonly MainWindow window;

        /// <summary>
        /// xUnit passes in the collection fixture, which is created once with the window already
        /// shown.
        /// </summary>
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
                // The handler is started as a task so that this thread stays free to answer the
                // dialog it opens.
                Task check = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "最新版の有無をチェックVToolStripMenuItem_Click"));
                string url = ModalDialogs.Answer(window, x => x is LatestVersionForm, DialogResult.Cancel, x =>
                {
                    // The link handler runs before the dialog is closed with Cancel, and the link
                    // text is read afterwards.
                    ModalDialogs.Call(x, "linkLabelUrl_LinkClicked");
                    return x.Controls.Find("linkLabelUrl", true)[0].Text;
                });
                // Wait's result is not checked, so a handler still running after ten seconds does
                // not fail the test here.
                check.Wait(10000);
                Assert.Equal("http://127.0.0.1/jukedox/download", url);
            }
            // the same version, or a reply without a comma (an error page): "this is the latest"; no server: the program's error message
            using (new MakerServer(Defines.Application.Version + ",http://127.0.0.1/jukedox/download"))
                Assert.Equal("確認", CheckForMessage());
            using (new MakerServer("Service Unavailable"))
                Assert.Equal("確認", CheckForMessage());
            using (new MakerServer(null))
                Assert.Equal("エラー", CheckForMessage());
        }

        /// <summary>
        /// Runs the version check and returns the caption of the message box it shows, closing the
        /// box with OK.
        /// </summary>
        private string CheckForMessage()
        {
            Task check = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "最新版の有無をチェックVToolStripMenuItem_Click"));
            string caption = ModalDialogs.Answer(window, ModalDialogs.IsMessageBox, DialogResult.OK);
            check.Wait(10000);
            return caption;
        }

        [Fact]
        public void TheManualThatF1OpensIsBesideTheProgramAndReadsInIt()
        {
            // F1 and ヘルプ(H) hand it to the system's opener (none here); the program itself reads it too
            new DocumentTests(window).Open(Path.Combine(Application.StartupPath, "JukeDoX2オンラインマニュアル.docx"), "JukeDoX2オンラインマニュアル.docx", "JukeDoX2 Standard は");
            // The tree is written as a node followed by its children in parentheses, so the manual
            // has one top heading with four subheadings.
            Assert.Equal("JukeDoX2 Standard オンラインマニュアル(ファイル(F) 設定(S) 操作(C) ヘルプ(H))", window.Run(f => DocumentTests.Tree(f.treeViewParagraph.Nodes)));
        }

        [Fact]
        public void TheViewerReportsThatFoxitIsMissing()
        {
            // There is no viewer to launch, so the menu item shows a message box with the "エラー"
            // caption.
            Task viewer = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "foxitを起動FToolStripMenuItem_Click"));
            Assert.Equal("エラー", ModalDialogs.Answer(window, ModalDialogs.IsMessageBox, DialogResult.OK));
            viewer.Wait(10000);
        }

        [Fact]
        public void AltShowsTheMenuBarWhoseHelpMenuOpensTheAboutBox()
        {
            // These fields are private, so they are read through reflection on the UI thread.
            MenuStrip menu = window.Field<MenuStrip>("AltMenu");
            ToolStripMenuItem help = window.Field<ToolStripMenuItem>("ヘルプHToolStripMenuItem");
            ToolStripMenuItem about = window.Field<ToolStripMenuItem>("バージョン情報AToolStripMenuItem");
            // Alt is passed straight to the key handler, and the same key sent at the end hides
            // the bar again.
            window.Call("MainForm_KeyDown", window.Form, new KeyEventArgs(Keys.Menu | Keys.Alt));
            // Every item having Main placement means none of them was moved into the overflow.
            Assert.True(window.Run(f => menu.Visible && menu.Items.Cast<ToolStripItem>().All(i => i.Placement == ToolStripItemPlacement.Main)));
            window.Run(f => help.ShowDropDown());
            Assert.True(window.Run(f => help.DropDown.Visible));

            Task shown = ModalDialogs.Start(window, f => about.PerformClick());
            string text = ModalDialogs.Answer(window, x => x is AboutBox1, DialogResult.Cancel,
                x => string.Join(" / ", new[] { "labelTitle", "labelVersion", "labelCompanyName" }.Select(n => x.Controls.Find(n, true)[0].Text)));
            shown.Wait(10000);
            Assert.Equal("JukeDoX2 Standard / バージョン 2.0.0.0 / Cydevex", text);

            window.Call("MainForm_KeyDown", window.Form, new KeyEventArgs(Keys.Menu | Keys.Alt));
            Assert.False(window.Run(f => menu.Visible));
        }
    }
}
