/*
 * Handles the main form's menus, context menus, drag-and-drop and toolbar events. Each handler
 * reads the current selection in the playlist, the paragraph tree or the rich text box, and then
 * does one of three things: toggles menu items, edits the shared playlist and paragraph data, or
 * passes text and offsets to the voice output methods. The paragraph tree and
 * openxml.dataInfo.dataArray are kept in step, because each tree node's Tag holds the index of its
 * data entry. Every mouse-down in the tree writes posMouseDownCursor, and the tree's context-menu
 * commands read it later, so they act on the node under the last click. Settings toggles are saved
 * at once and then re-run FileListSelectedIndexChange.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Resources;
using DocumentFormat.OpenXml.Packaging;
using System.ComponentModel;

using JukeDoX2.DocumentReader;
using JukeDoX2.Settings;
using static JukeDoX2.Settings.Defines;
using JukeDoX2.Functions;

using Application = JukeDoX2.Settings.Defines.Application;

namespace JukeDoX2.Forms
{
	public partial class MainForm : Form
	{

		#region ***** テキストエディットメニュー *****
		// テキストが編集中
		private void richTextBoxMain_MouseDown(object sender, MouseEventArgs e)
		{
			// 右ボタンの場合
			if (e.Button == MouseButtons.Right)
			{
				// 選択中の場合
				if (richTextBoxMain.SelectedText.Length > 0)
				{ // メニュー有効
					// This runs on the right-button mouse-down, before the context menu opens, so
					// the menu items match the selection at the moment of the click.
					ToolStripMenuItemText_PlaySelected.Enabled = true;		// 選択部分を読む
					ToolStripMenuItemText_RecSelected.Enabled = true;		// 選択部分を録音する
					ToolStripMenuItemText_PlaySelectedLoop.Enabled = true;	// 選択部分をループして読む
					ToolStripMenuItemText_AddUserDic.Enabled = true;		// 選択部分を読みを削除する辞書に追加する
					ToolStripMenuItemText_Cut.Enabled = true;				// 切り取り
					ToolStripMenuItemText_Copy.Enabled = true;				// コピー
				}
				else // 選択していない
				{
					// マウスカーソル位置より選択位置を決定する
					Point pt = new Point(e.X, e.Y);
					// With nothing selected, the caret moves to the character under the pointer,
					// so the from-here commands start where the user right-clicked and not at the
					// old caret position.
					int pos = richTextBoxMain.GetCharIndexFromPosition(pt);
					richTextBoxMain.SelectionStart = pos;
					// メニュー無効
					ToolStripMenuItemText_PlaySelected.Enabled = false;		// 選択部分を読む
					ToolStripMenuItemText_RecSelected.Enabled = false;		// 選択部分を録音する
					ToolStripMenuItemText_PlaySelectedLoop.Enabled = false;	// 選択部分をループして読む
					ToolStripMenuItemText_AddUserDic.Enabled = false;		// 選択部分を読みを削除する辞書に追加する
					ToolStripMenuItemText_Cut.Enabled = false;				// 切り取り
					ToolStripMenuItemText_Copy.Enabled = false;				// コピー
				}

				// The from-here items depend only on the caret position, whether or not a
				// selection exists.
				if (richTextBoxMain.SelectionStart >= 0)
				{ // ここから読む
					ToolStripMenuItemText_PlayFromHere.Enabled = true;		// ここから読む
					ToolStripMenuItemText_RecFromHere.Enabled = true;		// ここから録音する
				}
				else
				{ // ここから読む
					ToolStripMenuItemText_PlayFromHere.Enabled = false;		// ここから読む
					ToolStripMenuItemText_RecFromHere.Enabled = false;		// ここから録音する
				}

				// クリップボード取得
				string str = Clipboard.GetText();

				// 貼り付けが無効の場合
				if (str.Trim().Length <= 0)
				{ // 貼り付け
					// Paste is enabled only when the clipboard text holds something other than
					// whitespace; a clipboard with only whitespace counts as empty.
					ToolStripMenuItemText_Paste.Enabled = false;
				}
				else
				{ // 貼り付け
					ToolStripMenuItemText_Paste.Enabled = true;
				}
			}
		}
		#endregion

		#region ***** リストボックス ファイルの読み込み、追加、削除 *****
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}
		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////
		// 音声再生設定
		/////////////////////////////////////////////////////////////////////////////////////////
		#region ***** 音声再生設定 *****
		// 音声合成エンジンのリストボックス
		private void comboBoxSAPIVoice_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		// ドラッグ・アンド・ドロップされた時
		private void trackBar3_DragDrop(object sender, DragEventArgs e)
		{
			//ドロップされたすべてのファイル名を取得する
			string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

			// A single dropped file whose extension is exactly ".jpl" is read as a playlist and
			// added to listBoxFile, with -1 passed as the last argument. The comparison is
			// case-sensitive, so ".JPL" goes to FileOpen. Several dropped files, even if one of
			// them is a playlist, are all passed to FileOpen together.
			if(fileName.Length == 1 && Path.GetExtension(fileName[0]) == ".jpl")
			{
				// プレイリスト読み込み
				app_setting.app_playlist_name = Func.OpenPlayList(listBoxFile, OpenPlayListType.Additional, fileName[0], -1);
			}
			else
			{
				FileOpen(fileName);
			}
		}

		// ドラッグ中
		private void trackBar3_DragEnter(object sender, DragEventArgs e)
		{
			// ファイルがドロップされたかどうかを調べる
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				//ドロップされたすべてのファイル名を取得する
				string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop,false);
				// The drag is accepted as soon as any one path is a directory or has an extension
				// listed in Application.ValidExtensions. The remaining paths are not checked here,
				// so the drop handler can receive other files alongside them.
				if(fileName.Length > 0)
				{
					foreach (string s in fileName)
					{
						// ディレクトリだったら
						if(Directory.Exists(s))
						{
							e.Effect = DragDropEffects.Copy;
							return;
						}

						// 拡張子チェック
						foreach (string ext in Application.ValidExtensions)
						{
							// This is an exact, case-sensitive string match against each listed
							// extension.
							if(Path.GetExtension(s)==ext)
							{
								// ドラッグしているとき、マウスカーソルを通常のものにする
								e.Effect = DragDropEffects.Copy;
								return;
							}
						}
					}
				}
			}

			// ファイルでない時は受け入れない
			e.Effect = DragDropEffects.None;
		}

		// プログレスバーをクリックしたら
		private void progressBarTime_Click(object sender, System.EventArgs e)
		{
			// 選択されていなかったら何もしない
			if (listBoxFile.SelectedIndex < 0)
			{
				return;
			}

			// クリックした位置チェック
			Point downPoint = progressBarTime.PointToClient(Cursor.Position);

			// 位置と文字数の割合を計算
			int percentByteX = ((downPoint.X * 100) / (progressBarTime.Width)) * (progressBarTime.Maximum) / 100;

			// The click ratio is computed in integer arithmetic, so it is cut to a whole percent
			// first. For example, a click at X=203 on a 400-pixel bar with Maximum 1000 gives
			// 203*100/400 = 50, then 50*1000/100 = 500.
			if(playing.fileType == DocumentReader.FileType.BGM)
			{
				// For BGM the same whole percent scales the media duration in seconds; 50 percent
				// of a 240-second track seeks to 120.
				double pos = ((downPoint.X * 100) / (progressBarTime.Width)) * mediaPlayer.currentMedia.duration/100;

				mediaPlayer.controls.currentPosition = pos;
			}
			else
			{
				// For text the same percent is applied twice: to the bar's Maximum for the byte
				// position, and to the body's character count for the text position. Playback is
				// stopped before it restarts at those two positions.
				int percentByteTextX = ((downPoint.X * 100) / (progressBarTime.Width)) * (playing.Body.Length) / 100;
				string text = "";
				text = playing.Body;
				VoiceStop();
				playFreePosition(text, percentByteX, percentByteTextX);
			}
		}
		#endregion

		#region ***** メニュー *****
		/// <summary>
		/// This runs when the record menu is used. The file, heading and cell items are reset to
		/// disabled and then enabled again from the current playlist and tree selections. The
		/// separator item is only ever set to enabled here.
		/// </summary>
		private void 録音SToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ListBox listBoxTemp;
			TreeView treeViewTemp;
			if(app_setting.app_window == 0)
			{
				listBoxTemp = this.listBoxFile;
				treeViewTemp = this.treeViewParagraph;
			}
			else
			{
				listBoxTemp = this.listBoxFile;
				treeViewTemp = this.treeViewParagraph;
			}
			// 録音を「ファイル」で有効・無効
			this.ファイル録音FToolStripMenuItem.Enabled = false;
			this.見出し録音PToolStripMenuItem.Enabled = false;
			this.セル録音CToolStripMenuItem.Enabled = false;

			// File recording needs a playlist selection, and heading recording needs a selected
			// tree node. Cell recording needs a selected node and also needs the playing document
			// to be of type Excel.
			if(listBoxTemp.SelectedIndex >= 0)
			{
				this.ファイル録音FToolStripMenuItem.Enabled = true;
				this.区切り録音SToolStripMenuItem.Enabled = true;
			}
			if(treeViewTemp.SelectedNode != null)
			{
				this.見出し録音PToolStripMenuItem.Enabled = true;
				this.区切り録音SToolStripMenuItem.Enabled = true;
				if(playing.fileType == DocumentReader.FileType.Excel)
				{
					this.セル録音CToolStripMenuItem.Enabled = true;
				}
			}
		}
		#endregion

		private void button1_Click_1(object sender, EventArgs e)
		{

		}

		private void button4_Click(object sender, EventArgs e)
		{

		}

		private void button3_Click(object sender, EventArgs e)
		{

		}

		/////////////////////////////////////////////////////////////////////////////////////////
		// 音声設定
		/////////////////////////////////////////////////////////////////////////////////////////
		#region ***** 音声設定 *****
		private void ControlPanelMouseOver_Paint(object sender, PaintEventArgs e)
		{

		}
		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////
		private void trackBar3_Scroll(object sender, EventArgs e)
		{

		}
		/////////////////////////////////////////////////////////////////////////////////////////
		private void trackBar1_Scroll(object sender, EventArgs e)
		{

		}
		/////////////////////////////////////////////////////////////////////////////////////////
		private void comboBoxVoice_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void comboBoxRate_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		#region ***** ツールメニュー *****
		// プロパティメニュー
		private void ToolStripMenuItem_Property_Click(object sender, EventArgs e)
		{
			// 選択されていない場合は
			if (listBoxFile.SelectedIndex < 0)
			{ // 何もしない
				return;
			}

			// When openxml is null, the properties come from a new FileProperties instead of a
			// document.
			if (openxml != null)
			{
				propForm.SetProperty(openxml.dataInfo.fileProperty);
			}
			else
			{
				propForm.SetProperty(new FileProperties());
			}
			
			// 表示中でなかったら表示させる
			if (!propForm.Visible)
			{ // プロパティ画面を表示
				// The form is shown before the path is set. listBoxFile items are DictionaryEntry
				// values whose Key is the file path, and that key is passed on as a string.
				propForm.Show();
			}

			// パス名取得
			DictionaryEntry data = ((DictionaryEntry)listBoxFile.Items[listBoxFile.SelectedIndex]);

			// テキストボックスに値を表示させる
			propForm.UpdatePropertyInformation(data.Key.ToString());
		}
		#endregion

		#region ***** 設定メニュー *****
		// メニュー タイトル読み上げる！メニュー
		private void タイトルを読み上げるTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// 現在のチェック状況により読み方を決める
			if (app_setting.app_readtitle)
			{ // タイトル読み上げる
				// Each of the three settings toggles flips its flag and its menu check together
				// and saves the settings at once. It then re-runs the playlist selection handler
				// so the current document is read again with the new option.
				app_setting.app_readtitle = false;		// 読まない
				タイトルを読み上げるTToolStripMenuItem.Checked = false;
			}
			else
			{
				app_setting.app_readtitle = true;		// 読む
				タイトルを読み上げるTToolStripMenuItem.Checked = true;
			}
			// 設定保存
			app_setting.SettingSave();

			// ソフト自体に読み方を強制的に認識させる
			FileListSelectedIndexChange();
		}

		// メニュー ルビを取り除く！メニュー
		private void ルビを取り除くRToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// 現在のチェック状況により読み方を決める
			if (app_setting.app_delete_ruby)
			{
				// This uses the same flip, save and reload sequence as the title toggle.
				app_setting.app_delete_ruby = false;	// 読む
				ルビを取り除くRToolStripMenuItem.Checked = false;
			}
			else
			{
				app_setting.app_delete_ruby = true;		// 読まない
				ルビを取り除くRToolStripMenuItem.Checked = true;
			}
			// 設定保存
			app_setting.SettingSave();

			// ソフトに読み方を強制的に認識させる
			FileListSelectedIndexChange();
		}

		// メニュー ルビを辞書に登録する！メニュー
		private void ルビを辞書に登録するEToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// 現在のチェック状況により登録方法を決める
			if (app_setting.app_add_dictionary_ruby)
			{
				// This uses the same flip, save and reload sequence as the title toggle.
				app_setting.app_add_dictionary_ruby = false;	// 登録しない
				ルビを辞書に登録するEToolStripMenuItem.Checked = false;
			}
			else
			{
				app_setting.app_add_dictionary_ruby = true;		// 登録する
				ルビを辞書に登録するEToolStripMenuItem.Checked = true;
			}
			// 設定保存
			app_setting.SettingSave();

			// ソフトに読み方を強制的に認識させる
			FileListSelectedIndexChange();
		}
		#endregion
		
		// 区切り情報表示ツリービュー関連メニュー
		#region ***** 段落ツリー関連 *****
		// 右クリックした位置
		Point posMouseDownCursor = new Point(0, 0);
		// マウスダウン
		private void treeViewParagraph_MouseDown(object sender, MouseEventArgs e)
		{
			// 右クリックした位置を保存
			posMouseDownCursor = e.Location;
			// 文書修正中はメニューを使用不可に変更
			if (listBoxFile.SelectedIndices.Count > 1)
			{
				// With more than one playlist item selected, the tree gets no context menu at all;
				// otherwise contextMenuStripParagraph is attached. This is decided again on every
				// mouse-down.
				treeViewParagraph.ContextMenuStrip = null;
			}
			else
			{
				treeViewParagraph.ContextMenuStrip = contextMenuStripParagraph;
			}
			
			// いずれかのノード上にある右クリックの場合
			if (e.Button == MouseButtons.Right)
			{
				// A right-click selects the node under the pointer, so the later menu commands and
				// the visible highlight agree. On empty space thti.Node is null, and assigning it
				// clears the selection.
				TreeViewHitTestInfo thti = treeViewParagraph.HitTest(posMouseDownCursor);
				if (thti != null)
				{
					treeViewParagraph.SelectedNode = thti.Node;
				}
			}
		}

		// 読み上げ
		private void treeViewParagraph_DoubleClick(object sender, EventArgs e)
		{
			// ダブルクリック不可
			if (bDenyDoubleClick)
			{
				// While bDenyDoubleClick is set, double-clicks on the tree are ignored completely.
				return;
			}

			// Any playback in progress (nPlayingFlag above zero) is stopped before the play button
			// is clicked.
			if (playing.nPlayingFlag > 0)
			{
				VoiceStop();
			}
			// 再生ボタンクリック
			buttonPlay.PerformClick();
		}

		// 区切り、見出しすべてon/off変更
		private void SetParagraphAllOnOff(bool bOnOff)
		{
			// Every node returned by GetTreeNodeList is set, whatever its level.
			List<TreeNode> listNode = GetTreeNodeList(treeViewParagraph);
			// 見出しすべてon/off変更
			foreach (TreeNode tn in listNode)
			{
				// Setting Checked fires the tree's check events once for each node.
				tn.Checked = bOnOff;
			}
		}

		// 区切り、見出しで選択されている階層以下をon/off変更
		private void SetParagraphNodeAfterOnOff(bool bOnOff)
		{
			// 指定位置から選択されているNodeを探索
			TreeViewHitTestInfo thti = treeViewParagraph.HitTest(posMouseDownCursor);
			// node取得出来たら
			if (thti.Node != null)
			{
				// すべてのtreeNode取得
				List<TreeNode> listNode = GetTreeNodeList(treeViewParagraph);
				// node treeNodeから探索
				int nSelect = listNode.IndexOf(thti.Node);
				// on/off
				for (int i = nSelect + 1; (i < listNode.Count) && (listNode[i].Level > thti.Node.Level); i++)
				{
					// チェック変更
					listNode[i].Checked = bOnOff;
				}
			}
		}


		// すべて選択
		private void ToolStripMenuItem_CheckAll_Click(object sender, EventArgs e)
		{
			SetParagraphAllOnOff(true);
		}
		
		// すべて選択解除
		private void ToolStripMenuItem_CheckCancelAll_Click(object sender, EventArgs e)
		{
			SetParagraphAllOnOff(false);
		}

		// この階層より下を選択
		private void ToolStripMenuItem_CheckNode_Click(object sender, EventArgs e)
		{
			// This changes only the nodes below the one under the last recorded click, not that
			// node itself. The walk starts just after that node in GetTreeNodeList's order and
			// stops at the first node that is not deeper. For example, with A(0), A1(1), A1a(2),
			// B(0), clicking A changes A1 and A1a and stops at B. This works only if the list puts
			// each node directly before its descendants.
			SetParagraphNodeAfterOnOff(true);
		}

		// この階層より下を選択解除
		private void ToolStripMenuItem_CheckCancelNode_Click(object sender, EventArgs e)
		{
			SetParagraphNodeAfterOnOff(false);
		}

		// 一番深い階層を選択
		private void ToolStripMenuItem_CheckNodeMostDepth_Click(object sender, EventArgs e)
		{
			// すべての階層を探索し、一番深い階層を見つける
			List<TreeNode> listNode = GetTreeNodeList(treeViewParagraph);
			// 見出しすべてon/off変更
			foreach (TreeNode tn in listNode)
			{
				// 子ノードが存在しないノードを選択
				if(tn.GetNodeCount(false) == 0)
				{
					// Only leaf nodes (no direct children) are checked. Other nodes keep their
					// current state, and nothing is unchecked.
					tn.Checked = true;
				}
			}
		}
		#endregion
		
		// テキスト拡大ツールボタン
		#region ***** テキスト拡大ツールボタン *****
		private void progressBarZoomText_MouseDown(object sender, MouseEventArgs e)
		{
			// テキスト拡大
			ZoomChangeText(progressBarZoomText.Value);

			// テキストボックスに表示
			textBoxTextZoom.Text = string.Format("{0} 倍", trackBarTextZoom2.Value);
			// トラックバーに表示
			trackBarTextZoom2.Value = progressBarZoomText.Value;
		}
		
		/// <summary>
		/// Dragging with the left button held repeats the mouse-down handling, so the text zoom
		/// follows the bar's Value as it changes.
		/// </summary>
		private void progressBarZoomText_MouseMove(object sender, MouseEventArgs e)
		{
			// 左ボタン押しながら移動中
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				progressBarZoomText_MouseDown(sender, e);
			}
		}
		#endregion

		// 画像拡大ツールボタン
		#region ***** 画像拡大ツール *****
		private void buttonImageZoomIn_Click(object sender, EventArgs e)
		{
			// 上限を超える場合
			if(app_setting.app_picturezoom + progressBarZoomPicture.Step >= progressBarZoomPicture.Maximum)
			{
				// Before zooming, the stored zoom is clamped so that it stays one Step inside the
				// bar's range. With Minimum 10, Maximum 200 and Step 10, a zoom of 195 becomes 190
				// and a zoom of 15 becomes 20.
				app_setting.app_picturezoom = progressBarZoomPicture.Maximum - progressBarZoomPicture.Step;
			}
			// 下限を下回る場合
			else if(app_setting.app_picturezoom - progressBarZoomPicture.Step <= progressBarZoomPicture.Minimum)
			{
				app_setting.app_picturezoom = progressBarZoomPicture.Minimum + progressBarZoomPicture.Step;
			}

			// 範囲内
			if((app_setting.app_picturezoom <= progressBarZoomPicture.Maximum)
			   && (app_setting.app_picturezoom >= progressBarZoomPicture.Minimum))
			{// 拡大
				// ZoomChangePicture receives the clamped zoom plus one Step, so after clamping the
				// request is at most Maximum; 190 in the example becomes 200. The bar then shows
				// app_picturezoom as it stands after that call.
				ZoomChangePicture(app_setting.app_picturezoom + progressBarZoomPicture.Step);
				progressBarZoomPicture.Value = app_setting.app_picturezoom;
			}
			else
			{
				return;
			}
		}

		private void buttonImageZoomOut_Click(object sender, EventArgs e)
		{
			// 上限を超える場合
			if(app_setting.app_picturezoom + progressBarZoomPicture.Step >= progressBarZoomPicture.Maximum)
			{
				app_setting.app_picturezoom = progressBarZoomPicture.Maximum - progressBarZoomPicture.Step;
			}
			// 下限を下回る場合
			else if(app_setting.app_picturezoom - progressBarZoomPicture.Step <= progressBarZoomPicture.Minimum)
			{
				app_setting.app_picturezoom = progressBarZoomPicture.Minimum + progressBarZoomPicture.Step;
			}

			// 範囲内
			if((app_setting.app_picturezoom <= progressBarZoomPicture.Maximum)
			   && (app_setting.app_picturezoom >= progressBarZoomPicture.Minimum))
			{// 縮小
				// This mirrors zoom-in, using the same clamp and one Step subtracted; 20 in the
				// example becomes a request for 10, which is Minimum.
				ZoomChangePicture(app_setting.app_picturezoom - progressBarZoomPicture.Step);
				progressBarZoomPicture.Value = app_setting.app_picturezoom;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Clicking the bar applies the bar's current Value directly as the picture zoom.
		/// </summary>
		private void progressBarZoomPicture_MouseDown(object sender, MouseEventArgs e)
		{
			ZoomChangePicture(progressBarZoomPicture.Value);
		}

		private void progressBarZoomPicture_MouseMove(object sender, MouseEventArgs e)
		{
			// 左ボタン押しながら移動中
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// Dragging with the left button held keeps re-applying the bar's Value.
				progressBarZoomPicture_MouseDown(sender, e);
			}
		}

		private void panelPictureAndZoom_MouseHover(object sender, EventArgs e)
		{
		}

		private void panelPictureAndZoom_MouseLeave(object sender, EventArgs e)
		{
		}
		#endregion

		#region ***** プレイリスト上昇ボタン・プレイリスト下降ボタン *****

		private void ToolStripMenuItemFile_Up_Click(object sender, EventArgs e)
		{
			MovePlayListUp();
		}
		private void ToolStripMenuItemFile_Down_Click(object sender, EventArgs e)
		{
			MovePlayListDown();
		}

		/// <summary>
		/// リストボックスの移動
		/// </summary>
		/// <param name="listBoxFileTemp">対象リストボックス</param>
		/// <param name="mode">0=最初、最後｜1=上下</param>
		/// <param name="updown">0=上｜1=下</param>
		public void MoveListItem(ListBox listBoxFileTemp, int mode, int updown)
		{
			// bNotRead is raised for the whole move, so it is set while the Insert, RemoveAt and
			// SelectedIndex calls below raise list events, and cleared at the end. Callers must
			// ensure an item is selected. Moving up also needs an index above 0, and moving down
			// needs an index before the last.
			bNotRead = true;
			if (mode == 0)
			{
				int nIndex = listBoxFileTemp.SelectedIndex;
				object file = listBoxFileTemp.Items[nIndex];
				if (updown == 0)
				{
					// The item is inserted before the original is removed. Inserting at 0 shifts
					// the original down one place, so it is removed at nIndex + 1. For example,
					// A,B,C with C selected becomes C,A,B,C and then C,A,B.
					listBoxFileTemp.Items.Insert(0, file);
					listBoxFileTemp.Items.RemoveAt(nIndex + 1);
					// Clearing the selection first leaves only the moved item selected when
					// several items were selected.
					listBoxFileTemp.SelectedItems.Clear();
					listBoxFileTemp.SelectedIndex = 0;
				}
				else
				{
					// Appending does not shift the original, so it is removed at nIndex. For
					// example, A,B,C with A selected becomes A,B,C,A, then B,C,A, and index 2 is
					// selected.
					listBoxFileTemp.Items.Insert(listBoxFileTemp.Items.Count,file);
					listBoxFileTemp.Items.RemoveAt(nIndex);
					listBoxFileTemp.SelectedIndex = listBoxFileTemp.Items.Count - 1;
				}
			}
			else if(mode == 1)
			{
				int nIndex = listBoxFileTemp.SelectedIndex;
				object file = listBoxFileTemp.Items[nIndex];
				if (updown == 0)
				{
					// Inserting at nIndex - 1 pushes the original to nIndex + 1. For example,
					// A,B,C with C selected (index 2) becomes A,C,B,C, then A,C,B, and index 1 is
					// selected.
					listBoxFileTemp.Items.Insert(nIndex - 1, file);
					listBoxFileTemp.Items.RemoveAt(nIndex + 1);
					listBoxFileTemp.SelectedItems.Clear();
					listBoxFileTemp.SelectedIndex = nIndex - 1;
				}
				else
				{
					// The copy is inserted after the next item, so the original stays at nIndex
					// and is removed there. For example, A,B,C with A selected becomes A,B,A,C,
					// then B,A,C, and index 1 is selected. Insert accepts Count as an index, so
					// the item before the last can move down.
					listBoxFileTemp.Items.Insert(nIndex + 2, file);
					listBoxFileTemp.Items.RemoveAt(nIndex);
					listBoxFileTemp.SelectedIndex = nIndex + 1;
				}
			}
			bNotRead = false;
		}
		#endregion


		#region ***** 任意の位置から読み上げる *****
		/// <summary>
		/// The text box is switched to read-only reading mode before playback starts at the caret.
		/// </summary>
		private void ToolStripMenuItem_PlayFromHere_Click(object sender, EventArgs e)
		{
			// 任意の位置から読み上げる
			ReadingFunctionEnabled(true);

			// 再生を開始する
			movePlay(richTextBoxMain.SelectionStart);
		}

		private void ToolStripMenuItem_RecFromHere_Click(object sender, EventArgs e)
		{
			// テキスト取得
			int pos = richTextBoxMain.SelectionStart;
			// Everything from the caret to the end of the text is recorded. If the caret is at the
			// end, the remainder is empty and nothing happens.
			string text = richTextBoxMain.Text.Substring(pos);
			// テキストがない場合は処理終了
			if (text == "")
			{
				return;
			}

			// 「ファイル名：現在位置からの文字」設定
			string fileName = text.Substring(0, Math.Min(8, text.Length));

			// ファイル名の不正な文字を置換する
			fileName = Func.ReplaceInvalidFileName(fileName, '_');

			// フォームを無効にする
			SetFormEnabled(false, this);
			// ファイル録音
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			// The suggested file name is the first eight characters of the text from the caret, or
			// fewer if the text is shorter. Characters that are not allowed in file names are
			// replaced with '_'.
			saveFileDialog1.FileName = fileName;
			// フィルタを設定する
			saveFileDialog1.Filter = "Waveファイル(*.wav)|*.wav" + "|" + "WMAファイル(*.wma)|*.wma";
			// FilterIndex is 1-based while save_setting.fmt_type is 0-based, so 0 selects the Wave
			// entry and 1 the WMA entry. The chosen index is stored back the same way, and only
			// when the user clicks OK.
			saveFileDialog1.FilterIndex = save_setting.fmt_type + 1;
			
			// ダイアログを表示し戻り値が [OK] の場合は開く
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// 保存した形式を保存
				save_setting.fmt_type = saveFileDialog1.FilterIndex - 1;
				save_setting.SettingSave();

				// ファイルの生成
				using (ProcessingForm subForm = new ProcessingForm(this))
				{
					// 親ウィンドウの位置を渡す
					subForm.parentPoint = new Point(Left, Top);
					// The progress form is shown modelessly, and RecText then runs on this thread
					// with it. RecText receives the 0-based format index.
					subForm.mode = 2;
					subForm.Show();
					// 説明を再設定
					subForm.labelDescription.Text = "ファイル生成中...\r\n\r\n" + Path.GetFileName(saveFileDialog1.FileName);
					// 保存
					ProcessResult result = RecText(text, saveFileDialog1.FileName, saveFileDialog1.FilterIndex - 1, subForm);
					// Only success shows a message; failure and cancel close the progress form
					// without one. Whatever the dialog result, the main form is re-enabled
					// afterwards.
					switch (result)
					{
						case ProcessResult.OK:
							//完了
							MessageBox.Show(this, "ファイルの生成が完了しました", "生成完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
							break;
						case ProcessResult.FAIL:
							break;
						case ProcessResult.CANCEL:
							break;
					}
					subForm.Close();
				}
			}

			// フォームを有効に戻す
			SetFormEnabled(true, this);
		}

		/// <summary>
		/// Converts a character offset into the byte position that the progress bar uses. The bar's
		/// Maximum becomes the Shift_JIS byte count of the whole text, and textPos is scaled by its
		/// share of playing.Body's length. For example, 1000 full-width characters make 2000 bytes;
		/// textPos 250 is 25 percent, so playback starts at byte 500 and character 250.
		/// </summary>
		public void movePlay(int textPos)
		{
			// 現在のテキスト取得
			string text = richTextBoxMain.Text;
			// テキストがない場合は処理終了
			if (text == "")
			{
				return;
			}

			// In Shift_JIS, half-width characters count as one byte and most Japanese characters
			// as two, so the bar measures bytes rather than characters.
			Encoding enc = Encoding.GetEncoding("Shift_JIS");
			// プログレスバー設定
			progressBarTime.Maximum = enc.GetByteCount(text);

			// The percentage is kept as a double here, unlike the whole-percent arithmetic in the
			// progress-bar click handler.
			double percentTextX = (double)(textPos * 100) / (double)(playing.Body.Length);
			int percentByteX = (int)((double)(progressBarTime.Maximum) * percentTextX/100);

			// 再生ポジション変更
			VoiceStop();
			playFreePosition(text, percentByteX, textPos);
		}

		// バイト単位のポジションを指定して再生する。
		private void playFreePosition(string str, int pos, int textPos)
		{
			// The text box scrolls to its caret before speech starts at the given byte and
			// character positions in FromHere mode.
			richTextBoxMain.ScrollToCaret();
			VoiceOutput(str, pos, textPos, PlayMode.FromHere);
		}

		// 段落選択
		private void button7_Click(object sender, EventArgs e)
		{
			// 選択部分の背景を黄色にする
			richTextBoxMain.SelectionBackColor = Color.Yellow;
		}
		#endregion

		#region ***** richTextBoxMain *****
		// テキストが編集された場合
		private void richTextBoxMain_KeyDown(object sender, KeyEventArgs e)
		{
			// テキスト編集モードの場合
			if (iEditMode == 1 && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
			{ // 編集したフラグをオン
				// In edit mode (iEditMode 1), any key other than the four arrow keys marks the
				// text as edited. This includes Escape and modifier keys.
				bEdit = true;
			}
			// ESC押された
			if (iEditMode == 1 && e.KeyCode == Keys.Escape)
			{ // テキスト修正
				// Escape in edit mode triggers the modify button, just as a click on it would.
				buttonModify.PerformClick();
			}
		}
		#endregion

		#region ***** 段落の追加 *****
		/// <summary>
		/// Inserts a new heading directly after the clicked node and its whole subtree, at the same
		/// tree level as that node, with a matching empty data entry. The clicked node's
		/// descendants are taken to hold the Tags directly after its own.
		/// </summary>
		private void ToolStripParagraphMenuItem_AddParagraph_Click(object sender, EventArgs e)
		{
			// 指定位置から選択されているNodeを探索
			TreeViewHitTestInfo thti = treeViewParagraph.HitTest(posMouseDownCursor);
			// node取得出来たら
			if (thti.Node != null)
			{
				// すべてのノードを取得
				List<TreeNode> listNode = GetTreeNodeList(treeViewParagraph);
				// listNodeからIndex取得し探索
				for (int i = 0; i < listNode.Count; i++)
				{
					// 探索中の階層
					TreeNode tn = listNode[i];
					// 一致したら
					if (tn == thti.Node)
					{
						// 選択中のnodeの次（同じ階層）にnode作成
						// Its data comes after the clicked heading's whole subtree, and the
						// headings after it move one place on, so each Tag still names its data.
						int index = (int)tn.Tag + tn.GetNodeCount(true) + 1;
						// Continuing the rule above: if the clicked node has Tag 3 and two
						// descendants tagged 4 and 5, index is 6. Every existing node tagged 6, 7
						// and so on becomes 7, 8 and so on, and the new node takes 6. The loop
						// runs before the new node is added, so the new node is not shifted.
						foreach (TreeNode later in listNode)
						{
							if ((int)later.Tag >= index)
							{
								later.Tag = (int)later.Tag + 1;
							}
						}
						TreeNode newNode = new TreeNode("新規見出し");
						newNode.Tag = index;
						(tn.Parent == null ? treeViewParagraph.Nodes : tn.Parent.Nodes).Insert(tn.Index + 1, newNode);

						// データも作成
						JukeDoXData jdx = new JukeDoXData();
						jdx.sParagraph = newNode.Text;
						jdx.sBody = "";
						// iLevel is the clicked node's zero-based tree Level plus one.
						jdx.iLevel = tn.Level + 1;
						// The entry is inserted at the same index as the new node's Tag, so every
						// Tag still points to its own data.
						openxml.dataInfo.dataArray.Insert(index, jdx);
						// The method returns after the first match because each node appears once
						// in the list.
						return;
					}
				}
			}
		}
		#endregion
		
		#region ***** プレイリスト 最上へ・上へ・下へ・最下へ *****
		private void MovePlayListMaxUp() // 最上へ
		{
			// Moving to the top needs only a selection. If the first item is selected, it is
			// re-inserted at 0 and ends up where it was.
			if (listBoxFile.SelectedIndex < 0)
			{
				return;
			}

			MoveListItem(listBoxFile, 0, 0);
		}
		private void MovePlayListUp() // 一つ上へ
		{
			// Moving up needs a selection that is not already first; both -1 and 0 return here.
			if (listBoxFile.SelectedIndex <= 0)
			{
				return;
			}

			MoveListItem(listBoxFile, 1, 0);
		}
		private void MovePlayListDown() // 一つ下に下がる
		{
			// Moving down refuses when nothing is selected or when the last item is selected.
			if ((listBoxFile.SelectedIndex < 0)
			    || (listBoxFile.SelectedIndex + 1 == listBoxFile.Items.Count))
			{ // リストなし OR 最下位
				return;
			}
			MoveListItem(listBoxFile, 1, 1);
		}
		private void MovePlayListMaxDown() // 最下へ
		{
			// Moving to the bottom uses the same guard as moving down one place.
			if ((listBoxFile.SelectedIndex < 0)
			    || (listBoxFile.SelectedIndex + 1 == listBoxFile.Items.Count))
			{ // リストなし OR 最下位
				return;
			}
			MoveListItem(listBoxFile, 0, 1);
		}

		private void buttonMaxUp_Click(object sender, EventArgs e)
		{
			MovePlayListMaxUp();
		}

		private void buttonUp_Click(object sender, EventArgs e)
		{
			MovePlayListUp();
		}

		private void buttonDown_Click(object sender, EventArgs e)
		{
			MovePlayListDown();
		}

		private void buttonMaxDown_Click(object sender, EventArgs e)
		{
			MovePlayListMaxDown();
		}
		#endregion
		
		#region ***** 辞書に追加 *****
		private void ToolStripMenuItem_AddUserDic_Click(object sender, EventArgs e)
		{
			// The selected text comes from whichever editor is showing: the docx list editor's
			// edit box when panelDocx is visible, otherwise richTextBoxMain. An empty selection
			// does nothing. The dictionary form is shown if it is hidden, and then the text is
			// added.
			if (panelDocx.Visible)
			{
				// 選択されていない場合は
				if (listViewEditDocx.editBox.SelectionLength <= 0)
				{
					return;
				}

				// 表示中でなかったら表示させる
				if (!userDicForm.Visible)
				{
					userDicForm.Show();
				}
				userDicForm.AddUserDic(listViewEditDocx.editBox.SelectedText);
			}
			else
			{
				// 選択されていない場合は
				if (richTextBoxMain.SelectionLength <= 0)
				{
					return;
				}
				// 表示中でなかったら表示させる
				if (!userDicForm.Visible)
				{
					userDicForm.Show();
				}
				userDicForm.AddUserDic(richTextBoxMain.SelectedText);
			}
		}
		#endregion
		
		#region ***** 修正モードの処理 *****
		// 修正中にキャンセルボタンを押した場合
		private void toolStripButtonCancel_Click(object sender, EventArgs e)
		{
			// 編集中チェック
			DialogResult ret = IsEditSave();
			// キャンセルされたら
			if (ret == DialogResult.Cancel)
			{
				// Cancel from IsEditSave leaves edit mode active. No restores the text saved in
				// textBeforeModify, and any other result keeps the current text.
				return;
			}
			else
			{
				// いいえを押されたら
				if (ret == DialogResult.No)
				{
					// テキストボックスを復活
					richTextBoxMain.Text = textBeforeModify;
				}
			}
			// 機能を制限する
			EditFunctionEnabled(true);

			// After the controls are re-enabled, the edit flag, the modify toolbar and the modify
			// button label are reset in that order.
			bEdit = false;

			toolStripModifyText.Visible = false;

			SetModButtonName(0);
		}

		// SAPI音声合成エンジンに渡して読ませる
		public void SAPIVoiceOutput(string text, string language)
		{
			// 読み上げさせるエンジンの名前を設定
			string rcVoice = GetLocaleVoiceName(language);
			// Nothing is spoken when GetLocaleVoiceName returns an empty name for the language.
			if (rcVoice == "")
			{
				return;
			}

			// Voice names that MSSPControl recognises go to vc.mssp's user-dictionary output; all
			// other names go to vc.sapi.
			if (MSSPControl.IsVoiceMSSP(rcVoice))
			{
				vc.mssp.VoiceOutputForUserDic(text, rcVoice);
			}
			else
			{
				vc.sapi.VoiceOutput(text, rcVoice);
			}
		}
		#endregion

		#region **★********************************************************************
		#endregion
		private void panelPictureAndZoom_MouseEnter(object sender, EventArgs e)
		{
		}


		// 画像をドラッグされた場合
		private void Picture_DragDrop(object sender, DragEventArgs e)
		{
			//ドロップされたすべてのファイル名を取得する
			string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

			// 画像取得
			foreach(string s in fileName)
			{
				// Each dropped file is checked against each picture extension. On the first match
				// the file is loaded, and break ends the inner loop, so each file is added at most
				// once before the next file is checked.
				foreach (string ext in SupportType.ExtensionsPicture)
				{
					if (Func.CompareExtension(s, ext))
					{
						// パネルに表示
						bitmapList.Add(new Bitmap(s));

						// ズーム操作のある段落を全て表示する
						SelectAllImage(0);

						// ノードが選択中の場合はデータ編集
						if (treeViewParagraph.SelectedNode != null)
						{
							// A second Bitmap is built from the same file for the selected node's
							// data entry. That entry is found by using the node's Tag as its index
							// in dataArray.
							openxml.dataInfo.dataArray[(int)treeViewParagraph.SelectedNode.Tag].bitmapList.Add(new Bitmap(s));
						}
						else if (openxml != null)
						{
							// With no node selected, the image goes to the first entry of an open
							// document, and the list, the entry and its bitmap list are created as
							// needed.
							if (openxml.dataInfo.dataArray == null)
							{
								openxml.dataInfo.dataArray = new List<JukeDoXData>();
							}

							if (openxml.dataInfo.dataArray.Count == 0)
							{
								openxml.dataInfo.dataArray.Add(new JukeDoXData());
							}

							if (openxml.dataInfo.dataArray[0].bitmapList == null)
							{
								openxml.dataInfo.dataArray[0].bitmapList = new List<Bitmap>();
							}

							openxml.dataInfo.dataArray[0].bitmapList.Add(new Bitmap(s));
						}

						// bEdit is set for every accepted image, which marks the document as
						// edited.
						bEdit = true;
						break;
					}
				}
			}
		}

		// 画像をドラッグ中
		private void Picture_DragEnter(object sender, DragEventArgs e)
		{
			// ファイルがドロップされたかどうかを調べる
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				//ドロップされたすべてのファイル名を取得する
				string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop,false);
				// The drag is accepted if any one file matches a picture extension through
				// Func.CompareExtension; otherwise the effect is None.
				foreach(string s in fileName)
				{
					foreach (string ext in SupportType.ExtensionsPicture)
					{
						if (Func.CompareExtension(s, ext))
						{
							// ドラッグしているとき、マウスカーソルを通常のものにする
							e.Effect = DragDropEffects.Copy;
							return;
						}
					}
				}
			}

			// ファイルでない時は受け入れない
			e.Effect = DragDropEffects.None;
		}

		#region ファイルメニュー *****
		/// <summary>
		/// This does the same thing as clicking the record-to-file button.
		/// </summary>
		private void ToolStripMenuItemFile_RecFile_Click(object sender, EventArgs e)
		{
			// 音声ファイルに出力ボタンクリック
			this.buttonRecFile.PerformClick();
		}
		#endregion

		#region 当アプリケーション
		#endregion

		#region フォーム
		#endregion

		#region ***** 新規の文書作成 *****
		/// <summary>
		/// 新規の文書作成
		/// </summary>
		public void CreateNewText()
		{
			// プレイリスト追加
			string fileName;
			// An empty .txt file is created in the app data folder, named with the temporary
			// prefix and a timestamp to the second. Two calls within the same second build the
			// same path.
			fileName = Application.AppDataPath + "\\" + Application.TemporaryFile + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";

			// ファイル生成
			Func.WriteData(fileName, "");

			// プレイリスト追加
			DictionaryEntry playListNew = new DictionaryEntry(fileName, Application.TemporaryNewName + Func.GetTemporaryFileCount() + ">");

			// 登録済みの場合は
			int find = Func.SearchTemporaryText(playListNew, listBoxFile);
			// If Func.SearchTemporaryText finds a matching entry, that entry is selected instead
			// of adding a duplicate; otherwise the new entry is appended and selected. In both
			// cases the selection is cleared first, so only that one item ends up selected.
			if (find >= 0)
			{
				// リストボックス未選択にして
				listBoxFile.SelectedItems.Clear();
				// 選択された項目を変更させる
				listBoxFile.SelectedIndex = find;
			}
			else
			{	// プレイリストを追加
				listBoxFile.Items.Add(playListNew);
				// 選択された項目を表示する
				int select = listBoxFile.Items.Count - 1;
				// リストボックス未選択にして
				listBoxFile.SelectedItems.Clear();
				// 選択された項目を変更させる
				listBoxFile.SelectedIndex = select;
			}
		}
		#endregion

		#region 管理者認証
		private void ユーザー認証UToolStripMenuItem_Click(object sender, EventArgs e)
		{
			actSelectForm.Show();
		}
		#endregion

		#region **★********************************************************************
		#endregion

		#region 機能の有効無効処理
		/// <summary>
		/// 読み上げ機能の可否
		/// </summary>
		/// <param name="flag"></param>
		public void FunctionEnabled(bool flag)
		{
			// Disabling forces non-SAPI output, voice 1 and no bilingual mode, and pushes all the
			// voice parameters to vc. The settings controls are disabled after that. Enabling only
			// re-enables the controls and leaves the voice settings as they are.
			if (flag == false)
			{
				// 日本語音声に変更
				voice_setting.so_sapi = false;
				voice_setting.so_voice = 1;
				voice_setting.so_bilingual = false;
				vc.SetFSVoiceSettings(voice_setting.so_sex, voice_setting.so_voice, voice_setting.so_rate, voice_setting.so_speed,
				                      voice_setting.so_intonation, voice_setting.so_pitch, voice_setting.so_fast, voice_setting.so_basespeed);
				vc.bilingual = false;
			}
			// Only the four engine-related controls on the settings panel follow the flag.
			SettingsFormFunctionEnabled(flag);
		}

		public void SettingsFormFunctionEnabled(bool flag)
		{
			// 音声合成エンジン
			radioButtonSAPI.Enabled = flag;
			comboBoxVoice.Enabled = flag;
			checkBoxBilingual.Enabled = flag;
			groupBoxSAPI.Enabled = flag;
		}

		/// <summary>
		/// 編集に関わる機能の有効・無効
		/// </summary>
		/// <param name="flag"></param>
		public void EditFunctionEnabled(bool flag)
		{
			// 文字列編集タブ
			tabControlMain.Enabled = flag;

			// プレイリスト　
			if (flag)
			{
				// The background colour shows the disabled state: White when enabled and
				// GhostWhite when disabled, for both the playlist and the tree.
				listBoxFile.BackColor = Color.White;
			}
			else
			{
				listBoxFile.BackColor = Color.GhostWhite;
			}

			listBoxFile.Enabled = flag;
			buttonPlayListPrev.Enabled = flag;
			buttonPlayListNext.Enabled = flag;
			buttonRefresh.Enabled = flag;
			buttonPlayListShuffle.Enabled = flag;
			buttonPlayListRepeat.Enabled = flag;
			buttonMaxUp.Enabled = flag;
			buttonUp.Enabled = flag;
			buttonDown.Enabled = flag;
			buttonMaxDown.Enabled = flag;

			// 見出しリストボックス　
			if(flag)
			{
				treeViewParagraph.BackColor = Color.White;
			}
			else
			{
				treeViewParagraph.BackColor = Color.GhostWhite;
			}

			treeViewParagraph.Enabled = flag;
			buttonParagraphRewind.Enabled = flag;
			buttonParagraphFastForward.Enabled = flag;
			buttonParagraphShuffle.Enabled = flag;
			buttonParagraphRepeat.Enabled = flag;

			// 再生バー　
			progressBarTime.Enabled = flag;
			// 再生ボタン　
			buttonPrev.Enabled = flag;
			buttonRewind.Enabled = flag;
			buttonPlay.Enabled = flag;
			buttonFastForward.Enabled = flag;
			buttonNext.Enabled = flag;

			// 録音
			buttonRecFile.Enabled = flag;

			// 速度
			panelSpeed.Enabled = flag;
			// 音量
			panelVolume.Enabled = flag;
			// カーソル
			button3.Enabled = flag;
			button5.Enabled = flag;
			button2.Enabled = flag;
			button4.Enabled = flag;
			button1.Enabled = flag;

			// 修正ボタン
			if (flag)
			{
				// While editing (flag false), the modify button shows the save image; it shows the
				// edit image again when editing ends.
				buttonModify.ImageNormal = Properties.Resources.edit_nm;
			}
			else
			{
				buttonModify.ImageNormal = Properties.Resources.edit_save;
			}
		}
		// 任意の位置から読み上げるの場合
		public void ReadingFunctionEnabled(bool flag)
		{
			// 読み上げモードは編集不可かつコンテキストメニュー変更
			richTextBoxMain.ReadOnly = flag;
			// Reading mode (true) does four things: it makes the text read-only, hides the modify
			// toolbar, attaches the reading context menu and removes the border. False reverses
			// all four for editing and attaches contextMenuAddTag instead.
			toolStripModifyText.Visible = !flag;
			if (flag)
			{
				richTextBoxMain.ContextMenuStrip = contextMenuStripTextRead;
				richTextBoxMain.BorderStyle = BorderStyle.None;
			}
			else
			{
				richTextBoxMain.ContextMenuStrip = contextMenuAddTag;
				richTextBoxMain.BorderStyle = BorderStyle.Fixed3D;
			}
		}
		#endregion

		#region コンテキストメニュー
		private void ToolStripMenuItemText_Cut_Click(object sender, EventArgs e)
		{
			richTextBoxMain.Cut();
		}

		private void ToolStripMenuItemText_Copy_Click(object sender, EventArgs e)
		{
			richTextBoxMain.Copy();
		}

		private void ToolStripMenuItem_Paste_Click(object sender, EventArgs e)
		{
			richTextBoxMain.Paste();
		}

		private void ToolStripMenuItemText_PlaySelected_Click(object sender, EventArgs e)
		{
			if (richTextBoxMain.SelectionLength <= 0)
			{
				return;
			}
			// The selected text is spoken from byte 0 of the selection, and SelectionStart gives
			// its character offset within the whole text.
			VoiceOutput(richTextBoxMain.SelectedText, 0, richTextBoxMain.SelectionStart, PlayMode.Selection);
		}

		private void ToolStripMenuItemText_PlaySelectedLoop_Click(object sender, EventArgs e)
		{
			if (richTextBoxMain.SelectionLength <= 0)
			{
				return;
			}
			// This works like play-selected but in SelectionLoop mode; an empty selection does
			// nothing.
			VoiceOutput(richTextBoxMain.SelectedText, 0, richTextBoxMain.SelectionStart, PlayMode.SelectionLoop);
		}
		// 切り取り
		private void ToolStripMenuItemFile_Cut_Click(object sender, EventArgs e)
		{
			// Cut and copy act on whichever editor is showing: the docx edit box while panelDocx
			// is visible, otherwise richTextBoxMain.
			if (panelDocx.Visible)
			{
				listViewEditDocx.editBox.Cut();
			}
			else
			{
				richTextBoxMain.Cut();
			}
		}
		private void ToolStripMenuItemFile_Copy_Click(object sender, EventArgs e)
		{
			if (panelDocx.Visible)
			{
				listViewEditDocx.editBox.Copy();
			}
			else
			{
				richTextBoxMain.Copy();
			}
		}
		private void ToolStripMenuItemFile_Paste_Click(object sender, EventArgs e)
		{
			// Paste from the file menu goes through TextPaste instead of calling an editor
			// directly.
			TextPaste();
		}
		#endregion

		#region フォーマットリストボックス
		// フォーマットを選んだら
		private void comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// サンプリング周波数とチャンネルを変更するリストを表示する
			SetBitRate(comboBoxFormat.SelectedIndex);
			// After SetBitRate rebuilds the lists for the chosen format, the shared
			// comboBoxes_SelectedIndexChanged handler also runs with the same sender and
			// arguments.
			this.comboBoxes_SelectedIndexChanged(sender, e);
		}

		#endregion

		private void ToolStripMenuItemTag_Cut_Click(object sender, EventArgs e)
		{
			// This follows the same editor choice as the file menu's cut.
			if (panelDocx.Visible)
			{
				listViewEditDocx.editBox.Cut();
			}
			else
			{
				richTextBoxMain.Cut();
			}
		}
	}
}
