/*
 * Keeps the state of the document being read aloud: its file name forms, core properties, body and
 * current paragraph. It also keeps the play mode, the text in play, its reading positions, and the
 * playing, pause and BGM flags. Callers change the public fields directly, and Clear puts the
 * document and reading fields back to their start values.
 */
using System.Windows.Forms;

using JukeDoX2.Settings;
using JukeDoX2.DocumentReader;


namespace JukeDoX2.Functions {
    /// <summary>
    /// 最近再生した文書
    /// </summary>
    public class Playing {
        
        public string FileName = "";			// Word ファイル名 (拡張子なし)
        public string FileNameWithPath = "";	// Word ファイル名        
        public string FileNameExtension = "";	// Word ファイル名　拡張子

        public string Title = "";				// タイトル       
        public string Subject = "";				// サブジェクト
        public string Creator = "";				// 作成者
        public string Keywords = "";			// キーワード
        public string Description = "";			// コメント
        public string Category = "";			// カテゴリ
        public string ContentStatus = "";		// 現在の状態
        public string LastModifiedBy = "";		// 最終更新者
        public string Revision = "";			// 変更回数
        public string Created = "";				// 作成日時
        public string Modified = "";			// 最終変更年月日
        
        public string Body = "";				// 本文
        
        public string ParagraphName = "";			// 段落名
        
        /// <summary>
        /// Starts as Others, the type below the package types.
        /// </summary>
        public FileType fileType = FileType.Others;	// ファイルの種類
        
        public int ParagraphCount;				// 段落数
        public int ParagraphIndex;				// 段落位置

        public Defines.PlayMode playMode = Defines.PlayMode.Normal;  // 再生モード

        public string playText = ""; // 再生しているテキスト文章
        public string playTextWithTag = ""; // 再生しているテキスト文章（タグ付き）

        public int nProcessingTextSize = 0; // 処理中の文章の長さ
		public int nProcessingPosition = 0; // 処理中の文章の位置

		public int nProcessingTextPosition = 0; // 処理中の文章の位置

		/// <summary>
		/// -1 means there is no earlier reading position; Clear restores this value.
		/// </summary>
		public int nOldPosition = -1;			// 直前の読み上げ位置
		public string strOldProcessingText = "";				// 直前の読み上げ文

		public int nPlayingFlag = 0;			// 再生中か？
		public  bool nPause = false;			// 再生一時停止中か？

		public bool bOpenXML = false;			// Open XML Word file?
        public int nSelectionStart = 0;			// 選択開始位置

        public int nBGMPlayingFlag = 0;

        /// <summary>
        /// 内容の消去
        /// </summary>
        public void Clear() {

            // Clear does not touch fileType, ParagraphCount, ParagraphIndex, playTextWithTag,
            // nPlayingFlag, nPause, bOpenXML, nSelectionStart or nBGMPlayingFlag, so these keep
            // their values across a Clear.
            FileName = "";
            FileNameWithPath = "";
            FileNameExtension = "";
            Title = "";
            Subject = "";
            Creator = "";
            Keywords = "";
            Description = "";
            Category = "";
            ContentStatus = "";
            LastModifiedBy = "";
            Revision = "";
            Created = "";
            Modified = "";
            ParagraphName = "";
            
            Body = "";

            playMode = Defines.PlayMode.Normal;
            
            playText = "";

            nProcessingTextSize = 0;
			nProcessingPosition = 0;
			nProcessingTextPosition = 0;
			
			nOldPosition = -1;
			strOldProcessingText = "";
        }
    }
}
