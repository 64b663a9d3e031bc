using System;
using System.Text;
using System.Runtime.InteropServices;

namespace JukeDoX2.Functions
{
    /// <summary>
    /// 音声合成DLLクラス
    /// </summary>
    public class Voice
    {
        /// <summary>
        /// DLL初期化
        /// リソースの使用前にこの関数を呼び出し初期化を行う必要があります
        /// </summary>
        /// <param name="szCurrentDir">DLLの存在するディレクトリ</param>
        /// <param name="szUserAppDir">ユーザーアプリケーションのディレクトリ</param>
        /// <returns>DLLInitStatus 参照</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Init(string szCurrentDir, string szUserAppDir);

        /// <summary>
        /// ウィンドウハンドル設定
        /// 通知を受け取るウィンドウのハンドルを設定
        /// </summary>
        /// <param name="hWnd">ハンドル</param>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetWindowHandle(IntPtr hWnd);

        /// <summary>
        /// 読み上げ開始
        /// 音声を生成するのに数百ms程度待ち時間があります
        /// </summary>
        /// <param name="lpszText">読み上げテキスト</param>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Start(string lpszText);

        /// <summary>
        /// 読み上げ停止
        /// サウンド出力を停止する
        /// </summary>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Stop();

        /// <summary>
        /// 読み上げ一時停止
        /// サウンド出力を一時的に停止する
        /// </summary>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Pause();

        /// <summary>
        /// 一時停止から再開
        /// 一時停止中のサウンド出力を再開する
        /// </summary>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Resume();

        /// <summary>
        /// 読み上げ処理状態
        /// Start() 呼び出し以後リソースを占有しているとき TRUE を返す
        /// </summary>
        /// <returns>リソース使用中なら TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsBusy();

        /// <summary>
        /// リンク、画像の記号読み上げを行うかを設定
        /// </summary>
        /// <param name="dwValue">ユーザメッセージタイプ定数（下記）</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetSignMode(uint dwValue);

        /// <summary>
        /// [CR][LF]制御コードを読み上げるかを設定
        /// </summary>
        /// <param name="dwValue">ユーザメッセージタイプ定数（下記）</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetCtrlCodeMode(uint dwValue);

        /// <summary>
        /// 現在処理中の文字列を取得する、この関数を使用する前に充分な領域を用意しておくこと
        /// </summary>
        /// <param name="lpszText">[OUT] テキスト</param>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetProcessingText(StringBuilder lpszText);

        /// <summary>
        /// 読み上げテキストのASCII文字（Ver.1.1.3.0からASCII or MBCS）チェックを行う
        /// </summary>
        /// <returns>TRUE: ASCII文字、FALSE: 非ASCII文字</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetReadTextSizeA();

        /// <summary>
        /// 読み上げテキストのUNICODEチェックを行う
        /// </summary>
        /// <returns>TRUE: UNICODE文字、FALSE:非UNICODE文字</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetReadTextSizeW();

        /// <summary>
        /// PCM WAV、WMA、MP3 形式のファイルにテキストを保存する
        /// </summary>
        /// <param name="lpszText">テキスト文字列</param>
        /// <param name="lpszFileName">保存パス</param>
        /// <param name="dwFormatFlag">保存フォーマット SAVETOFILE_PCM_WAV / SAVETOFILE_WINMEDIA / SAVETOFILE_MP3</param>
        /// <param name="hWndMsgReceive">メッセージを受け取るウィンドウハンドル </param>
        /// <param name="dwAvgBytePerSec">保存フォーマットを SAVETOFILE_WINMEDIA / SAVETOFILE_MP3 に指定したとき、WMA、MP3生成時の目標ビットレート bps = 8000 ～ 1500000 / 0 ～ 320000 を使用 0 で音声のもつ値を使用  </param>
        /// <returns>音声ファイルの作成に成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SaveToFile(string lpszText, string lpszFileName, uint dwFormatFlag, IntPtr hWndMsgReceive, uint dwAvgBytePerSec);

