/*
 * Reads a .docx file's main document XML and returns its plain text, heading lists, a heading
 * tree, the text and images of one heading's section, and ruby pairs. It also rewrites run texts
 * and heading styles, and builds a new file from collected data. A heading is a paragraph whose
 * w:pStyle value parses as 1 to 9, and the readers number the non-empty ones from zero in document
 * order. Read methods open the package through the base class, parse the part with external
 * resolution off, and close the package again, giving empty or partial results when something
 * throws. Editing methods open the file themselves and find paragraphs by counting w:t elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using JukeDoX2.Settings;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// For reading, the class uses the base class's myPackage, OpenPackage and ClosePackage. For
    /// writing it uses sFilePath directly. ReadAllAfter works on the base class's dataInfo.
    /// </summary>
    public class WordReader : XmlReaderBase
    {
        /// <summary>
        /// Only records the path and type. Nothing is opened here; each method opens the file when
        /// it needs it and closes it again.
        /// </summary>
        public WordReader(string sFilePath, FileType fileType)
        {
            this.sFilePath = sFilePath;
            this.fileType = fileType;
        }

        /// <summary>
        /// Hands the loaded core-properties XML and sFormat to the overload that takes an
        /// XmlDocument, which builds the string. The result is an empty string when the package
        /// will not open. It is also empty when the document has no core-properties part, because
        /// GetStream on a null part throws and the catch leaves sRet as it was.
        /// </summary>
        public override string GetCoreFilePropaties(string sFormat)
        {
            if (!OpenPackage())
            {
                return "";
            }

            string sRet = "";
            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument CorePropertiesDoc = new XmlDocument();
                // Clearing XmlResolver stops Load from fetching any DTD or external entity the
                // part refers to. Every XmlDocument in this class is set up the same way.
                CorePropertiesDoc.XmlResolver = null;
                CorePropertiesDoc.Load(worddoc.CoreFilePropertiesPart.GetStream());
                sRet = GetCoreFilePropaties(ref CorePropertiesDoc, sFormat);
            }
            catch (System.Exception e)
            {

            }
            // Reached after success and after a caught exception alike, so the package opened
            // above is released in both cases before the result is returned.
            ClosePackage();
            return sRet;
        }

        /// <summary>
        /// Returns the text of every w:p element in document order, each followed by CRLF.
        /// </summary>
        public override string GetDocPart(int iMode)
        {
            if (!OpenPackage())
            {
                return "";
            }
            
            StringBuilder sbRet = new StringBuilder();
            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument paragraphdoc = new XmlDocument();
                paragraphdoc.XmlResolver = null;
                paragraphdoc.Load(worddoc.MainDocumentPart.GetStream());
                // GetElementsByTagName matches the qualified name, so it finds paragraphs only
                // when the document uses the prefix w. It searches all descendants, so paragraphs
                // inside tables and other containers are included.
                XmlNodeList myNodeList = paragraphdoc.GetElementsByTagName("w:p");
                foreach (XmlNode myNode in myNodeList)
                {
                    // Each paragraph goes through GetInnerTextWithoutBookmark, so ruby readings
                    // and text inside bookmarks whose names start with 未読 are left out. An empty
                    // paragraph still adds its CRLF, which keeps one line per paragraph.
                    sbRet.Append(GetInnerTextWithoutBookmark(myNode));
                    sbRet.Append("\r\n");
                }
            }
            catch (System.Exception e)
            {

            }
            ClosePackage();
            return sbRet.ToString();
        }

        /// <summary>
        /// This overload always returns an empty string.
        /// </summary>
        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode)
        {
            return "";
        }

        /// <summary>
        /// Builds one ListViewItem per w:t element. The first column holds 見出し plus the level for
        /// runs of a non-empty heading and stays empty otherwise; the sub-item holds the run's
        /// text. For example, a paragraph styled 2 with runs Intro and duction yields (見出し2, Intro)
        /// and (見出し2, duction). UpdateFile visits w:t in this same order, with the same repeats, so
        /// item n and list entry n refer to the same run.
        /// </summary>
        public override ArrayList GetDocPartArray()
        {
            ArrayList arrayList = new ArrayList();
            if (!OpenPackage())
            {
                return arrayList;
            }

            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument paragraphdoc = new XmlDocument();
                paragraphdoc.XmlResolver = null;
                paragraphdoc.Load(worddoc.MainDocumentPart.GetStream());
                // Walks paragraphs in the same order that UpdateFile uses for its list.
                XmlNodeList myNodeList = paragraphdoc.GetElementsByTagName("w:p");
                foreach (XmlNode myNode in myNodeList)
                {
                    XmlElement paragraph = (XmlElement)myNode;
                    XmlNodeList typeNodeList = paragraph.GetElementsByTagName("w:pStyle");
                    // Paragraphs whose style is not a number from 1 to 9, such as a named style,
                    // reach the !bCreate branch and are listed unlabelled. Empty headings take the
                    // same path.
                    if (typeNodeList.Count > 0)
                    {
                        bool bCreate = false;
                        foreach (XmlNode type in typeNodeList)
                        {
                            XmlElement t = (XmlElement)type;
                            // A w:pStyle without w:val makes Value throw here, which ends the
                            // whole scan. The caller then gets only the items built so far.
                            string strVal = type.Attributes.GetNamedItem("w:val").Value;
                            int iOutlineLevel;
                            if (int.TryParse(strVal, out iOutlineLevel))
                            {
                                if (iOutlineLevel >= 1 && iOutlineLevel <= 9)
                                {
                                    string strParagraph = "";
                                    // InnerText covers every w:t below the paragraph. A heading
                                    // made only of empty runs is therefore not labelled, but the
                                    // branch below still lists its w:t elements, which keeps the
                                    // counts in step with UpdateFile.
                                    if (myNode.InnerText.Length > 0)
                                    {
                                        strParagraph = "見出し" + iOutlineLevel;
                                        XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                                        foreach (XmlNode tag in tagNodeList)
                                        {
                                            ListViewItem item = new ListViewItem();
                                            item.Text = strParagraph;
                                            // A new ListViewItem starts with one sub-item that
                                            // mirrors Text, so this added sub-item becomes the
                                            // second column.
                                            item.SubItems.Add(tag.InnerText);
                                            arrayList.Add(item);
                                        }
                                        bCreate = true;
                                    }
                                }
                            }
                        }
                        if (!bCreate)
                        {
                            XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                            foreach (XmlNode tag in tagNodeList)
                            {
                                ListViewItem item = new ListViewItem();
                                item.SubItems.Add(tag.InnerText);
                                arrayList.Add(item);
                            }
                        }
                    }
                    else 
                    {
                        // Unstyled paragraphs list each w:t with an empty first column.
                        XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                        foreach (XmlNode tag in tagNodeList)
                        {
                            ListViewItem item = new ListViewItem();
                            item.SubItems.Add(tag.InnerText);
                            arrayList.Add(item);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {

            }
            ClosePackage();
            return arrayList;
        }

        /// <summary>
        /// Runs a full GetParagraphList, so each call opens and parses the package again. Returns 0
        /// when the file cannot be opened.
        /// </summary>
        public override int GetParagraphCount()
        {
            ArrayList arrayList = GetParagraphList();
            return arrayList.Count;
        }

        /// <summary>
        /// Lists the raw InnerText of each non-empty heading paragraph in document order. A list
        /// index counts headings the same way as the num that GetParagraphTitle takes.
        /// </summary>
        public override ArrayList GetParagraphList()
        {
            ArrayList arrayList = new ArrayList();
            if (!OpenPackage())
            {
                return arrayList;
            }

            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument paragraphdoc = new XmlDocument();
                paragraphdoc.XmlResolver = null;
                paragraphdoc.Load(worddoc.MainDocumentPart.GetStream());

                XmlNamespaceManager nmspcMngr = new XmlNamespaceManager(paragraphdoc.NameTable);
                // The XPath below matches w:pStyle by namespace URI through this manager, so the
                // document's own prefix does not matter there. GetNamedItem with w:val still
                // matches the attribute by its prefixed name.
                nmspcMngr.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
                XmlNodeList nodes = paragraphdoc.SelectNodes("//w:pStyle", nmspcMngr);
                foreach (XmlNode node in nodes)
                {
                    int iLevel;
                    // w:val values that are not whole numbers, such as named styles, fail TryParse
                    // and are skipped.
                    if (int.TryParse(node.Attributes.GetNamedItem("w:val").Value.ToString(), out iLevel)
                    && iLevel >= 1 && iLevel <= 9)
                    {
                        // w:pStyle sits in w:pPr, whose parent is the paragraph. The text added
                        // here is plain InnerText, so unlike GetParagraphTitle it keeps ruby
                        // readings and text inside 未読 bookmarks.
                        XmlNode parent = node.ParentNode.ParentNode;
                        if (parent != null)
                        {
                            if (parent.InnerText.Length > 0)
                            {
                                arrayList.Add(parent.InnerText);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {

            }
            ClosePackage();
            return arrayList;
        }

        /// <summary>
        /// Fills treeView with the heading outline, adding to any nodes already there. Inside a
        /// problem-set range, opened by a bookmark whose name starts with 問題集, only levels 8 and 9
        /// become nodes. Elsewhere, levels 1 to 9 are nested by level. Each node's Tag is a
        /// zero-based running count of nodes added in document order. The method returns false
        /// whether or not nodes were added.
        /// </summary>
        public override bool GetParagraphTree(TreeView treeView)
        {
            if (!OpenPackage())
            {
                return false;
            }

            TreeNodeCollection tree = treeView.Nodes;

            // iMaxLevel is the level of the node most recently added outside a problem-set range,
            // and node is that node. The values -1 and null mean no heading has been placed yet.
            int iMaxLevel = -1;
            // Records the levels skipped when a heading goes more than one level deeper than the
            // previous one. When the outline climbs back up, these levels must not cost a step up
            // the tree.
            List<int> paddingList = new List<int>();
            TreeNode node = null;
            // The collection that problem-set entries are added to. It starts as the root
            // collection and moves into each new level-8 node.
            TreeNodeCollection nodes = null;
            int iNodeCount = 0;

            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument paragraphdoc = new XmlDocument();
                paragraphdoc.XmlResolver = null;
                paragraphdoc.Load(worddoc.MainDocumentPart.GetStream());

                // Holds the w:id of the open problem-set bookmark. An empty string means normal
                // outline mode.
                string sBookmark = "";
                XmlNodeList myNodeList = paragraphdoc.GetElementsByTagName("w:p");
                foreach (XmlNode myNode in myNodeList)
                {
                    XmlElement paragraph = (XmlElement)myNode;

                    // select problem set chapter
                    XmlNodeList bookmarkTagList = paragraph.GetElementsByTagName("w:bookmarkStart");
                    if (bookmarkTagList.Count > 0)
                    {
                        foreach(XmlNode bookmarkTag in bookmarkTagList)
                        {
                            // Only names beginning with 問題集 count. The bookmark's id is kept so
                            // that the matching w:bookmarkEnd can close the range, and entries in
                            // the range start again at the tree root.
                            if (bookmarkTag.Attributes.GetNamedItem("w:name").Value.IndexOf("問題集") == 0)
                            {
                                // create root chapter
                                sBookmark = bookmarkTag.Attributes.GetNamedItem("w:id").Value;
                                nodes = tree;
                            }
                        }
                    }
                    if (sBookmark != "")
                    {
                        // create chapter after "Heading9"
                        XmlNodeList styleNodeList = paragraph.GetElementsByTagName("w:pStyle");
                        if (styleNodeList.Count > 0)
                        {
                            foreach (XmlNode styleNode in styleNodeList)
                            {
                                XmlElement s = (XmlElement)styleNode;
                                // A value that does not parse leaves 0, which matches none of the
                                // branches below, so named styles are ignored.
                                int iOutlineLevel = 0;
                                try
                                {
                                    iOutlineLevel = int.Parse(styleNode.Attributes.GetNamedItem("w:val").Value.ToString());
                                }
                                catch (System.Exception e)
                                {
                                }

                                // A level-9 heading becomes an entry in the current collection. If
                                // no level-8 entry came before it in this range, that collection
                                // is the root.
                                if (iOutlineLevel == 9) 
                                {
                                    if (myNode.InnerText.Length <= 0) 
                                    {
                                        break;
                                    }

                                    TreeNode newNode = nodes.Add(GetInnerTextWithoutBookmark(myNode));
                                    newNode.Tag = iNodeCount;
                                    // iNodeCount rises only when a node is added, so Tag values
                                    // run without gaps.
                                    iNodeCount++;
                                    break;
                                }
                                else if (iOutlineLevel >= 1 && iOutlineLevel <= 7)
                                {
                                    // A level 1 to 7 heading ends the range early. The normal-mode
                                    // check below runs for the same paragraph, so that heading is
                                    // then placed in the ordinary outline.
                                    sBookmark = "";
                                }
                                else if (iOutlineLevel == 8)
                                {
                                    if (myNode.InnerText.Length <= 0)
                                    {
                                        break;
                                    }

                                    // A level-8 heading is added to the current collection, and
                                    // its child collection becomes the place for what follows.
                                    // Later level-9 entries, and any further level-8 entry,
                                    // therefore sit beneath it.
                                    TreeNode newNode = nodes.Add(GetInnerTextWithoutBookmark(myNode));
                                    nodes = newNode.Nodes;
                                    newNode.Tag = iNodeCount;
                                    iNodeCount++;
                                    break;
                                }

                            }
                        }
                    }

                    // Normal outline mode. node and iMaxLevel carry over between paragraphs and
                    // are not touched inside a problem-set range, so the outline resumes from the
                    // last ordinary heading.
                    if (sBookmark == "")
                    {
                        XmlNodeList typeNodeList = paragraph.GetElementsByTagName("w:pStyle");
                        if (typeNodeList.Count > 0)
                        {
                            foreach (XmlNode type in typeNodeList)
                            {
                                XmlElement t = (XmlElement)type;
                                int iOutlineLevel = 0;
                                try
                                {
                                    iOutlineLevel = int.Parse(type.Attributes.GetNamedItem("w:val").Value.ToString());
                                }
                                catch (System.Exception e)
                                { 
                                }
                                // A level-1 heading always starts a new root. So does the very
                                // first heading of any level from 2 to 9, which is why a document
                                // that opens with level 3 gets a level-3 root.
                                if (iOutlineLevel == 1 || (iMaxLevel == -1 && iOutlineLevel > 1 && iOutlineLevel < 10 && node == null))
                                {
                                    if (myNode.InnerText.Length <= 0)
                                    {
                                        break;
                                    }

                                    node = tree.Add(GetInnerTextWithoutBookmark(myNode));
                                    // A new root clears the skipped levels, because they belonged
                                    // to the previous root's branch.
                                    paddingList.Clear();
                                    node.Tag = iNodeCount;
                                    iNodeCount++;
                                    iMaxLevel = iOutlineLevel;
                                    break;
                                }
                                else if (iOutlineLevel > 1 && iOutlineLevel < 10)
                                {
                                    if (iOutlineLevel > iMaxLevel)
                                    {
                                        if (myNode.InnerText.Length <= 0)
                                        {
                                            break;
                                        }

                                        // A heading deeper than the last one becomes its child,
                                        // even when levels are skipped. Going from level 1 to
                                        // level 4 records 2 and 3 in paddingList.
                                        node = node.Nodes.Add(GetInnerTextWithoutBookmark(myNode));
                                        node.Tag = iNodeCount;
                                        iNodeCount++;
                                        if (iOutlineLevel - 1 > iMaxLevel)
                                        {
                                            for (int i = iMaxLevel + 1; i < iOutlineLevel; i++)
                                            {
                                                paddingList.Add(i);
                                            }
                                        }
                                        iMaxLevel = iOutlineLevel;
                                        break;
                                    }
                                    else if (iOutlineLevel == iMaxLevel)
                                    {
                                        if (myNode.InnerText.Length <= 0)
                                        {
                                            break;
                                        }

                                        // A heading at the same level becomes a sibling. It is
                                        // added under the last node's parent, or at the root when
                                        // the last node is itself a root.
                                        TreeNode parentNode = node.Parent;
                                        if (parentNode == null)
                                        {
                                            node = tree.Add(GetInnerTextWithoutBookmark(myNode));
                                        }
                                        else
                                        {
                                            node = parentNode.Nodes.Add(GetInnerTextWithoutBookmark(myNode));
                                        }
                                        node.Tag = iNodeCount;
                                        iNodeCount++;
                                        iMaxLevel = iOutlineLevel;
                                        break;
                                    }
                                    else if (iOutlineLevel < iMaxLevel)
                                    {
                                        if (myNode.InnerText.Length <= 0)
                                        {
                                            break;
                                        }

                                        // A shallower heading climbs from the last node's parent
                                        // once for each level between the new level and iMaxLevel.
                                        // Levels recorded as skipped cost no climb; they are
                                        // removed from the list instead. After 1 A and 3 B
                                        // (skipping 2), a level-2 C climbs zero times and lands
                                        // under A. After 1 A, 2 B and 3 C, a level-2 D climbs
                                        // once, from B to A.
                                        TreeNode parentNode = node.Parent;
                                        for (int i = iOutlineLevel; i < iMaxLevel; i++)
                                        {
                                            bool foundFlag = false;
                                            foreach (int n in paddingList)
                                            {
                                                if (n == i)
                                                {
                                                    foundFlag = true;
                                                    // The item is removed inside the foreach, but break
                                                    // follows at once, so enumeration does not continue
                                                    // over the changed list.
                                                    paddingList.Remove(i);
                                                    break;
                                                }
                                            }
                                            if (!foundFlag && parentNode != null)
                                            {
                                                parentNode = parentNode.Parent;
                                            }
                                        }

                                        // Climbing past the roots leaves parentNode null, so the
                                        // heading becomes a new root.
                                        if (parentNode == null)
                                        {
                                            node = tree.Add(GetInnerTextWithoutBookmark(myNode));
                                        }
                                        else
                                        {
                                            node = parentNode.Nodes.Add(GetInnerTextWithoutBookmark(myNode));
                                        }
                                        node.Tag = iNodeCount;
                                        iNodeCount++;
                                        iMaxLevel = iOutlineLevel;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // end problem set chapter
                    XmlNodeList endTagList = paragraph.GetElementsByTagName("w:bookmarkEnd");
                    // The block is entered when there is a w:bookmarkEnd inside the paragraph or
                    // right after it. Only the ones inside the paragraph are compared with the
                    // open range's id. A match returns to normal mode and drops the problem-set
                    // collection.
                    if (endTagList.Count > 0 || (myNode.NextSibling != null && myNode.NextSibling.Name == "w:bookmarkEnd"))
                    {
                        foreach (XmlNode endTag in endTagList)
                        {
                            if (endTag.Attributes.GetNamedItem("w:id").Value == sBookmark)
                            {
                                sBookmark = "";
                                nodes = null;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
 
            }
            ClosePackage();
            return false;
        }

        /// <summary>
        /// Returns the text of the num-th non-empty heading, counted from zero in the same walk as
        /// GetParagraphList but read through GetInnerTextWithoutBookmark. A negative num, or one
        /// past the last heading, gives an empty string.
        /// </summary>
        public override string GetParagraphTitle(int num)
        {
            string title = "";

            if (!OpenPackage())
            {
                return "";
            }

            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument paragraphdoc = new XmlDocument();
                paragraphdoc.XmlResolver = null;
                paragraphdoc.Load(worddoc.MainDocumentPart.GetStream());

                XmlNamespaceManager nmspcMngr = new XmlNamespaceManager(paragraphdoc.NameTable);
                nmspcMngr.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
                XmlNodeList nodes = paragraphdoc.SelectNodes("//w:pStyle", nmspcMngr);
                int j = 0;
                foreach (XmlNode node in nodes)
                {
                    int iLevel;
                    if (int.TryParse(node.Attributes.GetNamedItem("w:val").Value.ToString(), out iLevel)
                    && iLevel >= 1 && iLevel <= 9)
                    {
                        XmlNode parent = node.ParentNode.ParentNode;
                        if (parent != null)
                        {
                            if (parent.InnerText.Length > 0)
                            {
                                // j counts only headings that pass the same tests as in
                                // GetParagraphList, so the num-th list entry and this title
                                // describe the same paragraph.
                                if (j == num)
                                {
                                    title = GetInnerTextWithoutBookmark(parent);
                                    break;
                                }
                                j++;
                            }
                        }
                    }
                }               
            }
            catch (System.Exception e)
            {

            }
            ClosePackage();
            return title;
        }
        
        /// <summary>
        /// Returns the num-th heading's section, trimmed at both ends: the heading text and a blank
        /// line, then each following paragraph's text up to the next non-empty heading. For num 1
        /// in the paragraphs A, x, B, y, C, the counter reaches 1 at B, y is added, and C raises
        /// the counter to 2, so the result is B, a blank line, then y. A negative num or a file
        /// that will not open returns null.
        /// </summary>
        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode)
        {
            // The list is cleared before the argument checks, so even a null result leaves the
            // caller's list empty.
            bitmapList.Clear();
            if (num < 0 || !OpenPackage())
            {
                return null;
            }

            StringBuilder sbRet = new StringBuilder();
            // paraCount is the index of the last heading seen, and -1 before the first one.
            // Paragraphs ahead of the first heading therefore never match a num of 0 or more.
            int paraCount = -1;
            bool foundFlag = false;
            bool eoFlag = false;
            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument paragraphdoc = new XmlDocument();
                paragraphdoc.XmlResolver = null;
                paragraphdoc.Load(worddoc.MainDocumentPart.GetStream());

                XmlNamespaceManager nmspcMngr = new XmlNamespaceManager(paragraphdoc.NameTable);
                nmspcMngr.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
                XmlNodeList myNodeList = paragraphdoc.SelectNodes("//w:p", nmspcMngr);
                foreach(XmlNode myNode in myNodeList)
                {
                    XmlElement paragraph = (XmlElement)myNode;
                    XmlNodeList nodesPStyle = paragraph.SelectNodes("w:pPr/w:pStyle", nmspcMngr);
                    if (nodesPStyle.Count > 0)
                    {
                        foreach (XmlNode node in nodesPStyle)
                        {
                            XmlElement element = (XmlElement)node;
                            int iLevel = 0;
                            // TryParse leaves 0 for a named style, and the range check below
                            // treats 0 as not a heading.
                            int.TryParse(node.Attributes.GetNamedItem("w:val").Value.ToString(), out iLevel);
                            // Only non-empty headings advance the count. A styled paragraph that
                            // is not a heading, or an empty heading, is appended as body text once
                            // the section has started.
                            if (iLevel > 0 && iLevel < 10 && myNode.InnerText != "")
                            {
                                paraCount++;
                            }
                            else if (foundFlag)
                            {
                                sbRet.Append(GetInnerTextWithoutBookmark(myNode) + "\n");
                            }
                            // foundFlag stops the heading text from being added twice and marks
                            // later body paragraphs as part of the section.
                            if (num == paraCount && !foundFlag)
                            {
                                if (myNode.InnerText != "")
                                {
                                    sbRet.Append(GetInnerTextWithoutBookmark(myNode) + "\n\n");
                                    foundFlag = true;
                                }
                            }
                            else if (num < paraCount)
                            {
                                // The count has passed num, so the next section's heading has been
                                // reached. eoFlag carries the stop out of the inner loop.
                                eoFlag = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Paragraphs without a style are body text of the current section. Images
                        // are collected only from these paragraphs.
                        if (num == paraCount)
                        {
                            // normal text
                            foundFlag = true;
                            sbRet.Append(GetInnerTextWithoutBookmark(myNode) + "\n");
                            // Images come from the paragraph XML by way of the relationships part,
                            // in the order their elements appear.
                            GetParagraphImage(worddoc, paragraph, ref bitmapList);
                        }
                        else if (num < paraCount)
                        {
                            eoFlag = true;
                            break;
                        }
                    }
                    if (eoFlag)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception e)
            {
 
            }
            ClosePackage();
            // Trim drops the trailing newline and any whitespace at the start or end of the
            // section. When num is past the last heading, nothing was appended and the result is
            // an empty string.
            return sbRet.ToString().Trim();
        }

        /// <summary>
        /// word writer update file
        /// </summary>
        public override bool UpdateFile(ArrayList list, string sText, int iParagraphNo)
        {
            // Replaces the text of w:t elements in the main document part, taking list entries in
            // order through ToString. The w:t elements are visited in the same order, with the
            // same repeats, as GetDocPartArray lists its items, so entry n replaces the text of
            // item n. The list needs at least one entry per visited w:t. Running out throws, the
            // catch returns false, and the part is not rewritten.
            Package package;
            try
            {
                package = Package.Open(sFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            }
            catch (System.Exception e)
            {
                return false;
            }

            try
            {
                // The package-level officeDocument relationship points at the main document part.
                // Resolving its target against the root gives the part's absolute URI, for example
                // /word/document.xml.
                foreach (PackageRelationship relationship in package.GetRelationshipsByType("http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"))
                {
                    Uri partUri = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri);
                    PackagePart part = package.GetPart(partUri);


                    NameTable nameTable = new NameTable();
                    XmlDocument doc = new XmlDocument(nameTable);
                    doc.XmlResolver = null;
                    doc.Load(part.GetStream());


                    int n = 0;
                    XmlNodeList paragraphList = doc.GetElementsByTagName("w:p");
                    foreach (XmlNode child in paragraphList)
                    {
                        XmlElement paragraph = (XmlElement)child;
                        XmlNodeList typeNodeList = paragraph.GetElementsByTagName("w:pStyle");
                        if (typeNodeList.Count > 0)
                        {
                            bool bCreate = false;
                            foreach (XmlNode type in typeNodeList)
                            {
                                XmlElement t = (XmlElement)type;
                                string strVal = type.Attributes.GetNamedItem("w:val").Value;
                                int iOutlineLevel;
                                if (int.TryParse(strVal, out iOutlineLevel))
                                {
                                    if (iOutlineLevel >= 1 && iOutlineLevel <= 9)
                                    {
                                        if (child.InnerText.Length > 0)
                                        {
                                            // paragraph found;
                                            XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                                            foreach (XmlNode tag in tagNodeList)
                                            {
                                                // Assigning InnerText replaces only the text; the
                                                // formatting in the enclosing w:r is kept.
                                                tag.InnerText = list[n].ToString();
                                                n++;
                                            }

                                            bCreate = true;
                                        }
                                    }
                                }
                            }
                            if (!bCreate)
                            {
                                XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                                foreach (XmlNode tag in tagNodeList)
                                {
                                    tag.InnerText = list[n].ToString();
                                    n++;
                                }
                            }
                        }
                        else 
                        {
                            // other paragraph
                            XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                            foreach (XmlNode tag in tagNodeList)
                            {
                                tag.InnerText = list[n].ToString();
                                n++;
                            }
                        }
                    }
                    // Opening the part stream with FileMode.Create discards the old XML before
                    // Save writes the edited tree. The change reaches the file when the package is
                    // closed.
                    Stream stream = part.GetStream(FileMode.Create, FileAccess.Write);
                    doc.Save(stream);
                }
                package.Close();
                package = null;
            }
            catch (System.Exception e)
            {
                package.Close();
                package = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// word writer update outline level
        /// </summary>
        private bool SetParagraph2(int paraPosition, int paraLevel)
        {
            // Sets the heading style of the paragraph holding the w:t at zero-based position
            // paraPosition, counting w:t across all paragraphs in document order. With paragraphs
            // of 2, 3 and 1 w:t, position 3 gives running totals of 2 and then 5, so the second
            // paragraph is chosen. paraLevel is written as the w:pStyle value, which the readers
            // treat as the heading level. A position past the last w:t changes nothing, but the
            // part is still rewritten.
            Package package;
            try
            {
                package = Package.Open(sFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            }
            catch (System.Exception e)
            {
                return false;
            }
            string strWordNS = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            try
            {
                foreach (PackageRelationship relationship in package.GetRelationshipsByType("http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"))
                {
                    Uri partUri = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri);
                    PackagePart part = package.GetPart(partUri);

                    NameTable nameTable = new NameTable();
                    XmlDocument doc = new XmlDocument(nameTable);
                    doc.XmlResolver = null;
                    doc.Load(part.GetStream());

                    int iPos = 0;
                    XmlNodeList paragraphList = doc.GetElementsByTagName("w:p");
                    foreach (XmlNode t in paragraphList)
                    {
                        XmlElement paragraph = (XmlElement)t;
                        XmlNodeList typeNodeList = paragraph.GetElementsByTagName("w:pStyle");
                        XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                        // Paragraphs without any w:t never move the total, so they can never be
                        // the first to pass paraPosition.
                        iPos += tagNodeList.Count;
                        if (iPos > paraPosition)
                        {
                            if (typeNodeList.Count > 0)
                            {
                                foreach (XmlNode type in typeNodeList)
                                {
                                    XmlElement ele = (XmlElement)type;
                                    // Every w:pStyle in the paragraph takes the new value,
                                    // replacing whatever style it named.
                                    type.Attributes.GetNamedItem("w:val").Value = paraLevel.ToString();    
                                }
                                break;
                            }
                            else
                            {
                                // if not outline paragraph then set heading paragraph
                                XmlNodeList nodePpr = paragraph.GetElementsByTagName("w:pPr");
                                if (nodePpr.Count > 0)
                                {
                                    // WordprocessingML expects w:pStyle as the first child of
                                    // w:pPr, and w:pPr as the first child of w:p. That is why both
                                    // are prepended rather than appended.
                                    XmlElement pStyle = doc.CreateElement("w:pStyle", strWordNS);
                                    // CreateAttribute with the prefix and namespace yields a w:val
                                    // attribute that the readers' GetNamedItem lookup finds by its
                                    // prefixed name.
                                    XmlAttribute val = doc.CreateAttribute("w", "val", strWordNS);
                                    val.Value = paraLevel.ToString();
                                    pStyle.Attributes.Append(val);
                                    nodePpr[0].PrependChild(pStyle);
                                    break;
                                }
                                else
                                {
                                    // A paragraph without w:pPr gets a new one as its first child,
                                    // holding only the style.
                                    XmlElement pPr = doc.CreateElement("w:pPr", strWordNS);
                                    paragraph.PrependChild(pPr);

                                    XmlElement pStyle = doc.CreateElement("w:pStyle", strWordNS);
                                    XmlAttribute val = doc.CreateAttribute("w", "val", strWordNS);
                                    val.Value = paraLevel.ToString();
                                    pStyle.Attributes.Append(val);
                                    pPr.AppendChild(pStyle);

                                    break;
                                }
                            }
                        }
                    }

                    Stream stream = part.GetStream(FileMode.Create, FileAccess.Write);
                    doc.Save(stream);
                }
                package.Close();
                package = null;
            }
            catch (System.Exception e)
            {
                package.Close();
                package = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a paragraph style with the given id, name and outline level, based on and followed
        /// by the style id a. The linked style id is (level+1)*10, so level 0 links to 10 and level
        /// 2 links to 30. Children are appended in the order the w:style schema lists them, with
        /// pPr last.
        /// </summary>
        private void CreateAndAddParagraphStyle(StyleDefinitionsPart styleDefinitionsPart, string styleid, string stylename, int level)
        {
            // Access the root element of the styles part.
            Styles styles = styleDefinitionsPart.Styles;

            // Construct a new style with the specified style id, type, and name.
            Style newStyle = new Style() { Type = StyleValues.Paragraph, StyleId = styleid, CustomStyle = false };
            Rsid newRsid = new Rsid();
            StyleName newStyleName = new StyleName() { Val = stylename };
            StyleParagraphProperties newStyleProperties = new StyleParagraphProperties();
            OutlineLevel newOutlineLevel = new OutlineLevel() { Val = level };
            newStyleProperties.Append(newOutlineLevel);
            BasedOn basedOn = new BasedOn() { Val = "a" };
            NextParagraphStyle next = new NextParagraphStyle() { Val = "a" };
            LinkedStyle link = new LinkedStyle() { Val = ((level+1)*10).ToString() };
            UIPriority ui = new UIPriority() { Val = 9 };
            PrimaryStyle primary = new PrimaryStyle();

            // Add the StyleName child element to the style element
            newStyle.Append(newStyleName);
            // Add the newly constructed paragraph style to the Styles element of the 
            // style definitions part
            newStyle.Append(basedOn);
            newStyle.Append(next);
            newStyle.Append(link);
            newStyle.Append(ui);
            newStyle.Append(primary);
            newStyle.Append(newRsid);
            newStyle.Append(newStyleProperties);
            styles.Append(newStyle);
        }

        /// <summary>
        /// Adds a style definitions part holding only an empty w:styles root and saves it, so that
        /// Styles is loaded when CreateAndAddParagraphStyle appends to it.
        /// </summary>
        private StyleDefinitionsPart AddStylesPartToPackage(WordprocessingDocument doc)
        {
            StyleDefinitionsPart part;
            part = doc.MainDocumentPart.AddNewPart<StyleDefinitionsPart>();
            Styles root = new Styles();
            root.Save(part);
            return part;
        }

        /// <summary>
        /// Returns the id of the first style, in part order, whose paragraph properties carry
        /// outline level lvl, or null when none does. Parent.Parent steps from w:outlineLvl through
        /// w:pPr to w:style.
        /// </summary>
        private string GetStyleIdFromOutlineLevel(WordprocessingDocument doc, int lvl)
        {
            StyleDefinitionsPart styleDefinitionsPart = doc.MainDocumentPart.StyleDefinitionsPart;
            string styleId = (from s in styleDefinitionsPart.Styles.Descendants<OutlineLevel>()
                              where s.Val == lvl
                              select ((Style)s.Parent.Parent).StyleId).FirstOrDefault();
            return styleId;
        }

        /// <summary>
        /// create outline level
        /// </summary>
        public override bool SetParagraph(int paraPosition, int paraLevel)
        {
            // Disposing the SDK document at the end of the using block saves the styles. This must
            // finish before SetParagraph2 opens the same file again through System.IO.Packaging.
            // Exceptions from Open are not caught here and reach the caller.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(sFilePath, true))
            {
                StyleDefinitionsPart sdPart = doc.MainDocumentPart.StyleDefinitionsPart;
                if (sdPart == null)
                {
                    sdPart = AddStylesPartToPackage(doc);
                }

                string styleId = "";
                // Outline levels are zero-based, so level i gets id i+1 and the name heading i+1.
                // A document with no such styles gains ids 1 to 9, the same numbers the readers
                // treat as heading levels. Existing styles that already carry a level keep their
                // own ids, which need not be numbers.
                for (int i = 0; i < 9; i++ )
                {
                    styleId = GetStyleIdFromOutlineLevel(doc, i);
                    if (styleId == null)
                    {
                        styleId = (i+1).ToString();
                        CreateAndAddParagraphStyle(sdPart, styleId, "heading " + (i+1), i);
                    }
                }
            }

            SetParagraph2(paraPosition, paraLevel);
            // Returns true whatever SetParagraph2 reports.
            return true;
        }

        /// <summary>
        /// word writer delete outline level
        /// </summary>
        public override bool DeleteParagraph(int paraPosition)
        {
            // Finds the paragraph the same way as SetParagraph2, by the running count of w:t
            // elements passing paraPosition. It then removes the first w:pStyle from each w:pPr in
            // that paragraph, so the readers afterwards treat it as body text. The emptied w:pPr
            // stays in place. A position past the last w:t changes nothing, but the part is still
            // rewritten.
            Package package;
            try
            {
                package = Package.Open(sFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            }
            catch (System.Exception e)
            {
                return false;
            }

            try
            {
                foreach (PackageRelationship relationship in package.GetRelationshipsByType("http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"))
                {
                    Uri partUri = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri);
                    PackagePart part = package.GetPart(partUri);

                    NameTable nameTable = new NameTable();
                    XmlDocument doc = new XmlDocument(nameTable);
                    doc.XmlResolver = null;
                    doc.Load(part.GetStream());

                    int iPos = 0;
                    XmlNodeList paragraphList = doc.GetElementsByTagName("w:p");
                    foreach (XmlNode t in paragraphList)
                    {
                        XmlElement paragraph = (XmlElement)t;
                        XmlNodeList tagNodeList = paragraph.GetElementsByTagName("w:t");
                        iPos += tagNodeList.Count;
                        if (iPos > paraPosition)
                        {
                            XmlElement elmParent = (XmlElement)t;
                            XmlNodeList nodePpr = elmParent.GetElementsByTagName("w:pPr");
                            if (nodePpr.Count > 0)
                            {
                                foreach (XmlNode child in nodePpr)
                                {
                                    XmlElement ele = (XmlElement)child;
                                    XmlNodeList nodePstyle = ele.GetElementsByTagName("w:pStyle");
                                    if (nodePstyle.Count > 0)
                                    {
                                        foreach (XmlNode node in nodePstyle)
                                        {
                                            // RemoveChild needs node to be a direct child of
                                            // child. A w:pStyle nested deeper makes it throw; the
                                            // catch then returns false and the part is not saved.
                                            child.RemoveChild(node);
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }

                    // The part is rewritten even when no paragraph matched.
                    Stream stream = part.GetStream(FileMode.Create, FileAccess.Write);
                    doc.Save(stream);
                }
                package.Close();
                package = null;
            }
            catch (System.Exception e)
            {
                package.Close();
                package = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns one RubyInfo per w:ruby element, with strReading taken from its w:rt text and
        /// strWord from its w:rubyBase text. Each field is set only when exactly one such element
        /// exists, and an entry is added even when neither is set. A failure part-way returns the
        /// entries collected so far.
        /// </summary>
        public override List<RubyInfo> GetRubyList()
        {
            List<RubyInfo> arrayList = new List<RubyInfo>();
            if (!OpenPackage())
            {
                return arrayList;
            }

            try
            {
                WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage);
                XmlDocument docRuby = new XmlDocument();
                docRuby.XmlResolver = null;
                docRuby.Load(worddoc.MainDocumentPart.GetStream());
                XmlNodeList rubyList = docRuby.GetElementsByTagName("w:ruby");
                foreach (XmlNode ruby in rubyList)
                {
                    RubyInfo info = new RubyInfo();

                    XmlElement element = (XmlElement)ruby;
                    XmlNodeList readingList = element.GetElementsByTagName("w:rt");
                    if (readingList.Count == 1)
                    {
                        foreach (XmlNode reading in readingList)
                        {
                            info.strReading = reading.InnerText;
                        }
                    }

                    XmlNodeList wordList = element.GetElementsByTagName("w:rubyBase");
                    if (wordList.Count == 1)
                    {
                        foreach (XmlNode word in wordList)
                        {
                            info.strWord = word.InnerText;
                        }
                    }

                    arrayList.Add(info);
                }
            }
            catch (System.Exception e)
            {
 
            }
            ClosePackage();
            return arrayList;
        }

        /// <summary>
        /// Looks up relationship strID in /word/_rels/document.xml.rels and returns a new Bitmap
        /// from the image part whose file name equals the target's file name. Names are compared
        /// without folders, so a target of media/image1.png matches the part
        /// /word/media/image1.png. Returns null when the relationships part, the id or a matching
        /// image is not found. It enumerates myPackage, the package the callers opened with
        /// OpenPackage.
        /// </summary>
        private Bitmap GetImageObjectFromID(WordprocessingDocument worddoc, string strID)
        {
            PackagePartCollection packageParts = myPackage.GetParts();
            IEnumerator<PackagePart> PackageEnumerator = packageParts.GetEnumerator();
            while (PackageEnumerator.MoveNext())
            {
                PackagePart ppart = PackageEnumerator.Current;
                if (ppart.Uri.ToString() == "/word/_rels/document.xml.rels")
                {
                    XmlDocument relationshipdoc = new XmlDocument();
                    relationshipdoc.XmlResolver = null;
                    relationshipdoc.Load(ppart.GetStream());
                    // Relationship parts use a default namespace with no prefix, so the bare name
                    // Relationship matches.
                    XmlNodeList listTag = relationshipdoc.GetElementsByTagName("Relationship");
                    foreach (XmlNode tag in listTag)
                    {
                        if (tag.Attributes.GetNamedItem("Id").Value.ToString() == strID)
                        {
                            List<ImagePart> imagePartList = new List<ImagePart>();
                            worddoc.MainDocumentPart.GetPartsOfType<ImagePart>(imagePartList);
                            foreach (ImagePart imagePart in imagePartList)
                            {
                                if (Path.GetFileName(tag.Attributes.GetNamedItem("Target").Value)
                                    == Path.GetFileName(imagePart.Uri.ToString()))
                                {
                                    return new Bitmap(imagePart.GetStream());
                                }
                            }
                            // Once the id is found the search ends, whether or not an image
                            // matched.
                            break;
                        }
                    }
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds to bitmapList the images referenced below xml. DrawingML pictures are found through
        /// a:blip r:embed under pic:pic, whether inline or anchored, since all descendants are
        /// searched. VML pictures are found through v:imagedata r:id. Ids that lead to no image are
        /// skipped. A missing attribute throws, which ends the search with false while images
        /// already added stay in the list.
        /// </summary>
        private bool GetParagraphImage(WordprocessingDocument worddoc, XmlElement xml, ref List<Bitmap> bitmapList)
        {
            try
            {
                XmlNodeList listInline = xml.GetElementsByTagName("pic:pic");
                if (listInline.Count > 0)
                {
                    // get inline image
                    foreach (XmlNode picture in listInline)
                    {
                        XmlElement element = (XmlElement)picture;
                        XmlNodeList listPicture = element.GetElementsByTagName("a:blip");
                        foreach (XmlNode picdata in listPicture)
                        {
                            XmlNode embedattr = picdata.Attributes.GetNamedItem("r:embed");
                            Bitmap bmp = GetImageObjectFromID(worddoc, 
                                    picdata.Attributes.GetNamedItem("r:embed").Value.ToString());
                            if (bmp != null)
                            {
                                bitmapList.Add(bmp);
                            }
                        }
                    }
                }

                XmlNodeList listObject = xml.GetElementsByTagName("w:pict");
                if (listObject.Count > 0)
                {
                    // get object image
                    foreach (XmlNode picture in listObject)
                    {
                        XmlElement element = (XmlElement)picture;
                        XmlNodeList listShape = element.GetElementsByTagName("v:imagedata");
                        foreach (XmlNode picdata in listShape)
                        {
                            Bitmap bmp = GetImageObjectFromID(worddoc,
                                    picdata.Attributes.GetNamedItem("r:id").Value.ToString());
                            if (bmp != null)
                            {
                                bitmapList.Add(bmp);
                            }
                        }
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
        /// Joins the text of the node's w:r descendants while handling bookmarks met on the way. A
        /// bookmark whose name starts with 解答, placed directly before a run or before the run's
        /// parent, adds a CRLF, the line of wave dashes and 21 more CRLFs. A bookmark whose name
        /// starts with 未読 hides run text from that run on, until a run or its parent is directly
        /// followed by a w:bookmarkEnd with the same id. The state lasts one call, so a 未読 range
        /// reaching into later paragraphs hides text only where it starts.
        /// </summary>
        private string GetInnerTextWithoutBookmark(XmlNode node)
        {
            StringBuilder sbRet = new StringBuilder();

            string sBookmark = "";
            XmlElement element = (XmlElement)node;
            XmlNodeList listTag = element.GetElementsByTagName("w:r");
            foreach (XmlNode tag in listTag)
            {
                if (tag.PreviousSibling != null
                    && tag.PreviousSibling.Name == "w:bookmarkStart")
                {
                    if (tag.PreviousSibling.Attributes.GetNamedItem("w:name").Value.IndexOf(
                        "解答") == 0)
                    {
                        // The 21 CRLFs that follow push the text after this marker 21 lines
                        // further down.
                        sbRet.Append("\r\n～～～～～～～～～～");
                        for (int i = 0; i < 21;i++ )
                        {
                            sbRet.Append("\r\n");
                        }
                    }
                    if (tag.PreviousSibling.Attributes.GetNamedItem("w:name").Value.IndexOf(
                        "未読") == 0)
                    {
                        // Only one hidden range is tracked. A second 未読 start replaces the id, so
                        // only its own end clears the state.
                        sBookmark = tag.PreviousSibling.Attributes.GetNamedItem("w:id").Value;
                    }
                }
                else if (tag.ParentNode != null
                    && tag.ParentNode.PreviousSibling != null
                    && tag.ParentNode.PreviousSibling.Name == "w:bookmarkStart")
                {
                    if (tag.ParentNode.PreviousSibling.Attributes.GetNamedItem("w:name").Value.IndexOf(
                        "解答") == 0)
                    {
                        sbRet.Append("\r\n～～～～～～～～～～");
                        for (int i = 0; i < 21; i++)
                        {
                            sbRet.Append("\r\n");
                        }
                    }
                    if (tag.ParentNode.PreviousSibling.Attributes.GetNamedItem("w:name").Value.IndexOf(
                        "未読") == 0)
                    {
                        sBookmark = tag.ParentNode.PreviousSibling.Attributes.GetNamedItem("w:id").Value;
                    }
                }

                // This check comes after the start test and before the end test. Both the run
                // right after the start and the run right before the end are therefore hidden.
                if (sBookmark == "")
                {
                    XmlElement inner = (XmlElement)tag;
                    // One newline stands for all of the run's breaks, however many w:br it has,
                    // and it goes before the run's text.
                    if (inner.GetElementsByTagName("w:br").Count > 0)
                    {
                        sbRet.Append("\n");
                    }

                    // judge ruby
                    if ((tag.ParentNode == null || tag.ParentNode.Name != "w:rt")
                        && inner.GetElementsByTagName("w:ruby").Count == 0)
                    {
                        // A run inside w:rt is a ruby reading, and a run containing w:ruby is the
                        // wrapper whose InnerText would hold base and reading together; both are
                        // skipped. The base text comes from the runs under w:rubyBase, which are
                        // visited on their own, so a base X with reading Y contributes only X.
                        sbRet.Append(tag.InnerText);
                    }
                }

                if (tag.NextSibling != null
                    && tag.NextSibling.Name == "w:bookmarkEnd")
                {
                    if (tag.NextSibling.Attributes.GetNamedItem("w:id").Value == sBookmark)
                    {
                        sBookmark = "";
                    }
                }
                else if (tag.ParentNode != null
                    && tag.ParentNode.NextSibling != null
                    && tag.ParentNode.NextSibling.Name == "w:bookmarkEnd"
                    && tag.ParentNode.NextSibling.Attributes.GetNamedItem("w:id").Value == sBookmark)
                {
                    sBookmark = "";
                }
            }

            return sbRet.ToString();
        }

        /// <summary>
        /// Writes a new document at fileName with two paragraphs for each entry of info.dataArray.
        /// The first is a heading whose w:pStyle is iLevel as text and whose run holds sParagraph.
        /// The second is a body paragraph whose single run holds the section text followed by its
        /// images. iBitmapCnt runs across all entries, so image relationship ids stay distinct.
        /// Returns false on any exception.
        /// </summary>
        public static bool CreateDocumentXML(JukeDoXDataInfo info, string fileName)
        {
            try
            {
                // create word document
                using (WordprocessingDocument document =
                  WordprocessingDocument.Create(fileName,
                  WordprocessingDocumentType.Document))
                {
                    MainDocumentPart mainPart = document.AddMainDocumentPart();
                    Document doc = new Document();
                    Body body = new Body();

                    int iBitmapCnt = 0;
                    foreach (JukeDoXData data in info.dataArray)
                    {
                        // add header
                        ParagraphProperties paragraphProperties1 = new ParagraphProperties();
                        // The style value is the bare level number, the same form the readers
                        // recognise as heading levels 1 to 9.
                        ParagraphStyleId paragraphStyleId1 = new ParagraphStyleId() { Val = data.iLevel.ToString() };
                        paragraphProperties1.Append(paragraphStyleId1);

                        Paragraph paragraph1 = new Paragraph();
                        Paragraph paragraph3 = new Paragraph();
                        Run run1 = new Run();
                        Text text1 = new Text();
                        text1.Text = data.sParagraph;
                        run1.Append(text1);

                        // The properties are appended before the run because w:pPr must be the
                        // first child of w:p.
                        paragraph3.Append(paragraphProperties1);
                        paragraph3.Append(run1);

                        Run run2 = new Run();
                        Text text2 = new Text();
                        text2.Text = data.sBody;
                        // A section's text begins with its heading (GetParagraphText), which the
                        // heading paragraph above already holds.
                        if (!string.IsNullOrEmpty(data.sParagraph) && data.sBody != null && data.sBody.StartsWith(data.sParagraph))
                        {
                            // For sParagraph Intro and sBody Intro followed by CRLF, CRLF and
                            // Text, the body keeps only Text.
                            text2.Text = data.sBody.Substring(data.sParagraph.Length).TrimStart('\r', '\n');
                        }
                        run2.Append(text2);

                        paragraph1.Append(run2);

                        body.Append(paragraph3);
                        body.Append(paragraph1);

                        // Images go into run2 after its text, so they appear in the body
                        // paragraph, not in the heading.
                        SaveImage(mainPart, run2, data, ref iBitmapCnt);
                    }

                    // The Document is assigned to the part only once the body is complete.
                    // Disposing at the end of the using block then saves and closes the package.
                    doc.Append(body);
                    mainPart.Document = doc;
                }
            }
            catch (System.Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For each bitmap in data.bitmapList, writes a PNG copy to WordTemporaryPath and stores it
        /// as an image part whose relationship id is rId plus the running counter. It then appends
        /// to run an inline drawing pointing at that id. Ids start from whatever iBitmapCnt holds,
        /// so two images with a counter of 0 get rId0 and rId1, and the counter ends at 2. Returns
        /// false on any exception; images already added stay in the document.
        /// </summary>
        public static bool SaveImage(MainDocumentPart main, Run run, JukeDoXData data, ref int iBitmapCnt)
        {
            try
            {
                if (data.bitmapList != null)
                {
                    foreach (Bitmap bmp in data.bitmapList)
                    {
                        string imageid = string.Format("rId{0}", iBitmapCnt);
                        Bitmap image = new Bitmap(bmp);

                        // The file name reuses the id, so files left by an earlier call with the
                        // same ids are overwritten.
                        string imagepath = Defines.Application.WordTemporaryPath + "\\" + imageid + ".png";
                        if (!System.IO.Directory.Exists(Defines.Application.WordTemporaryPath))
                        {
                            System.IO.Directory.CreateDirectory(Defines.Application.WordTemporaryPath);
                        }
                        // Written through a FileStream: Mono's GDI+ writer would take the
                        // backslashes of the path as part of the file name.
                        using (FileStream png = new FileStream(imagepath, FileMode.Create))
                        {
                            image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        }

                        // The relationship id given here is the one the blip's Embed refers to
                        // below. The two must match for the drawing to find its picture.
                        ImagePart imagepart = main.AddImagePart("image/png", imageid);
                        using (FileStream stream = new FileStream(imagepath, FileMode.Open))
                        {
                            imagepart.FeedData(stream);
                            iBitmapCnt++;

                            RunProperties runProperties1 = new RunProperties();
                            NoProof noProof1 = new NoProof();

                            runProperties1.Append(noProof1);

                            Drawing drawing1 = new Drawing();

                            DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline inline1 = new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline() { DistanceFromTop = (UInt32Value)0U, DistanceFromBottom = (UInt32Value)0U, DistanceFromLeft = (UInt32Value)0U, DistanceFromRight = (UInt32Value)0U };
                            // Extents are in EMUs, 360000 per centimetre, so every picture is
                            // drawn 17.0 by 12.75 cm, a 4:3 box, whatever its own size. The
                            // stretch fill below scales the image into that box.
                            DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent extent1 = new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent() { Cx = 6120130L, Cy = 4590098L };
                            DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent effectExtent1 = new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent() { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L };
                            // The name and description record the temporary file's name and full
                            // path.
                            DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties docProperties1 = new DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties() { Id = (UInt32Value)1U, Name = System.IO.Path.GetFileName(imagepath), Description = imagepath };

                            DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties nonVisualGraphicFrameDrawingProperties1 = new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties();

                            DocumentFormat.OpenXml.Drawing.GraphicFrameLocks graphicFrameLocks1 = new DocumentFormat.OpenXml.Drawing.GraphicFrameLocks() { NoChangeAspect = true };
                            graphicFrameLocks1.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");

                            nonVisualGraphicFrameDrawingProperties1.Append(graphicFrameLocks1);

                            DocumentFormat.OpenXml.Drawing.Graphic graphic1 = new DocumentFormat.OpenXml.Drawing.Graphic();
                            graphic1.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");

                            DocumentFormat.OpenXml.Drawing.GraphicData graphicData1 = new DocumentFormat.OpenXml.Drawing.GraphicData() { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" };

                            DocumentFormat.OpenXml.Drawing.Pictures.Picture picture1 = new DocumentFormat.OpenXml.Drawing.Pictures.Picture();
                            picture1.AddNamespaceDeclaration("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");

                            DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties nonVisualPictureProperties1 = new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties();
                            DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties nonVisualDrawingProperties1 = new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties() { Id = (UInt32Value)0U, Name = System.IO.Path.GetFileName(imagepath), Description = imagepath };

                            DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties nonVisualPictureDrawingProperties1 = new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties();
                            DocumentFormat.OpenXml.Drawing.PictureLocks pictureLocks1 = new DocumentFormat.OpenXml.Drawing.PictureLocks() { NoChangeAspect = true, NoChangeArrowheads = true };

                            nonVisualPictureDrawingProperties1.Append(pictureLocks1);

                            nonVisualPictureProperties1.Append(nonVisualDrawingProperties1);
                            nonVisualPictureProperties1.Append(nonVisualPictureDrawingProperties1);

                            DocumentFormat.OpenXml.Drawing.Pictures.BlipFill blipFill1 = new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill();

                            DocumentFormat.OpenXml.Drawing.Blip blip1 = new DocumentFormat.OpenXml.Drawing.Blip() { Embed = imageid };

                            DocumentFormat.OpenXml.Drawing.BlipExtensionList blipExtensionList1 = new DocumentFormat.OpenXml.Drawing.BlipExtensionList();

                            DocumentFormat.OpenXml.Drawing.BlipExtension blipExtension1 = new DocumentFormat.OpenXml.Drawing.BlipExtension() { Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}" };

                            DocumentFormat.OpenXml.Office2010.Drawing.UseLocalDpi useLocalDpi1 = new DocumentFormat.OpenXml.Office2010.Drawing.UseLocalDpi() { Val = false };
                            useLocalDpi1.AddNamespaceDeclaration("a14", "http://schemas.microsoft.com/office/drawing/2010/main");

                            blipExtension1.Append(useLocalDpi1);

                            blipExtensionList1.Append(blipExtension1);

                            blip1.Append(blipExtensionList1);
                            DocumentFormat.OpenXml.Drawing.SourceRectangle sourceRectangle1 = new DocumentFormat.OpenXml.Drawing.SourceRectangle();

                            DocumentFormat.OpenXml.Drawing.Stretch stretch1 = new DocumentFormat.OpenXml.Drawing.Stretch();
                            DocumentFormat.OpenXml.Drawing.FillRectangle fillRectangle1 = new DocumentFormat.OpenXml.Drawing.FillRectangle();

                            stretch1.Append(fillRectangle1);

                            blipFill1.Append(blip1);
                            blipFill1.Append(sourceRectangle1);
                            blipFill1.Append(stretch1);

                            DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties shapeProperties1 = new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties() { BlackWhiteMode = DocumentFormat.OpenXml.Drawing.BlackWhiteModeValues.Auto };

                            DocumentFormat.OpenXml.Drawing.Transform2D transform2D1 = new DocumentFormat.OpenXml.Drawing.Transform2D();
                            DocumentFormat.OpenXml.Drawing.Offset offset1 = new DocumentFormat.OpenXml.Drawing.Offset() { X = 0L, Y = 0L };
                            // The shape's own extents repeat the inline extent, so the picture and
                            // its frame are the same size.
                            DocumentFormat.OpenXml.Drawing.Extents extents1 = new DocumentFormat.OpenXml.Drawing.Extents() { Cx = 6120130L, Cy = 4590098L };

                            transform2D1.Append(offset1);
                            transform2D1.Append(extents1);

                            DocumentFormat.OpenXml.Drawing.PresetGeometry presetGeometry1 = new DocumentFormat.OpenXml.Drawing.PresetGeometry() { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle };
                            DocumentFormat.OpenXml.Drawing.AdjustValueList adjustValueList1 = new DocumentFormat.OpenXml.Drawing.AdjustValueList();

                            presetGeometry1.Append(adjustValueList1);

                            DocumentFormat.OpenXml.Drawing.NoFill noFill1 = new DocumentFormat.OpenXml.Drawing.NoFill();

                            DocumentFormat.OpenXml.Drawing.Outline outline1 = new DocumentFormat.OpenXml.Drawing.Outline();
                            DocumentFormat.OpenXml.Drawing.NoFill noFill2 = new DocumentFormat.OpenXml.Drawing.NoFill();

                            outline1.Append(noFill2);

                            shapeProperties1.Append(transform2D1);
                            shapeProperties1.Append(presetGeometry1);
                            shapeProperties1.Append(noFill1);
                            shapeProperties1.Append(outline1);

                            picture1.Append(nonVisualPictureProperties1);
                            picture1.Append(blipFill1);
                            picture1.Append(shapeProperties1);

                            graphicData1.Append(picture1);

                            graphic1.Append(graphicData1);

                            inline1.Append(extent1);
                            inline1.Append(effectExtent1);
                            inline1.Append(docProperties1);
                            inline1.Append(nonVisualGraphicFrameDrawingProperties1);
                            inline1.Append(graphic1);

                            drawing1.Append(inline1);

                            run.Append(runProperties1);
                            run.Append(drawing1);
                        }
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
        /// When reading produced no entries, adds a single level-1 entry named NothingChapterName
        /// holding every image found anywhere in the body, so a document without headings still
        /// yields its pictures. If the package cannot be opened, the entry is still added, without
        /// images. Returns false only when an exception escapes.
        /// </summary>
        public override bool ReadAllAfter()
        {
            try
            {
                // read bitmap by adding "Nothing" problem
                if (dataInfo.dataArray.Count == 0)
                {
                    JukeDoXData data = new JukeDoXData();
                    data.sParagraph = Defines.Application.NothingChapterName;
                    data.iLevel = 1;
                    if (OpenPackage())
                    {
                        using (WordprocessingDocument worddoc = WordprocessingDocument.Open(myPackage))
                        {
                            XmlDocument paragraphdoc = new XmlDocument();
                            paragraphdoc.XmlResolver = null;
                            paragraphdoc.Load(worddoc.MainDocumentPart.GetStream());

                            XmlNodeList myNodeList = paragraphdoc.GetElementsByTagName("w:body");
                            if (myNodeList.Count > 0)
                            {
                                // Passing the w:body element makes GetParagraphImage search the
                                // whole body at once instead of one paragraph.
                                GetParagraphImage(worddoc, (XmlElement)myNodeList[0], ref data.bitmapList);
                            }
                        }
                        ClosePackage();
                    }

                    dataInfo.dataArray.Add(data);
                }
            }
            catch (System.Exception e)
            {
                return false;
            }
            return true;
        }
    }
}
