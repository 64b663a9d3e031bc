/*
 * Exercises the main window's playlist: adding files and folders through dialogs, dropping files,
 * new and pasted texts, saving and opening playlists, moving, deleting and refreshing entries, and
 * stepping through entries in list or shuffle order. Each test instance gets its own temporary
 * folder of small text files, one nested file and one unsupported file. The playlist is cleared
 * when the instance is created and again when it is disposed. Handlers that open modal dialogs are
 * queued with Start and then answered with Answer, which types a file name and clicks a button by
 * its text. Titles, Select, Key and Drop read and drive the list box on the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// The playlist jobs, done on the running main window through its menus, buttons, keys and
    /// drops. The dialogs they open are answered as a user answers them.
    /// </summary>
    [Collection("MainWindow")]
    public class PlaylistTests : IDisposable
    {
        private readonly MainWindow window;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh folder with a
        /// unique name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jdx-playlist-" + Guid.NewGuid().ToString("N"));

        public PlaylistTests(MainWindow window)
        {
            this.window = window;
            // Creating sub also creates dir, which is needed before any file is written.
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            foreach (string name in new[] { "a.txt", "b.txt", "c.txt", "x.xyz", "sub/d.txt" })
            {
                File.WriteAllText(Path.Combine(dir, name), "Text " + name + ".");
            }
            // long.txt is 200 copies of a 43-character sentence, 8,600 characters in all, and is
            // the entry that is read aloud.
            File.WriteAllText(Path.Combine(dir, "long.txt"), string.Concat(Enumerable.Repeat("This is a long sentence for reading aloud. ", 200)));
            // Starts from an empty playlist so the entry counts and titles below are exact.
            window.Run(f => f.listBoxFile.Items.Clear());
        }

        /// <summary>
        /// Clears the shared window's list before the folder is deleted, so no entry points at a
        /// missing file.
        /// </summary>
        public void Dispose()
        {
            window.Run(f => f.listBoxFile.Items.Clear());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AddFilesAddAFolderAndDropFiles()
        {
            // ファイルを追加: two files chosen at once in the dialog
            Start("ファイルを追加ToolStripMenuItem_Click");
            // The folder path is typed and opened first so the dialog shows the folder. Then two
            // quoted names pick both files at once.
            Answer(dir, "Open");
            Answer("\"a.txt\" \"b.txt\"", "Open");
            // The entries are added after the dialog closes, so the count is polled.
            Assert.True(window.WaitUntil(f => f.listBoxFile.Items.Count == 2));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Titles());

            // フォルダを追加: the supported files of the folder, the ones already listed once
            window.Field<FolderBrowserDialog>("folderBrowserDialogAddFolder").SelectedPath = dir;
            Start("フォルダを追加ToolStripMenuItem_Click");
            Answer(null, "OK");
            Assert.True(window.WaitUntil(f => f.listBoxFile.Items.Count == 5));
            // a.txt and b.txt are not added again. c.txt and long.txt follow in order, then sub's
            // d.txt after the top-level files, and x.xyz is skipped.
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt", "long.txt", "d.txt" }, Titles());

            // a drop of a supported and an unsupported file
            window.Run(f => f.listBoxFile.Items.Clear());
            // The drop is accepted even though it includes an unsupported file. Only c.txt is
            // added.
            Assert.Equal(DragDropEffects.Copy, Drop(Path.Combine(dir, "x.xyz"), Path.Combine(dir, "c.txt")));
            Assert.Equal(new[] { "c.txt" }, Titles());
            // Each item is a DictionaryEntry whose Key is the full path and whose Value is the
            // shown title.
            Assert.Equal(Path.Combine(dir, "c.txt"), window.Run(f => ((DictionaryEntry)f.listBoxFile.Items[0]).Key));
        }

        [Fact]
        public void NewTextAndPasteTextOrFiles()
        {
            // A new text is backed by a temporary file, which becomes the selected entry.
            window.Call("新規テキスト作成ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.StartsWith(Defines.Application.TemporaryNewName, Titles().Single());
            Assert.True(File.Exists((string)window.Run(f => ((DictionaryEntry)f.listBoxFile.SelectedItem).Key)));

            // the temporary file names count seconds, so the paste comes a second later
            Thread.Sleep(1100);
            // Clipboard calls are made on the UI thread, which the clipboard requires.
            window.Run(f => Clipboard.SetText("貼り付けた文章です。"));
            // With text on the clipboard, toolStripMenuItem2's handler writes the text to a new
            // temporary file and appends it as the selected entry.
            window.Call("toolStripMenuItem2_Click", null, EventArgs.Empty);
            Assert.Equal(2, Titles().Length);
            Assert.StartsWith(Defines.Application.TemporaryName, Titles()[1]);
            Assert.Equal(1, window.Run(f => f.listBoxFile.SelectedIndex));
            Assert.Equal("貼り付けた文章です。", File.ReadAllText((string)window.Run(f => ((DictionaryEntry)f.listBoxFile.SelectedItem).Key)));

            // With a file list on the clipboard, the same handler adds the files themselves. They
            // arrive later, so the count is polled.
            window.Run(f => Clipboard.SetFileDropList(new StringCollection { Path.Combine(dir, "a.txt"), Path.Combine(dir, "b.txt") }));
            window.Call("toolStripMenuItem2_Click", null, EventArgs.Empty);
            Assert.True(window.WaitUntil(f => f.listBoxFile.Items.Count == 4));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Titles().Skip(2));
        }

        [Fact]
        public void SaveOpenAndDropAPlaylistAndTheListComesBackAtTheNextStart()
        {
            string jpl = Path.Combine(dir, "list.jpl");
            // The current playlist name is restored in the finally block, because the steps below
            // change it.
            string name = window.Run(f => f.app_setting.app_playlist_name);
            try
            {
                window.Run(f => f.FileOpen(new[] { Path.Combine(dir, "a.txt"), Path.Combine(dir, "b.txt") }));
                Start("プレイリストを保存SToolStripMenuItem_Click");
                Answer(jpl, "Save");
                // The save happens after the dialog closes on the UI thread, so the file's
                // appearance is polled for up to 10 seconds.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(jpl), 10000));

                // プレイリストを開く: the dialog, then the entries of the chosen file replace the list
                window.Run(f => { f.listBoxFile.Items.Clear(); f.FileOpen(Path.Combine(dir, "c.txt")); });
                Start("プレイリストを開くLToolStripMenuItem_Click");
                Answer(jpl, "Open");
                Assert.True(window.WaitUntil(f => f.listBoxFile.Items.Count == 2));
                Assert.Equal(new[] { "a.txt", "b.txt" }, Titles());
                // Opening a playlist also makes it the current playlist name.
                Assert.Equal(jpl, window.Run(f => f.app_setting.app_playlist_name));
                // a cancelled dialog changes nothing
                Start("プレイリストを開くLToolStripMenuItem_Click");
                Answer(null, "Cancel");
                Assert.Equal(jpl, window.Run(f => f.app_setting.app_playlist_name));

                // a dropped playlist file replaces the list too
                window.Run(f => { f.listBoxFile.Items.Clear(); f.FileOpen(Path.Combine(dir, "c.txt")); });
                Assert.Equal(DragDropEffects.Copy, Drop(jpl));
                Assert.Equal(new[] { "a.txt", "b.txt" }, Titles());

                // on close the default playlist is saved, and the next start reads it back
                window.Run(f =>
                {
                    // Pointing the playlist name at the default path makes the close handler save
                    // the list there.
                    f.app_setting.app_playlist_name = Defines.Application.DefaultPlayListPath;
                    f.listBoxFile.SelectedIndex = 1;
                });
                // The close handler writes the list. The list is then cleared, and
                // Application_Idle reads it back as at a start.
                window.Call("MainForm_FormClosed", null, null);
                window.Run(f => f.listBoxFile.Items.Clear());
                window.Call("Application_Idle", null, EventArgs.Empty);
                Assert.Equal(new[] { "a.txt", "b.txt" }, Titles());
            }
            finally
            {
                // Restores the playlist name read at the start of the test.
                window.Run(f => f.app_setting.app_playlist_name = name);
            }
        }

        [Fact]
        public void DeleteSelectAllMoveAndRefresh()
        {
            // FileOpen adds the files in order: a, b, c, d.
            window.Run(f => f.FileOpen(new[] { "a.txt", "b.txt", "c.txt", "sub/d.txt" }.Select(n => Path.Combine(dir, n)).ToArray()));

            // moves: buttons and the playlist menu
            Select(1);
            // With index 1 (b) selected: Down gives a,c,b,d, then MaxDown moves b to the end, then
            // MaxUp moves it to the top.
            window.Call("buttonDown_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "a.txt", "c.txt", "b.txt", "d.txt" }, Titles());
            window.Call("buttonMaxDown_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "a.txt", "c.txt", "d.txt", "b.txt" }, Titles());
            window.Call("buttonMaxUp_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "b.txt", "a.txt", "c.txt", "d.txt" }, Titles());
            Select(2);
            // Select(2) picks c. Up gives b,c,a,d, and the menu's Down moves c back, leaving it
            // selected at index 2.
            window.Call("buttonUp_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "b.txt", "c.txt", "a.txt", "d.txt" }, Titles());
            window.Call("ToolStripMenuItemFile_Down_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "b.txt", "a.txt", "c.txt", "d.txt" }, Titles());
            Assert.Equal(2, window.Run(f => f.listBoxFile.SelectedIndex));

            // Ctrl+A selects all; Delete asks, and Yes removes the selection
            Key(Keys.Control | Keys.A);
            // The Ctrl+A key goes through the list box's KeyDown handler, which selects all four
            // entries.
            Assert.Equal(4, window.Run(f => f.listBoxFile.SelectedItems.Count));
            Select(0);
            // Delete opens a confirmation box, so the key is queued on the UI thread while Answer
            // clicks Yes. Only index 0, b, is selected, so b is removed.
            window.Form.BeginInvoke(new Action(() => Key(Keys.Delete)));
            Answer(null, "Yes");
            Assert.True(window.WaitUntil(f => f.listBoxFile.Items.Count == 3));
            Assert.Equal(new[] { "a.txt", "c.txt", "d.txt" }, Titles());

            // 最新の情報に更新: an entry whose file is gone is dropped
            File.Delete(Path.Combine(dir, "c.txt"));
            // Refresh drops the c.txt entry because its file has just been deleted.
            window.Call("buttonRefresh_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "a.txt", "d.txt" }, Titles());
        }

        [Fact]
        public void PreviousAndNextFileInListAndShuffleOrderAndDoubleClickPlays()
        {
            // The shuffle setting is restored in the finally block, since Ctrl+H toggles it.
            var shuffle = window.Run(f => f.app_setting.app_shuffle);
            try
            {
                window.Run(f => f.FileOpen(new[] { "a.txt", "b.txt", "long.txt" }.Select(n => Path.Combine(dir, n)).ToArray()));
                // The steps below expect list order, so shuffle is switched off if it was on.
                if (shuffle == ApplicationSetting.Shuffle.ON)
                    window.Call("ToolStripMenuItem_ShuffleOff_Click", null, EventArgs.Empty);
                Select(0);

                // list order, wrapping at both ends: buttons, Ctrl+F / Ctrl+B and the menu
                window.Run(f => f.buttonNext.PerformClick());
                Assert.Equal(1, window.Run(f => f.listBoxFile.SelectedIndex));
                // the key ends in the window's handler (no type-ahead on "f" in the playlist)
                Assert.True(Key(Keys.Control | Keys.F, "MainForm_KeyDown").SuppressKeyPress);
                window.Run(f => f.buttonNext.PerformClick());
                Assert.Equal(0, window.Run(f => f.listBoxFile.SelectedIndex));
                window.Run(f => f.buttonPrev.PerformClick());
                Assert.Equal(2, window.Run(f => f.listBoxFile.SelectedIndex));
                Assert.True(Key(Keys.Control | Keys.B, "MainForm_KeyDown").SuppressKeyPress);
                Assert.Equal(1, window.Run(f => f.listBoxFile.SelectedIndex));
                var menu = window.Field<ToolStripMenuItem>("次のファイルNToolStripMenuItem");
                window.Run(f => menu.PerformClick());
                Assert.Equal(2, window.Run(f => f.listBoxFile.SelectedIndex));

                // shuffle (Ctrl+H): the next files go through every entry once, in the shuffle order
                Key(Keys.Control | Keys.H, "MainForm_KeyDown");
                // Three Next clicks must visit each of the three indexes once, in the order stored
                // in shuffleList.
                var order = Enumerable.Range(0, 3).Select(i =>
                {
                    window.Run(f => f.buttonNext.PerformClick());
                    return window.Run(f => f.listBoxFile.SelectedIndex);
                }).ToArray();
                Assert.Equal(new[] { 0, 1, 2 }, order.OrderBy(i => i));
                Assert.Equal(window.Run(f => f.shuffleList.Cast<int>().ToArray()), order);
                // A second Ctrl+H turns shuffle off again.
                Key(Keys.Control | Keys.H, "MainForm_KeyDown");

                // a double-click on an entry reads it from the start
                Select(2);
                // Selecting an entry loads it into the text box, so the wait makes sure long.txt
                // is shown before it is played.
                Assert.True(window.WaitUntil(f => f.richTextBoxMain.Text.Contains("This is a long sentence")));
                window.Call("treeViewParagraph_DoubleClick", window.Form.listBoxFile, EventArgs.Empty);
                // nPlayingFlag is 1 while reading and goes back to 0 after Stop.
                Assert.True(window.WaitUntil(f => f.playing.nPlayingFlag == 1));
                Assert.Equal(window.Run(f => f.richTextBoxMain.Text), window.Run(f => f.playing.playText));
                window.Run(f => f.buttonStop.PerformClick());
                Assert.True(window.WaitUntil(f => f.playing.nPlayingFlag == 0));
            }
            finally
            {
                // The menu handlers are used rather than setting the value directly, so the menu
                // state follows the setting.
                if (window.Run(f => f.app_setting.app_shuffle) != shuffle)
                    window.Call(shuffle == ApplicationSetting.Shuffle.ON ? "ToolStripMenuItem_ShuffleOn_Click" : "ToolStripMenuItem_ShuffleOff_Click", null, EventArgs.Empty);
            }
        }

        private string[] Titles()
        {
            // Returns the shown titles, which are the Values of the DictionaryEntry items.
            return window.Run(f => f.listBoxFile.Items.Cast<DictionaryEntry>().Select(e => (string)e.Value).ToArray());
        }

        private void Select(int index)
        {
            // Clears the other selections first, since the list allows several to be selected.
            window.Run(f => { f.listBoxFile.SelectedItems.Clear(); f.listBoxFile.SelectedIndex = index; });
        }

        /// <summary>
        /// Returns the event arguments so callers can check SuppressKeyPress after the handler has
        /// run.
        /// </summary>
        private KeyEventArgs Key(Keys keys, string handler = "listBoxFile_KeyDown")
        {
            var e = new KeyEventArgs(keys);
            window.Call(handler, window.Form.listBoxFile, e);
            return e;
        }

        /// <summary>Drops files on the window as the drag-and-drop handlers receive them.</summary>
        private DragDropEffects Drop(params string[] files)
        {
            // DragEnter sets Effect. DragDrop is only called when the drop is accepted, as
            // WinForms does.
            var data = new DataObject(DataFormats.FileDrop, files);
            var e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            window.Call("MainForm_DragEnter", window.Form, e);
            if (e.Effect != DragDropEffects.None)
                window.Call("MainForm_DragDrop", window.Form, e);
            return e.Effect;
        }

        /// <summary>Runs a menu handler that opens a modal dialog, without waiting for it.</summary>
        private void Start(string handler)
        {
            // Queued with BeginInvoke, so the test thread can answer the dialog the handler opens.
            window.Form.BeginInvoke(new Action(() => window.Call(handler, null, EventArgs.Empty)));
        }

        /// <summary>
        /// Answers the open file dialog or message box: types the file name (if any) and clicks
        /// the button.
        /// </summary>
        private void Answer(string fileName, string button)
        {
            Form dialog = null;
            // LastOrDefault takes the most recently opened visible dialog. File dialogs are
            // matched by the type name DialogForm and message boxes by MessageBoxForm.
            Assert.True(SpinWait.SpinUntil(() => (dialog = window.Run(f => Application.OpenForms.Cast<Form>()
                .LastOrDefault(d => d.Visible && (d.GetType().Name == "DialogForm" || d.GetType().Name == "MessageBoxForm")))) != null, 10000), "no dialog");
            window.Run(f =>
            {
                if (fileName != null)
                    dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            });
            // Gives the dialog time to close and the handler time to go on before the next step.
            Thread.Sleep(300);
        }
    }
}
