using System;
using System.Collections;
using System.IO;
using System.Linq;
using JukeDoX2.Functions;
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
    }
}
