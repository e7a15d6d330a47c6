using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LumaviewShared;

namespace BriroTra
{
    /// <summary>
    /// The live microscope window. It owns the camera and LED board, shows their frames, saves
    /// snapshots and videos, runs the auto-focus on the live frames, and drives a running protocol
    /// through theAutoSnapTimer: each tick is one ProtocolRunner.nextStep() (or, for a z-map, one
    /// ZMapRunner.nextStep()).
    /// </summary>
    public partial class LiveImageWindow : Form
    {
        public delegate void StageCompletedMovingDelegate();
        public delegate void StageThreadExceptionDelegate(string message);
        public delegate void AutoFocusSessionCompletedDelegate();

        /// <summary>Started and stopped by the recording controllers; a tick steps the protocol.</summary>
        public Timer theAutoSnapTimer = new Timer();

        public PictureBox pictureBox = new PictureBox();

        protected MenuStrip m_menu = new MenuStrip();
        protected Timer m_frameTimer = new Timer();
        protected ImageLibClass m_imageLib = new ImageLibClass();
        protected ProtocolRunner m_protocolRunner;
        protected RapidThreadedImageSaver m_videoSaver;
        protected FocusSharpnessCalculator m_focusSharpnessCalculator = new FocusSharpnessCalculator();
        protected byte[] m_frameBuffer = new byte[0];
        protected DateTime m_focusStartTime = DateTime.MinValue;
        protected DateTime m_focusEndTime = DateTime.MinValue;
        protected Panel m_imagePanel = new Panel();
        protected StatusStrip m_statusStrip = new StatusStrip();
        protected ToolStripStatusLabel m_frameRateLabel = new ToolStripStatusLabel();
        protected ToolStripStatusLabel m_messageLabel = new ToolStripStatusLabel();
        ImageDataRate m_imageDataRate = new ImageDataRate(10);
        protected DateTime m_lastFrameTime = DateTime.MinValue;
        protected ManualGainExposureIlluminationImageForm m_gainExposureForm;
        /// <summary>Hot pixels of the map for frames of side m_hotPixelMapSide (-1: to be read).</summary>
        protected List<Point> m_hotPixels = new List<Point>();
        protected int m_hotPixelMapSide = -1;

        public LiveImageWindow()
        {
            Text = "Live Image Window";
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.BackColor = Color.Black;
            m_imagePanel.Dock = DockStyle.Fill;
            m_imagePanel.AutoScroll = true;
            m_imagePanel.Controls.Add(pictureBox);
            Controls.Add(m_imagePanel);
            m_statusStrip.Items.Add(m_frameRateLabel);
            m_statusStrip.Items.Add(m_messageLabel);
            m_statusStrip.Visible = Globals.ynMicroscopeStatusStrip;
            Controls.Add(m_statusStrip);
            Controls.Add(m_menu);
            // Globals.strMicroXYWH is kept like the main window's.
            MainForm.restorePlacement(this, Globals.strMicroXYWH);
            MainMenuStrip = m_menu;

            manualMicroscopeParameters = new ManualMicroscopeParameters();
            autoFocusController = new AutoFocusController();
            m_protocolRunner = new ProtocolRunner(this);

            Globals.CyUsb = new UsbClass();
            Globals.lumaUsb = new LumaUSB_ns.LumaUSB(Globals.CyUsb);
            // The saved master gain and exposure override the manual defaults.
            manualMicroscopeParameters.masterLedGain = Globals.s32M600Gain;
            manualMicroscopeParameters.masterLedExposure = Globals.s32AptinaShutterWidthLower;
            ManualGainExposureIlluminationImageForm.applyToBoard(manualMicroscopeParameters);
            Globals.ynMicroscopeActive = true;
            // The stage homes once at start; protocols and the focus settings wait for it.
            string stageMessage;
            if (Globals.lumascopeVersion == 3 && Globals.stageController.OneStepInitialization(out stageMessage))
            {
                Program.Log(2105, stageMessage);
            }

            // Each part of the window adds its own menu entries.
            addCaptureMenu();
            addProtocolMenu();
            addStageMenu();

            theAutoSnapTimer.Tick += theAutoSnapTimer_Tick;
            m_frameTimer.Interval = 100;
            m_frameTimer.Tick += delegate { showNextFrame(); };
            m_frameTimer.Start();
            FormClosed += delegate
            {
                m_frameTimer.Stop();
                theAutoSnapTimer.Stop();
                stopVideoCapture();
                Globals.strMicroXYWH = MainForm.placement(this);
                Globals.ynMicroscopeActive = false;
            };
            Program.Log(2100, "Live image window opened");
        }

