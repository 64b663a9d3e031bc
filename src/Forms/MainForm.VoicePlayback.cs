/*
 * Drives text-to-speech playback for the main form and copies stored settings back into its
 * controls. VoiceOutput sizes the progress bar, splits the text into chunks, picks the starting
 * chunk, applies engine settings, then starts `vc`, `timerPlay` and the stopwatch `sw`. Each timer
 * tick either advances the highlight, scroll, progress and time display through ViewControl, or,
 * once the engine's reported read size reaches the target, hands over to GotoNextPosition.
 * GotoNextPosition stops, loops or advances according to the play mode and the repeat, shuffle and
 * suspend settings. VoiceStop, VoicePause and VoiceResume toggle the engine, timer and stopwatch
 * together and keep the `playing` state and the play/pause buttons in step. UpdateSettings holds
 * `bIsInitialize` false while it fills the controls, then restores it and calls ApplyTemp.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using JukeDoX2.Settings;
using static JukeDoX2.Settings.Defines.Enums;
using JukeDoX2.Functions;
using JukeDoX2.DocumentReader;

namespace JukeDoX2.Forms
{
	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		// 音声出力
		#region VoiceOutput
		public void VoiceOutput(string str
								, int pos
								, int textPos
								, Defines.PlayMode playMode)
		{
			// FT_PauseSound(true) is sent before playback starts. Any exception is swallowed, so
			// speech still starts if that call fails.
			try {
				FocusTalkAPI.FT_PauseSound (true);
			} catch (Exception) {}
			
			playing.playMode = playMode;
			// Both branches size the progress bar and nProcessingTextSize in Shift_JIS bytes, not
			// characters: "あa" counts 3. Normal and FromHere keep textPos as the caret position
			// that VoiceStop restores. Other modes store textPos as the offset that ViewControl
			// adds to the engine's read position.
			switch (playMode) {
				case Defines.PlayMode.Normal:
				case Defines.PlayMode.FromHere:
					System.Text.Encoding encode = Encoding.GetEncoding ("Shift_JIS");
					progressBarTime.Maximum = encode.GetByteCount (str);
					playing.nProcessingTextSize = encode.GetByteCount (str);
					playing.nProcessingTextPosition = 0;
					playing.nSelectionStart	= textPos;
					break;
				default:
					System.Text.Encoding encode1 = Encoding.GetEncoding ("Shift_JIS");
					progressBarTime.Maximum = encode1.GetByteCount (str);
					playing.nProcessingTextSize = encode1.GetByteCount (str);
					playing.nProcessingTextPosition = textPos;
					playing.nSelectionStart	= 0;
					break;
			}
			
			playing.playText = str;
			playing.nProcessingPosition	= 0;
			// A ProgressBar throws when Value lies outside 0..Maximum, so pos must not exceed the
			// byte count just set. The callers shown here pass 0.
			progressBarTime.Value = pos;
			
			// -1 tells the first ViewControl call that there is no previously highlighted span to
			// clear.
			playing.nOldPosition = -1;
			
			// 音声合成開始
			int nPosition = 0;
			ArrayList pSplit = VoiceControl.SplitReadText (playing.playText);

			// All chunks are handed to `vc`, including those before the start point. Where reading
			// begins is passed separately through readingPosition.
			vc.split_str = new string[pSplit.Count];
			int pSize = 0;
			// The running total counts characters, not bytes. Once the total has passed textPos
			// nPosition is no longer changed. With chunk lengths 5, 4, 6 and textPos 7, the total
			// passes 7 at the second chunk, so reading starts at chunk index 1 (textPos 3: chunk 0).
			for (int i = 0; i < pSplit.Count; i++) {
				vc.split_str[i] = pSplit[i].ToString ();
				// For textPos 0, or for modes other than Normal and FromHere, nPosition stays 0
				// and reading starts at the first chunk.
				if (textPos > 0 && pSize <= textPos) {
					if ((playMode == Defines.PlayMode.Normal) ||
						(playMode == Defines.PlayMode.FromHere)) {
						pSize += pSplit[i].ToString ().Length;
						if (pSize > textPos) {
							nPosition = i;
						}
					}
				}
			}

			// Engine settings are applied before vc.Start, so the first chunk is already spoken
			// with the current values.
			InitializeVoiceSettings ();
			// 文書のロケールに合わせた読み上げ音声の設定
			string localeVoice = "";
			// A locale-specific voice is looked up only when auto-locale is on and a document is
			// loaded. Otherwise an empty name is passed to Start.
			if (voice_setting.so_spauto_locale && openxml != null)
			{
				localeVoice = GetLocaleVoiceName (openxml.dataInfo.fileProperty.sLocale);
			}
			
			richTextBoxMain.Reading = true;
			vc.readingPosition = nPosition; // 音読開始位置記録用

			vc.Start (0, localeVoice);

			// State and controls switch to "playing" only after Start has been called.
			playing.nPlayingFlag = (int)VoiceMode.NowPlaying;
			playing.nPause		 = false;
			
			ControlEnabledWhilePlaying ();
			TextViewControlWhilePlaying (true);
			
			ChangeControlsWhilePlaying (true);
			
			// The timer drives timerPlay_Tick. The stopwatch is reset on every call, so a
			// SelectionLoop restart shows the time from zero again.
			timerPlay.Start ();
			
			// 開始時刻をセットする
			sw.Reset ();
			sw.Start ();
		}
		#endregion

		/// <summary>
		/// Searches the voice priority list in its current row order. The first pass matches the
		/// full culture name in the first sub-item, for example "en-GB". If that fails, a second
		/// pass compares the first two characters with the two-letter language code in the second
		/// sub-item, so "en-GB" with only an "en-US" row still picks that voice via "en". Returns
		/// "" for null, empty or unmatched input. A non-empty language must have at least two
		/// characters for the second pass.
		/// </summary>
		public string GetLocaleVoiceName (string language)
		{
			if (language == null || language == "") {
				return "";
			}
			string voiceName = "";
			foreach (ListViewItem lvi in voicePriorityForm.listViewVoicePriority.Items) {
				if (language == lvi.SubItems[1].Text) {
					voiceName = lvi.Text;
					break;
				}
			}
			if (voiceName == "") {
				foreach (ListViewItem lvi in voicePriorityForm.listViewVoicePriority.Items) {
					if (language.Substring(0, 2) == lvi.SubItems[2].Text) {
						voiceName = lvi.Text;
						break;
					}
				}
			}
			return voiceName;
		}
		#region InitializeVoiceSettings
		/// <summary>
		/// Sets vc.playMode from the settings: 0 when SAPI is off, 1 when SAPI is on, and 2 when
		/// SAPI is on and the English voice is a Speech Platform voice.
		/// </summary>
		private void InitializeVoiceSettings()
		{
			// SAPI/FSに関わらずここでは日本語音声向けにセットする
			// エンジン同士はコードレベルで隠ぺいしているので、以下では意識する必要はない
			// 更に、MSSPも意識しない。
			if (voice_setting.so_sapi) {
				// 日本語音声はSAPI
				vc.playMode = 1;
				
				// 英語音声選択チェック
				if (MSSPControl.IsVoiceMSSP (voice_setting.so_englishvoice)) {
					// 英語音声がMSSP用なので、MSSPを使わせる
					vc.playMode = 2;
				}
			} else {
				vc.playMode = 0;
			}

			// The first group of parameters goes to the Japanese engine through Voice. The English
			// voice name and the rate, volume and intonation values are pushed to both the sapi
			// and mssp wrappers, whichever one ends up speaking.
			Voice.SetVoiceSettings (voice_setting.so_sex,
									voice_setting.so_voice,
									voice_setting.so_rate,
									voice_setting.so_speed,
									voice_setting.so_intonation,
									voice_setting.so_pitch,
									voice_setting.so_fast);
			// An empty English voice name leaves whatever voice the wrappers already have.
			if (voice_setting.so_englishvoice != "") {
				vc.sapi.SetVoiceName (voice_setting.so_englishvoice);
				vc.mssp.SetVoiceName (voice_setting.so_englishvoice);
			}
			vc.sapi.SetVoiceRate		 (voice_setting.so_sprate);
			vc.sapi.SetVoiceVolume		 (voice_setting.so_spvolume);
			vc.sapi.SetVoiceIntonation	 (voice_setting.so_spintonation);
			vc.mssp.SetVoiceRate(voice_setting.so_sprate);
			vc.mssp.SetVoiceVolume(voice_setting.so_spvolume);
			vc.mssp.SetVoiceIntonation(voice_setting.so_spintonation);
		}
		#endregion

		// 音声終了
		#region VoiceStop
		public void VoiceStop()
		{
			// A BGM-type file plays through the media player, so it is stopped there and its loop
			// mode is cleared. Any other file type is stopped through the speech engine.
			if (playing.fileType == FileType.BGM) {
				this.mediaPlayer.controls.stop();
				this.mediaPlayer.settings.setMode ("loop", false);
			} else {
				vc.Stop ();
			}
			playing.nPlayingFlag = (int)VoiceMode.NotPlaying;
			
			progressBarTime.Value = 0;
			TextViewControlWhilePlaying (false);
			
			ChangeControlsWhilePlaying (false);
			
			timerPlay.Stop ();
			
			if (sw != null) {
				sw.Stop ();
			}
			richTextBoxMain.Reading = false;
			// 読みあげ終了時、元の選択位置へRichTextBoxのカーソルを戻す。
			richTextBoxMain.SuspendPaint ();
			// Paints the whole text back in the normal background colour to erase any highlight
			// left by ViewControl. The caret then returns to nSelectionStart, which is textPos for
			// Normal and FromHere and 0 for the other modes. SuspendPaint and ResumePaint hide the
			// intermediate full selection.
			richTextBoxMain.SelectionStart  = 0;
			richTextBoxMain.SelectionLength = richTextBoxMain.Text.Length;
			richTextBoxMain.SelectionBackColor = app_setting.app_text_back_color;
			richTextBoxMain.Select (playing.nSelectionStart, 0);
			richTextBoxMain.ResumePaint ();
			ControlEnabledWhilePlaying ();

			// FocusTalk パーサー部分に対して音声停止通知を投げる
			buttonPlay.Pushed = false;
			// The matching FT_PauseSound(false) for the true sent in VoiceOutput. Failures are
			// ignored here too.
			try {
				FocusTalkAPI.FT_PauseSound (false);
			} catch (Exception) {}

		}
		#endregion
		
		// 音声一時停止
		#region VoicePause
		public void VoicePause()
		{
			// FocusTalk パーサー部分に対して音声停止通知を投げる
			try {
				FocusTalkAPI.FT_PauseSound (false);
			} catch (Exception) {}
			
			// The timer and stopwatch stop together with the engine, so the highlight freezes and
			// the elapsed time leaves out the paused span.
			vc.Pause ();
			timerPlay.Stop ();
			
			sw.Stop ();
			
			playing.nPlayingFlag = (int)VoiceMode.NowPause;
			playing.nPause		 = false;
			
			ChangeControlsWhilePlaying (false);
		}
		#endregion
		
		// 音声再開
		#region VoiceResume
		public void VoiceResume()
		{
			// FocusTalk パーサー部分に対して音声開始通知を投げる
			try {
				FocusTalkAPI.FT_PauseSound (true);
			} catch (Exception) {}
			
			// The stopwatch is started again without a reset, so the displayed time continues from
			// where the pause left it.
			vc.Resume ();
			timerPlay.Start ();
			
			sw.Start ();
			
			playing.nPlayingFlag = (int)VoiceMode.NowPlaying;
			
			ChangeControlsWhilePlaying (true);
		}
		#endregion
		
		// カーソル形状を変更する
		#region CursorChange
		/// <summary>
		/// アプリケーションのカーソルを変更します.
		/// </summary>
		public void CursorChange(int type)
		{
			// Values other than Default and Scan leave the cursor as it is, but they are still
			// stored in cursorType, which WndProc checks.
			if (type == (int)CursorMode.Default) {
				Cursor = Cursors.Default;
			} else if (type == (int)CursorMode.Scan) {
				this.Cursor = Cursors.AppStarting;
			}
			cursorType = type;
		}
		#endregion
		
		#region GetReadTextSize
		/// <summary>
		/// The A size is compared with Shift_JIS byte totals, in the tick and for the progress bar.
		/// The W size is added to character positions in the rich text box.
		/// </summary>
		private int GetReadTextSizeA()
		{
			return vc.GetReadTextSizeA ();
		}
		private int GetReadTextSizeW()
		{
			return vc.GetReadTextSizeW ();
		}
		#endregion
		
		#region GetProcessingText
		private string GetProcessingText()
		{
			return vc.GetProcessingText ();
		}
		#endregion
		
		#region GotoNextPosition
		/// <summary>
		/// 指定位置までの読上げが完了
		/// </summary>
		private void GotoNextPosition()
		{
			// Runs when the engine has read the whole target text. FromHere always stops, through
			// the Stop button so that background music stops too.
			if (playing.playMode	 == Defines.PlayMode.FromHere) {
				buttonStop.PerformClick ();
				
				if (iEditMode == 1) {
					ReadingFunctionEnabled (false);
				}
			} else if ((playing.playMode == Defines.PlayMode.Selection) ||
					  (playing.playMode == Defines.PlayMode.SelectionLoop)) {
				
				// VoiceStop alone does not touch bgmAudio. A SelectionLoop restart therefore keeps
				// the background music running, with the same text and the same offset.
				VoiceStop ();
				
				if (playing.playMode == Defines.PlayMode.SelectionLoop) {
					VoiceOutput (playing.playText, 0, playing.nProcessingTextPosition, Defines.PlayMode.SelectionLoop);
				} else {
					buttonStop.PerformClick ();
				}
			} else if (playing.playMode		== Defines.PlayMode.ListView) {
				// Requires a selected row. If a row follows, that row is selected and its second
				// column is read next. The last row stops.
				if (listViewEditDocx.SelectedItems[0].Index < listViewEditDocx.Items.Count - 1) {
					listViewEditDocx.Items[listViewEditDocx.SelectedItems[0].Index + 1].Selected = true;
					String strText = listViewEditDocx.SelectedItems[0].SubItems[1].Text;
					
					// 音声合成開始
					VoiceOutput (strText, 0, 0, Defines.PlayMode.ListView);
				} else {
					buttonStop.PerformClick ();
				}
			} else {
				// 再生ファイル毎が指示回数再生したかの判定
				if (app_setting.app_repeat == ApplicationSetting.Repeat.ONE) {
					// With repeat-one, a BGM file just returns and plays on. Any other file is
					// stopped and restarted by pressing Play, so the same file plays again.
					if (playing.fileType == FileType.BGM) {
						return;
					}
					// ファイル毎に再生回数をクリア
					VoiceStop ();
					buttonPlay.PerformClick ();
					return;
				} else if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON) {
					if (app_setting.app_suspend_next_file == false) {
						buttonNext.PerformClick ();
						return;
					} else {
						buttonStop.PerformClick ();
					}
				} else {
					// Positions come from the depth-first node list, so "next" means the next node
					// in display order, whether it is a child or a sibling. Advancing here only
					// changes the selected node.
					TreeView tv = treeViewParagraph;
					List<TreeNode> pTreeNodeList = GetTreeNodeList(tv);
					int i = pTreeNodeList.IndexOf(tv.SelectedNode);
					// 次の節があるかどうか
					if (i >= 0 && i < pTreeNodeList.Count - 1) {
						if (app_setting.app_suspend_next_file == false) {
							tv.SelectedNode = pTreeNodeList[i + 1];
							return;
						} else {
							buttonStop.PerformClick ();
						}
					} else if (i >= 0) {
						// フォルダ毎の再生位置をクリアしてリスト先頭から再生するかどうか
						if (app_setting.app_repeat == ApplicationSetting.Repeat.ALL) {
							VoiceStop ();
							if (app_setting.app_suspend_next_file == false) {
								// With repeat-all at the last node, the first node is selected and
								// Play is pressed.
								tv.SelectedNode = pTreeNodeList[0];
								buttonPlay.PerformClick ();
								return;
							} else {
								buttonStop.PerformClick ();
							}
						} else {
							buttonStop.PerformClick ();
						}
					} else {
						ListBox lb = listBoxFile;
						if (lb.SelectedIndex < lb.Items.Count - 1) {
							if (app_setting.app_suspend_next_file == false) {
								buttonNext.PerformClick ();
								return;
							} else {
								buttonStop.PerformClick ();
							}
						} else {
							// 最終ファイルも聞いた時の挙動を決める
							if (app_setting.app_repeat == ApplicationSetting.Repeat.ALL) {
								if (app_setting.app_suspend_next_file == false) {
									// 次のファイルボタンと同じくタイマーを止める（読み込みまでの間に先へ進まないように）
									timerPlay.Stop ();
									lb.SelectedItems.Clear ();
									lb.SelectedIndex = 0;
								} else {
									buttonStop.PerformClick ();
								}
							} else {
								buttonStop.PerformClick ();
							}
						}
					}
				}
			}
		}
		#endregion
		
		#region timerPlay_Tick
		/// <summary>
		/// Polls the engine. For example, with a 10-byte target, a reported size of 10 sets the
		/// progress bar to full and chooses what plays next. Anything less updates the display
		/// instead.
		/// </summary>
		private void timerPlay_Tick(object sender, System.EventArgs e)
		{
			// 指定文字列の音声合成が完了した場合は処理を抜ける
			if (GetReadTextSizeA () >= playing.nProcessingTextSize)	{
				progressBarTime.Value = progressBarTime.Maximum;
				
				GotoNextPosition();
			} else {
				ViewControl();
			}
		}
		#endregion

		#region ViewControl
		public void ViewControl()
		{
			// The engine's character count is added to the offset saved by VoiceOutput. Reading a
			// selection that starts at character 120, with 15 characters read, highlights from
			// 135.
			int newPosition = playing.nProcessingTextPosition + GetReadTextSizeW ();
			string strNew = GetProcessingText ();
			// RichTextBox text uses a single \n per line break, so CRLF is collapsed to keep the
			// highlight length in step with the box.
			strNew = strNew.Replace ("\r\n", "\n");
			//
			// テキストの表示位置をコントロールする
			//
			if (newPosition != playing.nOldPosition) {
				// The previous span is repainted in the normal colour using its saved length,
				// before the new span is coloured.
				if (playing.nOldPosition >= 0) {
					richTextBoxMain.SelectionStart = playing.nOldPosition;
					richTextBoxMain.SelectionLength	= playing.strOldProcessingText.Length;
					richTextBoxMain.SelectionBackColor = app_setting.app_text_back_color;
				}

				richTextBoxMain.SelectionStart =  newPosition;
				richTextBoxMain.SelectionLength =  strNew.Length;
				richTextBoxMain.SelectionBackColor = app_setting.app_text_highlight_color;
				// The selection collapses to a caret at the new position. The highlight stays only
				// as a background colour, and ScrollToCaret below uses this caret.
				richTextBoxMain.SelectionLength = 0;

			}

			// No scrolling happens once the vertical scroll bar is at its end.
			if (!Win32API.User32.IsScrollBarEnd (richTextBoxMain.Handle, Win32API.User32.ScrollBarKind.Vertical)) {
				Point pt = richTextBoxMain.GetPositionFromCharIndex (
										newPosition);
				// 現在位置が画面下側にあったら、スクロールさせる
				if (pt.Y > (richTextBoxMain.Height / 2 - 10 * (int)richTextBoxMain.ZoomFactor)) {
					int yPos;
					Point pos = richTextBoxMain.ScrollPos;
					yPos = pos.Y;
					yPos += pt.Y - richTextBoxMain.Height / 2
							+ 10 * (int)richTextBoxMain.ZoomFactor;
					pos.Y = yPos;
					richTextBoxMain.ScrollPos = pos;
				} else if (pt.Y < 0) {
					richTextBoxMain.ScrollToCaret ();
				}

			}

			// 音声合成位置を記録しておく
			playing.nOldPosition			 = newPosition;
			playing.strOldProcessingText	 = strNew;

			// 指定文字列の現在の音声合成位置をセットする
			if (playing.nProcessingPosition + GetReadTextSizeA ()
				> progressBarTime.Maximum) {
				progressBarTime.Value = progressBarTime.Maximum;
			} else {
				progressBarTime.Value = playing.nProcessingPosition + GetReadTextSizeA ();
			}
			
			String strTime = "";
			int nMinute;
			int nSeconds;
			// Formats the time as mm:ss with no cap on minutes: 125 s shows "02:05" and 6000 s
			// shows "100:00".
			nMinute = (int)sw.Elapsed.TotalSeconds / 60;
			nSeconds = (int)sw.Elapsed.TotalSeconds % 60;
			if (nMinute < 10) {
				strTime += "0";
			}
			strTime += nMinute.ToString () + ":";
			if (nSeconds < 10) {
				strTime += "0";
			}
			strTime += nSeconds.ToString ();
			labelTime.Text = strTime;
		}
		#endregion
		
		#region ControlEnabledWhilePlaying
		/// <summary>
		/// 読即音声再生中に操作できないコントロール
		/// </summary>
		private void ControlEnabledWhilePlaying()
		{
		}
		#endregion
		
		// 音声読み込みの最中に操作できないコントロールを制御する
		#region TextViewControl
		private void TextViewControlWhilePlaying(bool flag)
		{
			// While playing, ViewControl moves the box's selection on every tick. Focus is
			// therefore moved to the title box, and the rich text box cannot take focus until
			// playback stops.
			if (flag) {
				if (richTextBoxMain.Focused) {
					this.textBoxTitle.Focus ();
				}
				richTextBoxMain.EnableFocus = false;
			} else {
				// 編集可能
				richTextBoxMain.EnableFocus = true;
			}
		}
		#endregion
		
		#region ChangeControlsWhilePlaying
		/// <summary>
		/// 読み込みの最中に操作できないコントロールを制御する
		/// </summary>
		public void ChangeControlsWhilePlaying(bool flag)
		{
			// true shows pause images, names and tooltips on buttonPlay and button1, and the pause
			// text on the menu item. false switches all of them back to play. Start and resume
			// pass true; stop, pause, and a speech-done message while paused pass false.
			if (flag) {
				buttonPlay.ImageNormal			 = Properties.Resources.pause_nm;
				buttonPlay.ImageMouseEnter		 = Properties.Resources.pause_mo;
				buttonPlay.AccessibleName		 = "一時停止";
				toolTip1.SetToolTip (buttonPlay, "一時停止");
				再生PToolStripMenuItem1.Text = "一時停止(&P)";

				button1.ImageNormal = Properties.Resources.pause_nm;
				button1.ImageMouseEnter = Properties.Resources.pause_mo;
				button1.AccessibleName = "一時停止";
				toolTip1.SetToolTip (button1, "一時停止");
			} else {
				buttonPlay.ImageNormal			 = JukeDoX2.Properties.Resources.play_nm;
				buttonPlay.ImageMouseEnter		 = JukeDoX2.Properties.Resources.play_mo;
				buttonPlay.AccessibleName		 = "再生";
				toolTip1.SetToolTip (buttonPlay, "再生");
				再生PToolStripMenuItem1.Text = "再生(&P)";

				button1.ImageNormal = Properties.Resources.play_nm;
				button1.ImageMouseEnter = Properties.Resources.play_mo;
				button1.AccessibleName = "再生";
				toolTip1.SetToolTip (button1, "再生");
			}
		}
		#endregion

		// TreeViewを読むノードリストを返す
		#region TreeView関係
		private void GetTreeNodeList(TreeNode treeNode, List<TreeNode> NodeList)
		{
			// Builds the list in pre-order, each parent before its children. A root A with
			// children B (child C) and D gives A, B, C, D.
			foreach (TreeNode node in treeNode.Nodes)
			{
				NodeList.Add(node);
				this.GetTreeNodeList(node, NodeList);
			}
		}

		/// <summary>
		/// The order of this list defines "next" and "first" for GotoNextPosition.
		/// </summary>
		private List<TreeNode> GetTreeNodeList(TreeView treeView)
		{
			List<TreeNode> NodeList = new List<TreeNode>();
			TreeNodeCollection baseNodes = treeView.Nodes;
			foreach (TreeNode node in baseNodes)
			{
				NodeList.Add(node);
				this.GetTreeNodeList(node, NodeList);
			}
			return NodeList;
		}
		private int GetTreeNodeCheckCount(TreeView treeView)
		{
			int chkcount = 0;
			// Checked nodes are counted at every depth, not only among the roots.
			List<TreeNode> nl = GetTreeNodeList(treeView);
			foreach (TreeNode n in nl)
			{
				if (n.Checked)
				{
					chkcount++;
				}
			}
			return chkcount;
		}
		/// <summary>
		/// TreeViewのチェック状態のノードのIndexのリストを返す
		/// </summary>
		/// <param name="treeView"></param>
		/// <returns></returns>
		private List<int> GetTreeNodeCheckList(TreeView treeView)
		{
			List<int> checkList = new List<int>();
			List<TreeNode> nl = GetTreeNodeList(treeView);
			int i = 0;
			foreach (TreeNode n in nl)
			{
				if (n.Checked)
				{
					// Each checked node's Tag is unboxed to int, so every checked node must carry
					// an int Tag, or the cast throws.
					checkList.Add((int)n.Tag);
				}
				i++;
			}
			return checkList;
		}
		#endregion

		// 音声停止ボタン
		#region buttonStop_Click
		public void buttonStop_Click(object sender, System.EventArgs e)
		{
			// 背景音楽も停止する
			if (bgmAudio != null) {
				// Background music is stopped here, not in VoiceStop. Paths that go through the
				// Stop button silence it; direct VoiceStop calls do not.
				bgmAudio.Stop ();
			}
			playing.nBGMPlayingFlag = (int)VoiceMode.NotPlaying;

			VoiceStop();
		}
		#endregion
		
		#region WndProc
		protected override void WndProc(ref Message m)
		{
			//
			// カーソルを変更する処理
			//
			switch (m.Msg) {
			// 読み始めた・・・
			case Defines.Message.WM_SPEECH_START:
				// The busy cursor set for scanning is switched back once speech actually begins.
				if (cursorType == (int)CursorMode.Scan) {
					CursorChange((int)CursorMode.Default);
				}
				break;
				
			// 読み終わった
			case Defines.Message.WM_SPEECH_DONE:
				// A speech-done message while paused returns the buttons to the play look.
				if (playing.nPlayingFlag == (int)VoiceMode.NowPause) {
					playing.nPause = false;
					ChangeControlsWhilePlaying(false);
				}
				// The engine is told that speaking has completed only when WParam is 0. Other
				// values change nothing beyond the paused-state handling above.
				if (m.WParam.ToInt32 () == 0) {
					vc.SpeakCompleted ();
				}
				break;
				
			// 録音終了
			case Defines.Message.WM_WAVEFILE_DONE:
				bRecFlag = false;
				break;
			// IEからの読み上げ要求
			case Defines.Message.WM_PLAY_FROM_IE:
				// The shared hand-over file is copied to a fresh temporary name, so each request
				// works on its own copy. File.Copy throws if that name already exists.
				String strPlayTempFileIE = Functions.Func.MakeTemporaryFileNameIE ();
				System.IO.File.Copy (Defines.Application.AppDataPath + "\\" + Defines.Application.TextFromIETempFile, strPlayTempFileIE);
				RunFromIE ("/ieplay", strPlayTempFileIE);
				
				break;
			// IEからの録音要求
			case Defines.Message.WM_REC_FROM_IE:
				String strRecTempFileIE = Functions.Func.MakeTemporaryFileNameIE ();
				System.IO.File.Copy (Defines.Application.AppDataPath + "\\" + Defines.Application.TextFromIETempFile, strRecTempFileIE);
				RunFromIE ("/ierec", strRecTempFileIE);
				break;
			// Word文書を追加
			case Defines.Message.WM_EDIT_FROM_IE:
				// 二つ目の起動が書いたテキスト（最も新しいIE一時ファイル）をプレイリストに追加
				RunFromIE ("/ieedit", Functions.Func.GetTemporaryFileNameIE ().OrderBy (File.GetLastWriteTime).Last ());
				break;
			}
			// Every message, handled here or not, is still passed on to the base form.
			base.WndProc(ref m);
		}
		#endregion
		
		#region UpdateSettings
		private void UpdateSettings()
		{
			// 値を入れ終わるまで、コントロールの変更イベントから ApplyTemp が途中の値を取り込まないようにする
			bool initialized = bIsInitialize;
			bIsInitialize = false;
			if (voice_setting.so_sapi) {
				this.radioButtonSAPI.Checked = true;
			} else {
				this.radioButtonFS.Checked = true;
			}
			//読み上げ設定のデフォルト値を設定
			if(trackBarSpeed.Maximum < voice_setting.so_basespeed)
				trackBarSpeed.Value  = SettingDefaultSpeed;
			else if(trackBarSpeed.Minimum > voice_setting.so_basespeed)
				trackBarSpeed.Value  = SettingDefaultSpeed;
			else
				trackBarSpeed.Value = voice_setting.so_basespeed;

			if(trackBarPitch.Maximum < (int)voice_setting.so_pitch)
				trackBarPitch.Value  = SettingDefaultPitch;
			else if(trackBarPitch.Minimum > (int)voice_setting.so_pitch)
				trackBarPitch.Value  = SettingDefaultPitch;
			else
				trackBarPitch.Value = (int)voice_setting.so_pitch;
			
			if(trackBarIntonation.Maximum < (int)voice_setting.so_intonation)
				trackBarIntonation.Value = SettingDefaultIntonation;
			else if(trackBarIntonation.Minimum > (int)voice_setting.so_intonation)
				trackBarIntonation.Value = SettingDefaultIntonation;
			else
				trackBarIntonation.Value = (int)voice_setting.so_intonation;
			
			if(trackBarVolume.Maximum < (int)voice_setting.so_volume)
				trackBarVolume.Value = SettingDefaultVolume;
			else if(trackBarVolume.Minimum > (int)voice_setting.so_volume)
				trackBarVolume.Value = SettingDefaultVolume;
			else
				trackBarVolume.Value = (int)voice_setting.so_volume;
			
			// so_voice is 1-based: 3 selects index 2. A value above the item count selects the
			// first item.
			if(comboBoxVoice.Items.Count < (int)voice_setting.so_voice)
				comboBoxVoice.SelectedIndex = 0;
			else
				comboBoxVoice.SelectedIndex = (int)voice_setting.so_voice -1;

			if(comboBoxRate.Items.Count < (int)voice_setting.so_rate)
				comboBoxRate.SelectedIndex = 0;//中庸
			else
				comboBoxRate.SelectedIndex = 2-(int)voice_setting.so_rate;//0~2<->2~0
			
			if(voice_setting.rd_symbol == 1)
				checkBoxSignMode.Checked = true;
			else
				checkBoxSignMode.Checked = false;

			this.comboBoxVoice.BeginUpdate ();
			// voiceEntries collects SAPI voices first and then Speech Platform voices. A name
			// already present is skipped, so each name appears once. Every added voice also gets a
			// priority row holding the culture name and the two-letter code that
			// GetLocaleVoiceName searches.
			List<System.Collections.DictionaryEntry> voiceEntries = new List<System.Collections.DictionaryEntry> ();

			//SAPIのインストールをしているかどうか チェック
			this.comboBoxSAPIVoice.BeginUpdate();
			int index = 0;
			voicePriorityForm.listViewVoicePriority.Items.Clear ();
			//===================================================
			// SAPI4 および FS は読めない文書はほぼ無いはず。
			// しかしながら、MSSPに関しては対応していない言語はあるはずで、
			// 読み上げエンジンの切り替えを組み込まなければいけない。
			ArrayList sapiVoices = SAPIControl.GetVoices ();
			if (sapiVoices != null) {
				SAPIVoiceCount = sapiVoices.Count;
				if (SAPIVoiceCount > 0) {
					// リストに読み込み
					foreach(System.Speech.Synthesis.InstalledVoice v in sapiVoices) {
				    	System.Collections.DictionaryEntry lang = new System.Collections.DictionaryEntry ();
				    	lang.Key = v.VoiceInfo.Name;
				    	lang.Value = v.VoiceInfo.Name;
				    	bool exist = false;
				    	foreach (System.Collections.DictionaryEntry ll in voiceEntries) {
						    if (object.Equals (ll.Value, lang.Value)) {
						    	exist = true;
						    	break;
						    }
				    	}
				    	if (!exist) {
				    		voiceEntries.Add (lang);
				    		this.SAPIEnglishVoiceCount += 1;
				        	// 音声優先順位設定
				        	ListViewItem li = new ListViewItem ();
				        	li.Text = lang.Value as string;
				        	li.SubItems.Add (v.VoiceInfo.Culture.Name);
				        	li.SubItems.Add (v.VoiceInfo.Culture.TwoLetterISOLanguageName);
				        	voicePriorityForm.listViewVoicePriority.Items.Add (li);
				        }
					}

					// index becomes the position of the stored English voice. If it is not found,
					// it stays 0 or keeps the value from the earlier pass.
					int i = 0;
					foreach (System.Collections.DictionaryEntry ll in voiceEntries) {
						if (ll.Value as string == voice_setting.so_englishvoice) {
							index = i;
							break;
						}
						++i;
					}
					if (this.comboBoxSAPIVoice.Items.Count > 0 && this.comboBoxSAPIVoice.SelectedIndex < 0) {
						this.comboBoxSAPIVoice.SelectedIndex = 0;
					}
				}
			}
			//===================================================

			//===================================================
			// Speech Platformから。
			// 上記のListにMSSP対応音声を格納する。
			ArrayList msspVoices = MSSPControl.GetVoices ();
			if (msspVoices != null) {
				SAPIVoiceCount = msspVoices.Count;
				if (SAPIVoiceCount > 0) {
					// リストに読み込み
					foreach(Microsoft.Speech.Synthesis.InstalledVoice v in msspVoices) {
				    	System.Collections.DictionaryEntry lang = new System.Collections.DictionaryEntry ();
				    	lang.Key = v.VoiceInfo.Culture.DisplayName;
				    	lang.Value = v.VoiceInfo.Name;
				    	bool exist = false;
				    	foreach (System.Collections.DictionaryEntry ll in voiceEntries) {
						    if (object.Equals (ll.Value, lang.Value)) {
						    	exist = true;
						    	break;
						    }
				    	}
				    	// From the Speech Platform list, only voices that IsVoiceMSSP accepts are
				    	// added.
				    	if (!exist && MSSPControl.IsVoiceMSSP(lang.Value as string)) {
				    		// MSSP対応音声のみを追加する
				    		voiceEntries.Add (lang);
				    		this.SAPIEnglishVoiceCount += 1;
				        	// 音声優先順位設定
				        	ListViewItem li = new ListViewItem ();
				        	li.Text = lang.Value as string;
				        	li.SubItems.Add (v.VoiceInfo.Culture.Name);
				        	li.SubItems.Add (v.VoiceInfo.Culture.TwoLetterISOLanguageName);
				        	voicePriorityForm.listViewVoicePriority.Items.Add (li);
				        }
					}

					int i = 0;
					foreach (System.Collections.DictionaryEntry ll in voiceEntries) {
						if (ll.Value as string == voice_setting.so_englishvoice) {
							index = i;
							break;
						}
						++i;
					}
					if (this.comboBoxSAPIVoice.Items.Count > 0 && this.comboBoxSAPIVoice.SelectedIndex < 0) {
						this.comboBoxSAPIVoice.SelectedIndex = 0;
					}
				}
			}
			// The index is set only when the list is non-empty, because a combo box with no items
			// rejects a non-negative index.
			comboBoxSAPIVoice.DataSource = voiceEntries;
			if (voiceEntries.Count > 0)
				comboBoxSAPIVoice.SelectedIndex = index;
			comboBoxSAPIVoice.EndUpdate();

			this.comboBoxVoice.EndUpdate ();

			//SAPIがインストールされていなかったらSAPI用コントロールを無効化
			if (SAPIEnglishVoiceCount == 0) {
				radioButtonSAPI.Enabled = false;
				checkBoxBilingual.Enabled = false;
			}
			//音声優先順位設定
			voicePriorityForm.ChangeVoiceListOrder ();
			//SAPI音声設定
			trackBarSAPISpeed.Value	 = voice_setting.so_sprate;
			trackBarSAPIVolume.Value  = voice_setting.so_spvolume;
			trackBarSAPIPitch.Value = voice_setting.so_spintonation;
			//バイリンガル設定
			checkBoxAutoLocale.Checked = voice_setting.so_spauto_locale;
			if(voice_setting.so_bilingual) //ON
				checkBoxBilingual.Checked = true;
			else
				checkBoxBilingual.Checked = false;
			checkBoxSAPIAutoChange.Checked = voice_setting.so_sapi_autochange;

			checkBoxDispTag.Checked = app_setting.app_text_disp_tag;
			checkBoxHideImageErea.Checked = app_setting.app_picture_erea_hide;

			checkBoxMainBackGround.Checked = app_setting.app_main_back_original;
			this.textBoxMainBackGround.Text = app_setting.app_main_back_filepath;
			this.comboBoxBackGroundColor.SelectedValue = app_setting.app_background_color;
			// A stored colour that matches no item leaves SelectedValue null, so the first item is
			// chosen instead.
			if (this.comboBoxBackGroundColor.SelectedValue == null) {
				this.comboBoxBackGroundColor.SelectedIndex = 0;
			}
			this.comboBoxHighlightColor.SelectedValue = app_setting.app_text_highlight_color;
			this.comboBoxTextBackGroundColor.SelectedValue = app_setting.app_text_back_color;
			this.comboBoxTextColor.SelectedValue = app_setting.app_text_color;

			this.splitContainerRight.Panel2Collapsed = app_setting.app_picture_erea_hide;

			// 背景画像
			if (checkBoxMainBackGround.Checked && File.Exists (textBoxMainBackGround.Text)) {
				this.BackgroundImage = new Bitmap (textBoxMainBackGround.Text);
			}
			richTextBoxMain.SelectionColor = app_setting.app_text_highlight_color;
			richTextBoxMain.BackColor = app_setting.app_text_back_color;
			richTextBoxMain.ForeColor = app_setting.app_text_color;
			// Transparent selects the built-in panel images on a light grey form. Any other colour
			// removes those images and uses that colour directly.
			if (app_setting.app_background_color != Color.Transparent) {
				splitContainerTop.Panel1.BackgroundImage = null;
				splitContainerTop.Panel2.BackgroundImage = null;
				this.BackColor = app_setting.app_background_color;
			} else {
				splitContainerTop.Panel1.BackgroundImage = Properties.Resources.mainL_base;
				splitContainerTop.Panel2.BackgroundImage = Properties.Resources.mainR_base_mini;
				this.BackColor = Color.LightGray;
			}

			// 保存設定
			SetBitRate (save_setting.fmt_type);
			checkBoxParagraph.Checked = save_setting.sv_paragraph;
			// A stored format index past the end of the list falls back to the first format.
			if (comboBoxFormat.Items.Count <= save_setting.fmt_type)
				comboBoxFormat.SelectedIndex = 0;
			else
				comboBoxFormat.SelectedIndex = save_setting.fmt_type;

			bool bitRateFound = false;
			for (int bitRateIndex = 0; bitRateIndex < comboBoxBitRate.Items.Count; bitRateIndex++) {
				// Each bit-rate item is unboxed to int and compared with the stored rate. With no
				// match the first item is used, and an empty list disables the box.
				if ((int)comboBoxBitRate.Items[bitRateIndex] == save_setting.fmt_bitrate) {
					comboBoxBitRate.SelectedIndex = bitRateIndex;
					bitRateFound = true;
					break;
				}
			}
			if (!bitRateFound && comboBoxBitRate.Items.Count > 0) {
				comboBoxBitRate.SelectedIndex = 0;
			}
			if (comboBoxBitRate.Items.Count > 0)
				comboBoxBitRate.Enabled = true;
			else
				comboBoxBitRate.Enabled = false;

			// 背景音楽
			textBoxBgm.Text = app_setting.app_bgm_filename;
			colorSliderVolume.Value = app_setting.app_bgm_volume;
			checkBoxSuspendNext.Checked = app_setting.app_suspend_next_file;

			// 速度・音量パネル
			if (voice_setting.so_sapi) {
				// SAPI uses rate −9..10 and volume 0..100 in steps of 10. The other engine uses
				// speed 1..20 and volume 0..10 in steps of 1. Stored values are shown as they are.
				panelSpeed.Minimum = -9;
				panelSpeed.Maximum = 10;
				panelSpeed.Step = 1;
				panelSpeed.Value = voice_setting.so_sprate;
				panelVolume.Minimum = 0;
				panelVolume.Maximum = 100;
				panelVolume.Step = 10;
				panelVolume.Value = voice_setting.so_spvolume;
				textBoxSpeed.Text = voice_setting.so_sprate.ToString ();
				textBoxVolume.Text = voice_setting.so_spvolume.ToString ();
			} else {
				panelSpeed.Minimum = 1;
				panelSpeed.Maximum = 20;
				panelSpeed.Step = 1;
				panelSpeed.Value = (int)voice_setting.so_speed;
				panelVolume.Minimum = 0;
				panelVolume.Maximum = 10;
				panelVolume.Step = 1;
				panelVolume.Value = (int)voice_setting.so_volume;
				textBoxSpeed.Text = voice_setting.so_speed.ToString ();
				textBoxVolume.Text = voice_setting.so_volume.ToString ();
			}

			// 読み上げ言語表示
			if (!voice_setting.so_sapi) {
				// Without SAPI the language label is fixed to Japanese. Otherwise the display name
				// comes from whichever engine owns the English voice.
				textBoxLocale.Text = "日本語";
			} else if (!MSSPControl.IsVoiceMSSP (voice_setting.so_englishvoice)) {
				textBoxLocale.Text = SAPIControl.GetLanguageDisplayName (voice_setting.so_englishvoice);
			} else {
				textBoxLocale.Text = MSSPControl.GetLanguageDisplayName (voice_setting.so_englishvoice);
			}

			// ズーム設定
			ZoomChangeText (app_setting.app_textzoom);
			ZoomChangePicture (app_setting.app_picturezoom);
			// The zoom track bars and progress bars are set between two identical pairs of zoom
			// calls.
			trackBarTextZoom2.Value = app_setting.app_textzoom;
			trackBarPictureZoom2.Value = app_setting.app_picturezoom;
			progressBarZoomText.Value = app_setting.app_textzoom;
			progressBarZoomPicture.Value = app_setting.app_picturezoom;
			ZoomChangeText (app_setting.app_textzoom);
			ZoomChangePicture (app_setting.app_picturezoom);

			UpdateEnabled ();

			toolTip1.SetToolTip (trackBarSpeed, trackBarSpeed.Value.ToString ());
			toolTip1.SetToolTip (trackBarPitch, trackBarPitch.Value.ToString ());
			toolTip1.SetToolTip (trackBarIntonation, trackBarIntonation.Value.ToString ());
			toolTip1.SetToolTip (trackBarVolume, trackBarVolume.Value.ToString ());
			toolTip1.SetToolTip (trackBarSAPISpeed, trackBarSAPISpeed.Value.ToString ());
			toolTip1.SetToolTip (trackBarSAPIVolume, trackBarSAPIVolume.Value.ToString ());
			toolTip1.SetToolTip (trackBarSAPIPitch, trackBarSAPIPitch.Value.ToString ());

			DisplayValueText ();
			SettingChange ();
			// 戻した設定を音声エンジンに渡す（起動時はまだ初期化中なので何もしない）
			bIsInitialize = initialized;
			ApplyTemp ();
		}
		#endregion
	}
}
