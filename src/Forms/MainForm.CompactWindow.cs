/*
 * Switches the main form between a full window and a compact control strip, and handles the menu,
 * key and button events for reading, recording, editing, repeat and shuffle. SwitchFormMode moves
 * panelControl and buttonModify between parents and lays out the controls, either from the stored
 * positions in formSizeAndLocation or by chaining them left to right. It records the mode in
 * iWindowMode, with 0 for full and 1 for compact. ApplyTemp copies the settings controls into
 * voice_setting, app_setting and save_setting, saves the voice settings, then pushes them to vc
 * and refreshes the meters, colors and backgrounds. The cancel handlers copy the _temp settings
 * back and call UpdateSettings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using JukeDoX2.Settings;
using JukeDoX2.Functions;
using JukeDoX2.DocumentReader;
using JukeDoX2.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace JukeDoX2.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Orders boxed ints in descending order: Compare returns y - x, so for x = 3 and y = 5 it
        /// returns 2 and 5 sorts ahead of 3. Both arguments must be boxed int, or the casts throw
        /// InvalidCastException.
        /// </summary>
        public class IntInverseSorter : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                return (int)y - (int)x;
            }
        }
        public delegate void ProcessingDirectory(string fileName);
        private delegate void SetTextForm();
        private ReaderFactory _rf = new ReaderFactory();
        public Process processXdoc2txt = null;
        private string xdoc2txtString = "";

        #region Form event

        /// <summary>
        /// A flag of true builds the full window and false builds the compact strip. The three
        /// if/else blocks below must agree on the same flag, because each one finishes a different
        /// part of the same layout.
        /// </summary>
        void SwitchFormMode(bool flag)
        {
            // The form stays hidden while controls are reparented, resized and moved, so those
            // intermediate states are not drawn, and it is shown again at the end.
            this.Visible = false;

            if (flag)
            {
                // The full window takes its width and height from the saved application settings
                // and is placed at the top-left corner of the screen.
                Width = Properties.Settings.Default.main_width;
                Height = Properties.Settings.Default.main_height;
                FormBorderStyle = FormBorderStyle.FixedSingle;
                Location = new Point(0, 0);
                // A WinForms control has only one parent, so adding panelControl here takes it out
                // of the form, and adding buttonModify to panelTextAndZoom takes it out of
                // panelControl.
                splitContainerTop.Panel1.Controls.Add(panelControl);

                panelTextAndZoom.Controls.Add(buttonModify);
                panelControl.Size = panelControl.MinimumSize;
                panelControl.Dock = DockStyle.Bottom;
                panelControl.Location = new Point(0, 0);
                // The full window gives panelControl no context menu, while the compact branch
                // attaches contextMenuStripPanelControl instead.
                panelControl.ContextMenuStrip = null;
            }
            else
            {
                // At this point MinimumSize still holds the full-window minimum. The compact
                // minimum of 400 by 100 is set and applied near the end of the method, and that
                // final assignment also overrides the Height set below.
                Size = MinimumSize;
                // panelControl moves onto the form and fills it. buttonModify moves into
                // panelControl and is anchored top-left, so the compact layout positions it from
                // the left edge.
                Controls.Add(panelControl);
                panelControl.Controls.Add(buttonModify);
                buttonModify.Anchor = (AnchorStyles.Top | AnchorStyles.Left);

                Height = Properties.Settings.Default.main_height;
                FormBorderStyle = FormBorderStyle.FixedSingle;
                panelControl.Size = panelControl.MinimumSize;
                panelControl.Dock = DockStyle.Fill;
                panelControl.Location = new Point(0, 0);
                panelControl.ContextMenuStrip = contextMenuStripPanelControl;
            }

            // The split view, seek buttons, progress bar and time label exist only in the full
            // window.
            splitContainerTop.Visible = flag;
            buttonRewind.Visible = flag;
            buttonFastForward.Visible = flag;
            progressBarTime.Visible = flag;
            labelTime.Visible = flag;

            if (flag)
            {
                // Full mode restores the positions and sizes stored in formSizeAndLocation,
                // including the full-size meters and panels.
                buttonPrev.Location = formSizeAndLocation.prevButton;
                buttonStop.Location = formSizeAndLocation.stopButton;
                buttonPlay.Location = formSizeAndLocation.playButton;
                buttonRecFile.Location = formSizeAndLocation.recButton;
                buttonNext.Location = formSizeAndLocation.nextButton;

                pictureBoxMeterSpeed.Location = formSizeAndLocation.pictureSpeed;
                panelSpeed.Location = formSizeAndLocation.panelSpeed;

                pictureBoxMeterVolume.Location = formSizeAndLocation.pictureVolume;
                panelVolume.Location = formSizeAndLocation.panelVolume;

                textBoxLocale.Location = formSizeAndLocation.textBoxLocale;
                label21.Location = formSizeAndLocation.label21;
                textBoxSpeed.Location = formSizeAndLocation.textBoxSpeed;
                label20.Location = formSizeAndLocation.label20;
                textBoxVolume.Location = formSizeAndLocation.textBoxVolume;

                buttonModify.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                buttonModify.Location = formSizeAndLocation.modifyButton;
                pictureBoxMeterSpeed.Size = formSizeAndLocation.pictureSpeedSize;
                pictureBoxMeterVolume.Size = formSizeAndLocation.pictureVolumeSize;
                panelSpeed.Size = formSizeAndLocation.panelSpeedSize;
                panelVolume.Size = formSizeAndLocation.panelVolumeSize;
            }
            else
            {
                // Each control is placed adjustX pixels to the right of the previous one, at Left
                // + Width + adjustX. For example, if buttonPrev sits at x 15 and is 40 wide,
                // buttonStop starts at 15 + 40 + 5 = 60. The vertical offsets 10, 5, 0, 5 and 10
                // put Play highest and the outer buttons lowest. adjustY is 0, so it shifts
                // nothing.
                int x = 15;
                int adjustX = 5;
                int y = 0;
                int adjustY = 0;
                buttonPrev.Location = new Point(x, y + 10);
                buttonStop.Location = new Point(buttonPrev.Left + buttonPrev.Width + adjustX, y + 5);
                buttonPlay.Location = new Point(buttonStop.Left + buttonStop.Width + adjustX, y);
                buttonRecFile.Location = new Point(buttonPlay.Left + buttonPlay.Width + adjustX, y + 5);
                buttonNext.Location = new Point(buttonRecFile.Left + buttonRecFile.Width + adjustX, y + 10);

                // The half sizes must be set before the positions below, because panelSpeed,
                // pictureBoxMeterVolume, panelVolume and buttonModify are placed using the widths
                // of their left neighbours.
                pictureBoxMeterSpeed.Size = formSizeAndLocation.pictureSpeedHalfSize;
                pictureBoxMeterVolume.Size = formSizeAndLocation.pictureVolumeHalfSize;
                panelSpeed.Size = formSizeAndLocation.panelSpeedHalfSize;
                panelVolume.Size = formSizeAndLocation.panelVolumeHalfSize;

                // Transparent backgrounds let panelControl's background image, which is set
                // further down when the app background color is Transparent, show through the
                // controls.
                buttonNext.BackColor = Color.Transparent;
                buttonPlay.BackColor = Color.Transparent;
                buttonStop.BackColor = Color.Transparent;
                buttonPrev.BackColor = Color.Transparent;
                panelSpeed.BackColor = Color.Transparent;
                panelVolume.BackColor = Color.Transparent;
                pictureBoxMeterSpeed.BackColor = Color.Transparent;
                pictureBoxMeterVolume.BackColor = Color.Transparent;
                buttonRecFile.BackColor = Color.Transparent;
                buttonModify.BackColor = Color.Transparent;
                label20.BackColor = Color.Transparent;
                label21.BackColor = Color.Transparent;

                // The meter row continues after buttonNext. buttonModify closes the row 10 pixels
                // after panelVolume and 20 pixels lower.
                pictureBoxMeterSpeed.Location = new Point(buttonNext.Left + buttonNext.Width + 10, y + 10);
                panelSpeed.Location = new Point(pictureBoxMeterSpeed.Left + pictureBoxMeterSpeed.Width, y + 10);
                pictureBoxMeterVolume.Location = new Point(panelSpeed.Left + panelSpeed.Width + adjustX, y + 10);
                panelVolume.Location = new Point(pictureBoxMeterVolume.Left + pictureBoxMeterVolume.Width, y + 10);
                buttonModify.Location = new Point(panelVolume.Left + panelVolume.Width + 10, y + 20);

                // The second row starts 5 pixels below buttonPlay, the highest button at y 0, so
                // it clears the whole button row. Each label sits 2 pixels lower than the text
                // boxes beside it.
                y = buttonPlay.Height + 5;
                textBoxLocale.Location = new Point(x, y + adjustY);
                label21.Location = new Point(textBoxLocale.Left + textBoxLocale.Width + adjustX, y + 2 + adjustY);
                textBoxSpeed.Location = new Point(label21.Left + label21.Width, y + adjustY);
                label20.Location = new Point(textBoxSpeed.Left + textBoxSpeed.Width + adjustX, y + 2 + adjustY);
                textBoxVolume.Location = new Point(label20.Left + label20.Width, y + adjustY);
            }

            // The custom minimize, maximize and close buttons appear only in the full window.
            button_minimize.Visible = flag;
            button_maximize.Visible = flag;
            button_close.Visible = flag;

            if (flag)
            {
                panelControl.BackgroundImage = null;
                FormBorderStyle = FormBorderStyle.Sizable;

                // Full mode takes both minimum sizes and the panel size from formSizeAndLocation
                // and turns scrolling on for the panel and the form.
                MinimumSize = formSizeAndLocation.minimumSize;
                panelControl.MinimumSize = formSizeAndLocation.controlPanelMinimumSize;
                panelControl.Size = formSizeAndLocation.controlPanelSize;
                panelControl.AutoScroll = true;
                // 小画面の間に広がった分を戻す（スクロール領域が子の大きさに合わせて広がり続けないように）
                splitContainerTop.Size = ClientSize;
                AutoScroll = true;
            }
            else
            {
                // In compact mode the skin image is used only when the background color is
                // Transparent, matching how ApplyTemp picks the split panel images.
                if (app_setting.app_background_color == Color.Transparent)
                {
                    panelControl.BackgroundImage = Properties.Resources.mainL_base;
                }
                else
                {
                    panelControl.BackgroundImage = null;
                }
                FormBorderStyle = FormBorderStyle.Sizable;
                // The border stays Sizable, but the sizing grip is hidden in compact mode.
                SizeGripStyle = SizeGripStyle.Hide;
                MinimumSize = new Size(400, 100);
                panelControl.MinimumSize = new Size(400, 100);
                panelControl.AutoScroll = false;
                AutoScroll = false;
                // This last resize gives the compact window 400 by 100, whatever Height was set to
                // earlier in the method.
                Size = MinimumSize;

            }
            this.Visible = true;

            // iWindowMode is recorded only after the layout is complete: 0 for the full window and
            // 1 for the compact one.
            iWindowMode = flag ? 0 : 1;
        }

        void button8_Click(object sender, EventArgs e)
        {
            // Enters compact mode.
            SwitchFormMode(false);
        }

        void ToolStripMenuItem_QuitMiniControl_Click(object sender, EventArgs e)
        {
            // Closing from the compact strip's menu closes the whole main form.
            Close();
        }

        void ToolStripMenuItem_EditCurrentText_Click(object sender, EventArgs e)
        {
            // Clicking buttonModify runs the same edit handler as in the full window.
            buttonModify.PerformClick();
        }

        /// <summary>
        /// edit if already read text
        /// </summary>
        void EditFromMiniWindow()
        {
            // The full window is restored first, so listBoxFile and the editing controls are back
            // in place before the list is reloaded.
            SwitchFormMode(true);
            // The path is read from playing before the playlist is reopened, which replaces the
            // contents of listBoxFile.
            string fileName = playing.FileNameWithPath;
            // 直近と同じファイルがある場合
            app_setting.app_playlist_name = Func.OpenPlayList(listBoxFile, OpenPlayListType.Default, "", -1);
            // Looks up an entry keyed by the file path with the temporary display name. Any index
            // of 0 or more selects that existing entry, and a negative result falls through to
            // adding the file.
            int m = Func.SearchTemporaryText(new DictionaryEntry(fileName, Func.MakeTemporaryDispNameIE()), listBoxFile);
            if (m >= 0)
            {
                listBoxFile.SelectedItems.Clear();
                listBoxFile.SelectedIndex = m;
            }
            else // If there is no same file as last time
            {
                // FileOpen appends the file, so the new entry is taken as the last item.
                // DictionaryEntry is a struct, so the edited copy has to be written back into
                // Items[n] for the temporary display name to appear.
                FileOpen(fileName);
                int n = listBoxFile.Items.Count - 1;
                {
                    DictionaryEntry pair = (DictionaryEntry)listBoxFile.Items[n];
                    pair.Value = Func.MakeTemporaryDispNameIE();
                    listBoxFile.Items[n] = pair;
                    listBoxFile.SelectedItems.Clear();
                    listBoxFile.SelectedIndex = n;
                }
            }
            // 通常画面では選んだ文書を1秒後に開くので、ここで開いておく（後から開くと編集が読み込みで終わってしまう）
            fileOpenTimer_Tick(null, null);
        }

        #endregion


        #region user operation event

        void buttonCancelVoice_Click(object sender, EventArgs e)
        {
            // Restores the application and voice settings from the copies kept in the _temp
            // objects, then UpdateSettings refreshes the controls from them.
            app_setting.Copy(app_setting_temp);
            voice_setting.Copy(voice_setting_temp);
            UpdateSettings();
        }

        void buttonCancelSave_Click(object sender, EventArgs e)
        {
            // Only the application settings come back from a temporary copy; recording settings
            // are reloaded as described below.
            app_setting.Copy(app_setting_temp);
            // 録音設定は適用したとき保存した値に戻す
            save_setting = new SaveSettings();
            UpdateSettings();
        }

        /// <summary>
        /// Handlers such as textBoxBgm_TextChanged call this whenever a setting changes, so edits
        /// take effect at once instead of waiting for a confirm button.
        /// </summary>
        private void ApplyTemp()
        {
            // Control events that fire before bIsInitialize is set return here, so values from
            // controls that are still being filled are never written back or pushed to the engine.
            if( bIsInitialize == false){
                return;
            }
            voice_setting.so_basespeed = trackBarSpeed.Value;
            voice_setting.so_pitch = (uint)trackBarPitch.Value;
            voice_setting.so_intonation = (uint)trackBarIntonation.Value;
            voice_setting.so_volume = (uint)trackBarVolume.Value;
            // so_voice is 1-based, so combo index 0 gives 1. so_rate is reversed: index 0 gives 2,
            // 1 gives 1 and 2 gives 0. With no selection (index -1), so_voice becomes 0 and
            // so_rate becomes 3.
            voice_setting.so_voice = (uint)(comboBoxVoice.SelectedIndex + 1);
            voice_setting.so_rate = (uint)(2 - comboBoxRate.SelectedIndex);
            if (checkBoxSignMode.Checked)
            {
                voice_setting.rd_symbol = 1;
            }
            else
            {
                voice_setting.rd_symbol = 0;
            }
            // The SAPI path is chosen whenever radioButtonFS is not checked.
            if (radioButtonFS.Checked)
            {
                voice_setting.so_sapi = false;
            }
            else
            {
                voice_setting.so_sapi = true;
            }
            voice_setting.so_sprate = trackBarSAPISpeed.Value;
            voice_setting.so_spvolume = trackBarSAPIVolume.Value;
            voice_setting.so_spintonation = trackBarSAPIPitch.Value;
            voice_setting.so_spauto_locale = checkBoxAutoLocale.Checked;
            if (checkBoxBilingual.Checked)
            {
                voice_setting.so_bilingual = true;
            }
            else
            {
                voice_setting.so_bilingual = false;
            }
            // With no voice selected, the English voice name becomes an empty string. The as cast
            // gives null if SelectedValue is not a string.
            if (comboBoxSAPIVoice.SelectedIndex >= 0)
            {
                voice_setting.so_englishvoice = comboBoxSAPIVoice.SelectedValue as string;
            }
            else
            {
                voice_setting.so_englishvoice = "";
            }
            // The settings are saved (with the speed pair derived from the base speed) before
            // they are pushed to the engine, so a failure in the engine calls does not lose them.
            SpeedAdjustment();
            voice_setting.SettingSave();

            // Only the selected engine receives its voice parameters; the other engine's values
            // stay saved but are not sent.
            if (!voice_setting.so_sapi)
            {
                vc.SetFSVoiceSettings(voice_setting.so_sex, voice_setting.so_voice, voice_setting.so_rate, voice_setting.so_speed, voice_setting.so_intonation, voice_setting.so_pitch, voice_setting.so_fast, voice_setting.so_basespeed);
                vc.SetFSVoiceVolume(voice_setting.so_volume);
                vc.SetFSSignMode(voice_setting.rd_symbol);
            }
            else
            {
                vc.SetSAPIVoiceName(voice_setting.so_englishvoice);
                vc.SetSAPIVoiceRate(voice_setting.so_sprate);
                vc.SetSAPIVoiceVolume(voice_setting.so_spvolume);
                vc.SetSAPIVoiceIntonation(voice_setting.so_spintonation);
            }
            vc.englishvoice = voice_setting.so_englishvoice;
            // playMode is 0 for the FS engine and 1 for SAPI, and it is raised to 2 when
            // MSSPControl.IsVoiceMSSP recognises the chosen voice.
            if (voice_setting.so_sapi)
            {
                vc.playMode = 1;
                if (MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice))
                    vc.playMode = 2;
            }
            else
                vc.playMode = 0;

            vc.bilingual = voice_setting.so_bilingual;

            // The meter panels switch to the active engine's scale. SAPI uses a speed of -9 to 10
            // and a volume of 0 to 100 in steps of 10; FS uses a speed of 1 to 20 and a volume of
            // 0 to 10. Each value is taken from that engine's own track bar after its range is
            // set.
            if (voice_setting.so_sapi)
            {
                panelSpeed.Minimum = -9;
                panelSpeed.Maximum = 10;
                panelSpeed.Step = 1;
                panelSpeed.Value = trackBarSAPISpeed.Value;

                panelVolume.Minimum = 0;
                panelVolume.Maximum = 100;
                panelVolume.Step = 10;
                panelVolume.Value = trackBarSAPIVolume.Value;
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
            }
            panelSpeed.SelectPicture(panelSpeed.Value);
            panelVolume.SelectPicture(panelVolume.Value);

            // The language box shows a fixed Japanese label for FS. For other voices it shows the
            // display name from SAPIControl or MSSPControl, depending on which one recognises the
            // voice.
            if (!voice_setting.so_sapi)
            {
                textBoxLocale.Text = "日本語";
            }
            else
            if (!MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice))
            {
                textBoxLocale.Text = SAPIControl.GetLanguageDisplayName(voice_setting.so_englishvoice);
            }
            else
            {
                textBoxLocale.Text = MSSPControl.GetLanguageDisplayName(voice_setting.so_englishvoice);
            }
            // The speed and volume boxes show so_speed and so_volume for FS, and so_sprate and
            // so_spvolume for SAPI.
            if (!voice_setting.so_sapi){
                textBoxLocale.Text = "日本語";
                textBoxSpeed.Text = voice_setting.so_speed.ToString();
                textBoxVolume.Text = voice_setting.so_volume.ToString();
            }
            else
            {
                if (!MSSPControl.IsVoiceMSSP(voice_setting.so_englishvoice))
                {
                    textBoxLocale.Text = SAPIControl.GetLanguageDisplayName(voice_setting.so_englishvoice);
                }
                else
                {
                    textBoxLocale.Text = MSSPControl.GetLanguageDisplayName(voice_setting.so_englishvoice);
                }
                textBoxSpeed.Text = voice_setting.so_sprate.ToString();
                textBoxVolume.Text = voice_setting.so_spvolume.ToString();
            }
            //----------- コンボボックスの「背景色」「文字色」「蛍光ペン色」
            bool changeColor = false;
            // The comparison must run before the four colors are overwritten below, or the stored
            // and selected colors would always be equal. The casts require every combo box to have
            // a Color as its SelectedValue.
            if (app_setting.app_background_color != (Color)comboBoxBackGroundColor.SelectedValue ||
                app_setting.app_text_highlight_color != (Color)comboBoxHighlightColor.SelectedValue ||
                app_setting.app_text_back_color != (Color)comboBoxTextBackGroundColor.SelectedValue ||
                app_setting.app_text_color != (Color)comboBoxTextColor.SelectedValue
                )
            {
                changeColor = true;
            }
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
            // Setting app_picture_erea_hide collapses the picture side of splitContainerRight.
            splitContainerRight.Panel2Collapsed = app_setting.app_picture_erea_hide;
            richTextBoxMain.SelectionColor = app_setting.app_text_highlight_color;
            richTextBoxMain.BackColor = app_setting.app_text_back_color;
            richTextBoxMain.ForeColor = app_setting.app_text_color;
            // Tag colors are redrawn only when at least one of the four colors actually changed.
            if (changeColor)
            {
                richTextBoxMain.ChangeTagColor();
            }
            // A Transparent background color means the skin images with a LightGray form, while
            // any other color clears the images and becomes the form's BackColor.
            if (app_setting.app_background_color == Color.Transparent)
            {
                splitContainerTop.Panel1.BackgroundImage = Properties.Resources.mainL_base;
                splitContainerTop.Panel2.BackgroundImage = Properties.Resources.mainR_base_mini;
                BackColor = Color.LightGray;
            }
            else
            {
                splitContainerTop.Panel1.BackgroundImage = null;
                splitContainerTop.Panel2.BackgroundImage = null;
                BackColor = app_setting.app_background_color;
            }
            save_setting.sv_paragraph = checkBoxParagraph.Checked;
        }

        private void ToolStripMenuItemText_RecSelected_Click(object sender, EventArgs e)
        {
            // With an empty selection, nothing is recorded and no dialog opens.
            if(richTextBoxMain.SelectedText == "")
            {
                return;
            }
            string selectedText = richTextBoxMain.SelectedText;
            // The suggested file name is the first eight characters of the selection, with invalid
            // file name characters replaced by '_'. For example, "a:b c d e f" becomes "a_b c d ".
            string fileName = Func.ReplaceInvalidFileName(selectedText.Substring(0, Math.Min(8, selectedText.Length)), '_');
            // The form is disabled during the dialog and recording and re-enabled at the end,
            // whether the dialog is accepted or cancelled.
            SetFormEnabled(false, this);
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = fileName;
            dialog.Filter = "Waveファイル(*.wav)|*.wav|WMAファイル(*.wma)|*.wma";
            // FilterIndex is 1-based while fmt_type is 0-based (0 for WAV, 1 for WMA). The chosen
            // format is saved before recording starts.
            dialog.FilterIndex = save_setting.fmt_type + 1;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                save_setting.fmt_type = dialog.FilterIndex - 1;
                save_setting.SettingSave();
                // The using block disposes the progress form even if RecText throws. The same form
                // is passed to RecText.
                using (ProcessingForm pf = new ProcessingForm(this))
                {
                    pf.parentPoint = new Point(Left, Top);
                    pf.mode = 2;
                    pf.Show();
                    pf.labelDescription.Text = "ファイル生成中...\r\n\r\n" + Path.GetFileName(dialog.FileName);
                    Defines.ProcessResult r = RecText(richTextBoxMain.SelectedText,dialog.FileName, dialog.FilterIndex-1,pf);
                    // Only a successful recording shows a completion message; FAIL and CANCEL
                    // return quietly here.
                    switch (r){
                        case Defines.ProcessResult.OK:
                            MessageBox.Show(this, "ファイルの生成が完了しました", "生成完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case Defines.ProcessResult.FAIL:
                            break;
                        case Defines.ProcessResult.CANCEL:
                            break;
                    }
                    pf.Close();
                }
            }
            SetFormEnabled(true, this);
        }

        private void ToolStripMenuItemTag_PlaySelected_Click(object sender, EventArgs e)
        {
            // Reading functions are enabled before the empty-selection check, so this runs even
            // when nothing gets played.
            ReadingFunctionEnabled(true);
            if (richTextBoxMain.SelectionLength <= 0)
            {
                return;
            }
            // Plays only the selected text, passing its start offset in the full text.
            VoiceOutput(richTextBoxMain.SelectedText, 0, richTextBoxMain.SelectionStart, Defines.PlayMode.Selection);
        }

        private void ToolStripMenuItem_DocxPlayHere_Click(object sender, EventArgs e)
        {
            // An empty list plays nothing. With no selected row, the first row is selected and
            // read.
            if (listViewEditDocx.Items.Count == 0)
            {
                return;
            }
            if (listViewEditDocx.SelectedIndices.Count == 0)
            {
                listViewEditDocx.Items[0].Selected = true;
            }

            // The text to read comes from the second column of the first selected row.
            string textString = listViewEditDocx.SelectedItems[0].SubItems[1].Text;
            VoiceOutput(textString, 0, 0, Defines.PlayMode.ListView);
        }

        private void ToolStripMenuItemFile_ModifyText_Click(object sender, EventArgs e)
        {
            // Runs the same edit toggle as the button.
            buttonModify.PerformClick();
        }

        private void ToolStripMenuItem_RepeatOff_Click(object sender, EventArgs e)
        {
            // Each repeat menu item sets one repeat mode through RepeatSetting.
            RepeatSetting(ApplicationSetting.Repeat.OFF);
        }
        private void ToolStripMenuItem_RepeatOne_Click(object sender, EventArgs e)
        {
            RepeatSetting(ApplicationSetting.Repeat.ONE);
        }
        private void ToolStripMenuItem_RepeatAll_Click(object sender, EventArgs e)
        {
            RepeatSetting(ApplicationSetting.Repeat.ALL);
        }
        private void ToolStripMenuItem_ShuffleOff_Click(object sender, EventArgs e)
        {
            ShuffleSetting(ApplicationSetting.Shuffle.OFF);
        }
        private void ToolStripMenuItem_ShuffleOn_Click(object sender, EventArgs e)
        {
            // Turning shuffle on also rebuilds the shuffle order through MakeShuffleTable.
            ShuffleSetting(ApplicationSetting.Shuffle.ON);
            MakeShuffleTable();
        }

        private void treeViewParagraph_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (carriage return, 0x0D) starts playback from the paragraph tree. Marking
            // the key handled stops default processing of it.
            if (e.KeyChar != 0xd)
            {
                return;
            }
            buttonPlay.PerformClick();
            e.Handled = true;
        }

        private void ヘルプHToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The manual is beside the program, wherever the working directory has moved to.
            try
            {
                // Opens the manual with whatever program is associated with .docx. Any exception,
                // such as a missing file or no associated program, is caught, so the menu item
                // then does nothing.
                Process.Start(Application.StartupPath + @"\JukeDoX2オンラインマニュアル.docx");
            }
            catch (Exception)
            {
            }
        }

        private void listViewEditDocx_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the edit list acts like pressing buttonModify, but only while iEditMode is
            // 1.
            if (iEditMode == 1 && e.KeyCode == Keys.Escape)
            {
                buttonModify.PerformClick();
            }
        }

        private void textBoxBgm_TextChanged(object sender, EventArgs e)
        {
            // A new BGM path is applied at once, together with all the other settings ApplyTemp
            // reads.
            ApplyTemp();
        }

        private void progressBarZoomText_Click(object sender, EventArgs e)
        {

        }
        #endregion End of Module


    }
}
