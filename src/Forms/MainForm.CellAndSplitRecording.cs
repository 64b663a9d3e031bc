/*
 * Partial MainForm that handles the clipboard menus, zoom and speech sliders, window layout, BGM
 * preview and batch recording of table cells or split text into numbered audio files. Most members
 * are UI event handlers that push a control's value into the voice engine (vc), the voice_setting
 * or app_setting objects, or sibling controls, and then persist through SettingChange or
 * SettingSave. The batch paths RecSelectedCells and RecBySplitString follow the same order:
 * disable the form, ask for options and a folder, create a sanitized subfolder, and show a
 * ProcessingForm. Each piece is then passed to RecText until it returns CANCEL or FAIL, and the
 * form is re-enabled on every exit path after the disable. They share the bRecMulti, bRecFailed
 * and bRecFlag fields with the recording code.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using Microsoft.DirectX.AudioVideoPlayback;

namespace JukeDoX2.Forms
{

	/// <summary>
	/// メインフォームクラス
	/// </summary>
	public partial class MainForm : Form
	{
		#region フィールド

		/// <summary>
		/// スライダー用のツールチップ
		/// </summary>
		private ToolTip toolTipSlider;

		#endregion フィールド

		#region 通常処理

		/// <summary>
		/// コピーメニュー
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void ToolStripMenuItemTag_Copy_Click(object sender, EventArgs e)
		{
			// The target depends on which view is showing: the article panel's inline edit box
			// when panelDocx is visible, otherwise the main rich text box.
			if (panelDocx.Visible) //記事
			{
				listViewEditDocx.editBox.Copy();
			}
			else //テキスト
			{
				richTextBoxMain.Copy();
			}
		}

		/// <summary>
		/// 貼り付けメニュー
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void ToolStripMenuItemTag_Paste_Click(object sender, EventArgs e)
		{
			// The same visibility test as the copy menu picks the paste target, and both targets
			// paste as plain text, so formatting from the clipboard is dropped.
			if (panelDocx.Visible) //①記事が表示されているとき
			{
				listViewEditDocx.editBox.PastePlainText(); //貼り付け
			}
			else //②テキストが表示されているとき
			{
				richTextBoxMain.PastePlainText(); //貼り付け
			}
		}

		/// <summary>
		/// 谷テキストズーム用のツールチップ処理
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void trackBarTextZoom2_Scroll(object sender, EventArgs e)
		{
			// The tooltip and the text box both show the value with the same suffix, so the
			// slider, its label and the zoom stay in step.
			toolTipSlider.SetToolTip(trackBarTextZoom2, trackBarTextZoom2.Value + " 倍");
			textBoxTextZoom.Text = trackBarTextZoom2.Value + " 倍";
			ZoomChangeText(trackBarTextZoom2.Value);
			// The progress bar mirrors the slider, so its Minimum and Maximum must cover every
			// trackbar value or ProgressBar.Value throws ArgumentOutOfRangeException.
			progressBarZoomText.Value = trackBarTextZoom2.Value;
			SettingChange();
		}

		/// <summary>
		/// 画像ズームのツールチップ処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void trackBarPictureZoom2_Scroll(object sender, EventArgs e)
		{
			// Same flow as the text zoom handler, but the value is a percentage and there is no
			// progress bar to mirror.
			toolTipSlider.SetToolTip(trackBarPictureZoom2, trackBarPictureZoom2.Value + " %");
			textBoxPictureZoom.Text = trackBarPictureZoom2.Value + " %";
			ZoomChangePicture(trackBarPictureZoom2.Value);
			SettingChange();
		}

		/// <summary>
		/// アプリケーションを終了しようとする際の処理
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only user and shutdown closes ask about unsaved edits; Task Manager and MDI closes
			// never prompt, and any other CloseReason falls through with no action.
			switch (e.CloseReason)
			{
				/*
				 * 画面右上の×やalt f4を押して
				 * フォームが閉じられようとしている時の処理
				 * 終了確認と保存確認
				 */
				case CloseReason.UserClosing:
				case CloseReason.WindowsShutDown:
					// Cancel from the save prompt sets e.Cancel, which keeps the form open; any
					// other answer lets the close go ahead.
					if (IsEditSave() == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
					break;
				/*
				 * タスクマネージャから
				 * アプリケーションを終了する時の処理
				 * 保存確認は行わない
				 */
				case CloseReason.TaskManagerClosing:
					// Speech is paused here because no save prompt runs on this path.
					FocusTalkAPI.FT_PauseSound(false);//発声を停止しておけ
					break;
				// Closing from an MDI parent is listed explicitly but does nothing.
				case CloseReason.MdiFormClosing:
					break;
			}
		}
