/*
 * Starts the application, records a crash or shutdown state in settings, and sends log messages to
 * an on-screen delegate and a log file. Main first checks that the registry says the framework is
 * installed. If another copy is running, it passes the first command-line argument to that copy's
 * window through WM_COPYDATA and exits. Otherwise it sets up a file listener on the shared
 * TraceSource, merges the screens into one viewable area and fits the saved window rectangle
 * inside it, and copies settings into Globals. It then runs MainForm and, after the form closes,
 * writes Globals back into settings. Log and the three converters turn numeric message IDs and
 * setting strings into levels and trace types.
 */
namespace LumaView {
    using System;
    using System.IO;

    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    using System.Threading;

    #region Definitions
    #region Constants
    /// <summary>
    /// Holds the one TraceSource used for the whole run. Main sets its switch and listeners, Log
    /// uses it as the fallback channel when a file write fails, and the finally block in Main
    /// flushes and closes it.
    /// </summary>
    public static class TLog
    {
        public static TraceSource src = new TraceSource("LumaView");
    }

    #endregion Constants

    #endregion Definitions


    static class Program {

        #region GLOBAL VARIABLES

        /// <summary>
        /// Created in Main only after Globals have been loaded from settings, and then passed to
        /// Application.Run; it stays reachable as a static for the life of the message loop.
        /// </summary>
        public static MainForm frmMain;

        #endregion GLOBAL VARIABLES

        /// <summary>
        /// Windows Forms needs the main thread to be a single-threaded apartment for dialogs,
        /// clipboard and other COM-based controls.
        /// </summary>
        [STAThread]
        static void Main(string[] astrArgs) {
            string strLog;
            int s32SepIndex;
            string strLumaViewLogPathFile;
            string strMess;
            string strMutexName;
            Process[] Processes;
            IntPtr hWndPrev;
            DEFS.COPYDATASTRUCT sCDS;
            System.Drawing.Rectangle rectWinAdj = new System.Drawing.Rectangle();

            // The check has already shown its own message box when it fails, so Main just returns
            // before creating any state or log file.
            if (!IsFrameworkInstalled_yn()) return;

            // This is the executable's file name without its extension, for example "LumaView"
            // from "LumaView.exe". It is used only to look up processes by name, not to create a
            // mutex. The current process is part of the result, so a length above one means
            // another copy exists.
            strMutexName = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName;
            strMutexName = System.IO.Path.GetFileNameWithoutExtension(strMutexName);
            Processes = Process.GetProcessesByName(strMutexName);
            if (Processes.Length > 1) {			// More then one?
                // A second launch with no arguments is refused. A launch with an argument, such as
                // a file opened from the shell, hands that argument to the running copy instead of
                // starting a new window.
                if (astrArgs.Length < 1) {	// Launching a new copy ?
                    MessageBox.Show("A copy of Lumaview is already running ");	// Just message and exit
                    return;
                }
                // Process args in the other app instance
                int s32Other = (Processes[0].Id == Process.GetCurrentProcess().Id) ? 1 : 0;
                // Only the first two matching processes are considered: if entry 0 is this
                // process, entry 1 is used, otherwise entry 0.
                hWndPrev = Processes[s32Other].MainWindowHandle;
                // The data size is the character count of the first argument, and the pointer is
                // an unmanaged ANSI copy of it. No other argument is forwarded.
                sCDS.s32DataSize = astrArgs[0].Length;
                sCDS.iptrLP = Marshal.StringToHGlobalAnsi(astrArgs[0]);
                sCDS.iptrDW = IntPtr.Zero;

                // The structure is copied to unmanaged memory so that its address can be passed as
                // the message's lParam.
                IntPtr ipCDS = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEFS.COPYDATASTRUCT)));
                Marshal.StructureToPtr(sCDS, ipCDS, false);

                string strMainWindowTitle = Processes[s32Other].MainWindowTitle;

                // SendMessage returns only after the other window has handled the message, which
                // is why both buffers can be freed straight afterwards. The receiver must copy the
                // string during its handling.
                EXTERN.SendMessage(hWndPrev, (int)WM.COPYDATA, 0, ipCDS);
                Application.DoEvents();

                Marshal.FreeHGlobal(sCDS.iptrLP);
                Marshal.FreeHGlobal(ipCDS);

