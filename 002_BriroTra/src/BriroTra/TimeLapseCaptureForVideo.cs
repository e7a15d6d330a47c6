/*
 * Runs a time-lapse video capture as a table of steps. initialize builds the table from the
 * protocol's LED settings, and each nextStep call runs one entry and returns how long the caller
 * should wait before the next. For each enabled LED the steps set camera gain and exposure, turn
 * the LED on, start a video recording into a per-interval folder, stop it and turn the LED off. A
 * final LOOP entry marks the sequence done and may build composite images. The step index then
 * wraps to the start, so a later call begins a new pass.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using LumaUSB_ns;
using LumaviewShared;
using System.IO;

namespace BriroTra
{
    /// <summary>
    /// Keeps the step table and its cursor, which initialize resets and nextStep advances; the
    /// query methods only read them.
    /// </summary>
    class TimeLapseCaptureForVideo
    {
        /// <summary>
        /// Set to the clock time each time nextStep runs a START_OF_SNAP_SEQUENCE step, and holds
        /// the default DateTime before the first one.
        /// </summary>
        public DateTime startingTimeOfMostRecentSnapSequence { get { return m_dateTimeSTART_OF_SNAP_SEQUENCE; } }
        /// <summary>
        /// The step index starts at -1 and becomes 0 in StepTableMake. getNextStep wraps it to 0,
        /// never back to -1, so this stays true once initialize has run.
        /// </summary>
        public bool initialized { get { return -1 != m_s32LedStepIX; } }


        // m_as32LedStepTable[] is ordered structurally, semantically
        const int ARRAY_SIZE = 30;
        /// <summary>
        /// Each entry is an E_LED value, either a bare step code or an op flag added to one LED. A
        /// table holds one start entry, five per enabled LED and one LOOP entry, so at most 22 with
        /// four LEDs.
        /// </summary>
        int[] m_as32LedStepTable = new int[ARRAY_SIZE];
        /// <summary>
        /// Count of enabled LEDs, 0 to 4, set by StepTableMake.
        /// </summary>
        int m_s32LedsActive;
        /// <summary>
        /// LED-on time in milliseconds, taken from Globals.decLedOnTimeSecs, and the delay returned
        /// after an LED-on step.
        /// </summary>
        int m_s32OneLedOnTimeMSecs;
        int m_s32AllLedsOnTimeMSecs;
        int m_s32LedLastStep = -1;
        int m_s32LedStepIX = -1;
        /// <summary>
        /// Number of table entries in use; getNextStep wraps the index when it reaches this. It is
        /// -1 until the first initialize.
        /// </summary>
        int m_s32LedStepCount = -1;

        DateTime m_dateTimeSTART_OF_SNAP_SEQUENCE;

        LiveImageWindow m_parentForm;
        /// <summary>
        /// Step value of the latest LED-on step; later SNAP, OFF and LOOP steps use it for folder
        /// names, file names and log text.
        /// </summary>
        E_LED m_mostRecentTimeSeriesLed;
        ProtocolParameters m_protocolParameters;
        bool m_doneWithSnapSequence;
        string m_imagePath;
        Queue<ImageFileInfo> m_TimeSeriesImageInfo = new Queue<ImageFileInfo>();

        GuiUpdateFromTimeLapseCaptureForVideoInvokation m_guiUpdateFromTimeLapseCaptureForVideoInvocation; 
        /// <summary>
        /// The helper built here is handed to composite creation in the LOOP step, so its reports
        /// reach this window.
        /// </summary>
        public TimeLapseCaptureForVideo(LiveImageWindow parentForm)
        {
            m_parentForm = parentForm;
            m_guiUpdateFromTimeLapseCaptureForVideoInvocation = new GuiUpdateFromTimeLapseCaptureForVideoInvokation(m_parentForm);
        }

        /// <summary>
        /// Must run before nextStep. It rebuilds the table from the given parameters, rewinds the
        /// index to 0 and clears the done flag, so it also restarts a finished sequence.
        /// </summary>
        public void initialize(ProtocolParameters protocolParameters)
        {
            m_protocolParameters = protocolParameters;
            StepTableMake();
            m_doneWithSnapSequence = false;
        }

        /// <summary>
        /// Tells whether the entry nextStep will run next is the start marker, that is, whether the
        /// cursor sits at the start of a pass.
        /// </summary>
        public bool atStartOfSnapSequence()
        {
            bool result = false;
            try
            {
                // Before initialize the index is -1, so this check returns false instead of
                // reading outside the table.
                if ((m_s32LedStepIX < 0) || (ARRAY_SIZE <= m_s32LedStepIX))
                {
                    result = false;
                }
                else
                {
                    result = ((int)E_LED.START_OF_SNAP_SEQUENCE == m_as32LedStepTable[m_s32LedStepIX]);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// True from the LOOP step until the next initialize.
        /// </summary>
        public bool completeWithSnapSequence()
        {
            return m_doneWithSnapSequence;
        }

        // Executes the next step of the step table and returns the delay (ms) before the following step,
        // or -1 once the snap sequence is complete.
        public int nextStep(string specialFileNameLabel, ref E_LED currentStep, int sequenceNumber)
        {
            DateTime dateTimeNowLatch = DateTime.Now;
            int ledStep;
            int nextDelay = 0;

            // The cursor advances here, before the step runs, so a step that throws is not
            // repeated on the next call.
            ledStep = getNextStep();

            Trace.WriteLine(String.Format("TLCFV.nS line 235 on entry specfName = {0} step = {1} seqNum = {2}",
                specialFileNameLabel, (E_LED)ledStep, sequenceNumber));

            currentStep = (E_LED)ledStep;
            // The tests run in this order and only the first matching branch runs. A start step
            // waits 100 ms, a gain step 200 ms and an exposure step 1 ms. A plain LED-on step is
            // recognised by having no OP_MASK bits, and a value matching no branch returns 0.
            if (0 != (ledStep & (int)E_LED.START_OF_SNAP_SEQUENCE))
            {
                m_dateTimeSTART_OF_SNAP_SEQUENCE = DateTime.Now;

                Trace.WriteLine(String.Format("{0} START_OF_SNAP_SEQUENCE.", m_dateTimeSTART_OF_SNAP_SEQUENCE.ToString("HH:mm:ss.fff")));
                nextDelay = 100;
            }
            else if ((0 != (ledStep & (int)E_LED.SET_GAIN)))
            {
                nextDelay = 200;
                // The LED_MASK bits choose which LED's gain is read. getGain throws
                // ArgumentException for any other value, and that exception is not caught in this
                // method.
                E_LED led = (E_LED)(ledStep & (int)E_LED.LED_MASK);
                int gainVal = getGain(led);
                Globals.CyUsb.GainSet(gainVal);
                Trace.WriteLine(String.Format("{0} E_LED.SET_GAIN for {1}, delay {2} ms, val = {3}.", DateTime.Now.ToString("HH:mm:ss.fff"), led.ToString(), nextDelay, gainVal));
                Program.Log(3656, " ** Time series gain setting for " + led.ToString() + " LED (val = " + gainVal + ").");
            }
            else if (0 != (ledStep & (int)E_LED.SET_EXPOSURE))
            {
                nextDelay = 1;
                E_LED led = (E_LED)(ledStep & (int)E_LED.LED_MASK);
                int exposureVal = getExposure(led);
                Globals.CyUsb.ExposureSet(exposureVal);
                // Converts the raw exposure value to milliseconds with the current pixel-clock
                // index, only for the trace and log text, shown to one decimal.
                string exposureMsec = LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, exposureVal).ToString("0.0");
                Trace.WriteLine(String.Format("{0} E_LED.SET_EXPOSURE for {1}, delay {2} ms, {3} ms, (val = {4}).", DateTime.Now.ToString("HH:mm:ss.fff"), led.ToString(), nextDelay, exposureMsec, exposureVal));
                Program.Log(3656, " ** Time-lapse exposure for " + led.ToString() + " LED (" + exposureMsec + " ms, val = " + exposureVal.ToString() + ").");
            }
            else if (0 == (ledStep & (int)E_LED.OP_MASK))
            {
                E_LED led = (E_LED)(ledStep & (int)E_LED.LED_MASK);
                // The caller waits this LED-on time before the SNAP step; for example, 1.5 s in
                // Globals.decLedOnTimeSecs gives 1500 ms.
                nextDelay = m_s32OneLedOnTimeMSecs;
                Trace.WriteLine(String.Format("{0} E_LED.OP_MASK  LedsCapture() for {1}, delay {2} ms.", DateTime.Now.ToString("HH:mm:ss.fff"), led.ToString(), m_s32OneLedOnTimeMSecs));
                turnOnLed(led);
                Program.Log(3655, " ** Time-lapse LED " + led.ToString() + " on.");

                // Remembered so the following SNAP and OFF steps name their files, folders and log
                // lines after this LED.
                m_mostRecentTimeSeriesLed = (E_LED)ledStep;
            }
            else if (0 != (ledStep & (int)E_LED.SNAP))
            {
                // If a recording is already running, nothing new is started and this step returns
                // a delay of 0.
                if (!m_parentForm.recordingVideo)
                {
                    try
                    {
						// The delay is the video length, for example 10 s gives 10000 ms, so the
						// OFF step that stops the recording comes after the whole clip.
						nextDelay = m_protocolParameters.VideoLengthSeconds * 1000;

                        DateTime dateTimeNow = DateTime.Now;
                        Trace.WriteLine(String.Format("{0} E_LED.SNAP BmapSave().", dateTimeNow.ToString("yyyy.MM.dd-HH:mm:ss.fff")));

                        decimal imageCompletedProgress = ((decimal)m_s32OneLedOnTimeMSecs) / new decimal(1000);
                        string imageDescriptionWithoutDateTime = ImageDescription.exifDescriptionWithoutDateTime(m_mostRecentTimeSeriesLed, m_protocolParameters);
                        string imageDescription = ImageDescription.completeExifImageDescription(dateTimeNow, imageDescriptionWithoutDateTime);

                        // added the subdirectories here to get it to use our pathing structure rather than save it directly to the folder
                        string waveColorDirectory = m_mostRecentTimeSeriesLed.ToString();
                        string dateTimeDestinationFolder = m_protocolParameters.dateTimeDestinationFolder;
                        bool ynStageEnabled = m_protocolParameters.stageEnabled;
                        bool ynLedDirectories = Globals.ynLedDirectories;

                        string[] fileNameSplit = specialFileNameLabel.Split('_');
                        string subDirectory = ((m_protocolParameters.saveFilesToSeparateSubFolderForEachWell) ? fileNameSplit[0] : null);
                        // The interval folder number is one-based: sequence number 0 gives "1".
                        string interval = Convert.ToString(sequenceNumber+1, 10);
                        Trace.WriteLine(String.Format("TLCFV.nS line 339 interval = {0} sequenceNumber = {1}", interval, sequenceNumber));
                        string parentDirectoryPath = LumaviewShared.ImageFileNaming.createProtocolTimeLapseFolder(
                            waveColorDirectory, dateTimeDestinationFolder, interval, ynStageEnabled, ynLedDirectories);

                        // The folder must exist before capture starts; CreateDirectory also makes
                        // any missing parent folders.
                        if (!Directory.Exists(parentDirectoryPath))
                        {
                            Directory.CreateDirectory(parentDirectoryPath);
                        }
                        Trace.WriteLine(String.Format("TLCFV.nS line 353 new dest folder = {0}", parentDirectoryPath));
                        

                        // createProtocolFileName builds the file name from the filename root,
                        // sequence number, image format, label and LED name, and it is joined to
                        // parentDirectoryPath below.
                        string destinationFileFolder = ImageFileNaming.createProtocolFileName(Globals.filenameRoot, sequenceNumber, Globals.imageFormatDefault, specialFileNameLabel,
                            m_mostRecentTimeSeriesLed.ToString());
                        // The full path is kept in m_imagePath and Globals.strLastCapturePathFile
                        // and is shown in the window title.
                        string imagePath = parentDirectoryPath + Path.DirectorySeparatorChar + destinationFileFolder;
                        m_imagePath = imagePath;
                        m_parentForm.titleBar = String.Format("{0} [{1}]", "Live Image Window", imagePath);
                        String traceString = "TLCFV.nS line 369 Time Series path generated -> " + imagePath + " ####################";
                        Program.Log(3660, " ** Time series LED " + m_mostRecentTimeSeriesLed.ToString() + " saved " + imagePath);
                        Trace.WriteLine(traceString);

                        string fileFormat = Globals.imageFormatDefault;
                        Globals.strLastCapturePathFile = imagePath;
                        // Capture must start before the timer is armed. The timer Interval is
                        // given the video length in milliseconds, as nextDelay above is.
                        m_parentForm.startVideoCapture(parentDirectoryPath, destinationFileFolder, fileFormat);
                        m_parentForm.theAutoSnapTimer.Enabled = true;
                        m_parentForm.theAutoSnapTimer.Interval = m_protocolParameters.VideoLengthSeconds * 1000;
                        m_parentForm.theAutoSnapTimer.Start();
                    }
                    catch (Exception e)
                    {
                        // Any failure while building the path or starting capture is logged and
                        // not rethrown. The delay set at the top of this block is still returned,
                        // so the sequence goes on to the OFF step.
                        ExceptionInfo info = new ExceptionInfo(e);
                        Program.Log(4711, "ERROR: Failed to create image. " + Environment.NewLine + info.ToString());
                    }
                }
            }
            else if (0 != (ledStep & (int)E_LED.OFF))
            {
                // The recording is stopped before the LED is switched off, so the clip ends while
                // the LED is still lit.
                if (m_parentForm.recordingVideo)
                {
                    m_parentForm.stopVideoCapture();
                }
                nextDelay = 100;
                Trace.WriteLine(String.Format("{0} E_LED.OFF.", DateTime.Now.ToString("HH:mm:ss.fff")));
                Program.Log(3650, " ** Time series LED " + m_mostRecentTimeSeriesLed.ToString() + " off.");
                int turnOffLed = ledStep & (int)E_LED.LED_MASK;
                // Writing 0 to the LED named by the step's LED_MASK bits switches it off.
                Globals.CyUsb.ledControllerWrite((E_LED)turnOffLed, 0);
            }
            else if (0 != (ledStep & (int)E_LED.LOOP))
            {
                // Sets the flag that completeWithSnapSequence returns. The index has already
                // wrapped to 0 when LOOP was read, so a further nextStep call would start a new
                // pass.
                m_doneWithSnapSequence = true;
				nextDelay = -1;
                Trace.WriteLine("$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$ CAPTURE DONE $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$");
                Trace.WriteLine(String.Format("{0} E_LED.LOOP.", DateTime.Now.ToString("HH:mm:ss.ff")));
                Program.Log(2680, "----------- Time series in loop interval -----------");
                // Composites go into a "Composite" folder, built the same way as the per-LED
                // folders but with the well subfolder in place of the interval number.
                if (Globals.createCompositeImages)
                {
                    MultiFileCompositeCreation ic = new MultiFileCompositeCreation();
                    string waveColor = "Composite";
                    string dateTimeDestinationFolder = m_protocolParameters.dateTimeDestinationFolder;
                    bool ynStageEnabled = m_protocolParameters.stageEnabled;
                    bool ynLedDirectories = Globals.ynLedDirectories;

                    string[] fileNameSplit = specialFileNameLabel.Split('_');
                    // When each well gets its own folder, the part of the label before the first
                    // underscore names that folder; for example, "A1_t2" gives "A1".
                    string subDirectory = ((m_protocolParameters.saveFilesToSeparateSubFolderForEachWell) ? fileNameSplit[0] : null);
                    string folderPath = LumaviewShared.ImageFileNaming.createProtocolTimeLapseFolder(
                        waveColor, dateTimeDestinationFolder, subDirectory, ynStageEnabled, ynLedDirectories);

                    if (!Directory.Exists(folderPath))
                    {
                        Directory.CreateDirectory(folderPath);
                    }
                    string fileFormat = Globals.imageFormatDefault;
                    // The composite creator gets a copy of the queue, so clearing the field below
                    // does not empty the queue it was given.
                    Queue<ImageFileInfo> queueOfFileInfoSnaps = new Queue<ImageFileInfo>(m_TimeSeriesImageInfo);
                    string filenameRoot = Globals.filenameRoot;
                    string prefix = LumaviewShared.ImageFileNaming.createProtocolFilePrefix(Globals.filenameRoot, sequenceNumber, specialFileNameLabel, waveColor);
                    bool ynIncludeIndexInFilename = true;
                    ic.Create(prefix, folderPath, fileFormat, queueOfFileInfoSnaps, ynIncludeIndexInFilename, m_guiUpdateFromTimeLapseCaptureForVideoInvocation);
                    m_TimeSeriesImageInfo.Clear();
                }
            }
            Trace.WriteLine(String.Format("{0} END TimeLapseCapture.nextStep(), delay = {1} -------------------------", DateTime.Now.ToString("HH:mm:ss.fff"), nextDelay));
            Program.Log(2681, String.Format("End of TimeLapseCapture step, time of delay = {0} ms.", nextDelay));
            return nextDelay;
        }

        /// <summary>
        /// Only writes a trace line.
        /// </summary>
        public void alertUserInterface(string imagePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription)
        {
            Trace.WriteLine("XXXXXXXXX TimeLapseCapture.alertUserInterface() XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
        }

        #region helper functions

        // Create capture "Step" Table.  The steps are run in a round robin fashion
        // by nextStep().  For each active LED the gain is set, the exposure is set,
        // the LED is turned on, a capture is made and the LED is turned off.
        void StepTableMake()
        {
            int nState = 0;
            int led = 0;
            int steps = 0;

            bool led1 = m_protocolParameters.f1LedState;
            bool led2 = m_protocolParameters.f2LedState;
            bool led3 = m_protocolParameters.f3LedState;
            bool whiteLed = m_protocolParameters.whiteLedState;

            // Each enabled LED adds one to steps, so steps ends as the number of enabled LEDs.
            if (led1)
            {
                ++steps;
                led = (int)E_LED.F1;
            }
            if (led2)
            {
                ++steps;
                led = (int)E_LED.F2;
            }
            if (led3)
            {
                ++steps;
                led = (int)E_LED.F3;
            }
            if (whiteLed)
            {
                ++steps;
                led = (int)E_LED.WHITE;
            }
            m_s32LedsActive = steps;                    // Global (num < = 4)

            bool nonAdaptive = true;

            // Entry 0 is always the start marker, so atStartOfSnapSequence is true whenever the
            // index is 0.
            m_as32LedStepTable[nState++] = (int)E_LED.START_OF_SNAP_SEQUENCE;

            // Each enabled LED adds five entries in the order gain, exposure, on, snap, off, with
            // WHITE first and then F1, F2 and F3. Example: WHITE and F1 enabled give START, five
            // WHITE entries, five F1 entries and LOOP, so m_s32LedStepCount becomes 12.
            if (whiteLed) // Do WHITE on every time thru loop
            {
                if (nonAdaptive)
                {
                    // The op flag is added to the LED value; nextStep separates them again with
                    // the flag tests and LED_MASK.
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_GAIN + (int)E_LED.WHITE; // Set gain
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_EXPOSURE + (int)E_LED.WHITE; // Set exposure
                    m_as32LedStepTable[nState++] = (int)E_LED.WHITE;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[nState++] = (int)E_LED.OFF + (int)E_LED.WHITE;
                }
                else
                {
                    if (steps > 1)
                    {
                        m_as32LedStepTable[nState++] = (int)E_LED.OFF | led;
                    }
                    m_as32LedStepTable[nState++] = (int)E_LED.WHITE;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                }
            }

            if (led1) // Do F1 on every time thru loop
            {
                if (nonAdaptive)
                {
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_GAIN + (int)E_LED.F1; // Set gain
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_EXPOSURE + (int)E_LED.F1; // Set exposure
                    m_as32LedStepTable[nState++] = (int)E_LED.F1;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[nState++] = (int)E_LED.OFF + (int)E_LED.F1;
                }
                else
                {
                    if (steps > 1)
                    {
                        m_as32LedStepTable[nState++] = (int)E_LED.OFF | led;
                    }
                    led = (int)E_LED.F1;
                    m_as32LedStepTable[nState++] = led;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                }
            }

            if (led2) // Do F2 on every time thru loop
            {
                if (nonAdaptive)
                {
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_GAIN + (int)E_LED.F2; // Set gain
                    // Wanted to use something that would capture the real green gain range
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_EXPOSURE + (int)E_LED.F2; // Set exposure
                    m_as32LedStepTable[nState++] = (int)E_LED.F2;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[nState++] = (int)E_LED.OFF + (int)E_LED.F2;
                }
                else
                {
                    if (steps > 1)
                    {
                        m_as32LedStepTable[nState++] = (int)E_LED.OFF | led;
                    }
                    led = (int)E_LED.F2;
                    m_as32LedStepTable[nState++] = led;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                }
            }

            if (led3) // Do F3 on every time thru loop
            {
                if (nonAdaptive)
                {
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_GAIN + (int)E_LED.F3; // Set gain
                    m_as32LedStepTable[nState++] = (int)E_LED.SET_EXPOSURE + (int)E_LED.F3; // Set exposure
                    m_as32LedStepTable[nState++] = (int)E_LED.F3;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                    m_as32LedStepTable[nState++] = (int)E_LED.OFF + (int)E_LED.F3;
                }
                else
                {
                    if (steps > 1)
                    {
                        m_as32LedStepTable[nState++] = (int)E_LED.OFF | led;
                    }
                    led = (int)E_LED.F3;
                    m_as32LedStepTable[nState++] = led;
                    m_as32LedStepTable[nState++] = (int)E_LED.SNAP;
                }
            }

            // LOOP is always the last entry, so reading it makes getNextStep wrap the index back
            // to 0.
            m_as32LedStepTable[nState++] = (int)E_LED.LOOP;

            m_s32LedLastStep = 0;
            m_s32LedStepIX = 0;
            m_s32LedStepCount = nState;
            // Example: 1.5 s gives 1500 ms per LED, and with two enabled LEDs
            // m_s32AllLedsOnTimeMSecs becomes 3000.
            m_s32OneLedOnTimeMSecs = (int)(Globals.decLedOnTimeSecs * new decimal(1000));
            m_s32AllLedsOnTimeMSecs = m_s32OneLedOnTimeMSecs * steps;

            Trace.WriteLine(string.Format("StepTableMake() : m_s32LedStepCount = {0}", m_s32LedStepCount));
            // Writes the description of each entry in use to the trace.
            for (int i = 0; i < m_s32LedStepCount; i++)
            {
                string desc = GetTimeCaptureStepDescription((E_LED)m_as32LedStepTable[i]);
                Trace.WriteLine(string.Format("StepTableMake() : m_s32LedStepCount[{0}] = {1}", i, desc));
            }
        }

        /// <summary>
        /// Turns a step value into text for tracing. An exact match in the last switch overrides
        /// the SET_GAIN or SET_EXPOSURE text. Other values have the OFF bit cleared, and a single
        /// LED left over gives text such as "F1 off". Values that match nothing keep the earlier
        /// text or "???".
        /// </summary>
        public static string GetTimeCaptureStepDescription(E_LED timeCaptureStep)
        {
            string result = "???";
            if ((timeCaptureStep & E_LED.SET_GAIN) != 0)
            {
                result = "SET_GAIN";
                switch (E_LED.LED_MASK & timeCaptureStep)
                {
                    case E_LED.F1: result += " (F1)"; break;
                    case E_LED.F2: result += " (F2)"; break;
                    case E_LED.F3: result += " (F3)"; break;
                    case E_LED.WHITE: result += " (WHITE)"; break;
                }
            }
            if ((timeCaptureStep & E_LED.SET_EXPOSURE) != 0)
            {
                result = "SET_EXPOSURE";
                switch (E_LED.LED_MASK & timeCaptureStep)
                {
                    case E_LED.F1: result += " (F1)"; break;
                    case E_LED.F2: result += " (F2)"; break;
                    case E_LED.F3: result += " (F3)"; break;
                    case E_LED.WHITE: result += " (WHITE)"; break;
                }
            }
            switch (timeCaptureStep)
            {
                case E_LED.START_OF_SNAP_SEQUENCE: result = "START_OF_SNAP_SEQUENCE"; break;
                case E_LED.F1: result = "F1"; break;
                case E_LED.F2: result = "F2"; break;
                case E_LED.F3: result = "F3"; break;
                case E_LED.WHITE: result = "WHITE"; break;
                case E_LED.WAIT: result = "WAIT"; break;
                case E_LED.SNAP: result = "SNAP"; break;
                case E_LED.LOOP: result = "LOOP"; break;
                default:
                    {
                        int negMask = ~(int)E_LED.OFF;
                        switch ((E_LED)((int)timeCaptureStep & negMask))
                        {
                            case E_LED.F1: result = "F1 off"; break;
                            case E_LED.F2: result = "F2 off"; break;
                            case E_LED.F3: result = "F3 off"; break;
                            case E_LED.WHITE: result = "WHITE off"; break;
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the entry at the index and advances the index, wrapping to 0 at
        /// m_s32LedStepCount. Example: with 12 entries, reading index 11 (LOOP) sets the index to
        /// 0. Before initialize the index is -1 and the table read throws.
        /// </summary>
        int getNextStep()
        {
            int handleOfStateTable;

            m_s32LedLastStep = m_as32LedStepTable[m_s32LedStepIX];
            handleOfStateTable = m_s32LedStepIX++;

            if (m_s32LedStepIX >= m_s32LedStepCount)
            {
                m_s32LedStepIX = 0;
            }

            Trace.WriteLine(string.Format("{0} NEXT STEP = {1}", DateTime.Now.ToString("HH:mm:ss.fff"), GetTimeCaptureStepDescription((E_LED)m_as32LedStepTable[handleOfStateTable])));
            return m_as32LedStepTable[handleOfStateTable];
        }

        /// <summary>
        /// Maps an LED to its gain in the protocol parameters; only F1, F2, F3 and WHITE are
        /// accepted, anything else throws.
        /// </summary>
        int getGain(E_LED led)
        {
            int gain = 0;
            switch (led)
            {
                case E_LED.F1:
                    gain = m_protocolParameters.f1LedGain;
                    break;
                case E_LED.F2:
                    gain = m_protocolParameters.f2LedGain;
                    break;
                case E_LED.F3:
                    gain = m_protocolParameters.f3LedGain;
                    break;
                case E_LED.WHITE:
                    gain = m_protocolParameters.whiteLedGain;
                    break;
                default:
                    throw new ArgumentException("getGain(), 'Led' must be one of the following: E_LED.F1, E_LED.F2, E_LED.F3, E_LED.WHITE.", "led");
            }

            return gain;
        }

        /// <summary>
        /// Same mapping as getGain, for exposure values.
        /// </summary>
        int getExposure(E_LED led)
        {
            int exposure = 0;
            switch (led)
            {
                case E_LED.F1:
                    exposure = m_protocolParameters.f1LedExposure;
                    break;
                case E_LED.F2:
                    exposure = m_protocolParameters.f2LedExposure;
                    break;
                case E_LED.F3:
                    exposure = m_protocolParameters.f3LedExposure;
                    break;
                case E_LED.WHITE:
                    exposure = m_protocolParameters.whiteLedExposure;
                    break;
                default:
                    throw new ArgumentException("getExposure(), 'Led' must be one of the following: E_LED.F1, E_LED.F2, E_LED.F3, E_LED.WHITE.", "led");
            }
            return exposure;
        }

        void turnOnLed(E_LED led)
        {
            byte illumination = 0;

            // The illumination level for the LED is read from the protocol and cast to a byte for
            // the LED controller.
            switch (led)
            {
                case E_LED.F1:
                    illumination = (byte)m_protocolParameters.f1LedIllumination;
                    break;
                case E_LED.F2:
                    illumination = (byte)m_protocolParameters.f2LedIllumination;
                    break;
                case E_LED.F3:
                    illumination = (byte)m_protocolParameters.f3LedIllumination;
                    break;
                case E_LED.WHITE:
                    illumination = (byte)m_protocolParameters.whiteLedIllumination;
                    break;
                default:
                    throw new ArgumentException("turnOnLed(), 'Led' must be one of the following: E_LED.F1, E_LED.F2, E_LED.F3, E_LED.WHITE.", "led");
            }

            // The percentage is only for the trace; for example, 128 gives 50.2%.
            float percent = ((float)illumination * 100f) / 255f;
            string s = string.Format("{0} - Turning on {1} LED - intensity = {2} (0-255), {3}%.", DateTime.Now.ToString("HH:mm:ss.fff"), led.ToString(), illumination, percent.ToString("0.0"));
            Trace.WriteLine(s);
            Globals.CyUsb.ledControllerWrite(led, (byte)illumination);
        }

        #endregion
    }


    /// <summary>
    /// Passed to composite creation as its GuiUpdateInvokation, so calls made through it reach the
    /// live image window.
    /// </summary>
    class GuiUpdateFromTimeLapseCaptureForVideoInvokation : GuiUpdateInvokation
    {
        LiveImageWindow m_liveImageWindow;
        alertGuiDelegate m_delegate;

        public GuiUpdateFromTimeLapseCaptureForVideoInvokation(LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;
        }

        /// <summary>
        /// Control.Invoke runs onImageFileSaved on the window's UI thread and waits until it
        /// returns, so this can be called from another thread. A new delegate is made on each call.
        /// </summary>
        public override void invokableFunction(string imagePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription)
        {
            m_delegate = new alertGuiDelegate(m_liveImageWindow.onImageFileSaved);
            m_liveImageWindow.Invoke(m_delegate, imagePath, sequenceNumber, wellTileDescription, ledChannelDescription);
            System.Diagnostics.Trace.WriteLine("TimeLapseCapture.invokableFunction has been invoked so we are at the end of GuiUpdateFromTLC");
        }
	}
}
