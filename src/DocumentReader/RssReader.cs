/*
 * Reads an RSS feed as a list of paragraphs, one per item element. OpenPackage loads the XML once
 * and keeps the document and the item list in fields. Every other method calls it first, so the
 * cached items serve all later calls. Elements are matched by local name only, so prefixed and
 * unprefixed feeds are handled alike.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// RSS（1.0 の .rdf、2.0 の .xml）のリーダー。item 1 つが 1 段落で、タイトルは item の title。
    /// プロパティは channel の子要素（"title"、"language" など。名前空間の接頭辞は見ない）。
    /// </summary>
    public class RssReader : JukeDoXReader
    {
        private XmlDocument doc;
        private XmlNodeList items;

        public RssReader(string sFilePath, FileType fileType)
        {
            this.sFilePath = sFilePath;
            this.fileType = fileType;
        }

        // channel のある XML なら読み込む（1 回だけ）
        public override bool OpenPackage()
        {
            // The cached document is reused. A failed or rejected load leaves doc null, so the
            // next call tries again.
            if (doc != null)
            {
                return true;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sFilePath);
                // Files without any channel element are rejected, so other XML is not read as a
                // feed.
                if (xmlDoc.SelectSingleNode("//*[local-name()='channel']") == null)
                {
                    return false;
                }
                // Items are searched across the whole document, because in RSS 1.0 they sit beside
                // the channel and in RSS 2.0 they sit inside it.
                items = xmlDoc.SelectNodes("//*[local-name()='item']");
                doc = xmlDoc;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public override void ClosePackage()
        {
        }

        public override string GetCoreFilePropaties(string sFormat)
        {
            if (string.IsNullOrEmpty(sFormat) || !OpenPackage())
            {
                return "";
            }
            // sFormat becomes a local name in the XPath; for example, "language" finds
            // channel/language, and the first match wins.
            XmlNode node = doc.SelectSingleNode("//*[local-name()='channel']/*[local-name()='" + sFormat + "']");
            return node == null ? "" : node.InnerText;
        }

        // 全 item のテキスト
        public override string GetDocPart(int iMode)
        {
            StringBuilder sb = new StringBuilder();
            List<Bitmap> bitmapList = new List<Bitmap>();
            for (int i = 0; i < GetParagraphCount(); i++)
            {
                sb.Append(GetParagraphText(i, ref bitmapList, iMode) + "\r\n\r\n");
            }
            return sb.ToString();
        }

        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode)
        {
            return GetParagraphText(iParagraph, ref bitmapList, iMode);
        }

        public override int GetParagraphCount()
        {
            // items is set only by a successful OpenPackage, so it is read only after that check
            // succeeds.
            return OpenPackage() ? items.Count : 0;
        }

        public override bool GetParagraphTree(TreeView treeView)
        {
            for (int i = 0; i < GetParagraphCount(); i++)
            {
                TreeNode node = treeView.Nodes.Add(GetParagraphTitle(i));
                node.Tag = i;
            }
            return GetParagraphCount() > 0;
        }

        public override string GetParagraphTitle(int num)
        {
            return GetItemElement(num, "title");
        }

        // item のタイトルと、空行のあとに description
        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode)
        {
            return GetItemElement(num, "title") + "\r\n\r\n" + GetItemElement(num, "description");
        }

        public override List<RubyInfo> GetRubyList()
        {
            return new List<RubyInfo>();
        }

        private string GetItemElement(int num, string sName)
        {
            // The range check also opens the feed, so items is set before it is indexed below.
            if (num < 0 || num >= GetParagraphCount())
            {
                return "";
            }
            // Only direct children of the item are searched, and a missing element gives an empty
            // string.
            XmlNode node = items[num].SelectSingleNode("*[local-name()='" + sName + "']");
            return node == null ? "" : node.InnerText;
        }
    }
}
