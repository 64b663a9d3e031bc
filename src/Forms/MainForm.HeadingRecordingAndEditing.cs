/*
 * Records document headings as audio files, and lets the user edit and save the text shown in the
 * main text box. Recording builds a numbered file name for each heading and reads the document
 * through a fresh reader from _rf. It then passes the text to SaveFile, which hands it to RecText;
 * a cancel or failure comes back only through the shared flags bRecFailed and bRecFlag. Editing is
 * a two-press toggle on buttonModify: the first press loads the current paragraph, or for Word a
 * temporary copy's parts in a list view, and the second asks through saveConfirmForm where to
 * write and dispatches on the target extension. Paragraph navigation and tree selection go through
 * IsEditSave first, then reload text, images and the spreadsheet grid and return to read mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ionic.Zip;
using JukeDoX2.DocumentReader;
using JukeDoX2.Functions;
using JukeDoX2.Settings;

namespace JukeDoX2.Forms
{
    public partial class MainForm : Form
    {
        #region 録音
        /// <summary>
        /// Records the checked headings of the file selected in listBoxFileTemp. Each checked value
        /// is used as a paragraph index into a freshly read copy of that document. With several
        /// checked, it writes one file per heading into a folder the user picks, in the saved
        /// format. With one, it asks for a single file name and lets the chosen filter change and
        /// persist the format.
        /// </summary>
        public void RecParagraph(ListBox listBoxFileTemp, TreeView treeViewParagraphTemp)
        {
            // Stops any playback first through the stop button's own click handler, so reading
            // aloud and recording don't run at once.
            buttonStop.PerformClick();

            List<int> treeChecked = GetTreeNodeCheckList(treeViewParagraphTemp);
            // The 見出し録音 menu is offered with no heading checked; there is nothing to record then.
            if (treeChecked.Count == 0)
            {
                return;
            }

            if (treeChecked.Count > 1)
            {
                // The form is disabled before the folder dialog, and each exit path below
                // re-enables it.
                SetFormEnabled(false, this);
                string folderpath = "";
                if (folderBrowserDialogRec.ShowDialog() == DialogResult.OK)
                {
                    folderpath = folderBrowserDialogRec.SelectedPath;
                }
                else
                {
                    SetFormEnabled(true, this);
                    return;
                }

                // fmt_type 0 gives ".wav" and 1 gives ".wma"; any other value leaves the extension
                // empty, and files are then written without one.
                string extend = "";
                if (save_setting.fmt_type == 0)
                {
                    extend = ".wav";
                }
                else if (save_setting.fmt_type == 1)
                {
                    extend = ".wma";
                }

                // The selected item is expected to be a DictionaryEntry whose Key is the source
                // file path; that key feeds the base name, the reader and SaveFile.
                DictionaryEntry de = (DictionaryEntry)listBoxFileTemp.Items[listBoxFileTemp.SelectedIndex];

                // Fallback name for headings whose title comes out empty, taken from the
                // document's title property or its file name.
                string filenameWithoutExt = CreateFileNameWithoutExtension(de.Key.ToString());

                // A separate reader is created and fully read, so titles come from this file and
                // not from the one currently shown.
                JukeDoXReader openxmlTemp = _rf.Create(de.Key.ToString());
                if (!openxmlTemp.OpenPackageCheck() || !openxmlTemp.ReadAll(0))
                {
                    SetFormEnabled(true, this);
                    return;
                }

                using (ProcessingForm processingForm = new ProcessingForm(this))
                {
                    processingForm.mainForm = this;
                    processingForm.parentPoint = new Point(Left, Top);
                    processingForm.mode = 2;
                    processingForm.Show();

                    // bRecMulti marks a multi-file run for other code that reads the flag. skip is
                    // never set true in this method, so only bRecFailed decides whether the
                    // completion message is shown.
                    bRecMulti = true;
                    bool skip = false;

                    for (int i = 0; i < treeChecked.Count; i++)
                    {
                        string filename = openxmlTemp.GetParagraphTitle(treeChecked[i]);
                        filename = Func.ReplaceInvalidFileName(filename, '_');

                        // An empty title still yields a named file, because the base name is used
                        // after the number.
                        if (filename == "")
                        {
                            filename = filenameWithoutExt;
                        }

                        // The 1-based heading number is zero-padded to two digits: index 0 gives
                        // "01_", index 9 gives "10_" and index 123 gives "124_".
                        if (treeChecked[i] + 1 < 10)
                        {
                            filename = "0" + (treeChecked[i] + 1) + "_" + filename;
                        }
                        else
                        {
                            filename = (treeChecked[i] + 1) + "_" + filename;
                        }

                        string full_filename_ext = filename + extend;

                        processingForm.labelDescription.Text = "ファイル生成中...\r\n\r\n" + full_filename_ext;

                        // bRecFailed is cleared before each heading; SaveFile sets it on cancel or
                        // failure, and that stops the remaining headings.
                        bRecFailed = false;
                        // paragraph is true with this heading's index, so SaveFile reads only this
                        // heading's text.
                        SaveFile(de.Key.ToString(), folderpath + "\\" + full_filename_ext, save_setting.fmt_type, true, true, treeChecked[i], processingForm);

                        if (bRecFailed)
                        {
                            break;
                        }

                    }

                    // Stops the loading animation whether the run finished or stopped early.
                    processingForm.pictureBoxLoading.Enabled = false;

                    // The bar is forced to 100% and the message shown only on success; after a
                    // cancel or failure the form just closes.
                    if (!skip && !bRecFailed)
                    {
                        processingForm.progressBarPercentage.Value = 100;
                        processingForm.labelPercentage.Text = "100%";

                        MessageBox.Show(this, @"ファイルの生成が完了しました", @"生成完了", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                    processingForm.Close();
                    SetFormEnabled(true, this);
                }
            }
            else
            {      // treeChecked.Count == 1  一つのみの録音

                // The single-heading path reads the document before disabling the form, so an
                // unreadable file returns with the form still enabled.
                DictionaryEntry de = (DictionaryEntry)listBoxFileTemp.Items[listBoxFileTemp.SelectedIndex];
                JukeDoXReader openxmlTemp = _rf.Create(de.Key.ToString());
                if (!openxmlTemp.OpenPackageCheck() || !openxmlTemp.ReadAll(0))
                {
                    return;
                }

                // Unlike the multi path, an empty title is not replaced, so the proposed name can
                // be just the number, such as "03_".
                string filename = openxmlTemp.GetParagraphTitle(treeChecked[0]);
                filename = Func.ReplaceInvalidFileName(filename, '_');

                if (treeChecked[0] + 1 < 10)
                    filename = "0" + (treeChecked[0] + 1) + "_" + filename;
                else
                    filename = (treeChecked[0] + 1) + "_" + filename;

                saveFileDialogRec.FileName = filename;
                // FilterIndex is 1-based and the filter lists Wave before WMA, so fmt_type 0
                // selects Wave and 1 selects WMA; the choice made in the dialog is written back
                // and saved below.
                saveFileDialogRec.FilterIndex = save_setting.fmt_type + 1;
                saveFileDialogRec.Filter = "Waveファイル(*.wav)|*.wav|WMAファイル(*.wma)|*.wma";

                SetFormEnabled(false, this);
                if (saveFileDialogRec.ShowDialog() == DialogResult.OK)
                {

                    save_setting.fmt_type = saveFileDialogRec.FilterIndex - 1;
                    save_setting.SettingSave();

                    // Created outside a using block; the finally disposes it even if SaveFile or
                    // the UI calls throw.
                    ProcessingForm processingForm = new ProcessingForm(this);
                    try
                    {
                        processingForm.mainForm = this;
                        processingForm.parentPoint = new Point(Left, Top);
                        processingForm.mode = 2;
                        processingForm.Show();
                        processingForm.labelDescription.Text = Path.GetFileName(saveFileDialogRec.FileName) + " ファイル生成中です...";

                        bRecFailed = false;
                        // The format passed is the one from the filter the user picked, not the
                        // stored setting.
                        SaveFile(de.Key.ToString(), saveFileDialogRec.FileName, saveFileDialogRec.FilterIndex - 1, false, true, treeChecked[0], processingForm);

                        processingForm.pictureBoxLoading.Enabled = false;

                        // Both flags must be clear for the completion message; bRecFlag is reset
                        // afterwards either way.
                        if (!bRecFlag && !bRecFailed)
                        {
                            processingForm.progressBarPercentage.Value = 100;
                            processingForm.labelPercentage.Text = "100%";

                            MessageBox.Show(this, @"ファイルの生成が完了しました", @"生成完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        bRecFlag = false;
                        processingForm.Close();
                    }
                    finally
                    {
                        if (processingForm != null) ((IDisposable)processingForm).Dispose();
                    }
                }
                // Runs whether or not the save dialog was confirmed, so a cancelled dialog also
                // gives the form back.
                SetFormEnabled(true, this);
            }
        }

        /// <summary>
        /// Records every paragraph of filename into its own subfolder under strSavePath, as one
        /// numbered file per paragraph in the saved format. The subfolder is named by
        /// CreateFileNameWithoutExtension. With pr2 null it shows its own progress form and
        /// re-enables the main form at the end; with pr2 given, progress text goes to pr2 and the
        /// main form stays disabled for the caller. Returns false if the folder cannot be made, the
        /// document cannot be read, or a paragraph was cancelled or failed.
        /// </summary>
        private bool SaveSplitFileToParagraph(string filename, string strSavePath, ProcessingForm pr2)
        {
            string extend = "";
            if (save_setting.fmt_type == 0)
            {
                extend = ".wav";
            }
            else if (save_setting.fmt_type == 1)
            {
                extend = ".wma";
            }

            string filenameWithoutExt = CreateFileNameWithoutExtension(filename);
            // For "C:\out" and a document named "report.v2" with no title, files go under
            // "C:\out\report_v2", since dots become underscores.
            strSavePath += "\\" + filenameWithoutExt;

            //フォルダ存在チェック　なければ作成
            try
            {
                if (!Directory.Exists(strSavePath))
                {
                    Directory.CreateDirectory(strSavePath);
                }
            }

            catch (Exception)
            {
                SystemMessage.ShowErrorMsg(this, "ディレクトリを作成することができませんでした。");
                SetFormEnabled(true, this);
                return false;
            }

            // The local progress form is always created and disposed, but shown and updated only
            // when no outer form pr2 is supplied.
            using (ProcessingForm processingForm = new ProcessingForm(this))
            {
                processingForm.parentPoint = new Point(Left, Top);
                if (pr2 == null)
                {
                    processingForm.mode = 2;
                    processingForm.Show();
                }

                SetFormEnabled(false, this);

                JukeDoXReader openxmlTemp = _rf.Create(filename);
                if (!openxmlTemp.OpenPackageCheck() || !openxmlTemp.ReadAll(0))
                {
                    // With pr2 given, the caller keeps the form disabled and does the re-enabling.
                    if (pr2 == null) SetFormEnabled(true, this);
                    return false;
                }

                bRecMulti = true;
                bool skip = false;
                // Unlike RecParagraph, every paragraph is recorded, not just the checked ones; the
                // loop index is both the paragraph index and the basis of the 1-based number.
                int count = openxmlTemp.GetParagraphCount();
                for (int i = 0; i < count; i++)
                {
                    string paragraphName = openxmlTemp.GetParagraphTitle(i);
                    paragraphName = Func.ReplaceInvalidFileName(paragraphName, '_');
                    if (paragraphName == "")
                    {
                        paragraphName = filenameWithoutExt;
                    }

                    if (i + 1 < 10)
                        paragraphName = "0" + (i + 1) + "_" + paragraphName;
                    else
                        paragraphName = (i + 1) + "_" + paragraphName;

                    string full_filename_ext = paragraphName + extend;

                    if (pr2 == null)
                    {
                        processingForm.labelDescription.Text = "ファイル生成中...\r\n\r\n" + full_filename_ext;
                    }
                    else
                    {
                        pr2.labelDescription.Text = "ファイル生成中...\r\n\r\n" + full_filename_ext;
                    }

                    bRecFailed = false;
                    if (pr2 == null)
                    {
                        SaveFile(filename, strSavePath + "\\" + full_filename_ext, save_setting.fmt_type, true, true, i, processingForm);
                    }
                    else
                    {
                        SaveFile(filename, strSavePath + "\\" + full_filename_ext, save_setting.fmt_type, true, true, i, pr2);
                    }

                    if (bRecFailed)
                    {
                        break;
                    }
                }

                if (pr2 == null)
                {
                    processingForm.pictureBoxLoading.Enabled = false;

                    if (!skip && !bRecFailed)
                    {
                        processingForm.progressBarPercentage.Value = 100;
                        processingForm.labelPercentage.Text = "100%";
                        MessageBox.Show(this, @"ファイルの生成が完了しました", @"生成完了", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    processingForm.Close();
                    SetFormEnabled(true, this);
                }

                // A cancelled or failed paragraph is reported as false only after the local
                // progress form has closed, so a caller working through several files can stop.
                if (bRecFailed) return false;

            }

            return true;

        }

        /// <summary>
        /// Builds a base name for output files. It uses the document's title property if the file
        /// exists and opens as a package, otherwise the file name without extension, or the whole
        /// string if Path rejects it. Every invalid file-name character and every dot then becomes
        /// an underscore, so "notes.v2.txt" with no title gives "notes_v2".
        /// </summary>
        private string CreateFileNameWithoutExtension(string strFileName)
        {
            if (strFileName == "") return "";

            string str = "";

            JukeDoXReader openxmlLocal = _rf.Create(strFileName);
            {
                if (File.Exists(strFileName) && openxmlLocal.OpenPackageCheck())
                {
                    // The title's property name is looked up in ReaderFactory.infoArray at the
                    // integer value of the reader's file type.
                    str = openxmlLocal.GetCoreFilePropaties(ReaderFactory.infoArray[(int)openxmlLocal.GetFileType()].propeties.sTitle);
                }
            }


            if (str == "")
            {
                try
                {
                    str = Path.GetFileNameWithoutExtension(strFileName);
                }
                catch (Exception)
                {
                    str = strFileName;
                }
            }

            if (str.Length > 0)
            {
                //ファイル名として無効な文字を_に置き換え
                char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
                foreach (char c in invalidChars)
                {
                    str = str.Replace(c, '_');
                }
                // Dots are replaced too, so appending an extension later gives, for example,
                // "ch_1.wav" rather than "ch.1.wav".
                str = str.Replace('.', '_');
            }

            return str;

        }

        /// <summary>
        /// Whole-document overload: paragraph is false, so the index 0 passed on is not used.
        /// </summary>
        private bool SaveFile(string srcFile, string destFile, int type, bool multi, ProcessingForm pr)
        {
            return (SaveFile(srcFile, destFile, type, multi, false, 0, pr));
        }

        /// <summary>
        /// Reads text from srcFile and records it to destFile through RecText. Returns false only
        /// when a path is empty, the source is missing, or a heading was asked for from a file that
        /// does not open as a package. Otherwise it returns true once RecText has run, whatever its
        /// result, and callers learn of a cancel or failure from bRecFailed. multi is not read
        /// here.
        /// </summary>
        private bool SaveFile(string srcFile, string destFile, int type, bool multi, bool paragraph, int paragraph_num, ProcessingForm pr)
        {


            if (srcFile.Length == 0 || destFile.Length == 0)
            {
                return false;
            }


            if (!File.Exists(srcFile))
            {
                return false;
            }



            string str = "";

            JukeDoXReader openxmlLocal = _rf.Create(srcFile);
            if (openxmlLocal.OpenPackageCheck())
            {
                // The fresh reader's sections are read first (ePub, DAISY and PDF serve them only
                // from what ReadAll reads).
                openxmlLocal.ReadAll(0);
                if (paragraph)
                {
                    // The form's bitmapList field is passed by ref, so the images of this
                    // paragraph may replace the ones the form holds.
                    str = openxmlLocal.GetParagraphText(paragraph_num, ref bitmapList, 0);
                }
                else
                {
                    // Without a heading, only doc part 0 is recorded.
                    str = openxmlLocal.GetDocPart(0);
                }
            }
            else
            {
                if (paragraph)
                {
                    MessageBox.Show(this, "見出し情報を取得することができません");
                    return false;
                }

                // Files that don't open as packages are recorded as plain text from GetFileText;
                // heading lookup is not possible for them, hence the message above.
                str = GetFileText(srcFile, true);
            }

            Defines.ProcessResult result = RecText(str, destFile, type, pr);
            switch (result)
            {
                // Cancel and failure both set bRecFailed, so the loops in RecParagraph and
                // SaveSplitFileToParagraph stop, and both clear bRecFlag; only failure shows a
                // message.
                case Defines.ProcessResult.CANCEL:
                    bRecFailed = true;
                    bRecFlag = false;
                    break;
                case Defines.ProcessResult.FAIL:
                    MessageBox.Show(this, "ファイル生成に失敗しました", "生成失敗", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bRecFailed = true;
                    bRecFlag = false;
                    break;
                case Defines.ProcessResult.OK:
                    break;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Toggles between editing and saving. In read mode (iEditMode 0) it loads the text to
        /// edit. In modify mode it asks how to save, writes the file in the format given by the
        /// target extension, then returns to read mode and reloads. Nothing happens while text is
        /// being read aloud or when the file list is empty.
        /// </summary>
        private void buttonModify_Click(object sender, EventArgs e)
        {

            bEditFromMiniWindow = false;
            // In the small window mode (iWindowMode 1) it first runs EditFromMiniWindow and
            // records that in bEditFromMiniWindow; the checks below still apply afterwards.
            if (iWindowMode == 1)
            {
                bEditFromMiniWindow = true;
                EditFromMiniWindow();
            }

            if (richTextBoxMain.Reading || listBoxFile.Items.Count <= 0) return;



            // A read-only file resets the button to its unpressed image and shows a message, with
            // a separate message for BGM files.
            if (bIsReadOnly) // 編集ロックの確認
            {
                buttonModify.ImageNormal = Properties.Resources.editx;
                buttonModify.Pushed = false;

                if (playing.fileType != FileType.BGM)
                {
                    SystemMessage.ShowInfoMsg(this, SystemMessage.INFO_FILE_IS_READONLY);
                }
                else
                {
                    SystemMessage.ShowInfoMsg(this, SystemMessage.INFO_FILE_IS_READONLY3);
                }

                return;
            }

            // 編集
            if (iEditMode == 0)
            {
                // Both paste menu items stay off while editing; they are turned back on only in
                // the finally block below.
                EditFunctionEnabled(false);
                貼り付けPToolStripMenuItem.Enabled = false;
                toolStripMenuItem2.Enabled = false;

                ChangeEditFunctions(2);

                textBeforeModify = richTextBoxMain.Text;

                // With no tree node selected the whole text is edited and images may be dropped on
                // the image panel; with a node selected, the neighbour buttons are hidden and
                // dropping is off.
                if (treeViewParagraph.SelectedNode == null)
                {
                    bAllParagraphEditMode = true;
                    panelImage.AllowDrop = true;
                }
                else
                {
                    bAllParagraphEditMode = false;
                    buttonParagraphBefore.Visible = false;
                    buttonParagraphAfter.Visible = false;
                    panelImage.AllowDrop = false;
                }


                // A local list only: images returned here are discarded, and the form's own
                // bitmapList is left as it is.
                List<System.Drawing.Bitmap> bitmapList = new List<Bitmap>();

                // Word documents other than .jdx are edited row by row in listViewEditDocx rather
                // than in the text box; the text box gets only the first body.
                if (openxml != null && openxml.GetFileType() == FileType.Word && !Func.CompareExtension(openxml.GetFileName(GetModePath.FILE_NAME), ".jdx"))
                {
                    richTextBoxMain.Text = openxml.dataInfo.dataArray[0].sBody;

                    panelText.Visible = false;
                    panelDocx.Visible = true;

                    // The edit works on a temporary copy. Setting Normal attributes clears a
                    // read-only flag that File.Copy carries over, so the copy can be rewritten on
                    // save.
                    docxTemporaryFileName = Path.GetTempFileName();
                    File.Copy(openxml.GetFileName(GetModePath.FILEPATH_NAME), docxTemporaryFileName, true);
                    File.SetAttributes(docxTemporaryFileName, FileAttributes.Normal);
                    JukeDoXReader wordReader = new WordReader(docxTemporaryFileName, FileType.Word);
                    ArrayList listDocPart = wordReader.GetDocPartArray();
                    listViewEditDocx.Items.Clear();
                    foreach (ListViewItem listViewItem in listDocPart)
                    {
                        listViewEditDocx.Items.Add(listViewItem);
                    }
                    ChangeEditFunctions(0);

                }
                else if (openxml != null && openxml.GetFileType() != FileType.Others)
                {
                    // For DAISY the selected node's Tag is the paragraph index; other types use
                    // the current playing paragraph. Mode 1 is passed here, unlike the 0 used for
                    // display.
                    if (openxml.GetFileType() == FileType.DAISY && treeViewParagraph.SelectedNode != null)
                    {
                        richTextBoxMain.Text = openxml.GetParagraphText((int)treeViewParagraph.SelectedNode.Tag, ref bitmapList, 1);
                    }
                    else
                    {
                        richTextBoxMain.Text = openxml.GetParagraphText(playing.ParagraphIndex, ref bitmapList, 1);
                    }
                }

                // Switches to modify mode, which also sets iEditMode to 1, so the next press
                // saves.
                SetModButtonName(1);
            }
            // モードがEdit以外　保存
            else
            {
                DialogResult result = DialogResult.Cancel;

                try
                {
                    // Temporary, browser-text and new-document names cannot be overwritten, so the
                    // override option is disabled. bEdit is forced true so that the save dialog
                    // always appears for them.
                    if (playing.FileName.IndexOf(Defines.Application.TemporaryName) != -1 || playing.FileName.IndexOf(Defines.Application.TextFromIEName) != -1 || playing.FileName.IndexOf(Defines.Application.TemporaryNewName) != -1)
                    {
                        bEdit = true;
                        saveConfirmForm.SetOverrideEnable(false);
                    }
                    else
                    {
                        saveConfirmForm.SetOverrideEnable(true);
                    }

                    // Unedited text needs no save: result No lets the finally block return to read
                    // mode and reload.
                    if (!bEdit)
                    {
                        result = DialogResult.No;
                        EditFunctionEnabled(true);
                        return;
                    }

                    bool reload = false;
                    string savefilename = "";

                    // Cancel keeps modify mode, because the finally block skips Cancel. No
                    // discards the edit and reloads, Retry is Save As, and Yes overwrites the
                    // current file.
                    result = saveConfirmForm.ShowDialog();

                    switch (result)
                    {
                        case DialogResult.Cancel:
                            return;
                        case DialogResult.No:
                            EditFunctionEnabled(true);
                            bEdit = false;
                            return;
                        case DialogResult.Retry:
                            SaveFileDialog d = new SaveFileDialog();
                            // Save As proposes the current folder and the base name with ".docx";
                            // the dialog's own OK or Cancel becomes the result.
                            d.InitialDirectory = Path.GetDirectoryName(openxml.GetFileName(GetModePath.FILEPATH_NAME));
                            d.FileName = Path.GetFileNameWithoutExtension(openxml.GetFileName(GetModePath.FILE_NAME)) + ".docx";
                            d.Filter = Defines.Filter.WordSave + "|" + Defines.Filter.EPUB + "|" + Defines.Filter.Text + "|" + Defines.Filter.JDX + "|" + Defines.Filter.All;
                            result = d.ShowDialog();

                            savefilename = d.FileName;
                            break;
                        case DialogResult.Yes:
                            savefilename = openxml.GetFileName(GetModePath.FILEPATH_NAME);
                            result = DialogResult.OK;
                            break;
                    }

                    if (result == DialogResult.OK)
                    {
                        EditFunctionEnabled(true);
                        // The rows edited in the list are only in the temporary copy, so a Word
                        // document saved in another format is written from that copy.
                        if (panelDocx.Visible && !Func.CompareExtension(savefilename, ".docx"))
                        {
                            // Each list row's text is in its second column. After UpdateFile and a
                            // reread of the copy, its data replaces openxml.dataInfo and the box
                            // shows paragraph playing.ParagraphIndex, so the branches below write
                            // the edited text.
                            JukeDoXReader editedReader = new WordReader(docxTemporaryFileName, FileType.Word);
                            ArrayList rows = new ArrayList();
                            foreach (ListViewItem listViewItem in listViewEditDocx.Items)
                            {
                                rows.Add(listViewItem.SubItems[1].Text);
                            }
                            editedReader.UpdateFile(rows, "", -1);
                            editedReader.ReadAll(0);
                            openxml.dataInfo = editedReader.dataInfo;
                            richTextBoxMain.Text = openxml.dataInfo.dataArray[playing.ParagraphIndex].sBody;
                        }
                        // Covers both .docx and .jdx targets. Only a Word source saved as .docx
                        // goes through the temporary copy; anything else is rebuilt by
                        // WordReader.CreateDocumentXML from dataInfo.
                        if (Func.CompareExtension(savefilename, ".docx") || Func.CompareExtension(savefilename, ".jdx"))
                        {
                            if (openxml.GetFileType() == FileType.Word && !Func.CompareExtension(savefilename, ".jdx"))
                            {
                                // Saving under a new name first copies the original there and
                                // repoints openxml; if the copy is not found, saving stops with
                                // bEdit still set.
                                if (!Func.Compare(openxml.GetFileName(GetModePath.FILEPATH_NAME), savefilename))
                                {
                                    File.Copy(openxml.GetFileName(GetModePath.FILEPATH_NAME), savefilename, true);
                                    if (!File.Exists(savefilename))
                                    {
                                        SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                        return;
                                    }

                                    openxml.SetFileName(savefilename);
                                }

                                JukeDoXReader wordReader = new WordReader(docxTemporaryFileName, FileType.Word);
                                wordReader.ReadAll(0);
                                ArrayList newEditBlock = new ArrayList();
                                foreach (ListViewItem listViewItem in listViewEditDocx.Items)
                                {

                                    newEditBlock.Add(listViewItem.SubItems[1].Text);

                                }

                                // UpdateFile writes the list rows into the temporary copy; the
                                // copy then overwrites the target, and reload makes the file list
                                // reopen it.
                                if (!wordReader.UpdateFile(newEditBlock, "", -1))
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                    return;
                                }

                                File.Copy(docxTemporaryFileName, savefilename, true);
                                reload = true;
                            }
                            else
                            {
                                // Only the current paragraph's body is replaced from the text box
                                // before the whole dataInfo is written.
                                openxml.dataInfo.dataArray[playing.ParagraphIndex].sBody = richTextBoxMain.Text;
                                if (!WordReader.CreateDocumentXML(openxml.dataInfo, savefilename))
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                    return;
                                }
                            }
                        }
                        else if (Func.CompareExtension(savefilename, ".epub"))
                        {
                            if (openxml.GetFileType() == FileType.ePub)
                            {
                                // Under a new name the section is written into a copy of the book,
                                // read as any book is.
                                if (!Func.Compare(openxml.GetFileName(GetModePath.FILEPATH_NAME), savefilename))
                                {
                                    File.Copy(openxml.GetFileName(GetModePath.FILEPATH_NAME), savefilename, true);
                                    openxml = _rf.Create(savefilename);
                                    openxml.ReadAll(0);
                                }
                                // ePub sources are updated in place at the current paragraph,
                                // after a copy when the name differs; other sources are converted
                                // with CreateDocumentEPUB from dataInfo.
                                if (!openxml.UpdateFile(null, richTextBoxMain.Text, playing.ParagraphIndex))
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                    return;
                                }
                            }
                            else
                            {
                                openxml.dataInfo.dataArray[playing.ParagraphIndex].sBody = richTextBoxMain.Text;
                                if (!ePubReader.CreateDocumentEPUB(ref openxml.dataInfo, savefilename))
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                    return;
                                }
                            }
                        }
                        else if (Func.CompareExtension(savefilename, ".txt"))
                        {
                            openxml.dataInfo.dataArray[playing.ParagraphIndex].sBody = richTextBoxMain.Text;
                            string text = openxml.dataInfo.dataArray[playing.ParagraphIndex].sBody;

                            TagList tagList = new TagList();
                            // Paragraph tags matching TagList.TagParagraph's pattern are removed
                            // from the current paragraph before it is written as plain text.
                            text = Regex.Replace(text, tagList.TagParagraph.regex, "");
                            openxml.dataInfo.dataArray[playing.ParagraphIndex].sBody = text;

                            if (!JukeDoXReader.SaveToTextFile(openxml.dataInfo, savefilename))
                            {
                                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                return;
                            }
                        }
                        else if (Func.CompareExtension(savefilename, ".html") && openxml.GetFileType() == FileType.DAISY)
                        {
                            // DAISY sections are indexed by the selected node's Tag here, not by
                            // playing.ParagraphIndex.
                            openxml.dataInfo.dataArray[(int)treeViewParagraph.SelectedNode.Tag].sBody = richTextBoxMain.Text;
                            if (!openxml.UpdateFile(null, richTextBoxMain.Text, (int)treeViewParagraph.SelectedNode.Tag))
                            {
                                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                return;
                            }
                        }
                        else
                        {
                            // Any other extension must pass CheckSaveExtention; if it fails,
                            // result becomes Cancel, so modify mode stays.
                            if (!Func.CheckSaveExtention(savefilename))
                            {
                                SystemMessage.ShowErrorMsg(this, SystemMessage.INFO_IS_EXTENTION_NOT_SAVE);
                                result = DialogResult.Cancel;
                                return;
                            }

                            // Without a reader, the raw box text is written as it is.
                            if (openxml != null)
                            {
                                openxml.dataInfo.dataArray[playing.ParagraphIndex].sBody = richTextBoxMain.Text;
                                if (!JukeDoXReader.SaveToTextFile(openxml.dataInfo, savefilename))
                                {
                                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                    return;
                                }
                            }
                            else if (!Func.WriteData(savefilename, richTextBoxMain.Text))
                            {
                                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                                return;
                            }
                        }

                        SystemMessage.ShowInfoMsg(this, SystemMessage.INFO_FILE_SAVE_OK);
                        // Clearing bEdit lets the finally block return to read mode.
                        bEdit = false;

                        // A save under another path switches to that file: an existing list entry
                        // is selected, otherwise the file is opened.
                        if (!Func.Compare(savefilename, playing.FileNameWithPath))
                        {
                            int idx = Func.SearchTemporaryText(new DictionaryEntry() { Key = savefilename, Value = Path.GetFileName(savefilename) }, listBoxFile);
                            if (idx >= 0)
                            {
                                listBoxFile.SelectedItems.Clear();
                                listBoxFile.SelectedIndex = idx;
                            }
                            else
                            {
                                FileOpen(savefilename);
                            }
                        }

                        // After a Word save through the temporary copy, reloading shows the file
                        // just written.
                        if (reload)
                        {
                            FileListSelectedIndexChange();
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        EditFunctionEnabled(true);
                    }
                }
                catch (Exception)
                {
                    // Any exception leaves modify mode and the edit in place, because result
                    // becomes Cancel.
                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE);
                    result = DialogResult.Cancel;
                }
                finally
                {
                    // Every outcome except Cancel returns to read mode and reloads the selected
                    // file, which replaces the editor text. A save that failed keeps bEdit, and the
                    // editor stays open with the edit.
                    if (result != DialogResult.Cancel && !bEdit)
                    {
                        SetModButtonName(0);
                        貼り付けPToolStripMenuItem.Enabled = true;
                        toolStripMenuItem2.Enabled = true;

                        FileListSelectedIndexChange();
                    }
                }
            }

        }


        /// <summary>
        /// Stores the mode in the iEditMode field (the parameter has the same name) and sets the
        /// editor to match. Mode 0 is read-only, with the reading menu, no border and the plain
        /// text panel. Mode 1 is editable, with the tag menu, a 3D border and the modify toolbar,
        /// and leaves the panels as they are, so the Word list panel chosen in buttonModify_Click
        /// stays. Other values only store the mode.
        /// </summary>
        public void SetModButtonName(int iEditMode)
        {

            this.iEditMode = iEditMode;

            switch (iEditMode)
            {
                case 0: // Read Mode
                    toolTip1.SetToolTip(buttonModify, "編集");
                    richTextBoxMain.ReadOnly = true;

                    richTextBoxMain.ContextMenuStrip = contextMenuStripTextRead;
                    richTextBoxMain.BorderStyle = BorderStyle.None;
                    toolStripModifyText.Visible = false;

                    buttonModify.ImageNormal = Properties.Resources.edit_nm;

                    panelText.Visible = true;
                    panelDocx.Visible = false;

                    break;
                case 1: // Modify Mode
                    toolTip1.SetToolTip(buttonModify, "保存");
                    richTextBoxMain.ReadOnly = false;

                    richTextBoxMain.ContextMenuStrip = contextMenuAddTag;
                    richTextBoxMain.BorderStyle = BorderStyle.Fixed3D;
                    toolStripModifyText.Visible = true;

                    buttonModify.ImageNormal = Properties.Resources.edit_save;

                    break;
            }


        }

        /// <summary>
        /// Reloads the text of playing.ParagraphIndex into the box in mode 1; the returned images
        /// go to a local list and are dropped.
        /// </summary>
        private void SetMainText()
        {
            List<System.Drawing.Bitmap> bitmapList = new List<Bitmap>();

            richTextBoxMain.Text = openxml.GetParagraphText(playing.ParagraphIndex, ref bitmapList, 1);
        }

        /// <summary>
        /// Moves to the previous paragraph once IsEditSave allows it; Cancel there keeps the
        /// current paragraph and the edit. The index is clamped at 0.
        /// </summary>
        private void buttonParagraphBefore_Click(object sender, EventArgs e)
        {
            if (IsEditSave() == DialogResult.Cancel)
            {
                return;
            }

            SetModButtonName(0);

            playing.ParagraphIndex--;

            if (playing.ParagraphIndex < 0)
            {
                playing.ParagraphIndex = 0;
            }

            SetMainText();
        }

        /// <summary>
        /// Clamped at the last paragraph: with 5 paragraphs, index 4 becomes 5 and is set back to
        /// 4.
        /// </summary>
        private void buttonParagraphAfter_Click(object sender, EventArgs e)
        {
            if (IsEditSave() == DialogResult.Cancel)
            {
                return;
            }

            SetModButtonName(0);

            playing.ParagraphIndex++;
            if (playing.ParagraphIndex >= openxml.GetParagraphCount())
            {
                playing.ParagraphIndex = openxml.GetParagraphCount() - 1;
            }

            SetMainText();
        }

        private void treeViewParagraph_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ParagraphListSelectedIndexChange();
        }

        /// <summary>
        /// Shows the paragraph of the selected tree node. It stops playback if any, loads the text,
        /// its images and, for Excel, its cells into the grid, updates playing and leaves edit
        /// mode. IsEditSave runs first, and Cancel keeps the current paragraph; bNotRead or no
        /// selection stops before anything loads.
        /// </summary>
        public void ParagraphListSelectedIndexChange()
        {
            if (IsEditSave() == DialogResult.Cancel)
            {
                return;
            }

            if (bNotRead) return;

            TreeView treeView;
            // Both branches pick treeViewParagraph, so app_window does not change the tree used.
            if (app_setting.app_window == 0)
            {
                treeView = treeViewParagraph;
            }
            else
            {
                treeView = treeViewParagraph;
            }

            if (treeView.SelectedNode == null) return;

            bool playFlag = false;

            // Playback is stopped while the text changes; playFlag restarts it through
            // timerWaitPlay at the end.
            if (playing.nPlayingFlag > 0)
            {
                VoiceStop();
                playFlag = true;
            }

            // The loop runs once with i at 0, so the box is replaced and never appended to.
            for (int i = 0; i < 1; i++)
            {
                string str = "";

                List<TreeNode> lsTree = GetTreeNodeList(treeView);

                List<System.Drawing.Bitmap> bitmapList = new List<Bitmap>();
                str = openxml.GetParagraphText((int)treeView.SelectedNode.Tag, ref bitmapList, 0);

                if (openxml.GetFileType() == FileType.Excel)
                {
                    // Columns and rows are added as the cells need them, and cell indices are
                    // 1-based. A cell at row 3, column 2 on an empty grid adds columns until there
                    // are 2 (headers from ConvertToAlphabet of 0 and 1) and rows until Rows.Count
                    // is 3. The value then goes to Rows[2].Cells[1].
                    dataGridViewTest.Columns.Clear();
                    ArrayList excelBox = openxml.GetCellValue((int)treeView.SelectedNode.Tag, "", "");
                    int columnIndex = 0;
                    int rowIndex = 0;

                    foreach (Defines.Structs.CellData cellData in excelBox)
                    {
                        while (columnIndex < cellData.columnIndex)
                        {
                            DataGridViewColumn column = new DataGridViewTextBoxColumn();
                            column.Name = "name" + dataGridViewTest.Columns.Count.ToString();
                            column.HeaderText = ExcelReader.ConvertToAlphabet(columnIndex);
                            column.SortMode = DataGridViewColumnSortMode.NotSortable;
                            dataGridViewTest.Columns.Add(column);
                            columnIndex = dataGridViewTest.Columns.Count;
                        }

                        while (rowIndex < cellData.rowIndex)
                        {
                            dataGridViewTest.Rows.Add();
                            rowIndex = dataGridViewTest.Rows.Count;
                        }

                        int dataGridTransformRowIndex = cellData.rowIndex - 1;
                        int dataGridTransformColumnIndex = cellData.columnIndex - 1;
                        dataGridViewTest.Rows[dataGridTransformRowIndex].Cells[dataGridTransformColumnIndex].Value = cellData.value;
                    }
                }

                // With the ruby setting on, the text passes through Func.DeleteRuby with
                // full-width parentheses and then with double angle brackets as delimiters.
                if (app_setting.app_delete_ruby)
                {
                    str = Func.DeleteRuby(str, "（", "）");
                    str = Func.DeleteRuby(str, "《", "》");
                }

                if (i == 0)
                {
                    // The two line breaks go only into the displayed text; playing.Body gets str
                    // without them.
                    richTextBoxMain.Text = str + "\r\n\r\n";
                }
                else
                {
                    richTextBoxMain.Text += str + "\r\n\r\n";
                }

                // Images are copied into the form's list and the strip starts at the first one.
                // With none, the list is cleared and index -1 blanks all five boxes.
                if (bitmapList.Count > 0)
                {
                    this.bitmapList = new List<Bitmap>(bitmapList);
                    SelectAllImage(0);
                }
                else
                {
                    this.bitmapList.Clear();
                    SelectAllImage(-1);
                }

                playing.Body = str;
            }

            List<int> selectedParagraphList = GetTreeNodeCheckList(treeView);
            // With several nodes checked, the name shows as a multiple selection and
            // ParagraphIndex keeps its old value; otherwise both follow the selected node.
            if (selectedParagraphList.Count > 1)
            {
                playing.ParagraphName = "<複数選択>";
            }
            else
            {
                playing.ParagraphName = treeView.SelectedNode.ToString();
                playing.ParagraphIndex = (int)treeView.SelectedNode.Tag;
            }


            SetParagraphInformation(richTextBoxMain.Text);

            // bDenyDoubleClick is set while playback waits for timerWaitPlay to restart it.
            if (playFlag)
            {
                bDenyDoubleClick = true;
                timerWaitPlay.Start();
            }

            buttonParagraphBefore.Visible = false;
            buttonParagraphAfter.Visible = false;
            SetModButtonName(0);
            bEdit = false;
        }

        public void SetParagraphInformation(string str)
        {
        }

        /// <summary>
        /// Fills the five picture boxes around nIndex: box 0 gets the image itself, boxes 1 and 3
        /// the next two, and boxes 2 and 4 the previous two. With three images and nIndex 0, boxes
        /// 0, 1 and 3 show images 0, 1 and 2, and boxes 2 and 4 are empty.
        /// </summary>
        private void SelectAllImage(int nIndex)
        {
            // The strip's position follows what it shows, so stepping and zooming go on from here.
            nImageIndex = nIndex;
            SelectImage(nIndex, ref pictureBoxImage[0]);
            SelectImage(nIndex + 1, ref pictureBoxImage[1]);
            SelectImage(nIndex - 1, ref pictureBoxImage[2]);
            SelectImage(nIndex + 2, ref pictureBoxImage[3]);
            SelectImage(nIndex - 2, ref pictureBoxImage[4]);

        }

        /// <summary>
        /// Shows bitmapList[nIndex] in pictureBox, or clears it when the index is out of range, and
        /// sets the image panel's scroll maximums to the picture box size.
        /// </summary>
        public void SelectImage(int nIndex, ref PictureBox pictureBox)
        {



            if (nIndex < 0 || nIndex >= bitmapList.Count)
            {
                pictureBox.Image = null;
                return;
            }

            if (bitmapList.Count == 0) return;
            if (nIndex >= 0 && nIndex < bitmapList.Count)
            {
                pictureBox.Image = bitmapList[nIndex];
                panelImage.HorizontalScroll.Maximum = pictureBox.Size.Width;
                panelImage.VerticalScroll.Maximum = pictureBox.Size.Height;
            }
        }

    }
}
