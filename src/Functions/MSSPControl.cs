/*
 * Reads text aloud, previews dictionary words and records speech to WAV or WMA through one static
 * Microsoft.Speech synthesizer shared by every instance. Start and the Output overloads first
 * apply the dictionary's word-to-reading replacements, then queue a prompt from AddOptionText that
 * carries the current voice and intonation. In normal mode the synthesizer writes WAV into
 * player.Stream. When a prompt completes, speak_SpeakCompleted plays those bytes synchronously
 * through winmm PlaySound on a background task, gives the synthesizer a fresh stream and sends
 * WM_SPEECH_DONE to the main window. In recording modes it sends WM_WAVEFILE_DONE instead, and
 * SpeakCompleted flushes the buffered PCM to WmaWriter. The static voice queries each build their
 * own temporary synthesizer and return an empty result or false when anything throws.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using static Win32API;
using Microsoft.Speech.Synthesis;
using Microsoft.Speech.AudioFormat;

namespace JukeDoX2.Functions
{
	public class MSSPControl
	{
		/// <summary>
		/// Static, so all instances share one synthesizer, and each constructor call replaces it;
		/// it stays null if construction throws, which is why almost every method tests it before
		/// use.
		/// </summary>
		public static SpeechSynthesizer speak = null;
		/// <summary>
		/// Target of the WM_SPEECH_DONE and WM_WAVEFILE_DONE notifications; static so the static
		/// speak_SpeakCompleted2 can reach it.
		/// </summary>
		private static IntPtr mainFormHandle = IntPtr.Zero;
		/// <summary>
		/// Written by SetVoiceName and SetVoiceTagToName and read by AddOptionText for every
		/// prompt, so changing it affects all later prompts from any instance.
		/// </summary>
		public static string VoiceName = "";

		/// <summary>
		/// Only its Stream is used here: it collects the synthesizer's WAV output, and PlaySound
		/// plays a copy of those bytes.
		/// </summary>
		private System.Media.SoundPlayer player = new System.Media.SoundPlayer();

		/// <summary>
		/// Shift_JIS byte count of all sentences before readingPosition, recomputed by Start; for
		/// preceding sentences "あい" and "ab" this gives 4 + 2 = 6.
		/// </summary>
		private int readTextCountA = 0;
		/// <summary>
		/// Character count of the same sentences; for the example above it is 2 + 2 = 4.
		/// </summary>
		private int readTextCountW = 0;
		/// <summary>
		/// Sentences to read; Start overwrites the entry at readingPosition with its
		/// dictionary-replaced form.
		/// </summary>
		public string[] split_str;
		public int readingPosition = 0; //読み上げ中のテキスト
		public string voiceName = "";   //音声名称
		public int voiceSpeed = 5;      //読み上げ速度
		public int Volume = 50;
		public int Intonation = 2;
		private string nowReadingText = "";  //読み上げ中のテキスト
		/// <summary>
		/// Set true by Start and false by Stop; SpeakCompleted clears nowCanceling only while this
		/// is false.
		/// </summary>
		private bool nowPlaying = false;  //再生中フラグ
		/// <summary>
		/// Start spins while this is true, so the flag must be cleared before Start is called on
		/// the UI thread.
		/// </summary>
		private bool nowCanceling = false;  //キャンセル中フラグ
		//記録モード
		//0:通常, 1:必要な言葉だけの記録モード, 2:音声ファイル記録モード
		public int recMode = 0;
		/// <summary>
		/// PCM buffer for WMA recording; it is flushed to WmaWriter and replaced after each
		/// completed prompt while recMode is 2.
		/// </summary>
		public static MemoryStream wmaStream;
		public static SpeechAudioFormatInfo audioInfo;
		private IntPtr prFormHandle = IntPtr.Zero;
		/// <summary>
		/// One-shot flag set by Stop so that the next SpeakCompleted call returns at once and skips
		/// the WMA flush.
		/// </summary>
		private bool bForceCancel = false;
		public int Rate = 0;
		private JukeDoX2.Dictionary.DicUtil dic = new JukeDoX2.Dictionary.DicUtil();
		/// <summary>
		/// A new source is created on every completion; the playback task checks its token before
		/// and after playing.
		/// </summary>
		private System.Threading.CancellationTokenSource _tokenSource;
		private System.Threading.CancellationToken _token;
		MemoryStream memStream;

		/// <summary>
		/// Holds the preview WAV while asynchronous PlaySound reads it, so it is pinned until the
		/// sound is purged.
		/// </summary>
		byte[] pcmDataBuffer = null;

		/// <summary>
		/// Values passed straight to winmm PlaySound as fdwSound; combine them with |, for example
		/// SND_ASYNC | SND_MEMORY = 5.
		/// </summary>
		[System.Flags]
		public enum PlaySoundFlags : int
		{
			SND_SYNC = 0,
			SND_ASYNC = 1,
			SND_NODEFAULT = 2,
			SND_MEMORY = 4,
			SND_LOOP = 8,
			SND_NOSTOP = 16,
			SND_NOWAIT = 8192,
			SND_ALIAS = 65536,
			SND_ALIAS_ID = 1114112,
			SND_FILENAME = 131072,
			SND_RESOURCE = 262148,
			SND_PURGE = 64,
			SND_APPLICATION = 128,
		}


		#region Ｃ＃初期化、解放

		//MSSPコンストラクタ
		public MSSPControl(IntPtr _handle)
		{
			// Stored before the try, so notifications still have a target if the synthesizer
			// cannot be created.
			mainFormHandle = _handle;
			try
			{
				// Any failure here is swallowed, leaving speak null or only partly configured;
				// later calls then do nothing.
				speak = new SpeechSynthesizer();
				player.Stream = new MemoryStream();
				speak.SetOutputToWaveStream(player.Stream);
				speak.SpeakCompleted += speak_SpeakCompleted;
			}
			catch(Exception e)
			{
			}
		}

		/// <summary>
		/// Runs for each completed prompt of the shared synthesizer, which makes it the hand-off
		/// point from synthesis to playback.
		/// </summary>
		void speak_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
		{
			//必要単語だけの記録上自動終了
			if(recMode >= 1)
			{
				// SendMessage blocks until the window handles it; recording modes skip playback
				// entirely.
				Win32API.User32.SendMessage(mainFormHandle, Settings.Defines.Message.WM_WAVEFILE_DONE, IntPtr.Zero, IntPtr.Zero);
				return;
			}
			// Replaces the previous source each time, so only the newest task observes this token.
			_tokenSource = new System.Threading.CancellationTokenSource();
			_token = _tokenSource.Token;
			System.Threading.Tasks.Task.Factory.StartNew(
				() =>
				{
				try
				{
					// A cancelled token ends the task before playback and before the done message.
					_token.ThrowIfCancellationRequested();
				}
				catch(Exception ex)
				{
					return;
				}
				try
				{
					// ToArray copies the whole buffer; with SND_SYNC the PlaySound call blocks
					// this task until playback ends or Stop purges it.
					player.Stream.Seek(0, SeekOrigin.Begin);
					// SoundPlayer.PlaySync はサウンドデバイスがないと戻らないので、Stop が止める PlaySound で再生する
					PlaySound(((MemoryStream)player.Stream).ToArray(), IntPtr.Zero, PlaySoundFlags.SND_SYNC | PlaySoundFlags.SND_MEMORY);
					// 次の文は新しいストリームへ（前の文の音声まで再生しないように）
					player.Stream = new MemoryStream();
					// The synthesizer keeps writing to whichever stream it was last given, so the
					// new stream must be bound here as well.
					speak.SetOutputToWaveStream(player.Stream);
				}
				catch(Exception ex)
				{
				}
				// Sent even when playback threw, because the catch above swallows the error; the
				// caller's window therefore always gets the completion.
				Win32API.User32.SendMessage(mainFormHandle, Settings.Defines.Message.WM_SPEECH_DONE, IntPtr.Zero, IntPtr.Zero);
				try
				{
					_token.ThrowIfCancellationRequested();
				}
				catch(Exception ex)
				{
				}
			}
			);
		}
		#endregion
		#region スレッド関連
		//スレッドから戻る時は必ず呼ぶ
		//読み上げ終了処理後の後処理
		public void SpeakCompleted()
		{
			// Returns once after a Stop and clears the flag, so the following completion is
			// handled normally.
			if(bForceCancel)
			{
				bForceCancel = false;
				return;
			}
			//ファイル出力なら閉じる
			if(recMode == 2)
			{
				// Needs CreateWmaWriter to have run first, since wmaStream and audioInfo are set
				// there; the next prompt then starts from an empty buffer.
				WmaWriter.Write(wmaStream);
				wmaStream.Close();
				wmaStream.Dispose();
				wmaStream = new MemoryStream();
				if(speak != null)
				{
					speak.SetOutputToAudioStream(wmaStream, audioInfo);
				}
			}
			if(nowPlaying == false)
			{
				nowCanceling = false;
			}
		}

		//再生終了処理
		public void FinishReading()
		{

		}

		#endregion

		#region 関数
		//使用可能な音声を得る
		public static ArrayList GetVoices()
		{
			// Returns InstalledVoice objects, not names, keeping only voices that SelectVoice
			// accepts; on failure it returns whatever was gathered so far.
			ArrayList list = new ArrayList();
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();
				string name = synth.Voice.Name;
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					try
					{
						synth.SelectVoice(dev.VoiceInfo.Name);
						list.Add(dev);
					}
					catch
					{
					}
				}
				// Restores the voice that was selected before the probing loop.
				synth.SelectVoice(name);
			}
			catch(System.Exception /*e*/)
			{
				return list;
			}
			return list;
		}

		//ターゲット言語名（取得した名称リストから選択）からターゲット言語を得る
		public static string GetLanguageName(string sName)
		{
			string sVoice = "";
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					if(sName == dev.VoiceInfo.Name)
					{
						// For a voice whose culture is ja-JP this yields "ja"; an unknown name or
						// an error yields "".
						sVoice = dev.VoiceInfo.Culture.TwoLetterISOLanguageName;
						break;
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return "";
			}
			return sVoice;
		}

		//ターゲット言語名（取得した名称リストから選択）からターゲット言語表示名を得る
		public static string GetLanguageDisplayName(string sName)
		{
			string sVoice = "";
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					if(dev.VoiceInfo.Name == sName)
					{
						// Culture display name of the first voice whose name matches; "" if none
						// matches.
						sVoice = dev.VoiceInfo.Culture.DisplayName;
						break;
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return "";
			}
			return sVoice;
		}
		#region GetNamesOnTargetLanguage
		//指定した言語の音声リストを返す
		//GetInstalledVoices()で返ってきた中から、そのシステムが対応していない言語でも
		//返ってくる場合があるのでリストをそのターゲット言語で再チェックする
		public static ArrayList GetNamesOnTargetLanguage(string language)
		{
			ArrayList list = new ArrayList();
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				//言語ID
				foreach(InstalledVoice dev in voices)
				{
					// First pass matches the full culture name, for example "en-US".
					if(dev.VoiceInfo.Culture.Name == language)
					{
						list.Add(dev.VoiceInfo.Name);
					}
				}
				// Fallback for no exact match: "en-GB" then matches every voice whose two-letter
				// code is "en". A language shorter than two characters makes Substring throw,
				// which returns the empty list.
				if(list.Count == 0)
				{
					foreach(InstalledVoice dev in voices)
					{
						if(dev.VoiceInfo.Culture.TwoLetterISOLanguageName == language.Substring(0, 2))
						{
							list.Add(dev.VoiceInfo.Name);
						}
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return list;
			}
			return list;
		}

		//インストールされている言語名を取得
		public static ArrayList GetLanguageNames()
		{
			ArrayList list = new ArrayList();
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();

				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					// Each two-letter code is listed once, in the order of its first appearance.
					if(list.Contains(dev.VoiceInfo.Culture.TwoLetterISOLanguageName) == false)
					{
						list.Add(dev.VoiceInfo.Culture.TwoLetterISOLanguageName);
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return list;
			}
			return list;
		}
		#endregion
		//タグから音声名称を取り出す
		public static void SetVoiceTagToName(string wk_tag)
		{
			//"<SVChange />"表示名を抜き出して、音声名称から表示名を得る
			string wk_name = System.Text.RegularExpressions.Regex.Replace(wk_tag, "<SVChange", "");
			// Both regex patterns are literal text, so "<SVChangeAlice>" becomes "Alice", while
			// "<SVChange Alice/>" keeps its space and slash as " Alice/".
			wk_name = System.Text.RegularExpressions.Regex.Replace(wk_name, ">", "");
			//記録する音声名称
			VoiceName = wk_name;
		}

		//記録する音声名称から使用可能な音声かを判別
		public static bool IsVoiceMSSP(string name)
		{
			try
			{
				// True only for an exact, case-sensitive match with an installed voice name.
				SpeechSynthesizer synth = new SpeechSynthesizer();
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					if(name == dev.VoiceInfo.Name)
					{
						return (true);
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return false;
			}
			return false;
		}
		//記録する音声名称から日本語の音声かを判別
		public static bool IsNotJapaneseVoice(string name)
		{
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					if(name == dev.VoiceInfo.Name)
					{
						// Also false for names that aren't installed and on errors, so false does
						// not prove a voice is Japanese.
						if(dev.VoiceInfo.Culture.TwoLetterISOLanguageName != "ja")
						{
							return (true);
						}
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return false;
			}
			return false;
		}
		//記録する音声名称から英語の音声かを判別
		public static bool IsEnglishVoice(string name)
		{
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					if(name == dev.VoiceInfo.Name)
					{
						// Compares the two-letter code, so voices of any English culture count.
						if(dev.VoiceInfo.Culture.TwoLetterISOLanguageName == "en")
						{
							return (true);
						}
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return false;
			}
			return false;
		}
		//記録する音声名称から指定した言語の音声かを判別
		public static bool IsVoiceLanguage(string name, string language)
		{
			try
			{
				SpeechSynthesizer synth = new SpeechSynthesizer();
				ReadOnlyCollection<InstalledVoice> voices = synth.GetInstalledVoices();
				foreach(InstalledVoice dev in voices)
				{
					if(name == dev.VoiceInfo.Name)
					{
						// The language argument must be a two-letter code such as "en"; "en-US"
						// never matches.
						if(dev.VoiceInfo.Culture.TwoLetterISOLanguageName == language)
						{
							return (true);
						}
					}
				}
			}
			catch(System.Exception /*e*/)
			{
				return false;
			}
			return false;
		}

		//音声列挙に名前を使用
		public bool SetVoiceName(string name)
		{
			// An empty name is rejected before VoiceName changes; any other name is stored even if
			// SelectVoice then throws.
			if(name == "")
				return false;
			VoiceName = name;
			try
			{
				if(speak != null)
				{
					speak.SelectVoice(name);
				}
				else
				{
					return false;
				}
				// Loads the dictionary for the voice's language so the word replacements in Start
				// and Output use it.
				string voiceLanguage = GetLanguageName(name);
				dic.SetLanguage(voiceLanguage);
				dic.AddMemoryDic();
			}
			catch(System.Exception /*e*/)
			{
				return false;
			}
			return true;
		}

		//-10-10
		public void SetVoiceRate(int rate)
		{
			// Values outside -10 to 10 are ignored without changing Rate.
			if(rate < -10 || rate > 10)
				return;
			Rate = rate;
			try
			{
				if(speak != null)
				{
					speak.Rate = rate;
				}
			}
			catch(System.Exception /*e*/)
			{
			}
		}
		//0-100
		public void SetVoiceVolume(int volume)
		{
			// Values outside 0 to 100 are ignored without changing Volume.
			if(volume < 0 || volume > 100)
				return;
			Volume = volume;
			try
			{
				if(speak != null)
				{
					speak.Volume = volume;
				}
			}
			catch(System.Exception /*e*/)
			{
			}
		}
		//0-4
		public void SetVoiceIntonation(int iValue)
		{
			// Intonation indexes VoiceControl.SsmlIntonation in AddOptionText; this guard keeps it
			// within 0 to 4.
			if(iValue < 0 || iValue > 4)
				return;
			Intonation = iValue;
		}

		//読み上げ中かを返す
		public bool IsPlaying()
		{
			// A paused synthesizer reports false.
			if((speak != null) && (speak.State == SynthesizerState.Speaking))
			{
				return true;
			}
			return false;
		}
		//readingPosition（0オリジン）の位置から再生開始
		public void Start(int mode)
		{
			// Precondition: split_str is set and readingPosition is smaller than its length.
			if(split_str.Length <= 0)
				return;
			//一文終わって改行中にキャンセルがあると音声再生が開始されず文字のみの再生になるのでキャンセル中は改行中には入らせない
			while(nowCanceling == true)
			{
				// DoEvents lets the UI thread process messages while waiting, so this loop belongs
				// on the UI thread.
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			//記録モード
			//0:通常, 1:必要な言葉だけの記録モード, 2:音声ファイル記録モード
			recMode = mode;

			readTextCountA = 0;
			readTextCountW = 0;
			// Sums the lengths of the sentences already read, so the read-size getters report the
			// offset of the current sentence.
			for(Int32 i = 0; i < readingPosition; i++)
			{
				Encoding enc = Encoding.GetEncoding("Shift_JIS");
				readTextCountA += enc.GetByteCount(split_str[i]);
				readTextCountW += split_str[i].Length;
			}
			nowReadingText = "";
			nowPlaying = true;
			// Captured before the dictionary replacements, so GetProcessingText returns the
			// original wording.
			nowReadingText = split_str[readingPosition];

			foreach(JukeDoX2.Dictionary.WordInfo wordInfo in dic.wordInfoList)
			{
				// Entries are applied in list order, so a later entry can rewrite the output of an
				// earlier one.
				split_str[readingPosition] = split_str[readingPosition].Replace(wordInfo.sWord, wordInfo.sReading);
			}
			if(speak == null)
				return;
			PromptBuilder text = AddOptionText(split_str[readingPosition]);
			// Queued asynchronously; its completion drives speak_SpeakCompleted.
			speak.SpeakAsync(text);
			//再生再開
			if(speak.State == SynthesizerState.Paused)
			{
				speak.Resume();
			}
		}

		//ファイル出力用の無音（秒）
		public void OutputNullVoice(Int32 second)
		{
			if(speak == null)
				return;
			// Produces an SSML break of the given length; for example, 3 becomes time="3s".
			speak.SpeakSsmlAsync(string.Concat("<?xml version=\"1.0\"?><speak version=\"1.0\" xmlns=\"http://www.w3.org/2001/10/synthesis\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.w3.org/2001/10/synthesis http://www.w3.org/TR/speech-synthesis/synthesis.xsd\" xml:lang=\"en-US\"><break time=\"", second, "s\" /></speak>"));
		}

		//ファイル出力用の音声ファイルを開く
		public void OutputSoundFile(string filename)
		{
			if(speak == null)
				return;
			PromptBuilder promptBuilder = new PromptBuilder();
			// Inserts the audio file into the synthesizer's current output, such as a recording
			// being built.
			promptBuilder.AppendAudio(filename);
			speak.SpeakAsync(promptBuilder);
		}

		//テキストを読み上げ（プログラム内直接読み上げ用）
		public void Output(string text)
		{
			if(speak == null)
				return;
			try
			{
				// Selects the static VoiceName and loads that language's dictionary before the
				// text is cleaned and replaced.
				speak.SelectVoice(VoiceName);
				string voiceLanguage = GetLanguageName(VoiceName);
				dic.SetLanguage(voiceLanguage);
				dic.AddMemoryDic();

				JukeDoX2.Settings.TagList taglist = new JukeDoX2.Settings.TagList();
				Int32 iRate = -1;
				if(iRate >= 0 && iRate <= 20)
				{
					speak.Rate = iRate - 10;
				}
				Int32 iVolume = -1;
				if(iVolume >= 0 && iVolume <= 100)
				{
					speak.Volume = iVolume;
				}
				//文章を読むときは消しとく
				text = VoiceControl.RemoveTags(2, text);
				foreach(JukeDoX2.Dictionary.WordInfo wordInfo in dic.wordInfoList)
				{
					text = text.Replace(wordInfo.sWord, wordInfo.sReading);
				}
				AddOptionText(text);
				speak.SpeakAsync(text);
				if(speak.State == SynthesizerState.Paused)
				{
					speak.Resume();
				}
			}
			catch(Exception ex)
			{
			}
		}

		//テキストを読み上げ（ファイルから読み上げるとき、１つ前からの引き継ぎ処置）
		public void Output(string text, string voiceName, int rate, int volume)
		{
			if(speak == null)
				return;
			// An empty voiceName keeps the current voice and dictionary; an out-of-range rate or
			// volume keeps the current value.
			if(voiceName != "")
			{
				speak.SelectVoice(voiceName);
				string voiceLanguage = GetLanguageName(voiceName);
				dic.SetLanguage(voiceLanguage);
				dic.AddMemoryDic();
			}
			if(rate >= -10 && rate <= 10)
			{
				speak.Rate = rate;
			}
			if(volume >= 0 && volume <= 100)
			{
				speak.Volume = volume;
			}

			foreach(JukeDoX2.Dictionary.WordInfo wordInfo in dic.wordInfoList)
			{
				text = text.Replace(wordInfo.sWord, wordInfo.sReading);
			}
			PromptBuilder pmptBuilder = AddOptionText(text);
			speak.SpeakAsync(pmptBuilder);
			if(speak.State == SynthesizerState.Paused)
			{
				speak.Resume();
			}
		}


		//標準で音声を聴く
		public void SetDefaultAudioDevice()
		{
			if(speak == null)
				return;
			try
			{
				// From here synthesis goes to the speakers instead of player.Stream, until another
				// SetOutputTo call.
				speak.SetOutputToDefaultAudioDevice();
			}
			catch(System.Exception /*e*/)
			{
			}
		}
		//読み上げキャンセル
		public void Cancel()
		{
			if(speak == null)
				return;
			// Unlike Stop, this neither sets bForceCancel nor stops a PlaySound already running.
			if(speak.State != SynthesizerState.Ready)
			{
				speak.SpeakAsyncCancelAll();
			}
		}

		[System.Runtime.InteropServices.DllImport("winmm.DLL", EntryPoint = "PlaySound",
									  SetLastError = true)]
		private static extern bool PlaySound(byte[] pszSound, IntPtr hmod, PlaySoundFlags fdwSound);


		//読み上げストップ
		public void Stop()
		{
			if(speak == null)
				return;
			// Purging stops any PlaySound in progress, which releases the blocking SND_SYNC call
			// in the completion task.
			bool bRet = PlaySound(null, IntPtr.Zero, PlaySoundFlags.SND_PURGE);
			if(speak.State != SynthesizerState.Ready)
			{
				// Makes the next SpeakCompleted call return early; the synthesizer is then resumed
				// so it is not left paused after the cancel.
				bForceCancel = true;
				speak.SpeakAsyncCancelAll();
				nowPlaying = false;
				if(speak.State == SynthesizerState.Paused)
				{
					speak.Resume();
				}
			}
		}
		//記録終了
		public void RecCancel()
		{
			if(speak == null)
				return;
			// Closes the WMA buffer and writer in file mode; every mode then returns output to the
			// default device.
			if(recMode == 2)
			{
				wmaStream.Close();
				wmaStream.Dispose();
				WmaWriter.Close();
			}
			speak.SetOutputToDefaultAudioDevice();
		}
		//ポーズ
		public void Pause()
		{
			if(speak == null)
				return;
			speak.Pause();
		}
		//再開
		public void Resume()
		{
			if(speak == null)
				return;
			speak.Resume();
		}
		//記号設定
		public bool SetSignMode(Int32 val)
		{
			// Accepts any value and has no effect.
			return true;
		}
		//書式設定
		public bool SetCtrlCodeMode(Int32 val)
		{
			// Accepts any value and has no effect.
			return true;
		}
		//発音中のテキスト取得
		public string GetProcessingText()
		{
			return (nowReadingText);
		}
		//読み上げ済みテキスト長さ取得(A)
		public int GetReadTextSizeA()
		{
			return (readTextCountA);
		}
		//読み上げ済みテキスト長さ取得(W)
		public int GetReadTextSizeW()
		{
			return (readTextCountW);
		}

		//音声をwaveファイルへ出力する
		public void SetOutputToWaveFile(string filename, IntPtr handle)
		{
			if(speak == null)
				return;
			// Stored for later use; output then goes to the file until another SetOutputTo call.
			prFormHandle = handle;
			//音声をファイルへ出力する
			speak.SetOutputToWaveFile(filename);
		}
		//WMAファイル書き込みクラス作成
		public void CreateWmaWriter(string filename, int bitrate, IntPtr handle)
		{
			if(speak == null)
				return;
			prFormHandle = handle;
			WmaWriter.Create(filename, bitrate);
			//メモリストリーム
			wmaStream = new MemoryStream();
			// 22050 Hz, 16-bit, mono PCM, which is 44100 bytes per second of speech.
			audioInfo = new SpeechAudioFormatInfo(22050, AudioBitsPerSample.Sixteen, AudioChannel.Mono);
			speak.SetOutputToAudioStream(wmaStream, audioInfo);
		}
		/// <summary>
		/// Renders text with a temporary synthesizer into the shared wmaStream in the same format;
		/// it returns before any audio is written.
		/// </summary>
		private void CreateMemoryStream(string text)
		{
			SpeechSynthesizer memSynth = null;
			try
			{
				memSynth = new SpeechSynthesizer();
			}
			catch(System.Exception /*e*/)
			{
				return;
			}

			//出力形式の指定
			var audioFormatInfo = new SpeechAudioFormatInfo(22050, AudioBitsPerSample.Sixteen, AudioChannel.Mono);
			//音声の出力をストリームに設定する
			memSynth.SetOutputToAudioStream(wmaStream, audioFormatInfo);
			foreach(JukeDoX2.Dictionary.WordInfo wordInfo in dic.wordInfoList)
			{
				text = text.Replace(wordInfo.sWord, wordInfo.sReading);
			}
			PromptBuilder pmptBuilder = AddOptionText(text);
			memSynth.SpeakAsync(pmptBuilder);
		}

		/// <summary>
		/// Speaks through its own synthesizer, so the shared one is not disturbed; SelectVoice
		/// throws for an unknown name and is not caught here.
		/// </summary>
		public void VoiceOutput(string text, string name)
		{
			SpeechSynthesizer memSynth = null;
			try
			{
				memSynth = new SpeechSynthesizer();
			}
			catch(System.Exception /*e*/)
			{
				return;
			}
			memSynth.SelectVoice(name);


			//	（音声の終了イベントを登録）
			memSynth.SpeakCompleted += speak_SpeakCompleted2;
			//	（音声で読み上げる文字列）


			foreach(JukeDoX2.Dictionary.WordInfo wordInfo in dic.wordInfoList)
			{
				text = text.Replace(wordInfo.sWord, wordInfo.sReading);
			}
			PromptBuilder pmptBuilder = AddOptionText(text);
			memSynth.SpeakAsync(pmptBuilder);
		}

		//ユーザ辞書試聴
		public void VoiceOutputForUserDic(string text, string name)
		{
			// Speak is synchronous, so memStream holds the complete WAV before it is copied; speak
			// must not be null here.
			SetVoiceName(name);
			PromptBuilder pmptBuilder = AddOptionText(text);
			memStream = new MemoryStream();
			speak.SetOutputToWaveStream(memStream);
			speak.Speak(pmptBuilder);

			// "byte[]"型に変換する  
			pcmDataBuffer = memStream.ToArray();
			// Reading goes on into the player's stream. The preview is played from memory after
			// PlaySound returns, so the buffer stays pinned until it is purged.
			speak.SetOutputToWaveStream(player.Stream);
			// Pinning keeps the buffer in place while winmm reads it asynchronously.
			GCHandle pinned = GCHandle.Alloc(pcmDataBuffer, GCHandleType.Pinned);

			bool bRet = PlaySound(pcmDataBuffer, IntPtr.Zero,
									PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_MEMORY);

			System.Threading.Tasks.Task.Factory.StartNew(
					() =>
					{
						// With SND_NOSTOP a call fails while another sound is playing, so the loop
						// spins until the preview has ended; the purge then stops the copy that
						// the successful call started, and the pin is released.
						do
						{
							bRet = PlaySound(pcmDataBuffer, IntPtr.Zero,
									   PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_MEMORY | PlaySoundFlags.SND_NOSTOP);
						} while(bRet == false);
						bRet = PlaySound(null, IntPtr.Zero, PlaySoundFlags.SND_MEMORY | PlaySoundFlags.SND_PURGE);
						pinned.Free();

						Win32API.User32.SendMessage(mainFormHandle, Settings.Defines.Message.WM_SPEECH_DONE, IntPtr.Zero, IntPtr.Zero);
					}
			);
		}
		/// <summary>
		/// Used by VoiceOutput's temporary synthesizer to report completion to the main window.
		/// </summary>
		private static void speak_SpeakCompleted2(object sender, SpeakCompletedEventArgs e)
		{
			Win32API.User32.SendMessage(mainFormHandle, Settings.Defines.Message.WM_SPEECH_DONE, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// Builds a prompt in VoiceName with an SSML prosody pitch taken from
		/// SsmlIntonation[Intonation]. The text is escaped so "A&amp;B" is sent as "A&amp;amp;B".
		/// If any step throws, it returns whatever was appended before the exception.
		/// </summary>
		private PromptBuilder AddOptionText(string sText)
		{
			PromptBuilder pmptBuilder = new PromptBuilder();
			string tmp = "";
			try
			{
				pmptBuilder.StartVoice(VoiceName);
				tmp = tmp + "<prosody pitch='" + VoiceControl.SsmlIntonation[Intonation] + "'>";
				tmp = tmp + System.Security.SecurityElement.Escape(sText);
				tmp = tmp + "</prosody>";
				pmptBuilder.AppendSsmlMarkup(tmp);
				pmptBuilder.EndVoice();
			}
			catch(System.Exception /*e*/)
			{
			}

			return pmptBuilder;
		}
		#endregion

	}

}