        /// <summary>
        /// PCM WAV、WMA、MP3 形式のファイルにテキストを保存する(Ver.1.1.0.0以降）
        /// </summary>
        /// <param name="lpszText">テキスト文字列</param>
        /// <param name="lpszFileName">保存パス</param>
        /// <param name="dwFormatFlag">保存フォーマット SAVETOFILE_PCM_WAV / SAVETOFILE_WINMEDIA / SAVETOFILE_MP3</param>
        /// <param name="hWndMsgReceive">メッセージを受け取るウィンドウハンドル </param>
        /// <param name="dwAvgBytePerSec">保存フォーマットを SAVETOFILE_WINMEDIA / SAVETOFILE_MP3 に指定したとき、WMA、MP3生成時の目標ビットレート bps = 8000 ～ 1500000 / 0 ～ 320000 を使用 0 で音声のもつ値を使用  </param>
        /// <param name="nMaxSentenceWords">文末処理をはさむ区間（バイト数　２バイト文字は１バイトとする）</param>
        /// <returns>音声ファイルの作成に成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SaveToFile(string lpszText, string lpszFileName, uint dwFormatFlag, IntPtr hWndMsgReceive, uint dwAvgBytePerSec, int nMaxSentenceWords);


        /// <summary>
        /// 速度・音程・声の高さを設定
        /// 全４軸の設定中Vocaloid2のみ声の高さ(Pitch)が反映されています
        /// </summary>
        /// <param name="dwSex">dwVoice型-1男性女性设定时，-1:男声，1:女声(当声库无性别区分时会被无视)</param>
        /// <param name="dwVoice">種類 vVACL_VOICECODE_CEPSTRAL / vVACL_VOICECODE_HTTS</param>
        /// <param name="dwRate">通常は 0</param>
        /// <param name="dwSpeed">50 ～ 400 すべて50で中間速度</param>
        /// <param name="dwIntonation">0 ～ 200 すべて100で中間の抑揚</param>
        /// <param name="dwPitch">声の高さ50 ～ 200、50で中間の高さ　Vocaloid2専用</param>
        /// <param name="dwFast">速読み1～20、１で中間の速度  HTTSのみ</param>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetVoiceSettings(uint dwSex, uint dwVoice, uint dwRate, uint dwSpeed, uint dwIntonation, uint dwPitch, double dwFast);

        /// <summary>
        /// 音声の音量を設定
        /// スペクトルによる出力は減衰しません
        /// </summary>
        /// <param name="dwVolume">音量 0 〜 32768</param>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetVoiceVolume(uint dwVolume);

        /// <summary>
        /// Voice Typeを設定
        /// </summary>
        /// <param name="dwVoice">種類 vVACL_VOICECODE_SPEECH /  vVACL_VOICECODE_VOICEROID /  vVACL_VOICECODE_VOICEROIDEX</param>
        /// <param name="dwRate">通常は 0</param>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetVoiceType(uint dwVoice, uint dwRate);

        /// <summary>
        /// ユーザー単語辞書のエントリー数を取得する
        /// </summary>
        /// <returns>エントリー数</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetUserWordDicCount();

        /// <summary>
        /// ユーザー単語辞書の全エントリーを削除する同時にレジストリからも削除する
        /// </summary>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ClearUserWordDic();

        /// <summary>
        /// ユーザー辞書に単語を登録し、レジストリに保存する
        /// </summary>
        /// <param name="word">単語</param>
        /// <param name="reading">単語の読み</param>
        /// <param name="kind">辞書の種類</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegistUserWordDic(string word, string reading, int kind);

        /// <summary>
        /// ユーザー辞書から登録された単語を削除し、レジストリから消す
        /// </summary>
        /// <param name="word">単語</param>
        /// <param name="reading">単語の読み</param>
        /// <param name="kind">辞書の種類</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RemoveUserWordDic(string word, string reading, int kind);

