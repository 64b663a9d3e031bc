/*
 * Reads documents aloud and plays music on the running main window by pressing its buttons, menu
 * items and key handlers through reflection. Each test takes a Snapshot of the saved settings
 * first and calls Restore in a finally block, so later tests on the shared window start from the
 * same settings. Playlist and Select load files and wait until the file-open timer has finished.
 * Wait polls the window for up to twenty seconds and fails with a description of the current
 * reading. Highlighted works out the sentence being read from playing.nOldPosition and the length
 * of strOldProcessingText.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using Microsoft.DirectX.AudioVideoPlayback;
using WMPLib;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// Reading aloud, music files and background music, done on the running main window with its
    /// buttons, menus and keys. Each test puts the settings back as it found them.
    /// </summary>
    [Collection("MainWindow")]
    public class ReadingTests
    {
        private readonly MainWindow window;

        public ReadingTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void JapaneseEngineReadsChapterAfterChapterPausesAndGoesOnToTheNextFile()
        {
            // Snapshot reloads the saved settings before any change, so Restore writes back what
            // was on disk.
            var saved = window.Snapshot();
            try
            {
                window.Run(f =>
                {
                    Get<RadioButton>(f, "radioButtonFS").Checked = true;
                    // Repeat and shuffle are turned off and there is no pause before the next
                    // file, so reading stops after the last chapter and file order is fixed.
                    f.app_setting.app_repeat = ApplicationSetting.Repeat.OFF;
                    f.app_setting.app_shuffle = ApplicationSetting.Shuffle.OFF;
                    f.app_setting.app_suspend_next_file = false;
                });
                // The two level-1 headings give the paragraph tree two nodes, Nodes[0] and
                // Nodes[1].
                Playlist(Documents.Docx("two chapters.docx", "", Documents.Heading(1, "あ") + Documents.Para("はい。") + Documents.Heading(1, "いいい") + Documents.Para("いいえ。")),
                    Documents.Text("next.txt", "さん。"));

                // a chapter clicked in the tree, then the play button
                window.Run(f => f.treeViewParagraph.SelectedNode = f.treeViewParagraph.Nodes[0]);
                window.Run(f => f.buttonPlay.PerformClick());
                // A progress value above zero shows the elapsed time has started to advance.
                Wait(f => Highlighted(f) == "はい。" && f.progressBarTime.Value > 0);
                Assert.Matches(new Regex(@"^\d\d:\d\d$"), window.Run(f => f.labelTime.Text));

                // Ctrl+P pauses: the reading stays where it is; the menu 再生 resumes
                Key(Keys.Control | Keys.P);
                // Records the read position while paused; after a second it must be unchanged.
                int paused = window.Run(f => f.vc.GetReadTextSizeA());
                Thread.Sleep(1000);
                // The shown asserts treat nPlayingFlag 2 as paused, 1 as playing and 0 as stopped.
                Assert.Equal(2, window.Run(f => f.playing.nPlayingFlag));
                Assert.Equal(paused, window.Run(f => f.vc.GetReadTextSizeA()));
                window.Run(f => Get<ToolStripMenuItem>(f, "ToolStripMenuItemFile_Play").PerformClick());

                // the next chapter is read, and after the last one the reading stops (no repeat)
                Wait(f => f.treeViewParagraph.SelectedNode == f.treeViewParagraph.Nodes[1] && Highlighted(f) == "いいえ。");
                // With repeat off, reading stops after the second chapter and the selection stays
                // on the first file.
                Wait(Stopped);
                Assert.Equal(0, window.Run(f => f.listBoxFile.SelectedIndex));

                // the whole file, then the next file, then (repeat all) the first again; Ctrl+S stops
                window.Run(f => f.app_setting.app_repeat = ApplicationSetting.Repeat.ALL);
                Select(0);
                // Return in the file list reads the whole file, headings included, instead of one
                // chapter.
                window.Call("listBoxFile_KeyDown", window.Form.listBoxFile, new KeyEventArgs(Keys.Return));
                Wait(f => Highlighted(f) == "いいえ。");
                Wait(f => f.listBoxFile.SelectedIndex == 1 && Highlighted(f) == "さん。");
                // Under repeat-all, reading comes back to the first file, starting with its
                // heading "あ", and is still playing.
                Wait(f => f.listBoxFile.SelectedIndex == 0 && Highlighted(f) == "あ" && f.playing.nPlayingFlag == 1);
                Key(Keys.Control | Keys.S);
                // Checked without waiting, so Ctrl+S must set the flag to 0 before the handler
                // returns.
                Assert.Equal(0, window.Run(f => f.playing.nPlayingFlag));
            }
            finally
            {
                // Runs even when an assert fails, so a failing test does not leave its settings
                // behind.
                window.Restore(saved);
            }
        }

        [Fact]
        public void SapiAndSpeechPlatformVoicesBilingualReadingAndTheDocumentLanguageChooseTheVoice()
        {
            var saved = window.Snapshot();
            try
            {
                // First throws if no voice with this prefix is listed, which fails the test before
                // anything plays.
                string sapi = Voices().First(v => v.StartsWith("eSpeak English"));
                string platform = Voices().First(v => v.StartsWith("eSpeak Platform English"));
                Playlist(Documents.Text("english.txt", "One. Two."));

                // Ctrl+E switches to the SAPI engine; a SAPI voice, then a Speech Platform voice
                window.Run(f => Get<RadioButton>(f, "radioButtonFS").Checked = true);
                Key(Keys.Control | Keys.E);
                Assert.True(window.Run(f => f.voice_setting.so_sapi));
                foreach (string voice in new[] { sapi, platform })
                {
                    window.Run(f => Get<ComboBox>(f, "comboBoxSAPIVoice").SelectedValue = voice);
                    window.Run(f => f.buttonPlay.PerformClick());
                    Wait(f => Highlighted(f) == "Two.");
                    // The asserts expect playMode 1 for the SAPI voice and 2 for the Speech
                    // Platform voice.
                    Assert.Equal(voice == sapi ? 1 : 2, window.Run(f => f.vc.playMode));
                    Wait(Stopped);
                }

                // back to the Japanese engine (Ctrl+E), bilingual: the English sentence goes to the SAPI voice
                Key(Keys.Control | Keys.E);
                window.Run(f =>
                {
                    Get<ComboBox>(f, "comboBoxSAPIVoice").SelectedValue = sapi;
                    Get<CheckBox>(f, "checkBoxBilingual").Checked = true;
                });
                Playlist(Documents.Text("bilingual.txt", "はい。 One. いいえ。"));
                window.Run(f => f.buttonPlay.PerformClick());
                // The English sentence must be highlighted while SAPI is speaking, and SAPI must
                // be silent during the next Japanese sentence.
                Wait(f => Highlighted(f) == "One." && f.vc.sapi.IsPlaying());
                Wait(f => Highlighted(f) == "いいえ。");
                Assert.False(window.Run(f => f.vc.sapi.IsPlaying()));
                Wait(Stopped);
                window.Run(f => Get<CheckBox>(f, "checkBoxBilingual").Checked = false);

                // the voice for the document's language, first in the voice priority list
                window.Run(f => f.voice_setting.so_spauto_locale = true);
                // Takes the name of the first en-GB entry in the priority list, which is the voice
                // the engine is expected to choose.
                string british = window.Run(f => f.voicePriorityForm.listViewVoicePriority.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "en-GB").Text);
                // The extra "en-GB" argument gives the document its language, which
                // so_spauto_locale uses to pick the voice.
                Playlist(Documents.Docx("british.docx", "", "en-GB", Documents.Heading(1, "Title") + Documents.Para("One.")));
                window.Run(f => f.buttonPlay.PerformClick());
                Wait(f => f.vc.sapi.IsPlaying());
                Assert.Equal(british, SAPIControl.VoiceName);
                Key(Keys.Control | Keys.S);
            }
            finally
            {
                window.Restore(saved);
            }
        }

        [Fact]
        public void ReadingFromTheCaretTheSelectionTheCellsTheKeysTheBarAndTheTitleFirst()
        {
            var saved = window.Snapshot();
            try
            {
                window.Run(f => Get<RadioButton>(f, "radioButtonFS").Checked = true);
                Playlist(Documents.Text("three.txt", "はい、そうです。いいえ。さん。"));

                // ここから再生 with the caret in the first sentence reads from that sentence
                RightClick(1);
                Menu("ToolStripMenuItemText_PlayFromHere");
                Wait(f => Highlighted(f) != "");
                Assert.Equal("はい、そうです。", window.Run(f => Highlighted(f)));
                Key(Keys.Control | Keys.S);

                // the selection once (then it stops), and in a loop
                window.Run(f => f.richTextBoxMain.Select(8, 4));
                RightClick(9);
                Menu("ToolStripMenuItemText_PlaySelected");
                Wait(f => Highlighted(f) == "いいえ。");
                Wait(Stopped);
                window.Run(f => f.richTextBoxMain.Select(8, 4));
                RightClick(9);
                Menu("ToolStripMenuItemText_PlaySelectedLoop");
                // In the loop, the read size reaches 8 and later returns to 0 while still playing,
                // which shows the selection being read again.
                Wait(f => f.vc.GetReadTextSizeA() == 8);
                Wait(f => f.vc.GetReadTextSizeA() == 0 && f.playing.nPlayingFlag == 1);
                Key(Keys.Control | Keys.S);

                // Down in the text while reading moves on a sentence
                window.Run(f => f.buttonPlay.PerformClick());
                Wait(f => Highlighted(f) == "はい、そうです。");
                window.Run(f => f.richTextBoxMain.Focus());
                // Down only moves readingPosition to 1; the move to the next sentence happens on
                // KeyUp.
                Key(Keys.Down);
                Assert.Equal(1, window.Run(f => f.vc.readingPosition));
                window.Call("MainForm_KeyUp", window.Form, new KeyEventArgs(Keys.Down));
                Wait(f => Highlighted(f) == "いいえ。");
                Key(Keys.Control | Keys.S);

                // a click at nine tenths of the progress bar reads from there
                window.Run(f => Cursor.Position = f.progressBarTime.PointToScreen(new System.Drawing.Point(f.progressBarTime.Width * 9 / 10, 1)));
                window.Call("progressBarTime_Click", window.Form.progressBarTime, EventArgs.Empty);
                Wait(f => Highlighted(f) != "");
                Assert.Equal("さん。", window.Run(f => Highlighted(f)));
                Key(Keys.Control | Keys.S);

                // the selected cells of a sheet
                Playlist(Documents.Xlsx("cells.xlsx", "", new KeyValuePair<string, string[]>("Sheet1", new[] { "A1=いち", "B1=に", "A2=さん", "B2=よん" })));
                window.Run(f =>
                {
                    var grid = Get<DataGridView>(f, "dataGridViewTest");
                    grid.ClearSelection();
                    // The DataGridView indexer takes column then row, so [1,0] is B1 "に" and [1,1]
                    // is B2 "よん". Only these two cells are read.
                    grid[1, 0].Selected = true;
                    grid[1, 1].Selected = true;
                });
                Menu("ToolStripMenuItem_ReadSelectedItems");
                Wait(f => Highlighted(f) == "に");
                Wait(f => Highlighted(f) == "よん");
                Wait(Stopped);

                // with タイトルを読み上げる the title is read before the text
                Playlist(Documents.Text("title.txt", "はい。"));
                // Toggling this item reopens the file, so the test waits for the open timer before
                // pressing play. Restore sets the item's check mark back.
                Menu("タイトルを読み上げるTToolStripMenuItem");
                Wait(f => !Get<System.Windows.Forms.Timer>(f, "fileOpenTimer").Enabled);
                window.Run(f => f.buttonPlay.PerformClick());
                Wait(f => Highlighted(f) != "");
                // The title comes from the file name "title.txt" and is read before the text.
                Assert.StartsWith("title", window.Run(f => Highlighted(f)));
                Wait(f => Highlighted(f) == "はい。");
                Key(Keys.Control | Keys.S);
            }
            finally
            {
                window.Restore(saved);
            }
        }

        [Fact]
        public void SpeedAndVolumeDialsAndKeysSetTheEngineInUseAndAreSaved()
        {
            var saved = window.Snapshot();
            try
            {
                // the Japanese engine: Ctrl+Shift+G one step faster, the volume dial turned to the top
                window.Run(f => Get<RadioButton>(f, "radioButtonFS").Checked = true);
                int speed = window.Run(f => f.panelSpeed.Value);
                // Keys go straight to the key handler, so speed changes without the dial being
                // touched.
                Key(Keys.Control | Keys.Shift | Keys.G);
                // A press at the top centre of the dial sets the volume, which is saved as 5.
                Turn("panelVolume", 0.5, 0);
                // Reload discards the settings held in memory, so a new VoiceSetting shows what
                // was actually saved.
                MainWindow.Reload();
                Assert.Equal(speed + 1, new VoiceSetting().so_basespeed);
                Assert.Equal(5u, new VoiceSetting().so_volume);

                // a SAPI voice (Ctrl+E): Ctrl+Shift+S one step slower, the volume dial to the left
                Key(Keys.Control | Keys.E);
                int rate = window.Run(f => f.panelSpeed.Value);
                Key(Keys.Control | Keys.Shift | Keys.S);
                // With the SAPI engine, a press at the left middle of the dial gives volume 20,
                // which is applied to the engine and saved.
                Turn("panelVolume", 0, 0.5);
                Assert.Equal(rate - 1, window.Run(f => f.vc.sapi.Rate));
                Assert.Equal(20, window.Run(f => f.vc.sapi.Volume));
                MainWindow.Reload();
                Assert.Equal(rate - 1, new VoiceSetting().so_sprate);
                Assert.Equal(20, new VoiceSetting().so_spvolume);
            }
            finally
            {
                window.Restore(saved);
            }
        }

        [Fact]
        public void MusicFilesPlayOneAfterAnotherAndBackgroundMusicPlaysUnderTheReading()
        {
            var saved = window.Snapshot();
            try
            {
                window.Run(f =>
                {
                    Get<RadioButton>(f, "radioButtonFS").Checked = true;
                    f.app_setting.app_repeat = ApplicationSetting.Repeat.OFF;
                    f.app_setting.app_shuffle = ApplicationSetting.Shuffle.OFF;
                    f.app_setting.app_suspend_next_file = false;
                });
                // after a reading from the caret, the first music file, then the next
                Playlist(Documents.Text("before music.txt", "はい。"), Documents.Wave("first.wav", 0.6), Documents.Wave("second.wav", 0.4));
                RightClick(0);
                Menu("ToolStripMenuItemText_PlayFromHere");
                Wait(f => Highlighted(f) == "はい。");
                Wait(Stopped);
                Select(1);
                window.Run(f => f.buttonPlay.PerformClick());
                Wait(f => Get<WindowsMediaPlayer>(f, "mediaPlayer").playState == WMPPlayState.wmppsPlaying
                    && f.progressBarTime.Maximum == 600 && f.progressBarTime.Value > 0);
                // The label shows whole seconds, so a file under one second still reads "00:00".
                Assert.Equal("00:00", window.Run(f => f.labelTime.Text));
                Wait(f => f.listBoxFile.SelectedIndex == 2 && f.progressBarTime.Maximum == 400
                    && Get<WindowsMediaPlayer>(f, "mediaPlayer").playState == WMPPlayState.wmppsPlaying);
                Wait(Stopped);

                // background music (its volume 60 of 100) under the reading, paused and stopped with it
                string music = Documents.Wave("background.wav", 0.5);
                window.Run(f =>
                {
                    f.app_setting.app_bgm_filename = music;
                    // A volume of 60 out of 100 appears as -2000 on the DirectX Audio object,
                    // whose Volume is 0 at full level and negative below it.
                    f.app_setting.app_bgm_volume = 60;
                });
                Playlist(Documents.Text("under music.txt", "はい。いいえ。さん。"));
                window.Run(f => f.buttonPlay.PerformClick());
                Wait(f => Highlighted(f) == "いいえ。");
                Assert.Equal(StateFlags.Running, window.Run(f => Get<Audio>(f, "bgmAudio").State));
                Assert.Equal(-2000, window.Run(f => Get<Audio>(f, "bgmAudio").Volume));
                // The play button toggles pause, and the background music pauses and resumes with
                // the reading.
                window.Run(f => f.buttonPlay.PerformClick());
                Assert.Equal(StateFlags.Paused, window.Run(f => Get<Audio>(f, "bgmAudio").State));
                window.Run(f => f.buttonPlay.PerformClick());
                Assert.Equal(StateFlags.Running, window.Run(f => Get<Audio>(f, "bgmAudio").State));
                Key(Keys.Control | Keys.S);
                Assert.Equal(StateFlags.Stopped, window.Run(f => Get<Audio>(f, "bgmAudio").State));
            }
            finally
            {
                window.Restore(saved);
            }
        }

        /// <summary>Waits with the window running until the condition holds; else fails with what is read.</summary>
        private void Wait(Func<MainForm, bool> condition)
        {
            // The failure message gives the highlighted text, the file index, nPlayingFlag and the
            // whole text box contents.
            Assert.True(window.WaitUntil(condition, 20000), window.Run(f => "reading \"" + Highlighted(f) + "\" of " + f.listBoxFile.SelectedIndex
                + ", state " + f.playing.nPlayingFlag + ", text \"" + f.richTextBoxMain.Text + "\""));
        }

        /// <summary>The text highlighted as the one being read (empty before the first).</summary>
        private static string Highlighted(MainForm f)
        {
            string text = f.richTextBoxMain.Text;
            int start = f.playing.nOldPosition;
            // A position of -1 before the first sentence, or a position past the end after the
            // text changes, gives "".
            if (start < 0 || start >= text.Length)
                return "";
            // The length is clipped to the end of the text, and Trim removes spaces around the
            // sentence, so " One." becomes "One.". For example, position 8 with a four-character
            // sentence in "はい、そうです。いいえ。さん。" gives "いいえ。".
            return text.Substring(start, Math.Min(f.playing.strOldProcessingText.Length, text.Length - start)).Trim();
        }

        /// <summary>The playlist made of the files, the first opened.</summary>
        private void Playlist(params string[] files)
        {
            window.Run(f =>
            {
                // Stops first, so that no reading is still using the file list while it is
                // cleared.
                f.buttonStop.PerformClick();
                f.listBoxFile.SelectedItems.Clear();
                f.listBoxFile.Items.Clear();
                // an emptied list has no open entry (Mono's Items.Clear raises no SelectedIndexChanged)
                typeof(MainForm).GetField("nowSelectedFileIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, -1);
                foreach (string file in files)
                    f.listBoxFile.Items.Add(new DictionaryEntry(file, Path.GetFileName(file)));
            });
            Select(0);
        }

        /// <summary>Clicks an entry and waits until it is open.</summary>
        private void Select(int index)
        {
            window.Run(f =>
            {
                // The selection is cleared first, so setting the index leaves exactly one entry
                // selected.
                f.listBoxFile.SelectedItems.Clear();
                f.listBoxFile.SelectedIndex = index;
            });
            // A running file-open timer means the entry is still being opened.
            Wait(f => !Get<System.Windows.Forms.Timer>(f, "fileOpenTimer").Enabled);
        }

        /// <summary>Stopped, with no reading about to start again.</summary>
        private static bool Stopped(MainForm f)
        {
            // A stopped flag alone is not enough, because either timer can still start reading
            // again.
            return f.playing.nPlayingFlag == 0 && !Get<System.Windows.Forms.Timer>(f, "timerWaitPlay").Enabled
                && !Get<System.Windows.Forms.Timer>(f, "fileOpenTimer").Enabled;
        }

        /// <summary>Presses the right button on a character of the text (its menu then opens).</summary>
        private void RightClick(int index)
        {
            System.Drawing.Point p = window.Run(f => f.richTextBoxMain.GetPositionFromCharIndex(index));
            // The offset of one and two pixels puts the press inside the character rather than on
            // its top-left corner.
            window.Call("richTextBoxMain_MouseDown", window.Form.richTextBoxMain, new MouseEventArgs(MouseButtons.Right, 1, p.X + 1, p.Y + 2, 0));
        }

        private void Key(Keys keys)
        {
            // Calls the form's key handler directly, so the keys work without the window having
            // focus.
            window.Call("MainForm_KeyDown", window.Form, new KeyEventArgs(keys));
        }

        private void Menu(string item)
        {
            window.Run(f => Get<ToolStripMenuItem>(f, item).PerformClick());
        }

        /// <summary>Presses the left button on a jog dial at a point (fractions of its size).</summary>
        private void Turn(string dial, double x, double y)
        {
            window.Run(f =>
            {
                Control c = Get<Control>(f, dial);
                // OnMouseDown is protected, so it is called by reflection with coordinates taken
                // as fractions of the dial's size.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[]
                    { new MouseEventArgs(MouseButtons.Left, 1, (int)(c.Width * x), (int)(c.Height * y), 0) });
            });
        }

        private List<string> Voices()
        {
            // The combo box's DataSource is a list of DictionaryEntry whose values are the voice
            // names used as SelectedValue.
            return window.Run(f => ((List<DictionaryEntry>)Get<ComboBox>(f, "comboBoxSAPIVoice").DataSource).Select(e => (string)e.Value).ToList());
        }

        private static T Get<T>(MainForm f, string name)
        {
            // Looks up instance fields only and reads them directly, so it must be called from
            // inside window.Run on the UI thread.
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(f);
        }
    }
}
