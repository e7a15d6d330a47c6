using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace BriroTra.Http
{
    /// <summary>
    /// One HTTP request read from a connection: request line, headers and, for a POST, the body
    /// of Content-Length bytes (form data).
    /// </summary>
    public class RequestClass
    {
        public Uri uri;
        public string strMethod;
        /// <summary>The unescaped path, without the query.</summary>
        public string strRequestUri { get; set; }
        public MemoryStream mstrmPostData = new MemoryStream();
        /// <summary>The query's names and values; a name without "=" has the value "".</summary>
        public NameValueCollection nvcolQuery = new NameValueCollection();
        public ResponseClass httpResponse;
        public ServerClass httpServer;

        /// <summary>
        /// Reads the request; strMethod stays null if the connection closed before a request line.
        /// </summary>
        internal RequestClass(ServerClass httpServer, ResponseClass httpResponse, Stream strmIn, string strLocalHost)
        {
            string strLine;
            int s32Pos;
            NameValueCollection nvcolHeaders = new NameValueCollection();

            this.httpServer = httpServer;
            this.httpResponse = httpResponse;
            strLine = LineRead_str(strmIn);
            if (strLine == null)
                return;
            string[] astrParts = strLine.Split(' ');
            if (astrParts.Length != 3 || !astrParts[2].StartsWith("HTTP/"))
                throw new HttpRequestExceptionClass("400");
            while (!string.IsNullOrEmpty(strLine = LineRead_str(strmIn)))
            {
                s32Pos = strLine.IndexOf(':');
                if (s32Pos > 0)
                    nvcolHeaders.Add(strLine.Substring(0, s32Pos).Trim(), strLine.Substring(s32Pos + 1).Trim());
            }
            if (!Uri.TryCreate("http://" + (nvcolHeaders["Host"] ?? strLocalHost) + astrParts[1], UriKind.Absolute, out uri)
                && !Uri.TryCreate(astrParts[1], UriKind.Absolute, out uri))
                throw new HttpRequestExceptionClass("400");
            strMethod = astrParts[0];
            strRequestUri = Uri.UnescapeDataString(uri.AbsolutePath);
            foreach (string strPair in uri.Query.TrimStart('?').Split('&'))
            {
                if (strPair.Length == 0)
                    continue;
                s32Pos = strPair.IndexOf('=');
                if (s32Pos < 0)
                    nvcolQuery.Add(WebUtility.UrlDecode(strPair), string.Empty);
                else
                    nvcolQuery.Add(WebUtility.UrlDecode(strPair.Substring(0, s32Pos)), WebUtility.UrlDecode(strPair.Substring(s32Pos + 1)));
            }
            long s64Left = 0;
            if (nvcolHeaders["Content-Length"] != null && !long.TryParse(nvcolHeaders["Content-Length"], out s64Left))
                throw new HttpRequestExceptionClass("400");
            byte[] au8Buffer = new byte[4096];
            while (s64Left > 0)
            {
                int s32Read = strmIn.Read(au8Buffer, 0, (int)Math.Min(s64Left, au8Buffer.Length));
                if (s32Read <= 0)
                    throw new HttpRequestExceptionClass("400");
                mstrmPostData.Write(au8Buffer, 0, s32Read);
                s64Left -= s32Read;
            }
        }

        /// <summary>Reads one line ending in LF (a CR before it is dropped); null at the end of the stream.</summary>
        private static string LineRead_str(Stream strmIn)
        {
            StringBuilder sbld = new StringBuilder();
            int s32Byte;
            while ((s32Byte = strmIn.ReadByte()) >= 0 && s32Byte != '\n')
                sbld.Append((char)s32Byte);
            if (s32Byte < 0 && sbld.Length == 0)
                return null;
            return sbld.ToString().TrimEnd('\r');
        }
    }
}
