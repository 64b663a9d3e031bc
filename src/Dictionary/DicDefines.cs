/*
 * Holds the fixed dictionary file names and a static table that links each speech language ID to
 * its short language names and a file-name suffix. Each table row uses collection-initializer
 * braces, which the compiler turns into one DicInfo.Add call per value. The type of each value
 * decides which Add overload runs, and so which field it fills.
 */
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

namespace JukeDoX2.Dictionary
{
	/// <summary>
	/// Summary description for DicDefines.
	/// </summary>
	/// 
	public sealed class DicDefines
	{

		//システム辞書のファイル名
		public static readonly string SysDicName = "skysys_dic.txt";

		//ユーザー辞書のファイル名
		public static readonly string UsrDicName = "sapi.dic"; //XMLではない

		//追加ふりがなと、言語名と、言語IDの対応表
		public static DicInfo[] infoArray =
		{
			//Japanese
			new DicInfo() { 1041, new string[] { "ja", "ja-JP" }, "" },

			//English
			new DicInfo() { 1033, new string[] { "en", "en-US" }, "_en" },

			//Chinese Traditional
			new DicInfo() { 1028, new string[] { "en", "" }, "_" },

			//Chinese (Simplified, PRC)
			new DicInfo() { 2052, new string[] { "en", "" }, "_" },

			//Korean
			new DicInfo() { 1042, new string[] { "en", "" }, "_" },

			//French
			new DicInfo() { 1036, new string[] { "en", "" }, "_" },

			//German
			new DicInfo() { 1031, new string[] { "en", "" }, "_" },

			//Italian
			new DicInfo() { 1040, new string[] { "en", "" }, "_" },

			//Spanish
			new DicInfo() { 3082, new string[] { "en", "" }, "_" },

			//Swedish
			new DicInfo() { 1053, new string[] { "en", "" }, "_" },

			//Dutch
			new DicInfo() { 1043, new string[] { "en", "" }, "_" },

			//Portuguese (Brazil)
			new DicInfo() { 1046, new string[] { "en", "" }, "_" },

			//Finnish
			new DicInfo() { 1035, new string[] { "en", "" }, "_" },

			//Bokmal Norwegian
			new DicInfo() { 1044, new string[] { "en", "" }, "_" },

			//Danish
			new DicInfo() { 1030, new string[] { "en", "" }, "_" },

			//Hungarian
			new DicInfo() { 1038, new string[] { "en", "" }, "_" },

			//Polish
			new DicInfo() { 1045, new string[] { "en", "" }, "_" },

			//Russian
			new DicInfo() { 1049, new string[] { "en", "" }, "_" },

			//Czech
			new DicInfo() { 1029, new string[] { "en", "" }, "_" },

			//Greek
			new DicInfo() { 1032, new string[] { "en", "" }, "_" },

			//Portuguese (Portugal)
			new DicInfo() { 2070, new string[] { "en", "" }, "_" },

			//Turkish
			new DicInfo() { 1055, new string[] { "en", "" }, "_" },

			//Arabic
			new DicInfo() { 1025, new string[] { "en", "" }, "_" },

			//Hebrew
			new DicInfo() { 1037, new string[] { "en", "" }, "_" },
		};
	}

	/// <summary>
	/// Implements IEnumerable so that the braces syntax in infoArray compiles, because C# accepts a
	/// collection initializer only on an enumerable type with a matching Add method.
	/// </summary>
	public class DicInfo : System.Collections.IEnumerable
	{
		//言語ID
		public int iLangNo;
		//言語名（略称）
		public string[] sLangNameShort;
		//ファイル名
		public string sFileNameAddTail;

		/// <summary>
		/// Yields a single item, the language ID; the name array and the suffix are not enumerated.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			yield return this.iLangNo;
		}

		/// <summary>
		/// Runs for the int value in a row. Overloads are picked by type, so a row's values could
		/// come in any order, and a second value of the same type replaces the first.
		/// </summary>
		public void Add(int _iLangNo)
		{
			iLangNo = _iLangNo;
		}

		/// <summary>
		/// Runs for the string array, which holds short names such as "ja" and "ja-JP".
		/// </summary>
		public void Add(string[] _sLangNameShort)
		{
			sLangNameShort = _sLangNameShort;
		}

		/// <summary>
		/// Runs for the plain string; a string[] never binds here, so the name array and the suffix
		/// cannot be swapped.
		/// </summary>
		public void Add(string _sFileNameAddTail)
		{
			sFileNameAddTail = _sFileNameAddTail;
		}
	}
}
