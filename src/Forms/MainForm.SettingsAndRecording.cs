/*
 * Implements the main form's settings tabs and its export of read-aloud text to sound files.
 * Control event handlers mark settings as changed and call ApplyTemp. The two Apply buttons copy
 * control values into voice_setting, app_setting and save_setting, save them, and push them to the
 * speech controller vc and to the display. RecFile2 picks the target files or folder and calls
 * SaveFile, SaveSplitFileToParagraph or RecText. RecText splits the text, speaks each chunk with
 * FineSpeech, SAPI or MSSP into a temporary folder, and pumps messages until flags shared with the
 * rest of the form say each step is done.
 */
using System.Collections;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;

using Ionic.Zip;
using Microsoft.Win32;
using Microsoft.DirectX.AudioVideoPlayback;

using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.util;

using JukeDoX2.Settings;
using JukeDoX2.Functions;
using JukeDoX2.Forms;

namespace JukeDoX2.Forms
{
	public partial class MainForm : System.Windows.Forms.Form{		
		/// <summary>
		/// Mirrors every trackbar and slider into its read-out text box, with unit suffixes on the
		/// two zoom values. Because it ends with SettingChange, calling it also enables both Apply
		/// buttons.
		/// </summary>
		private void DisplayValueText()
		{
			textBoxFSSpeed.Text = trackBarSpeed.Value.ToString();
			textBoxFSPitch.Text = trackBarPitch.Value.ToString();
			textBoxFSIntonation.Text = trackBarIntonation.Value.ToString();
			textBoxFSVolume.Text = trackBarVolume.Value.ToString();
			textBoxSAPISpeed.Text = trackBarSAPISpeed.Value.ToString();
			textBoxSAPIVolume.Text = trackBarSAPIVolume.Value.ToString();
			textBoxSAPIPitch.Text = trackBarSAPIPitch.Value.ToString();
			textBoxTextZoom.Text = String.Format("{0} 倍", trackBarTextZoom2.Value);
			textBoxPictureZoom.Text = String.Format("{0} %", trackBarPictureZoom2.Value);
			textBoxBgmVolume.Text = colorSliderVolume.Value.ToString();
			SettingChange();
		}
		/// <summary>
		/// Shared Scroll handler for the voice trackbars. It refreshes the tooltip and text box of
		/// all seven voice trackbars, whichever one moved, so the displayed values cannot drift
		/// from the trackbars.
		/// </summary>
		private void trackBars_Scroll(Object sender, System.EventArgs e)
		{
			toolTip1.SetToolTip(trackBarSpeed,trackBarSpeed.Value.ToString());
			toolTip1.SetToolTip(trackBarPitch,trackBarPitch.Value.ToString());
			toolTip1.SetToolTip(trackBarIntonation,trackBarIntonation.Value.ToString());
			toolTip1.SetToolTip(trackBarVolume,trackBarVolume.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPISpeed,trackBarSAPISpeed.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPIVolume,trackBarSAPIVolume.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPIPitch,trackBarSAPIPitch.Value.ToString());
			textBoxFSSpeed.Text = trackBarSpeed.Value.ToString();
			textBoxFSPitch.Text = trackBarPitch.Value.ToString();
			textBoxFSIntonation.Text = trackBarIntonation.Value.ToString();
			textBoxFSVolume.Text = trackBarVolume.Value.ToString();
			textBoxSAPISpeed.Text = trackBarSAPISpeed.Value.ToString();
			textBoxSAPIVolume.Text = trackBarSAPIVolume.Value.ToString();
			textBoxSAPIPitch.Text = trackBarSAPIPitch.Value.ToString();
			ApplyTemp();
			SettingChange();
		}
		/// <summary>
		/// When the tag-display box changes and iEditMode is 0, the current file selection is
		/// processed again so the text is redrawn with the new setting.
		/// </summary>
		private void checkBoxes_CheckedChanged(object sender, System.EventArgs e)
		{
			SettingChange();
			ApplyTemp();
			if(sender == this.checkBoxDispTag)
				if(this.iEditMode == 0)FileListSelectedIndexChange();
		}
		private void radioButtons_CheckedChanged(object sender, System.EventArgs e)
		{
			SettingChange();
			ApplyTemp();
		}
		private void comboBoxes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SettingChange();
			ApplyTemp();
			// The menu text colour follows app_setting.app_background_color: white on a black
			// background, black on any other colour.
			if(app_setting.app_background_color == Color.Black)
				AltMenu.ForeColor = Color.White;
			else
				AltMenu.ForeColor = Color.Black;
		}
		private void checkBoxParagraph_CheckedChanged(object sender, System.EventArgs e)
		{
			SettingChange();
			ApplyTemp();
		}

