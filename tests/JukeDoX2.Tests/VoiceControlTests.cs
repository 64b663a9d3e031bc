using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    public class VoiceControlTests
    {
        /// <summary>Like MainForm.WndProc: 36848 with WParam 0 goes to vc.SpeakCompleted.</summary>
        private class HostForm : Form
        {
            public VoiceControl vc;

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 36848 && m.WParam.ToInt32() == 0)
                    vc.SpeakCompleted();
                base.WndProc(ref m);
            }
        }

        [Fact]
        public void ReadsJapaneseAndEnglishTextSentenceBySentenceToTheEnd()
        {
            Directory.CreateDirectory(Defines.Application.AppDataPath);
            using (HostForm form = new HostForm())
            {
                string startupPath = Path.GetDirectoryName(typeof(VoiceControl).Assembly.Location);
                form.vc = new VoiceControl(startupPath, Defines.Application.AppDataPath, form.Handle, new VoiceSetting());
                string english = SAPIControl.GetVoices().Cast<System.Speech.Synthesis.InstalledVoice>()
                    .First(v => v.VoiceInfo.Culture.TwoLetterISOLanguageName == "en").VoiceInfo.Name;
                form.vc.SetSAPIVoiceName(english);

                Read(form.vc, 0, "これはテストです。", "二つ目の文です。");
                Read(form.vc, 1, "This is a test. ", "Here is the second sentence.");
            }
        }

        /// <summary>
        /// Reads as MainForm.VoiceOutput and timerPlay_Tick do: the split text from position 0, the
        /// highlight position taken while the A count is below the whole text's Shift_JIS size.
        /// </summary>
        private static void Read(VoiceControl vc, int playMode, string first, string second)
        {
            string text = first + second;
            vc.playMode = playMode;
            vc.split_str = (string[])VoiceControl.SplitReadText(text).ToArray(typeof(string));
            Assert.Equal(new[] { first, second }, vc.split_str);
            vc.readingPosition = 0;
            vc.Start(0, "");

            int size = Encoding.GetEncoding("Shift_JIS").GetByteCount(text);
            List<int> positions = new List<int>();
            Stopwatch sw = Stopwatch.StartNew();
            while (vc.GetReadTextSizeA() < size)
            {
                positions.Add(vc.GetReadTextSizeW());
                Assert.True(sw.Elapsed.TotalSeconds < 60, "reading did not end");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            vc.Stop();

            // each sentence is read for a while (about 20 ms a sample), none skipped
            Assert.True(positions.Count(p => p == 0) >= 10, "first sentence not read");
            Assert.True(positions.Count(p => p == first.Length) >= 10, "second sentence not read");
            Assert.Equal(positions.OrderBy(p => p), positions);
            Assert.Equal(1, vc.readingPosition);
        }
    }
}
