/*
 * Holds one imaging protocol's settings in memory, reads and writes them as XML, and keeps an
 * optional ROI file in step with them. ProtocolParameters wraps a single ProtocolParametersSchema
 * object whose public fields are what XmlSerializer stores. Most property setters write through to
 * that object and set a dirty flag, which callers read with IsDataSaved. Loading replaces the
 * schema object as a whole. When the imaging basis is XYZ, loading then pulls ROI positions
 * through the ROIEditor instance, writes a one-row labware file for them and points a
 * FileSystemWatcher at the ROI file. Saving writes the schema and, for the XYZ basis, hands the
 * ROI positions back to their own file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using BriroTra.Common;

namespace BriroTra
{
    /// <summary>
    /// Front end over a ProtocolParametersSchema: callers read and change settings through its
    /// properties, and it decides which changes count as unsaved. Each successful LoadDataFromFile
    /// replaces m_data, so references to its lists, ROIData or ZStack taken before a load keep
    /// pointing at the old objects.
    /// </summary>
    public class ProtocolParameters
    {
        /// <summary>
        /// Prefix that LoadDataFromFile puts at the start of its result message and its exception
        /// text.
        /// </summary>
        private static string THIS_CLASS_NAME = "ProtocolParameters";

        /// <summary>
        /// Dirty flag. It starts true, so a freshly built instance holding default values counts as
        /// saved until a setter changes something.
        /// </summary>
        private bool m_dataSaved = true;

        /// <summary>
        /// Everything written to or read from the protocol XML lives here; state kept directly on
        /// this class, such as m_startingDateTime, is not persisted.
        /// </summary>
        private ProtocolParametersSchema m_data;

        /// <summary>
        /// Per-run folder name set by callers through startingDateTime; it is not part of the
        /// schema and does not touch the dirty flag.
        /// </summary>
        private string m_startingDateTime;

        // exported string that indicates that default parameters file.
        public static readonly string DEFAULT_PROTOCOL_PARAMS_FILENAME = "defaultProtocolParams.xml";

        private const string THIS_METHOD_NAME = "LoadDataFromFile";

        private const string FILE_LOAD_FAILED_MSG = "<No file loaded.>";

        /// <summary>
        /// Watches the current ROI file for writes. It is created once in the constructor,
        /// retargeted by SetFileWatcherTarget, and switched on or off through
        /// DisableROIUpdateOnFileChange.
        /// </summary>
        private FileSystemWatcher m_FileSystemWatcher;

        /// <summary>
        /// Set by the watcher's change handler; nothing in this class resets it.
        /// </summary>
        private bool m_fileChanged;

        /// <summary>
        /// Stored in the schema as its int value, so these explicit numbers are what saved files
        /// contain, and renumbering would change how existing protocol files read back.
        /// </summary>
        public enum RecordingModeOptions
        {
            SINGLE_IMAGE_RECORDING_OPTION = 0,
            TIME_LAPSE_RECORDING_OPTION = 1,
            VIDEO_RECORDING_OPTION = 2,
            VIDEO_TIME_LAPSE_RECORDING_OPTION = 3,
            NONE_RECORDING_OPTION = 4
        }

        /// <summary>
        /// XmlSerializer writes enum members by name, so renaming a member changes what older saved
        /// files map to.
        /// </summary>
        public enum ROIFileStatusEnum
        {
            NONE,
            LOADED,
            LOAD_FAILED
        }

        /// <summary>
        /// The schema constructor already applies its Initialize defaults, so a new instance starts
        /// with default settings and an idle watcher that has no target.
        /// </summary>
        public ProtocolParameters()
        {
            m_data = new ProtocolParametersSchema();

            InitFileSystemWatcher();
        }

        // re-initializes all parameters
        // call this after successful protocol file save operation to reset to defaults
        public void Initialize()
        {
            // Resets values in place on the same schema object rather than allocating a new one;
            // the ROI status goes back to NONE, but the file watcher keeps whatever target and
            // enabled state it had.
            m_data.Initialize();
            SetDataToSaved();
        }

        // indicates whether or not the data in this step has been saved
        public bool IsDataSaved()
        {
            return m_dataSaved;
        }

        // call these methods to set the "dirty bit" on this step's data
        public void SetDataToUnsaved()
        {
            m_dataSaved = false;
        }

        public void SetDataToSaved()
        {
            m_dataSaved = true;
        }

        /// <summary>
        /// Only the ROI load paths in this class change it, and those writes do not touch the dirty
        /// flag.
        /// </summary>
        public ROIFileStatusEnum ROIFileStatus
        {
            get { return m_data.ROIFileStatus; }
            private set
            {
                m_data.ROIFileStatus = value;
            }
        }

        //
        // load data structures with data from an XML file.
        //
        public ReturnValue LoadDataFromFile(string path)
        {
            // Builds the message prefix from the class name and the path, for example
            // ProtocolParameters.LoadDataFromFile(p.xml).
            string THIS_METHOD_NAME = string.Format("{0}.LoadDataFromFile({1})", THIS_CLASS_NAME, path);
            // Starts as FAILURE so every early exit reports failure without setting the result
            // again.
            var returnVal = new ReturnValue(ReturnValue.ResultValue.FAILURE);
            returnVal.Message.Val = THIS_METHOD_NAME;

            // A missing file returns before m_data is touched, so the current settings stay in
            // place.
            if (File.Exists(path) == false)
            {
                returnVal.AppendMessage("Failure: File does not exist.");
                return returnVal;
            }

            // XmlSerializer builds the schema through its parameterless constructor and then fills
            // fields from the XML, so elements missing from the file keep the defaults that
            // Initialize set.
            var mySerializer = new XmlSerializer(typeof (ProtocolParametersSchema));

            using (FileStream myFileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    // m_data is replaced only if Deserialize returns, so malformed XML leaves the
                    // previous settings in place. The dirty flag is not changed by this
                    // assignment.
                    m_data = (ProtocolParametersSchema) mySerializer.Deserialize(myFileStream);
                    myFileStream.Close();
                    returnVal.Result = ReturnValue.ResultValue.SUCCESS;

                    // The ROI step runs only after the main file was read and only for the XYZ
                    // basis. It assigns labwareFilePath, which marks the data unsaved unless
                    // SetLabwarePathBlockUnsavedSettingOnce was called before this load.
                    if (m_data.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                    {
                        returnVal += LoadROIFile();
                    }
                }
        
                catch (Exception ex)
                {
                    // Any exception from deserialization or the ROI step is shown to the user in a
                    // dialog and appended to the message, and the result is forced back to FAILURE
                    // even if SUCCESS was already set.
                    string errorMessage = THIS_METHOD_NAME + ": Exception.Message=" + ex.Message;
                    MessageBox.Show(errorMessage, "Exception");
                    returnVal.Result = ReturnValue.ResultValue.FAILURE;
                    returnVal.AppendMessage(errorMessage);
                }
                finally
                {
                    if (myFileStream != null)
                    {
                        myFileStream.Close();
                    }
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Reloads ROI data from the file named in the schema. The steps run in order, each only if
        /// the one before succeeded: open the file in ROIEditor, copy its positions into the
        /// schema, write a labware file with one column per position, then record success. Every
        /// failure branch calls LoadROIFileFailed, so the status ends as either LOADED or
        /// LOAD_FAILED.
        /// </summary>
        public ReturnValue LoadROIFile()
        {
            var returnVal = new ReturnValue();

            returnVal.Message.Val = "ProtocolParameters.LoadROIFile()";
            // ROIEditor is obtained through GetInstance, so whatever state OpenFile leaves there
            // is shared with every other caller of the editor.
            returnVal += ROIEditor.GetInstance().OpenFile(m_data.roiFileSpec);

            if (returnVal.Success)
            {
                // Copies the editor's file spec and positions into the schema and forces the basis
                // to XYZ.
                returnVal += LoadROIDataFromROIEditor();

                if (returnVal.Success)
                {
                    returnVal += GenerateROILabwareFile(Globals.AutoGeneratedROILabwareFilespec, ROIPositions.List.Count);

                    if (returnVal.Success)
                    {
                        // Points the protocol at the generated file; this setter marks the data
                        // unsaved unless the one-shot block flag was set beforehand.
                        labwareFilePath = Globals.AutoGeneratedROILabwareFilespec;
                        ROIFileStatus = ROIFileStatusEnum.LOADED;
                        // Watching starts only after every step succeeded, so from now on writes
                        // to this ROI file raise the change handler.
                        SetFileWatcherTarget(m_data.roiFileSpec);

                        returnVal.AppendMessage("ProtocolParameters.LoadROIFile() succeeded.");
                    }
                    else
                    {
                        MessageBox.Show("ProtocolParameters.LoadROIFile() failed.", "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        // Only this failure branch shows a dialog; the other two failure branches
                        // change status silently.
                        LoadROIFileFailed();
                    }
                }
                else
                {
                    LoadROIFileFailed();
                }
            }
            else
            {
                LoadROIFileFailed();
            }

            return returnVal;
        }

        /// <summary>
        /// Shared failure path: marks the ROI status as failed and, by passing an empty file spec,
        /// turns the watcher's events off so the previous file is no longer reported.
        /// </summary>
        private void LoadROIFileFailed()
        {
            ROIFileStatus = ROIFileStatusEnum.LOAD_FAILED;
            SetFileWatcherTarget(string.Empty);
        }

        /// <summary>
        /// Same sequence as LoadROIFile, but the file is chosen through ROIEditor's dialog instead
        /// of coming from the schema; LoadROIDataFromROIEditor then copies the editor's current
        /// file spec into roiFileSpec, which is how the schema learns the new file name.
        /// </summary>
        public ReturnValue AttachROIFileWithDialog()
        {
            var returnVal = new ReturnValue();

            returnVal.Message.Val = "ProtocolParameters.AttachROIFileWithDialog()";
            // If the editor reports failure, control falls to the final else branch: the ROI
            // status becomes LOAD_FAILED and watching stops.
            returnVal += ROIEditor.GetInstance().OpenFileWithDialog();

            if (returnVal.Success)
            {
                returnVal += LoadROIDataFromROIEditor();

                if (returnVal.Success)
                {
                    returnVal += GenerateROILabwareFile(Globals.AutoGeneratedROILabwareFilespec, ROIPositions.List.Count);

                    if (returnVal.Success)
                    {
                        labwareFilePath = Globals.AutoGeneratedROILabwareFilespec;
                        ROIFileStatus = ROIFileStatusEnum.LOADED;
                        SetFileWatcherTarget(m_data.roiFileSpec);

                        returnVal.AppendMessage("ProtocolParameters.AttachROIFileWithDialog() succeeded.");
                        Trace.WriteLine("PP.AttachROIFileWithDialog() line 210 succeeded.");
                    }
                }
                else
                {
                    LoadROIFileFailed();
                }
            }
            else
            {
                LoadROIFileFailed();
            }

            return returnVal;
        }

        /// <summary>
        /// Copies the editor's current state into the schema. It writes schema fields directly
        /// rather than through properties, so neither the dirty flag nor
        /// previousImagingPositionBasis changes here.
        /// </summary>
        private ReturnValue LoadROIDataFromROIEditor()
        {
            var returnVal = new ReturnValue(ReturnValue.ResultValue.SUCCESS);

            // A null position set fails before any field is written, leaving the earlier ROI file
            // spec, positions and basis as they were.
            if (ROIEditor.GetInstance().Positions == null)
            {
                returnVal.Result = ReturnValue.ResultValue.FAILURE;
                returnVal.Message.Val = "ProtocolParameters.LoadROIDataFromROIEditor: ROIEditor.GetInstance().Positions returned null.";
                return returnVal;
            }

            m_data.roiFileSpec = ROIEditor.GetInstance().CurrentFilespec;
            m_data.roiPositions = ROIEditor.GetInstance().Positions;
            m_data.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
            
            returnVal.Message.Val = "ProtocolParameters.LoadROIDataFromROIEditor succeeded.";
            return returnVal;
        }

        /// <summary>
        /// Inverted view of the watcher's EnableRaisingEvents: true means change events are off.
        /// SetFileWatcherTarget sets it false after giving the watcher a path, and true for an
        /// empty file spec.
        /// </summary>
        public bool DisableROIUpdateOnFileChange
        {
            get { return !m_FileSystemWatcher.EnableRaisingEvents; }
            set { m_FileSystemWatcher.EnableRaisingEvents = !value; }
        }

        /// <summary>
        /// The watcher is created disabled and without a Path, because there is nothing to watch
        /// until an ROI file loads.
        /// </summary>
        private void InitFileSystemWatcher()
        {
            m_FileSystemWatcher = new FileSystemWatcher();
            m_FileSystemWatcher.EnableRaisingEvents = false;

            // Only last-write-time changes raise events, so renames, attribute changes or plain
            // reads of the file do not reach the handler.
            m_FileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;

            // No SynchronizingObject is set, so FileSystemWatcher raises Changed on a thread-pool
            // thread and the handler runs off the UI thread.
            m_FileSystemWatcher.Changed += m_FileSystemWatcher_ROIFileChanged;
        }

        /// <summary>
        /// Records that the watched ROI file was written and logs the watcher's Filter, which holds
        /// the bare file name. One save can raise Changed more than once, so the flag may be set
        /// several times for a single write.
        /// </summary>
        private void m_FileSystemWatcher_ROIFileChanged(object sender, FileSystemEventArgs e)
        {
            m_fileChanged = true;

            Program.Log(7123, string.Format("ProtocolParameters.m_FileSystemWatcher_ROIFileChanged(). File: {0} changed.",
                m_FileSystemWatcher.Filter));
            System.Diagnostics.Trace.WriteLine(
            string.Format("PP.m_FileSystemWatcher_ROIFileChanged() line 274 File: {0} changed.",
                m_FileSystemWatcher.Filter));
        }

        /// <summary>
        /// Splits a full file spec into folder and file name because FileSystemWatcher watches a
        /// directory filtered by name; for example dir\rois.xml gives Path dir and Filter rois.xml.
        /// An empty string only turns events off and leaves the old Path and Filter in place.
        /// </summary>
        private void SetFileWatcherTarget(string filespec)
        {
            if (string.Empty != filespec)
            {
                var filepath = Path.GetDirectoryName(filespec);
                var filename = Path.GetFileName(filespec);

                // The folder must be non-empty and exist; FileSystemWatcher throws when given an
                // empty or missing directory as Path.
                m_FileSystemWatcher.Path = filepath;
                m_FileSystemWatcher.Filter = filename;

                // Events are enabled only after Path and Filter are both set, so the watcher never
                // starts on a half-set target.
                DisableROIUpdateOnFileChange = false;
            }
            else
            {
                DisableROIUpdateOnFileChange = true;

                Trace.WriteLine(string.Format("PP.SetFileWatcherTarget() line 294: DisableROIUpdateOnFileChange = {0}",
                    DisableROIUpdateOnFileChange));
            }
        }

        /// <summary>
        /// Writes a labware description that lays the ROI positions out as a single row with one
        /// column per position. Every geometry value is a fixed constant; only the column count
        /// varies with roiPositionCount.
        /// </summary>
        public ReturnValue GenerateROILabwareFile(string filespec, int roiPositionCount)
        {
            var mmp = new MicroPlateView.MicroPlateParameters
            {
                rowCount = 1,
                columnCount = roiPositionCount,
                columnOffsetMillimeters = 9.88f,
                rowOffsetMillimeters = 6.74f,
                description = "roi auto generated file",
                distanceBetweenWellsMillimeters = (float) 2.25,
                manufacturer = "Landeza",
                name = "ROI_AUTO_GENERATED",
                plateNumber = "ROI1",
                version = 1,
                wellDiameterMillimeters = (float) 8.0
            };

            // Writing the file and reporting errors are left to SaveMicroplateParamsToFile; its
            // ReturnValue comes back here with one message line added.
            var returnVal = mmp.SaveMicroplateParamsToFile(filespec);

            returnVal.AppendMessage("Returned to ProtocolParameters.cs.GenerateROILabwareFile");

            return returnVal;
        }

        /// <summary>
        /// Serializes the whole schema to path, overwriting any existing file, then clears the
        /// dirty flag and records the path in application settings. Exceptions from opening or
        /// writing the file propagate to the caller, and because SetDataToSaved comes after
        /// Serialize, a failed write leaves the data marked unsaved.
        /// </summary>
        public void SaveDataToFile(string path)
        {
            var mySerializer = new XmlSerializer(typeof (ProtocolParametersSchema));

            using (TextWriter myTextWriter = new StreamWriter(path))
            {
                mySerializer.Serialize(myTextWriter, m_data);
                SetDataToSaved();

                // This only assigns the in-memory setting; this method does not call
                // Settings.Save.
                Properties.Settings.Default.strLastSavedProtocolFilePath = path;
            }

            // For the XYZ basis the ROI positions are handed to their own file after the protocol
            // XML has been closed. If that write lands on the file the watcher targets while
            // events are enabled, the change handler fires for the program's own save.
            if (m_data.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
            {
                // The null-conditional call skips the ROI save when no positions have been loaded.
                m_data.roiPositions?.SaveToFile(m_data.roiFileSpec);
            }
        }

        // version # is used if parameters need to change in the future.
        public int Version
        {
            get { return m_data.Version; }
        }

        /// <summary>
        /// Joins with the platform separator, e.g. folder params gives
        /// params\defaultProtocolParams.xml on Windows; a folderPath that already ends in a
        /// separator produces a doubled one.
        /// </summary>
        public void SaveParamsToDefaultFile(string folderPath)
        {
            string filespec = folderPath + Path.DirectorySeparatorChar + DEFAULT_PROTOCOL_PARAMS_FILENAME;
            SaveDataToFile(filespec);
        }

        public string ProtocolName
        {
            get { return m_data.protocolName; }
            set
            {
                m_data.protocolName = value;
                SetDataToUnsaved();
            }
        }

        public string UserNotes
        {
            get { return m_data.userNotes; }
            set
            {
                m_data.userNotes = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// Hands out the schema's own list with no dirty flag, so images added through the returned
        /// list change the schema directly.
        /// </summary>
        public List<string> savedImages
        {
            get { return m_data.savedImages; }
            set { m_data.savedImages = value; }
        }

        public string startingDateTime
        {
            get { return m_startingDateTime; }
            set { m_startingDateTime = value; }
        }

        public string dateTimeDestinationFolder
        {
            // The global image-data folder plus the run name, e.g. startingDateTime run1 gives the
            // data folder, a separator, then run1; if startingDateTime was never set, the result
            // ends with the separator alone.
            get { return (Globals.protocolImageDataFolder + Path.DirectorySeparatorChar + m_startingDateTime); }
        }

        public string destinationFolder
        {
            get { return Globals.protocolImageDataFolder; }
        }

        // recording mode

        public ProtocolParameters.RecordingModeOptions RecordingMode
        {
            get
            {
                // Casts the stored int without a range check, so a file value outside 0 to 4
                // becomes an unnamed enum value instead of an error.
                var recOption = (ProtocolParameters.RecordingModeOptions) m_data.recordingMode;
                return recOption;
            }
            set
            {
                m_data.recordingMode = (int) value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// From here on most setters follow one pattern: store into the schema, then mark unsaved,
        /// with no range checks; the properties that skip the dirty flag are noted where they
        /// occur.
        /// </summary>
        public int VideoLengthSeconds
        {
            get { return m_data.videoLengthSeconds; }
            set
            {
                m_data.videoLengthSeconds = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// The capture interval is kept as three separate integers; nothing in this class combines
        /// them or rejects an all-zero interval.
        /// </summary>
        public int CaptureEveryHours
        {
            get { return m_data.captureEveryHours; }
            set
            {
                m_data.captureEveryHours = value;
                SetDataToUnsaved();
            }
        }

        public int CaptureEveryMinutes
        {
            get { return m_data.captureEveryMinutes; }
            set
            {
                m_data.captureEveryMinutes = value;
                SetDataToUnsaved();
            }
        }

        public int CaptureEverySeconds
        {
            get { return m_data.captureEverySeconds; }
            set
            {
                m_data.captureEverySeconds = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// The total period is split the same way, e.g. the defaults 5, 30 and 0 describe five and
        /// a half hours.
        /// </summary>
        public int TotalPeriodHours
        {
            get { return m_data.totalPeriodHours; }
            set
            {
                m_data.totalPeriodHours = value;
                SetDataToUnsaved();
            }
        }

        public int TotalPeriodMinutes
        {
            get { return m_data.totalPeriodMinutes; }
            set
            {
                m_data.totalPeriodMinutes = value;
                SetDataToUnsaved();
            }
        }

        public int TotalPeriodSeconds
        {
            get { return m_data.totalPeriodSeconds; }
            set
            {
                m_data.totalPeriodSeconds = value;
                SetDataToUnsaved();
            }
        }

        public bool LedsOffBetweenCaptures
        {
            get { return m_data.ledsOffBetweenCaptures; }
            set
            {
                m_data.ledsOffBetweenCaptures = value;
                SetDataToUnsaved();
            }
        }

        public bool AppendLedName
        {
            get { return m_data.appendLedName; }
            set
            {
                m_data.appendLedName = value;
                SetDataToUnsaved();
            }
        }

        public bool whiteLedState
        {
            get { return m_data.whiteLedState; }
            set
            {
                m_data.whiteLedState = value;
                SetDataToUnsaved();
            }
        }

        public bool f1LedState
        {
            get { return m_data.f1LedState; }
            set
            {
                m_data.f1LedState = value;
                SetDataToUnsaved();
            }
        }

        public bool f2LedState
        {
            get { return m_data.f2LedState; }
            set
            {
                m_data.f2LedState = value;
                SetDataToUnsaved();
            }
        }

        public bool f3LedState
        {
            get { return m_data.f3LedState; }
            set
            {
                m_data.f3LedState = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// Illumination, gain and exposure are stored per LED exactly as given; the schema comments
        /// give illumination and gain as percent and exposure as milliseconds, and nothing here
        /// clamps them.
        /// </summary>
        public int whiteLedIllumination
        {
            get { return m_data.whiteLedIllumination; }
            set
            {
                m_data.whiteLedIllumination = value;
                SetDataToUnsaved();
            }
        }

        public int f1LedIllumination
        {
            get { return m_data.f1LedIllumination; }
            set
            {
                m_data.f1LedIllumination = value;
                SetDataToUnsaved();
            }
        }

        public int f2LedIllumination
        {
            get { return m_data.f2LedIllumination; }
            set
            {
                m_data.f2LedIllumination = value;
                SetDataToUnsaved();
            }
        }

        public int f3LedIllumination
        {
            get { return m_data.f3LedIllumination; }
            set
            {
                m_data.f3LedIllumination = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// masterLedGain has a property here, while the schema's masterLedExposure has none and is
        /// only set by Initialize or by a loaded file.
        /// </summary>
        public int masterLedGain
        {
            get { return m_data.masterLedGain; }
            set
            {
                m_data.masterLedGain = value;
                SetDataToUnsaved();
            }
        }

        public int whiteLedGain
        {
            get { return m_data.whiteLedGain; }
            set
            {
                m_data.whiteLedGain = value;
                SetDataToUnsaved();
            }
        }

        public int f1LedGain
        {
            get { return m_data.f1LedGain; }
            set
            {
                m_data.f1LedGain = value;
                SetDataToUnsaved();
            }
        }

        public int f2LedGain
        {
            get { return m_data.f2LedGain; }
            set
            {
                m_data.f2LedGain = value;
                SetDataToUnsaved();
            }
        }

        public int f3LedGain
        {
            get { return m_data.f3LedGain; }
            set
            {
                m_data.f3LedGain = value;
                SetDataToUnsaved();
            }
        }

        public int whiteLedExposure
        {
            get { return m_data.whiteLedExposure; }
            set
            {
                m_data.whiteLedExposure = value;
                SetDataToUnsaved();
            }
        }

        public int f1LedExposure
        {
            get { return m_data.f1LedExposure; }
            set
            {
                m_data.f1LedExposure = value;
                SetDataToUnsaved();
            }
        }

        public int f2LedExposure
        {
            get { return m_data.f2LedExposure; }
            set
            {
                m_data.f2LedExposure = value;
                SetDataToUnsaved();
            }
        }

        public int f3LedExposure
        {
            get { return m_data.f3LedExposure; }
            set
            {
                m_data.f3LedExposure = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// These properties expose the schema's AutoGain fields under enable-prefixed names;
        /// XmlSerializer names the XML elements after the schema fields, not after these
        /// properties.
        /// </summary>
        public bool enableWhiteAutoGain
        {
            get { return m_data.whiteAutoGain; }
            set
            {
                m_data.whiteAutoGain = value;
                SetDataToUnsaved();
            }
        }

        public bool enableF1AutoGain
        {
            get { return m_data.f1AutoGain; }
            set
            {
                m_data.f1AutoGain = value;
                SetDataToUnsaved();
            }
        }

        public bool enableF2AutoGain
        {
            get { return m_data.f2AutoGain; }
            set
            {
                m_data.f2AutoGain = value;
                SetDataToUnsaved();
            }
        }

        public bool enableF3AutoGain
        {
            get { return m_data.f3AutoGain; }
            set
            {
                m_data.f3AutoGain = value;
                SetDataToUnsaved();
            }
        }

        public decimal blueBrightnessThreshold
        {
            get { return m_data.blueBrightnessThreshold; }
            set
            {
                m_data.blueBrightnessThreshold = value;
                SetDataToUnsaved();
            }
        }

        public decimal greenBrightnessThreshold
        {
            get { return m_data.greenBrightnessThreshold; }
            set
            {
                m_data.greenBrightnessThreshold = value;
                SetDataToUnsaved();
            }
        }

        public decimal redBrightnessThreshold
        {
            get { return m_data.redBrightnessThreshold; }
            set
            {
                m_data.redBrightnessThreshold = value;
                SetDataToUnsaved();
            }
        }

        public ImagingPositionBasis imagingPositionBasis
        {
            get { return m_data.imagingPositionBasis; }
            set
            {
                if (m_data.imagingPositionBasis != value)
                {
                    // This is a messy and very bad workaround to an race condition which
                    // is not easy to fix well.
                    // The "dirty" (unsaved) flag should not be turned on if the user
                    // just started a protocol. In this case, the data isn't saved, but
                    // since the user has no way of saving the data, and neither does the software
                    // automatically save it, the "dirty" flag gets left on, which is very confusing to the user.

                    if (m_data.protocolStarted == false)
                        SetDataToUnsaved();

                    m_data.imagingPositionBasis = value;
                }
            }
        }

        /// <summary>
        /// Unlike most setters this one does not mark the data unsaved; the two basis setters read
        /// it to decide whether their change dirties the data.
        /// </summary>
        public bool protocolStarted
        {
            get { return m_data.protocolStarted; }
            set { m_data.protocolStarted = value; }
        }

        public bool stageEnabled
        {
            get { return m_data.stageEnabled; }
            set
            {
                m_data.stageEnabled = value;
                SetDataToUnsaved();
            }
        }

        public int sloshStabilizationDelayMilliseconds
        {
            get { return m_data.sloshStabilizationDelayMilliseconds; }
            set
            {
                m_data.sloshStabilizationDelayMilliseconds = value;
                SetDataToUnsaved();
            }
        }

        public decimal xRelativeIncrementMillimeters
        {
            get { return m_data.xRelativeIncrementMillimeters; }
            set
            {
                m_data.xRelativeIncrementMillimeters = value;
                SetDataToUnsaved();
            }
        }

        public decimal yRelativeIncrementMillimeters
        {
            get { return m_data.yRelativeIncrementMillimeters; }
            set
            {
                m_data.yRelativeIncrementMillimeters = value;
                SetDataToUnsaved();
            }
        }

        public bool saveFilesToSeparateSubFolderForEachWell
        {
            get { return m_data.saveFilesToSeparateSubFolderForEachWell; }
            set
            {
                m_data.saveFilesToSeparateSubFolderForEachWell = value;
                SetDataToUnsaved();
            }
        }

        public bool enableAutoFocus
        {
            get { return m_data.enableAutoFocus; }
            set
            {
                m_data.enableAutoFocus = value;
                SetDataToUnsaved();
            }
        }

        public decimal autoFocusStartingPositionMicrometers
        {
            get { return m_data.autoFocusStartingPositionMicrometers; }
            set
            {
                m_data.autoFocusStartingPositionMicrometers = value;
                SetDataToUnsaved();
            }
        }

        public decimal autoFocusRangeMicrometers
        {
            get { return m_data.autoFocusRangeMicrometers; }
            set
            {
                m_data.autoFocusRangeMicrometers = value;
                SetDataToUnsaved();
            }
        }

        public decimal autoFocusTimeoutSeconds
        {
            get { return m_data.autoFocusTimeoutSeconds; }
            set
            {
                m_data.autoFocusTimeoutSeconds = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// Property names end in AutoFocusing while the schema fields end in Focusing; the XML uses
        /// the field names.
        /// </summary>
        public bool brightfieldLedForAutoFocusing
        {
            get { return m_data.brightfieldLedForFocusing; }
            set
            {
                m_data.brightfieldLedForFocusing = value;
                SetDataToUnsaved();
            }
        }

        public bool blueLedForAutoFocusing
        {
            get { return m_data.blueLedForFocusing; }
            set
            {
                m_data.blueLedForFocusing = value;
                SetDataToUnsaved();
            }
        }

        public bool greenLedForAutoFocusing
        {
            get { return m_data.greenLedForFocusing; }
            set
            {
                m_data.greenLedForFocusing = value;
                SetDataToUnsaved();
            }
        }

        public bool redLedForAutoFocusing
        {
            get { return m_data.redLedForFocusing; }
            set
            {
                m_data.redLedForFocusing = value;
                SetDataToUnsaved();
            }
        }

        public bool useZMap
        {
            get { return m_data.useZMap; }
            set
            {
                m_data.useZMap = value;
                SetDataToUnsaved();
            }
        }

        public string zMapPath
        {
            get { return m_data.zMapPath; }
            set
            {
                m_data.zMapPath = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// ROI data and the Z-position option change without marking the data unsaved, so edits
        /// made through these two properties alone do not prompt a save.
        /// </summary>
        public ROIData ROIPositions
        {
            get { return m_data.roiPositions; }
            set { m_data.roiPositions = value; }
        }

        public bool UseROIZPosition
        {
            get { return m_data.useROIZPosition; }
            set { m_data.useROIZPosition = value; }
        }

        /// <summary>
        /// Changing the file spec only stores the name; it does not reload positions or retarget
        /// the watcher. LoadROIFile reads this value on the next load.
        /// </summary>
        public string ROIFilespec
        {
            get { return m_data.roiFileSpec; }
            set
            {
                m_data.roiFileSpec = value;
                SetDataToUnsaved();
            }
        }

        // Set flag so that following labwareFilePath change doesn't set "dirty/unsaved" flag
        // in ProtocolParameters class, causing annoying "Do you want to save changes to ProtocolParamemters before..." dialog box.
        public void SetLabwarePathBlockUnsavedSettingOnce()
        {
            BlockLabwarePathUnsavedSettingOnce = true;
        }

        /// <summary>
        /// One-shot switch consumed by the next labwareFilePath assignment, whichever caller makes
        /// it.
        /// </summary>
        private bool BlockLabwarePathUnsavedSettingOnce = false;
        public string labwareFilePath
        {
            get { return m_data.labwareFilePath; }
            set
            {
                m_data.labwareFilePath = value;

                // Example: after SetLabwarePathBlockUnsavedSettingOnce, the first assignment
                // leaves the dirty flag alone and the second one marks the data unsaved again.
                if (BlockLabwarePathUnsavedSettingOnce == false)
                {
                    SetDataToUnsaved();
                }

                BlockLabwarePathUnsavedSettingOnce = false; // Always init to false
            }
        }

        public string checkedWells
        {
            get { return m_data.checkedWells; }
            set
            {
                m_data.checkedWells = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// Turns the stored column:row list into display strings, one per checked well, in stored
        /// order. An empty string returns an empty array rather than one blank entry. checkedWells
        /// must not be null, because Split runs before the empty check.
        /// </summary>
        public string[] checkedWellsStringArray()
        {
            string[] returnStringArray = null;

            string[] checkedWellsArray = checkedWells.Split(',');
            // Split on an empty string yields one empty element, so the Length test alone can't
            // detect the empty case; the String.Empty comparison does.
            if (String.Empty != checkedWells && checkedWellsArray.Length > 0)
            {
                returnStringArray = new string[checkedWellsArray.Length];

                int i = 0;
                foreach (string wellStr in checkedWellsArray)
                {
                    // Each entry is read as "column:row". A missing part or a non-number throws
                    // here, and this method does not catch it.
                    string[] columnRowArray = wellStr.Split(':');
                    int columnNum = int.Parse(columnRowArray[0]);
                    int rowNum = int.Parse(columnRowArray[1]);

                    // WellAnalysis takes the row first, then the column.
                    var wellAnalysis = new MicroPlateView.WellAnalysis(rowNum, columnNum);
                    string displayStr = wellAnalysis.alphaNumericDescription;

                    returnStringArray[i] = displayStr;
                    i++;
                }
            }
            else
            {
                returnStringArray = new string[0];
            }

            return returnStringArray;
        }
        
        /// <summary>
        /// Parses checkedWells into WellAnalysis objects, passing the stored column-first pair to
        /// the constructor row first. Unlike checkedWellsStringArray, parse errors are caught: they
        /// are logged and shown in a dialog, and the wells parsed before the bad entry are still
        /// returned.
        /// </summary>
        public List<MicroPlateView.WellAnalysis> checkedWellsList()
        {
            List<MicroPlateView.WellAnalysis> returnList = new List<MicroPlateView.WellAnalysis>();

            try
            {
                // An empty string skips parsing and returns an empty list.
                if (String.Empty != checkedWells)
                {
                    string[] checkedWellsArray = checkedWells.Split(',');

                    if (checkedWellsArray.Length > 0)
                    {
                        foreach (string wellStr in checkedWellsArray)
                        {
                            string[] columnRowArray = wellStr.Split(':');
                            int columnNum = int.Parse(columnRowArray[0]);
                            int rowNum = int.Parse(columnRowArray[1]);

                            returnList.Add(new MicroPlateView.WellAnalysis(rowNum, columnNum));
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                string errorMessage = string.Format("ProtocolParameters.checkedWellsList(). Exception: {0}", ex.ToString());
                Program.Log(7003, errorMessage);
                MessageBox.Show(errorMessage, "Exception");
            }

            return returnList;
        }

        /// <summary>
        /// Inverse of checkedWellsList: writes each well as column:row joined by commas, e.g. a
        /// well at column 3 row 2 and one at column 5 row 1 become 3:2,5:1. An empty list stores an
        /// empty string, and assigning through the property marks the data unsaved.
        /// </summary>
        public void setCheckedWellsList(List<MicroPlateView.WellAnalysis> selectedWells)
        {
            string tempCheckedWellsString = "";

            foreach (MicroPlateView.WellAnalysis wellInfo in selectedWells)
            {
                if (tempCheckedWellsString.Length > 0)
                {
                    tempCheckedWellsString += ",";
                }

                tempCheckedWellsString += string.Format("{0}:{1}", wellInfo.column, wellInfo.row);
            }

            checkedWells = tempCheckedWellsString;
        }

        public int tilesPerWell
        {
            get { return m_data.tilesPerWell; }
            set
            {
                m_data.tilesPerWell = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// Stored as one comma-joined string. Reading an empty value returns a one-element array
        /// holding an empty string, not an empty array.
        /// </summary>
        public string[] checkedTiles
        {
            get
            {
                string[] returnArray =
                    m_data.checkedTiles.Split(',');

                return returnArray;
            }
            // Rebuilds the string from scratch, putting a comma after every element but the last,
            // e.g. 1, 3 and 4 give 1,3,4; an empty array stores an empty string.
            set
            {
                m_data.checkedTiles = "";

                int i = 0;
                foreach (string tileNumStr in value)
                {
                    m_data.checkedTiles += tileNumStr;
                    i++;
                    if (i != value.Length)
                    {
                        m_data.checkedTiles += ",";
                    }
                }

                SetDataToUnsaved();
            }
        }

        public bool ZStackEnabled
        {
            get { return m_data.zStackEnabled; }
            set
            {
                m_data.zStackEnabled = value;
                SetDataToUnsaved();
            }
        }

        /// <summary>
        /// The ZStack object is handed out as the schema's own instance, and replacing it does not
        /// mark the data unsaved.
        /// </summary>
        public ZStack zStackObject
        {
            get { return m_data.zStackObject; }
            set { m_data.zStackObject = value; }
        }

        // hold this setting to enable switching back and forth between XYZ and Labware manipulation.
        public ImagingPositionBasis previousImagingPositionBasis
        {
            get { return m_data.previousImagingPositionBasis; }
            // Unlike imagingPositionBasis, this setter marks the data unsaved on every assignment
            // made before a protocol starts, even when the value is unchanged.
            set
            {
                m_data.previousImagingPositionBasis = value;

                if (!m_data.protocolStarted)
                {
                    SetDataToUnsaved();
                }
            }
        }
    }

    // data that is stored into XML file
    public class ProtocolParametersSchema
    {
        /// <summary>
        /// Initialize does not reset it, so it keeps the value read from a loaded file; a file
        /// without this element reads as 2 because the field initializer runs before
        /// deserialization.
        /// </summary>
        public int Version = 2;
        public string protocolName;
        public string userNotes;

        // recording mode
        public int recordingMode = (int) ProtocolParameters.RecordingModeOptions.NONE_RECORDING_OPTION;

        /// <summary>
        /// The constructor calls Initialize right after these initializers run, so the values
        /// assigned in Initialize are the effective defaults wherever the two differ.
        /// </summary>
        public int videoLengthSeconds = 5;
        public int captureEveryHours = 0;
        public int captureEveryMinutes = 0;
        public int captureEverySeconds = 30;
        public int totalPeriodHours = 5;
        public int totalPeriodMinutes = 30;
        public int totalPeriodSeconds = 0;
        public bool ledsOffBetweenCaptures = true;
        public bool appendLedName = false;
        public bool protocolStarted = false;

        public bool whiteLedState = false;
        public bool f1LedState = false;
        public bool f2LedState = false;
        public bool f3LedState = false;

        public int whiteLedIllumination = 10; // percent
        public int f1LedIllumination = 11; // percent
        public int f2LedIllumination = 12; // percent
        public int f3LedIllumination = 13; // percent

        public int masterLedGain = 29; // %
        public int whiteLedGain = 30; //%
        public int f1LedGain = 31; // %
        public int f2LedGain = 32; // %
        public int f3LedGain = 33; // %

        public int masterLedExposure = 1943; // milliseconds
        public int whiteLedExposure = 1943; // milliseconds
        public int f1LedExposure = 1943; // milliseconds
        public int f2LedExposure = 1943; // milliseconds
        public int f3LedExposure = 1943; // milliseconds

        public bool whiteAutoGain = false;
        public bool f1AutoGain = false;
        public bool f2AutoGain = false;
        public bool f3AutoGain = false;

        public decimal blueBrightnessThreshold = 50.0m;
        public decimal greenBrightnessThreshold = 51.0m;
        public decimal redBrightnessThreshold = 52.0m;

        /// <summary>
        /// XmlSerializer fills this list from the file; Initialize replaces it with a new empty
        /// list rather than clearing it, so lists handed out earlier keep their contents.
        /// </summary>
        public List<string> savedImages = new List<string>();
        public bool stageEnabled = true;

        // state of ImagingPositionBasis.
        public ImagingPositionBasis imagingPositionBasis;
        /// <summary>
        /// Stays null until ROI positions are loaded; SaveDataToFile checks for null before writing
        /// them out.
        /// </summary>
        public ROIData roiPositions = null;
        public string roiFileSpec;
        /// <summary>
        /// Saved with the protocol, so a reloaded file carries its earlier status until an ROI load
        /// sets a new one.
        /// </summary>
        public ProtocolParameters.ROIFileStatusEnum ROIFileStatus = ProtocolParameters.ROIFileStatusEnum.NONE;
        public bool useROIZPosition;

        // used by labware (plate or slide)
        public int sloshStabilizationDelayMilliseconds = 5;
        public decimal xRelativeIncrementMillimeters = 1.000m;
        public decimal yRelativeIncrementMillimeters = 1.000m;
        public bool saveFilesToSeparateSubFolderForEachWell = true;
        public string labwareFilePath = "";
        public string checkedWells = "";
        public int tilesPerWell = 1;
        public string checkedTiles = "";

        public bool enableAutoFocus = true;
        public decimal autoFocusStartingPositionMicrometers = 5000.0m;
        public decimal autoFocusRangeMicrometers = 200.0m;
        public decimal autoFocusTimeoutSeconds = 5.00m;
        public bool brightfieldLedForFocusing = false;
        public bool blueLedForFocusing = false;
        public bool greenLedForFocusing = false;
        public bool redLedForFocusing = false;
        public bool useZMap = false; // ignored if regular autofocus is enabled
        public string zMapPath = "";

        public bool zStackEnabled = false;
        public ZStack zStackObject;
        public ImagingPositionBasis previousImagingPositionBasis;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor and calls it before reading, which is
        /// why missing XML elements fall back to the values set by Initialize.
        /// </summary>
        public ProtocolParametersSchema()
        {
            Initialize();
        }

        // Initialize or reset data structures.
        public void Initialize()
        {
            protocolName = "";
            userNotes = "";

            recordingMode = (int) ProtocolParameters.RecordingModeOptions.NONE_RECORDING_OPTION;
            videoLengthSeconds = 5;
            captureEveryHours = 0;
            captureEveryMinutes = 0;
            captureEverySeconds = 30;
            totalPeriodHours = 5;
            totalPeriodMinutes = 30;
            totalPeriodSeconds = 0;

            ledsOffBetweenCaptures = true;
            appendLedName = false;

            whiteLedState = false;
            f1LedState = false;
            f2LedState = false;
            f3LedState = false;

            whiteLedIllumination = 10;
            f1LedIllumination = 11;
            f2LedIllumination = 12;
            f3LedIllumination = 13;

            masterLedGain = 29;
            whiteLedGain = 30;
            f1LedGain = 31;
            f2LedGain = 32;
            f3LedGain = 33;

            // These differ from the 1943 field initializers; since the constructor calls
            // Initialize, a new or reset protocol starts with 999 to 1003.
            masterLedExposure = 999;
            whiteLedExposure = 1000;
            f1LedExposure = 1001;
            f2LedExposure = 1002;
            f3LedExposure = 1003;

            whiteAutoGain = false;
            f1AutoGain = false;
            f2AutoGain = false;
            f3AutoGain = false;

            blueBrightnessThreshold = 50.0m;
            greenBrightnessThreshold = 51.0m;
            redBrightnessThreshold = 52.0m;

            savedImages = new List<string>();
            stageEnabled = true;

            sloshStabilizationDelayMilliseconds = 5;
            xRelativeIncrementMillimeters = 1.000m;
            yRelativeIncrementMillimeters = 1.000m;
            saveFilesToSeparateSubFolderForEachWell = true;
            enableAutoFocus = true;
            autoFocusStartingPositionMicrometers = 5000.0m;
            autoFocusRangeMicrometers = 200.0m;
            autoFocusTimeoutSeconds = 5.00m;
            brightfieldLedForFocusing = false;
            blueLedForFocusing = false;
            greenLedForFocusing = false;
            redLedForFocusing = false;
            useZMap = false;
            zMapPath = "";
            // A fresh protocol starts on the labware basis, so LoadDataFromFile skips the ROI step
            // unless the file or a caller sets XYZ.
            imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;

            roiFileSpec = "";
            ROIFileStatus = ProtocolParameters.ROIFileStatusEnum.NONE;
            roiPositions = null;
            useROIZPosition = true;

            labwareFilePath = "";
            checkedWells = "";
            tilesPerWell = 1;
            checkedTiles = "";

            zStackEnabled = false;
            // zStackObject gets a fresh ZStack, while protocolStarted,
            // previousImagingPositionBasis and Version keep their current values across
            // Initialize.
            zStackObject = new ZStack();
        }

    }
}