        /// <summary>
        /// ユーザー辞書に単語を登録する、メモリ上だけのレジストリ保存はされない
        /// </summary>
        /// <param name="word">単語</param>
        /// <param name="reading">単語の読み</param>
        /// <param name="kind">辞書の種類</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegistUserWordDicMemory(string word, string reading, int kind);

        /// <summary>
        /// ユーザー辞書から登録された単語を削除し、レジストリから消す メモリ上だけで記録を残さない
        /// </summary>
        /// <param name="word">単語</param>
        /// <param name="reading">単語の読み</param>
        /// <param name="kind">辞書の種類</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RemoveUserWordDicMemory(string word, string reading, int kind);

        /// <summary>
        /// 登録された単語と読みのテスト再生を行う
        /// </summary>
        /// <param name="szCurrentDir">DLLの存在するディレクトリ</param>
        /// <param name="word">単語</param>
        /// <param name="reading">単語の読み</param>
        /// <param name="kind">種類</param>
        /// <param name="dwSex">dwVoice型-1男性女性设定时，-1:男声，1:女声(当声库无性别区分时会被无视)
        /// dwVoice = vVACL_VOICECODE_VOCALOID1 またはdwVoice = vVACL_VOICECODE_VOCALOID2向けパラメータ,この変数がない場合もありえます</param>
        /// <param name="dwVoice">種類 vVACL_VOICECODE_CEPSTRAL / vVACL_VOICECODE_HTTS/vVACL_VOICECODE_VOCALOID1/vVACL_VOICECODE_VOCALOID2/vVACL_VOICECODE_VOICETEXT</param>
        /// <param name="dwRate">通常は 0</param>
        /// <param name="dwSpeed">50 ～ 400 すべて50で中間速度</param>
        /// <param name="dwIntonation">0 ～ 200 すべて100で中間の抑揚</param>
        /// <param name="dwPitch">	すべて100で中間の抑揚</param>
        /// <param name="dwFast">速読み1～20、１で中間の速度  この値がない場合もありえます</param>
        /// <param name="dwVolume">音量 0 〜 32768</param>
        /// <returns>再生エラーが起こらなければ TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TestPlay(string szCurrentDir, string word, string reading, int kind,
                                            uint dwSex, uint dwVoice, uint dwRate, uint dwSpeed, uint dwIntonation, uint dwPitch, double dwFast, uint dwVolume);

        /// <summary>
        /// 種類に対応する文字列を返す
        /// </summary>
        /// <param name="dwKind">0 ～  	USER_WORD_DIC_MAX_KIND-1</param>
        /// <param name="lpszText">[out] テキスト</param>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetKind(int dwKind, StringBuilder lpszText);

        /// <summary>
        /// インデックスに対応したユーザー辞書の単語
        /// </summary>
        /// <param name="dwIndex">インデックス 0～GetUserWordDicCount()-1</param>
        /// <param name="strb">[out]ユーザー辞書登録単語</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetUserDicWord(uint dwIndex, StringBuilder strb);

        /// <summary>
        /// インデックスに対応したユーザー辞書の読み
        /// </summary>
        /// <param name="dwIndex">インデックス 0～GetUserWordDicCount()-1</param>
        /// <param name="strb">[out]ユーザー辞書登録の読み</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetUserDicReading(uint dwIndex, StringBuilder strb);

        /// <summary>
        /// インデックスに対応したユーザー辞書の種類名
        /// </summary>
        /// <param name="dwIndex">インデックス 0～GetUserWordDicCount()-1</param>
        /// <param name="strb">[out]ユーザー辞書登録の種類名</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetUserDicKindText(uint dwIndex, StringBuilder strb);

        /// <summary>
        /// インデックスに対応したユーザー辞書の種類番号
        /// </summary>
        /// <param name="dwIndex">インデックス 0～GetUserWordDicCount()-1</param>
        /// <returns>種類 成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetUserDicKindNum(uint dwIndex);

        /// <summary>
        /// 種類名から対応するインデックス番号を返す
        /// </summary>
        /// <param name="kind">種類の文字列</param>
        /// <returns>種類番号 見つからなければ-1</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetKindIndex(string kind);

