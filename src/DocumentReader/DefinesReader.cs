using System;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// Static table of supported formats: for each, its FileType, the file-name patterns it
    /// matches, and the metadata keys its reader looks up. Office, ePub, DAISY and PDF use prefixed
    /// names such as "dc:title" or "cp:keywords"; Mail uses header names with a trailing colon.
    /// sLocale is set only for ePub, DAISY and Mail; the other entries leave the FileProperties
    /// default.
    /// </summary>
    public sealed class DefinesReader
    {
        /// <summary>
        /// Instances add nothing. infoArray is a public static field that is not readonly, so
        /// reassigning it or any element changes it for every user at once.
        /// </summary>
        public DefinesReader() { }

        // ファイル形式
        public static FileInfo[] infoArray = new FileInfo[]
            { 
                // Word
                new FileInfo 
                { 
                    // Each brace group is a collection initializer: the compiler calls FileInfo's
                    // Add once per element, in order (type, patterns, properties), so FileInfo
                    // must offer an accessible Add for each. For Mail one header feeds two fields:
                    // "From:" is both creator and last modifier, "Date:" both created and
                    // modified. DAISY's "ncc.*" matches by base name with any extension.
                    FileType.Word, 
                    new string[]{ "*.docx", "*.docm" }, 
                    new FileProperties() 
                    { 
                        sTitle = "dc:title", 
                        sSubject = "dc:subject", 
                        sCreator = "dc:creator", 
                        sKeywords = "cp:keywords", 
                        sDescription = "dc:description", 
                        sCategory = "cp:category", 
                        sContentStatus = "cp:contentStatus", 
                        sLastModifiedBy = "cp:lastModifiedBy", 
                        sRevision = "cp:revision", 
                        sCreated = "dcterms:created", 
                        sModified = "dcterms:modified"
                    }
                }, 

                // Excel
                new FileInfo 
                { 
                    FileType.Excel, 
                    new string[]{ "*.xlsx", "*.xlsm" }, 
                    new FileProperties() 
                    { 
                        sTitle = "dc:title", 
                        sSubject = "dc:subject", 
                        sCreator = "dc:creator", 
                        sKeywords = "cp:keywords", 
                        sDescription = "dc:description", 
                        sCategory = "cp:category", 
                        sContentStatus = "cp:contentStatus", 
                        sLastModifiedBy = "cp:lastModifiedBy", 
                        sRevision = "cp:revision", 
                        sCreated = "dcterms:created", 
                        sModified = "dcterms:modified"
                    }
                }, 

                // PowerPoint
                new FileInfo 
                { 
                    FileType.PowerPoint, 
                    new string[] { "*.pptx", "*.pptm" }, 
                    new FileProperties() 
                    { 
                        sTitle = "dc:title", 
                        sSubject = "dc:subject", 
                        sCreator = "dc:creator", 
                        sKeywords = "cp:keywords", 
                        sDescription = "dc:description", 
                        sCategory = "cp:category", 
                        sContentStatus = "cp:contentStatus", 
                        sLastModifiedBy = "cp:lastModifiedBy", 
                        sRevision = "cp:revision", 
                        sCreated = "dcterms:created", 
                        sModified = "dcterms:modified"
                    }
                },

                // ePub
                new FileInfo 
                { 
                    FileType.ePub, 
                    new string[] { "*.epub" },
                    new FileProperties() 
                    { 
                        sTitle = "dc:title", 
                        sSubject = "dc:subject", 
                        sCreator = "dc:creator", 
                        sKeywords = "cp:keywords", 
                        sDescription = "dc:description", 
                        sCategory = "cp:category", 
                        sContentStatus = "cp:contentStatus", 
                        sLastModifiedBy = "cp:lastModifiedBy", 
                        sRevision = "cp:revision", 
                        sCreated = "dcterms:created", 
                        sModified = "dcterms:modified",
                        sLocale = "dc:language"
                    }
                },

                // DAISY
                new FileInfo 
                { 
                    FileType.DAISY, 
                    new string[] { "*.opf", "ncc.*" },
                    new FileProperties() 
                    { 
                        sTitle = "dc:title", 
                        sSubject = "dc:subject", 
                        sCreator = "dc:creator", 
                        sKeywords = "cp:keywords", 
                        sDescription = "dc:description", 
                        sCategory = "cp:category", 
                        sContentStatus = "cp:contentStatus", 
                        sLastModifiedBy = "cp:lastModifiedBy", 
                        sRevision = "cp:revision", 
                        sCreated = "dcterms:created", 
                        sModified = "dcterms:modified",
                        sLocale = "dc:language"
                        }
                },

                // PDF
                new FileInfo 
                { 
                    FileType.PDF, 
                    new string[]{ "*.pdf" }, 
                    new FileProperties() 
                    { 
                        sTitle = "dc:title", 
                        sSubject = "dc:subject", 
                        sCreator = "dc:creator", 
                        sKeywords = "cp:keywords", 
                        sDescription = "dc:description", 
                        sCategory = "cp:category", 
                        sContentStatus = "cp:contentStatus", 
                        sLastModifiedBy = "cp:lastModifiedBy", 
                        sRevision = "cp:revision", 
                        sCreated = "dcterms:created", 
                        sModified = "dcterms:modified"
                    }
                }, 

                // Mail
                new FileInfo 
                { 
                    FileType.Mail, 
                    new string[] { "*.eml" }, 
                    new FileProperties() 
                    { 
                        sTitle = "Subject:", 
                        sSubject = "", 
                        sCreator = "From:", 
                        sKeywords = "", 
                        sDescription = "", 
                        sCategory = "", 
                        sContentStatus = "", 
                        sLastModifiedBy = "From:", 
                        sRevision = "", 
                        sCreated = "Date:", 
                        sModified = "Date:",
                        sLocale = "Content-Type:"
                    }
                }
            };
    }
}
