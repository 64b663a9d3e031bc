/*
 * Holds the Japanese message texts for the application's dialogs as static readonly strings. Three
 * helpers show a given text in a modal message box with an OK button. Each helper has its own
 * caption and icon: error, confirmation or caution. The caller passes the owner window, so the box
 * opens over that window. The message constants and the helpers are independent, so any string can
 * be passed to any helper.
 */
using System.Windows.Forms;

namespace JukeDoX2.Functions
{
    public class SystemMessage
    {
        /// <summary>
        /// The MSG_ texts ask the user to act, for example to choose a file name or a heading
        /// position.
        /// </summary>
        public static readonly string	MSG_MUST_SAVE_AS					= "テキスト形式で保存します。ファイル名を指定してください。";
        public static readonly string	MSG_NOT_CHECK_PARAGRAPH_POS			= "見出しを設定する箇所を選択してください。";

        /// <summary>
        /// The ERR_ texts report failed operations or invalid input. ERR_FILE_NOT_FOUND_AND_DELETE
        /// is worded as a question.
        /// </summary>
        public static readonly string	ERR_CANNOT_SAVE						= "ファイルの保存に失敗しました。ファイルが書き込み禁止になっている可能性があります。";
        public static readonly string	ERR_EMPTY_PLAYLIST					= "プレイリストにファイルがありません。";
        public static readonly string	ERR_FILE_NOT_FOUND					= "ファイルがありません。プレイリストに登録されたファイルが移動・削除されたか、ファイル名が変更された可能性があります。";
        public static readonly string	ERR_FILE_NOT_FOUND_AND_DELETE		= "ファイルがありません。プレイリストから削除しますか？";
        public static readonly string	ERR_CANNOT_OPEN_FILE				= "ファイルを開くことが出来ませんでした。";
        public static readonly string	ERR_CANNOT_OPEN_OPENXML_FILE        = "ファイルを開くことができません。\r\n他のアプリケーションで使用されている可能性があります。";
        public static readonly string	ERR_FAILED_SET_PARAGRAPH			= "見出しの設定に失敗しました。";
        public static readonly string	ERR_FAILED_DELETE_PARAGRAPH			= "見出しの削除に失敗しました。";
        public static readonly string	ERR_FAILED_INPUT_SERIAL				= "ライセンスキーを正しく入力してください。";
        public static readonly string	ERR_FAILED_CHECK_SERIAL				= "正しいライセンスキーを入力してください。";

        /// <summary>
        /// The INFO_ texts are notices and confirmations. ERR_SOUNDFILE_NOT_FOUND is declared among
        /// them despite its prefix.
        /// </summary>
        public static readonly string	INFO_FILE_IS_READONLY				= "このファイルは読み取り専用の為、編集することは出来ません。";
        public static readonly string	INFO_FILE_IS_READONLY2				= "ファイルが読み取り専用に設定されています。別名で保存してください。";
        public static readonly string	INFO_FILE_IS_READONLY3				= "このファイルは編集することは出来ません。";
        public static readonly string	INFO_FILE_SAVE_OK					= "保存しました。";
        public static readonly string	INFO_FILE_IS_DELETE					= "選択したファイルを削除しますか？";
        public static readonly string	ERR_SOUNDFILE_NOT_FOUND				= "再生可能なファイルがありません。登録されたファイルが移動・削除されたか、ファイル名が変更された可能性があります。";
        public static readonly string	INFO_IS_EXTENTION_NOT_SAVE			= "この形式での保存は出来ません。";

        /// <summary>
        /// エラーメッセージBOXを表示する
        /// </summary>
        /// <param name="errMsg"></param>
        public static void ShowErrorMsg(IWin32Window owner, string errMsg)
        {
            // The DialogResult is discarded, so the helpers serve only to notify the user.
            MessageBox.Show(owner, errMsg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoMsg(IWin32Window owner, string infoMsg)
        {
            MessageBox.Show(owner, infoMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarningMsg(IWin32Window owner, string warnMsg)
        {
            MessageBox.Show(owner, warnMsg, "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
