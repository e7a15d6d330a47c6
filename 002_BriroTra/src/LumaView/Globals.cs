namespace LumaView
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Threading;

    using System.Windows.Forms;

    using LumaView.Http;

    #region DEFINITIONS

    #endregion
    #region GLOBALS

    /// <summary>
    /// Process-wide state shared by the forms. Main fills most fields from the user settings before
    /// MainForm is built and copies many of them back after it closes. A new field persists only if
    /// it is added in both places.
    /// </summary>
    internal static class Globals
    {

        static public TextWriterTraceListener twtl = null;

        static public String g_strQusbDevce;

        static public bool ynMessageDump = false;

        static public int s32LogViewLevel;

        static public string strLogDisplayLevel;

        /// <summary>
        /// Log compares these levels by their integer values. A level at or below zero turns that
        /// output off.
        /// </summary>
        public static E_LOG_LEVEL eDisplayLevel;
        public static E_LOG_LEVEL eFileLevel;
        static public string strLogFileLevel;

        static public string strLogFilePath;

        static public string strLogFilePathFile;

        static public TraceOptions fileTraceOptions;

        static public string strHttpPort;

        static public DateTime dtimStart;

        public static string strAppPath;

        /// <summary>
        /// Log forwards entries to the display only while this is set.
        /// </summary>
        static public DelegateMainLog pfncLog = null;

        static public bool ynLiveStreamConnected = false;

        static public bool ynDSSaveToMovie = false;
        static public string strDSMoviePathFile = string.Empty;
        static public bool ynShift = false;
        static public bool ynControl = false;
        static public bool ynAlt = false;

        #region EXIF_JUNK

        static public ExifClass g_clsExif = null;
        static public string strLastCapturePathFile = string.Empty;

        static public string strTimeSeriesFolder = string.Empty;
        static public bool ynFileIsExifType = false;

        static public int s32ImageShowInterval = 5;

        #endregion

        #region SERVER_VALUES

        static public decimal decCollectionIntervalSecs;
        static public decimal decCollectionPeriodSecs;

        static public decimal decLedOnTimeSecs;

        static public byte u8LedMode;

        #endregion
        static public string strLumaViewHelpPathFile = string.Empty;

        static public string strManualCompositeFileOutputFolder = string.Empty;

        #region QUsb values

        static public bool ynMicroscopeActive = false;

        static public bool ynCaptureActive = false;

        static public bool ynMicroscopeStatusStrip = false;

        static public bool ynMicroscopeToolbar = false;

        static public bool ynMicroToolbarBig = false;

        static public bool ynQUsbFitToScreen = true;

        static public QUsbClass QUsb = null;

        static public bool ynGreenOnly = false;
        static public bool ynRenderAsGray = false;

        static public string strQUsbVersions = string.Empty;

        static public string strQUsbDevice = string.Empty;

        static public bool ynDeviceInited = false;

        static public E_SHOW eShow = E_SHOW.MICROSCOPE;

        #endregion QUsb values

        #region EXIF_VARIABLES

        static public PropertyItem propItem = null;

        #endregion EXIF_VARIABLES

        #region SOUND_VARIABLES

        static public System.Media.SoundPlayer soundSnap = null;

        static public bool enableImageSnapSound = false;

        static public bool audioFeedbackForTimeLapseImageSnaps = false;

        #endregion

        /// <summary>
        /// Main creates this mutex without a name, so it is local to this process.
        /// </summary>
        static public Mutex mutxQUsb = null;

        /// <summary>
        /// Starts as the primary screen's working area. Main widens it over the monitors that line
        /// up with it.
        /// </summary>
        static public System.Drawing.Rectangle rectScreenViewable = Screen.PrimaryScreen.WorkingArea;

        static public ServerClass httpServer = null;

        static public bool ynLogConnections = false;

        static public bool ynLogRequests = false;

        /// <summary>
        /// These three read the settings when the class is first touched, not in Main. Main still
        /// saves them back at exit.
        /// </summary>
        static public bool ynIncrementalID = Properties.Settings.Default.ynIncrementalFileID;

        static public int s32IncrementalID = Properties.Settings.Default.s32IncrementalID;

        static public int s32ImageRotation = Properties.Settings.Default.s32ImageRotation;

        static public bool ynLongExposure = false;

        static public int s32ActiveFormID = 0;
        static public int s32LongExposureCount = 0;

        static public bool ynLedDirectories = false;

        static public bool ynAppendLedName = false;

        static public bool ynStartWithLogVisible = true;

        static public bool ynDeviceDBFound = false;

        static public bool ynDsetDirty = false;

        static public string strDevicesDBFilename = string.Empty;
        static public string strDsetPathFilename = string.Empty;

        static public ListDset dsetList = null;

		static public int s32ScopeModelActive = 0;


		// Enables a timestamp label on the video overlay. Turnable off by user setting
		static public bool timeStampLabelEnable = true;

		// Turns display of the scale bar on the video overlay. Turnable off by user setting
		static public bool displayScaleBar = false;

		// The objective magnification which is used with the scale bar and which
		// can be displayed with the scale bar if displayObjectivePowerWithScaleBar = true;
		static public int scaleBarMagnification = 20;

		// The scale bar width represents the actual width of video image, which is determined
		// by the sensor pixel size and the scope optical path configuration,
		// determined by the objective power, optovar and objective lens adaptor
		static public float scaleBarWidthMillimeters = 0.01f;

		// The scale bar color can be any used setting color, including white and black
		static public Color scaleBarColor = Color.White;

		// Shows objective power when scale bar displayed (A display setting).
        static public bool displayObjectivePowerWithScaleBar = false;
		/// <summary>
		/// Defaults only. Main replaces the gains and the version below with the saved settings.
		/// </summary>
		static public ushort redGain = 64;
		static public ushort blueGain = 64;
		static public ushort greenGain = 96;
		
		public enum LUMASCOPE_VERSION
		{
            LS400 = 0,
			LS500 = 1
		}

		/// <summary>
		/// Held as an int to match the setting it is loaded from and saved to. Compare it against
		/// casts of LUMASCOPE_VERSION.
		/// </summary>
		static public int lumascopeVersion = (int)LUMASCOPE_VERSION.LS500;
    }

    #endregion GLOBALS
}
