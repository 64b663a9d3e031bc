/*
 * Takes the text extracted by the base stripper and removes every CRLF pair, but only when doing
 * so shrinks the text a lot.
 */
using System;

using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.util;

namespace JukeDoX2.DocumentReader
{
    class DerivPDFTextStripper : PDFTextStripper
    {
        public override string getText(PDDocument doc)
        {
            string str = base.getText(doc);

            try
            {
                string str2 = str.Replace("\r\n", "");

                // The CRLF-free text is kept when it is under 10/17 of the original length. For
                // example, 100 characters down to 58 gives 1000 > 986, so it is kept.
                if ((str.Length * 10) > (str2.Length * 17))
                {
                    return str2;
                }
            }
            catch { }

            return str;

        }
    }
}
