/*
 * Runs a time-lapse capture as a repeating cycle of steps stored in an integer table. initialize
 * stores the protocol parameters, and StepTableMake builds the table: a start marker, then gain,
 * exposure, LED-on, snap and LED-off steps for each enabled LED, then a loop marker. The caller
 * calls nextStep repeatedly. Each call fetches the next entry through getNextStep, then either
 * sets gain, exposure or LED level through Globals.CyUsb or saves the window's image, and returns
 * the milliseconds to wait. Saved images are queued. At the loop marker they can be passed to a
 * composite builder, which reports new files to the window through
 * GuiUpdateFromTimeLapseCaptureInvokation.
 */
using LumaUSB_ns;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LumaviewShared;

namespace BriroTra
{
    /// <summary>
    /// Used by the live image window to perform a time-series protocol.
    /// </summary>
    class TimeLapseCapture
    {
        /// <summary>
        /// Capacity of the step table. The largest table StepTableMake builds has 22 entries: one
        /// start marker, five entries for each of four LEDs, and one loop marker. That leaves
        /// headroom below 30.
        /// </summary>
        private const int ARRAY_SIZE = 30;

        /// <summary>
        /// Step values in execution order. Only the first m_s32LedStepCount entries are valid;
        /// leftovers from a longer earlier table are never reached.
        /// </summary>
        private int[] m_as32LedStepTable = new int[ARRAY_SIZE];
        /// <summary>
        /// Raw value of the step most recently fetched by getNextStep.
        /// </summary>
        private int m_s32LedLastStep = -1;
        /// <summary>
        /// Index of the step that the next getNextStep call will run. It is -1 until StepTableMake
        /// sets it to 0, and the initialized property tests for that.
        /// </summary>
        private int m_s32LedStepIX = -1;
        /// <summary>
        /// Number of valid table entries; getNextStep wraps the index back to 0 when it reaches
        /// this count.
        /// </summary>
        private int m_s32LedStepCount = -1;
        /// <summary>
        /// Number of enabled LEDs counted by StepTableMake.
        /// </summary>
        private int m_s32LedsActive;
        /// <summary>
        /// Per-LED on time in whole milliseconds, returned by nextStep as the delay after an LED is
        /// turned on.
        /// </summary>
        private int m_s32OneLedOnTimeMSecs;
        /// <summary>
        /// Per-LED on time multiplied by the number of enabled LEDs, e.g. 250 ms with two LEDs
        /// gives 500.
        /// </summary>
        private int m_s32AllLedsOnTimeMSecs;
        /// <summary>
        /// Set by nextStep each time the start-of-sequence step runs.
        /// </summary>
        private DateTime m_dateTimeSTART_OF_SNAP_SEQUENCE;


        public DateTime startingTimeOfMostRecentSnapSequence
        {
            get { return m_dateTimeSTART_OF_SNAP_SEQUENCE; }
        }

        public bool initialized
        {
            get
            {
                // True once initialize has run. Nothing shown sets the index back to -1, so it
                // stays true afterwards.
                bool brtnVal = (-1 != m_s32LedStepIX);
                return brtnVal;
            }
        }
        /// <summary>
        /// Owning window. It supplies the displayed image saved at each snap step and receives the
        /// title bar update.
        /// </summary>
        private LiveImageWindow m_parentForm;
        /// <summary>
        /// LED of the last LED-on step. The snap step uses it for folder, file name, EXIF text and
        /// brightness threshold; the off step uses it for its log text.
        /// </summary>
        private E_LED m_mostRecentTimeSeriesLed;
        private ProtocolParameters m_protocolParameters;
        /// <summary>
        /// Set at the loop step and cleared only by initialize. completeWithSnapSequence therefore
        /// reports true from the end of a cycle until the next initialize.
        /// </summary>
        private bool m_doneWithSnapSequence;
        /// <summary>
        /// Full path of the image saved by the latest snap step.
        /// </summary>
        private String m_imagePath;

        /// <summary>
        /// Images saved during the current cycle, in snap order. When composites are enabled, the
        /// loop step copies them to the composite builder and then empties the queue; otherwise the
        /// loop step leaves it as it is.
        /// </summary>
        private Queue<ImageFileInfo> m_TimeSeriesImageInfo = new Queue<ImageFileInfo>();
        /// <summary>
        /// Created once in the constructor and passed to every composite creation, so the builder
        /// can report saved files back to the window.
        /// </summary>
        GuiUpdateFromTimeLapseCaptureInvokation m_guiUpdateFromTimeLapseCaptureInvocation;

