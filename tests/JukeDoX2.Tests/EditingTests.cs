/*
 * Drives the running main window through editing, saving and user-dictionary tasks, one test per
 * task, and checks what the window and the reopened files then hold. Each test builds its own
 * input in a temporary folder (a Word document, a DAISY book or a text file), opens it with the
 * Open helper, changes it through the window's own handlers, and most leave edit mode through Save
 * or LeaveWithoutSaving. Calls that bring up a modal dialog are posted with BeginInvoke, and
 * WaitForm and Press then find and answer that dialog by its type name and button text. The
 * dictionary test checks each change three ways: in the dictionary window's list, in the speech
 * engine's word list, and in a freshly loaded DicUtil.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JukeDoX2.Dictionary;
using JukeDoX2.Forms;
using JukeDoX2.Functions;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// Editing and saving documents, and the user dictionary, on the running main window.
    /// </summary>
    [Collection("MainWindow")]
    public class EditingTests
    {
        /// <summary>
        /// Reaches public and non-public instance members, so Get can read the dictionary window's
        /// private fields and the protected OnKeyPress and OnLostFocus of a control can be invoked.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly MainWindow window;
        /// <summary>
        /// One fixed folder is shared by every test, so each test deletes or overwrites its files
        /// by name before writing them, and a rerun starts from the same content.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "JukeDoX2EditingTests");

        /// <summary>
        /// Receives the window shared by the "MainWindow" collection and makes sure the work folder
        /// exists before any test writes to it.
        /// </summary>
        public EditingTests(MainWindow window)
        {
            this.window = window;
            Directory.CreateDirectory(dir);
        }

        [Fact]
        public void WordParagraphsAreEditedAsRowsAndGetAHeadingLevel()
        {
            string docx = MakeWord("rows.docx");
            Open(docx);
            // the playlist menu テキスト編集 (a right-click on the entry enables it)
            window.Run(f =>
            {
                ToolStripMenuItem modify = window.Field<ToolStripMenuItem>("ToolStripMenuItemFile_ModifyText");
                modify.Enabled = true;
                modify.PerformClick();
            });
            JDListView list = window.Form.listViewEditDocx;
            // Each Word paragraph becomes one row, in document order, and Rows reads each row's
            // text from its second column.
            Assert.Equal(new[] { "第一章", "本文一です。", "第一節", "本文二です。", "第二章", "本文三です。" }, Rows());

            // Escape (27) cancels the edit, so the row keeps its old text; Enter on the next edit
            // commits it.
            EditRow(3, "取り消す文", (char)27);
            // the hidden box losing the focus afterwards changes nothing
            window.Run(f => typeof(Control).GetMethod("OnLostFocus", Any).Invoke(list.editBox, new object[] { EventArgs.Empty }));
            Assert.Equal("本文二です。", Rows()[3]);
            EditRow(1, "本文一を直しました。", '\r');
            Assert.Equal("本文一を直しました。", Rows()[1]);

            // Only row 5 is left selected, so the heading level set next applies to that row
            // alone.
            window.Run(f => { list.SelectedItems.Clear(); list.Items[5].Selected = true; });
            ToolStripItem heading2 = window.Run(f => ((ToolStripDropDownItem)window.Field<ToolStrip>("toolStripModifyText").Items["PARA"]).DropDownItems["2"]);
            window.Call("tooStripModifyText_Click", heading2, EventArgs.Empty);
            // The first column of the row shows the level as 見出し2, while the text edited earlier
            // in row 1 is kept.
            Assert.Equal("見出し2", window.Run(f => list.Items[5].Text));
            Assert.Equal("本文一を直しました。", Rows()[1]);
            LeaveWithoutSaving();
        }

        [Fact]
        public void TheTextEditorInsertsTagsAndPastesJapaneseText()
        {
            string txt = Path.Combine(dir, "tags.txt");
            File.WriteAllText(txt, "東京へ行きます。\r\n", Encoding.UTF8);
            Open(txt);
            // The same button enters edit mode here and leaves it again in Save.
            window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty);
            MyRichTextBox box = window.Form.richTextBoxMain;

            // Takes the first tag menu entry whose Tag is a Settings.VoiceTag and its sub item
            // named "1".
            ToolStripItem heading1 = window.Run(f => window.Field<ContextMenuStrip>("contextMenuAddTag").Items.OfType<ToolStripMenuItem>().First(i => i.Tag is Settings.VoiceTag).DropDownItems["1"]);
            window.Run(f => box.SelectionStart = 0);
            window.Call("contextMenuAddTag_Click", heading1, EventArgs.Empty);
            // With the caret at 0, the tag is inserted in front of the first line.
            Assert.StartsWith("<見出し1>東京へ行きます。", window.Run(f => box.Text));

            // Selects the two characters after the tag, i.e. 東京.
            window.Run(f => { box.SelectionStart = "<見出し1>".Length; box.SelectionLength = 2; });
            window.Call("ToolStripMenuItemTag_Cut_Click", null, EventArgs.Empty);
            window.Run(f => { box.SelectionStart = box.TextLength; box.SelectionLength = 0; });
            window.Call("ToolStripMenuItemTag_Paste_Click", null, EventArgs.Empty);
            // Traced: "<見出し1>東京へ行きます。\n" loses 東京 to the cut, and the paste at the very end lands
            // after the line break; the file's "\r\n" appears as "\n" in the box.
            Assert.Equal("<見出し1>へ行きます。\n東京", window.Run(f => box.Text));
            LeaveWithoutSaving();
        }

        [Fact]
        public void AWordEditSavedUnderAnotherNameOpensAgainWithTheEdit()
        {
            string docx = MakeWord("saveas.docx"), jdx = Path.Combine(dir, "saveas.jdx");
            File.Delete(jdx);
            Open(docx);
            window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty);
            EditRow(1, "本文一を直しました。", '\r');

            // 名前を付けて保存, then the save dialog
            window.Form.BeginInvoke(new Action(() => window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty)));
            Press(WaitForm(f => f is SaveConfirmForm), "名前を付けて保存(&A)");
            // The save dialog is found by its type name, as its type is not referenced here.
            Form dialog = WaitForm(f => f.GetType().Name == "DialogForm");
            dialog.BeginInvoke(new Action(() =>
            {
                // The file-name box is the combo box showing a .docx name without a wildcard,
                // which sets it apart from a filter box.
                Controls(dialog).OfType<ComboBox>().First(c => c.Text.EndsWith(".docx") && !c.Text.Contains("*")).Text = jdx;
                Controls(dialog).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }));
            Press(WaitForm(f => f.GetType().Name == "MessageBoxForm"), "OK");
            // The save is finished once the open document reports the .jdx path as its file name.
            Assert.True(window.WaitUntil(f => f.openxml != null && f.openxml.GetFileName(0) == jdx));

            Open(jdx);
            // The reopened .jdx shows all six paragraphs as lines of the text box, with the edited
            // second one.
            Assert.Equal("第一章\n本文一を直しました。\n第一節\n本文二です。\n第二章\n本文三です。", window.Run(f => f.richTextBoxMain.Text).Trim());
        }

        [Fact]
        public void SavingADaisyChapterKeepsTheOtherChapters()
        {
            string book = Path.Combine(dir, "daisy");
            MakeDaisy(book);
            Open(Path.Combine(book, "ncc.html"));
            // Only the 第一節 chapter is loaded for editing, so the save must leave the other two
            // chapters as they were.
            SelectChapter("第一節");
            window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty);
            Type(t => t.Replace("本文二です。", "本文二を直しました。"));
            Save("上書き保存(&S)");

            Open(Path.Combine(book, "ncc.html"));
            // Each entry of dataArray holds one chapter's body, in book order.
            Assert.Equal(new[] { "本文一です。", "本文二を直しました。", "本文三です。" },
                window.Run(f => f.openxml.dataInfo.dataArray.Select(d => d.sBody).ToArray()));

            // a save that fails (the smil is gone) is reported, and the editor stays open
            SelectChapter("第二章");
            window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty);
            Type(t => t.Replace("本文三です。", "本文三を直しました。"));
            // Removing the SMIL file before saving makes the save fail.
            File.Delete(Path.Combine(book, "s.smil"));
            window.Form.BeginInvoke(new Action(() => window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty)));
            Press(WaitForm(f => f is SaveConfirmForm), "上書き保存(&S)");
            Form message = WaitForm(f => f.GetType().Name == "MessageBoxForm");
            Assert.Equal("エラー", message.Text);
            Press(message, "OK");
            // Writes the book again so the reopen below finds every file.
            MakeDaisy(book);
            LeaveWithoutSaving();
            Open(Path.Combine(book, "ncc.html"));
        }

        [Fact]
        public void AnAddedHeadingAndADroppedImageAreSavedWithTheDocument()
        {
            string jdx = Path.Combine(dir, "heading.jdx");
            // The Word document is copied under a .jdx name and opened from there, so the saves
            // below write to the copy.
            File.Copy(MakeWord("heading.docx"), jdx, true);

            // an image dropped on the image panel while the document is edited
            Open(jdx);
            window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty);
            // The image panel accepts drops once the document is in edit mode.
            Assert.True(window.Field<Panel>("panelImage").AllowDrop);
            string png = Path.Combine(dir, "red.png");
            using (Bitmap b = new Bitmap(40, 30))
            {
                b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            // Calls the drop handler directly with a file-drop data object holding the PNG path,
            // as dragging the file there would.
            window.Call("Picture_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { png }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Save("上書き保存(&S)");

            // a heading added after 第一章 (and its 第一節), given a text
            Open(jdx);
            // After saving and reopening, the document holds exactly one image.
            Assert.Single(window.Field<List<Bitmap>>("bitmapList"));
            window.Run(f =>
            {
                Rectangle node = Find(f.treeViewParagraph.Nodes, "第一章").Bounds;
                // A right-click a few pixels inside the 第一章 node's bounds picks that node for the
                // context menu command that follows.
                window.Call("treeViewParagraph_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, node.X + 5, node.Y + 3, 0));
                window.Call("ToolStripParagraphMenuItem_AddParagraph_Click", null, EventArgs.Empty);
            });
            SelectChapter("新規見出し");
            window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty);
            Type(t => "新しい本文です。");
            Save("上書き保存(&S)");

            Open(jdx);
            // The new heading sits at top level after 第一章 and its child 第一節 and before 第二章, e.g.
            // "第一章[第一節],新規見出し,第二章".
            Assert.Equal("第一章[第一節],新規見出し,第二章", window.Run(f => Tree(f.treeViewParagraph.Nodes)));
            SelectChapter("新規見出し");
            Assert.Contains("新しい本文です。", window.Run(f => f.richTextBoxMain.Text));
        }

        [Fact]
        public void UserDictionaryWordsAreAddedChangedAndRemoved()
        {
            string txt = Path.Combine(dir, "dic.txt");
            File.WriteAllText(txt, "東京へ行きます。\r\n", Encoding.UTF8);
            Open(txt);
            // ユーザ辞書に追加 on the selected word
            Assert.Equal("東京へ行きます。", window.Run(f => f.richTextBoxMain.Text).Trim());
            window.Run(f => { f.richTextBoxMain.SelectionStart = f.richTextBoxMain.Text.IndexOf("東京"); f.richTextBoxMain.SelectionLength = 2; });
            // Opens the dictionary window with the selected text already in its word box.
            window.Call("ToolStripMenuItem_AddUserDic_Click", null, EventArgs.Empty);
            Form dic = window.Field<Form>("userDicForm");
            Assert.Equal("東京", window.Run(f => Get<TextBox>(dic, "textBoxWord").Text));

            Click(dic, "buttonAdd", "とうきょう");
            // The reading is entered in hiragana and listed in katakana.
            Assert.Equal("トウキョウ", Reading(dic, "東京"));
            // The speech engine's own word list gets the same reading, so the add reaches the
            // engine and not just the list.
            Assert.Equal("トウキョウ", EngineReading("東京"));
            Select(dic, "東京");
            Click(dic, "buttonChange", "ひがしきょう");
            Assert.Equal("ヒガシキョウ", EngineReading("東京"));
            Select(dic, "東京");
            Click(dic, "buttonDelete", null);
            Assert.Null(Reading(dic, "東京"));
            Assert.Null(EngineReading("東京"));

            // the English voices' dictionary, as the SAPI engine loads it
            window.Run(f =>
            {
                ComboBox language = Get<ComboBox>(dic, "comboBoxLanguage");
                // Picks the first language entry whose text ends in "(en)".
                language.SelectedIndex = language.Items.Cast<object>().ToList().FindIndex(l => l.ToString().EndsWith("(en)"));
                Get<TextBox>(dic, "textBoxWord").Text = "JDXTEST";
            });
            Click(dic, "buttonAdd", "juke docs test");
            // A separate DicUtil loads the English dictionary from scratch, so the check sees what
            // was stored rather than the window's list.
            DicUtil en = new DicUtil();
            en.SetLanguage("en");
            en.AddMemoryDic();
            // The stored reading is compared with no-break spaces turned into plain spaces.
            Assert.Equal("juke docs test", en.wordInfoList.Single(w => w.sWord == "JDXTEST").sReading.Replace('\u00A0', ' '));
            Select(dic, "JDXTEST");
            Click(dic, "buttonDelete", null);
            // Reloaded after the delete so the check sees the stored dictionary again.
            en.AddMemoryDic();
            Assert.DoesNotContain(en.wordInfoList, w => w.sWord == "JDXTEST");
            window.Run(f => dic.Hide());
        }

        // ---- the window as the user works it ----

        private object buttonModify()
        {
            // The edit button is passed as the sender of its click handler.
            return window.Field<object>("buttonModify");
        }

        /// <summary>Opens the file as the playlist does (the list emptied first) and waits for it to show.</summary>
        private void Open(string file)
        {
            window.Run(f =>
            {
                // (a chapter left selected by another test would be read into a plain text document)
                f.treeViewParagraph.SelectedNode = null;
                // Emptying the playlist and raising its change handler clears what was shown
                // before the new file is opened.
                f.listBoxFile.Items.Clear();
                window.Call("listBoxFile_SelectedIndexChanged", f.listBoxFile, EventArgs.Empty);
            });
            window.Form.BeginInvoke(new Action(() => window.Form.FileOpen(file)));
            // Waits until the window names this file as both the open document and the playing
            // file, the text box no longer shows the loading message, and no processing window is
            // visible.
            Assert.True(window.WaitUntil(f => f.openxml != null && f.openxml.GetFileName(0) == file && f.playing.FileNameWithPath == file
                && f.richTextBoxMain.Text != "ファイル読込中です。" && Application.OpenForms.OfType<ProcessingForm>().All(p => !p.Visible)));
        }

        private void SelectChapter(string text)
        {
            // Selects the first node with this text anywhere in the tree, or clears the selection
            // if none matches.
            window.Run(f => f.treeViewParagraph.SelectedNode = Find(f.treeViewParagraph.Nodes, text));
        }

        private string[] Rows()
        {
            return window.Run(f => window.Form.listViewEditDocx.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
        }

        /// <summary>Double-clicks the row, writes the text in the box and ends with the key.</summary>
        private void EditRow(int row, string text, char key)
        {
            window.Run(f =>
            {
                JDListView list = f.listViewEditDocx;
                Rectangle r = list.Items[row].Bounds;
                // A two-click mouse-down 150 pixels in from the row's left edge, followed by the
                // double-click handler, opens the row's edit box.
                list.ListView_MouseDown(list, new MouseEventArgs(MouseButtons.Left, 2, r.X + 150, r.Y + 2, 0));
                list.ListView_DoubleClick(list, EventArgs.Empty);
                list.editBox.Text = text;
                // OnKeyPress is protected, so the key that ends the edit is sent by reflection.
                typeof(Control).GetMethod("OnKeyPress", Any).Invoke(list.editBox, new object[] { new KeyPressEventArgs(key) });
            });
        }

        /// <summary>Changes the text box as typing would (a key marks the document as edited).</summary>
        private void Type(Func<string, string> change)
        {
            window.Run(f => f.richTextBoxMain.Text = change(f.richTextBoxMain.Text));
            window.Call("richTextBoxMain_KeyDown", null, new KeyEventArgs(Keys.A));
        }

        /// <summary>Leaves edit mode with the edit button and answers the save dialog with the button.</summary>
        private void Save(string button)
        {
            window.Form.BeginInvoke(new Action(() => window.Call("buttonModify_Click", buttonModify(), EventArgs.Empty)));
            Press(WaitForm(f => f is SaveConfirmForm), button);
            // Choosing not to save brings up no confirmation message, so there is nothing to
            // press.
            if (button != "保存しない(&N)")
            {
                // 保存しました
                Press(WaitForm(f => f.GetType().Name == "MessageBoxForm"), "OK");
            }
            // Edit mode has ended once iEditMode is back to 0.
            Assert.True(window.WaitUntil(f => window.Field<int>("iEditMode") == 0));
        }

        private void LeaveWithoutSaving()
        {
            Save("保存しない(&N)");
        }

        private Form WaitForm(Func<Form, bool> which)
        {
            Form form = null;
            // The lambda stores the matching form as it checks, so the form found in the last
            // check is returned; only visible forms are considered.
            Assert.True(window.WaitUntil(f => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && which(x))) != null, 20000));
            return form;
        }

        private static void Press(Form form, string text)
        {
            // The button is found by its exact text, mnemonic ampersand included, and clicked on
            // the form's own thread without waiting.
            form.BeginInvoke(new Action(() => Controls(form).OfType<Button>().First(b => b.Text == text).PerformClick()));
        }

        /// <summary>
        /// Yields every control under c depth-first, each parent before its children; c itself is
        /// not included.
        /// </summary>
        private static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Controls(x))
                {
                    yield return y;
                }
            }
        }

        /// <summary>
        /// Depth-first, so a match at the top level is found before any match below it; returns
        /// null if no node matches.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                TreeNode found = n.Text == text ? n : Find(n.Nodes, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes nodes in order, separated by commas, with each node's children in brackets after
        /// it.
        /// </summary>
        private static string Tree(TreeNodeCollection nodes)
        {
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "[" + Tree(n.Nodes) + "]" : "")));
        }

        // ---- the user dictionary window ----

        private static T Get<T>(Form form, string name)
        {
            // Reads a field of the form by name, private ones included.
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        private void Click(Form dic, string button, string reading)
        {
            window.Run(f =>
            {
                // Delete passes no reading, so the reading box is left as it is.
                if (reading != null)
                {
                    Get<TextBox>(dic, "textBoxReading").Text = reading;
                }
                Get<Button>(dic, button).PerformClick();
            });
        }

        private void Select(Form dic, string word)
        {
            window.Run(f => Get<ListView>(dic, "listViewUserDic").Items.Cast<ListViewItem>().First(i => i.Text == word).Selected = true);
        }

        private string Reading(Form dic, string word)
        {
            // Returns the reading column of the first row for the word, or null when the word is
            // not listed.
            return window.Run(f => Get<ListView>(dic, "listViewUserDic").Items.Cast<ListViewItem>().Where(i => i.Text == word).Select(i => i.SubItems[1].Text).FirstOrDefault());
        }

        private static string EngineReading(string word)
        {
            // Walks the engine's user word list by index and returns the reading of the first
            // entry whose word matches, or null.
            for (uint i = 0; i < Voice.GetUserWordDicCount(); i++)
            {
                StringBuilder w = new StringBuilder(65), r = new StringBuilder(65);
                Voice.GetUserDicWord(i, w);
                Voice.GetUserDicReading(i, r);
                if (w.ToString() == word)
                {
                    return r.ToString();
                }
            }
            return null;
        }

        // ---- documents ----

        /// <summary>A Word document with headings 第一章 (level 1), 第一節 (2) and 第二章 (1), each with a paragraph.</summary>
        private string MakeWord(string name)
        {
            string path = Path.Combine(dir, name);
            // Deleting first makes Create start from an empty file on every run.
            File.Delete(path);
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                // Style IDs "1" and "2" mark headings; body paragraphs get no style.
                main.Document = new W.Document(new W.Body(Paragraph("第一章", "1"), Paragraph("本文一です。", null), Paragraph("第一節", "2"),
                    Paragraph("本文二です。", null), Paragraph("第二章", "1"), Paragraph("本文三です。", null)));
            }
            return path;
        }

        private static W.Paragraph Paragraph(string text, string style)
        {
            var p = new W.Paragraph();
            // A null style leaves the paragraph without properties.
            if (style != null)
            {
                p.Append(new W.ParagraphProperties(new W.ParagraphStyleId() { Val = style }));
            }
            p.Append(new W.Run(new W.Text(text)));
            return p;
        }

        /// <summary>A DAISY 2.02 book: ncc.html, one SMIL file and one content file with three chapters.</summary>
        private static void MakeDaisy(string book)
        {
            // Every file is overwritten on each call, so calling this again restores a file
            // deleted in between.
            Directory.CreateDirectory(book);
            const string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
            // The ncc headings link to t1, t2 and t3 in s.smil, whose text elements point on to
            // h1, h2 and h3 in c.html.
            File.WriteAllText(Path.Combine(book, "ncc.html"), xml + "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>本</title></head><body>"
                + "<h1 id=\"n1\"><a href=\"s.smil#t1\">第一章</a></h1><h2 id=\"n2\"><a href=\"s.smil#t2\">第一節</a></h2><h1 id=\"n3\"><a href=\"s.smil#t3\">第二章</a></h1></body></html>");
            File.WriteAllText(Path.Combine(book, "s.smil"), xml + "<smil><head/><body><seq><par><text id=\"t1\" src=\"c.html#h1\"/></par>"
                + "<par><text id=\"t2\" src=\"c.html#h2\"/></par><par><text id=\"t3\" src=\"c.html#h3\"/></par></seq></body></smil>");
            File.WriteAllText(Path.Combine(book, "c.html"), xml + "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>c</title></head><body>"
                + "<h1 id=\"h1\">第一章</h1><p><span>本文一です。</span></p><h2 id=\"h2\">第一節</h2><p><span>本文二です。</span></p>"
                + "<h1 id=\"h3\">第二章</h1><p><span>本文三です。</span></p></body></html>");
        }
    }
}
