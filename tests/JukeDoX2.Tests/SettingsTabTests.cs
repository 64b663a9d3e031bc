/*
 * Drives the voice tab, the settings tab and the settings menus of the shared main window.
 * Controls are set through reflection and handlers are called by name. Each test then checks three
 * things: what the window shows or reads at once, what a fresh VoiceSetting or ApplicationSetting
 * holds after MainWindow.Reload, and what Cancel and the defaults buttons bring back. Every test
 * takes window.Snapshot first and restores it in finally, so a failed assertion still leaves the
 * window as the next test expects it. Sliders go through Slide so that their Scroll handlers run
 * as they would for a user.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using Microsoft.DirectX.AudioVideoPlayback;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// The voice and settings tabs and the settings menus, done on the running main window.
    /// Each test puts the settings (saved and shown) back as it found them.
    /// </summary>
    [Collection("MainWindow")]
    public class SettingsTabTests
    {
        /// <summary>
        /// This is the fixture of the MainWindow collection. xUnit runs the tests of one collection
        /// one after another, so two tests never drive the window at the same time.
        /// </summary>
        private readonly MainWindow window;

        public SettingsTabTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void VoiceTabChangesReachTheReadingApplyIsSavedCancelAndDefaultsGoBack()
        {
            var before = window.Snapshot();
            try
            {
                // a SAPI / Speech Platform voice, its language shown in the main window
                string voice = window.Run(f =>
                {
                    // Checking the SAPI radio button is what moves vc.playMode above zero. The
                    // defaults button later brings it back to 0.
                    Get<RadioButton>(f, "radioButtonSAPI").Checked = true;
                    var combo = Get<ComboBox>(f, "comboBoxSAPIVoice");
                    // The SelectedValue at index 1 is the voice name. The same name is later
                    // expected behind the locale text and in the saved so_englishvoice.
                    combo.SelectedIndex = 1;
                    return (string)combo.SelectedValue;
                });
                Assert.True(window.Run(f => f.vc.playMode) > 0);
                Assert.Equal(SAPIControl.GetLanguageDisplayName(voice), window.Run(f => Get<TextBox>(f, "textBoxLocale").Text));

                window.Run(f => Slide(Get<ColorSlider>(f, "trackBarSAPISpeed"), 5));
                // After Apply the engine rate is 5. Once the settings are reloaded, a fresh
                // VoiceSetting is expected to hold so_sapi, the chosen voice and an so_sprate of
                // 5.
                window.Call("buttonApply_Click", null, EventArgs.Empty);
                Assert.Equal(5, window.Run(f => f.vc.sapi.Rate));
                MainWindow.Reload();
                var saved = new VoiceSetting();
                Assert.True(saved.so_sapi);
                Assert.Equal(voice, saved.so_englishvoice);
                Assert.Equal(5, saved.so_sprate);

                // Cancel goes back to what was applied, for the controls and the reading
                int priorities = window.Run(f => f.voicePriorityForm.listViewVoicePriority.Items.Count);
                // The priority list count is taken first so the test can show that Cancel leaves
                // that list alone. Moving the slider to -3 changes the reading rate at once, with
                // no Apply.
                window.Run(f => Slide(Get<ColorSlider>(f, "trackBarSAPISpeed"), -3));
                Assert.Equal(-3, window.Run(f => f.vc.sapi.Rate));
                // Cancel must return both the slider and vc.sapi.Rate to the applied 5, not only
                // the control.
                window.Call("buttonCancelVoice_Click", null, EventArgs.Empty);
                Assert.Equal(5, window.Run(f => Get<ColorSlider>(f, "trackBarSAPISpeed").Value));
                Assert.Equal(5, window.Run(f => f.vc.sapi.Rate));
                Assert.Equal(priorities, window.Run(f => f.voicePriorityForm.listViewVoicePriority.Items.Count));

                // 初期設定に戻す: the Japanese voice at its default speed; the background music stays
                window.Run(f => Get<TextBox>(f, "textBoxBgm").Text = "/tmp/music.wav");
                // A music path was typed into the settings tab just before this, so the check
                // below shows that the voice defaults leave that tab as it was. A playMode of 0
                // and a speed of 6 are the values the defaults are expected to give.
                window.Call("buttonDefaultVoice_Click", null, EventArgs.Empty);
                Assert.Equal(0, window.Run(f => f.vc.playMode));
                Assert.Equal(6, window.Run(f => Get<ColorSlider>(f, "trackBarSpeed").Value));
                Assert.Equal("/tmp/music.wav", window.Run(f => Get<TextBox>(f, "textBoxBgm").Text));
            }
            finally
            {
                window.Restore(before);
            }
        }

        [Fact]
        public void SettingsTabChangesShowApplyIsSavedCancelAndDefaultsGoBack()
        {
            var before = window.Snapshot();
            // The settings tab and the saved app_bgm_filename are both expected to hold the path
            // that Documents.Wave returns.
            string music = Documents.Wave("music.wav", 1);
            try
            {
                window.Run(f =>
                {
                    Get<TextBox>(f, "textBoxBgm").Text = music;
                    Slide(Get<ColorSlider>(f, "colorSliderVolume"), 80);
                    Get<ComboBox>(f, "comboBoxTextBackGroundColor").SelectedValue = Color.Yellow;
                    Get<CheckBox>(f, "checkBoxHideImageErea").Checked = true;
                    Get<CheckBox>(f, "checkBoxParagraph").Checked = true;
                    Get<ComboBox>(f, "comboBoxFormat").SelectedIndex = 1;
                });
                // The text colour and the hidden image pane show before anything is applied. Only
                // the saved values wait for buttonApplySave_Click.
                Assert.Equal(Color.Yellow, window.Run(f => f.richTextBoxMain.BackColor));
                Assert.True(window.Run(f => Get<SplitContainer>(f, "splitContainerRight").Panel2Collapsed));
                window.Call("buttonApplySave_Click", null, EventArgs.Empty);
                MainWindow.Reload();
                var app = new ApplicationSetting();
                var save = new SaveSettings();
                Assert.Equal(Color.Yellow, app.app_text_back_color);
                Assert.True(app.app_picture_erea_hide);
                Assert.Equal(music, app.app_bgm_filename);
                Assert.Equal(80, app.app_bgm_volume);
                // The paragraph and format choices go to SaveSettings, a store separate from
                // ApplicationSetting, yet one apply-and-save writes both.
                Assert.True(save.sv_paragraph);
                Assert.Equal(1, save.fmt_type);

                // test play at the set volume, then remove the music
                window.Call("jdButtonTestPlay_Click", null, EventArgs.Empty);
                Assert.Equal(StateFlags.Running, window.Field<Audio>("bgmAudio").State);
                // The slider's 0 to 100 is expected on the Audio volume as value * 50 - 5000. So
                // 80 gives -1000, 100 gives 0, and 0 gives -5000.
                Assert.Equal(80 * 50 - 5000, window.Field<Audio>("bgmAudio").Volume);
                // Remove stops the test play and empties app_bgm_filename in the form's settings
                // straight away.
                window.Call("buttonRemove_Click", null, EventArgs.Empty);
                Assert.Equal(StateFlags.Stopped, window.Field<Audio>("bgmAudio").State);
                Assert.Equal("", window.Run(f => f.app_setting.app_bgm_filename));

                // Cancel goes back to what was applied
                window.Run(f =>
                {
                    Get<ComboBox>(f, "comboBoxTextBackGroundColor").SelectedValue = Color.Pink;
                    Get<CheckBox>(f, "checkBoxParagraph").Checked = false;
                });
                // Cancel returns to what buttonApplySave_Click stored. Yellow and sv_paragraph
                // come back, and the music path shows again even though Remove had emptied
                // app_bgm_filename.
                window.Call("buttonCancelSave_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Yellow, window.Run(f => f.richTextBoxMain.BackColor));
                Assert.True(window.Run(f => f.save_setting.sv_paragraph));
                Assert.Equal(music, window.Run(f => Get<TextBox>(f, "textBoxBgm").Text));

                // The defaults give a white text background, show the image pane again and leave
                // no music.
                window.Call("buttonDefaultSave_Click", null, EventArgs.Empty);
                Assert.Equal(Color.White, window.Run(f => f.richTextBoxMain.BackColor));
                Assert.False(window.Run(f => Get<SplitContainer>(f, "splitContainerRight").Panel2Collapsed));
                Assert.Equal("", window.Run(f => f.app_setting.app_bgm_filename));
            }
            finally
            {
                window.Restore(before);
            }
        }

        [Fact]
        public void SettingsMenusChangeTheShownTextAndTheOrderAndAreSaved()
        {
            var before = window.Snapshot();
            // Both paths end in .txt and are filled below. They are deleted in finally, after the
            // list is emptied.
            string first = Path.GetTempFileName() + ".txt";
            string second = Path.GetTempFileName() + ".txt";
            // The full-width brackets around "ruby" are what the ruby menu item is expected to
            // strip, while "Body text" stays.
            File.WriteAllText(first, "Body text（ruby）end.");
            File.WriteAllText(second, "Second text.");
            try
            {
                window.Run(f =>
                {
                    f.listBoxFile.Items.Clear();
                    // the list was emptied here, not by the program: forget the file shown last
                    typeof(MainForm).GetField("nowSelectedFileIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, -1);
                    // Each entry holds the file path as its key and the shown title as its value.
                    // The title-reading item is expected to put that value first in the text.
                    f.listBoxFile.Items.Add(new DictionaryEntry(first, "Menu title"));
                    f.listBoxFile.Items.Add(new DictionaryEntry(second, "Second"));
                    f.listBoxFile.SelectedIndex = 0;
                });
                // The document shows up some time after the selection changes, so the test waits
                // for its text instead of reading it at once. Each menu click below is awaited the
                // same way.
                Assert.True(window.WaitUntil(f => f.richTextBoxMain.Text.Contains("ruby")));

                // each item reloads the document as it reads it now, and is saved
                var was = window.Run(f => new[] { f.app_setting.app_delete_ruby, f.app_setting.app_readtitle, f.app_setting.app_add_dictionary_ruby });
                Menu("ルビを取り除くRToolStripMenuItem");
                Assert.True(window.WaitUntil(f => f.richTextBoxMain.Text.Contains("Body text") && !f.richTextBoxMain.Text.Contains("ruby")));
                Menu("タイトルを読み上げるTToolStripMenuItem");
                Assert.True(window.WaitUntil(f => f.richTextBoxMain.Text.StartsWith("Menu title")));
                // This item changes nothing on screen, so it is checked only through the saved
                // flag after the reload.
                Menu("ルビを辞書に登録するEToolStripMenuItem");
                MainWindow.Reload();
                var app = new ApplicationSetting();
                Assert.Equal(new[] { !was[0], !was[1], !was[2] }, new[] { app.app_delete_ruby, app.app_readtitle, app.app_add_dictionary_ruby });

                // repeat and shuffle from the menu; the next file comes from the shuffle order
                Menu("ToolStripMenuItem_RepeatAll");
                Menu("ToolStripMenuItem_ShuffleOn");
                window.Run(f => f.buttonNext_Click(null, EventArgs.Empty));
                // With shuffle on, the next index is not fixed. It is only expected to stay within
                // the two items, so it is neither -1 nor past the end of the list.
                Assert.InRange(window.Run(f => f.listBoxFile.SelectedIndex), 0, 1);
                MainWindow.Reload();
                app = new ApplicationSetting();
                Assert.Equal(ApplicationSetting.Repeat.ALL, app.app_repeat);
                Assert.Equal(ApplicationSetting.Shuffle.ON, app.app_shuffle);
            }
            finally
            {
                // The list is emptied before the settings are restored and the files deleted, so
                // the window no longer holds their paths.
                window.Run(f => f.listBoxFile.Items.Clear());
                window.Restore(before);
                File.Delete(first);
                File.Delete(second);
            }
        }

        [Fact]
        public void WhatIsAppliedIsShownAndReadWithAtTheNextStart()
        {
            var before = window.Snapshot();
            try
            {
                // applied on the two tabs; then a voice change, which takes effect at once and is saved
                window.Run(f => Get<CheckBox>(f, "checkBoxSuspendNext").Checked = true);
                window.Call("buttonApply_Click", null, EventArgs.Empty);
                window.Run(f => Get<TextBox>(f, "textBoxBgm").Text = "/tmp/music.wav");
                window.Call("buttonApplySave_Click", null, EventArgs.Empty);
                window.Run(f => Slide(Get<ColorSlider>(f, "trackBarSpeed"), 15));

                // the next start: the settings read anew, the engine given them, the tabs filled
                MainWindow.Reload();
                var voice = new VoiceSetting();
                var app = new ApplicationSetting();
                // For a base speed of 15, the stored so_speed and so_fast are expected to be 3 and
                // 2.0.
                Assert.Equal(15, voice.so_basespeed);
                Assert.Equal(3u, voice.so_speed);
                Assert.Equal(2.0, voice.so_fast);
                Assert.True(app.app_suspend_next_file);
                window.Run(f =>
                {
                    // Copying the reread settings into the form's own objects and then calling
                    // UpdateSettings repeats the work of a new start without building a new
                    // window.
                    f.voice_setting.Copy(voice);
                    f.app_setting.Copy(app);
                });
                window.Call("UpdateSettings");
                Assert.Equal(15, window.Run(f => Get<ColorSlider>(f, "trackBarSpeed").Value));
                Assert.Equal("/tmp/music.wav", window.Run(f => Get<TextBox>(f, "textBoxBgm").Text));
                Assert.Equal("/tmp/music.wav", window.Run(f => f.app_setting.app_bgm_filename));
            }
            finally
            {
                window.Restore(before);
            }
        }

        /// <summary>
        /// Clicks a menu item, found by its field name, through PerformClick, which raises its
        /// Click handler as a user click would.
        /// </summary>
        private void Menu(string item)
        {
            window.Run(f => Get<ToolStripMenuItem>(f, item).PerformClick());
        }

        /// <summary>
        /// Reads a form field by its exact name, public or private, and casts it to T.
        /// </summary>
        private static T Get<T>(MainForm f, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(f);
        }

        /// <summary>Moves a slider as the mouse or the keys do (its Scroll event is raised).</summary>
        private static void Slide(ColorSlider slider, int value)
        {
            // ChangeValue is private, so it is found by reflection and called with ThumbTrack, the
            // event type of a dragged thumb.
            typeof(ColorSlider).GetMethod("ChangeValue", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(slider, new object[] { value, ScrollEventType.ThumbTrack });
        }
    }
}
