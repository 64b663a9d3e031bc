// Part of the stand-in for System.Speech and, built with MSSP, Microsoft.Speech (see Synthesis.cs):
// the voices and the speech come from espeak-ng, format changes from sox (Debian packages).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

#if MSSP
namespace Microsoft.Speech.Synthesis
#else
namespace System.Speech.Synthesis
#endif
{
	/// <summary>
	/// espeak-ng と sox の呼び出し。音声はすべて espeak-ng の形式（22050 Hz, 16 bit, mono の PCM）で扱う
	/// </summary>
	internal static class Espeak
	{
		internal const int SampleRate = 22050;

		/// <summary>
		/// 音声名の頭。二つのエンジンの音声名が重ならないようにする
		/// </summary>
#if MSSP
		private const string NamePrefix = "eSpeak Platform ";
#else
		private const string NamePrefix = "eSpeak ";
#endif

		private static readonly object sync = new object();
		private static List<InstalledVoice> voices;

		/// <summary>
		/// espeak-ng の音声の一覧（名前と言語）。最初に使うときに一度だけ読む
		/// </summary>
		internal static List<InstalledVoice> Voices
		{
			get
			{
				lock (sync)
				{
					if (voices == null)
						voices = ReadVoices();
					return voices;
				}
			}
		}

		private static List<InstalledVoice> ReadVoices()
		{
			List<InstalledVoice> list = new List<InstalledVoice>();
			string text;
			using (Process p = Start("espeak-ng", "--voices", true))
			{
				text = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
			}
			// 各行: Pty Language Age/Gender VoiceName File (Other Languages)
			foreach (string line in text.Split('\n'))
			{
				string[] f = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length < 5 || f[0] == "Pty")
					continue;
				List<string> codes = new List<string> { f[1] };
				foreach (Match m in Regex.Matches(line, @"\(([^ )]+) \d+\)"))
					codes.Add(m.Groups[1].Value);
				CultureInfo culture = null;
				foreach (string code in codes)
				{
					culture = GetCulture(code) ?? GetCulture(code.Split('-')[0]);
					if (culture != null)
						break;
				}
				// 言語の分からない音声は載せない
				if (culture != null)
					list.Add(new InstalledVoice(new VoiceInfo(NamePrefix + f[3].Replace('_', ' '), culture, f[4])));
			}
			return list;
		}

		private static CultureInfo GetCulture(string code)
		{
			try
			{
				return CultureInfo.CreateSpecificCulture(code);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 文字列を読み上げた PCM を返す
		/// </summary>
		internal static byte[] Speak(string text, string voiceId, int wpm, int amplitude, int pitch, Func<bool> cancelled)
		{
			string txt = Path.GetTempFileName();
			string wav = txt + ".wav";
			try
			{
				// 文字列はファイルで渡す（引数の引用符の問題を避ける）
				File.WriteAllText(txt, text, new UTF8Encoding(false));
				Run("espeak-ng", string.Format(CultureInfo.InvariantCulture,
					"-v {0} -s {1} -a {2} -p {3} -w \"{4}\" -f \"{5}\"", voiceId, wpm, amplitude, pitch, wav, txt), cancelled);
				return ReadWavePcm(wav);
			}
			finally
			{
				File.Delete(txt);
				File.Delete(wav);
			}
		}

		/// <summary>
		/// 音声ファイルの PCM を 22050 Hz, 16 bit, mono で返す
		/// </summary>
		internal static byte[] ReadAudio(string fileName, Func<bool> cancelled)
		{
			string tmp = Path.GetTempFileName();
			string wav = tmp + ".wav";
			try
			{
				Run("sox", string.Format(CultureInfo.InvariantCulture,
					"\"{0}\" -r {1} -e signed-integer -b 16 -c 1 \"{2}\"", fileName.Replace('\\', '/'), SampleRate, wav), cancelled);
				return ReadWavePcm(wav);
			}
			finally
			{
				File.Delete(tmp);
				File.Delete(wav);
			}
		}

		/// <summary>
		/// PCM を指定の形式に変換する（8 bit は符号なし）
		/// </summary>
		internal static byte[] Convert(byte[] pcm, int rate, int bits, int channels, Func<bool> cancelled)
		{
			if (rate == SampleRate && bits == 16 && channels == 1)
				return pcm;
			string src = Path.GetTempFileName();
			string dst = src + ".out";
			try
			{
				File.WriteAllBytes(src, pcm);
				Run("sox", string.Format(CultureInfo.InvariantCulture,
					"-t raw -r {0} -e signed-integer -b 16 -c 1 \"{1}\" -t raw -r {2} -e {3}-integer -b {4} -c {5} \"{6}\"",
					SampleRate, src, rate, bits == 8 ? "unsigned" : "signed", bits, channels, dst), cancelled);
				return File.ReadAllBytes(dst);
			}
			finally
			{
				File.Delete(src);
				File.Delete(dst);
			}
		}

		/// <summary>
		/// WAV ファイルの data チャンクを返す
		/// </summary>
		private static byte[] ReadWavePcm(string fileName)
		{
			byte[] b = File.ReadAllBytes(fileName);
			int pos = 12;
			while (pos + 8 <= b.Length)
			{
				int size = BitConverter.ToInt32(b, pos + 4);
				if (Encoding.ASCII.GetString(b, pos, 4) == "data")
				{
					size = Math.Min(size, b.Length - pos - 8);
					byte[] data = new byte[size];
					Array.Copy(b, pos + 8, data, 0, size);
					return data;
				}
				pos += 8 + size + (size & 1);
			}
			return new byte[0];
		}

		/// <summary>
		/// 22050 Hz, 16 bit, mono の WAV ヘッダ（44 バイト）を書く
		/// </summary>
		internal static void WriteWaveHeader(Stream s, int dataLength)
		{
			using (BinaryWriter w = new BinaryWriter(s, Encoding.ASCII, true))
			{
				w.Write(Encoding.ASCII.GetBytes("RIFF"));
				w.Write(36 + dataLength);
				w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				w.Write(16);
				w.Write((short)1);
				w.Write((short)1);
				w.Write(SampleRate);
				w.Write(SampleRate * 2);
				w.Write((short)2);
				w.Write((short)16);
				w.Write(Encoding.ASCII.GetBytes("data"));
				w.Write(dataLength);
			}
		}

		private static Process Start(string fileName, string arguments, bool readOutput)
		{
			ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments);
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			psi.RedirectStandardOutput = readOutput;
			return Process.Start(psi);
		}

		/// <summary>
		/// コマンドを実行して終わりを待つ。取り消されたらプロセスを止めて OperationCanceledException
		/// </summary>
		private static void Run(string fileName, string arguments, Func<bool> cancelled)
		{
			using (Process p = Start(fileName, arguments, false))
			{
				while (!p.WaitForExit(50))
				{
					if (cancelled())
					{
						try { p.Kill(); } catch { }
						p.WaitForExit();
						throw new OperationCanceledException();
					}
				}
				if (p.ExitCode != 0)
					throw new InvalidOperationException(fileName + " " + arguments + ": exit code " + p.ExitCode);
			}
		}
	}
}