		private void comboBoxesSave_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SettingChange();
			ApplyTemp();
		}
		/// <summary>
		/// Enabling both Apply buttons is the only "dirty" marker; the Apply handlers disable their
		/// own button again once the values are stored.
		/// </summary>
		void SettingChange()
		{
			buttonApplySave.Enabled = true;
			buttonApply.Enabled = true;
		}
		/// <summary>
		/// Fills comboBoxBitRate for an output format: iType 2 reads the MP3 codec list, iType 1
		/// the WMA list, and any other value clears and disables the box. If the chosen list
		/// reports no entries, the box is left as it was.
		/// </summary>
		void SetBitRate(int iType)
		{
			uint intCount = 0;
			if(iType == 2)
				intCount = Voice.MP3_GetCodecInfoCount();
			else if(iType == 1)
				intCount = Voice.WMA_GetCodecInfoCount2();
			else{
				intCount = 0;
				comboBoxBitRate.Items.Clear();
				comboBoxBitRate.Enabled = false;
			}
			if(intCount > 0){
				ArrayList bitRateList = new ArrayList();
				for(uint i=0;i<intCount;i++)
				{
					Functions.Voice.WAVEFORMATEX codecInfo;
					if(iType == 2){
						codecInfo = Voice.MP3_GetCodecInfo(i);
						// For MP3 the list value is taken from wBitsPerSample, with no filtering
						// or duplicate check.
						bitRateList.Add((int)codecInfo.wBitsPerSample); 
					}
					else 
					{
						codecInfo = Voice.WMA_GetCodecInfo2(i);
						// WMA rates are in kbps, computed as bytes per second times 8 divided by
						// 1000; for example 16000 bytes/s gives 128. Entries below 48 kbps are
						// skipped.
						if((codecInfo.nAvgBytesPerSec * 8) / 1000 < 48)continue;
						bool flag = false;
						// Once the list has entries, a WMA code is added only if it is 44 kHz
						// stereo and its kbps value is not already listed. Any mismatch or
						// duplicate sets flag and rejects it.
						for(int j=0;j<bitRateList.Count;j++)
						{
							if(codecInfo.nSamplesPerSec / 1000 != 44 || codecInfo.nChannels != 2 || ((int)bitRateList[j] == (int)((codecInfo.nAvgBytesPerSec * 8) / 1000))){
								flag = true;
								break;
							}
						}
						if(!flag){
							bitRateList.Add((int)((codecInfo.nAvgBytesPerSec * 8) / 1000)); 
						}
					}
				}
				// Sorted with IntInverseSorter before display, so the combo box order is the
				// comparer's order, not the codec order.
				MainForm.IntInverseSorter ss = new MainForm.IntInverseSorter();
				bitRateList.Sort(ss);
			
				comboBoxBitRate.BeginUpdate();
				comboBoxBitRate.Items.Clear();
				foreach(int bitRate in bitRateList)
				{
					comboBoxBitRate.Items.Add(bitRate); 
				}
				comboBoxBitRate.EndUpdate();
				// Clearing the items resets the selection to -1, so after a refill the first
				// sorted entry is selected.
				if(comboBoxBitRate.SelectedIndex < 0)comboBoxBitRate.SelectedIndex = 0;
				comboBoxBitRate.Enabled = true;
			}
			SettingChange();
		}
		/// <summary>
		/// The output-rate box and the default-voice button stay locked while playing.nPlayingFlag
		/// is above zero, so these settings cannot change during playback.
		/// </summary>
		public void UpdateEnabled()
		{
			if(playing.nPlayingFlag > 0)
			{
				comboBoxRate.Enabled = false;
				buttonDefaultVoice.Enabled = false;
			}
			else
			{
				comboBoxRate.Enabled = true;
				buttonDefaultVoice.Enabled = true;
			}
		}
		/// <summary>
		/// Applies and saves the voice tab. Control values go into voice_setting and are saved,
		/// then passed to whichever engine is active. The main panel's speed and volume controls
		/// are re-ranged for that engine. Finally, the temporary copies are synchronised so
		/// ApplyTemp starts from the saved state.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			voice_setting.so_basespeed = trackBarSpeed.Value;
			voice_setting.so_pitch = (uint)trackBarPitch.Value;
			voice_setting.so_intonation = (uint)trackBarIntonation.Value;
			voice_setting.so_volume = (uint)trackBarVolume.Value;
			// Combo indexes are converted to engine numbers: voice index 0 becomes 1, and the rate
			// index is reversed, so indexes 0, 1 and 2 give rates 2, 1 and 0.
			voice_setting.so_voice = (uint)(comboBoxVoice.SelectedIndex + 1);
			voice_setting.so_rate = (uint)(2 - comboBoxRate.SelectedIndex);
			if(checkBoxSignMode.Checked)
				voice_setting.rd_symbol = 1;
			else
				voice_setting.rd_symbol = 0;
			if(radioButtonFS.Checked)
				voice_setting.so_sapi = false;
			else
				voice_setting.so_sapi = true;
			voice_setting.so_sprate = trackBarSAPISpeed.Value;
			voice_setting.so_spvolume = trackBarSAPIVolume.Value;
			voice_setting.so_spintonation = trackBarSAPIPitch.Value;
			voice_setting.so_spauto_locale = checkBoxAutoLocale.Checked;
			if(checkBoxBilingual.Checked)
				voice_setting.so_bilingual = true;
			else
				voice_setting.so_bilingual = false;
			if(comboBoxSAPIVoice.SelectedIndex >= 0)
				voice_setting.so_englishvoice = comboBoxSAPIVoice.SelectedValue as string;
			else
				voice_setting.so_englishvoice = "";
			voice_setting.so_sapi_autochange = checkBoxSAPIAutoChange.Checked;
			voice_setting.SettingSave();
			// 「自動的に次のファイルを読み上げない」は音声タブにあるので、ここでも適用して保存する
			app_setting.app_suspend_next_file = checkBoxSuspendNext.Checked;
			app_setting.SettingSave();
			// Must run before SetFSVoiceSettings, because it derives so_speed and so_fast from
			// so_basespeed and both are passed below.
			SpeedAdjustment();
			if(voice_setting.so_sapi == false){
				vc.SetFSVoiceSettings(voice_setting.so_sex,voice_setting.so_voice,voice_setting.so_rate,voice_setting.so_speed,voice_setting.so_intonation,voice_setting.so_pitch,voice_setting.so_fast,voice_setting.so_basespeed);
				vc.SetFSVoiceVolume(voice_setting.so_volume);
				vc.SetFSSignMode(voice_setting.rd_symbol);
				// Reading is set to 0 for each of these character codes, so the FineSpeech engine
				// handles them in the same way every time settings are applied.
				vc.SetFSReadSign(0x8146,0);
				vc.SetFSReadSign(0x8183,0);
				vc.SetFSReadSign(0x8184,0);
				vc.SetFSReadSign(0x815C,0);
				vc.SetFSReadSign(0x815D,0);
				vc.SetFSReadSign(0x817C,0);
				vc.SetFSReadSign(0x002D,0);						// アスキー　-
			}
			else{
				vc.SetSAPIVoiceName(voice_setting.so_englishvoice);
				vc.SetSAPIVoiceRate(voice_setting.so_sprate);
				vc.SetSAPIVoiceVolume(voice_setting.so_spvolume);
				vc.SetSAPIVoiceIntonation(voice_setting.so_spintonation);
			}
			vc.englishvoice = voice_setting.so_englishvoice;
			// playMode 0 is FineSpeech, 1 is SAPI and 2 is MSSP. A SAPI selection becomes 2 when
			// the chosen voice belongs to MSSP.
			if(voice_setting.so_sapi)
			{
				vc.playMode = 1;
				if(MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice))
					vc.playMode = 2;
			}
			else
				vc.playMode = 0;
			vc.bilingual = voice_setting.so_bilingual;
			// Ranges differ by engine. SAPI speed runs from -9 to 10 and volume from 0 to 100 in
			// steps of 10. FineSpeech speed runs from 1 to 20 and volume from 0 to 10. Value is
			// set after Minimum and Maximum so it falls inside the new range.
			if(voice_setting.so_sapi)
			{
				panelSpeed.Minimum = -9;
				panelSpeed.Maximum = 10;
				panelSpeed.Step = 1;
				panelSpeed.Value = trackBarSAPISpeed.Value;
				panelVolume.Minimum = 0;
				panelVolume.Maximum = 100;
				panelVolume.Step = 10;
				panelVolume.Value = trackBarSAPIVolume.Value;
				this.textBoxSpeed.Text = voice_setting.so_sprate.ToString();
				this.textBoxVolume.Text = voice_setting.so_spvolume.ToString();
			}
			else
			{
				panelSpeed.Minimum = 1;
				panelSpeed.Maximum = 20;
				panelSpeed.Step = 1;
				panelSpeed.Value = trackBarSpeed.Value;
				panelVolume.Minimum = 0;
				panelVolume.Maximum = 10;
				panelVolume.Step = 1;
				panelVolume.Value = trackBarVolume.Value;
				// In FineSpeech mode the box shows the derived so_speed, not the trackbar's base
				// speed; for example, base speed 15 displays 3.
				this.textBoxSpeed.Text = voice_setting.so_speed.ToString();
				this.textBoxVolume.Text = voice_setting.so_volume.ToString();
			}
			if(voice_setting.so_sapi == false)
				textBoxLocale.Text = "日本語";
			else if(!MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice))
				textBoxLocale.Text = SAPIControl.GetLanguageDisplayName(voice_setting.so_englishvoice);
			else
				textBoxLocale.Text = MSSPControl.GetLanguageDisplayName(voice_setting.so_englishvoice);

			buttonApply.Enabled = false;
			voice_setting_temp.Copy(voice_setting);
			app_setting_temp.Copy(app_setting);
		}
		/// <summary>
		/// Applies and saves the display and save tabs, then redraws the main form. Only
		/// app_setting_temp is resynchronised here; the voice temporary copy is left alone.
		/// </summary>
		private void buttonApplySave_Click(object sender, System.EventArgs e)
		{
			app_setting.app_text_disp_tag = checkBoxDispTag.Checked;
			app_setting.app_picture_erea_hide = checkBoxHideImageErea.Checked;
			app_setting.app_main_back_original = checkBoxMainBackGround.Checked;
			app_setting.app_main_back_filepath = textBoxMainBackGround.Text;
			app_setting.app_background_color = (Color)comboBoxBackGroundColor.SelectedValue;
			app_setting.app_text_highlight_color = (Color)comboBoxHighlightColor.SelectedValue;
			app_setting.app_text_back_color = (Color)comboBoxTextBackGroundColor.SelectedValue;
			app_setting.app_text_color = (Color)comboBoxTextColor.SelectedValue;
			app_setting.app_textzoom = trackBarTextZoom2.Value;
			app_setting.app_picturezoom = trackBarPictureZoom2.Value;
			app_setting.app_bgm_filename = textBoxBgm.Text;
			app_setting.app_bgm_volume = colorSliderVolume.Value;
			app_setting.app_suspend_next_file = checkBoxSuspendNext.Checked;
			app_setting.SettingSave();
			splitContainerRight.Panel2Collapsed = app_setting.app_picture_erea_hide;
			// The custom background image is loaded only when the option is checked and the file
			// exists; otherwise the form's current image is kept.
			if(checkBoxMainBackGround.Checked && File.Exists(textBoxMainBackGround.Text))
				this.BackgroundImage = new Bitmap(textBoxMainBackGround.Text);
			richTextBoxMain.SelectionColor = app_setting.app_text_highlight_color;
			richTextBoxMain.BackColor = app_setting.app_text_back_color;
			richTextBoxMain.ForeColor = app_setting.app_text_color;
			ZoomChangeText(app_setting.app_textzoom);
			ZoomChangePicture(app_setting.app_picturezoom);
			trackBarTextZoom2.Value = app_setting.app_textzoom;
			trackBarPictureZoom2.Value = app_setting.app_picturezoom;
			// A transparent background choice uses the built-in panel images on a light-gray form.
			// Any other colour clears those images and uses the colour directly.
			if(app_setting.app_background_color == Color.Transparent)
			{
				splitContainerTop.Panel1.BackgroundImage = JukeDoX2.Properties.Resources.mainL_base;
				splitContainerTop.Panel2.BackgroundImage = JukeDoX2.Properties.Resources.mainR_base_mini;
				this.BackColor = Color.LightGray;
			}
			else
			{
				splitContainerTop.Panel1.BackgroundImage = null;
				splitContainerTop.Panel2.BackgroundImage = null;
				this.BackColor = app_setting.app_background_color;
			}
			save_setting.sv_paragraph = checkBoxParagraph.Checked;
			save_setting.fmt_type = comboBoxFormat.SelectedIndex;
			// The bitrate is stored only while its box is enabled, that is, for a format that has
			// a bitrate list.
			if(comboBoxBitRate.Enabled)
				save_setting.fmt_bitrate = (int)comboBoxBitRate.Items[comboBoxBitRate.SelectedIndex];
			save_setting.SettingSave();
			buttonApplySave.Enabled = false;
			// The current file is processed again so the new display settings take effect on the
			// shown document.
			FileListSelectedIndexChange();
			app_setting_temp.Copy(app_setting);
		}
		/// <summary>
		/// Maps the 1–20 base speed to an engine speed and a speed-up factor. Values 1–10 pass
		/// through with factor 1.0, and values 11–20 combine a lower speed with factors 1.5 to 4.0;
		/// for example, 15 gives speed 3 at 2.0 and 20 gives speed 10 at 4.0. Any other value
		/// leaves so_speed and so_fast unchanged.
		/// </summary>
		public void SpeedAdjustment()
		{
			switch(voice_setting.so_basespeed)
			{
				case 1:
					voice_setting.so_speed = 1;
					voice_setting.so_fast = 1.0;
					break;
				case 2:
					voice_setting.so_speed = 2;
					voice_setting.so_fast = 1.0;
					break;
				case 3:
					voice_setting.so_speed = 3;
					voice_setting.so_fast = 1.0;
					break;
				case 4:
					voice_setting.so_speed = 4;
					voice_setting.so_fast = 1.0;
					break;
				case 5:
					voice_setting.so_speed = 5;
					voice_setting.so_fast = 1.0;
					break;
				case 6:
					voice_setting.so_speed = 6;
					voice_setting.so_fast = 1.0;
					break;
				case 7:
					voice_setting.so_speed = 7;
					voice_setting.so_fast = 1.0;
					break;
				case 8:
					voice_setting.so_speed = 8;
					voice_setting.so_fast = 1.0;
					break;
				case 9:
					voice_setting.so_speed = 9;
					voice_setting.so_fast = 1.0;
					break;
				case 10:
					voice_setting.so_speed = 10;
					voice_setting.so_fast = 1.0;
					break;
				case 11:
					voice_setting.so_speed = 2;
					voice_setting.so_fast = 1.5;
					break;
				case 12:
					voice_setting.so_speed = 4;
					voice_setting.so_fast = 1.5;
					break;
				case 13:
					voice_setting.so_speed = 6;
					voice_setting.so_fast = 1.5;
					break;
				case 14:
					voice_setting.so_speed = 7;
					voice_setting.so_fast = 1.5;
					break;
				case 15:
					voice_setting.so_speed = 3;
					voice_setting.so_fast = 2.0;
					break;
				case 16:
					voice_setting.so_speed = 6;
					voice_setting.so_fast = 2.0;
					break;
				case 17:
					voice_setting.so_speed = 9;
					voice_setting.so_fast = 2.0;
					break;
				case 18:
					voice_setting.so_speed = 2;
					voice_setting.so_fast = 3.0;
					break;
				case 19:
					voice_setting.so_speed = 10;
					voice_setting.so_fast = 3.0;
					break;
				case 20:
					voice_setting.so_speed = 10;
					voice_setting.so_fast = 4.0;
					break;
			}
		}
		
		private void tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Exports the selected file or files. Checked paragraph nodes in treeViewParagraph choose
		/// RecParagraph; with none checked, RecFile2 exports whole files.
		/// </summary>
		public void buttonRecFile_Click(object sender, System.EventArgs e)
		{
			if(listBoxFile.SelectedIndex < 0)return;

			if(listBoxFile.SelectedIndex >= 0){
				if(GetTreeNodeCheckCount(treeViewParagraph) == 0)
					RecFile2(listBoxFile);
				else
					RecParagraph(listBoxFile,treeViewParagraph);
			}
		}
		/// <summary>
		/// Stops playback first so the speech engines are free for file output. With several files
		/// selected, all output goes into one chosen folder with names derived from each source.
		/// With one file, the user names the target, unless the file is split by paragraph into a
		/// folder.
		/// </summary>
		public void RecFile2(ListBox listBoxFileTemp)
		{
			buttonStop.PerformClick();
			FolderBrowserDialog fd = new FolderBrowserDialog();
			if(listBoxFileTemp.SelectedIndices.Count > 1)
			{
				SetFormEnabled(false,this);
				string folderName = "";
				fd.Description = "生成される音声ファイルを保存するフォルダを選択してください。";
				if(fd.ShowDialog() == DialogResult.OK)
					folderName = fd.SelectedPath;
				else
				{
					SetFormEnabled(true,this);
					return;
				}
				string ext = "";
				// Extensions follow fmt_type: 0 is .wav and 1 is .wma. Any other value leaves the
				// name without an extension.
				if(save_setting.fmt_type == 0)
					ext = ".wav";
				else if(save_setting.fmt_type == 1)
					ext = ".wma";
				using(ProcessingForm pr = new ProcessingForm(this))
				{
					pr.parentPoint = new Point(this.Left,this.Top);
					pr.mode = 2;
					pr.Show();
					bRecMulti = true;
					bool catchFlag = false;
					for(int i=0;i<listBoxFileTemp.SelectedItems.Count;i++)
					{
						DictionaryEntry de = (DictionaryEntry)listBoxFileTemp.Items[listBoxFileTemp.SelectedIndices[i]];
						// With paragraph saving on, a document that opens, reads and has at least
						// one paragraph is split into one file per paragraph. If the split fails,
						// the whole batch stops.
						if(save_setting.sv_paragraph)
						{
							DocumentReader.JukeDoXReader opentemp1 = _rf.Create(de.Key.ToString());
							if(opentemp1.OpenPackageCheck() && opentemp1.ReadAll(0) && opentemp1.GetParagraphCount() > 0)
							{
								if(SaveSplitFileToParagraph(de.Key.ToString(),folderName,pr))
									continue;
								else
								{
									catchFlag = true;
									bRecFailed = true;
									break;
								}
							}
						}
						string newFile = CreateFileNameWithoutExtension(de.Key.ToString()) + ext;
						pr.labelDescription.Text = "ファイル生成中...\r\n\r\n" + Path.GetFileName(newFile);
						// bRecFailed is reset before each file so that a failure flagged during
						// SaveFile stops the batch. The completion message appears only if no file
						// failed.
						bRecFailed = false;
						if(SaveFile(de.Key.ToString(),folderName + "\\" + newFile,this.save_setting.fmt_type,true,pr) == true){
							if(bRecFailed == true)break;
						}
					}
					pr.pictureBoxLoading.Enabled = false;
					if(catchFlag == false && bRecFailed == false)
					{
						pr.progressBarPercentage.Value = 100;
						pr.labelPercentage.Text = "100%";
						MessageBox.Show(this,"ファイルの生成が完了しました","生成完了",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					pr.Close();
					SetFormEnabled(true,this);
				}
			}
			else{
				DictionaryEntry de = (DictionaryEntry)listBoxFileTemp.Items[listBoxFileTemp.SelectedIndex];
				if(save_setting.sv_paragraph)
				{
					DocumentReader.JukeDoXReader opentemp1 = _rf.Create(de.Key.ToString());
					if(opentemp1.OpenPackageCheck() && opentemp1.ReadAll(0) && opentemp1.GetParagraphCount() > 0)
					{
						
						SetFormEnabled(false,this);
						string folderName = "";
						fd.Description = "見出しごとに生成される音声ファイルを保存するフォルダを選択してください。";
						if(fd.ShowDialog() == DialogResult.OK)
							folderName = fd.SelectedPath;
						else
						{
							SetFormEnabled(true,this);
							return;
						}
						SaveSplitFileToParagraph(de.Key.ToString(),folderName,null);
						SetFormEnabled(true,this);
						return;
					}
				}
				
				string stemp = "";
				// Text whose stored value contains TextFromIEName has no usable file name, so the
				// dialog proposes a fixed default name.
				if(de.Value.ToString().IndexOf(Defines.Application.TextFromIEName) != -1)
					stemp = "新しい音声";
				else
					stemp = CreateFileNameWithoutExtension(de.Value.ToString());
				SetFormEnabled(false,this);
				SaveFileDialog sd = new SaveFileDialog();
				sd.FileName = stemp;
				sd.Filter = "Waveファイル(*.wav)|*.wav|WMAファイル(*.wma)|*.wma";
				// FilterIndex is 1-based, so fmt_type is shifted by one each way. The format
				// picked in the dialog is saved as the new default.
				sd.FilterIndex = this.save_setting.fmt_type + 1;
				if(sd.ShowDialog() == DialogResult.OK)
				{
					save_setting.fmt_type = sd.FilterIndex-1;
					save_setting.SettingSave();
					using(ProcessingForm pr = new ProcessingForm(this))
					{
						pr.parentPoint = new Point(this.Left,this.Top);
						pr.mode = 2;
						pr.Show();
						pr.labelDescription.Text = "ファイル生成中...\r\n\r\n" + Path.GetFileName(sd.FileName);
						// Records the text currently shown in richTextBoxMain. FAIL and CANCEL
						// show nothing here; RecText reports its own failures.
						Defines.ProcessResult result = RecText(this.richTextBoxMain.Text,sd.FileName,sd.FilterIndex-1,pr);
						switch(result)
						{
							case Defines.ProcessResult.OK:
								MessageBox.Show(this,"ファイルの生成が完了しました","生成完了",MessageBoxButtons.OK,MessageBoxIcon.Information);
								break;
							case Defines.ProcessResult.FAIL:
								break;
							case Defines.ProcessResult.CANCEL:
								break;
						}
						pr.Close();
					}
				}
				SetFormEnabled(true,this);
			}
		}
		/// <summary>
		/// Default overload: the text is split into chunks before recording.
		/// </summary>
		Defines.ProcessResult RecText(string strText,string destFile,int type,ProcessingForm pr)
		{
			return RecText(strText,destFile,type,pr,false);
		}
		/// <summary>
		/// Records strText into destFile: type 0 writes a wave file and type 1 writes WMA at the
		/// saved bitrate. splitRec true speaks strText as one chunk. Returns FAIL if setup or the
		/// FineSpeech save fails, CANCEL once the progress form is hidden, and otherwise OK.
		/// </summary>
		Defines.ProcessResult RecText(string strText,string destFile,int type,ProcessingForm pr,bool splitRec)
		{
			if(Directory.Exists(Defines.Application.AppDataPath) == false)
				Directory.CreateDirectory(Defines.Application.AppDataPath);
			string tempDir = Defines.Application.AppDataPath + @"\rec";
			// The rec folder is rebuilt for every call because each chunk's temporary file is
			// named only by its chunk number.
			if(Func.RecreateDirectory(tempDir) == false)
			{
				MessageBox.Show("音声保存用の一時フォルダの作成に失敗しました","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return Defines.ProcessResult.FAIL;
			}
			if(type == 0)
			{
				if(vc.sapi.SetOutputToWaveFile(destFile,this.Handle) == false)
				{
					SystemMessage.ShowErrorMsg(this,SystemMessage.ERR_CANNOT_SAVE);
					return Defines.ProcessResult.FAIL;
				}
			}
			else if(type == 1)
			{
				if(vc.sapi.CreateWmaWriter(destFile,this.save_setting.fmt_bitrate,this.Handle) == false)
				{
					SystemMessage.ShowErrorMsg(this,SystemMessage.ERR_CANNOT_SAVE);
					return Defines.ProcessResult.FAIL;
				}
			}
			// The progress form's handle is passed to the engine so it can update the progress bar
			// during recording.
			vc.prFormHandle = pr.Handle;//プログレスバー更新用
			InitializeVoiceSettings();
			ArrayList al = new ArrayList();
			if(splitRec == true)
				al.Add(strText);
			else
				al = VoiceControl.SplitReadText(strText);
			string strEnglishVoice = voice_setting.so_englishvoice;
			// Chunks use the saved engine by default. playMode 0 is FineSpeech, 1 is SAPI and 2 is
			// MSSP, matching the switch below.
			int playMode = voice_setting.so_sapi == false ? 0:1;
			if(playMode == 1 && MSSPControl.IsVoiceMSSP(strEnglishVoice))playMode = 2;
			Settings.TagList tlist = new Settings.TagList();

			vc.playStatus = 1;
			vc.playMode = 1;
			// recMode is the output type plus one, so wave gives 1 and WMA gives 2.
			vc.sapi.recMode = type + 1;
			
			//SAPIのロケール設定
			string voicename = "";
			// With automatic locale on and a document open, a voice matching the document locale
			// overrides the engine choice. If SAPI rejects that voice name, the voice is set on
			// MSSP instead.
			if(voice_setting.so_spauto_locale == true && openxml != null)
				voicename = GetLocaleVoiceName(openxml.dataInfo.fileProperty.sLocale);
			if(voicename != ""){
				playMode = 1;
				strEnglishVoice = voicename;
				if(vc.sapi.SetVoiceName(voicename) == false)
				{
					playMode = 2;
					vc.mssp.SetVoiceName(voicename);
				}
			}

			int i = 1;
			foreach(string p in al)
			{
				// Progress uses i, which advances only on non-blank chunks. With 4 chunks the
				// first shows 25%; a blank chunk repeats the previous value.
				pr.progressBarPercentage.Value = i*100 / al.Count;
				pr.labelPercentage.Text = pr.progressBarPercentage.Value + "%";
				pr.Update();
				if(p.Trim() != "")
				{
					string ss = Defines.Application.AppDataPath + @"\rec\" + i.ToString();
					int pm = 0;
					// In FineSpeech mode with bilingual on, a chunk that is not Japanese goes to
					// the English voice's engine, MSSP or SAPI, instead of FineSpeech.
					if(playMode == 0 && voice_setting.so_bilingual == true &&
						!VoiceControl.IsJapaneseString(p))
					{
						//非日本語であってかつbilingual=trueの場合
						if(MSSPControl.IsVoiceMSSP(strEnglishVoice))
							pm = 2;
						else
							pm = 1;
					}
					else
					{
						pm = playMode;
					}
					switch(pm)
					{
						case 0://FineSpeech
							ss += ".wav";//FSの場合は必ず.wav
							bRecFlag = true;
							bRecFailed = false;
							// The chunk is saved to the numbered temporary wave file, with the run
							// of wave dashes replaced by the engine tag "<VA9>" first.
							if(Voice.SaveToFile(p.Replace("～～～～～～～～～～","<VA9>"),ss,1,pr.Handle,0) == false)
							{
								MessageBox.Show(this,"ファイル生成に失敗しました","生成失敗",MessageBoxButtons.OK,MessageBoxIcon.Error); 
								bRecFailed = true;
								bRecFlag = false;
								SetFormEnabled(true,this);
								return Defines.ProcessResult.FAIL;
							}
							// Nothing in this loop clears bRecFlag; it ends when a handler run
							// through DoEvents clears it. Hiding the progress form cancels
							// recording and returns CANCEL.
							while(bRecFlag)
							{
								Application.DoEvents();
								if(pr.Visible == false)
								{
									vc.RecCancel();
									return Defines.ProcessResult.CANCEL;
								}
							}
							//ファイルのフラッシュを待つためにSAPIに依頼する
							bRecFlag = false;
							bRecFlagSAPI = true;
							// The chunk's wave file is handed to SAPI, the writer of the output
							// file. The loop then waits for bRecFlagSAPI to be cleared in the same
							// way.
							vc.sapi.OutputSoundFile(ss);
							while(bRecFlagSAPI)
							{
								Application.DoEvents();
								if(pr.Visible == false)
								{
									vc.RecCancel();
									return Defines.ProcessResult.CANCEL;
								}
							}
							bRecFlagSAPI = false;
							break;
						case 1://SAPI
							bRecFlagSAPI = true;
							bRecFailed = false;
							// SAPI speaks the chunk straight into the output set up at the start,
							// so no temporary file is used.
							vc.sapi.Output(p);
							//SAPIの関係でApplication.DoEventsを先に発生させる
							Application.DoEvents();
							while(bRecFlagSAPI)
							{
								Application.DoEvents();
								if(pr.Visible == false)
								{
									vc.RecCancel();
									return Defines.ProcessResult.CANCEL;
								}
							}
							bRecFlagSAPI = false;
							break;
						case 2://MSSP
							ss += ".wav";
							bRecFlag = true;
							bRecFailed = false;
		
							// MSSP records the chunk to its own temporary wave file. That file
							// then goes through SAPI into the output, as in the FineSpeech case.
							vc.mssp.SetOutputToWaveFile(ss,this.Handle);
							vc.mssp.recMode = 1; // Native
							vc.mssp.Output(p);
							Application.DoEvents();
							while(bRecFlag)
							{
								Application.DoEvents();
								if(pr.Visible == false)
								{
									vc.RecCancel();
									return Defines.ProcessResult.CANCEL;
								}
							}
							vc.mssp.RecCancel();
							//ファイルのフラッシュを待つためにSAPIに依頼する
							bRecFlag = false;
							bRecFlagSAPI = true;
							vc.sapi.OutputSoundFile(ss);
							while(bRecFlagSAPI)
							{
								Application.DoEvents();
								if(pr.Visible == false)
								{
									vc.RecCancel();
									return Defines.ProcessResult.CANCEL;
								}

							}
							bRecFlagSAPI = false;
							break;
					}

					i++;
				}
			}
			pr.progressBarPercentage.Value = 100;
			pr.labelPercentage.Text = pr.progressBarPercentage.Value + "%";
			pr.pictureBoxLoading.Enabled = false;
			// Waits for SAPI to finish writing, then takes both engines out of recording mode.
			// Hiding the progress form during this wait still returns CANCEL.
			while(vc.sapi.IsPlaying() == true)
			{
				Application.DoEvents();
				if(pr.Visible == false)
				{
					vc.RecCancel();
					return Defines.ProcessResult.CANCEL;
				}
			}
			vc.sapi.RecCancel();//ファイル生成モード解除
			vc.mssp.RecCancel();
			
			return Defines.ProcessResult.OK;
		}
	}
}
