/*
 * Answers requests to the embedded web server by building HTML pages in a StringBuilder and
 * writing them to the response as a chunked reply. OnFileServe picks the page from the request
 * method, the URI and, for POST, form fields parsed from the body. The page is one of a folder
 * listing, the settings page, the tail of the log file or the last-capture view; some routes also
 * change shared Globals settings or tell the server to start, stop or take a capture. m_strHomeUrl
 * is rebuilt at the start of each request and embedded in links by the page builders, so they
 * depend on OnFileServe having set it first. Folder listings wrap each entry in ResourceEntry,
 * order them with ResourceComparer by a query-selected column, and emit one table row per entry
 * for the columns in m_aeColumns.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;

namespace LumaView.Http 
{
	/// <summary> Builds the HTML pages served by the embedded web server.
	/// </summary>
	internal class PageBuilderClass : IFile
	{
        /// <summary>
        /// Base URL of the request being served (scheme, host, and port unless it is 80); set at
        /// the start of OnFileServe and read by the page builders for home, refresh and control
        /// links, so it always reflects the most recent request handled by this object.
        /// </summary>
        private string m_strHomeUrl;

		/// <summary>
		/// Columns a folder listing can show and sort by; None means no sorting, which leaves
		/// entries in the order the directory returned them. DirectoryPageBuild matches the resSort
		/// query text against these names with Enum.Parse.
		/// </summary>
		public enum eRESOURCE_COLUMN
		{
		    None,
			Created,
			Modified,
			Size,
			Name
		}
		/// <summary>
		/// Columns shown in folder listings, left to right; both the header sort links and every
		/// entry row iterate this same array, and it can be replaced through the Columns property.
		/// </summary>
		private eRESOURCE_COLUMN[] m_aeColumns = new eRESOURCE_COLUMN[]
		{
			eRESOURCE_COLUMN.Modified,
			eRESOURCE_COLUMN.Size,
			eRESOURCE_COLUMN.Name
		};

        /// <summary> 
        /// Process Request uri
        /// </summary>
        public void OnFileServe( RequestClass httpRequest, IDirectory idirParent )
        {
            int s32Index;
            string sPage = string.Empty;
            string sTag = string.Empty;
            string sName = string.Empty;
            string sValue = string.Empty;
            string sTemp;
            TraceOptions traceOptions;
            // Stays null unless the method is POST; only the POST parsing below fills it, and the
            // buttonpush branch reads from it.
            NameValueCollection nvcolPost = null;
            StreamWriter sw;
            StringBuilder sbld = new StringBuilder( 600 );

            m_strHomeUrl = httpRequest.uri.Scheme + "://" + httpRequest.uri.Host;
            if ( httpRequest.uri.Port != 80 )
            {
                m_strHomeUrl += ":" + httpRequest.uri.Port;
            }
            // The POST body is decoded with the system default code page and kept in sPage, which
            // is used both for the log message and for the form parsing further down before sPage
            // is reused for the route name.
            if ( httpRequest.strMethod == "POST" )
            {
                sPage = Encoding.Default.GetString( httpRequest.mstrmPostData.ToArray() );
            }

            // Build up the HTML Page
            try
            {
                // Requests are logged only when the global flag is set; for POST the raw body text
                // is appended to the message.
                if ( Globals.ynLogRequests )
                {
                    if ( httpRequest.strMethod == "POST" )
                    {
                        sValue = @"Http page builder request = " + httpRequest.strRequestUri +
                                    @", strData = " + sPage;
                    }
                    else
                    {
                        sValue = @"Http page builder request = " + httpRequest.strRequestUri;
                    }
                    Program.Log( (int)elogID.http_HttpPageBuffer, sValue );
                }

                // A non-null parent directory with a URI other than the root means this object is
                // serving a folder listing. The URI is replaced with "." so the header sort links
                // in the listing become relative, such as ".?resSort=Size", and the reply is
                // finished here without reaching the routes below.
                if ( ( idirParent != null ) && ( httpRequest.strRequestUri != @"/" ) )
                {
                    httpRequest.strRequestUri = ".";
                    DirectoryPageBuild( httpRequest, sbld, idirParent );
                    // Do not include Content-Length header in reply so we can use a chunked reply caused by the large size of the reply
                    httpRequest.httpResponse.ChunkedOutputBegin();
                    // The writer is flushed but not disposed, so the response stream itself is not
                    // closed here and stays with the response object.
                    sw = new StreamWriter( httpRequest.httpResponse.ResponseContentStream );
                    sw.Write( sbld.ToString() );
                    sw.Flush();
                    return;
                }
            }
            catch ( UnauthorizedAccessException )
            {
                // Access denied while logging or listing a folder becomes an HTTP 403 through the
                // server's request exception; only the try block above is covered by this handler.
                throw new HttpRequestExceptionClass( "403" );
            }

            // A GET on the root returns the settings page built by LumaviewPage1Build.
            if ( ( httpRequest.strMethod == "GET" ) && ( httpRequest.strRequestUri == @"/" ) )
            {
                LumaviewPage1Build( sbld );
                // Do not include Content-Length header in reply so we can use a chunked reply caused by the large size of the reply
                httpRequest.httpResponse.ChunkedOutputBegin();
                sw = new StreamWriter( httpRequest.httpResponse.ResponseContentStream );
                sw.Write( sbld.ToString() );
                sw.Flush();
                return;
            }
            else if ( ( httpRequest.strMethod == "GET" ) && ( httpRequest.strRequestUri == @"/ButtonPush" ) )
            {
                // Do not include Content-Length header in reply so we can use a chunked reply caused by the large size of the reply
                LastCaptureShow( sbld, Globals.strLastCapturePathFile );
                httpRequest.httpResponse.ChunkedOutputBegin();
                sw = new StreamWriter( httpRequest.httpResponse.ResponseContentStream );
                sw.Write( sbld.ToString() );
                sw.Flush();
                return;
            }
            else if ( httpRequest.strMethod == "POST" )
            {
                // Splits a "name=value&name=value" body into nvcolPost without URL-decoding. Trace
                // for "selFile=Error&submit1=Submit": the first '=' at 7 gives tag "selFile" and
                // rest "Error&submit1=Submit"; '&' at 5 gives value "Error" and rest
                // "submit1=Submit"; the next pass finds no '&', so the value runs to the end
                // ("Submit") and the rest becomes empty, ending the loop. Remaining text without
                // '=' stops parsing.
                sTemp = sPage;
                nvcolPost = new NameValueCollection();
                while ( sTemp.Length > 0 )
                {
                    s32Index = sTemp.IndexOf( @"=" );
                    if ( s32Index > -1 )
                    {
                        sTag = sTemp.Substring( 0, s32Index );
                        sTemp = sTemp.Substring( s32Index + 1 );
                        s32Index = sTemp.IndexOf( @"&" );
                        // With no '&' left, the index is set to the remaining length so the value
                        // takes everything; Substring at that index then yields an empty string
                        // and the while loop ends.
                        if ( s32Index < 0 )
                        {
                            s32Index = sTemp.Length;
                        }
                        if ( s32Index > -1 )
                        {
                            sValue = sTemp.Substring( 0, s32Index );
                            // Steps past the '&' only when one was actually found, so the next
                            // pass starts at the following field name.
                            if ( s32Index < sTemp.Length )
                            {
                                s32Index += 1;
                            }
                            sTemp = sTemp.Substring( s32Index );
                        }
                        nvcolPost.Add( sTag, sValue );
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Route name is lower-cased with the leading slash removed, so "/CaptureOn" and
            // "/captureon" both become "captureon".
            sPage = httpRequest.strRequestUri.ToLower();
            if ( sPage.StartsWith( @"/" ) )
            {
                sPage = sPage.Substring( 1 );
            }

            // The pressed button is known only by which submit name appears in the form data,
            // since a browser posts just the clicked submit button. NameValueCollection lookups
            // are case-insensitive by default, so the form's "Submit1" and "Log" buttons match
            // "submit1" and "log".
            if ( sPage == "buttonpush" )
            {
                if ( nvcolPost[@"submit1"] != null )
                {
                    // Submit Button has been pressed
                    sTemp = nvcolPost[@"selFile"];
                    // Each level is updated only when a value was posted and differs;
                    // StringTo_elog turns the chosen option text into the level value the logger
                    // uses.
                    if ( ( sTemp != null ) && ( sTemp != Globals.strLogFileLevel ) )
                    {
                        Globals.strLogFileLevel = sTemp;
                        Globals.eFileLevel = Program.StringTo_elog( Globals.strLogFileLevel );
                    }

                    sTemp = nvcolPost[@"selDisplay"];
                    if ( ( sTemp != null ) && ( sTemp != Globals.strLogDisplayLevel ) )
                    {
                        Globals.strLogDisplayLevel = sTemp;
                        Globals.eDisplayLevel = Program.StringTo_elog( Globals.strLogDisplayLevel );
                    }

                    // Trace options are rebuilt from nothing because a browser sends a checkbox
                    // field only when it is checked, so a missing name clears its flag. The names
                    // are "File" plus the option name, as generated by CheckRowBuild.
                    traceOptions = TraceOptions.None;
                    if ( nvcolPost[@"FileDateTime"] != null )
                    {
                        traceOptions |= TraceOptions.DateTime;
                    }
                    if ( nvcolPost[@"FileCallstack"] != null )
                    {
                        traceOptions |= TraceOptions.Callstack;
                    }
                    if ( nvcolPost[@"FileProcessId"] != null )
                    {
                        traceOptions |= TraceOptions.ProcessId;
                    }
                    if ( nvcolPost[@"FileThreadId"] != null )
                    {
                        traceOptions |= TraceOptions.ThreadId;
                    }
                    if ( nvcolPost[@"FileTimestamp"] != null )
                    {
                        traceOptions |= TraceOptions.Timestamp;
                    }
                    if ( Globals.fileTraceOptions != traceOptions )
                    {
                        Globals.fileTraceOptions = traceOptions;
                    }
                    // The settings page is rebuilt afterwards so the reply shows the values just
                    // stored.
                    LumaviewPage1Build( sbld );
                }
                else if ( nvcolPost[@"log"] != null )
                {
                    LogFileReadBuild( sbld );
                }
                else if ( nvcolPost[@"LastCapture"] != null )
                {
                    // When no capture path has been recorded nothing is appended, so the reply
                    // body is empty.
                    if ( Globals.strLastCapturePathFile.Length > 0 )
                    {
                        if ( File.Exists( Globals.strLastCapturePathFile ) == true )
                        {
                            LastCaptureShow( sbld, Globals.strLastCapturePathFile );
                        }
                        else
                        {
                            LumaviewErrorBuild( sbld, "404" );
                        }
                    }
                }
                else if ( nvcolPost[@"CaptureDirectory"] != null )
                {
                    // Lists the time-series folder under the name "Root"; the URI is set to
                    // "Root/" so header sort links point at "Root/?resSort=...".
                    DriveDirectoryClass idir = new DriveDirectoryClass( @"Root", Globals.strTimeSeriesFolder );
                    httpRequest.strRequestUri = @"Root/";
                    DirectoryPageBuild( httpRequest, sbld, idir );
                }
                else
                {
                    LumaviewErrorBuild( sbld, "404" );
                }
            }
            else if ( sPage == "captureon" )
            {
                // Start, stop and capture-now go through the server object, then show the
                // last-capture page, which reads Globals.ynCaptureActive to choose its Start or
                // Stop link.
                httpRequest.httpServer.CollectionOn();
                LastCaptureShow( sbld, Globals.strLastCapturePathFile );
            }
            else if ( sPage == "captureoff" )
            {
                httpRequest.httpServer.CollectionOff();
                LastCaptureShow( sbld, Globals.strLastCapturePathFile );
            }
            else if ( sPage == "refresh" )
            {
                LastCaptureShow( sbld, Globals.strLastCapturePathFile );
            }
            else if ( sPage == "capturenow" )
            {
                httpRequest.httpServer.CaptureNow();
                LastCaptureShow( sbld, Globals.strLastCapturePathFile );
            }

            // Do not include Content-Length header in reply so we can use a chunked reply caused by the large size of the reply
            httpRequest.httpResponse.ChunkedOutputBegin();
            // Routes not matched above reach this point with an empty builder and so get an empty
            // chunked body.
            sw = new StreamWriter( httpRequest.httpResponse.ResponseContentStream );
            sw.Write( sbld.ToString() );
            sw.Flush();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		public virtual void Dispose()
        {
        }


#region private stuff
        /// <summary>
        /// Writes a byte buffer to the log as lines of up to 80 characters, each prefixed by its
        /// offset in four or more hex digits; bytes outside 0x20 to 0x7E print as '.'. For 100
        /// bytes starting at label offset 0 it logs "0000  " with 80 characters, then "0050  " with
        /// the last 20. u32Offset only labels lines, while s32Offset indexes au8In from zero.
        /// </summary>
        public void AsciiDump(int s32LogID, byte[] au8In, int s32Size, uint u32Offset)
        {
            StringBuilder sbld = new StringBuilder(86);
            int s32Leng, s32Offset = 0;
            byte u8Char;

            // Nothing is logged unless the view level is at least 3.
            if (Globals.s32LogViewLevel < 3)
            {
                return;
            }

            while (s32Size > 0)
            {
                if (s32Size > 80)
                {
                    s32Leng = 80;
                    s32Size -= 80;
                }
                else
                {
                    s32Leng = s32Size;
                    s32Size = 0;
                }

                // One builder is reused for every line, so it is cleared before each new line is
                // formatted.
                sbld.Remove(0, sbld.Length);			// Empty Last line
                sbld.AppendFormat("{0}  ", u32Offset.ToString("X4"));
                u32Offset += (uint)s32Leng;

                while (s32Leng-- > 0)
                {
                    u8Char = au8In[s32Offset++];
                    if ((u8Char < 0x20) || (u8Char > 0x7E))
                    {
                        sbld.Append(@".");
                    }
                    else
                    {
                        sbld.Append((char)u8Char);
                    }
                }
                Program.Log(s32LogID, sbld.ToString());
            }
        }


        /// <summary>
        /// Appends an error page titled with the product name, a home link from m_strHomeUrl, and
        /// the code followed by its text from StatusCodesClass, for example "404 " plus that code's
        /// description. It only builds page text; no response status is set here.
        /// </summary>
        private void LumaviewErrorBuild( StringBuilder sbld, string strErrorCode )
        {
            string sDescription = strErrorCode + " " + StatusCodesClass.StringGet_str( strErrorCode );

            sbld.AppendFormat( @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<html>
 <head>
  <title>{0} Error</title>
  <link rel=""stylesheet"" type=""text/css"" href=""Lumaview.css"">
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
                Application.ProductName, m_strHomeUrl, sDescription );
        }

        /// <summary>
        /// The settings page is assembled in this order because SelectsBuild opens a table that
        /// ChkBoxesBuild closes, and FormEnd closes the form opened by LumaviewPageStart.
        /// </summary>
        private void LumaviewPage1Build( StringBuilder sbld )
        {
            LumaviewPageStart( sbld );
            SelectsBuild( sbld );
            ChkBoxesBuild( sbld );
            FormEnd( sbld );
        }

        private void LumaviewPageStart( StringBuilder sbld )
        {
            // compute uptime
            TimeSpan dtiffUptime = ( DateTime.Now - Globals.dtimStart );
            // Seconds are dropped; a process started 1 day, 2 hours and 30 minutes ago shows
            // "Uptime = 1 days 2 hours 30 minutes".
            string sUptime = string.Format( @"Uptime = {0} days {1} hours {2} minutes",
                            dtiffUptime.Days.ToString(),
                            dtiffUptime.Hours.ToString(),
                            dtiffUptime.Minutes.ToString() );

            // Format arguments are {0} product name, {1} product version, {2} log file path, {3}
            // uptime text and {4} home URL for the icon link. The submit names LastCapture,
            // CaptureDirectory and Log are the ones OnFileServe checks.
            sbld.AppendFormat(@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<html>
 <head>
  <title>{0}</title>
  <link rel=""stylesheet"" type=""text/css"" href=""Lumaview.css"">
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
   <input name=""LastCapture"" type=""submit"" value=""Show Last Capture""/>
   <input name=""CaptureDirectory"" type=""submit"" value=""Show Capture Directory""/>
   <p>
   <h2>Performance Information</h2>
   <table border=""0"">
    <tr><td class=""L0"">{3}</td></tr>
   </table>
   <p>
    <h2>Log File</h2>
     <input name=""Log"" type=""submit"" value=""ShowLog"" />
     <table border=""0"">
      <tr><td class=""L0"">Log File Path = {2}</td></tr>
     </table>
   <p>
", Application.ProductName, Application.ProductVersion, Globals.strLogFilePathFile, sUptime, m_strHomeUrl );
        }

        /// <summary>
        /// Builds the Display and File level drop-downs; their names selDisplay and selFile are the
        /// form fields OnFileServe reads back.
        /// </summary>
        private void SelectsBuild( StringBuilder sbld )
        {
            sbld.Append(@"    <table border=""1"">
     <tr><td class=""C0"">Display</td><td class=""C0"">File</td></tr>
     <tr>
      <td><select name=""selDisplay"" size=""1"">
");
            // Each drop-down is filled from the same space-separated level list, with the matching
            // stored level marked selected.
            SelectItemBuild( sbld, Globals.strLogDisplayLevel, "Critical Error Warning Information Verbose Off" );
            sbld.Append(@"      <td><select name=""selFile"" size=""1"">
");
            SelectItemBuild( sbld, Globals.strLogFileLevel, "Critical Error Warning Information Verbose Off" );
        }

        /// <summary>
        /// Emits one option per space-separated level and marks selected only the entry exactly
        /// equal to strLevel; if none matches, no option carries the selected mark. Closes the
        /// select and its table cell.
        /// </summary>
        private void SelectItemBuild( StringBuilder sbld, string strLevel, string strLevels )
        {
            // split the string into seperate lines
            foreach ( string sEntry in strLevels.Split( ' ' ) )
            {
                if ( sEntry == strLevel )
                {
                    sbld.AppendFormat( "       <option selected value=\"{0}\">{0}</option>\n", sEntry );
                }
                else
                {
                    sbld.AppendFormat( "       <option  value=\"{0}\">{0}</option>\n", sEntry );
                }
            }
            sbld.Append( "      </select></td>\n" );

        }

        /// <summary>
        /// Adds one checkbox row per trace option, then closes the cell, row and table opened by
        /// SelectsBuild.
        /// </summary>
        private void ChkBoxesBuild( StringBuilder sbld )
        {
            CheckRowBuild(sbld, @"DateTime", TraceOptions.DateTime );
            CheckRowBuild( sbld, @"Callstack", TraceOptions.Callstack );
            CheckRowBuild( sbld, @"ProcessId", TraceOptions.ProcessId );
            CheckRowBuild( sbld, @"ThreadId", TraceOptions.ThreadId );
            CheckRowBuild( sbld, @"Timestamp", TraceOptions.Timestamp );

            sbld.Append(@"      </td>
     </tr>
    </table>
");
        }

        /// <summary>
        /// The box is pre-checked when the option's bit is set in Globals.fileTraceOptions, so the
        /// form shows the current state.
        /// </summary>
        private void CheckRowBuild( StringBuilder sbld, string strType, TraceOptions eOption )
        {
            string strCheck = string.Empty;
            if ( ( Globals.fileTraceOptions &eOption ) != 0 )
            {
                strCheck = @" checked=true";
            }
            sbld.AppendFormat( @"     <tr>
      <td class=""C0"">&nbsp;</td>
      <td class=""L0""><input type=""checkbox"" name=""File{0}"" {1}/>{0}</td>
     </tr>
", strType, strCheck );
        }

        private void FormEnd( StringBuilder sbld )
        {
            sbld.Append(@"   <p>
   <input name=""Submit1"" type=""submit"" value=""Submit""/>
   <p>
  </FORM>
 </body>
</html>");
        }

        /// <summary>
        /// Shows the tail of the log file as coloured HTML lines: at most the last 10000 bytes are
        /// read, so a 25000-byte file is read from byte 15000, and the first line shown may start
        /// mid-line.
        /// </summary>
        private void LogFileReadBuild( StringBuilder sbld )
        {
            int s32Fpos;
            string sTemp;
            string sSpanStart = @"";
            string sLineEnd = @"<br />";
            FileStream fsLog;
            StreamReader sr;
            int s32MaxLogLength = 10000;

            // A missing log file appends nothing, giving an empty reply.
            if ( File.Exists( Globals.strLogFilePathFile ) == false )
            {
                // No file
                return;
            }
            // Opened with FileShare.ReadWrite so the file can be read while it stays open for
            // writing elsewhere.
            fsLog = new FileStream( Globals.strLogFilePathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite );
            sr = new StreamReader( fsLog );
            if ( sr.BaseStream.Length > s32MaxLogLength )
            {
                s32Fpos = (int)( sr.BaseStream.Length - s32MaxLogLength );
                sr.BaseStream.Seek( s32Fpos, SeekOrigin.Begin );
            }
            sbld.AppendFormat( @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<html>
 <head>
  <title>{0} Log File Dump</title>
  <link rel=""stylesheet"" type=""text/css"" href=""/Lumaview.css"">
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
", m_strHomeUrl, Application.ProductName );

            // Style carries over between lines: a line with none of the four markers keeps the
            // style of the last marked line, so follow-on lines after an error stay sienna. Every
            // line is HTML-encoded before it is appended.
            while ( ( sTemp = sr.ReadLine() ) != null )
            {
                if ( sTemp.Contains( @"Critical:" ) )
                {
                    sSpanStart = "<span style=\"color:red\">";
                    sLineEnd = "</span><br />";
                }
                else if ( sTemp.Contains( @"Error:" ) )
                {
                    sSpanStart = "<span style=\"color:sienna\">";
                    sLineEnd = "</span><br />";
                }
                else if ( sTemp.Contains( @"Warning:" ) )
                {
                    sSpanStart = "<span style=\"color:blue\">";
                    sLineEnd = "</span><br />";
                }
                else if ( sTemp.Contains( @"Information:" ) )
                {
                    sSpanStart = "";
                    sLineEnd = "<br />";
                }
                sbld.AppendFormat( "{0}{1}{2}\n", sSpanStart, WebUtility.HtmlEncode( sTemp ), sLineEnd );
            }
            sbld.Append(@"   </p>
  </FORM>
 </body>
</html>");
        }

        /// <summary>
        /// Shows the most recent capture image, referenced by file name only so the browser
        /// resolves it against the page URL. While capture is active the page refreshes itself
        /// through a meta tag and offers Stop and Refresh links; otherwise it offers a Start link.
        /// </summary>
        private void LastCaptureShow( StringBuilder sbld, string strPathFile )
        {
            string strFileShow;
            string sMeta = string.Empty;
            decimal decMinutes;
            string sControl = @"Start Collection";
            string sRefresh = @"&nbsp;";

            strFileShow = Path.GetFileName( strPathFile );

            if ( Globals.ynCaptureActive == true )
            {
                // Despite its name, decMinutes holds seconds taken from the collection interval
                // and is used as the refresh delay, with a floor of 5: an interval of 2 refreshes
                // after 5 seconds, one of 30 after 30.
                decMinutes = Globals.decCollectionIntervalSecs;
                if ( decMinutes < 5 )
                {
                    decMinutes = 5;
                }
                sMeta = string.Format( "<meta http-equiv=\"refresh\" content=\"{0};url={1}/refresh\">\n", decMinutes, m_strHomeUrl );
                sControl = string.Format( @"<a href=""{0}/CaptureOff"">Stop Collection </a>", m_strHomeUrl );
                sRefresh = string.Format( @"<a href=""{0}/refresh"">Refresh</a>", m_strHomeUrl );
            }
            else
            {
                sControl = string.Format( @"<a href=""{0}/CaptureOn"">Start Collection</a>", m_strHomeUrl );
            }

            // Format arguments are {0} the optional meta refresh tag, {1} product name, {2} home
            // URL, {3} start or stop link, {4} capture file name and {5} refresh link or a blank.
            sbld.AppendFormat( @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
{0}<html>
 <head>
  <title>{1} - {4}</title>
  <link rel=""stylesheet"" type=""text/css"" href=""Lumaview.css"">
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
</html>", sMeta, Application.ProductName, m_strHomeUrl, sControl, strFileShow, sRefresh );

        }

        /// <summary>
        /// Builds a sortable folder listing for idir from the query. With no resSort it sorts by
        /// Modified, newest first; an empty resSort keeps directory order; an unknown name makes
        /// Enum.Parse throw ArgumentException and also keeps directory order; a valid name sorts
        /// ascending unless "desc" is present.
        /// </summary>
        internal virtual void DirectoryPageBuild( RequestClass httpRequest, StringBuilder sbld, IDirectory idir )
        {
            bool ynDesc = ( httpRequest.nvcolQuery["desc"] != null );

            eRESOURCE_COLUMN eColumn = eRESOURCE_COLUMN.None;    // Default to disk order
            try
            {
                string strSort = httpRequest.nvcolQuery[@"resSort"];
                if ( strSort != null )
                {
                    if ( strSort != string.Empty )
                    {
                        // Enum.Parse is case-sensitive here and also accepts numeric text, so "3"
                        // selects Size.
                        eColumn = (eRESOURCE_COLUMN)Enum.Parse( typeof( eRESOURCE_COLUMN ), strSort );
                    }
                }
                else
                {
                    eColumn = eRESOURCE_COLUMN.Modified;
                    ynDesc = true;  // default to most recent captures first
                }
            }
            catch ( ArgumentException )
            {
                // Wasn't a resource.. default to disk order
            }

            sbld.AppendFormat( @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<html>
 <head>
  <title>{0} Directory Lister</title>
  <link rel=""stylesheet"" type=""text/css"" href=""/Lumaview.css"">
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
",  Application.ProductName, MakeLinkPath( idir, httpRequest ), m_strHomeUrl );

            // Each header links to a sort on its own column. The column currently sorted ascending
            // gets "&desc" so a second click reverses it, and every other header sorts ascending.
            // With the default Modified newest-first order, the Modified header therefore links to
            // ascending order.
            foreach ( eRESOURCE_COLUMN eColumn2 in m_aeColumns )
            {
                sbld.AppendFormat( @"<td class=""C0""> <b><a href=""{0}?resSort={1}", httpRequest.strRequestUri, eColumn2.ToString() );
                if ( ( eColumn == eColumn2 ) && ( !ynDesc ) )
                {
                    sbld.Append( @"&desc" );
                }
                sbld.Append( @"""/>" );
                sbld.AppendFormat( @"{0}</a></b></td>
", eColumn2.ToString() );
            }
            sbld.Append( "</tr>\n" );

            // Build a list of entries to sort
            ICollection collDirs = idir.icolDirectories();
            ICollection collFiles = idir.icolFiles();
            ArrayList entries = new ArrayList( collDirs.Count + collFiles.Count );

            foreach ( IDirectory idirEntry in collDirs )
            {
                entries.Add( new ResourceEntry( idirEntry ) );
            }
            foreach ( IFile ifileEntry in collFiles )
            {
                entries.Add( new ResourceEntry( ifileEntry ) );
            }

            // Sort the list
            if ( eColumn != eRESOURCE_COLUMN.None )
            {
                // ArrayList.Sort is not stable, so entries that compare equal on the chosen column
                // may come out in any order.
                entries.Sort( new ResourceComparer( ynDesc, eColumn ) );
            }

            // Build the dir table
            foreach ( ResourceEntry entry in entries )
            {
                // Hidden entries are dropped inside DirectoryLineBuild, so the table can have
                // fewer rows than entries.
                entry.DirectoryLineBuild( sbld, m_aeColumns );
            }
            sbld.Append( "</table>\n" );
        }

        /// <summary>
        /// Builds the breadcrumb heading by walking the parent chain, reversing it to root-first,
        /// and linking each ancestor to its accumulated encoded path. The current folder ends as
        /// plain text, so a chain Root then Images gives a link to "/Root/" labelled Root, a slash,
        /// then "Images".
        /// </summary>
        private string MakeLinkPath( IDirectory idir, RequestClass httpRequest )
        {
            StringBuilder builder = new StringBuilder();
            ArrayList dirStack = new ArrayList();
            for ( IDirectory dir = idir; dir != null; dir = dir.idirParent )
            {
                dirStack.Add( dir.strName );
            }
            dirStack.Reverse();

            int index = 0;
            StringBuilder pathList = new StringBuilder();
            // The loop stops one short of the last name, leaving index at Count - 1 for the final
            // unlinked name appended after it.
            for ( ; index < (dirStack.Count - 1); index++ )
            {
                string name = dirStack[index] as string;
                builder.Append( @"<a href=""/" );
                pathList.Append( UrlEncodingClass.Encode( name ) );
                pathList.Append( @"/" );
                builder.Append( pathList.ToString() );
                builder.Append( @""">" );

                builder.Append( name );
                if ( index < dirStack.Count )
                {
                    builder.Append( @"</a>/" );
                }
                else
                {
                    builder.Append( @"</a>" );
                }
            }
            if ( dirStack.Count > 0 )
            {
                builder.Append( dirStack[index] );
            }

            return builder.ToString();
        }

        /// <summary>
        /// Formats a byte count with 1024-based units and two decimals. 1024 stays "1024 Bytes"
        /// because the first test is inclusive, 1536 gives "1.50 KB", 5242880 gives "5.00 MB", and
        /// anything from 1024^4 up is shown in TB. The decimal separator follows the current
        /// culture.
        /// </summary>
        public static string DataLengthToStr_str( long s64Bytes )
        {
            decimal decDiv = 1024.0M;
            long s32Div = 1024;

            // Bytes
            if ( s64Bytes <= s32Div )
            {
                return s64Bytes.ToString() + @" Bytes";
            }
            // Kilo bytes
            s32Div *= 1024;
            if ( s64Bytes < s32Div )
            {
                return ( s64Bytes / decDiv ).ToString( @"0.00" ) + @" KB";
            }
            // Mega bytes
            s32Div *= 1024;
            decDiv *= 1024;
            if ( s64Bytes < s32Div )
            {
                return ( s64Bytes / decDiv ).ToString( @"0.00" ) + @" MB";
            }
            // Giga bytes
            s32Div *= 1024;
            decDiv *= 1024;
            if ( s64Bytes < s32Div )
            {
                return ( s64Bytes / decDiv ).ToString( @"0.00" ) + @" GB";
            }
            // Tera bytes
            s32Div *= 1024;
            decDiv *= 1024;
            return ( s64Bytes / decDiv ).ToString( @"0.00" ) + @" TB";
        }

        /// <summary>
        /// Orders listing entries with every directory ahead of every file regardless of direction,
        /// then by the chosen column, with the result negated when reversed; None or any unlisted
        /// column compares as equal.
        /// </summary>
        private class ResourceComparer : IComparer
        {
            private bool m_ynReverse;
            private eRESOURCE_COLUMN m_resColumn;

            public ResourceComparer( bool ynReverse, eRESOURCE_COLUMN resColumn )
            {
                m_ynReverse = ynReverse;
                m_resColumn = resColumn;
            }

            #region IComparer Members

            public int Compare( object x, object y )
            {
                ResourceEntry entryX = x as ResourceEntry;
                ResourceEntry entryY = y as ResourceEntry;

                if ( entryX.IsDirectory != entryY.IsDirectory )
                {
                    if ( entryX.IsDirectory && !entryY.IsDirectory )
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }

                switch ( m_resColumn )
                {
                    case eRESOURCE_COLUMN.Created:
                        return entryX.Created.CompareTo( entryY.Created ) * ( m_ynReverse ? -1 : 1 );

                    case eRESOURCE_COLUMN.Modified:
                        return entryX.Modified.CompareTo( entryY.Modified ) * ( m_ynReverse ? -1 : 1 );

                    case eRESOURCE_COLUMN.Size:
                        return entryX.Size.CompareTo( entryY.Size ) * ( m_ynReverse ? -1 : 1 );

                    case eRESOURCE_COLUMN.Name:
                        // Names use string.CompareTo, which is culture-sensitive.
                        return entryX.Name.CompareTo( entryY.Name ) * ( m_ynReverse ? -1 : 1 );
                }

                return 0;
            }

            #endregion IComparer Members
        }

        /// <summary>
        /// Wraps a directory or file for listing and sorting. Only physical resources have a path;
        /// others show empty date and size cells. Times and size are read from disk on first use
        /// and cached, with DateTime.MinValue and -1 meaning not yet read, so an IOException leaves
        /// the marker in place and the next access tries again.
        /// </summary>
        private class ResourceEntry
        {
            private IResource m_ires;
            private bool m_ynIsDir;
            private string m_strPath;

            private DateTime m_dtimCreated = DateTime.MinValue;

            private DateTime m_dtimModified = DateTime.MinValue;

            private long m_s64Size = -1;
            public ResourceEntry( IResource ires )
            {
                m_ires = ires;
                // The path is taken only from physical resources, and m_strPath stays null
                // otherwise; every disk-based property checks it first.
                if ( m_ires is IPhysicalResource )
                {
                    m_strPath = ( m_ires as IPhysicalResource ).strPathFile;
                }
                if ( m_ires is IDirectory )
                {
                    m_ynIsDir = true;
                }
            }

            public DateTime Created
            {
                get
                {
                    if ( m_strPath == null )
                    {
                        return DateTime.MinValue;
                    }
                    try
                    {
                        if ( m_dtimCreated == DateTime.MinValue )
                        {
                            m_dtimCreated = File.GetCreationTime( m_strPath );
                        }
                    }
                    catch ( IOException )
                    {
                    }

                    return m_dtimCreated;
                }
            }

            public DateTime Modified
            {
                get
                {
                    if ( m_strPath == null )
                    {
                        return DateTime.MinValue;
                    }

                    try
                    {
                        if ( m_dtimModified == DateTime.MinValue )
                        {
                            m_dtimModified = File.GetLastWriteTime( m_strPath );
                        }
                    }
                    catch ( IOException )
                    {
                    }

                    return m_dtimModified;
                }
            }

            public long Size
            {
                get
                {
                    if ( m_strPath == null )
                    {
                        return -1;
                    }
                    // Directories always report -1, which DirectoryLineBuild treats as no size to
                    // show.
                    if ( m_ynIsDir )
                    {
                        return -1;
                    }
                    try
                    {
                        if ( m_s64Size == -1 )
                        {
                            m_s64Size = new FileInfo( m_strPath ).Length;
                        }
                    }
                    catch ( IOException )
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
            /// Appends one table row with a cell per column in aeColumns, each opened with
            /// GetColumnTd. Entries marked hidden on disk are skipped entirely; if reading the
            /// attributes throws an IOException the entry is shown. Date and size cells stay empty
            /// when the value is unknown.
            /// </summary>
            public void DirectoryLineBuild( StringBuilder sbld, eRESOURCE_COLUMN[] aeColumns )
            {
                // Don't show hidden entries of the physical file system
                try
                {
                    if ( m_strPath != null )
                    {
                        if ( ( File.GetAttributes( m_strPath ) & FileAttributes.Hidden ) != 0 )
                        {
                            return;
                        }
                    }
                }
                catch ( IOException )
                {
                }

                sbld.Append( "<tr>\n" );
                foreach ( eRESOURCE_COLUMN resCol in aeColumns )
                {
                    sbld.Append( GetColumnTd( resCol ) );

                    switch ( resCol )
                    {
                        case eRESOURCE_COLUMN.Created:
                            if ( ( m_strPath != null ) && ( Created != DateTime.MinValue ) )
                            {
                                sbld.Append( Created.ToString() );
                            }
                            break;

                        case eRESOURCE_COLUMN.Modified:
                            if ( ( m_strPath != null ) && ( Modified != DateTime.MinValue ) )
                            {
                                sbld.Append( Modified.ToString() );
                            }
                            break;

                        case eRESOURCE_COLUMN.Size:
                            if ( ( !m_ynIsDir ) && ( m_strPath != null ) && ( Size != -1 ) )
                            {
                                sbld.Append( @" " + DataLengthToStr_str( Size ) );
                            }
                            break;

                        case eRESOURCE_COLUMN.Name:
                            if ( m_ynIsDir )
                            {
                                // Directory names are shown in brackets and their link ends with a
                                // slash, so a folder named Day 1 appears as [Day 1]; link text is
                                // HTML-encoded and the href goes through UrlEncodingClass.
                                sbld.AppendFormat( @" &nbsp;<a href=""{0}/"">[{1}]</a>", UrlEncodingClass.Encode( m_ires.strName ), WebUtility.HtmlEncode( m_ires.strName ) );
                            }
                            else
                            {
                                sbld.AppendFormat( @" &nbsp;<a href=""{0}"">{1}</a>", UrlEncodingClass.Encode( m_ires.strName ), WebUtility.HtmlEncode( m_ires.strName ) );
                            }
                            break;
                    }

                    sbld.Append( "</td>\n" );
                }
                sbld.Append( "</tr>\n" );
            }
        }

        /// <summary>
        /// Replacing the array changes both the header links and the cells of every row in later
        /// listings.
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
        /// Opening cell tag per column: dates use class L0, size uses class R0 with a leading
        /// non-breaking space, and name or any other column gets a plain cell.
        /// </summary>
        private static string GetColumnTd( eRESOURCE_COLUMN eColumn )
        {
            switch ( eColumn )
            {
                case eRESOURCE_COLUMN.Created:
                case eRESOURCE_COLUMN.Modified:
                    return @"<td class=""L0"">";
                case eRESOURCE_COLUMN.Size:
                    return @"<td class=""R0""> &nbsp;";
                default:
                    return @"<td>";
            }
        }

		#region IFile Members

		/// <summary>
		/// The generated pages are served as the content type registered for ".htm".
		/// </summary>
		public string strContentType
		{
			get
			{
			    return ContentTypesClass.GetExtensionType( @".htm" ); 
			}
		}

		/// <summary>
		/// The page builder is not a file on disk, so its name, parent and path carry no location.
		/// </summary>
		public string strName
		{
			get
			{
				return null;
			}
		}

		public IDirectory idirParent
		{
			get
			{
				return null;
			}
		}

		public string strPathFile
		{
			get
			{
				return string.Empty;
			}
		}

		#endregion IFile Members
#endregion private stuff
    }
}
