using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// The live window's camera menu: snap, gain/exposure/illumination, composite, video, frame
    /// size, hot pixels and pixel saturation.
    /// </summary>
    public partial class LiveImageWindow
    {
        protected ToolStripMenuItem m_mnuComposite;
        protected ToolStripMenuItem m_mnuVideo;
        protected PixelSaturationDisplay m_pixelSaturationDisplay;
        CompositeImageCreation m_compositeImageCreation;
        protected Timer m_compositeTimer = new Timer();

        partial void addCaptureMenu()
        {
            ToolStripMenuItem camera = new ToolStripMenuItem("&Camera");
            camera.DropDownItems.Add("&Snap", null, delegate { m_messageLabel.Text = "Saved " + snapImage(); });
            camera.DropDownItems.Add("&Gain / Exposure / Illumination...", null, delegate { showGainExposureIlluminationForm(); });
            m_mnuComposite = new ToolStripMenuItem("&Composite...", null, delegate { captureComposite(); });
            m_mnuVideo = new ToolStripMenuItem("&Video...", null, delegate { startStopVideo(); });
            camera.DropDownItems.Add(m_mnuComposite);
            camera.DropDownItems.Add(m_mnuVideo);
            camera.DropDownItems.Add("&Image Size...", null, delegate { selectImageSize(); });
            camera.DropDownItems.Add("&Hot Pixels...", null, delegate { showDetectHotPixelForm(); });
            camera.DropDownItems.Add("&Pixel Saturation...", null, delegate { showPixelSaturationDisplay(); });
            m_menu.Items.Add(camera);
            m_compositeTimer.Tick += delegate { nextCompositeStep(); };
            pictureBox.MouseMove += pictureBox_MouseMove;
        }

        protected internal void showGainExposureIlluminationForm()
        {
            if (m_gainExposureForm == null || m_gainExposureForm.IsDisposed)
            {
                m_gainExposureForm = new ManualGainExposureIlluminationImageForm(manualMicroscopeParameters);
                m_gainExposureForm.StartPosition = FormStartPosition.Manual;
                m_gainExposureForm.Location = PointToScreen(new Point(ClientSize.Width, 0));
                m_gainExposureForm.Show(TopLevelControl as Form ?? this);
            }
            m_gainExposureForm.Activate();
        }

        /// <summary>
        /// Asks for the composite channels (kept in the Globals composite settings), then steps a
        /// CompositeImageCreation on m_compositeTimer.
        /// </summary>
        void captureComposite()
        {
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
            form.Dispose();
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
            m_compositeImageCreation = new CompositeImageCreation(pictureBox, configuration, Globals.strCompositeColorFormatDefault, manualMicroscopeParameters, null);
            m_mnuComposite.Enabled = false;
            m_compositeTimer.Interval = 50;
            m_compositeTimer.Start();
        }

        /// <summary>One composite step; the next comes after the delay it asks for, none after the last.</summary>
        void nextCompositeStep()
        {
            m_compositeTimer.Stop();
            string message;
            decimal seconds = m_compositeImageCreation.ExecuteStep(out message);
            m_messageLabel.Text = message;
            if (seconds == 0)
            {
                Globals.strLastCapturePathFile = m_compositeImageCreation.CompositePath;
                m_compositeImageCreation = null;
                m_mnuComposite.Enabled = true;
                // The composite leaves the LEDs off and its last exposure: back to the manual settings.
                ManualGainExposureIlluminationImageForm.applyToBoard(manualMicroscopeParameters);
                return;
            }
            m_compositeTimer.Interval = Math.Max(1, (int)(seconds * 1000));
            m_compositeTimer.Start();
        }

        /// <summary>Asks where to record, then records every live frame until chosen again.</summary>
        void startStopVideo()
        {
            if (recordingVideo)
            {
                int frames = m_videoFrameCount;
                stopVideoCapture();
                m_mnuVideo.Text = "&Video...";
                m_messageLabel.Text = string.Format("Video: {0} frames saved", frames);
                return;
            }
            VideoConfiguration videoConfiguration = new VideoConfiguration(Globals.filenameRoot, Globals.imageFormatDefault);
            videoConfiguration.DestinationFolder = Globals.strOnDemandVideoFolder;
            videoConfiguration.TimeStampLabel = Globals.timeStampLabelEnable;
            if (videoConfiguration.ShowDialog(this) == DialogResult.OK)
            {
                Globals.timeStampLabelEnable = videoConfiguration.TimeStampLabel;
                startVideoCapture(Path.Combine(videoConfiguration.DestinationFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss")), Globals.filenameRoot, Globals.imageFormatDefault);
                if (recordingVideo)
                {
                    m_mnuVideo.Text = "Stop &Video";
                    m_messageLabel.Text = "Recording video";
                }
            }
            videoConfiguration.Dispose();
        }

        void selectImageSize()
        {
            ImagePixelSizeSelectionForm form = new ImagePixelSizeSelectionForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                Globals.s32ImageSidePixelCount = form.m_imageSidePixelCount;
            }
            form.Dispose();
        }

        void showDetectHotPixelForm()
        {
            int side = Globals.s32ImageSidePixelCount;
            DetectHotPixelForm form = new DetectHotPixelForm(Globals.strLumaView600HelpPathFile, Globals.pixelMapFolder, side);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                int count = detectHotPixels(form.brightPixelThreshold);
                MessageBox.Show(this, string.Format("{0} hot pixels mapped to {1}.", count, HotPixelFilePath.hotPixelMapPath(side)), "Detect Hot Pixels");
            }
            form.Dispose();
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
            using (Bitmap frame = Globals.lumaUsb.GetFrame(side))
            {
                copyFrameBuffer(frame);
            }
            for (int i = 0; i < m_frameBuffer.Length; i += 3)
            {
                if (Math.Max(m_frameBuffer[i], Math.Max(m_frameBuffer[i + 1], m_frameBuffer[i + 2])) > threshold)
                {
                    lines.Add(string.Format("{0},{1}", (i / 3) % side, (i / 3) / side));
                }
            }
            Directory.CreateDirectory(Globals.pixelMapFolder);
            File.WriteAllLines(HotPixelFilePath.hotPixelMapPath(side), lines.ToArray());
            m_hotPixelMapSide = -1;
            Globals.hotPixelRemoval = true;
            Program.Log(2220, string.Format("{0} hot pixels mapped to {1}", lines.Count, HotPixelFilePath.hotPixelMapPath(side)));
            return lines.Count;
        }

        void showPixelSaturationDisplay()
        {
            if (m_pixelSaturationDisplay == null || m_pixelSaturationDisplay.IsDisposed)
            {
                m_pixelSaturationDisplay = new PixelSaturationDisplay();
                m_pixelSaturationDisplay.StartPosition = FormStartPosition.Manual;
                m_pixelSaturationDisplay.Location = PointToScreen(new Point(ClientSize.Width, ClientSize.Height / 2));
                m_pixelSaturationDisplay.Show(TopLevelControl as Form ?? this);
            }
            m_pixelSaturationDisplay.Activate();
        }

        /// <summary>Shows the colour levels of the image pixel under the cursor in the saturation display.</summary>
        void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            Bitmap image = pictureBox.Image as Bitmap;
            if (m_pixelSaturationDisplay == null || m_pixelSaturationDisplay.IsDisposed || image == null)
            {
                return;
            }
            float scale = 1, left = 0, top = 0;
            if (pictureBox.SizeMode == PictureBoxSizeMode.Zoom)
            {
                scale = Math.Min((float)pictureBox.ClientSize.Width / image.Width, (float)pictureBox.ClientSize.Height / image.Height);
                left = (pictureBox.ClientSize.Width - image.Width * scale) / 2;
                top = (pictureBox.ClientSize.Height - image.Height * scale) / 2;
            }
            int x = (int)((e.X - left) / scale), y = (int)((e.Y - top) / scale);
            if (x < 0 || y < 0 || x >= image.Width || y >= image.Height)
            {
                return;
            }
            Color c = image.GetPixel(x, y);
            m_pixelSaturationDisplay.SaturationLevelText = string.Format("Saturation Level: R/G/B: {0:F1}%, {1:F1}%, {2:F1}%", c.R * 100.0 / 255, c.G * 100.0 / 255, c.B * 100.0 / 255);
            m_pixelSaturationDisplay.PixelPositionText = string.Format("Pixel position: {0}, {1}", x, y);
        }
    }
}