        /// <summary>
        /// TimeLapseCapture constructor.
        /// </summary>
        public TimeLapseCapture(LiveImageWindow parentForm)
        {
            m_parentForm = parentForm;
            m_guiUpdateFromTimeLapseCaptureInvocation = new GuiUpdateFromTimeLapseCaptureInvokation(m_parentForm);
        }

        /// <summary>
        /// Prepare the instance for use.
        /// </summary>
        /// <param name="protocolParameters">The parameters for the capture.</param>
        public void initialize(ProtocolParameters protocolParameters)
        {
            m_protocolParameters = protocolParameters;
            // The parameters must be stored before this call because StepTableMake reads them.
            // Rebuilding resets the step index to 0, so calling initialize again restarts the
            // cycle from the start marker.
            StepTableMake();
            // Clears the flag set by the previous cycle's loop step.
            m_doneWithSnapSequence = false;
        }

        /// <summary>
        /// Use to determine if the protocol should wait before starting again.
        /// </summary>
        /// <returns></returns>
        public bool atStartOfSnapSequence()
        {
            bool brtnVal = false;
            try
            {
                // The index points at the step the next nextStep call will run, because
                // getNextStep advances it after each fetch. Right after the loop step it has
                // wrapped to 0, the start marker, so this returns true between cycles. The range
                // check keeps an uninitialized index of -1 away from the array.
                if ((m_s32LedStepIX < 0) || (ARRAY_SIZE <= m_s32LedStepIX))
                    brtnVal = false;
                else
                    brtnVal = (256 == m_as32LedStepTable[m_s32LedStepIX]);
            }
            catch
            {
                brtnVal = false;
            }

            return brtnVal;
        }

        /// <summary>
        /// Tells whether the capture has stopped and it is time to generate the final image.
        /// </summary>
        /// <returns></returns>
        public bool completeWithSnapSequence()
        {
            return m_doneWithSnapSequence;
        }

