/*
 * Reads a DAISY book whose entry point is an XHTML navigation file. Each heading directly under
 * its body that holds a link becomes one entry, and the link's href names a smil file and an
 * anchor. EditDocPart follows that link: the smil text element whose id matches names a content
 * file and a heading id, and the text or markup from that heading up to the next heading becomes
 * the entry's body or XML. GetImageDAISY then loads the img elements of the same content file.
 * ReadAll must run first, because counting, tree, text, update and ruby calls all index the
 * dataInfo.dataArray entries it creates. CreateDocumentDAISY works the other way, writing entries
 * out as section html and smil files plus an ncc.html in the temporary folder.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Linq;
using System.IO;
using System.Drawing.Imaging;

using JukeDoX2.Settings;
using JukeDoX2.Functions;
using JukeDoX2.Properties;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// Smil, content and image paths taken from the book pass through GetPathInRoot before they are
    /// loaded. The navigation file itself is loaded straight from sFilePath.
    /// </summary>
    public class DAISYReader : XmlReaderBase
    {
        //--------------------------------------------------
        //
        // protected member variable
        // 

        protected string sDAISYRootFullPath = "";
        /// <summary>
        /// Path of the content file EditDocPart loaded last. It is null until then, so
        /// GetImageDAISY and UpdateFile fail in their catch and return false if called before any
        /// entry has been read.
        /// </summary>
        protected string sNowFileFullPath = null;

        /// <summary>
        /// Bound to the prefix n in every namespace manager here, so queries such as //n:body match
        /// only XHTML elements. The smil query uses no prefix and so matches only elements in no
        /// namespace.
        /// </summary>
        protected string sNameSpace = "http://www.w3.org/1999/xhtml";

        //--------------------------------------------------
        //
        // private member variable
        // 

        private int iParagraphCount;
        private int iNodeCount;

        //--------------------------------------------------
        //
        // public method
        // 

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_sFilePath"></param>
        /// <param name="_fileType"></param>
        public DAISYReader(string _sFilePath, FileType _fileType)
        {
            // Only stores the path and type. fileType later picks property names out of
            // ReaderFactory.infoArray, and nothing is read from disk until ReadAll or another read
            // call.
            sFilePath = _sFilePath;
            fileType = _fileType;
        }

        /// <summary>
        /// すべてのデータを読み込む（このデータを元に朗読等を行う）
        /// </summary>
        /// <param name="iMode"></param>
        public override bool ReadAll(int iMode)
        {
            // Every step runs inside this try. An exception anywhere, such as a navigation file
            // that fails to parse, makes ReadAll return false with dataArray left partly filled.
            try
            {
                if (!OpenPackage())
                {
                    return false;
                }

                dataInfo.dataArray.Clear();

                // Each property is the content of a meta element in the navigation file's head,
                // looked up by the name configured for this file type. Each call reloads and
                // reparses that file.
                dataInfo.fileProperty.sTitle = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sTitle);
                
                // Mode 1 stops after the title with dataArray still cleared, so GetParagraphCount
                // then reports zero entries.
                if (iMode == 1)
                {
                    ClosePackage();
                    return true;
                }

                dataInfo.fileProperty.sSubject = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sSubject);
                dataInfo.fileProperty.sCreator = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sCreator);
                dataInfo.fileProperty.sKeywords = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sKeywords);
                dataInfo.fileProperty.sCategory = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sCategory);
                dataInfo.fileProperty.sContentStatus = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sContentStatus);
                dataInfo.fileProperty.sDescription = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sDescription);
                dataInfo.fileProperty.sLastModifiedBy = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sLastModifiedBy);
                dataInfo.fileProperty.sRevision = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sRevision);
                dataInfo.fileProperty.sModified = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sModified);
                dataInfo.fileProperty.sLocale = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sLocale);

                // 段落数の取得
                int iTotal = GetParagraphCountDAISY();

                // 段落データ群作成
                dataInfo.dataArray = new List<JukeDoXData>(iTotal);
                // Entries are created empty first because the fill steps below write into existing
                // indexes rather than adding.
                for (int i = 0; i < iTotal; i++)
                {
                    dataInfo.dataArray.Add(new JukeDoXData());
                }

                // 本文・Xmlデータの構築、画像の取得
                for (int i = 0; i < iTotal; i++)
                {
                    // Return values are not checked, so an entry whose steps fail keeps empty
                    // fields and ReadAll still returns true. GetParagraphDAISY fills all entries
                    // from the navigation file, not just entry i.
                    GetParagraphDAISY(i);
                    // Text (mode 0) is built before XML (mode 1). Both calls end by pointing
                    // sNowFileFullPath at this entry's content file.
                    GetDocPartDAISY(i, 0);
                    GetDocPartDAISY(i, 1);
                    // Must follow GetDocPartDAISY for the same i, since it reads the img elements
                    // of the file named by sNowFileFullPath.
                    GetImageDAISY(i);
                }

                ClosePackage();
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        public override bool OpenPackage()
        {
            try
            {
                // The navigation file's folder becomes the book root. Relative paths from href and
                // src attributes are joined to it and checked by GetPathInRoot.
                sDAISYRootFullPath = Path.GetDirectoryName(sFilePath);
            }
            catch (Exception ex)
            {
            }

            // Only existence is reported. An invalid path is swallowed above, and File.Exists then
            // returns false.
            return File.Exists(sFilePath);
        }

        /// <summary>
        /// Nothing is held open between calls, since each method loads its own XmlDocument.
        /// </summary>
        public override void ClosePackage()
        {
        }

        /// <summary>
        /// ドキュメントのプロパティ情報を取得する
        /// </summary>
        /// <param name="sFormat"></param>
        /// <returns></returns>
        public override string GetCoreFilePropaties(string sFormat)
        {
            if (!OpenPackage())
            {
                return "";
            }

            string sProperty = "";

            // htmlファイルの読み込み
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // With XmlResolver set to null, the load does not fetch a DTD or other external
                // resources the XHTML may reference.
                doc.Load(sFilePath);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                XmlNodeList nodeListHead = doc.SelectNodes("//n:head", nsmgr);
                if (nodeListHead.Count != 0)
                {
                    // Example: with sFormat "title", this selects a meta element named title under
                    // the first head and returns its content. A missing meta gives "", and a meta
                    // without a content attribute throws into the catch, which also leaves "".
                    XmlNode nodeMeta = nodeListHead[0].SelectSingleNode("n:meta[@name='" + sFormat + "']", nsmgr);
                    if (nodeMeta != null)
                    {
                        sProperty = nodeMeta.Attributes["content"].Value;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            ClosePackage();

            return sProperty;
        }

        /// <summary>
        /// 本文全体を取得する
        /// </summary>
        /// <param name="iMode"></param>
        /// <returns></returns>
        public override string GetDocPart(int iMode)
        {
            // A missing navigation file gives null here, while a failure inside the try gives "".
            if (!OpenPackage())
            {
                return null;
            }

            string sValue = "";
            
            // htmlの読み込み
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sFilePath);

                // The text comes from the entries ReadAll cached, read through the per-paragraph
                // overload, not from reparsing.
                int iParagraphCount  = GetParagraphCount();

                StringBuilder sb = new StringBuilder();


                List<Bitmap> bitmapList = null;

                for (int iParagraph = 0; iParagraph < iParagraphCount; iParagraph++)
                {
                    string sText = GetDocPart(iParagraph, ref bitmapList, iMode);

                    // Each entry is followed by a line break and then an empty line. Entries "A"
                    // and "B" give A, newline, newline, B, newline, newline.
                    sb.AppendLine(sText);
                    sb.AppendLine();
                }

                sValue = sb.ToString();
            }
            catch (Exception ex)
            {
            }

            return sValue;
        }

        /// <summary>
        /// 段落要素を取得する
        /// </summary>
        /// <param name="iParagraph"></param>
        private bool GetParagraphDAISY(int iParagraph)
        {
            // htmlファイルの読み込み
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sFilePath);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                //body要素を取得
                XmlNodeList nodeListSection = doc.SelectNodes("//n:body", nsmgr);

                int iCount = 0;

                // Each body element starts filling again at entry 0, so with several bodies the
                // later one overwrites the entries of the earlier.
                foreach (XmlNode nodeSection in nodeListSection)
                {
                    //body要素の下にある見出し要素を取得
                    GetDocPartDAISY_Recursive(nsmgr, nodeSection, ref iCount);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画像要素を取得する
        /// </summary>
        /// <param name="iParagraph"></param>
        private bool GetImageDAISY(int iParagraph)
        {
            // htmlファイルの読み込み
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sNowFileFullPath);

                // data.sUrl here is the smil path that EditDocPart has already split from its
                // anchor.
                JukeDoXData data = dataInfo.dataArray[iParagraph];

                // Image src values are resolved against the smil file's folder under the book
                // root. Example: root C:\book, smil sub\s1.smil and src img\p.jpg give base
                // C:\book\sub\ and image C:\book\sub\img\p.jpg. A smil in the root gives base
                // C:\book\.
                string sUrl = Path.GetDirectoryName(data.sUrl);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                XmlNodeList nodeList = doc.SelectNodes("//n:img", nsmgr);

                foreach (XmlNode node in nodeList)
                {
                    string str = sUrl;
                    if (str != "")
                    {
                        str += "\\";
                    }

                    Uri _uBase = new Uri(sDAISYRootFullPath + "\\" + str);
                    Uri uImage = new Uri(_uBase, node.Attributes["src"].Value);

                    // スキーマから画像情報を取得する
                    Bitmap bitmap = new Bitmap(GetPathInRoot(uImage.LocalPath));
                    if (data.bitmapList == null)
                    {
                        data.bitmapList = new List<Bitmap>();
                    }
                    // 画像のスキーマをタグに保存する
                    bitmap.Tag = uImage.LocalPath;
                    data.bitmapList.Add(bitmap);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 対象段落の文章を取得する
        /// </summary>
        /// <param name="iParagraph"></param>
        /// <returns></returns>
        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode)
        {
            // bitmapList comes back null when the entry has no images. An index outside dataArray
            // throws to the caller, since nothing here catches it.
            bitmapList = dataInfo.dataArray[iParagraph].bitmapList;

            // Mode 0 gives the plain text with ruby readings stripped; any other mode gives the
            // cached inner XML.
            if (iMode == 0)
            {
                return dataInfo.dataArray[iParagraph].sBody;
            }
            else
            {
                return dataInfo.dataArray[iParagraph].sXml;
            }
        }

        /// <summary>
        /// 対象段落の文章を取得する
        /// </summary>
        /// <param name="iParagraph"></param>
        /// <returns></returns>
        private string GetDocPartDAISY(int iParagraph, int iMode)
        {
            // Modes 0 and 1 only read, storing into sBody or sXml. The empty body string is only
            // used in mode 2.
            return EditDocPart(iParagraph, iMode, "");
        }

        /// <summary>
        /// 対象段落の文章を編集する
        /// </summary>
        /// <param name="iParagraph"></param>
        /// <returns></returns>
        private string EditDocPart(int iParagraph, int iMode, string sBody)
        {
            // Called first so that sDAISYRootFullPath matches the current navigation file before
            // any path is built from it.
            if (!OpenPackage())
            {
                return null;
            }

            string sValue = "";

            // htmlファイルの読み込み
            try
            {
                JukeDoXData data = dataInfo.dataArray[iParagraph];
                string strUrl = data.sUrl;

                // Splits the stored href into its path and anchor and writes both back into the
                // entry itself. So later steps for this entry see the split smil path in
                // data.sUrl.
                Functions.Func.GetAnchor(strUrl, ref data.sUrl, ref data.sAnchor);

                XmlDocument smilDoc = new XmlDocument();
                smilDoc.XmlResolver = null;
                smilDoc.Load(GetPathInRoot(sDAISYRootFullPath + "\\" + data.sUrl));

                // The smil file is read without the XHTML namespace, so this matches only
                // unprefixed body/seq/par/text elements in no namespace.
                XmlNodeList nodeListAnchor = smilDoc.SelectNodes("//body/seq/par/text");

                string sUrl = "";
                string sAnchor = "";

                foreach (XmlNode node in nodeListAnchor)
                {
                    // A text element without an id throws here, and EditDocPart returns null.
                    if (node.Attributes["id"].Value == data.sAnchor)
                    {
                        // The first match's src names the content file and the heading id to read.
                        // With no match, sUrl stays empty, so the content path below names the
                        // book folder itself, and sAnchor stays "" rather than null.
                        string sSrc = node.Attributes["src"].Value;
                        Func.GetAnchor(sSrc, ref sUrl, ref sAnchor);
                        break;
                    }
                }

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Both branches turn whitespace preservation off, so whitespace-only text between
                // elements is dropped in text and XML alike.
                if(iMode == 0)
                {
                    // 空白の保持
                    // --> 読み上げ速度が非常に遅くなるので変更
                    doc.PreserveWhitespace = false;
                }
                else
                {
                    doc.PreserveWhitespace = false;
                }

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                // メンバ変数に現在開いているファイルのパスを保存する
                sNowFileFullPath = GetPathInRoot(sDAISYRootFullPath + "\\" + sUrl);

                doc.Load(sNowFileFullPath);

                string sDirectory = Path.GetDirectoryName(strUrl);
                
                //body要素を取得
                XmlNodeList nodeListSection = doc.SelectNodes("//n:body", nsmgr);
                foreach (XmlNode nodeSection in nodeListSection)
                {
                    // Ruby readings are removed only from this loaded copy before InnerText is
                    // read. The file itself is untouched, because only mode 2 saves.
                    if (iMode == 0)
                    {
                        // ルビ部分の削除
                        DeleteRuby(ref doc);
                    }

                    // 文章を取得する
                    if (sAnchor == null)
                    {
                        if (iMode == 0)
                        {
                            sValue = nodeSection.InnerText;
                        }
                        else
                        {
                            sValue = nodeSection.InnerXml;
                        }
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();

                        bool bAppend = false;

                        // Taken whole first: mode 2 changes the document, which would end a
                        // list still being read.
                        List<XmlNode> nodeList = nodeSection.SelectNodes(".//*", nsmgr).Cast<XmlNode>().ToList();

                        XmlNode node_ = null;

                        // Mode 1 example: for a body holding h2 id=a, a p, a p containing a span,
                        // and another h2, the first h2 starts the section and gives its inner XML.
                        // Each p then gives its inner XML, the span is skipped as part of its p,
                        // and the second h2 ends the section. Mode 0 returns only the span's text.
                        foreach (XmlNode node in nodeList)
                        {
                            GetDocPart_Recursive(nsmgr, node, ref sb, ref bAppend, sAnchor, iMode, ref node_, sBody);
                        }

                        sValue = sb.ToString();
                    }
                }

                // Only modes 0 and 1 store a result in the entry. Mode 2 writes the changed
                // document over the content file and leaves the entry's cached text as it was.
                if (iMode == 0)
                {
                    // 文章の保存
                    data.sBody = sValue;
                }
                else if (iMode == 1)
                {
                    // Xmlの保存
                    data.sXml = sValue;
                }
                else if (iMode == 2)
                {
                    // テキストの更新
                    doc.Save(sNowFileFullPath);
                }
            }
            catch (Exception ex)
            {
                // Any failure gives null, including a missing smil or content file or a path
                // outside the book. UpdateFile reads that null as failure.
                return null;
            }

            return sValue;
        }

        /// <summary>
        /// 段落要素を再帰的に探索する
        /// </summary>
        /// <param name="nsmgr"></param>
        /// <param name="node"></param>
        /// <param name="sb"></param>
        ///
        private void GetDocPart_Recursive(XmlNamespaceManager nsmgr, XmlNode node, ref StringBuilder sb, ref bool bAppend, string sAnchor, int iMode, ref XmlNode nodeOld, string sUpdateXml)
        {
            // Called once per descendant element in document order rather than recursively;
            // bAppend and nodeOld carry the state between calls. A positive value from
            // Func.GetParagraphNo marks the node as a heading.
            int iIndex = Func.GetParagraphNo(node.Name);
            if (iIndex > 0)
            {
                // A heading met while collecting ends the section. The flag drops, and this
                // heading is not itself checked against the anchor.
                if (bAppend)
                {
                    bAppend = false;
                    return;
                }

                XmlNode node_ = node.SelectSingleNode("@id", nsmgr);
                if (node_ != null)
                {
                    // The id comparison is exact and case-sensitive, and a heading without an id
                    // never starts a section.
                    if (node_.Value == sAnchor)
                    {
                        bAppend = true;

                        if (iMode == 2)
                        {
                            // 見出しの中身を更新後のXmlに置き換える
                            node.InnerXml = sUpdateXml;
                            // Returning here keeps the new content. In modes 0 and 1 the matched
                            // heading falls through and is handled like the nodes after it.
                            return;
                        }
                    }
                }
            }

            if (iMode == 0)
            {
                // Text mode collects only span elements, so section text outside any span is left
                // out.
                if (bAppend == true && Func.Compare(node.Name, "span"))
                {
                    sb.Append(node.InnerText);
                }
            }
            else
            {
                // Mode 2 empties the rest of the matched section only.
                if (iMode == 2)
                {
                    if (bAppend)
                    {
                        node.InnerXml = "";
                    }
                    return;
                }

                if (bAppend == true)
                {
                    if (nodeOld == null)
                    {
                        // The first collected node is the matched heading itself, so its inner XML
                        // leads the result.
                        sb.Append(node.InnerXml);
                        nodeOld = node;
                    }
                    else
                    {
                        // Skips a node that lies inside the last appended node or inside any
                        // element sharing its parent, since that element's inner XML already
                        // contains it. A sibling of the last appended node passes and becomes the
                        // new reference.
                        for (XmlNode node_ = node.ParentNode; node_ != null; node_ = node_.ParentNode)
                        {
                            if (nodeOld.ParentNode == node_.ParentNode)
                            {
                                return;
                            }
                        }

                        sb.Append(node.InnerXml);
                        nodeOld = node;
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at the direct children of the given element. Each heading with a child a
        /// element carrying href fills the next entry, counting from 0. More linked headings than
        /// entries throws an out-of-range error, and the method returns false.
        /// </summary>
        private bool GetDocPartDAISY_Recursive(XmlNamespaceManager nsmgr, XmlNode node, ref int iCount)
        {
            try
            {
                int iCnt = 0; 
                
                XmlNodeList nodeList = node.ChildNodes;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    int iIndex = Func.GetParagraphNo(nodeList[i].Name);
                    if (iIndex > 0)
                    {
                        XmlNode node_ = nodeList[i].SelectSingleNode("n:a/@href", nsmgr);
                        if (node_ != null)
                        {
                            JukeDoXData data = dataInfo.dataArray[iCnt];
                            data.iLevel = iIndex;
                            // InnerText gives the heading's title with any inner markup flattened.
                            data.sParagraph = nodeList[i].InnerText;

                            Func.GetAnchor(node_.Value, ref data.sUrl, ref data.sAnchor);

                            iCnt++;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 見出し等（ツリー表示用の文章の）一覧を取得する
        /// </summary>
        public override ArrayList GetDocPartArray()
        {
            return new ArrayList();
        }

        /// <summary>
        /// この文書の段落数を取得する
        /// </summary>
        /// <returns></returns>
        public override int GetParagraphCount()
        {
            // 段落数の取得
            return dataInfo.dataArray.Count();
        }

        /// <summary>
        /// この文書の段落数を取得する
        /// </summary>
        /// <returns></returns>
        public int GetParagraphCountDAISY()
        {
            // Counts heading children of the first body only, whether or not they hold a link,
            // while the fill steps use linked headings only, so any entries past the linked ones
            // stay empty. Any load or lookup error gives 0, and ReadAll then creates no entries.
            int iNum = 0;

            // htmlファイルの読み込み
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sFilePath);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                XmlNodeList nodeListSection = doc.SelectNodes("//n:body", nsmgr);

                //直下要素を取得
                XmlNodeList nodeList = nodeListSection[0].ChildNodes;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    int iIndex = Func.GetParagraphNo(nodeList[i].Name);
                    if (iIndex > 0)
                    {
                        iNum++;
                    }
                }

            }
            catch (Exception ex)
            {
                return 0;
            }

            return iNum;
        }

        /// <summary>
        /// 段落一覧を取得する（ツリー表示用の文章の一覧を取得する）
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetParagraphList()
        {
            return new ArrayList();
        }

        /// <summary>
        /// ツリー情報を取得する
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        public override bool GetParagraphTree(TreeView treeView)
        {
            if (!OpenPackage())
            {
                return false;
            }

            iNodeCount = 0;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sFilePath);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                XmlNodeList bodyNodeList = doc.SelectNodes("//n:body", nsmgr);
                // Rewrites dataArray fields as the tree is built, so the entries must already
                // exist. Before ReadAll the lookup throws inside the helper, which returns false
                // and leaves the tree empty, yet this method still returns true.
                foreach (XmlNode node in bodyNodeList)
                {
                    GetParagraphTreeDAISY_RecursivePreview(nsmgr, node, ref treeView);
                }
            }
            catch
            {
                return false;
            }

            // Counts every node including nested ones, so this can differ from the number of
            // top-level nodes.
            iParagraphCount = treeView.GetNodeCount(true);
            ClosePackage();
            return true;
        }

        /// <summary>
        /// Walks back through the top-level nodes from index iCount-1 until one has a heading level
        /// below iLevel and nests treeNode under it. Reaching 0 adds treeNode at the top level.
        /// </summary>
        private void GetParagraphTreeDAISY_RecursivePreview2(ref TreeView treeView, ref TreeNode treeNode, ref int iCount, int iLevel)
        {
            if (iCount > 0)
            {
                // Example with levels 1, 2, 2, 1, 3: both level-2 nodes go under the first level-1
                // node, the second level-1 node goes to the top, and the level-3 node goes under
                // it. Only top-level nodes are compared, so a level 3 right after a level 2
                // becomes that level 2's sibling.
                if (dataInfo.dataArray[(int)treeView.Nodes[iCount - 1].Tag].iLevel < iLevel)
                {
                    treeView.Nodes[iCount - 1].Nodes.Add(treeNode);
                }
                else
                {
                    iCount -= 1;
                    GetParagraphTreeDAISY_RecursivePreview2(ref treeView, ref treeNode, ref iCount, iLevel);
                }
            }
            else
            {
                treeView.Nodes.Add(treeNode);
            }
        }

        /// <summary>
        /// Shared by GetParagraphTree and GetRubyList; with a null treeView it only refreshes the
        /// entries. Like GetDocPartDAISY_Recursive, it reads direct children only and numbers
        /// linked headings from 0.
        /// </summary>
        private bool GetParagraphTreeDAISY_RecursivePreview(XmlNamespaceManager nsmgr, XmlNode node, ref TreeView treeView)
        {
            try
            {
                int iCnt = 0;

                XmlNodeList nodeList = node.ChildNodes;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    int iIndex = Func.GetParagraphNo(nodeList[i].Name);
                    if (iIndex > 0)
                    {
                        XmlNode node_ = nodeList[i].SelectSingleNode("n:a/@href", nsmgr);
                        if (node_ != null)
                        {
                            JukeDoXData data = dataInfo.dataArray[iCnt];
                            data.iLevel = iIndex;
                            data.sParagraph = nodeList[i].InnerText;

                            Func.GetAnchor(node_.Value, ref data.sUrl, ref data.sAnchor);
                                                        
                            if (treeView != null)
                            {
                                TreeNode treeNode = null;

                                treeNode = new TreeNode(data.sParagraph);
                                // Tag holds the entry index, which the placement step uses to look
                                // up each top-level node's level in dataArray.
                                treeNode.Tag = iCnt;

                                // Passing the current top-level count starts the backward walk at
                                // the newest top-level node.
                                int iTreeCount = treeView.Nodes.Count;
                                GetParagraphTreeDAISY_RecursivePreview2(ref treeView, ref treeNode, ref iTreeCount, iIndex);
                            }

                            iCnt++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定された段落タイトルを取得する
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public override string GetParagraphTitle(int num)
        {
            return "";
        }

        /// <summary>
        /// 指定された段落の文章を取得する
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode)
        {
            string sValue = "";

            // Same lookup as GetDocPart(int, ref, int): mode 0 returns the cached text, other
            // modes the cached XML, with no bounds check.
            bitmapList = dataInfo.dataArray[num].bitmapList;
            if (iMode == 0)
            {
                sValue = dataInfo.dataArray[num].sBody;
            }
            else
            {
                sValue = dataInfo.dataArray[num].sXml;
            }

            return sValue;
        }

        /// <summary>
        /// 指定の段落の文章を更新する
        /// </summary>
        /// <param name="list"></param>
        /// <param name="sText"></param>
        /// <param name="iParagraphNo"></param>
        /// <returns></returns>
        public override bool UpdateFile(ArrayList list, string sText, int iParagraphNo)
        {

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The load throws while no content file has been opened (sNowFileFullPath is
                // null), and the catch turns that into false.
                doc.Load(sNowFileFullPath);            

                // Mode 2 writes sText into the heading matching this paragraph's anchor and saves
                // the content file; null tells that it failed.
                if (EditDocPart(iParagraphNo, 2, sText) == null)
                {
                    return false;
                }

                // Runs only after the text was saved, and its own result does not change what
                // UpdateFile returns.
                SaveImageDAISY(iParagraphNo);
            }
            catch
            {
                return false;
            }

            return true;
        }

        private bool SaveImageDAISY(int iParagraph)
        {
            try
            {
                JukeDoXData data = dataInfo.dataArray[iParagraph];

                // A null bitmapList throws when the loop starts, and the method returns false.
                foreach (Bitmap btmp in data.bitmapList)
                {
                    if (btmp.Tag == null)
                    {
                        // Tries 00000.jpg, 00001.jpg and so on in the book root until a name is
                        // free; i = 42 gives 00042.jpg. The bitmap's Tag stays null afterwards.
                        for (int i = 0; i < int.MaxValue; i++)
                        {
                            string sPath = string.Format("{0}\\{1:D5}.jpg", sDAISYRootFullPath, i);
                            if (!File.Exists(sPath))
                            {
                                btmp.Save(sPath);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A tagged image is written back to its source path only when that file
                        // does not exist, so this method never overwrites an existing file.
                        if (!File.Exists(btmp.Tag as string))
                        {
                            btmp.Save(btmp.Tag as string);
                            break;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定の段落を必要な段落に指定する
        /// </summary>
        /// <param name="paraPosition"></param>
        /// <param name="paraLevel"></param>
        /// <returns></returns>
        public override bool SetParagraph(int paraPosition, int paraLevel)
        {
            return true;
        }

        /// <summary>
        /// 指定の段落情報を削除する
        /// </summary>
        /// <param name="paraPosition"></param>
        /// <returns></returns>
        public override bool DeleteParagraph(int paraPosition)
        {
            return true;
        }

        /// <summary>
        /// ルビ情報を取得する
        /// </summary>
        /// <returns></returns>
        public override List<RubyInfo> GetRubyList()
        {
            List<RubyInfo> lisRubyInfo = new List<RubyInfo>();
            
            // 段落要素を取得
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Unlike most methods here, this load has no catch, so a missing or malformed
            // navigation file throws to the caller.
            doc.Load(sFilePath);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("n", sNameSpace);

            //body要素を取得
            XmlNodeList nodeListSection = doc.SelectNodes("//n:body", nsmgr);

            // 再帰で取得
            TreeView tree = null;
            foreach(XmlNode node in nodeListSection)
            {
                // With a null tree this only refills each entry's level, title, smil path and
                // anchor from the navigation file.
                GetParagraphTreeDAISY_RecursivePreview(nsmgr, node, ref tree);
            }

            // 各段落のファイルからルビを取得する
            for (int iParagraph = 0; iParagraph < dataInfo.dataArray.Count; iParagraph++)
            {
                JukeDoXData data = dataInfo.dataArray[iParagraph];

                string strUrl = data.sUrl;

                XmlDocument tempdoc = new XmlDocument();
                tempdoc.XmlResolver = null;

                Functions.Func.GetAnchor(strUrl, ref data.sUrl, ref data.sAnchor);

                // Whitespace nodes kept here are passed over below, because their names match
                // neither rb nor rt.
                tempdoc.PreserveWhitespace = true;
                // The ruby is in the content file that the smil entry names; EditDocPart sets
                // sNowFileFullPath to it. Load errors are not caught here and reach the caller.
                GetDocPartDAISY(iParagraph, 1);
                tempdoc.Load(sNowFileFullPath);

                XmlNamespaceManager tempnsmgr = new XmlNamespaceManager(tempdoc.NameTable);
                tempnsmgr.AddNamespace("n", sNameSpace);

                // Every ruby in the whole content file is listed, not just the entry's section. So
                // a content file shared by several entries yields its pairs once per entry.
                XmlNodeList nodeListRuby = tempdoc.SelectNodes("//n:ruby", tempnsmgr);
                foreach (XmlNode nodeRuby in nodeListRuby)
                {
                    // A failure on one ruby element only skips that element.
                    try
                    {
                        RubyInfo ri = new RubyInfo();

                        XmlNodeList nodeListr = nodeRuby.ChildNodes;
                        foreach (XmlNode nodeR in nodeListr)
                        {
                            // Names are compared exactly. If a ruby holds several rb or rt
                            // children the last one wins, and a missing one leaves that field at
                            // RubyInfo's default.
                            if (nodeR.Name == "rb")
                            {
                                ri.strWord = nodeR.InnerText;
                            }
                            else if (nodeR.Name == "rt")
                            {
                                ri.strReading = nodeR.InnerText;
                            }
                        }

                        lisRubyInfo.Add(ri);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return lisRubyInfo;
        }

        private string GetPathInRoot(string sPath)
        {
            // Both paths are made absolute and compared case-insensitively; the trailing separator
            // stops a sibling folder with a longer name from passing. Example: root C:\book
            // accepts C:\book\s1.html but rejects C:\book2\s1.html and C:\book\..\x.html.
            string sBase = Path.GetFullPath(sDAISYRootFullPath + "\\");
            string sFull = Path.GetFullPath(sPath);
            if (!sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException(sPath);
            }
            // The path is returned as given, not in its resolved form.
            return sPath;
        }

        private bool DeleteRuby(ref XmlDocument doc)
        {
            try
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                // バグとなるので、文字の削除
                XmlNodeList nodeList_3 = doc.SelectNodes("//n:rp", nsmgr);
                // rp and rt elements are removed from the last index back to the first, and the
                // base text of each ruby stays. Example: a ruby holding X, an rp, an rt with the
                // reading and another rp leaves only X in InnerText.
                for (int i = nodeList_3.Count - 1; i >= 0; i--)
                {
                    nodeList_3[i].ParentNode.RemoveChild(nodeList_3[i]);
                }

                XmlNodeList nodeList_4 = doc.SelectNodes("//n:rt", nsmgr);
                for (int i = nodeList_4.Count - 1; i >= 0; i--)
                {
                    nodeList_4[i].ParentNode.RemoveChild(nodeList_4[i]);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Static writer: turns the entries into one SectionNNNN.html and matching .smil per entry,
        /// plus an ncc.html, all built from resource templates in the temporary folder. The smil
        /// files are written as the template stands; only the html files and ncc.html are edited.
        /// </summary>
        public static bool CreateDocumentDAISY(ref JukeDoXDataInfo dataInfo, string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", "http://www.w3.org/1999/xhtml");

                Func.DeleteFolderInFile(Defines.Application.TemporaryPath);

                int iCount = 1;

                List<string> stringList = new List<string>();

                foreach (JukeDoXData data in dataInfo.dataArray)
                {
                    // Sections are numbered from 1 with four digits, so the third entry gives
                    // Section0003.html and Section0003.smil.
                    string sPath = "Section" + string.Format("{0:D4}", iCount) + ".html";
                    string strAppPath = Defines.Application.TemporaryPath + "\\" + sPath;
                    JukeDoXReader.CreateFile(strAppPath, Resources.DAISY_html);

                    string sPath_smil = "Section" + string.Format("{0:D4}", iCount) + ".smil";
                    string strAppPath_smil = Defines.Application.TemporaryPath + "\\" + sPath_smil;
                    JukeDoXReader.CreateFile(strAppPath_smil, Resources.DAISY_smil);

                    // The same XmlDocument is reloaded from each fresh template, so nothing from
                    // the previous section carries over.
                    doc.Load(strAppPath);
                    XmlNodeList nodeList = doc.SelectNodes("//n:body", nsmgr);
                    // Setting InnerText replaces everything in the template body with a single
                    // text node, so sBody is stored as escaped plain text even if it holds markup.
                    nodeList[0].InnerText = data.sBody;

                    // Counts images within one section for generated names. A null bitmapList
                    // makes the loop throw, and the whole method returns false.
                    int iImgCnt = 1;

                    // 画像を保存する
                    foreach (Bitmap bitmap in data.bitmapList)
                    {
                        XmlElement xe = doc.CreateElement("img");
                        string sImgPath = "";
                        // A non-empty Tag (the image's path in its book) gives the file name.
                        // Otherwise names count up per section: "img0001.png", "img0002.png".
                        if (bitmap.Tag != null && (bitmap.Tag as string).Length > 0)
                        {
                            sImgPath = Path.GetFileName(bitmap.Tag as string);
                        }
                        else
                        {
                            sImgPath = "img" + string.Format("{0:D4}", iImgCnt) + ".png";
                        }
                        xe.SetAttribute("src", sImgPath);
                        nodeList[0].AppendChild(xe);

                        // A copy of the bitmap is saved, always as PNG whatever extension the
                        // Tag's file name carries.
                        Bitmap btmp = new Bitmap(bitmap);
                        btmp.Save(Defines.Application.TemporaryPath + "\\" + sImgPath, ImageFormat.Png);
                        iImgCnt++;
                    }

                    // Saveする
                    doc.Save(strAppPath);

                    // 処理終了
                    iCount++;

                    stringList.Add(sPath_smil);
                }

                // ncc.html is created after all sections, and the element named by the DAISY title
                // property setting receives the document title.
                JukeDoXReader.CreateFile(Defines.Application.TemporaryPath + "\\" + "ncc.html", Resources.ncc_html);
                doc.Load(Defines.Application.TemporaryPath + "\\" + "ncc.html");
                XmlNodeList nodeListHead = doc.SelectNodes("//n:" + ReaderFactory.infoArray[(int)FileType.DAISY].propeties.sTitle, nsmgr);
                nodeListHead[0].InnerText = dataInfo.fileProperty.sTitle;
                doc.Save(Defines.Application.TemporaryPath + "\\" + "ncc.html");
            }
            catch (Exception ex)
            {
                // Any error ends the run with false, and the files already written stay in the
                // temporary folder.
                return false;
            }

            return true;
        }
    }
}
