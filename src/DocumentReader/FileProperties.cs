/*
 * Two holders for document-format data. FileProperties carries one string per metadata field;
 * ReaderFactory fills these with the tag or header name that each format uses for that field, not
 * with the values themselves. FileInfo groups a format type, its filename patterns and one
 * FileProperties. It implements IEnumerable and has Add overloads only so that ReaderFactory can
 * build each entry with collection-initializer syntax.
 */
using System;
using System.Collections.Generic;

namespace JukeDoX2.DocumentReader
{
    [Serializable]
    public class FileProperties
    {
        public string sTitle { get; set; }
        public string sSubject { get; set; }
        public string sCreator { get; set; }
        public string sKeywords { get; set; }
        public string sDescription { get; set; }
        public string sCategory { get; set; }
        public string sContentStatus { get; set; }
        public string sLastModifiedBy { get; set; }
        public string sRevision { get; set; }
        public string sCreated { get; set; }
        public string sModified { get; set; }
        public string sLocale { get; set; }
        public bool bIsReadOnly { get; set; }

        //メンバの初期化
        public void Clear()
        {
            // Sets every string to the empty string rather than null, and sets the read-only flag
            // to false.
            sTitle = "";
            sSubject = "";
            sCreator = "";
            sKeywords = "";
            sDescription = "";
            sCategory = "";
            sContentStatus = "";
            sLastModifiedBy = "";
            sRevision = "";
            sCreated = "";
            sModified = "";
            sLocale = "";
            bIsReadOnly = false;
        }
    }

    public class FileInfo : System.Collections.IEnumerable
    {
        public FileType fileType;
        public string[] sExtension;
        public FileProperties propeties;

        /// <summary>
        /// Yields only the format type. The enumerator is never the way the entry's data is read;
        /// the three public fields are.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            yield return fileType;
        }

        /// <summary>
        /// Enumerable-collection-initializers(コレクション初期化子)用
        /// </summary>
        /// <param name="_fileType"></param>
        public void Add(FileType _fileType)
        {
            // The compiler picks an Add overload by the type of each bare value in the
            // initializer. A second value of the same type overwrites the first.
            fileType = _fileType;
        }
        /// <summary>
        /// Enumerable-Collection-Initializers
        /// </summary>
        /// <param name="_sExtension"></param>
        public void Add(string[] _sExtension)
        {
            sExtension = _sExtension;
        }
        /// <summary>
        /// Enumerable-Collection-Initializers
        /// </summary>
        /// <param name="_propeties"></param>
        public void Add(FileProperties _propeties)
        {
            propeties = _propeties;
        }
    }
}
