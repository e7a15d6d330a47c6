/*
 * Serves the application's built-in web pages: a settings page, a page showing the newest capture
 * file, the end of the log file, and sortable directory listings. OnFileServe handles each
 * request. It records the request's base URL in m_strHomeUrl and parses any POST body into
 * name/value pairs. It then picks a page by method and path, has a builder method append HTML to
 * one StringBuilder, and writes that text as a chunked response. Buttons on the settings page post
 * back to ButtonPush, where the pressed button's name picks the next page, and its selects and
 * checkboxes update the logging levels and trace options held in Globals. Directory listings wrap
 * each child in a ResourceEntry, sort the entries with ResourceComparer, and emit one row per
 * entry across the columns in m_aeColumns.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;

namespace BriroTra.Http
{
    class PageBuilderClass : IFile
    {
        string m_strHomeUrl;
        /// <summary>
        /// Returns the full path of the file in the on-demand single-channel folder with the latest
        /// write time. It returns null when the folder is empty or holds only files last written
        /// before 2000-01-01. On equal times the first file enumerated wins because the test is
        /// strictly greater, and the folder is rescanned on every call.
        /// </summary>
        string GetLastCapturedFilePath()
        {
            string strFile = null;
            DirectoryInfo dinfoColl = new DirectoryInfo(Globals.strOnDemandSingleChannelFolder);
            FileInfo[] finfoFiles = dinfoColl.GetFiles();
            DateTime s32Time = new DateTime(2000, 1, 1);
            foreach (FileInfo finfoFile in finfoFiles)
            {
                if (finfoFile.LastWriteTime > s32Time)
                {
                    strFile = finfoFile.FullName;
                    s32Time = finfoFile.LastWriteTime;
                }
            }
            return strFile;
        }

        /// <summary>
        /// Chooses a page from the method and path, builds it into sbld, and writes sbld through a
        /// chunked response; a path that matches no branch still gets a response, with an empty
        /// body.
        /// </summary>
        public void OnFileServe(RequestClass httpRequest, IDirectory idirParent)
        {
            int s32Begin;
            string strData = string.Empty;
            string strCond = string.Empty;
            string strTmp = string.Empty;
            string strPath = string.Empty;
            string strValue = null;
            TraceOptions opts;
            NameValueCollection nvcol = null;
            StreamWriter swriter;
            StringBuilder sbld = new StringBuilder(600);

            m_strHomeUrl = httpRequest.uri.Scheme + @"://" + httpRequest.uri.Host;
            if (httpRequest.uri.Port != 80)
            {
                m_strHomeUrl += @":" + httpRequest.uri.Port;
            }
            if (httpRequest.strMethod == "POST")
                strData = Encoding.Default.GetString(httpRequest.mstrmPostData.ToArray());
            try
            {
                // When request logging is on, the URI and any POST body are logged at Information
                // level.
                if (Globals.ynLogRequests)
                {
                    if (httpRequest.strMethod == "POST")
                        strPath = @"Http page builder request = " + httpRequest.strRequestUri + ", strData = " + strData;
                    else
                        strPath = @"Http page builder request = " + httpRequest.strRequestUri;
                    Program.Log((int)elog.Information_3240, strPath);
                }
                // A supplied parent directory with a non-root path means a directory listing. The
                // URI is replaced with a dot so the column header links built in
                // DirectoryPageBuild become relative ones such as .?resSort=Name.
                if ((idirParent != null) && (httpRequest.strRequestUri != "/"))
                {
                    httpRequest.strRequestUri = @".";
                    DirectoryPageBuild(httpRequest, sbld, idirParent);
                    httpRequest.httpResponse.ChunkedOutputBegin();
                    swriter = new StreamWriter(httpRequest.httpResponse.ResponseContentStream);
                    swriter.Write(sbld.ToString());
                    swriter.Flush();
                    return;
                }
            }
            catch (UnauthorizedAccessException)
            {
                // An access error raised while building the listing is reported to the client as a
                // 403 status.
                throw new HttpRequestExceptionClass(@"403");
            }
            // A GET of the root returns the settings page, and a GET of exactly /ButtonPush
            // returns the last-capture page. Both return before any form parsing, and the path
            // comparison here is case-sensitive.
            if (httpRequest.strMethod == "GET" && httpRequest.strRequestUri == "/")
            {
                LumaView600Page1Build(sbld);
                httpRequest.httpResponse.ChunkedOutputBegin();
                swriter = new StreamWriter(httpRequest.httpResponse.ResponseContentStream);
                swriter.Write(sbld.ToString());
                swriter.Flush();
                return;
            }
            if (httpRequest.strMethod == "GET" && httpRequest.strRequestUri == "/ButtonPush")
            {
                LastCaptureShow(sbld, GetLastCapturedFilePath());
                httpRequest.httpResponse.ChunkedOutputBegin();
                swriter = new StreamWriter(httpRequest.httpResponse.ResponseContentStream);
                swriter.Write(sbld.ToString());
                swriter.Flush();
                return;
            }
            if (httpRequest.strMethod == "POST")
            {
                // The post data provides the listbox and form field setting values.
                // Create a name/value collection from data.
                strCond = strData;
                nvcol = new NameValueCollection();
                while (strCond.Length > 0)
                {
                    // Each pass takes the text before the next '=' as the name and the text up to
                    // the next '&', or to the end, as the value, then drops both and the '&'. For
                    // a=1&b=2 the passes add a=1 and then b=2. Values are not URL-decoded, and a
                    // remainder with no '=' ends parsing.
                    s32Begin = strCond.IndexOf("=");
                    if (s32Begin > -1)
                    {
                        strTmp = strCond.Substring(0, s32Begin);
                        strCond = strCond.Substring(s32Begin + 1);
                        s32Begin = strCond.IndexOf("&");
                        // With no '&' left, the value runs to the end of the remaining text.
                        if (s32Begin < 0)
                            s32Begin = strCond.Length;
                        if (s32Begin > -1)
                        {
                            strValue = strCond.Substring(0, s32Begin);
                            // The '&' is skipped only when one was found; at the end of the text
                            // Substring(Length) yields an empty string, which ends the loop.
                            if (s32Begin < strCond.Length)
                                s32Begin++;
                            strCond = strCond.Substring(s32Begin);
                        }
                        // NameValueCollection.Add keeps a repeated name as one entry with
                        // comma-joined values, and its default lookups ignore case, which is why
                        // Submit1 and Log from the form are found under lower-case keys below.
                        nvcol.Add(strTmp, strValue);
                    }
                    else
                        break;
                }
            }

            // The remaining routing compares a lower-cased path without its leading slash, so
            // /CaptureOn from the links in LastCaptureShow matches captureon.
            strPath = httpRequest.strRequestUri.ToLower();
            if (strPath.StartsWith("/"))
                strPath = strPath.Substring(1);
            if (strPath == "buttonpush")
            {
                // A form post carries only the submit button that was pressed, so the first of
                // these names found decides the page returned.
                if (nvcol["submit1"] != null)
                {
                    // Set the logging filter.
                    strData = nvcol["selFile"];
                    // A level is stored only when the select was posted and differs from the
                    // current one. The string is kept so the page can show it again, and the
                    // converted value is kept for filtering.
                    if (strData != null && strData != Globals.strLogFileLevel)
                    {
                        Globals.strLogFileLevel = strData;
                        Globals.eFileLevel = Program.StringTo_elog(Globals.strLogFileLevel);
                    }
                    strData = nvcol["selDisplay"];
                    if (strData != null && strData != Globals.strLogDisplayLevel)
                    {
                        Globals.strLogDisplayLevel = strData;
                        Globals.eDisplayLevel = Program.StringTo_elog(Globals.strLogDisplayLevel);
                    }

                    // Set the logging trace options.
                    opts = TraceOptions.None;
                    if (nvcol["FileDateTime"] != null)
                        opts |= TraceOptions.DateTime;
                    if (nvcol["FileCallstack"] != null)
                        opts |= TraceOptions.Callstack;
                    if (nvcol["FileProcessId"] != null)
                        opts |= TraceOptions.ProcessId;
                    if (nvcol["FileThreadId"] != null)
                        opts |= TraceOptions.ThreadId;
                    if (nvcol["FileTimestamp"] != null)
                        opts |= TraceOptions.Timestamp;
                    if (Globals.fileTraceOptions != opts)
                        Globals.fileTraceOptions = opts;
                    // After saving, the settings page is rebuilt so it shows the stored values.
                    LumaView600Page1Build(sbld);
                }
                else if (nvcol["log"] != null)
                {
                    LogFileReadBuild(sbld);
                }
                else if (nvcol["LastCapture"] != null)
                {
                    // When the capture folder is empty the path is null and nothing is appended,
                    // so the body is empty; a file that has vanished since the scan gets the 404
                    // page instead.
                    if(!string.IsNullOrEmpty(GetLastCapturedFilePath()))
                    {
                        if (File.Exists(GetLastCapturedFilePath()))
                            LastCaptureShow(sbld, GetLastCapturedFilePath());
                        else
                            LumaView600ErrorBuild(sbld, "404");
                    }                    
                }
                else if (nvcol["CaptureDirectory"] != null)
                {
                    // The capture folder is wrapped as a directory named Root. The URI is set to
                    // Root/ so header links such as Root/?resSort=Size resolve against the
                    // /ButtonPush page to /Root/?resSort=Size.
                    IDirectory idirCaptureDirectory = new DriveDirectoryClass("Root", Globals.strOnDemandSingleChannelFolder);
                    httpRequest.strRequestUri = "Root/";
                    DirectoryPageBuild(httpRequest, sbld, idirCaptureDirectory);
                }
                else
                    LumaView600ErrorBuild(sbld, "404");
            }
            else if (strPath == "captureon")
            {
                // These branches change capture state through the server and then show the
                // last-capture page again, whose links point back to these paths.
                httpRequest.httpServer.CollectionOn();
                LastCaptureShow(sbld, GetLastCapturedFilePath());
            }
            else if (strPath == "captureoff")
            {
                httpRequest.httpServer.CollectionOff();
                LastCaptureShow(sbld, GetLastCapturedFilePath());
            }
            else if (strPath == "refresh")
            {
                LastCaptureShow(sbld, GetLastCapturedFilePath());
            }
            else if (strPath == "capturenow")
            {
                httpRequest.httpServer.CaptureNow();
                LastCaptureShow(sbld, GetLastCapturedFilePath());
            }
            // The writer is flushed so the buffered HTML reaches the response stream before the
            // method returns.
            httpRequest.httpResponse.ChunkedOutputBegin();
            swriter = new StreamWriter(httpRequest.httpResponse.ResponseContentStream);
            swriter.Write(sbld.ToString());
            swriter.Flush();
        }
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Logs a byte buffer as printable text, at most 80 bytes per line, each line prefixed by
        /// the running offset in hex; bytes outside 32 to 126 print as a dot. Nothing is logged
        /// when the log view level is below 3. Reading starts at index 0 of au8In and u32Offset
        /// only labels lines, so 170 bytes from offset 0 give lines labelled 0000, 0050 and 00A0
        /// holding 80, 80 and 10 characters.
        /// </summary>
        public void AsciiDump(int s32LogID, byte[] au8In, int s32Size, uint u32Offset)
        {
            int s32Cnt;
            byte u8;
            int s32Idx = 0;
            StringBuilder sbld = new StringBuilder(86);

            if(Globals.s32LogViewLevel < 3)
                return;
            while (s32Size > 0)
            {
                if (s32Size > 80)
                {
                    s32Cnt = 80;
                    s32Size -= 80;
                }
                else
                {
                    s32Cnt = s32Size;
                    s32Size = 0;
                }
                // One builder is reused for every output line, so it is emptied first.
                sbld.Remove(0, sbld.Length);
                sbld.AppendFormat("{0}  ", u32Offset.ToString("X4"));
                u32Offset += (uint)s32Cnt;
                while (s32Cnt-- > 0)
                {
                    u8 = au8In[s32Idx++];
                    if (u8 < 32 || u8 > 126)
                        sbld.Append(".");
                    else
                        sbld.Append((char)u8);
                }
                Program.Log(s32LogID, sbld.ToString());
            }
        }
        /// <summary>
        /// Appends a complete error page whose heading shows the product name and whose body shows
        /// the code followed by the status text looked up for it, with a link to the capture
        /// directory under the base URL.
        /// </summary>
        private void LumaView600ErrorBuild(StringBuilder sbld, string strErrorCode)
        {
            string strDescription = strErrorCode + " " + StatusCodesClass.StringGet_str(strErrorCode);
            sbld.AppendFormat("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\n" +
                @"<html>
 <head>
  <title>{0} Error</title>
  <link rel=""stylesheet"" type=""text/css"" href=""BriroTra.css"">
 </head>
 <body>
  <FORM action=""Error"" method=""post"">
   <table border=""0"">
    <tr>
     <td class=""L0""><a href=""{1}""><img src=""landeza.bmp"" ALT=""Landeza Logo""></a></td>
     <td class=""L0""><h1>{0} Error</h1></td>
    </tr>
   </table>
   {2}
  </FORM>
 </body>
The item you requested is either missing or moved. Please view <a href=""{1}/Root/"">Capture Directory</a> to review available files.</html>",
        Application.ProductName, m_strHomeUrl, strDescription);
            strDescription = sbld.ToString();
        }
        /// <summary>
        /// The four calls must run in this order: the start opens the document and the form,
        /// SelectsBuild opens a table that ChkBoxesBuild closes, and FormEnd adds the Submit1
        /// button and closes the form and document.
        /// </summary>
        private void LumaView600Page1Build(StringBuilder sbld)
        {
            LumaView600PageStart(sbld);
            SelectsBuild(sbld);
            ChkBoxesBuild(sbld);
            FormEnd(sbld);
        }
        private void LumaView600PageStart(StringBuilder sbld)
        {
            // Only whole days, hours and minutes since Globals.dtimStart are shown, so 1 day, 2
            // hours, 3 minutes and 40 seconds prints as 1 days 2 hours 3 minutes.
            TimeSpan time = DateTime.Now - Globals.dtimStart;
            string strUptime = string.Format("Uptime = {0} days {1} hours {2} minutes", time.Days.ToString(), time.Hours.ToString(), time.Minutes.ToString());
            // The submit buttons named LastCapture, CaptureDirectory and Log post to ButtonPush,
            // where OnFileServe matches their names.
            sbld.AppendFormat("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\n" +
        @"<html>
 <head>
  <title>{0}</title>
  <link rel=""stylesheet"" type=""text/css"" href=""BriroTra.css"">
  <link rel=""shortcut icon"" href=""{4}/favicon.ico"">
 </head>
 <body>
  <FORM action=""ButtonPush"" method=""post"">
   <table border=""0"">
    <tr>
     <td class=""L0""><img src=""landeza.bmp"" ALT=""Landeza Logo""></td>
     <td class=""L0""><h1>{0}  V{1}</h1></td>
    </tr>
   </table>
   <input name=""LastCapture"" type=""submit"" value=""Show Last Time-Series Capture File""/>
   <input name=""CaptureDirectory"" type=""submit"" value=""Show Time-Series Capture Directory""/>
   <p>
   <h2>Performance Information</h2>
   <table border=""0"">
    <tr><td class=""L0"">{3}</td></tr>
   </table>
   <p>
    <h2>Log File</h2>
     <input name=""Log"" type=""submit"" value=""Show Log"" />
     <table border=""0"">
      <tr><td class=""L0"">Log File Path = {2}</td></tr>
     </table>
   <p>
", Application.ProductName, Application.ProductVersion, Globals.strLogFilePathFile, strUptime, m_strHomeUrl);
        }
        /// <summary>
        /// Emits the display and file level selects in one table row and leaves the table and row
        /// open for ChkBoxesBuild to finish; the names selDisplay and selFile are the keys
        /// OnFileServe reads.
        /// </summary>
        private void SelectsBuild(StringBuilder sbld)
        {
            sbld.Append(@"    <table border=""1"">
     <tr><td class=""C0"">Display</td><td class=""C0"">File</td></tr>
     <tr>
      <td><select name=""selDisplay"" size=""1"">
");
            SelectItemBuild(sbld, Globals.strLogDisplayLevel, "Critical Error Warning Information Verbose Off");
            sbld.Append(@"      <td><select name=""selFile"" size=""1"">
");
            SelectItemBuild(sbld, Globals.strLogFileLevel, "Critical Error Warning Information Verbose Off");
        }
        /// <summary>
        /// Writes one option per space-separated level and marks as selected the one equal to
        /// strLevel, compared with case. If none matches, nothing is marked and the browser shows
        /// the first option.
        /// </summary>
        private void SelectItemBuild(StringBuilder sbld, string strLevel, string strLevels)
        {
            foreach (string strOption in strLevels.Split(' '))
            {
                if (strOption == strLevel)
                    sbld.AppendFormat("       <option selected value=\"{0}\">{0}</option>\n", strOption);
                else
                    sbld.AppendFormat("       <option  value=\"{0}\">{0}</option>\n", strOption);
            }
            sbld.Append(@"      </select></td>
");
        }
        /// <summary>
        /// Emits one checkbox row per file trace option, then closes the cell, row and table left
        /// open by SelectsBuild.
        /// </summary>
        private void ChkBoxesBuild(StringBuilder sbld)
        {
            CheckRowBuild(sbld, "DateTime", TraceOptions.DateTime);
            CheckRowBuild(sbld, "Callstack", TraceOptions.Callstack);
            CheckRowBuild(sbld, "ProcessId", TraceOptions.ProcessId);
            CheckRowBuild(sbld, "ThreadId", TraceOptions.ThreadId);
            CheckRowBuild(sbld, "Timestamp", TraceOptions.Timestamp);
            sbld.Append(
 @"      </td>
     </tr>
    </table>
");
        }
        private void CheckRowBuild(StringBuilder sbld, string strType, TraceOptions eOption)
        {
            string strSel = string.Empty;

            // A box starts checked when its flag is set in the current file trace options, so the
            // page reflects what OnFileServe last stored.
            if ((Globals.fileTraceOptions & eOption) != 0)
                strSel = " checked=true";
            sbld.AppendFormat(
 @"     <tr>
      <td class=""C0"">&nbsp;</td>
      <td class=""L0""><input type=""checkbox"" name=""File{0}"" {1}/>{0}</td>
     </tr>
", strType, strSel);
        }
        private void FormEnd(StringBuilder sbld)
        {
            sbld.Append(
 @"   <p>
   <input name=""Submit1"" type=""submit"" value=""Submit""/>
   <p>
  </FORM>
 </body>
</html>");
        }

        /// <summary>
        /// Appends a page showing at most the last 10000 bytes of the log file, so the first line
        /// shown may start partway through. When the log file does not exist nothing is appended
        /// and the response body is empty.
        /// </summary>
        private void LogFileReadBuild(StringBuilder sbld)
        {
            int s32Begin = 0;
            string strLine;
            string strFont = "";
            string strBr = "<br />";
            FileStream flstrm;
            StreamReader strmread;
            int s32MaxTotal = 10000;

            if(!File.Exists(Globals.strLogFilePathFile))
                return;
            // FileShare.ReadWrite lets the file be opened while another writer still has it open.
            flstrm = new FileStream(Globals.strLogFilePathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            strmread = new StreamReader(flstrm);
            // See if the file is longer than we need.
            if (strmread.BaseStream.Length > s32MaxTotal)
            {
                // For a 25000-byte file, reading starts at byte 15000.
                s32Begin = (int)(strmread.BaseStream.Length - s32MaxTotal);
                strmread.BaseStream.Seek(s32Begin, SeekOrigin.Begin);
            }
            sbld.AppendFormat(
    @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<html>
 <head>
  <title>{0} Log File Dump</title>
  <link rel=""stylesheet"" type=""text/css"" href=""/BriroTra.css"">
 </head>
 <body>
  <FORM action=""ButtonPush"" method=""post"">
   <table border=""0"">
    <tr>
     <td class=""L0""><a href=""{0}""><img src=""landeza.bmp"" ALT=""Landeza Logo""></a></td>
     <td class=""L0""><h1>{1} Log File Dump</h1></h1></td>
    </tr>
   </table>
   <p>
", m_strHomeUrl, Application.ProductName);
            // Lines are coloured by the level tag they contain: red for Critical, sienna for Error
            // and blue for Warning. A line with no tag keeps the colour of the last tagged line
            // because strFont and strBr carry over, and an Information line resets to plain text.
            // Each line is HTML-encoded so angle brackets in log text show as text.
            while ((strLine = strmread.ReadLine()) != null)
            {
                // Add html tags to our lines.
                if (strLine.Contains("Critical:"))
                {
                    strFont = @"<span style=""color:red"">";
                    strBr = @"</span><br />";
                }
                else if (strLine.Contains("Error:"))
                {
                    strFont = @"<span style=""color:sienna"">";
                    strBr = @"</span><br />";
                }
                else if (strLine.Contains("Warning:"))
                {
                    strFont = @"<span style=""color:blue"">";
                    strBr = @"</span><br />";
                }
                else if (strLine.Contains("Information:"))
                {
                    strFont = @"";
                    strBr = @"<br />";
                }
                sbld.AppendFormat("{0}{1}{2}\n", strFont, WebUtility.HtmlEncode(strLine), strBr);
            }
            // Closing the reader also closes the underlying file stream.
            strmread.Close();
            sbld.Append(
 @"   </p>
  </FORM>
 </body>
</html>");
        }
        /// <summary>
        /// Appends the last-capture page, showing the image by bare file name, which the browser
        /// resolves against the page URL. While capture is active the page refreshes itself and
        /// offers Stop and Refresh links; otherwise it offers only a Start link. A null path leaves
        /// the title and image source empty.
        /// </summary>
        private void LastCaptureShow(StringBuilder sbld, string strPathFile)
        {
            string strFile;
            string strMeta = string.Empty;
            decimal dmlCollInt;
            string strStart = "Start Collection";
            string strRefresh = "&nbsp;";

            strFile = Path.GetFileName(strPathFile);
            if(Globals.ynCaptureActive)
            {
                dmlCollInt = Globals.decCollectionIntervalSecs;
                // The refresh period is never under 5 seconds: an interval of 2 becomes 5, while
                // 30 stays 30.
                if(dmlCollInt < 5)
                    dmlCollInt = 5;
                // The refresh target /refresh routes back here through OnFileServe, so the page
                // keeps updating while capture stays active.
                strMeta = string.Format("<meta http-equiv=\"refresh\" content=\"{0};url={1}/refresh\">\n", dmlCollInt, m_strHomeUrl);
                strStart = string.Format("<a href=\"{0}/CaptureOff\">Stop Collection </a>", m_strHomeUrl);
                strRefresh = string.Format("<a href=\"{0}/refresh\">Refresh</a>", m_strHomeUrl);
            }
            else
                strStart = string.Format("<a href=\"{0}/CaptureOn\">Start Collection</a>", m_strHomeUrl);

            sbld.AppendFormat(
                "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\n" +
        @"{0}<html>
 <head>
  <title>{1} - {4}</title>
  <link rel=""stylesheet"" type=""text/css"" href=""BriroTra.css"">
 </head>
 <body>
  <table border=""0"">
   <tr>
    <td class=""L0""><a href=""{2}""><img src=""landeza.bmp"" ALT=""Landeza Logo""></a></td>
    <td class=""L0""><h1> Last Capture &nbsp; </h1></td>
    <td class=""L0"">{4}</td>
   </tr>
   <tr>
    <td class=""L0""><a href=""{2}/CaptureNow"">Capture Now</a></td>
    <td class=""L0"">{3}</td>
    <td class=""L0"">{5}</td>
   </tr>
   </table>
  <FORM action=""CaptureRefresh"" method=""get"">
   <p>
   <img src=""{4}"" height=""600"" alt=""{4}""id=""imgLast"" /> 
   </p>
  </FORM>
 </body>
</html>", strMeta, Application.ProductName, m_strHomeUrl, strStart, strFile, strRefresh);
        }
        /// <summary>
        /// Appends a listing page for idir with a heading, a breadcrumb from MakeLinkPath, one
        /// header link per column and one row per child. The query decides the order: resSort names
        /// the column and the presence of desc reverses it. Without resSort the list is newest
        /// first by Modified, while an empty resSort, or one Enum.Parse rejects, leaves the entries
        /// unsorted.
        /// </summary>
        internal virtual void DirectoryPageBuild(RequestClass httpRequest, StringBuilder sbld, IDirectory idir)
        {
            bool ynReverse;
            eRESOURCE_COLUMN resColumn = eRESOURCE_COLUMN.None;
            ArrayList arrayEnts;
            string strResource;
            ICollection icolRes = idir.icolDirectories();
            ICollection icolResFiles = idir.icolFiles();

            ynReverse = (httpRequest.nvcolQuery["desc"] != null);
            try
            {
                strResource = httpRequest.nvcolQuery["resSort"];
                if (strResource != null)
                {
                    if (strResource != string.Empty)
                        resColumn = (eRESOURCE_COLUMN)Enum.Parse(typeof(eRESOURCE_COLUMN), strResource);
                }
                else
                {
                    resColumn = eRESOURCE_COLUMN.Modified;
                    ynReverse = true;
                }
            }
            catch (ArgumentException)
            {
                // Enum.Parse throws ArgumentException for names it does not know, including a case
                // mismatch such as name, and the listing falls back to no sorting.
                resColumn = eRESOURCE_COLUMN.None;
            }
            sbld.AppendFormat(
@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<html>
 <head>
  <title>{0} Directory Lister</title>
  <link rel=""stylesheet"" type=""text/css"" href=""/BriroTra.css"">
 </head>
 <body>
  <table border=""0"">
   <tr>
     <td class=""L0""><a href=""{2}""><img src=""landeza.bmp"" ALT=""Landeza Logo""></a></td>
   <td class=""L0""><h1>{0} Directory Lister</h1></td>
   </tr>
   <tr>
     <td class=""L0"" colspan=""2""><h2>{1}</h2></td>
   </tr>
  </table>
  <table border=""0"" cellpadding=""2"">
   <tr>
", Application.ProductName, MakeLinkPath(idir, httpRequest), m_strHomeUrl);
            // Emit resource column headers.
            foreach (eRESOURCE_COLUMN eRes in m_aeColumns)
            {
                sbld.AppendFormat(@"<td class=""C0""> <b><a href=""{0}?resSort={1}", httpRequest.strRequestUri, eRes.ToString());
                // A header adds desc only for the column now sorted ascending, so clicking it
                // flips the order. After ?resSort=Size its link is ?resSort=Size&desc, and after
                // that it is ?resSort=Size again. In the default view Modified is already
                // descending, so its link sorts ascending.
                if ((resColumn == eRes) && (!ynReverse))
                    sbld.Append(@"&desc");
                sbld.Append(@"""/>");
                sbld.AppendFormat("{0}</a></b></td>\n", eRes.ToString());
                strResource = sbld.ToString();
            }
            sbld.Append("</tr>\n");
            strResource = sbld.ToString();
            // Directories are added before files, which keeps that order when no sort is applied.
            arrayEnts = new ArrayList(icolRes.Count + icolResFiles.Count);
            foreach (IDirectory idirSub in icolRes)
            {
                arrayEnts.Add(new ResourceEntry(idirSub));
            }
            foreach (IFile ifileSub in icolResFiles)
            {
                arrayEnts.Add(new ResourceEntry(ifileSub));
            }
            // Comparing with 0 relies on None being the first member, with value 0.
            if (resColumn != 0)
                arrayEnts.Sort(new ResourceComparer(ynReverse, resColumn));
            foreach (ResourceEntry re in arrayEnts)
            {
                re.DirectoryLineBuild(sbld, m_aeColumns);
            }
            sbld.Append(@"</table>
");
        }
        /// <summary>
        /// Builds the breadcrumb by walking idirParent up from idir, collecting names and reversing
        /// them so the topmost comes first. Each ancestor becomes a link to its cumulative
        /// URL-encoded path and the last name is plain text. A chain Root then Sub gives a link to
        /// /Root/ labelled Root, a slash, and the plain text Sub.
        /// </summary>
        private string MakeLinkPath(IDirectory idir, RequestClass httpRequest)
        {
            StringBuilder sbld = new StringBuilder();
            ArrayList arrayStack = new ArrayList();
            int s32LP;
            StringBuilder sbldUrlXlat = new StringBuilder();
            for (IDirectory idirLoop = idir; idirLoop != null; idirLoop = idirLoop.idirParent)
            {
                arrayStack.Add(idirLoop.strName);
            }
            arrayStack.Reverse();
            for (s32LP = 0; s32LP < arrayStack.Count - 1; s32LP++)
            {
                string strStr;
                string strDir = arrayStack[s32LP] as string;

                sbld.Append(@"<a href=""/");
                // sbldUrlXlat keeps growing, so each link's path includes every encoded name up to
                // and including its own.
                sbldUrlXlat.Append(UrlEncodingClass.Encode(strDir));
                sbldUrlXlat.Append(@"/");
                sbld.Append(sbldUrlXlat.ToString());
                strStr = sbldUrlXlat.ToString();
                sbld.Append(@""">");
                sbld.Append(WebUtility.HtmlEncode(strDir));
                if (s32LP < arrayStack.Count)
                    sbld.Append("</a>/");
                else
                    sbld.Append("</a>");
            }
            if (arrayStack.Count > 0)
            {
                // After the loop s32LP equals Count minus 1, the index of idir's own name.
                sbld.Append(WebUtility.HtmlEncode(arrayStack[s32LP] as string));
            }

            return sbld.ToString();
        }
        /// <summary>
        /// Orders ResourceEntry objects for ArrayList.Sort. Directories come before files whatever
        /// the direction, and within each group the chosen column is compared, with the sign
        /// flipped when reversing. A column with no case here compares equal.
        /// </summary>
        private class ResourceComparer : IComparer
        {
            bool m_ynReverse;
            eRESOURCE_COLUMN m_resColumn;

            public ResourceComparer(bool ynReverse, eRESOURCE_COLUMN resColumn)
            {
                m_ynReverse = ynReverse;
                m_resColumn = resColumn;
            }
            public int Compare(object x, object y)
            {
                ResourceEntry re1 = x as ResourceEntry;
                ResourceEntry re2 = y as ResourceEntry;

                if (re1.IsDirectory != re2.IsDirectory)
                {
                    if (re1.IsDirectory && !re2.IsDirectory)
                        return -1;
                    return 1;
                }
                switch (m_resColumn)
                {
                    case eRESOURCE_COLUMN.Created:
                        return (re1.Created.CompareTo(re2.Created) * ((m_ynReverse) ? -1 : 1));
                    case eRESOURCE_COLUMN.Modified:
                        return (re1.Modified.CompareTo(re2.Modified) * ((m_ynReverse) ? -1 : 1));
                    case eRESOURCE_COLUMN.Size:
                        return (re1.Size.CompareTo(re2.Size) * ((m_ynReverse) ? -1 : 1));
                    case eRESOURCE_COLUMN.Name:
                        // Names compare with string.CompareTo, which is culture-sensitive.
                        return (re1.Name.CompareTo(re2.Name) * ((m_ynReverse) ? -1 : 1));
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Formats a byte count in 1024-based units with two decimals, using the current culture's
        /// decimal separator. The first test is less-or-equal, so 1024 shows as 1024 Bytes, while
        /// 1536 shows as 1.50 KB and 5242880 as 5.00 MB. Anything from 1024 GB up is shown in TB.
        /// </summary>
        public static string DataLengthToStr_str(Int64 s64Bytes)
        {
            decimal dml1024;
            Int64 s64Int = 1024L;

            if (s64Bytes <= s64Int)
                return s64Bytes.ToString() + " Bytes";
            s64Int *= 1024L;
            dml1024 = 1024;
            if (s64Bytes < s64Int)
                return ((decimal)s64Bytes / dml1024).ToString(@"0.00") + " KB";
            s64Int *= 1024L;
            dml1024 *= 1024;
            if (s64Bytes < s64Int)
                return ((decimal)s64Bytes / dml1024).ToString(@"0.00") + " MB";
            s64Int *= 1024L;
            dml1024 *= 1024;
            if (s64Bytes < s64Int)
                return ((decimal)s64Bytes / dml1024).ToString(@"0.00") + " GB";
            s64Int *= 1024L;
            dml1024 *= 1024;
            return ((decimal)s64Bytes / dml1024).ToString(@"0.00") + " TB";
        }
        /// <summary>
        /// Returns the opening cell tag for a column: dates are left-aligned and size is
        /// right-aligned with a leading space.
        /// </summary>
        private static string GetColumnTd(eRESOURCE_COLUMN eColumn)
        {
            switch (eColumn)
            {
                case eRESOURCE_COLUMN.Created:
                case eRESOURCE_COLUMN.Modified:
                    return @"<td class=""L0"">";
                case eRESOURCE_COLUMN.Size:
                    return @"<td class=""R0"">" + @" &nbsp;";
                case eRESOURCE_COLUMN.Name:
                    return @"<td>";
                default:
                    return @"<td>";
            }
        }
        /// <summary>
        /// Wraps one child resource for a listing row. Only an IPhysicalResource gets a path;
        /// without one the date and size cells stay empty.
        /// </summary>
        private class ResourceEntry
        {
            /// <summary>
            /// MinValue and -1 mean not yet read, so each value is read from disk only until a read
            /// succeeds. A read that throws IOException leaves the marker in place, and the value
            /// is read again on the next access.
            /// </summary>
            private DateTime m_dtimCreated = DateTime.MinValue;
            private DateTime m_dtimModified = DateTime.MinValue;
            private Int64 m_s64Size = -1;

            private IResource m_ires;
            private string m_strPath;
            private bool m_ynIsDir;

            public ResourceEntry(IResource ires)
            {
                m_ires = ires;
                if (m_ires is IPhysicalResource)
                    m_strPath = (m_ires as IPhysicalResource).strPathFile;
                if (m_ires is IDirectory)
                    m_ynIsDir = true;
            }
            public DateTime Created
            {
                get
                {
                    if (m_strPath == null)
                        return DateTime.MinValue;
                    try
                    {
                        if (m_dtimCreated == DateTime.MinValue)
                            m_dtimCreated = File.GetCreationTime(m_strPath);
                    }
                    catch (IOException)
                    {
                    }
                    return m_dtimCreated;
                }
            }
            public DateTime Modified
            {
                get
                {
                    if (m_strPath == null)
                        return DateTime.MinValue;
                    try
                    {
                        if (m_dtimModified == DateTime.MinValue)
                            m_dtimModified = File.GetLastWriteTime(m_strPath);
                    }
                    catch (IOException)
                    {
                    }
                    return m_dtimModified;
                }
            }
            public Int64 Size
            {
                get
                {
                    if (m_strPath == null)
                        return -1L;
                    // Directories have no size, so -1 here also leaves their Size cell blank.
                    if (m_ynIsDir == true)
                        return -1L;
                    try
                    {
                        if (m_s64Size == -1)
                            m_s64Size = new FileInfo(m_strPath).Length;
                    }
                    catch (IOException)
                    {
                    }
                    return m_s64Size;
                }
            }
            public string Name
            {
                get
                {
                    return m_ires.strName;
                }
            }
            public bool IsDirectory
            {
                get
                {
                    return m_ynIsDir;
                }
            }
            /// <summary>
            /// Appends one table row with a cell per column in aeColumns, in the same order as the
            /// headers. An IOException while reading attributes is ignored and the row is still
            /// shown.
            /// </summary>
            public void DirectoryLineBuild(StringBuilder sbld, eRESOURCE_COLUMN[] aeColumns)
            {
                // Don't show hidden.
                try
                {
                    if ((m_strPath != null) && ((File.GetAttributes(m_strPath) & FileAttributes.Hidden) != 0))
                        return;
                }
                catch (IOException)
                {
                }
                sbld.Append("<tr>\n");
                foreach (eRESOURCE_COLUMN eColumn in aeColumns)
                {
                    sbld.Append(GetColumnTd(eColumn));
                    switch (eColumn)
                    {
                        case eRESOURCE_COLUMN.Created:
                            if ((m_strPath != null) && (Created != DateTime.MinValue))
                            {
                                sbld.Append(Created.ToString());
                            }
                            break;
                        case eRESOURCE_COLUMN.Modified:
                            if ((m_strPath != null) && (Modified != DateTime.MinValue))
                                sbld.Append(Modified.ToString());
                            break;
                        case eRESOURCE_COLUMN.Size:
                            if ((m_ynIsDir == false) && (m_strPath != null) && (Size != -1))
                                sbld.Append(@" " + DataLengthToStr_str(Size));
                            break;
                        case eRESOURCE_COLUMN.Name:
                            // A directory name appears in brackets, and its link ends in a slash
                            // so relative links on the next page resolve inside it. The href is
                            // URL-encoded and the text HTML-encoded.
                            if (m_ynIsDir == true)
                                sbld.AppendFormat(@" &nbsp;<a href=""{0}/"">[{1}]</a>", UrlEncodingClass.Encode(m_ires.strName), WebUtility.HtmlEncode(m_ires.strName));
                            else
                                sbld.AppendFormat(@" &nbsp;<a href=""{0}"">{1}</a>", UrlEncodingClass.Encode(m_ires.strName), WebUtility.HtmlEncode(m_ires.strName));
                            break;
                    }
                    sbld.Append(@"</td>
");
                }
                sbld.Append(@"</tr>
");
            }
        }
        /// <summary>
        /// Member names double as resSort query values and as header text. None must stay first,
        /// with value 0, because DirectoryPageBuild tests resColumn against 0 to decide whether to
        /// sort.
        /// </summary>
        public enum eRESOURCE_COLUMN
        {
            None,
            Created,
            Modified,
            Size,
            Name,
        }
        /// <summary>
        /// Replacing the array changes both the header cells and the row cells, because
        /// DirectoryPageBuild passes the same array to each ResourceEntry.
        /// </summary>
        public eRESOURCE_COLUMN[] Columns
        {
            get
            {
                return m_aeColumns;
            }
            set
            {
                m_aeColumns = value;
            }
        }
        /// <summary>
        /// By default a listing shows Modified, Size and Name, in that order.
        /// </summary>
        private eRESOURCE_COLUMN[] m_aeColumns = new eRESOURCE_COLUMN[]
        {
            eRESOURCE_COLUMN.Modified,
            eRESOURCE_COLUMN.Size,
            eRESOURCE_COLUMN.Name,
        };

        #region IFile Members

        /// <summary>
        /// Reports an HTML content type taken from the .htm mapping; the builder has no name or
        /// parent and an empty path.
        /// </summary>
        public string strContentType
        {
            get { return ContentTypesClass.GetExtensionType(".htm"); }
        }

        public string strName
        {
            get { return null; }
        }

        public IDirectory idirParent
        {
            get { return null; }
        }

        public string strPathFile
        {
            get { return string.Empty; }
        }

        #endregion
    }
}
