/*
 * Keeps per-language word dictionaries as text files of space-separated columns (word, reading,
 * then optional numeric kind and option) in the application data folder: a system file and a user
 * file, each with a backup path. SetLanguage must run first, because it derives all four paths and
 * clears the write buffer and the in-memory list. AddMemoryDic loads both files into wordInfoList,
 * while the user-file readers reread the file on each call. A user-file rewrite goes
 * ClearSapiUserWordDic (backup), RegistSapiUserWordDic per word (buffer), then
 * RegistSapiUserWordDicFinish (write), and RestoreSapiUserWordDic copies the backup back after a
 * failed write. File errors are caught and reported through return values.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JukeDoX2.Functions; 
using JukeDoX2.Settings;
using System.Linq;

namespace JukeDoX2.Dictionary 
{
    /// <summary>
    /// One parsed dictionary line; sReading stays null with fewer than two columns, and iKind and
    /// iOption stay 0 with fewer than three or four.
    /// </summary>
    public class WordInfo
    {
        public string sWord;
        public string sReading;
        public Int32 iKind;
        public Int32 iOption;
    }
}
namespace JukeDoX2.Dictionary
{
    public class DicUtil
    {
        protected string sLanguage;
        protected  string sSysDicPath;
        protected  string sUsrDicPath;
        protected  string sSysDicBakPath;
        protected  string sUsrDicBakPath;

        /// <summary>
        /// Holds system entries first, then user entries; an entry present in both files appears
        /// twice.
        /// </summary>
        public List<WordInfo> wordInfoList = new List<WordInfo>();

        /// <summary>
        /// Pending user-file text built by RegistSapiUserWordDic and written by
        /// RegistSapiUserWordDicFinish; only SetLanguage clears it, so earlier lines remain after a
        /// write.
        /// </summary>
        protected StringBuilder sbFile = new StringBuilder();
        
        /// <summary>
        /// A word or reading that itself contains a space is split into extra columns when read
        /// back.
        /// </summary>
        protected static readonly char cSeparater = ' ';

        protected static readonly string sBak = "_bak";

        //---------------------------------
		//public function
		//---------------------------------
        public void SetLanguage(string _sLanguage)
        {
            sLanguage = _sLanguage;
            sSysDicPath = GetSysDicPath();
            sUsrDicPath = GetUsrDicPath();
            sSysDicBakPath = GetBakSysDicPath();
            sUsrDicBakPath = GetBakUsrDicPath();
            sbFile.Clear();
            wordInfoList.Clear();
        } 

        /// <summary>
        /// メモリ辞書（wordInfoList）に単語情報を設定します。
        /// </summary>
        /// <returns>成否</returns>
        public bool AddMemoryDic()
        {
            // Clearing first makes each call a full reload; a missing file is skipped, and the
            // result is true whatever the two loads return.
            wordInfoList.Clear();
            AddMemoryDic(sSysDicPath);
            AddMemoryDic(sUsrDicPath);
            return true;
        }

        /// <summary>
        /// ユーザ辞書の解析項目数を取得します。
        /// </summary>
        /// <returns>解析項目数</returns>
        public UInt32 GetSapiUserWordDicCount()
        {
            UInt32 Count=0;
	        try 
            {
                string[] readFile = System.IO.File.ReadAllLines(sUsrDicPath);
                Count = (UInt32)readFile.Count();
	        }
	        catch (System.Exception e)
	        {
                return 0;
	        }
			return Count;
        }

        /// <summary>
        /// ユーザ辞書のWordメンバを取得します。
        /// </summary>
        /// <param name="uiIndex">行数</param>
        /// <param name="sb">Wordメンバ</param>
        /// <returns>成否</returns>
        public bool GetSapiUserDicWord(UInt32 uiIndex, StringBuilder sb)
        {
            // Column 0 is the word, 1 the reading, 2 the kind; text is appended to the caller's sb
            // without clearing it, and true is returned even when nothing was found.
            GetWordInfo(uiIndex, 0, ref sb);
            return true;
        }

        /// <summary>
        /// ユーザ辞書のReadingメンバを取得します。
        /// </summary>
        /// <param name="uiIndex">行数</param>
        /// <param name="sb">Readingメンバ</param>
        /// <returns>成否</returns>
        public bool GetSapiUserDicReading(UInt32 uiIndex, StringBuilder sb)
        {
            GetWordInfo(uiIndex, 1, ref sb);
            return true;
        }

        /// <summary>
        /// ユーザ辞書のKindメンバを取得します。
        /// </summary>
        /// <param name="uiIndex">行数</param>
        /// <param name="sb">Kindテキスト</param>
        /// <returns>成否</returns>
        public bool GetSapiUserDicKindText(UInt32 uiIndex, StringBuilder sb)
        {
            // Lines written by RegistSapiUserWordDic have only two columns, so for them this
            // appends nothing.
            GetWordInfo(uiIndex, 2, ref sb);
            return true;
        }

        /// <summary>
        /// ユーザ辞書の単語情報を書き込みバッファに追加します。
        /// </summary>
        /// <param name="sWord">Wordメンバ</param>
        /// <param name="sReading">Readingメンバ</param>
        /// <returns>OK（0）/NG（失敗種別）</returns>
        public Int32 RegistSapiUserWordDic(string sWord, string sReading)
        {
			try 
            {
                // For example ("abc", "xyz") adds the line "abc xyz"; nothing reaches the disk
                // until RegistSapiUserWordDicFinish.
                sbFile.Append(sWord);
                sbFile.Append(cSeparater);
                sbFile.Append(sReading);
                sbFile.AppendLine();

	        }
	        catch (System.Exception e)
	        {
                return 1;
	        }
            return 0;
        }

        /// <summary>
        /// ユーザ辞書をバックアップします。
        /// </summary>
        /// <returns>OK（0）/NG（失敗種別）</returns>
        public Int32 ClearSapiUserWordDic()
        {
            try
            {
                // File.Delete does not throw for an absent backup, and it has to come before Copy
                // because Copy without overwrite fails on an existing target. A missing user file
                // makes Copy throw, giving 1 after the old backup is already deleted.
                string sBakPath = sUsrDicBakPath;
                System.IO.File.Delete(sBakPath);
                System.IO.File.Copy(sUsrDicPath, sBakPath);
            }
            catch (System.Exception e)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// ユーザ辞書の単語情報を書き込みます。
        /// </summary>
        /// <returns>成否</returns>
        public bool RegistSapiUserWordDicFinish()
        {
            try
            {
                // Deleting first makes the appending writer start a new file; it writes UTF-16
                // with a byte-order mark, which ReadAllLines detects on reading back.
                System.IO.File.Delete(sUsrDicPath);

                // オブジェクトの破棄を保証する
                using (StreamWriter sw = new StreamWriter(sUsrDicPath, true, System.Text.Encoding.Unicode))
                {
                    sw.Write(sbFile.ToString());
                }
            }
            catch (System.Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// バックファイルからユーザ辞書の情報を復元します。
        /// </summary>
        /// <returns>成否</returns>
        public bool RestoreSapiUserWordDic()
        {
            try
            {
                // A user file left by the failed write is overwritten.
                System.IO.File.Copy(sUsrDicBakPath, sUsrDicPath, true); 
            }
            catch (System.Exception e)
            {
                // Fails when no backup file exists for the current language.
                return false;
            }
            return true;
        }

        //---------------------------------
		//protected function
		//---------------------------------
        /// <summary>
        /// システム辞書のファイルパスを取得
        /// </summary>
        /// <returns>ファイルパス</returns>
        protected string GetSysDicPath()
        {
            return GetDicPath(DicDefines.SysDicName);

        }
        /// <summary>
        /// ユーザ辞書のファイルパスを取得
        /// </summary>
        /// <returns>ファイルパス</returns>
        protected string GetUsrDicPath()
        {
            return GetDicPath(DicDefines.UsrDicName);
        }

        /// <summary>
        /// バックアップシステム辞書のファイルパスを取得
        /// </summary>
        /// <returns>ファイルパス</returns>
        protected string GetBakSysDicPath()
        {
            return GetDicPath(DicDefines.SysDicName, sBak);
        }

        /// <summary>
        /// バックアップユーザ辞書のファイルパスを取得
        /// </summary>
        /// <returns>ファイルパス</returns>
        protected string GetBakUsrDicPath()
        {
            return GetDicPath(DicDefines.UsrDicName, sBak);
        }

        /// <summary>
        /// メモリ辞書（wordInfoList）に単語情報を設定します。
        /// </summary>
        /// <param name="sFileName">辞書ファイルパス</param>
        /// <returns>成否</returns>
        protected bool AddMemoryDic(string sFileName)
        {
            try
            {

                if (System.IO.File.Exists(sFileName))     // 存在を確認する
                {
                    string[] readFile = System.IO.File.ReadAllLines(sFileName);
                    foreach (string sRowData in readFile)
                    {
                        // Example: "abc xyz 3 1" gives sWord abc, sReading xyz, iKind 3, iOption
                        // 1, and columns past the fourth are ignored. A non-numeric third or
                        // fourth column makes int.Parse throw, ending this file's load with false
                        // while entries added before it stay in the list.
                        string[] columnData = sRowData.Split(cSeparater);
                        WordInfo info = new WordInfo();
                        if (columnData.Count()>0 )
                        { 
                            info.sWord=columnData[0];
                        }
                        if (columnData.Count() > 1)
                        {
                            info.sReading=columnData[1];
                        }
                        if (columnData.Count() > 2)
                        {
                            info.iKind=int.Parse( columnData[2]);
                        }
                        if (columnData.Count() > 3)
                        {
                            info.iOption = int.Parse(columnData[3]);
                        }
                        wordInfoList.Add(info);
                    }
                }
	        }
	        catch (System.Exception e)
	        {
                return false;
	        }
            return true;
        }
        /// <summary>
        /// 辞書ファイルのパスを取得
        /// </summary>
        /// <param name="sDicName">辞書ファイル名</param>
        /// <returns>ファイルパス</returns>
        protected string GetDicPath(string sDicName, string sAddEx)
        {
            // The base name gets an underscore, the language and the suffix before its extension:
            // for dic.txt, language ja and suffix _bak the result is AppDataPath\dic_ja_bak.txt,
            // and with no suffix AppDataPath\dic_ja.txt.
            string sPath=Defines.Application.AppDataPath + @"\"
                + Path.GetFileNameWithoutExtension(sDicName) + "_" + sLanguage + sAddEx
                + Path.GetExtension(sDicName);
            return sPath;
        }

        /// <summary>
        /// 辞書ファイルのパスを取得
        /// </summary>
        /// <param name="sDicName">辞書ファイル名</param>
        /// <returns>ファイルパス</returns>
        protected string GetDicPath( string sDicName)
        {
            return GetDicPath(sDicName, "");
        }


        /// <summary>
        /// SAPIユーザWD(発音付き)の情報を、指定のテキスト形式で取得します。
        /// </summary>
        /// <param name="uiIndex">行数</param>
        /// <param name="uiMember">情報種別</param>
        /// <param name="sb">WordメンバまたはReadingメンバトKindメンバ</param>
        /// <returns>取得したテキスト</returns>
        protected string GetWordInfo(UInt32 uiIndex, UInt32 uiMember, ref StringBuilder sb)
        {
            try
            {
                // Rereads the user file on every call and appends column uiMember of row uiIndex
                // to sb. A row with too few columns, a missing row or an error appends nothing.
                string[] readFile = System.IO.File.ReadAllLines(sUsrDicPath);
                // uiIndex counts lines from 0 in the same way GetSapiUserWordDicCount counts them,
                // so valid indexes run up to that count minus one.
                string[] columnData = readFile[uiIndex].Split(cSeparater);
                if (columnData.Count() > uiMember)
                {
                    sb.Append(columnData[uiMember]);
                }
            }
            catch (System.Exception e)
            {
                
            }
            return sb.ToString();
        }
	
    }
}//end namespace