        /// <summary>
        /// Take the next step in the capture.
        /// </summary>
        /// <param name="specialFileNameLabel">The well/tile label used in folder and file names.</param>
        /// <returns>Capture step delay in milliseconds.</returns>
        public int nextStep(string specialFileNameLabel, ref E_LED currentStep, int sequenceNumber)
        {
            DateTime now = System.DateTime.Now;
            int enStep, enLed;
            int s32Delay = 0;

            // Needs a built table: before initialize the index is -1 and the array read throws.
            // currentStep hands the raw step value back to the caller.
            enStep = getNextStep();
            currentStep = (E_LED)enStep;

            // The branches test bits in a fixed order, and the order matters. A step carrying bit
            // 0x200 or 0x400 also holds an LED number in its low four bits. Testing those bits
            // first keeps such a step from being taken by the 0xf0 test as a plain LED turn-on. A
            // value matching no branch returns a delay of 0.
            if (0 != (enStep & 0x100))  // ***** START_OF_SNAP_SEQUENCE *****
            {
                // Exposed through startingTimeOfMostRecentSnapSequence.
                m_dateTimeSTART_OF_SNAP_SEQUENCE = DateTime.Now;

                Trace.WriteLine(string.Format("{0} START_OF_SNAP_SEQUENCE.",
                    m_dateTimeSTART_OF_SNAP_SEQUENCE.ToString("HH:mm:ss.fff")));

                s32Delay = 100;
            }
            else if (0 != (enStep & 0x200)) // ***** SET_GAIN *****
            {
                s32Delay = 200;

                // The low four bits select the LED. getGain throws ArgumentException for any other
                // value, and nextStep does not catch it.
                E_LED enLedGain = (E_LED)(enStep & 0xf);
                int s32Gain = getGain(enLedGain);
                Globals.CyUsb.GainSet(s32Gain);

                Trace.WriteLine(string.Format("{0} E_LED.SET_GAIN for {1}, delay {2} ms, val = {3}.",
                    DateTime.Now.ToString("HH:mm:ss.fff"), enLedGain.ToString(),
                    s32Delay, s32Gain));

                Program.Log(3656,
                    " ** Time series gain setting for " + enLedGain.ToString() +
                    " LED (val = " + s32Gain + ").");
            }
            else if (0 != (enStep & 0x400)) // ***** SET_EXPOSURE *****
            {
                // Exposure steps wait only 1 ms, while gain steps wait 200 ms.
                s32Delay = 1;

                E_LED enLedExposure = (E_LED)(enStep & 0xf);
                int s32Exposure = getExposure(enLedExposure);
                Globals.CyUsb.ExposureSet(s32Exposure);
                // The exposure value is converted to milliseconds with the current pixel clock
                // index only for the trace and log text, shown to one decimal place.
                String strExposureMSecs = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(
                    Globals.s32PixClkIX, s32Exposure).ToString("0.0");

                Trace.WriteLine(string.Format("{0} E_LED.SET_EXPOSURE for {1}, delay {2} ms, {3} ms, (val = {4}).",
                    DateTime.Now.ToString("HH:mm:ss.fff"), enLedExposure.ToString(),
                    s32Delay, strExposureMSecs, s32Exposure));

                Program.Log(3656,
                    " ** Time-lapse exposure for " + enLedExposure.ToString() +
                        " LED (" + strExposureMSecs + " ms, val = " +
                        s32Exposure.ToString() + ").");
            }
            else if (0 == (enStep & 0xf0))  // ***** LedsCapture() *****
            {
                // With no bits in 0xf0 the step is a bare LED number. The returned delay is the
                // LED on time, so the caller waits that long before running the snap step.
                enLed = (enStep & 0xf);
                s32Delay = m_s32OneLedOnTimeMSecs;

                Trace.WriteLine(string.Format("{0} E_LED.OP_MASK  LedsCapture() for {1}, delay {2} ms.",
                    System.DateTime.Now.ToString("HH:mm:ss.fff"), ((E_LED)enLed).ToString(), m_s32OneLedOnTimeMSecs));

                turnOnLed((E_LED)enLed);
                Program.Log(3655,
                    " ** Time-lapse LED " + ((E_LED)enLed).ToString() + " on.");

                // Remembered so the following snap and off steps know which channel they belong
                // to.
                m_mostRecentTimeSeriesLed = (E_LED)enStep;
            }
            else if (0 != (enStep & 0x010))    // ***** SNAP *****
            {
                try
                {
                    s32Delay = 100;
                    DateTime dateTime = DateTime.Now;
                    Trace.WriteLine(string.Format("{0} E_LED.SNAP BmapSave().",
                        dateTime.ToString("yyyy.MM.dd-HH:mm:ss.fff")));

                    decimal illumMSec = (decimal)m_s32OneLedOnTimeMSecs / 1000M;
                    String imageDescriptionNoDateTime = ImageDescription.exifDescriptionWithoutDateTime(
                                                                m_mostRecentTimeSeriesLed,
                                                                m_protocolParameters);

                    // The EXIF text is the LED- and parameter-dependent description, stamped with
                    // this step's time.
                    String strExifDescription = ImageDescription.completeExifImageDescription(
                        dateTime,
                        imageDescriptionNoDateTime);

                    System.Diagnostics.Trace.WriteLine( "TLC line 302 touched specialFileNameLabel = " + specialFileNameLabel);

                    BmapSaveFunctionParameters parms = new BmapSaveFunctionParameters();
                    parms.playSound = false;
                    parms.showSaveDialogBox = false;
                    parms.image = m_parentForm.pictureBox.Image;
                    parms.strExifDescription = strExifDescription;

                    String s = m_mostRecentTimeSeriesLed.ToString();
                    String GROUPING_FOLDER_NAME_ROOT = m_protocolParameters.dateTimeDestinationFolder;
                    bool STAGE_ENABLED = m_protocolParameters.stageEnabled;
                    bool IS_DIRECTORY_PER_LAST_LED =  Globals.ynLedDirectories;
                    //If we are going to save this as a different folder for each well, extract the well's name and save it as the subfolder name.
                    String[] labels = specialFileNameLabel.Split('_');
                    // With per-well folders on, the first underscore-separated part of the label
                    // names the well folder, e.g. "B3_T1" gives "B3". A label without '_' is used
                    // whole. A null label throws here and ends in the catch below.
                    String WELL_FOLDER_NAME = false == m_protocolParameters.saveFilesToSeparateSubFolderForEachWell ? null : labels[0];
                    String strDestinationFolder = ImageFileNaming.createProtocolTimeLapseFolder(s, GROUPING_FOLDER_NAME_ROOT, WELL_FOLDER_NAME, STAGE_ENABLED, IS_DIRECTORY_PER_LAST_LED);

                    // Directory.CreateDirectory also creates any missing parent folders.
                    if (false == Directory.Exists(strDestinationFolder))
                        Directory.CreateDirectory(strDestinationFolder);

                    System.Diagnostics.Trace.WriteLine("TLC line 339 touched specialFileNameLabel = " + specialFileNameLabel +
                        " strDestinationFolder = " + strDestinationFolder);

                    parms.image = m_parentForm.pictureBox.Image;
                    parms.strFormat = Globals.imageFormatDefault;  // assumes that all images are .tif(ff)

                    // The file name is built from the global file name root, the sequence number,
                    // the label and the LED name.
                    string name = ImageFileNaming.createProtocolFileName(Globals.filenameRoot, sequenceNumber, Globals.imageFormatDefault, specialFileNameLabel, s);
                    string ledFolderSlashFilename = strDestinationFolder + Path.DirectorySeparatorChar + name;
                    // Kept here and in Globals.strLastCapturePathFile as the last saved path.
                    m_imagePath = ledFolderSlashFilename;

                    // Saves whatever the window's picture box shows at this moment. In the table
                    // this step sits after the LED-on step and before the LED-off step.
                    m_parentForm.saveBitmap(parms, sequenceNumber, ledFolderSlashFilename, specialFileNameLabel, s);
                    m_parentForm.titleBar = string.Format("{0} [{1}]", "Live Image Window", ledFolderSlashFilename);
                    String strTraceMsg = "#################### Time Series File Saved -> " +
                        ledFolderSlashFilename + "####################";

                    Program.Log(3660, " ** Time series LED " +
                        m_mostRecentTimeSeriesLed.ToString() + " saved " +
                        ledFolderSlashFilename);

                    Trace.WriteLine(strTraceMsg);

                    Globals.strLastCapturePathFile = ledFolderSlashFilename;

                    // Record queued for the composite. The magnitude comes from the per-channel
                    // threshold (F1 blue, F2 green, F3 red), cast to int; WHITE and any other LED
                    // keep 100.
                    ImageFileInfo fileInfo;
                    fileInfo.path = ledFolderSlashFilename;
                    fileInfo.led = m_mostRecentTimeSeriesLed;
                    fileInfo.colorMagnitude = 100;
                    fileInfo.sequenceNumber = sequenceNumber;
                    fileInfo.wellTileDescription = specialFileNameLabel;
                    if (E_LED.F1 == fileInfo.led)
                    {
                        fileInfo.colorMagnitude = (int)m_protocolParameters.blueBrightnessThreshold;
                    }
                    else if (E_LED.F2 == fileInfo.led)
                    {
                        fileInfo.colorMagnitude = (int)m_protocolParameters.greenBrightnessThreshold;

                    }
                    else if (E_LED.F3 == fileInfo.led)
                    {
                        fileInfo.colorMagnitude = (int)m_protocolParameters.redBrightnessThreshold;
                    }
                    else if (E_LED.WHITE == fileInfo.led)
                    {
                        fileInfo.colorMagnitude = 100;
                    }
                    m_TimeSeriesImageInfo.Enqueue(fileInfo);
                }
                catch (Exception e)
                {
                    ExceptionInfo eInfo = new ExceptionInfo(e);
                    Program.Log(4711,
                        "ERROR: Failed to create image. " + Environment.NewLine + eInfo.ToString());
                }
            }
            else if (0 != (enStep & 0x080))    // ***** LED_OFF *****
            {
                s32Delay = 100;

                Trace.WriteLine(string.Format("{0} E_LED.OFF.",
    System.DateTime.Now.ToString("HH:mm:ss.fff")));

                Program.Log(3650, " ** Time series LED " +
                    m_mostRecentTimeSeriesLed.ToString() + " off.");

                // The LED to switch off comes from the low four bits, and level 0 is written to
                // it. The log names m_mostRecentTimeSeriesLed rather than this value.
                enLed = (enStep & 0xf);

                Globals.CyUsb.ledControllerWrite((E_LED)enLed, 0);
            }
            else if (0 != (enStep & 0x040)) // ***** LOOP *****
            {
                // A delay of -1 tells the caller the cycle is over. getNextStep has already
                // wrapped the index to the start marker, so a later nextStep call begins the next
                // cycle.
                m_doneWithSnapSequence = true;
                s32Delay = -1;

                Trace.WriteLine("$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$ CAPTURE DONE $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$");
                Trace.WriteLine(string.Format("{0} E_LED.LOOP.",
    System.DateTime.Now.ToString("HH:mm:ss.ff")));

                Program.Log(2680,
                    "----------- Time series in loop interval -----------");
                if (true == Globals.createCompositeImages)
                {
                    MultiFileCompositeCreation compCreate = new MultiFileCompositeCreation();

                    String labelForSpecialFilename = "Composite";
                    String GROUPING_FOLDER_NAME_ROOT = m_protocolParameters.dateTimeDestinationFolder;
                    bool STAGE_ENABLED = m_protocolParameters.stageEnabled;
                    bool IS_DIRECTORY_PER_LAST_LED = Globals.ynLedDirectories;
                    //If we are going to save this as a different folder for each well, extract the well's name and save it as the subfolder name.
                    String[] labels = specialFileNameLabel.Split('_');
                    // Same well-folder rule as the snap step; the composite goes to the folder
                    // built for the label "Composite".
                    String WELL_FOLDER_NAME = false == m_protocolParameters.saveFilesToSeparateSubFolderForEachWell ? null : labels[0/*index of zero gets us the well name assuming its like WELL_3_X-86-86*/];
                    String strUsedForGettingFolder = ImageFileNaming.createProtocolTimeLapseFolder(labelForSpecialFilename, GROUPING_FOLDER_NAME_ROOT, WELL_FOLDER_NAME, STAGE_ENABLED, IS_DIRECTORY_PER_LAST_LED);

                    if (false == Directory.Exists(strUsedForGettingFolder))
                        Directory.CreateDirectory(strUsedForGettingFolder);

                    String strCompositeExtension = Globals.imageFormatDefault;
                    // The builder gets its own copy of the queue, so clearing
                    // m_TimeSeriesImageInfo below does not empty what it received.
                    Queue<ImageFileInfo> dummyQueueJustHoldingTimeSeriesExtrema = new Queue<ImageFileInfo>(m_TimeSeriesImageInfo);
                    String specialFileNameLabel_idontBelieveIamBeingUsedForAnythingDifferentHere = Globals.filenameRoot;
                    String compositeFilePrefix = ImageFileNaming.createProtocolFilePrefix(Globals.filenameRoot, sequenceNumber, specialFileNameLabel, labelForSpecialFilename);
                    // The component images are deleted once the composite is made.
                    bool deleteComponentImagesPostCompositeCreation = true;
                    // The GUI invocation lets the builder report the composite file to the window.
                    compCreate.Create(compositeFilePrefix, strUsedForGettingFolder,
                        strCompositeExtension,
                        dummyQueueJustHoldingTimeSeriesExtrema,
                        deleteComponentImagesPostCompositeCreation,
                        m_guiUpdateFromTimeLapseCaptureInvocation);

                    // Cleared so the next cycle's composite holds only that cycle's images.
                    m_TimeSeriesImageInfo.Clear();
                }
            }

            Trace.WriteLine(string.Format("{0} END TimeLapseCapture.nextStep(), delay = {1} -------------------------",
    System.DateTime.Now.ToString("HH:mm:ss.fff"), s32Delay));
            Program.Log(2681, string.Format("End of TimeLapseCapture step, time of delay = {0} ms.", s32Delay));

            return (s32Delay);
        }