        #region Public members used by the protocol, stage and auto-focus code

        public ManualMicroscopeParameters manualMicroscopeParameters { get; set; }

        public AutoFocusController autoFocusController { get; private set; }

        /// <summary>The protocol runner this window steps.</summary>
        public ProtocolRunner protocolRunner { get { return m_protocolRunner; } }

        /// <summary>Side length of the square camera frame.</summary>
        public int imageSizeInPixels { get { return Globals.s32ImageSidePixelCount; } }

        /// <summary>Sharpness of the most recent frame.</summary>
        public long focusQualityValue { get; private set; }

        public bool recordingVideo { get { return m_videoSaver != null; } }

        public string titleBar
        {
            get { return Text; }
            set { Text = value; }
        }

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
            MessageBox.Show(this, message, "Stage error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>The focus (auto-focus or z-map) for this step is done: the protocol goes on.</summary>
        public void AutoFocusSessionComplete()
        {
            m_focusEndTime = DateTime.Now;
            theAutoSnapTimer.Start();
        }

        public void ConfigureForRunningProtocol()
        {
            foreach (ToolStripItem item in m_menu.Items)
            {
                item.Enabled = false;
            }
        }

        public void ConfigureForWhenProtocolIsStopped()
        {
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
            parms.image = new Bitmap(parms.image);
            string folder = Path.GetDirectoryName(path);
            if (folder.Length > 0 && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            if (m_imageLib.BmapSave(parms, ref path) && File.Exists(path))
            {
                // The thumbnail is limited to 64 px on each side, as the composites' thumbnails are.
                int maxThumbnailDimension = 64;
                using (Bitmap thumbnail = ImageLibClass.createThumbnail(path, maxThumbnailDimension, maxThumbnailDimension))
                {
                    if (thumbnail != null)
                    {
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
            parms.image = pictureBox.Image;
            parms.strFormat = Globals.imageFormatDefault;
            parms.strExifDescription = ImageDescription.completeExifImageDescription(now, "Manual capture");
            string path = Path.Combine(Globals.strOnDemandSingleChannelFolder,
                string.Format("{0}_{1}{2}", Globals.filenameRoot, now.ToString("yyyyMMdd_HHmmssfff"), ImageFileNaming.imageFormatToExtension(Globals.imageFormatDefault)));
            saveBitmap(parms, 0, path, string.Empty, string.Empty);
            Globals.strLastMauallyCapturedPathFile = path;
            return path;
        }

        public void startVideoCapture(string folder, string fileNameRoot, string imageFormat)
        {
            Directory.CreateDirectory(folder);
            RapidThreadedImageSaver saver = new RapidThreadedImageSaver();
            saver.exifDescriptionWithoutDateTime = ImageDescription.captureImageDescription(E_LED.NONE, null);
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
                double seconds = Math.Max(0.001, (DateTime.Now - m_videoStartTime).TotalSeconds);
                m_videoSaver.Stop((float)(m_videoFrameCount / seconds));
                m_videoSaver = null;
            }
        }

        protected DateTime m_videoStartTime;
        protected int m_videoFrameCount;

        #endregion

        partial void addCaptureMenu();
        partial void addProtocolMenu();
        partial void addStageMenu();

        private void theAutoSnapTimer_Tick(object sender, EventArgs e)
        {
            // One tick, one step: the controllers restart the timer when they want another.
            theAutoSnapTimer.Stop();
            if (m_protocolRunner.running)
            {
                m_protocolRunner.nextStep();
            }
            else if (zMapRunner != null && zMapRunner.running)
            {
                zMapRunner.nextStep();
            }
        }

        /// <summary>
        /// Takes a frame from the camera, removes its hot pixels, feeds the auto-focus and auto-gain
        /// with it, then rotates, colours and labels it as the settings say, and shows it.
        /// </summary>
        protected internal void showNextFrame()
        {
            int side = Globals.s32ImageSidePixelCount;
            Bitmap frame = Globals.lumaUsb.GetFrame(side);
            if (Globals.hotPixelRemoval)
            {
                removeHotPixels(frame);
            }
            copyFrameBuffer(frame);
            focusQualityValue = m_focusSharpnessCalculator.calculateFocusQuality(m_frameBuffer, side, side);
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
            if (Globals.displayScaleBar && objective.objectiveFieldOfView > 0 && objective.objectiveImageSize > 0)
            {
                ImageLabeling.ShowScaleBar(frame, Globals.scaleBarWidthMillimeters, objective.objectiveMagnification,
                    objective.objectiveFieldOfView * side / objective.objectiveImageSize, Globals.scaleBarColor, Globals.displayObjectivePowerWithScaleBar);
            }
            if (Globals.showAutoFocusRegion)
            {
                int margin = side / FocusSharpnessCalculator.FOCUS_REGION_MARGIN_FRACTION;
                ImageLabeling.ShowFocusRegion(frame, margin, margin, side - 2 * margin, side - 2 * margin);
            }
            if (autoGain)
            {
                ImageLabeling.displayAveragePixelIntensity(frame, m_gainExposureForm.averagePixelIntensity);
            }
            if (m_videoSaver != null)
            {
                m_videoSaver.AddBitmapFrame(new Bitmap(frame));
                m_videoFrameCount++;
            }
            showFrameRate(frame, autoGain ? string.Format(", average pixel intensity {0}", m_gainExposureForm.averagePixelIntensity) : "");
            pictureBox.SizeMode = Globals.ynFitToScreen ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.AutoSize;
            pictureBox.Dock = Globals.ynFitToScreen ? DockStyle.Fill : DockStyle.None;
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
            if (seconds <= 0 || seconds > 10)
            {
                return;
            }
            m_imageDataRate.AddFrameRateSample((float)(1 / seconds));
            m_imageDataRate.AddBytesPerSecondSample((ulong)(frame.Width * frame.Height * 3 / seconds));
            m_frameRateLabel.Text = string.Format("{0:F1} frames/s, {1:F1} MB/s, {2}x{3}{4}", m_imageDataRate.GetAverageFrameRate(),
                m_imageDataRate.GetAverageBytesPerSecond() / 1e6, frame.Width, frame.Height, more);
        }

        /// <summary>Replaces each pixel of the hot-pixel map for this frame size by the mean of its row neighbours.</summary>
        protected void removeHotPixels(Bitmap frame)
        {
            if (m_hotPixelMapSide != frame.Width)
            {
                m_hotPixels = readHotPixelMap(HotPixelFilePath.hotPixelMapPath(frame.Width));
                m_hotPixelMapSide = frame.Width;
            }
            foreach (Point p in m_hotPixels)
            {
                if (p.X < frame.Width && p.Y < frame.Height)
                {
                    Color left = frame.GetPixel(Math.Max(0, p.X - 1), p.Y);
                    Color right = frame.GetPixel(Math.Min(frame.Width - 1, p.X + 1), p.Y);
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
            int channel = Globals.gSingleColorSelected == Globals.SingleFalseColor.SINGLE_FALSE_COLOR_BLUE ? 0
                        : Globals.gSingleColorSelected == Globals.SingleFalseColor.SINGLE_FALSE_COLOR_GREEN ? 1 : 2;
            BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte[] pixels = new byte[data.Stride * frame.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            for (int y = 0; y < frame.Height; ++y)
            {
                for (int o = y * data.Stride, end = o + frame.Width * 3; o < end; o += 3)
                {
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
            if (m_frameBuffer.Length != rowBytes * frame.Height)
            {
                m_frameBuffer = new byte[rowBytes * frame.Height];
            }
            BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < frame.Height; ++y)
            {
                Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), m_frameBuffer, y * rowBytes, rowBytes);
            }
            frame.UnlockBits(data);
        }
    }
}
