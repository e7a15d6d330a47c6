/*
 * Runs a timed capture sequence one step per call, then merges the saved images into a single
 * composite. The sequence first switches every LED off. Then, for each enabled channel (white, F1,
 * F2, F3), it sets the camera gain and exposure, lights that LED, saves the picture box's current
 * image and switches the LED off again. ExecuteStep is the only driver: each call acts on
 * m_NextStep, advances it, and returns a wait in the same seconds unit as the configured LED
 * on-time. The capture methods write per-channel file paths that SaveToFile later reads, and the
 * timestamp fixed in the constructor ties all of those file names together.
 */
using LumaviewShared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace BriroTra
{
    class CompositeImageCreation
    {
        /// <summary>
        /// Source of every per-channel setting: enable flags, gain, exposure, LED brightness, LED
        /// on-time and the output folder. It is only read here.
        /// </summary>
        CompositeImageCreationConfiguration m_configuration;
        /// <summary>
        /// Stays null until SaveToFile copies the path reported by the composite creator;
        /// CompositePath exposes it.
        /// </summary>
        string m_compositePath;
        /// <summary>
        /// Keeps the text SaveToFile returns so the COMPLETE step can hand it back as its message.
        /// </summary>
        string m_compositePathMessage;
        /// <summary>
        /// Every capture step saves whatever Image this box holds at the moment of the call; no
        /// acquisition is started here.
        /// </summary>
        PictureBox m_pbox;
        ImageLibClass m_clsILib;
        /// <summary>
        /// Channel file paths stay "" for disabled channels. The capture methods fill them, passing
        /// them by ref to BmapSave, and SaveToFile queues them.
        /// </summary>
        string m_f1FilePath = "";
        string m_f2FilePath = "";
        string m_f3FilePath = "";
        string m_whiteFilePath = "";
        ManualMicroscopeParameters m_manualMicroscopeParameters = null;
        GuiUpdateInvokation m_guiUpdateInvokation = null;
        /// <summary>
        /// Fixed once per instance with second resolution, so the four channel files and the
        /// composite of one run share the same timestamp in their names.
        /// </summary>
        string m_dateTimeOfComposite;

        /// <summary>
        /// Declaration order does not drive the run: ExecuteStep names each successor explicitly.
        /// The run starts at TURN_OFF_LED_F1, goes through F2 and F3, then TURN_OFF_LED_WHITE
        /// (value 0), and from SET_GAIN_WHITE on follows the declared order. Inserting a step means
        /// rewiring that chain.
        /// </summary>
        enum NextStep
        {
            TURN_OFF_LED_WHITE = 0,
            TURN_OFF_LED_F1,
            TURN_OFF_LED_F2,
            TURN_OFF_LED_F3,
            SET_GAIN_WHITE,
            SET_EXPOSURE_WHITE,
            ACTIVATE_LED_WHITE,

            /// <summary>
            /// Capture steps are named by colour: CAPTURE_BLUE follows the F1 steps, CAPTURE_GREEN
            /// the F2 steps and CAPTURE_RED the F3 steps, matching the LED names used in the trace
            /// messages.
            /// </summary>
            CAPTURE_WHITE,
            SET_GAIN_F1,
            SET_EXPOSURE_F1,
            ACTIVATE_LED_F1,

            CAPTURE_BLUE,
            SET_GAIN_F2,
            SET_EXPOSURE_F2,
            ACTIVATE_LED_F2,

            CAPTURE_GREEN,
            SET_GAIN_F3,
            SET_EXPOSURE_F3,
            ACTIVATE_LED_F3,

            CAPTURE_RED,
            SAVE_TO_FILE,
            COMPLETE,
        }
        /// <summary>
        /// Starts at the F1 switch-off step, not at the zero-valued white step.
        /// </summary>
        NextStep m_NextStep = NextStep.TURN_OFF_LED_F1;

        /// <summary>
        /// Format string from the caller, forwarded unchanged to every BmapSave and to the
        /// composite creator.
        /// </summary>
        private string m_strFormat = "";
        /// <summary>
        /// Only a default: the constructor overwrites it by ref through GetImageTypeParameters. It
        /// is appended directly after the name prefix when building file paths.
        /// </summary>
        private string m_imageFileExtension = "jpg";

        public CompositeImageCreation( PictureBox pbox,
                                       CompositeImageCreationConfiguration configuration,
                                       string strFormat,
                                       ManualMicroscopeParameters manualMicroscopeParameters,
                                       GuiUpdateInvokation guiUpdateInvokation)
        {
            m_pbox = pbox;
            m_configuration = configuration;
            m_clsILib = new ImageLibClass();
            m_strFormat = strFormat;
            m_manualMicroscopeParameters = manualMicroscopeParameters;
            m_guiUpdateInvokation = guiUpdateInvokation;

            // Pattern yyyyMMdd-HHmmss, used as the shared suffix source for every file name built
            // in this run.
            m_dateTimeOfComposite = DateTime.Now.ToString("yyyyMMdd-HHmmss");

            // These locals exist only to satisfy the ref parameters; the image format, JPEG
            // quality and flag are discarded and only the extension is kept.
            ImageFormat imgFmt = ImageFormat.Bmp;
            bool qUpt = false;
            int jpegQ = 0;
            ImageLibClass.GetImageTypeParameters(strFormat, ref imgFmt, ref m_imageFileExtension, ref jpegQ, ref qUpt);

            // CreateDirectory also creates missing parent folders and does nothing if the folder
            // exists, so the first capture can write straight away.
            Directory.CreateDirectory(m_configuration.strCompositeColorFolder);
        }

        /// <summary>
        /// Performs exactly one step and moves m_NextStep to its successor. msg is reset to "" on
        /// every call, so a step for a disabled channel reports an empty message but still returns
        /// its wait. Walking through all steps takes twenty calls before COMPLETE is reached.
        /// </summary>
        public decimal ExecuteStep(out string msg)
        {
            // Default wait applied to the capture and save steps, which never assign timeout
            // themselves.
            decimal timeout = 0.05M;
            msg = "";
            // The four switch-off steps each wait 0.25, so about one second passes with every LED
            // dark before the first gain change.
            if(NextStep.TURN_OFF_LED_F1 == m_NextStep)
            {
                Globals.CyUsb.LedsManage(E_LED.F1, false);
                timeout = 0.25M;
                Trace.WriteLine(string.Format("{0} - TURN_OFF_BLUE_LED", DateTime.Now.ToString("HH:mm:ss.ff")));
                msg = "Turning off blue LED";
                m_NextStep = NextStep.TURN_OFF_LED_F2;
            }
            else if(NextStep.TURN_OFF_LED_F2 == m_NextStep)
            {
                Globals.CyUsb.LedsManage(E_LED.F2, false);
                timeout = 0.25M;
                Trace.WriteLine(string.Format("{0} - TURN_OFF_GREEN_LED_F2", DateTime.Now.ToString("HH:mm:ss.ff")));
                msg = "Turning off green LED";
                m_NextStep = NextStep.TURN_OFF_LED_F3;
            }
            else if(NextStep.TURN_OFF_LED_F3 == m_NextStep)
            {
                Globals.CyUsb.LedsManage(E_LED.F3, false);
                timeout = 0.25M;
                Trace.WriteLine(string.Format("{0} - TURN_OFF_RED_LED", DateTime.Now.ToString("HH:mm:ss.ff")));
                msg = "Turning off red LED";
                m_NextStep = NextStep.TURN_OFF_LED_WHITE;
            }
            else if(NextStep.TURN_OFF_LED_WHITE == m_NextStep)
            {
                Globals.CyUsb.LedsManage(E_LED.WHITE, false);
                timeout = 0.25M;
                Trace.WriteLine(string.Format("{0} - TURN_OFF_BRIGHTFIELD_LED", DateTime.Now.ToString("HH:mm:ss.ff")));
                msg = "Turning off brightfield LED";
                m_NextStep = NextStep.SET_GAIN_WHITE;
            }
            else if(NextStep.SET_GAIN_WHITE == m_NextStep)
            {
                // The white channel is configured and captured before the three fluorescence
                // channels.
                timeout = SetGainWhite(ref msg);
                m_NextStep = NextStep.SET_EXPOSURE_WHITE;
            }
            else if(NextStep.SET_EXPOSURE_WHITE == m_NextStep)
            {
                timeout = SetExposureWhite(ref msg);
                m_NextStep = NextStep.ACTIVATE_LED_WHITE;
            }
            else if(NextStep.ACTIVATE_LED_WHITE == m_NextStep)
            {
                timeout = this.ActivateLedWhite(ref msg);
                m_NextStep = NextStep.CAPTURE_WHITE;
            }
            else if(NextStep.CAPTURE_WHITE == m_NextStep)
            {
                // No timeout is assigned here, so the 0.05 default separates the capture from the
                // next channel's gain step.
                this.CaptureWhiteImage(ref msg);
                m_NextStep = NextStep.SET_GAIN_F1;
            }
            else if(NextStep.SET_GAIN_F1 == m_NextStep)
            {
                timeout = this.SetGainF1(ref msg);
                m_NextStep = NextStep.SET_EXPOSURE_F1;
            }
            else if(NextStep.SET_EXPOSURE_F1 == m_NextStep)
            {
                timeout = SetExposureF1(ref msg);
                m_NextStep = NextStep.ACTIVATE_LED_F1;
            }
            else if(NextStep.ACTIVATE_LED_F1 == m_NextStep)
            {
                timeout = ActivateLedF1(ref msg);
                m_NextStep = NextStep.CAPTURE_BLUE;
            }
            else if(NextStep.CAPTURE_BLUE == m_NextStep)
            {
                CaptureBlueImage(ref msg);
                m_NextStep = NextStep.SET_GAIN_F2;
            }
            else if(NextStep.SET_GAIN_F2 == m_NextStep)
            {
                timeout = SetGainF2(ref msg);
                m_NextStep = NextStep.SET_EXPOSURE_F2;
            }
            else if(NextStep.SET_EXPOSURE_F2 == m_NextStep)
            {
                timeout = SetExposureF2(ref msg);
                m_NextStep = NextStep.ACTIVATE_LED_F2;
            }
            else if(NextStep.ACTIVATE_LED_F2 == m_NextStep)
            {
                timeout = ActivateLedF2(ref msg);
                m_NextStep = NextStep.CAPTURE_GREEN;
            }
            else if(NextStep.CAPTURE_GREEN == m_NextStep)
            {
                this.CaptureGreenImage(ref msg);
                m_NextStep = NextStep.SET_GAIN_F3;
            }
            else if(NextStep.SET_GAIN_F3 == m_NextStep)
            {
                timeout = SetGainF3(ref msg);
                m_NextStep = NextStep.SET_EXPOSURE_F3;
            }
            else if(NextStep.SET_EXPOSURE_F3 == m_NextStep)
            {
                timeout = SetExposureF3(ref msg);
                m_NextStep = NextStep.ACTIVATE_LED_F3;
            }
            else if(NextStep.ACTIVATE_LED_F3 == m_NextStep)
            {
                timeout = ActivateLedF3(ref msg);
                m_NextStep = NextStep.CAPTURE_RED;
            }
            else if(NextStep.CAPTURE_RED == m_NextStep)
            {
                this.CaptureRedImage(ref msg);
                m_NextStep = NextStep.SAVE_TO_FILE;
            }
            else if(NextStep.SAVE_TO_FILE == m_NextStep)
            {
                // The returned text is kept for the COMPLETE step rather than shown now.
                m_compositePathMessage = this.SaveToFile(ref msg);
                m_NextStep = NextStep.COMPLETE;
            }
            else if(NextStep.COMPLETE == m_NextStep)
            {
                // COMPLETE never advances m_NextStep: a zero return marks the end, and any further
                // call repeats the gain restore and LED shutdown and returns zero again.
                timeout = 0.0M;
                Trace.WriteLine(string.Format("{0} - complete.", DateTime.Now.ToString("HH:mm:ss.ff")));
                msg = m_compositePathMessage;
                // Gain goes back to the global value and all LEDs are switched off. Exposure keeps
                // whatever the last enabled channel set.
                RestoreGain();
                RestoreExposure();
                Globals.CyUsb.SetLedsStatusToOff();
            }
            return timeout;
        }

        /// <summary>
        /// Null until the SAVE_TO_FILE step has run.
        /// </summary>
        public string CompositePath
        {
            get
            {
                return m_compositePath;
            }
        }

        /// <summary>
        /// If F1 is disabled, no hardware call is made and msg stays as ExecuteStep left it. The
        /// 0.05 wait is still returned so the step sequence stays the same.
        /// </summary>
        private decimal SetGainF1(ref string msg)
        {
            if(m_configuration.ynCompositeColorCaptureLedsActiveF1)
            {
                byte gain = m_configuration.u8CompositeColorCaptureGainsF1;
                Globals.CyUsb.GainSet(gain);
                // The product is taken in integer math before dividing by 161.0. For example, gain
                // 80 gives 8000 / 161.0 = 49.7%, gain 161 gives 100.0%, and the byte maximum of
                // 255 gives 158.4%.
                string gainString = string.Format("{0:F1}%", (gain * 100) / 161.0);
                Trace.WriteLine(string.Format("{0} - Setting blue LED gain = {1}, {2} units.", DateTime.Now.ToString("HH:mm:ss.ff"), gainString, gain));
                msg = "Setting gain for F1";
            }
            return 0.05M;
        }

        /// <summary>
        /// Same flow as SetGainF1, driven by the F2 enable flag and gain.
        /// </summary>
        private decimal SetGainF2(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF2)
            {
                byte gain = m_configuration.u8CompositeColorCaptureGainsF2;
                Globals.CyUsb.GainSet(gain);
                string gainString = string.Format("{0:F1}%", (gain * 100) / 161.0);
                Trace.WriteLine(string.Format("{0} - Setting green LED gain = {1}, {2} units.", DateTime.Now.ToString("HH:mm:ss.ff"), gainString, gain));
                msg = "Setting gain for F2";
            }
            return 0.05M;
        }

        /// <summary>
        /// Same flow as SetGainF1, driven by the F3 enable flag and gain.
        /// </summary>
        private decimal SetGainF3(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF3)
            {
                byte gain = m_configuration.u8CompositeColorCaptureGainsF3;
                Globals.CyUsb.GainSet(gain);
                string gainString = string.Format("{0:F1}%", (gain * 100) / 161.0);
                Trace.WriteLine(string.Format("{0} - Setting red LED gain = {1}, {2} units.", DateTime.Now.ToString("HH:mm:ss.ff"), gainString, gain));
                msg = "Setting gain for F3";
            }
            return 0.05M;
        }

        /// <summary>
        /// Same flow as SetGainF1, driven by the white enable flag and gain; this runs first among
        /// the gain steps.
        /// </summary>
        private decimal  SetGainWhite(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveWhite)
            {
                byte gain = m_configuration.u8CompositeColorCaptureGainsWhite;
                Globals.CyUsb.GainSet(gain);
                string gainString = string.Format("{0:F1}%", (gain * 100) / 161.0);
                Trace.WriteLine(string.Format("{0} - Setting brightfield LED gain = {1}, {2} units.", DateTime.Now.ToString("HH:mm:ss.ff"), gainString, gain));
                msg = "Setting gain for white";
            }
            return 0.05M;
        }

        void RestoreGain()
        {
            // The byte cast keeps only the low eight bits in an unchecked context, so a global
            // gain of 300 becomes 44; values from 0 to 255 pass through unchanged.
            byte gain = (byte)Globals.s32M600Gain;
            Globals.CyUsb.GainSet(gain);
            Trace.WriteLine(string.Format("{0} - Restoring gain to {1}%.", DateTime.Now.ToString("HH:mm:ss.ff"), gain));
        }

        /// <summary>
        /// Applies the configured F1 exposure only when F1 is enabled; the wait returned is the
        /// same either way.
        /// </summary>
        decimal SetExposureF1(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF1)
            {
                int exposure = m_configuration.compositeColorCaptureExposureF1;
                Globals.CyUsb.ExposureSet(exposure);
                Trace.WriteLine(string.Format("{0} - Setting blue LED exposure = {1}.", DateTime.Now.ToString("HH:mm:ss.ff"), exposure));
                msg = "Setting exposure for F1";
            }
            return 0.05M;
        }

        decimal SetExposureF2(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF2)
            {
                int exposure = m_configuration.compositeColorCaptureExposureF2;
                Globals.CyUsb.ExposureSet(exposure);
                Trace.WriteLine(string.Format("{0} - Setting green LED exposure = {1}.", DateTime.Now.ToString("HH:mm:ss.ff"), exposure));
                msg = "Setting exposure for F2";
            }
            return 0.05M;
        }

        decimal SetExposureF3(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF3)
            {
                int exposure = m_configuration.compositeColorCaptureExposureF3;
                Globals.CyUsb.ExposureSet(exposure);
                Trace.WriteLine(string.Format("{0} - Setting red LED exposure = {1}.", DateTime.Now.ToString("HH:mm:ss.ff"), exposure));
                msg = "Setting exposure for F3";
            }
            return 0.05M;
        }

        decimal SetExposureWhite(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveWhite)
            {
                int exposure = m_configuration.compositeColorCaptureExposureWhite;
                Globals.CyUsb.ExposureSet(exposure);
                Trace.WriteLine(string.Format("{0} - Setting brightfield LED exposure = {1}.", DateTime.Now.ToString("HH:mm:ss.ff"), exposure));
                msg = "Setting exposure for white";
            }
            return 0.05M;
        }

        /// <summary>
        /// Only writes a trace line; no exposure value is sent to the camera.
        /// </summary>
        void RestoreExposure()
        {
            Trace.WriteLine(string.Format("{0} - Not restoring exposure.", DateTime.Now.ToString("HH:mm:ss.ff")));
        }

        /// <summary>
        /// Lights the F1 LED at its configured intensity and records blue as the selected single
        /// colour in Globals, which is not reset here. The configured on-time is returned even when
        /// F1 is disabled, so a disabled channel still costs that wait.
        /// </summary>
        decimal ActivateLedF1(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF1)
            {
                msg = "Turning on blue LED";
                byte ledIntensity = m_configuration.u8CompositeColorCaptureLedsBrightnessF1;
                Globals.CyUsb.SetLedIntensity(E_LED.F1, ledIntensity);
                Globals.gSingleColorSelected = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_BLUE;
            }
            return m_configuration.decCompositeColorLedOnTimeSecs;
        }

        /// <summary>
        /// Saves the picture box image silently, with no sound and no dialog, tagging its EXIF
        /// description "F1". It then switches F1 off, so the LED stays lit from the activate step
        /// through this save.
        /// </summary>
        void CaptureBlueImage(ref string msg)
        {
            if(m_configuration.ynCompositeColorCaptureLedsActiveF1)
            {
                String str2 = "F1";
                String exifDescription = str2;
                BmapSaveFunctionParameters bmapSave = new BmapSaveFunctionParameters();
                bmapSave.playSound = false;
                bmapSave.showSaveDialogBox = false;
                bmapSave.image = m_pbox.Image;
                bmapSave.strExifDescription = exifDescription;
                bmapSave.strFormat = m_strFormat;
                // The path is the folder, a directory separator, the prefix built from
                // Globals.filenameRoot plus "_F1" and the run timestamp, and the extension
                // concatenated directly.
                m_f1FilePath = m_configuration.strCompositeColorFolder + Path.DirectorySeparatorChar + ImageFileNaming.createOnDemandCompositeFilePrefixName(Globals.filenameRoot + "_F1", m_dateTimeOfComposite) + m_imageFileExtension;
                // The path is passed by ref, so whatever BmapSave leaves in it is the path
                // SaveToFile later queues.
                m_clsILib.BmapSave(bmapSave, ref m_f1FilePath);
                Globals.CyUsb.LedsManage(E_LED.F1, false);
                msg = "Snapped blue image";
                Trace.WriteLine(string.Format("{0} - Snapped blue image", DateTime.Now.ToString("HH:mm:ss.ff")));
            }
        }

        /// <summary>
        /// Same as ActivateLedF1 for the F2 LED, recording green as the selected colour.
        /// </summary>
        decimal ActivateLedF2(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF2)
            {
                msg = "Turning on green LED";
                byte ledIntensity = m_configuration.u8CompositeColorCaptureLedsBrightnessF2;
                Globals.CyUsb.SetLedIntensity(E_LED.F2, ledIntensity);
                Globals.gSingleColorSelected = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_GREEN;
            }
            return m_configuration.decCompositeColorLedOnTimeSecs;
        }

        /// <summary>
        /// Same as CaptureBlueImage for F2, with EXIF description "F2" and the "_F2" name suffix.
        /// </summary>
        void CaptureGreenImage(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF2)
            {
                String str2 = "F2";
                String exifDescription = str2;
                BmapSaveFunctionParameters bmapSave = new BmapSaveFunctionParameters();
                bmapSave.playSound = false;
                bmapSave.showSaveDialogBox = false;
                bmapSave.image = m_pbox.Image;
                bmapSave.strExifDescription = exifDescription;
                bmapSave.strFormat = m_strFormat;
                m_f2FilePath = m_configuration.strCompositeColorFolder + Path.DirectorySeparatorChar + ImageFileNaming.createOnDemandCompositeFilePrefixName(Globals.filenameRoot + "_F2", m_dateTimeOfComposite) + m_imageFileExtension;
                m_clsILib.BmapSave(bmapSave, ref m_f2FilePath);
                Globals.CyUsb.LedsManage(E_LED.F2, false);
                msg = "Snapped green image";
                Trace.WriteLine(string.Format("{0} - Snapped green image", DateTime.Now.ToString("HH:mm:ss.ff")));
            }
        }

        /// <summary>
        /// Same as ActivateLedF1 for the F3 LED, recording red as the selected colour.
        /// </summary>
        decimal ActivateLedF3(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF3)
            {
                msg = "Turning on red LED";
                byte ledIntensity = m_configuration.u8CompositeColorCaptureLedsBrightnessF3;
                Globals.CyUsb.SetLedIntensity(E_LED.F3, ledIntensity);
                Globals.gSingleColorSelected = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_RED;
            }
            return m_configuration.decCompositeColorLedOnTimeSecs;
        }

        /// <summary>
        /// Same as CaptureBlueImage for F3, with EXIF description "F3" and the "_F3" name suffix.
        /// </summary>
        void CaptureRedImage(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveF3)
            {
                String str2 = "F3";
                String exifDescription = str2;
                BmapSaveFunctionParameters bmapSave = new BmapSaveFunctionParameters();
                bmapSave.playSound = false;
                bmapSave.showSaveDialogBox = false;
                bmapSave.image = m_pbox.Image;
                bmapSave.strExifDescription = exifDescription;
                bmapSave.strFormat = m_strFormat;
                m_f3FilePath = m_configuration.strCompositeColorFolder + Path.DirectorySeparatorChar + ImageFileNaming.createOnDemandCompositeFilePrefixName(Globals.filenameRoot + "_F3", m_dateTimeOfComposite) + m_imageFileExtension;
                m_clsILib.BmapSave(bmapSave, ref m_f3FilePath);
                Globals.CyUsb.LedsManage(E_LED.F3, false);
                msg = "Snapped red image";
                Trace.WriteLine(string.Format("{0} - Snapped red image.", DateTime.Now.ToString("HH:mm:ss.ff")));
            }
        }

        /// <summary>
        /// Unlike the F1 to F3 activations, this leaves Globals.gSingleColorSelected untouched. It
        /// still returns the shared on-time when white is disabled.
        /// </summary>
        decimal ActivateLedWhite(ref string msg)
        {
            if (m_configuration.ynCompositeColorCaptureLedsActiveWhite)
            {
                msg = "Turning on brightfield LED";
                byte ledIntensity = m_configuration.u8CompositeColorCaptureLedsBrightnessWhite;
                Globals.CyUsb.SetLedIntensity(E_LED.WHITE, ledIntensity);
            }
            return m_configuration.decCompositeColorLedOnTimeSecs;
        }

        /// <summary>
        /// Same save flow as the colour captures, with EXIF description "W" and the "_W" name
        /// suffix, and switches the white LED off afterwards.
        /// </summary>
        void CaptureWhiteImage(ref string msg)
        {
            if(m_configuration.ynCompositeColorCaptureLedsActiveWhite)
            {
                String str2 = "W";
                String exifDescription = str2;
                BmapSaveFunctionParameters bmapSave = new BmapSaveFunctionParameters();
                bmapSave.playSound = false;
                bmapSave.showSaveDialogBox = false;
                bmapSave.image = m_pbox.Image;
                bmapSave.strExifDescription = exifDescription;
                bmapSave.strFormat = m_strFormat;
                m_whiteFilePath = m_configuration.strCompositeColorFolder + Path.DirectorySeparatorChar + ImageFileNaming.createOnDemandCompositeFilePrefixName(Globals.filenameRoot + "_W", m_dateTimeOfComposite) + m_imageFileExtension;
                m_clsILib.BmapSave(bmapSave, ref m_whiteFilePath);
                Globals.CyUsb.LedsManage(E_LED.WHITE, false);
                msg = "Snapped brightfield LED image";
                Trace.WriteLine(string.Format("{0} - Snapped brightfield image.", DateTime.Now.ToString("HH:mm:ss.ff")));
            }
        }

        /// <summary>
        /// Builds one queue entry per enabled channel from the paths stored by the capture steps,
        /// asks MultiFileCompositeCreation to merge them, and records the resulting path. The queue
        /// order is F1, F2, F3, then white, which differs from the capture order where white comes
        /// first.
        /// </summary>
        string SaveToFile(ref string msg)
        {
            MultiFileCompositeCreation multiFileCompositeCreation = new MultiFileCompositeCreation();

            string folderPath = m_configuration.strCompositeColorFolder;
            string format = m_strFormat;

            // We'll specify the number of LEDs to use when stacking together the R, G, and B  images composited as a single-event composite.
            Queue<ImageFileInfo> imageFileInfoQ = new Queue<ImageFileInfo>();

            // Collects "name=value" pairs of the global brightness thresholds for the log message.
            string thresholds = "";
            
            if (m_configuration.ynCompositeColorCaptureLedsActiveF1)
            {
                ImageFileInfo imageFileInfo1;
                imageFileInfo1.path = m_f1FilePath;
                imageFileInfo1.led = E_LED.F1;
                // The channel's global threshold becomes the entry's colour magnitude after an int
                // cast.
                imageFileInfo1.colorMagnitude = (int)Globals.gF1BrightnessThreshold;    // use the blue-led threshold
                imageFileInfo1.sequenceNumber = 0;
                imageFileInfo1.wellTileDescription = "";
                imageFileInfoQ.Enqueue(imageFileInfo1);
                thresholds += string.Format( "blue={0}", Globals.gF1BrightnessThreshold);
            }

            if (m_configuration.ynCompositeColorCaptureLedsActiveF2)
            {
                ImageFileInfo imageFileInfo2;
                imageFileInfo2.path = m_f2FilePath;
                imageFileInfo2.led = E_LED.F2;
                imageFileInfo2.colorMagnitude = (int)Globals.gF2BrightnessThreshold;    // use the green-led threshold
                imageFileInfo2.sequenceNumber = 0;
                imageFileInfo2.wellTileDescription = "";
                imageFileInfoQ.Enqueue(imageFileInfo2);
                // A comma goes in only if a pair is already present. With F1 disabled and F2 and
                // F3 enabled, the text reads "green=…,red=…" with no leading comma.
                if (0 < thresholds.Length)
                {
                    thresholds += ",";
                }
                thresholds += string.Format("green={0}", Globals.gF2BrightnessThreshold);
            }

            if (m_configuration.ynCompositeColorCaptureLedsActiveF3)
            {
                ImageFileInfo imageFileInfo3;
                imageFileInfo3.path = m_f3FilePath;
                imageFileInfo3.led = E_LED.F3;
                imageFileInfo3.colorMagnitude = (int)Globals.gF3BrightnessThreshold;    // use the red-led threshold
                imageFileInfo3.sequenceNumber = 0;
                imageFileInfo3.wellTileDescription = "";
                imageFileInfoQ.Enqueue(imageFileInfo3);
                if (0 < thresholds.Length)
                {
                    thresholds += ",";
                }
                thresholds += string.Format("red={0}", Globals.gF3BrightnessThreshold);
            }

            if (m_configuration.ynCompositeColorCaptureLedsActiveWhite)
            {
                ImageFileInfo imageFileInfo4;
                imageFileInfo4.path = m_whiteFilePath;
                imageFileInfo4.led = E_LED.WHITE;
                // White uses a fixed magnitude of 100 instead of a global threshold, and adds
                // nothing to the thresholds text.
                imageFileInfo4.colorMagnitude = 100;
                imageFileInfo4.sequenceNumber = 0;
                imageFileInfo4.wellTileDescription = "";
                imageFileInfoQ.Enqueue(imageFileInfo4);
            }

            // No arrow is requested, and null is passed as the last argument of Create.
            bool withArrow = false;
            // The composite's name prefix is the same root and timestamp as the channel files but
            // without a channel suffix.
            multiFileCompositeCreation.Create(ImageFileNaming.createOnDemandCompositeFilePrefixName(Globals.filenameRoot, m_dateTimeOfComposite), folderPath, format, imageFileInfoQ, withArrow, null);
            m_compositePath = multiFileCompositeCreation.CompositePath;

            string message;
            // The thresholds appear in the logged message only when the white channel is enabled;
            // otherwise only the path is logged.
            if (m_configuration.ynCompositeColorCaptureLedsActiveWhite)
            {
                message = string.Format("Saving composite image to {0}, thresholds: {1}.", m_compositePath, thresholds);
            }
            else
            {
                message = string.Format("Saving composite image to {0}.", m_compositePath);
            }
            Trace.WriteLine(message);
            // The log entry goes out under code 2100 with the same text as the trace line.
            Program.Log(2100, message);
            
            // This is the text ExecuteStep shows as msg at COMPLETE.
            string strMsg = "Saved composite image to - " + m_compositePath;
            return strMsg;
        }

        /// <summary>
        /// Builds a one-line summary of the run's settings: the LED on-time, then for each enabled
        /// channel in the order white, blue, green, red, its brightness as a percent and its gain.
        /// It ends with a period.
        /// </summary>
        string ImageDescription()
        {
            // Decimal ToString uses the current culture, so the decimal separator of the on-time
            // follows the machine's locale.
            string description = ", composite, LED setup t = " + m_configuration.decCompositeColorLedOnTimeSecs.ToString() + " sec";
            if(m_configuration.ynCompositeColorCaptureLedsActiveWhite)
            {
                float percentWhite = LedBrightnessToPercent(m_configuration.u8CompositeColorCaptureLedsBrightnessWhite);
                // The g= value is the raw configured gain byte followed by "%"; lum= comes from
                // LedBrightnessToPercent.
                description += "; " + "Brightfield: lum=" + percentWhite + "%, g=" + m_configuration.u8CompositeColorCaptureGainsWhite.ToString() + "%";
            }
            if(m_configuration.ynCompositeColorCaptureLedsActiveF1)
            {
                float percentBlue = LedBrightnessToPercent(m_configuration.u8CompositeColorCaptureLedsBrightnessF1);
                description += "; " + "blue: lum=" + percentBlue + "%, g=" + m_configuration.u8CompositeColorCaptureGainsF1.ToString() + "%";
            }
            if(m_configuration.ynCompositeColorCaptureLedsActiveF2)
            {
                float percentGreen = LedBrightnessToPercent(m_configuration.u8CompositeColorCaptureLedsBrightnessF2);
                description += "; " + "green: lum=" + percentGreen + "%, g=" + m_configuration.u8CompositeColorCaptureGainsF2.ToString() + "%";
            }
            if(m_configuration.ynCompositeColorCaptureLedsActiveF3)
            {
                float percentRed = LedBrightnessToPercent(m_configuration.u8CompositeColorCaptureLedsBrightnessF3);
                description += "; " + "red: lum=" + percentRed + "%, g=" + m_configuration.u8CompositeColorCaptureGainsF3.ToString() + "%";
            }
            description += ".";
            return description;
        }

        /// <summary>
        /// Maps the 0 to 255 LED byte to a 0 to 100 percent scale: 255 gives 100, 128 gives about
        /// 50.196, and 0 gives 0.
        /// </summary>
        float LedBrightnessToPercent(byte brightness)
        {
            float percent = brightness * 100f / 255f;
            return percent;
        }
    }
}
