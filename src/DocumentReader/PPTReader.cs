/*
 * Reads PowerPoint packages through the Open XML SDK, pulling the text of every a:t run out of
 * each slide and putting slides in the order of the number in their part name. Each reader method
 * opens the package through the base class and works on this.myPackage. It catches any exception
 * and closes the package again, so the calls do not depend on each other and can come in any
 * order. GetDocPart, GetParagraphList and GetParagraphText repeat the same slide scan. They differ
 * only in returning the joined text, the list or one slide. The editing, tree, title and ruby
 * members return fixed false, empty or new empty results.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using System.Xml;
using System.IO;
using System.Drawing;

namespace JukeDoX2.DocumentReader {
    public class PPTReader : XmlReaderBase {

        /// <summary>
        /// Only stores the path and type; nothing is opened until a reader method runs.
        /// </summary>
        public PPTReader(string sFilePath, FileType filetype) {
            this.sFilePath = sFilePath;
            fileType = filetype;
        }

        /// <summary>
        /// Returns "" when the package cannot be opened or reading fails; otherwise the core
        /// properties part is loaded as XML and formatted by the base overload using sFormat.
        /// </summary>
        public override string GetCoreFilePropaties(string sFormat) {

            if (OpenPackage() == false) {
                return "";
            }

            string sValue = "";

            try {
                
                PresentationDocument pdoc = PresentationDocument.Open(this.myPackage);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(pdoc.CoreFilePropertiesPart.GetStream());

                sValue = GetCoreFilePropaties(ref xmlDoc, sFormat);

            } catch (Exception) {


            }
            // Reached after both success and a caught failure, so the package is closed on every
            // path that got past OpenPackage.
            ClosePackage();
            return sValue;
        }


        /// <summary>
        /// Returns every slide's text joined in slide-number order, or null if the package cannot
        /// be opened; iMode is not used.
        /// </summary>
        public override string GetDocPart(int iMode) {

            if (OpenPackage() == false) {
                return (null);
            }

            string sContent = "";

            try {
                PresentationDocument pdoc = PresentationDocument.Open(this.myPackage);

                XmlDocument xmlDoc = new XmlDocument();
                ArrayList list = new ArrayList();

                PresentationPart presentationPart = pdoc.PresentationPart;
                foreach (SlidePart slidePart in presentationPart.SlideParts) {
                    // Reset for each slide so that each pair holds only that slide's text.
                    sContent = "";
                    xmlDoc.Load(slidePart.GetStream());

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);


                    nsmgr.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");


                    // Every a:t element anywhere in the slide is taken in document order and
                    // followed by CRLF, and one more CRLF closes the slide: runs "Title" and
                    // "Body" give "Title\r\nBody\r\n\r\n".
                    XmlNodeList p = xmlDoc.SelectNodes("//a:t", nsmgr);

                    foreach (XmlNode s in p) {
                        sContent = sContent + s.InnerText + ("\r\n");
                    }
                    sContent += ("\r\n");

                    // Slide order comes from the part name rather than the enumeration order:
                    // "/ppt/slides/slide3.xml" gives "slide3", and Substring(5) gives 3. A name
                    // not of this form throws and ends the scan in the catch.
                    string fileName = Path.GetFileNameWithoutExtension(slidePart.Uri.ToString());
                    int iNo = int.Parse(fileName.Substring(5));
                    
                    DictionaryEntry pair = new DictionaryEntry();
                    pair.Key = iNo.ToString();
                    pair.Value = sContent;
                    list.Add(pair);
                }
                {
                    // One extra slot because slide numbers start at 1; with slides 1 to 3 the
                    // array has length 4 and slot 0 stays null, which concatenates as empty.
                    string[] s = new string[list.Count + 1];
                    foreach (DictionaryEntry pair in list) {
                        s[int.Parse(pair.Key.ToString())] = pair.Value.ToString();
                    }
                    sContent = "";
                    foreach (string value in s)
                        sContent += value;
                }

            } catch (Exception) {

            }
            ClosePackage();
            return sContent;
        }

        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode) {
            return "";
        }

        public override ArrayList GetDocPartArray() {

            return new ArrayList();
        }

        /// <summary>
        /// Counts by building the full slide list, so the package is reopened and rescanned; 0 when
        /// the list is null.
        /// </summary>
        public override int GetParagraphCount() {

            ArrayList sArray = GetParagraphList();
            return sArray == null ? 0 : sArray.Count;
        }

        /// <summary>
        /// Returns one string per slide, with position 0 holding slide 1, or null if the package
        /// cannot be opened; a failure before the list is filled leaves it empty.
        /// </summary>
        public override ArrayList GetParagraphList() {

            ArrayList sArrayLisr = new ArrayList();
            if (OpenPackage() == false) {
                return (null);
            }

            string sContent = "";

            try {
                PresentationDocument pdoc = PresentationDocument.Open(this.myPackage);

                XmlDocument xmlDoc = new XmlDocument();
                ArrayList list = new ArrayList();

                PresentationPart presentationPart = pdoc.PresentationPart;
                foreach (SlidePart slidePart in presentationPart.SlideParts) {
                    sContent = "";
                    xmlDoc.Load(slidePart.GetStream());

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);


                    nsmgr.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");


                    XmlNodeList p = xmlDoc.SelectNodes("//a:t", nsmgr);

                    foreach (XmlNode s in p) {
                        sContent = sContent + s.InnerText + ("\r\n");
                    }
                    sContent += ("\r\n");

                    string fileName = Path.GetFileNameWithoutExtension(slidePart.Uri.ToString());
                    int iNo = int.Parse(fileName.Substring(5));

                    DictionaryEntry pair = new DictionaryEntry();
                    pair.Key = iNo.ToString();
                    pair.Value = sContent;
                    list.Add(pair);
                }
                {
                    string[] s = new string[list.Count + 1];
                    foreach (DictionaryEntry pair in list) {
                        s[int.Parse(pair.Key.ToString())] = pair.Value.ToString();
                    }
                    sContent = "";
                    // Starts at 1 to skip the unused slot 0, so list position i holds slide i+1.
                    for (int i = 1; i <= s.Length - 1; i++) {
                        sArrayLisr.Add(s[i]);
                    }
                }

            } catch (Exception) {

            }
            ClosePackage();
            return sArrayLisr;

        }

        public override bool GetParagraphTree(TreeView treeView) {
            return false;
        }

        public override string GetParagraphTitle(int num) {
            return "";
        }

        /// <summary>
        /// num is zero-based like the GetParagraphList positions; bitmapList and iMode are not
        /// used.
        /// </summary>
        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode) {
            if (OpenPackage() == false) {
                return (null);
            }

            string sContent = "";

            try {
                PresentationDocument pdoc = PresentationDocument.Open(this.myPackage);

                XmlDocument xmlDoc = new XmlDocument();
                ArrayList list = new ArrayList();

                PresentationPart presentationPart = pdoc.PresentationPart;
                foreach (SlidePart slidePart in presentationPart.SlideParts) {
                    sContent = "";
                    xmlDoc.Load(slidePart.GetStream());

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);


                    nsmgr.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");


                    XmlNodeList p = xmlDoc.SelectNodes("//a:t", nsmgr);

                    foreach (XmlNode s in p) {
                        sContent = sContent + s.InnerText + ("\r\n");
                    }
                    sContent += ("\r\n");

                    string fileName = Path.GetFileNameWithoutExtension(slidePart.Uri.ToString());
                    int iNo = int.Parse(fileName.Substring(5));

                    DictionaryEntry pair = new DictionaryEntry();
                    pair.Key = iNo.ToString();
                    pair.Value = sContent;
                    list.Add(pair);
                }
                {
                    string[] s = new string[list.Count + 1];
                    foreach (DictionaryEntry pair in list) {
                        s[int.Parse(pair.Key.ToString())] = pair.Value.ToString();
                    }
                    // num + 1 because slot 0 is unused: num 2 returns the third slide.
                    sContent = s[num + 1];
                }

            } catch (Exception) {

            }
            ClosePackage();
            return sContent;
        }
        public override bool UpdateFile(ArrayList list, string sText, int iParagraphNo) {
            return false;
        }
        
        public override bool SetParagraph(int paraPosition, int paraLevel ) {
            return false;
        }

        public override bool DeleteParagraph(int paraPosition) {
            return false;
        }

        public override List<RubyInfo> GetRubyList() {
            return new List<RubyInfo>();
        }

    }
}
