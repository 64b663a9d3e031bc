/*
 * Holds the player's user settings as plain public fields that mirror Properties.Settings.Default.
 * The constructor copies the stored values in, SettingSave writes them back and persists them, and
 * Copy duplicates another instance field by field. app_window is the one field that is neither
 * loaded nor saved, so it exists only in memory and moves between instances only through Copy.
 * Adding a persisted field means adding a line to all three methods.
 */
using System.Drawing;
using JukeDoX2;

namespace JukeDoX2.Settings
{
	/// <summary>
	/// アプリケーション設定を扱うクラスです。
	/// </summary>
	public class ApplicationSetting
	{
		// アプリケーション繰り返しの状態を示す列挙型
		public enum Repeat
		{
			/// <summary>
			/// Stored as its int value: OFF 0, ONE 1, ALL 2. A stored number outside this range
			/// casts back without error into an unnamed Repeat value.
			/// </summary>
			OFF,
			ONE,
			ALL,
		};
		//アプリケーションシャッフルの状態を示す列挙型
		public enum Shuffle
		{
			/// <summary>
			/// Stored as 0 for OFF and 1 for ON, through the same int casts as Repeat.
			/// </summary>
			OFF,
			ON,
		};

		/// <summary>
		/// The constructor replaces the initial values on these fields for every field except
		/// app_window, so the values in effect come from the stored settings.
		/// </summary>
		public Repeat app_repeat;							// リピートアルバム、リピートトラック、リピートオフ
		public Shuffle app_shuffle;							// シャッフルした全曲の再生
		/// <summary>
		/// Never read from or written to Properties.Settings. It starts at 0 and changes only by
		/// direct assignment or Copy.
		/// </summary>
		public int app_window;
		public bool app_readtitle;							// プレイリストのタイトルも読む
		public bool app_delete_ruby;						// プレイリストのフリガナ消す
		public bool app_add_dictionary_ruby = true;	// 辞書のフリガナ付加有効
		public bool app_view_warning = true;        // 警告を表示する
		public bool app_view_filename;						// 表示テキストにファイル名表示
		/// <summary>
		/// Zoom values are loaded and saved as they are; no range is checked in this class.
		/// </summary>
		public int app_textzoom = 1;                    // 文字表示の拡大・縮小倍数指定
		public int app_picturezoom = 100;               // 画像表示の拡大・縮小倍数指定
		public bool app_text_disp_tag;						// 表示テキストにタグ残す
		public bool app_picture_erea_hide;					// テキスト表示を全面化するか
		public bool app_main_back_original;					// 背景画像を独自の物に切り替える
		public string app_main_back_filepath = "";				// 切り替えた背景画像のパス
		public Color app_background_color = Color.Transparent;																// 背景色
		public Color app_text_highlight_color = Color.Yellow;																// テキスト表示のハイライト色
		public Color app_text_back_color = Color.White;																// 文字背景の色
		public Color app_text_color = Color.Black;																	// テキストの色
		/// <summary>
		/// Index fields are kept as given; nothing here checks them against list sizes.
		/// </summary>
		public int app_file_index = -1;							// 読み上げファイル番号
		public int app_chapter_index = -1;						// 読み上げチャプター番号
		public bool app_suspend_next_file;						// タイマーによる次のアルバムへの移行を一時停止する
		public string app_bgm_filename = "";					// バックグラウンドミュージック
		public int app_bgm_volume = 50;							// バックグラウンドミュージック ボリューム
		public int app_playlist_index = -1;						// 読み上げるプレイリスト番号
		/// <summary>
		/// Starts as Defines.Application.DefaultPlayList, then the constructor overwrites it with
		/// the stored name.
		/// </summary>
		public string app_playlist_name = Defines.Application.DefaultPlayList;				// 読み上げるプレイリスト

		//--------------------------------------------------------------
		/// <summary>
		/// オブジェクトを初期化し、アプリケーション設定をコピーします。
		/// </summary>
		public ApplicationSetting()
		{
			// Reads the persisted fields in one pass; the enum casts accept any stored int.
			this.app_repeat = (ApplicationSetting.Repeat)Properties.Settings.Default.app_repeat;
			this.app_shuffle = (ApplicationSetting.Shuffle)Properties.Settings.Default.app_shuffle;
			this.app_readtitle = Properties.Settings.Default.app_readtitle;
			this.app_delete_ruby = Properties.Settings.Default.app_delete_ruby;
			this.app_add_dictionary_ruby = Properties.Settings.Default.app_add_dictionary_ruby;
			this.app_view_warning = Properties.Settings.Default.app_view_warning;
			this.app_view_filename = Properties.Settings.Default.app_view_filename;
			this.app_textzoom = Properties.Settings.Default.app_textzoom;
			this.app_picturezoom = Properties.Settings.Default.app_picturezoom;
			this.app_text_disp_tag = Properties.Settings.Default.app_text_disp_tag;
			this.app_picture_erea_hide = Properties.Settings.Default.app_picture_erea_hide;
			this.app_main_back_original = Properties.Settings.Default.app_main_back_original;
			this.app_main_back_filepath = Properties.Settings.Default.app_main_back_filepath;
			// Color is a struct, so each field holds its own copy of the value.
			this.app_text_highlight_color = Properties.Settings.Default.app_text_highlight_color;
			this.app_text_back_color = Properties.Settings.Default.app_text_back_color;
			this.app_text_color = Properties.Settings.Default.app_text_color;
			this.app_file_index = Properties.Settings.Default.app_file_index;
			this.app_chapter_index = Properties.Settings.Default.app_chapter_index;
			this.app_background_color = Properties.Settings.Default.app_background_color;
			this.app_bgm_filename = Properties.Settings.Default.app_bgm_filename;
			this.app_bgm_volume = Properties.Settings.Default.app_bgm_volume;
			this.app_suspend_next_file = Properties.Settings.Default.app_suspend_next_file;
			this.app_playlist_index = Properties.Settings.Default.app_playlist_index;
			this.app_playlist_name = Properties.Settings.Default.app_playlist_name;
		}

