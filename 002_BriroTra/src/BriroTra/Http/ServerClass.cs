/*
 * Runs a small HTTP server on the loopback address and routes each request either to a page
 * builder or to files on disk. Start opens the listener and hands it to a background thread. That
 * thread accepts clients and queues each one on the thread pool. Stop stops the listener, which
 * makes the pending accept throw and ends the loop. Each connection is read into one RequestClass
 * and served by RequestServe. If serving throws before the headers are sent, the client gets an
 * error page; the connection is then ended and closed. The capture methods run their calls on the
 * LiveImageWindow's UI thread through Invoke.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriroTra.Http
{
    /// <summary>
    /// The program's embedded web server. It listens on this machine only (127.0.0.1) on port
    /// Globals.strHttpPort and answers each connection's one request on a pool thread:
    /// "/" and the page names go to the page builder, "/Root/..." is the manual single-channel
    /// capture folder (a folder gives its listing, a file is sent), a bare file name is looked up
    /// in that folder, and the page files that ship with the program are found by name anywhere.
    /// </summary>
    public class ServerClass
    {
        /// <summary>
        /// Page names are compared after lowercasing the request segment, so these entries must
        /// stay lowercase.
        /// </summary>
        private static readonly string[] m_astrPages = { "buttonpush", "captureon", "captureoff", "capturenow", "refresh" };
        /// <summary>
        /// These are compared case-sensitively with the last path segment and served from
        /// m_strFilesFolder.
        /// </summary>
        private static readonly string[] m_astrProgramFiles = { "BriroTra.css", "landeza.bmp", "favicon.ico" };

        private LiveImageWindow m_liveImageWindow;
        private TcpListener m_tcplisten;
        /// <summary>
        /// The Http\Files folder beside the program's assembly.
        /// </summary>
        private string m_strFilesFolder = Path.Combine(Path.GetDirectoryName(typeof(ServerClass).Assembly.Location), "Http", "Files");

        /// <summary>The capture calls of the pages act on liveImageWindow.</summary>
        public ServerClass(LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;
        }

        public void Start()
        {
            try
            {
                // Listening on loopback only means other machines cannot connect. int.Parse throws
                // on a non-numeric port, which lands in the catch below and leaves the server off.
                m_tcplisten = new TcpListener(IPAddress.Loopback, int.Parse(Globals.strHttpPort));
                m_tcplisten.Start();
            }
            catch (Exception excp)
            {
                Program.Log((int)elog.Error_7240, "Http server cannot listen on port " + Globals.strHttpPort + ": " + excp.Message);
                // A null listener marks the server as not running, so Stop then does nothing.
                m_tcplisten = null;
                return;
            }
            Program.Log((int)elog.Information_3200, "Http server listening on http://" + m_tcplisten.LocalEndpoint);
            Thread thrdListen = new Thread(ListenLoop);
            thrdListen.IsBackground = true;
            thrdListen.Name = "Http server";
            // The listener is passed as the thread argument, so the loop keeps its own reference
            // after Stop clears the field.
            thrdListen.Start(m_tcplisten);
        }

        public void Stop()
        {
            if (m_tcplisten != null)
            {
                // Stopping the listener makes the blocked AcceptTcpClient in ListenLoop throw,
                // which ends that thread.
                m_tcplisten.Stop();
                m_tcplisten = null;
                Program.Log((int)elog.Information_3200, "Http server stopped");
            }
        }

        public void CaptureNow()
        {
            // Invoke blocks the pool thread until the UI thread has run the call, so the reply is
            // sent only after the call returns.
            m_liveImageWindow.Invoke((MethodInvoker)delegate { m_liveImageWindow.snapImage(); });
        }

        public void CollectionOn()
        {
            m_liveImageWindow.Invoke((MethodInvoker)delegate { m_liveImageWindow.startCollection(); });
        }

        public void CollectionOff()
        {
            m_liveImageWindow.Invoke((MethodInvoker)delegate { m_liveImageWindow.stopCollection(); });
        }

        private void ListenLoop(object objListener)
        {
            TcpListener tcplisten = (TcpListener)objListener;
            try
            {
                while (true)
                {
                    TcpClient tcpc = tcplisten.AcceptTcpClient();
                    // tcpc is declared inside the loop, so each queued delegate captures its own
                    // client.
                    ThreadPool.QueueUserWorkItem(delegate { ConnectionServe(tcpc); });
                }
            }
            catch (SocketException)
            {
                // Stop() ends the wait.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void ConnectionServe(TcpClient tcpc)
        {
            // Disposing the client and the stream closes the connection after its single reply.
            using (tcpc)
            using (NetworkStream nstrm = tcpc.GetStream())
            {
                if (Globals.ynLogConnections)
                    Program.Log((int)elog.Information_3210, "Http connection from " + tcpc.Client.RemoteEndPoint);
                ResponseClass httpResponse = new ResponseClass(nstrm);
                try
                {
                    // The BufferedStream is used only for reading; the response writes to the raw
                    // NetworkStream. When the request has no Host header, the local endpoint is
                    // used as the host.
                    RequestClass httpRequest = new RequestClass(this, httpResponse, new BufferedStream(nstrm), tcpc.Client.LocalEndPoint.ToString());
                    // A null method means the client closed before sending a request line, and
                    // nothing is answered.
                    if (httpRequest.strMethod == null)
                        return;
                    if (Globals.ynLogRequests)
                        Program.Log((int)elog.Information_3220, "Http request " + httpRequest.strMethod + " " + httpRequest.uri.PathAndQuery + " from " + tcpc.Client.RemoteEndPoint);
                    RequestServe(httpRequest);
                }
                catch (HttpRequestExceptionClass excp)
                {
                    // The exception carries its own status code. A folder error from LumaView.Http
                    // is answered with 404; any other exception is logged and answered with 500.
                    ErrorSend(httpResponse, excp.strStatusCode);
                }
                catch (LumaView.Http.DirectoryExceptionClass)
                {
                    ErrorSend(httpResponse, "404");
                }
                catch (Exception excp)
                {
                    Program.Log((int)elog.Error_7240, "Http request failed: " + excp.Message);
                    ErrorSend(httpResponse, "500");
                }
                try
                {
                    // End runs after both the success and the error paths. A client that has
                    // disconnected makes the write throw IOException, which is ignored.
                    httpResponse.End();
                }
                catch (IOException)
                {
                    // The client has gone.
                }
            }
        }

        private void RequestServe(RequestClass httpRequest)
        {
            string strPath = httpRequest.strRequestUri;
            // RemoveEmptyEntries drops empty segments, so "/" gives no names and "//a//" gives
            // one.
            string[] astrNames = strPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            PageBuilderClass pageBuilder = new PageBuilderClass();
            IResource ires = null;
            // s32Name counts the names resolved so far; the request is found only when it reaches
            // astrNames.Length.
            int s32Name = astrNames.Length;

            // Example: "/" or "/CaptureOn" goes to the page builder, because the segment is
            // lowercased before it is compared.
            if (strPath == "/" || (astrNames.Length == 1 && Array.IndexOf(m_astrPages, astrNames[0].ToLower()) >= 0))
            {
                ires = pageBuilder;
            }
            else if (astrNames.Length > 0)
            {
                // "/Root/..." walks down the capture folder; a bare name is a file in it.
                bool ynRoot = strPath.StartsWith("/Root/");
                // A path with several segments that does not start with /Root/ skips the folder
                // walk, so ires stays null and only a program file can match.
                if (ynRoot || astrNames.Length == 1)
                {
                    ires = new DriveDirectoryClass("Root", Globals.strOnDemandSingleChannelFolder);
                    // The walk stops at the first name that is missing (null) or is a file. For
                    // "/Root/a/b.jpg" it resolves a, then b.jpg, and ends with s32Name 3. For
                    // "/Root/x/y" with x missing, it stops at 2, which gives 404.
                    for (s32Name = ynRoot ? 1 : 0; s32Name < astrNames.Length && ires is IDirectory; s32Name++)
                        ires = ((IDirectory)ires).GetResource(astrNames[s32Name]);
                    // A bare name must be a file: a folder can be reached only through
                    // "/Root/...".
                    if (!ynRoot && ires is IDirectory)
                        ires = null;
                }
                string strLast = astrNames[astrNames.Length - 1];
                // Program files are used only when the folder walk failed, so a capture file with
                // the same name takes precedence. Only the last segment is compared, so
                // "/css/BriroTra.css" also matches.
                if ((ires == null || s32Name < astrNames.Length) && Array.IndexOf(m_astrProgramFiles, strLast) >= 0)
                {
                    ires = new DriveFileClass(strLast, Path.Combine(m_strFilesFolder, strLast), null);
                    // Marking every name as resolved lets the check below pass.
                    s32Name = astrNames.Length;
                }
            }
            if (ires == null || s32Name < astrNames.Length)
                throw new HttpRequestExceptionClass("404");
            // A resource that is not a file, such as a folder, is served by the page builder. The
            // second argument is the folder itself or, for a file, its parent.
            IFile ifil = (ires as IFile) ?? pageBuilder;
            // The content type is set before OnFileServe, so the headers it sends carry this type.
            httpRequest.httpResponse.strContentType = ifil.strContentType;
            ifil.OnFileServe(httpRequest, (ires as IDirectory) ?? ires.idirParent);
        }

        private void ErrorSend(ResponseClass httpResponse, string strStatusCode)
        {
            // Once headers have been sent, a second status line cannot follow, so the reply is
            // left as it is.
            if (httpResponse.ynHeaderSent)
                return;
            string strText = strStatusCode + " " + StatusCodesClass.StringGet_str(strStatusCode);
            // ".htm" maps to text/html.
            httpResponse.strContentType = ContentTypesClass.GetExtensionType(".htm");
            try
            {
                // An IOException here means the client has gone, so the error page is dropped.
                httpResponse.ContentSend(strStatusCode, new MemoryStream(Encoding.UTF8.GetBytes(
                    "<html><head><title>" + strText + "</title></head><body><h1>" + strText + "</h1></body></html>")));
            }
            catch (IOException)
            {
            }
        }
    }
}
