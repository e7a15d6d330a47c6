using System;

namespace BriroTra.Http
{
    public static class UrlEncodingClass
    {
        /// <summary>Escapes a file or folder name for use as one segment of a link.</summary>
        public static string Encode(string strText)
        {
            return Uri.EscapeDataString(strText);
        }
    }
}
