/*
 * Exposes typed per-user settings on top of ApplicationSettingsBase. Each property reads or writes
 * the base indexer under its own name and unboxes the stored object to its declared type. All
 * callers share one synchronized instance reached through Default, so they see the same in-memory
 * values. Values load from the settings provider on first access; when nothing is saved, the
 * string in the property's DefaultSettingValueAttribute is converted to the property's type.
 * Changes stay in memory until Save, and before each save the constructor's handler reassigns
 * every setting to itself so all of them are handed to the provider.
 */
namespace BriroTra.Properties
{
    /// <summary>
    /// The program's user settings, kept by the settings provider in the user's configuration
    /// file and written by Save().
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a wrapper whose value access is synchronized, so UI and worker
        /// threads that use Default share one consistent instance. The wrapper is created once,
        /// when the class is first used.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        /// <summary>
        /// Mono's settings provider saves a setting that was neither read nor set as an empty value
        /// and then holds it empty in memory, so each one is set to itself before a save.
        /// </summary>
        public Settings()
        {
            // The anonymous handler runs on every SettingsSaving event, just before the provider
            // writes. It never sets Cancel, so the save always proceeds after the loop.
            SettingsSaving += delegate
            {
                // Properties holds one SettingsProperty for each attributed property in this
                // class. The loop therefore covers every setting, including ones the program never
                // read or set this session.
                foreach (global::System.Configuration.SettingsProperty property in Properties)
                {
                    // Reading loads the stored value or its converted default. Writing that same
                    // object back leaves the value unchanged, so the step only makes the provider
                    // receive each setting; it does not alter any setting.
                    this[property.Name] = this[property.Name];
                }
            };
        }

        /// <summary>
        /// Callers should go through this shared instance rather than constructing a new Settings.
        /// A second instance would hold its own copy of the values and its own save handler, and
        /// its writes would not show here until reloaded.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User scope makes the setting writable at run time. When no saved value exists, the
        /// string "False" is converted to the bool false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool audioFeedbackForManualImageSnap
        {
            // The indexer returns object, so the cast unboxes it. A stored value of another type
            // throws InvalidCastException. The string key must equal the property name exactly; an
            // unknown key throws SettingsPropertyNotFoundException.
            get { return ((bool)(this["audioFeedbackForManualImageSnap"])); }
            // The indexer setter raises SettingChanging, which a handler can cancel, and then
            // PropertyChanged. Nothing reaches the configuration file until Save is called.
            set { this["audioFeedbackForManualImageSnap"] = value; }
        }

        /// <summary>
        /// This key is separate from the manual-snap flag above, so setting one never changes the
        /// other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool audioFeedbackForProtocolImageSnap
        {
            get { return ((bool)(this["audioFeedbackForProtocolImageSnap"])); }
            set { this["audioFeedbackForProtocolImageSnap"] = value; }
        }

        /// <summary>
        /// Defaults to false, so a fresh profile reads false here until true is assigned and saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bDisableStageLogging
        {
            get { return ((bool)(this["bDisableStageLogging"])); }
            set { this["bDisableStageLogging"] = value; }
        }

        /// <summary>
        /// Unlike most of the flags around it, this one defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool createCompositeImages
        {
            get { return ((bool)(this["createCompositeImages"])); }
            set { this["createCompositeImages"] = value; }
        }

