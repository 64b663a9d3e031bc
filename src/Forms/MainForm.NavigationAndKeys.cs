/*
 * Handles moving through the file list and each file's paragraph tree, the form's keyboard
 * shortcuts, the repeat and shuffle modes, resetting settings to defaults, removing list entries,
 * text and picture zoom, and the main menu commands. Paragraph moves that run off either end of
 * the tree move to the neighbouring file in the list and then select that file's first or last
 * node. The repeat and shuffle buttons turn each other off. Every mode or zoom change is written
 * to app_setting and saved at once. While reading, KeyDown stops timerPlay and sw on Up or Down,
 * and KeyUp starts them again; keyInput guards both handlers during the restart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Properties;
using JukeDoX2.Settings;
using static JukeDoX2.Settings.Defines.Enums;

namespace JukeDoX2.Forms
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Takes the flattened node order from GetTreeNodeList and selects the next node. With no
		/// node selected, IndexOf gives -1, so the first node is chosen. If the tree has no nodes,
		/// pos is -1 and Count - 1 is also -1, so the test fails and the next file is selected
		/// instead. Past the last node, the next file is selected (wrapping to the first) and then
		/// the first node of the tree.
		/// </summary>
		public void buttonFastForward_Click(object sender, EventArgs e)
		{
			ListBox lb = listBoxFile;
			TreeView tv = treeViewParagraph;

			if (lb.Items.Count == 0) return;

			List<TreeNode> lst = GetTreeNodeList(tv);
			int pos = lst.IndexOf(tv.SelectedNode);

			if (pos < lst.Count - 1)
			{
				tv.SelectedNode = lst[pos + 1];
			}
			else
			{
				int pos2 = 0;

				// In a multi-selection the first entry of SelectedIndices is the starting point;
				// otherwise SelectedIndex is used, which is -1 when nothing is selected.
				if (lb.SelectedItems.Count > 0)
				{
					pos2 = lb.SelectedIndices[0];
				}
				else
				{
					pos2 = lb.SelectedIndex;
				}

                // The selection is cleared before SelectedIndex is set, so only the new item is
                // left selected even when several were selected.
                lb.SelectedItems.Clear();

				// With 5 items: pos2 -1 selects 0, pos2 2 selects 3, and pos2 4 wraps to 0.
				if (pos2 < 0)
				{
					lb.SelectedIndex = 0;
				}
				else if (pos2 < lb.Items.Count - 1)
				{
					lb.SelectedIndex = pos2 + 1;
				}
				else
				{
					lb.SelectedIndex = 0;
				}

				// The node list is fetched again after the file selection changes, so it reflects
				// the tree as it is now and not the earlier list.
				List<TreeNode> lst2 = GetTreeNodeList(tv);
				if (lst2.Count > 0)
				{
					tv.SelectedNode = lst2[0];
				}
			}
        }

		/// <summary>
		/// Steps to the previous file and stops timerPlay first if something is playing. In shuffle
		/// mode it steps back through shuffleList, whose entries are list indices. In normal mode
		/// it moves up one item and wraps from the first item, or from no selection, to the last.
		/// With an empty list the normal path sets SelectedIndex to -1, which leaves nothing
		/// selected.
		/// </summary>
		public void buttonPrev_Click(object sender, EventArgs e)
		{
			ListBox lb = listBoxFile;
			if (lb == null || treeViewParagraph == null) return;

			if (playing.nPlayingFlag > 0)
			{
				timerPlay.Stop();
			}

			if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
			{
				// At the first shuffled entry the handler returns without wrapping, so going back
				// stops there; the timer has already been stopped.
				if (shufflePlayIndex == 0)
				{
					return;
				}
				// A negative index means no shuffled item has been played yet, so it starts from
				// the last entry. Example: shuffleList {3, 0, 2, 1} with index 2 moves to index 1
				// and selects list item 0.
				if (shufflePlayIndex < 0)
				{
					shufflePlayIndex = shuffleList.Count - 1;
				}
				else if (shufflePlayIndex > 0)
				{
					shufflePlayIndex--;
				}
				else
				{
					shufflePlayIndex--;
				}
				lb.SelectedItems.Clear();
				lb.SelectedIndex = (int)shuffleList[shufflePlayIndex];
			}
			else
			{
				int pos = 0;

				if (lb.SelectedItems.Count > 0)
				{
					pos = lb.SelectedIndices[0];
				}
				else
				{
					pos = lb.SelectedIndex;
				}

                lb.SelectedItems.Clear();

				// With 5 items: pos -1 selects 4, pos 3 selects 2, and pos 0 wraps to 4.
				if (pos < 0)
				{
					lb.SelectedIndex = lb.Items.Count - 1;
				}
				else if (pos > 0)
				{
					lb.SelectedIndex = pos - 1;
				}
				else
				{
					lb.SelectedIndex = (lb.Items.Count - 1);
				}
			}
		}

		/// <summary>
		/// The mirror of buttonFastForward_Click: it selects the previous paragraph node while one
		/// exists. Otherwise it selects the previous file, wrapping from the first to the last, and
		/// then the last node of that tree, so rewinding carries on backwards from the end of the
		/// previous file. An IndexOf result of 0 or -1 both lead to the file step.
		/// </summary>
		public void buttonRewind_Click(object sender, EventArgs e)
		{
			ListBox lb = listBoxFile;
			TreeView tv = treeViewParagraph;

			List<TreeNode> lst = GetTreeNodeList(tv);
			int pos = lst.IndexOf(tv.SelectedNode);

			if (pos > 0)
			{
				tv.SelectedNode = lst[pos - 1];
				return;
			}

			int pos2 = 0;
			if (lb.SelectedItems.Count > 0)
			{
				pos2 = lb.SelectedIndices[0];
			}
			else
			{
				pos2 = lb.SelectedIndex;
			}

			lb.SelectedItems.Clear();

			// With 4 items: pos2 -1 selects 3, pos2 2 selects 1, and pos2 0 wraps to 3.
			if (pos2 < 0)
			{
				lb.SelectedIndex = lb.Items.Count - 1;
			}
			else if (pos2 > 0)
			{
				lb.SelectedIndex = pos2 - 1;
			}
			else
			{
				lb.SelectedIndex = lb.Items.Count - 1;
			}

			List<TreeNode> lst2 = GetTreeNodeList(tv);
			if (lst2.Count > 0)
			{
				tv.SelectedNode = lst2[lst2.Count - 1];
			}
		}

		/// <summary>
		/// Steps to the next file and does nothing on an empty list. It stops timerPlay if playing.
		/// In shuffle mode it advances through shuffleList and wraps to its first entry; otherwise
		/// it selects the next item and wraps to the first.
		/// </summary>
		public void buttonNext_Click(object sender, EventArgs e)
		{
			ListBox lb = listBoxFile;
			if (lb == null || treeViewParagraph == null) return;

			if (lb.Items.Count == 0) return;

			if (playing.nPlayingFlag > 0)
			{
				timerPlay.Stop();
			}

			if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
			{
				// For a shuffleList of 4 entries: -1 becomes 0, 1 becomes 2, and 3 wraps to 0.
				if (shufflePlayIndex < 0)
				{
					shufflePlayIndex = 0;
				}
				else if (shufflePlayIndex < shuffleList.Count - 1)
				{
					shufflePlayIndex++;
				}
				else
				{
					shufflePlayIndex = 0;
				}
				lb.SelectedItems.Clear();
				lb.SelectedIndex = (int)shuffleList[shufflePlayIndex];
			}
			else
			{
				int pos = 0;

				if (lb.SelectedItems.Count > 0)
				{
					pos = lb.SelectedIndices[0];
				}
				else
				{
					pos = lb.SelectedIndex;
				}

				lb.SelectedItems.Clear();

				// With 5 items: pos -1 selects 0, pos 1 selects 2, and pos 4 wraps to 0.
				if (pos < 0)
				{
					lb.SelectedIndex = 0;
				}
				else if (pos < lb.Items.Count - 1)
				{
					lb.SelectedIndex = pos + 1;
				}
				else
				{
					lb.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Puts every voice control back to its default: the FS engine, the SettingDefault values
		/// for speed, pitch, intonation and volume, and fixed SAPI values of speed 0, volume 50 and
		/// pitch 2. The SAPI voice combo is only touched when it has items, because SelectedIndex 0
		/// needs at least one. Apply is enabled, and DisplayValueText and ApplyTemp run last, once
		/// every control holds its default.
		/// </summary>
		private void buttonDefaultVoice_Click(object sender, EventArgs e)
		{
			radioButtonFS.Checked = true;

			trackBarSpeed.Value = SettingDefaultSpeed;
			trackBarPitch.Value = SettingDefaultPitch;
			trackBarIntonation.Value = SettingDefaultIntonation;
			trackBarVolume.Value = SettingDefaultVolume;
			comboBoxVoice.SelectedIndex = 0;
			comboBoxRate.SelectedIndex = 0;
			checkBoxSignMode.Checked = false;

			radioButtonSAPI.Checked = false;
			if (this.comboBoxSAPIVoice.Items.Count > 0)
			{
				comboBoxSAPIVoice.SelectedIndex = 0;
			}
			trackBarSAPISpeed.Value = 0;
			trackBarSAPIVolume.Value = 50;
			trackBarSAPIPitch.Value = 2;
			checkBoxAutoLocale.Checked = false;
			checkBoxBilingual.Checked = false;
			if (comboBoxSAPIVoice.Items.Count > 0)
			{
				comboBoxSAPIVoice.SelectedIndex = 0;
			}
			checkBoxSuspendNext.Checked = false;
			checkBoxSAPIAutoChange.Checked = false;
			buttonApply.Enabled = true;
			DisplayValueText();
			ApplyTemp();
		}

		private void menuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
		}

		/// <summary>
		/// Alt toggles AltMenu and focuses its first item. While reading with the text box focused,
		/// Up and Down move the reading position and pause timerPlay and sw until KeyUp. After that
		/// the switch handles global shortcuts: F1 opens the manual; Ctrl+B, F, P, T and H press
		/// Prev, Next, Play, Repeat and Shuffle; Ctrl+E swaps the speech engine; Ctrl+Shift+G and
		/// Ctrl+Shift+S change speed; Ctrl+S stops.
		/// </summary>
		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			// The comparison is exact, so the toggle fires only when Alt is the sole modifier, not
			// for Ctrl+Alt or Shift+Alt.
			if (e.Modifiers == Keys.Alt)
			{
				AltMenu.Visible = !AltMenu.Visible;
				if (AltMenu.Visible)
				{
					AltMenu.Items[0].Select();
					AltMenu.Focus();
				}
			}

			// 文章編集
			// 読み上げ中のテキストボックスは WM_SETFOCUS を受けないので、Focused ではなくフォーカスのあるウィンドウで見る
			if (playing.nPlayingFlag > 0 && richTextBoxMain.ContainsFocus)
			{
				// keyInput is true while KeyUp restarts reading, and Up and Down are ignored
				// during that time.
				if (keyInput == true) return;

				switch (e.KeyCode)
				{
					case Keys.Up:
						richTextBoxMain.Focus();
						// The view is refreshed only when the move succeeds, but the timer and
						// stopwatch stop either way. Holding the arrow key therefore keeps reading
						// paused until the key is released.
						if (vc.ReadPreviousPosition(false))
						{
							ViewControl();
						}
						// 再生中停止
						timerPlay.Stop();
						sw.Stop();
						break;
					case Keys.Down:
						richTextBoxMain.Focus();
						if (vc.ReadNextPosition(false))
						{
							ViewControl();
						}
						// 再生中停止
						timerPlay.Stop();
						sw.Stop();
						break;
				}
			}

			switch (e.KeyCode)
			{
				// The manual is beside the program, wherever the working directory has moved to.
				case Keys.F1:
					// ヘルプ表示
					try
					{
						// Any failure to start the document, such as a missing file or no program
						// to open it, is swallowed, so F1 then does nothing.
						Process.Start(Application.StartupPath + "\\JukeDoX2オンラインマニュアル.docx");
					}
					catch (Exception)
					{
					}
					return;
				case Keys.B:
					if (e.Control)
					{
						buttonPrev.PerformClick();
						// SuppressKeyPress keeps the character from reaching the focused control,
						// for example the text box.
						e.SuppressKeyPress = true;
						return;
					}
					break;
				case Keys.F:
					if (e.Control)
					{
						buttonNext.PerformClick();
						e.SuppressKeyPress = true;
						return;
					}
					break;
				case Keys.P:
					if (e.Control)
					{
						buttonPlay.PerformClick();
						return;
					}
					break;
				case Keys.T:
					if (e.Control)
					{
						buttonPlayListRepeat.PerformClick();
						return;
					}
					break;
				case Keys.H:
					if (e.Control)
					{
						buttonPlayListShuffle.PerformClick();
						return;
					}
					break;
				case Keys.E:
					if (e.Control)
					{
						// 読み上げエンジンの切り替え
						if (voice_setting.so_sapi)
						{
							radioButtonFS.Checked = true;
						}
						else
						{
							radioButtonSAPI.Checked = true;
						}
						return;
					}
					break;
				case Keys.G:
					// Ctrl+Shift is tested before Ctrl alone, because e.Control is also true when
					// Shift is held. Ctrl+Shift+S therefore slows the speech instead of stopping
					// it.
					if (e.Control && e.Shift)
					{
						// The bound check turns a press at Maximum into a no-op. Example: with
						// Maximum 5 and Value 4, one press gives 5 and the next does nothing.
						if (panelSpeed.Value < panelSpeed.Maximum)
						{
							panelSpeed.Value += 1;
							panelSpeed.SelectPicture(panelSpeed.Value);
							SpeedChange();
						}
						return;
					}
					break;
				case Keys.S:
					if (e.Control && e.Shift)
					{
						if (panelSpeed.Value > panelSpeed.Minimum)
						{
							panelSpeed.Value -= 1;
							panelSpeed.SelectPicture(panelSpeed.Value);
							SpeedChange();
						}
						return;
					}
					else if (e.Control)
					{
						buttonStop.PerformClick();
						return;
					}
					break;
			}
		}

		/// <summary>
		/// When Up or Down is released while reading with the text box focused, reading restarts at
		/// the current position. If playback is paused on a segment that is not blank, it first
		/// sets nPause and switches the controls to the playing state. Then it rereads the current
		/// position, refreshes the view and starts timerPlay and sw again, with keyInput held true
		/// throughout. Releasing Right returns at once.
		/// </summary>
		private void MainForm_KeyUp(object sender, KeyEventArgs e)
		{
			// 文章編集
			if (playing.nPlayingFlag > 0 && richTextBoxMain.ContainsFocus)
			{
				if (keyInput == true) return;

				switch (e.KeyCode)
				{
					case Keys.Right:
						return;
					case Keys.Up:
						// Only a segment with non-whitespace text triggers the pause-to-play
						// switch; readingPosition must index into split_str.
						if (playing.nPlayingFlag == (int)VoiceMode.NowPause && vc.split_str[vc.readingPosition].Trim().Length > 0)
						{
							// 再生中停止
							playing.nPause = true;
							ChangeControlsWhilePlaying(true);	// ONにする
						}

						keyInput = true;
						vc.ReadCurrentPosition();
						ViewControl();
						// 再生再開
						timerPlay.Start();
						sw.Start();
						keyInput = false;
						break;
					case Keys.Down:
						if (playing.nPlayingFlag == (int)VoiceMode.NowPause && vc.split_str[vc.readingPosition].Trim().Length > 0)
						{
							// 再生中停止
							playing.nPause = true;
							ChangeControlsWhilePlaying(true);	// ONにする
						}

						keyInput = true;
						vc.ReadCurrentPosition();
						ViewControl();
						// 再生再開
						timerPlay.Start();
						sw.Start();
						keyInput = false;
						break;
				}
			}
		}

		/// <summary>
		/// Turns shuffle off, then cycles repeat through OFF, ONE, ALL and back to OFF. Any value
		/// other than OFF or ONE goes back to OFF.
		/// </summary>
		private void buttonRepeat_Click(object sender, EventArgs e)
		{
			ShuffleSetting(ApplicationSetting.Shuffle.OFF);

			if (app_setting.app_repeat == ApplicationSetting.Repeat.OFF)
			{
				RepeatSetting(ApplicationSetting.Repeat.ONE);
			}
			else if (app_setting.app_repeat == ApplicationSetting.Repeat.ONE)
			{
				RepeatSetting(ApplicationSetting.Repeat.ALL);
			}
			else
			{
				RepeatSetting(ApplicationSetting.Repeat.OFF);
			}
		}

		/// <summary>
		/// Turns repeat off, then toggles shuffle. MakeShuffleTable runs only when shuffle is
		/// turned on, after the mode is stored.
		/// </summary>
		private void buttonShuffle_Click(object sender, EventArgs e)
		{
			RepeatSetting(ApplicationSetting.Repeat.OFF);

			if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
			{
				ShuffleSetting(ApplicationSetting.Shuffle.OFF);
			}
			else
			{
				ShuffleSetting(ApplicationSetting.Shuffle.ON);
				MakeShuffleTable();
			}
		}

		/// <summary>
		/// Stores the mode, saves the settings and then redraws the button image and menu checks,
		/// so every toggle is saved at once.
		/// </summary>
		private void ShuffleSetting(ApplicationSetting.Shuffle mode)
		{
			// 設定値反映
			app_setting.app_shuffle = mode;
			// 設定情報保存
			app_setting.SettingSave();

			// ボタンイメージ変更
			ImageChangeShuffle();

		}

		private void RepeatSetting(ApplicationSetting.Repeat mode)
		{
			// 設定値反映
			app_setting.app_repeat = mode;
			// 設定情報保存
			app_setting.SettingSave();

			// ボタンイメージ変更
			ImageChangeRepeat();
		}

		/// <summary>
		/// The playlist and paragraph repeat buttons always show the same image. Exactly one of the
		/// three menu items is checked, and any value other than ONE or ALL is shown as OFF.
		/// </summary>
		private void ImageChangeRepeat()
		{
			if (app_setting.app_repeat == ApplicationSetting.Repeat.ONE)
			{
				buttonPlayListRepeat.ImageNormal = Resources.repeat_cl_1;

				buttonParagraphRepeat.ImageNormal = Resources.repeat_cl_1;

				ToolStripMenuItem_RepeatOff.Checked = false;
				ToolStripMenuItem_RepeatOne.Checked = true;
				ToolStripMenuItem_RepeatAll.Checked = false;
			}
			else if (app_setting.app_repeat == ApplicationSetting.Repeat.ALL)
			{
				buttonPlayListRepeat.ImageNormal = Resources.repeat_cl;
				buttonParagraphRepeat.ImageNormal = Resources.repeat_cl;

				ToolStripMenuItem_RepeatOff.Checked = false;
				ToolStripMenuItem_RepeatOne.Checked = false;
				ToolStripMenuItem_RepeatAll.Checked = true;
			}
			else
			{
				buttonPlayListRepeat.ImageNormal = Resources.repeat2_nm;
				buttonParagraphRepeat.ImageNormal = Resources.repeat2_nm;

				ToolStripMenuItem_RepeatOff.Checked = true;
				ToolStripMenuItem_RepeatOne.Checked = false;
				ToolStripMenuItem_RepeatAll.Checked = false;
			}
		}

		/// <summary>
		/// Sets the shuffle button image and checks exactly one of the two shuffle menu items.
		/// </summary>
		private void ImageChangeShuffle()
		{
			if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
			{
				buttonPlayListShuffle.ImageNormal = Resources.shuffle_cl__2_;

				ToolStripMenuItem_ShuffleOff.Checked = false;
				ToolStripMenuItem_ShuffleOn.Checked = true;
			}
			else
			{
				buttonPlayListShuffle.ImageNormal = Resources.shuffle_nm;

				ToolStripMenuItem_ShuffleOff.Checked = true;
				ToolStripMenuItem_ShuffleOn.Checked = false;
			}
		}

		/// <summary>
		/// Loading the Bitmap comes before the checkbox and text box updates. If the file is not a
		/// readable image, the exception is swallowed before either is changed.
		/// </summary>
		private void buttonMainBackGround_Click(object sender, EventArgs e)
		{
			try
			{
				// フィルタ－設定
				openFileDialogAddFile.Filter = Defines.Filter.All;

				// ファイルダイアログ表示
				if (openFileDialogAddFile.ShowDialog() == DialogResult.OK)
				{
					BackgroundImage = new Bitmap(openFileDialogAddFile.FileName);

					checkBoxMainBackGround.Checked = true;
					textBoxMainBackGround.Text = openFileDialogAddFile.FileName;
				}
			}
			catch (Exception)
			{
			}
		}

		private void comboBoxHighlightColor_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void comboBoxTextBackGroundColor_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void comboBoxTextColor_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Removes the selected list entries after a Yes in the confirmation box. Several selected
		/// entries go through DeleteListFiles and a single entry through DeleteListFile.
		/// Information is cleared once the list is empty.
		/// </summary>
		private void buttonDeleteFile_Click(object sender, EventArgs e)
		{
			// ローカルファイルを削除
			if (listBoxFile.SelectedIndex < 0) return;

			// 削除確認
			if (MessageBox.Show(SystemMessage.INFO_FILE_IS_DELETE, "ファイル削除",
				MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			// 選択テキスト削除
			if (listBoxFile.SelectedItems.Count > 1)
			{
				DeleteListFiles(listBoxFile, listBoxFile.SelectedIndices, listBoxFile.SelectedIndex);
			}
			else
			{
				DeleteListFile(listBoxFile, listBoxFile.SelectedIndex);
			}

			// アイテム数ゼロ
			if (listBoxFile.Items.Count == 0)
			{
				ClearInformation();
			}
		}

		/// <summary>
		/// Entries are removed from the highest index down, so the positions of lower entries stay
		/// valid. Example: removing {1, 3} takes out 3 and then 1; taking out 1 first would shift
		/// the old item 3 to 2. bNotRead is raised for the whole removal and lowered at the end.
		/// The shuffle table is rebuilt when shuffle is on.
		/// </summary>
		public void DeleteListFiles(ListBox listBoxTemp, ListBox.SelectedIndexCollection indices, int selected)
		{
			bNotRead = true;

			// 選択テキスト削除
			listBoxTemp.BeginUpdate();
			for (int i = indices.Count - 1; i >= 0; i--)
			{
				listBoxTemp.Items.RemoveAt(indices[i]);
			}

			if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
			{
				// シャッフルテーブル修正
				MakeShuffleTable();
			}

			// selected is the old SelectedIndex. If that slot still exists, the item that moved
			// into it is selected; otherwise the new last item is. Example: with 5 items and {3,
			// 4} removed from selected 3, Count becomes 3, so item 2 is selected. An emptied list
			// gives -1, which leaves nothing selected.
			if (selected >= listBoxTemp.Items.Count)
			{
				// 最後のアイテム削除した場合は、
				// １つ戻って選択
				listBoxTemp.SelectedIndex = (listBoxTemp.Items.Count - 1);
			}
			else
			{
				listBoxTemp.SelectedIndex = selected;
			}
			listBoxTemp.EndUpdate();

			bNotRead = false;
		}

		/// <summary>
		/// The single-item version: it removes one entry without bNotRead or BeginUpdate and
		/// applies the same reselection. Example: deleting item 2 of 3 leaves 2 items, so item 1 is
		/// selected.
		/// </summary>
		public void DeleteListFile(ListBox listBoxTemp, int selected)
		{
			// 選択テキスト削除
			listBoxTemp.Items.RemoveAt(selected);

			if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
			{
				// シャッフルテーブル修正
				MakeShuffleTable();
			}

			if (selected >= listBoxTemp.Items.Count)
			{
				// 最後のアイテム削除した場合は、
				// １つ戻って選択
				listBoxTemp.SelectedIndex = (listBoxTemp.Items.Count - 1);
			}
			else
			{
				listBoxTemp.SelectedIndex = selected;
			}
		}

		private void trackBarZoomText_Scroll(object sender, EventArgs e)
		{
			ZoomChangeText(trackBarZoomText.Value);
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void buttonRecFile_Click_1(object sender, EventArgs e)
		{
		}

		private void label16_Click(object sender, EventArgs e)
		{
		}

		private void labelIntonation_Click(object sender, EventArgs e)
		{
		}

		private void buttonApply_Click_1(object sender, EventArgs e)
		{
		}

		private void tabPageSound_Click(object sender, EventArgs e)
		{
		}

		private void dataGridViewTest_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void textBoxLanguage_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Zooms in by one Step while below Maximum. ZoomChangeText stores the new value first, and
		/// the progress bar is then synced from app_setting.
		/// </summary>
		private void buttonZoomIn_Click(object sender, EventArgs e)
		{
			if (app_setting.app_textzoom < progressBarZoomText.Maximum)
			{
				ZoomChangeText(app_setting.app_textzoom + progressBarZoomText.Step);
				progressBarZoomText.Value = app_setting.app_textzoom;
			}
		}

		/// <summary>
		/// Zooms out by one Step while above Minimum, syncing the progress bar the same way.
		/// </summary>
		private void buttonZoomOut_Click(object sender, EventArgs e)
		{
			if (app_setting.app_textzoom > progressBarZoomText.Minimum)
			{
				ZoomChangeText(app_setting.app_textzoom - progressBarZoomText.Step);
				progressBarZoomText.Value = app_setting.app_textzoom;
			}
		}

		/// <summary>
		/// The font size is fBaseFontSize times the zoom factor; for example, a base of 10.5 at
		/// zoom 2 gives 21. The family and style come from SelectionFont. The new value is saved to
		/// the settings on every call.
		/// </summary>
		public void ZoomChangeText(int iTextZoom)
		{
			richTextBoxMain.Font = new Font(richTextBoxMain.SelectionFont.FontFamily,
				fBaseFontSize * (float)iTextZoom, richTextBoxMain.SelectionFont.Style);
			app_setting.app_textzoom = iTextZoom;
			// 設定情報保存
			app_setting.SettingSave();

			// ツールチップス妨げないため
			if (this.Visible)
			{
				toolTipSlider.SetToolTip(progressBarZoomText, string.Format("{0} 倍", iTextZoom));
			}
		}

		/// <summary>
		/// The zoom is a percentage of the current bitmap's size; for example, 800×600 at 150 gives
		/// 1200×900, and the int cast drops any fraction. With no bitmaps it returns before saving,
		/// so the setting is left unchanged.
		/// </summary>
		public void ZoomChangePicture(int iPictureZoom)
		{
			if (bitmapList == null || bitmapList.Count <= 0) return;

			pictureBoxImage[0].Height = (int)(bitmapList[nImageIndex].Height * (iPictureZoom / 100.0d));
			pictureBoxImage[0].Width = (int)(bitmapList[nImageIndex].Width * (iPictureZoom / 100.0d));

			app_setting.app_picturezoom = iPictureZoom;
			// 設定情報保存
			app_setting.SettingSave();

			// ツールチップス妨げないため
			if (this.Visible)
			{
				toolTipSlider.SetToolTip(progressBarZoomPicture, string.Format("{0:D} %", iPictureZoom));
			}
		}

		/// <summary>
		/// Delete runs the confirmed delete, Ctrl+A selects every item inside
		/// BeginUpdate/EndUpdate, and Return presses Play. Ctrl+A is marked handled and suppressed
		/// so the key goes no further.
		/// </summary>
		private void listBoxFile_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Delete:
					buttonDeleteFile_Click(sender, e);
					break;
				case Keys.A:
					if (e.Control)
					{
						listBoxFile.BeginUpdate();
						for (int i = 0; i < listBoxFile.Items.Count; i++)
						{
							listBoxFile.SetSelected(i, true);
						}
						listBoxFile.EndUpdate();
						e.Handled = true;
						e.SuppressKeyPress = true;
					}
					break;
                case Keys.Return:
                    {
                        // 再生開始
                        buttonPlay.PerformClick();
                        break;
                    }
			}
		}

		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{
		}

		private void richTextBoxMain_TextChanged(object sender, EventArgs e)
		{
		}

		private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
		{
		}

		private void listBoxFile_MouseDown(object sender, MouseEventArgs e)
		{
			// Right-clicking finds the item under the cursor. Over empty space, only Paste stays
			// enabled. If the clicked item is already part of the selection, a multi-selection is
			// kept, so the menu acts on all of it; otherwise the selection becomes just that item.
			if (e.Button == MouseButtons.Right)
			{
				// クリックされたアイテムをリストから選択
				Point p = Control.MousePosition;
				p = listBoxFile.PointToClient(p);
				int nIndex = listBoxFile.IndexFromPoint(p);

				if (nIndex < 0)
				{
					ToolStripMenuItemFile_Property.Enabled = false;
					ToolStripMenuItemFile_Delete.Enabled = false;
					ToolStripMenuItemFile_ModifyText.Enabled = false;
					ToolStripMenuItemFile_Paste.Enabled = true;
					ToolStripMenuItemFile_Up.Enabled = false;
					ToolStripMenuItemFile_Down.Enabled = false;
				}
				else
				{
					if (listBoxFile.SelectedIndex != nIndex)
					{
						bool bFlag = false;
						foreach (int selectindex in listBoxFile.SelectedIndices)
						{
							if (selectindex == nIndex)
							{
								bFlag = true;
								break;
							}
						}

						if (!bFlag)
						{
							listBoxFile.SelectedItems.Clear();
							listBoxFile.SelectedIndex = nIndex;
						}
					}

					ToolStripMenuItemFile_Property.Enabled = true;
					ToolStripMenuItemFile_Delete.Enabled = true;
					ToolStripMenuItemFile_ModifyText.Enabled = true;
					ToolStripMenuItemFile_Paste.Enabled = true;
					ToolStripMenuItemFile_Up.Enabled = true;
					ToolStripMenuItemFile_Down.Enabled = true;
				}
			}
		}

		private void tabPage1_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Resets the display and save controls to fixed defaults. The bitrate combo selects the
		/// entry equal to save_setting.fmt_bitrate, falling back to the first entry. Its items are
		/// cast to int, so each must hold a boxed int. Text zoom 1 and picture zoom 100 are then
		/// applied and saved straight away.
		/// </summary>
		private void buttonDefaultSave_Click(object sender, EventArgs e)
		{
			checkBoxDispTag.Checked = true;
			checkBoxHideImageErea.Checked = false;
			checkBoxMainBackGround.Checked = false;
			textBoxMainBackGround.Text = "";
			comboBoxBackGroundColor.SelectedValue = Color.Transparent;
			comboBoxHighlightColor.SelectedValue = Color.Yellow;
			comboBoxTextBackGroundColor.SelectedValue = Color.White;
			comboBoxTextColor.SelectedValue = Color.Black;
			trackBarTextZoom2.Value = 1;
			trackBarPictureZoom2.Value = 100;
			colorSliderVolume.Value = 50;
			textBoxBgm.Text = "";
			checkBoxParagraph.Checked = false;
			comboBoxFormat.SelectedIndex = 0;
			bool bFlagFormat = false;
			for (int i = 0; i < comboBoxBitRate.Items.Count; i++)
			{
				if (((int)comboBoxBitRate.Items[i]) == save_setting.fmt_bitrate)
				{
					comboBoxBitRate.SelectedIndex = i;
					bFlagFormat = true;
					break;
				}
			}
			if (!bFlagFormat && comboBoxBitRate.Items.Count > 0)
			{
				comboBoxBitRate.SelectedIndex = 0;
			}

			ZoomChangeText(trackBarTextZoom2.Value);
			ZoomChangePicture(trackBarPictureZoom2.Value);
			DisplayValueText();
			ApplyTemp();
		}
		
		private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (AboutBox1 dialog = new AboutBox1()) {
				dialog.ShowDialog();
			}
		}

	    /// <summary>
	    /// Determines whether [is numeric] [the specified target].
	    /// </summary>
	    /// <param name="stTarget">The st target.</param>
	    /// <returns>
	    /// 	<c>true</c> if [is numeric] [the specified target]; otherwise, <c>false</c>.
	    /// </returns>
	    public static bool IsNumeric(string stTarget)
		{
			// NumberStyles.Any with a null provider parses under the current culture, so
			// surrounding spaces, a sign, group separators, a decimal point, an exponent or a
			// currency symbol are all accepted.
			double val;
			return double.TryParse(stTarget, System.Globalization.NumberStyles.Any,
				null, out val);
		}

	    #region DevelopMenu

		/// <summary>
		/// Opens the home page in the default handler; any failure is swallowed.
		/// </summary>
		private void jukeDoXのホームページJToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(@"http://www.maker.example/jukedox/index.html");
			}
			catch (Exception)
			{
			}
		}

		private void 最新版の有無をチェックVToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Mode 1 is the menu-driven check, the only mode that shows messages; any other mode
			// reports nothing.
			LatestVersionCheck(1);
		}

		/// <summary>
		/// Any exception from the request leaves strTmp empty and is treated as a failed
		/// connection. A newer version opens LatestVersionForm with the URL from the reply.
		/// </summary>
		private void LatestVersionCheck(int mode)
		{
			// オープンファイル（接続できなければ空）
			string strTmp = "";
			try
			{
				strTmp = Func.HttpRequest("http://www.maker.example/cgi-bin/JukeDoXUtils/LatestVersionCheckerV2.cgi?keycode=YOUR_KEYCODE", 2);
			}
			catch (Exception)
			{
			}
			if (strTmp == "")
			{
				if (mode == 1)
				{
					SystemMessage.ShowErrorMsg(this, "最新版バージョンの情報を取得することができませんでした。\r\nネットワーク接続に問題が無いことを確認し、再度実行してください。");
				}
				return;
			}

			// The reply is a version number, a comma, then the download URL; a reply starting
			// "12," gives version 12. A non-numeric version or an empty URL (a reply without a
			// comma has none) ends with the same message as being up to date.
			string[] reply = strTmp.Split(new char[] { ',' }, 2);
			string strVerion = reply[0];
			string strURL = reply.Length > 1 ? reply[1] : "";
			if (!Func.IsNumeric(strVerion.Trim()) || strURL.Trim().Length == 0)
			{
				if (mode == 1)
				{
					SystemMessage.ShowInfoMsg(this, "現在お使いのバージョンが最新です。");
				}
				return;
			}
			else
			{
				// Only a version strictly greater than Defines.Application.Version opens the
				// dialog. Example: a reply of "13,…" against version 12 opens it, and "12,…"
				// reports up to date in mode 1.
				if (int.Parse(strVerion.Trim()) > Defines.Application.Version)
				{
					using (LatestVersionForm dialog = new LatestVersionForm())
					{
						dialog.url = strURL.Trim();
						dialog.ShowDialog();
					}
				}
				else if (mode == 1)
				{
					SystemMessage.ShowInfoMsg(this, "現在お使いのバージョンが最新です。");
				}
			}
		}

		private void ToolStripMenuItem_About_Click(object sender, EventArgs e)
		{
			// Shows the about box modally; the using block disposes it after it closes.
			using (AboutBox1 dialog = new AboutBox1())
			{
				if (bActivation)
				{
					string serial = Func.GetSerialNumber();
				}

				dialog.ShowDialog();
			}
		}

		private void ファイルを追加ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each Filter constant is joined with "|", so the dialog lists every supported type,
			// starting with AllSupport.
			openFileDialogAddFile.Filter = Defines.Filter.AllSupport + "|" +
											 Defines.Filter.EPUB + "|" +
											 Defines.Filter.DAISY + "|" +
											 Defines.Filter.Office2007 + "|" +
											 Defines.Filter.Office + "|" +
											 Defines.Filter.Text + "|" +
											 Defines.Filter.RichText + "|" +
											 Defines.Filter.PDF + "|" +
											 Defines.Filter.Web + "|" +
											 Defines.Filter.Outlook + "|" +
											 Defines.Filter.OpenOffice + "|" +
											 Defines.Filter.OpenDocument + "|" +
											 Defines.Filter.Ichitaro + "|" +
											 Defines.Filter.Matsu + "|" +
											 Defines.Filter.Lotus123 + "|" +
											 Defines.Filter.Writer + "|" +
											 Defines.Filter.MP3 + "|" +
                                             Defines.Filter.JDX;

			// ファイルダイアログ表示
			if (openFileDialogAddFile.ShowDialog() == DialogResult.OK)
			{
				// FileNames passes every chosen file to FileOpen in one call.
				FileOpen(openFileDialogAddFile.FileNames);
			}
		}

		private void フォルダを追加ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialogAddFolder.ShowDialog() == DialogResult.OK)
			{
				FileOpen(folderBrowserDialogAddFolder.SelectedPath);
			}
		}

		private void 新規テキスト作成ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CreateNewText();
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			TextPaste();
		}

		/// <summary>
		/// If the clipboard holds copied files, each is opened and the method returns. Otherwise
		/// the clipboard text is written to a timestamped temporary file. If SearchTemporaryText
		/// finds a matching entry already in the list, that entry is selected. If not, the file is
		/// opened, the last entry in the list is taken as the one just added, and its display name
		/// is set.
		/// </summary>
		public void TextPaste()
		{
			// ファイル複製の場合
			if (Clipboard.ContainsFileDropList())
			{
				StringCollection collection = Clipboard.GetFileDropList();
				if (collection != null)
				{
					foreach (string fileName in collection)
					{
						FileOpen(fileName);
					}

					return;
				}
			}

			string strClipboardText = Clipboard.GetText();
			// Empty or whitespace-only text gets a warning and nothing is written.
			if (strClipboardText.Trim().Length == 0)
			{
				MessageBox.Show("クリップボードにテキスト文書がありません。", "貼り付け失敗", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// The file name ends with the local time to the second in yyyyMMddHHmmss form.
			string strPath = Defines.Application.AppDataPath + "\\" + Defines.Application.TemporaryFile + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
			Func.WriteData(strPath, strClipboardText);

			ListBox listBoxTemp = listBoxFile;
			DictionaryEntry entry = new DictionaryEntry();
			entry.Key = strPath;
			entry.Value = Func.MakeTemporaryDispName();

			int pos = Func.SearchTemporaryText(entry, listBoxTemp);

			// リストにファイルありの場合
			if (pos >= 0)
			{
				listBoxTemp.SelectedItems.Clear();
				listBoxTemp.SelectedIndex = pos;
			}
			else
			{
				FileOpen(strPath);
				int nIndex = listBoxTemp.Items.Count - 1;
				DictionaryEntry entryTemp = (DictionaryEntry)listBoxTemp.Items[nIndex];
				// DictionaryEntry is a struct, so the changed copy must be written back into Items
				// for the new name to show.
				entryTemp.Value = entry.Value;
				listBoxTemp.Items[nIndex] = entryTemp;
				listBoxTemp.SelectedItems.Clear();
				listBoxTemp.SelectedIndex = nIndex;
			}
		}

		private void プレイリストを開くLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The returned name is stored as the current playlist name; an empty name means the
			// dialog was cancelled and the list is unchanged.
			string name = Func.OpenPlayList(listBoxFile, 1, "", -1);
			if (name != "") app_setting.app_playlist_name = name;
		}

		private void プレイリストを保存SToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// An empty list is refused with a message before the save dialog opens.
			if (listBoxFile.Items.Count == 0)
			{
				MessageBox.Show(this, SystemMessage.ERR_EMPTY_PLAYLIST);
				return;
			}

			// プレイリストファイルの保存
			Func.SavePlayList(listBoxFile, 1, "");
		}

		private void ToolStripMenuItem_UserDic_Click(object sender, EventArgs e)
		{
			// The same userDicForm instance is shown each time.
			userDicForm.Show();
		}

        #endregion
    }
}
