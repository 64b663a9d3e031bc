// Stand-in for System.Speech.Synthesis (Windows speech, used by SAPIControl) and, built with MSSP, for
// Microsoft.Speech.Synthesis (Microsoft Speech Platform, used by MSSPControl): the members JukeDoX2 calls.
// The voices are those of espeak-ng, which does the speaking (Espeak.cs).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
#if MSSP
using Microsoft.Speech.AudioFormat;
#else
using System.Speech.AudioFormat;
#endif

#if MSSP
namespace Microsoft.Speech.Synthesis
#else
namespace System.Speech.Synthesis
#endif
{
	public enum SynthesizerState
	{
		Ready,
		Speaking,
		Paused
	}

	public class VoiceInfo
	{
		/// <summary>
		/// espeak-ng の音声ファイル名（-v に渡す）
		/// </summary>
		internal readonly string id;

		internal VoiceInfo(string name, CultureInfo culture, string id)
		{
			Name = name;
			Culture = culture;
			this.id = id;
		}

		public string Name { get; private set; }
		public CultureInfo Culture { get; private set; }
	}

	public class InstalledVoice
	{
		internal InstalledVoice(VoiceInfo voiceInfo)
		{
			VoiceInfo = voiceInfo;
		}

		public VoiceInfo VoiceInfo { get; private set; }
	}

	public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal SpeakCompletedEventArgs(Exception error, bool cancelled)
			: base(error, cancelled, null)
		{
		}
	}

	/// <summary>
	/// 読み上げる内容の一片：文字列、音声ファイル、無音のどれか
	/// </summary>
	internal class PromptPart
	{
		internal string voice;       // 音声名（null は合成器の音声）
		internal string text;
		internal string audioFile;
		internal double silence;     // 秒
		internal double rateFactor = 1;
		internal int pitch = 50;     // espeak-ng の -p
	}

	public class PromptBuilder
	{
		internal readonly List<PromptPart> parts = new List<PromptPart>();
		private readonly Stack<string> voices = new Stack<string>();

		private static readonly string[] pitchNames = { "x-low", "low", "medium", "high", "x-high" };
		private static readonly string[] rateNames = { "x-slow", "slow", "medium", "fast", "x-fast" };
		private static readonly double[] rateFactors = { 0.5, 0.75, 1, 1.5, 2 };

		public void StartVoice(string name)
		{
			voices.Push(name);
		}

		public void EndVoice()
		{
			voices.Pop();
		}

		public void AppendAudio(string path)
		{
			parts.Add(new PromptPart { audioFile = path });
		}

		public void AppendSsmlMarkup(string ssmlMarkup)
		{
			AppendSsml(ssmlMarkup);
		}

		/// <summary>
		/// SSML を読み上げる文字列に直す。&lt;prosody&gt; の pitch/rate と &lt;break time&gt; を使い、
		/// ほかのタグ（SSML の他の要素、JukeDoX2 のタグ）は読まずに除く
		/// </summary>
		internal void AppendSsml(string ssml)
		{
			PromptPart cur = new PromptPart { voice = voices.Count > 0 ? voices.Peek() : null };
			Stack<PromptPart> outer = new Stack<PromptPart>();
			foreach (Match m in Regex.Matches(ssml, @"<(/?)([\w?!:-]*)([^>]*)>|[^<]+|<"))
			{
				string tag = m.Groups[2].Value.ToLowerInvariant();
				if (!m.Value.StartsWith("<"))
				{
					AppendText(WebUtility.HtmlDecode(m.Value), cur);
				}
				else if (tag == "prosody" && m.Groups[1].Value == "" && !m.Groups[3].Value.EndsWith("/"))
				{
					outer.Push(cur);
					cur = new PromptPart { voice = cur.voice, rateFactor = cur.rateFactor, pitch = cur.pitch };
					string pitch = Attribute(m.Groups[3].Value, "pitch");
					string rate = Attribute(m.Groups[3].Value, "rate");
					int i = Array.IndexOf(pitchNames, pitch);
					if (i >= 0)
						cur.pitch = 10 + 20 * i;
					i = Array.IndexOf(rateNames, rate);
					double factor;
					if (i >= 0)
						cur.rateFactor *= rateFactors[i];
					else if (double.TryParse(rate, NumberStyles.Float, CultureInfo.InvariantCulture, out factor))
						cur.rateFactor *= factor;
				}
				else if (tag == "prosody" && m.Groups[1].Value == "/" && outer.Count > 0)
				{
					cur = outer.Pop();
				}
				else if (tag == "break")
				{
					string time = Attribute(m.Groups[3].Value, "time") ?? "";
					double seconds;
					if (time.EndsWith("ms") && double.TryParse(time.Substring(0, time.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
						parts.Add(new PromptPart { silence = seconds / 1000 });
					else if (time.EndsWith("s") && double.TryParse(time.Substring(0, time.Length - 1), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
						parts.Add(new PromptPart { silence = seconds });
				}
			}
		}

		private static string Attribute(string attributes, string name)
		{
			Match m = Regex.Match(attributes, @"\b" + name + @"\s*=\s*(['""])(.*?)\1");
			return m.Success ? m.Groups[2].Value : null;
		}

		/// <summary>
		/// 文字列を足す。直前の文字列と同じ音声・速さ・高さならつなげる
		/// </summary>
		internal void AppendText(string text, PromptPart like)
		{
			PromptPart last = parts.Count > 0 ? parts[parts.Count - 1] : null;
			if (last != null && last.text != null && last.voice == like.voice && last.rateFactor == like.rateFactor && last.pitch == like.pitch)
				last.text += text;
			else
				parts.Add(new PromptPart { voice = like.voice, text = text, rateFactor = like.rateFactor, pitch = like.pitch });
		}
	}

	/// <summary>
	/// 音声合成器。SpeakAsync の内容は順に一つのスレッドで espeak-ng に読ませ、
	/// 出力先（WAV ファイル、WAV ストリーム、PCM ストリーム、既定のデバイス）へ送る。
	/// 音声デバイスはないので、既定のデバイスへの出力は読み上げの長さだけ時間をかける
	/// </summary>
	public class SpeechSynthesizer
	{
		private class Job
		{
			internal List<PromptPart> parts;
			internal AsyncOperation operation;   // null: Speak（同期）
			internal ManualResetEvent done = new ManualResetEvent(false);
			internal Exception error;
			internal volatile bool cancelled;
		}

		private readonly object sync = new object();
		private readonly Queue<Job> queue = new Queue<Job>();
		private Job current;
		private bool running;
		private bool paused;

		private Stream output;              // null: 既定のオーディオデバイス
		private bool outputWave;            // WAV ヘッダを付ける
		private bool outputOwned;           // SetOutputToWaveFile で開いたファイル
		private long headerPosition;
		private int dataLength;
		private SpeechAudioFormatInfo outputFormat;

		private VoiceInfo voice;

		public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

		/// <summary>
		/// 速さ -10～10
		/// </summary>
		public int Rate { get; set; }

		/// <summary>
		/// 音量 0～100
		/// </summary>
		public int Volume { get; set; } = 100;

		/// <summary>
		/// 選ばれている音声。既定は現在のカルチャの言語の音声（なければ米国英語）
		/// </summary>
		public VoiceInfo Voice
		{
			get
			{
				if (voice == null)
				{
					List<InstalledVoice> list = Espeak.Voices;
					InstalledVoice v = list.Find(iv => iv.VoiceInfo.Culture.TwoLetterISOLanguageName == CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
						?? list.Find(iv => iv.VoiceInfo.Culture.Name == "en-US") ?? list[0];
					voice = v.VoiceInfo;
				}
				return voice;
			}
		}

		public SynthesizerState State
		{
			get
			{
				lock (sync)
				{
					if (paused)
						return SynthesizerState.Paused;
					return (current != null || queue.Count > 0) ? SynthesizerState.Speaking : SynthesizerState.Ready;
				}
			}
		}

		public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
		{
			return Espeak.Voices.AsReadOnly();
		}

		public void SelectVoice(string name)
		{
			InstalledVoice v = Espeak.Voices.Find(iv => iv.VoiceInfo.Name == name);
			if (v == null)
				throw new ArgumentException("No matching voice is installed: " + name, "name");
			voice = v.VoiceInfo;
		}

		public void SpeakAsync(PromptBuilder promptBuilder)
		{
			Enqueue(promptBuilder, AsyncOperationManager.CreateOperation(null));
		}

		public void SpeakAsync(string textToSpeak)
		{
			PromptBuilder pb = new PromptBuilder();
			pb.AppendText(textToSpeak, new PromptPart());
			SpeakAsync(pb);
		}

		public void SpeakSsmlAsync(string textToSpeak)
		{
			PromptBuilder pb = new PromptBuilder();
			pb.AppendSsml(textToSpeak);
			SpeakAsync(pb);
		}

		/// <summary>
		/// 読み終わるまで戻らない（SpeakCompleted は起こさない）
		/// </summary>
		public void Speak(PromptBuilder promptBuilder)
		{
			Job job = Enqueue(promptBuilder, null);
			job.done.WaitOne();
			if (job.error != null)
				throw job.error;
		}

		public void Pause()
		{
			lock (sync)
			{
				paused = true;
			}
		}

		public void Resume()
		{
			lock (sync)
			{
				paused = false;
				Monitor.PulseAll(sync);
			}
		}

		/// <summary>
		/// 読み上げ中と待ち行列の内容をすべて取り消す。それぞれ Cancelled の SpeakCompleted を起こす
		/// </summary>
		public void SpeakAsyncCancelAll()
		{
			List<Job> dropped;
			lock (sync)
			{
				dropped = new List<Job>(queue);
				queue.Clear();
				if (current != null)
					current.cancelled = true;
				Monitor.PulseAll(sync);
			}
			foreach (Job job in dropped)
			{
				job.cancelled = true;
				Finish(job);
			}
		}

		public void SetOutputToDefaultAudioDevice()
		{
			Bind(null, false, null, false);
		}

		public void SetOutputToWaveFile(string path)
		{
			Bind(new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete), true, null, true);
		}

		public void SetOutputToWaveStream(Stream audioDestination)
		{
			Bind(audioDestination, true, null, false);
		}

		public void SetOutputToAudioStream(Stream audioDestination, SpeechAudioFormatInfo formatInfo)
		{
			Bind(audioDestination, false, formatInfo, false);
		}

		private void Bind(Stream stream, bool wave, SpeechAudioFormatInfo format, bool owned)
		{
			lock (sync)
			{
				if (outputOwned)
					output.Dispose();
				output = stream;
				outputWave = wave;
				outputFormat = format;
				outputOwned = owned;
				dataLength = 0;
				if (wave)
				{
					headerPosition = stream.CanSeek ? stream.Position : 0;
					Espeak.WriteWaveHeader(stream, 0);
				}
			}
		}

		private Job Enqueue(PromptBuilder promptBuilder, AsyncOperation operation)
		{
			Job job = new Job { parts = new List<PromptPart>(promptBuilder.parts), operation = operation };
			lock (sync)
			{
				queue.Enqueue(job);
				if (!running)
				{
					running = true;
					Thread t = new Thread(Work);
					t.IsBackground = true;
					t.Start();
				}
			}
			return job;
		}

		private void Work()
		{
			while (true)
			{
				Job job;
				lock (sync)
				{
					if (queue.Count == 0)
					{
						running = false;
						return;
					}
					job = current = queue.Dequeue();
				}
				try
				{
					Render(job);
				}
				catch (OperationCanceledException)
				{
				}
				catch (Exception e)
				{
					job.error = e;
				}
				lock (sync)
				{
					current = null;
				}
				Finish(job);
			}
		}

		private void Finish(Job job)
		{
			if (job.operation != null)
			{
				SpeakCompletedEventArgs e = new SpeakCompletedEventArgs(job.error, job.cancelled);
				job.operation.PostOperationCompleted(state => SpeakCompleted?.Invoke(this, e), null);
			}
			job.done.Set();
		}

		/// <summary>
		/// 一つの内容を PCM にして出力先へ送る
		/// </summary>
		private void Render(Job job)
		{
			Func<bool> cancelled = () => job.cancelled;
			VoiceInfo defaultVoice = Voice;
			// SAPI の速さ -10～10 を espeak-ng の語/分に（0 で 175、±10 で 3 倍・1/3）
			double wpm = 175 * Math.Pow(3, Rate / 10.0);
			int amplitude = Volume;
			MemoryStream pcm = new MemoryStream();
			foreach (PromptPart part in job.parts)
			{
				if (job.cancelled)
					throw new OperationCanceledException();
				byte[] data;
				if (part.audioFile != null)
				{
					data = Espeak.ReadAudio(part.audioFile, cancelled);
				}
				else if (part.text != null)
				{
					if (part.text.Trim() == "")
						continue;
					InstalledVoice v = Espeak.Voices.Find(iv => iv.VoiceInfo.Name == part.voice);
					int speed = Math.Max(80, Math.Min(450, (int)(wpm * part.rateFactor)));
					data = Espeak.Speak(part.text, (v != null ? v.VoiceInfo : defaultVoice).id, speed, amplitude, part.pitch, cancelled);
				}
				else
				{
					data = new byte[(int)(part.silence * Espeak.SampleRate) * 2];
				}
				pcm.Write(data, 0, data.Length);
			}
			WaitWhilePaused(job);

			byte[] bytes = pcm.ToArray();
			Stream s;
			SpeechAudioFormatInfo format;
			lock (sync)
			{
				s = output;
				format = outputFormat;
			}
			if (s == null)
			{
				PlayByClock(bytes.Length / (2.0 * Espeak.SampleRate), job);
				return;
			}
			if (format != null)
				bytes = Espeak.Convert(bytes, format.samplesPerSecond, format.bitsPerSample, format.channels, cancelled);
			lock (sync)
			{
				if (job.cancelled || s != output)
					return;
				if (outputWave && s.CanSeek)
					s.Seek(0, SeekOrigin.End);
				s.Write(bytes, 0, bytes.Length);
				if (outputWave && s.CanSeek)
				{
					// ヘッダの長さを書き直して、いつでも読める WAV にしておく
					dataLength += bytes.Length;
					s.Position = headerPosition;
					Espeak.WriteWaveHeader(s, dataLength);
					s.Seek(0, SeekOrigin.End);
				}
				s.Flush();
			}
		}

		private void WaitWhilePaused(Job job)
		{
			lock (sync)
			{
				while (paused && !job.cancelled)
					Monitor.Wait(sync, 50);
			}
		}

		/// <summary>
		/// 既定のオーディオデバイスの代わり：読み上げの長さだけ待つ（一時停止中は時計も止まる）
		/// </summary>
		private void PlayByClock(double seconds, Job job)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (clock.Elapsed.TotalSeconds < seconds && !job.cancelled)
			{
				clock.Stop();
				WaitWhilePaused(job);
				clock.Start();
				Thread.Sleep(20);
			}
		}
	}
}
