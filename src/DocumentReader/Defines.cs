/*
 * Holds fixed lookup data for reading documents: the prefixed names of document properties, and a
 * table that maps each supported file type to the file-name patterns that select it and to the
 * keys where its title, author, dates and similar properties are found. Word, Excel, PowerPoint
 * and PDF share one key set. ePub and DAISY add a language key, and mail files use message header
 * names instead. RubyInfo is a separate holder of two strings.
 */
using System;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// Sealed, so it cannot be derived from. Every member is static, yet the implicit public
    /// constructor still exists and makes an instance with nothing of its own.
    /// </summary>
    public sealed class ReaderDefines
    {

        #region プロパティ項目名

        #region 共通
        /// <summary>
        /// Each name is the full prefixed form, with the dc, cp or dcterms prefix and a colon, so
        /// it only equals a key written the same way: "title" alone is not the same string as
        /// "dc:title".
        /// </summary>
        public static readonly string Title          = "dc:title";
        public static readonly string Subject        = "dc:subject";
        public static readonly string Creator        = "dc:creator";
        public static readonly string Keywords       = "cp:keywords";
        public static readonly string Description    = "dc:description";
        public static readonly string Category       = "cp:category" ;
        public static readonly string ContentStatus  = "cp:contentStatus";

        /// <summary>
        /// These four describe editing history rather than content: the last person to save, a
        /// revision value, and the creation and modification stamps.
        /// </summary>
        public static readonly string LastModifiedBy = "cp:lastModifiedBy";
        public static readonly string Revision       = "cp:revision" ;
        /// <summary>
        /// Created and Modified use the dcterms prefix, not dc like the other dc-style names above.
        /// The two are easy to confuse when adding a key.
        /// </summary>
        public static readonly string Created        = "dcterms:created";
        public static readonly string Modified       = "dcterms:modified";
        #endregion
        #endregion

        #region 拡張子
        /// <summary>
        /// Seven entries in a fixed order: Word, Excel, PowerPoint, ePub, DAISY, PDF and Mail.
        /// Anything that picks an entry by index depends on this order, so new types are best
        /// appended at the end. The key strings in the entries are separate literals from the
        /// ReaderDefines constants above, so editing one does not change the other. DAISY's "ncc.*"
        /// pattern matches on the base name with any extension, unlike the extension-only patterns
        /// of the other entries.
        /// </summary>
        public static FileInfo[] infoArray = new FileInfo[]
            {
                new FileInfo()
                    {
                        // Each entry uses a collection initializer, so its three items go to
                        // FileInfo's Add methods in this order: file type, then the wildcard
                        // patterns, then the property-key map. Entries that do not set sLocale
                        // keep whatever value FileProperties gives it by default. In the Mail
                        // entry, the keys are header names with their trailing colon. An empty
                        // string marks a property that has no header. "From:" serves both creator
                        // and last modifier, and "Date:" serves both created and modified, so each
                        // pair is read from one header.
                        FileType.Word,
                        new string[] {"*.docx","*.docm"},
                        new FileProperties()
                            {
                                sTitle          = "dc:title"         ,
                                sSubject        = "dc:subject"       ,
                                sCreator        = "dc:creator"       ,
                                sKeywords       = "cp:keywords"      ,
                                sDescription    = "dc:description"   ,
                                sCategory       = "cp:category"      ,
                                sContentStatus  = "cp:contentStatus" ,
                                sLastModifiedBy = "cp:lastModifiedBy",
                                sRevision       = "cp:revision"      ,
                                sCreated        = "dcterms:created"  ,
                                sModified       = "dcterms:modified"
                            }
                    },
                new FileInfo()
                    {
                        FileType.Excel,
                        new string[] {"*.xlsx","*.xlsm"},
                        new FileProperties()
                            {
                                sTitle          = "dc:title"         ,
                                sSubject        = "dc:subject"       ,
                                sCreator        = "dc:creator"       ,
                                sKeywords       = "cp:keywords"      ,
                                sDescription    = "dc:description"   ,
                                sCategory       = "cp:category"      ,
                                sContentStatus  = "cp:contentStatus" ,
                                sLastModifiedBy = "cp:lastModifiedBy",
                                sRevision       = "cp:revision"      ,
                                sCreated        = "dcterms:created"  ,
                                sModified       = "dcterms:modified"
                            }
                    },
                new FileInfo()
                    {
                        FileType.PowerPoint,
                        new string[] {"*.pptx","*.pptm"},
                        new FileProperties()
                            {
                                sTitle          = "dc:title"         ,
                                sSubject        = "dc:subject"       ,
                                sCreator        = "dc:creator"       ,
                                sKeywords       = "cp:keywords"      ,
                                sDescription    = "dc:description"   ,
                                sCategory       = "cp:category"      ,
                                sContentStatus  = "cp:contentStatus" ,
                                sLastModifiedBy = "cp:lastModifiedBy",
                                sRevision       = "cp:revision"      ,
                                sCreated        = "dcterms:created"  ,
                                sModified       = "dcterms:modified"
                            }
                    },
                new FileInfo()
                    {
                        FileType.ePub,
                        new string[] {"*.epub"},
                        new FileProperties()
                            {
                                sTitle          = "dc:title"         ,
                                sSubject        = "dc:subject"       ,
                                sCreator        = "dc:creator"       ,
                                sKeywords       = "cp:keywords"      ,
                                sDescription    = "dc:description"   ,
                                sCategory       = "cp:category"      ,
                                sContentStatus  = "cp:contentStatus" ,
                                sLastModifiedBy = "cp:lastModifiedBy",
                                sRevision       = "cp:revision"      ,
                                sCreated        = "dcterms:created"  ,
                                sModified       = "dcterms:modified" ,
                                sLocale         = "dc:language"
                            }
                    },
                new FileInfo()
                    {
                        FileType.DAISY,
                        new string[] {"*.opf","ncc.*"},
                        new FileProperties()
                            {
                                sTitle          = "dc:title"         ,
                                sSubject        = "dc:subject"       ,
                                sCreator        = "dc:creator"       ,
                                sKeywords       = "cp:keywords"      ,
                                sDescription    = "dc:description"   ,
                                sCategory       = "cp:category"      ,
                                sContentStatus  = "cp:contentStatus" ,
                                sLastModifiedBy = "cp:lastModifiedBy",
                                sRevision       = "cp:revision"      ,
                                sCreated        = "dcterms:created"  ,
                                sModified       = "dcterms:modified" ,
                                sLocale         = "dc:language"
                            }
                    },
                new FileInfo()
                    {
                        FileType.PDF,
                        new string[] {"*.pdf"},
                        new FileProperties()
                            {
                                sTitle          = "dc:title"                ,
                                sSubject        = "dc:subject"              ,
                                sCreator        = "dc:creator"              ,
                                sKeywords       = "cp:keywords"             ,
                                sDescription    = "dc:description"          ,
                                sCategory       = "cp:category"             ,
                                sContentStatus  = "cp:contentStatus"        ,
                                sLastModifiedBy = "cp:lastModifiedBy"       ,
                                sRevision       = "cp:revision"             ,
                                sCreated        = "dcterms:created"         ,
                                sModified       = "dcterms:modified"
                            }
                    },
                new FileInfo()
                    {
                        FileType.Mail,
                        new string[] {"*.eml"},
                        new FileProperties()
                            {
                                sTitle          = "Subject:"              ,
                                sSubject        = ""                      ,
                                sCreator        = "From:"                 ,
                                sKeywords       = ""                      ,
                                sDescription    = ""                      ,
                                sCategory       = ""                      ,
                                sContentStatus  = ""                      ,
                                sLastModifiedBy = "From:"                 ,
                                sRevision       = ""                      ,
                                sCreated        = "Date:"                 ,
                                sModified       = "Date:"                 ,
                                sLocale         = "Content-Type:"
                            }
                    }
            };
        #endregion
    }

    #region ルビ情報クラス
    /// <summary>
    /// A plain pair of strings with no behaviour of its own; both fields start null until assigned.
    /// </summary>
    public class RubyInfo
    {
        public string strWord;
        public string strReading;
    }
    #endregion
}
