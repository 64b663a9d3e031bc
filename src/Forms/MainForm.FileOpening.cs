/*
 * Opens the file chosen in the file list and drives speech or music playback for it. A list
 * selection goes through listBoxFile_SelectedIndexChanged and FileListSelectedIndexChange to
 * fileOpenTimer_Tick, which checks for unsaved edits and branches on the file. Music files are
 * handed to the media player, readable documents fill the paragraph tree, image list or cell grid
 * from the openxml reader, and other files are converted by an external program. That conversion
 * runs on a worker thread, processXdoc2txtThread, which shares xdoc2txtThread, processXdoc2txt,
 * xdoc2txtString and the xdoc2txtRunning flag with the UI code and returns its text through
 * Invoke. buttonPlay_Click pauses, resumes or starts output, and can start a looping background
 * BGM track alongside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing.Imaging;
#region Reference additional
using System.Runtime.InteropServices;
using static Win32API;
using Microsoft.VisualBasic.Devices;
using System.Collections;
using WMPLib;
using JukeDoX2.Properties;
using JukeDoX2.Settings;
using static JukeDoX2.Settings.Defines;
using static JukeDoX2.Settings.Defines.Enums;
using JukeDoX2.Functions;
using JukeDoX2.DocumentReader;
using static JukeDoX2.Settings.Defines.Structs;
#endregion
namespace JukeDoX2.Forms
{
    public partial class MainForm : Form
    {
        #region Shuffle playback method
        /// <summary>
        /// Builds a random order of list positions by drawing from a pool of the not-yet-used
        /// indexes and removing each one drawn, so each index appears once. With 3 items the pool
        /// is [0,1,2]; drawing r=1 adds 1 and leaves [0,2], r=0 adds 0 and leaves [2], and the last
        /// draw adds 2, giving [1,0,2]. shufflePlayIndex is reset to -1 so no position counts as
        /// current until buttonPlay_Click finds the selected file in the table.
        /// </summary>
        public void MakeShuffleTable()
        {
            ListBox listFile = this.listBoxFile;
            // With an empty list the table and position are still cleared, so no indexes from an
            // earlier list remain.
            if (listFile.Items.Count <= 0)
            {
                this.shufflePlayIndex = -1;
                this.shuffleList.Clear();
                return;
            }
            Random rand = new System.Random();
            ArrayList list = new ArrayList();
            for (int i = 0; i < listFile.Items.Count; i++)
            {
                list.Add(i);
            }
            this.shufflePlayIndex = -1;
            this.shuffleList.Clear();
            for (int i = 0; i < listFile.Items.Count; i++)
            {
                // Next(list.Count) returns 0 to Count-1, which is always a valid index into the
                // shrinking pool.
                int r = rand.Next(list.Count);
                this.shuffleList.Add(list[r]);
                list.RemoveAt(r);
            }
        }
        #endregion

        /// <summary>
        /// In the setting window the open is delayed by one second behind a loading notice; in any
        /// other mode it runs at once. The stop comes first so that a delayed open still pending
        /// from an earlier call never fires.
        /// </summary>
        public void FileListSelectedIndexChange()
        {
            this.fileOpenTimer.Stop();
            if (this.iWindowMode == (int)FormMode.Setting)
            {
                richTextBoxMain.Text = "ファイル読込中です。";
                // A new timer is made on each call, so quick successive selections each stop the
                // previous delay, and only the last selection is opened after it has been held for
                // the interval.
                this.fileOpenTimer = new System.Windows.Forms.Timer();
                this.fileOpenTimer.Interval = 1000;
                this.fileOpenTimer.Tick += new EventHandler(this.fileOpenTimer_Tick);
                this.fileOpenTimer.Start();
            }
            else
            {
                // Passing null is fine because the handler uses neither argument.
                fileOpenTimer_Tick(null, null);
            }
        }
        /// <summary>
        /// The main open routine. It stops its timer so it runs once, then checks for unsaved edits
        /// and bNotRead, and handles multiple, empty or missing selections. It then stops any
        /// playback and branches on music, structured documents and other files. At the end it sets
        /// the edit lock from the file attributes and scrolls to the top. Playback that was stopped
        /// here is restarted on the new file through timerWaitPlay.
        /// </summary>
        private void fileOpenTimer_Tick(object sender, EventArgs e)
        {
            this.fileOpenTimer.Stop();

            #region Save evacuation check
            // IsEditSave returns Cancel only when the user cancels the save prompt; the open is
            // then dropped and the current document stays shown.
            if (this.IsEditSave() == DialogResult.Cancel)
            {
                return;
            }
            #endregion
            // While bNotRead is set nothing is read; listBoxFile_SelectedIndexChanged clears it
            // for the duration of its own call.
            if (this.bNotRead)
            {
                return;
            }
            ToolStripParagraphMenuItem_RecPerCell.Enabled = false;
            セル録音CToolStripMenuItem.Enabled = false;
            ListBox listFile = this.listBoxFile;
            #region No selection
            // With several files selected nothing is opened: the paragraph tree is emptied and the
            // recording menus are disabled.
            if (listFile.SelectedIndices.Count > 1)
            {
                this.treeViewParagraph.Nodes.Clear();
                見出し録音PToolStripMenuItem.Enabled = false;
                セル録音CToolStripMenuItem.Enabled = false;
                区切り録音SToolStripMenuItem.Enabled = false;
                return;
            }
            else
            {
                見出し録音PToolStripMenuItem.Enabled = true;
                セル録音CToolStripMenuItem.Enabled = true;
                区切り録音SToolStripMenuItem.Enabled = true;
            }
            // SelectedIndex is -1 when no file is selected; ClearInformation resets the view in
            // that case.
            if (listFile.SelectedIndex < 0)
            {
                ClearInformation();
                return;
            }
            #endregion

            #region Modified information reset
            // Edit and image state left from the previous file is reset before anything new is
            // loaded.
            this.SetModButtonName(0);
            bitmapList.Clear();
            #endregion

            #region Other Set
            this.SelectAllImage(0);
            #endregion
            // The index is kept so that a selection change during loading can be detected at the
            // end of the document branch.
            int selectedIndex = listFile.SelectedIndex;
            // Records whether output was running; if so it is stopped now and restarted after
            // loading through timerWaitPlay.
            bool bPlaying = false;
            // If sounding, To stop
            if (playing.nPlayingFlag > 0)
            {
                this.VoiceStop();
                bPlaying = true;
            }
            // Each list item is a DictionaryEntry whose Key is the full path and whose Value is
            // the display name, as used in the message and title below.
            DictionaryEntry de = (DictionaryEntry)listFile.Items[selectedIndex];

            #region No existing file
            // For a missing file the user can remove the entry. In either case the view is cleared
            // and nothing is opened.
            if (!File.Exists(de.Key.ToString()))
            {
                string strMsg = "\r\n表示名:" + de.Value.ToString() + "\r\nファイルの場所:" + de.Key.ToString();
                if (MessageBox.Show(this,
                    SystemMessage.ERR_FILE_NOT_FOUND_AND_DELETE + strMsg,
                    "読み込みエラー",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Removing the entry shifts later items up by one, so their indexes change.
                    listFile.Items.RemoveAt(selectedIndex);
                }
                ClearInformation();
                return;
            }
            #endregion

            // The old chapters go before the next document is opened, with bNotRead set: Mono
            // selects another chapter as one is removed, and AfterSelect would read it from the
            // next document.
            this.bNotRead = true;
            this.treeViewParagraph.Nodes.Clear();
            this.bNotRead = false;

            #region Music file open
            // Excelセル読み上げ用
            ToolStripParagraphMenuItem_RecPerCell.Enabled = false;
            セル録音CToolStripMenuItem.Enabled = false;

            // Music is recognised only by extension; the loop stops at the first extension in
            // ExtensionsMusic that matches.
            bool _isMusic = false;
            foreach (string ext in SupportType.ExtensionsMusic)
            {
                if (Func.CompareExtension(de.Key.ToString(), ext))
                {
                    _isMusic = true;
                    break;
                }
            }
            // Music skips the document readers. openxml becomes null, and fileType BGM sends
            // buttonPlay_Click to SoundOutput. The method returns before the progress window
            // starts and before the read-only check and the bEdit reset.
            if (_isMusic)
            {
                playing.bOpenXML = false;
                playing.fileType = FileType.BGM;
                openxml = null;

                this.playing.Title = de.Value.ToString();
                this.playing.FileName = de.Value.ToString();
                this.playing.FileNameWithPath = de.Key.ToString();
                this.playing.FileNameExtension = Path.GetExtension(de.Key.ToString());
                this.textBoxTitle.Text = this.playing.Title;
                this.richTextBoxMain.Text = "";
                this.treeViewParagraph.Nodes.Clear();
                // bDenyDoubleClick stays set until timerWaitPlay_Tick clears it after restarting
                // playback.
                if (bPlaying)
                {
                    this.bDenyDoubleClick = true;
                    this.timerWaitPlay.Start();
                }
                this.buttonPlay.Enabled = true;

                // Music is never editable, so the edit button shows its locked image.
                this.bIsReadOnly = true;
                this.buttonModify.Image = Resources.editx;
                // 録音、読み上げ再開ボタン
                this.buttonRecFile.Enabled = false;
                return;
            }
            #endregion
            // From here on, recording is available and play stays disabled until loading ends.
            this.buttonRecFile.Enabled = true;
            this.buttonPlay.Enabled = false;
            // The progress window runs on its own thread. The later exits of this method invoke
            // processingForm.ProcessDone to close it.
            Thread pThread = new Thread(new ThreadStart(this.ProgressWindowThread));
            pThread.Start();
            // The object stored in openxml is used for every later step; OpenPackageCheck chooses
            // between the document branch and the fallbacks.
            this.openxml = this._rf.Create(de.Key.ToString());
            #region Processing of a character sound reading
            // The cell grid panel is hidden by default; only the Excel branch shows it.
            this.splitContainerTextAndCell.Panel2Collapsed = true;
            if (openxml.OpenPackageCheck() == true)
            {
                // Processing of a user's unique word reading
                this.openxml.ReadAll(0);
                // With app_add_dictionary_ruby on, each ruby word is added to the user dictionary
                // with its reading converted to katakana under the Japanese locale 1041.
                if (app_setting.app_add_dictionary_ruby == true)
                {
                    List<RubyInfo> rubyList = openxml.GetRubyList();
                    foreach (RubyInfo r in rubyList)
                    {
                        Voice.RegistUserWordDic(r.strWord, Microsoft.VisualBasic.Strings.StrConv(r.strReading, Microsoft.VisualBasic.VbStrConv.Katakana, 1041), 1);
                    }
                    // Voice settings are reapplied only when at least one word was registered.
                    if (rubyList.Count > 0)
                    {
                        vc.SetFSVoiceSettings(voice_setting.so_sex, voice_setting.so_voice, voice_setting.so_rate, voice_setting.so_speed,
                                          voice_setting.so_intonation, voice_setting.so_pitch,
                                          voice_setting.so_fast, voice_setting.so_basespeed);
                        vc.SetFSVoiceVolume(voice_setting.so_volume);
                        vc.SetFSSignMode(voice_setting.rd_symbol);
                    }
                }

                this.treeViewParagraph.Nodes.Clear();
                // Thread off if thread is left
                try
                {
                    // Any earlier extraction thread and external process are stopped, since their
                    // result would later be written into the text view by setTextForm. Exceptions
                    // here are ignored so that opening goes on.
                    if (this.xdoc2txtThread != null && this.xdoc2txtThread.IsAlive)
                    {
                        this.xdoc2txtThread.Abort();
                    }
                    if (this.processXdoc2txt != null && !this.processXdoc2txt.HasExited)
                    {
                        this.processXdoc2txt.Kill();
                        this.processXdoc2txt.Close();
                        this.processXdoc2txt.Dispose();
                    }
                }
                catch (Exception) { }
                // Each file type fills the paragraph tree its own way. Word, ePub, DAISY, PDF,
                // mail and RSS also collect images per paragraph.
                if (this.openxml.GetFileType() == FileType.Word)
                {
                    #region Word
                    openxml.GetParagraphTree(this.treeViewParagraph);
                    treeViewParagraph.ExpandAll();
                    if (this.treeViewParagraph.Nodes.Count > 0)
                    {
                        this.treeViewParagraph.SelectedNode = this.treeViewParagraph.Nodes[0];
                        this.treeViewParagraph.SelectedNode = null;
                    }

                    #region Image
                    // GetParagraphText fills bpList with the bitmaps of paragraph i, so bitmapList
                    // ends up holding all images in paragraph order; SelectAllImage(0) then shows
                    // them from the first one.
                    this.bitmapList.Clear();
                    int iParagraphCount = openxml.GetParagraphCount();
                    for (int i = 0; i < iParagraphCount; i++)
                    {
                        List<Bitmap> bpList = new List<Bitmap>();
                        this.openxml.GetParagraphText(i, ref bpList, 0);
                        this.bitmapList.AddRange(bpList);

                    }
                    #endregion
                    SelectAllImage(0);
                    #region Character for reading aloud
                    // If ReadAll left no data entries and ReadAllAfter succeeds, the images of the
                    // first resulting entry are added as well.
                    if (this.openxml.dataInfo.dataArray.Count == 0 && this.openxml.ReadAllAfter())
                    {
                        if (this.openxml.dataInfo.dataArray != null && this.openxml.dataInfo.dataArray.Count > 0)
                        {
                            this.bitmapList.AddRange(this.openxml.dataInfo.dataArray[0].bitmapList);
                            this.SelectAllImage(0);
                        }
                    }
                    #endregion

                    #endregion
                }
                else if (openxml.GetFileType() == FileType.Excel)
                {
                    #region Excel

                    // Excelセル読み上げ用
                    ToolStripParagraphMenuItem_RecPerCell.Enabled = true;
                    セル録音CToolStripMenuItem.Enabled = true;

                    // テキストとセル表示に切り替え可
                    this.splitContainerTextAndCell.Panel2Collapsed = false;

                    openxml.GetParagraphTree(this.treeViewParagraph);

                    #region Data table preparation
                    // The grid is rebuilt from cell data whose rowIndex and columnIndex are
                    // 1-based, as the subtraction below shows.
                    this.dataGridViewTest.Columns.Clear();
                    // cc and cr count the columns and rows created so far. The grid only grows, so
                    // cells may arrive in any order.
                    ArrayList values = this.openxml.GetCellValue(0, "", "");
                    int cc = 0;	//Number of columns
                    int cr = 0;	//Number of rows
                    foreach (JukeDoX2.Settings.Defines.Structs.CellData c in values)
                    {
                        // Columns are added until there are as many as the cell's column index,
                        // each headed by ExcelReader.ConvertToAlphabet of its zero-based position.
                        // For a first cell at column 3, row 2, three columns and two rows are
                        // added, and the value goes to Rows[1].Cells[2].
                        while (cc < c.columnIndex)
                        {
                            DataGridViewTextBoxColumn n =
                                new DataGridViewTextBoxColumn();
                            n.Name = "name" + this.dataGridViewTest.Columns.Count.ToString();
                            n.HeaderText = ExcelReader.ConvertToAlphabet(cc);
                            n.SortMode = DataGridViewColumnSortMode.NotSortable;
                            this.dataGridViewTest.Columns.Add(n);
                            cc = this.dataGridViewTest.Columns.Count;
                        }
                        while (cr < c.rowIndex)
                        {
                            this.dataGridViewTest.Rows.Add();
                            cr = this.dataGridViewTest.Rows.Count;
                        }
                        // Converts to 0-based grid indexes; this relies on the loops above having
                        // created that row and column.
                        int nrow = c.rowIndex - 1;
                        int ncol = c.columnIndex - 1;
                        this.dataGridViewTest.Rows[nrow].Cells[ncol].Value = c.value;
                    }
                    #endregion

                    #endregion
                }
                else if (openxml.GetFileType() == FileType.PowerPoint)
                {
                    #region PowerPoint

                    //Display character string display character string data
                    ArrayList arrayPpt = openxml.GetParagraphList();
                    // PowerPoint builds its tree from GetParagraphList itself, with one node per
                    // entry and no call to GetParagraphTree.
                    int _i = 1;
                    foreach (string s in arrayPpt)
                    {
                        string s2 = "";
                        // Labels are cut to 20 characters plus "...". A 25-character text shows
                        // its first 20. The label numbers slides from 1; Tag holds the reader's
                        // 0-based slide index.
                        if (s.Length > 20)
                        {
                            s2 = s.Substring(0, 20) + "...";
                        }
                        else
                        {
                            s2 = s;
                        }
                        TreeNode n = new TreeNode(_i.ToString() + ": " + s2);
                        n.Tag = _i - 1;
                        this.treeViewParagraph.Nodes.Add(n);
                        _i++;
                    }
                    arrayPpt.Clear();
                    #endregion
                }
                else if (openxml.GetFileType() == FileType.ePub)
                {
                    #region ePub

                    openxml.GetParagraphTree(this.treeViewParagraph);
                    this.treeViewParagraph.ExpandAll();
                    if (this.treeViewParagraph.Nodes.Count > 0)
                    {
                        try
                        {
                            this.treeViewParagraph.SelectedNode = this.treeViewParagraph.Nodes[0];
                            this.treeViewParagraph.SelectedNode = null;
                        }
                        catch (Exception)
                        {
                        }
                    }

                    #region Image
                    this.bitmapList.Clear();
                    for (int i = 0; i < openxml.GetParagraphCount(); i++)
                    {
                        List<Bitmap> bpList = new List<Bitmap>();
                        this.openxml.GetParagraphText(i, ref bpList, 0);
                        this.bitmapList.AddRange(bpList);

                    }
                    #endregion
                    SelectAllImage(0);
                    #endregion
                }
                else if (openxml.GetFileType() == FileType.DAISY)
                {
                    #region DAISY

                    openxml.GetParagraphTree(this.treeViewParagraph);
                    this.treeViewParagraph.ExpandAll();
                    if (this.treeViewParagraph.Nodes.Count > 0)
                    {
                        this.treeViewParagraph.SelectedNode = this.treeViewParagraph.Nodes[0];
                        this.treeViewParagraph.SelectedNode = null;
                    }

                    #region Image
                    this.bitmapList.Clear();
                    for (int i = 0; i < openxml.GetParagraphCount(); i++)
                    {
                        List<Bitmap> bpList = new List<Bitmap>();
                        this.openxml.GetParagraphText(i, ref bpList, 0);
                        this.bitmapList.AddRange(bpList);

                    }
                    #endregion
                    SelectAllImage(0);
                    #endregion
                }
                else if (openxml.GetFileType() == FileType.PDF || openxml.GetFileType() == FileType.Mail || openxml.GetFileType() == FileType.RSS)
                {
                    #region PDF, mail and RSS

                    openxml.GetParagraphTree(this.treeViewParagraph);
                    this.treeViewParagraph.ExpandAll();
                    if (this.treeViewParagraph.Nodes.Count > 0)
                    {
                        this.treeViewParagraph.SelectedNode = this.treeViewParagraph.Nodes[0];
                        this.treeViewParagraph.SelectedNode = null;
                    }

                    #region Image
                    this.bitmapList.Clear();
                    for (int i = 0; i < openxml.GetParagraphCount(); i++)
                    {
                        List<Bitmap> bpList = new List<Bitmap>();
                        this.openxml.GetParagraphText(i, ref bpList, 0);
                        this.bitmapList.AddRange(bpList);

                    }
                    #endregion
                    SelectAllImage(0);
                    #endregion
                }
                
                //Obtaining character string
                string bufferBody = openxml.GetDocPart(0);
                // The body from GetDocPart(0) can have ruby in fullwidth round brackets and in
                // double angle brackets removed, and has tags removed unless tag display is on.
                if (app_setting.app_delete_ruby == true)
                {
                    // Ruby characters deletion
                    // 丸括弧
                    bufferBody = Func.DeleteRuby(bufferBody, "（", "）");
                    // 山括弧
                    bufferBody = Func.DeleteRuby(bufferBody, "《", "》");
                }
                // Delete tag
                if (app_setting.app_text_disp_tag == false)
                {
                    bufferBody = Func.DeleteTag(bufferBody);
                }
                // Application of title reading
                string title = "";
                // With title reading on, the title comes from the document property that
                // ReaderFactory.infoArray names for this file type. When that is empty, the file
                // name from GetFileName is used. A blank line separates the title from the body.
                if (app_setting.app_readtitle == true)
                {
                    // GetFileType is cast to an int to index infoArray, so infoArray is laid out
                    // in FileType order.
                    title = openxml.GetCoreFilePropaties(ReaderFactory.infoArray[(int)openxml.GetFileType()].propeties.sTitle);
                    if (title.Length > 0)
                    {
                        richTextBoxMain.Text = title + "\r\n\r\n" + bufferBody;
                    }
                    else
                    {
                        // File name original text as title
                        richTextBoxMain.Text = openxml.GetFileName((int)reader.PartPurpose.getTitle) +
                                                "\r\n\r\n" +
                                                bufferBody;
                    }
                }
                else
                {
                    richTextBoxMain.Text = bufferBody;
                }
                // Marks the file as reader-based; buttonPlay_Click uses bOpenXML to skip waiting
                // for extraction.
                playing.bOpenXML = true;
                this.playing.fileType = openxml.GetFileType();
                // The title is read again whether or not title reading is on, so the list shows
                // the document title where one exists.
                title = openxml.GetCoreFilePropaties(ReaderFactory.infoArray[(int)openxml.GetFileType()].propeties.sTitle);
                if (title != null && title.Length > 0 &&
                    de.Value.ToString() != title)
                {
                    // DictionaryEntry is a struct, so the changed copy must be stored back into
                    // Items for the list to show the new name.
                    de.Value = title;
                    listFile.Items[selectedIndex] = de;
                    iOldSelectedIndex = selectedIndex;
                }
                // If the selection moved while this file was loading, the newly selected file is
                // opened before returning.
                if (selectedIndex != listFile.SelectedIndex)
                {
                    FileListSelectedIndexChange();
                }
            }
            #endregion
            #region Processing of Error or another file
            else if (openxml.GetFileType() >= FileType.unknown)
            {
                // Types at or after unknown mean no reader could handle the file; an error is
                // shown and play is enabled again.
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_OPEN_OPENXML_FILE);
                this.buttonPlay.Enabled = true;
            }
            else
            {
                // Files that TextFileControl.CheckOpen refuses stop here, and the progress window
                // is closed first because this path returns early.
                if (TextFileControl.CheckOpen(de.Key.ToString()) == false)
                {
                    SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_OPEN_FILE);
                    this.buttonPlay.Enabled = true;
                    this.Invoke(new ProcessingForm.ProcessDoneDelegate(this.processingForm.ProcessDone));
                    return;
                }
                // Thread off if thread is left
                try
                {
                    if (this.xdoc2txtThread != null && this.xdoc2txtThread.IsAlive)
                    {
                        this.xdoc2txtThread.Abort();
                    }
                    if (this.processXdoc2txt != null && !this.processXdoc2txt.HasExited)
                    {
                        this.processXdoc2txt.Kill();
                        this.processXdoc2txt.Close();
                        this.processXdoc2txt.Dispose();
                    }
                }
                catch (Exception) { }

                // Other files are played as text, with the display name as the title used by
                // setTextForm.
                this.playing.bOpenXML = false;
                this.playing.fileType = FileType.Others;
                this.playing.Title = de.Value.ToString();
                this.playing.FileName = de.Value.ToString();
                this.playing.FileNameWithPath = de.Key.ToString();
                this.playing.FileNameExtension = Path.GetExtension(de.Key.ToString());

                // The text file converted into the text of xdoc2txt
                if (Func.CompareExtension(de.Key.ToString(), ".txt") == false)
                {
                    this.SetToTextForm(de.Key.ToString(), selectedIndex);
                    // SetToTextForm only starts the worker. The loop pumps messages until the
                    // worker sets xdoc2txtRunning at its start, so buttonPlay_Click sees the flag
                    // up. The extracted text arrives later through setTextForm.
                    while (this.xdoc2txtRunning == false)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    this.SetToTextForm(de.Key.ToString(), selectedIndex);
                }
                // For .txt files setTextForm has already run, so the loaded text is what loses its
                // tags here.
                if (app_setting.app_text_disp_tag == false)
                {
                    this.richTextBoxMain.Text = JukeDoX2.Functions.Func.DeleteTag(this.richTextBoxMain.Text);
                }
                // Plain text has no paragraph structure, so the tree stays empty.
                this.treeViewParagraph.Nodes.Clear();
            }
            #endregion

            #region allows Edit confirmation
            try
            {
                // A read-only file locks editing; if the attributes cannot be read, the previous
                // lock state is kept.
                FileAttributes attr = File.GetAttributes(de.Key.ToString());
                if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    bIsReadOnly = true;
                    this.buttonModify.Image = Resources.editx;
                }
                else
                {
                    bIsReadOnly = false;
                    this.buttonModify.Image = Resources.edit_nm;
                }
            }
            catch (Exception)
            {
            }
            #endregion

            System.Drawing.Point p = new System.Drawing.Point(0, 0);
            // EM_SETSCROLLPOS with point (0,0) scrolls the text box to the top.
            Win32API.User32.SendEmSetScrollPosMessage(this.richTextBoxMain.Handle, Win32API.User32.EM_SETSCROLLPOS, 0, out p);
            this.SetMainInformation();
            // Output stopped at the start resumes on the new file once timerWaitPlay fires.
            if (bPlaying)
            {
                this.bDenyDoubleClick = true;
                this.timerWaitPlay.Start();
            }
            this.buttonPlay.Enabled = true;
            // Invoke runs ProcessDone on the UI thread to close the progress window started above.
            this.Invoke(new ProcessingForm.ProcessDoneDelegate(this.processingForm.ProcessDone));
            #region Editing release errors of a pre-batch
            // The new file starts unmodified, so the next switch does not prompt to save.
            this.bEdit = false;
            #endregion
        }
        #region Confirm holding modified data
        /// <summary>
        /// You are asked to save the modified data
        /// </summary>
        private DialogResult IsEditSave()
        {
            // When there are unsaved edits, Yes saves through the modify button's click and
            // returns OK, No discards them by clearing bEdit, and Cancel or closing the box
            // returns Cancel. Without edits it returns OK. fileOpenTimer_Tick only stops on
            // Cancel.
            if (this.bEdit)
            {
                switch (MessageBox.Show("保存されていません。保存しますか？", "保存確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                {
                    case DialogResult.Yes:
                        this.buttonModify.PerformClick();
                        return DialogResult.OK;
                    case DialogResult.No:
                        this.bEdit = false;
                        return DialogResult.No;
                    case DialogResult.Cancel:
                        return DialogResult.Cancel;
                    default:
                        return DialogResult.Cancel;
                }
            }
            return DialogResult.OK;
        }
        #endregion
        /// <summary>
        /// Runs on the worker thread started by SetToTextForm or GetFileText. It converts
        /// xdoc2txtFileName to text through an external program and a temporary file, and waits for
        /// the program to end. It then hands the text to the UI through Invoke, or, in
        /// get-text-only mode, leaves it in xdoc2txtString.
        /// </summary>
        private void processXdoc2txtThread()
        {
            // Set first, because SetToTextForm's caller spins until this flag turns true.
            this.xdoc2txtRunning = true;
            string temp = "";
            try
            {
                temp = Path.GetTempFileName();
            }
            catch (Exception)
            {
                // If no temporary name can be made, a fixed file under the startup path is used.
                temp = System.Windows.Forms.Application.StartupPath + "temp.dat";
            }
            this.processXdoc2txt = new System.Diagnostics.Process();
            this.processXdoc2txt.StartInfo.FileName = JukeDoX2.Settings.Defines.Application.Redirector;
            // Both paths are quoted so that spaces in them survive as single arguments.
            this.processXdoc2txt.StartInfo.Arguments = "\"" + xdoc2txtFileName + "\" \"" + temp + "\"";
            this.processXdoc2txt.StartInfo.RedirectStandardOutput = false;
            this.processXdoc2txt.StartInfo.RedirectStandardError = false;
            this.processXdoc2txt.StartInfo.UseShellExecute = false;
            this.processXdoc2txt.StartInfo.CreateNoWindow = true;
            this.processXdoc2txt.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.processXdoc2txt.StartInfo.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
            this.processXdoc2txt.Start();
            xdoc2txtString = "";
            // Blocks this worker thread, not the UI, until the converter exits.
            this.processXdoc2txt.WaitForExit();
            if (File.Exists(temp))
            {
                // The converter's output is read as Shift_JIS; if it wrote no file, xdoc2txtString
                // stays empty.
                using (StreamReader sr = new StreamReader(temp, Encoding.GetEncoding("Shift_JIS")))
                {
                    xdoc2txtString = sr.ReadToEnd();
                    sr.Close();
                }
                // A result of exactly "encrypted." after trimming is replaced with a message that
                // the PDF is encrypted and its text cannot be read.
                if (xdoc2txtString.Trim() == "encrypted.")
                {
                    this.xdoc2txtString = "暗号化されたPDF文書です。\r\nテキストを取得することができません。";
                }
            }
            // In normal mode the text is placed through setTextForm on the UI thread. In
            // get-text-only mode only the progress window is closed and GetFileText returns the
            // text. Invoke errors are ignored.
            if (!this.xdoc2txtGetTextOnly)
            {
                try
                {
                    this.Invoke(new MainForm.SetTextForm(this.setTextForm));
                    this.Invoke(new ProcessingForm.ProcessDoneDelegate(this.processingForm.ProcessDone));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    this.Invoke(new ProcessingForm.ProcessDoneDelegate(this.processingForm.ProcessDone));
                }
                catch (Exception)
                {
                }
            }
            // Cleared last, after the UI update, so the flag covers the whole extraction.
            this.xdoc2txtRunning = false;
        }
        //The text file converted into the text of xdoc2txt
        public void SetToTextForm(string fileName, int index)
        {
            // Thread off if thread is left
            try
            {
                // Stops earlier extraction, then reads .txt files directly and at once; other
                // files go to the worker with their list index recorded in xdoc2txtIndex.
                if (this.xdoc2txtThread != null && this.xdoc2txtThread.IsAlive)
                {
                    this.xdoc2txtThread.Abort();
                }
                if (this.processXdoc2txt != null && !this.processXdoc2txt.HasExited)
                {
                    this.processXdoc2txt.Kill();
                    this.processXdoc2txt.Close();
                    this.processXdoc2txt.Dispose();
                }
            }
            catch (Exception) { }
            // Text file open
            if (Func.CompareExtension(fileName, ".txt"))
            {
                // TxtEnc reads the file and converts it to Unicode text; setTextForm then shows it
                // without any worker thread.
                using (TxtEnc enc = new TxtEnc())
                {
                    enc.SetFromTextFile(fileName);
                    enc.Codec = "unicode";
                    this.xdoc2txtString = enc.Text;
                }
                this.setTextForm();
            }
            else
            {
                this.richTextBoxMain.Text = "読み込み中です...";
                // False means the worker will call setTextForm, not just close the progress
                // window.
                this.xdoc2txtGetTextOnly = false;
                this.xdoc2txtIndex = index;
                this.xdoc2txtFileName = fileName;
                this.xdoc2txtThread = new Thread(new ThreadStart(this.processXdoc2txtThread));
                this.xdoc2txtThread.Start();
            }
        }
        //Decision Of Replacentment Of Title Reading
        private void setTextForm()
        {
            // Places xdoc2txtString in the text view, optionally removing ruby and adding the
            // title, and stores the result as playing.Body and as the reader's single data entry.
            if (app_setting.app_delete_ruby == true)
            {
                // Ruby characters deletion
                // 丸括弧
                xdoc2txtString = Func.DeleteRuby(xdoc2txtString, "（", "）");
                // 山括弧
                xdoc2txtString = Func.DeleteRuby(xdoc2txtString, "《", "》");
            }
            // No title is added for the temporary document, matched by its name or its file path.
            if (app_setting.app_readtitle == true &&
                playing.Title != JukeDoX2.Settings.Defines.Application.TemporaryName &&
                playing.FileNameWithPath != JukeDoX2.Settings.Defines.Application.TemporaryFile)
            {
                this.richTextBoxMain.Text = playing.Title + "\r\n\r\n" + xdoc2txtString;
            }
            else
            {
                this.richTextBoxMain.Text = xdoc2txtString;
            }
            this.playing.Body = this.richTextBoxMain.Text;
            #region Preparing progress bar
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // The progress bar counts Shift_JIS bytes, so "あa" gives a maximum of 3, two bytes for
            // the kana and one for the letter.
            this.progressBarTime.Maximum = enc.GetByteCount(this.playing.Body);
            this.progressBarTime.Value = 0;
            this.playing.nProcessingTextSize = enc.GetByteCount(this.playing.Body);
            #endregion
            #region Original text preservation
            openxml.dataInfo.fileProperty.sTitle = openxml.GetFileName((int)reader.PartPurpose.getTitle);
            // The reader's data is replaced by one entry holding the whole text with an empty
            // paragraph name, so the file is treated as a single block.
            openxml.dataInfo.dataArray = new List<JukeDoXData>(1);
            JukeDoXData data = new JukeDoXData();
            data.sBody = richTextBoxMain.Text;
            data.sParagraph = "";
            openxml.dataInfo.dataArray.Add(data);
            #endregion
            this.treeViewParagraph.Nodes.Clear();
        }

        //Obtaining text file
        public string GetFileText(string fileName, bool flag)
        {
            // Thread off if thread is left
            try
            {
                // Returns a file's text for callers without touching the text view. Like
                // SetToTextForm it stops any earlier extraction first.
                if (this.xdoc2txtThread != null && this.xdoc2txtThread.IsAlive)
                {
                    this.xdoc2txtThread.Abort();
                }
                if (this.processXdoc2txt != null && !this.processXdoc2txt.HasExited)
                {
                    this.processXdoc2txt.Kill();
                    this.processXdoc2txt.Close();
                    this.processXdoc2txt.Dispose();
                }
            }
            catch (Exception) { }
            // Text file open
            if (Path.GetExtension(fileName) == ".txt")
            {
                // This branch uses an exact, case-sensitive comparison of the extension with
                // ".txt", and reads the file directly.
                using (TxtEnc enc = new TxtEnc())
                {
                    enc.SetFromTextFile(fileName);
                    enc.Codec = "unicode";
                    this.xdoc2txtString = enc.Text;
                }
            }
            else
            {
                // flag chooses the worker's mode: true only closes the progress window, false also
                // shows the text through setTextForm.
                this.xdoc2txtGetTextOnly = flag;
                this.xdoc2txtFileName = fileName;
                this.xdoc2txtThread = new Thread(new ThreadStart(this.processXdoc2txtThread));
                this.xdoc2txtThread.Start();
                processingForm.mode = 1;
                // The modal progress window (mode 1) blocks until the worker closes it or the user
                // cancels; a cancel kills the converter.
                if (processingForm.ShowDialog() == DialogResult.Cancel)
                {
                    // Thread off if thread is left
                    try
                    {
                        if (!this.processXdoc2txt.HasExited)
                        {
                            this.processXdoc2txt.Kill();
                            this.processXdoc2txt.Close();
                            this.processXdoc2txt.Dispose();
                        }
                    }
                    catch (Exception) { }
                }
                // A worker still alive after the dialog is aborted, and the running flag is
                // cleared because the worker will not reach its own reset.
                if (this.xdoc2txtThread.IsAlive)
                {
                    this.xdoc2txtThread.Abort();
                    this.xdoc2txtRunning = false;
                }
            }
            // Returns what xdoc2txtString holds at this point.
            return this.xdoc2txtString;
        }

        #region Timer inside hold
        /// <summary>
        /// A one-shot delay: restarts output on the newly opened file by clicking play and, if
        /// slertControlForm is shown, its play button too, then clears bDenyDoubleClick.
        /// </summary>
        private void timerWaitPlay_Tick(object sender, EventArgs e)
        {
            this.timerWaitPlay.Stop();

            // This event sometime occurs by sending two times. 
            //  Please adjust until such time as appropriate.
            this.buttonPlay.PerformClick();
            if (this.slertControlForm.Visible)
            {
                this.slertControlForm.buttonPlay.PerformClick();
            }
            this.bDenyDoubleClick = false;
        }
        #endregion

        #region Movement index number of ListBox with small windows
        /// <summary>
        /// bNotRead is cleared only for this call and restored after, so a user selection always
        /// opens the file.
        /// </summary>
        private void listBoxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Process of setting to the reading character string examined after becoming appropriate processing as to data and modified data of the file acquisition and Excel
            //Setting is forbidden to when snag generates in reading character string
            bool bOld = this.bNotRead;
            this.bNotRead = false;

            #region Change of file
            // The old reader data is dropped before reopening; after a music file openxml is null
            // and this is skipped.
            if (openxml != null)
            {
                openxml.dataInfo.dataArray.Clear();
                openxml.dataInfo.fileProperty.Clear();
            }
            // A new index opens the file and records it; selecting the same file while a paragraph
            // is selected clears that paragraph and reopens the whole file.
            if (this.nowSelectedFileIndex != listBoxFile.SelectedIndex)
            {
                FileListSelectedIndexChange();
                this.nowSelectedFileIndex = listBoxFile.SelectedIndex;
            }
            else if (this.treeViewParagraph.SelectedNode != null)
            {
                this.treeViewParagraph.SelectedNode = null;
                FileListSelectedIndexChange();
            }
            #endregion
            this.bNotRead = bOld;

            // Paragraph stepping buttons are hidden because the whole file is now shown.
            this.buttonParagraphBefore.Visible = false;
            this.buttonParagraphAfter.Visible = false;
        }
        #endregion

        #region Playing, Pause of more than one
        /// <summary>
        /// Has three states. Playing or flagged paused pauses output, a paused state resumes it,
        /// and anything else starts output for the selected file. BGM follows each change when a
        /// BGM file is set and exists. Music goes through the media player and other files through
        /// speech.
        /// </summary>
        public void buttonPlay_Click(object sender, EventArgs e)
        {
            //Playing, Pause
            if (playing.nPlayingFlag == (int)VoiceMode.NowPlaying || playing.nPause == true)
            {
                //Method when BGM is setting
                if (app_setting.app_bgm_filename != "" &&
                    System.IO.File.Exists(app_setting.app_bgm_filename) == true &&
                    playing.nBGMPlayingFlag == (int)VoiceMode.NowPlaying && this.bgmAudio != null)
                {
                    this.bgmAudio.Pause();
                    playing.nBGMPlayingFlag = (int)VoiceMode.NowPause;
                }
                // fileType BGM marks a music file opened in fileOpenTimer_Tick, which uses the
                // media player; any other type is spoken.
                if (playing.fileType == FileType.BGM)
                {
                    SoundPause();
                }
                else
                {
                    VoicePause();
                }
            }
            else if (playing.nPlayingFlag == (int)VoiceMode.NowPause)
            {
                //Method when BGM is setting
                if (app_setting.app_bgm_filename != "" &&
                    System.IO.File.Exists(app_setting.app_bgm_filename) == true &&
                    playing.nBGMPlayingFlag == (int)VoiceMode.NowPause && this.bgmAudio != null)
                {
                    // BGM resumes only if it was paused together with the output.
                    this.bgmAudio.Play();
                    playing.nBGMPlayingFlag = (int)VoiceMode.NowPlaying;
                }
                if (playing.fileType == FileType.BGM)
                {
                    SoundResume();
                }
                else
                {
                    VoiceResume();
                }
            }
            else//Output
            {
                ListBox listFile = this.listBoxFile;
                // With no file selected, start does nothing.
                if (listFile.SelectedIndex < 0)
                {
                    return;
                }
                Point p = new Point(0, 0);
                // Output starts from the top of the text.
                Win32API.User32.SendEmSetScrollPosMessage(richTextBoxMain.Handle, Win32API.User32.EM_SETSCROLLPOS, 0, out p);
                #region Shuffle playback
                // Index number registration
                if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
                {
                    // In shuffle mode, shufflePlayIndex becomes the table position of the selected
                    // file; it is left as it was if the file is not in the table.
                    for (int i = 0; i < shuffleList.Count; i++)
                    {
                        if ((int)shuffleList[i] == listFile.SelectedIndex)
                        {
                            shufflePlayIndex = i;
                            break;
                        }
                    }
                }
                #endregion
                #region Shortening reading time
                // Thread death xdoc2txt if xdoc2txt is conducted - In foreground action
                // xdoc2txt is not required for the PDF

                // xdoc2txt to slope with thread underway fighting 
                if (xdoc2txtRunning)
                {
                    // Processing before will be interrupted

                    if (playing.bOpenXML)
                    {
                        // Compulsion is cut and close a slope
                        xdoc2txtRunning = false;

                    }
                    else if (playing.FileNameExtension == ".txt")
                    {
                        // Compulsion is cut and close a slope
                        xdoc2txtRunning = false;
                    }
                    else
                    {
                        // xdoc2txt start it

                        SetFormEnabled(false, this);

                        // progress bar sound when display Source Acquisition starts
                        processingForm.mode = 1;
                        // Extraction still running for a converted file is waited for in a modal
                        // progress window with the main form disabled. Cancel re-enables the form
                        // and aborts the start.
                        try
                        {
                            if (processingForm.ShowDialog() == DialogResult.Cancel)
                            {
                                SetFormEnabled(true, this);
                                return;
                            }
                        }
                        catch (Exception) { }

                        //mainForm Enable display sound after back
                        SetFormEnabled(true, this);

                        //It clenches and occurs and causes listFileSelectedIndexChanged
                        // Extraction results belong to xdoc2txtIndex. If the user moved to another
                        // file while waiting, that file is loaded before reading starts.
                        if (listFile.SelectedIndex != this.xdoc2txtIndex)
                        {
                            // Extraction results belong to xdoc2txtIndex, so a different current
                            // selection is reopened first.
                            FileListSelectedIndexChange();
                        }
                    }
                }
                #endregion
                #region Le
                // BGM starts only when a BGM file is set and exists and BGM is not already
                // playing.
                if (app_setting.app_bgm_filename != "" &&
                    System.IO.File.Exists(app_setting.app_bgm_filename) == true &&
                    playing.nBGMPlayingFlag == (int)VoiceMode.NotPlaying)
                {
                    this.BGMOutput();
                }
                #endregion
                if (playing.fileType == FileType.BGM)
                {
                    this.SoundOutput();
                }
                else
                {
                    // The cursor is switched before speech starts; exceptions from VoiceOutput are
                    // ignored so the click does not fail.
                    CursorChange((int)CursorMode.Scan);
                    try
                    {
                        // A run of ten wave dashes is replaced by the tag pair before the text is
                        // spoken.
                        VoiceOutput(richTextBoxMain.Text.Replace("～～～～～～～～～～", "<VA9><VA9>"), 0, 0, PlayMode.Normal);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion

        #region BGM voice output
        //BGM voice output
        public void BGMOutput()
        {
            // Any previous BGM is stopped and replaced with a new player for the configured file;
            // the Ending handler makes it loop.
            if (bgmAudio != null)
            {
                bgmAudio.Stop();
            }
            bgmAudio = new Microsoft.DirectX.AudioVideoPlayback.Audio(app_setting.app_bgm_filename);
            bgmAudio.Ending += new EventHandler(this.bgmAudio_Ending);
            // Maps the setting onto DirectX volume, where 0 is full level and lower is quieter. A
            // setting of 100 gives 0, 50 gives -2500 and 0 gives -5000.
            bgmAudio.Volume = app_setting.app_bgm_volume * 50 - 5000;
            bgmAudio.Play();
            playing.nBGMPlayingFlag = (int)VoiceMode.NowPlaying;
        }
        //BGM lap playback
        private void bgmAudio_Ending(object sender, EventArgs e)
        {
            // Restarting on each end keeps the BGM looping until it is stopped elsewhere.
            bgmAudio.Stop();
            bgmAudio.Play();
        }
        #endregion

        #region Audio playback starts, and progress
        /// <summary>
        /// Pauses the media player and the progress timer together so the time display stops.
        /// </summary>
        public void SoundPause()
        {
            mediaPlayer.controls.pause();
            timerSound.Stop();
            playing.nPlayingFlag = (int)VoiceMode.NowPause;
            // nPause is cleared so the next click takes the NowPause branch and resumes.
            playing.nPause = false;
        }
        public void SoundResume()
        {
            mediaPlayer.controls.play();
            timerSound.Start();
            playing.nPlayingFlag = (int)VoiceMode.NowPlaying;
        }
        public void SoundOutput()
        {
            // With loop mode already on the current media is kept. Otherwise playback is stopped,
            // the bar reset and the file loaded with autoStart off, so it starts only on the
            // play() below.
            if (mediaPlayer.settings.getMode("loop") == false)
            {
                mediaPlayer.controls.stop();
                this.timerSound.Stop();
                this.progressBarTime.Value = 0;
                mediaPlayer.settings.autoStart = false;
                mediaPlayer.URL = playing.FileNameWithPath;
            }
            // Repeat ONE uses the player's loop mode; otherwise the end of the track raises
            // wmppsMediaEnded and moves on.
            if (app_setting.app_repeat == ApplicationSetting.Repeat.ONE)
            {
                mediaPlayer.settings.setMode("loop", true);
                mediaPlayer.controls.play();
            }
            else
            {
                mediaPlayer.settings.setMode("loop", false);
                mediaPlayer.controls.play();
            }
            // 曲の終わりは通常の再生として次へ（前の「ここから再生」や選択範囲の再生のモードを残さない）
            playing.playMode = PlayMode.Normal;
            playing.nPlayingFlag = (int)VoiceMode.NowPlaying;
        }
        //time lapse
        private void timerSound_Tick(object sender, EventArgs e)
        {
            // The bar is in milliseconds, matching the maximum set from the duration.
            progressBarTime.Value = (int)(mediaPlayer.controls.currentPosition * 1000);

            string sTime = "";
            // The position is truncated to whole seconds before dividing: 75.4 s gives min 1 and
            // sec 15, shown as "01:15".
            int min = (int)mediaPlayer.controls.currentPosition / 60;
            int sec = (int)mediaPlayer.controls.currentPosition % 60;
            if (min < 10)
            {
                sTime += "0";
            }
            sTime += min.ToString() + ":";
            if (sec < 10)
            {
                sTime += "0";
            }
            sTime += sec.ToString();
            this.labelTime.Text = sTime;
        }
        //EventPlayStateChangeの処理
        private void mediaPlayer_PlayStateChange(int NewState)
        {
            // Switches on the player's current state, not on the NewState argument.
            switch (mediaPlayer.playState)
            {
                case WMPPlayState.wmppsStopped:
                    timerSound.Stop();
                    progressBarTime.Value = 0;
                    break;
                case WMPPlayState.wmppsPlaying:
                    if (timerSound.Enabled == false)
                    {
                        // Set only when the timer is not running, that is on a fresh start or a
                        // resume; duration in seconds times 1000 gives the bar's range in ms, and
                        // the time display updates every 100 ms.
                        progressBarTime.Maximum = (int)(mediaPlayer.currentMedia.duration * 1000);
                        timerSound.Interval = 100;
                        this.timerSound.Tick += new System.EventHandler(this.timerSound_Tick);
                        timerSound.Start();
                    }
                    break;
                case WMPPlayState.wmppsPaused:
                    timerSound.Stop();
                    break;
                case WMPPlayState.wmppsMediaEnded:
                    progressBarTime.Value = progressBarTime.Maximum;
                    timerSound.Stop();
                    // At the end of the track the bar is filled and GotoNextPosition moves on to
                    // the next file.
                    this.GotoNextPosition();
                    break;
                default:
                    break;
            }
        }
        #endregion

    }
}
