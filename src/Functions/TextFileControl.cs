/*
 * Static file helpers. CheckOpen returns File.Exists's answer, so a null, empty, malformed or
 * inaccessible path also yields false.
 */
using System.IO;

namespace JukeDoX2.Functions
{
	/// <summary>
	/// ファイル関連の便利ツール
	/// </summary>
	public class TextFileControl
	{

        /// <summary>
        /// ファイル存在チェック
        /// </summary>
        public static bool CheckOpen(string strFileName)
        {
            if (!File.Exists(strFileName))
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// テキストファイルを開く
		/// </summary>
		public static string GetText(string strFileName)
		{
			return "";
		}
	}

}
