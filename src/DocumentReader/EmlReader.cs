/*
 * Reads an e-mail file as a single paragraph. The raw file is loaded once, its headers are decoded
 * into a map keyed by lower-case names, and the body of the first text part becomes the only
 * paragraph text. OpenPackage fills the map and the body on its first success, and every other
 * method calls it first, so any call order works and later calls reuse the cached result. Property
 * lookups, the title and the tree node all come from the header map. GetPartText recurses into
 * multipart parts, while DecodeHeader and DecodeQuotedPrintable turn encoded bytes back into text
 * through GetEncoding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace JukeDoX2.DocumentReader
{
    /// <summary>
    /// メール（.eml）のリーダー。本文が 1 段落で、タイトルは件名。プロパティはヘッダー（"Subject:" など）の値。
    /// </summary>
    public class EmlReader : JukeDoXReader
    {
        // ヘッダー（名前は小文字、値はエンコードを戻したもの）
        private Dictionary<string, string> headers;
        /// <summary>
        /// Decoded body text, set in the same step as headers; it is "" when the message has no
        /// text part.
        /// </summary>
        private string sBody;

        public EmlReader(string sFilePath, FileType fileType)
        {
            this.sFilePath = sFilePath;
            this.fileType = fileType;
        }

        // メールを読み込む（1 回だけ）
        public override bool OpenPackage()
        {
            // headers is assigned only after parsing succeeds, so a failed read leaves it null and
            // the next call tries the file again.
            if (headers != null)
            {
                return true;
            }
            try
            {
                // バイトをそのまま文字にして（Latin-1）、本文は文字コードを見て戻す
                string sText = File.ReadAllText(sFilePath, Encoding.GetEncoding("iso-8859-1"));
                // The message is parsed into a local map first, so an exception partway through
                // never leaves a half-filled map in headers.
                Dictionary<string, string> list = new Dictionary<string, string>();
                // GetPartText returns null when there is no text part (for example, a message that
                // is only an attachment), and that becomes an empty body.
                sBody = GetPartText(sText, list) ?? "";
                headers = list;
            }
            catch (Exception)
            {
                // Any read or decode error, such as malformed base64 in the body, makes the file
                // count as unopenable.
                return false;
            }
            return true;
        }

        public override void ClosePackage()
        {
        }

        public override string GetCoreFilePropaties(string sFormat)
        {
            string sValue;
            // Trailing colons are dropped and the name is lowercased, so "Subject:", "subject" and
            // "SUBJECT" all find the same header.
            if (string.IsNullOrEmpty(sFormat) || !OpenPackage()
                || !headers.TryGetValue(sFormat.TrimEnd(':').ToLower(), out sValue))
            {
                return "";
            }
            return sValue;
        }

        public override string GetDocPart(int iMode)
        {
            return OpenPackage() ? sBody : "";
        }

        public override string GetDocPart(int iParagraph, ref List<Bitmap> bitmapList, int iMode)
        {
            return GetParagraphText(iParagraph, ref bitmapList, iMode);
        }

        public override int GetParagraphCount()
        {
            // Once the message opens it always counts as exactly one paragraph; it counts as zero
            // when the file cannot be read.
            return OpenPackage() ? 1 : 0;
        }

        public override bool GetParagraphTree(TreeView treeView)
        {
            if (!OpenPackage())
            {
                return false;
            }
            // Tag 0 matches the only paragraph number that GetParagraphText accepts.
            TreeNode node = treeView.Nodes.Add(GetParagraphTitle(0));
            node.Tag = 0;
            return true;
        }

        public override string GetParagraphTitle(int num)
        {
            // The title is the header named by this file type's title key in
            // ReaderFactory.infoArray, looked up through GetCoreFilePropaties.
            return GetCoreFilePropaties(ReaderFactory.infoArray[(int)fileType].propeties.sTitle);
        }

        public override string GetParagraphText(int num, ref List<Bitmap> bitmapList, int iMode)
        {
            // Only paragraph 0 exists, so any other number yields an empty string; no images are
            // ever added to bitmapList.
            return num == 0 ? GetDocPart(iMode) : "";
        }

        public override List<RubyInfo> GetRubyList()
        {
            return new List<RubyInfo>();
        }

        /// <summary>
        /// ヘッダーを headers に入れ、本文のテキストを返す。マルチパートは最初のテキストのパート。
        /// テキストでないパート（添付ファイル）は null。
        /// </summary>
        private static string GetPartText(string sPart, Dictionary<string, string> headers)
        {
            // The headers end at the first blank line, with or without CR. If there is no blank
            // line, the whole text is header and the content is empty.
            Match split = Regex.Match(sPart, @"\r?\n\r?\n");
            string sHeader = split.Success ? sPart.Substring(0, split.Index) : sPart;
            string sContent = split.Success ? sPart.Substring(split.Index + split.Length) : "";

            // 折り返された行をつなげる
            foreach (string line in Regex.Split(Regex.Replace(sHeader, @"\r?\n[ \t]+", " "), @"\r?\n"))
            {
                // A line without a colon, or one that starts with a colon, gives an empty name and
                // is ignored.
                int pos = line.IndexOf(':');
                string sName = pos > 0 ? line.Substring(0, pos).Trim().ToLower() : "";
                // When a header name repeats, the first occurrence is kept and later ones are
                // skipped.
                if (sName != "" && !headers.ContainsKey(sName))
                {
                    headers[sName] = DecodeHeader(line.Substring(pos + 1).Trim());
                }
            }

            // A part without a Content-Type header is treated as plain text.
            string sType = headers.ContainsKey("content-type") ? headers["content-type"] : "text/plain";
            if (sType.ToLower().StartsWith("multipart/"))
            {
                // For example, Content-Type multipart/mixed; boundary="XYZ" gives XYZ, and the
                // content is then split on "--XYZ".
                string sBoundary = Regex.Match(sType, "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase).Groups[1].Value;
                string[] parts = sContent.Split(new string[] { "--" + sBoundary }, StringSplitOptions.None);
                // 最初は前書き、"--" で始まるのは終わり
                for (int i = 1; i < parts.Length && !parts[i].StartsWith("--"); i++)
                {
                    // Each part is parsed with its own fresh map, so a part's headers never
                    // overwrite the message headers. Leading line breaks are trimmed so the part's
                    // headers begin at its first character.
                    string sText = GetPartText(parts[i].TrimStart('\r', '\n'), new Dictionary<string, string>());
                    if (sText != null)
                    {
                        return sText;
                    }
                }
                // A multipart with no text part anywhere inside it, at any depth, yields null just
                // like an attachment does.
                return null;
            }
            if (!sType.ToLower().StartsWith("text/"))
            {
                return null;
            }

            // Transfer encodings other than base64 and quoted-printable, such as 7bit, 8bit or
            // none, leave the content as it is.
            string sEncoding = headers.ContainsKey("content-transfer-encoding") ? headers["content-transfer-encoding"].ToLower() : "";
            byte[] data;
            if (sEncoding == "base64")
            {
                // Convert.FromBase64String ignores the line breaks that split base64 bodies into
                // lines.
                data = Convert.FromBase64String(sContent);
            }
            else if (sEncoding == "quoted-printable")
            {
                data = DecodeQuotedPrintable(sContent, false);
            }
            else
            {
                // The file was read as Latin-1, so turning the chars back into Latin-1 bytes
                // restores the original bytes for decoding with the charset.
                data = Encoding.GetEncoding("iso-8859-1").GetBytes(sContent);
            }
            // The charset parameter picks the encoding; for example, charset="utf-8" decodes as
            // UTF-8, and names the platform does not know fall back to ASCII.
            return GetEncoding(Regex.Match(sType, "charset=\"?([^\";]+)\"?", RegexOptions.IgnoreCase).Groups[1].Value).GetString(data);
        }

        // "=?ISO-2022-JP?B?...?=" の形のエンコードを戻す
        private static string DecodeHeader(string sValue)
        {
            // Whitespace between two adjacent encoded words is removed, so two encoded halves of
            // one subject join without a space between them.
            sValue = Regex.Replace(sValue, @"(\?=)\s+(=\?)", "$1$2");
            // Each encoded word holds a charset, B or Q, and the text. For example,
            // "=?UTF-8?Q?a_b?=" gives the bytes a, space, b, decoded as UTF-8 to "a b". Text
            // outside encoded words is left unchanged.
            return Regex.Replace(sValue, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", m =>
            {
                byte[] data = m.Groups[2].Value.ToUpper() == "B"
                    ? Convert.FromBase64String(m.Groups[3].Value)
                    : DecodeQuotedPrintable(m.Groups[3].Value, true);
                return GetEncoding(m.Groups[1].Value).GetString(data);
            });
        }

        private static byte[] DecodeQuotedPrintable(string sText, bool bHeader)
        {
            List<byte> data = new List<byte>();
            // Soft line breaks (an '=' at the end of a line) are removed first, which rejoins the
            // wrapped line.
            sText = Regex.Replace(sText, @"=\r?\n", "");
            for (int i = 0; i < sText.Length; i++)
            {
                // An '=' followed by two hex digits becomes one byte (for example, "=3D" gives
                // 0x3D) and the loop skips past both digits; otherwise the character is kept.
                if (sText[i] == '=' && i + 2 < sText.Length && Uri.IsHexDigit(sText[i + 1]) && Uri.IsHexDigit(sText[i + 2]))
                {
                    data.Add(Convert.ToByte(sText.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    // In header (Q) mode an underscore stands for a space; every other character
                    // is kept as its own byte value.
                    data.Add((byte)(bHeader && sText[i] == '_' ? ' ' : sText[i]));
                }
            }
            return data.ToArray();
        }

        private static Encoding GetEncoding(string sCharset)
        {
            try
            {
                // Unknown or unsupported charset names throw here, and the method falls back to
                // ASCII instead of failing the whole read.
                return Encoding.GetEncoding(sCharset);
            }
            catch (Exception)
            {
                return Encoding.ASCII;
            }
        }
    }
}
