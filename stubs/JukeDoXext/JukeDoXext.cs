// Stand-in for the text converter JukeDoXext.exe (Defines.Application.Redirector), which MainForm
// runs as  JukeDoXext.exe "source" "output"  for document types without a reader of their own,
// then reads the output as Shift_JIS. This one reads plain text, HTML/MHT (markup taken out), RTF
// and the OpenDocument / OpenOffice.org formats (their content.xml); for a format it cannot read
// (.doc, .xls, .ppt, Ichitaro and the other word-processor formats) it writes no output.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace JukeDoX2.JukeDoXext
{
    static class Program
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        static readonly Encoding ShiftJis = Encoding.GetEncoding(932);

        static int Main(string[] args)
        {
            if (args.Length < 2) return 1;
            string text = null;
            try
            {
                text = ReadText(args[0]);
            }
            catch (Exception)
            {
                // 読めないファイルは出力しない
            }
            if (text == null) return 1;
            text = Regex.Replace(text.Replace('\u00A0', ' '), @"\r?\n", "\r\n");
            File.WriteAllText(args[1], text, ShiftJis);
            return 0;
        }

        static string ReadText(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".txt":
                    return Decode(File.ReadAllBytes(file), null);
                case ".htm":
                case ".html":
                    byte[] html = File.ReadAllBytes(file);
                    return HtmlText(Decode(html, MetaCharset(Latin1.GetString(html))));
                case ".mht":
                    return HtmlText(MhtHtml(File.ReadAllText(file, Latin1)));
                case ".rtf":
                    return RtfText(File.ReadAllText(file, Latin1));
                case ".odt": case ".ods": case ".odp": case ".odg":
                case ".sxw": case ".sxc": case ".sxi": case ".sxd":
                    return OdfText(file);
                default:
                    return null;
            }
        }

        /// <summary>
        /// 文字コードの指定、BOM、UTF-8 として正しいかで復号する（どれでもなければ Shift_JIS）
        /// </summary>
        static string Decode(byte[] b, string charset)
        {
            if (charset != null)
            {
                try { return Encoding.GetEncoding(charset).GetString(b).TrimStart('\uFEFF'); }
                catch (ArgumentException) { }
            }
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE) return Encoding.Unicode.GetString(b, 2, b.Length - 2);
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF) return Encoding.BigEndianUnicode.GetString(b, 2, b.Length - 2);
            try { return new UTF8Encoding(false, true).GetString(b).TrimStart('\uFEFF'); }
            catch (DecoderFallbackException) { return ShiftJis.GetString(b); }
        }

        static string MetaCharset(string s)
        {
            Match m = Regex.Match(s, @"charset\s*=\s*[""']?([\w-]+)", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        static string HtmlText(string html)
        {
            html = Regex.Replace(html, @"<(script|style)\b.*?</\1\s*>|<!--.*?-->", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"[ \t\r\n]+", " ");
            html = Regex.Replace(html, @"<(br|/p|/div|/h[1-6]|/li|/tr|/title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<[^>]*>", "");
            return Regex.Replace(WebUtility.HtmlDecode(html), @" *\n *", "\n").Trim();
        }

        /// <summary>
        /// MHT（MIME）の最初の text/html 部分を復号する。mht は Latin1 で読んだもの（バイトそのまま）
        /// </summary>
        static string MhtHtml(string mht)
        {
            Match boundary = Regex.Match(mht, @"boundary\s*=\s*""?([^"";\r\n]+)", RegexOptions.IgnoreCase);
            string[] parts = boundary.Success ? mht.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None) : new[] { mht };
            foreach (string part in parts)
            {
                Match m = Regex.Match(part, @"^\r?\n?(.*?)\r?\n\r?\n(.*)$", RegexOptions.Singleline);
                string headers = m.Groups[1].Value;
                if (!m.Success || !Regex.IsMatch(headers, @"Content-Type:\s*text/html", RegexOptions.IgnoreCase)) continue;
                string body = m.Groups[2].Value;
                byte[] bytes;
                if (Regex.IsMatch(headers, @"Content-Transfer-Encoding:\s*base64", RegexOptions.IgnoreCase))
                    bytes = Convert.FromBase64String(Regex.Replace(body, @"\s", ""));
                else if (Regex.IsMatch(headers, @"Content-Transfer-Encoding:\s*quoted-printable", RegexOptions.IgnoreCase))
                    bytes = QuotedPrintable(body);
                else
                    bytes = Latin1.GetBytes(body);
                return Decode(bytes, MetaCharset(headers) ?? MetaCharset(Latin1.GetString(bytes)));
            }
            return null;
        }

        static byte[] QuotedPrintable(string s)
        {
            s = Regex.Replace(s, @"=\r?\n", "");
            var bytes = new List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '=' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2]))
                {
                    bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    bytes.Add((byte)s[i]);
                }
            }
            return bytes.ToArray();
        }

        // 本文ではないグループ
        static readonly string[] RtfSkipped = { "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "header",
            "footer", "headerl", "headerr", "footerl", "footerr", "listtable", "listoverridetable", "rsidtbl", "fldinst",
            "themedata", "colorschememapping", "datastore", "latentstyles", "xmlnstbl", "generator", "pgdsctbl" };

        static string RtfText(string rtf)
        {
            var text = new StringBuilder();
            var pending = new List<byte>();          // \'hh のバイト（ANSI コードページで復号する）
            var groups = new Stack<bool>();
            bool skipping = false;
            int uc = 1, ucSkip = 0;
            Encoding ansi = ShiftJis;
            Match cpg = Regex.Match(rtf, @"\\ansicpg(\d+)");
            if (cpg.Success)
            {
                try { ansi = Encoding.GetEncoding(int.Parse(cpg.Groups[1].Value)); }
                catch (Exception) { }
            }
            Action flush = () => { text.Append(ansi.GetString(pending.ToArray())); pending.Clear(); };
            Action<string> put = s => { if (ucSkip > 0) ucSkip--; else if (!skipping) { flush(); text.Append(s); } };

            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { groups.Push(skipping); ucSkip = 0; }
                else if (c == '}') { skipping = groups.Count > 0 ? groups.Pop() : skipping; ucSkip = 0; }
                else if (c == '\r' || c == '\n') { }
                else if (c != '\\') put(c.ToString());
                else if (i + 1 < rtf.Length && char.IsLetter(rtf[i + 1]))
                {
                    Match w = Regex.Match(rtf.Substring(i + 1, Math.Min(40, rtf.Length - i - 1)), @"^([a-zA-Z]+)(-?\d+)? ?");
                    i += w.Length;
                    string word = w.Groups[1].Value;
                    int param = w.Groups[2].Success ? int.Parse(w.Groups[2].Value) : 0;
                    if (Array.IndexOf(RtfSkipped, word) >= 0) skipping = true;
                    else if (word == "par" || word == "line" || word == "row") put("\n");
                    else if (word == "tab" || word == "cell") put("\t");
                    else if (word == "uc") uc = param;
                    else if (word == "u" && !skipping) { flush(); text.Append((char)(param < 0 ? param + 65536 : param)); ucSkip = uc; }
                }
                else if (i + 1 < rtf.Length)
                {
                    char s = rtf[++i];
                    if (s == '\'' && i + 2 < rtf.Length)
                    {
                        byte b = Convert.ToByte(rtf.Substring(i + 1, 2), 16);
                        i += 2;
                        if (ucSkip > 0) ucSkip--;
                        else if (!skipping) pending.Add(b);
                    }
                    else if (s == '*') skipping = true;
                    else if (s == '~') put(" ");
                    else if (s == '_') put("-");
                    else if (s == '\r' || s == '\n') put("\n");
                    else if (s == '\\' || s == '{' || s == '}') put(s.ToString());
                }
            }
            flush();
            return text.ToString().Trim();
        }

        static string OdfText(string file)
        {
            using (var zip = new ZipArchive(File.OpenRead(file), ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = zip.GetEntry("content.xml");
                if (entry == null) return null;
                var text = new StringBuilder();
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (XmlReader r = XmlReader.Create(entry.Open(), settings))
                {
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Text || r.NodeType == XmlNodeType.SignificantWhitespace)
                        {
                            text.Append(r.Value);
                        }
                        // OpenDocument と OpenOffice.org 1.x の text 名前空間
                        else if (r.NamespaceURI == "urn:oasis:names:tc:opendocument:xmlns:text:1.0" || r.NamespaceURI == "http://openoffice.org/2000/text")
                        {
                            if (r.NodeType == XmlNodeType.Element && r.LocalName == "s")
                                text.Append(' ', int.TryParse(r.GetAttribute("c", r.NamespaceURI), out int n) ? n : 1);
                            else if (r.NodeType == XmlNodeType.Element && r.LocalName == "tab")
                                text.Append('\t');
                            else if (r.NodeType == XmlNodeType.Element && r.LocalName == "line-break")
                                text.Append('\n');
                            if ((r.LocalName == "p" || r.LocalName == "h") && (r.NodeType == XmlNodeType.EndElement || r.IsEmptyElement))
                                text.Append('\n');
                        }
                    }
                }
                return text.ToString();
            }
        }
    }
}