                return;				// exit, not missing here
            }


            // From here on, only the first running copy continues. Shared objects such as the
            // start time and the mutex are created before any form can use them.
            Globals.dtimStart = System.DateTime.Now;
            Globals.s32LogViewLevel = 0;
            Globals.mutxQUsb = new Mutex();

            strLog = Application.StartupPath;
            // Cuts the startup path at "\bin\", so a build run from C:\Proj\bin\Debug gives
            // C:\Proj. The help file, device database, sound and property image are all looked up
            // under that folder.
            s32SepIndex = strLog.IndexOf("\\bin\\");
            if (s32SepIndex > -1) strLog = strLog.Substring(0, s32SepIndex);
            Globals.strAppPath = strLog;
            Globals.strLumaViewHelpPathFile = strLog + "\\LumaView.chm";


            Globals.strManualCompositeFileOutputFolder = Properties.Settings.Default.strManualCompositeFileOutputFolder;

            // The "All" switch lets every event into the source, and removing "Default" stops
            // output from also going to the debugger. Filtering by level is done in Log instead.
            TLog.src.Switch = new SourceSwitch("LumaViewSwitch", "All");
            TLog.src.Listeners.Remove("Default");

            Globals.strLogFilePath = Properties.Settings.Default.strLogFilePath;
            // The folder must exist before the log file stream below can open the file.
            if (!Directory.Exists(Globals.strLogFilePath)) {
                Directory.CreateDirectory(Globals.strLogFilePath);
            }

            Globals.strLogFilePathFile = Globals.strLogFilePath + @"\LumaView.log";

            // The log file is opened in Append mode through FileStreamWithBackup with CanSplitData
            // set to false.
            Globals.twtl = new TextWriterTraceListener(new FileStreamWithBackup(Globals.strLogFilePathFile, (long)65000, 20, System.IO.FileMode.Append) { CanSplitData = false });

            ////////////////////////////////////////////////////////////////////////////

            Globals.strLogFileLevel = Properties.Settings.Default.strFileTracing;
            // Unknown or "off" strings give OFF, which turns off all file writes in Log.
            Globals.eFileLevel = StringTo_elog(Globals.strLogFileLevel);

            // This filter lets every level through; only eFileLevel, checked in Log, decides what
            // is written.
            Globals.twtl.Filter = new EventTypeFilter(SourceLevels.Verbose);		// set all levels
            // The stored integer is cast to the TraceOptions flags. Log applies these options
            // again before each write, so a change to Globals.fileTraceOptions at run time takes
            // effect on the next entry.
            Globals.fileTraceOptions = (System.Diagnostics.TraceOptions)Properties.Settings.Default.s32FileTraceOptions;
            Globals.twtl.TraceOutputOptions = Globals.fileTraceOptions;

            Globals.twtl.Name = "twtl";
            TLog.src.Listeners.Add(Globals.twtl);

            ////////////////////////////////////////////////////////////////////////////
            Globals.strHttpPort = LumaView.Properties.Settings.Default.strHttpPort;

            Globals.strLogDisplayLevel = Properties.Settings.Default.strDisplayTracing;
            // This level controls only what Log passes to the on-screen delegate Globals.pfncLog.
            Globals.eDisplayLevel = StringTo_elog(Globals.strLogDisplayLevel);

            // The outer finally flushes and closes the trace source even if the inner catch, which
            // logs and starts Notepad, throws.
            try {

                try {

                    //////////////////////////////
                    int s32Right;

                    // Builds one rectangle from the primary working area. A non-primary screen
                    // with the same top edge counts as side by side: X moves left if needed,
                    // widths add, and the height drops to the smaller of the two. A screen with
                    // the same left edge counts as stacked in the same way, with the axes swapped.
                    // Screens aligned neither way are ignored. Example: a primary at 0,0 sized
                    // 1920x1040 plus a secondary at 1920,0 sized 1280x984 gives 0,0 sized
                    // 3200x984.
                    Screen [] lstScreens = Screen.AllScreens;
                    if (lstScreens.Length > 1) {
                        for (int s32Index = 0; s32Index < Screen.AllScreens.Length; s32Index++) {

                            if (!(lstScreens[s32Index].Primary)) {

                                if (Globals.rectScreenViewable.Y == lstScreens[s32Index].WorkingArea.Y) {
                                    if (lstScreens[s32Index].WorkingArea.X < Globals.rectScreenViewable.X) {
                                        Globals.rectScreenViewable.X = lstScreens[s32Index].WorkingArea.X;
                                    }
                                    Globals.rectScreenViewable.Width += lstScreens[s32Index].WorkingArea.Width;
                                    if (lstScreens[s32Index].WorkingArea.Height != Globals.rectScreenViewable.Height) {
                                        if (lstScreens[s32Index].WorkingArea.Height < Globals.rectScreenViewable.Height) {
                                            Globals.rectScreenViewable.Height = lstScreens[s32Index].WorkingArea.Height;
                                        }
                                    }
                                } else if (Globals.rectScreenViewable.X == lstScreens[s32Index].WorkingArea.X) {
                                    if (lstScreens[s32Index].WorkingArea.Y < Globals.rectScreenViewable.Y) {
                                        Globals.rectScreenViewable.Y = lstScreens[s32Index].WorkingArea.Y;
                                    }

                                    Globals.rectScreenViewable.Height += lstScreens[s32Index].WorkingArea.Height;
                                    if (lstScreens[s32Index].WorkingArea.Width != Globals.rectScreenViewable.Width) {
                                        if (lstScreens[s32Index].WorkingArea.Width < Globals.rectScreenViewable.Width) {
                                            Globals.rectScreenViewable.Width = lstScreens[s32Index].WorkingArea.Width;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    

                    // The saved value must have at least four comma-separated fields. A field that
                    // is not an integer makes Convert.ToInt32 throw, which is caught below and
                    // ends startup.
                    string [] astrStartWinLocXY = LumaView.Properties.Settings.Default.strWinXYWH.Split(',');
                    if (astrStartWinLocXY.Length > 3) {
                        rectWinAdj.X = Convert.ToInt32(astrStartWinLocXY[0]);
                        rectWinAdj.Y = Convert.ToInt32(astrStartWinLocXY[1]);
                        rectWinAdj.Width = Convert.ToInt32(astrStartWinLocXY[2]);
                        rectWinAdj.Height= Convert.ToInt32(astrStartWinLocXY[3]);

                        // Adjusts only a rectangle that is not fully inside. Left and top edges
                        // are pulled in first. An overflow on the right slides the window left
                        // when X stays strictly above the area's X; otherwise the width shrinks.
                        // Example with an area from 0 to 1920: X=1500, W=600 overflows by 180, and
                        // 1320>0, so X becomes 1320. X=0, W=2000 overflows by 80, and -80 is not
                        // >0, so W becomes 1920. The bottom edge is handled the same way.
                        if (!Globals.rectScreenViewable.Contains(rectWinAdj)) {

                            if (rectWinAdj.X < Globals.rectScreenViewable.X) {
                                rectWinAdj.X = Globals.rectScreenViewable.X;
                            }

                            if (rectWinAdj.Y < Globals.rectScreenViewable.Y) {
                                rectWinAdj.Y = Globals.rectScreenViewable.Y;
                            }

                            if (rectWinAdj.Right > Globals.rectScreenViewable.Right) {

                                s32Right = rectWinAdj.Right - Globals.rectScreenViewable.Right;
                                if ((rectWinAdj.X - s32Right) > Globals.rectScreenViewable.X) {
                                    rectWinAdj.X -= s32Right;
                                } else {
                                    rectWinAdj.Width -= s32Right;
                                }
                            }

                            if (rectWinAdj.Bottom > Globals.rectScreenViewable.Bottom) {

                                s32Right = rectWinAdj.Bottom - Globals.rectScreenViewable.Bottom;
                                if ((rectWinAdj.Y - s32Right) > Globals.rectScreenViewable.Y) {
                                    rectWinAdj.Y -= s32Right;
                                } else {
                                    rectWinAdj.Height -= s32Right;
                                }
                            }
                        }

                        // The adjusted rectangle replaces the setting in memory, with "Norm" as a
                        // fifth field. It is written to disk only by the Save call at shutdown.
                        string strWinfXYWH = string.Format("{0},{1},{2},{3},Norm",
                                                     rectWinAdj.X,
                                                     rectWinAdj.Y,
                                                     rectWinAdj.Width,
                                                     rectWinAdj.Height);

                        LumaView.Properties.Settings.Default.strWinXYWH = strWinfXYWH;
                    }

                    // The splash screen appears before the remaining settings, the main form and
                    // the files are loaded.
                    SplashClass.Show(typeof(SplashForm));
                    SplashClass.Status = "Initializing, please wait.";

                    Globals.g_clsExif = new ExifClass();

                    Globals.strTimeSeriesFolder = Properties.Settings.Default.strTimeSeriesFolder;
                    Globals.s32ImageShowInterval = Properties.Settings.Default.s32ImageShowInterval;

                    Globals.ynDSSaveToMovie = Properties.Settings.Default.ynSaveAsMovie;

                    Globals.ynGreenOnly = Properties.Settings.Default.ynGreenOnly;
                    Globals.ynRenderAsGray = Properties.Settings.Default.ynRenderAsGray;

                    Globals.ynLogConnections = Properties.Settings.Default.ynLogConnections;
                    Globals.ynLogRequests = Properties.Settings.Default.ynLogRequests;


                    Globals.decCollectionIntervalSecs = Properties.Settings.Default.decCollectionIntervalSecs;
                    Globals.decCollectionPeriodSecs = Properties.Settings.Default.decCollectionPeriodSecs;

                    Globals.decLedOnTimeSecs = Properties.Settings.Default.decLedOnTimeSecs;

                    Globals.u8LedMode = Properties.Settings.Default.u8LedMode;

                    Globals.ynMicroscopeStatusStrip = Properties.Settings.Default.ynMicroscopeStatusStrip;
                    Globals.ynMicroscopeToolbar = Properties.Settings.Default.ynMicroToolbar;
                    Globals.ynMicroToolbarBig = Properties.Settings.Default.ynMicroToolbarBig;

                    Globals.s32LongExposureCount = Properties.Settings.Default.s32LongExposureCount;
                    Globals.ynLedDirectories = Properties.Settings.Default.ynLedSubDirectories;
                    Globals.ynAppendLedName = Properties.Settings.Default.ynAppendLedName;

                    Globals.ynStartWithLogVisible = Properties.Settings.Default.ynStartWithLogVisible;

					//New display settings
					Globals.timeStampLabelEnable	    = Properties.Settings.Default.timeStampLabelEnable;
					Globals.displayScaleBar			    = Properties.Settings.Default.displayScaleBar;
					Globals.scaleBarMagnification	    = Properties.Settings.Default.scaleBarMagnification;
					Globals.scaleBarWidthMillimeters    = Properties.Settings.Default.scaleBarWidthMillimeters;
					Globals.scaleBarColor			    = Properties.Settings.Default.scaleBarColor;
					Globals.displayObjectivePowerWithScaleBar = Properties.Settings.Default.displayObjectivePowerWithScaleBar;
					Globals.redGain = Properties.Settings.Default.redGain;
					Globals.blueGain = Properties.Settings.Default.blueGain;
					Globals.greenGain = Properties.Settings.Default.greenGain;
					Globals.lumascopeVersion = Properties.Settings.Default.lumascopeVersion;
					Globals.enableImageSnapSound = Properties.Settings.Default.enableImageSnapSound;
					Globals.audioFeedbackForTimeLapseImageSnaps = Properties.Settings.Default.audioFeedbackForTimeLapseImageSnaps;

                    // A command-line argument, the same string a second launch would forward,
                    // makes startup show that file as the last image. Without one, the stored
                    // start-up mode and last capture path are used.
                    if (astrArgs.Length > 0) {
                        Globals.eShow = E_SHOW.LAST_IMAGE;
                        Globals.strLastCapturePathFile = astrArgs[0];
                    } else {
                        Globals.eShow = (E_SHOW)Properties.Settings.Default.s32StartUpDefault;
                        Globals.strLastCapturePathFile = Properties.Settings.Default.strLastCapture;
                    }

                    // Constructed only after all Globals above have been filled from settings.
                    frmMain = new MainForm();

                    #region DATASET

                    // The database file name from settings is joined to the application folder. If
                    // the file is missing, this is logged with ID 6820 (error band) and
                    // ynDeviceDBFound stays false. A successful load is logged with ID 4820, which
                    // falls in the warning band.
                    Globals.dsetList = new ListDset();
                    Globals.strDevicesDBFilename = Properties.Settings.Default.strDevicesDBFilename;
                    Globals.strDsetPathFilename = Globals.strAppPath + @"\" + Globals.strDevicesDBFilename;

                    if (File.Exists(Globals.strDsetPathFilename)) {
                        // Read setting data
                        Globals.dsetList.ReadXml(Globals.strDsetPathFilename);
                        Log(4820, "Device database loaded from - " + Globals.strDsetPathFilename);
                        Globals.ynDeviceDBFound = true;
                    } else {
                        Log(6820, "Unable to find Device database - " + Globals.strDsetPathFilename);
                    }

                    #endregion DATASET

                    #region SOUND AND EXIF

                    // strLog is reused here as a file path. soundSnap stays null when the file is
                    // missing or the player cannot be created, so callers must check for null.
                    strLog = Globals.strAppPath + @"\SnapClick.wav";
                    if (File.Exists(strLog)) {
                        try {
                            Globals.soundSnap = new System.Media.SoundPlayer(strLog);
                        } catch {
                            Globals.soundSnap = null;
                        }
                    }

                    // Reads property item 0x10F from a template image into Globals.propItem and
                    // disposes the bitmap. If the item is missing, GetPropertyItem throws; this is
                    // logged with ID 7500 (error band) and propItem stays null.
                    strLog = Globals.strAppPath + @"\Property.jpg";
                    if (File.Exists(strLog)) {
                        try {
                            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(strLog);
                            Globals.propItem = bmp.GetPropertyItem(0x10F);
                            bmp.Dispose();
                        } catch (Exception ex) {
                            Log(7500, "Could not get EXIF Property - " + ex.Message);
                        }
                    }

                    #endregion SOUND AND EXIF

                    // Blocks until the main form closes. Everything after this line runs at
                    // shutdown.
                    Application.Run(frmMain);

                    #region SAVE BACK SETTINGS

                    // Levels are saved as strings through ELevelTo_str, whose spellings
                    // StringTo_elog reads back on the next start.
                    Properties.Settings.Default.s32FileTraceOptions = (int)Globals.fileTraceOptions;

                    Properties.Settings.Default.strFileTracing = ELevelTo_str(Globals.eFileLevel);

                    Properties.Settings.Default.strDisplayTracing = ELevelTo_str(Globals.eDisplayLevel);

                    Properties.Settings.Default.strTimeSeriesFolder = Globals.strTimeSeriesFolder;
                    Properties.Settings.Default.s32ImageShowInterval = Globals.s32ImageShowInterval;


                    Properties.Settings.Default.strLogFilePath = Globals.strLogFilePath;

                    Properties.Settings.Default.ynSaveAsMovie = Globals.ynDSSaveToMovie;

                    Properties.Settings.Default.ynGreenOnly = Globals.ynGreenOnly;
                    Properties.Settings.Default.ynRenderAsGray = Globals.ynRenderAsGray;

                    Properties.Settings.Default.ynLogConnections = Globals.ynLogConnections;
                    Properties.Settings.Default.ynLogRequests = Globals.ynLogRequests;

                    Properties.Settings.Default.ynIncrementalFileID = Globals.ynIncrementalID;
                    Properties.Settings.Default.s32IncrementalID = Globals.s32IncrementalID;

                    Properties.Settings.Default.strLastCapture = Globals.strLastCapturePathFile;

                    Properties.Settings.Default.decCollectionIntervalSecs = Globals.decCollectionIntervalSecs;
                    Properties.Settings.Default.decCollectionPeriodSecs = Globals.decCollectionPeriodSecs;

                    Properties.Settings.Default.decLedOnTimeSecs = Globals.decLedOnTimeSecs;

                    Properties.Settings.Default.u8LedMode = Globals.u8LedMode;

                    Properties.Settings.Default.ynMicroscopeStatusStrip = Globals.ynMicroscopeStatusStrip;
                    Properties.Settings.Default.ynMicroToolbar = Globals.ynMicroscopeToolbar;
                    Properties.Settings.Default.ynMicroToolbarBig = Globals.ynMicroToolbarBig;

                    Properties.Settings.Default.s32LongExposureCount = Globals.s32LongExposureCount;
                    Properties.Settings.Default.s32ImageRotation = Globals.s32ImageRotation;

                    Properties.Settings.Default.strDevicesDBFilename = Globals.strDevicesDBFilename;

                    Properties.Settings.Default.ynStartWithLogVisible = Globals.ynStartWithLogVisible;

                    Properties.Settings.Default.strManualCompositeFileOutputFolder = Globals.strManualCompositeFileOutputFolder;

                    // The sensor ID is saved only if the device object was ever created; otherwise
                    // the previous stored value stays.
                    if (Globals.QUsb != null) {
                        Properties.Settings.Default.s32SensorID = Globals.QUsb.m_s32SensorID;
                    }

                    Properties.Settings.Default.ynLedSubDirectories = Globals.ynLedDirectories;
                    Properties.Settings.Default.ynAppendLedName = Globals.ynAppendLedName;

                    //Save new variables
                    Properties.Settings.Default.timeStampLabelEnable = Globals.timeStampLabelEnable;
                    Properties.Settings.Default.displayScaleBar = Globals.displayScaleBar;
                    Properties.Settings.Default.scaleBarMagnification = Globals.scaleBarMagnification;
                    Properties.Settings.Default.scaleBarWidthMillimeters = Globals.scaleBarWidthMillimeters;
                    Properties.Settings.Default.scaleBarColor = Globals.scaleBarColor;
					Properties.Settings.Default.displayObjectivePowerWithScaleBar = Globals.displayObjectivePowerWithScaleBar;
					Properties.Settings.Default.redGain = Globals.redGain;
					Properties.Settings.Default.blueGain = Globals.blueGain;
					Properties.Settings.Default.greenGain = Globals.greenGain;
					Properties.Settings.Default.lumascopeVersion = Globals.lumascopeVersion;
					Properties.Settings.Default.enableImageSnapSound = Globals.enableImageSnapSound;
					Properties.Settings.Default.audioFeedbackForTimeLapseImageSnaps = Globals.audioFeedbackForTimeLapseImageSnaps;
                    // Writes all values to disk. If anything earlier in the try throws, nothing
                    // from this run is saved.
                    Properties.Settings.Default.Save();

                    #endregion SAVE BACK SETTINGS

                } catch (Exception ex) {

                    // The message and stack trace are logged with ID 9999 (critical band). The
                    // entry reaches the file only if the file level is not OFF. Notepad is then
                    // opened on that log file.
                    strMess = string.Format("{0}\r\n{1}", ex.Message, ex.StackTrace);

                    Log(9999, strMess);
                    Process.Start("notepad.exe", Globals.strLogFilePathFile);
                }

            } finally {

                // Runs on every path out of the try, including after a startup exception.
                TLog.src.Flush();
                TLog.src.Close();

            }
        }

        /// <summary>
        /// Maps the ID to a level by range: below 2000 is verbose, 2000–3999 info, 4000–5999
        /// warning, 6000–7999 error, and 8000 or more critical. Negative IDs count as verbose.
        /// Example: 4820 falls in the warning band. The message then goes separately to the display
        /// delegate and to the file, each with its own threshold.
        /// </summary>
        public static void Log(int s32ID, string strLog) {
            string strMess = string.Empty;
            TraceEventType eTraceType;
            TraceEventCache cache = null;

            E_LOG_LEVEL eLevel;

            if (s32ID < 2000) {
                eLevel = E_LOG_LEVEL.VERBOSE;
            } else if (s32ID < 4000) {
                eLevel = E_LOG_LEVEL.INFO;
            } else if (s32ID < 6000) {
                eLevel = E_LOG_LEVEL.WARNING;
            } else if (s32ID < 8000) {
                eLevel = E_LOG_LEVEL.ERROR;
            } else {
                eLevel = E_LOG_LEVEL.CRITICAL;
            }

            // Sends the message only when a delegate is set, the display level's integer value is
            // above zero, and the message's level is at least the threshold.
            if ((Globals.pfncLog != null) &&
                ((int)Globals.eDisplayLevel > 0) &&
                        ((int)eLevel >= (int)Globals.eDisplayLevel)) {
                Globals.pfncLog(new LogEventArgs(s32ID, eLevel, strLog));
            }

            eTraceType = ELevelToTrace_typ(eLevel);

            try {

                if (((int)Globals.eFileLevel > 0) &&
                        ((int)eLevel >= (int)Globals.eFileLevel)) {

                    // cache is always null at this point, so each entry gets a fresh
                    // TraceEventCache. It supplies the time, thread and stack details chosen by
                    // the trace options.
                    if (cache == null) {
                        cache = new TraceEventCache();
                    }

                    Globals.twtl.TraceOutputOptions = Globals.fileTraceOptions;

                    // The prefix is a two-digit year, then month and day, a dash, then hours,
                    // minutes and seconds, all separated by dots.
                    string strTime = System.DateTime.Now.ToString("yy.MM.dd-HH.mm.ss");

                    Globals.twtl.TraceEvent(cache, "LumaView", eTraceType, s32ID, strTime + " " + strLog);

                    // Flushing after each entry keeps the file current if the process ends
                    // abruptly.
                    Globals.twtl.Flush();

                }

            } catch (Exception ex) {

                // If the file write fails, the original text and its severity go to the
                // TraceSource at Critical instead, so the message is not silently dropped.
                strMess = string.Format("Log exception = {0}, sending this message:\nSeverity {1}\n Message: {2}", // Log ERROR
                    ex.Message, ELevelTo_str(eLevel), strLog);
                TLog.src.TraceEvent(TraceEventType.Critical, s32ID, strMess);
            }
        }

        ///////////////////////////////////////////////////////////////////

        static public E_LOG_LEVEL StringTo_elog(string strLevel) {

            // Matching ignores case through ToLower, and a null string throws. The accepted words
            // are "critical", "error", "warning", "information" and "verbose"; anything else gives
            // OFF.
            switch (strLevel.ToLower()) {
                case "critical":
                    return E_LOG_LEVEL.CRITICAL;
                case "error":
                    return E_LOG_LEVEL.ERROR;
                case "warning":
                    return E_LOG_LEVEL.WARNING;
                case "information":
                    return E_LOG_LEVEL.INFO;
                case "verbose":
                    return E_LOG_LEVEL.VERBOSE;
                case "off":
                default:
                    return E_LOG_LEVEL.OFF;
            }
        }

        /////////////////////////////////////////////////////////////////////

        static public string ELevelTo_str(E_LOG_LEVEL eLogLevel) {

            // Returns the exact spellings StringTo_elog accepts, so a level saved to settings
            // reads back as the same level.
            switch (eLogLevel) {
                case E_LOG_LEVEL.CRITICAL:
                    return "Critical";
                case E_LOG_LEVEL.ERROR:
                    return "Error";
                case E_LOG_LEVEL.WARNING:
                    return "Warning";
                case E_LOG_LEVEL.INFO:
                    return "Information";
                case E_LOG_LEVEL.VERBOSE:
                    return "Verbose";
                case E_LOG_LEVEL.OFF:
                default:
                    return "Off";
            }
        }

        ///////////////////////////////////////////////////////////////////

        static public TraceEventType ELevelToTrace_typ(E_LOG_LEVEL eLogLevel) {

            // OFF falls back to Verbose. Log never passes OFF here, because an ID always maps to
            // one of the five real levels.
            switch (eLogLevel) {
                case E_LOG_LEVEL.CRITICAL:
                    return TraceEventType.Critical;
                case E_LOG_LEVEL.ERROR:
                    return TraceEventType.Error;
                case E_LOG_LEVEL.WARNING:
                    return TraceEventType.Warning;
                case E_LOG_LEVEL.INFO:
                    return TraceEventType.Information;
                case E_LOG_LEVEL.VERBOSE:
                    return TraceEventType.Verbose;
                case E_LOG_LEVEL.OFF:
                default:
                    return TraceEventType.Verbose;
            }
        }
        ///////////////////////////////////////////////////////////////////

        // Microsoft .NET Framework 2.0 is required. Use the Windows Update downloads to get it.
        public static bool IsFrameworkInstalled_yn() {
            // Returns true only when the registry value "Install" under the v2.0.50727 key reads
            // "1". Otherwise it shows this message and returns false.
            string strMessNoVer2 = "The wrong version of Dotnet 2.0 is installed. Please upgrade to SP2";
            string strVer = string.Empty;
            RegistryKey rknLocalMach;
            RegistryKey rknDotNetVer2;
            bool ynRet = true;

            // Any failure, such as a missing key making OpenSubKey return null, is swallowed.
            // strVer then stays empty and the check below fails.
            try {

                rknLocalMach = Registry.LocalMachine;
                rknDotNetVer2 = rknLocalMach.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v2.0.50727\");

                strVer = rknDotNetVer2.GetValue("Install").ToString();
                rknDotNetVer2.Close();
                rknLocalMach.Close();

            } catch {
            }

            if (strVer != "1") // NOT 2.0, GET it NOW!
            {
                MessageBox.Show(strMessNoVer2);
                ynRet = false;
            }

            return ynRet;
        }
    }

    
}