#endregion 通常処理

		#region スライダ

		/// <summary>
		/// スライダーの設定をボリューム用から速度用に変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelSpeed_MouseEnter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// スライダーの設定を速度用からボリューム用に変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelVolume_MouseEnter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 速度用ボリュームスライダーが選択された時に
		/// 現在値をセットする
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void panelSpeed_MouseDown(object sender, MouseEventArgs e)
		{
			// 最初からドラッグしていた時も値をセット
			SpeedChange();
		}

		/// <summary>
		/// 速度用ボリュームスライダーをドラッグした時に
		/// 値をセットする
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void panelSpeed_MouseMove(object sender, MouseEventArgs e)
		{
			// MouseMove also fires while hovering, so the value is applied only while the left
			// button is held, that is, during a drag.
			if (e.Button == MouseButtons.Left)
			{
				// ドラッグした時に値をセット
				SpeedChange();
			}
		}

		/// <summary>
		/// 音量ボリュームスライダーが選択された時に
		/// 現在値をセットする
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void panelVolume_MouseDown(object sender, MouseEventArgs e)
		{
			// 最初からドラッグしていた時も値をセット
			VolumeChange();
		}

		/// <summary>
		/// 音量ボリュームスライダーをドラッグした時に
		/// 値をセットする
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void panelVolume_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// ドラッグした時に値をセット
				VolumeChange();
			}
		}


		/// <summary>
		/// 速度の変更
		/// </summary>
		public void SpeedChange()
		{
			// The so_sapi flag picks the engine: SAPI keeps its rate in so_sprate, FocusSpeech
			// keeps its base speed in so_basespeed, and each branch updates only its own trackbar
			// and text box along with the shared textBoxSpeed.
			if (voice_setting.so_sapi)
			{
				// SAPIの場合は自動認識設定ごとに設定値を保存しない
				voice_setting.so_sprate = panelSpeed.Value;
				vc.SetSAPIVoiceRate(voice_setting.so_sprate);
				// SAPI->標準タグのやりとりはトレースバーの値で同期する
				trackBarSAPISpeed.Value = voice_setting.so_sprate;
				// SAPI->フリーフォーカスのやりとりは速度テキストボックスの値と同期する
				textBoxSpeed.Text = voice_setting.so_sprate.ToString();
				textBoxSAPISpeed.Text = voice_setting.so_sprate.ToString();
			}
			else
			{
				// FocusSpeechは設定値をUserSettings.xmlに保存する
				voice_setting.so_basespeed = panelSpeed.Value;
				// SpeedAdjustment runs after so_basespeed is stored and before SetFSVoiceSettings
				// reads the voice_setting fields, so the engine gets whatever it derives from the
				// new base speed.
				SpeedAdjustment();
				vc.SetFSVoiceSettings(voice_setting.so_sex, voice_setting.so_voice,
					voice_setting.so_rate, voice_setting.so_speed,
					voice_setting.so_intonation, voice_setting.so_pitch,
					voice_setting.so_fast, panelSpeed.Value);
				// FocusSpeech->標準タグのやりとりはトラックバーの速度と同期させる
				trackBarSpeed.Value = voice_setting.so_basespeed;
				// FSの場合は速度テキストボックスの値と同期する
				textBoxSpeed.Text = voice_setting.so_basespeed.ToString();
				textBoxFSSpeed.Text = voice_setting.so_basespeed.ToString();
			}
			// 設定値を保存する
			voice_setting.SettingSave();
			// SettingSave runs for both engines on every drag step, then the tooltip shows the raw
			// slider value, for example "速度5" for a value of 5.
			toolTipSlider.SetToolTip(panelSpeed, "速度" + panelSpeed.Value.ToString());
		}

		/// <summary>
		/// 音量
		/// </summary>
		public void VolumeChange()
		{
			// Mirrors SpeedChange: so_spvolume for SAPI, so_volume for FocusSpeech. The FS value
			// is stored as uint and cast back to int for the trackbar.
			if (voice_setting.so_sapi)
			{
				// SAPIの場合は自動認識設定毎に設定値を保存しない
				voice_setting.so_spvolume = panelVolume.Value;
				vc.SetSAPIVoiceVolume(voice_setting.so_spvolume);
				// SAPI->標準タグへのやりとりはトラックバーの音量と同期させる
				trackBarSAPIVolume.Value = voice_setting.so_spvolume;
				// SAPI->フリーフォーカスへのやりとりは音量テキストボックスと同期させる
				textBoxVolume.Text = voice_setting.so_spvolume.ToString();
				textBoxSAPIVolume.Text = voice_setting.so_spvolume.ToString();
			}
			else
			{
				// FSは設定値をUserSettings.xmlに保存する
				voice_setting.so_volume = (uint)panelVolume.Value;
				// SetFSVoiceVolume takes the uint copy stored just above, not the slider's int
				// value.
				vc.SetFSVoiceVolume(voice_setting.so_volume);
				// FS->標準タグへのやりとり
				trackBarVolume.Value = (int)voice_setting.so_volume; //度数をintにキャストする
				// FSの場合は音量テキストボックスと同期する
				textBoxVolume.Text = voice_setting.so_volume.ToString();
				textBoxFSVolume.Text = voice_setting.so_volume.ToString();
			}
			// 設定値を保存する
			voice_setting.SettingSave();
			// Persisted on every mouse-move step of a drag, like the speed slider.
			toolTipSlider.SetToolTip(panelVolume, "音量" + panelVolume.Value.ToString());
		}
		#endregion スライダ

		#region ウィンドウ操作

		/// <summary>
		/// 最大化と元に戻すを切り替える
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void button_maximize_Click(object sender, EventArgs e)
		{
			// Any state other than Normal, including Minimized, counts as maximized here and goes
			// back to Normal. The button label and tooltip always name the action the next click
			// will take.
			if (WindowState == FormWindowState.Normal)
			{
				WindowState = FormWindowState.Maximized;
				toolTip1.SetToolTip(button_maximize, "元に戻す");
				button_maximize.Text = "元に戻す";
			}
			else
			{
				WindowState = FormWindowState.Normal;
				toolTip1.SetToolTip(button_maximize, "最大化");
				button_maximize.Text = "最大化";
			}
		}

		/// <summary>
		/// IEから起動された場合の処理
		/// </summary>
		/// <param name="mode">起動モード</param>
		/// <param name="filename">ファイル名</param>
		private void RunFromIE(String mode, String filename)
		{
			// The file is added to listBoxFile as a DictionaryEntry whose Key is the path and
			// whose Value is a temporary display name. Other code in this file, such as
			// buttonRefresh, reads Key as a file path.
			SwitchFormMode(false);
			DictionaryEntry dic = new DictionaryEntry();
			dic.Key = filename;
			dic.Value = Functions.Func.MakeTemporaryDispNameIE();
			listBoxFile.Items.Add(dic);
			// The new entry is always last, so its index is Count - 1. Clearing SelectedItems
			// first leaves it as the only selection before the play or record button acts on it.
			int index = listBoxFile.Items.Count - 1;
			listBoxFile.SelectedItems.Clear();
			listBoxFile.SelectedIndex = index;
			// Only "/ieplay" and "/ierec" trigger an action; any other mode leaves the file added
			// and selected.
			if (mode == "/ieplay")
			{
				buttonPlay.PerformClick();
			}
			else if (mode == "/ierec")
			{
				buttonRecFile.PerformClick();
			}
		}

		/// <summary>
		/// 画像パネルのリサイズ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void panelImage_Resize(object sender, EventArgs e)
		{
			pictureBoxResize();
		}

		/// <summary>
		/// 画像の大きさと位置をパネルに合わせる
		/// </summary>
		private void pictureBoxResize()
		{
			// The array is null until the image boxes are created, and Resize can fire before that
			// happens.
			if (pictureBoxImage == null)
			{
				return;
			}
			int width = panelImage.Width;
			int height = panelImage.Height;
			// Each box is placed relative to earlier ones, so the loop order matters: box 0 before
			// 1 and 2, 1 before 3, 2 before 4. Indexes above 4 match no case and are left as they
			// are.
			for (int i = 0; i < IMAGE_COUNT; i++)
			{
				int size;
				switch (i)
				{
					case 0: // 中央
						size = height;
						pictureBoxImage[i].Size = new Size(size, size);
						// Box 0 is a square as tall as the panel and centred horizontally. For an
						// 800x200 panel it is 200x200 at x=300.
						pictureBoxImage[i].Location = new Point(width / 2 - height / 2, 0);
						break;
					case 1: // 中央の右
						size = height / 2;
						pictureBoxImage[i].Size = new Size(size, size);
						// Half-height square placed 5 px right of box 0 and centred vertically.
						// With the 800x200 panel: 100x100 at (505, 50).
						pictureBoxImage[i].Location = new Point(pictureBoxImage[0].Left + pictureBoxImage[0].Width + 5, height / 2 - size / 2);
						break;
					case 2: // 中央の左
						size = height / 2;
						pictureBoxImage[i].Size = new Size(size, size);
						// Mirror of box 1 on the left: x = 300 - 100 - 5 = 195 in the 800x200
						// example.
						pictureBoxImage[i].Location = new Point(pictureBoxImage[0].Left - pictureBoxImage[i].Width - 5, height / 2 - size / 2);
						break;
					case 3: // 右端
						size = height / 4;
						pictureBoxImage[i].Size = new Size(size, size);
						// Quarter-height square 5 px past box 1: 50x50 at (610, 75) in the
						// example.
						pictureBoxImage[i].Location = new Point(pictureBoxImage[1].Left + pictureBoxImage[1].Width + 5, height / 2 - size / 2);
						break;
					case 4: // 左端
						size = height / 4;
						pictureBoxImage[i].Size = new Size(size, size);
						// Quarter-height square 5 px left of box 2: x = 195 - 50 - 5 = 140 in the
						// example.
						pictureBoxImage[i].Location = new Point(pictureBoxImage[2].Left - pictureBoxImage[i].Width - 5, height / 2 - size / 2);
						break;
				}
			}
		}

		#endregion ウィンドウ操作

		#region 表の選択セル

		/// <summary>
		/// 選択されたセルを読み上げる
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void ToolStripMenuItem_ReadSelectedItems_Click(object sender, EventArgs e)
		{
			String sText = "";
			// Cells are read row by row. Each selected non-null value is followed by a space.
			for (int row = 0; row < dataGridViewTest.Rows.Count; row++)
			{
				for (int col = 0; col < dataGridViewTest.Columns.Count; col++)
				{
					if (dataGridViewTest[col, row].Selected && dataGridViewTest[col, row].Value != null)
					{
						sText = sText + dataGridViewTest[col, row].Value.ToString() + " ";
					}
				}
				// A newline is added after every row, even one with no selected cells. Selecting
				// only "A" in the middle of three rows gives "\nA \n\n".
				sText += "\n";
			}
			richTextBoxMain.Text = sText;
			// The built text replaces richTextBoxMain's contents before it is spoken, so the text
			// box shows exactly what is read.
			VoiceOutput(sText, 0, 0, Defines.PlayMode.Selection);
		}

		/// <summary>
		/// 選択されたセルを保存する
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void ToolStripMenuItem_RecSelectedItems_Click(object sender, EventArgs e)
		{
			RecSelectedCells();
		}

		/// <summary>
		/// 選択されたセル毎に一括保存
		/// </summary>
		public void RecSelectedCells()
		{
			// The form is disabled before the options dialog opens, so every early return below
			// has to re-enable it.
			SetFormEnabled(false, this);
			String sPath = "";
			int order = 0;
			String sPrefix = "";
			using (ExcelSaveOptionForm optionForm = new ExcelSaveOptionForm())
			{
				if (optionForm.ShowDialog() == DialogResult.OK)
				{
					sPrefix = optionForm.textBoxFileName.Text;
					// The column radio button maps to order 0 (column-major); anything else gives
					// 1 (row-major).
					order = optionForm.radioButtonCol.Checked ? 0 : 1;
					sPath = optionForm.textBoxPath.Text;
				}
				else
				{
					SetFormEnabled(true, this);
					return;
				}
			}

			ArrayList aryCell = new ArrayList();
			// With an empty prefix the dialog's grid selection is ignored. The cell list, with its
			// own keys, comes from the current paragraph (playing.ParagraphIndex) in openxml.
			if (sPrefix == "")
			{
				ArrayList aryParagraph = openxml.GetParagraphList();
				aryCell = openxml.GetCellListExcel((String)aryParagraph[playing.ParagraphIndex]);
			}
			else
			{
				int number = 1;
				// The zero-padding width is the digit count of the number of selected cells. With
				// 120 selected, digits is 3 and the names run "001" to "120".
				int digits = dataGridViewTest.SelectedCells.Count.ToString().Length;
				int outerCount = 0;
				int innerCount = 0;
				// Order 0 walks columns in the outer loop and rows in the inner one, so numbering
				// goes down each column. Order 1 numbers across each row.
				if (order == 0) // 列順
				{
					outerCount = dataGridViewTest.Columns.Count;
					innerCount = dataGridViewTest.Rows.Count;
				}
				else // 行順
				{
					outerCount = dataGridViewTest.Rows.Count;
					innerCount = dataGridViewTest.Columns.Count;
				}
				for (int outer = 0; outer < outerCount; outer++)
				{
					for (int inner = 0; inner < innerCount; inner++)
					{
						// Maps the generic outer/inner counters back to grid coordinates for
						// either order.
						int col = (order == 0) ? outer : inner;
						int row = (order == 0) ? inner : outer;
						if (dataGridViewTest[col, row].Selected && dataGridViewTest[col, row].Value != null)
						{
							DictionaryEntry dic = new DictionaryEntry();
							// Only selected non-null cells take a number, so gaps in the selection
							// leave no gaps in the numbering.
							dic.Key = number.ToString("D" + digits);
							dic.Value = dataGridViewTest[col, row].Value.ToString();
							aryCell.Add(dic);
							number++;
						}
					}
				}
			}

			// 保存形式
			String sUseExt = "";
			// fmt_type 0 gives WAV and 1 gives WMA. Any other value leaves the extension empty.
			if (save_setting.fmt_type == 0)
			{
				sUseExt = ".wav";
			}
			else if (save_setting.fmt_type == 1)
			{
				sUseExt = ".wma";
			}

			// 処理中画面の表示を行う
			using (ProcessingForm processingForm = new ProcessingForm(this))
			{
				processingForm.mainForm = this;
				processingForm.parentPoint = new Point(Left, Top);
				processingForm.mode = 2;
				processingForm.Show();

				// The output subfolder is named after the current paragraph's text, with
				// characters not allowed in file names replaced by '_'.
				String sDirName = openxml.dataInfo.dataArray[playing.ParagraphIndex].sParagraph;
				sDirName = Functions.Func.ReplaceInvalidFileName(sDirName, '_');
				String sSavePath = "";
				try
				{
					// The path returned by CreateSafeDirectory, not the requested one, becomes the
					// save root. If it throws, the form is re-enabled and nothing is recorded.
					sSavePath = Functions.Func.CreateSafeDirectory(sPath + "\\" + sDirName);
				}
				catch (Exception)
				{
					MessageBox.Show("保存先のディレクトリを作成することが出来ませんでした。");
					SetFormEnabled(true, this);
					return;
				}

				// 録音処理中はtrueにする
				bRecMulti = true;

				Boolean bExists = false;

				// Each file is named prefix + key + extension. With prefix "cell" and key "007",
				// that gives "cell007.wav".
				for (int i = 0; i < aryCell.Count; i++)
				{
					DictionaryEntry dic = (DictionaryEntry)aryCell[i];
					String sName = sPrefix + dic.Key.ToString();
					String sFilename = sName + sUseExt;
					// The percentage is computed before the file is recorded, so it shows
					// completed files: the 4th of 8 gives 3 * 100 / 8 = 37.
					processingForm.progressBarPercentage.Value = i * 100 / aryCell.Count;
					processingForm.labelPercentage.Text = processingForm.progressBarPercentage.Value + "%";
					processingForm.labelDescription.Text = "録音進行状況 " + (i + 1).ToString() + "/" + aryCell.Count.ToString();
					processingForm.Update();

					// 保存に失敗したらループを抜ける
					Defines.ProcessResult processResult = RecText(dic.Value.ToString(), sSavePath + "\\" + sFilename,
						save_setting.fmt_type, processingForm);
					// CANCEL and FAIL both set bRecFailed and clear bRecFlag; FAIL also shows an
					// error. OK continues to the next cell.
					switch (processResult)
					{
						case Defines.ProcessResult.CANCEL:
							bRecFailed = true;
							bRecFlag = false;
							break;
						case Defines.ProcessResult.FAIL:
							MessageBox.Show(this, "ファイル生成に失敗しました",
								"生成失敗",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							bRecFailed = true;
							bRecFlag = false;
							break;
						case Defines.ProcessResult.OK:
							break;
					}
					// This check stops the loop at the first file that was cancelled or failed, so
					// later cells are never recorded.
					if (bRecFailed) { break; }
				}

				processingForm.pictureBoxLoading.Enabled = false;

				// The bar is forced to 100% and the completion message shown only when no failure
				// flag is set.
				if (!bExists && !bRecFailed)
				{
					processingForm.progressBarPercentage.Value = 100;
					processingForm.labelPercentage.Text = "100%";
					MessageBox.Show(this, "ファイルの生成が完了しました",
						"生成完了",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}

				processingForm.Close();
				SetFormEnabled(true, this);
			}
		}

		#endregion 表の選択セル

		#region Foxitを起動するメニューの作成

		/// <summary>
		/// Foxit Readerを起動する
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void foxitを起動FToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The relative path is appended to the Program Files folder first, then to Program
			// Files (x86) if that start fails.
			String sfoxitpath = "\\Foxit Software\\Foxit Reader\\Foxit Reader.exe";
			Process p = new Process();
			p.StartInfo.FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + sfoxitpath;
			Boolean bFoxit = false;
			try
			{
				bFoxit = p.Start();
			}
			catch (Exception)
			{
				bFoxit = false;
			}
			// Process.Start throws when the file does not exist. The catch turns that into false,
			// so a missing first path falls through to the x86 path.
			if (!bFoxit)
			{
				p.StartInfo.FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + sfoxitpath;
				try
				{
					bFoxit = p.Start();
				}
				catch (Exception)
				{
					bFoxit = false;
				}
				if (!bFoxit)
				{
					MessageBox.Show("Foxit Readerの起動に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
#endregion Foxitを起動するメニューの作成

		#region 音声優先度設定

		/// <summary>
		/// 音声優先度設定画面を表示する
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void comboBoxLocale_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The priority dialog opens modally on every selection change of the combo box,
			// whatever the new selection is.
			voicePriorityForm.ShowDialog();
		}

		#endregion 音声優先度設定

		#region excelコンテキストメニュー

		/// <summary>
		/// リストビューがリサイズされたらエディタの横幅をあわせる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewEditDocx_Resize(object sender, EventArgs e)
		{
			// Leaves 120 px for the other columns. A 500 px wide list view gets a 380 px edit
			// column.
			columnHeader18.Width = listViewEditDocx.Width - 120;
		}

		#endregion excelコンテキストメニュー

		#region  編集可能記事のコンテキストメニューの制御
		private void ChangeEditFunctions(Int32 mode)
		{
			// Modes: 0 after inline editing ends, 1 while the cell text box is open, 2 when a
			// whole paragraph is editable. Other values change nothing.
			switch (mode)
			{
				case 0: // プレーンモードに入ったときの編集コンテキストメニューの状態
					ToolStripMenuItemTag_PlayHere.Enabled = false;
					foreach (ToolStripItem f in toolStripModifyText.Items)
					{
						// In mode 0 only the Cancel button and the PARA item stay enabled, and
						// "play from here" is turned off.
						if (f.Name != "toolStripButtonCancel" && f.Name != "PARA") //キャンセルボタンとPARAはいらない
							f.Enabled = false;
						else
							f.Enabled = true; //いる
					}
					break;
				case 1: // 編集モードに入ったときの編集コンテキストメニューの状態
					foreach (ToolStripItem tool in toolStripModifyText.Items)
					{
						// In mode 1 everything except PARA is enabled.
						// ToolStripMenuItemTag_PlayHere keeps whatever state it already had.
						if (tool.Name != "PARA") //PARAはいらない
							tool.Enabled = true;
						else
							tool.Enabled = false; //いらない
					}
					break;
				case 2: //一段落分編集可能になったときのコンテキストメニューの状態
					ToolStripMenuItemTag_PlayHere.Enabled = true;
					// Mode 2 is the only state in which PARA is enabled together with every other
					// item.
					foreach (ToolStripItem f in toolStripModifyText.Items)
						f.Enabled = true; //全部編集可能となる
					break;
			}
		}

		/// <summary>
		/// 表のテキストボックスが表示される時のコンテキストメニューの状態
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewEditDocx_StartTextEdit(object sender, EventArgs e)
		{
			ChangeEditFunctions(1);
		}

		/// <summary>
		/// 表のテキストボックスが終了したら編集による変更が行われたかを判定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewEditDocx_FinishTextEdit(object sender, FinishEventArgs e)
		{
			// A row finished without changes keeps the edits made in other rows.
			bEdit = bEdit || e.Edited;
			// Closing the inline editor always returns the menus to the mode 0 state, whether or
			// not anything changed.
			ChangeEditFunctions(0);
		}
		#endregion コンテキストメニュー

		#region テキスト関連(げっちゅ)

		/// <summary>
		/// スライダーコンポーネントのイベント引数に変更があった時にだけ実行される[164p–]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void trackBars_Scroll(object sender, ScrollEventArgs e)
		{
			// The cast makes overload resolution pick the EventArgs handler, so both event
			// signatures share one body.
			trackBars_Scroll(sender, (EventArgs)e);
		}

		/// <summary>
		/// ピクチャー表示用[他はここを参照のこと]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void trackBarPictureZoom2_Scroll(object sender, ScrollEventArgs e)
		{
			// Forwards to the EventArgs overload above, so the ScrollEventArgs and EventArgs
			// events share one body.
			trackBarPictureZoom2_Scroll(sender, (EventArgs)e);
		}

		/// <summary>
		/// テキスト表示用[他はここを参照のこと]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void trackBarTextZoom2_Scroll(object sender, ScrollEventArgs e)
		{
			// Forwards to the EventArgs overload above, so both event signatures of the text zoom
			// slider share one body.
			trackBarTextZoom2_Scroll(sender, (EventArgs)e);
		}
		#endregion テキスト関連

		#region Paint

		/// <summary>
		/// 表示用分割窓下段のパネルにパリレル表示するためのフォーム
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void splitContainerRight_Panel1_Paint(object sender, PaintEventArgs e)
		{
		}
		#endregion Paint

		#region テキストボックスでの貼り付けメニュー
		/// <summary>
		/// richTextBoxMainのコンテクストメニューの「貼り付け(P)」をクリックされた際の処理
		/// 条件分岐の余計な処理はカットしたので見通しがよくなった
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void 貼り付けPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TextPaste();
		}
		#endregion テキストボックスでの貼り付けメニュー

		#region 保存ファイルの更新
		/// <summary>
		/// 最新の情報に更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			// BeginUpdate and EndUpdate hold off repainting until every removal is done.
			listBoxFile.BeginUpdate();
			// The loop runs backwards so RemoveAt never shifts an index that has not been checked
			// yet. Each entry's Key is treated as a file path, and entries whose file no longer
			// exists are dropped.
			for (int i = listBoxFile.Items.Count - 1; i >= 0; i--)
			{
				if (!File.Exists(((DictionaryEntry)listBoxFile.Items[i]).Key.ToString()))
				{
					listBoxFile.Items.RemoveAt(i);
				}
			}
			listBoxFile.EndUpdate();
		}
		#endregion 保存ファイルの更新

		#region 保存メニュー

		/// <summary>
		/// 段落毎に保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ToolStripMenuItem_RecParagraph_Click(object sender, EventArgs e)
		{
			RecParagraph(listBoxFile, treeViewParagraph);
		}

		/// <summary>
		/// 段落内のセル毎に保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ToolStripMenuItem_RecPerCell_Click(object sender, EventArgs e)
		{
			RecPerCell(listBoxFile, treeViewParagraph);
		}

		/// <summary>
		/// 単語分割一括保存メニュー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ToolStripMenuItem_SplitRec_Click(object sender, EventArgs e)
		{
			// RecBySplitString names its output folder after the selected list entry, so nothing
			// can run without a selection.
			if (listBoxFile.SelectedIndex < 0)
			{
				return;
			}
			//文字列分割一括保存ができるようにする
			RecBySplitString(listBoxFile);
		}

		/// <summary>
		/// 文字列分割一括保存
		/// </summary>
		/// <param name="listBoxFileTemp"></param>
		public void RecBySplitString(ListBox listBoxFileTemp)
		{
			// 録音中の場合は録音を中止
			buttonStop.PerformClick();
			using (SplitRecForm splitRecForm = new SplitRecForm())
			{
			splitRecForm.StartPosition = FormStartPosition.CenterParent;
			// Everything below, including disabling the form, happens only if the split dialog
			// returns OK.
			if (splitRecForm.ShowDialog() == DialogResult.OK) //formが立ち上がり、値がokだった場合
			{

				// 引数
				ArrayList aryDelimiter = new ArrayList();
				// Delimiters are collected in a fixed order (newline, Japanese comma, Japanese
				// period, comma, period, custom), each with type 0.
				if (splitRecForm.checkBoxCR.Checked)
				{
					DelimiterStruct dl = new DelimiterStruct();
					dl.type = 0;
					dl.token = "\n";
					aryDelimiter.Add(dl);
				}
				if (splitRecForm.checkBoxCommaJ.Checked)
				{
					DelimiterStruct dl = new DelimiterStruct();
					dl.type = 0;
					dl.token = "、";
					aryDelimiter.Add(dl);
				}
				if (splitRecForm.checkBoxPeriodJ.Checked)
				{
					DelimiterStruct dl = new DelimiterStruct();
					dl.type = 0;
					dl.token = "。";
					aryDelimiter.Add(dl);
				}
				if (splitRecForm.checkBoxComma.Checked)
				{
					DelimiterStruct dl = new DelimiterStruct();
					dl.type = 0;
					dl.token = ",";
					aryDelimiter.Add(dl);
				}
				if (splitRecForm.checkBoxPeriod.Checked)
				{
					DelimiterStruct dl = new DelimiterStruct();
					dl.type = 0;
					// The tokens are written as regular-expression patterns, so the ASCII period
					// is escaped and the custom text goes through Regex.Escape.
					dl.token = "\\.";
					aryDelimiter.Add(dl);
				}
				if (splitRecForm.checkBoxOther.Checked
					&& splitRecForm.textBoxOther.Text != "")
				{
					DelimiterStruct dl = new DelimiterStruct();
					dl.type = 0;
					dl.token = System.Text.RegularExpressions.Regex.Escape(splitRecForm.textBoxOther.Text);
					aryDelimiter.Add(dl);
				}
				// With no delimiter ticked, the method returns before the form is disabled, so
				// there is nothing to restore.
				if (aryDelimiter.Count == 0)
				{
					return;
				}

				// The split runs on the main text box's current contents, not on the selected
				// file.
				ArrayList aryCell = VoiceControl.SplitSeparatedValues(richTextBoxMain.Text, aryDelimiter, false);

				// The form is disabled from here on. Each of the following exit paths re-enables
				// it.
				SetFormEnabled(false, this);

				// 保存先を取得する
				String sPath = "";
				folderBrowserDialogRec.Description = String.Format("生成される音声ファイルを保存するフォルダを選択してください。");
				if (folderBrowserDialogRec.ShowDialog() == DialogResult.OK)
				{
					sPath = folderBrowserDialogRec.SelectedPath;
				}
				else
				{
					SetFormEnabled(true, this);
					return;
				}

				// 選択しているパス名を取得する
				DictionaryEntry dic = (DictionaryEntry)listBoxFileTemp.Items[listBoxFileTemp.SelectedIndex];
				// The subfolder name is the selected entry's Key turned into a file name without
				// extension, with characters not allowed in file names replaced by '_'.
				String sTemp = CreateFileNameWithoutExtension(dic.Key.ToString());

				sTemp = Functions.Func.ReplaceInvalidFileName(sTemp, '_');
				//サブフォルダを作成する
				// 作成されたサブフォルダ配下に、サブフォルダ名にリネームした
				// ファイルたちを保存する
				try
				{
					// The returned directory becomes the save root. If creation fails, the form is
					// re-enabled and nothing is recorded.
					sPath = Functions.Func.CreateSafeDirectory(sPath + "\\" + sTemp);
				}
				catch (Exception)
				{
					MessageBox.Show("保存先のディレクトリを作成することが出来ませんでした。");
					SetFormEnabled(true, this);
					return;
				}

				// 保存形式
				String sUseExt = "";
				// Same extension rule as RecSelectedCells: 0 gives .wav, 1 gives .wma, anything
				// else gives no extension.
				if (save_setting.fmt_type == 0)
				{
					sUseExt = ".wav";
				}
				else if (save_setting.fmt_type == 1)
				{
					sUseExt = ".wma";
				}

				// 処理中画面の表示を行う
				using (ProcessingForm processingForm = new ProcessingForm(this))
				{
					processingForm.mainForm = this;
					processingForm.Owner = this;
					processingForm.parentPoint = new Point(Left, Top);
					processingForm.mode = 2;
					processingForm.Show();

					// 録音処理中はtrueにする
					bRecMulti = true;

					Boolean bExists = false;

					// i counts only the pieces actually recorded, so blank pieces skipped below
					// leave no gap in the file numbers.
					int i = 1;
					for (int j = 0; j < aryCell.Count; j++)
					{
						String sTemp2 = aryCell[j].ToString();
						// Pieces that are empty or whitespace only are skipped without taking a
						// number.
						if (sTemp2.Trim() == "")
						{
							continue;
						}

						String sName = i.ToString();

						String sComment = "";
						// Both branches remove CR and LF and keep at most the first 8 characters,
						// so the file-name tag never holds a line break.
						if (sTemp2.Length > 8)
						{
							String sTemp3 = sTemp2.Replace("\r", "");
							sTemp3 = sTemp3.Replace("\n", "");
							sComment = sTemp3.Length > 8 ? sTemp3.Substring(0, 8) : sTemp3;
						}
						else
						{
							String sTemp3 = sTemp2.Replace("\r", "");
							sTemp3 = sTemp3.Replace("\n", "");
							sComment = sTemp3;
						}


						sComment = Functions.Func.ReplaceInvalidFileName(sComment, '_');

						// Names come out as number_tag.ext. The piece "Hello world\n" as the first
						// recorded piece gives "1_Hello wo.wav".
						String sFilename = sName + "_" + sComment + sUseExt;
						processingForm.labelDescription.Text = "ファイル生成中...\r\n\r"
							+ "\n" + sFilename;

						// 保存に失敗したらループを抜ける
						Defines.ProcessResult processResult = RecText(sTemp2, sPath + "\\" + sFilename,
							save_setting.fmt_type, processingForm, true);
						// Same outcome handling as RecSelectedCells: the first CANCEL or FAIL sets
						// bRecFailed, and the loop breaks before i is incremented.
						switch (processResult)
						{
							case Defines.ProcessResult.CANCEL:
								bRecFailed = true;
								bRecFlag = false;
								break;
							case Defines.ProcessResult.FAIL:
								MessageBox.Show(this, "ファイル生成に失敗しました",
									"生成失敗",
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								bRecFailed = true;
								bRecFlag = false;
								break;
							case Defines.ProcessResult.OK:
								break;
						}
						if (bRecFailed) { break; }
						i++;
					}

					processingForm.pictureBoxLoading.Enabled = false;

					if (!bExists && !bRecFailed)
					{
						processingForm.progressBarPercentage.Value = 100;
						processingForm.labelPercentage.Text = "100%";
						MessageBox.Show(this, "ファイルの生成が完了しました",
							"生成完了",
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}

					processingForm.Close();
					SetFormEnabled(true, this);
				}
			}
			}
		}
		
		/// <summary>
		/// 表のセル毎一括保存
		/// </summary>
		/// <param name="listBoxFileTemp">オフライン合成ファイル中のデータ</param>
		/// <param name="treeViewParagraphTemp">パラグラフ部</param>
		public void RecPerCell(ListBox listBoxFileTemp, TreeView treeViewParagraphTemp)
		{
			// Selecting every cell and then calling RecSelectedCells records the whole table with
			// the same dialog and numbering rules.
			dataGridViewTest.SuspendLayout();
			dataGridViewTest.SelectAll();
			// The selection is cleared after recording, so the table does not stay fully selected.
			// SuspendLayout and ResumeLayout hold off layout while it changes.
			RecSelectedCells();
			dataGridViewTest.ClearSelection();
			dataGridViewTest.ResumeLayout();
		}
		#endregion 保存メニュー

		#region BGM関連
		/// <summary>
		/// BGM音量スライダーの変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void colorSliderVolume_Scroll(object sender, ScrollEventArgs e)
		{
			toolTipSlider.SetToolTip(colorSliderVolume, colorSliderVolume.Value.ToString());
			textBoxBgmVolume.Text = colorSliderVolume.Value.ToString();
			// The slider maps linearly onto the player's volume: 100 gives 0, 60 gives -2000 and 0
			// gives -5000. Nothing happens if no BGM is loaded.
			if(bgmAudio != null)
				bgmAudio.Volume = colorSliderVolume.Value * 50 - 5000;
			SettingChange();
		}
		//自動認識チェック
		private void checkBoxAutoLocale_CheckedChanged(object sender, EventArgs e)
		{
			// Unticking writes nothing; only ticking with OK in the dialog rewrites the priority
			// file. SettingChange runs either way.
			if(checkBoxAutoLocale.Checked)
			{
				if (voicePriorityForm.ShowDialog() == DialogResult.OK)
				{
					// FileMode.Create truncates any existing file. Each list item's text is
					// written on its own line in UTF-16 (Encoding.Unicode), in the list's current
					// order.
					using (StreamWriter voicePrioritySettingFile = new StreamWriter(new FileStream(Settings.Defines.Application.AppDataPath + "\\" + Settings.Defines.Application.VoicePrioritySettingFile, FileMode.Create), Encoding.Unicode))
					{
						foreach (ListViewItem o in voicePriorityForm.listViewVoicePriority.Items)
						{
							voicePrioritySettingFile.WriteLine(o.Text);
						}
						voicePrioritySettingFile.Close();
					}
				}
			}
			// Persists the checkbox state whether or not the dialog was confirmed.
			SettingChange();
		}
		#endregion BGM関連
		
		/// <summary>
		/// BGMのパス選択用
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSavePath_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog wavFileSelect = new OpenFileDialog())
			{
				wavFileSelect.Filter = Settings.Defines.Filter.Sound;
				if (wavFileSelect.ShowDialog() == DialogResult.OK)
				{
					textBoxBgm.Text = wavFileSelect.FileName;
					// 読み上げ中にBGMを変更しても、音声は変更されないので、音声を止める
					if (bgmAudio != null)
					{
						// Only the path changes here. The new file is not played until the
						// test-play button creates a new Audio from it.
						bgmAudio.Stop();
					}
				}
			}
		}
		/// <summary>
		/// BGMの確認再生をする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void jdButtonTestPlay_Click(object sender, EventArgs e)
		{
			String wavPath = textBoxBgm.Text;
			// ファイルが存在しない場合には処理を抜ける
			if (!File.Exists(wavPath))
			{
				// The button's Pushed state is reset so it does not stay down after a failed
				// start.
				SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_SOUNDFILE_NOT_FOUND);
				jdButtonTestPlay.Pushed = false;
				return;
			}
			// 再生中ならば停止する
			if (bgmAudio != null && bgmAudio.State == StateFlags.Running)
			{
				// A second press while playing acts as stop and returns without starting again.
				bgmAudio.Stop();
				return;
			}
			// 再生前に停止する
			if(bgmAudio != null)
				bgmAudio.Stop();
			
			// A new Audio object is built on every start, so a file chosen since the last play is
			// picked up.
			bgmAudio = new Audio(wavPath);
			bgmAudio.Ending += new EventHandler(bgmAudio_Ending); //再生終了になったらBGMも終了
			// The start volume comes from app_setting.app_bgm_volume, using the same value * 50 -
			// 5000 mapping as the slider.
			bgmAudio.Volume = app_setting.app_bgm_volume * 50 - 5000; //音量をセットする
			bgmAudio.Play(); //ぶちかまし
		}
		
		/// <summary>
		/// bgmを削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// Clearing the path and stopping playback leaves bgmAudio in place, so the volume
			// slider can still reach it.
			textBoxBgm.Text = "";
			if (bgmAudio != null)
			{
				bgmAudio.Stop();
			}
		}

	}
}
