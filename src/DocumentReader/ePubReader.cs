/*
 * Reads and writes EPUB books by unpacking the archive into a working folder and parsing its parts
 * with XmlDocument. OpenPackage extracts once per instance and finds the OPF package file and the
 * NCX table of contents. ReadAll then sizes dataInfo.dataArray from the NCX, fills each entry's
 * label, URL and level, loads each section as plain text and as markup, and gathers its images.
 * UpdateFile writes new markup into one section through EditDocPart and puts that file back into
 * the archive. CreateDocumentEPUB builds a new book from template resources in a temporary folder
 * and zips it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using JukeDoX2.Functions;
using System.Xml.XPath;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// Reader for EPUB archives that works on an extracted copy. The path fields below are filled
    /// lazily, by OpenPackage and by EditDocPart, and are shared by the reading and updating
    /// methods.
    /// </summary>
    public class ePubReader : XmlReaderBase
    {
        /// <summary>
        /// Extraction folder: ExtractPath plus the archive's file name without extension, so
        /// book.epub unpacks into &lt;ExtractPath&gt;\book. Section and image paths read from the
        /// book are checked to stay inside it.
        /// </summary>
        protected string sFolderPath;
        /// <summary>
        /// Full path on disk of the OPF package file. It is null until OpenPackage parses
        /// container.xml, and it becomes an empty string when the container lists no rootfile.
        /// </summary>
        protected string sContentOpfPath;
        /// <summary>
        /// Full path of the NCX file that the manifest lists under id "ncx", or an empty string
        /// when no such item exists. OpenPackage parses again only while this field or
        /// sContentOpfPath is null.
        /// </summary>
        protected string sTocNcxPath;
        /// <summary>
        /// Folder on disk that holds the NCX. Section URLs from the NCX and newly named image files
        /// are resolved against it.
        /// </summary>
        protected string sEPUBRootFullPath;
        /// <summary>
        /// Folder of the OPF inside the archive, kept with the archive's own separators: for
        /// example "OEBPS", or an empty string when the OPF sits at the root. UpdateFile uses it as
        /// the archive directory prefix.
        /// </summary>
        protected string sEPUBRootPath;
        /// <summary>
        /// Full path of the section file most recently loaded by EditDocPart. GetImageEPUB and
        /// UpdateFile act on this file, so they must run after EditDocPart for the same paragraph.
        /// </summary>
        protected string sNowFileFullPath;
        /// <summary>
        /// Section URL relative to sEPUBRootFullPath, as left in data.sUrl by Func.GetAnchor.
        /// </summary>
        protected string sNowFilePath;
        /// <summary>
        /// Directory part of sNowFilePath, set at the end of a successful EditDocPart. UpdateFile
        /// appends it to sEPUBRootPath to name the archive folder.
        /// </summary>
        protected string sNowFileFolder;

        /// <summary>
        /// Archive path given to the constructor. When sFilePath later differs from it, UpdateFile
        /// adds the whole extraction folder to the archive.
        /// </summary>
        protected string sFilePathOld;
        /// <summary>
        /// Namespace bound to the n prefix in every NCX query.
        /// </summary>
        protected string sNameSpace = "http://www.daisy.org/z3986/2005/ncx/";
        /// <summary>
        /// XPath that selects only the top-level navPoints; the recursive walkers descend from
        /// these.
        /// </summary>
        protected string sEPUBRootNode = "/n:ncx/n:navMap/n:navPoint";
        /// <summary>
        /// Appended to sFolderPath to load the container document that names the OPF.
        /// </summary>
        protected string sContainerPath = "\\META-INF\\container.xml";

        /// <summary>
        /// Total tree node count, recorded at the end of GetParagraphTree.
        /// </summary>
        private int iParagraphCount;
        /// <summary>
        /// Running index used as each TreeNode's Tag. GetParagraphTree resets it to 0, and it
        /// advances in the same depth-first, labelled-navPoint order that GetDocPartEPUB_Recursive
        /// uses for dataArray, so a node's Tag is the index of its entry.
        /// </summary>
        private int iNodeCount;
        /// <summary>
        /// Set once the archive has been extracted. Later OpenPackage calls on the same instance
        /// reuse the extracted files, so edits already made on disk are not overwritten.
        /// </summary>
        private bool bExtract;

        /// <summary>
        /// 末尾文字列︓epub
        /// </summary>
        public ePubReader(string sFilePath, FileType fileType)
        {
            // The path is kept twice so that UpdateFile can tell whether sFilePath has since been
            // changed.
            this.sFilePath = sFilePath;
            this.sFilePathOld = sFilePath;
            this.fileType = fileType;
        }

        /// <summary>
        /// すべてのファイルプロパティを取得する
        /// </summary>
        public override bool ReadAll(int iMode)
        {
            // Mode 1 reads only the title; any other mode reads every property and then every
            // section. An exception that escapes any step makes the read return false.
            try
            {
                if (!OpenPackage())
                    return false;

                // The list is cleared before any property is read, so a title-only read leaves no
                // stale sections from a previous call.
                dataInfo.dataArray.Clear();

                //プロパティ取得
                dataInfo.fileProperty.sTitle = GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sTitle);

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

                // 段落数取得
                int iParagraphCount = this.GetParagraphCountEPUB();

                // The list is filled with empty entries up front because the NCX walk writes into
                // existing entries by index rather than adding them. The count covers every
                // navPoint in the NCX, labelled or not, so it is never smaller than the number of
                // entries the walk fills. A count of -1 makes this constructor throw, and the read
                // returns false.
                dataInfo.dataArray = new List<JukeDoXData>(iParagraphCount);
                for (int i = 0; i < iParagraphCount; i++)
                {
                    dataInfo.dataArray.Add(new JukeDoXData());
                }

                // Order matters for each index: GetParagraphEPUB fills sUrl, the first EditDocPart
                // pass sets sNowFileFullPath, and GetImageEPUB loads that file. GetParagraphEPUB
                // walks the whole NCX on every iteration, so it refreshes every entry and not only
                // entry num.
                for (int num = 0; num < iParagraphCount; num++)
                {
                    // 段落取得
                    this.GetParagraphEPUB(num);
                    // xmlで取得
                    GetDocPartEPUB(num, 0);
                    // bodyで取得
                    GetDocPartEPUB(num, 1);
                    // 存在する画像取得
                    this.GetImageEPUB(num);
                }

                ClosePackage();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// パッケージを開く
        /// </summary>
        public override bool OpenPackage()
        {
            // Recomputed from sFilePath on every call, before the extraction check.
            sFolderPath = Settings.Defines.Application.ExtractPath + "\\" + Path.GetFileNameWithoutExtension(sFilePath);

            // ファイル解凍
            if (bExtract == false)
            {
                // Entry names are decoded as shift_jis, and files already in the folder are
                // overwritten without prompting.
                using (ZipFile zip = ZipFile.Read(sFilePath, new ReadOptions { Encoding = Encoding.GetEncoding("shift_jis") }))
                {
                    zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    zip.ExtractAll(sFolderPath);
                    zip.Dispose();
                    bExtract = true;
                }
            }

            // The container and the OPF are parsed only while a path is still unknown. Once both
            // fields are non-null, the call just returns true.
            if (sContentOpfPath == null || sTocNcxPath == null)
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities that the document references are
                // not fetched.
                doc.XmlResolver = null;

                // container取得
                doc.Load(sFolderPath + sContainerPath);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", "urn:oasis:names:tc:opendocument:xmlns:container");
                XmlNodeList nodes = doc.SelectNodes("//n:rootfiles/n:rootfile", nsmgr);

                if (nodes.Count > 0)
                {
                    // Only the first rootfile is used. Example: full-path "OEBPS/content.opf"
                    // gives <folder>\OEBPS/content.opf, with mixed separators; the later searches
                    // look for both '\\' and '/' to handle this.
                    this.sContentOpfPath = sFolderPath + "\\" + nodes[0].Attributes["full-path"].Value;
                    this.sEPUBRootPath = nodes[0].Attributes["full-path"].Value;

                    doc.Load(this.sContentOpfPath);
                    // The n prefix now points at the OPF namespace, so the manifest query matches
                    // OPF elements.
                    nsmgr.AddNamespace("n", "http://www.idpf.org/2007/opf");
                    XmlNodeList nodes2 = doc.SelectNodes("//n:manifest/n:item", nsmgr);

                    this.sTocNcxPath = "";
                    foreach (XmlNode node in nodes2)
                    {
                        // EPUB2
                        if (node.Attributes["id"].Value == "ncx")
                        {
                            int pos = this.sContentOpfPath.LastIndexOf(".opf");
                            if (pos != -1)
                            {
                                // Continuing the example: the last separator is the '/' after
                                // OEBPS, so sTemp is <folder>\OEBPS/. An href of toc.ncx then
                                // gives <folder>\OEBPS/toc.ncx, and its folder <folder>\OEBPS
                                // becomes sEPUBRootFullPath.
                                pos = this.sContentOpfPath.LastIndexOfAny(new char[] { '\\', '/' });
                                if (pos != -1)
                                {
                                    pos++;
                                    string sTemp = this.sContentOpfPath.Substring(0, pos);
                                    this.sTocNcxPath = sTemp + node.Attributes["href"].Value;
                                    // ContentOPFのあるパス
                                    pos = this.sTocNcxPath.LastIndexOfAny(new char[] { '\\', '/' });
                                    if (pos == -1)
                                        break;

                                    this.sEPUBRootFullPath = this.sTocNcxPath.Substring(0, pos);

                                    // ContentOPFのあるパス
                                    pos = this.sEPUBRootPath.LastIndexOfAny(new char[] { '\\', '/' });
                                    if (pos != -1)
                                    {
                                        this.sEPUBRootPath = this.sEPUBRootPath.Substring(0, pos);
                                    }
                                    else
                                    {
                                        this.sEPUBRootPath = "";
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    if (this.sTocNcxPath == "")
                        return false;
                }
                else
                {
                    // The OPF path becomes an empty string while sTocNcxPath stays null, so the
                    // next call runs this parse block again.
                    sContentOpfPath = "";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// パッケージを閉じる
        /// </summary>
        public override void ClosePackage()
        {
        }

        /// <summary>
        /// プロパティを取得する
        /// </summary>
        public override string GetCoreFilePropaties(string sFormat)
        {
            // Each property read loads the OPF afresh and passes it, with the given property
            // format, to the base overload. Any failure yields an empty string instead of an
            // exception.
            if (!this.OpenPackage())
                return "";

            string sValue = "";
            try
            {
                // ファイル名：content.opf
                XmlDocument doc;
                doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(this.sContentOpfPath);
                XmlElement root = doc.DocumentElement;
                sValue = GetCoreFilePropaties(ref doc, sFormat);
            }
            catch (System.Exception)
            {
            }

            // ClosePackage does nothing in this class, so the extracted files and cached paths
            // remain for the next call.
            this.ClosePackage();

            return sValue;
        }

        /// <summary>
        /// 文書を取得する
        /// </summary>
        public override string GetDocPart(int iMode)
        {
            // Joins the per-paragraph strings cached by ReadAll, taking sBody for mode 0 and sXml
            // otherwise. No section file is read, so an empty dataArray gives an empty string.
            if (!OpenPackage())
                return null;

            string strParagraph = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sContentOpfPath);

                int iParagraph = GetParagraphCount();
                StringBuilder builder = new StringBuilder();
                List<Bitmap> bitmapList = null;
                for (int num = 0; num < iParagraph; num++)
                {
                    strParagraph = this.GetDocPart(num, ref bitmapList, iMode);
                    builder.Append(strParagraph);
                }
                strParagraph = builder.ToString();
            }
            catch (System.Exception)
            {
            }
            return strParagraph;
        }

        /// <summary>
        /// 段落づつの文書を取得する
        /// </summary>
        private string GetDocPartEPUB(int iParagraph, int iMode)
        {
            // Passes an empty body, which EditDocPart ignores in modes 0 and 1.
            return EditDocPart(iParagraph, iMode, "");
        }

        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode)
        {
            // Returns cached data only. The bitmap list is handed out by reference, so the caller
            // works on the entry's own list.
            bitmapList = dataInfo.dataArray[iParagraph].bitmapList;
            if (iMode == 0)
                return dataInfo.dataArray[iParagraph].sBody;
            else
                return dataInfo.dataArray[iParagraph].sXml;
        }

        /// <summary>
        /// 段落内容取得（NCX ﾌｧｲﾙより取得）
        /// </summary>
        private bool GetParagraphEPUB(int iParagraph)
        {
            // The iParagraph argument does not narrow the walk: each top-level navPoint is
            // visited, and each labelled navPoint writes its entry starting from index 0. The
            // method returns false when the NCX cannot be loaded or a labelled navPoint has no
            // content element.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sTocNcxPath);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);

                XmlNodeList nodes = doc.SelectNodes(sEPUBRootNode, nsmgr);

                int iCount = 0;
                foreach (XmlNode node in nodes)
                {
                    this.GetDocPartEPUB_Recursive(nsmgr, node, ref iCount);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  ファイル内にある画像を取得
        /// </summary>
        /// <param name="iParagraph"></param>
        /// <returns></returns>
        private bool GetImageEPUB(int iParagraph)
        {
            try
            {
                // Loads the section file last opened by EditDocPart, not a file derived from
                // iParagraph, and resolves each img src against that section's folder.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sNowFileFullPath);
                JukeDoXData data = dataInfo.dataArray[iParagraph];

                string strFolder = Path.GetDirectoryName(data.sUrl);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", "http://www.w3.org/1999/xhtml");
                XmlNodeList nodes = doc.SelectNodes("//n:img", nsmgr);
                foreach (XmlNode node in nodes)
                {
                    string strFolder2 = strFolder;
                    if (strFolder2 != "")
                        strFolder2 += "\\";
                    // The trailing separator makes Uri treat the folder as a directory base.
                    // Example: with sUrl text/ch1.xhtml the base ends in \OEBPS\text\, and src
                    // ../images/a.png resolves to \OEBPS\images\a.png.
                    Uri uri1 = new Uri(sEPUBRootFullPath + "\\" + strFolder2);
                    Uri uri2 = new Uri(uri1, node.Attributes["src"].Value);
                    // An image that resolves outside the extraction folder is skipped instead of
                    // being opened.
                    if (!IsInsideExtractFolder(uri2.LocalPath))
                        continue;

                    // Imageを開けるファイル形式は、BMP、GIF、EXIF、JPG、PNG、TIFF
                    Bitmap bitmap = new Bitmap(uri2.LocalPath);
                    // The list is created at the first image, so a section with no images keeps a
                    // null list.
                    if (data.bitmapList == null)
                        data.bitmapList = new List<Bitmap>();
                    // The Tag keeps the image's file path. SaveImageEPUB writes back to it, and
                    // CreateDocumentEPUB reuses its file name.
                    bitmap.Tag = uri2.LocalPath;
                    data.bitmapList.Add(bitmap);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 文書を編集する
        /// </summary>
        private string EditDocPart(int iParagraph, int iMode, string sBody)
        {
            // Three modes share one pass over the section: 0 extracts plain text into sBody, 1
            // extracts markup into sXml, and 2 writes sBody's markup into the section and saves
            // the file. The section is the whole body when the URL has no anchor; otherwise it is
            // the run of body children that starts at the element whose id matches the anchor.
            if (!OpenPackage())
                return null;

            string sText = "";

            try
            {
                JukeDoXData data = dataInfo.dataArray[iParagraph];
                string sUrl = data.sUrl;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // 0のとき段落内の改行も検出
                if (iMode == 0)
                    doc.PreserveWhitespace = true;
                else
                    doc.PreserveWhitespace = false;


                // data.sUrl and data.sAnchor are rewritten from the original URL on every call,
                // while the local sUrl keeps the value read before the call.
                Func.GetAnchor(sUrl, ref data.sUrl, ref data.sAnchor);
                string sFullPath = this.sEPUBRootFullPath + "\\" + data.sUrl;
                // A path outside the extraction folder returns an empty string before any state is
                // changed.
                if (!IsInsideExtractFolder(sFullPath))
                    return "";
                sNowFilePath = data.sUrl;
                sNowFileFullPath = sFullPath;



                // References that XML does not declare are rewritten in the file on disk before
                // loading, since XmlDocument knows only the predefined XML entities and would
                // reject &nbsp; and similar HTML names.
                ChangeNbspToHex(this.sNowFileFullPath);
                doc.Load(this.sNowFileFullPath);

                string strFolder = Path.GetDirectoryName(sUrl);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", "http://www.w3.org/1999/xhtml");
                XmlNodeList nodes = doc.SelectNodes("//n:body", nsmgr);

                foreach (XmlNode node in nodes)
                {
                    // xhtmlの場合Rubyは使用できない
                    if (iMode == 0)
                    {
                        // Ruby readings (rt) and their parentheses (rp) are removed from the whole
                        // document, so the plain text keeps only the base text. Mode 0 never
                        // saves, so the file on disk keeps them.
                        DeleteRuby(ref doc);
                    }

                    if (data.sAnchor == null)
                    {
                        if (iMode == 0)
                            sText = node.InnerText;
                        // Without an anchor the section is the whole body, which takes the new
                        // markup in mode 2.
                        else if (iMode == 2)
                            node.InnerXml = sBody;
                        else
                            sText = node.InnerXml;
                    }
                    else
                    {
                        // #を使用したアンカー対応
                        StringBuilder builder = new StringBuilder();
                        // bFind turns on at the element whose id equals the anchor. The next body
                        // child for which Func.GetParagraphNo is positive ends the section, so
                        // only the matched element and the siblings after it up to that point are
                        // collected.
                        bool bFind = false;
                        XmlNamespaceManager nsmgr2 = new XmlNamespaceManager(doc.NameTable);
                        nsmgr2.AddNamespace("n", sNameSpace);
                        XmlNodeList nodes2 = node.ChildNodes;

                        foreach (XmlNode node2 in nodes2)
                        {
                            if (Func.GetParagraphNo(node2.Name) > 0)
                            {
                                if (bFind == true)
                                {
                                    break;
                                }
                                // The @id lookup selects an unprefixed attribute, so nsmgr2's
                                // mapping does not affect it.
                                XmlNode nodeAttribute = node2.SelectSingleNode("@id", nsmgr2);
                                if (nodeAttribute != null)
                                {
                                    if (nodeAttribute.Value == data.sAnchor)
                                    {
                                        bFind = true;
                                        // In mode 2 the matched element's content is replaced with
                                        // the new markup, and the element is skipped below so that
                                        // it is not emptied along with the siblings that follow
                                        // it.
                                        if (iMode == 2)
                                        {
                                            node2.InnerXml = sBody;
                                            continue;
                                        }
                                    }
                                }
                            }
                            if (bFind == true)
                            {
                                // Modes 0 and 1 also include the matched element itself. Mode 2
                                // empties each following sibling in the section but leaves its
                                // tags in place.
                                if (iMode == 0)
                                {
                                    builder.Append(node2.InnerText);
                                }
                                else if (iMode == 2)
                                {
                                    node2.InnerXml = "";
                                }
                                else
                                {
                                    builder.Append(node2.OuterXml);
                                }
                            }
                        }
                        // In mode 2 the builder stays empty, so the method returns an empty string
                        // after saving.
                        sText = builder.ToString();
                    }
                }

                // Only mode 2 saves, overwriting the section file with the edited document; the
                // other modes only cache their result in the entry.
                if (iMode == 0)
                    data.sBody = sText;
                else if (iMode == 1)
                    data.sXml = sText;
                else if (iMode == 2)
                    doc.Save(sNowFileFullPath);

                // Recorded after the save so that UpdateFile can place the file under the right
                // archive folder. An exception before this point returns an empty string and
                // leaves the value from the previous call.
                this.sNowFileFolder = Path.GetDirectoryName(this.sNowFilePath);
            }
            catch (Exception)
            {
                return "";
            }
            return sText;
        }

        /// <summary>
        /// docpart配列を取得する
        /// </summary>
        public override ArrayList GetDocPartArray()
        {
            // No docpart array is built for EPUB; callers receive a new empty list.
            return new ArrayList();
        }

        /// <summary>
        /// 段落数を取得する
        /// </summary>
        public override int GetParagraphCount()
        {
            // Counts the entries that ReadAll sized. This can exceed the number of labelled
            // navPoints, because unlabelled navPoints still get an empty entry.
            return dataInfo.dataArray.Count();
        }

        /// <summary>
        /// 段落数を取得する(EPUB用)
        /// </summary>
        /// <returns></returns>
        public int GetParagraphCountEPUB()
        {
            // Counts every navPoint anywhere in the NCX, nested ones included. It returns -1 when
            // the package cannot be opened and 0 when the NCX cannot be loaded.
            ArrayList list = new ArrayList();
            if (OpenPackage())
            {
                int iCount = 0;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(sTocNcxPath);
                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                    nsmgr.AddNamespace("n", sNameSpace);

                    XmlNodeList nodes = doc.SelectNodes("//n:navPoint", nsmgr);
                    iCount = nodes.Count;
                }
                catch (Exception)
                {
                    return 0;
                }
                return iCount;
            }
            return -1;
        }

        /// <summary>
        /// 段落リストを全て取得する
        /// </summary>
        public override ArrayList GetParagraphList()
        {
            // Returns a new empty list for this format.
            return new ArrayList();
        }

        /// <summary>
        /// 段落ツリーを取得する
        /// </summary>
        public override bool GetParagraphTree(TreeView treeView)
        {
            // Builds the table-of-contents tree in treeView from the NCX: top-level navPoints
            // become root nodes and nested ones become their children. Nodes are added after
            // whatever the view already holds, and each node's Tag is the dataArray index of the
            // same navPoint.
            if (!OpenPackage())
                return false;

            TreeNodeCollection treeNodes = treeView.Nodes;
            List<int> iLevelNo = new List<int>();
            this.iNodeCount = 0;

            try
            {
                ArrayList arrayTemp = new ArrayList();
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sTocNcxPath);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", sNameSpace);
                XmlNodeList nodes = doc.SelectNodes(sEPUBRootNode, nsmgr);

                foreach (XmlNode node in nodes)
                {
                    GetParagraphTreeEPUB_Recursive(nsmgr, node, ref treeView);
                }
            }
            catch (Exception)
            {
                return false;
            }
            // GetNodeCount(true) counts nodes at every depth, including any that were present
            // before this call.
            this.iParagraphCount = treeView.GetNodeCount(true);
            return true;
        }

        public override string GetParagraphTitle(int num)
        {
            // Titles live in each entry's sParagraph, filled from the NCX labels; this method
            // returns an empty string.
            return "";
        }

        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode)
        {
            // Same lookup as GetDocPart with a paragraph index: cached sBody for mode 0 and sXml
            // otherwise, with the entry's bitmap list handed out by reference. An index outside
            // dataArray throws.
            string strParagraph = "";

            bitmapList = dataInfo.dataArray[num].bitmapList;
            if (iMode == 0)
                strParagraph = dataInfo.dataArray[num].sBody;
            else
                strParagraph = dataInfo.dataArray[num].sXml;

            return strParagraph;
        }

        public override bool UpdateFile(ArrayList list, string sText, int iParagraphNo)
        {
            // Writes sText as the new markup of paragraph iParagraphNo, saves its images, and then
            // puts the edited section file back into the archive. EditDocPart must run first
            // because it sets sNowFileFullPath and sNowFileFolder, which the archive update reads.
            if (!OpenPackage())
                return false;

            try
            {
                this.EditDocPart(iParagraphNo, 2, sText);

                // Its false result for a paragraph without images is not checked, so the archive
                // is still updated.
                this.SaveImageEPUB(iParagraphNo);

                // 書庫を開く
                using (ZipFile zip = ZipFile.Read(sFilePath, new ReadOptions { Encoding = Encoding.GetEncoding("shift_jis") }))
                {
                    // 名前を変更している場合追加する
                    if (sFilePath != this.sFilePathOld)
                    {
                        // When the archive path has changed since construction, the whole
                        // extraction folder is also added to the archive at sFilePath.
                        zip.AddDirectory(this.sFolderPath);
                    }

                    // 一部ファイルだけ更新
                    zip.UpdateFile(this.sNowFileFullPath, this.sEPUBRootPath + "/" + this.sNowFileFolder);

                    zip.Save(sFilePath);
                    zip.Dispose();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the paragraph's bitmaps into the extracted book. An untagged bitmap gets the
        /// first unused name img0000.png, img0001.png and so on in sEPUBRootFullPath. A tagged one
        /// is written to its Tag path only when no file exists there, and writing it ends the loop.
        /// A null bitmap list throws and yields false.
        /// </summary>
        private bool SaveImageEPUB(int iParagraph)
        {
            try
            {
                foreach (Bitmap bitmap in dataInfo.dataArray[iParagraph].bitmapList)
                {
                    if (bitmap.Tag == null)
                    {
                        for (int iCount = 0; iCount < Int32.MaxValue; iCount++)
                        {
                            // The D4 format pads the counter with zeros, so 7 becomes img0007.png.
                            string strFullPath = string.Format("{0}\\img{1:D4}.png", sEPUBRootFullPath, iCount);
                            if (!File.Exists(strFullPath))
                            {
                                bitmap.Save(strFullPath);
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (!File.Exists(bitmap.Tag as string))
                        {
                            bitmap.Save(bitmap.Tag as string);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Paragraph structure changes are not applied to EPUB files; the call reports success
        /// without changing anything.
        /// </summary>
        public override bool SetParagraph(int paraPosition, int paraLevel)
        {
            return true;
        }

        /// <summary>
        /// Deletion likewise reports success and leaves the book unchanged.
        /// </summary>
        public override bool DeleteParagraph(int paraPosition)
        {
            return true;
        }

        /// <summary>
        /// Collects the base word and the reading of each ruby element in each section. It does not
        /// call OpenPackage, so sTocNcxPath must already be set. It refills the entries from the
        /// NCX first because the section loop needs their URLs. Load and parse errors here are not
        /// caught and reach the caller.
        /// </summary>
        public override List<RubyInfo> GetRubyList()
        {
            List<RubyInfo> ruby = new List<RubyInfo>();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(sTocNcxPath);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("n", sNameSpace);
            XmlNodeList nodes = doc.SelectNodes(sEPUBRootNode, nsmgr);
            int iCount = 0;
            foreach (XmlNode node in nodes)
            {
                this.GetDocPartEPUB_Recursive(nsmgr, node, ref iCount);
            }

            for (int num = 0; num < dataInfo.dataArray.Count(); num++)
            {
                JukeDoXData data = dataInfo.dataArray[num];
                string sUrl = data.sUrl;

                XmlDocument doc2 = new XmlDocument();
                doc2.XmlResolver = null;
                
                // As in EditDocPart, data.sUrl and data.sAnchor are rewritten. The anchor is not
                // used here, so the whole file is searched.
                Func.GetAnchor(sUrl, ref data.sUrl, ref data.sAnchor);

                doc2.PreserveWhitespace = true;
                string strFolder = Path.GetDirectoryName(sUrl);
                // An entry whose file would lie outside the extraction folder is skipped.
                if (!IsInsideExtractFolder(sEPUBRootFullPath + "\\" + data.sUrl))
                    continue;
                ChangeNbspToHex(sEPUBRootFullPath + "\\" + data.sUrl);
                doc2.Load(sEPUBRootFullPath + "\\" + data.sUrl);


                XmlNamespaceManager namespace1 = new XmlNamespaceManager(doc2.NameTable);
                namespace1.AddNamespace("n", "http://www.w3.org/1999/xhtml");

                XmlNodeList nodelist = doc2.SelectNodes("//n:ruby", namespace1);

                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        RubyInfo rubyInfo = new RubyInfo();

                        XmlNodeList nodes1 = node.ChildNodes;
                        foreach (XmlNode node1 in nodes1)
                        {
                            // Children are matched by qualified name, so rb and rt count only when
                            // written without a prefix. A ruby that lacks either one still adds an
                            // entry, with that field at its initial value.
                            if (node1.Name == "rb")
                            {
                                rubyInfo.strWord = node1.InnerText;
                            }
                            else if (node1.Name == "rt")
                            {
                                rubyInfo.strReading = node1.InnerText;
                            }
                        }

                        ruby.Add(rubyInfo);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return ruby;
        }

        /// <summary>
        /// Removes each rp element and then each rt element from the in-memory document, leaving
        /// the base text of every ruby in place. Returns false on failure.
        /// </summary>
        private bool DeleteRuby(ref XmlDocument doc)
        {
            try
            {
                XmlNamespaceManager namespace1 = new XmlNamespaceManager(doc.NameTable);
                namespace1.AddNamespace("n", "http://www.w3.org/1999/xhtml");
                XmlNodeList nodelist = doc.SelectNodes("//n:rp", namespace1);
                // Removing from the last match backwards leaves the indexes of the matches not yet
                // visited unaffected.
                for (int num = nodelist.Count - 1; num >= 0; num--)
                    nodelist[num].ParentNode.RemoveChild(nodelist[num]);

                nodelist = doc.SelectNodes("//n:rt", namespace1);
                for (int num = nodelist.Count - 1; num >= 0; num--)
                    nodelist[num].ParentNode.RemoveChild(nodelist[num]);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 再起的に全て取得
        /// </summary>
        /// <param name="nsmgr"></param>
        /// <param name="node"></param>
        /// <param name="iCount"></param>
        private void GetDocPartEPUB_Recursive(XmlNamespaceManager nsmgr, XmlNode node, ref int iCount)
        {
            // Depth-first walk that writes the next dataArray entry for each navPoint that has a
            // navLabel: its label text, content src, nesting level and 1-based play order. A
            // navPoint without a label takes no entry, but its children are still visited.
            XmlNode nodeText = node.SelectSingleNode("./n:navLabel", nsmgr);
            if (nodeText != null)
            {
                var data = dataInfo.dataArray[iCount];

                data.sParagraph = nodeText.InnerText;

                XmlNode nodeUrl = node.SelectSingleNode("./n:content/@src", nsmgr);
                // A labelled navPoint without content/@src leaves nodeUrl null, which throws to
                // the caller.
                data.sUrl = nodeUrl.InnerText;
                iCount++;
                // Counting navPoint ancestors, itself included, gives the level: a top-level point
                // is 1 and its child is 2. The third labelled point gets iPlayOrder 3, because
                // iCount is incremented first.
                data.iLevel = node.SelectNodes("ancestor-or-self::n:navPoint", nsmgr).Count;
                data.iPlayOrder = iCount;
            }
            XmlNodeList nodes = node.SelectNodes("./n:navPoint", nsmgr);
            if (nodes.Count > 0)
            {
                foreach (XmlNode node2 in nodes)
                {
                    this.GetDocPartEPUB_Recursive(nsmgr, node2, ref iCount);
                }
            }
        }

        /// <summary>
        /// 再起的に総数を取得(未使用)
        /// </summary>
        /// <param name="nsmgr"></param>
        /// <param name="node"></param>
        /// <param name="iCount"></param>
        private void GetParagraphCountEPUB_Recursive(XmlNamespaceManager nsmgr, XmlNode node, ref int iCount)
        {
            // Counts labelled navPoints using the same rule and order as GetDocPartEPUB_Recursive,
            // so its total equals the number of entries that walk writes.
            XmlNode nodeText = node.SelectSingleNode("./n:navLabel", nsmgr);
            if (nodeText != null)
            {
                iCount++;
            }
            XmlNodeList nodes = node.SelectNodes("./n:navPoint", nsmgr);
            if (nodes.Count > 0)
            {
                foreach (XmlNode node2 in nodes)
                {
                    this.GetParagraphCountEPUB_Recursive(nsmgr, node2, ref iCount);
                }
            }
        }

        /// <summary>
        /// 再起的にツリーを取得
        /// </summary>
        /// <param name="nsmgr"></param>
        /// <param name="node"></param>
        /// <param name="treeView"></param>
        /// <returns></returns>
        private bool GetParagraphTreeEPUB_Recursive(XmlNamespaceManager nsmgr, XmlNode node, ref TreeView treeView)
        {
            // Adds a root TreeNode for a labelled top-level navPoint, then passes its child
            // navPoints to GetParagraphTreeEPUB3 with that node as parent. When the top-level
            // point has no label the parent stays null; adding a child to it then throws, and
            // GetParagraphTree turns that into false.
            TreeNode newTreeNode = null;
            XmlNode nodeText = node.SelectSingleNode("./n:navLabel", nsmgr);
            if (nodeText != null)
            {
                newTreeNode = new TreeNode(nodeText.InnerText);
                newTreeNode.Tag = iNodeCount;
                treeView.Nodes.Add(newTreeNode);
                this.iNodeCount++;
            }
            XmlNodeList nodes = node.SelectNodes("./n:navPoint", nsmgr);
            if (nodes.Count > 0)
            {
                foreach (XmlNode node2 in nodes)
                {
                    this.GetParagraphTreeEPUB3(nsmgr, node2, ref newTreeNode);
                }
            }
            return true;
        }

        private bool GetParagraphTreeEPUB3(XmlNamespaceManager nsmgr, XmlNode node, ref TreeNode parentNode)
        {
            // Same as the top-level step, but each node goes under parentNode. The recursion
            // continues with the new node as parent at each depth.
            TreeNode newTreeNode = null;
            XmlNode nodeText = node.SelectSingleNode("./n:navLabel", nsmgr);
            if (nodeText != null)
            {
                newTreeNode = new TreeNode(nodeText.InnerText);
                // Tag takes the running index before it is incremented, which matches the
                // dataArray index that GetDocPartEPUB_Recursive gives the same navPoint.
                newTreeNode.Tag = iNodeCount;
                parentNode.Nodes.Add(newTreeNode);
                this.iNodeCount++;
            }
            XmlNodeList nodes = node.SelectNodes("./n:navPoint", nsmgr);
            if (nodes.Count > 0)
            {
                foreach (XmlNode node2 in nodes)
                {
                    this.GetParagraphTreeEPUB3(nsmgr, node2, ref newTreeNode);
                }
            }
            return true;
        }

        /// <summary>
        /// EPUBファイル作成
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool CreateDocumentEPUB(ref JukeDoXDataInfo dataInfo, string fileName)
        {
            // Builds a new EPUB from dataInfo. Template mimetype, container, OPF and NCX files are
            // written into the emptied temporary folder, and one SectionNNNN.xhtml is generated
            // for each entry with its text and images. The OPF metadata, manifest and spine and
            // the NCX navMap are then filled in, and the folder is zipped to fileName. Any
            // exception, including one from an entry whose bitmapList is null, returns false.
            try
            {
                Func.DeleteFolderInFile(Settings.Defines.Application.TemporaryPath);

                JukeDoXReader.CreateFile(Settings.Defines.Application.TemporaryPath + "\\mimetype", JukeDoX2.Properties.Resources.mimetype);
                Directory.CreateDirectory(Settings.Defines.Application.TemporaryPath + "\\META-INF");
                JukeDoXReader.CreateFile(Settings.Defines.Application.TemporaryPath + "\\META-INF\\container.xml", JukeDoX2.Properties.Resources.container_xml);
                JukeDoXReader.CreateFile(Settings.Defines.Application.TemporaryPath + "\\content.opf", JukeDoX2.Properties.Resources.content_opf);
                JukeDoXReader.CreateFile(Settings.Defines.Application.TemporaryPath + "\\toc.ncx", JukeDoX2.Properties.Resources.toc_ncx);

                var doc = new XmlDocument();
                doc.XmlResolver = null;

                // The page template's body is in the XHTML namespace.
                var nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("n", "http://www.w3.org/1999/xhtml");

                // The counters start at 1, so the first section is Section0001.xhtml and the first
                // untagged image is img0001.png.
                int iCountParagraph = 1;
                int iCountImage = 1;
                List<string> fileList = new List<string>();
                foreach (var data in dataInfo.dataArray)
                {
                    // xhtml作成
                    string htmlFile = "Section" + String.Format("{0:D4}", iCountParagraph) + ".xhtml";
                    string htmlFullPath = Settings.Defines.Application.TemporaryPath + "\\" + htmlFile;
                    JukeDoXReader.CreateFile(htmlFullPath, JukeDoX2.Properties.Resources.EPUB_xhtml);
                    doc.Load(htmlFullPath);

                    // 本文記述
                    var node = doc.SelectNodes("//n:body", nsmgr);
                    // InnerText escapes the string, so the section receives plain text even when
                    // sBody holds markup.
                    node[0].InnerText = data.sBody;

                    // 画像記述
                    foreach (Bitmap bitmap in data.bitmapList)
                    {
                        // 画像Node作成
                        var img = doc.CreateElement("img", "http://www.w3.org/1999/xhtml");

                        string imageFileName = "";
                        //NULLまたは空の場合はエラー
                        if (bitmap.Tag != null && (bitmap.Tag as string).Length > 0)
                        {
                            // The Tag is the image's path in its book; its file name is kept.
                            imageFileName = Path.GetFileName(bitmap.Tag as string);
                        }
                        else
                        {
                            // The untagged name comes from the image counter, which counts every
                            // image across all sections, tagged or not.
                            imageFileName = "img" + String.Format("{0:D4}", iCountImage) + ".png";
                        }
                        img.SetAttribute("src", imageFileName);
                        node[0].AppendChild(img);

                        // 画像Nodeの存在するフォルダ直下に置いておく指定に
                        var tmp = new Bitmap(bitmap);
                        // Written through a FileStream: Mono's GDI+ writer would take the
                        // backslashes of the path as part of the file name.
                        using (FileStream png = new FileStream(Settings.Defines.Application.TemporaryPath + "\\" + imageFileName, FileMode.Create))
                        {
                            tmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        iCountImage++;
                    }
                    doc.Save(htmlFullPath);
                    iCountParagraph++;
                    fileList.Add(htmlFile);
                }

                doc.Load(Settings.Defines.Application.TemporaryPath + "\\" + "content.opf");
                
                var nsm = new XmlNamespaceManager(doc.NameTable);
                nsm.AddNamespace("n", "http://www.idpf.org/2007/opf");
                // The property names carry the dc prefix of their own namespace ("dc:title").
                nsm.AddNamespace("dc", "http://purl.org/dc/elements/1.1/");

                // Each property string is used as an element path under //, so it must be a name
                // that the n and dc prefixes can resolve. The first match takes the value.
                var nodes1 = doc.SelectNodes("//" + ReaderFactory.infoArray[(int)FileType.ePub].propeties.sTitle, nsm);
                nodes1[0].InnerText = dataInfo.fileProperty.sTitle;

                nodes1 = doc.SelectNodes("//" + ReaderFactory.infoArray[(int)FileType.ePub].propeties.sSubject, nsm);
                nodes1[0].InnerText = dataInfo.fileProperty.sSubject;

                nodes1 = doc.SelectNodes("//" + ReaderFactory.infoArray[(int)FileType.ePub].propeties.sCreator, nsm);
                nodes1[0].InnerText = dataInfo.fileProperty.sCreator;

                nodes1 = doc.SelectNodes("//" + ReaderFactory.infoArray[(int)FileType.ePub].propeties.sDescription, nsm);
                nodes1[0].InnerText = dataInfo.fileProperty.sDescription;

                nodes1 = doc.SelectNodes("//" + ReaderFactory.infoArray[(int)FileType.ePub].propeties.sLocale, nsm);
                nodes1[0].InnerText = dataInfo.fileProperty.sLocale;




                // 画像付き項目リスト作成
                var nodes2 = doc.SelectNodes("//n:manifest", nsm);
                // Section files are listed in the manifest with their file name as both id and
                // href.
                foreach (string file0 in fileList)
                {
                    var item = doc.CreateElement("item");
                    item.SetAttribute("id", file0);
                    item.SetAttribute("href", file0);
                    item.SetAttribute("media-type", "application/xhtml+xml");
                    nodes2[0].AppendChild(item);
                }

                foreach (var data in dataInfo.dataArray)
                {
                    // Image entries use the file name of each bitmap's Tag and are declared as
                    // PNG, matching how every image was saved above.
                    foreach (Bitmap bitmap in data.bitmapList)
                    {
                        var item = doc.CreateElement("item");
                        item.SetAttribute("id", Path.GetFileName(bitmap.Tag as string));
                        item.SetAttribute("href", Path.GetFileName(bitmap.Tag as string));
                        item.SetAttribute("media-type", "image/png");
                        nodes2[0].AppendChild(item);
                    }
                }

                // spine追加
                var nodes3 = doc.SelectNodes("//n:" + "spine", nsm);
                // The spine lists the sections in dataArray order.
                foreach (string file0 in fileList)
                {
                    var itemref = doc.CreateElement("itemref");
                    itemref.SetAttribute("idref", file0);
                    nodes3[0].AppendChild(itemref);
                }

                doc.Save(Settings.Defines.Application.TemporaryPath + "\\content.opf");

                //toc.ncx部分
                XmlNamespaceManager namespace3 = new XmlNamespaceManager(doc.NameTable);
                namespace3.AddNamespace("n", "http://www.daisy.org/z3986/2005/ncx/");
                doc.Load(Settings.Defines.Application.TemporaryPath + "\\" + "toc.ncx");

                XmlNodeList nodes4 = doc.SelectNodes("//n:" + "docTitle", namespace3);
                nodes4[0].InnerText = dataInfo.fileProperty.sTitle;

                XmlNode nodeRoot = doc.SelectSingleNode("/n:ncx/n:navMap", namespace3);

                //toc.ncxファイルの作成
                int iNow = 0;
                XmlNode nodeBefore = doc.CreateElement("navPoint");
                // Each entry becomes a navPoint whose playOrder starts at 1 and whose content src
                // names its own section file. This relies on fileList holding one file for each
                // entry, in the same order.
                for (iCountParagraph = 0; iCountParagraph < dataInfo.dataArray.Count; iCountParagraph++)
                {
                    var data = dataInfo.dataArray[iCountParagraph];

                    XmlElement nodePoint = doc.CreateElement("navPoint", "http://www.daisy.org/z3986/2005/ncx/");
                    nodePoint.SetAttribute("playOrder", string.Format("{0}", iCountParagraph + 1));

                    // iNow holds the previous entry's level. An entry deeper than the one before
                    // is attached under that entry's navPoint; otherwise it goes under navMap.
                    if (iNow < data.iLevel)
                    { 
                        //子
                        nodeBefore.AppendChild(nodePoint);
                    }
                    else
                    {
                        //親
                        nodeRoot.AppendChild(nodePoint);
                    }

                    var navLabel = doc.CreateElement("navLabel", "http://www.daisy.org/z3986/2005/ncx/");
                    var text = doc.CreateElement("text");
                    text.InnerText = data.sParagraph;
                    navLabel.AppendChild(text);
                    nodePoint.AppendChild(navLabel);

                    var content = doc.CreateElement("content", "http://www.daisy.org/z3986/2005/ncx/");
                    content.SetAttribute("src", fileList[iCountParagraph]);
                    nodePoint.AppendChild(content);

                    nodeRoot.AppendChild(nodePoint);
                    
                    iNow = data.iLevel;
                    nodeBefore = nodePoint;
                }
                System.IO.File.Delete(Settings.Defines.Application.TemporaryPath + "\\" + "toc.ncx");
                doc.Save(Settings.Defines.Application.TemporaryPath + "\\" + "toc.ncx");

                //ファイル出力
                using (ZipFile zip = new ZipFile())
                {
                    // Entry names use shift_jis, the same encoding that OpenPackage and UpdateFile
                    // use when reading archives.
                    zip.ProvisionalAlternateEncoding = Encoding.GetEncoding("shift_jis");
                    zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;

                    // 設定ファイル作成
                    zip.AddFile(Settings.Defines.Application.TemporaryPath + "\\META-INF\\container.xml", "META-INF");
                    
                    // ファイルを個別に渡す
                    string[] files = Directory.GetFiles(Settings.Defines.Application.TemporaryPath);
                    foreach (string fileName2 in files)
                    {
                        zip.AddFile(fileName2, "");
                    }

                    zip.Save(fileName);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves both paths fully, which collapses .. segments, and compares them
        /// case-insensitively. The base gets exactly one trailing separator, so a sibling such as
        /// &lt;folder&gt;2\x.xhtml does not match &lt;folder&gt;, and neither does the folder path
        /// itself.
        /// </summary>
        private bool IsInsideExtractFolder(string sPath)
        {
            string sBase = Path.GetFullPath(sFolderPath).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string sFull = Path.GetFullPath(sPath);
            return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Rewrites character references in the file so that the XHTML loads without entity
        /// declarations: &amp;nbsp; becomes &amp;#160;, and the quotation and dash references
        /// become the characters themselves. The file is overwritten in place using StreamWriter's
        /// default encoding, and any read or write failure returns false.
        /// </summary>
        private bool ChangeNbspToHex(string sFilePath)
        {
            try
            {
                
                string strText = System.IO.File.ReadAllText(sFilePath);
                strText = strText.Replace("&nbsp;", "&#160;");
                strText = strText.Replace("&#39;", "'");
                strText = strText.Replace("&#x27;", "'");
                strText = strText.Replace("&apos;", "'");
                strText = strText.Replace("&quot;", "\"");
                strText = strText.Replace("&#34;", "\"");
                strText = strText.Replace("&#x22;", "\"");
                strText = strText.Replace("&lsquo;", "‘");
                strText = strText.Replace("&#8216;", "‘");
                strText = strText.Replace("&#x2018;", "‘");
                strText = strText.Replace("&rsquo;", "’");
                strText = strText.Replace("&#8217;", "’");
                strText = strText.Replace("&#x2019;", "’");
                strText = strText.Replace("&ldquo;", "“");
                strText = strText.Replace("&#8220;", "“");
                strText = strText.Replace("&#x201C;", "“");
                strText = strText.Replace("&rdquo;", "”");
                strText = strText.Replace("&#8221;", "”");
                strText = strText.Replace("&#x201D;", "”");
                strText = strText.Replace("&sbquo;", "‚");
                strText = strText.Replace("&#8218;", "‚");
                strText = strText.Replace("&#x201A;", "‚");
                strText = strText.Replace("&lsquo;", "‘");
                strText = strText.Replace("&#8216;", "‘");
                strText = strText.Replace("&#x2018;", "‘");
                strText = strText.Replace("&bdquo;", "„");
                strText = strText.Replace("&#8222;", "„");
                strText = strText.Replace("&#x201E;", "„");
                strText = strText.Replace("&ldquo;", "“");
                strText = strText.Replace("&#8220;", "“");
                strText = strText.Replace("&#x201C;", "“");
                strText = strText.Replace("&sbquo;", "‚");
                strText = strText.Replace("&#8218;", "‚");
                strText = strText.Replace("&#x201A;", "‚");
                strText = strText.Replace("&rsquo;", "’");
                strText = strText.Replace("&#8221;", "’");
                strText = strText.Replace("&#x201D;", "’");
                strText = strText.Replace("&lsaquo;", "‹");
                strText = strText.Replace("&#8249;", "‹");
                strText = strText.Replace("&#x2039;", "‹");
                strText = strText.Replace("&rsaquo;", "›");
                strText = strText.Replace("&#8250;", "›");
                strText = strText.Replace("&#x203A;", "›");
                //2重引用符
                strText = strText.Replace("&laquo;", "« ");
                strText = strText.Replace("&#171;", "« ");
                strText = strText.Replace("&#xAB;", "« ");
                strText = strText.Replace("&raquo;", " »");
                strText = strText.Replace("&#187;", " »");
                strText = strText.Replace("&#xBB;", " »");
                //1個引用符
                strText = strText.Replace("&laquo;", "«");
                strText = strText.Replace("&#171;", "«");
                strText = strText.Replace("&#xAB;", "«");
                strText = strText.Replace("&raquo;", "»");
                strText = strText.Replace("&#187;", "»");
                strText = strText.Replace("&#xBB;", "»");
                strText = strText.Replace("&rsaquo;", "›");
                strText = strText.Replace("&#8250;", "›");
                strText = strText.Replace("&#x203A;", "›");
                strText = strText.Replace("&lsaquo;", "‹");
                strText = strText.Replace("&#8249;", "‹");
                strText = strText.Replace("&#x2039;", "‹");
                strText = strText.Replace("&raquo;", "»");
                strText = strText.Replace("&#187;", "»");
                strText = strText.Replace("&#xBB;", "»");
                strText = strText.Replace("&laquo;", "«");
                strText = strText.Replace("&#171;", "«");
                strText = strText.Replace("&#xAB;", "«");
                strText = strText.Replace("&#8213;", "―");
                strText = strText.Replace("&#x2015;", "―");
                strText = strText.Replace("&mdash;", "—");
                strText = strText.Replace("&#8212;", "—");
                strText = strText.Replace("&#x2014;", "—");
                strText = strText.Replace("&#12317;", "〝");
                strText = strText.Replace("&#x301D;", "〝");
                strText = strText.Replace("&#12319;", "〟");
                strText = strText.Replace("&#x301F;", "〟");
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(sFilePath, false))
                {
                    writer.Write(strText);
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
        //---------------------------------------------------------
        // Excel読み込み
        //---------------------------------------------------------
        // 使用不可
        public override ArrayList GetCellListExcel(string sheetName)
        {
            // Sheet access is not provided for EPUB; any call throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
