/*
 * Opens an Open XML package read-only and keeps it in myPackage until ClosePackage. Derived
 * readers open, use and close it within each call.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Xml;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// XML で書かれた文書のリーダーの基底クラス。Open XML パッケージ（Word, PowerPoint, Excel）は
    /// ここで開閉する。ePub と DAISY は OpenPackage/ClosePackage/ReadAll を自分で持つ。
    /// </summary>
    public abstract class XmlReaderBase : JukeDoXReader
    {
        /// <summary>
        /// 開いているパッケージ（閉じているときは null）
        /// </summary>
        protected Package myPackage;

        // パッケージを開く（開いていればそのまま使う）
        public override bool OpenPackage()
        {
            try
            {
                // An already-open package is reused, so nested calls share one handle, and the
                // first ClosePackage closes it for all of them.
                if (myPackage == null)
                {
                    myPackage = Package.Open(sFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // パッケージを閉じる
        public override void ClosePackage()
        {
            if (myPackage != null)
            {
                myPackage.Close();
                // Resetting to null lets the next OpenPackage open the file again.
                myPackage = null;
            }
        }

        /// <summary>
        /// 修飾名が sFormat（"dc:title" など）の最初の要素のテキスト。ないときや sFormat が空のときは ""。
        /// </summary>
        protected string GetCoreFilePropaties(ref XmlDocument doc, string sFormat)
        {
            if (string.IsNullOrEmpty(sFormat))
            {
                return "";
            }
            // GetElementsByTagName matches the qualified name, so "dc:title" finds the element
            // only when the document uses that prefix.
            XmlNodeList nodes = doc.GetElementsByTagName(sFormat);
            if (nodes.Count == 0)
            {
                return "";
            }
            return nodes[0].InnerText;
        }
    }
}
