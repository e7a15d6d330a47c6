/*
 * The live microscope window grabs camera frames, processes and shows them, and drives snapshots,
 * video, composites, periodic capture and protocol steps from its timers. The constructor creates
 * the USB camera objects in Globals, pushes the manual gain and exposure to the board, and starts
 * m_frameTimer, whose 100 ms ticks call showNextFrame. showNextFrame takes a frame, fixes hot
 * pixels, copies it into m_frameBuffer for the sharpness, auto-focus and auto-gain code, then
 * rotates, colours and labels it, hands a copy to a recording video, and swaps it into pictureBox,
 * disposing the previous image. theAutoSnapTimer, m_compositeTimer and m_collectionTimer each run
 * one step per tick. The protocol and composite tick handlers stop their timer before stepping,
 * and the stage and focus callbacks or the composite step's returned delay start it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LumaviewShared;

namespace BriroTra
{
    /// <summary>
    /// The live microscope window. It owns the camera and LED board, shows their frames, saves
    /// snapshots and videos, runs the auto-focus on the live frames, and drives a running protocol
    /// through theAutoSnapTimer: each tick is one ProtocolRunner.nextStep() (or, for a z-map, one
    /// ZMapRunner.nextStep()). Its menus (Camera, Protocol... and Stage Control) join the main
    /// window's menu while it is the active window.
    /// </summary>
    public partial class LiveImageWindow : Form
    {
        /// <summary>
        /// These signatures match StageCompletedMoving, StageThreadException and
        /// AutoFocusSessionComplete below, so those methods can be passed wherever these delegate
        /// types are expected.
        /// </summary>
        public delegate void StageCompletedMovingDelegate();
        public delegate void StageThreadExceptionDelegate(string message);
        public delegate void AutoFocusSessionCompletedDelegate();

        /// <summary>
        /// Used by saveBitmap for BmapSave.
        /// </summary>
        protected ImageLibClass m_imageLib = new ImageLibClass();
        /// <summary>
        /// Created in the constructor with this window. Its running flag decides whether
        /// theAutoSnapTimer ticks step the protocol, whether auto-gain is paused, and whether saved
        /// images are reported to the protocol window.
        /// </summary>
        protected ProtocolRunner m_protocolRunner;
        /// <summary>
        /// Non-null only while a video is recording; recordingVideo is derived from it, and
        /// showNextFrame adds a copy of each frame while it is set.
        /// </summary>
        protected RapidThreadedImageSaver m_videoSaver;
        /// <summary>
        /// The start time and frame count together give the average frame rate handed to the
        /// saver's Stop.
        /// </summary>
        protected DateTime m_videoStartTime;
        protected int m_videoFrameCount;
        protected FocusSharpnessCalculator m_focusSharpnessCalculator = new FocusSharpnessCalculator();
        /// <summary>
        /// Starts empty; copyFrameBuffer reallocates it only when the frame size changes. It holds
        /// width * 3 bytes per row with no row padding, and the sharpness calculation, auto-gain
        /// and hot-pixel detection all read it.
        /// </summary>
        protected byte[] m_frameBuffer = new byte[0];
        /// <summary>
        /// DateTime.MinValue means no focus has been started yet, which getAutoFocusTimeSeconds
        /// reports as 0 seconds.
        /// </summary>
        protected DateTime m_focusStartTime = DateTime.MinValue;
        protected DateTime m_focusEndTime = DateTime.MinValue;
        ImageDataRate m_imageDataRate = new ImageDataRate(10);
        /// <summary>
        /// Starting at MinValue makes the first interval huge, so showFrameRate skips that first
        /// sample.
        /// </summary>
        protected DateTime m_lastFrameTime = DateTime.MinValue;
        /// <summary>
        /// Auto-gain runs only while this form is open and its autoGainEnabled is set.
        /// </summary>
        protected ManualGainExposureIlluminationImageForm m_gainExposureForm;
        /// <summary>Hot pixels of the map for frames of side m_hotPixelMapSide (-1: to be read).</summary>
        protected List<Point> m_hotPixels = new List<Point>();
        /// <summary>
        /// removeHotPixels reloads the map whenever this differs from the frame width, so setting
        /// -1 forces a reread on the next frame.
        /// </summary>
        protected int m_hotPixelMapSide = -1;
        /// <summary>
        /// pictureBox_MouseMove writes to this display only while it is open.
        /// </summary>
        protected PixelSaturationDisplay m_pixelSaturationDisplay;
        /// <summary>
        /// Non-null while a composite is running. That pauses auto-gain, and the last composite
        /// tick sets it back to null.
        /// </summary>
        CompositeImageCreation m_compositeImageCreation;
        /// <summary>Snaps left of the periodic capture started from the web pages.</summary>
        protected int m_s32CollectionSnapsLeft;
        /// <summary>
        /// Kept by the window so the same parameters are passed to each new protocol window.
        /// </summary>
        protected ProtocolParameters m_protocolParameters = new ProtocolParameters();
        protected ProtocolTabbedForm m_protocolTabbedForm;
        private ManualStageControlForm m_manualStageControlForm;

        public LiveImageWindow()
        {
            // Must come first: the lines below use controls the designer code creates, such as
            // m_statusStrip.
            InitializeComponent();

            m_statusStrip.Visible = Globals.ynMicroscopeStatusStrip;
            // Globals.strMicroXYWH is kept like the main window's.
            MainForm.restorePlacement(this, Globals.strMicroXYWH);

            // Created before applyToBoard below, which reads these parameters.
            manualMicroscopeParameters = new ManualMicroscopeParameters();
            autoFocusController = new AutoFocusController();
            // The runner gets this window so it can reach the camera, timers and save methods.
            m_protocolRunner = new ProtocolRunner(this);

            // Both are replaced each time a window is built. lumaUsb wraps CyUsb, so CyUsb is set
            // first, and showNextFrame reads frames through Globals.lumaUsb.
            Globals.CyUsb = new UsbClass();
            Globals.lumaUsb = new LumaUSB_ns.LumaUSB(Globals.CyUsb);
            // The saved master gain and exposure override the manual defaults.
            manualMicroscopeParameters.masterLedGain = Globals.s32M600Gain;
            manualMicroscopeParameters.masterLedExposure = Globals.s32AptinaShutterWidthLower;
            // Runs after the saved gain and exposure are copied in, so the board receives the
            // saved values rather than the defaults.
            ManualGainExposureIlluminationImageForm.applyToBoard(manualMicroscopeParameters);
            // FormClosed clears this flag again.
            Globals.ynMicroscopeActive = true;
            // The stage homes once at start; protocols and the focus settings wait for it.
            string stageMessage;
            // The && short-circuits, so OneStepInitialization is called only for version 3, and
            // the message is logged only when it returns true.
            if (Globals.lumascopeVersion == 3 && Globals.stageController.OneStepInitialization(out stageMessage))
            {
                Program.Log(2105, stageMessage);
            }

            // Started last, once the USB objects exist, because the first tick already calls
            // GetFrame.
            m_frameTimer.Start();
            Program.Log(2100, "Live image window opened");
        }

        #region Public members used by the protocol, stage and auto-focus code

        public ManualMicroscopeParameters manualMicroscopeParameters { get; set; }

        public AutoFocusController autoFocusController { get; private set; }

        /// <summary>Set by the manual stage control on each z-map start.</summary>
        public ZMapRunner zMapRunner { get; set; }

        /// <summary>The protocol runner this window steps.</summary>
        public ProtocolRunner protocolRunner
        {
            get { return m_protocolRunner; }
        }

        /// <summary>Side length of the square camera frame.</summary>
        public int imageSizeInPixels
        {
            get { return Globals.s32ImageSidePixelCount; }
        }

        /// <summary>Sharpness of the most recent frame.</summary>
        public long focusQualityValue { get; private set; }

        public bool recordingVideo
        {
            get { return m_videoSaver != null; }
        }

        public string titleBar
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// While the controller is still enabled the time runs up to now; otherwise it runs up to
        /// the recorded end. For example, a start at 10:00:00.0 and an end at 10:00:07.6 give 7,
        /// because the cast truncates.
        /// </summary>
        public int getAutoFocusTimeSeconds()
        {
            if (m_focusStartTime == DateTime.MinValue)
            {
                return 0;
            }
            DateTime end = autoFocusController.enabled ? DateTime.Now : m_focusEndTime;
            return (int)(end - m_focusStartTime).TotalSeconds;
        }

        public void startFocus(AutoFocusInitialConditions autoFocusInitialConditions)
        {
            // The start time is stamped before the controller starts, so getAutoFocusTimeSeconds
            // never measures from an older start.
            m_focusStartTime = DateTime.Now;
            autoFocusController.start(autoFocusInitialConditions);
        }

        public void stopFocus()
        {
            autoFocusController.stop();
            m_focusEndTime = DateTime.Now;
        }

        /// <summary>Writes the samples of the last focus run beside the log file.</summary>
        public void autoFocusHistory()
        {
            autoFocusController.writeHistoryToFile(Path.Combine(Globals.logFileFolder, "FocusHistory.txt"));
        }

        /// <summary>The stage has homed: the protocol's next step may run.</summary>
        public void StageInitializationComplete()
        {
            Program.Log(2110, "Stage initialization complete");
            // theAutoSnapTimer stops itself on each tick, so the protocol only continues when a
            // callback like this one restarts it.
            theAutoSnapTimer.Start();
        }

        /// <summary>The stage reached the next position: the protocol's next step may run.</summary>
        public void StageCompletedMoving()
        {
            theAutoSnapTimer.Start();
        }

        public void StageThreadException(string message)
        {
            Program.Log(7100, "Stage error: " + message);
            // The message box is modal and owned by this window, so it blocks the UI thread until
            // it is dismissed.
            MessageBox.Show(this, message, "Stage error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>The focus (auto-focus or z-map) for this step is done: the protocol goes on.</summary>
        public void AutoFocusSessionComplete()
        {
            // Stamping the end time makes getAutoFocusTimeSeconds stop counting.
            m_focusEndTime = DateTime.Now;
            theAutoSnapTimer.Start();
        }

        public void ConfigureForRunningProtocol()
        {
            // Only the top-level items (Camera, Protocol... and Stage Control) are disabled; their
            // drop-down entries become unreachable through the disabled parent. No timer is
            // touched here.
            foreach (ToolStripItem item in m_menu.Items)
            {
                item.Enabled = false;
            }
        }

        public void ConfigureForWhenProtocolIsStopped()
        {
            // Stopping the timer first means no further protocol step can tick after the protocol
            // has stopped.
            theAutoSnapTimer.Stop();
            foreach (ToolStripItem item in m_menu.Items)
            {
                item.Enabled = true;
            }
        }

        public void onImageFileSaved(string imagePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription)
        {
            Globals.strLastCapturePathFile = imagePath;
            Program.Log(2200, string.Format("Saved {0} (#{1} {2} {3})", imagePath, sequenceNumber, wellTileDescription, ledChannelDescription));
            // The save is reported to the protocol window only if one has been created.
            if (m_protocolTabbedForm != null)
            {
                m_protocolTabbedForm.onImageFileSaved(imagePath, sequenceNumber, wellTileDescription, ledChannelDescription);
            }
        }

        /// <summary>
        /// Saves parms.image (a copy is taken, so the live image may change meanwhile) to path
        /// with its EXIF description, then writes its thumbnail.
        /// </summary>
        public void saveBitmap(BmapSaveFunctionParameters parms, int sequenceNumber, string path, string specialFileNameLabel, string ledName)
        {
            // parms.image is replaced by a copy, and that copy is disposed at the end whether or
            // not the save succeeds. The caller's own bitmap is left alone, so showNextFrame can
            // replace and dispose the live image without affecting the save.
            parms.image = new Bitmap(parms.image);
            // Path.GetDirectoryName returns an empty string for a bare file name, and the Length
            // check keeps CreateDirectory from being called with it.
            string folder = Path.GetDirectoryName(path);
            if (folder.Length > 0 && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // BmapSave takes path by ref and may change it, so the thumbnail, log and report below
            // all use the path it leaves behind. File.Exists confirms that a file was actually
            // written.
            if (m_imageLib.BmapSave(parms, ref path) && File.Exists(path))
            {
                // The thumbnail is limited to 64 px on each side, as the composites' thumbnails are.
                int maxThumbnailDimension = 64;
                using (Bitmap thumbnail = ImageLibClass.createThumbnail(path, maxThumbnailDimension, maxThumbnailDimension))
                {
                    // When createThumbnail returns null, no thumbnail is written and the save
                    // still counts.
                    if (thumbnail != null)
                    {
                        // The thumbnail path is derived from the image path, and its folder is
                        // created if it is missing.
                        string thumbnailPath = ImageFileNaming.createThumbnailPath(path);
                        string folderPath = Path.GetDirectoryName(thumbnailPath);
                        if (!Directory.Exists(folderPath))
                        {
                            Directory.CreateDirectory(folderPath);
                        }
                        thumbnail.Save(thumbnailPath);
                    }
                }
                Globals.strLastCapturePathFile = path;
                Program.Log(2210, "Image saved: " + path);
                // Only images saved during a running protocol are forwarded; onImageFileSaved logs
                // the save a second time.
                if (m_protocolRunner.running)
                {
                    onImageFileSaved(path, sequenceNumber, specialFileNameLabel, ledName);
                }
            }
            parms.image.Dispose();
        }

        /// <summary>
        /// Saves the live image into the manual single-channel folder, named from the file name
        /// root and the time, in the default image format. Returns the path.
        /// </summary>
        public string snapImage()
        {
            DateTime now = DateTime.Now;
            BmapSaveFunctionParameters parms = new BmapSaveFunctionParameters();
            parms.playSound = Globals.audioFeedbackForManualImageSnap;
            parms.showSaveDialogBox = false;
            // This is the displayed image, with any rotation, false colour, time stamp, scale bar
            // and focus region already drawn in. saveBitmap copies it before the next frame
            // disposes it.
            parms.image = pictureBox.Image;
            parms.strFormat = Globals.imageFormatDefault;
            parms.strExifDescription = ImageDescription.completeExifImageDescription(now, "Manual capture");
            // The name is made as root_yyyyMMdd_HHmmssfff plus the extension of the default
            // format. The milliseconds keep two snaps taken in the same second from sharing a
            // name.
            string path = Path.Combine(Globals.strOnDemandSingleChannelFolder,
                string.Format("{0}_{1}{2}", Globals.filenameRoot, now.ToString("yyyyMMdd_HHmmssfff"), ImageFileNaming.imageFormatToExtension(Globals.imageFormatDefault)));
            // Sequence number 0 and empty labels are used because a manual snap belongs to no
            // protocol step.
            saveBitmap(parms, 0, path, string.Empty, string.Empty);
            Globals.strLastMauallyCapturedPathFile = path;
            return path;
        }

        public void startVideoCapture(string folder, string fileNameRoot, string imageFormat)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            RapidThreadedImageSaver saver = new RapidThreadedImageSaver();
            saver.exifDescriptionWithoutDateTime = ImageDescription.captureImageDescription(E_LED.NONE, null);
            // The saver is kept only if Start succeeds. Otherwise recordingVideo stays false,
            // which the video menu handler checks.
            if (saver.Start(folder, fileNameRoot, imageFormat))
            {
                m_videoSaver = saver;
                m_videoStartTime = DateTime.Now;
                m_videoFrameCount = 0;
            }
        }

        public void stopVideoCapture()
        {
            if (m_videoSaver != null)
            {
                // Math.Max avoids dividing by zero when recording stops at once. For example, 300
                // frames in 30 s pass 10 frames/s to Stop.
                double seconds = Math.Max(0.001, (DateTime.Now - m_videoStartTime).TotalSeconds);
                m_videoSaver.Stop((float)(m_videoFrameCount / seconds));
                // Setting this to null ends recording: showNextFrame stops adding frames and
                // recordingVideo turns false.
                m_videoSaver = null;
            }
        }

        /// <summary>
        /// Shows the protocol window, creating it the first time. Closing it only hides it, so a
        /// running protocol and its edits are kept.
        /// </summary>
        public ProtocolTabbedForm showProtocolWindow()
        {
            // A disposed form is replaced by a new one, built from the same m_protocolParameters
            // and runner.
            if (m_protocolTabbedForm == null || m_protocolTabbedForm.IsDisposed)
            {
                m_protocolTabbedForm = new ProtocolTabbedForm(this, m_protocolParameters, manualMicroscopeParameters, m_protocolRunner);
                // The protocol window takes the same MDI parent as this window, so both sit inside
                // the same main window.
                m_protocolTabbedForm.MdiParent = MdiParent;
            }
            m_protocolTabbedForm.Show();
            m_protocolTabbedForm.BringToFront();
            return m_protocolTabbedForm;
        }

        #endregion

        #region Periodic capture from the web pages

        /// <summary>
        /// Starts the periodic capture of the web pages: one snapImage() every
        /// Globals.decCollectionIntervalSecs for Globals.decCollectionPeriodSecs, with
        /// Globals.ynCaptureActive set while it runs.
        /// </summary>
        public void startCollection()
        {
            // The interval is converted from seconds to milliseconds with a minimum of 1. For
            // example, 2.5 s gives 2500 ms.
            m_collectionTimer.Interval = (int)Math.Max(1, Globals.decCollectionIntervalSecs * 1000);
            // The decimal-to-int cast truncates. A 60 s period at 2.5 s gives 24 snaps; a 10 s
            // period at 3 s gives 3. The 0.001 floor avoids dividing by zero when the interval is
            // 0.
            m_s32CollectionSnapsLeft = (int)(Globals.decCollectionPeriodSecs / Math.Max(0.001m, Globals.decCollectionIntervalSecs));
            // When the count is zero, the timer is left off and ynCaptureActive stays false.
            Globals.ynCaptureActive = m_s32CollectionSnapsLeft > 0;
            m_collectionTimer.Enabled = Globals.ynCaptureActive;
            Program.Log(2120, string.Format("Collection started: every {0} s for {1} s", Globals.decCollectionIntervalSecs, Globals.decCollectionPeriodSecs));
        }

        public void stopCollection()
        {
            m_collectionTimer.Stop();
            // The log line is written only when capture was active, so repeated calls log the stop
            // once.
            if (Globals.ynCaptureActive)
            {
                Globals.ynCaptureActive = false;
                Program.Log(2120, "Collection stopped");
            }
        }

        #endregion

        private void LiveImageWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timers stop before the video saver, so no tick adds frames or steps after the
            // window closes.
            m_frameTimer.Stop();
            theAutoSnapTimer.Stop();
            stopVideoCapture();
            // Stores the window placement that the constructor restores through
            // MainForm.restorePlacement next time.
            Globals.strMicroXYWH = MainForm.placement(this);
            Globals.ynMicroscopeActive = false;
            stopCollection();
        }

        private void m_frameTimer_Tick(object sender, EventArgs e)
        {
            showNextFrame();
        }

        private void theAutoSnapTimer_Tick(object sender, EventArgs e)
        {
            // One tick, one step: the controllers restart the timer when they want another.
            theAutoSnapTimer.Stop();
            // A running protocol takes precedence over a z-map. zMapRunner stays null until the
            // stage control sets it.
            if (m_protocolRunner.running)
            {
                m_protocolRunner.nextStep();
            }
            else if (zMapRunner != null && zMapRunner.running)
            {
                zMapRunner.nextStep();
            }
        }

        private void m_collectionTimer_Tick(object sender, EventArgs e)
        {
            // Each tick saves one image, and the capture stops itself once the planned count
            // reaches zero.
            snapImage();
            m_s32CollectionSnapsLeft--;
            if (m_s32CollectionSnapsLeft <= 0)
            {
                stopCollection();
            }
        }

        private void snapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The status bar shows the path that snapImage returns.
            m_messageLabel.Text = "Saved " + snapImage();
        }

        private void gainExposureIlluminationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showGainExposureIlluminationForm();
        }

        /// <summary>
        /// Asks for the composite channels (kept in the Globals composite settings), then steps a
        /// CompositeImageCreation on m_compositeTimer.
        /// </summary>
        private void compositeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form is filled from the Globals composite settings, and they are written back
            // only on OK.
            CompositeColorConfigurationForm form = new CompositeColorConfigurationForm(this, manualMicroscopeParameters);
            form.compositeColorCaptureLedsActiveF1 = Globals.ynCompositeColorCaptureLedsActiveF1;
            form.compositeColorCaptureLedsActiveF2 = Globals.ynCompositeColorCaptureLedsActiveF2;
            form.compositeColorCaptureLedsActiveF3 = Globals.ynCompositeColorCaptureLedsActiveF3;
            form.compositeColorCaptureLedsActiveWhite = Globals.ynCompositeColorCaptureLedsActiveWhite;
            form.f1Brightness = Globals.u8CompositeColorCaptureLedsBrightnessF1;
            form.f2Brightness = Globals.u8CompositeColorCaptureLedsBrightnessF2;
            form.f3Brightness = Globals.u8CompositeColorCaptureLedsBrightnessF3;
            form.whiteBrightness = Globals.u8CompositeColorCaptureLedsBrightnessWhite;
            form.f1Gain = Globals.u8CompositeColorCaptureGainsF1;
            form.f2Gain = Globals.u8CompositeColorCaptureGainsF2;
            form.f3Gain = Globals.u8CompositeColorCaptureGainsF3;
            form.whiteGain = Globals.u8CompositeColorCaptureGainsWhite;
            form.f1ExposureValue = Globals.compositeColorExposureF1;
            form.f2ExposureValue = Globals.compositeColorExposureF2;
            form.f3ExposureValue = Globals.compositeColorExposureF3;
            form.whiteExposureValue = Globals.compositeColorExposureWhite;
            form.f1BrightnessThreshold = Globals.gF1BrightnessThreshold;
            form.f2BrightnessThreshold = Globals.gF2BrightnessThreshold;
            form.f3BrightnessThreshold = Globals.gF3BrightnessThreshold;
            // The list of enabled windows is taken before ShowDialog disables them, so the cancel
            // branch knows which ones to enable again.
            List<Form> enabledWindows = Application.OpenForms.Cast<Form>().Where(f => f.Enabled).ToList();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                Globals.ynCompositeColorCaptureLedsActiveF1 = form.compositeColorCaptureLedsActiveF1;
                Globals.ynCompositeColorCaptureLedsActiveF2 = form.compositeColorCaptureLedsActiveF2;
                Globals.ynCompositeColorCaptureLedsActiveF3 = form.compositeColorCaptureLedsActiveF3;
                Globals.ynCompositeColorCaptureLedsActiveWhite = form.compositeColorCaptureLedsActiveWhite;
                Globals.u8CompositeColorCaptureLedsBrightnessF1 = form.f1Brightness;
                Globals.u8CompositeColorCaptureLedsBrightnessF2 = form.f2Brightness;
                Globals.u8CompositeColorCaptureLedsBrightnessF3 = form.f3Brightness;
                Globals.u8CompositeColorCaptureLedsBrightnessWhite = form.whiteBrightness;
                Globals.u8CompositeColorCaptureGainsF1 = form.f1Gain;
                Globals.u8CompositeColorCaptureGainsF2 = form.f2Gain;
                Globals.u8CompositeColorCaptureGainsF3 = form.f3Gain;
                Globals.u8CompositeColorCaptureGainsWhite = form.whiteGain;
                Globals.compositeColorExposureF1 = form.f1ExposureValue;
                Globals.compositeColorExposureF2 = form.f2ExposureValue;
                Globals.compositeColorExposureF3 = form.f3ExposureValue;
                Globals.compositeColorExposureWhite = form.whiteExposureValue;
                Globals.gF1BrightnessThreshold = form.f1BrightnessThreshold;
                Globals.gF2BrightnessThreshold = form.f2BrightnessThreshold;
                Globals.gF3BrightnessThreshold = form.f3BrightnessThreshold;
                startComposite();
            }
            else
            {
                // Cancel only hides the form. Under Mono ShowDialog enables the windows it disabled
                // again only in FormClosed, which then never comes.
                foreach (Form window in enabledWindows)
                {
                    window.Enabled = true;
                }
            }
            // The form is disposed on both the OK and Cancel paths.
            form.Dispose();
        }

        /// <summary>One composite step; the next comes after the delay it asks for, none after the last.</summary>
        private void m_compositeTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps a slow step from overlapping with another tick; the timer is
            // restarted only if more steps remain.
            m_compositeTimer.Stop();
            string message;
            // ExecuteStep returns the delay in seconds before the next step, and 0 marks the last
            // step.
            decimal seconds = m_compositeImageCreation.ExecuteStep(out message);
            m_messageLabel.Text = message;
            if (seconds == 0)
            {
                // The finished composite's path becomes the last capture.
                Globals.strLastCapturePathFile = m_compositeImageCreation.CompositePath;
                m_compositeImageCreation = null;
                compositeToolStripMenuItem.Enabled = true;
                // The composite leaves the LEDs off and its last exposure: back to the manual settings.
                ManualGainExposureIlluminationImageForm.applyToBoard(manualMicroscopeParameters);
                return;
            }
            // The delay is converted to milliseconds with a minimum of 1, because the timer needs
            // a positive interval. For example, 0.5 s gives 500 ms, and 0.0004 s casts to 0 and
            // becomes 1.
            m_compositeTimer.Interval = Math.Max(1, (int)(seconds * 1000));
            m_compositeTimer.Start();
        }

        /// <summary>Asks where to record, then records every live frame until chosen again.</summary>
        private void videoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (recordingVideo)
            {
                // The count is read before stopping so it can be shown in the status message.
                int frames = m_videoFrameCount;
                stopVideoCapture();
                videoToolStripMenuItem.Text = "&Video...";
                m_messageLabel.Text = string.Format("Video: {0} frames saved", frames);
                return;
            }
            VideoConfiguration videoConfiguration = new VideoConfiguration(Globals.filenameRoot, Globals.imageFormatDefault);
            videoConfiguration.DestinationFolder = Globals.strOnDemandVideoFolder;
            videoConfiguration.TimeStampLabel = Globals.timeStampLabelEnable;
            if (videoConfiguration.ShowDialog(this) == DialogResult.OK)
            {
                Globals.timeStampLabelEnable = videoConfiguration.TimeStampLabel;
                // Each recording goes into a subfolder named by the time to the second, so two
                // recordings started in the same second share a folder.
                startVideoCapture(Path.Combine(videoConfiguration.DestinationFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss")), Globals.filenameRoot, Globals.imageFormatDefault);
                // This is checked because startVideoCapture keeps the saver only if it started.
                if (recordingVideo)
                {
                    videoToolStripMenuItem.Text = "Stop &Video";
                    m_messageLabel.Text = "Recording video";
                }
            }
            videoConfiguration.Dispose();
        }

        private void imageSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImagePixelSizeSelectionForm form = new ImagePixelSizeSelectionForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // The next showNextFrame tick requests frames of the new side. The hot-pixel map
                // is reloaded then, because the frame width no longer matches m_hotPixelMapSide.
                Globals.s32ImageSidePixelCount = form.m_imageSidePixelCount;
            }
            form.Dispose();
        }

        private void hotPixelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The side is read once so the dialog and the reported map path refer to the same
            // frame size.
            int side = Globals.s32ImageSidePixelCount;
            DetectHotPixelForm form = new DetectHotPixelForm(Globals.strLumaView600HelpPathFile, Globals.pixelMapFolder, side);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                int count = detectHotPixels(form.brightPixelThreshold);
                MessageBox.Show(this, string.Format("{0} hot pixels mapped to {1}.", count, HotPixelFilePath.hotPixelMapPath(side)), "Detect Hot Pixels");
            }
            form.Dispose();
        }

        private void pixelSaturationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_pixelSaturationDisplay == null || m_pixelSaturationDisplay.IsDisposed)
            {
                m_pixelSaturationDisplay = new PixelSaturationDisplay();
                m_pixelSaturationDisplay.StartPosition = FormStartPosition.Manual;
                // The display is placed at the window's right edge, halfway down, with
                // PointToScreen turning client coordinates into screen coordinates.
                m_pixelSaturationDisplay.Location = PointToScreen(new Point(ClientSize.Width, ClientSize.Height / 2));
                // The owner is the top-level form if there is one, otherwise this window.
                m_pixelSaturationDisplay.Show(TopLevelControl as Form ?? this);
            }
            m_pixelSaturationDisplay.Activate();
        }

        /// <summary>Shows the colour levels of the image pixel under the cursor in the saturation display.</summary>
        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            Bitmap image = pictureBox.Image as Bitmap;
            if (m_pixelSaturationDisplay == null || m_pixelSaturationDisplay.IsDisposed || image == null)
            {
                return;
            }
            // With AutoSize the image is drawn 1:1 from the top-left corner, so scale 1 and no
            // offset apply.
            float scale = 1;
            float left = 0;
            float top = 0;
            if (pictureBox.SizeMode == PictureBoxSizeMode.Zoom)
            {
                // Zoom fits the whole image and centres it. For example, an 800x600 box and a
                // 1200x1200 image give scale min(0.667, 0.5) = 0.5, a drawn size of 600x600, left
                // = 100 and top = 0. The mouse at (400, 300) then maps to pixel (600, 600).
                scale = Math.Min((float)pictureBox.ClientSize.Width / image.Width, (float)pictureBox.ClientSize.Height / image.Height);
                left = (pictureBox.ClientSize.Width - image.Width * scale) / 2;
                top = (pictureBox.ClientSize.Height - image.Height * scale) / 2;
            }
            int x = (int)((e.X - left) / scale);
            int y = (int)((e.Y - top) / scale);
            // A cursor over the letterbox bars or beyond the image maps outside it and is ignored.
            if (x < 0 || y < 0 || x >= image.Width || y >= image.Height)
            {
                return;
            }
            Color c = image.GetPixel(x, y);
            // Each channel is shown as a percentage of 255; for example, R = 128 shows as 50.2%.
            m_pixelSaturationDisplay.SaturationLevelText = string.Format("Saturation Level: R/G/B: {0:F1}%, {1:F1}%, {2:F1}%", c.R * 100.0 / 255, c.G * 100.0 / 255, c.B * 100.0 / 255);
            m_pixelSaturationDisplay.PixelPositionText = string.Format("Pixel position: {0}, {1}", x, y);
        }

        private void protocolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showProtocolWindow();
        }

        private void stageControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_manualStageControlForm == null || m_manualStageControlForm.IsDisposed)
            {
                // The form is owned by this window and is created only when none is open.
                m_manualStageControlForm = new ManualStageControlForm(this);
                m_manualStageControlForm.Show(this);
            }
            m_manualStageControlForm.Activate();
        }

        protected internal void showGainExposureIlluminationForm()
        {
            if (m_gainExposureForm == null || m_gainExposureForm.IsDisposed)
            {
                m_gainExposureForm = new ManualGainExposureIlluminationImageForm(manualMicroscopeParameters);
                m_gainExposureForm.StartPosition = FormStartPosition.Manual;
                // The form is placed at the window's top-right corner, in screen coordinates.
                m_gainExposureForm.Location = PointToScreen(new Point(ClientSize.Width, 0));
                m_gainExposureForm.Show(TopLevelControl as Form ?? this);
            }
            m_gainExposureForm.Activate();
        }

        /// <summary>Starts a composite with the Globals composite settings.</summary>
        protected internal void startComposite()
        {
            CompositeImageCreationConfiguration configuration = new CompositeImageCreationConfiguration();
            configuration.strCompositeColorFolder = Globals.strOnDemandCompositeFolder;
            configuration.strCompositeColorFormatDefault = Globals.strCompositeColorFormatDefault;
            configuration.decCompositeColorLedOnTimeSecs = Globals.decCompositeColorLedOnTimeSecs;
            configuration.ynCompositeColorCaptureLedsActiveF1 = Globals.ynCompositeColorCaptureLedsActiveF1;
            configuration.ynCompositeColorCaptureLedsActiveF2 = Globals.ynCompositeColorCaptureLedsActiveF2;
            configuration.ynCompositeColorCaptureLedsActiveF3 = Globals.ynCompositeColorCaptureLedsActiveF3;
            configuration.ynCompositeColorCaptureLedsActiveWhite = Globals.ynCompositeColorCaptureLedsActiveWhite;
            configuration.u8CompositeColorCaptureLedsBrightnessF1 = Globals.u8CompositeColorCaptureLedsBrightnessF1;
            configuration.u8CompositeColorCaptureLedsBrightnessF2 = Globals.u8CompositeColorCaptureLedsBrightnessF2;
            configuration.u8CompositeColorCaptureLedsBrightnessF3 = Globals.u8CompositeColorCaptureLedsBrightnessF3;
            configuration.u8CompositeColorCaptureLedsBrightnessWhite = Globals.u8CompositeColorCaptureLedsBrightnessWhite;
            configuration.u8CompositeColorCaptureGainsF1 = Globals.u8CompositeColorCaptureGainsF1;
            configuration.u8CompositeColorCaptureGainsF2 = Globals.u8CompositeColorCaptureGainsF2;
            configuration.u8CompositeColorCaptureGainsF3 = Globals.u8CompositeColorCaptureGainsF3;
            configuration.u8CompositeColorCaptureGainsWhite = Globals.u8CompositeColorCaptureGainsWhite;
            configuration.compositeColorCaptureExposureF1 = Globals.compositeColorExposureF1;
            configuration.compositeColorCaptureExposureF2 = Globals.compositeColorExposureF2;
            configuration.compositeColorCaptureExposureF3 = Globals.compositeColorExposureF3;
            configuration.compositeColorCaptureExposureWhite = Globals.compositeColorExposureWhite;
            // The composite captures from the live pictureBox and uses the manual parameters,
            // which the final tick applies to the board again.
            m_compositeImageCreation = new CompositeImageCreation(pictureBox, configuration, Globals.strCompositeColorFormatDefault, manualMicroscopeParameters, null);
            // The menu entry stays disabled until the final composite tick enables it again, so
            // only one composite runs at a time.
            compositeToolStripMenuItem.Enabled = false;
            // The first step runs 50 ms after the start; later delays come from ExecuteStep.
            m_compositeTimer.Interval = 50;
            m_compositeTimer.Start();
        }

        /// <summary>
        /// Maps the pixels of a camera frame (taken with the objective covered) brighter than
        /// threshold in any colour, writes the map for this frame size, and switches hot-pixel
        /// removal on. Returns the number of pixels mapped.
        /// </summary>
        protected internal int detectHotPixels(int threshold)
        {
            int side = Globals.s32ImageSidePixelCount;
            List<string> lines = new List<string>();
            // A fresh frame is taken straight from the camera, so no hot-pixel removal, colouring
            // or labels affect the detection. It is disposed once it has been copied.
            using (Bitmap frame = Globals.lumaUsb.GetFrame(side))
            {
                copyFrameBuffer(frame);
            }
            // Each pixel is three bytes, so i / 3 is the pixel index, with x = index % side and y
            // = index / side. For example, with side 1024 and i = 3 * (2 * 1024 + 5), the pixel is
            // x = 5, y = 2.
            for (int i = 0; i < m_frameBuffer.Length; i += 3)
            {
                // Only values strictly above the threshold count, taking the brightest of the
                // three bytes.
                if (Math.Max(m_frameBuffer[i], Math.Max(m_frameBuffer[i + 1], m_frameBuffer[i + 2])) > threshold)
                {
                    lines.Add(string.Format("{0},{1}", (i / 3) % side, (i / 3) / side));
                }
            }
            Directory.CreateDirectory(Globals.pixelMapFolder);
            // The map is written for this frame side, replacing any earlier map of that size.
            File.WriteAllLines(HotPixelFilePath.hotPixelMapPath(side), lines.ToArray());
            // Resetting the side makes the next removeHotPixels read the new map.
            m_hotPixelMapSide = -1;
            Globals.hotPixelRemoval = true;
            Program.Log(2220, string.Format("{0} hot pixels mapped to {1}", lines.Count, HotPixelFilePath.hotPixelMapPath(side)));
            return lines.Count;
        }

        /// <summary>
        /// Takes a frame from the camera, removes its hot pixels, feeds the auto-focus and auto-gain
        /// with it, then rotates, colours and labels it as the settings say, and shows it.
        /// </summary>
        protected internal void showNextFrame()
        {
            int side = Globals.s32ImageSidePixelCount;
            // A new bitmap arrives each tick; it becomes pictureBox.Image at the end, and the
            // previous image is disposed.
            Bitmap frame = Globals.lumaUsb.GetFrame(side);
            if (Globals.hotPixelRemoval)
            {
                // Hot pixels are removed before the copy, so sharpness, auto-gain and the
                // displayed image all see the corrected pixels.
                removeHotPixels(frame);
            }
            copyFrameBuffer(frame);
            // Sharpness is measured before rotation, colouring and labels change the frame.
            focusQualityValue = m_focusSharpnessCalculator.calculateFocusQuality(m_frameBuffer, side, side);
            // The focus controller gets a sample only while it is enabled and at its target
            // position. When process returns true, the end time is stamped.
            if (autoFocusController.enabled && autoFocusController.atTargetPosition())
            {
                float zPositionMillimeters = 0;
                if (autoFocusController.process(focusQualityValue, ref zPositionMillimeters))
                {
                    m_focusEndTime = DateTime.Now;
                }
            }
            // Auto-gain pauses while a composite or a protocol sets gain and exposure.
            bool autoGain = m_gainExposureForm != null && !m_gainExposureForm.IsDisposed && m_gainExposureForm.autoGainEnabled
                            && m_compositeImageCreation == null && !m_protocolRunner.running;
            if (autoGain)
            {
                m_gainExposureForm.adjustGain(m_frameBuffer);
            }
            // Only the value 1 rotates the frame, by 180 degrees; any other value leaves it as it
            // is.
            if (Globals.s32ImageRotation == 1)
            {
                frame.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }
            if (Globals.ynEnableFalseColoring && Globals.gSingleColorSelected != Globals.SingleFalseColor.SINGLE_FALSE_COLOR_NONE)
            {
                falseColor(frame);
            }
            if (Globals.timeStampLabelEnable)
            {
                ImageLabeling.AddTimeStamp(frame);
            }
            ObjectiveLensItem objective = new ObjectiveLensItem(Globals.selectedObjective);
            // The scale bar is drawn only when the objective's field of view and image size are
            // positive. The per-frame span passed to it is the field of view scaled by side /
            // objectiveImageSize.
            if (Globals.displayScaleBar && objective.objectiveFieldOfView > 0 && objective.objectiveImageSize > 0)
            {
                ImageLabeling.ShowScaleBar(frame, Globals.scaleBarWidthMillimeters, objective.objectiveMagnification,
                    objective.objectiveFieldOfView * side / objective.objectiveImageSize, Globals.scaleBarColor, Globals.displayObjectivePowerWithScaleBar);
            }
            if (Globals.showAutoFocusRegion)
            {
                // The margin is the same on every side, so the drawn region is a square centred in
                // the frame with sides of side - 2 * margin.
                int margin = side / FocusSharpnessCalculator.FOCUS_REGION_MARGIN_FRACTION;
                ImageLabeling.ShowFocusRegion(frame, margin, margin, side - 2 * margin, side - 2 * margin);
            }
            if (autoGain)
            {
                ImageLabeling.displayAveragePixelIntensity(frame, m_gainExposureForm.averagePixelIntensity);
            }
            if (m_videoSaver != null)
            {
                // The saver gets its own copy, because this frame is disposed once the next frame
                // replaces it.
                m_videoSaver.AddBitmapFrame(new Bitmap(frame));
                m_videoFrameCount++;
            }
            showFrameRate(frame, autoGain ? string.Format(", average pixel intensity {0}", m_gainExposureForm.averagePixelIntensity) : "");
            // Zoom goes with Fill and AutoSize with None, and pictureBox_MouseMove's coordinate
            // mapping depends on this pairing.
            pictureBox.SizeMode = Globals.ynFitToScreen ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.AutoSize;
            pictureBox.Dock = Globals.ynFitToScreen ? DockStyle.Fill : DockStyle.None;
            // The new image is set before the old one is disposed, so the box never holds a
            // disposed image.
            Image old = pictureBox.Image;
            pictureBox.Image = frame;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>Shows the average frame and data rates of the last ten frames, then more.</summary>
        protected void showFrameRate(Bitmap frame, string more)
        {
            DateTime now = DateTime.Now;
            double seconds = (now - m_lastFrameTime).TotalSeconds;
            m_lastFrameTime = now;
            // The first call (measured from MinValue), gaps longer than 10 s and zero or negative
            // intervals are skipped, but m_lastFrameTime is still updated.
            if (seconds <= 0 || seconds > 10)
            {
                return;
            }
            // For example, 0.1 s between 1024x1024 frames gives 10 frames/s and 1024 * 1024 * 3 /
            // 0.1 = 31,457,280 bytes/s, shown as 31.5 MB/s.
            m_imageDataRate.AddFrameRateSample((float)(1 / seconds));
            m_imageDataRate.AddBytesPerSecondSample((ulong)(frame.Width * frame.Height * 3 / seconds));
            m_frameRateLabel.Text = string.Format("{0:F1} frames/s, {1:F1} MB/s, {2}x{3}{4}", m_imageDataRate.GetAverageFrameRate(),
                m_imageDataRate.GetAverageBytesPerSecond() / 1e6, frame.Width, frame.Height, more);
        }

        /// <summary>Replaces each pixel of the hot-pixel map for this frame size by the mean of its row neighbours.</summary>
        protected void removeHotPixels(Bitmap frame)
        {
            // The map is reloaded only when the frame width changes; for example, switching from
            // 1024 to 2048 loads the 2048 map.
            if (m_hotPixelMapSide != frame.Width)
            {
                m_hotPixels = readHotPixelMap(HotPixelFilePath.hotPixelMapPath(frame.Width));
                m_hotPixelMapSide = frame.Width;
            }
            foreach (Point p in m_hotPixels)
            {
                // Points beyond the frame's width or height are skipped.
                if (p.X < frame.Width && p.Y < frame.Height)
                {
                    // At the edges the neighbour index is clamped, so a pixel at x = 0 uses itself
                    // as its left neighbour.
                    Color left = frame.GetPixel(Math.Max(0, p.X - 1), p.Y);
                    Color right = frame.GetPixel(Math.Min(frame.Width - 1, p.X + 1), p.Y);
                    // Each channel is the integer mean of the two neighbours; for example, left R
                    // = 100 and right R = 50 give R = 75.
                    frame.SetPixel(p.X, p.Y, Color.FromArgb((left.R + right.R) / 2, (left.G + right.G) / 2, (left.B + right.B) / 2));
                }
            }
        }

        /// <summary>The points of a hot-pixel map, one "x,y" a line; none when there is no map.</summary>
        protected static List<Point> readHotPixelMap(string path)
        {
            List<Point> points = new List<Point>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] xy = line.Split(',');
                    // Lines that do not split into exactly two parts, such as blank lines, are
                    // skipped. int.Parse throws on a two-part line that is not numeric.
                    if (xy.Length == 2)
                    {
                        points.Add(new Point(int.Parse(xy[0]), int.Parse(xy[1])));
                    }
                }
            }
            return points;
        }

        /// <summary>Shows the brightest channel of each pixel in the colour of Globals.gSingleColorSelected only.</summary>
        protected static void falseColor(Bitmap frame)
        {
            // Format24bppRgb stores bytes as B, G, R, so blue is offset 0, green 1, and any other
            // choice falls to red at 2.
            int channel = Globals.gSingleColorSelected == Globals.SingleFalseColor.SINGLE_FALSE_COLOR_BLUE ? 0
                        : Globals.gSingleColorSelected == Globals.SingleFalseColor.SINGLE_FALSE_COLOR_GREEN ? 1 : 2;
            BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            // The buffer spans the full stride of each row, including padding, but the loop below
            // touches only width * 3 bytes per row.
            byte[] pixels = new byte[data.Stride * frame.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            for (int y = 0; y < frame.Height; ++y)
            {
                for (int o = y * data.Stride, end = o + frame.Width * 3; o < end; o += 3)
                {
                    // For example, a pixel with B = 10, G = 200, R = 50 and green selected becomes
                    // (0, 200, 0).
                    byte v = Math.Max(pixels[o], Math.Max(pixels[o + 1], pixels[o + 2]));
                    pixels[o] = pixels[o + 1] = pixels[o + 2] = 0;
                    pixels[o + channel] = v;
                }
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            frame.UnlockBits(data);
        }

        /// <summary>Copies the frame's 3-byte pixels, row after row, into m_frameBuffer.</summary>
        protected void copyFrameBuffer(Bitmap frame)
        {
            int rowBytes = frame.Width * 3;
            // The buffer is reallocated only when the frame size changes, so same-size frames
            // reuse it.
            if (m_frameBuffer.Length != rowBytes * frame.Height)
            {
                m_frameBuffer = new byte[rowBytes * frame.Height];
            }
            BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < frame.Height; ++y)
            {
                // Rows are copied one at a time because the bitmap's Stride can exceed width * 3
                // through padding to 4 bytes. For example, a width of 1001 gives 3003 bytes per
                // row but a stride of 3004, and the packed buffer drops the padding.
                Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), m_frameBuffer, y * rowBytes, rowBytes);
            }
            frame.UnlockBits(data);
        }
    }
}
