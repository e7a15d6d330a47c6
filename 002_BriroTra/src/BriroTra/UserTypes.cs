using System;

namespace BriroTra
{
    /// <summary>
    /// These values are compile-time constants, so dependent assemblies need rebuilding when one
    /// changes.
    /// </summary>
    public static class DEFS
    {
        public const string LOG_SOURCE = "LumaView";               // source displayed in all log file entries and used for Event routing logs

        // Trace Source Switch Level values

        public const string SOURCE_SWITCH = "LumaView600Switch";   // The name of the switch, not the switch (must contain these values)

        /// <summary>
        /// These are spelled as System.Diagnostics.SourceLevels names so they parse as switch
        /// levels. A changed spelling would fail to parse.
        /// </summary>
        public const string OFF    = "Off";
        public const string VERBOSE    = "Verbose";
        public const string INFO       = "Information";
        public const string WARNING    = "Warning";
        public const string ERROR      = "Error";
        public const string CRITICAL   = "Critical";

        // unique number
        public const int WHEEL_PLUS = 350;
        public const int WHEEL_MINUS = 351;

        /// <summary>
        /// These are Windows message identifiers and their values are fixed by the platform.
        /// </summary>
        public const int WM_SETCURSOR = 0x0020;
        public const int WM_COPYDATA = 0x004A;
        public const int WM_CLOSE = 0x0010;

        // used for Inter process comunications "program manager communication"
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Field order and sizes follow the Win32 COPYDATASTRUCT: pointer-sized data, a 32-bit
            /// byte count, then a pointer to the data. Reordering or resizing breaks marshalling
            /// for WM_COPYDATA.
            /// </summary>
            public IntPtr iptrDW;
            public Int32 s32DataSize;
            public IntPtr iptrLP;
        }



        public const string HEX_FILENAME = "Lumascope600.hex";

