using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using JukeDoX2.Functions;
using Xunit;

namespace JukeDoX2.Tests
{
    [Collection("MainWindow")]
    public class VoiceControlTests
    {
        private readonly MainWindow window;

        public VoiceControlTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void ReadsJapaneseAndEnglishTextSentenceBySentenceToTheEnd()
        {
            string english = SAPIControl.GetVoices().Cast<System.Speech.Synthesis.InstalledVoice>()
                .First(v => v.VoiceInfo.Culture.TwoLetterISOLanguageName == "en").VoiceInfo.Name;
            window.Run(f => f.vc.SetSAPIVoiceName(english));

            Read(0, "これはテストです。", "二つ目の文です。");
            Read(1, "This is a test. ", "Here is the second sentence.");
        }

        /// <summary>
        /// Reads through the main window's VoiceControl as MainForm.VoiceOutput and timerPlay_Tick do
        /// (its WndProc passes 36848 on to vc.SpeakCompleted): the split text from position 0, the
        /// highlight position taken while the A count is below the whole text's Shift_JIS size.
        /// </summary>
        private void Read(int playMode, string first, string second)
        {
            string text = first + second;
            window.Run(f =>
            {
                f.vc.playMode = playMode;
                f.vc.split_str = (string[])VoiceControl.SplitReadText(text).ToArray(typeof(string));
                f.vc.readingPosition = 0;
                f.vc.Start(0, "");
            });
            Assert.Equal(new[] { first, second }, window.Run(f => f.vc.split_str));

            int size = Encoding.GetEncoding("Shift_JIS").GetByteCount(text);
            List<int> positions = new List<int>();
            Stopwatch sw = Stopwatch.StartNew();
            while (window.Run(f => f.vc.GetReadTextSizeA()) < size)
            {
                positions.Add(window.Run(f => f.vc.GetReadTextSizeW()));
                Assert.True(sw.Elapsed.TotalSeconds < 60, "reading did not end");
                Thread.Sleep(20);
            }
            window.Run(f => f.vc.Stop());

            // each sentence is read for a while (about 20 ms a sample), none skipped
            Assert.True(positions.Count(p => p == 0) >= 10, "first sentence not read");
            Assert.True(positions.Count(p => p == first.Length) >= 10, "second sentence not read");
            Assert.Equal(positions.OrderBy(p => p), positions);
            Assert.Equal(1, window.Run(f => f.vc.readingPosition));
        }
    }
}
