/*
 * Maps a file extension to the MIME type sent in the Content-Type header, using a fixed table of
 * web and image types.
 */
using System.Collections.Generic;

namespace BriroTra.Http
{
    public static class ContentTypesClass
    {
        /// <summary>
        /// Keys are lowercase and include the leading dot, in the same form that Path.GetExtension
        /// returns.
        /// </summary>
        static readonly Dictionary<string, string> m_dictTypes = new Dictionary<string, string>
        {
            { ".htm", "text/html" },
            { ".html", "text/html" },
            { ".css", "text/css" },
            { ".txt", "text/plain" },
            { ".log", "text/plain" },
            { ".xml", "text/xml" },
            { ".bmp", "image/bmp" },
            { ".ico", "image/x-icon" },
            { ".jpg", "image/jpeg" },
            { ".png", "image/png" },
            { ".tif", "image/tiff" },
            { ".wmf", "image/wmf" },
        };

        /// <summary>The content type for a file extension such as ".png"; unknown ones are sent as bytes.</summary>
        public static string GetExtensionType(string strExtension)
        {
            string strType;
            // The extension is lowercased first, so ".PNG" matches. An empty or unlisted extension
            // gives application/octet-stream, and a null argument throws NullReferenceException.
            return m_dictTypes.TryGetValue(strExtension.ToLowerInvariant(), out strType) ? strType : "application/octet-stream";
        }
    }
}
