/*
 * Tests three behaviours of the shared main window. Dragging its background moves it. Closing with
 * unsaved edits asks first, and closing saves the window size. Folding the side pane shows a
 * floating controller instead. Handlers are called by name; a message box that would block is
 * answered through ModalDialogs.Answer while the call that opened it runs as a task.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    [Collection("MainWindow")]
    public class WindowTests
    {
        private readonly MainWindow window;

        public WindowTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void DraggingTheBackgroundMovesTheWindow()
        {
            Point start = window.Run(f => f.Location);
            // The press at (10, 10) and the move to (30, 25) make a drag of 20 across and 15 down,
            // so the window is expected to move by that much. It is put back afterwards.
            window.Call("MainForm_MouseDown", window.Form, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            window.Call("MainForm_MouseMove", window.Form, new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
            Assert.True(window.WaitUntil(f => f.Location == new Point(start.X + 20, start.Y + 15)));
            window.Run(f => f.Location = start);
        }

        [Fact]
        public void ClosingAsksAboutUnsavedEditsThenSavesTheSettings()
        {
            FieldInfo edited = typeof(MainForm).GetField("bEdit", BindingFlags.Instance | BindingFlags.NonPublic);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Setting bEdit to true marks unsaved edits, which is what makes closing ask.
            // Answering Cancel to the box titled 保存確認 must leave closing.Cancel true, and the flag
            // is then cleared again.
            window.Run(f => edited.SetValue(f, true));
            Task ask = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "MainForm_FormClosing", closing));
            Assert.Equal("保存確認", ModalDialogs.Answer(window, ModalDialogs.IsMessageBox, DialogResult.Cancel));
            ask.Wait(10000);
            Assert.True(closing.Cancel);
            window.Run(f => edited.SetValue(f, false));

            // (the default playlist saved on close: PlaylistTests)
            window.Run(f => ModalDialogs.Call(f, "MainForm_FormClosed", new FormClosedEventArgs(CloseReason.UserClosing)));
            // After FormClosed, the saved main_width must equal the window's current width.
            Assert.Equal(window.Run(f => f.Width), Properties.Settings.Default.main_width);
        }

        [Fact]
        public void FoldingTheSidePaneShowsTheFloatingControllerWhoseButtonsPlayAndStop()
        {
            string document = Path.Combine(Path.GetTempPath(), "折りたたみの文書.txt");
            File.WriteAllText(document, "これは折りたたみのテストです。二つ目の文です。", Encoding.UTF8);
            window.Run(f =>
            {
                f.listBoxFile.Items.Clear();
                f.listBoxFile.Items.Add(new DictionaryEntry(document, "折りたたみの文書.txt"));
                f.listBoxFile.SelectedIndex = 0;
            });
            SplitContainer pane = window.Field<SplitContainer>("splitContainerTop");
            SlertControlForm controller = window.Field<SlertControlForm>("slertControlForm");

            // One click folds Panel1 of splitContainerTop and shows the controller, and a second
            // click undoes both. The controller's play and stop buttons set and clear
            // playing.nPlayingFlag.
            window.Call("buttonSubWindow_Click", null, EventArgs.Empty);
            Assert.True(window.Run(f => pane.Panel1Collapsed && controller.Visible));
            window.Run(f => ModalDialogs.Call(controller, "buttonPlay_Click"));
            Assert.True(window.WaitUntil(f => f.playing.nPlayingFlag > 0));
            window.Run(f => ModalDialogs.Call(controller, "buttonStop_Click"));
            Assert.True(window.WaitUntil(f => f.playing.nPlayingFlag == 0));

            window.Call("buttonSubWindow_Click", null, EventArgs.Empty);
            Assert.False(window.Run(f => pane.Panel1Collapsed || controller.Visible));
        }
    }
}
