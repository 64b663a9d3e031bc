/*
 * Builds small sample documents of every format the main window opens (Documents) and drives the
 * running window through them (DocumentTests) as xUnit facts. Documents writes each file into one
 * temp folder, first deleting any earlier copy: Office parts are raw XML strings, PDF comes from
 * the PdfPig builder, ePub and ODT from DotNetZip, DAISY as loose files, and mail and RSS as plain
 * text. DocumentTests receives one MainWindow from the "MainWindow" xUnit collection. It loads a
 * file by putting it in the playlist and moving the selection, waits for the title and text, then
 * checks the chapter tree, picture strip, menus and zoom. Every window access goes through
 * window.Run, WaitUntil, Call or Field, and each test puts any setting it changes back in a
 * finally block because the window is shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Ionic.Zip;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using JukeDoX2.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// Small documents of each type the program opens, written into a folder of their own.
    /// </summary>
    public static class Documents
    {
        /// <summary>
        /// Every builder writes here, so two tests that use the same file name overwrite each
        /// other's file.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "JukeDoX2.DocumentTests");

        /// <summary>
        /// Creates the folder when it is missing and deletes an old file of that name, so the
        /// Create calls below always start from nothing. Only the path is returned; the file itself
        /// is not created.
        /// </summary>
        public static string NewFile(string name)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            if (File.Exists(path)) File.Delete(path);
            return path;
        }

        // 40x40 の一色の画像
        public static byte[] Png(Color color)
        {
            // 40x40 is the base size behind the picture tests: they read pixel (4,4) for the
            // colour and expect a box width of 40 × zoom / 100.
            using (Bitmap bitmap = new Bitmap(40, 40))
            using (MemoryStream stream = new MemoryStream())
            {
                // The Graphics is disposed before Save, so the fill is finished when the bitmap is
                // encoded.
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        public static string Text(string name, string text, Encoding encoding = null)
        {
            string path = NewFile(name);
            // The bytes are written without a BOM. A Shift_JIS file (code page 932) therefore has
            // nothing but its byte pattern to show its encoding. The default is UTF-8 without a
            // BOM.
            File.WriteAllBytes(path, (encoding ?? new UTF8Encoding(false)).GetBytes(text));
            return path;
        }

        /// <summary>Silence of the given length, 8 kHz 16-bit mono.</summary>
        public static string Wave(string name, double seconds)
        {
            string path = NewFile(name);
            // 8000 samples per second × 2 bytes, mono, gives 16000 bytes a second. For example,
            // 0.5 s gives 8000 zero bytes. The cast truncates any fraction.
            int bytes = (int)(seconds * 16000);
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // BinaryWriter writes each int little-endian. The size after the first tag is 36 +
                // data, which is the 44-byte header less its first 8 bytes.
                w.Write(0x46464952); w.Write(36 + bytes); w.Write(0x45564157);
                w.Write(0x20746d66); w.Write(16); w.Write((short)1); w.Write((short)1);
                // Sample rate 8000, byte rate 16000, block align 2 and 16 bits, matching the PCM
                // format 1 and the single channel written just before.
                w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                w.Write(0x61746164); w.Write(bytes); w.Write(new byte[bytes]);
            }
            return path;
        }

        private static void WriteXml(OpenXmlPart part, string xml)
        {
            // FileMode.Create replaces whatever the part held. Disposing the writer flushes the
            // XML and closes the part stream before the package is saved. No BOM is written.
            using (StreamWriter writer = new StreamWriter(part.GetStream(FileMode.Create), new UTF8Encoding(false)))
                writer.Write(xml);
        }

        private static void WriteCore(CoreFilePropertiesPart part, string title, string subject, string creator, string language = "")
        {
            // The values are concatenated without escaping, so titles and other values must not
            // contain & or <. An empty language still gives an empty dc:language element.
            WriteXml(part,
                "<cp:coreProperties xmlns:cp=\"http://schemas.openxmlformats.org/package/2006/metadata/core-properties\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">" +
                "<dc:title>" + title + "</dc:title><dc:subject>" + subject + "</dc:subject><dc:creator>" + creator + "</dc:creator><dc:language>" + language + "</dc:language></cp:coreProperties>");
        }

        /// <summary>
        /// Namespace prefixes for the Word body: w for the text, and r, wp, a and pic for the
        /// drawings that Picture writes.
        /// </summary>
        private const string W = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" " +
            "xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " +
            "xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"";

        public static string Heading(int level, string text)
        {
            // The style id is the bare level number; for example, Heading(2, "x") gives w:val="2".
            // The levels.docx test expects these ids to come out as tree depths.
            return "<w:p><w:pPr><w:pStyle w:val=\"" + level + "\"/></w:pPr><w:r><w:t>" + text + "</w:t></w:r></w:p>";
        }

        public static string Para(string text)
        {
            return "<w:p><w:r><w:t>" + text + "</w:t></w:r></w:p>";
        }

        public static string Picture(string id)
        {
            // r:embed carries the id given to AddImagePart in Docx, so "img1" points at the first
            // colour passed in.
            return "<w:p><w:r><w:drawing><wp:inline><wp:extent cx=\"76200\" cy=\"76200\"/><wp:docPr id=\"1\" name=\"" + id + "\"/><a:graphic>" +
                "<a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic><pic:blipFill><a:blip r:embed=\"" + id + "\"/>" +
                "</pic:blipFill></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p>";
        }

        public static string Ruby(string word, string reading)
        {
            // The reading goes in w:rt and the word in w:rubyBase, inside one run of its own
            // paragraph.
            return "<w:p><w:r><w:ruby><w:rubyPr/><w:rt><w:r><w:t>" + reading + "</w:t></w:r></w:rt><w:rubyBase><w:r><w:t>" + word +
                "</w:t></w:r></w:rubyBase></w:ruby></w:r></w:p>";
        }

        /// <summary>Word: the body's paragraphs (Heading, Para, Picture "img1".."imgN" with the given images).</summary>
        public static string Docx(string name, string title, string body, params Color[] images)
        {
            // Same as the overload below, with an empty dc:language.
            return Docx(name, title, "", body, images);
        }

        /// <summary>Word in the given language (dc:language, as "en-GB").</summary>
        public static string Docx(string name, string title, string language, string body, params Color[] images)
        {
            string path = NewFile(name);
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                for (int i = 0; i < images.Length; i++)
                {
                    // Relationship ids "img1".."imgN" follow the order of the colours, which is
                    // what Picture(id) in the body refers to.
                    main.AddImagePart(ImagePartType.Png, "img" + (i + 1)).FeedData(new MemoryStream(Png(images[i])));
                }
                WriteXml(main, "<w:document " + W + "><w:body>" + body + "</w:body></w:document>");
                // Subject and creator are always 副題 and 作者. The property test reads them back as
                // サブタイトル and 作成者.
                WriteCore(doc.AddCoreFilePropertiesPart(), title, "副題", "作者", language);
            }
            return path;
        }

        public static string Pptx(string name, string title, params string[] slides)
        {
            string path = NewFile(name);
            using (PresentationDocument doc = PresentationDocument.Create(path, PresentationDocumentType.Presentation))
            {
                PresentationPart presentation = doc.AddPresentationPart();
                string ids = "";
                for (int i = 0; i < slides.Length; i++)
                {
                    // Slide i is stored as relationship rId(i+1), and the sldId entry below points
                    // at the same id.
                    SlidePart slide = presentation.AddNewPart<SlidePart>("rId" + (i + 1));
                    WriteXml(slide, "<p:sld xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\">" +
                        "<p:cSld><p:spTree><p:sp><p:txBody><a:p><a:r><a:t>" + slides[i] + "</a:t></a:r></a:p></p:txBody></p:sp></p:spTree></p:cSld></p:sld>");
                    // Slide ids count up from 256 in slide order; the list is written into the
                    // presentation part once the loop ends.
                    ids += "<p:sldId id=\"" + (256 + i) + "\" r:id=\"rId" + (i + 1) + "\"/>";
                }
                WriteXml(presentation, "<p:presentation xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" " +
                    "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><p:sldIdLst>" + ids + "</p:sldIdLst></p:presentation>");
                // Only the title is set; subject and creator stay empty.
                WriteCore(doc.AddCoreFilePropertiesPart(), title, "", "");
            }
            return path;
        }

        /// <summary>Excel: one sheet per entry, its cells as "A1=value" pairs (inline strings; "A1=@value" from the shared strings).</summary>
        public static string Xlsx(string name, string title, params KeyValuePair<string, string[]>[] sheets)
        {
            string path = NewFile(name);
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = doc.AddWorkbookPart();
                string list = "";
                List<string> shared = new List<string>();
                for (int i = 0; i < sheets.Length; i++)
                {
                    WorksheetPart sheet = book.AddNewPart<WorksheetPart>("rId" + (i + 1));
                    string cells = "";
                    // Each cell string is split on '=' and only parts 0 and 1 are used, so a value
                    // must not contain '='.
                    foreach (string[] c in sheets[i].Value.Select(x => x.Split('=')))
                    {
                        // A value starting with '@' goes into the shared-string list. Its index is
                        // Count − 1 right after the add, counted across all sheets. In the test,
                        // "AA2=@ぶどう" becomes index 0.
                        if (c[1].StartsWith("@")) shared.Add(c[1].Substring(1));
                        // Every cell of a sheet lands in the same single <row>, whatever row its
                        // reference names. The test still expects AA2 in grid row 1, so the reader
                        // is expected to place cells by their r attribute.
                        cells += "<c r=\"" + c[0] + (c[1].StartsWith("@") ? "\" t=\"s\"><v>" + (shared.Count - 1) + "</v></c>" : "\" t=\"inlineStr\"><is><t>" + c[1] + "</t></is></c>");
                    }
                    WriteXml(sheet, "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData><row>" + cells + "</row></sheetData></worksheet>");
                    // The sheet's name is the pair's key, and its sheetId and r:id match the
                    // WorksheetPart added as rId(i+1).
                    list += "<sheet name=\"" + sheets[i].Key + "\" sheetId=\"" + (i + 1) + "\" r:id=\"rId" + (i + 1) + "\"/>";
                }
                // The shared-string part is written even when no cell uses it, giving an empty
                // <sst>.
                WriteXml(book.AddNewPart<SharedStringTablePart>(), "<sst xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">" + string.Concat(shared.Select(t => "<si><t>" + t + "</t></si>")) + "</sst>");
                WriteXml(book, "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" " +
                    "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>" + list + "</sheets></workbook>");
                WriteCore(doc.AddCoreFilePropertiesPart(), title, "", "");
            }
            return path;
        }

        /// <summary>PDF: one page per bookmark (its text on the page), the image on the first page; marks may be nested.</summary>
        public static string Pdf(string name, string title, byte[] image, params BookmarkNode[] marks)
        {
            string path = NewFile(name);
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            // A Standard 14 font needs no embedding; it is used for the "Page n" line on each
            // page.
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            // One page per bookmark, nested ones included. For example, Part 1 (with Part 1.1) and
            // Part 2 give 3 pages.
            int pages = Count(marks);
            for (int i = 1; i <= pages; i++)
            {
                PdfPageBuilder page = builder.AddPage(PageSize.A4);
                page.AddText("Page " + i, 12, new PdfPoint(50, 700), font);
                // The image is drawn only on page 1 and only when one is given, in a
                // 40-by-40-point box.
                if (i == 1 && image != null) page.AddPng(image, new PdfRectangle(50, 500, 90, 540));
            }
            // A null title leaves the document information without a title, which the untitled.pdf
            // case relies on.
            if (title != null) builder.DocumentInformation.Title = title;
            builder.Bookmarks = new Bookmarks(marks);
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        private static int Count(IEnumerable<BookmarkNode> marks)
        {
            // Each node counts 1 plus the count of its children, recursively. An empty array gives
            // 0.
            return marks.Sum(m => 1 + Count(m.Children));
        }

        public static BookmarkNode Mark(string title, int page, params BookmarkNode[] children)
        {
            // The destination's page number is the page the mark opens, fitted to the window.
            // Level 0 is passed for every node, nested or not.
            return new DocumentBookmarkNode(title, 0, new ExplicitDestination(page, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), children);
        }

        /// <summary>
        /// XML declaration and the opening XHTML root. Callers append the head and body and close
        /// the html element.
        /// </summary>
        private const string Xhtml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><html xmlns=\"http://www.w3.org/1999/xhtml\">";

        /// <summary>ePub: chapters of (title, body), an image in the first chapter.</summary>
        public static string Epub(string name, string title, params string[] chapters)
        {
            string path = NewFile(name);
            using (ZipFile zip = new ZipFile())
            {
                // The mimetype entry is added first, ahead of the container and the package.
                zip.AddEntry("mimetype", "application/epub+zip");
                zip.AddEntry("META-INF/container.xml", "<?xml version=\"1.0\"?><container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\">" +
                    "<rootfiles><rootfile full-path=\"OEBPS/content.opf\" media-type=\"application/oebps-package+xml\"/></rootfiles></container>");
                // The manifest lists only the NCX and the spine is empty, so the chapters are
                // reached only through the navPoints in toc.ncx.
                zip.AddEntry("OEBPS/content.opf", "<?xml version=\"1.0\"?><package xmlns=\"http://www.idpf.org/2007/opf\" version=\"2.0\">" +
                    "<metadata xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:title>" + title + "</dc:title><dc:language>ja</dc:language></metadata>" +
                    "<manifest><item id=\"ncx\" href=\"toc.ncx\" media-type=\"application/x-dtbncx+xml\"/></manifest><spine toc=\"ncx\"/></package>");
                string points = "";
                // Arguments come in pairs (title, body); a trailing odd argument is ignored.
                // Chapter i is stored as ch{i}.xhtml, and only chapter 0 refers to image.png.
                for (int i = 0; i < chapters.Length / 2; i++)
                {
                    // playOrder counts from 1 while the ids and file names count from 0.
                    points += "<navPoint id=\"p" + i + "\" playOrder=\"" + (i + 1) + "\"><navLabel><text>" + chapters[2 * i] + "</text></navLabel><content src=\"ch" + i + ".xhtml\"/></navPoint>";
                    zip.AddEntry("OEBPS/ch" + i + ".xhtml", Xhtml + "<head><title>" + chapters[2 * i] + "</title></head><body><h1>" + chapters[2 * i] + "</h1><p>" + chapters[2 * i + 1] + "</p>" +
                        (i == 0 ? "<img src=\"image.png\" alt=\"\"/>" : "") + "</body></html>");
                }
                zip.AddEntry("OEBPS/toc.ncx", "<?xml version=\"1.0\"?><ncx xmlns=\"http://www.daisy.org/z3986/2005/ncx/\" version=\"2005-1\"><docTitle><text>" + title +
                    "</text></docTitle><navMap>" + points + "</navMap></ncx>");
                // The green image that chapter 0 refers to. The picture tests expect green for
                // every ePub built here.
                zip.AddEntry("OEBPS/image.png", Png(Color.Green));
                zip.Save(path);
            }
            return path;
        }

        /// <summary>DAISY 2.02: ncc.html with one heading per (title, body), a smil and a content file, an image in the first section.</summary>
        public static string Daisy(string folder, string title, params string[] sections)
        {
            string dir = Path.Combine(Folder, folder);
            // The folder is deleted and made again, so files from an earlier build of the same
            // book do not remain.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            string ncc = "", pars = "", content = "";
            for (int i = 0; i < sections.Length / 2; i++)
            {
                // Heading i in ncc.html links to par t{i} in book.smil, and that par points at
                // h{i} in content.html. This chain carries the reader from the table of contents
                // to the text.
                ncc += "<h1 id=\"n" + i + "\"><a href=\"book.smil#t" + i + "\">" + sections[2 * i] + "</a></h1>";
                pars += "<par><text id=\"t" + i + "\" src=\"content.html#h" + i + "\"/></par>";
                // Section bodies are inserted as raw markup inside a span, so a body can carry its
                // own elements, such as the ruby in the ruby test.
                content += "<h1 id=\"h" + i + "\"><span>" + sections[2 * i] + "</span></h1><p><span>" + sections[2 * i + 1] + "</span></p>" + (i == 0 ? "<p><img src=\"image.png\" alt=\"\"/></p>" : "");
            }
            File.WriteAllText(Path.Combine(dir, "ncc.html"), Xhtml + "<head><title>" + title + "</title><meta name=\"dc:title\" content=\"" + title + "\"/></head><body>" + ncc + "</body></html>");
            File.WriteAllText(Path.Combine(dir, "book.smil"), "<?xml version=\"1.0\"?><smil><body><seq>" + pars + "</seq></body></smil>");
            File.WriteAllText(Path.Combine(dir, "content.html"), Xhtml + "<head><title>" + title + "</title></head><body>" + content + "</body></html>");
            File.WriteAllBytes(Path.Combine(dir, "image.png"), Png(Color.Blue));
            // The book is opened through ncc.html, which is the path returned here.
            return Path.Combine(dir, "ncc.html");
        }

        /// <summary>Mail: the text in ISO-2022-JP, then an HTML alternative.</summary>
        public static string Eml(string name, string subject, string body)
        {
            // The subject is RFC 2047 Base64 UTF-8, so it stays ASCII. Writing the whole message
            // with iso-2022-jp turns only the Japanese body into escape sequences, matching the
            // declared charset. The boundary parameter is on a folded continuation line.
            return Text(name, "From: someone@example.com\r\nSubject: =?UTF-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(subject)) + "?=\r\nContent-Type: multipart/alternative;\r\n boundary=\"b1\"\r\n\r\n" +
                "--b1\r\nContent-Type: text/plain; charset=ISO-2022-JP\r\n\r\n" + body + "\r\n--b1\r\nContent-Type: text/html\r\n\r\n<p>html</p>\r\n--b1--\r\n", Encoding.GetEncoding("iso-2022-jp"));
        }

        public static string Rss(string name, string title, params string[] items)
        {
            string list = "";
            // Arguments come in pairs (title, description); a trailing odd argument is ignored.
            for (int i = 0; i < items.Length / 2; i++)
            {
                list += "<item><title>" + items[2 * i] + "</title><description>" + items[2 * i + 1] + "</description></item>";
            }
            // RSS 2.0 content under whatever extension the caller gives. The test names it .rdf.
            return Text(name, "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>" + title + "</title><description>feed</description>" + list + "</channel></rss>", new UTF8Encoding(false));
        }

        public static string Odt(string name, string text)
        {
            string path = NewFile(name);
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("mimetype", "application/vnd.oasis.opendocument.text");
                // A single text:p in content.xml; the package has no manifest or meta entries.
                zip.AddEntry("content.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" " +
                    "xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\"><office:body><office:text><text:p>" + text + "</text:p></office:text></office:body></office:document-content>");
                zip.Save(path);
            }
            return path;
        }
    }

    /// <summary>
    /// Opening documents from the playlist and showing them in the main window.
    /// </summary>
    [Collection("MainWindow")]
    public class DocumentTests
    {
        /// <summary>
        /// One window shared by every test in the collection, so each test leaves it as it found
        /// it.
        /// </summary>
        private readonly MainWindow window;

        public DocumentTests(MainWindow window)
        {
            this.window = window;
        }

        /// <summary>
        /// The playlist holds the document twice; its first entry is clicked coming from the second
        /// (the window opens a file when the selection moves to another entry).
        /// </summary>
        private void Select(string path)
        {
            // the start is over: the first idle closed the splash and read the saved playlist
            Assert.True(window.WaitUntil(f => !Application.OpenForms.OfType<SplashForm>().Any()));
            window.Run(f =>
            {
                f.listBoxFile.SelectedIndex = -1;
                f.listBoxFile.Items.Clear();
                // The same path is added twice so that there are two distinct entries. Moving from
                // one to the other is a change of selection even when the file was the last one
                // opened.
                f.listBoxFile.Items.Add(new DictionaryEntry(path, Path.GetFileName(path)));
                f.listBoxFile.Items.Add(new DictionaryEntry(path, Path.GetFileName(path)));
                f.listBoxFile.SelectedIndex = 1;
                // a click leaves only the clicked entry selected
                f.listBoxFile.SelectedItems.Clear();
                f.listBoxFile.SelectedIndex = 0;
            });
        }

        internal void Open(string path, string title, string text)
        {
            Select(path);
            // Waits until the title is exact and the text contains the snippet. On failure, the
            // message shows the title and text actually shown.
            Assert.True(window.WaitUntil(f => f.textBoxTitle.Text == title && f.richTextBoxMain.Text.Contains(text)),
                path + ": " + window.Run(f => f.textBoxTitle.Text + " / " + f.richTextBoxMain.Text));
        }

        /// <summary>The chapter tree as "a(b c) d".</summary>
        internal static string Tree(TreeNodeCollection nodes)
        {
            // For example, 第一章 with child 第一節 followed by 第二章 gives "第一章(第一節) 第二章". Text is
            // trimmed because node texts may carry padding.
            return string.Join(" ", nodes.Cast<TreeNode>().Select(n => n.Text.Trim() + (n.Nodes.Count > 0 ? "(" + Tree(n.Nodes) + ")" : "")));
        }

        /// <summary>The colour (ARGB) of the picture in image box n of the strip, or null.</summary>
        private int? Picture(int n)
        {
            return window.Run(f =>
            {
                // The strip's boxes are a private array read by name. Pixel (4,4) lies inside the
                // solid 40x40 test image, so any document image built here gives its colour. An
                // empty box gives null.
                Image image = window.Field<PictureBox[]>("pictureBoxImage")[n].Image;
                return image == null ? (int?)null : ((Bitmap)image).GetPixel(4, 4).ToArgb();
            });
        }

        private void Shows(string path, string title, string text, string tree, Color? image)
        {
            Open(path, title, text);
            Assert.Equal(tree, window.Run(f => Tree(f.treeViewParagraph.Nodes)));
            // A null expected colour becomes null, so an empty first box is required when no image
            // is expected.
            Assert.Equal(image?.ToArgb(), Picture(0));
        }

        private Form Dialog(string text)
        {
            // Looks for a visible open form by caption, or null when there is none.
            return window.Run(f => Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Text == text && d.Visible));
        }

        private static string Word(string name)
        {
            // Two level-1 chapters with a level-2 section under the first. The red image sits in
            // chapter one and the yellow in chapter two. Each test builds its own copy under its
            // own name.
            return Documents.Docx(name, "ワード文書",
                Documents.Heading(1, "第一章") + Documents.Para("本文その一") + Documents.Picture("img1") +
                Documents.Heading(2, "第一節") + Documents.Para("本文その二") +
                Documents.Heading(1, "第二章") + Documents.Para("本文その三") + Documents.Picture("img2"),
                Color.Red, Color.Yellow);
        }

        [Fact]
        public void SelectingAnEntryOpensEachTypeAndShowsItsTitleTreeTextAndImages()
        {
            Shows(Documents.Text("utf8.txt", "これはUTF-8の文書です。", new UTF8Encoding(false)), "utf8.txt", "これはUTF-8の文書です。", "", null);
            // Code page 932 is Shift_JIS. With no BOM, the window must tell the encoding from the
            // bytes alone.
            Shows(Documents.Text("sjis.txt", "シフトJISの文書です。", Encoding.GetEncoding(932)), "sjis.txt", "シフトJISの文書です。", "", null);
            // The level-2 heading becomes a child of the first chapter, and the strip starts with
            // the red image of chapter one.
            Shows(Word("word.docx"), "ワード文書", "本文その一", "第一章(第一節) 第二章", Color.Red);
            // headings that open at level 2 and climb above it, and a level skipped before a new level 1
            Shows(Documents.Docx("levels.docx", "見出しの段", Documents.Heading(2, "a") + Documents.Para("本文") + Documents.Heading(3, "b") + Documents.Heading(2, "c") +
                Documents.Heading(1, "d") + Documents.Heading(3, "e") + Documents.Heading(1, "f") + Documents.Heading(2, "g") + Documents.Heading(3, "h") + Documents.Heading(2, "i")),
                "見出しの段", "本文", "a(b) c d(e) f(g(h) i)", null);
            // Slides are joined by a blank line, and tree nodes are numbered "1: ", "2: ".
            Shows(Documents.Pptx("slides.pptx", "スライド", "一枚目", "二枚目"), "スライド", "一枚目\n\n二枚目", "1: 一枚目 2: 二枚目", null);
            // Cells of the first sheet come one per line; the second sheet follows a blank line
            // with its name and then its cell. The tree has one node per sheet.
            Shows(Documents.Xlsx("book.xlsx", "ブック", new KeyValuePair<string, string[]>("果物", new[] { "A1=りんご", "B1=みかん", "AA2=@ぶどう" }),
                new KeyValuePair<string, string[]>("値段", new[] { "A1=120" })), "ブック", "りんご\nみかん\nぶどう\n\n値段\n\n120", "果物 値段", null);
            // The grid shows the first sheet, with columns headed by letter; B1 is row 0, column
            // 1.
            Assert.Equal("B:みかん", window.Run(f => f.dataGridViewTest.Columns[1].HeaderText + ":" + f.dataGridViewTest.Rows[0].Cells[1].Value));
            // a shared string, in the second row of the 27th column
            Assert.Equal("AA:ぶどう", window.Run(f => f.dataGridViewTest.Columns[26].HeaderText + ":" + f.dataGridViewTest.Rows[1].Cells[26].Value));
            // Three bookmarks, one of them nested, make three pages. Their texts follow each other
            // with no separator, and the expected tree puts all three side by side without
            // parentheses.
            Shows(Documents.Pdf("red.pdf", "PDF title", Documents.Png(Color.Red), Documents.Mark("Part 1", 1, Documents.Mark("Part 1.1", 2)), Documents.Mark("Part 2", 3)),
                "PDF title", "Page 1Page 2Page 3", "Part 1 Part 1.1 Part 2", Color.Red);
            // another document's image of the same name is not taken for this one's
            Shows(Documents.Pdf("blue.pdf", "Blue", Documents.Png(Color.Blue), Documents.Mark("Only", 1)), "Blue", "Page 1", "Only", Color.Blue);
            // Chapter titles become the tree, and the ePub's green image comes first in the strip.
            Shows(Documents.Epub("book.epub", "電子書籍", "第一章", "最初の章です。", "第二章", "次の章です。"), "電子書籍", "最初の章です。", "第一章 第二章", Color.Green);
            // The second heading is part of the text, running straight into its body. The blue
            // image comes from the folder's image.png.
            Shows(Documents.Daisy("daisy", "デイジー図書", "見出し一", "一つ目の本文。", "見出し二", "二つ目の本文。"), "デイジー図書", "一つ目の本文。\n\n見出し二二つ目の本文。", "見出し一 見出し二", Color.Blue);
            // The mail's tree is a single node holding the subject.
            Shows(Documents.Eml("mail.eml", "メールの件名", "メールの本文です。"), "メールの件名", "メールの本文です。", "メールの件名", null);
            // The feed's text starts at the first description and then lists the later item titles
            // and descriptions.
            Shows(Documents.Rss("feed.rdf", "フィード", "記事一", "記事一の説明", "記事二", "記事二の説明"), "フィード", "記事一の説明\n\n記事二\n\n記事二の説明", "記事一 記事二", null);
            // For an HTML file the title box shows the file name, not the <title> element.
            Shows(Documents.Text("page.html", "<html><head><title>ページ</title></head><body><p>ウェブの文書です。</p></body></html>", new UTF8Encoding(false)),
                "page.html", "ウェブの文書です。", "", null);
            Shows(Documents.Odt("text.odt", "オープン文書です。"), "text.odt", "オープン文書です。", "", null);

            // with the title read out (タイトルを読み上げる), a PDF that has none is headed by its file name
            window.Call("タイトルを読み上げるTToolStripMenuItem_Click", null, EventArgs.Empty);
            try
            {
                // No title and no image: the file name heads the tree title and the text, and the
                // strip stays empty.
                Shows(Documents.Pdf("untitled.pdf", null, null, Documents.Mark("Only", 1)), "untitled.pdf", "untitled", "Only", null);
                Assert.StartsWith("untitled", window.Run(f => f.richTextBoxMain.Text));
            }
            finally
            {
                // The handler toggles the option, so a second call turns it back off; it sits in
                // finally so a failure cannot leave it on.
                window.Call("タイトルを読み上げるTToolStripMenuItem_Click", null, EventArgs.Empty);
            }

            // a file that can't be read: the program's own message, and the window goes on
            Select(Documents.Text("broken.docx", "not a package", Encoding.ASCII));
            // The file has a .docx name but is not a package, so opening it fails and the error
            // dialog is expected.
            Assert.True(window.WaitUntil(f => Dialog("エラー") != null));
            window.Run(f => Dialog("エラー").Close());
            // The Play button being enabled again shows that the window is taking input once more.
            Assert.True(window.WaitUntil(f => Dialog("エラー") == null && f.buttonPlay.Enabled));
            // not left in the playlist the window keeps for its next start
            window.Run(f =>
            {
                f.listBoxFile.SelectedIndex = -1;
                f.listBoxFile.Items.Clear();
            });
        }

        /// <summary>
        /// Searches the whole tree in pre-order and returns the first node whose trimmed text
        /// matches. First throws when no node matches.
        /// </summary>
        private static TreeNode Node(MainForm f, string text)
        {
            return Nodes(f.treeViewParagraph.Nodes).First(n => n.Text.Trim() == text);
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            // Pre-order walk: each node, then all of its descendants, at any depth.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        private string Checked()
        {
            // Checked nodes in tree order, joined by spaces; an empty string when none are
            // checked.
            return window.Run(f => string.Join(" ", Nodes(f.treeViewParagraph.Nodes).Where(n => n.Checked).Select(n => n.Text)));
        }

        private void Click(string menu)
        {
            // The menu item is a private field found by name and clicked the way a user would.
            window.Run(f => window.Field<ToolStripMenuItem>(menu).PerformClick());
        }

        private void ShowsChapter(string chapter, string text)
        {
            Assert.Equal(chapter, window.Run(f => f.treeViewParagraph.SelectedNode.Text.Trim()));
            Assert.Contains(text, window.Run(f => f.richTextBoxMain.Text));
        }

        [Fact]
        public void TheChapterTreeShowsAChapterStepsThroughTheChaptersAndChecksThem()
        {
            Open(Word("chapters.docx"), "ワード文書", "本文その一");

            // clicking a chapter shows its text and its images
            window.Run(f => f.treeViewParagraph.SelectedNode = Node(f, "第二章"));
            // Choosing a chapter also moves the strip to that chapter's image, here the yellow
            // one.
            ShowsChapter("第二章", "本文その三");
            Assert.Equal(Color.Yellow.ToArgb(), Picture(0));
            window.Run(f => f.treeViewParagraph.SelectedNode = Node(f, "第一章"));
            ShowsChapter("第一章", "本文その一");
            Assert.Equal(Color.Red.ToArgb(), Picture(0));

            // next and previous chapter: the buttons and the menu 次の見出し / 前の見出し
            window.Run(f => f.buttonFastForward.PerformClick());
            ShowsChapter("第一節", "本文その二");
            Click("次の見出しTToolStripMenuItem");
            ShowsChapter("第二章", "本文その三");
            Click("前の見出しMToolStripMenuItem");
            ShowsChapter("第一節", "本文その二");
            window.Run(f => f.buttonRewind.PerformClick());
            ShowsChapter("第一章", "本文その一");

            // the check boxes: all, none, the subtree of the chapter right-clicked, the leaves
            Click("ToolStripParagraphMenuItem_CheckAll");
            // All three nodes are checked, listed in pre-order.
            Assert.Equal("第一章 第一節 第二章", Checked());
            Click("ToolStripParagraphMenuItem_CheckCancelAll");
            Assert.Equal("", Checked());
            window.Run(f =>
            {
                Rectangle r = Node(f, "第一章").Bounds;
                // The right mouse-down is raised inside 第一章's bounds, making it the node the
                // context menu acts on.
                window.Call("treeViewParagraph_MouseDown", f.treeViewParagraph, new MouseEventArgs(MouseButtons.Right, 1, r.X + 2, r.Y + 2, 0));
            });
            Click("ToolStripParagraphMenuItem_CheckNode");
            // Checking the node marks only what lies under 第一章, not 第一章 itself.
            Assert.Equal("第一節", Checked());
            Click("ToolStripParagraphMenuItem_CheckCancelNode");
            Assert.Equal("", Checked());
            // Only leaves are checked: 第一章 has a child, so it is left out.
            Click("ToolStripParagraphMenuItem_CheckNodeMostDepth");
            Assert.Equal("第一節 第二章", Checked());
            Click("ToolStripParagraphMenuItem_CheckCancelAll");

            // a slide clicked shows that slide
            Open(Documents.Pptx("chapters.pptx", "スライド", "一枚目", "二枚目"), "スライド", "一枚目");
            // Slide nodes sit at the top level in slide order, and selecting one shows only that
            // slide's text.
            window.Run(f => f.treeViewParagraph.SelectedNode = f.treeViewParagraph.Nodes[0]);
            Assert.Equal("一枚目", window.Run(f => f.richTextBoxMain.Text.Trim()));
            window.Run(f => f.treeViewParagraph.SelectedNode = f.treeViewParagraph.Nodes[1]);
            Assert.Equal("二枚目", window.Run(f => f.richTextBoxMain.Text.Trim()));
        }

        [Fact]
        public void TheFourPropertyMenusShowTheDocumentsProperties()
        {
            string path = Word("properties.docx");
            Open(path, "ワード文書", "本文その一");
            // The property list is private to PropertyForm and is read through reflection.
            ListView list = window.Run(f => (ListView)typeof(PropertyForm).GetField("listViewProperty", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.propForm));
            try
            {
                // Each of the four menus must open the same properties; the window menu, playlist
                // menu, tree menu and text menu are each tried in turn.
                foreach (string menu in new[] { "文書のプロパティPToolStripMenuItem", "ToolStripMenuItemFile_Property", "ToolStripParagraphMenuItem_Property", "ToolStripMenuItemText_Property" })
                {
                    window.Run(f =>
                    {
                        // The form is hidden first, so a visible form afterwards proves that this
                        // menu showed it.
                        f.propForm.Hide();
                        // the playlist's menu comes with a right-click on the entry
                        Rectangle r = f.listBoxFile.GetItemRectangle(0);
                        // The cursor is placed over entry 0 and the right mouse-down raised at the
                        // same point, as a real right-click would do.
                        Cursor.Position = f.listBoxFile.PointToScreen(new Point(r.X + 2, r.Y + 2));
                        window.Call("listBoxFile_MouseDown", f.listBoxFile, new MouseEventArgs(MouseButtons.Right, 1, r.X + 2, r.Y + 2, 0));
                    });
                    Click(menu);
                    Assert.True(window.Run(f => f.propForm.Visible), menu);
                    // Maps each property name to its value in the second column.
                    Dictionary<string, string> shown = window.Run(f => list.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text));
                    Assert.Equal("properties.docx", shown["ファイル名"]);
                    Assert.Equal("ワード文書", shown["タイトル"]);
                    Assert.Equal("副題", shown["サブタイトル"]);
                    Assert.Equal("作者", shown["作成者"]);
                }
            }
            finally
            {
                window.Run(f => f.propForm.Hide());
            }
        }

        [Fact]
        public void TheImageStripEnlargesAndStepsAndThePictureAndTextZoom()
        {
            Open(Word("images.docx"), "ワード文書", "本文その一");
            PictureBox[] boxes = window.Field<PictureBox[]>("pictureBoxImage");
            PictureBox big = window.Field<PictureBox>("pictureBoxBig");

            // click to enlarge, click to close
            window.Call("pictureBox_Click", boxes[0], EventArgs.Empty);
            Assert.True(window.Run(f => f.Controls.Contains(big) && big.Image == boxes[0].Image));
            window.Call("pictureBoxBig_Click", big, EventArgs.Empty);
            Assert.False(window.Run(f => f.Controls.Contains(big)));

            // step forward and back, and forward by resting on the next image
            window.Call("pictureBox_Click", boxes[1], EventArgs.Empty);
            // After stepping forward, the first box holds yellow and the third holds red.
            Assert.Equal(new int?[] { Color.Yellow.ToArgb(), Color.Red.ToArgb() }, new[] { Picture(0), Picture(2) });
            window.Call("pictureBox_Click", boxes[2], EventArgs.Empty);
            Assert.Equal(Color.Red.ToArgb(), Picture(0));
            window.Call("pictureBox_MouseMove", boxes[1], new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            // Resting the mouse on a box steps only after a delay, so this waits up to 5000 ms.
            Assert.True(window.WaitUntil(f => Picture(0) == Color.Yellow.ToArgb(), 5000));

            // picture zoom (button, bar) and text zoom (button, bar, slider)
            ApplicationSetting setting = window.Form.app_setting;
            int pictureZoom = setting.app_picturezoom, textZoom = setting.app_textzoom;
            float size = window.Field<float>("fBaseFontSize");
            // The zoom settings, base font size and Apply state are saved so the finally block can
            // restore them.
            bool apply = window.Run(f => window.Field<Button>("buttonApply").Enabled);
            try
            {
                window.Call("buttonImageZoomIn_Click", null, EventArgs.Empty);
                // Integer arithmetic: for example, zoom 150 gives 40 × 150 / 100 = 60.
                Assert.Equal(40 * setting.app_picturezoom / 100, window.Run(f => boxes[0].Width));
                window.Run(f => window.Field<ProgressBar>("progressBarZoomPicture").Value = 200);
                window.Call("progressBarZoomPicture_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // 80 = 40 × 200 / 100, the value just put in the bar, even though the click is at
                // x 0.
                Assert.Equal(80, window.Run(f => boxes[0].Width));

                window.Call("buttonZoomIn_Click", null, EventArgs.Empty);
                // One step of text zoom multiplies the base font size by the old zoom plus one.
                Assert.Equal(size * (textZoom + 1), window.Run(f => f.richTextBoxMain.Font.Size));
                window.Run(f => window.Field<ProgressBar>("progressBarZoomText").Value = 3);
                window.Call("progressBarZoomText_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The bar value 3 gives three times the base size.
                Assert.Equal(size * 3, window.Run(f => f.richTextBoxMain.Font.Size));
                ColorSlider slider = window.Field<ColorSlider>("trackBarTextZoom2");
                // OnKeyDown is protected, so PageUp is sent through reflection. The expected size
                // moves the zoom from 3 to 8.
                window.Run(f => typeof(ColorSlider).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(slider, new object[] { new KeyEventArgs(Keys.PageUp) }));
                Assert.Equal(size * 8, window.Run(f => f.richTextBoxMain.Font.Size));

                // the next document's images start again from its first
                Open(Documents.Epub("images.epub", "電子書籍", "第一章", "最初の章です。"), "電子書籍", "最初の章です。");
                window.Call("buttonImageZoomIn_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Green.ToArgb(), Picture(0));
                // The width again follows the stored zoom setting after one zoom-in.
                Assert.Equal(40 * setting.app_picturezoom / 100, window.Run(f => boxes[0].Width));
            }
            finally
            {
                window.Run(f =>
                {
                    // Puts back the saved zooms and slider position, and the Apply and Save
                    // buttons that zooming enables.
                    f.ZoomChangePicture(pictureZoom);
                    f.ZoomChangeText(textZoom);
                    window.Field<ColorSlider>("trackBarTextZoom2").Value = textZoom;
                    window.Field<Button>("buttonApply").Enabled = apply;
                    window.Field<Button>("buttonApplySave").Enabled = apply;
                });
            }
        }

        [Fact]
        public void OnOpeningRubyIsTakenOutOfTheTextAndItsReadingsGoToTheUserDictionary()
        {
            // ルビを取り除く: the document opens again without its readings
            Open(Documents.Text("ruby.txt", "漢字（かんじ）と仮名《かな》を読む。", new UTF8Encoding(false)), "ruby.txt", "漢字（かんじ）と仮名《かな》を読む。");
            window.Call("ルビを取り除くRToolStripMenuItem_Click", null, EventArgs.Empty);
            try
            {
                // With the option on, the same document is read again without either kind of
                // reading.
                Assert.True(window.WaitUntil(f => f.richTextBoxMain.Text.Contains("漢字と仮名を読む。")), window.Run(f => f.richTextBoxMain.Text));
            }
            finally
            {
                window.Call("ルビを取り除くRToolStripMenuItem_Click", null, EventArgs.Empty);
            }

            // ルビを辞書に登録する (on by default): the readings of a Word document's ruby, and of a DAISY
            // book's, which are in the content file that its smil names
            Assert.True(window.Form.app_setting.app_add_dictionary_ruby);
            // The loop body is the try itself: each document is opened, and its word is removed
            // from the user dictionary even when the check fails.
            foreach (string document in new[] { Documents.Docx("ruby.docx", "ルビ文書", Documents.Heading(1, "章") + Documents.Ruby("鬱金", "うこん")),
                Documents.Daisy("rubydaisy", "ルビ文書", "章", "<ruby><rb>鬱金</rb><rt>うこん</rt></ruby>") })
            try
            {
                Open(document, "ルビ文書", "鬱金");
                // Lists the user dictionary as word=reading pairs by index. The hiragana reading
                // うこん is expected in katakana, ウコン. Each StringBuilder is a 256-character buffer
                // that the call fills.
                Assert.Contains("鬱金=ウコン", Enumerable.Range(0, (int)Voice.GetUserWordDicCount()).Select(i =>
                {
                    StringBuilder word = new StringBuilder(256), reading = new StringBuilder(256);
                    Voice.GetUserDicWord((uint)i, word);
                    Voice.GetUserDicReading((uint)i, reading);
                    return word + "=" + reading;
                }));
            }
            finally
            {
                Voice.RemoveUserWordDic("鬱金", "ウコン", 1);
            }
        }

        [Fact]
        public void TheCellGridPaintsTheSheetsJapaneseText()
        {
            // A number and a Japanese string side by side; B1 is the string the test looks for.
            Open(Documents.Xlsx("grid.xlsx", "ブック", new KeyValuePair<string, string[]>("果物", new[] { "A1=120", "B1=みかん" })), "ブック", "みかん");
            // the cell B1 as the grid paints it: dark text inside its borders (Mono leaves out a line
            // that its row is too low for)
            Assert.True(window.Run(f =>
            {
                // The display rectangle of column 1, row 0, which is B1.
                Rectangle cell = f.dataGridViewTest.GetCellDisplayRectangle(1, 0, false);
                using (Bitmap shot = new Bitmap(f.dataGridViewTest.Width, f.dataGridViewTest.Height))
                {
                    f.dataGridViewTest.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    // Looks 2 pixels inside each edge to skip the borders. Any pixel darker than
                    // brightness 0.5 counts as painted text.
                    return Enumerable.Range(cell.Left + 2, cell.Width - 4).Any(x => Enumerable.Range(cell.Top + 2, cell.Height - 4).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.5));
                }
            }));
        }

        /// <summary>A click on entry n of the playlist (only it is left selected).</summary>
        private void ClickEntry(int n)
        {
            window.Run(f =>
            {
                Rectangle r = f.listBoxFile.GetItemRectangle(n);
                // The protected mouse handlers are called through reflection so that the list box
                // handles the click itself, unlike Select, which sets indices.
                foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f.listBoxFile, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0) });
            });
        }

        [Fact]
        public void ADocumentOpenedAfterAChapterOfAnotherShowsItsOwnText()
        {
            string epub = Documents.Epub("after.epub", "電子書籍", "第一章", "最初の章です。", "第二章", "次の章です。");
            string text = Documents.Text("after.txt", "次の文書です。", new UTF8Encoding(false));
            Open(Word("before.docx"), "ワード文書", "本文その一");
            // Entries 0 and 1 are the two copies of before.docx added by Open, so the ePub is
            // entry 2 and the text file entry 3.
            window.Run(f => f.listBoxFile.Items.AddRange(new object[] { new DictionaryEntry(epub, "after.epub"), new DictionaryEntry(text, "after.txt") }));

            // the chapter left selected is not read from the next document (an ePub ended the program, a text file showed empty)
            window.Run(f => f.treeViewParagraph.SelectedNode = Node(f, "第一章"));
            // Clicking the ePub while a chapter of the Word document is still selected.
            ClickEntry(2);
            Assert.True(window.WaitUntil(f => f.textBoxTitle.Text == "電子書籍" && f.richTextBoxMain.Text.Contains("最初の章です。")));
            window.Run(f => f.treeViewParagraph.SelectedNode = Node(f, "第二章"));
            // A chapter of the ePub is left selected before moving on to the text file.
            ClickEntry(3);
            Assert.True(window.WaitUntil(f => f.richTextBoxMain.Text.Contains("次の文書です。")), window.Run(f => f.richTextBoxMain.Text));
        }

        [Fact]
        public void AnEpubSavedUnderAnotherNameOpensAgainWithItsChapterLevels()
        {
            // Only the path is taken; any earlier file of that name is deleted.
            string jdx = Documents.NewFile("levels.jdx");
            Open(Documents.Epub("levels.epub", "電子書籍", "第一章", "最初の章です。", "第二章", "次の章です。"), "電子書籍", "最初の章です。");
            SaveAs(jdx);
            // Opened again, the saved file shows its file name as the title, and its text includes
            // the second chapter.
            Open(jdx, "levels.jdx", "次の章です。");
            // The chapter levels survive the save: two top-level nodes and no children.
            Assert.Equal("第一章 第二章", window.Run(f => Tree(f.treeViewParagraph.Nodes)));

            // a DAISY book saved as an ePub takes its image along
            string epub = Documents.NewFile("daisy.epub");
            Open(Documents.Daisy("daisyepub", "デイジー図書", "見出し一", "一つ目の本文。"), "デイジー図書", "一つ目の本文。");
            SaveAs(epub);
            Open(epub, "デイジー図書", "一つ目の本文。");
            // The DAISY book's blue image is carried into the saved ePub.
            Assert.Equal(Color.Blue.ToArgb(), Picture(0));
        }

        /// <summary>Leaves edit mode with 名前を付けて保存 under the name.</summary>
        private void SaveAs(string path)
        {
            // Enters edit mode, then raises a key-down on the text as typing would.
            window.Call("buttonModify_Click", null, EventArgs.Empty);
            window.Call("richTextBoxMain_KeyDown", null, new KeyEventArgs(Keys.A));
            // 名前を付けて保存 in the save dialog, the name in the file dialog, then 保存しました
            System.Threading.Tasks.Task save = ModalDialogs.Start(window, f => ModalDialogs.Call(f, "buttonModify_Click"));
            ModalDialogs.Answer(window, x => x is SaveConfirmForm, DialogResult.Retry);
            // The file dialog is found as a form type nested in CommonDialog.
            Form dialog = ModalDialogs.Find(window, x => x.GetType().DeclaringType == typeof(CommonDialog));
            // BeginInvoke queues the work on the dialog's own thread. The name goes into the combo
            // box holding the suggested .docx name, and then Save is pressed.
            dialog.BeginInvoke(new Action(() =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".docx")).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }));
            ModalDialogs.Answer(window, ModalDialogs.IsMessageBox, DialogResult.OK);
            // Waits up to 10 s for the save click to return after the closing message box.
            Assert.True(save.Wait(10000));
        }
    }
}
