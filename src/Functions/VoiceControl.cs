/*
 * Reads text aloud one sentence at a time through one of three engines (fs, sapi, mssp), picked by
 * playMode. In bilingual FineSpeech mode, non-Japanese sentences go to the englishMode engine
 * instead. Start speaks readingPosition; each engine's done notice reaches SpeakCompleted through
 * MainForm, which advances and calls Speak again, so reading is a chain of one sentence per
 * notice. StopSpeaking records in cancelEngine which engine still owes a notice for a stopped
 * sentence, so that notice only cleans up. readTextCountA/W hold the offsets of earlier sentences,
 * to which the position getters add the engine's progress.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using JukeDoX2.Forms;
using JukeDoX2.Settings;

namespace JukeDoX2.Functions
{
	/// <summary>
	/// 分割録音の区切り（VoiceControl.SplitSeparatedValues に渡す）
	/// </summary>
	public struct DelimiterStruct
	{
		/// <summary>
		/// 区切りの種類 0:正規表現
		/// </summary>
		public int type;
		/// <summary>
		/// 区切り
		/// </summary>
		public string token;
	}

	/// <summary>
	/// 音声合成制御クラスです
	/// 日本語音声(FineSpeech)・SAPI・Microsoft Speech Platform の三つのエンジンを持ち、
	/// playMode のエンジンで文ごとに読み上げます
	/// </summary>
	public class VoiceControl
	{
		/// <summary>
		/// イントネーションのSSML表記（SetVoiceIntonation の 0〜4）
		/// </summary>
		public static readonly string[] SsmlIntonation = { "x-low", "low", "medium", "high", "x-high" };

		// 音声エンジン
		private FSControl fs;
		public SAPIControl sapi;
		public MSSPControl mssp;

		// 読み上げテキスト
		public string[] split_str;                  // 読上げるテキスト（文ごと）
		/// <summary>
		/// Speak, SpeakCompleted and the move methods index split_str with this, so split_str must
		/// be set first.
		/// </summary>
		public int readingPosition;                 // 読み上げ位置（文）
		public int playMode;                        // 0:FineSpeech 1:SAPI 2:MSSP
		public int playStatus;                      // 0:停止 1:再生中（読み上げ・録音） 2:一時停止
		public IntPtr prFormHandle;                 // 録音時のプログレス画面
		public string englishvoice = "";            // バイリンガル時に日本語以外の文を読む音声
		public bool bilingual;                      // バイリンガル（FineSpeech時のみ）
		public MainForm mainForm;                   // 録音（MainForm.RecText）の待ちを知らせる先

		/// <summary>
		/// Passed on to sapi.Start and mssp.Start; fs.Output takes no mode.
		/// </summary>
		private int recMode;                        // Start のモード
		/// <summary>
		/// Recomputed only in Start, and only when playMode is 0 and bilingual is on.
		/// </summary>
		private int englishMode = 1;                // englishvoice のエンジン 1:SAPI 2:MSSP
		private bool reading;                       // Start からの読み上げ中（でなければ録音）
		/// <summary>
		/// Pause, Resume, StopSpeaking and the position getters all switch on this value.
		/// </summary>
		private int speakingEngine = -1;            // 今の文を読んでいるエンジン（-1:なし）
		/// <summary>
		/// Only one engine is remembered, so a single later notice is treated as cleanup.
		/// </summary>
		private int cancelEngine = -1;              // 止めた文の完了通知がまだ来るエンジン
		/// <summary>
		/// Example: with split_str {"あい。","ab."} and count 1, A is 6 and W is 3.
		/// </summary>
		private int readTextCountA;                 // 今の文より前のシフトJISバイト数
		private int readTextCountW;                 // 今の文より前の文字数
		private string nowReadingText = "";         // 今の文

		/// <summary>
		/// コンストラクタです
		/// </summary>
		/// <param name="startupPath">Voice.dll のあるフォルダ</param>
		/// <param name="userAppDir">ユーザーアプリケーションのフォルダ</param>
		/// <param name="hWnd">読み上げ完了の通知を受けるウィンドウ</param>
		/// <param name="setting">音声の設定</param>
		public VoiceControl(string startupPath, string userAppDir, IntPtr hWnd, VoiceSetting setting)
		{
			fs = new FSControl(startupPath, userAppDir, hWnd);
			sapi = new SAPIControl(hWnd);
			mssp = new MSSPControl(hWnd);

			// SAPI settings go to both sapi and mssp, so either one can read with them.
			SetFSVoiceSettings(setting.so_sex, setting.so_voice, setting.so_rate, setting.so_speed, setting.so_intonation, setting.so_pitch, setting.so_fast, setting.so_basespeed);
			SetFSVoiceVolume(setting.so_volume);
			SetFSSignMode(setting.rd_symbol);
			SetSAPIVoiceName(setting.so_englishvoice);
			SetSAPIVoiceRate(setting.so_sprate);
			SetSAPIVoiceVolume(setting.so_spvolume);
			SetSAPIVoiceIntonation(setting.so_spintonation);
			englishvoice = setting.so_englishvoice;
			bilingual = setting.so_bilingual;
			playMode = 0;
			// Without so_sapi the FineSpeech engine (0) reads; with it, mssp when englishvoice is
			// an MSSP voice, otherwise sapi.
			if (setting.so_sapi)
			{
				playMode = MSSPControl.IsVoiceMSSP(englishvoice) ? 2 : 1;
			}
		}

		#region 読み上げ

		/// <summary>
		/// split_str の readingPosition の文から読み上げを始めます
		/// </summary>
		/// <param name="mode">モード 0:音声のみ 1:ファイル出力（WAVE） 2:ファイル出力（WMA）</param>
		/// <param name="localeVoice">文書のロケールに合う音声（""なら設定どおり）</param>
		public void Start(int mode, string localeVoice)
		{
			recMode = mode;
			// ロケールの音声はSAPIで選べなければMSSP
			if (localeVoice != "")
			{
				// playMode keeps this value after the call, so later reads use the locale voice's
				// engine too.
				playMode = 1;
				if (sapi.SetVoiceName(localeVoice) == false)
				{
					playMode = 2;
					mssp.SetVoiceName(localeVoice);
				}
			}
			if (playMode == 0 && bilingual)
			{
				englishMode = MSSPControl.IsVoiceMSSP(englishvoice) ? 2 : 1;
			}
			// Set before Speak, because Speak skips blank sentences only while this is 1.
			playStatus = 1;
			reading = true;
			Speak();
		}

		/// <summary>
		/// 読み上げを停止します
		/// </summary>
		public void Stop()
		{
			StopSpeaking();
			playStatus = 0;
			reading = false;
		}

		/// <summary>
		/// 読み上げを一時停止します
		/// </summary>
		public void Pause()
		{
			playStatus = 2;
			// With no sentence in progress only the status changes, and Resume then reads the
			// current sentence through Speak.
			switch (speakingEngine)
			{
				case 0: fs.Pause(); break;
				case 1: sapi.Pause(); break;
				case 2: mssp.Pause(); break;
			}
		}

		/// <summary>
		/// 一時停止から再開します（文が終わっていれば今の文から読む）
		/// </summary>
		public void Resume()
		{
			playStatus = 1;
			switch (speakingEngine)
			{
				case 0: fs.Resume(); break;
				case 1: sapi.Resume(); break;
				case 2: mssp.Resume(); break;
				default: Speak(); break;
			}
		}

		/// <summary>
		/// 次の文へ移ります
		/// </summary>
		/// <param name="bRead">true:移った文から読む false:発声を止めて位置だけ移す（ReadCurrentPosition で読む）</param>
		/// <returns>移れたら true</returns>
		public bool ReadNextPosition(bool bRead)
		{
			// At the last sentence it returns false without stopping speech.
			if (readingPosition >= split_str.Length - 1)
				return false;
			return MovePosition(readingPosition + 1, bRead);
		}

		/// <summary>
		/// 前の文へ移ります
		/// </summary>
		/// <param name="bRead">true:移った文から読む false:発声を止めて位置だけ移す（ReadCurrentPosition で読む）</param>
		/// <returns>移れたら true</returns>
		public bool ReadPreviousPosition(bool bRead)
		{
			if (readingPosition <= 0)
				return false;
			return MovePosition(readingPosition - 1, bRead);
		}

		private bool MovePosition(int position, bool bRead)
		{
			// Stopping first makes the old sentence's late notice take the cancelEngine path
			// instead of advancing.
			StopSpeaking();
			readingPosition = position;
			// Offsets are updated even when bRead is false, so the position display follows the
			// move.
			SetReadTextCount(position);
			if (bRead)
				ReadCurrentPosition();
			return true;
		}

		/// <summary>
		/// 今の文から読み直します（一時停止中はその一文だけ読む）
		/// </summary>
		public void ReadCurrentPosition()
		{
			StopSpeaking();
			// While paused, Speak reads this one sentence, and SpeakCompleted then keeps
			// readingPosition where it is.
			Speak();
		}

		/// <summary>
		/// 読み上げ完了（MainForm が WM_SPEECH_DONE を受けて呼ぶ）
		/// 次の文を読み、最後の文なら読み上げ済みの数をテキスト全体の数にして終えます
		/// </summary>
		public void SpeakCompleted()
		{
			// 止めた文の完了：エンジンの後始末だけ
			if (cancelEngine >= 0)
			{
				// A notice after a stop is consumed here before any other check, so it never moves
				// readingPosition.
				EngineSpeakCompleted(cancelEngine);
				cancelEngine = -1;
				return;
			}
			if (playStatus == 0)
				return;
			// 録音中の一区切り：SAPIの後始末（WMA書き込み）をして、RecText の bRecFlagSAPI の待ちを終えます
			if (reading == false)
			{
				// When reading is false and playStatus is not 0, the notice belongs to a
				// recording, not to Start's chain.
				if (mainForm.bRecFlagSAPI)
				{
					sapi.SpeakCompleted();
					mainForm.bRecFlagSAPI = false;
				}
				return;
			}
			// A notice with no sentence in progress is ignored.
			if (speakingEngine < 0)
				return;
			EngineSpeakCompleted(speakingEngine);
			speakingEngine = -1;
			// 一時停止中に読んだ一文はその文にとどまる
			if (playStatus == 2)
				return;
			// Advancing and calling Speak here is what continues reading until the end.
			readingPosition++;
			Speak();
		}

		/// <summary>
		/// 録音をやめます（発声を取り消し、出力先を既定の音声デバイスに戻す）
		/// </summary>
		public void RecCancel()
		{
			// All engines are cancelled whichever one is speaking.
			playStatus = 0;
			fs.Cancel();
			sapi.Cancel();
			mssp.Cancel();
			sapi.RecCancel();
			mssp.RecCancel();
		}

		/// <summary>
		/// readingPosition の文を、その文を読むエンジンで読み上げます
		/// 空白だけの文は飛ばし（一時停止中の一文は飛ばさず読まない）、最後まで読んだら終わりの数にします
		/// </summary>
		private void Speak()
		{
			// While paused, a blank current sentence is not skipped; the check at the blank-text
			// return then speaks nothing.
			while (playStatus == 1 && readingPosition < split_str.Length && split_str[readingPosition].Trim() == "")
			{
				readingPosition++;
			}
			// Example: with 3 sentences the counts cover all three and readingPosition stays at 2.
			if (readingPosition >= split_str.Length)
			{
				// 読み終わり：MainForm のタイマーが読み上げ済みの数で終わりを知る
				SetReadTextCount(split_str.Length);
				readingPosition = split_str.Length - 1;
				return;
			}
			SetReadTextCount(readingPosition);
			// Returning before an engine is picked means no done notice follows.
			if (nowReadingText.Trim() == "")
				return;

			// バイリンガル：日本語でない文は英語音声のエンジンで
			speakingEngine = playMode;
			if (playMode == 0 && bilingual && !IsJapaneseString(nowReadingText))
			{
				speakingEngine = englishMode;
			}
			switch (speakingEngine)
			{
				case 0:
					// fs receives only the current sentence; sapi and mssp receive the whole array
					// plus the position.
					fs.Output(nowReadingText);
					break;
				case 1:
					sapi.split_str = EngineText();
					sapi.readingPosition = readingPosition;
					sapi.Start(recMode);
					break;
				case 2:
					mssp.split_str = EngineText();
					mssp.readingPosition = readingPosition;
					mssp.Start(recMode);
					break;
			}
		}

		/// <summary>
		/// SAPI/MSSP に渡す文（エンジンが辞書で書き換えるので写しにし、今の文はタグを除く）
		/// </summary>
		private string[] EngineText()
		{
			string[] text = (string[])split_str.Clone();
			// Only the current sentence is stripped of tags; the other entries keep them.
			text[readingPosition] = RemoveTags(2, text[readingPosition]);
			return text;
		}

		private void StopSpeaking()
		{
			switch (speakingEngine)
			{
				case 0:
					// 読み終わっていれば完了通知がまだ来る（止めた読み上げからは来ない）
					if (fs.IsPlaying() == false)
						cancelEngine = 0;
					fs.Stop();
					break;
				// sapi and mssp always send a notice for a stopped sentence, so it is always
				// marked.
				case 1: sapi.Stop(); cancelEngine = 1; break;
				case 2: mssp.Stop(); cancelEngine = 2; break;
			}
			speakingEngine = -1;
		}

		private void EngineSpeakCompleted(int engine)
		{
			// fs needs no cleanup after a sentence, so engine 0 does nothing.
			if (engine == 1)
				sapi.SpeakCompleted();
			else if (engine == 2)
				mssp.SpeakCompleted();
		}

		/// <summary>
		/// count 番目の文より前の数（シフトJISバイト数・文字数）と今の文をセットします
		/// </summary>
		private void SetReadTextCount(int count)
		{
			Encoding enc = Encoding.GetEncoding("Shift_JIS");
			readTextCountA = 0;
			readTextCountW = 0;
			// Summed from the start on each call, so cost grows with count.
			for (int i = 0; i < count; i++)
			{
				readTextCountA += enc.GetByteCount(split_str[i]);
				readTextCountW += split_str[i].Length;
			}
			// A count at or past the end leaves no current sentence.
			nowReadingText = count < split_str.Length ? split_str[count] : "";
		}

		#endregion

		#region 読み上げ位置

		/// <summary>
		/// 読み上げ中のテキスト
		/// </summary>
		public string GetProcessingText()
		{
			switch (speakingEngine)
			{
				case 0:
					// The buffer holds four times the current sentence's length plus one for
					// Voice.GetProcessingText to fill.
					StringBuilder sb = new StringBuilder(nowReadingText.Length * 4 + 1);
					Voice.GetProcessingText(sb);
					return sb.ToString();
				case 1: return sapi.GetProcessingText();
				case 2: return mssp.GetProcessingText();
			}
			return nowReadingText;
		}

		/// <summary>
		/// 読み上げ済みのテキストのシフトJISバイト数（テキストの先頭から）
		/// </summary>
		public int GetReadTextSizeA()
		{
			switch (speakingEngine)
			{
				// fs reports progress within the current sentence only, so the earlier sentences'
				// count is added; sapi and mssp values are returned unchanged.
				case 0: return readTextCountA + (int)Voice.GetReadTextSizeA();
				case 1: return sapi.GetReadTextSizeA();
				case 2: return mssp.GetReadTextSizeA();
			}
			return readTextCountA;
		}

		/// <summary>
		/// 読み上げ中のテキストの位置（テキストの先頭からの文字数）
		/// </summary>
		public int GetReadTextSizeW()
		{
			switch (speakingEngine)
			{
				case 0: return readTextCountW + (int)Voice.GetReadTextSizeW();
				case 1: return sapi.GetReadTextSizeW();
				case 2: return mssp.GetReadTextSizeW();
			}
			return readTextCountW;
		}

		#endregion

		#region 音声の設定

		public void SetFSVoiceSettings(uint sex, uint voice, uint rate, uint speed, uint intonation, uint pitch, double fast, int baseSpeed)
		{
			// voice は so_voice（1から）、FSControl は一覧の番号（0から）を取る
			fs.SetVoiceSettings(sex, voice - 1, rate, speed, intonation, pitch, fast, baseSpeed);
		}

		public void SetFSVoiceVolume(uint volume)
		{
			fs.SetVoiceVolume(volume);
		}

		public void SetFSSignMode(uint symbol)
		{
			fs.SetSignMode(symbol);
		}

		public void SetFSReadSign(int nKind, int nType)
		{
			fs.SetReadSign(nKind, nType);
		}

		// SAPI音声の設定はSAPI・MSSPの両方へ（どちらの音声でも読めるように）
		public void SetSAPIVoiceName(string name)
		{
			sapi.SetVoiceName(name);
			mssp.SetVoiceName(name);
		}

		public void SetSAPIVoiceRate(int rate)
		{
			sapi.SetVoiceRate(rate);
			mssp.SetVoiceRate(rate);
		}

		public void SetSAPIVoiceVolume(int volume)
		{
			sapi.SetVoiceVolume(volume);
			mssp.SetVoiceVolume(volume);
		}

		public void SetSAPIVoiceIntonation(int intonation)
		{
			sapi.SetVoiceIntonation(intonation);
			mssp.SetVoiceIntonation(intonation);
		}

		#endregion

		#region テキスト処理

		/// <summary>
		/// 読み上げるテキストを一つずつ読む文に分けます（つなぐと元のテキスト）
		/// 文末（。．！？!? 改行、空白の前のピリオド）と続く閉じ括弧・空白までを一文とし、
		/// 長い文は MaxSentenceWordsOfRecText 文字で切ります
		/// </summary>
		public static ArrayList SplitReadText(string text)
		{
			// Example: "ab. c。」d" gives "ab. ", "c。」" and "d". Empty text gives an empty list.
			ArrayList list = new ArrayList();
			int start = 0;
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i++];
				// A period ends a sentence only at the end of text or before whitespace, so "3.14"
				// stays whole.
				bool end = "。．！？!?\n".IndexOf(c) >= 0 || (c == '.' && (i == text.Length || char.IsWhiteSpace(text[i])));
				while (end && i < text.Length && ("。．！？!?」』）)”\"’'".IndexOf(text[i]) >= 0 || char.IsWhiteSpace(text[i])))
				{
					i++;
				}
				// Without a sentence end, a piece is cut at the length limit, even in mid-word.
				if (end || i - start >= Defines.Application.MaxSentenceWordsOfRecText)
				{
					list.Add(text.Substring(start, i - start));
					start = i;
				}
			}
			// A tail with no sentence end still becomes the last piece.
			if (start < text.Length)
			{
				list.Add(text.Substring(start));
			}
			return list;
		}

		/// <summary>
		/// テキストを区切りで分けます（分割録音用）
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <param name="delimiters">DelimiterStruct の一覧（token は正規表現）</param>
		/// <param name="bRemoveToken">true:区切りを除く false:区切りをその前の値に含める</param>
		public static ArrayList SplitSeparatedValues(string text, ArrayList delimiters, bool bRemoveToken)
		{
			string pattern = "";
			foreach (DelimiterStruct dl in delimiters)
			{
				// Tokens are joined as alternatives; with no delimiters the pattern is empty,
				// every match has length 0 and the whole text comes back as one item.
				pattern += (pattern == "" ? "" : "|") + "(?:" + dl.token + ")";
			}
			ArrayList list = new ArrayList();
			int start = 0;
			foreach (Match m in Regex.Matches(text, pattern))
			{
				if (m.Length == 0)
					continue;
				// Example: "a,b" with token "," gives "a" and "b" when removing, "a," and "b" when
				// keeping.
				list.Add(text.Substring(start, (bRemoveToken ? m.Index : m.Index + m.Length) - start));
				start = m.Index + m.Length;
			}
			// The tail is always added, so text ending in a delimiter yields a trailing empty
			// string.
			list.Add(text.Substring(start));
			return list;
		}

		/// <summary>
		/// 日本語（シフトJISで2バイトの文字）を含むか判定します
		/// 英文にも使われる全角の ’　！？ は除いて判定します
		/// </summary>
		public static bool IsJapaneseString(string str)
		{
			string s = Regex.Replace(str, Defines.Application.ExplodeWordOnEnglishStringCheck, "");
			// Any character taking two Shift_JIS bytes makes the byte count exceed the length:
			// "abc" gives 3 and 3, false; "aあ" gives 3 and 2, true. Half-width katakana take one
			// byte and don't count.
			return Encoding.GetEncoding("Shift_JIS").GetByteCount(s) > s.Length;
		}

		/// <summary>
		/// 読み上げエンジンに渡すテキストから本ソフトのタグ（TagList）を除きます
		/// </summary>
		/// <param name="applyType">渡す先のエンジン（2:SAPI/MSSP）、タグはどのエンジンも読まないのですべて除く</param>
		/// <param name="text">テキスト</param>
		public static string RemoveTags(int applyType, string text)
		{
			return Func.DeleteTag(text);
		}

		#endregion
	}
}
