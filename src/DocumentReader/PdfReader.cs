using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.pdmodel.interactive.documentnavigation.outline;
using System.Text;
using Microsoft.VisualBasic;
using System.Xml.Serialization;


using static JukeDoX2.Settings.Defines;
using java.util;
using org.apache.pdfbox.pdmodel.graphics.xobject;
using System.Drawing;

namespace JukeDoX2.DocumentReader
{
    class PdfReader : JukeDoXReader
    {
        public PdfReader(string _sFilePath, FileType _fileType)
            : base()
        {
            sFilePath = _sFilePath;
            fileType = _fileType;
        }

        // すべてのデータを取り出す
        public override bool ReadAll(int iMode)
        {
            // Fills dataArray with one entry per bookmark, or one entry when there is no usable
            // outline, and reads the file properties. Any exception returns false.
            try
            {
                if (!OpenPackage())
                {
                    return false;
                }

                dataInfo.dataArray.Clear();

                // 表題
                dataInfo.fileProperty.sTitle = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sTitle);
                // Mode 1 stops after the title: dataArray stays empty and the other properties
                // keep their earlier values.
                if (iMode == 1)
                {
                    ClosePackage();
                    return true;
                }

                // 件名(テーマ)
                dataInfo.fileProperty.sSubject = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sSubject);
                // 作成者
                dataInfo.fileProperty.sCreator = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sCreator);
                // キーワード
                dataInfo.fileProperty.sKeywords = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sKeywords);
                // カテゴリ
                dataInfo.fileProperty.sCategory = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sCategory);
                // コンテンツの状態
                dataInfo.fileProperty.sContentStatus = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sContentStatus);
                // コメント
                dataInfo.fileProperty.sDescription = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sDescription);
                // 前回保存者
                dataInfo.fileProperty.sLastModifiedBy = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sLastModifiedBy);
                // 改訂番号
                dataInfo.fileProperty.sRevision = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sRevision);
                // 日時
                dataInfo.fileProperty.sModified = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sModified);
                // 言語
                dataInfo.fileProperty.sLocale = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sLocale);

                int iParagraph = GetParagraphCountPDF();
                // Each Get...PDF call below writes into dataArray[iNum] by index, so the entries
                // must exist first. A count of 0 leaves the list empty, and ReadAll still returns
                // true.
                dataInfo.dataArray = new List<JukeDoXData>(iParagraph);
                for (int iNum = 0; iNum < iParagraph; iNum++)
                {
                    dataInfo.dataArray.Add(new JukeDoXData());
                }
                for (int iNum = 0; iNum < iParagraph; iNum++)
                {
                    GetParagraphPDF(iNum);
                    GetImagePDF(iNum);
                    GetDocPartPDF(iNum);
                }

                ClosePackage();
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nothing to open: every method loads the PDF itself from sFilePath, so this always
        /// reports success.
        /// </summary>
        public override bool OpenPackage()
        {
            return true;
        }

        public override void ClosePackage()
        {
        }

        public override string GetCoreFilePropaties(string sFormat)
        {
            string sProperty = "";
            PDDocument document = null;

            try
            {
                document = PDDocument.load(sFilePath);
                PDDocumentInformation info = document.getDocumentInformation();

                // Only the exact keys Title, Subject, Creator and Keywords return a value; any
                // other key, or a load failure, yields an empty string.
                switch (sFormat)
                {
                    case "Title":
                        sProperty = info.getTitle();
                        break;
                    case "Subject":
                        sProperty = info.getSubject();
                        break;
                    case "Creator":
                        sProperty = info.getCreator();
                        break;
                    case "Keywords":
                        sProperty = info.getKeywords();
                        break;
                    default:
                        sProperty = "";
                        break;
                }
                // PDFBox gives null for a value the document does not set; callers read a string.
                sProperty = sProperty ?? "";
            }
            catch (Exception e)
            {
                sProperty = "";
            }
            finally
            {
                ClosePdf(document);
            }

            return sProperty;
        }

        /// <summary>
        /// Joins all section bodies with no separator. Any exception returns an empty string, never
        /// a partial one, as sDoc is set only after the loop.
        /// </summary>
        public override string GetDocPart(int iMode)
        {
            if (!OpenPackage())
            {
                return null;
            }

            string sDoc = "";

            try
            {
                int iParagraph = GetParagraphCount();
                StringBuilder strb = new StringBuilder();
                List<Bitmap> bitmapList = null;

                for (int k = 0; k < iParagraph; k++)
                {
                    string sText = GetDocPart(k, ref bitmapList, iMode);
                    strb.Append(sText);
                }

                sDoc = strb.ToString();
            }
            catch (Exception e)
            {
                // NOP
            }

            return sDoc;
        }

        /// <summary>
        /// Hands back the section's own stored list, not a copy, so the caller's changes reach
        /// dataArray. An index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode)
        {
            bitmapList = dataInfo.dataArray[iParagraph].bitmapList;

            if (iMode == 0)
            {
                return dataInfo.dataArray[iParagraph].sBody;
            }
            else
            {
                return dataInfo.dataArray[iParagraph].sBody;
            }
        }

        // パラグラフ(章・段落)数取得
        public override int GetParagraphCount()
        {
            return dataInfo.dataArray.Count();
        }

        // 章の中で再帰的に章を数え、章の総数を数える
        public int GetParagraphCountPDF()
        {
            // Returns 1 when the outline is missing or empty, making the whole document one
            // section, and 0 when loading or walking throws.
            int iParaNum = 0;
            PDDocument pdfDocument = null;

            try
            {
                pdfDocument = PDDocument.load(sFilePath);
                DerivPDFTextStripper stripper = new DerivPDFTextStripper();
                stripper.setPageSeparator(Environment.NewLine + Environment.NewLine);
                PDDocumentCatalog catalog = pdfDocument.getDocumentCatalog();
                PDDocumentOutline document_outline = catalog.getDocumentOutline();

                // しおりを取得できない場合
                if (document_outline == null)
                {
                    return 1;
                }

                // しおり階層を辿る
                PDOutlineItem item = document_outline.getFirstChild();

                // 最初のしおり項目の取得
                if (item == null)
                {
                    return 1;
                }

                stripper.setStartBookmark(item);
                stripper.setEndBookmark(document_outline.getLastChild());

                // 再帰的にしおり項目を取得する
                GetParagraphCount_Recursive(ref item, ref iParaNum);

            }
            catch (Exception e)
            {
                iParaNum = 0;
            }
            finally
            {
                ClosePdf(pdfDocument);
            }

            return iParaNum;
        }

        private void GetParagraphCount_Recursive(ref PDOutlineItem item, ref int iCount)
        {
            PDDocument pdfDocument = null;
            System.Windows.Forms.TreeView treeView = null;
            GetPDF_Recursive(ref pdfDocument, ref item, ref iCount, -1, ref treeView);
        }

        // 階層化したパラグラフ(章・段落)TreeView作成
        public override bool GetParagraphTree(TreeView treeView)
        {
            int iParaNum = 0;
            PDDocument pdfDocument = null;

            try
            {
                pdfDocument = PDDocument.load(sFilePath);
                DerivPDFTextStripper stripper = new DerivPDFTextStripper();
                stripper.setPageSeparator(Environment.NewLine + Environment.NewLine);
                PDDocumentCatalog catalog = pdfDocument.getDocumentCatalog();
                PDDocumentOutline document_outline = catalog.getDocumentOutline();

                // しおりを取得できない場合
                if (document_outline == null)
                {
                    return true;
                }

                // しおり階層を辿る
                PDOutlineItem item = document_outline.getFirstChild();

                // 最初のしおり項目の取得
                if (item == null)
                {
                    return true;
                }

                stripper.setStartBookmark(item);
                stripper.setEndBookmark(document_outline.getLastChild());

                // 再帰的にしおり項目を取得する
                GetParagraphTree_Recursive(ref item, ref iParaNum, ref treeView);

            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                ClosePdf(pdfDocument);
            }

            return true;
        }

        private void GetParagraphTree_Recursive(ref PDOutlineItem item, ref int iCount, ref TreeView treeView)
        {
            PDDocument pdfDocument = null;
            GetPDF_Recursive(ref pdfDocument, ref item, ref iCount, -1, ref treeView);
        }

        // パラグラフ(章・段落)ドキュメント
        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode)
        {
            // bitmapList must not be null, since Clear runs before any check. On success it is
            // replaced by the section's stored list; a num past the end returns an empty string, a
            // negative one null.
            bitmapList.Clear();
            if (!OpenPackage() || num < 0)
            {
                return null;
            }

            string strText = "";

            try
            {
                strText = GetDocPart(num, ref bitmapList, iMode);
                return strText;
            }
            catch (Exception e)
            {
                // NOP
            }

            return strText;
        }

        // ルビリストの取得
        public override List<RubyInfo> GetRubyList()
        {
            return new List<RubyInfo>();
        }

        // しおりのタイトルを取得する
        private bool GetParagraphPDF(int iParagraph)
        {
            PDDocument pdfDocument = null;
            try
            {
                pdfDocument = PDDocument.load(sFilePath);
                DerivPDFTextStripper stripper = new DerivPDFTextStripper();
                stripper.setPageSeparator(Environment.NewLine + Environment.NewLine);
                PDDocumentCatalog catalog = pdfDocument.getDocumentCatalog();
                PDDocumentOutline document_outline = catalog.getDocumentOutline();

                // しおりを取得できない場合
                if (document_outline == null)
                {
                    return true;
                }

                // しおり階層を辿る
                PDOutlineItem item = document_outline.getFirstChild();

                // 最初のしおり項目の取得
                if (item == null)
                {
                    return true;
                }

                stripper.setStartBookmark(item);
                stripper.setEndBookmark(document_outline.getLastChild());
                int iCounter = 0;
                GetParagraphPDF_Recursive(ref item, ref iCounter, iParagraph);
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                ClosePdf(pdfDocument);
            }

            return true;
        }

        // 再帰的にしおり項目を取得する
        private void GetParagraphPDF_Recursive(ref PDOutlineItem item, ref int iCount, int iParagraph)
        {
            PDDocument pdfDocument = null;
            System.Windows.Forms.TreeView treeView = null;
            GetPDF_Recursive(ref pdfDocument, ref item, ref iCount, iParagraph, ref treeView);
        }

        // 画像ファイルを取得する
        private bool GetImagePDF(int iParagraph)
        {
            // Images are gathered from every page of the document, so each section receives the
            // same set.
            PDDocument pdfDocument = null;
            try
            {
                pdfDocument = PDDocument.load(sFilePath);
                PDDocumentCatalog catalog = pdfDocument.getDocumentCatalog();
                JukeDoXData jdData = dataInfo.dataArray[iParagraph];
                jdData.bitmapList.Clear();
                // count runs across all pages, so one resource name on two pages still gets
                // distinct files: a fifth image named Im1 becomes <document>-Im1-4. It restarts on
                // every call, so later sections reuse the files written for the first.
                int count = 0;
                System.IO.Directory.CreateDirectory(JukeDoX2.Settings.Defines.Application.ExtractPath);
                List pages = catalog.getAllPages();
                int pagesSize = pages.size();
                for (int i = 0; i < pagesSize; i++)
                {
                    PDPage page = (PDPage)pages.get(i);
                    PDResources resources = page.getResources();
                    Map images = resources.getImages();
                    if (images != null)
                    {
                        java.util.Iterator imageIter = images.keySet().iterator();
                        while (imageIter.hasNext())
                        {
                            string key = (string)imageIter.next();
                            PDXObjectImage img = (PDXObjectImage)images.get(key);
                            string sKey = System.IO.Path.GetFileNameWithoutExtension(sFilePath) + "-" + ToFileNamePart(key) + "-" + count.ToString();
                            count++;
                            string sImagePath = JukeDoX2.Settings.Defines.Application.ExtractPath + "\\" + sKey;
                            string sFilePathFull = sImagePath + "." + img.getSuffix();
    
                            // write2file is given the path without extension; the file checked and
                            // loaded is that path plus getSuffix().
                            if (!System.IO.File.Exists(sFilePathFull))
                            {
                                try
                                {
                                    img.write2file(sImagePath);
                                }
                                catch (System.Exception e)
                                {
                                    // NOP
                                }
                            }
                            // If the write failed this throws for the missing file, and the outer
                            // catch returns false, keeping the images already added. The bytes are
                            // read here (GDI+ under Mono does not take the backslashed path).
                            jdData.bitmapList.Add(new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(sFilePathFull))));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                ClosePdf(pdfDocument);
            }

            return true;
        }

        // 読み込んだPDFを閉じる
        private static void ClosePdf(PDDocument document)
        {
            if (document == null)
            {
                return;
            }
            try
            {
                document.close();
            }
            catch (Exception e)
            {
                // NOP
            }
        }

        // リソース名をファイル名として使える文字列に変換する
        private static string ToFileNamePart(string sName)
        {
            // Each invalid character becomes '_' and the length is kept: "a/b" gives "a_b". A null
            // name throws.
            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            StringBuilder strb = new StringBuilder(sName.Length);
            foreach (char c in sName)
            {
                strb.Append(Array.IndexOf(invalidChars, c) >= 0 ? '_' : c);
            }
            return strb.ToString();
        }

        // 本文を抽出する
        private bool GetDocPartPDF(int iParagraph)
        {
            PDDocument pdfDocument = null;
            try
            {
                pdfDocument = PDDocument.load(sFilePath);
                DerivPDFTextStripper stripper = new DerivPDFTextStripper();
                stripper.setPageSeparator(Environment.NewLine + Environment.NewLine);
                PDDocumentCatalog catalog = pdfDocument.getDocumentCatalog();
                PDDocumentOutline document_outline = catalog.getDocumentOutline();

                // しおりを取得できない場合
                if (document_outline == null)
                {
                    // No usable outline: the whole document's text goes into this entry, the
                    // single one ReadAll created for that case.
                    dataInfo.dataArray[iParagraph].sBody = stripper.getText(pdfDocument);
                    return true;
                }

                // しおり階層を辿る
                PDOutlineItem item = document_outline.getFirstChild();

                // 最初のしおり項目の取得
                if (item == null)
                {
                    dataInfo.dataArray[iParagraph].sBody = stripper.getText(pdfDocument);
                    return true;
                }

                stripper.setStartBookmark(item);
                stripper.setEndBookmark(document_outline.getLastChild());
                int iCounter = 0;
                GetDocPDF_Recursive(ref pdfDocument, ref item, ref iCounter, iParagraph);
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                ClosePdf(pdfDocument);
            }

            return true;
        }

        // 再帰的にしおり項目を取得する
        private void GetDocPDF_Recursive(ref PDDocument pdfDocument, ref PDOutlineItem item, ref int iCount, int iParagraph)
        {
            System.Windows.Forms.TreeView treeView = null;
            GetPDF_Recursive(ref pdfDocument, ref item, ref iCount, iParagraph, ref treeView);
        }

        // 再帰的にしおり項目を取得する
        private void GetPDF_Recursive(ref PDDocument pdfDocument, ref PDOutlineItem item, ref int iCount, int iParagraph, ref TreeView treeView)
        {
            while (item != null)
            {
                // A new stripper per item, with start and end both set to this bookmark, bounds
                // getText by this bookmark alone.
                DerivPDFTextStripper stripper = new DerivPDFTextStripper();
                stripper.setStartBookmark(item);
                stripper.setEndBookmark(item);

                // Treeへの格納
                if (treeView != null)
                {
                    TreeNode tn = null;
                    string tnStr = item.getTitle();
                    // A title that Func.IsControlCode reports is replaced by a 1-based
                    // placeholder: the item with iCount 2 shows as <しおり3>.
                    if (JukeDoX2.Functions.Func.IsControlCode(tnStr))
                    {
                        tnStr = "<しおり" + (iCount + 1) + ">";
                    }
                    tn = new TreeNode(tnStr);
                    tn.Tag = iCount;			// Tag情報を連番にする
                    treeView.Nodes.Add(tn);
                }

                // When the visit index reaches iParagraph this item is handled, and this level's
                // loop returns without advancing iCount.
                if (iParagraph >= 0 && iCount >= iParagraph)
                {
                    stripper.setPageSeparator(Environment.NewLine + Environment.NewLine);
                    JukeDoXData jdxData = dataInfo.dataArray[iParagraph];

                    // しおり範囲の本文を取得する
                    if (pdfDocument != null)
                    {
                        try
                        {
                            // A failed extraction is swallowed; sBody keeps what it held, null for
                            // a fresh entry.
                            jdxData.sBody = stripper.getText(pdfDocument);
                        }
                        catch (Exception e)
                        {
                            // NOP
                        }
                    }
                    else
                    {
                        jdxData.sParagraph = item.getTitle();
                        jdxData.iLevel = iCount;
                    }
                    return;
                }
                iCount++;


                // 子しおりへ
                PDOutlineItem child = item.getFirstChild();
                // child is a local, so the recursive call moves only it along the child's
                // siblings; this level's item is untouched.
                GetPDF_Recursive(ref pdfDocument, ref child, ref iCount, iParagraph, ref treeView);
                // child stays on the bookmark when it was handled below, and the walk ends there.
                if (child != null)
                {
                    return;
                }

                // 兄弟しおりへ
                item = item.getNextSibling();
            }
        }
    }
}
