/*
 * Drives the licence activation paths of the shared main window from the test thread: online and
 * offline activation that the program refuses, the activation chooser opened from the menu, and
 * trial records that have run out or lie ahead of today. Handlers that open modal dialogs are
 * queued on the UI thread with ModalDialogs.Start, and ModalDialogs.Find and Answer then poll the
 * open forms to fill and close each dialog. The answers must come in the order the handler opens
 * its dialogs. MakerServer runs a local Python web server, routes the program's web requests to it
 * through the default proxy while it lives, and gives its request log once stopped. Each test puts
 * the registration data, registry value and window state back as it found them.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using Microsoft.Win32;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another and hands each the collection's
    /// MainWindow fixture, so every test must leave that window as it found it.
    /// </summary>
    [Collection("MainWindow")]
    public class LicenceTests
    {
        private readonly MainWindow window;

        /// <summary>
        /// The window comes from the collection fixture and is shared with the other test classes.
        /// </summary>
        public LicenceTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void OnlineActivationIsRefusedByTheServerAndTheSupportPageIsOffered()
        {
            // The chooser is a private field of the main form, read through the fixture's Field
            // helper.
            ActivationSelectForm chooser = window.Field<ActivationSelectForm>("actSelectForm");
            // The server is given "200," as the version check's answer. Leaving the using block
            // restores the proxy and stops the server before its log is checked.
            var server = new MakerServer("200,");
            using (server)
            {
                // Queued with BeginInvoke, so the test thread goes on while the handler blocks on
                // the modal online form. The task completes only after that form is closed further
                // down.
                Task online = ModalDialogs.Start(window, f => ModalDialogs.Call(chooser, "buttonOnline_Click"));
                Form form = ModalDialogs.Find(window, x => x is ActivationOnlineForm);
                window.Run(f =>
                {
                    // The text boxes are filled on the UI thread. Both email boxes get the same
                    // address so that the confirmation matches, and every remaining box gets the
                    // same address-and-phone text.
                    foreach (string name in new[] { "Name", "Address", "Tel", "Email", "EmailConfirm", "Shop" })
                        form.Controls.Find("textBox" + name, true)[0].Text = name == "Name" ? "山田太郎" : name.StartsWith("Email") ? "taro@example.com" : "東京都 03-1234-5678";
                });
                // OK opens a modal confirmation and then a modal failure form, so it is also
                // started without waiting.
                Task ok = ModalDialogs.Start(window, f => ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick());
                // The confirmation box is told apart from other boxes by its caption, and Yes lets
                // the request go out.
                ModalDialogs.Answer(window, x => ModalDialogs.IsMessageBox(x) && x.Text == "ユーザ認証確認", DialogResult.Yes);
                // its support link opens through the system's opener (none here)
                string link = ModalDialogs.Answer(window, x => x is ActivationOnlineFailedForm, DialogResult.Cancel, x =>
                {
                    // The link handler is invoked directly. The link's text is then returned as
                    // Answer's result before the form is cancelled.
                    ModalDialogs.Call(x, "linkLabel1_LinkClicked");
                    return x.Controls.Find("linkLabel1", true)[0].Text;
                });
                // Waits up to 10 seconds for the OK handler to return after the failure form has
                // closed.
                ok.Wait(10000);
                // The online form stays open after the failure. Cancelling it lets the chooser's
                // handler return.
                ModalDialogs.Answer(window, x => x == form, DialogResult.Cancel);
                online.Wait(10000);

                Assert.Equal("https://www.vendor-site.example/jukedox/support/activation.html", link);
            }
            // Log is only filled in Dispose, so this check comes after the using block. The
            // refused request is logged as a 403 on the MailRedirect.cgi path.
            Assert.Contains("MailRedirect.cgi HTTP/1.1\" 403", server.Log);
            // The program is still in its trial: the check gives a value from 0 to 30, not the -1
            // the expired-record test expects.
            Assert.InRange(Func.CheckRegistration(), 0, 30);
            // Activation stays off, and the user authentication menu item stays enabled so the
            // user can try again.
            Assert.False(window.Run(f => f.bActivation || !f.ユーザー認証UToolStripMenuItem.Enabled));
        }

        [Fact]
        public void OfflineActivationRefusesTheSerial()
        {
            ActivationSelectForm chooser = window.Field<ActivationSelectForm>("actSelectForm");
            // The offline form is opened modally by the chooser's handler, so the handler is
            // queued without waiting.
            Task offline = ModalDialogs.Start(window, f => ModalDialogs.Call(chooser, "buttonOffline_Click"));
            Form form = ModalDialogs.Find(window, x => x is ActivationOfflineForm);
            window.Run(f =>
            {
                // The program refuses this serial and ID. Its OK handler shows a modal error box
                // and then returns to the form.
                form.Controls.Find("textBoxSerial", true)[0].Text = "12345678";
                form.Controls.Find("textBoxID", true)[0].Text = "AB123455";
            });
            Task ok = ModalDialogs.Start(window, f => ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick());
            // With no reader given, Answer returns the box's caption.
            Assert.Equal("エラー", ModalDialogs.Answer(window, ModalDialogs.IsMessageBox, DialogResult.OK));
            ok.Wait(10000);
            // Cancelling the offline form lets the chooser's offline handler finish.
            ModalDialogs.Answer(window, x => x == form, DialogResult.Cancel);
            offline.Wait(10000);

            Assert.InRange(Func.CheckRegistration(), 0, 30);
            Assert.False(window.Run(f => f.bActivation));
        }

        [Fact]
        public void TheChooserOpensFromTheMenuAndLaterClosesIt()
        {
            ActivationSelectForm chooser = window.Field<ActivationSelectForm>("actSelectForm");
            // Whether the chooser was already shown is remembered so that the end of the test can
            // leave it that way.
            bool shown = window.Run(f => chooser.Visible);
            // The fixture's Call runs the menu handler, which must make the chooser visible.
            window.Call("ユーザー認証UToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(window.Run(f => chooser.Visible));
            // Call invokes on the caller's thread, so the cancel handler is wrapped in Run to
            // reach the form on the UI thread.
            window.Run(f => ModalDialogs.Call(chooser, "buttonCancel_Click"));
            Assert.False(window.Run(f => chooser.Visible));
            // Puts the chooser back on screen only if it was visible when the test began.
            if (shown)
                window.Run(f => chooser.Show());
        }

        /// <summary>
        /// Runs once with a record 40 days old and once with one 5 days ahead of today. Both must
        /// lock the voice choice.
        /// </summary>
        [Theory]
        [InlineData(-40)]
        [InlineData(5)]
        public void ATrialRecordPastItsThirtyDaysOrAheadOfTodayLocksTheVoiceChoice(int days)
        {
            // This is the path of the data file, in the common application data folder, that holds
            // the trial record.
            string file = Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll;
            // The data file, the registry value and the window state are saved here and put back
            // in the finally block.
            string savedFile = Func.ReadData(file);
            string savedValue = Func.ReadRegistryString(Defines.Application.RegKey, Defines.Application.RegName);
            var saved = window.Snapshot();
            try
            {
                // a SAPI voice chosen in the trial
                window.Run(f => window.Field<RadioButton>("radioButtonSAPI").Checked = true);
                // Apply stores the SAPI choice in voice_setting, which is checked on the next
                // line.
                window.Call("buttonApply_Click", null, EventArgs.Empty);
                Assert.True(window.Run(f => f.voice_setting.so_sapi));

                // the record CreateStartupInfo writes, dated 40 days ago or (the clock put back) ahead of today
                string record = Func.EncryptString(DateTime.Now.AddDays(days).ToString("yyyyMMdd") + ",", Defines.Application.EncodeKey);
                // The data file and the registry value are both given the same encrypted record.
                Func.WriteData(file, record);
                Func.WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, record);

                // The chooser is hidden first, so the wait below proves that Load shows it again.
                window.Run(f => window.Field<Form>("actSelectForm").Hide());
                // Load runs a second time, which repeats the startup trial check against the new
                // record.
                window.Call("MainForm_Load", window.Form, EventArgs.Empty);

                // -1 is the result for a record that can no longer be used: 40 days back is past
                // the 30 days, and 5 days ahead is in the future.
                Assert.Equal(-1, Func.CheckRegistration());
                // The control name is passed as the assertion message, so a failure shows which
                // control is still enabled.
                foreach (string name in new[] { "radioButtonSAPI", "comboBoxVoice", "checkBoxBilingual", "groupBoxSAPI" })
                    Assert.False(window.Field<Control>(name).Enabled, name);
                // WaitUntil polls, because the chooser may appear only after Load has returned.
                Assert.True(window.WaitUntil(f => window.Field<Form>("actSelectForm").Visible));
                // applying or cancelling the voice tab keeps the Japanese engine
                window.Call("buttonCancelVoice_Click", null, EventArgs.Empty);
                window.Call("buttonApply_Click", null, EventArgs.Empty);
                Assert.False(window.Run(f => f.voice_setting.so_sapi));
            }
            finally
            {
                // Writes back what was read. An empty saved content is treated as no file, so that
                // file is then deleted.
                Func.WriteData(file, savedFile);
                if (savedFile == "")
                    File.Delete(file);
                // A null saved value means the registry value did not exist, so it is removed. The
                // ?. skips a missing key, and false ignores a missing value.
                if (savedValue == null)
                    Registry.CurrentUser.OpenSubKey(Defines.Application.RegKey, true)?.DeleteValue(Defines.Application.RegName, false);
                else
                    Func.WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, savedValue);
                // the window as it was in the trial: the second Load's extra media player handler off, the voice choice open
                window.Run(f =>
                {
                    // A delegate built for the same method on the same form compares equal to the
                    // one Load added, so -= removes one of the two subscriptions.
                    var player = window.Field<WMPLib.WindowsMediaPlayer>("mediaPlayer");
                    player.PlayStateChange -= (WMPLib._WMPOCXEvents_PlayStateChangeEventHandler)Delegate.CreateDelegate(
                        typeof(WMPLib._WMPOCXEvents_PlayStateChangeEventHandler), f, "mediaPlayer_PlayStateChange");
                    // Turns the voice settings back on, since the locked trial disabled them.
                    f.SettingsFormFunctionEnabled(true);
                });
                // Restores the remaining window state captured by Snapshot.
                window.Restore(saved);
            }
        }
    }

    /// <summary>
    /// The modal dialogs a handler opens: the handler is started on the UI thread without waiting for
    /// it, and the dialog is found among the open forms and answered from the test thread.
    /// </summary>
    internal static class ModalDialogs
    {
        /// <summary>
        /// Returns a task that completes when the handler returns, or faults with the handler's
        /// exception. The test thread stays free to answer the dialogs the handler opens meanwhile.
        /// </summary>
        public static Task Start(MainWindow window, Action<MainForm> handler)
        {
            var done = new TaskCompletionSource<bool>();
            window.Form.BeginInvoke(new Action(() =>
            {
                try
                {
                    handler(window.Form);
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            }));
            return done.Task;
        }

        /// <summary>
        /// Message boxes are recognised by the runtime type name of their form.
        /// </summary>
        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Only visible forms count. The predicate stores the match so it can be returned, and the
        /// test fails with "the dialog did not open" if the wait runs out.
        /// </summary>
        public static Form Find(MainWindow window, Func<Form, bool> match)
        {
            Form form = null;
            Assert.True(window.WaitUntil(f => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x))) != null), "the dialog did not open");
            return form;
        }

        /// <summary>Closes the dialog with the given answer, after reading what read gives.</summary>
        public static string Answer(MainWindow window, Func<Form, bool> match, DialogResult result, Func<Form, string> read = null)
        {
            Form form = Find(window, match);
            // Reading the text and setting DialogResult both run on the UI thread. Setting
            // DialogResult on a modal form closes it, and its ShowDialog returns that result.
            return window.Run(f =>
            {
                string s = read == null ? form.Text : read(form);
                form.DialogResult = result;
                return s;
            });
        }

        /// <summary>A (private) event handler of a form, called on the thread the caller runs on.</summary>
        public static void Call(object target, string handler, EventArgs e = null)
        {
            // The handler is invoked with a null sender and the given EventArgs, which is null
            // when none is passed. Both private and public instance methods are found.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { null, e });
        }
    }

    /// <summary>
    /// stubs/WebServer/server.py on a free port of 127.0.0.1, as the web proxy the program's requests
    /// go through for as long as this lives (the program itself unchanged: it still names its own
    /// addresses, and the stand-in answers by the path).
    /// </summary>
    internal sealed class MakerServer : IDisposable
    {
        /// <summary>
        /// Stays null when no version line is given, since no process is started then.
        /// </summary>
        private readonly Process server;
        /// <summary>
        /// The proxy in use before construction, put back by Dispose.
        /// </summary>
        private readonly IWebProxy savedProxy = WebRequest.DefaultWebProxy;

        /// <summary>The server's log of the requests it answered, once it has stopped.</summary>
        public string Log { get; private set; }

        /// <param name="versionLine">the version check's answer; null: nothing answers at the address</param>
        public MakerServer(string versionLine)
        {
            // Port 0 makes the system pick a free loopback port. The listener is stopped at once
            // so the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // With a null version line nothing listens on the port, yet the proxy is still pointed
            // at it.
            if (versionLine != null)
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test binaries' folder until a folder holding the script is
                // found.
                while (!File.Exists(Path.Combine(dir, "stubs/WebServer/server.py")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                // Standard error is redirected because the server's request log is read from it in
                // Dispose.
                server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --version \"{2}\"",
                    Path.Combine(dir, "stubs/WebServer/server.py"), port, versionLine)) { UseShellExecute = false, RedirectStandardError = true });
                var sw = Stopwatch.StartNew();
                // Tries to connect every 100 ms until the server accepts. After 10 seconds the
                // filter no longer catches the SocketException, so the constructor throws.
                while (true)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", port).Close();
                        break;
                    }
                    catch (SocketException) when (sw.ElapsedMilliseconds < 10000)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
            // From here on every WebRequest that uses the default proxy goes to the local server.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public void Dispose()
        {
            // Puts the proxy back before stopping the server, so later requests no longer go to
            // the dead port.
            WebRequest.DefaultWebProxy = savedProxy;
            if (server != null)
            {
                // Kill makes the process exit, which closes its error stream so ReadToEnd returns.
                // WaitForExit then waits for the process to be fully gone.
                server.Kill();
                Log = server.StandardError.ReadToEnd();
                server.WaitForExit();
            }
        }
    }
}
