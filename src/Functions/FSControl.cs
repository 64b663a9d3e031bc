using System;
using System.Speech.Synthesis;
using static JukeDoX2.Settings.Defines;

namespace JukeDoX2.Functions
{
    /// <summary>
    /// 音声合成制御クラスです
    /// </summary>
    public class FSControl
    {
        /// <summary>
        /// Voice is called through static members, so every FSControl instance drives the same
        /// shared engine state.
        /// </summary>
        private string startupPath;
        private string userAppDir;
        private IntPtr handle;

        // 読み上げテキスト
        public string[] split_str;                  // 読上げるテキスト情報
        public int readingPosition;                 // 読み上げ位置（行）
        public string englishvoice = "";            // 英語断片発声用の英語音声（セリフ優先用などに使用)
        public bool bilingual;                      // 外国語解析

        // 音声エンジン情報
        public int Speed = 6;                       // 発声速度
        public int Volume = 8;                      // 音量

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public FSControl(string _startupPath, string _userAppDir, IntPtr _handle)
        {
            startupPath = _startupPath;
            userAppDir = _userAppDir;
            handle = _handle;

            // Init runs before SetWindowHandle, and each new FSControl calls both again on the
            // shared Voice.
            Voice.Init(_startupPath, _userAppDir);
            Voice.SetWindowHandle(_handle);
        }

        /// <summary>
        /// 発声中かどうか判定します
        /// </summary>
        public bool IsPlaying()
        {
            return Voice.IsBusy();
        }

        /// <summary>
        /// 音声出力します
        /// </summary>
        /// <param name="text">読み上げ文字列</param>
        public void Output(string text)
        {
            Voice.Start(text);
        }

        /// <summary>
        /// 発声中の音声をキャンセルします
        /// </summary>
        public void Cancel()
        {
            // Cancel and Stop both end in Voice.Stop, so callers see the same effect from either.
            Voice.Stop();
        }

        /// <summary>
        /// 発声を停止します
        /// </summary>
        public void Stop()
        {
            Voice.Stop();
        }

        /// <summary>
        /// 発声を一時停止します
        /// </summary>
        public void Pause()
        {
            Voice.Pause();
        }

        /// <summary>
        /// 発声を再開します
        /// </summary>
        public void Resume()
        {
            Voice.Resume();
        }

        /// <summary>
        /// 音声情報を設定します
        /// </summary>
        /// <param name="sex">性別</param>
        /// <param name="voice">音声ID</param>
        /// <param name="rate">読息間</param>
        /// <param name="speed">音声速度</param>
        /// <param name="intonation">イントネーション</param>
        /// <param name="pitch">音の高さ</param>
        public void SetVoiceSettings(uint sex, uint voice, uint rate, uint speed , uint intonation, uint pitch, double fast, int baseSpeed)
        {
            // Speed stores baseSpeed, not the speed argument; only speed and fast reach the
            // engine.
            Speed = baseSpeed;

            // 音声ID選択
            if (voice < 0 || Application.Voices.Length <= voice)
            {
                voice = 0;
            }

            // The engine takes one-based voice ids, so list index 0 is sent as 1.
            Voice.SetVoiceSettings(sex, voice + 1, rate, speed, intonation, pitch, fast);
        }

        /// <summary>
        /// 音量を設定します
        /// </summary>
        /// <param name="volume">音量</param>
        public void SetVoiceVolume(uint volume)
        {
            // Volume keeps a copy of the last value for readers of this class; the engine gets the
            // unconverted uint.
            Volume = (int)volume;
            Voice.SetVoiceVolume(volume);
        }

        /// <summary>
        /// 記号読みモードを設定します
        /// </summary>
        /// <param name="symbol">記号モード</param>
        /// 0:記号無視 1:特殊記号発声 2:記号読み上げ

        public void SetSignMode(uint symbol)
        {
            Voice.SetSignMode(symbol);
        }

        /// <summary>
        /// 制御コードモードを設定します
        /// </summary>
        /// <param name="ctrlcode">制御コードモード</param> 0：制御コードスルー 1:制御コードを単語として扱う

        public void SetCtrlCodeMode(uint ctrlcode)
        {
            Voice.SetCtrlCodeMode(ctrlcode);
        }

        /// <summary>
        /// 記号の読み方を設定
        /// </summary>
        /// <param name="nKind">記号種別</param>
        /// <param name="nType">記号タイプ</param>
//        0:無視 1:短読み 2 無+短 3:短+無 4:無+長 5:長+無 6:短+長 7:長+短 8:無+短+無 9:無+長+無 10:無+短+長+無 11:無+長+短+無 12 無+指定符+無 13 指定符+無 14 無+指定符 15 指定符

        public void SetReadSign(int nKind, int nType)
        {
            Voice.SetReadSign(nKind, nType);
        }
    }
}
