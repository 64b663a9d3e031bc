using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JukeDoX2.Forms;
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