        public const int TIME_SERIES = 300;

    }

    /// <summary>
    /// Single-bit values meant to be combined. LED channels sit in bits 0-3 and operations in bits
    /// 4-7. For example, F2|SNAP is 0x12; masking it with LED_MASK gives 0x02 and with OP_MASK
    /// gives 0x10. There is no Flags attribute, so combined values print as numbers.
    /// </summary>
    public enum E_LED
    {
        NONE    = 0x00,

        F1      = 0x01,
        F2      = 0x02,
        F3      = 0x04,
        WHITE   = 0x08,

        SNAP    = 0x10,
        WAIT    = 0x20,
        LOOP    = 0x40,
        OFF     = 0x80,

        LED_MASK = (F1|F2|F3|WHITE),
        OP_MASK  = (SNAP|WAIT|LOOP|OFF),

        /// <summary>
        /// These bits lie outside both masks, so LED_MASK and OP_MASK strip them.
        /// </summary>
        START_OF_SNAP_SEQUENCE = 0x100,
        SET_GAIN     = 0x200,
        SET_EXPOSURE = 0x400,
    }

    public enum E_SPLASH_STATE
    {
        BECOMING_OPAQUE = 0,
        SHOWING,
        BECOMING_TRANSPARENT,
        DONE,
        OPAQUE,
        CLOSED,
    }


    public enum E_SPLASH_MODE
    {
        STAY = 0,
        GOAWAY,
    }


    /// <summary>
    /// The numbers are the TIFF/EXIF tag field type codes written into image files, so they must
    /// not be renumbered.
    /// </summary>
    public enum EXIFTypes
    {
        U8         = 1,
        STR        = 2,
        U16        = 3,
        U32        = 4,
        URational  = 5,
        S8         = 6,
        Undefined  = 7,
        S16        = 8,
        S32        = 9,
        SRational  = 10,
        SFP        = 11,
        DFP        = 12,
    }

    /// <summary>
    /// NOTHING is 0, so an unset field of this type means nothing is shown.
    /// </summary>
    public enum E_SHOW
    {
        NOTHING = 0,
        MICROSCOPE,
        DIRECT_SHOW_STREAM,
        LAST_IMAGE,
        TIME_SERIES_OPEN,
        IMAGE_OPEN,
        DIRECTORY_OPEN,
        DIRECTORY_LAST,
        IMAGE_SHOW,
    }
    /// <summary>
    /// Delegate for passing log events to the main log.
    /// </summary>
    public delegate void DelegateMainLog(LogEventArgs eveLog);


    /// <summary>
    /// Severity rises with the value from VERBOSE = 1 to CRITICAL = 5, so levels can be compared
    /// numerically.
    /// </summary>
    public enum E_LOG_LEVEL
    {
        OFF = 0,// Unused by LogEventArgs
        VERBOSE = 1,
        INFO,
        WARNING,
        ERROR,
        CRITICAL,
    }

    /// <summary>
    /// Defines the alert delegate with the arguments necessary to load a displayable image
    /// into the well/film strip/seq# controls.
    /// </summary>
    public delegate void AlertInterfaceDelegate(string imageFilePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription);

    

    /// <summary>
    /// UNKNOWN is 0, so a default or unassigned value reads as unknown.
    /// </summary>
    public enum ImagingPositionBasis
    {
        IMAGING_POS_BASIS_UNKNOWN = 0,
        IMAGING_POS_BASIS_LABWARE,
        IMAGING_POS_BASIS_XYZ,
        IMAGING_POS_BASIS_ZSTACK
    }

    /// <summary>
    /// Defines the progress status of a protocol run.
    /// </summary>
    public struct ProtocolStatus
    {
        /// <summary>
        /// Records whether the stage device is moving.
        /// </summary>
        public bool stageMoving;

        /// <summary>
        /// Horizontal well index.
        /// </summary>
        public int xCurrentWell;

        /// <summary>
        /// Vertical well index.
        /// </summary>
        public int yCurrentWell;

        /// <summary>
        /// Geometry for a sample site in a labware plate.
        /// </summary>
        public MicroPlateView.TileElement currentTile;

        /// <summary>
        /// Percentage of the total allowed imaging time that has elapsed.
        /// </summary>
        public float percentComplete;

        /// <summary>
        /// The number currently being imaged sequentially.
        /// </summary>
        public int cycleCount;

        /// <summary>
        /// Counting activity for the number of wells that have been processed in the imaging experiment.
        /// </summary>
        public int totalWellsProcessed;

        public DateTime startTime;

        public DateTime endTime;
    }

    /// <summary>
    /// Defines the status of the stage during certain modes of operation
    /// </summary>
    public struct StageStatus
    {
        /// <summary>
        /// Records whether the stage device is moving.
        /// </summary>
        public bool stageMoving;

        /// <summary>
        /// Raw stage position in last captured z-position.
        /// </summary>
        public float zCurrentPosition;

        /// <summary>
        /// Horizontal well index.
        /// </summary>
        public int xCurrentWell;

        /// <summary>
        /// Vertical well index.
        /// </summary>
        public int yCurrentWell;

        /// <summary>
        /// The number currently being imaged sequentially.
        /// </summary>
        public int cycleCount;

        /// <summary>
        /// Geometry for a sample site in a labware plate.
        /// </summary>
        public MicroPlateView.TileElement currentTile;
    }

    /// <summary>
    /// Provides a struct for holding all autofocus statistics.
    /// </summary>
    public struct AutoFocusStatistics
    {
        /// <summary>
        /// The step size at the start of the autofocus run.
        /// </summary>
        public float startingStepSizeMillimeters;

        /// <summary>
        /// The minimum step size of the autofocus run.
        /// </summary>
        public float minimumStepSizeMillimeters;

        /// <summary>
        /// Elapsed running time.
        /// </summary>
        public int runTimeSeconds;

        /// <summary>
        /// Only meaningful once the run has ended.
        /// </summary>
        public AutoFocusTerminationReason terminationReason;

        /// <summary>
        /// Position of lower limit switch.
        /// </summary>
        public float lowerZStartingPositionMillimeters;

        /// <summary>
        /// Position of upper limit switch.
        /// </summary>
        public float upperZStartingPositionMillimeters;

        /// <summary>
        /// Stage position of the focus.
        /// </summary>
        public float focusPositionMillimeters; 
    }

    /// <summary>
    /// ABORTED is 0, so a default AutoFocusStatistics reports ABORTED until terminationReason is
    /// set.
    /// </summary>
    public enum AutoFocusTerminationReason
    {
        ABORTED,
        TIMEOUT,
        REACHED_MIN_RESOLUTION
    }

    /// <summary>
    /// Declares the exposure and gain parameters required to record an image for transfer to an archive area.
    /// </summary>
    internal struct CompositeImageCreationConfiguration
    {
        /// <summary>
        /// Defines a path on persistent storage for the color images CCD capture event.
        /// </summary>
        public string strCompositeColorFolder;
        public string strCompositeColorFormatDefault;
        public decimal decCompositeColorLedOnTimeSecs;
        public bool ynCompositeColorCaptureLedsActiveF1;
        public bool ynCompositeColorCaptureLedsActiveF2;
        public bool ynCompositeColorCaptureLedsActiveF3;
        public bool ynCompositeColorCaptureLedsActiveWhite;
        public byte u8CompositeColorCaptureLedsBrightnessF1;
        public byte u8CompositeColorCaptureLedsBrightnessF2;
        public byte u8CompositeColorCaptureLedsBrightnessF3;
        public byte u8CompositeColorCaptureLedsBrightnessWhite;
        public byte u8CompositeColorCaptureGainsF1;
        public byte u8CompositeColorCaptureGainsF2;
        public byte u8CompositeColorCaptureGainsF3;
        public byte u8CompositeColorCaptureGainsWhite;
        public int compositeColorCaptureExposureF1;
        public int compositeColorCaptureExposureF2;
        public int compositeColorCaptureExposureF3;
        public int compositeColorCaptureExposureWhite;
    }



    public interface ISplashForm
    {
        void StatusSet(string strStatus);
        void PercentageSet(Int32 s32Percent);
        void PositionSet(string strPosition);
    }

    /// <summary>
    /// Copying this struct copies the Bitmap reference, not the image. All copies share one bitmap,
    /// and disposing it through one affects the others.
    /// </summary>
    internal struct BitmapTimePair
    {
        /// <summary>
        /// the captured bitmap
        /// </summary>
        public System.Drawing.Bitmap bitmap;

        /// <summary>
        /// the captured DateTime prior to the capture execution
        /// </summary>
        public DateTime snapTime;
    }

    /// <summary>
    /// Encapsulates the info recorded to a persistent storage location for an LV dated-overlay .tif image
    /// so that the file can be easily sorted according to an experimental analysis protocol on Windows file system.
    /// </summary>
    internal struct ImageFileInfo
    {
        public string path;
        public E_LED led;
        public int colorMagnitude;
        public int sequenceNumber;
        public string wellTileDescription;
    }
}