        /// <summary>
        /// This flag and displayScaleBar below are independent keys that both default to true.
        /// Nothing here ties them together, so this one can be true while displayScaleBar is false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool displayObjectivePowerWithScaleBar
        {
            get { return ((bool)(this["displayObjectivePowerWithScaleBar"])); }
            set { this["displayObjectivePowerWithScaleBar"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool displayScaleBar
        {
            get { return ((bool)(this["displayScaleBar"])); }
            set { this["displayScaleBar"] = value; }
        }

        /// <summary>
        /// Defaults to false. Like every bool setting here, unboxing a null stored value would
        /// throw NullReferenceException rather than return false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool hotPixelRemoval
        {
            get { return ((bool)(this["hotPixelRemoval"])); }
            set { this["hotPixelRemoval"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool showAutoFocusRegion
        {
            get { return ((bool)(this["showAutoFocusRegion"])); }
            set { this["showAutoFocusRegion"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool timeStampLabelEnable
        {
            get { return ((bool)(this["timeStampLabelEnable"])); }
            set { this["timeStampLabelEnable"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynAppendLedName
        {
            get { return ((bool)(this["ynAppendLedName"])); }
            set { this["ynAppendLedName"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynAutoSnap
        {
            get { return ((bool)(this["ynAutoSnap"])); }
            set { this["ynAutoSnap"] = value; }
        }

        /// <summary>
        /// The four ynCompositeColorCaptureLedsActive settings (F1, F2, F3, White) default to true,
        /// true, false and false. A fresh profile therefore has only F1 and F2 set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynCompositeColorCaptureLedsActiveF1
        {
            get { return ((bool)(this["ynCompositeColorCaptureLedsActiveF1"])); }
            set { this["ynCompositeColorCaptureLedsActiveF1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynCompositeColorCaptureLedsActiveF2
        {
            get { return ((bool)(this["ynCompositeColorCaptureLedsActiveF2"])); }
            set { this["ynCompositeColorCaptureLedsActiveF2"] = value; }
        }

        /// <summary>
        /// Defaults to false, unlike F1 and F2 above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynCompositeColorCaptureLedsActiveF3
        {
            get { return ((bool)(this["ynCompositeColorCaptureLedsActiveF3"])); }
            set { this["ynCompositeColorCaptureLedsActiveF3"] = value; }
        }

        /// <summary>
        /// Defaults to false, the same as F3.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynCompositeColorCaptureLedsActiveWhite
        {
            get { return ((bool)(this["ynCompositeColorCaptureLedsActiveWhite"])); }
            set { this["ynCompositeColorCaptureLedsActiveWhite"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynEnableFalseColoring
        {
            get { return ((bool)(this["ynEnableFalseColoring"])); }
            set { this["ynEnableFalseColoring"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynFitToScreen
        {
            get { return ((bool)(this["ynFitToScreen"])); }
            set { this["ynFitToScreen"] = value; }
        }

        /// <summary>
        /// Defaults to false. This key is stored apart from strHttpPort, and nothing in this class
        /// checks that port when the flag is set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynHttpServerAutoStart
        {
            get { return ((bool)(this["ynHttpServerAutoStart"])); }
            set { this["ynHttpServerAutoStart"] = value; }
        }

        /// <summary>
        /// Defaults to false, while the status-strip flag below defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynImageViewFullPath
        {
            get { return ((bool)(this["ynImageViewFullPath"])); }
            set { this["ynImageViewFullPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynImageViewStatusStrip
        {
            get { return ((bool)(this["ynImageViewStatusStrip"])); }
            set { this["ynImageViewStatusStrip"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynLedSubDirectories
        {
            get { return ((bool)(this["ynLedSubDirectories"])); }
            set { this["ynLedSubDirectories"] = value; }
        }

        /// <summary>
        /// This flag and ynLogRequests below are separate keys that both default to false, so
        /// either can be enabled alone.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynLogConnections
        {
            get { return ((bool)(this["ynLogConnections"])); }
            set { this["ynLogConnections"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynLogRequests
        {
            get { return ((bool)(this["ynLogRequests"])); }
            set { this["ynLogRequests"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynMicroscopeStatusStrip
        {
            get { return ((bool)(this["ynMicroscopeStatusStrip"])); }
            set { this["ynMicroscopeStatusStrip"] = value; }
        }

        /// <summary>
        /// ynMicroToolbar defaults to true and ynMicroToolbarBig to false. They are independent
        /// keys, and nothing here keeps them consistent.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynMicroToolbar
        {
            get { return ((bool)(this["ynMicroToolbar"])); }
            set { this["ynMicroToolbar"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ynMicroToolbarBig
        {
            get { return ((bool)(this["ynMicroToolbarBig"])); }
            set { this["ynMicroToolbarBig"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ynStartWithLogVisible
        {
            get { return ((bool)(this["ynStartWithLogVisible"])); }
            set { this["ynStartWithLogVisible"] = value; }
        }

        /// <summary>
        /// The four u8CompositeColorCaptureGains settings all default to 40. The byte type limits
        /// stored values to 0 through 255, so a caller holding an int must cast it, and any range
        /// check is left to that caller.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public byte u8CompositeColorCaptureGainsF1
        {
            get { return ((byte)(this["u8CompositeColorCaptureGainsF1"])); }
            set { this["u8CompositeColorCaptureGainsF1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public byte u8CompositeColorCaptureGainsF2
        {
            get { return ((byte)(this["u8CompositeColorCaptureGainsF2"])); }
            set { this["u8CompositeColorCaptureGainsF2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public byte u8CompositeColorCaptureGainsF3
        {
            get { return ((byte)(this["u8CompositeColorCaptureGainsF3"])); }
            set { this["u8CompositeColorCaptureGainsF3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public byte u8CompositeColorCaptureGainsWhite
        {
            get { return ((byte)(this["u8CompositeColorCaptureGainsWhite"])); }
            set { this["u8CompositeColorCaptureGainsWhite"] = value; }
        }

        /// <summary>
        /// The four brightness settings default to 128, the middle of the 0 to 255 byte range.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public byte u8CompositeColorCaptureLedsBrightnessF1
        {
            get { return ((byte)(this["u8CompositeColorCaptureLedsBrightnessF1"])); }
            set { this["u8CompositeColorCaptureLedsBrightnessF1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public byte u8CompositeColorCaptureLedsBrightnessF2
        {
            get { return ((byte)(this["u8CompositeColorCaptureLedsBrightnessF2"])); }
            set { this["u8CompositeColorCaptureLedsBrightnessF2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public byte u8CompositeColorCaptureLedsBrightnessF3
        {
            get { return ((byte)(this["u8CompositeColorCaptureLedsBrightnessF3"])); }
            set { this["u8CompositeColorCaptureLedsBrightnessF3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public byte u8CompositeColorCaptureLedsBrightnessWhite
        {
            get { return ((byte)(this["u8CompositeColorCaptureLedsBrightnessWhite"])); }
            set { this["u8CompositeColorCaptureLedsBrightnessWhite"] = value; }
        }

        /// <summary>
        /// Defaults to 0, the lowest value the byte can hold.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte u8LedMode
        {
            get { return ((byte)(this["u8LedMode"])); }
            set { this["u8LedMode"] = value; }
        }

        /// <summary>
        /// The four compositeColorExposure settings are ints that all default to 500. Unlike the
        /// byte gains above, they can hold negative values or values above 255.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int compositeColorExposureF1
        {
            get { return ((int)(this["compositeColorExposureF1"])); }
            set { this["compositeColorExposureF1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int compositeColorExposureF2
        {
            get { return ((int)(this["compositeColorExposureF2"])); }
            set { this["compositeColorExposureF2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int compositeColorExposureF3
        {
            get { return ((int)(this["compositeColorExposureF3"])); }
            set { this["compositeColorExposureF3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int compositeColorExposureWhite
        {
            get { return ((int)(this["compositeColorExposureWhite"])); }
            set { this["compositeColorExposureWhite"] = value; }
        }

        /// <summary>
        /// Defaults to 3.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int lumascopeVersion
        {
            get { return ((int)(this["lumascopeVersion"])); }
            set { this["lumascopeVersion"] = value; }
        }

        /// <summary>
        /// Defaults to 500.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int s32AptinaShutterWidthLower
        {
            get { return ((int)(this["s32AptinaShutterWidthLower"])); }
            set { this["s32AptinaShutterWidthLower"] = value; }
        }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int s32FileTraceOptions
        {
            get { return ((int)(this["s32FileTraceOptions"])); }
            set { this["s32FileTraceOptions"] = value; }
        }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int s32ImageRotation
        {
            get { return ((int)(this["s32ImageRotation"])); }
            set { this["s32ImageRotation"] = value; }
        }

        /// <summary>
        /// Defaults to 3. The unit of this int is not stated here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int s32ImageShowInterval
        {
            get { return ((int)(this["s32ImageShowInterval"])); }
            set { this["s32ImageShowInterval"] = value; }
        }

        /// <summary>
        /// Defaults to 512.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("512")]
        public int s32ImageSidePixelCount
        {
            get { return ((int)(this["s32ImageSidePixelCount"])); }
            set { this["s32ImageSidePixelCount"] = value; }
        }

        /// <summary>
        /// Defaults to 90. Any limit on this int is left to the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int s32JpegQuality
        {
            get { return ((int)(this["s32JpegQuality"])); }
            set { this["s32JpegQuality"] = value; }
        }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int s32LongExposureCount
        {
            get { return ((int)(this["s32LongExposureCount"])); }
            set { this["s32LongExposureCount"] = value; }
        }

        /// <summary>
        /// Defaults to 40, the same as the composite gains, but this one is an int rather than a
        /// byte.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int s32M600Gain
        {
            get { return ((int)(this["s32M600Gain"])); }
            set { this["s32M600Gain"] = value; }
        }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int s32M600PixClkIX
        {
            get { return ((int)(this["s32M600PixClkIX"])); }
            set { this["s32M600PixClkIX"] = value; }
        }

        /// <summary>
        /// s32SelectionHeight and s32SelectionWidth both default to 100, so a fresh profile starts
        /// at 100 by 100. Nothing here keeps either above zero.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int s32SelectionHeight
        {
            get { return ((int)(this["s32SelectionHeight"])); }
            set { this["s32SelectionHeight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int s32SelectionWidth
        {
            get { return ((int)(this["s32SelectionWidth"])); }
            set { this["s32SelectionWidth"] = value; }
        }

        /// <summary>
        /// A decimal holds values such as 5 and 0.5 exactly. Unlike the float settings further
        /// down, a value like 0.1 also round-trips here without binary rounding.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public decimal decCollectionIntervalSecs
        {
            get { return ((decimal)(this["decCollectionIntervalSecs"])); }
            set { this["decCollectionIntervalSecs"] = value; }
        }

        /// <summary>
        /// Defaults to 60, which is twelve times the default interval of 5 above. Nothing here
        /// checks how the two relate.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public decimal decCollectionPeriodSecs
        {
            get { return ((decimal)(this["decCollectionPeriodSecs"])); }
            set { this["decCollectionPeriodSecs"] = value; }
        }

        /// <summary>
        /// Defaults to 0.5, the same as decLedOnTimeSecs below, but the two are independent keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public decimal decCompositeColorLedOnTimeSecs
        {
            get { return ((decimal)(this["decCompositeColorLedOnTimeSecs"])); }
            set { this["decCompositeColorLedOnTimeSecs"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public decimal decLedOnTimeSecs
        {
            get { return ((decimal)(this["decLedOnTimeSecs"])); }
            set { this["decLedOnTimeSecs"] = value; }
        }

        /// <summary>
        /// The brightness thresholds exist only for F1, F2 and F3, with no White counterpart. All
        /// three default to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal gF1BrightnessThreshold
        {
            get { return ((decimal)(this["gF1BrightnessThreshold"])); }
            set { this["gF1BrightnessThreshold"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal gF2BrightnessThreshold
        {
            get { return ((decimal)(this["gF2BrightnessThreshold"])); }
            set { this["gF2BrightnessThreshold"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal gF3BrightnessThreshold
        {
            get { return ((decimal)(this["gF3BrightnessThreshold"])); }
            set { this["gF3BrightnessThreshold"] = value; }
        }

        /// <summary>
        /// Defaults to 0.1, which a float stores as the nearest binary value, about 0.100000001. An
        /// exact equality test against the double 0.1 is therefore false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float scaleBarWidthMillimeters
        {
            get { return ((float)(this["scaleBarWidthMillimeters"])); }
            set { this["scaleBarWidthMillimeters"] = value; }
        }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float sfpViewScale
        {
            get { return ((float)(this["sfpViewScale"])); }
            set { this["sfpViewScale"] = value; }
        }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float zAxisBookmarkPositionMicrometers
        {
            get { return ((float)(this["zAxisBookmarkPositionMicrometers"])); }
            set { this["zAxisBookmarkPositionMicrometers"] = value; }
        }

        /// <summary>
        /// For reference types the cast does not unbox. A null stored value comes back as null
        /// instead of throwing, so readers may need to handle null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Image")]
        public string filenameRoot
        {
            get { return ((string)(this["filenameRoot"])); }
            set { this["filenameRoot"] = value; }
        }

        /// <summary>
        /// Defaults to "Tiff". Any case handling or validation of this format name is left to the
        /// code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tiff")]
        public string imageFormatDefault
        {
            get { return ((string)(this["imageFormatDefault"])); }
            set { this["imageFormatDefault"] = value; }
        }

        /// <summary>
        /// The default is an empty string rather than null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string selectedObjective
        {
            get { return ((string)(this["selectedObjective"])); }
            set { this["selectedObjective"] = value; }
        }

        /// <summary>
        /// Defaults to "Tiff", the same as imageFormatDefault, but it is a separate key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tiff")]
        public string strCompositeColorFormatDefault
        {
            get { return ((string)(this["strCompositeColorFormatDefault"])); }
            set { this["strCompositeColorFormatDefault"] = value; }
        }

        /// <summary>
        /// Defaults to a bare file name with no directory. How that path is resolved depends on the
        /// code that opens it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Devices.xml")]
        public string strDevicesDBFilename
        {
            get { return ((string)(this["strDevicesDBFilename"])); }
            set { this["strDevicesDBFilename"] = value; }
        }

        /// <summary>
        /// strDisplayTracing and strFileTracing hold plain strings, "Information" and "Verbose",
        /// not enum values. Any conversion to a level happens in the code that reads them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Information")]
        public string strDisplayTracing
        {
            get { return ((string)(this["strDisplayTracing"])); }
            set { this["strDisplayTracing"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Verbose")]
        public string strFileTracing
        {
            get { return ((string)(this["strFileTracing"])); }
            set { this["strFileTracing"] = value; }
        }

        /// <summary>
        /// The port is stored as the string "8080", so callers that need a number must parse it. A
        /// non-numeric saved value is not rejected here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8080")]
        public string strHttpPort
        {
            get { return ((string)(this["strHttpPort"])); }
            set { this["strHttpPort"] = value; }
        }

        /// <summary>
        /// The default is an empty string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strLastSavedProtocolFilePath
        {
            get { return ((string)(this["strLastSavedProtocolFilePath"])); }
            set { this["strLastSavedProtocolFilePath"] = value; }
        }

        /// <summary>
        /// Defaults to a bare file name with no directory.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lumascope600.hex")]
        public string strM600HexPathFile
        {
            get { return ((string)(this["strM600HexPathFile"])); }
            set { this["strM600HexPathFile"] = value; }
        }

        /// <summary>
        /// The default is an empty string. Whatever format this value follows is not checked here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMasterValues
        {
            get { return ((string)(this["strMasterValues"])); }
            set { this["strMasterValues"] = value; }
        }

        /// <summary>
        /// Defaults to "Microscope image".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microscope image")]
        public string strMicroEXIFDescProp
        {
            get { return ((string)(this["strMicroEXIFDescProp"])); }
            set { this["strMicroEXIFDescProp"] = value; }
        }

        /// <summary>
        /// The value is stored as one string of five comma-separated fields, "0,0,800,600,Norm" by
        /// default. The settings layer does not validate it, so code that splits it gets whatever
        /// was last saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,800,600,Norm")]
        public string strMicroXYWH
        {
            get { return ((string)(this["strMicroXYWH"])); }
            set { this["strMicroXYWH"] = value; }
        }

        /// <summary>
        /// This default string has seven comma-separated integers. It is stored unchecked, like the
        /// other comma-separated strings here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60,60,767,343,152,154,432")]
        public string strPropXYWHCW
        {
            get { return ((string)(this["strPropXYWHCW"])); }
            set { this["strPropXYWHCW"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strTimeSeriesFolder
        {
            get { return ((string)(this["strTimeSeriesFolder"])); }
            set { this["strTimeSeriesFolder"] = value; }
        }

        /// <summary>
        /// This default has the same five-field shape as strMicroXYWH and differs only in its first
        /// two fields, 20 and 20.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20,20,800,600,Norm")]
        public string strViewXYWH
        {
            get { return ((string)(this["strViewXYWH"])); }
            set { this["strViewXYWH"] = value; }
        }

        /// <summary>
        /// This default has the same five-field shape, here "0,0,1024,768,Norm".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,1024,768,Norm")]
        public string strWinXYWH
        {
            get { return ((string)(this["strWinXYWH"])); }
            set { this["strWinXYWH"] = value; }
        }

        /// <summary>
        /// The default string "White" is converted through Color's type converter into the named
        /// color White.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public System.Drawing.Color scaleBarColor
        {
            // Color is a struct, so the cast unboxes a copy; changing the returned value does not
            // change the stored setting until it is assigned back.
            get { return ((System.Drawing.Color)(this["scaleBarColor"])); }
            set { this["scaleBarColor"] = value; }
        }
    }
}