		//--------------------------------------------------------------
		/// <summary>
		/// アプリケーション設定を保存します。
		/// </summary>
		public void SettingSave()
		{
			// Enums are cast to int because the settings store integers; e.g. Repeat.ALL is saved
			// as 2.
			Properties.Settings.Default.app_repeat = (int)this.app_repeat;
			Properties.Settings.Default.app_shuffle = (int)this.app_shuffle;
			Properties.Settings.Default.app_readtitle = this.app_readtitle;
			Properties.Settings.Default.app_delete_ruby = this.app_delete_ruby;
			Properties.Settings.Default.app_add_dictionary_ruby = this.app_add_dictionary_ruby;
			Properties.Settings.Default.app_view_warning = this.app_view_warning;
			Properties.Settings.Default.app_view_filename = this.app_view_filename;
			Properties.Settings.Default.app_textzoom = this.app_textzoom;
			Properties.Settings.Default.app_picturezoom = this.app_picturezoom;
			Properties.Settings.Default.app_text_disp_tag = this.app_text_disp_tag;
			Properties.Settings.Default.app_picture_erea_hide = this.app_picture_erea_hide;
			Properties.Settings.Default.app_main_back_original = this.app_main_back_original;
			Properties.Settings.Default.app_main_back_filepath = this.app_main_back_filepath;
			Properties.Settings.Default.app_text_highlight_color = this.app_text_highlight_color;
			Properties.Settings.Default.app_text_back_color = this.app_text_back_color;
			Properties.Settings.Default.app_text_color = this.app_text_color;
			Properties.Settings.Default.app_file_index = this.app_file_index;
			Properties.Settings.Default.app_chapter_index = this.app_chapter_index;
			Properties.Settings.Default.app_background_color = this.app_background_color;
			Properties.Settings.Default.app_bgm_filename = this.app_bgm_filename;
			Properties.Settings.Default.app_bgm_volume = this.app_bgm_volume;
			Properties.Settings.Default.app_suspend_next_file = this.app_suspend_next_file;
			Properties.Settings.Default.app_playlist_index = this.app_playlist_index;
			Properties.Settings.Default.app_playlist_name = this.app_playlist_name;
			// The assignments above change only the in-memory settings; nothing is persisted until
			// Save runs.
			Properties.Settings.Default.Save();
		}
		//--------------------------------------------------------------
		/// <summary>
		/// アプリケーション設定をコピーします。
		/// </summary>
		/// <param name="app">複製元のアプリケーション設定。</param>
		public void Copy(ApplicationSetting app)
		{
			// Copies all 25 fields, including app_window, which the constructor and SettingSave
			// skip. app must be non-null.
			this.app_repeat = app.app_repeat;
			this.app_shuffle = app.app_shuffle;
			this.app_window = app.app_window;
			this.app_readtitle = app.app_readtitle;
			this.app_delete_ruby = app.app_delete_ruby;
			this.app_add_dictionary_ruby = app.app_add_dictionary_ruby;
			this.app_view_warning = app.app_view_warning;
			this.app_view_filename = app.app_view_filename;
			this.app_textzoom = app.app_textzoom;
			this.app_picturezoom = app.app_picturezoom;
			this.app_text_disp_tag = app.app_text_disp_tag;
			this.app_picture_erea_hide = app.app_picture_erea_hide;
			this.app_main_back_original = app.app_main_back_original;
			this.app_main_back_filepath = app.app_main_back_filepath;
			this.app_background_color = app.app_background_color;
			this.app_text_highlight_color = app.app_text_highlight_color;
			this.app_text_back_color = app.app_text_back_color;
			this.app_text_color = app.app_text_color;
			this.app_file_index = app.app_file_index;
			this.app_chapter_index = app.app_chapter_index;
			this.app_bgm_filename = app.app_bgm_filename;
			this.app_bgm_volume = app.app_bgm_volume;
			this.app_suspend_next_file = app.app_suspend_next_file;
			this.app_playlist_index = app.app_playlist_index;
			this.app_playlist_name = app.app_playlist_name;
		}
	}
}
