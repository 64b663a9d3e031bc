using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Ionic.Zip;
using JukeDoX2.DocumentReader;
using JukeDoX2.Settings;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace JukeDoX2.Tests
{
    /// <summary>
    /// Each reader type opened from a small file through ReaderFactory.Create, as MainForm.5.cs
    /// does: OpenPackageCheck, ReadAll(0), GetParagraphTree, GetParagraphText, GetDocPart(0) and
    /// the title property.
    /// </summary>
    public class ReaderTests
    {
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "JukeDoX2.ReaderTests");

        private static JukeDoXReader Open(string path, TreeView tree)
        {
            JukeDoXReader reader = new ReaderFactory().Create(path);
            Assert.True(reader.OpenPackageCheck());
            Assert.True(reader.ReadAll(0));
            reader.GetParagraphTree(tree);
            return reader;
        }

        private static string Text(JukeDoXReader reader, int num)
        {
            List<Bitmap> bitmapList = new List<Bitmap>();
            return reader.GetParagraphText(num, ref bitmapList, 0);
        }

        private static string Title(JukeDoXReader reader)
        {
            return reader.GetCoreFilePropaties(ReaderFactory.infoArray[(int)reader.GetFileType()].propeties.sTitle);
        }

        private static string NewFile(string name)
        {
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        private static void WriteCore(CoreFilePropertiesPart part, string title)
        {
            using (StreamWriter writer = new StreamWriter(part.GetStream()))
            {
                writer.Write("<cp:coreProperties xmlns:cp=\"http://schemas.openxmlformats.org/package/2006/metadata/core-properties\""
                    + " xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:title>" + title + "</dc:title><dc:language>ja-JP</dc:language></cp:coreProperties>");
            }
        }

        [Fact]
        public void WordOpensIntoItsHeadingTreeSectionsAndProperties()
        {
            string path = NewFile("two headings.docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                WriteCore(doc.AddCoreFilePropertiesPart(), "Word title");
                Func<string, string, W.Paragraph> para = (style, text) => new W.Paragraph(
                    new W.ParagraphProperties(new W.ParagraphStyleId { Val = style }), new W.Run(new W.Text(text)));
                doc.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    para("1", "Chapter one"), new W.Paragraph(new W.Run(new W.Text("First text"))),
                    para("2", "Section two"), new W.Paragraph(new W.Run(new W.Text("Second text")))));
            }

            TreeView tree = new TreeView();
            JukeDoXReader reader = Open(path, tree);

            Assert.Equal(FileType.Word, reader.GetFileType());
            Assert.Equal("Chapter one", tree.Nodes[0].Text);
            Assert.Equal(1, tree.Nodes[0].Nodes[0].Tag);
            Assert.Equal("Section two\n\nSecond text", Text(reader, 1));
            Assert.Equal(new[] { "Chapter one", "Section two" }, reader.dataInfo.dataArray.Select(d => d.sParagraph));
            Assert.Equal(new[] { 1, 2 }, reader.dataInfo.dataArray.Select(d => d.iLevel));
            Assert.Equal("Chapter one\n\nFirst text", reader.dataInfo.dataArray[0].sBody);
            Assert.Equal("Chapter one\r\nFirst text\r\nSection two\r\nSecond text\r\n", reader.GetDocPart(0));
            Assert.Equal("Word title", Title(reader));
            Assert.Equal("ja-JP", reader.dataInfo.fileProperty.sLocale);
        }

        [Fact]
        public void PowerPointOpensIntoOneSectionPerSlide()
        {
            string path = NewFile("two slides.pptx");
            using (PresentationDocument doc = PresentationDocument.Create(path, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
            {
                WriteCore(doc.AddCoreFilePropertiesPart(), "Slides title");
                PresentationPart part = doc.AddPresentationPart();
                part.Presentation = new P.Presentation();
                foreach (string text in new[] { "Slide one", "Slide two" })
                {
                    part.AddNewPart<SlidePart>().Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree(
                        new P.Shape(new P.TextBody(new A.Paragraph(new A.Run(new A.Text(text))))))));
                }
            }

            JukeDoXReader reader = Open(path, new TreeView());

            Assert.Equal(FileType.PowerPoint, reader.GetFileType());
            Assert.Equal(new[] { "Slide one\r\n\r\n", "Slide two\r\n\r\n" }, reader.GetParagraphList().Cast<string>());
            Assert.Equal("Slide two\r\n\r\n", Text(reader, 1));
            Assert.Equal(new[] { "Slide one\r\n\r\n", "Slide two\r\n\r\n" }, reader.dataInfo.dataArray.Select(d => d.sBody));
            Assert.Equal("Slide one\r\n\r\nSlide two\r\n\r\n", reader.GetDocPart(0));
            Assert.Equal("Slides title", Title(reader));
        }

        [Fact]
        public void ExcelOpensIntoOneSectionPerSheetWithItsCells()
        {
            string path = NewFile("two sheets.xlsx");
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WriteCore(doc.AddCoreFilePropertiesPart(), "Book title");
                WorkbookPart book = doc.AddWorkbookPart();
                book.Workbook = new S.Workbook(new S.Sheets());
                book.AddNewPart<SharedStringTablePart>().SharedStringTable = new S.SharedStringTable(new S.SharedStringItem(new S.Text("banana")));
                Action<string, S.Row[]> addSheet = (name, rows) =>
                {
                    WorksheetPart sheet = book.AddNewPart<WorksheetPart>();
                    sheet.Worksheet = new S.Worksheet(new S.SheetData(rows));
                    book.Workbook.Sheets.Append(new S.Sheet { Name = name, Id = book.GetIdOfPart(sheet), SheetId = (uint)book.Workbook.Sheets.Count() + 1 });
                };
                addSheet("Fruits", new[] {
                    new S.Row(new S.Cell { CellReference = "A1", DataType = S.CellValues.InlineString, InlineString = new S.InlineString(new S.Text("apple")) }),
                    new S.Row(new S.Cell { CellReference = "C2", DataType = S.CellValues.SharedString, CellValue = new S.CellValue("0") }) });
                addSheet("Prices", new[] { new S.Row(new S.Cell { CellReference = "B1", CellValue = new S.CellValue("120") }) });
            }

            TreeView tree = new TreeView();
            JukeDoXReader reader = Open(path, tree);

            Assert.Equal(FileType.Excel, reader.GetFileType());
            Assert.Equal(new[] { "Fruits", "Prices" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(1, tree.Nodes[1].Tag);
            Defines.Structs.CellData[] cells = reader.GetCellValue(0, "", "").Cast<Defines.Structs.CellData>().ToArray();
            Assert.Equal(new[] { "A1 1 1 apple", "C2 2 3 banana" }, cells.Select(c => c.address + " " + c.rowIndex + " " + c.columnIndex + " " + c.value));
            Assert.Equal("C", ExcelReader.ConvertToAlphabet(2));
            Assert.Equal("AA", ExcelReader.ConvertToAlphabet(26));
            DictionaryEntry entry = (DictionaryEntry)reader.GetCellListExcel((string)reader.GetParagraphList()[1]).Cast<object>().Single();
            Assert.Equal("B1=120", entry.Key + "=" + entry.Value);
            Assert.Equal("Prices", reader.dataInfo.dataArray[1].sParagraph);
            Assert.Equal("Fruits\r\n\r\napple\r\nbanana\r\n\r\nPrices\r\n\r\n120\r\n\r\n", reader.GetDocPart(0));
            Assert.Equal("Book title", Title(reader));
        }

        [Fact]
        public void PdfOpensIntoOneSectionPerBookmark()
        {
            string path = NewFile("two bookmarks.pdf");
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            List<BookmarkNode> marks = new List<BookmarkNode>();
            foreach (int i in new[] { 1, 2 })
            {
                builder.AddPage(PageSize.A4).AddText("Page " + i, 12, new PdfPoint(50, 700), font);
                marks.Add(new DocumentBookmarkNode("Part " + i, 0, new ExplicitDestination(i, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new BookmarkNode[0]));
            }
            builder.DocumentInformation.Title = "Pdf title";
            builder.Bookmarks = new Bookmarks(marks);
            File.WriteAllBytes(path, builder.Build());

            TreeView tree = new TreeView();
            JukeDoXReader reader = Open(path, tree);

            Assert.Equal(FileType.PDF, reader.GetFileType());
            Assert.Equal(new[] { "Part 1", "Part 2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(1, tree.Nodes[1].Tag);
            Assert.Equal("Page 2", Text(reader, 1).Trim());
            Assert.Equal("Part 1", reader.dataInfo.dataArray[0].sParagraph);
            Assert.Contains("Page 1", reader.GetDocPart(0));
            Assert.Equal("Pdf title", Title(reader));
        }

        [Fact]
        public void EpubOpensIntoItsChaptersAndProperties()
        {
            string path = NewFile("two chapters.epub");
            Func<int, string> navPoint = i => "<navPoint id=\"p" + i + "\"><navLabel><text>Chapter " + i + "</text></navLabel><content src=\"ch" + i + ".xhtml\"/></navPoint>";
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("mimetype", "application/epub+zip");
                zip.AddEntry("META-INF/container.xml", "<container xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\"><rootfiles><rootfile full-path=\"OEBPS/content.opf\"/></rootfiles></container>");
                zip.AddEntry("OEBPS/content.opf", "<package xmlns=\"http://www.idpf.org/2007/opf\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><metadata><dc:title>Book title</dc:title>"
                    + "<dc:language>en</dc:language></metadata><manifest><item id=\"ncx\" href=\"toc.ncx\"/></manifest></package>");
                zip.AddEntry("OEBPS/toc.ncx", "<ncx xmlns=\"http://www.daisy.org/z3986/2005/ncx/\"><navMap>" + navPoint(1) + navPoint(2) + "</navMap></ncx>");
                foreach (int i in new[] { 1, 2 })
                {
                    zip.AddEntry("OEBPS/ch" + i + ".xhtml", "<html xmlns=\"http://www.w3.org/1999/xhtml\"><body><h1>Chapter " + i + "</h1><p>Text " + i + "</p></body></html>");
                }
                zip.Save(path);
            }

            TreeView tree = new TreeView();
            JukeDoXReader reader = Open(path, tree);

            Assert.Equal(FileType.ePub, reader.GetFileType());
            Assert.Equal(new[] { "Chapter 1", "Chapter 2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(1, tree.Nodes[1].Tag);
            Assert.Equal("Chapter 2Text 2", Text(reader, 1));
            Assert.Equal("Chapter 1", reader.dataInfo.dataArray[0].sParagraph);
            Assert.Equal("Book title", Title(reader));
            Assert.Equal("en", reader.dataInfo.fileProperty.sLocale);
        }

        [Fact]
        public void DaisyOpensFromNccIntoItsHeadingsAndTheirText()
        {
            string book = NewFile("daisy");
            Directory.CreateDirectory(book);
            string html = "<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta name=\"dc:title\" content=\"Daisy title\"/><meta name=\"dc:language\" content=\"ja\"/></head><body>";
            File.WriteAllText(Path.Combine(book, "ncc.html"), html + "<h1><a href=\"s1.smil#t1\">Chapter 1</a></h1><h1><a href=\"s2.smil#t2\">Chapter 2</a></h1></body></html>");
            File.WriteAllText(Path.Combine(book, "content.html"), html + "<h1 id=\"c1\">Chapter 1</h1><p><span>Text 1</span></p><h1 id=\"c2\">Chapter 2</h1><p><span>Text 2</span></p></body></html>");
            foreach (int i in new[] { 1, 2 })
            {
                File.WriteAllText(Path.Combine(book, "s" + i + ".smil"), "<smil><body><seq><par><text id=\"t" + i + "\" src=\"content.html#c" + i + "\"/></par></seq></body></smil>");
            }

            TreeView tree = new TreeView();
            JukeDoXReader reader = Open(Path.Combine(book, "ncc.html"), tree);

            Assert.Equal(FileType.DAISY, reader.GetFileType());
            Assert.Equal(2, tree.GetNodeCount(true));
            Assert.Equal("Text 2", Text(reader, 1));
            Assert.Equal(new[] { "Chapter 1", "Chapter 2" }, reader.dataInfo.dataArray.Select(d => d.sParagraph));
            Assert.Equal(string.Join(Environment.NewLine, "Text 1", "", "Text 2", "", ""), reader.GetDocPart(0));
            Assert.Equal("Daisy title", Title(reader));
            Assert.Equal("ja", reader.dataInfo.fileProperty.sLocale);
        }

        [Fact]
        public void MailOpensIntoItsTextAndHeaderProperties()
        {
            string path = NewFile("mail.eml");
            string body = Encoding.ASCII.GetString(Encoding.GetEncoding("iso-2022-jp").GetBytes("明日は十時から。"));
            File.WriteAllText(path, "Subject: =?UTF-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes("会議のお知らせ")) + "?=\r\n"
                + "From: Sender <sender@example.com>\r\nDate: Mon, 1 Jan 2024 09:00:00 +0900\r\nContent-Type: multipart/alternative;\r\n boundary=\"b1\"\r\n\r\n"
                + "--b1\r\nContent-Type: text/plain; charset=ISO-2022-JP\r\n\r\n" + body + "\r\n--b1\r\nContent-Type: text/html\r\n\r\n<p>html</p>\r\n--b1--\r\n", Encoding.ASCII);

            TreeView tree = new TreeView();
            JukeDoXReader reader = Open(path, tree);

            Assert.Equal(FileType.Mail, reader.GetFileType());
            Assert.Equal("会議のお知らせ", Title(reader));
            Assert.Equal("会議のお知らせ", tree.Nodes[0].Text);
            Assert.Equal("明日は十時から。\r\n", reader.GetDocPart(0));
            Assert.Equal("明日は十時から。\r\n", reader.dataInfo.dataArray.Single().sBody);
            Assert.Equal("Sender <sender@example.com>", reader.dataInfo.fileProperty.sCreator);
            Assert.Equal("Mon, 1 Jan 2024 09:00:00 +0900", reader.dataInfo.fileProperty.sModified);
        }

        [Fact]
        public void RssOpensIntoOneSectionPerItem()
        {
            string path = NewFile("feed.rdf");
            File.WriteAllText(path, "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns=\"http://purl.org/rss/1.0/\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">"
                + "<channel><title>Feed title</title><description>Feed text</description><dc:language>ja</dc:language></channel>"
                + "<item><title>News 1</title><description>Text 1</description></item><item><title>News 2</title><description>Text 2</description></item></rdf:RDF>");

            TreeView tree = new TreeView();
            JukeDoXReader reader = Open(path, tree);

            Assert.Equal(FileType.RSS, reader.GetFileType());
            Assert.Equal(new[] { "News 1", "News 2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("News 2\r\n\r\nText 2", Text(reader, 1));
            Assert.Equal("News 1\r\n\r\nText 1\r\n\r\nNews 2\r\n\r\nText 2\r\n\r\n", reader.GetDocPart(0));
            Assert.Equal("Feed title", Title(reader));
            Assert.Equal("Feed text", reader.dataInfo.fileProperty.sDescription);
            Assert.Equal("ja", reader.dataInfo.fileProperty.sLocale);
        }
    }
}
