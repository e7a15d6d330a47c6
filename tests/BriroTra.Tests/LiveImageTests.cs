using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BriroTra.Tests
{
    /// <summary>The live window's capture jobs on the camera and board stand-ins, in a fresh data root each.</summary>
    public class LiveImageTests : IDisposable
    {
        /// <summary>
        /// The settings copy is taken when the instance is created, before any test body changes
        /// anything, and Dispose hands it back to TestPaths.RestoreSettings.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, object> m_settings = TestPaths.SettingsNow();

        public LiveImageTests()
        {
            // Each test gets a new temp folder as the current directory, so its output does not
            // mix with another test's.
            Directory.SetCurrentDirectory(TestPaths.NewTempFolder());
        }

        public void Dispose()
        {
            TestPaths.RestoreSettings(m_settings);
        }

        static LiveImageWindow openWindow()
        {
            // Set before the constructor runs because the tests assert on 512-pixel frames, the
            // "LiveTest_" file prefix and .tif output.
            Globals.s32ImageSidePixelCount = 512;
            Globals.s32ImageRotation = 0;
            Globals.filenameRoot = "LiveTest";
            Globals.imageFormatDefault = "Tiff";
            LiveImageWindow window = new LiveImageWindow();
            window.Show();
            return window;
        }

        /// <summary>Share of the colour bytes of a raw camera frame at 255.</summary>
        static double saturatedShare()
        {
            using (Bitmap frame = Globals.lumaUsb.GetFrame(512))
            {
                // Locked as 24bpp RGB, so each pixel is three bytes. For 512 pixels a row is 1536
                // bytes, already a multiple of four, so the stride has no padding and the buffer
                // holds 786432 bytes.
                BitmapData data = frame.LockBits(new Rectangle(0, 0, 512, 512), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] bytes = new byte[data.Stride * 512];
                // The bytes are copied out before UnlockBits, after which Scan0 may no longer be
                // used.
                Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
                frame.UnlockBits(data);
                // Counts every colour byte at 255; for example 393216 saturated bytes out of
                // 786432 gives 0.5.
                return bytes.Count(b => b == 255) / (double)bytes.Length;
            }
        }

        [Fact]
        public void SnapWritesTheNamedImageAndItsThumbnail()
        {
            LiveImageWindow window = openWindow();
            // A frame is pulled through the window before snapImage, which returns the path it
            // wrote.
            window.showNextFrame();
            string path = window.snapImage();
            window.Close();
            // The image goes to the single-channel on-demand folder, named from the root plus an
            // underscore. Its thumbnail goes to a "thumbnail" subfolder as <name>.thumbnail.tif.
            // The path is also kept as the last capture.
            Assert.StartsWith(Path.Combine(Globals.strOnDemandSingleChannelFolder, "LiveTest_"), path);
            Assert.EndsWith(".tif", path);
            Assert.True(File.Exists(path));
            Assert.True(File.Exists(Path.Combine(Globals.strOnDemandSingleChannelFolder, "thumbnail", Path.GetFileNameWithoutExtension(path) + ".thumbnail.tif")));
            Assert.Equal(path, Globals.strLastCapturePathFile);
        }

        [Fact]
        public void TwoChannelCompositeIsWrittenAndTheManualLightComesBack()
        {
            LiveImageWindow window = openWindow();
            // Only F1 and F2 are chosen, which is why exactly two channel images plus one
            // composite are expected below.
            Globals.ynCompositeColorCaptureLedsActiveF1 = true;
            Globals.ynCompositeColorCaptureLedsActiveF2 = true;
            Globals.ynCompositeColorCaptureLedsActiveF3 = false;
            Globals.ynCompositeColorCaptureLedsActiveWhite = false;
            Globals.strCompositeColorFormatDefault = "Tiff";
            Globals.decCompositeColorLedOnTimeSecs = 0.3m;
            // Cleared so that the wait loop ends only on this run's composite path.
            Globals.strLastCapturePathFile = "";
            // The composite completes later, so the loop below pumps the message loop rather than
            // expecting files on return.
            window.startComposite();
            // Waits at most 30 s; on a timeout the asserts that follow fail instead of the loop.
            for (DateTime end = DateTime.Now.AddSeconds(30); !Globals.strLastCapturePathFile.Contains("Composite") && DateTime.Now < end; )
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            window.Close();
            // The default string order puts "LiveTest_Composite_" before "LiveTest_F1_…" because
            // 'C' sorts before 'F', and F1 before F2.
            string[] files = Directory.GetFiles(Globals.strOnDemandCompositeFolder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(3, files.Length);
            Assert.Matches(@"^LiveTest_Composite_.*\.tif$", files[0]);
            Assert.Matches(@"^LiveTest_F1_Composite_.*\.tif$", files[1]);
            Assert.Matches(@"^LiveTest_F2_Composite_.*\.tif$", files[2]);
            // The last capture must be the merged composite, not one of the channel images.
            Assert.Equal(Path.Combine(Globals.strOnDemandCompositeFolder, files[0]), Globals.strLastCapturePathFile);
            // The sum is zero only if both F1 and F2 read as unlit once the capture is over.
            Assert.Equal(0, Globals.CyUsb.LitIntensity(E_LED.F1) + Globals.CyUsb.LitIntensity(E_LED.F2));
        }

        [Fact]
        public void CancelInTheCompositeDialogLeavesTheLiveAndMainWindowsEnabled()
        {
            // In MICROSCOPE mode the main form opens the live window as an MDI child; Single()
            // requires exactly one of them.
            Globals.eShow = E_SHOW.MICROSCOPE;
            Program.frmMain = new MainForm();
            Program.frmMain.Show();
            Application.DoEvents();
            LiveImageWindow window = Program.frmMain.MdiChildren.OfType<LiveImageWindow>().Single();
            // The composite menu item is a private field reached by reflection; the first lambda
            // clicks it to open the dialog and the second answers that dialog with Cancel.
            TestPaths.withDialog<CompositeColorConfigurationForm>(() => ((ToolStripMenuItem)typeof(LiveImageWindow).GetField("compositeToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).PerformClick(),
                form => form.CancelButton.PerformClick());
            // After a cancel neither window may be left disabled.
            Assert.True(window.Enabled);
            Assert.True(Program.frmMain.Enabled);
            Program.frmMain.Close();
        }

        [Fact]
        public void ShortVideoWritesNumberedFramesAndTheAviSynthScript()
        {
            LiveImageWindow window = openWindow();
            string folder = Path.Combine(Globals.strOnDemandVideoFolder, "clip");
            // Frames go to the "clip" folder under the base name "Clip" as TIFF.
            window.startVideoCapture(folder, "Clip", "Tiff");
            Assert.True(window.recordingVideo);
            // Five frames while recording, numbered 000000 to 000004.
            for (int i = 0; i < 5; ++i)
            {
                window.showNextFrame();
            }
            window.stopVideoCapture();
            window.Close();
            Assert.False(window.recordingVideo);
            // An ordinal sort puts "Clip.avs" first, since '.' (46) sorts below '_' (95) whatever
            // the culture.
            Assert.Equal(new[] { "Clip.avs", "Clip_000000.tif", "Clip_000001.tif", "Clip_000002.tif", "Clip_000003.tif", "Clip_000004.tif" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray());
            // The AviSynth script reads the six-digit frame pattern; end = 4 is the last index of
            // five frames counted from 0.
            Assert.Contains("ImageSource( \"Clip_%06d.tif\", start = 0, end = 4,", File.ReadAllText(Path.Combine(folder, "Clip.avs")));
        }

        [Fact]
        public void VideoStoppedAsSoonAsItStartsEndsAndWritesItsScript()
        {
            string folder = Path.Combine(Globals.strOnDemandVideoFolder, "short");
            // Start and Stop on a thread of their own, so a Stop that never returns fails the test.
            System.Threading.Thread startStop = new System.Threading.Thread(() =>
            {
                // Two hundred Start/Stop pairs with no frame given in between, so Stop meets the
                // saver at many points of its start.
                for (int i = 0; i < 200; ++i)
                {
                    RapidThreadedImageSaver saver = new RapidThreadedImageSaver();
                    saver.Start(folder, "Short", "Tiff");
                    saver.Stop(30f);
                }
            }) { IsBackground = true };
            startStop.Start();
            // The loop must finish within 20 s; being a background thread, a hung one does not
            // keep the test process alive.
            Assert.True(startStop.Join(TimeSpan.FromSeconds(20)));
            // With no frame saved the script's last index is -1, one below the start of 0.
            Assert.Contains("end = -1,", File.ReadAllText(Path.Combine(folder, "Short.avs")));
        }

        [Fact]
        public void AutoGainBringsASaturatedImageBelowSaturation()
        {
            LiveImageWindow window = openWindow();
            window.showGainExposureIlluminationForm();
            Form form = window.OwnedForms.OfType<ManualGainExposureIlluminationImageForm>().Single();
            // Finds a control by name anywhere in the form's nested controls and fails unless
            // there is exactly one.
            Func<string, Control> control = name => form.Controls.Find(name, true).Single();
            ((NumericUpDown)control("whiteLedIllumination")).Value = 255;
            ((CheckBox)control("whiteLedCheckBox")).Checked = true;
            ((NumericUpDown)control("gainUpDown")).Value = 40;
            ((NumericUpDown)control("exposureUpDown")).Value = 1900;
            // The manual values set above (white LED 255, gain 40, exposure 1900) must saturate
            // over half the raw bytes, so auto gain has something to correct.
            Assert.True(saturatedShare() > 0.5);
            ((CheckBox)control("autoGainCheckBox")).Checked = true;
            // Up to 200 frames go through the window, each a chance for auto gain to adjust; the
            // loop stops early once at most 0.1% of the bytes sit at 255.
            for (int i = 0; i < 200 && saturatedShare() > 0.001; ++i)
            {
                window.showNextFrame();
            }
            double share = saturatedShare();
            window.Close();
            Assert.True(share <= 0.001, "still saturated: " + share);
            Assert.Equal(Globals.CyUsb.m_u8MasterGain, window.manualMicroscopeParameters.whiteLedGain);
            Assert.Equal(Globals.CyUsb.ExposureSteps, window.manualMicroscopeParameters.masterLedExposure);
        }

        [Fact]
        public void HotPixelDetectionMapsTheStandInsHotPixelsAndTheLiveImageLosesThem()
        {
            LiveImageWindow window = openWindow();
            try
            {
                Assert.Equal(5, window.detectHotPixels(100));
                string[] expected = LumaUSB_ns.LumaUSB.HotPixelFractions.Select(f => string.Format("{0},{1}", (int)(f.X * 512), (int)(f.Y * 512))).OrderBy(s => s).ToArray();
                Assert.Equal(expected, File.ReadAllLines(HotPixelFilePath.hotPixelMapPath(512)).OrderBy(s => s).ToArray());
                // Maps are kept per frame side, in the PixelMapFiles folder.
                Assert.EndsWith(Path.Combine("PixelMapFiles", "hot_pixel_map_512x512.txt"), HotPixelFilePath.hotPixelMapPath(512));
                window.showNextFrame();
                Bitmap shown = (Bitmap)window.pictureBox.Image;
                // With the map in use, the shown frame must have pure black at (64, 128).
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), shown.GetPixel(64, 128).ToArgb());
            }
            finally
            {
                // The window is closed even when an assert throws.
                window.Close();
            }
        }

        [Fact]
        public void FrameSizeFromTheImageSizeDialogSizesTheFramesAndASideNotAMultipleOfFourIsRefused()
        {
            LiveImageWindow window = openWindow();
            // Menu texts include the '&' mnemonic marker, so they are matched as written.
            ToolStripMenuItem camera = window.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Camera");
            ToolStripItem imageSize = camera.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Image Size...");
            string refusal = null;
            // One dialog a side: 256 is taken; 258 is refused (its message box closed as it shows), then Cancel.
            foreach (int side in new[] { 256, 258 })
            {
                bool done = false;
                // Runs whenever the modal loop goes idle. A visible message box has its private
                // text read and is closed; otherwise the dialog gets its side and Change once.
                EventHandler idle = delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    ImagePixelSizeSelectionForm dialog = Application.OpenForms.OfType<ImagePixelSizeSelectionForm>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        refusal = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                    else if (dialog != null && !done)
                    {
                        // Guards against filling the dialog again on later idle events while it is
                        // still open.
                        done = true;
                        ((NumericUpDown)dialog.Controls.Find("imageSidePixelCount", true).Single()).Value = side;
                        ((Button)dialog.Controls.Find("changeImageSizeButton", true).Single()).PerformClick();
                        // A refused side leaves the dialog open, so it is cancelled; an accepted
                        // side has closed it.
                        if (dialog.Visible)
                        {
                            ((Button)dialog.Controls.Find("cancelButton", true).Single()).PerformClick();
                        }
                    }
                };
                Application.Idle += idle;
                // The dialog is modal, so PerformClick returns only once it closes; the idle
                // handler drives it in the meantime.
                imageSize.PerformClick();
                Application.Idle -= idle;
                window.showNextFrame();
                // Both passes must end at 256, because refusing 258 leaves the earlier 256 in
                // force.
                Assert.Equal(new Size(256, 256), window.pictureBox.Image.Size);
                Assert.Equal(256, Globals.s32ImageSidePixelCount);
            }
            window.Close();
            Assert.Equal("The number must be a multiple of four!", refusal);
        }

        [Fact]
        public void ScaleBarLengthIsItsShareOfTheFieldOfViewAcrossTheFrame()
        {
            using (Bitmap frame = new Bitmap(400, 400, PixelFormat.Format24bppRgb))
            {
                ImageLabeling.ShowScaleBar(frame, 0.1f, 10, 0.4f, Color.White, false);
                // Takes the lowest row that is white at x = 339, 60 pixels in from the right edge,
                // as the bar's row.
                int row = Enumerable.Range(0, 400).Last(y => frame.GetPixel(399 - 60, y).R == 255);
                // The bar must be 100 of the 400 pixels, a quarter of the frame width.
                Assert.Equal(100, Enumerable.Range(0, 400).Count(x => frame.GetPixel(x, row).R == 255));
            }
        }
    }
}
