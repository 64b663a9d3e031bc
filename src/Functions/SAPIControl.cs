/*
 * Wraps a System.Speech SpeechSynthesizer that reads text aloud or records it to a WAV file or to
 * a memory stream handed to WmaWriter. The synthesizer, the main form handle, the current voice
 * name and the recording stream are static, so all instances share them and each new constructor
 * call replaces the synthesizer. Before speaking, text goes through the dictionary's word
 * replacements, and AddOptionText wraps it in a voice element and a prosody pitch. When a prompt
 * finishes, WM_SPEECH_DONE is sent to the main form, and SpeakCompleted then finishes any WMA
 * output and arms a fresh stream for the next prompt.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Speech;
using System.Speech.Synthesis;
using System.Speech.AudioFormat;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using JukeDoX2.Dictionary;
using JukeDoX2.Settings;
using JukeDoX2;
using JukeDoX2.Functions;

namespace JukeDoX2.Functions
{
	public class SAPIControl
	{
		/// <summary>
		/// ファイル出力（WMA）のモード番号
		/// </summary>
		private const int RecModeWma = 2;
		/// <summary>
		/// SAPI用のタグ除去種別
		/// </summary>
		private const int ApplyTypeSapi = 2;

		/// <summary>
		/// 音声エンジンの本体
		///  .NET Framework 4.0からSystem.Speech名前空間になった
		/// </summary>
		public static SpeechSynthesizer speak = null;
		/// <summary>
		/// メインフォームのハンドル
		/// </summary>
		private static IntPtr mainFormHandle = IntPtr.Zero;

		/// <summary>
		/// 再生時のボイス
		/// </summary>
		static public string VoiceName = "";
		/// <summary>
		/// 再生時のボイス名
		/// </summary>
		public string voiceName = "";
		/// <summary>
		/// 再生時のボイス速度
		/// </summary>
		public int voiceSpeed = 5;
		/// <summary>
		/// 再生時のボイス速度
		/// </summary>
		public int Rate = 0;
		/// <summary>
		/// 再生時のボイス音量
		/// </summary>
		public int Volume = 50;
		/// <summary>
		/// 再生時のボイスイントネーション
		/// </summary>
		public int Intonation = 2;

		/// <summary>
		/// Shift_JIS byte count of all split_str segments before readingPosition, computed by
		/// Start.
		/// </summary>
		private int readTextCountA = 0;
		/// <summary>
		/// UTF-16 character count of the same segments, also computed by Start.
		/// </summary>
		private int readTextCountW = 0;

		/// <summary>
		/// The segment at readingPosition before dictionary replacement; GetProcessingText returns
		/// it.
		/// </summary>
		private string nowReadingText = "";
		/// <summary>
		/// Segments to read. Start needs this non-null with readingPosition inside it, and it
		/// rewrites the current segment in place with its dictionary-replaced form.
		/// </summary>
		public string[] split_str;

		/// <summary>
		/// Index into split_str of the segment that Start reads.
		/// </summary>
		public int readingPosition = 0;
		/// <summary>
		/// Set true by Start and false by Stop; SpeakCompleted clears nowCanceling only while this
		/// is false.
		/// </summary>
		private bool nowPlaying = false;

		/// <summary>
		/// While true, Start waits in a message-pumping loop before it speaks.
		/// </summary>
		private bool nowCanceling = false;

		/// <summary>
		/// Caller's window handle, stored by the output-setup methods.
		/// </summary>
		private IntPtr prFormHandle = System.IntPtr.Zero;

		/// <summary>
		/// Mode passed to Start: 0 speaker, 1 WAVE, 2 WMA. Only 2 triggers the WMA write in
		/// SpeakCompleted and the stream cleanup in RecCancel.
		/// </summary>
		public int recMode = 0;
		/// <summary>
		/// In-memory PCM buffer the synthesizer writes to while recording; in WMA mode it is
		/// replaced after each completed prompt.
		/// </summary>
		public static MemoryStream	wmaStream = null;
		/// <summary>
		/// Saved format, so SpeakCompleted can point output at a new stream with the same 22050 Hz,
		/// 16-bit mono settings.
		/// </summary>
		public static SpeechAudioFormatInfo audioInfo;

		/// <summary>
		/// Set by Stop so the next SpeakCompleted call returns early and writes no WMA data for the
		/// stopped prompt.
		/// </summary>
		private bool bForceCancel = false;

		/// <summary>
		/// 辞書ファイルの読み込み
		/// </summary>
		private DicUtil dic = new DicUtil();

		/// <summary>
		/// Userオブジェクトのインスタンスを作成する
		/// </summary>
		/// <param name="_handle">MainFormのハンドル</param>
		public SAPIControl(System.IntPtr _handle)
		{
			// Static, so the static speak_SpeakCompleted2 handler uses it too, and each new
			// instance overwrites it.
			mainFormHandle = _handle;

			//音声エンジンの生成
			speak = new SpeechSynthesizer();
			if (speak != null)
			{
				//SpeakCompletedイベントのイベント・ハンドラの追加
				try
				{
					// If subscribing fails, the synthesizer is dropped, and every method that
					// checks speak for null does nothing from then on.
					speak.SpeakCompleted += speak_SpeakCompleted;
				} catch
				{
					speak = null;
				}
			}
		}

		private void speak_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
		{
			// SendMessage blocks until the main form has handled the message.
			Win32API.User32.SendMessage(mainFormHandle, Defines.Message.WM_SPEECH_DONE, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// メインフォームへ終了のメッセージを送るための窓口
		/// </summary>
		public void SpeakCompleted()
		{
			// Each Stop sets the flag once and this consumes it, so one completion is skipped per
			// Stop.
			if (this.bForceCancel == true)
			{
				this.bForceCancel = false;
				return;
			}

			// ファイル出力 ( wav -> wma / mp3 / wp3 )
			if (recMode == RecModeWma)
			{
				// wma書き込み
				WmaWriter.Write(wmaStream);
				// The finished buffer is written and disposed before a new one is created, so each
				// prompt's audio reaches WmaWriter once.
				wmaStream.Close();
				wmaStream.Dispose();
				// 再初期化
				wmaStream = new MemoryStream();
				if (speak == null) return;
				// Pointing output at the fresh stream keeps later prompts recording. If speak is
				// null, the new stream stays unattached.
				speak.SetOutputToAudioStream(wmaStream, audioInfo);
			}

			if (this.nowPlaying == false)
			{
				// Clearing the flag releases a Start call that is waiting in its loop.
				nowCanceling = false;
			}
		}

		/// <summary>
		/// 停止ボタンを押しメインフォームへ終了のメッセージを送るための窓口
		/// </summary>
		public void FinishReading()
		{
		}


		#region 音声合成

		/// <summary>
		/// 利用可能な合成音声ソフトの一覧を取得する
		/// </summary>
		/// <returns>成功:一覧リストデータ,失敗:null</returns>
		public static ArrayList GetVoices()
		{
			// Collects InstalledVoice objects, not names. Returns null instead of a partial list
			// if enumeration throws.
			ArrayList voicelist = new ArrayList();

			SpeechSynthesizer voice = new SpeechSynthesizer();
			if (voice == null)
				return null;

			try
			{
				var list = voice.GetInstalledVoices();
				// Voices whose name contains one fixed substring are left out; the match is
				// case-sensitive.
				foreach (InstalledVoice iv in list)
				{
					// 2013/12/03 VW Misakiがあるとそれが読みあがるのでそれを外す
					if (iv.VoiceInfo.Name.IndexOf("VW Misaki") == -1)
					{
						voicelist.Add(iv);
					}
				}
			}
			catch
			{
				return null;
			}
			return voicelist;
		}

		/// <summary>
		/// インストールされた音声合成機能の言語を返す
		/// </summary>
		/// <param name="sName">音声名</param>
		/// <returns>成功時は言語データ、失敗は""</returns>
		public static String GetLanguageName(string sName)
		{
			// Finds the first voice whose name equals sName exactly and returns its culture's
			// two-letter code, e.g. "ja" for a ja-JP voice. An unknown name gives an empty string.
			string voiceName = "";

			SpeechSynthesizer voice = new SpeechSynthesizer();
			if (voice == null)
				return "";

			var list = voice.GetInstalledVoices();
			foreach (InstalledVoice iv in list)
			{
				if (iv.VoiceInfo.Name == sName)
				{
					//言語ID→言語文字の変換テーブルを引いて返す
					voiceName = iv.VoiceInfo.Culture.TwoLetterISOLanguageName;
					break;
				}
			}
			return voiceName;
		}

		/// <summary>
		/// インストールされた音声合成機能の言語の表示名を返す
		/// </summary>
		/// <param name="sName">音声名</param>
		/// <returns>成功時は言語データ、失敗は""</returns>
		public static String GetLanguageDisplayName(string sName)
		{
			// Same lookup as GetLanguageName, but returns the culture's display name instead of
			// the two-letter code.
			string voiceName = "";

			SpeechSynthesizer voice = new SpeechSynthesizer();
			if (voice == null)
				return "";

			var list = voice.GetInstalledVoices();
			foreach (InstalledVoice iv in list)
			{
				if (iv.VoiceInfo.Name == sName)
				{
					voiceName = iv.VoiceInfo.Culture.DisplayName;
					break;
				}
			}
			return voiceName;
		}

		/// <summary>
		/// 指定された言語に対応する音声合成データの詳細
		/// </summary>
		/// <returns></returns>
		public static ArrayList GetNamesOnTargetLanguage( string language )
		{
			//実装方法： 
			//　SapiControlでインストールされた音声合成データを取得
			//  リストから指定言語のデータのみを選択し、ArrayListにaddして終了
			ArrayList list = new ArrayList();

			SpeechSynthesizer voice = new SpeechSynthesizer();
			if (voice == null)
				return null;

			// First pass matches the full culture name, so "en-GB" accepts only en-GB voices.
			var synList = voice.GetInstalledVoices();
			foreach (InstalledVoice iv in synList)
			{
				if (iv.VoiceInfo.Culture.Name == language )
				{
					list.Add(iv.VoiceInfo.Name);
				}
			}

			// Only when the exact pass finds nothing does it fall back to the two-letter prefix,
			// so "en-GB" then accepts any English voice. That pass requires language to have at
			// least two characters, or Substring throws.
			if (list.Count == 0)
			{
				foreach (InstalledVoice iv in synList)
				{
					if (iv.VoiceInfo.Culture.TwoLetterISOLanguageName == language.Substring(0, 2))
					{
						list.Add(iv.VoiceInfo.Name);
					}
				}
			}

			return list;
		}

		public static ArrayList GetLanguageNames()
		{
			//実装方法： 
			//　SapiControlでインストールされた音声合成データを取得
			//　言語を表す値はCultureInfo.Namesから返ってくるため文字列で判断する
			ArrayList list = new ArrayList();

			// インストールされたボイスのリストを取得 
			SpeechSynthesizer voice = new SpeechSynthesizer();
			// If the installed voices cannot be read, null is returned, not an empty list.
			System.Collections.ObjectModel.ReadOnlyCollection<InstalledVoice> voices;
			try
			{
				voices = voice.GetInstalledVoices();
			}
			catch
			{
				return null;
			}
			
			// Collects distinct two-letter codes in installation order; en-US and en-GB voices
			// together add a single "en".
			foreach (InstalledVoice iv in voices)
			{
				//対応する文字列がリストになければ追加する
				if (list.Contains(iv.VoiceInfo.Culture.TwoLetterISOLanguageName) == false)
				{
					list.Add(iv.VoiceInfo.Culture.TwoLetterISOLanguageName);
				}
			}
			//作成したリストを返す
			return list;
		}

		/// <summary>
		/// Removes every "&lt;SVChange" and every "&gt;", e.g. "&lt;SVChangeVoiceA&gt;" becomes
		/// "VoiceA". Stores the result in the static VoiceName used by Output(string) and
		/// AddOptionText.
		/// </summary>
		public static void SetVoiceTagToName(string wk_tag)
		{
			//<SVChange~>から文字列に変更する
			string wk_voice_name = System.Text.RegularExpressions.Regex.Replace(wk_tag, "<SVChange", "");
			wk_voice_name = System.Text.RegularExpressions.Regex.Replace(wk_voice_name, ">", "");

			VoiceName = wk_voice_name;
		}

		/// <summary>
		/// True only if a voice with exactly this name is installed and its culture is English; any
		/// exception gives false.
		/// </summary>
		public static bool IsEnglishVoice(string name)
		{
			SpeechSynthesizer voice = new SpeechSynthesizer();
			try
			{
				foreach (InstalledVoice iv in voice.GetInstalledVoices())
				{
					if (name == iv.VoiceInfo.Name && iv.VoiceInfo.Culture.TwoLetterISOLanguageName == "en")
					{
						return true;
					}
				}
			}
			catch
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// General form of IsEnglishVoice. language is compared with the two-letter code, so
		/// passing "en-US" never matches.
		/// </summary>
		public static bool IsVoiceLanguage(string name, string language)
		{
			SpeechSynthesizer voice = new SpeechSynthesizer();
			try
			{
				foreach (InstalledVoice iv in voice.GetInstalledVoices())
				{
					if (name == iv.VoiceInfo.Name && iv.VoiceInfo.Culture.TwoLetterISOLanguageName == language)
					{
						return true;
					}
				}
			}
			catch
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// 音声の切り替え
		/// </summary>
		/// <param name="name">切り替える音声名</param>
		/// <returns></returns>
		public bool SetVoiceName(String name)
		{
			// Returns false without changes when there is no synthesizer or the name is empty.
			if (speak == null)
				return false;
			if (name == "")
				return false;

			//静止用に再生中の音声種別を保存しておく
			VoiceName = name;

			// VoiceName is assigned above, so it keeps the new name even if SelectVoice throws and
			// false is returned.
			try
			{
				//音声の選択
				speak.SelectVoice(name);

				//切り替えた音声から言語情報の抽出
				string language = GetLanguageName(name);

				//音声ライブラリ内に合った同じ言語の辞書があれば適用
				dic.SetLanguage(language);
				// The dictionary language is set before AddMemoryDic, and both run only after
				// SelectVoice succeeds.
				dic.AddMemoryDic();
			}
			catch (System.Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 読み上げ速度を-10から10で決める
		/// </summary>
		/// <param name="rate"></param>
		public void SetVoiceRate( int rate )
		{
			// Out-of-range values are ignored and change neither the field nor the synthesizer.
			if (rate < -10 || rate > 10)
				return;

			this.Rate = rate;

			try
			{
				// If speak is null, the exception is caught, so Rate keeps the new value without
				// affecting speech.
				speak.Rate = rate;
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// 読み上げ音量を0から100で決める
		/// </summary>
		/// <param name="volume"></param>
		public void SetVoiceVolume(int volume)
		{
			// Same pattern as SetVoiceRate; values outside 0 to 100 change nothing.
			if (volume < 0 || volume > 100)
				return;

			this.Volume = volume;

			try
			{
				speak.Volume = volume;
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// 読み上げイントネーションを0から4で決める
		/// </summary>
		/// <param name="iValue"></param>
		public void SetVoiceIntonation(int iValue)
		{
			// The range is 0 to 4 because the value indexes VoiceControl.SsmlIntonation in
			// AddOptionText. It affects prompts built later, not one already queued.
			if (iValue < 0 || iValue > 4)
				return;

			// 読み上げ時にOutput()のAddOptionText()でかませて出力するので
			// 設定のみここで行う
			this.Intonation = iValue;
		}

		/// <summary>
		/// 読み上げ状態の取得
		/// </summary>
		/// <returns></returns>
		public bool IsPlaying()
		{
			if (speak == null)
				return false;

			// A paused synthesizer reports Paused, so IsPlaying returns false while paused.
			if (speak.State == SynthesizerState.Speaking)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 現在のモード番号と音声情報を元に読み上げを開始する
		/// </summary>
		/// <param name="mode">モード 0:音声のみ 1:ファイル出力（WAVE）  2:ファイル出力（WMA）</param>
		public void Start( int mode )
		{
			//現在の音声情報、ファイル情報から読み上げ、モードを判断し読み上げを行う
			//読み上げるデータがない場合は再生と終了チェックのみ行う
			//作成した波形データをループする
			if (speak == null) 
				return;

			// 読み上げるデータがないか
			if (!(split_str.Length > 0))
			{
				// An empty split_str returns here with the counters and mode untouched.
				return;
			}

			// キャンセル中はUIスレッドに時間を与えながら待つ
			while(nowCanceling)
			{
				// DoEvents keeps the window's message queue running during the wait, with a 100 ms
				// sleep between checks.
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}

			this.recMode = mode;

			//再生箇所移動の準備
			readTextCountA = 0;
			// Both counters restart from zero, so they match readingPosition even after it has
			// moved backwards.
			readTextCountW = 0;

			for (int i = 0; i < readingPosition; i++)
			{
				Encoding enc = Encoding.GetEncoding("Shift_JIS");
				// Example: earlier segments "あい" and "ab" give 4 + 2 = 6 Shift_JIS bytes and 2 + 2
				// = 4 characters.
				readTextCountA += enc.GetByteCount(split_str[i]);
				readTextCountW += split_str[i].Length;
			}

			//再生準備
			nowReadingText = "";
			//再生ON
			nowPlaying = true;
			//読み上げテキスト格納
			nowReadingText = split_str[readingPosition];
			
			//辞書による読み上げ内容の適正化。
			foreach (WordInfo Data in dic.wordInfoList)
			{
				// Replacements run in list order on the running result, so a later entry can
				// rewrite text an earlier one produced. The result is stored back into split_str.
				split_str[readingPosition] = split_str[readingPosition].Replace(Data.sWord, Data.sReading);
			}

			// ロード
			{
				//最終的に読み上げる文字に対してパラメータを付加後、読み上げ開始。
				PromptBuilder pb = AddOptionText(split_str[readingPosition]);
				// SpeakAsync queues the prompt and returns at once; the completion event reports
				// the end.
				speak.SpeakAsync(pb);

				if (speak.State == SynthesizerState.Paused)
				{
					// Resuming keeps a prompt queued during a pause from staying silent.
					speak.Resume();
				}
			}
		}

		/// <summary>
		/// ヌルデータ出力
		/// ヌルデータの長さ分だけ間をあける
		/// </summary>
		/// <param name="second">ヌルを入れる長さ</param>
		public void OutputNullVoice( int second )
		{
			// The number goes straight into the SSML break time, e.g. 3 gives time="3s". The pause
			// is queued behind any pending prompts.
			string inText =
				("<?xml version=\"1.0\"?>" +
				"<speak version=\"1.0\" " +
				"xmlns=\"http://www.w3.org/2001/10/synthesis\" " +
				"xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
				"xsi:schemaLocation=\"http://www.w3.org/2001/10/synthesis " +
				"http://www.w3.org/TR/speech-synthesis/synthesis.xsd\" " +
				"xml:lang=\"en-US\">" +
				"<break time=\"" + second  +"s\" />" +
				"</speak>");

			// Requires speak to be non-null; the break is queued like any other prompt.
			speak.SpeakSsmlAsync(inText);
		}

		/// <summary>
		/// サウンドファイル出力
		/// 指定したサウンドファイルを再生する。
		/// </summary>
		/// <param name="filename">音声ファイル名</param>
		public void OutputSoundFile( string filename )
		{
			PromptBuilder audio = new PromptBuilder();
			audio.AppendAudio( filename );
			// The file is queued as a prompt, so it plays through the current output, including a
			// recording stream.
			speak.SpeakAsync(audio);
		}

		/// <summary>
		/// テキスト読み上げ
		/// </summary>
		/// <param name="text"></param>
		public void Output( string text)
		{
			if (speak == null) 
				return;

			// Re-selects the voice from the static VoiceName on every call and reloads the
			// dictionary for its language. Any exception is caught, and nothing is queued if it
			// happens before SpeakAsync.
			try
			{
				//音声を変える場合
				// 2012/04/15 追加
				speak.SelectVoice(VoiceName);

				//切り替えた音声から言語情報を取得し、現在の文章があった言語の辞書を開く
				string language = GetLanguageName(VoiceName);
				dic.SetLanguage(language);
				dic.AddMemoryDic();

				new TagList();

				//文章に含まれるISSを除去

				text = VoiceControl.RemoveTags(ApplyTypeSapi, text);

				//辞書による読み上げ内容の適正化。
				foreach (WordInfo Data in dic.wordInfoList)
				{
					// Tags were removed first, so dictionary entries are matched against text
					// without tags.
					text = text.Replace(Data.sWord, Data.sReading);
				}

				//最終的に読み上げる文字に対してパラメータを付加後、読み上げ開始。
				PromptBuilder pb = AddOptionText(text);
				speak.SpeakAsync(pb);

				if (speak.State == SynthesizerState.Paused)
				{
					speak.Resume();
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// テキスト読み上げ
		/// </summary>
		/// <param name="text">読むテキスト</param>
		/// <param name="voiceName">利用する音声</param>
		/// <param name="rate">読む速度</param>
		/// <param name="volume">ボリューム</param>
		public void Output(String text,String voiceName,int rate,int volume)
		{
			//音声を変える場合
			//ファイル出力時に使われる”切り替え”処理
			if (speak == null) 
				return;

			// An empty voiceName keeps the current voice and dictionary. Unlike the one-argument
			// overload, this path does not remove tags or catch exceptions.
			if (voiceName != "")
			{
				speak.SelectVoice(voiceName);
				//切り替えた音声から言語情報を取得し、現在の文章があった言語の辞書を開く
				string language = GetLanguageName(voiceName);
				dic.SetLanguage(language);
				dic.AddMemoryDic();
			}

			//読み上げ速度を-10から10で決める
			if (rate >= -10 && rate <= 10)
			{
				// An out-of-range rate or volume leaves the synthesizer's value as it was; the
				// Rate and Volume fields are not updated here.
				speak.Rate = rate;
			}

			// 音量設定
			if (volume >= 0 && volume <= 100)
			{
				speak.Volume = volume;
			}

			//辞書による読み上げ内容の適正化。
			foreach (WordInfo Data in dic.wordInfoList)
			{
				text = text.Replace(Data.sWord, Data.sReading);
			}

			//最終的に読み上げる文字に対してパラメータを付加後、読み上げ開始。
			PromptBuilder pb = AddOptionText(text);
			speak.SpeakAsync(pb);

			if (speak.State == SynthesizerState.Paused)
			{
				speak.Resume();
			}
		}
		/// <summary>
		/// 読み上げデバイスをデフォルトデバイスに設定
		/// </summary>
		public void SetDefaultAudioDevice()
		{
			if (speak == null) 
				return;
			try
			{
				speak.SetOutputToDefaultAudioDevice();
			}
			catch (System.Exception)
			{
			}
		}
		/// <summary>
		/// 読み上げキャンセル
		/// </summary>
		public void Cancel()
		{
			//音声機能が作動中なら、作動中のものをすべて停止サせる。
			if (speak == null) 
				return;

			// Does nothing when Ready. bForceCancel is not set, so SpeakCompleted still writes WMA
			// data for the cancelled prompts.
			if (speak.State != SynthesizerState.Ready)
			{
				speak.SpeakAsyncCancelAll();
			}
		}
		/// <summary>
		/// 再生停止
		/// </summary>
		public void Stop()
		{
			if (speak == null)
				return;

			//音声機能が作動中なら、作動中のものをすべて停止サせる。
			if (speak.State != SynthesizerState.Ready)
			{
				// Set before cancelling so that SpeakCompleted skips the completion the
				// cancellation raises.
				this.bForceCancel = true;
				speak.SpeakAsyncCancelAll();
				nowPlaying = false;

				if (speak.State == SynthesizerState.Paused)
				{
					// Resuming takes the synthesizer out of the paused state after its queue is
					// cleared.
					speak.Resume();
				}
			}
		}

		/// <summary>
		/// 録音キャンセル
		/// </summary>
		public void RecCancel()
		{
			// ファイル出力ストリームあれば開放
			if(recMode == RecModeWma )
			{
				// Requires a WMA recording to have been set up, so wmaStream exists; the stream
				// and writer close before output returns to the speaker.
				wmaStream.Close();
				wmaStream.Dispose();
				WmaWriter.Close();
			}
			
			if (speak == null)
				return;

			//デフォルトの音声出力に送信するように出力先を戻す
			try
			{
				// Output is switched back to the speaker even when no recording was active.
				speak.SetOutputToDefaultAudioDevice();
			}
			catch (System.Exception)
			{
			}

		}

		/// <summary>
		/// 再生一時停止
		/// </summary>
		public void Pause()
		{
			if (speak == null)
				return;
			speak.Pause();
		}

		/// <summary>
		/// 再生再開
		/// </summary>
		public void Resume()
		{
			if (speak == null)
				return;
			speak.Resume();
		}

		//とある文章を読み仮名付きで読むか？に対する処理 
		public bool SetSignMode(int val) 
		{
			// Ignores val and always reports success.
			return true;
		}

		//とある文章にある記号を読むか？に対する処理
		public bool SetCtrlCodeMode(int val)
		{
			// Like SetSignMode, it does not use val.
			return true;
		}

		/// <summary>
		/// 現在処理中のテキストのコピーを取得
		/// </summary>
		/// <returns></returns>
		public string GetProcessingText() 
		{
			// Returns the segment as Start stored it, before dictionary replacement.
			return nowReadingText;
		}

		/// <summary>
		/// 読み上げ済みのテキストシフトJIS表記数の取得
		/// </summary>
		/// <returns></returns>
		public 	int GetReadTextSizeA() 
		{ 
			return readTextCountA;
	  	}

		/// <summary>
		/// 読み上げ済みのテキストUnicode表記数文字数の取得
		/// </summary>
		/// <returns></returns>
		public 	int GetReadTextSizeW() 
		{ 
			return readTextCountW;
	  	}

		/// <summary>
		/// waveファイル出力に出力先を設定する。
		/// </summary>
		/// <param name="filename">出力ファイル名</param>
		/// <param name="handle">呼び出し元のハンドルー</param>
		/// <returns></returns>
		public bool SetOutputToWaveFile(string filename,System.IntPtr handle)
		{
			// The handle is stored before the null check, so it changes even when false is
			// returned.
			prFormHandle = handle;

			if (speak == null)
				return false;
			try
			{
				// Later prompts go into this WAV file until output changes again, e.g. through
				// RecCancel or SetDefaultAudioDevice.
				speak.SetOutputToWaveFile(filename);
			}
			catch (System.Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// WMA書き込み情報初期化
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="bitrate"></param>
		/// <param name="handle"></param>
		/// <returns></returns>
		public bool CreateWmaWriter(String filename, int bitrate, System.IntPtr handle)
		{
			// ビットレートをセットして音声ストリームを使用するようにセット
			prFormHandle = handle;

			if (speak == null)
				return false;

			// プロパティ初期化
			if (WmaWriter.Create(filename, bitrate) == false)
				return false;

			// Reached only after WmaWriter.Create succeeds; on failure false is returned and speak
			// keeps its previous output.
			wmaStream = new MemoryStream();
			audioInfo = new SpeechAudioFormatInfo(22050,
				AudioBitsPerSample.Sixteen, AudioChannel.Mono);
			// From here prompts fill wmaStream instead of the speaker. Start must run with mode 2
			// for SpeakCompleted to pass the data to WmaWriter.
			speak.SetOutputToAudioStream(wmaStream, audioInfo);

			return true;
		}

		/// <summary>
		/// MP3 + 位置情報(WP3)書き込み情報初期化
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="bitrate"></param>
		/// <param name="handle"></param>
		public void CreateWp3Writer(String filename, int bitrate, System.IntPtr handle)
		{
			//ビットレートをセットして音声ストリームを使用するようにセット
			prFormHandle = handle;

			if (speak == null)
				return;

			// Unlike CreateWmaWriter, it sets up the stream whatever WmaWriter.Create returns.
			WmaWriter.Create(filename, bitrate);

			wmaStream = new MemoryStream();
			audioInfo = new SpeechAudioFormatInfo(22050,
				AudioBitsPerSample.Sixteen, AudioChannel.Mono);
			speak.SetOutputToAudioStream(wmaStream, audioInfo);
		}

		/// <summary>
		/// mp3書き込み情報初期化
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="bitrate"></param>
		/// <param name="handle"></param>
		public void CreateMp3Writer(String filename, int bitrate, System.IntPtr handle)
		{
			//ビットレートをセットして音声ストリームを使用するようにセット
			prFormHandle = handle;

			if (speak == null)
				return;

			// Creates the file with Mp3Writer but records into the same shared wmaStream and
			// format as the WMA path.
			Mp3Writer.Create(filename, bitrate);

			wmaStream = new MemoryStream();
			audioInfo = new SpeechAudioFormatInfo(22050,
				AudioBitsPerSample.Sixteen, AudioChannel.Mono);
			speak.SetOutputToAudioStream(wmaStream, audioInfo);
		}

		private void CreateMemoryStream(String text)
		{
			// A local synthesizer, not the shared speak, so it starts with default voice and
			// settings and sends no completion message.
			SpeechSynthesizer speak = new SpeechSynthesizer();
			SpeechAudioFormatInfo audioInfo = new SpeechAudioFormatInfo(22050,
				AudioBitsPerSample.Sixteen, AudioChannel.Mono);

			// 音声出力先 wmaStreamをセット
			try
			{
				// Output goes to the shared wmaStream; if that fails, nothing is spoken.
				speak.SetOutputToAudioStream(wmaStream, audioInfo);
			}
			catch
			{
				return;
			}
			//辞書による読み上げ内容の適正化。
			foreach (WordInfo Data in dic.wordInfoList)
			{
				text = text.Replace(Data.sWord, Data.sReading);
			}
			//最終的に読み上げる文字に対してパラメータを付加後、読み上げ開始。
			PromptBuilder pb = AddOptionText(text);
			speak.SpeakAsync(pb);
		}

		public void VoiceOutput(String text, String name)
		{
			// A local synthesizer lets this voice speak without changing the shared one's voice or
			// output.
			SpeechSynthesizer speak = new SpeechSynthesizer();
			try
			{
				speak.SelectVoice(name);
				// Its completion goes to the static handler, which sends the same WM_SPEECH_DONE
				// message to the main form.
				speak.SpeakCompleted += speak_SpeakCompleted2;
			}
			catch
			{
				return;
			}

			//辞書による読み上げ内容の適正化。
			foreach (WordInfo Data in dic.wordInfoList)
			{
				// Uses the dictionary the instance loaded last; it is not reloaded for this
				// voice's language.
				text = text.Replace(Data.sWord, Data.sReading);
			}

			//最終的に読み上げる文字に対してパラメータを付加後、読み上げ開始。
			PromptBuilder pb = AddOptionText(text, name);
			// name is passed to AddOptionText so the voice element matches this synthesizer's
			// voice, not the static VoiceName.
			speak.SpeakAsync(pb);
		}

		static private void speak_SpeakCompleted2(object sender, SpeakCompletedEventArgs e)
		{
			Win32API.User32.SendMessage(mainFormHandle, Defines.Message.WM_SPEECH_DONE, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// 指定したテキストに対してSSMLマークアップを使用可能にし、読み上げた時のイントネーションを指定する
		/// </summary>
		/// <param name="sText">文字列</param>
		/// <returns></returns>
		private PromptBuilder AddOptionText(string sText)
		{
			// Names the voice element after the static VoiceName.
			return AddOptionText(sText, VoiceName);
		}

		private PromptBuilder AddOptionText(string sText, string name)
		{
			PromptBuilder pb = new PromptBuilder();
			string ssml = "";
			try
			{
				// The voice element wraps the markup, so the named voice applies to all of it.
				pb.StartVoice( name );

				//イントネーションをセット( x-low low medium high x-high )
				ssml = ssml + "<prosody pitch='" + VoiceControl.SsmlIntonation[Intonation] + "'>";

				// The text is escaped before it goes into the markup, so a bare '&' or '<' is
				// spoken as text.
				ssml = ssml + System.Security.SecurityElement.Escape(sText) + "</prosody>";
				// Example: Intonation 2 and text "A&B" give <prosody pitch='…'>A&amp;B</prosody>,
				// with the pitch taken from SsmlIntonation[2].
				pb.AppendSsmlMarkup(ssml );

				pb.EndVoice();
			}
			catch (System.Exception)
			{
			}

			// If an exception occurs, the partly built PromptBuilder is still returned, and
			// callers speak whatever was appended before it.
			return pb;
		}
		#endregion
	}
}
