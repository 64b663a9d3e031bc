// Stand-in for Apache PDFBox 1.x org.apache.pdfbox.util.PDFTextStripper (the members PdfReader.cs and
// DerivPDFTextStripper.cs call), taking the text of each page from PdfPig.
using System.Linq;
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.pdmodel.interactive.documentnavigation.outline;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace org.apache.pdfbox.util
{
    public class PDFTextStripper
    {
        private string pageSeparator = "\r\n";
        private PDOutlineItem startBookmark;
        private PDOutlineItem endBookmark;

        public void setPageSeparator(string separator)
        {
            pageSeparator = separator;
        }

        public void setStartBookmark(PDOutlineItem item)
        {
            startBookmark = item;
        }

        public void setEndBookmark(PDOutlineItem item)
        {
            endBookmark = item;
        }

        /// <summary>
        /// The text of the pages from the start bookmark's page to the end bookmark's page (all pages
        /// when neither points to a page), lines ended by "\r\n", pages joined by the page separator.
        /// When start and end are the same bookmark pointing to no page, there is no text.
        /// </summary>
        public virtual string getText(PDDocument doc)
        {
            PdfDocument document = doc.document;
            int startPage = startBookmark != null ? startBookmark.PageNumber : -1;
            int endPage = endBookmark != null ? endBookmark.PageNumber : -1;
            if (startBookmark != null && endBookmark != null && startBookmark.node == endBookmark.node && startPage < 0)
            {
                return "";
            }
            int first = startPage > 0 ? startPage : 1;
            int last = endPage > 0 ? endPage : document.NumberOfPages;

            string[] pages = Enumerable.Range(first, System.Math.Max(0, last - first + 1))
                .Select(n => ContentOrderTextExtractor.GetText(document.GetPage(n), false)
                    .Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n"))
                .ToArray();
            return string.Join(pageSeparator, pages);
        }
    }
}