        public void alertUserInterface(String imagePath, int sequenceNumber, String wellTileDescription, String ledChannelDescription)
        {
            // Writes only a trace marker line.
            System.Diagnostics.Trace.WriteLine("XXXXXXXXX TimeLapseCapture.alertUserInterface() XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
        }

        /// <summary>
        /// LED  times interspersed with numbers representing LED.
        /// </summary>
        private void StepTableMake()
        {
            // Rebuilds the step table from the protocol's LED states. Example with WHITE and F1
            // enabled: START, gain WHITE, exposure WHITE, WHITE, SNAP, WHITE off, gain F1,
            // exposure F1, F1, SNAP, F1 off, LOOP, giving a count of 12. With no LED enabled, the
            // table is just START and LOOP, a count of 2.
            int s32IX = 0;
            int s32LedPrev = 0;
            int s32Count = 0;

            bool f1 = m_protocolParameters.f1LedState;
            bool f2 = m_protocolParameters.f2LedState;
            bool f3 = m_protocolParameters.f3LedState;
            bool white = m_protocolParameters.whiteLedState;

            // Counts the enabled LEDs. s32LedPrev ends as the last enabled one in the order F1,
            // F2, F3, WHITE.
            if (f1)
            {
                s32Count++;
                s32LedPrev = (int)E_LED.F1;
            }
            if (f2)
            {
                s32Count++;
                s32LedPrev = (int)E_LED.F2;
            }
            if (f3)
            {
                s32Count++;
                s32LedPrev = (int)E_LED.F3;
            }
            if (white)
            {
                s32Count++;
                s32LedPrev = (int)E_LED.WHITE;
            }

            m_s32LedsActive = s32Count;

            // Set true here, so every enabled LED gets the five-step block of gain, exposure, on,
            // snap and off.
            bool ynMultipleLeds = true;
            m_as32LedStepTable[s32IX++] = (int)E_LED.START_OF_SNAP_SEQUENCE;

            // Channels are added in the order WHITE, F1, F2, F3, which differs from the order they
            // were counted in.
            if (white)
            {
                if (ynMultipleLeds)
                {
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_GAIN | E_LED.WHITE);
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_EXPOSURE | E_LED.WHITE);
                    m_as32LedStepTable[s32IX++] = (int)E_LED.WHITE;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.OFF | E_LED.WHITE);
                }
                else
                {
                    if (1 < s32Count)
                        m_as32LedStepTable[s32IX++] = (s32LedPrev | (int)E_LED.OFF);

                    m_as32LedStepTable[s32IX++] = (int)E_LED.WHITE;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                }
            }

