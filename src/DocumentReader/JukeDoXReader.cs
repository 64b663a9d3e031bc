/*
 * Defines the common contract for all document readers and the shared logic that turns a reader's
 * content into a JukeDoXDataInfo. Subclasses supply opening, closing, property lookup, paragraph
 * count, titles, text and the paragraph tree. ReadAll calls these in a fixed order: it checks that
 * the file opens, fills the properties from the file type's property keys, takes heading levels
 * from the tree depth, and finally builds one entry per paragraph. The remaining virtual methods
 * return empty or false defaults, which a reader overrides only for the features it supports. The
 * static helpers write results to disk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// GetFileName で取得するパスの形
    /// </summary>
    public enum GetModePath
    {
        FILEPATH_NAME = 0,  // フルパス
        FILE_NAME = 1,      // ファイル名（拡張子付き）
    }

    /// <summary>
    /// ドキュメントリーダーの基底クラス。ReaderFactory が拡張子から派生クラスを生成する。
    /// </summary>
    public abstract class JukeDoXReader
    {
        /// <summary>
        /// This is the path passed to the constructor or replaced by SetFileName; GetFileName
        /// returns it either whole or trimmed to the file name.
        /// </summary>
        protected string sFilePath;
        /// <summary>
        /// This indexes ReaderFactory.infoArray; ReadAll and the readers' titles use it to pick the
        /// property keys for this format.
        /// </summary>
        protected FileType fileType;
        /// <summary>
        /// ReadAll で読み込んだ内容。MainForm が ref で渡すためフィールドにしておく。
        /// </summary>
        public JukeDoXDataInfo dataInfo = new JukeDoXDataInfo();

        protected JukeDoXReader()
        {
        }

        // パッケージを開く
        public abstract bool OpenPackage();
        // パッケージを閉じる
        public abstract void ClosePackage();
        // コアプロパティファイル（見つからなければ ""）
        public abstract string GetCoreFilePropaties(string sFormat);
        // ドキュメントを取得
        public abstract string GetDocPart(int iMode);
        /// <summary>
        /// bitmapList is passed by ref, so a reader can add the paragraph's images to the caller's
        /// list.
        /// </summary>
        public abstract string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode);
        // 段落数を取得
        public abstract int GetParagraphCount();
        // 段落ツリーを取得（各ノードの Tag は段落番号）
        public abstract bool GetParagraphTree(TreeView treeView);
        // 段落番号から段落テキストを取得
        public abstract string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode);
        // ルビの一覧を取得
        public abstract List<RubyInfo> GetRubyList();

        /// <summary>
        /// 全ての読み込み：プロパティと、段落ごとのタイトル・本文・画像を dataInfo に入れる。
        /// iMode 1 はタイトルだけ読む。各メソッドがパッケージを自分で開閉するため、ここでは開けるかだけ確かめる。
        /// </summary>
        public virtual bool ReadAll(int iMode)
        {
            try
            {
                // If the file cannot be opened, nothing in dataInfo is touched and the method
                // returns false.
                if (!OpenPackage())
                {
                    return false;
                }
                ClosePackage();

                // Paragraph data from an earlier read is cleared, while the fileProperty fields
                // below are overwritten one by one.
                dataInfo.dataArray.Clear();
                FileProperties keys = ReaderFactory.infoArray[(int)fileType].propeties;

                dataInfo.fileProperty.sTitle = GetCoreFilePropaties(keys.sTitle);
                // Mode 1 stops after the title, which leaves dataArray empty and the other
                // property fields as they were.
                if (iMode == 1)
                {
                    return true;
                }
                dataInfo.fileProperty.sSubject = GetCoreFilePropaties(keys.sSubject);
                dataInfo.fileProperty.sCreator = GetCoreFilePropaties(keys.sCreator);
                dataInfo.fileProperty.sKeywords = GetCoreFilePropaties(keys.sKeywords);
                dataInfo.fileProperty.sCategory = GetCoreFilePropaties(keys.sCategory);
                dataInfo.fileProperty.sContentStatus = GetCoreFilePropaties(keys.sContentStatus);
                dataInfo.fileProperty.sDescription = GetCoreFilePropaties(keys.sDescription);
                dataInfo.fileProperty.sLastModifiedBy = GetCoreFilePropaties(keys.sLastModifiedBy);
                dataInfo.fileProperty.sRevision = GetCoreFilePropaties(keys.sRevision);
                dataInfo.fileProperty.sCreated = GetCoreFilePropaties(keys.sCreated);
                dataInfo.fileProperty.sModified = GetCoreFilePropaties(keys.sModified);
                dataInfo.fileProperty.sLocale = GetCoreFilePropaties(keys.sLocale);

                // 見出しレベルは段落ツリーの深さ（ルートが 1）
                Dictionary<int, int> levels = new Dictionary<int, int>();
                // A throwaway TreeView is built only to read node depths, and the using block
                // disposes it once the levels are collected.
                using (TreeView treeView = new TreeView())
                {
                    GetParagraphTree(treeView);
                    GetTreeLevel(treeView.Nodes, levels);
                }

                int iCount = GetParagraphCount();
                for (int i = 0; i < iCount; i++)
                {
                    JukeDoXData data = new JukeDoXData();
                    data.sParagraph = GetParagraphTitle(i);
                    data.sBody = GetParagraphText(i, ref data.bitmapList, 0);
                    // Paragraphs that do not appear in the tree default to level 1, and the body
                    // text is always read with mode 0 whatever iMode is.
                    data.iLevel = levels.ContainsKey(i) ? levels[i] : 1;
                    dataInfo.dataArray.Add(data);
                }
            }
            catch (Exception)
            {
                // Any exception from a reader aborts the read, and entries already added stay in
                // dataArray.
                return false;
            }
            return true;
        }

        private static void GetTreeLevel(TreeNodeCollection nodes, Dictionary<int, int> levels)
        {
            foreach (TreeNode node in nodes)
            {
                // Only nodes tagged with an int paragraph number are recorded, but their children
                // are still visited. For example, a child of a root node has Level 1, so its
                // paragraph gets level 2.
                if (node.Tag is int)
                {
                    // If two nodes carry the same number, the one visited later wins.
                    levels[(int)node.Tag] = node.Level + 1;
                }
                GetTreeLevel(node.Nodes, levels);
            }
        }

        // 読み込み後の補完（読み込めた段落がないときなど）
        public virtual bool ReadAllAfter()
        {
            return false;
        }

        // ドキュメントを取得
        public virtual ArrayList GetDocPartArray()
        {
            return new ArrayList();
        }

        // 段落リストを取得
        public virtual ArrayList GetParagraphList()
        {
            return new ArrayList();
        }

        // 段落番号から段落タイトルを取得（"" なら呼び出し側が文書名を使う）
        public virtual string GetParagraphTitle(int num)
        {
            return "";
        }

        // テキストを更新
        public virtual bool UpdateFile(ArrayList list, string sText, int iParagraphNo)
        {
            return false;
        }

        // 段落のタイトルレベルを設定する
        public virtual bool SetParagraph(int paraPosition, int paraLevel)
        {
            return false;
        }

        // 段落を削除する
        public virtual bool DeleteParagraph(int paraPosition)
        {
            return false;
        }

        // セルの値を取得（Excel 用：Defines.Structs.CellData のリスト）
        public virtual ArrayList GetCellValue(int num, string worksheetName, string cellName)
        {
            return new ArrayList();
        }

        // Excel 専用 : シート名を指定してセルリストを取得（DictionaryEntry のリスト）
        public virtual ArrayList GetCellListExcel(string sheetName)
        {
            return new ArrayList();
        }

        /// <summary>
        /// パッケージとして開けるか確かめる。開けないとき（OtherReader など）は false で、例外は出さない。
        /// </summary>
        public bool OpenPackageCheck()
        {
            // Unlike the probe in ReadAll, this check also catches exceptions thrown by
            // OpenPackage itself.
            try
            {
                if (!OpenPackage())
                {
                    return false;
                }
                ClosePackage();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public FileType GetFileType()
        {
            return fileType;
        }

        // iMode 0 : フルパス、1 : ファイル名
        public string GetFileName(int iMode)
        {
            // Only mode 1 trims the path to the file name; every other value, not just 0, returns
            // the full path.
            if (iMode == (int)GetModePath.FILE_NAME)
            {
                return Path.GetFileName(sFilePath);
            }
            return sFilePath;
        }

        public string GetFileName(GetModePath mode)
        {
            return GetFileName((int)mode);
        }

        public void SetFileName(string sFileName)
        {
            sFilePath = sFileName;
        }

        /// <summary>
        /// バイト列をファイルに書き出す。フォルダがなければ作る。
        /// </summary>
        public static bool CreateFile(string sFileName, byte[] data)
        {
            try
            {
                // Directory.CreateDirectory does nothing when the folder already exists, and
                // File.WriteAllBytes replaces an existing file.
                Directory.CreateDirectory(Path.GetDirectoryName(sFileName));
                File.WriteAllBytes(sFileName, data);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 各段落の本文を空行で区切ってテキストファイルに保存する（Func.WriteData と同じ Unicode）。
        /// </summary>
        public static bool SaveToTextFile(JukeDoXDataInfo info, string fileName)
        {
            try
            {
                List<string> bodies = new List<string>();
                foreach (JukeDoXData data in info.dataArray)
                {
                    bodies.Add(data.sBody);
                }
                // The bodies are joined with one blank line between paragraphs and none after the
                // last, then written as UTF-16 with a byte order mark.
                File.WriteAllText(fileName, string.Join("\r\n\r\n", bodies), Encoding.Unicode);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}

namespace JukeDoX2.reader
{
    /// <summary>
    /// GetFileName((int)PartPurpose.x) で使う値
    /// </summary>
    public enum PartPurpose
    {
        getTitle = 1,   // ファイル名をタイトルに（GetModePath.FILE_NAME）
    }
}
