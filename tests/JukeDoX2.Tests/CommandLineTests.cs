using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using JukeDoX2.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    [Collection("MainWindow")]
    public class CommandLineTests
    {
        private readonly MainWindow window;

        public CommandLineTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void TextThatASecondCopyHandsOverWithIeeditIsAddedToThePlaylist()
        {
            // what Program.Main does in a second copy started with /ieedit <text>
            string file = Func.MakeTemporaryFileNameIE();
            Func.WriteData(file, "二つ目の起動から渡された文章です。");
            Win32API.User32.SendMessage(window.Run(f => f.Handle), 36857, IntPtr.Zero, IntPtr.Zero);

            string name = Path.GetFileName(file.Replace('\\', '/'));
            Assert.True(window.WaitUntil(f => f.listBoxFile.Items.Cast<DictionaryEntry>()
                .Any(d => Path.GetFileName(d.Key.ToString().Replace('\\', '/')) == name)));
            window.Call("SwitchFormMode", true);
        }

        [Fact]
        public void TextThatASecondCopyHandsOverWithIeplayIsReadInTheCompactWindowThenEditedInTheFullOne()
        {
            // what Program.Main does in a second copy started with /ieplay <text>
            string text = "二つ目の起動から読み上げを頼まれた文章です。";
            Func.WriteData(Defines.Application.AppDataPath + "\\" + Defines.Application.TextFromIETempFile, text);
            Win32API.User32.SendMessage(window.Run(f => f.Handle), 36855, IntPtr.Zero, IntPtr.Zero);

            Assert.True(window.WaitUntil(f => f.playing.nPlayingFlag > 0));
            Assert.Equal(1, window.Field<int>("iWindowMode"));
            Assert.Equal(text, window.Run(f => Func.ReadData(((DictionaryEntry)f.listBoxFile.SelectedItem).Key.ToString())));
            Assert.Equal(text, window.Run(f => f.richTextBoxMain.Text.Trim()));
            window.Call("buttonStop_Click", null, EventArgs.Empty);

            // the compact window's menu 現在の文章を編集: back to the full window, editing the handed-over text
            Task edit = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "ToolStripMenuItem_EditCurrentText_Click"));
            Assert.True(edit.Wait(30000));
            Thread.Sleep(1500);
            Assert.Equal(0, window.Field<int>("iWindowMode"));
            Assert.True(window.Run(f => window.Field<SplitContainer>("splitContainerTop").Visible));
            Assert.Equal(1, window.Field<int>("iEditMode"));
            Assert.Equal(text, window.Run(f => f.richTextBoxMain.Text.Trim()));
            // out of the editor without saving
            Task leave = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "buttonModify_Click"));
            ModalDialogs.Answer(window, x => x is SaveConfirmForm, DialogResult.No);
            leave.Wait(10000);
        }

        [Fact]
        public void TextThatASecondCopyHandsOverWithIerecIsOfferedForRecording()
        {
            // what Program.Main does in a second copy started with /ierec <text>
            string text = "二つ目の起動から録音を頼まれた文章です。";
            Func.WriteData(Defines.Application.AppDataPath + "\\" + Defines.Application.TextFromIETempFile, text);
            Win32API.User32.SendMessage(window.Run(f => f.Handle), 36856, IntPtr.Zero, IntPtr.Zero);

            Assert.Equal("Save As", ModalDialogs.Answer(window, x => x.GetType().DeclaringType == typeof(CommonDialog), DialogResult.Cancel));
            Assert.Equal(1, window.Field<int>("iWindowMode"));
            Assert.Equal(text, window.Run(f => Func.ReadData(((DictionaryEntry)f.listBoxFile.SelectedItem).Key.ToString())));
            window.Call("SwitchFormMode", true);
        }

        [Fact]
        public void TheFirstCopyStartedWithIerecRecordsTheText()
        {
            // the program started as a user starts it, in a home of its own; its record's save dialog
            // answered with Enter: the proposed name in the program's folder
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string wave = Path.Combine(folder, "新しい音声.wav");
            string home = Path.Combine(Path.GetTempPath(), "JukeDoX2-ierec-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(home);
            var start = new ProcessStartInfo("mono", "JukeDoX2.exe /ierec \"コマンドラインで録音する文章です。\"") { WorkingDirectory = folder, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["HOME"] = home;
            Process program = Process.Start(start);
            try
            {
                IntPtr dialog = IntPtr.Zero;
                Assert.True(WaitFor(() => (dialog = X11.FindWindow("Save As")) != IntPtr.Zero), "no save dialog");
                Win32API.User32.PostMessage(dialog, 0x0100 /* WM_KEYDOWN */, (IntPtr)0x0D /* VK_RETURN */, IntPtr.Zero);
                // a whole RIFF WAVE file holding speech
                Assert.True(WaitFor(() =>
                {
                    byte[] b = File.Exists(wave) ? File.ReadAllBytes(wave) : new byte[0];
                    return b.Length > 44 + 22050 && BitConverter.ToInt32(b, 4) == b.Length - 8;
                }), "no recording");
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
                Directory.Delete(home, true);
                File.Delete(wave);
            }
        }

        private static bool WaitFor(Func<bool> condition)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > 60000)
                    return false;
                Thread.Sleep(200);
            }
            return true;
        }

        /// <summary>The X server's top-level windows, found by name (no window manager under xvfb-run).</summary>
        private static class X11
        {
            [DllImport("libX11")]
            private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11")]
            private static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11")]
            private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11")]
            private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
            [DllImport("libX11")]
            private static extern int XFree(IntPtr data);
            [DllImport("libX11")]
            private static extern int XCloseDisplay(IntPtr display);

            /// <summary>The client window (Mono's form handle) inside the named top-level window, or zero.</summary>
            public static IntPtr FindWindow(string title)
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                try
                {
                    foreach (IntPtr w in Children(display, XDefaultRootWindow(display)))
                    {
                        IntPtr name;
                        if (XFetchName(display, w, out name) != 0 && name != IntPtr.Zero)
                        {
                            bool found = Marshal.PtrToStringAnsi(name) == title;
                            XFree(name);
                            if (found)
                                return Children(display, w).FirstOrDefault();
                        }
                    }
                    return IntPtr.Zero;
                }
                finally
                {
                    XCloseDisplay(display);
                }
            }

            private static IntPtr[] Children(IntPtr display, IntPtr window)
            {
                IntPtr root, parent, children;
                int count;
                if (XQueryTree(display, window, out root, out parent, out children, out count) == 0 || children == IntPtr.Zero)
                    return new IntPtr[0];
                var list = new IntPtr[count];
                Marshal.Copy(children, list, 0, count);
                XFree(children);
                return list;
            }
        }
    }
}
