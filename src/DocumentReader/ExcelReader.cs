/*
 * Reads a workbook as one paragraph per sheet, in workbook order, and turns each sheet's non-empty
 * cells into lines of text. Every public method opens the package through the base class, reads
 * what it needs, and closes it again before returning. Because of this, methods that call one
 * another (GetParagraphText calls GetParagraphTitle and GetCellValue) each reopen the file. Sheet
 * names come from GetParagraphList and cell data from GetCellValue, and all the text, tree and
 * lookup methods build on these two. Errors inside a read are swallowed, and the method returns
 * whatever was collected so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using JukeDoX2.Settings;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// Excel ブック（.xlsx/.xlsm）のリーダー。シート 1 枚が 1 段落で、段落番号はシートの順番（0 から）。
    /// </summary>
    public class ExcelReader : XmlReaderBase
    {
        public ExcelReader(string sFilePath, FileType fileType)
        {
            this.sFilePath = sFilePath;
            this.fileType = fileType;
        }

        public override string GetCoreFilePropaties(string sFormat)
        {
            if (!OpenPackage())
            {
                return "";
            }

            string sValue = "";
            try
            {
                // The core properties are a separate XML part. They are loaded into an XmlDocument
                // so the base helper can find an element by qualified name, such as "dc:title".
                SpreadsheetDocument sdoc = SpreadsheetDocument.Open(myPackage);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sdoc.CoreFilePropertiesPart.GetStream());
                sValue = GetCoreFilePropaties(ref xmlDoc, sFormat);
            }
            catch (Exception)
            {
            }
            // The package is closed on every path, including after a failed read, so the next call
            // reopens the file.
            ClosePackage();
            return sValue;
        }

        // 全シートのテキスト
        public override string GetDocPart(int iMode)
        {
            // Each sheet's text already ends with a blank line from GetParagraphText, so joining
            // the sheets directly keeps them separated.
            StringBuilder sb = new StringBuilder();
            List<Bitmap> bitmapList = new List<Bitmap>();
            int iCount = GetParagraphCount();
            for (int i = 0; i < iCount; i++)
            {
                sb.Append(GetParagraphText(i, ref bitmapList, iMode));
            }
            return sb.ToString();
        }

        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode)
        {
            // This overload builds no per-paragraph part for workbooks and always returns an empty
            // string.
            return "";
        }

        public override int GetParagraphCount()
        {
            // Counting opens the package to list the sheet names, so the count is 0 when the file
            // cannot be opened.
            return GetParagraphList().Count;
        }

        // シート名のリスト
        public override ArrayList GetParagraphList()
        {
            ArrayList list = new ArrayList();
            if (!OpenPackage())
            {
                return list;
            }

            try
            {
                SpreadsheetDocument sdoc = SpreadsheetDocument.Open(myPackage);
                foreach (Sheet sheet in sdoc.WorkbookPart.Workbook.Sheets.Elements<Sheet>())
                {
                    list.Add(sheet.Name.Value);
                }
            }
            catch (Exception)
            {
            }
            ClosePackage();
            return list;
        }

        // シートごとのノード（Tag はシート番号）
        public override bool GetParagraphTree(TreeView treeView)
        {
            // Tree node i carries tag i, which matches the paragraph number used by
            // GetParagraphText and GetParagraphTitle.
            ArrayList list = GetParagraphList();
            for (int i = 0; i < list.Count; i++)
            {
                TreeNode node = treeView.Nodes.Add((string)list[i]);
                node.Tag = i;
            }
            return list.Count > 0;
        }

        public override string GetParagraphTitle(int num)
        {
            ArrayList list = GetParagraphList();
            // Numbers out of range, including negative ones, give an empty title instead of an
            // exception.
            if (num < 0 || num >= list.Count)
            {
                return "";
            }
            return (string)list[num];
        }

        /// <summary>
        /// シート名と空行のあとに、値のあるセルを 1 行ずつ並べる（行順、行内は列順）。
        /// </summary>
        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode)
        {
            StringBuilder sb = new StringBuilder();
            // For example, sheet "Sales" with A1=Item and B1=10 gives "Sales", a blank line,
            // "Item", "10", and then a closing blank line.
            sb.Append(GetParagraphTitle(num) + "\r\n\r\n");
            foreach (Defines.Structs.CellData cell in GetCellValue(num, "", ""))
            {
                sb.Append(cell.value + "\r\n");
            }
            sb.Append("\r\n");
            return sb.ToString();
        }

        public override List<RubyInfo> GetRubyList()
        {
            return new List<RubyInfo>();
        }

        /// <summary>
        /// num 番目のシートの、値のあるセル（行番号・列番号は 1 から）。
        /// </summary>
        public override ArrayList GetCellValue(int num, string worksheetName, string cellName)
        {
            ArrayList list = new ArrayList();
            if (!OpenPackage())
            {
                return list;
            }

            try
            {
                SpreadsheetDocument sdoc = SpreadsheetDocument.Open(myPackage);
                WorkbookPart workbookPart = sdoc.WorkbookPart;
                // ElementAt throws for a sheet number outside the workbook, and the catch turns
                // that into an empty list.
                Sheet sheet = workbookPart.Workbook.Sheets.Elements<Sheet>().ElementAt(num);
                WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id.Value);
                SharedStringTablePart sharedStrings = workbookPart.SharedStringTablePart;

                // Cells are visited in the order they appear in the sheet XML.
                foreach (Cell c in worksheetPart.Worksheet.Descendants<Cell>())
                {
                    // A cell without a value element falls back to its inner text, which covers
                    // inline strings.
                    string value = c.CellValue != null ? c.CellValue.Text : c.InnerText;
                    if (c.DataType != null && c.DataType.Value == CellValues.SharedString)
                    {
                        // For shared-string cells, the stored value is an index into the
                        // workbook's shared string table; for example, "3" selects the fourth
                        // entry.
                        value = sharedStrings.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
                    }
                    // Empty cells are skipped, so the list holds only cells whose value is
                    // non-empty.
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }

                    // "B3" は列 2、行 3
                    Defines.Structs.CellData data = new Defines.Structs.CellData();
                    data.address = c.CellReference.Value;
                    // The leading letters are the column. For example, "AA10" gives A→1, then
                    // 1*26+1=27 for the column, and the rest, 10, is the row.
                    string sColumn = new string(data.address.TakeWhile(char.IsLetter).ToArray());
                    foreach (char ch in sColumn.ToUpper())
                    {
                        data.columnIndex = data.columnIndex * 26 + (ch - 'A' + 1);
                    }
                    data.rowIndex = int.Parse(data.address.Substring(sColumn.Length));
                    data.value = value;
                    list.Add(data);
                }
            }
            catch (Exception)
            {
            }
            ClosePackage();
            return list;
        }

        /// <summary>
        /// シート名を指定してセルリストを取得（Key : セル番地、Value : 値）
        /// </summary>
        public override ArrayList GetCellListExcel(string sheetName)
        {
            ArrayList list = new ArrayList();
            // Only the first sheet with exactly this name is used. An unknown name returns an
            // empty list without reading any cells.
            int num = GetParagraphList().IndexOf(sheetName);
            if (num < 0)
            {
                return list;
            }
            foreach (Defines.Structs.CellData cell in GetCellValue(num, sheetName, ""))
            {
                // Each entry pairs the cell address, such as "B3", with its text value.
                list.Add(new DictionaryEntry(cell.address, cell.value));
            }
            return list;
        }

        /// <summary>
        /// 0 から数えた列番号を列名にする（0 → "A"、25 → "Z"、26 → "AA"）
        /// </summary>
        public static string ConvertToAlphabet(int column)
        {
            string sName = "";
            // This is bijective base 26. For column 27, n=28 gives letter (27%26) = B, then n=1
            // gives A, so the result is "AB". Negative columns give an empty string.
            for (int n = column + 1; n > 0; n = (n - 1) / 26)
            {
                sName = (char)('A' + (n - 1) % 26) + sName;
            }
            return sName;
        }
    }
}
