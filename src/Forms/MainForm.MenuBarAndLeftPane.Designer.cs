using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Speech.Recognition;
using Microsoft.DirectX.AudioVideoPlayback;
using DocumentFormat.OpenXml;
using System.Xml.XPath;

namespace JukeDoX2.Forms
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Only sets properties and handlers, so every control field must already exist.
		/// </summary>
		private void InitializeMenuBarAndLeftPane()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			//
			// columnHeaderText
			//
			this.columnHeaderText.Text = "テキスト";
			this.columnHeaderText.Width = 254;
			// 
			// columnHeaderAttr
			// 
			this.columnHeaderAttr.Text = "見出し";
			this.columnHeaderAttr.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "テキスト";
			this.columnHeader4.Width = 254;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "見出し";
			this.columnHeader5.Width = 100;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "テキスト";
			this.columnHeader6.Width = 254;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "見出し";
			this.columnHeader7.Width = 100;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "テキスト";
			this.columnHeader8.Width = 254;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "見出し";
			this.columnHeader9.Width = 100;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "テキスト";
			this.columnHeader10.Width = 254;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "見出し";
			this.columnHeader11.Width = 100;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "テキスト";
			this.columnHeader12.Width = 254;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "見出し";
			this.columnHeader13.Width = 100;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "テキスト";
			this.columnHeader14.Width = 254;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "見出し";
			this.columnHeader15.Width = 100;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "テキスト";
			this.columnHeader16.Width = 254;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "見出し";
			this.columnHeader17.Width = 100;

            //
            // buttonImageZoomIn
            // 
            this.buttonImageZoomIn.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomIn.ImageNormal")));
            this.buttonImageZoomIn.Location = new System.Drawing.Point(341, 210);
            this.buttonImageZoomIn.Name = "buttonImageZoomIn";
            this.buttonImageZoomIn.Pushed = false;
            this.buttonImageZoomIn.Size = new System.Drawing.Size(35, 35);
            this.buttonImageZoomIn.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonImageZoomIn, "画像拡大");
            this.buttonImageZoomIn.UseVisualStyleBackColor = true;
            this.buttonImageZoomIn.Click += new System.EventHandler(this.buttonImageZoomIn_Click);
            this.buttonImageZoomIn.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonImageZoomIn.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            //
            // buttonImageZoomOut
            // 
            this.buttonImageZoomOut.AccessibleName = "画像縮小";
            this.buttonImageZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonImageZoomOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonImageZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonImageZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImageZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomOut.Image")));
            this.buttonImageZoomOut.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomOut.ImageMouseDown")));
            this.buttonImageZoomOut.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomOut.ImageMouseEnter")));
            this.buttonImageZoomOut.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonImageZoomOut.ImageNormal")));
            this.buttonImageZoomOut.Location = new System.Drawing.Point(197, 212);
            this.buttonImageZoomOut.Name = "buttonImageZoomOut";
            this.buttonImageZoomOut.Pushed = false;
            this.buttonImageZoomOut.Size = new System.Drawing.Size(30, 30);
            this.buttonImageZoomOut.TabIndex = 0;
            this.toolTip1.SetToolTip(this.buttonImageZoomOut, "画像縮小");
            this.buttonImageZoomOut.UseVisualStyleBackColor = true;
            this.buttonImageZoomOut.Click += new System.EventHandler(this.buttonImageZoomOut_Click);
            this.buttonImageZoomOut.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonImageZoomOut.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);


			// 
			// openFileDialogAddFile
			// 
			this.openFileDialogAddFile.Multiselect = true;
			this.openFileDialogAddFile.RestoreDirectory = true;
			this.openFileDialogAddFile.Title = "ファイルを開く";
			// 
			// folderBrowserDialogAddFolder
			// 
			this.folderBrowserDialogAddFolder.Description = "プレイリストに追加するフォルダを選択してください。";

			//
			// contextMenuAddTag
			// 
			this.contextMenuAddTag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemTag_PlayHere,
            this.ToolStripMenuItemTag_PlaySelected,
            this.ToolStripMenuItemTag_AddUserDic,
            this.toolStripSeparator16,
            this.ToolStripMenuItemTag_Cut,
            this.ToolStripMenuItemTag_Copy,
            this.ToolStripMenuItemTag_Paste,
            this.toolStripSeparator17});
            this.contextMenuAddTag.Name = "contextMenuAddTag";
            this.contextMenuAddTag.Size = new System.Drawing.Size(204, 148);
			// 
			// ToolStripMenuItemTag_PlayHere
			// 
			this.ToolStripMenuItemTag_PlayHere.AccessibleName = "ここから再生";
			this.ToolStripMenuItemTag_PlayHere.Name = "ToolStripMenuItemTag_PlayHere";
			this.ToolStripMenuItemTag_PlayHere.Size = new System.Drawing.Size(203, 22);
			this.ToolStripMenuItemTag_PlayHere.Text = "ここから再生(&S)";
			this.ToolStripMenuItemTag_PlayHere.Click += new System.EventHandler(this.ToolStripMenuItem_PlayFromHere_Click);
			// 
			// ToolStripMenuItemTag_PlaySelected
			// 
			this.ToolStripMenuItemTag_PlaySelected.AccessibleName = "選択範囲を再生";
			this.ToolStripMenuItemTag_PlaySelected.Name = "ToolStripMenuItemTag_PlaySelected";
			this.ToolStripMenuItemTag_PlaySelected.Size = new System.Drawing.Size(203, 22);
			this.ToolStripMenuItemTag_PlaySelected.Text = "選択範囲を再生(&P)";
			this.ToolStripMenuItemTag_PlaySelected.Click += new System.EventHandler(this.ToolStripMenuItemTag_PlaySelected_Click);
			// 
			// ToolStripMenuItemTag_AddUserDic
			// 
			this.ToolStripMenuItemTag_AddUserDic.AccessibleName = "ユーザ辞書に追加";
			this.ToolStripMenuItemTag_AddUserDic.Name = "ToolStripMenuItemTag_AddUserDic";
			this.ToolStripMenuItemTag_AddUserDic.Size = new System.Drawing.Size(203, 22);
			this.ToolStripMenuItemTag_AddUserDic.Text = "ユーザー辞書に追加(&D)";
			this.ToolStripMenuItemTag_AddUserDic.Click += new System.EventHandler(this.ToolStripMenuItem_AddUserDic_Click);
			//
			// toolStripSeparator16
			//
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(200, 6);
			// 
			// ToolStripMenuItemTag_Cut
			// 
			this.ToolStripMenuItemTag_Cut.AccessibleName = "切り取り";
			this.ToolStripMenuItemTag_Cut.Name = "ToolStripMenuItemTag_Cut";
			this.ToolStripMenuItemTag_Cut.Size = new System.Drawing.Size(203, 22);
			this.ToolStripMenuItemTag_Cut.Text = "切り取り(&X)";
			this.ToolStripMenuItemTag_Cut.Click += new System.EventHandler(this.ToolStripMenuItemTag_Cut_Click);
			// 
			// ToolStripMenuItemTag_Copy
			// 
			this.ToolStripMenuItemTag_Copy.AccessibleName = "コピー";
			this.ToolStripMenuItemTag_Copy.Name = "ToolStripMenuItemTag_Copy";
			this.ToolStripMenuItemTag_Copy.Size = new System.Drawing.Size(203, 22);
			this.ToolStripMenuItemTag_Copy.Text = "コピー(&C)";
			this.ToolStripMenuItemTag_Copy.Click += new System.EventHandler(this.ToolStripMenuItemTag_Copy_Click);
			// 
			// ToolStripMenuItemTag_Paste
			// 
			this.ToolStripMenuItemTag_Paste.AccessibleName = "貼り付け";
			this.ToolStripMenuItemTag_Paste.Name = "ToolStripMenuItemTag_Paste";
			this.ToolStripMenuItemTag_Paste.Size = new System.Drawing.Size(203, 22);
			this.ToolStripMenuItemTag_Paste.Text = "貼り付け(&V)";
			this.ToolStripMenuItemTag_Paste.Click += new System.EventHandler(this.ToolStripMenuItemTag_Paste_Click);
			//
			// toolStripSeparator17
			//
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(200, 6);

			// 
			// folderBrowserDialogRec
			// 
			this.folderBrowserDialogRec.Description = "見出しごとに生成される音声ファイルを保存するフォルダを選択してください。";
			// 
			// saveFileDialogRec
			// 
			this.saveFileDialogRec.RestoreDirectory = true;

			//
			// openFileDialog1
			//
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.RestoreDirectory = true;
			//
			// toolStripButtonCancel0
			// 
			this.toolStripButtonCancel0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCancel0.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCancel0.Image")));
			this.toolStripButtonCancel0.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCancel0.Name = "toolStripButtonCancel0";
			this.toolStripButtonCancel0.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCancel0.Text = "toolStripButton1";
			this.toolStripButtonCancel0.Visible = false;

			//
			// contextMenuStripPanelControl
			//
			this.contextMenuStripPanelControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_EditCurrentText,
			this.ToolStripMenuItem_QuitMiniControl});
			this.contextMenuStripPanelControl.Name = "contextMenuStripPanelControl";
			this.contextMenuStripPanelControl.Size = new System.Drawing.Size(190, 48);
			// 
			// ToolStripMenuItem_EditCurrentText
			// 
			this.ToolStripMenuItem_EditCurrentText.Name = "ToolStripMenuItem_EditCurrentText";
			this.ToolStripMenuItem_EditCurrentText.Size = new System.Drawing.Size(189, 22);
			this.ToolStripMenuItem_EditCurrentText.Text = "現在の文章を編集(&E)";
			this.ToolStripMenuItem_EditCurrentText.Click += new System.EventHandler(this.ToolStripMenuItem_EditCurrentText_Click);
			// 
			// ToolStripMenuItem_QuitMiniControl
			// 
			this.ToolStripMenuItem_QuitMiniControl.Name = "ToolStripMenuItem_QuitMiniControl";
			this.ToolStripMenuItem_QuitMiniControl.Size = new System.Drawing.Size(189, 22);
			this.ToolStripMenuItem_QuitMiniControl.Text = "終了(&Q)";
			this.ToolStripMenuItem_QuitMiniControl.Click += new System.EventHandler(this.ToolStripMenuItem_QuitMiniControl_Click);

			//
			// splitContainerTop
			// 
			this.splitContainerTop.AllowDrop = true;
			this.splitContainerTop.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.splitContainerTop.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerTop.FixedPanel = FixedPanel.Panel1;
			this.splitContainerTop.IsSplitterFixed = true;
			this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
			this.splitContainerTop.Name = "splitContainerTop";
			// 
			// splitContainerTop.Panel1
			// 
			this.splitContainerTop.Panel1.AllowDrop = true;
			this.splitContainerTop.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainerTop.Panel1.BackgroundImage")));
			this.splitContainerTop.Panel1.Controls.Add(this.AltMenu);
			this.splitContainerTop.Panel1.Controls.Add(this.panelControl);
			this.splitContainerTop.Panel1.Controls.Add(this.tabControlMain);
			this.splitContainerTop.Panel1.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
			this.splitContainerTop.Panel1.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
			this.splitContainerTop.Panel1.Paint += new PaintEventHandler(this.splitContainer1_Panel1_Paint);
			this.splitContainerTop.Panel1.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
			this.splitContainerTop.Panel1.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
			// 
			// splitContainerTop.Panel2
			// 
			this.splitContainerTop.Panel1MinSize = 0;
			this.splitContainerTop.Panel2.AllowDrop = true;
			this.splitContainerTop.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainerTop.Panel2.BackgroundImage")));
			this.splitContainerTop.Panel2.ContextMenuStrip = this.contextMenuStripMainForm;
			this.splitContainerTop.Panel2.Controls.Add(this.buttonSubWindow);
			this.splitContainerTop.Panel2.Controls.Add(this.splitContainerRight);
			this.splitContainerTop.Panel2.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
			this.splitContainerTop.Panel2.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
			this.splitContainerTop.Panel2.Paint += new PaintEventHandler(this.splitContainer1_Panel2_Paint);
			this.splitContainerTop.Panel2MinSize = 0;
			this.splitContainerTop.Size = new System.Drawing.Size(920, 730);
			this.splitContainerTop.SplitterDistance = 315;
			this.splitContainerTop.SplitterWidth = 2;
			this.splitContainerTop.TabIndex = 0;
			this.splitContainerTop.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
			this.splitContainerTop.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);

			//
            // AltMenu
            // 
            this.AltMenu.BackColor = System.Drawing.Color.Transparent;
            this.AltMenu.Font = this.Font;
            this.AltMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.操作CToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.AltMenu.Location = new System.Drawing.Point(0, 0);
            this.AltMenu.Name = "AltMenu";
            this.AltMenu.Size = new System.Drawing.Size(315, 26);
            this.AltMenu.TabIndex = 15;
            this.AltMenu.Text = "menuStrip2";
            this.AltMenu.Visible = false;
            this.AltMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip2_ItemClicked);
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルを追加ToolStripMenuItem,
            this.フォルダを追加ToolStripMenuItem,
			this.新規テキスト作成ToolStripMenuItem,
			this.toolStripMenuItem2,
            this.toolStripSeparator2,
            this.プレイリストを開くLToolStripMenuItem,
            this.プレイリストを保存SToolStripMenuItem,
            this.toolStripSeparator1,
            this.文書のプロパティPToolStripMenuItem,
            this.終了QToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルFToolStripMenuItem.Text = "ファイル(F)";
            // 
            // ファイルを追加ToolStripMenuItem
            // 
            this.ファイルを追加ToolStripMenuItem.Name = "ファイルを追加ToolStripMenuItem";
            this.ファイルを追加ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.ファイルを追加ToolStripMenuItem.Text = "ファイルを追加(&A)...";
            this.ファイルを追加ToolStripMenuItem.Click += new System.EventHandler(this.ファイルを追加ToolStripMenuItem_Click);
            // 
            // フォルダを追加ToolStripMenuItem
            // 
            this.フォルダを追加ToolStripMenuItem.Name = "フォルダを追加ToolStripMenuItem";
            this.フォルダを追加ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.フォルダを追加ToolStripMenuItem.Text = "フォルダを追加(&D)...";
            this.フォルダを追加ToolStripMenuItem.Click += new System.EventHandler(this.フォルダを追加ToolStripMenuItem_Click);
			// 
			// 新規テキスト作成ToolStripMenuItem
			// 
			this.新規テキスト作成ToolStripMenuItem.Name = "新規テキスト作成ToolStripMenuItem";
			this.新規テキスト作成ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
			this.新規テキスト作成ToolStripMenuItem.Text = "新規テキスト作成(&C)...";
			this.新規テキスト作成ToolStripMenuItem.Click += new System.EventHandler(this.新規テキスト作成ToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(214, 22);
			this.toolStripMenuItem2.Text = "貼り付け(&V)";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);			
			//
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            // 
            // プレイリストを開くLToolStripMenuItem
            // 
            this.プレイリストを開くLToolStripMenuItem.Name = "プレイリストを開くLToolStripMenuItem";
            this.プレイリストを開くLToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.プレイリストを開くLToolStripMenuItem.Text = "プレイリストを開く(&L)...";
            this.プレイリストを開くLToolStripMenuItem.Click += new System.EventHandler(this.プレイリストを開くLToolStripMenuItem_Click);
            // 
            // プレイリストを保存SToolStripMenuItem
            // 
            this.プレイリストを保存SToolStripMenuItem.Name = "プレイリストを保存SToolStripMenuItem";
            this.プレイリストを保存SToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.プレイリストを保存SToolStripMenuItem.Text = "プレイリストを保存(&S)...";
            this.プレイリストを保存SToolStripMenuItem.Click += new System.EventHandler(this.プレイリストを保存SToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
            // 
            // 文書のプロパティPToolStripMenuItem
            // 
            this.文書のプロパティPToolStripMenuItem.Name = "文書のプロパティPToolStripMenuItem";
            this.文書のプロパティPToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.文書のプロパティPToolStripMenuItem.Text = "文書のプロパティ(&P)";
            this.文書のプロパティPToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Property_Click);
            // 
            // 終了QToolStripMenuItem
            // 
            this.終了QToolStripMenuItem.Name = "終了QToolStripMenuItem";
            this.終了QToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.終了QToolStripMenuItem.Text = "終了(&Q)";
            this.終了QToolStripMenuItem.Click += new System.EventHandler(this.buttonClose_Click);
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.タイトルを読み上げるTToolStripMenuItem,
            this.ルビを取り除くRToolStripMenuItem,
            this.ルビを辞書に登録するEToolStripMenuItem,
            this.toolStripSeparator7,
            this.ユーザー辞書DToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.設定SToolStripMenuItem.Text = "設定(S)";
            // 
            // タイトルを読み上げるTToolStripMenuItem
            // 
            this.タイトルを読み上げるTToolStripMenuItem.Name = "タイトルを読み上げるTToolStripMenuItem";
            this.タイトルを読み上げるTToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.タイトルを読み上げるTToolStripMenuItem.Text = "タイトルを読み上げる(&T)";
            this.タイトルを読み上げるTToolStripMenuItem.Click += new System.EventHandler(this.タイトルを読み上げるTToolStripMenuItem_Click);
            // 
            // ルビを取り除くRToolStripMenuItem
            // 
            this.ルビを取り除くRToolStripMenuItem.Name = "ルビを取り除くRToolStripMenuItem";
            this.ルビを取り除くRToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.ルビを取り除くRToolStripMenuItem.Text = "青空文庫のルビを画面に表示しない(&R)";
            this.ルビを取り除くRToolStripMenuItem.Click += new System.EventHandler(this.ルビを取り除くRToolStripMenuItem_Click);
            // 
            // ルビを辞書に登録するEToolStripMenuItem
            // 
            this.ルビを辞書に登録するEToolStripMenuItem.CheckOnClick = true;
            this.ルビを辞書に登録するEToolStripMenuItem.Name = "ルビを辞書に登録するEToolStripMenuItem";
            this.ルビを辞書に登録するEToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.ルビを辞書に登録するEToolStripMenuItem.Text = "ルビを自動的に辞書に登録する(&E)";
            this.ルビを辞書に登録するEToolStripMenuItem.Click += new System.EventHandler(this.ルビを辞書に登録するEToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(283, 6);
            // 
            // ユーザー辞書DToolStripMenuItem
            // 
            this.ユーザー辞書DToolStripMenuItem.Name = "ユーザー辞書DToolStripMenuItem";
            this.ユーザー辞書DToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.ユーザー辞書DToolStripMenuItem.Text = "ユーザー辞書(&D)...";
            this.ユーザー辞書DToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_UserDic_Click);
            this.操作CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.再生PToolStripMenuItem,
            this.録音SToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.toolStripSeparator3,
            this.リピートRToolStripMenuItem,
            this.シャッフルFToolStripMenuItem});
            this.操作CToolStripMenuItem.Name = "操作CToolStripMenuItem";
            this.操作CToolStripMenuItem.Size = new System.Drawing.Size(69, 22);
            this.操作CToolStripMenuItem.Text = "操作（C)";
            this.再生PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.再生PToolStripMenuItem1,
            this.停止SToolStripMenuItem,
            this.toolStripSeparator4,
            this.前のファイルBToolStripMenuItem,
            this.次のファイルNToolStripMenuItem,
            this.toolStripSeparator5,
            this.前の見出しMToolStripMenuItem,
            this.次の見出しTToolStripMenuItem});
            this.再生PToolStripMenuItem.Name = "再生PToolStripMenuItem";
            this.再生PToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.再生PToolStripMenuItem.Text = "再生(P)";
            // 
            //再生PToolStripMenuItem1
            // 
            this.再生PToolStripMenuItem1.Name = "再生PToolStripMenuItem1";
            this.再生PToolStripMenuItem1.Size = new System.Drawing.Size(167, 22);
            this.再生PToolStripMenuItem1.Text = "再生(P)";
            this.再生PToolStripMenuItem1.Click += new System.EventHandler(this.buttonPlay_Click);
            //
            // 停止SToolStripMenuItem
            // 
            this.停止SToolStripMenuItem.Name = "停止SToolStripMenuItem";
            this.停止SToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.停止SToolStripMenuItem.Text = "停止(S)";
            this.停止SToolStripMenuItem.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            //toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(164, 6);
            //
            //前のファイルBToolStripMenuItem
            // 
            this.前のファイルBToolStripMenuItem.Name = "前のファイルBToolStripMenuItem";
            this.前のファイルBToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.前のファイルBToolStripMenuItem.Text = "前のファイル(B)";
            this.前のファイルBToolStripMenuItem.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // 次のファイルNToolStripMenuItem
            // 
            this.次のファイルNToolStripMenuItem.Name = "次のファイルNToolStripMenuItem";
            this.次のファイルNToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.次のファイルNToolStripMenuItem.Text = "次のファイル(N)";
            this.次のファイルNToolStripMenuItem.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(164, 6);
            // 
            // 前の見出しMToolStripMenuItem
            // 
            this.前の見出しMToolStripMenuItem.Name = "前の見出しMToolStripMenuItem";
            this.前の見出しMToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.前の見出しMToolStripMenuItem.Text = "前の見出し(M)";
            this.前の見出しMToolStripMenuItem.Click += new System.EventHandler(this.buttonRewind_Click);
            // 
            // 次の見出しTToolStripMenuItem
            // 
            this.次の見出しTToolStripMenuItem.Name = "次の見出しTToolStripMenuItem";
            this.次の見出しTToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.次の見出しTToolStripMenuItem.Text = "次の見出し(T)";
            this.次の見出しTToolStripMenuItem.Click += new System.EventHandler(this.buttonFastForward_Click);
            this.録音SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル録音FToolStripMenuItem,
            this.見出し録音PToolStripMenuItem,
            this.セル録音CToolStripMenuItem,
            this.区切り録音SToolStripMenuItem});
            this.録音SToolStripMenuItem.Name = "録音SToolStripMenuItem";
            this.録音SToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.録音SToolStripMenuItem.Text = "録音(S)";
            this.録音SToolStripMenuItem.Click += new System.EventHandler(this.録音SToolStripMenuItem_Click);
            // 
            // ファイル録音FToolStripMenuItem
            // 
            this.ファイル録音FToolStripMenuItem.Name = "ファイル録音FToolStripMenuItem";
            this.ファイル録音FToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.ファイル録音FToolStripMenuItem.Text = "ファイル録音(F)";
            this.ファイル録音FToolStripMenuItem.Click += new System.EventHandler(this.buttonRecFile_Click);
            // 
            // 見出し録音PToolStripMenuItem
            // 
            this.見出し録音PToolStripMenuItem.Name = "見出し録音PToolStripMenuItem";
            this.見出し録音PToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.見出し録音PToolStripMenuItem.Text = "見出し録音(P)";
            this.見出し録音PToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_RecParagraph_Click);
            // 
            // セル録音CToolStripMenuItem
            // 
            this.セル録音CToolStripMenuItem.Name = "セル録音CToolStripMenuItem";
            this.セル録音CToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.セル録音CToolStripMenuItem.Text = "セル録音(C)";
            this.セル録音CToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_RecPerCell_Click);
            // 
            // 区切り録音SToolStripMenuItem
            // 
            this.区切り録音SToolStripMenuItem.Name = "区切り録音SToolStripMenuItem";
            this.区切り録音SToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.区切り録音SToolStripMenuItem.Text = "区切り録音(S)";
            this.区切り録音SToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_SplitRec_Click);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.編集EToolStripMenuItem.Text = "編集(E)...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(150, 6);
            //
            // リピートRToolStripMenuItem
            // 
            this.リピートRToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_RepeatOff,
            this.ToolStripMenuItem_RepeatOne,
            this.ToolStripMenuItem_RepeatAll});
            this.リピートRToolStripMenuItem.Name = "リピートRToolStripMenuItem";
            this.リピートRToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.リピートRToolStripMenuItem.Text = "リピート(R)";
            // 
            // ToolStripMenuItem_RepeatOff
            // 
            this.ToolStripMenuItem_RepeatOff.Name = "ToolStripMenuItem_RepeatOff";
            this.ToolStripMenuItem_RepeatOff.Size = new System.Drawing.Size(202, 22);
            this.ToolStripMenuItem_RepeatOff.Text = "リピートなし(N)";
            this.ToolStripMenuItem_RepeatOff.Click += new System.EventHandler(this.ToolStripMenuItem_RepeatOff_Click);
            // 
            // ToolStripMenuItem_RepeatOne
            // 
            this.ToolStripMenuItem_RepeatOne.Name = "ToolStripMenuItem_RepeatOne";
            this.ToolStripMenuItem_RepeatOne.Size = new System.Drawing.Size(202, 22);
            this.ToolStripMenuItem_RepeatOne.Text = "1ファイルリピート(O)";
            this.ToolStripMenuItem_RepeatOne.Click += new System.EventHandler(this.ToolStripMenuItem_RepeatOne_Click);
            // 
            // ToolStripMenuItem_RepeatAll
            // 
            this.ToolStripMenuItem_RepeatAll.Name = "ToolStripMenuItem_RepeatAll";
            this.ToolStripMenuItem_RepeatAll.Size = new System.Drawing.Size(202, 22);
            this.ToolStripMenuItem_RepeatAll.Text = "全ファイルリピート(A)";
            this.ToolStripMenuItem_RepeatAll.Click += new System.EventHandler(this.ToolStripMenuItem_RepeatAll_Click);
            this.シャッフルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ShuffleOff,
            this.ToolStripMenuItem_ShuffleOn});
            this.シャッフルFToolStripMenuItem.Name = "シャッフルFToolStripMenuItem";
            this.シャッフルFToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.シャッフルFToolStripMenuItem.Text = "シャッフル(F)";
            // 
            // ToolStripMenuItem_ShuffleOff
            // 
            this.ToolStripMenuItem_ShuffleOff.Name = "ToolStripMenuItem_ShuffleOff";
            this.ToolStripMenuItem_ShuffleOff.Size = new System.Drawing.Size(178, 22);
            this.ToolStripMenuItem_ShuffleOff.Text = "シャッフルOFF(N)";
            this.ToolStripMenuItem_ShuffleOff.Click += new System.EventHandler(this.ToolStripMenuItem_ShuffleOff_Click);
            // 
            // ToolStripMenuItem_ShuffleOn
            // 
            this.ToolStripMenuItem_ShuffleOn.Name = "ToolStripMenuItem_ShuffleOn";
            this.ToolStripMenuItem_ShuffleOn.Size = new System.Drawing.Size(178, 22);
            this.ToolStripMenuItem_ShuffleOn.Text = "シャッフルON(S)";
            this.ToolStripMenuItem_ShuffleOn.Click += new System.EventHandler(this.ToolStripMenuItem_ShuffleOn_Click);
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ヘルプHToolStripMenuItem1,
			this.foxitを起動FToolStripMenuItem,
            this.最新版の有無をチェックVToolStripMenuItem,
            this.jukeDoXのホームページJToolStripMenuItem,
            this.バージョン情報AToolStripMenuItem,
            this.ユーザー認証UToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(H)";
            // 
            // ヘルプHToolStripMenuItem1
            // 
            this.ヘルプHToolStripMenuItem1.Name = "ヘルプHToolStripMenuItem1";
            this.ヘルプHToolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
            this.ヘルプHToolStripMenuItem1.Text = "ヘルプ(H)";
            this.ヘルプHToolStripMenuItem1.Click += new System.EventHandler(this.ヘルプHToolStripMenuItem1_Click);
			// 
			// foxitを起動FToolStripMenuItem
			// 
			this.foxitを起動FToolStripMenuItem.Name = "foxitを起動FToolStripMenuItem";
			this.foxitを起動FToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.foxitを起動FToolStripMenuItem.Text = "Foxitを起動(&F)";
			this.foxitを起動FToolStripMenuItem.Click += new System.EventHandler(this.foxitを起動FToolStripMenuItem_Click);
            // 
            // 最新版の有無をチェックVToolStripMenuItem
            // 
            this.最新版の有無をチェックVToolStripMenuItem.Name = "最新版の有無をチェックVToolStripMenuItem";
            this.最新版の有無をチェックVToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.最新版の有無をチェックVToolStripMenuItem.Text = "最新版の有無をチェック(V)...";
            this.最新版の有無をチェックVToolStripMenuItem.Click += new System.EventHandler(this.最新版の有無をチェックVToolStripMenuItem_Click);
            // 
            // jukeDoXのホームページJToolStripMenuItem
            // 
            this.jukeDoXのホームページJToolStripMenuItem.Name = "jukeDoXのホームページJToolStripMenuItem";
            this.jukeDoXのホームページJToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.jukeDoXのホームページJToolStripMenuItem.Text = "JukeDoXのホームページ(J)";
            this.jukeDoXのホームページJToolStripMenuItem.Click += new System.EventHandler(this.jukeDoXのホームページJToolStripMenuItem_Click);
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(A)...";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            //ユーザー認証UToolStripMenuItem
            // 
            this.ユーザー認証UToolStripMenuItem.Name = "ユーザー認証UToolStripMenuItem";
            this.ユーザー認証UToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ユーザー認証UToolStripMenuItem.Text = "ユーザー認証(U)...";
            this.ユーザー認証UToolStripMenuItem.Click += new System.EventHandler(this.ユーザー認証UToolStripMenuItem_Click);

            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.textBoxSpeed);
            this.panelControl.Controls.Add(this.textBoxVolume);
            this.panelControl.Controls.Add(this.label20);
            this.panelControl.Controls.Add(this.label21);
            this.panelControl.Controls.Add(this.textBoxLocale);
            this.panelControl.Controls.Add(this.panelVolume);
            this.panelControl.Controls.Add(this.panelSpeed);
            this.panelControl.Controls.Add(this.buttonPlay);
            this.panelControl.Controls.Add(this.buttonFastForward);
            this.panelControl.Controls.Add(this.buttonRewind);
            this.panelControl.Controls.Add(this.buttonNext);
            this.panelControl.Controls.Add(this.buttonPrev);
            this.panelControl.Controls.Add(this.buttonStop);
            this.panelControl.Controls.Add(this.pictureBoxMeterVolume);
            this.panelControl.Controls.Add(this.pictureBoxMeterSpeed);
            this.panelControl.Controls.Add(this.buttonRecFile);
            this.panelControl.Controls.Add(this.progressBarTime);
            this.panelControl.Controls.Add(this.labelTime);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(0, 606);
            this.panelControl.MinimumSize = new System.Drawing.Size(328, 124);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(328, 124);
            this.panelControl.TabIndex = 1;
            this.panelControl.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
            this.panelControl.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
			// 
			// panelVolume
			// 
			this.panelVolume.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelVolume.BackgroundImage")));
			this.panelVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panelVolume.ImageTumami = ((System.Drawing.Image)(resources.GetObject("panelVolume.ImageTumami")));
			this.panelVolume.Location = new System.Drawing.Point(252, 70);
			this.panelVolume.Maximum = 10;
			this.panelVolume.Name = "panelVolume";
			this.panelVolume.Size = new System.Drawing.Size(50, 50);
			this.panelVolume.Step = 1;
			this.panelVolume.TabIndex = 15;
			this.panelVolume.Value = 8;
			this.panelVolume.MouseDown += new MouseEventHandler(this.panelVolume_MouseDown);
			this.panelVolume.MouseEnter += new System.EventHandler(this.panelVolume_MouseEnter);
			this.panelVolume.MouseMove += new MouseEventHandler(this.panelVolume_MouseMove);
			// 
			// panelSpeed
			// 
			this.panelSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSpeed.BackgroundImage")));
			this.panelSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panelSpeed.Location = new System.Drawing.Point(181, 70);
			this.panelSpeed.Maximum = 20;
			this.panelSpeed.Minimum = 1;
			this.panelSpeed.Name = "panelSpeed";
			this.panelSpeed.Size = new System.Drawing.Size(50, 50);
			this.panelSpeed.Step = 1;
			this.panelSpeed.TabIndex = 14;
			this.panelSpeed.Value = 6;
			this.panelSpeed.MouseDown += new MouseEventHandler(this.panelSpeed_MouseDown);
			this.panelSpeed.MouseEnter += new System.EventHandler(this.panelSpeed_MouseEnter);
			this.panelSpeed.MouseMove += new MouseEventHandler(this.panelSpeed_MouseMove);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(87, 104);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(35, 12);
			this.label20.TabIndex = 12;
			this.label20.Text = "音量：";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(12, 104);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(35, 12);
			this.label21.TabIndex = 10;
			this.label21.Text = "速度：";
			// 
			// pictureBoxMeterVolume
			// 
			this.pictureBoxMeterVolume.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMeterVolume.BackgroundImage")));
			this.pictureBoxMeterVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxMeterVolume.InitialImage = null;
			this.pictureBoxMeterVolume.Location = new System.Drawing.Point(234, 70);
			this.pictureBoxMeterVolume.Name = "pictureBoxMeterVolume";
			this.pictureBoxMeterVolume.Size = new System.Drawing.Size(25, 50);
			this.pictureBoxMeterVolume.TabIndex = 48;
			this.pictureBoxMeterVolume.TabStop = false;
			// 
			// pictureBoxMeterSpeed
			// 
			this.pictureBoxMeterSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMeterSpeed.BackgroundImage")));
			this.pictureBoxMeterSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxMeterSpeed.InitialImage = null;
			this.pictureBoxMeterSpeed.Location = new System.Drawing.Point(164, 70);
			this.pictureBoxMeterSpeed.Name = "pictureBoxMeterSpeed";
			this.pictureBoxMeterSpeed.Size = new System.Drawing.Size(25, 50);
			this.pictureBoxMeterSpeed.TabIndex = 47;
			this.pictureBoxMeterSpeed.TabStop = false;

			//
            // tabControlMain
            // 
            this.tabControlMain.AllowDrop = true;
            this.tabControlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
									| AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabPageMain);
            this.tabControlMain.Controls.Add(this.tabPageSound);
            this.tabControlMain.Controls.Add(this.tabPage1);
            this.tabControlMain.Location = new System.Drawing.Point(3, 35);
            this.tabControlMain.MinimumSize = new System.Drawing.Size(307, 565);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(307, 565);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            this.tabControlMain.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.tabControlMain.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.tabControlMain.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
            this.tabControlMain.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
            // 
            // tabPageMain
            // 
            this.tabPageMain.AutoScroll = true;
            this.tabPageMain.AutoScrollMinSize = new System.Drawing.Size(260, 538);
            this.tabPageMain.BackColor = System.Drawing.Color.Transparent;
            this.tabPageMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageMain.BackgroundImage")));
            this.tabPageMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageMain.Controls.Add(this.splitContainerFileAndParagraph);
            this.tabPageMain.Location = new System.Drawing.Point(4, 22);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMain.Size = new System.Drawing.Size(299, 539);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "メイン";
            this.tabPageMain.Click += new System.EventHandler(this.tabPageMain_Click);
            this.tabPageMain.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.tabPageMain.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.tabPageMain.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
            this.tabPageMain.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
            // 
            // splitContainerFileAndParagraph
            // 
            this.splitContainerFileAndParagraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFileAndParagraph.Location = new System.Drawing.Point(3, 3);
            this.splitContainerFileAndParagraph.Name = "splitContainerFileAndParagraph";
            this.splitContainerFileAndParagraph.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerFileAndParagraph.Panel1
            // 
            this.splitContainerFileAndParagraph.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainerFileAndParagraph.Panel1.BackgroundImage")));
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.labelPlayList);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonRefresh);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonMaxDown);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonDown);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonUp);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonMaxUp);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonPlayListRepeat);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonPlayListShuffle);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonPlayListNext);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.buttonPlayListPrev);
            this.splitContainerFileAndParagraph.Panel1.Controls.Add(this.listBoxFile);
            this.splitContainerFileAndParagraph.Panel1.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
            this.splitContainerFileAndParagraph.Panel1.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
            // 
            // splitContainerFileAndParagraph.Panel2
            // 
            this.splitContainerFileAndParagraph.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainerFileAndParagraph.Panel2.BackgroundImage")));
            this.splitContainerFileAndParagraph.Panel2.Controls.Add(this.labelChapterList);
            this.splitContainerFileAndParagraph.Panel2.Controls.Add(this.buttonParagraphFastForward);
            this.splitContainerFileAndParagraph.Panel2.Controls.Add(this.buttonParagraphRewind);
            this.splitContainerFileAndParagraph.Panel2.Controls.Add(this.buttonParagraphRepeat);
            this.splitContainerFileAndParagraph.Panel2.Controls.Add(this.buttonParagraphShuffle);
            this.splitContainerFileAndParagraph.Panel2.Controls.Add(this.treeViewParagraph);
            this.splitContainerFileAndParagraph.Size = new System.Drawing.Size(274, 538);
            this.splitContainerFileAndParagraph.SplitterDistance = 272;
            this.splitContainerFileAndParagraph.TabIndex = 0;
            // 
            // labelPlayList
            // 
            this.labelPlayList.AutoSize = true;
            this.labelPlayList.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPlayList.Location = new System.Drawing.Point(1, 1);
            this.labelPlayList.Name = "labelPlayList";
            this.labelPlayList.Size = new System.Drawing.Size(100, 23);
            this.labelPlayList.TabIndex = 0;
            this.labelPlayList.Text = "プレイリスト";
            // 
            // listBoxFile
            // 
            this.listBoxFile.AccessibleName = "プレイリスト";
            this.listBoxFile.AllowDrop = true;
            this.listBoxFile.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
									| AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.listBoxFile.ContextMenuStrip = this.contextMenuStripFile;
            this.listBoxFile.DisplayMember = "value";
            this.listBoxFile.FormattingEnabled = true;
            this.listBoxFile.HorizontalScrollbar = true;
            this.listBoxFile.ItemHeight = 12;
            this.listBoxFile.Location = new System.Drawing.Point(1, 28);
            this.listBoxFile.Name = "listBoxFile";
            this.listBoxFile.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxFile.Size = new System.Drawing.Size(245, 244);
            this.listBoxFile.TabIndex = 4;
            this.listBoxFile.SelectedIndexChanged += new System.EventHandler(this.listBoxFile_SelectedIndexChanged);
            this.listBoxFile.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.listBoxFile.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.listBoxFile.DoubleClick += new System.EventHandler(this.treeViewParagraph_DoubleClick);
            this.listBoxFile.KeyDown += new KeyEventHandler(this.listBoxFile_KeyDown);
            this.listBoxFile.MouseDown += new MouseEventHandler(this.listBoxFile_MouseDown);
            // 
            // labelChapterList
            // 
            this.labelChapterList.AutoSize = true;
            this.labelChapterList.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelChapterList.Location = new System.Drawing.Point(2, 2);
            this.labelChapterList.Name = "labelChapterList";
            this.labelChapterList.Size = new System.Drawing.Size(130, 23);
            this.labelChapterList.TabIndex = 0;
            this.labelChapterList.Text = "チャプターリスト";
            // 
            // treeViewParagraph
            // 
            this.treeViewParagraph.AccessibleName = "チャプターリスト";
            this.treeViewParagraph.AllowDrop = true;
            this.treeViewParagraph.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
									| AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.treeViewParagraph.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewParagraph.CheckBoxes = true;
            this.treeViewParagraph.ContextMenuStrip = this.contextMenuStripParagraph;
            this.treeViewParagraph.FullRowSelect = true;
            this.treeViewParagraph.HideSelection = false;
            this.treeViewParagraph.Location = new System.Drawing.Point(0, 28);
            this.treeViewParagraph.Name = "treeViewParagraph";
            this.treeViewParagraph.ShowLines = false;
            this.treeViewParagraph.ShowPlusMinus = false;
            this.treeViewParagraph.ShowRootLines = false;
            this.treeViewParagraph.Size = new System.Drawing.Size(246, 231);
            this.treeViewParagraph.TabIndex = 2;
            this.treeViewParagraph.AfterSelect += new TreeViewEventHandler(this.treeViewParagraph_AfterSelect);
            this.treeViewParagraph.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.treeViewParagraph.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.treeViewParagraph.DoubleClick += new System.EventHandler(this.treeViewParagraph_DoubleClick);
            this.treeViewParagraph.MouseDown += new MouseEventHandler(this.treeViewParagraph_MouseDown);
            // 
            // tabPageSound
            //
            this.tabPageSound.AutoScroll = true;
            this.tabPageSound.AutoScrollMargin = new System.Drawing.Size(1, 1);
            this.tabPageSound.BackColor = System.Drawing.Color.Transparent;
            this.tabPageSound.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageSound.BackgroundImage")));
            this.tabPageSound.Controls.Add(this.ButtonCancelVoice);
            this.tabPageSound.Controls.Add(this.buttonDefaultVoice);
            this.tabPageSound.Controls.Add(this.buttonApply);
            this.tabPageSound.Controls.Add(this.checkBoxAutoLocale);
            this.tabPageSound.Controls.Add(this.radioButtonFS);
            this.tabPageSound.Controls.Add(this.radioButtonSAPI);
            this.tabPageSound.Controls.Add(this.groupBoxSAPI);
            this.tabPageSound.Controls.Add(this.groupBoxFS);
            this.tabPageSound.Controls.Add(this.checkBoxSuspendNext);
            this.tabPageSound.Location = new System.Drawing.Point(4, 22);
            this.tabPageSound.Name = "tabPageSound";
            this.tabPageSound.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSound.Size = new System.Drawing.Size(299, 539);
            this.tabPageSound.TabIndex = 1;
            this.tabPageSound.Text = "音声";
            this.tabPageSound.Click += new System.EventHandler(this.tabPageSound_Click);
            this.tabPageSound.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
            this.tabPageSound.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
            //
            // ButtonCancelVoice
            // 
            this.ButtonCancelVoice.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.ButtonCancelVoice.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCancelVoice.Image")));
            this.ButtonCancelVoice.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("ButtonCancelVoice.ImageMouseDown")));
            this.ButtonCancelVoice.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("ButtonCancelVoice.ImageMouseEnter")));
            this.ButtonCancelVoice.ImageNormal = ((System.Drawing.Image)(resources.GetObject("ButtonCancelVoice.ImageNormal")));
            this.ButtonCancelVoice.Location = new System.Drawing.Point(99, 447);
            this.ButtonCancelVoice.Name = "ButtonCancelVoice";
            this.ButtonCancelVoice.Pushed = false;
            this.ButtonCancelVoice.Size = new System.Drawing.Size(85, 25);
            this.ButtonCancelVoice.TabIndex = 5;
            this.ButtonCancelVoice.Text = "jdButton1";
            this.ButtonCancelVoice.UseVisualStyleBackColor = true;
            this.ButtonCancelVoice.Click += new System.EventHandler(this.buttonCancelVoice_Click);
            // 
            // checkBoxAutoLocale
            // 
            this.checkBoxAutoLocale.AutoSize = true;
            this.checkBoxAutoLocale.Checked = true;
            this.checkBoxAutoLocale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoLocale.Location = new System.Drawing.Point(13, 403);
            this.checkBoxAutoLocale.Name = "checkBoxAutoLocale";
            this.checkBoxAutoLocale.Size = new System.Drawing.Size(254, 16);
            this.checkBoxAutoLocale.TabIndex = 2;
            this.checkBoxAutoLocale.Text = "文章のロケール情報から音声を自動選択する(&A)";
            this.checkBoxAutoLocale.UseVisualStyleBackColor = true;
            this.checkBoxAutoLocale.CheckedChanged += new System.EventHandler(this.checkBoxAutoLocale_CheckedChanged);
            // 
            // radioButtonFS
            // 
            this.radioButtonFS.AutoSize = true;
            this.radioButtonFS.Checked = true;
            this.radioButtonFS.Location = new System.Drawing.Point(13, 2);
            this.radioButtonFS.Name = "radioButtonFS";
            this.radioButtonFS.Size = new System.Drawing.Size(86, 16);
            this.radioButtonFS.TabIndex = 0;
            this.radioButtonFS.TabStop = true;
            this.radioButtonFS.Text = "標準音声(&F)";
            this.radioButtonFS.UseVisualStyleBackColor = true;
            this.radioButtonFS.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // radioButtonSAPI
            // 
            this.radioButtonSAPI.AutoSize = true;
            this.radioButtonSAPI.Location = new System.Drawing.Point(13, 270);
            this.radioButtonSAPI.Name = "radioButtonSAPI";
            this.radioButtonSAPI.Size = new System.Drawing.Size(88, 16);
            this.radioButtonSAPI.TabIndex = 1;
            this.radioButtonSAPI.Text = "SAPI音声(&A)";
            this.radioButtonSAPI.UseVisualStyleBackColor = true;
            this.radioButtonSAPI.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // groupBoxSAPI
            // 
            this.groupBoxSAPI.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.groupBoxSAPI.Controls.Add(this.textBoxSAPIPitch);
            this.groupBoxSAPI.Controls.Add(this.label15);
            this.groupBoxSAPI.Controls.Add(this.textBoxSAPIVolume);
            this.groupBoxSAPI.Controls.Add(this.label16);
            this.groupBoxSAPI.Controls.Add(this.textBoxSAPISpeed);
            this.groupBoxSAPI.Controls.Add(this.trackBarSAPIPitch);
            this.groupBoxSAPI.Controls.Add(this.label14);
            this.groupBoxSAPI.Controls.Add(this.label12);
            this.groupBoxSAPI.Controls.Add(this.label13);
            this.groupBoxSAPI.Controls.Add(this.trackBarSAPIVolume);
            this.groupBoxSAPI.Controls.Add(this.labelSAPIVolume);
            this.groupBoxSAPI.Controls.Add(this.label9);
            this.groupBoxSAPI.Controls.Add(this.label10);
            this.groupBoxSAPI.Controls.Add(this.trackBarSAPISpeed);
            this.groupBoxSAPI.Controls.Add(this.labelSAPISpeed);
            this.groupBoxSAPI.Controls.Add(this.labelSAPIVoice);
            this.groupBoxSAPI.Controls.Add(this.comboBoxSAPIVoice);
            this.groupBoxSAPI.Location = new System.Drawing.Point(7, 273);
            this.groupBoxSAPI.Name = "groupBoxSAPI";
            this.groupBoxSAPI.Size = new System.Drawing.Size(268, 122);
            this.groupBoxSAPI.TabIndex = 7;
            this.groupBoxSAPI.TabStop = false;
            // 
            // textBoxSAPIPitch
            // 
            this.textBoxSAPIPitch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxSAPIPitch.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxSAPIPitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSAPIPitch.Location = new System.Drawing.Point(228, 69);
            this.textBoxSAPIPitch.Name = "textBoxSAPIPitch";
            this.textBoxSAPIPitch.ReadOnly = true;
            this.textBoxSAPIPitch.Size = new System.Drawing.Size(34, 19);
            this.textBoxSAPIPitch.TabIndex = 11;
            this.textBoxSAPIPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(71, 73);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(27, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "低い";
            // 
            // textBoxSAPIVolume
            // 
            this.textBoxSAPIVolume.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxSAPIVolume.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxSAPIVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSAPIVolume.Location = new System.Drawing.Point(228, 94);
            this.textBoxSAPIVolume.Name = "textBoxSAPIVolume";
            this.textBoxSAPIVolume.ReadOnly = true;
            this.textBoxSAPIVolume.Size = new System.Drawing.Size(34, 19);
            this.textBoxSAPIVolume.TabIndex = 16;
            this.textBoxSAPIVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(192, 72);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(27, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "高い";
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // textBoxSAPISpeed
            // 
            this.textBoxSAPISpeed.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxSAPISpeed.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxSAPISpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSAPISpeed.Location = new System.Drawing.Point(228, 44);
            this.textBoxSAPISpeed.Name = "textBoxSAPISpeed";
            this.textBoxSAPISpeed.ReadOnly = true;
            this.textBoxSAPISpeed.Size = new System.Drawing.Size(34, 19);
            this.textBoxSAPISpeed.TabIndex = 6;
            this.textBoxSAPISpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trackBarSAPIPitch
            // 
            this.trackBarSAPIPitch.AccessibleDescription = "高さのスライダー";
            this.trackBarSAPIPitch.AccessibleName = "高さ";
            this.trackBarSAPIPitch.AccessibleRole = System.Windows.Forms.AccessibleRole.Slider;
            this.trackBarSAPIPitch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.trackBarSAPIPitch.BackColor = System.Drawing.Color.Transparent;
            this.trackBarSAPIPitch.BarInnerColor = System.Drawing.Color.LightSkyBlue;
            this.trackBarSAPIPitch.BarOuterColor = System.Drawing.Color.SteelBlue;
            this.trackBarSAPIPitch.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarSAPIPitch.ElapsedInnerColor = System.Drawing.Color.LightGreen;
            this.trackBarSAPIPitch.ElapsedOuterColor = System.Drawing.Color.Green;
            this.trackBarSAPIPitch.LargeChange = ((uint)(1u));
            this.trackBarSAPIPitch.Location = new System.Drawing.Point(107, 66);
            this.trackBarSAPIPitch.Maximum = 4;
            this.trackBarSAPIPitch.Name = "trackBarSAPIPitch";
            this.trackBarSAPIPitch.Size = new System.Drawing.Size(79, 24);
            this.trackBarSAPIPitch.SmallChange = ((uint)(1u));
            this.trackBarSAPIPitch.TabIndex = 9;
            this.trackBarSAPIPitch.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarSAPIPitch.Value = 2;
            this.trackBarSAPIPitch.Scroll += new ScrollEventHandler(this.trackBars_Scroll);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "高さ(&H):";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(71, 98);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 12);
            this.label12.TabIndex = 13;
            this.label12.Text = "小さい";
            // 
            // label13
            // 
            this.label13.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 97);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 12);
            this.label13.TabIndex = 15;
            this.label13.Text = "大きい";
            // 
            // trackBarSAPIVolume
            // 
            this.trackBarSAPIVolume.AccessibleDescription = "音量のスライダー";
            this.trackBarSAPIVolume.AccessibleName = "音量";
            this.trackBarSAPIVolume.AccessibleRole = System.Windows.Forms.AccessibleRole.Slider;
            this.trackBarSAPIVolume.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.trackBarSAPIVolume.BackColor = System.Drawing.Color.Transparent;
            this.trackBarSAPIVolume.BarInnerColor = System.Drawing.Color.LightSkyBlue;
            this.trackBarSAPIVolume.BarOuterColor = System.Drawing.Color.SteelBlue;
            this.trackBarSAPIVolume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarSAPIVolume.ElapsedInnerColor = System.Drawing.Color.LightGreen;
            this.trackBarSAPIVolume.ElapsedOuterColor = System.Drawing.Color.Green;
            this.trackBarSAPIVolume.LargeChange = ((uint)(1u));
            this.trackBarSAPIVolume.Location = new System.Drawing.Point(107, 91);
            this.trackBarSAPIVolume.Name = "trackBarSAPIVolume";
            this.trackBarSAPIVolume.Size = new System.Drawing.Size(79, 24);
            this.trackBarSAPIVolume.SmallChange = ((uint)(1u));
            this.trackBarSAPIVolume.TabIndex = 14;
            this.trackBarSAPIVolume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarSAPIVolume.Scroll += new ScrollEventHandler(this.trackBars_Scroll);
            // 
            // labelSAPIVolume
            // 
            this.labelSAPIVolume.AutoSize = true;
            this.labelSAPIVolume.Location = new System.Drawing.Point(7, 98);
            this.labelSAPIVolume.Name = "labelSAPIVolume";
            this.labelSAPIVolume.Size = new System.Drawing.Size(47, 12);
            this.labelSAPIVolume.TabIndex = 12;
            this.labelSAPIVolume.Text = "音量(&B):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(71, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "遅い";
            // 
            // label10
            // 
            this.label10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(192, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "速い";
            // 
            // trackBarSAPISpeed
            // 
            this.trackBarSAPISpeed.AccessibleDescription = "速度のスライダー";
            this.trackBarSAPISpeed.AccessibleName = "速度";
            this.trackBarSAPISpeed.AccessibleRole = System.Windows.Forms.AccessibleRole.Slider;
            this.trackBarSAPISpeed.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.trackBarSAPISpeed.BackColor = System.Drawing.Color.Transparent;
            this.trackBarSAPISpeed.BarInnerColor = System.Drawing.Color.LightSkyBlue;
            this.trackBarSAPISpeed.BarOuterColor = System.Drawing.Color.SteelBlue;
            this.trackBarSAPISpeed.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarSAPISpeed.ElapsedInnerColor = System.Drawing.Color.LightGreen;
            this.trackBarSAPISpeed.ElapsedOuterColor = System.Drawing.Color.Green;
            this.trackBarSAPISpeed.LargeChange = ((uint)(1u));
            this.trackBarSAPISpeed.Location = new System.Drawing.Point(107, 41);
            this.trackBarSAPISpeed.Maximum = 10;
            this.trackBarSAPISpeed.Minimum = -10;
            this.trackBarSAPISpeed.Name = "trackBarSAPISpeed";
            this.trackBarSAPISpeed.Size = new System.Drawing.Size(79, 24);
            this.trackBarSAPISpeed.SmallChange = ((uint)(1u));
            this.trackBarSAPISpeed.TabIndex = 4;
            this.trackBarSAPISpeed.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarSAPISpeed.Value = 0;
            this.trackBarSAPISpeed.Scroll += new ScrollEventHandler(this.trackBars_Scroll);
            // 
            // labelSAPISpeed
            // 
            this.labelSAPISpeed.AutoSize = true;
            this.labelSAPISpeed.Location = new System.Drawing.Point(6, 48);
            this.labelSAPISpeed.Name = "labelSAPISpeed";
            this.labelSAPISpeed.Size = new System.Drawing.Size(46, 12);
            this.labelSAPISpeed.TabIndex = 2;
            this.labelSAPISpeed.Text = "速度(&E):";
            // 
            // labelSAPIVoice
            // 
            this.labelSAPIVoice.AutoSize = true;
            this.labelSAPIVoice.Location = new System.Drawing.Point(7, 21);
            this.labelSAPIVoice.Name = "labelSAPIVoice";
            this.labelSAPIVoice.Size = new System.Drawing.Size(46, 12);
            this.labelSAPIVoice.TabIndex = 0;
            this.labelSAPIVoice.Text = "種類(&Y):";
            // 
            // comboBoxSAPIVoice
            // 
            this.comboBoxSAPIVoice.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.comboBoxSAPIVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSAPIVoice.DropDownWidth = 350;
            this.comboBoxSAPIVoice.FormattingEnabled = true;
            this.comboBoxSAPIVoice.Location = new System.Drawing.Point(67, 18);
            this.comboBoxSAPIVoice.Name = "comboBoxSAPIVoice";
            this.comboBoxSAPIVoice.Size = new System.Drawing.Size(195, 20);
            this.comboBoxSAPIVoice.TabIndex = 1;
            this.comboBoxSAPIVoice.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
            // 
            // groupBoxFS
            // 
            this.groupBoxFS.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.groupBoxFS.Controls.Add(this.checkBoxSignMode);
            this.groupBoxFS.Controls.Add(this.groupBox1);
            this.groupBoxFS.Controls.Add(this.label19);
            this.groupBoxFS.Controls.Add(this.groupBox2);
            this.groupBoxFS.Controls.Add(this.checkBoxBilingual);
            this.groupBoxFS.Controls.Add(this.comboBoxLocale);
            this.groupBoxFS.Controls.Add(this.checkBoxSAPIAutoChange);
            this.groupBoxFS.Controls.Add(this.buttonVoicePriorityDown);
            this.groupBoxFS.Controls.Add(this.label1);
            this.groupBoxFS.Controls.Add(this.buttonVoicePriorityUp);
            this.groupBoxFS.Location = new System.Drawing.Point(7, 6);
            this.groupBoxFS.Name = "groupBoxFS";
            this.groupBoxFS.Size = new System.Drawing.Size(268, 261);
            this.groupBoxFS.TabIndex = 5;
            this.groupBoxFS.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
									| AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textBoxFSVolume);
            this.groupBox1.Controls.Add(this.textBoxFSIntonation);
            this.groupBox1.Controls.Add(this.textBoxFSPitch);
            this.groupBox1.Controls.Add(this.textBoxFSSpeed);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.trackBarVolume);
            this.groupBox1.Controls.Add(this.labelVolume);
        }
    }
}
