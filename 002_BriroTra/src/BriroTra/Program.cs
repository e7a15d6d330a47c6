/*
 * Starts the application. Main sets DPI awareness and an en-US culture, creates the data folders,
 * seeds some of them from folders beside the executable, and stops if IsFrameworkInstalled_yn
 * fails. If another process with the same executable name is running, Main forwards its first
 * argument to that process's main window through WM_COPYDATA and exits. Otherwise it attaches a
 * file listener to the TLog source, fits the saved window rectangle into the combined screen area,
 * shows the splash, loads settings and runs MainForm. Any escaping exception is logged and the log
 * is opened in Notepad. Log maps numeric ids to severity and routes each message to a display
 * callback and the log file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Serialization;
using System.Drawing;

namespace BriroTra
{
    static class Program
    {
        /// <summary>
        /// Assigned in Main just before Application.Run, so it is null until then.
        /// </summary>
        public static MainForm frmMain;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// Windows Forms needs the UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] astrArgs)
        {
            string[] astrSplitWinXYWH;
            Rectangle rectWinXYWH;
            // Set before any window exists, so that Windows does not bitmap-scale the forms on
            // high-DPI screens. The call exists only on Windows Vista and later, which is major version 6.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();

            rectWinXYWH = new Rectangle();
            // This code allows us to run our application in an a US English //
            // (en-US) locality etc.. so that regardless of user locality our numeric //
            // could conversions will behave identically. //
            //   http://msdn2.microsoft.com/en-us/library/system.globalization.cultureinfo.aspx  //
            // See also International Apps Programming Support: //
            // http://msdn.microsoft.com/en-us/library/s5xf5s0x(vs.80).aspx 

            System.Globalization.CultureInfo EN_USCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            // The defaults cover threads started later, such as the composite worker, whose trace
            // text formats numbers. The next two lines set the thread already running Main.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = EN_USCulture;
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = EN_USCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = EN_USCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = EN_USCulture;

            Trace.WriteLine(String.Format("CALIBRATION_FOLDER = {0}", Globals.calibrationFolder));
            Trace.WriteLine(String.Format("LABWARE_FOLDER = {0}", Globals.labwareFolder));
            Trace.WriteLine(String.Format("LOGS_FOLDER = {0}", Globals.logFileFolder));
            Trace.WriteLine(String.Format("OBJECTIVE_FOLDER = {0}", Globals.objectiveFolder));
            Trace.WriteLine(String.Format("ON_DEMAND_COMPOSITE_FOLDER = {0}", Globals.strOnDemandCompositeFolder));
            Trace.WriteLine(String.Format("ON_DEMAND_SINGLE_CHANNEL_FOLDER = {0}", Globals.strOnDemandSingleChannelFolder));
            Trace.WriteLine(String.Format("ON_DEMAND_VIDEO_FOLDER = {0}", Globals.strOnDemandVideoFolder));
            Trace.WriteLine(String.Format("PIXEL_MAP_FOLDER = {0}", Globals.pixelMapFolder));
            Trace.WriteLine(String.Format("PROTOCOL_CONFIGURATION_FOLDER = {0}", Globals.protocolConfigurationFolder));
            Trace.WriteLine(String.Format("PROTOCOL_IMAGE_DATA_FOLDER = {0}", Globals.defaultProtocolImageDataFolder));
            Trace.WriteLine(String.Format("ZMAP_FOLDER = {0}", Globals.zMapFolder));

            // CreateDirectory does nothing for a folder that already exists, and it also creates
            // any missing parent folders.
            Directory.CreateDirectory(Globals.calibrationFolder);
            Directory.CreateDirectory(Globals.labwareFolder);
            Directory.CreateDirectory(Globals.objectiveFolder);
            Directory.CreateDirectory(Globals.strOnDemandCompositeFolder);
            Directory.CreateDirectory(Globals.strOnDemandSingleChannelFolder);
            Directory.CreateDirectory(Globals.strOnDemandVideoFolder);
            Directory.CreateDirectory(Globals.pixelMapFolder);
            Directory.CreateDirectory(Globals.protocolConfigurationFolder);
            Directory.CreateDirectory(Globals.defaultProtocolImageDataFolder);
            Directory.CreateDirectory(Globals.zMapFolder);
            Directory.CreateDirectory(Globals.roiPositionsFolder);

            // The plate definition and objective list shipped beside the exe are copied into the
            // data folders when missing.
            foreach (string dataFolder in new string[] { Globals.labwareFolder, Globals.objectiveFolder })
            {
                // The shipped folder is the data folder's last path segment under the startup
                // folder, so a data folder named X is seeded from StartupPath\X. This holds only
                // when the data path has no trailing separator.
                string shippedFolder = Path.Combine(Application.StartupPath, Path.GetFileName(dataFolder));
                if (Directory.Exists(shippedFolder))
                {
                    foreach (string shippedFile in Directory.GetFiles(shippedFolder))
                    {
                        string dataFile = Path.Combine(dataFolder, Path.GetFileName(shippedFile));
                        // Files already in the data folder are left as they are. Only absent ones
                        // are copied.
                        if (!File.Exists(dataFile))
                        {
                            File.Copy(shippedFile, dataFile);
                        }
                    }
                }
            }

            // Checks a registry key for .NET 2.0 and, unless running on a newer runtime, quits if
            // it is absent, after showing a message box.
            if (IsFrameworkInstalled_yn() == false)
            {
                return;
            }

            // Make sure only one copy of LumaView is running
            var currentProcess = Process.GetCurrentProcess().MainModule;
            string fileName = currentProcess.ModuleName;                    // get the executable name
            fileName = Path.GetFileNameWithoutExtension(fileName);      // strip off the extension
            // Every process with the executable's name counts, this one included, so more than one
            // means another copy is running. For example, "App.exe" becomes the name "App".
            var runningProcesses = Process.GetProcessesByName(fileName);
            if (runningProcesses.Length > 1)
            {
                // Pass the argument on to the previous instance
                if (astrArgs.Length < 1)
                {
                    // With no argument there is nothing to forward, so the user is told and this
                    // copy exits.
                    MessageBox.Show("A copy of Lumaview is already running ");
                    return; // do nothing and quit
                }
                DEFS.COPYDATASTRUCT stCDS = new DEFS.COPYDATASTRUCT();
                
                // Index 0 may be this process itself. The order from GetProcessesByName is not
                // fixed, so the entry with this process's id is skipped.
                Process procOther = runningProcesses[0].Id == Process.GetCurrentProcess().Id ? runningProcesses[1] : runningProcesses[0];
                IntPtr iptrWnd = procOther.MainWindowHandle;

                // Only astrArgs[0] is forwarded. The size field holds its character count, and the
                // text is an ANSI copy in unmanaged memory.
                stCDS.s32DataSize = astrArgs[0].Length;
                stCDS.iptrLP = Marshal.StringToHGlobalAnsi(astrArgs[0]);
                stCDS.iptrDW = IntPtr.Zero;

                // The structure needs its own unmanaged block, because WM_COPYDATA takes a pointer
                // to it as lParam.
                IntPtr iptrData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEFS.COPYDATASTRUCT)));
                Marshal.StructureToPtr(stCDS, iptrData, false);

                string windowTitle = procOther.MainWindowTitle;
                int result = 0;
                // SendMessage returns only after the other window has handled WM_COPYDATA, and the
                // data is valid only during that call. Both unmanaged blocks can therefore be
                // freed right after it.
                result = EXTERN.SendMessage(iptrWnd, DEFS.WM_COPYDATA, 0, iptrData);
                Application.DoEvents();
                Marshal.FreeHGlobal(stCDS.iptrLP);
                Marshal.FreeHGlobal(iptrData);
                return; // do nothing and quit
            }

            // Start timer before any application processing to write to debug output
            // when debugging output actually starts on Windows PC.
            Globals.dtimStart = DateTime.Now;
            // sets Log View Level

            Globals.s32LogViewLevel = 0;

            Globals.mutxQUsb = new System.Threading.Mutex();

            // Write Log File
            String BaseAppPath = Application.StartupPath;
            // When running from a build output folder, the path is cut before \bin\, e.g.
            // D:\app\bin\Release becomes D:\app. SnapClick.wav and Property.jpg are later looked
            // up under this path.
            int iIndex = BaseAppPath.IndexOf(@"\bin\");

            if (iIndex > -1)
            {
                BaseAppPath = BaseAppPath.Substring(0, iIndex);
            }

            Globals.strAppPath = BaseAppPath;

            // The "All" switch lets every event level through the source. Log does its own level
            // filtering before writing.
            TLog.src.Switch = new SourceSwitch("LumaView600Switch", "All");
            TLog.src.Listeners.Remove("Default"); // don't want a grey dialog popup as happens by default

            if (!Directory.Exists(Globals.logFileFolder))
                Directory.CreateDirectory(Globals.logFileFolder);

            // Opened in append mode, so entries from earlier sessions are kept.
            FileStreamWithBackup logFile = new FileStreamWithBackup(Globals.strLogFilePathFile, 1000000, 20, FileMode.Append);
            logFile.CanSplitData = false;
            Globals.twtl = new TextWriterTraceListener(logFile);

            // The file listener's filter passes every event type. What reaches the file is decided
            // in Log against eFileLevel. Unknown level text gives OFF and no file output.
            Globals.eFileLevel = StringTo_elog(Globals.strLogFileLevel);
            // after reading the .cfg we can now adjust what lands in the log file
            Globals.twtl.Filter = new EventTypeFilter(SourceLevels.Verbose);
            Globals.twtl.TraceOutputOptions = Globals.fileTraceOptions;
            Globals.twtl.Name = "twtl";
            // Because twtl is added to TLog.src, closing TLog.src in Main's finally also closes
            // the log file's listener.
            TLog.src.Listeners.Add(Globals.twtl);

            // Unknown or empty level text gives OFF, which stops messages from reaching the
            // display callback.
            Globals.eDisplayLevel = StringTo_elog(Globals.strLogDisplayLevel);

            try
            {
                // Before processing the user's preferences based on their previous use of
                // LumaView, let's get the dimension of the screens we have to work with
                Screen[] theScreens = Screen.AllScreens;
                // With one screen, the viewable area stays as Globals holds it. A non-primary
                // screen sharing the area's top edge is merged as side by side, and one sharing
                // its left edge as stacked. Other layouts are not merged.
                if (theScreens.Length > 1)
                {
                    for (int i = 0; i < Screen.AllScreens.Length; ++i)
                    {
                        // Note: this fails when the primary display is set on different display
                        //       than the display which the app is launched on.
                        if (theScreens[i].Primary == false)
                        {
                            // Side by side example: the area at 0,0,1920,1040 and a second working
                            // area at 1920,0,1920,1040 give X 0 and width 3840, and the height
                            // keeps the smaller of the two.
                            if (Globals.rectScreenViewable.Y == theScreens[i].WorkingArea.Y)
                            {
                                if (theScreens[i].WorkingArea.X < Globals.rectScreenViewable.X)
                                {
                                    Globals.rectScreenViewable.X = theScreens[i].WorkingArea.X;
                                }

                                Globals.rectScreenViewable.Width += theScreens[i].WorkingArea.Width;

                                if (theScreens[i].WorkingArea.Height != Globals.rectScreenViewable.Height)
                                {
                                    if (theScreens[i].WorkingArea.Height < Globals.rectScreenViewable.Height)
                                    {
                                        Globals.rectScreenViewable.Height = theScreens[i].WorkingArea.Height;
                                    }
                                }
                            }
                            else if (Globals.rectScreenViewable.X == theScreens[i].WorkingArea.X)
                            {
                                // Stacked: Y takes the higher top, the heights add, and the width
                                // shrinks to the narrower screen.
                                if (theScreens[i].WorkingArea.Y < Globals.rectScreenViewable.Y)
                                {
                                    Globals.rectScreenViewable.Y = theScreens[i].WorkingArea.Y;
                                }

                                Globals.rectScreenViewable.Height += theScreens[i].WorkingArea.Height;

                                if (theScreens[i].WorkingArea.Width != Globals.rectScreenViewable.Width)
                                {
                                    if (theScreens[i].WorkingArea.Width < Globals.rectScreenViewable.Width)
                                    {
                                        Globals.rectScreenViewable.Width = theScreens[i].WorkingArea.Width;
                                    }
                                }
                            }

                        }
                    }
                }

                // ok,  we have the virtual screen bounds.  Next,
                // we grab the UI element dimensions and check their bounds.
                astrSplitWinXYWH = Globals.strWinXYWH.Split(',');
                // Needs at least four comma-separated parts. A non-number makes Convert.ToInt32
                // throw into the outer catch, so Application.Run is never reached.
                if (astrSplitWinXYWH.Length > 3)
                {
                    rectWinXYWH.X = Convert.ToInt32(astrSplitWinXYWH[0]);
                    rectWinXYWH.Y = Convert.ToInt32(astrSplitWinXYWH[1]);
                    rectWinXYWH.Width = Convert.ToInt32(astrSplitWinXYWH[2]);
                    rectWinXYWH.Height = Convert.ToInt32(astrSplitWinXYWH[3]);

                    // A rectangle outside the area is pulled in. The left and top edges are
                    // clamped first. A right or bottom overhang is then shifted back when the
                    // window can move without reaching the area's left or top edge; otherwise the
                    // size is cut.
                    if (false == Globals.rectScreenViewable.Contains(rectWinXYWH))
                    {
                        int difference;

                        if (rectWinXYWH.X < Globals.rectScreenViewable.X)
                        {
                            rectWinXYWH.X = Globals.rectScreenViewable.X;
                        }

                        if (rectWinXYWH.Y < Globals.rectScreenViewable.Y)
                        {
                            rectWinXYWH.Y = Globals.rectScreenViewable.Y;
                        }

                        // With the area at 0,0,1920,1040, a saved 1800,100,400,300 overhangs by
                        // 280 and moves to X 1520. A saved width of 2000 at X 0 cannot move, so
                        // its width drops to 1920.
                        if (rectWinXYWH.Right > Globals.rectScreenViewable.Right)
                        {
                            difference = rectWinXYWH.Right - Globals.rectScreenViewable.Right;
                            if (rectWinXYWH.X - difference > Globals.rectScreenViewable.X)
                            {
                                rectWinXYWH.X -= difference;
                            }
                            else
                            {
                                rectWinXYWH.Width -= difference;
                            }
                        }

                        if (rectWinXYWH.Bottom > Globals.rectScreenViewable.Bottom)
                        {
                            difference = rectWinXYWH.Bottom - Globals.rectScreenViewable.Bottom;
                            if (rectWinXYWH.Y - difference > Globals.rectScreenViewable.Y)
                            {
                                rectWinXYWH.Y -= difference;
                            }
                            else
                            {
                                rectWinXYWH.Height -= difference;
                            }
                        }
                    }

                    // Whatever fifth field was saved, the rewritten string always ends in Norm.
                    String modifiedWinXYWH = String.Format("{0},{1},{2},{3},Norm",
                        rectWinXYWH.X,
                        rectWinXYWH.Y,
                        rectWinXYWH.Width,
                        rectWinXYWH.Height);

                    Globals.strWinXYWH = modifiedWinXYWH;
                }

                // The splash centres itself on the window rectangle fitted above; MainForm closes
                // it once the main window is shown.
                SplashClass.Status = "Starting...";
                SplashClass.Show(typeof(SplashForm));

                #region InitializeLumaUSBInterface
                // Here We Initialize our New LumaUSB Interface....

                Globals.g_clsExif = new ExifClass();

                // An empty setting falls back to the default folder. A set folder that no longer
                // exists is also replaced by the default, which is created.
                if (Globals.protocolImageDataFolder.Length == 0)
                {
                    Globals.protocolImageDataFolder = Globals.defaultProtocolImageDataFolder;
                }

                if (false == Directory.Exists(Globals.protocolImageDataFolder))
                {
                    Directory.CreateDirectory(Globals.defaultProtocolImageDataFolder);
                    Globals.protocolImageDataFolder = Globals.defaultProtocolImageDataFolder;
                }

                // A saved pixel-clock index at or beyond the count resets to 0. With a count of 3,
                // index 3 becomes 0.
                int CaptureCount = LumaUSB_ns.LumaUSB.GetPixelClockDescriptionCount();
                // do some validation on it
                if (CaptureCount <= Globals.s32PixClkIX)
                {
                    Globals.s32PixClkIX = 0;
                }
                #endregion InitializeLumaUSBInterface

                // We Create MainForm Before Globals.blLumaUSBscopeAttached
                // So That Thread Can Callback to Form
                frmMain = new MainForm();

                // Create Common Snap Click Sound....globals scope to all .cs files. //                
                String SnapSoundFile = Path.Combine(Globals.strAppPath, "SnapClick.wav");
                // A missing file leaves Globals.soundSnap as it was. A constructor exception sets
                // it to null.
                if (File.Exists(SnapSoundFile))
                {
                    try
                    {
                        Globals.soundSnap = new System.Media.SoundPlayer(SnapSoundFile);
                    }
                    catch
                    {
                        Globals.soundSnap = null;
                    }
                }

                // The offsets go into Globals and into the stage controller. A malformed file
                // makes Deserialize throw into the outer catch.
                if (File.Exists(Globals.wellCalibrationOffsetPath))
                {
                    using (FileStream fs = File.OpenRead(Globals.wellCalibrationOffsetPath))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(WellCalibrationPair));
                        WellCalibrationPair tempPair = (WellCalibrationPair)xs.Deserialize(fs);
                        Globals.xWellCalibrationOffsetMillimeters = tempPair.xWellCalibrationOffsetMillimeters;
                        Globals.yWellCalibrationOffsetMillimeters = tempPair.yWellCalibrationOffsetMillimeters;
                        Globals.stageController.CalibrationOffsetX = Globals.xWellCalibrationOffsetMillimeters;
                        Globals.stageController.CalibrationOffsetY = Globals.yWellCalibrationOffsetMillimeters;
                    }
                }

                // The ROI editor (opened from the stage panel too) reads and moves this stage, and
                // saves and opens its files in ROIPositionFiles.
                ManualStageControlForm.connectROIEditorToStage(ROIEditor.GetInstance());
                ROIEditor.GetInstance().InitialFileSaveFolder = Globals.roiPositionsFolder;

                //  read in a file placed in app folder;
                String CameraLogo = Path.Combine(Globals.strAppPath, "Property.jpg");
                if (File.Exists(CameraLogo))
                {
                    try
                    {
                        Bitmap bm1 = new Bitmap(CameraLogo);
                        // Copies property item 271 into Globals.propItem. A missing item throws
                        // and is logged with id 7500, which is in the ERROR band, and startup
                        // continues.
                        Globals.propItem = bm1.GetPropertyItem(271);
                        bm1.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Log(7500, "Could not get EXIF Property - " + ex.Message + CameraLogo);
                    }
                }
                
                // Blocks until the main form closes. The finally block then flushes and closes the
                // trace source.
                Application.Run(frmMain);
            }

            catch (Exception excpErr)
            {
                // Id 9999 is CRITICAL. It reaches the file only if eFileLevel is not OFF, yet the
                // log file is opened in Notepad either way.
                String strLog = String.Format("{0}\r\n{1}", excpErr.Message, excpErr.StackTrace);
                Log(9999, strLog);

                Process.Start("notepad.exe", Globals.strLogFilePathFile);
            }

            finally
            {
                TLog.src.Flush();
                TLog.src.Close();
            }

        }


        /// <summary>
        /// Routes one message to up to two outputs, the subscribed display callback and the file
        /// listener, each with its own minimum level. Ids map to fixed severity bands, e.g. 2100 is
        /// INFO, 7500 is ERROR and 9999 is CRITICAL.
        /// </summary>
        public static void Log(Int32 s32ID, String strLog)
        {
            String strMsg = string.Empty;
            TraceEventType traceEvtType;
            TraceEventCache traceEvtCache = null;
            E_LOG_LEVEL eLogLevel;
            String dtStr;

            // From the error id get the log severity level
            if (s32ID < 2000)
                eLogLevel = E_LOG_LEVEL.VERBOSE;
            else if (s32ID < 4000)
                eLogLevel = E_LOG_LEVEL.INFO;
            else if (s32ID < 6000)
                eLogLevel = E_LOG_LEVEL.WARNING;
            else if (s32ID < 8000)
                eLogLevel = E_LOG_LEVEL.ERROR;
            else
                eLogLevel = E_LOG_LEVEL.CRITICAL;

            // Send to the application if subscribed
            if ( (Globals.pfncLog != null)
                && ((int)Globals.eDisplayLevel > (int)E_LOG_LEVEL.OFF)
                && ((int)eLogLevel >= (int)Globals.eDisplayLevel) )
            {
                // Reached only when there is a subscriber, display output is not OFF, and the
                // severity is at least the display level. Both checks treat a larger E_LOG_LEVEL
                // value as more severe. The text gets a local-time prefix in yyyy.MM.dd-HH.mm.ss
                // form.
                String TimeStamp;
                TimeStamp = DateTime.Now.ToString("yyyy.MM.dd-HH.mm.ss");
                Globals.pfncLog(new LogEventArgs(s32ID, eLogLevel, TimeStamp + " " + strLog));
            }

            traceEvtType = ELevelToTrace_typ(eLogLevel);

            try
            {
                // The same rule applies for the file. Globals.twtl must already exist, as Main
                // creates it before any logging; otherwise the failure lands in the catch below.
                if ( ((int)Globals.eFileLevel > (int)E_LOG_LEVEL.OFF)
                    && ((int)eLogLevel >= (int)Globals.eFileLevel) )
                {
                    if (traceEvtCache == null)
                    {
                        traceEvtCache = new TraceEventCache();
                    }

                    // Reapplied on every call, so a change to Globals.fileTraceOptions takes
                    // effect with the next message.
                    Globals.twtl.TraceOutputOptions = Globals.fileTraceOptions;

                    dtStr = DateTime.Now.ToString("yyyy.MM.dd-HH.mm.ss");
                    Globals.twtl.TraceEvent(traceEvtCache, "LumaView", traceEvtType, s32ID, dtStr + " " + strLog);

                    // Don't need to do *src.Flush(); adds overhead and we are confident that there will not be a crash
                    Globals.twtl.Flush();
                }
            }
            catch (Exception excpErr)
            {
                // A failed file write is reported as a Critical event through TLog.src, whose
                // listeners include twtl once Main has added it.
                strMsg = String.Format("Log exception = {0}, sending this message:\nSeverity {1}\n Message: {2}",
                    excpErr.Message, ELevelTo_str(eLogLevel), strLog);

                TLog.src.TraceEvent(TraceEventType.Critical,
                        s32ID,    // ID identifies this specific event.
                        strMsg);  // Formatted message string.
            }
        }

        /// <summary>
        /// Converter function for configure file read 
        /// </summary>
        /// <param name="strLevel"> Filter level for log</param>
        /// <returns>typed filter level</returns>
        /// 
        public static E_LOG_LEVEL StringTo_elog(String strLevel)
        {
            E_LOG_LEVEL eLogLevel;
            // Matching ignores case, so "Warning" and "WARNING" both give WARNING. Unknown text
            // gives OFF, and a null string throws.
            switch (strLevel.ToLower())
            {
                case "critical":
                    eLogLevel = E_LOG_LEVEL.CRITICAL;
                    break;
                case "error":
                    eLogLevel = E_LOG_LEVEL.ERROR;
                    break;
                case "warning":
                    eLogLevel = E_LOG_LEVEL.WARNING;
                    break;
                case "information":
                    eLogLevel = E_LOG_LEVEL.INFO;
                    break;
                case "verbose":
                    eLogLevel = E_LOG_LEVEL.VERBOSE;
                    break;
                default:
                    eLogLevel = E_LOG_LEVEL.OFF;
                    break;
            }

            return eLogLevel;
        }

        
        /// <summary>
        /// Returns the same names StringTo_elog accepts, so every level survives a round trip. OFF
        /// and unlisted values give "Off".
        /// </summary>
        public static String ELevelTo_str(E_LOG_LEVEL eLogLevel)
        {
            String strLevel;

            switch (eLogLevel)
            {
                case E_LOG_LEVEL.CRITICAL:
                    strLevel = "Critical";
                    break;
                case E_LOG_LEVEL.ERROR:
                    strLevel = "Error";
                    break;
                case E_LOG_LEVEL.WARNING:
                    strLevel = "Warning";
                    break;
                case E_LOG_LEVEL.INFO:
                    strLevel = "Information";
                    break;
                case E_LOG_LEVEL.VERBOSE:
                    strLevel = "Verbose";
                    break;
                default:
                    strLevel = "Off";
                    break;
            }
            return strLevel;
        }

        /// <summary>
        /// VERBOSE and every unlisted value, OFF included, map to Verbose.
        /// </summary>
        public static TraceEventType ELevelToTrace_typ(E_LOG_LEVEL eLogLevel)
        {
            TraceEventType eTraceType;

            switch (eLogLevel)
            {
                case E_LOG_LEVEL.CRITICAL:
                    eTraceType = TraceEventType.Critical;
                    break;
                case E_LOG_LEVEL.ERROR:
                    eTraceType = TraceEventType.Error;
                    break;
                case E_LOG_LEVEL.WARNING:
                    eTraceType = TraceEventType.Warning;
                    break;
                case E_LOG_LEVEL.INFO:
                    eTraceType = TraceEventType.Information;
                    break;
                case E_LOG_LEVEL.VERBOSE:
                default:
                    eTraceType = TraceEventType.Verbose;
                    break;
            }
            return eTraceType;
        }


        public static bool IsFrameworkInstalled_yn()
        {

            String s_InstallSuccess = String.Empty;
            bool b_FoundDotNet;
            b_FoundDotNet = true; // we try until we fail -  

            try
            {
                Microsoft.Win32.RegistryKey hk = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey OpenSubKey
                     = hk.OpenSubKey("SOFTWARE\\Microsoft\\" + "NET Framework Setup\\NDP\\v2.0.50727\\");
                s_InstallSuccess = OpenSubKey.GetValue("Install").ToString();
                OpenSubKey.Close();
                hk.Close();

            }
            catch { }
            // The result is false only when the registry value is not "1" and the runtime's major
            // version is below 4. A missing key or value throws inside the try, is ignored, and
            // leaves the string empty.
            if (s_InstallSuccess != "1" && Environment.Version.Major < 4)
            {
                MessageBox.Show("The wrong version of Dotnet 2.0 is installed. Please upgrade to SP2");
                b_FoundDotNet = false;
            }
            return b_FoundDotNet;
        }

    }
    
    #region TLog trace log class

    // globally accessible log 
    // use TLog.src.TraceInformation("messagestring");
    public static class TLog
    {
        /// <summary>
        /// Main replaces this source's switch, removes its Default listener and adds the file
        /// listener before logging starts. Main's finally block then flushes and closes it.
        /// </summary>
        public static TraceSource src = new TraceSource("LumaView");
    }
    
    #endregion
}
