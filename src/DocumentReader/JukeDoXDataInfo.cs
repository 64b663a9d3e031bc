using System;
using System.Collections.Generic;
using System.Drawing;

namespace JukeDoX2.DocumentReader
{
    [Serializable]
    public class JukeDoXDataInfo
    {
        public List<JukeDoXData> dataArray = new List<JukeDoXData>();
        public FileProperties fileProperty = new FileProperties();
    };

    [Serializable]
    public class JukeDoXData
    {
        public string sParagraph;
        public string sUrl;
        public string sAnchor;
        public int iLevel;
        public string sBody;
        public string sXml;
        public int iPlayOrder;
        /// <summary>
        /// A new entry starts with an empty, non-null list; PdfReader calls Clear and Add on it
        /// without checks.
        /// </summary>
        public List<Bitmap> bitmapList = new List<Bitmap>();
    }
}
