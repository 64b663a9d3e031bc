using System;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Settings;
using Microsoft.DirectX.AudioVideoPlayback;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// The program's main window, started as Program.Main starts it (the splash, then MainForm in
    /// Application.Run) on a UI thread of its own, and shared by the tests of the collection.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public MainForm Form { get; private set; }
        private readonly Thread ui;

        public MainWindow()
        {
            var shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                SplashForm.ShowSplash();
                Form = new MainForm();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!shown.Wait(60000))
                throw new TimeoutException("the main window was not shown");
        }

        /// <summary>Runs on the UI thread, as an event handler of the window would.</summary>
        public T Run<T>(Func<MainForm, T> f)
        {
            return (T)Form.Invoke(f, Form);
        }

        public void Run(Action<MainForm> a)
        {
            Form.Invoke(a, Form);
        }

        /// <summary>A field of the window (its controls and state are mostly private).</summary>
        public T Field<T>(string name)
        {
            return Run(f => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(f));
        }

        /// <summary>Calls a method of the window (a handler or a helper) on the UI thread.</summary>
        public object Call(string name, params object[] args)
        {
            return Run(f => typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(f, args));
        }

        /// <summary>Waits, with the window running, until the condition holds or the time is up.</summary>
        public bool WaitUntil(Func<MainForm, bool> condition, int milliseconds = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                if (Run(condition))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public class Saved
        {
            public VoiceSetting Voice = new VoiceSetting();
            public ApplicationSetting App = new ApplicationSetting();
            public SaveSettings Save = new SaveSettings();
        }

        /// <summary>The settings as saved, for a test to put back with Restore.</summary>
        public Saved Snapshot()
        {
            Reload();
            return new Saved();
        }

        /// <summary>Stops, saves the settings found at the start and shows them, as after a Cancel.</summary>
        public void Restore(Saved s)
        {
            Run(f => f.buttonStop.PerformClick());
            s.Voice.SettingSave();
            s.App.SettingSave();
            s.Save.SettingSave();
            Run(f =>
            {
                Field<Audio>("bgmAudio")?.Stop();
                f.voice_setting_temp.Copy(s.Voice);
                f.app_setting_temp.Copy(s.App);
                f.save_setting = new SaveSettings();
            });
            // Cancel shows the voice priority window when it ticks 文章のロケール情報から… again
            IAsyncResult cancel = Form.BeginInvoke(new Action(() => Call("buttonCancelVoice_Click", null, EventArgs.Empty)));
            while (!cancel.IsCompleted)
            {
                if (Run(f => f.voicePriorityForm.Visible))
                    Run(f => f.voicePriorityForm.DialogResult = DialogResult.Cancel);
                Thread.Sleep(100);
            }
            Form.EndInvoke(cancel);
            Run(f =>
            {
                f.app_setting.SettingSave();
                Field<ToolStripMenuItem>("タイトルを読み上げるTToolStripMenuItem").Checked = f.app_setting.app_readtitle;
                Field<ToolStripMenuItem>("ルビを取り除くRToolStripMenuItem").Checked = f.app_setting.app_delete_ruby;
                Field<ToolStripMenuItem>("ルビを辞書に登録するEToolStripMenuItem").Checked = f.app_setting.app_add_dictionary_ruby;
            });
            Call("ImageChangeRepeat");
            Call("ImageChangeShuffle");
        }

        /// <summary>Drops the settings held in memory, so what was saved is read back.</summary>
        public static void Reload()
        {
            ((ApplicationSettingsBase)typeof(VoiceSetting).Assembly.GetType("JukeDoX2.Properties.Settings")
                .GetProperty("Default").GetValue(null)).Reload();
        }

        public void Dispose()
        {
            try
            {
                Form.Invoke(new Action(Form.Close));
            }
            catch (Exception)
            {
            }
            ui.Join(10000);
        }
    }

    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindow>
    {
    }
}
