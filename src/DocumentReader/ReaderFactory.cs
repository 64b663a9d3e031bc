/*
 * Picks a document reader for a file path by matching the path against a static table of known
 * formats. Create walks the table in order, and the first entry whose pattern matches the file's
 * extension or its base name sets the FileType. createReader then turns that type into the
 * matching reader object, or into OtherReader when nothing matched. The same table also records,
 * for each format, which metadata tag or header name maps to each FileProperties field. Create
 * reports any failure by returning null instead of throwing.
 */
using System;

namespace JukeDoX2.DocumentReader
{
    public class ReaderFactory
    {
        /// <summary>
        /// Table order decides ties, because Create stops at the first match. Patterns are compared
        /// only through their extension part or their name-without-extension part, so "*" acts as a
        /// wildcard only in practice. The PDF entry sets no sLocale, so that property stays null,
        /// while an empty string in the Mail or RSS entries marks a field that format has no key
        /// for. "*.xml" falls to RSS because no earlier entry lists it.
        /// </summary>
        public static FileInfo[] infoArray = new[] 
        {
            new FileInfo() 
            { 
                    // These three bare values go to the FileInfo.Add overloads in turn, one each
                    // for the FileType, the pattern array and the FileProperties key names.
                    FileType.Word,
                    new string[]{"*.docx","*.docm","*.jdx"} ,
                    new JukeDoX2.DocumentReader.FileProperties(){
                            sTitle          = "dc:title",
                            sSubject        = "dc:subject",
                            sCreator        = "dc:creator",
                            sKeywords       = "cp:keywords",
                            sDescription    = "dc:description",
                            sCategory       = "cp:category",
                            sContentStatus  = "cp:contentStatus",
                            sLastModifiedBy = "cp:lastModifiedBy",
                            sRevision       = "cp:revision",
                            sCreated        = "dcterms:created",
                            sModified       = "dcterms:modified",
                            sLocale         = "dc:language"
                    }
            },
            new FileInfo() 
            { 
                    FileType.Excel,
                    new string[]{ "*.xlsx" , "*.xlsm" } ,
                    new JukeDoX2.DocumentReader.FileProperties()
                    {
                        sTitle          = "dc:title",
                        sSubject        = "dc:subject",
                        sCreator        = "dc:creator",
                        sKeywords       = "cp:keywords",
                        sDescription    = "dc:description",
                        sCategory       = "cp:category",
                        sContentStatus  = "cp:contentStatus",
                        sLastModifiedBy = "cp:lastModifiedBy",
                        sRevision       = "cp:revision",
                        sCreated        = "dcterms:created",
                        sModified       = "dcterms:modified",
                        sLocale         = "dc:language"
                    }
            },
            new FileInfo() 
            { 
                    FileType.PowerPoint,
                    new string[]{ "*.pptx", "*.pptm" } ,
                    new JukeDoX2.DocumentReader.FileProperties()
                    {
                        sTitle          = "dc:title",
                        sSubject        = "dc:subject",
                        sCreator        = "dc:creator",
                        sKeywords       = "cp:keywords",
                        sDescription    = "dc:description",
                        sCategory       = "cp:category",
                        sContentStatus  = "cp:contentStatus",
                        sLastModifiedBy = "cp:lastModifiedBy",
                        sRevision       = "cp:revision",
                        sCreated        = "dcterms:created",
                        sModified       = "dcterms:modified",
                        sLocale         = "dc:language"
                    }
            },
            new FileInfo() 
            { 
                    FileType.ePub,
                    new string[]{ "*.epub" } ,
                    new JukeDoX2.DocumentReader.FileProperties()
                    {
                        sTitle          = "dc:title",
                        sSubject        = "dc:subject",
                        sCreator        = "dc:creator",
                        sKeywords       = "cp:keywords",
                        sDescription    = "dc:description",
                        sCategory       = "cp:category",
                        sContentStatus  = "cp:contentStatus",
                        sLastModifiedBy = "cp:lastModifiedBy",
                        sRevision       = "cp:revision",
                        sCreated        = "dcterms:created",
                        sModified       = "dcterms:modified",
                        sLocale         = "dc:language"
                    }
            },
            new FileInfo() 
            { 
                    FileType.DAISY,
                    new string[]{ "*.opf" , "ncc.*" } ,
                    new JukeDoX2.DocumentReader.FileProperties()
                    {
                        sTitle          = "dc:title",
                        sSubject        = "dc:subject",
                        sCreator        = "dc:creator",
                        sKeywords       = "cp:keywords",
                        sDescription    = "dc:description",
                        sCategory       = "cp:category",
                        sContentStatus  = "cp:contentStatus",
                        sLastModifiedBy = "cp:lastModifiedBy",
                        sRevision       = "cp:revision",
                        sCreated        = "dcterms:created",
                        sModified       = "dcterms:modified",
                        sLocale         = "dc:language"
                    }
            },
            new FileInfo() 
            { 
                    FileType.PDF,
                    new string[]{ "*.pdf" , "*.wwf" } ,
                    new JukeDoX2.DocumentReader.FileProperties()
                    {
                        sTitle          = "Title",
                        sSubject        = "Subject",
                        sCreator        = "Creator",
                        sKeywords       = "Keywords",
                        sDescription    = "Description",
                        sCategory       = "Category",
                        sContentStatus  = "ContentStatus",
                        sLastModifiedBy = "LastModifiedBy",
                        sRevision       = "Revision",
                        sCreated        = "Created",
                        sModified       = "Modified"
                    }
            },
            new FileInfo() 
            { 
                    FileType.Mail,
                    new string[]{ "*.eml" } ,
                    new JukeDoX2.DocumentReader.FileProperties()
                    {
                        sTitle          = "Subject:",
                        sSubject        = "",
                        sCreator        = "From:",
                        sKeywords       = "",
                        sDescription    = "",
                        sCategory       = "",
                        sContentStatus  = "",
                        sLastModifiedBy = "From:",
                        sRevision       = "",
                        sCreated        = "Date:",
                        sModified       = "Date:",
                        sLocale         = "Content-Type:"
                    }
            },
            new FileInfo() 
            { 
                    FileType.RSS,
                    new string[]{ "*.rdf" , "*.xml"  } ,
                    new JukeDoX2.DocumentReader.FileProperties()
                    {
                        sTitle          = "title",
                        sSubject        = "",
                        sCreator        = "copyright",
                        sKeywords       = "",
                        sDescription    = "description",
                        sCategory       = "category",
                        sContentStatus  = "",
                        sLastModifiedBy = "lastBuildDate",
                        sRevision       = "",
                        sCreated        = "",
                        sModified       = "pubDate",
                        sLocale         = "language"
                    }
            },
        };