        /// <summary>
        /// WMAのサポート形式個数を取得
        /// </summary>
        /// <returns>個数</returns>
        /// <remarks>WMAのサンプルレートなどチャンネルは読み手によって変わって、DLLを利用する側はWAVEFORMAT構造体の取得を行い、
        /// 組み合わせを取得してメニュー表示などを行っていただく必要があります。
        /// <br/>
        /// サポート外のサンプルレートはキャストなどで誤魔化しても再生、保存できないので注意してください。</remarks>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint WMA_GetCodecInfoCount2();

        /// <summary>
        /// WMA構造体の取得
        /// </summary>
        /// <param name="dwIndex">個数以下の値</param>
        /// <returns>WMAフォーマット</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern WAVEFORMATEX WMA_GetCodecInfo2(uint dwIndex);

        /// <summary>
        /// MP3コーデックの個数
        /// </summary>
        /// <returns>個数</returns>
        /// <remarks>WMAのサンプルレートなどチャンネルは読み手によって変わって、DLLを利用する側はWAVEFORMAT構造体の取得を行い、
        /// 組み合わせを取得してメニュー表示などを行っていただく必要があります。
        /// <br/>
        /// サポート外のサンプルレートはキャストなどで誤魔化しても再生、保存できないので注意してください。</remarks>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MP3_GetCodecInfoCount();

        /// <summary>
        /// MP3コーデックの取得
        /// </summary>
        /// <param name="dwIndex">個数以下の値</param>
        /// <returns>MP3フォーマット</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern WAVEFORMATEX MP3_GetCodecInfo(uint dwIndex);

        /// <summary>
        /// 記号読み上げの設定
        /// </summary>
        /// <param name="nKind">記号の種類</param>
        /// <param name="nType">読み上げ方法</param>
        /// <returns>成功すれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetReadSign(int nKind, int nType);

        /// <summary>
        /// 音声ファイルが作られるかチェックを行う
        /// </summary>
        /// <returns>作られれば TRUE</returns>
        [DllImport("Voice.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int IsMp3EnableEncoder();

        /// <summary>
        /// WMAコーデックの情報
        /// この値を利用する関数があればコメントに記載
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 18, CharSet = CharSet.Ansi, Pack = 2)]
        public struct WAVEFORMATEX
        {
            /// <summary>
            /// WAVEフォーマットタグ
            /// SAVETOFILE_MP3生成時にPCMを利用した場合のみ使用
            /// </summary>
            public ushort wFormatTag;

            /// <summary>
            /// 通常は2
            /// </summary>
            public ushort nChannels;

            /// <summary>
            /// 一秒で記録するサンプル数（Hz）44100など
            /// </summary>
            public uint nSamplesPerSec;

            /// <summary>
            /// SAVETOFILE_MP3生成時に指定したデータレートを少し上回りで行われる
            /// </summary>
            public uint nAvgBytesPerSec;

            /// <summary>
            /// wFormatTag=WAVE_FORMAT_PCM 以外はWinMediaの値情報
            /// 保存時に指定する必要がなくなったので0の場合はwFormatTag値を基準に調整
            /// </summary>
            public ushort nBlockAlign;

            /// <summary>
            /// wFormatTag=WAVE_FORMAT_PCM 以外はWinMediaの値情報
            /// 保存時に指定する必要がなくなったので0の場合はwFormatTag値を基準に調整
            /// </summary>
            public ushort wBitsPerSample;

            /// <summary>
            /// 構造体のサイズ
            /// </summary>
            public ushort cbSize;
        };

        /// <summary>
        /// ユーザ単語辞書構造体
        /// </summary>
        public struct USER_WORD_DIC
        {
            /// <summary>
            /// 単語
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
            public string szWord;

            /// <summary>
            /// 読み
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
            public string szReading;

            /// <summary>
            /// 種類
            /// </summary>
            public int dwKind;

            /// <summary>
            /// 該当の種類名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public string szKind;
        };
    };
}
