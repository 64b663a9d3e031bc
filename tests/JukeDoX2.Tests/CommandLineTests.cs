/*
 * Tests how the program takes over text handed to it from the command line. Three tests act as a
 * second copy would: they write the text where the window expects it, send the shared window a
 * message, and then check the playlist, the window mode and the dialogs. The other two start
 * JukeDoX2.exe under mono with a private HOME and drive its real windows through libX11. Start,
 * WaitFor and X11 serve those two tests, which delete their home and any output in finally, so a
 * failing assertion leaves no files behind.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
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
    /// <summary>
    /// Every test in this collection sees the same MainWindow, so the tests that change its mode
    /// switch it back before they end.
    /// </summary>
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

            // Backslashes become slashes because GetFileName on Linux treats only '/' as a
            // separator, so a name like "a\b.txt" would otherwise come back whole; the playlist
            // entry is then matched by file name alone.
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

            // An nPlayingFlag above zero is the sign that reading has begun.
            Assert.True(window.WaitUntil(f => f.playing.nPlayingFlag > 0));
            // Mode 1 is the compact window; after the edit below, the mode is 0 and the splitter
            // is visible again.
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

            // The recording message leads to a modal form whose type is nested in CommonDialog;
            // its returned title must be "Save As", and it is cancelled. The window then stays in
            // compact mode with the handed-over text selected.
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
            string wave = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "新しい音声.wav");
            // The process id keeps this home apart from the homes of other test runs going on at
            // the same time.
            string home = Path.Combine(Path.GetTempPath(), "JukeDoX2-ierec-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(home);
            Process program = Start(home, "/ierec \"コマンドラインで録音する文章です。\"");
            try
            {
                IntPtr dialog = IntPtr.Zero;
                Assert.True(WaitFor(() => (dialog = X11.FindWindow("Save As")) != IntPtr.Zero), "no save dialog");
                // The key is posted to the dialog's client window, the form handle found inside
                // the X top-level window.
                Win32API.User32.PostMessage(dialog, 0x0100 /* WM_KEYDOWN */, (IntPtr)0x0D /* VK_RETURN */, IntPtr.Zero);
                // a whole RIFF WAVE file holding speech
                Assert.True(WaitFor(() =>
                {
                    byte[] b = File.Exists(wave) ? File.ReadAllBytes(wave) : new byte[0];
                    // The RIFF size at offset 4 equals the file length minus 8 only once the sizes
                    // are written, so a file that is still growing fails the check; a 50000-byte
                    // file, for example, must hold 49992 there.
                    return b.Length > 44 + 22050 && BitConverter.ToInt32(b, 4) == b.Length - 8;
                }), "no recording");
            }
            finally
            {
                // The program is killed whether or not a recording appeared, and the test waits
                // for it to exit before deleting its home and the wave file, which lies in the
                // base directory and not in home.
                program.Kill();
                program.WaitForExit();
                Directory.Delete(home, true);
                File.Delete(wave);
            }
        }

        [Fact]
        public void TheWindowsPlaceSavedAtCloseIsWhereTheNextStartShowsIt()
        {
            // the program started as a user starts it, in a home of its own, moved and closed, then started again
            string home = Path.Combine(Path.GetTempPath(), "JukeDoX2-place-" + Process.GetCurrentProcess().Id);
            // The test's own form has the same title as the started copy, so its handle is kept to
            // tell the two apart by client window.
            IntPtr shared = window.Run(f => f.Handle);
            string title = window.Run(f => f.Text);
            // its window, once the start is over (the splash closes at the first idle)
            Func<IntPtr> started = () => X11.TopLevels("JukeDoX2").Length > 0 ? IntPtr.Zero
                : X11.TopLevels(title).FirstOrDefault(w => X11.Client(w) != shared);
            var place = new Point(40, 30);
            Directory.CreateDirectory(home);
            try
            {
                Process first = Start(home, "");
                IntPtr top = IntPtr.Zero;
                Assert.True(WaitFor(() => (top = started()) != IntPtr.Zero), "no window");
                X11.Move(top, place);
                // WM_CLOSE goes to the client window, so the form closes as it would for a user,
                // which is when the place is saved.
                Win32API.User32.PostMessage(X11.Client(top), 0x0010 /* WM_CLOSE */, IntPtr.Zero, IntPtr.Zero);
                Assert.True(first.WaitForExit(30000), "not closed");

                Process next = Start(home, "");
                try
                {
                    // The poll runs until the new top-level stands exactly at (40, 30), so a
                    // window first shown elsewhere and moved later still passes within the limit.
                    Assert.True(WaitFor(() => (top = started()) != IntPtr.Zero && X11.Place(top) == place), "not at the saved place");
                }
                finally
                {
                    next.Kill();
                    next.WaitForExit();
                }
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }

        private static Process Start(string home, string arguments)
        {
            // MONO_IOMAP=all lets Windows-style paths resolve on Linux, and HOME points the
            // program's per-user data into the test's folder.
            var start = new ProcessStartInfo("mono", "JukeDoX2.exe " + arguments) { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["HOME"] = home;
            return Process.Start(start);
        }

        /// <summary>
        /// Polls every 200 ms and returns false once more than 60 s have passed; a condition that
        /// throws ends the test with that exception.
        /// </summary>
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
            private static extern bool XTranslateCoordinates(IntPtr display, IntPtr src, IntPtr dest, int x, int y, out int destX, out int destY, out IntPtr child);
            [DllImport("libX11")]
            private static extern int XMoveWindow(IntPtr display, IntPtr window, int x, int y);
            [DllImport("libX11")]
            private static extern int XSync(IntPtr display, bool discard);

            /// <summary>
            /// One display connection, opened from DISPLAY, serves every call and is never closed.
            /// </summary>
            private static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

            /// <summary>The client window (Mono's form handle) inside the named top-level window, or zero.</summary>
            public static IntPtr FindWindow(string title)
            {
                return TopLevels(title).Select(Client).FirstOrDefault();
            }

            public static IntPtr[] TopLevels(string title)
            {
                // Only direct children of the root are checked against the title XFetchName gives;
                // unnamed windows are skipped, and each name is freed after the comparison.
                return Children(display, XDefaultRootWindow(display)).Where(w =>
                {
                    IntPtr name;
                    if (XFetchName(display, w, out name) == 0 || name == IntPtr.Zero)
                        return false;
                    bool found = Marshal.PtrToStringAnsi(name) == title;
                    XFree(name);
                    return found;
                }).ToArray();
            }

            public static IntPtr Client(IntPtr top)
            {
                // The first child of the top-level is taken as the client; with no children the
                // result is zero.
                return Children(display, top).FirstOrDefault();
            }

            /// <summary>Where the top-level window stands on the screen.</summary>
            public static Point Place(IntPtr top)
            {
                int x, y;
                IntPtr child;
                // Translating the top-level's origin (0, 0) into root coordinates gives its
                // position on the screen.
                XTranslateCoordinates(display, top, XDefaultRootWindow(display), 0, 0, out x, out y, out child);
                return new Point(x, y);
            }

            public static void Move(IntPtr top, Point place)
            {
                XMoveWindow(display, top, place.X, place.Y);
                // XSync waits for the server to handle the move before the test goes on to post
                // WM_CLOSE.
                XSync(display, false);
            }

            private static IntPtr[] Children(IntPtr display, IntPtr window)
            {
                IntPtr root, parent, children;
                int count;
                // A failed query and an empty child list both give an empty array; the list is
                // copied out before XFree releases it.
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
