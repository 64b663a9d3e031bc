/*
 * Keeps the output file format, the bitrate and the paragraph-pause flag, loaded from the
 * application's user settings and saved back to them.
 */
namespace JukeDoX2.Settings
{
	/// <summary>
	/// SaveSettings メモ
	/// 各フォーマットを作成するため音声エンジンはここからはアクセスせず
	/// 一旦メインフォームへ戻って再度セッティングを取得し
	/// また音声ファイルを作成するようにする。
	/// </summary>
	public class SaveSettings
	{
		public int fmt_type = 0;    // ファイルのタイプ
		/// <summary>
		/// The constructor replaces the 128 with the stored bitrate.
		/// </summary>
		public int fmt_bitrate = 128;   // wma/mp3 ビットレート
		public bool sv_paragraph;						// ポーズを単落ごとに挿入する

		public SaveSettings()
		{
			// プロパティからセーブ情報をコピー
			this.fmt_type = Properties.Settings.Default.fmt_type;
			this.fmt_bitrate = Properties.Settings.Default.fmt_bitrate;
			this.sv_paragraph = Properties.Settings.Default.sv_paragraph;
		}

		public void SettingSave()
		{
			// ユーザセッティングへ保存
			Properties.Settings.Default.fmt_type = this.fmt_type;
			Properties.Settings.Default.fmt_bitrate = this.fmt_bitrate;
			Properties.Settings.Default.sv_paragraph = this.sv_paragraph;
			// The three values are persisted only when Save runs.
			Properties.Settings.Default.Save();
		}
	}
}