            if (f1)
            {
                if (ynMultipleLeds)
                {
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_GAIN | E_LED.F1);
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_EXPOSURE | E_LED.F1);
                    m_as32LedStepTable[s32IX++] = (int)E_LED.F1;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.OFF | E_LED.F1);
                }
                else
                {
                    if (1 < s32Count)
                        m_as32LedStepTable[s32IX++] = (s32LedPrev | (int)E_LED.OFF);

                    s32LedPrev = (int)E_LED.F1;

                    m_as32LedStepTable[s32IX++] = (int)s32LedPrev;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                }
            }

            if (f2)
            {
                if (ynMultipleLeds)
                {
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_GAIN | E_LED.F2);
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_EXPOSURE | E_LED.F2);
                    m_as32LedStepTable[s32IX++] = (int)E_LED.F2;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.OFF | E_LED.F2);
                }
                else
                {
                    if (1 < s32Count)
                        m_as32LedStepTable[s32IX++] = (s32LedPrev | (int)E_LED.OFF);

                    s32LedPrev = (int)E_LED.F2;

                    m_as32LedStepTable[s32IX++] = (int)s32LedPrev;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                }
            }

            if (f3)
            {
                if (ynMultipleLeds)
                {
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_GAIN | E_LED.F3);
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.SET_EXPOSURE | E_LED.F3);
                    m_as32LedStepTable[s32IX++] = (int)E_LED.F3;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[s32IX++] = (int)(E_LED.OFF | E_LED.F3);
                }
                else
                {
                    if (1 < s32Count)
                        m_as32LedStepTable[s32IX++] = (s32LedPrev | (int)E_LED.OFF);

                    s32LedPrev = (int)E_LED.F3;
                    m_as32LedStepTable[s32IX++] = (int)s32LedPrev;
                    m_as32LedStepTable[s32IX++] = (int)E_LED.SNAP;
                }
            }

            // The loop marker closes the table. Setting the index to 0 and storing the count makes
            // the cycle start at the start marker.
            m_as32LedStepTable[s32IX++] = (int)E_LED.LOOP;
            m_s32LedLastStep = 0;
            m_s32LedStepIX = 0;
            m_s32LedStepCount = s32IX;

            // Seconds to whole milliseconds, truncated: 0.25 s gives 250 and 1.2345 s gives 1234.
            m_s32OneLedOnTimeMSecs = (int)(Globals.decLedOnTimeSecs * 1000M);
            m_s32AllLedsOnTimeMSecs = m_s32OneLedOnTimeMSecs * s32Count;

            Trace.WriteLine(string.Format("StepTableMake() : m_s32LedStepCount = {0}", m_s32LedStepCount));
            // Traces every valid entry through GetTimeCaptureStepDescription.
            for (int i = 0; i < m_s32LedStepCount; i++)
            {
    string strDescription = GetTimeCaptureStepDescription((E_LED)m_as32LedStepTable[i]);
    Trace.WriteLine(string.Format("StepTableMake() : m_s32LedStepCount[{0}] = {1}", i, strDescription));
    }
}

        /// <summary>
        /// Used for debugging steps in the time capture.
        /// </summary>
        /// <param name="timeCaptureStep"></param>
        /// <returns></returns>
        public static String GetTimeCaptureStepDescription(E_LED timeCaptureStep)
        {
            // "???" remains for a value that no test recognises.
            string str = "???";

            // Gain and exposure steps get their name plus the LED taken from the LED_MASK bits.
            if (0 != (timeCaptureStep & E_LED.SET_GAIN))
            {
                str = "SET_GAIN";

                switch (E_LED.LED_MASK & timeCaptureStep)
                {
                    case E_LED.F1: str += " (F1)"; break;
                    case E_LED.F2: str += " (F2)"; break;
                    case E_LED.F3: str += " (F3)"; break;
                    case E_LED.WHITE: str += " (WHITE)"; break;
                }
            }

            if (0 != (timeCaptureStep & E_LED.SET_EXPOSURE))
            {
                str = "SET_EXPOSURE";

                switch (E_LED.LED_MASK & timeCaptureStep)
                {
                    case E_LED.F1: str += " (F1)"; break;
                    case E_LED.F2: str += " (F2)"; break;
                    case E_LED.F3: str += " (F3)"; break;
                    case E_LED.WHITE: str += " (WHITE)"; break;
                }
            }

            // Exact matches for plain steps overwrite the text. A combined gain or exposure value
            // normally falls to the default branch. Clearing bit 128 there does not leave a bare
            // LED, so the earlier text survives.
            switch (timeCaptureStep)
            {
                case E_LED.START_OF_SNAP_SEQUENCE: str = "START_OF_SNAP_SEQUENCE"; break;
                case E_LED.F1: str = "F1"; break;
                case E_LED.F2: str = "F2"; break;
                case E_LED.F3: str = "F3"; break;
                case E_LED.WHITE: str = "WHITE"; break;
                case E_LED.WAIT: str = "WAIT"; break;
                case E_LED.SNAP: str = "SNAP"; break;
                case E_LED.LOOP: str = "LOOP"; break;
                default:
                {
                    // 128 is 0x080, the bit nextStep treats as LED off. Clearing it from an off
                    // step leaves the LED number, giving e.g. "F1 off".
                    int ledOff = 128;

                    switch ((E_LED)(~ledOff & (int)timeCaptureStep))
                    {
                        case E_LED.F1: str = "F1 off"; break;
                        case E_LED.F2: str = "F2 off"; break;
                        case E_LED.F3: str = "F3 off"; break;
                        case E_LED.WHITE: str = "WHITE off"; break;
                        default: break;
                    }
                }
                break;
            }

            return (str);
        }

        /// <summary>
        /// Moves the TimeLapseCapture's pointer along the Led step table.
        /// </summary>
        /// <returns></returns>
        private int getNextStep()
        {
            // Reads the entry at the current index, then advances the index, wrapping to 0 after
            // the last valid entry so the table repeats. For example, with 12 entries, fetching
            // index 11 (the loop marker) leaves the index at 0.
            int brtnVal = 0;
            m_s32LedLastStep = m_as32LedStepTable[m_s32LedStepIX];
            brtnVal = m_s32LedStepIX++;

            if (m_s32LedStepIX >= m_s32LedStepCount)
                m_s32LedStepIX = 0;

            Trace.WriteLine(string.Format("{0} NEXT STEP = {1}",
                System.DateTime.Now.ToString("HH:mm:ss.fff"), GetTimeCaptureStepDescription((E_LED)m_as32LedStepTable[brtnVal])));

            return (m_as32LedStepTable[brtnVal]);
        }

        /// <summary>
        /// Fetch the gain for the given LED.
        /// </summary>
        /// <param name="led">Which LED.</param>
        /// <returns>The gain.</returns>
        private int getGain(E_LED led)
        {
            // Gain comes from the protocol parameters. Only F1, F2, F3 and WHITE are accepted; any
            // other value throws ArgumentException.
            int brtnVal = 0;

            switch (led)
            {
                case E_LED.F1:
                    brtnVal = m_protocolParameters.f1LedGain;
                    break;

                case E_LED.F2:
                    brtnVal = m_protocolParameters.f2LedGain;
                    break;

                case E_LED.F3:
                    brtnVal = m_protocolParameters.f3LedGain;
                    break;

                case E_LED.WHITE:
                    brtnVal = m_protocolParameters.whiteLedGain;
                    break;

                default:
                    throw new System.ArgumentException("getGain(), 'Led' must be one of the following: " +
                        "E_LED.F1, E_LED.F2, E_LED.F3, E_LED.WHITE.", "led");
            }

            return (brtnVal);
        }

        /// <summary>
        /// Fetch the exposure for the given LED.
        /// </summary>
        /// <param name="led">Which LED.</param>
        /// <returns>The exposure.</returns>
        private int getExposure(E_LED led)
        {
            // Same lookup as getGain, but for exposure, with the same four accepted LEDs.
            int brtnVal = 0;

            switch (led)
            {
                case E_LED.F1:
                    brtnVal = m_protocolParameters.f1LedExposure;
                    break;

                case E_LED.F2:
                    brtnVal = m_protocolParameters.f2LedExposure;
                    break;

                case E_LED.F3:
                    brtnVal = m_protocolParameters.f3LedExposure;
                    break;

                case E_LED.WHITE:
                    brtnVal = m_protocolParameters.whiteLedExposure;
                    break;

                default:
                    throw new System.ArgumentException("getExposure(), 'Led' must be one of the following: " +
                        "E_LED.F1, E_LED.F2, E_LED.F3, E_LED.WHITE.", "led");
            }

            return (brtnVal);
        }

        /// <summary>
        /// Turns on the given LED.
        /// </summary>
        /// <param name="led">Which LED.</param>
        private void turnOnLed(E_LED led)
        {
            // The protocol illumination level is cast to a byte for the controller write; an LED
            // other than the four named ones throws before anything is written.
            byte u8V = 0;

            switch (led)
            {
                case E_LED.F1:
                    u8V = (byte)m_protocolParameters.f1LedIllumination;
                    break;

                case E_LED.F2:
                    u8V = (byte)m_protocolParameters.f2LedIllumination;
                    break;

                case E_LED.F3:
                    u8V = (byte)m_protocolParameters.f3LedIllumination;
                    break;

                case E_LED.WHITE:
                    u8V = (byte)m_protocolParameters.whiteLedIllumination;
                    break;

                default:
                    throw new System.ArgumentException("turnOnLed(), 'Led' must be one of the following: " +
                        "E_LED.F1, E_LED.F2, E_LED.F3, E_LED.WHITE.", "led");
            }

            // Percent is only for the trace text: level × 100 / 255, so 128 gives 50.2% and 255
            // gives 100%.
            float s32Percent = Convert.ToSingle(u8V * 100f / 255f);

            string s32Str = string.Format("{0} - Turning on {1} LED - intensity = {2} (0-255), {3}%.",
                DateTime.Now.ToString("HH:mm:ss.fff"), led.ToString(), u8V, s32Percent.ToString("0.0"));

            Trace.WriteLine(s32Str);
            Globals.CyUsb.ledControllerWrite(led, u8V);
        }
    }

    /// <summary>
    /// Specialization of GuiUpdateInvokation for calling onImageFileSaved of LiveImageWindow
    /// from TimeLapseCapture.
    /// </summary>
    class GuiUpdateFromTimeLapseCaptureInvokation : GuiUpdateInvokation
    {
        /// <summary>
        /// Window whose onImageFileSaved method is called.
        /// </summary>
        LiveImageWindow m_liveImageWindow;
        alertGuiDelegate m_delegate;

        /// <summary>
        /// The constructor defines which class/public function that will be invoked.
        /// </summary>
        /// <param name="liveImageWindow">Typically an instance of LiveImageWindow.</param>
        public GuiUpdateFromTimeLapseCaptureInvokation(LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;
        }

        /// <summary>
        /// Called from a TimeLapseCapture instance -- After the composite file has been saved alert the GUI to the new file.
        /// </summary>
        /// <param name="imagePath">The full path of the saved file.</param>
        /// <param name="sequenceNumber">Monotonically increasing value starting at 0 for the 1st img saved.</param>
        /// <param name="wellTileDescription">Well name or... Typically a scheme that maps to an overall picture of the tissue sample.</param>
        /// <param name="ledChannelDescription">Description of LED, especially probable for DualLEDTimeLapseCapture instances.</param>
        public override void invokableFunction(String imagePath, int sequenceNumber, String wellTileDescription, String ledChannelDescription )
        {
            // Control.Invoke runs onImageFileSaved on the thread that owns the window and waits
            // for it to return. The window is therefore updated on its own thread even when this
            // is called from another one. The arguments are passed in the order imagePath,
            // sequenceNumber, wellTileDescription, ledChannelDescription.
            m_delegate = new alertGuiDelegate(m_liveImageWindow.onImageFileSaved);

            m_liveImageWindow.Invoke(m_delegate,
                new Object[] {
                                        imagePath,
                                        sequenceNumber,
                                        wellTileDescription,
                                        ledChannelDescription
                                        }
                );
            System.Diagnostics.Trace.WriteLine("TimeLapseCapture.invokableFunction has been invoked so we are at the end of GuiUpdateFromTLC");
        }
    }
}//End namespace scope
