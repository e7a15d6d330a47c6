/*
 * Drives the program's HTTP server end to end over a real loopback TCP connection. The constructor
 * finds a free port and writes it into the settings before it creates the live window and the
 * server, and Dispose stops the server, closes the window and puts the settings back. Send writes
 * a raw request on a worker task while the test thread pumps the window's messages. It then splits
 * the reply into header text and a body, undoing chunked transfer encoding through ChunkSizeRead,
 * and Get wraps it for plain GET requests.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriroTra.Http;
using Xunit;

namespace BriroTra.Tests
{
    /// <summary>
    /// Real requests on a loopback port to the server as the program creates it, with a live
    /// window for the capture calls.
    /// </summary>
    public class HttpTests : IDisposable
    {
        LiveImageWindow m_liveImageWindow;
        ServerClass m_server;
        int m_s32Port;
        /// <summary>
        /// Snapshot of the settings taken before the constructor changes the port, so Dispose can
        /// undo it for the tests that follow.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, object> m_settings = TestPaths.SettingsNow();

        public HttpTests()
        {
            // Each test instance gets a fresh temporary folder as its current directory, so
            // relative folders such as the capture folder resolve inside it and start empty.
            Directory.SetCurrentDirectory(TestPaths.NewTempFolder());
            // Port 0 lets the operating system choose a free port; the number is read and the
            // listener released so the server can open that port itself.
            TcpListener tcplisten = new TcpListener(IPAddress.Loopback, 0);
            tcplisten.Start();
            m_s32Port = ((IPEndPoint)tcplisten.LocalEndpoint).Port;
            tcplisten.Stop();
            // Set before the server is constructed, because the server is built only afterwards
            // from the current settings.
            Properties.Settings.Default.strHttpPort = m_s32Port.ToString();
            // The listing, download and capture tests all write into or read from this folder, so
            // it must exist first.
            Directory.CreateDirectory(Globals.strOnDemandSingleChannelFolder);
            m_liveImageWindow = new LiveImageWindow();
            // The window is shown because the server is handed this live instance and capture
            // requests are served through it.
            m_liveImageWindow.Show();
            m_server = new ServerClass(m_liveImageWindow);
            m_server.Start();
        }

        public void Dispose()
        {
            // The server is stopped before the window it was given is closed.
            m_server.Stop();
            m_liveImageWindow.Close();
            TestPaths.RestoreSettings(m_settings);
        }

        /// <summary>Sends a raw request and returns the status line and headers; body gets the de-chunked body.</summary>
        string Send(string strRequest, out byte[] au8Body)
        {
            // The request runs on a pool thread. CopyTo returns only at end of stream, so a reply
            // is complete only once the server closes the connection.
            Task<byte[]> task = Task.Run(() =>
            {
                using (TcpClient tcpc = new TcpClient("127.0.0.1", m_s32Port))
                using (MemoryStream mstrm = new MemoryStream())
                {
                    byte[] au8Request = Encoding.ASCII.GetBytes(strRequest);
                    tcpc.GetStream().Write(au8Request, 0, au8Request.Length);
                    tcpc.GetStream().CopyTo(mstrm);
                    return mstrm.ToArray();
                }
            });
            // The capture calls run on this thread, the live window's.
            while (!task.IsCompleted)
            {
                // Without pumping, a request that waits on the window would never finish and this
                // loop would spin forever.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            byte[] au8 = task.Result;
            // Offset just past the blank line that ends the headers: if "\r\n\r\n" starts at byte
            // 40, the body starts at byte 44.
            int s32Pos = Encoding.ASCII.GetString(au8).IndexOf("\r\n\r\n") + 4;
            string strHead = Encoding.ASCII.GetString(au8, 0, s32Pos);
            MemoryStream mstrmBody = new MemoryStream();
            // Without chunking, every byte after the headers is the body.
            if (!strHead.Contains("Transfer-Encoding: chunked"))
                mstrmBody.Write(au8, s32Pos, au8.Length - s32Pos);
            else
            {
                // Each pass reads a hex size line, copies that many bytes and skips the data plus
                // its CRLF; a size of zero ends the loop. For "5\r\nhello\r\n0\r\n\r\n" one chunk
                // of 5 bytes is copied.
                for (int s32Size; (s32Size = ChunkSizeRead(au8, ref s32Pos)) > 0; s32Pos += s32Size + 2)
                    mstrmBody.Write(au8, s32Pos, s32Size);
                // After the zero chunk the position sits on the final CRLF, so the reply must end
                // exactly two bytes later, with no trailers or extra data.
                Assert.Equal(au8.Length, s32Pos + 2);
            }
            au8Body = mstrmBody.ToArray();
            return strHead;
        }

        static int ChunkSizeRead(byte[] au8, ref int s32Pos)
        {
            // The CRLF is looked for only within the next ten bytes, which is room for the hex
            // size; Math.Min keeps the read inside the array near its end.
            int s32End = Encoding.ASCII.GetString(au8, s32Pos, Math.Min(10, au8.Length - s32Pos)).IndexOf("\r\n");
            // Parsed as base 16, so "1a" gives 26.
            int s32Size = Convert.ToInt32(Encoding.ASCII.GetString(au8, s32Pos, s32End), 16);
            s32Pos += s32End + 2;
            return s32Size;
        }

        string Get(string strPath, out string strBody)
        {
            byte[] au8Body;
            // The Host header carries the port, the form HTTP/1.1 asks for.
            string strHead = Send("GET " + strPath + " HTTP/1.1\r\nHost: 127.0.0.1:" + m_s32Port + "\r\n\r\n", out au8Body);
            strBody = Encoding.UTF8.GetString(au8Body);
            return strHead;
        }

        [Fact]
        public void MainPageAnswersChunked()
        {
            string strBody;
            string strHead = Get("/", out strBody);
            Assert.StartsWith("HTTP/1.1 200 OK", strHead);
            Assert.Contains("Transfer-Encoding: chunked", strHead);
            Assert.Contains("<FORM action=\"ButtonPush\" method=\"post\">", strBody);
            Assert.EndsWith("</html>", strBody);
        }

        [Fact]
        public void RootListsTheCaptureFolderAndAFileDownloadsByteForByte()
        {
            // A GUID keeps the name unique, and the spaces make the escaped link target differ
            // from the plain link text.
            string strName = "http test " + Guid.NewGuid().ToString("N");
            byte[] au8File = new byte[70000];
            // A fixed seed gives the same 70000 bytes on every run.
            new Random(7).NextBytes(au8File);
            File.WriteAllBytes(Path.Combine(Globals.strOnDemandSingleChannelFolder, strName + ".png"), au8File);
            File.WriteAllText(Path.Combine(Globals.strOnDemandSingleChannelFolder, strName + ".txt"), "second");

            string strBody;
            Get("/Root/", out strBody);
            // The href is percent-escaped (a space becomes %20) while the visible link text keeps
            // the raw name.
            Assert.Contains("<a href=\"" + Uri.EscapeDataString(strName) + ".png\">" + strName + ".png</a>", strBody);
            Assert.Contains("<a href=\"" + Uri.EscapeDataString(strName) + ".txt\">" + strName + ".txt</a>", strBody);

            byte[] au8Body;
            string strHead = Send("GET /Root/" + Uri.EscapeDataString(strName) + ".png HTTP/1.1\r\nHost: x\r\n\r\n", out au8Body);
            Assert.Contains("Content-Type: image/png", strHead);
            // Compared byte for byte after de-chunking, so any change made while sending shows up.
            Assert.Equal(au8File, au8Body);
        }

        [Fact]
        public void LogLevelFormPostSetsTheDisplayLevel()
        {
            string strOld = Globals.strLogDisplayLevel;
            // The file level is sent back unchanged, so only the display level changes.
            string strForm = "selDisplay=Critical&selFile=" + Globals.strLogFileLevel + "&Submit1=Submit";
            try
            {
                byte[] au8Body;
                // Content-Length uses the string length, which equals the byte count because the
                // form is plain ASCII.
                Send("POST /ButtonPush HTTP/1.1\r\nHost: x\r\nContent-Type: application/x-www-form-urlencoded\r\nContent-Length: "
                    + strForm.Length + "\r\n\r\n" + strForm, out au8Body);
                Assert.Equal(E_LOG_LEVEL.CRITICAL, Globals.eDisplayLevel);
                Assert.Contains("<option selected value=\"Critical\">", Encoding.UTF8.GetString(au8Body));
            }
            finally
            {
                Globals.strLogDisplayLevel = strOld;
                // The enum is restored as well as the string, because the test asserts on each of
                // them separately.
                Globals.eDisplayLevel = Program.StringTo_elog(strOld);
            }
        }

        [Fact]
        public void CaptureNowAddsAnImage()
        {
            // Pumps the message loop for half a second before capturing, giving the live window
            // time to run.
            for (DateTime dtimEnd = DateTime.Now.AddMilliseconds(500); DateTime.Now < dtimEnd; )
                Application.DoEvents();
            int s32Before = Directory.GetFiles(Globals.strOnDemandSingleChannelFolder).Length;
            string strBody;
            Assert.StartsWith("HTTP/1.1 200", Get("/CaptureNow", out strBody));
            // Exactly one new file in the capture folder.
            Assert.Equal(s32Before + 1, Directory.GetFiles(Globals.strOnDemandSingleChannelFolder).Length);
            Assert.Contains(Path.GetFileName(Globals.strLastMauallyCapturedPathFile), strBody);
        }

        [Fact]
        public void LastCapturePageShowsTheNewestImageAfterAnOlderFileIsDownloaded()
        {
            File.WriteAllText(Path.Combine(Globals.strOnDemandSingleChannelFolder, "older.txt"), "older");
            for (DateTime dtimEnd = DateTime.Now.AddMilliseconds(500); DateTime.Now < dtimEnd; )
                Application.DoEvents();
            string strBody;
            Get("/CaptureNow", out strBody);
            // A different file is downloaded between the capture and the refresh, and the refresh
            // must still show the captured image.
            Get("/older.txt", out strBody);
            Get("/Refresh", out strBody);
            Assert.Contains("<img src=\"" + Path.GetFileName(Globals.strLastMauallyCapturedPathFile) + "\"", strBody);
        }

        [Fact]
        public void UnknownPathsAndPathsOutOfTheFolderAnswer404()
        {
            // Written one level above the capture folder, so that a path escaping the folder would
            // find a real file.
            File.WriteAllText(Path.Combine(Globals.strOnDemandSingleChannelFolder, "..", "outside.txt"), "outside");
            string strBody;
            Assert.StartsWith("HTTP/1.1 404 Not Found", Get("/NoSuchPage", out strBody));
            Assert.Contains("404 Not Found", strBody);
            // "%2F" survives the Uri's own clean-up of "..", so the server gets "/Root/../outside.txt".
            Assert.StartsWith("HTTP/1.1 404 Not Found", Get("/Root/..%2Foutside.txt", out strBody));
        }
    }
}
