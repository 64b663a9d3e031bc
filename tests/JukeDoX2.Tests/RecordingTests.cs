/*
 * Records documents to audio files through the main window's recording handlers and checks the
 * files they write. Record queues a handler on the UI thread, runs the given answer actions in
 * order, one for each dialog the handler opens, and then closes message boxes with OK while
 * collecting their captions until the handler returns. Open and Select fill and select the
 * playlist and wait until the document has loaded. Answer, Save and ChooseFolder reach dialogs'
 * private fields by reflection. Seconds reads a WAVE file's length, so each test can show that the
 * longer text gives the longer file by more than a second. The save settings are read at
 * construction and written back on disposal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JukeDoX2.Forms;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// Recording to audio files (録音): each job as its button or menu starts it, its dialogs answered as a user
    /// answers them, and the files it writes checked: RIFF WAVE ("WMA" too, from the writer stand-in), the
    /// longer text giving the longer file.
    /// </summary>
    [Collection("MainWindow")]
    public class RecordingTests : IDisposable
    {
        /// <summary>
        /// One fixed folder, deleted and recreated for each test instance so that no file is left
        /// over from an earlier run.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "JukeDoX2.RecordingTests");
        private readonly MainWindow window;
        /// <summary>
        /// The save settings as they were before the test, written back and saved in Dispose.
        /// </summary>
        private readonly int fmtType;
        private readonly bool paragraph;
        private readonly int bitrate;

        public RecordingTests(MainWindow window)
        {
            this.window = window;
            // Clears leftover files, since several checks list the exact files in a folder.
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            fmtType = window.Run(f => f.save_setting.fmt_type);
            paragraph = window.Run(f => f.save_setting.sv_paragraph);
            bitrate = window.Run(f => f.save_setting.fmt_bitrate);
        }

        public void Dispose()
        {
            window.Run(f =>
            {
                f.save_setting.fmt_type = fmtType;
                f.save_setting.sv_paragraph = paragraph;
                f.save_setting.fmt_bitrate = bitrate;
                // SettingSave also persists the restored values, not just the in-memory settings.
                f.save_setting.SettingSave();
            });
        }

        #region documents

        /// <summary>The playlist holds these files, the first selected and shown.</summary>
        private void Open(params string[] files)
        {
            window.Run(f =>
            {
                // The selection is cleared before the items so that clearing does not fire changes
                // for the old entries.
                f.listBoxFile.ClearSelected();
                f.listBoxFile.Items.Clear();
                f.FileOpen(files);
            });
            Loaded();
        }

        /// <summary>The selected document is shown (it opens a second later while the settings are shown).</summary>
        private void Loaded()
        {
            // The document counts as loaded once fileOpenTimer is stopped and no ProcessingForm is
            // visible. The pause lets a pending open start before this is polled.
            Thread.Sleep(500);
            FieldInfo timer = typeof(MainForm).GetField("fileOpenTimer", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True(window.WaitUntil(f => !((System.Windows.Forms.Timer)timer.GetValue(f)).Enabled &&
                !Application.OpenForms.OfType<ProcessingForm>().Any(p => p.Visible)), "still loading; " + Forms());
        }

        /// <summary>The user clicks these playlist entries (with Ctrl for the second and later).</summary>
        private void Select(params int[] entries)
        {
            window.Run(f =>
            {
                f.listBoxFile.ClearSelected();
                // SetSelected adds each entry to the selection, as Ctrl-clicks do.
                foreach (int i in entries)
                    f.listBoxFile.SetSelected(i, true);
            });
            Loaded();
        }

        #endregion

        #region dialogs

        private static T Member<T>(object o, string name)
        {
            // Walks up the base types because the field may be declared on a base class.
            // MissingFieldException is thrown when no type has it.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Waits for the dialog (a form of type T, or a CommonDialog T's form) and answers it on the UI thread.</summary>
        private Action Answer<T>(Action<T> answer) where T : class
        {
            return () => Assert.True(window.WaitUntil(f =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // A CommonDialog has no form of its own type. Its form is a DialogForm that
                    // holds the dialog object in its owner field, while other dialogs are matched
                    // by their own form type.
                    object dialog = form is T ? form : form.GetType().Name == "DialogForm" ? Member<object>(form, "owner") : null;
                    if (form.Visible && dialog is T)
                    {
                        answer((T)dialog);
                        return true;
                    }
                }
                return false;
            }), "no " + typeof(T).Name + " shown; " + Forms());
        }

        /// <summary>The save dialog: the file name typed, the type (1 WAV, 2 WMA) chosen, 保存 pressed.</summary>
        private Action Save(string path, int filterIndex)
        {
            return Answer<SaveFileDialog>(d =>
            {
                // filterIndex is 1-based while SelectedIndex is 0-based, so Save(path, 2) picks
                // index 1, the WMA entry.
                Member<ComboBox>(d, "fileTypeComboBox").SelectedIndex = filterIndex - 1;
                Member<ComboBox>(d, "fileNameComboBox").Text = path;
                Member<Button>(d, "openSaveButton").PerformClick();
            });
        }

        /// <summary>The folder dialog: the folder chosen, OK pressed.</summary>
        private Action ChooseFolder(string path)
        {
            return Answer<FolderBrowserDialog>(d =>
            {
                // The private selectedPath field is set directly, so OK returns this folder
                // without any browsing.
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(d, path);
                Member<Button>(d, "okButton").PerformClick();
            });
        }

        /// <summary>
        /// Starts the handler as its menu or button does, answers its dialogs in turn, and waits for it to end,
        /// answering the message boxes it shows with OK. Gives the message boxes' captions.
        /// </summary>
        private List<string> Record(string handler, params Action[] answers)
        {
            MethodInfo m = typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // The handler is invoked by reflection with a null sender, queued so that the answers
            // below can run while its dialogs block it.
            IAsyncResult run = window.Form.BeginInvoke(new Action(() => m.Invoke(window.Form, new object[] { null, EventArgs.Empty })));
            // Each answer waits for its own dialog, so the actions must be passed in the order the
            // handler opens the dialogs.
            foreach (Action answer in answers)
                answer();
            List<string> messages = new List<string>();
            Assert.True(window.WaitUntil(f =>
            {
                // ToList takes a copy before the boxes are closed, because closing them changes
                // OpenForms.
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(b => b.Visible && b.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(box.Text);
                    box.DialogResult = DialogResult.OK;
                }
                // Keeps polling until the handler has returned, for up to 120 seconds.
                return run.IsCompleted;
            }, 120000), handler + " did not end; " + Forms());
            // Completes the queued call once it has finished.
            window.Form.EndInvoke(run);
            Assert.False(window.Run(f => Application.OpenForms.OfType<ProcessingForm>().Any(p => p.Visible)), "the progress window stays");
            return messages;
        }

        private string Forms()
        {
            // Lists every open form with its type, caption, visibility and the texts of its
            // controls, used in failure messages.
            return window.Run(f => string.Join(", ", Application.OpenForms.OfType<Form>().Select(x => x.GetType().Name + " '" + x.Text + "' " + x.Visible + " " + string.Join("/", x.Controls.OfType<Control>().Select(c => c.Text)))));
        }

        #endregion

        /// <summary>A RIFF WAVE file's length in seconds (its data chunk over the format's bytes a second).</summary>
        private static double Seconds(string path)
        {
            // The assertions describe a bad file in their messages instead of failing on an index
            // inside the loop.
            Assert.True(File.Exists(path), path + " not written");
            byte[] b = File.ReadAllBytes(path);
            // 44 bytes is the size of the usual header before any data, so a shorter file cannot
            // hold audio.
            Assert.True(b.Length > 44 && Encoding.ASCII.GetString(b, 0, 4) == "RIFF" && Encoding.ASCII.GetString(b, 8, 4) == "WAVE", path + " is no RIFF WAVE");
            // The fmt chunk must come before the data chunk, or this stays 0 and the assertion
            // fails.
            int avgBytes = 0;
            for (int pos = 12; pos + 8 <= b.Length;)
            {
                string id = Encoding.ASCII.GetString(b, pos, 4);
                int size = BitConverter.ToInt32(b, pos + 4);
                if (id == "fmt ")
                    avgBytes = BitConverter.ToInt32(b, pos + 16);
                if (id == "data")
                {
                    Assert.True(avgBytes > 0 && size > 0 && pos + 8 + size <= b.Length, path + ": bad format or data chunk");
                    return (double)size / avgBytes;
                }
                // Chunks are padded to an even size, so a 7-byte chunk moves pos on by 8 + 7 + 1 =
                // 16.
                pos += 8 + size + (size & 1);
            }
            throw new InvalidDataException(path + ": no data chunk");
        }

        /// <summary>
        /// Long has many more words than Short, enough for its recording to be longer by more than
        /// a second.
        /// </summary>
        private const string Short = "Apples.";
        private const string Long = "Apples and oranges are sold at the market every morning.";

        [Fact]
        public void RecordTheFileToWavAndToWma()
        {
            Open(Documents.Text("short.txt", Short), Documents.Text("long.txt", Long));
            Select(0);
            // Filter 1 is WAV. A single selected file is recorded through a save dialog.
            List<string> messages = Record("buttonRecFile_Click", Save(Path.Combine(Folder, "short.wav"), 1));
            // The only message box shown is the completion message, 生成完了.
            Assert.Equal(new[] { "生成完了" }, messages);
            double wav = Seconds(Path.Combine(Folder, "short.wav"));

            Select(1);
            messages = Record("ToolStripMenuItemFile_RecFile_Click", Save(Path.Combine(Folder, "long.wma"), 2));
            Assert.Equal(new[] { "生成完了" }, messages);
            // The file saved with the WMA type is still read as RIFF WAVE.
            double wma = Seconds(Path.Combine(Folder, "long.wma"));
            Assert.True(wma > wav + 1, wav + " s, then " + wma + " s" + window.Run(f => f.richTextBoxMain.Text + "|" + f.listBoxFile.SelectedIndex));
            // The last type chosen in the dialog is stored: filter 2, WMA, is kept as 1.
            Assert.Equal(1, window.Run(f => f.save_setting.fmt_type));
        }

        [Fact]
        public void RecordSeveralFilesSplitPerHeading()
        {
            // the settings tab's format (WMA at 64 kbps) and one file per heading
            window.Run(f =>
            {
                // The settings are set directly, as the settings tab would set them. They are
                // restored in Dispose.
                f.save_setting.fmt_type = 1;
                f.save_setting.fmt_bitrate = 64;
                f.save_setting.sv_paragraph = true;
            });
            // The EPUB has two headings, so with sv_paragraph on it gives one file per heading, in
            // a folder named after the book.
            Open(Documents.Epub("book.epub", "Book", "First", Short, "Second", Long), Documents.Text("page.html", "<html><body><p>" + Long + "</p></body></html>"));
            // With two entries selected, the handler asks for a folder instead of a file name.
            Select(0, 1);
            string shown = window.Run(f => f.richTextBoxMain.Text);
            string outDir = Path.Combine(Folder, "several");
            Directory.CreateDirectory(outDir);
            Assert.Equal(new[] { "生成完了" }, Record("buttonRecFile_Click", ChooseFolder(outDir)));
            // The heading files are numbered 01_ and 02_ after the book title. The second holds
            // Long, so it is the longer one.
            Assert.True(Seconds(Path.Combine(outDir, "Book", "02_Book.wma")) > Seconds(Path.Combine(outDir, "Book", "01_Book.wma")) + 1);
            Assert.True(Seconds(Path.Combine(outDir, "page.wma")) > Seconds(Path.Combine(outDir, "Book", "01_Book.wma")) + 1);
            // recording the converted page leaves the shown document as it was
            Assert.Equal(shown, window.Run(f => f.richTextBoxMain.Text));
        }

        [Fact]
        public void RecordTheCheckedHeadingsAndOneHeading()
        {
            // Type 0 is WAV, matching the .wav files checked below.
            window.Run(f => f.save_setting.fmt_type = 0);
            Open(Documents.Docx("chapters.docx", "", Documents.Heading(1, "First") + Documents.Para(Short) + Documents.Heading(1, "Second") + Documents.Para(Long) +
                Documents.Heading(1, "Third") + Documents.Para(Short)));
            TreeNode[] nodes = window.Run(f => f.treeViewParagraph.Nodes.Cast<TreeNode>().ToArray());
            // 見出し録音 with a heading selected but none checked records nothing
            window.Run(f => f.treeViewParagraph.SelectedNode = nodes[0]);
            // No dialog and no message box appears when no heading is checked.
            Assert.Empty(Record("ToolStripMenuItem_RecParagraph_Click"));
            window.Run(f =>
            {
                nodes[0].Checked = true;
                nodes[1].Checked = true;
            });
            string outDir = Path.Combine(Folder, "headings");
            Directory.CreateDirectory(outDir);
            // The two checked headings are written to the chosen folder, one numbered file each.
            Assert.Equal(new[] { "生成完了" }, Record("buttonRecFile_Click", ChooseFolder(outDir)));
            Assert.True(Seconds(Path.Combine(outDir, "02_Second.wav")) > Seconds(Path.Combine(outDir, "01_First.wav")) + 1);

            window.Run(f =>
            {
                nodes[0].Checked = false;
                nodes[1].Checked = false;
                nodes[2].Checked = true;
                f.treeViewParagraph.SelectedNode = nodes[2];
            });
            // With one heading checked and selected, the menu asks for a single file through the
            // save dialog.
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItem_RecParagraph_Click", Save(Path.Combine(outDir, "03_Third.wav"), 1)));
            // Called only for its assertions that the file exists and is a valid WAVE.
            Seconds(Path.Combine(outDir, "03_Third.wav"));
        }

        [Fact]
        public void RecordPerCellAndTheSelectedCells()
        {
            window.Run(f => f.save_setting.fmt_type = 0);
            // One sheet named Fruit, holding Short in A1 and Long in B1.
            Open(Documents.Xlsx("sheet.xlsx", "", new KeyValuePair<string, string[]>("Fruit", new[] { "A1=" + Short, "B1=" + Long })));
            string outDir = Path.Combine(Folder, "cells");
            Directory.CreateDirectory(outDir);
            // The same answer is used for both recordings below. It gives the file name prefix and
            // the folder, then accepts.
            Action options = Answer<ExcelSaveOptionForm>(o =>
            {
                o.textBoxFileName.Text = "cell";
                o.textBoxPath.Text = outDir;
                o.AcceptButton.PerformClick();
            });
            // Every cell is recorded as prefix plus its number in column order: cell1 for A1 and
            // cell2 for B1.
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItem_RecPerCell_Click", options));
            // one folder for the sheet, the cells numbered with the prefix in column order
            string sheetDir = Path.Combine(outDir, "Fruit");
            Assert.True(Seconds(Path.Combine(sheetDir, "cell2.wav")) > Seconds(Path.Combine(sheetDir, "cell1.wav")) + 1);

            window.Run(f =>
            {
                f.dataGridViewTest.ClearSelection();
                f.dataGridViewTest[1, 0].Selected = true;
            });
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItem_RecSelectedItems_Click", options));
            // A second recording into the same folder goes to Fruit(1) instead of overwriting
            // Fruit. Only B1 is selected, so it alone is written, as cell1.
            string selectedDir = Path.Combine(outDir, "Fruit(1)");
            Assert.Equal(new[] { "cell1.wav" }, Directory.GetFiles(selectedDir).Select(Path.GetFileName));
            Assert.True(Seconds(Path.Combine(selectedDir, "cell1.wav")) > Seconds(Path.Combine(sheetDir, "cell1.wav")) + 1);

            // with no file name: every cell of the sheet, named by its address
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItem_RecSelectedItems_Click", Answer<ExcelSaveOptionForm>(o =>
            {
                o.textBoxPath.Text = outDir;
                o.AcceptButton.PerformClick();
            })));
            // With no prefix the files are named by the cell address, and a third recording goes
            // to Fruit(2).
            Assert.Equal(new[] { "A1.wav", "B1.wav" }, Directory.GetFiles(Path.Combine(outDir, "Fruit(2)")).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void RecordSplitAtTheChosenDelimiters()
        {
            window.Run(f => f.save_setting.fmt_type = 0);
            Open(Documents.Text("split.txt", Short + " " + Long));
            string outDir = Path.Combine(Folder, "split");
            Directory.CreateDirectory(outDir);
            Action delimiters = Answer<SplitRecForm>(o =>
            {
                // Only the period is checked, which splits the text after "Apples.".
                o.checkBoxPeriod.Checked = true;
                o.AcceptButton.PerformClick();
            });
            // The delimiter form comes before the folder dialog, so the answers are passed in that
            // order.
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItem_SplitRec_Click", delimiters, ChooseFolder(outDir)));
            string[] files = Directory.GetFiles(Path.Combine(outDir, "split")).OrderBy(x => x).ToArray();
            // The pieces are numbered from 1, and the second piece, which holds Long, gives the
            // longer file.
            Assert.Equal(new[] { "1_Apples..wav", "2_ Apples .wav" }, files.Select(Path.GetFileName));
            Assert.True(Seconds(files[1]) > Seconds(files[0]) + 1);

            // a delimiter typed in, a sign that patterns use
            Open(Documents.Text("other.txt", "Apples? " + Long));
            Action other = Answer<SplitRecForm>(o =>
            {
                o.checkBoxPeriod.Checked = false;
                o.checkBoxOther.Checked = true;
                // Two files are expected, so the typed "?" splits the text once, as a plain
                // character.
                o.textBoxOther.Text = "?";
                o.AcceptButton.PerformClick();
            });
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItem_SplitRec_Click", other, ChooseFolder(outDir)));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(outDir, "other")).Length);
        }

        [Fact]
        public void RecordFromTheCaretAndTheSelection()
        {
            window.Run(f => f.save_setting.fmt_type = 0);
            Open(Documents.Text("caret.txt", Long + " " + Short));
            // The caret is placed before the final Short, so recording from here covers only
            // Short.
            int last = window.Run(f => f.richTextBoxMain.Text.LastIndexOf(Short));
            window.Run(f => f.richTextBoxMain.Select(last, 0));
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItem_RecFromHere_Click", Save(Path.Combine(Folder, "fromhere.wav"), 1)));
            // The selection covers Long, so its file must be longer than the one recorded from the
            // caret.
            window.Run(f => f.richTextBoxMain.Select(0, Long.Length));
            Assert.Equal(new[] { "生成完了" }, Record("ToolStripMenuItemText_RecSelected_Click", Save(Path.Combine(Folder, "selected.wav"), 1)));
            Assert.True(Seconds(Path.Combine(Folder, "selected.wav")) > Seconds(Path.Combine(Folder, "fromhere.wav")) + 1);
        }

        [Fact]
        public void TheProgressWindowShowsWhileRecordingAndCancelStopsIt()
        {
            window.Run(f =>
            {
                f.save_setting.fmt_type = 0;
                // sv_paragraph is off, so each document gives a single file named after it.
                f.save_setting.sv_paragraph = false;
            });
            // The first document is 40 lines of Long, so its recording lasts long enough for the
            // progress window to be seen and cancelled.
            Open(Documents.Text("one.txt", string.Concat(Enumerable.Repeat(Long + "\n", 40))), Documents.Text("two.txt", Short), Documents.Text("three.txt", Short));
            Select(0, 1, 2);
            string outDir = Path.Combine(Folder, "cancel");
            Directory.CreateDirectory(outDir);
            Action cancel = Answer<ProcessingForm>(p =>
            {
                // The progress window names the file being recorded, so this shows that cancel
                // comes during the first document.
                Assert.Contains("one.wav", p.labelDescription.Text);
                Member<Button>(p, "buttonCancel").PerformClick();
            });
            // the progress window shows the first file, its cancel button ends the recording without the completion message
            Assert.Empty(Record("buttonRecFile_Click", ChooseFolder(outDir), cancel));
            // The second document was never reached after the cancel, so its file does not exist.
            Assert.False(File.Exists(Path.Combine(outDir, "two.wav")));
        }
    }
}