        //Factoryメソッド
        public JukeDoXReader Create(string sFilePath)
        {
            // 拡張子に応じたReader生成
            FileType fType = FileType.Others;

            // Any exception thrown here, whether from path parsing or from a reader constructor,
            // is turned into a null result.
            try
            {
                // Lets the outer loop stop once the inner loop has found a match.
                bool found = false;

                //読み込み可能なドキュメントと拡張子とファイル名リスト
                foreach (FileInfo info in infoArray)
                {
                    foreach (string ext in info.sExtension)
                    {
                        // A pattern matches on either a case-insensitive extension match or a
                        // case-insensitive base-name match. For example, "Report.DOCX" gives
                        // ".DOCX", which equals ".docx" from "*.docx", so it maps to Word.
                        // "NCC.html" matches "ncc.*" through the name "ncc", so it maps to DAISY.
                        // A name-only match like this is what lets DAISY's ncc file be recognised
                        // whatever its extension.
                        if (string.Compare(System.IO.Path.GetExtension(sFilePath), System.IO.Path.GetExtension(ext), true) == 0
                            || string.Compare(System.IO.Path.GetFileNameWithoutExtension(sFilePath), System.IO.Path.GetFileNameWithoutExtension(ext), true) == 0)
                        {
                            // The first match wins, and the remaining patterns of this entry are
                            // skipped.
                            fType = info.fileType;
                            found = true;
                            break;
                        }
                    }

                    // Without this second break, later table entries could overwrite fType with
                    // another match.
                    if (found)
                    {
                        break;
                    }
                }

                // If nothing matched, fType is still FileType.Others, and the switch's default
                // branch handles it.
                return createReader(sFilePath, fType);
            }
            catch (System.Exception)
            {
                // A null result means no reader could be built, so callers have to check for null.
                return null;
            }
        }

        /// <summary>
        /// Maps a FileType to its reader class, handing each reader the same path and type. The
        /// default branch covers Others and any other FileType value that has no case of its own.
        /// </summary>
        private JukeDoXReader createReader(string sFilePath, FileType fType)
        {
            JukeDoXReader retreader;

            switch (fType)
            {
                case FileType.Word:
                    {
                        retreader = new WordReader(sFilePath, fType);
                        break;
                    }
                case FileType.Excel:
                    {
                        retreader = new ExcelReader(sFilePath, fType);
                        break;
                    }
                case FileType.PowerPoint:
                    {
                        retreader = new PPTReader(sFilePath, fType);
                        break;
                    }
                case FileType.ePub:
                    {
                        retreader = new ePubReader(sFilePath, fType);
                        break;
                    }
                case FileType.DAISY:
                    {
                        retreader = new DAISYReader(sFilePath, fType);
                        break;
                    }
                case FileType.PDF:
                    {
                        retreader = new PdfReader(sFilePath, fType);
                        break;
                    }
                case FileType.Mail:
                    {
                        retreader = new EmlReader(sFilePath, fType);
                        break;
                    }
                case FileType.RSS:
                    {
                        retreader = new RssReader(sFilePath, fType);
                        break;
                    }
                default:
                    {
                        retreader = new OtherReader(sFilePath, fType);
                        break;
                    }
            }

            return retreader;
        }
    }
}
