// Stand-in for Apache PDFBox 1.x (org.apache.pdfbox.pdmodel and its outline and xobject parts, as
// PdfReader.cs calls them), handing the work on to PdfPig.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using org.apache.pdfbox.pdmodel.graphics.xobject;
using org.apache.pdfbox.pdmodel.interactive.documentnavigation.outline;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Outline;

namespace org.apache.pdfbox.pdmodel
{
    public class PDDocument
    {
        internal PdfDocument document;

        private PDDocument(PdfDocument document)
        {
            this.document = document;
        }

        // ファイルを読み込んでから開くので、ファイルはロックされない
        public static PDDocument load(string fileName)
        {
            return new PDDocument(PdfDocument.Open(File.ReadAllBytes(fileName)));
        }

        public PDDocumentInformation getDocumentInformation()
        {
            return new PDDocumentInformation(document.Information);
        }

        public PDDocumentCatalog getDocumentCatalog()
        {
            return new PDDocumentCatalog(document);
        }

        public void close()
        {
            document.Dispose();
        }
    }

    /// <summary>
    /// Each value is null when the document does not set it.
    /// </summary>
    public class PDDocumentInformation
    {
        private DocumentInformation info;

        internal PDDocumentInformation(DocumentInformation info)
        {
            this.info = info;
        }

        public string getTitle() { return info.Title; }
        public string getSubject() { return info.Subject; }
        public string getCreator() { return info.Creator; }
        public string getKeywords() { return info.Keywords; }
    }

    public class PDDocumentCatalog
    {
        private PdfDocument document;

        internal PDDocumentCatalog(PdfDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// null when the document has no outline.
        /// </summary>
        public PDDocumentOutline getDocumentOutline()
        {
            Bookmarks bookmarks;
            if (!document.TryGetBookmarks(out bookmarks))
            {
                return null;
            }
            return new PDDocumentOutline(bookmarks.Roots);
        }

        /// <summary>
        /// The pages (PDPage) in order.
        /// </summary>
        public java.util.List getAllPages()
        {
            return new java.util.List(document.GetPages().Select(p => new PDPage(p)).ToList());
        }
    }

    public class PDPage
    {
        private Page page;

        internal PDPage(Page page)
        {
            this.page = page;
        }

        public PDResources getResources()
        {
            return new PDResources(page);
        }
    }

    public class PDResources
    {
        private Page page;

        internal PDResources(Page page)
        {
            this.page = page;
        }

        /// <summary>
        /// The page's image XObjects that can be saved as PNG or JPEG, keyed "Im1", "Im2", ... in
        /// page order (PdfPig does not give the resource names). Others are left out.
        /// </summary>
        public java.util.Map getImages()
        {
            OrderedDictionary images = new OrderedDictionary();
            foreach (IPdfImage image in page.GetImages())
            {
                if (image.IsInlineImage) continue;

                byte[] bytes;
                PDXObjectImage xobject = null;
                if (image.TryGetPng(out bytes))
                {
                    xobject = new PDXObjectImage("png", bytes);
                }
                else
                {
                    bytes = image.RawBytes.ToArray();
                    // DCTDecode のデータはそのまま JPEG ファイルになる
                    if (bytes.Length > 3 && bytes[0] == 0xFF && bytes[1] == 0xD8 && bytes[2] == 0xFF)
                    {
                        xobject = new PDXObjectImage("jpg", bytes);
                    }
                }
                if (xobject != null)
                {
                    images.Add("Im" + (images.Count + 1), xobject);
                }
            }
            return new java.util.Map(images);
        }
    }
}

namespace org.apache.pdfbox.pdmodel.interactive.documentnavigation.outline
{
    public class PDDocumentOutline
    {
        private IReadOnlyList<BookmarkNode> roots;

        internal PDDocumentOutline(IReadOnlyList<BookmarkNode> roots)
        {
            this.roots = roots;
        }

        public PDOutlineItem getFirstChild()
        {
            return PDOutlineItem.At(roots, 0);
        }

        public PDOutlineItem getLastChild()
        {
            return PDOutlineItem.At(roots, roots.Count - 1);
        }
    }

    /// <summary>
    /// A bookmark, kept with its list of siblings and its place in it.
    /// </summary>
    public class PDOutlineItem
    {
        internal BookmarkNode node;
        private IReadOnlyList<BookmarkNode> siblings;
        private int index;

        internal static PDOutlineItem At(IReadOnlyList<BookmarkNode> siblings, int index)
        {
            if (index < 0 || index >= siblings.Count) return null;
            return new PDOutlineItem { node = siblings[index], siblings = siblings, index = index };
        }

        /// <summary>
        /// The 1-based page the bookmark points to, or -1 when it points to no page of this document.
        /// </summary>
        internal int PageNumber
        {
            get
            {
                DocumentBookmarkNode documentNode = node as DocumentBookmarkNode;
                return documentNode != null ? documentNode.PageNumber : -1;
            }
        }

        public string getTitle()
        {
            return node.Title;
        }

        public PDOutlineItem getFirstChild()
        {
            return At(node.Children, 0);
        }

        public PDOutlineItem getNextSibling()
        {
            return At(siblings, index + 1);
        }
    }
}

namespace org.apache.pdfbox.pdmodel.graphics.xobject
{
    public class PDXObjectImage
    {
        private string suffix;
        private byte[] bytes;

        internal PDXObjectImage(string suffix, byte[] bytes)
        {
            this.suffix = suffix;
            this.bytes = bytes;
        }

        /// <summary>
        /// "png" or "jpg"
        /// </summary>
        public string getSuffix()
        {
            return suffix;
        }

        /// <summary>
        /// Writes the image to fileName + "." + getSuffix().
        /// </summary>
        public void write2file(string fileName)
        {
            File.WriteAllBytes(fileName + "." + suffix, bytes);
        }
    }
}
