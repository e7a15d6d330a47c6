/*
 * Writes the status line, headers and body of one reply directly to the connection stream. Every
 * header block includes Connection: close plus one length header. ContentSend uses Content-Length
 * and copies a whole stream. ChunkedOutputBegin uses Transfer-Encoding: chunked, after which
 * callers write through ResponseContentStream. strContentType must be set before either call,
 * because HeaderSend reads it at that moment. End comes last: it writes the terminating chunk only
 * if chunked output was begun, then flushes.
 */
using System;
using System.IO;
using System.Text;

namespace BriroTra.Http
{
    /// <summary>
    /// The answer to one request, written to the connection: either a chunked body started with
    /// ChunkedOutputBegin() and written to ResponseContentStream, or a whole body of known length.
    /// Each connection carries one request and is closed after the answer.
    /// </summary>
    public class ResponseClass
    {
        /// <summary>
        /// The CRLF that closes each chunk's data.
        /// </summary>
        private static readonly byte[] m_au8CrLf = { 13, 10 };
        private Stream m_strmConnection;

        /// <summary>
        /// Stays text/html unless a caller changes it before the headers go out.
        /// </summary>
        public string strContentType = "text/html";

        /// <summary>
        /// Set once the headers are written; the server checks it and skips its error page, because
        /// a second status line cannot follow the first.
        /// </summary>
        public bool ynHeaderSent { get; private set; }

        public Stream ResponseContentStream { get; private set; }

        internal ResponseClass(Stream strmConnection)
        {
            m_strmConnection = strmConnection;
        }

        public void ChunkedOutputBegin()
        {
            HeaderSend("200", "Transfer-Encoding: chunked");
            // The headers are written before the chunk stream exists, so every write to
            // ResponseContentStream comes after them.
            ResponseContentStream = new ChunkedStreamClass(m_strmConnection);
        }

        internal void ContentSend(string strStatusCode, Stream strmContent)
        {
            // Length is read before copying, so strmContent must support it; the copy starts at
            // the stream's current position.
            HeaderSend(strStatusCode, "Content-Length: " + strmContent.Length);
            strmContent.CopyTo(m_strmConnection);
        }

        /// <summary>Ends a chunked body with its zero-length chunk.</summary>
        internal void End()
        {
            // ResponseContentStream is non-null only after ChunkedOutputBegin, so a reply of fixed
            // length gets no chunk terminator.
            if (ResponseContentStream != null)
            {
                // A chunk of size 0 followed by an empty line ends a chunked HTTP/1.1 body.
                byte[] au8End = Encoding.ASCII.GetBytes("0\r\n\r\n");
                m_strmConnection.Write(au8End, 0, au8End.Length);
            }
            m_strmConnection.Flush();
        }

        private void HeaderSend(string strStatusCode, string strLengthHeader)
        {
            // Example for 404 with a 120-byte body: "HTTP/1.1 404 Not Found", then Content-Type,
            // "Content-Length: 120", "Connection: close", and a blank line.
            byte[] au8Header = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\n{3}\r\nConnection: close\r\n\r\n",
                strStatusCode, StatusCodesClass.StringGet_str(strStatusCode), strContentType, strLengthHeader));
            m_strmConnection.Write(au8Header, 0, au8Header.Length);
            ynHeaderSent = true;
        }

        /// <summary>Sends each write as one chunk.</summary>
        private class ChunkedStreamClass : Stream
        {
            private Stream m_strm;

            public ChunkedStreamClass(Stream strm)
            {
                m_strm = strm;
            }

            public override void Write(byte[] au8Buffer, int s32Offset, int s32Count)
            {
                // An empty write is skipped, because a zero-size chunk would end the body early.
                if (s32Count == 0)
                    return;
                // Each chunk is its size in uppercase hex, CRLF, the bytes, then CRLF. For
                // example, a 300-byte write starts with "12C\r\n".
                byte[] au8Size = Encoding.ASCII.GetBytes(s32Count.ToString("X") + "\r\n");
                m_strm.Write(au8Size, 0, au8Size.Length);
                m_strm.Write(au8Buffer, s32Offset, s32Count);
                m_strm.Write(m_au8CrLf, 0, m_au8CrLf.Length);
            }

            public override void Flush()
            {
                m_strm.Flush();
            }

            public override bool CanRead
            {
                get { return false; }
            }

            public override bool CanSeek
            {
                get { return false; }
            }

            public override bool CanWrite
            {
                get { return true; }
            }

            public override long Length
            {
                get { throw new NotSupportedException(); }
            }

            public override long Position
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public override int Read(byte[] au8Buffer, int s32Offset, int s32Count)
            {
                throw new NotSupportedException();
            }

            public override long Seek(long s64Offset, SeekOrigin origin)
            {
                throw new NotSupportedException();
            }

            public override void SetLength(long s64Length)
            {
                throw new NotSupportedException();
            }
        }
    }
}
