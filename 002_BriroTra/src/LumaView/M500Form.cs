/*
 * Runs the live camera window. A background BufferGetterClass thread fills colour buffers and
 * raises events. BufferGetter_Event moves each event onto the UI thread, and ImageAsyncUpdate
 * copies the ready buffer into m_bmapQUsb, draws the overlays and shows it. That one bitmap feeds
 * snapshots (BmapSave clones it), the pixel readout and frame recording through
 * RapidThreadedImageSaver. It also feeds time-lapse capture, where CollectionChangeRequest builds
 * an LED step table and m_timrAutoSnap walks it tick by tick. Capture flags, LED mode, display
 * options and the device object Globals.QUsb are shared through Globals. The constructor restores
 * geometry, Load starts the getter thread and hooks the HTTP server events, and FormClosed stops
 * the stream before it shuts the device and closes the child forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using LumaviewBasic;

namespace LumaView {
    public partial class M500Form : Form {
        /// <summary>
        /// Byte buffer sized to Globals.QUsb.m_s32BmapPixelCount. BufferGetterThreadStart
        /// reallocates it whenever it creates a new getter.
        /// </summary>
        private byte[] m_au8BitmapData;
        /// <summary>
        /// Help file handed to Help.ShowHelp while the register explorer is visible; the selected
        /// register label plus ".htm" is used as the topic.
        /// </summary>
        private string m_strSensorHelpFile = string.Empty;
        /// <summary>
        /// Despite the trailing note, this is set from the matching table row's s32Index and not
        /// from a combo box position. m_btnQusbRegExpWrite_Click uses it as the device register
        /// number.
        /// </summary>
        private int m_s32RegisterIX; // Register index of *_RegValue.SelectedIndex
        /// <summary>
        /// Last register value shown in the explorer. CheckedChanged builds it from the eight bit
        /// boxes, and m_tbxRegValue_Leave clamps it to 0..255.
        /// </summary>
        private int m_s32RegisterValue;
        /// <summary>
        /// Set when a time-lapse starts, to the current time plus Globals.decCollectionPeriodSecs.
        /// The timer tick and the short-interval path in ImageAsyncUpdate stop capture once it has
        /// passed, and the status line counts down to it.
        /// </summary>
        private DateTime m_dtimAutoSnapEndTime;
        /// <summary>
        /// 32bpp ARGB display bitmap at the device's width and height. Each frame overwrites it in
        /// place. The grid, time stamp and scale bar are drawn onto it, so they also appear in
        /// images that BmapSave clones from it.
        /// </summary>
        private Bitmap m_bmapQUsb;
        /// <summary>
        /// 16bpp grayscale bitmap of the same size as the display bitmap, allocated together with
        /// it in BufferGetterThreadStart.
        /// </summary>
        private Bitmap m_bmapLongExposure;
        /// <summary>
        /// Mouse-down position in picture box coordinates, used as the anchor for Control-drag
        /// panning in m_pbxQUsb_MouseMove.
        /// </summary>
        private Point m_ptPanStart;
        /// <summary>
        /// Set when MainEvent receives Keys.ControlKey and cleared by event 1. While it is set, a
        /// left-button drag scrolls the panel.
        /// </summary>
        private bool m_ynControlKey;
        /// <summary>
        /// Target value of the masked TickCount, in milliseconds, at which the next timed snap is
        /// expected. It is used only for the "Next snap in" countdown on the status line.
        /// </summary>
        private decimal m_decMSTicksNextSnap;
        /// <summary>
        /// Fit-to-screen factor found by ZoomCalc: the smaller of the panel-to-bitmap width and
        /// height ratios.
        /// </summary>
        private float m_sfpScale;
        /// <summary>
        /// Worker object whose RunLoop runs on m_thrdBufferGetter. It is shared across threads
        /// through plain flags such as m_ynStreamActive, ynStreamStop, m_ynStillReadRequest and
        /// m_ynRawData, and through its per-buffer state array.
        /// </summary>
        private BufferGetterClass m_clsBufferGetter;
        /// <summary>
        /// At most one getter thread is ever started; BufferGetterThreadStart returns early once
        /// this is non-null.
        /// </summary>
        private Thread m_thrdBufferGetter;
        /// <summary>
        /// Colour of the bitmap pixel under the mouse, captured only in full-size view.
        /// </summary>
        private Color m_pixelColor = Color.Empty;
        /// <summary>
        /// Percent R/G/B text for that pixel. ImageAsyncUpdate appends it to the status line.
        /// </summary>
        private string m_pixelSaturation = "";
        /// <summary>
        /// Cursor loaded from the embedded resource "Resources.Stop.cur" relative to this form's
        /// type.
        /// </summary>
        private Cursor m_curStop;
        /// <summary>
        /// Encoded time-lapse steps. An entry with a zero high nibble is an LED value to switch on,
        /// 0x80 plus LED is switch-off, 0x10 saves an image, 0x20 waits for warm-up and 0x40 ends a
        /// cycle. StepTableMake writes at most nine of the twenty slots.
        /// </summary>
        private int[] m_as32LedStepTable = new int[20];
        /// <summary>
        /// Value of the step most recently fetched by NextStepGet_s32.
        /// </summary>
        private int m_s32LedLastStep;
        /// <summary>
        /// Index of the next step to fetch; it wraps to 0 at m_s32LedStepCount.
        /// </summary>
        private int m_s32LedStepIX;
        /// <summary>
        /// Number of valid entries in the step table, including the closing 0x40.
        /// </summary>
        private int m_s32LedStepCount;
        /// <summary>
        /// Taken from bit 0x80 of Globals.u8LedMode. When set, each LED gets its own on, warm-up,
        /// save, off sequence.
        /// </summary>
        private bool m_ynLedsOnOff;
        /// <summary>
        /// Count of LED groups selected for capture (0, 1 or 2), computed by StepTableMake.
        /// </summary>
        private int m_s32LedsActive;
        /// <summary>
        /// Full collection interval in milliseconds: Globals.decCollectionIntervalSecs times 1000.
        /// </summary>
        private int m_s32IntervalTotalMSecs;
        /// <summary>
        /// Timer interval used at the end of a cycle. It is the full interval minus the time LEDs
        /// spend on, with a floor of LED_ON_AFTER_MSECS when that result is negative.
        /// </summary>
        private int m_s32IntervalRealMSecs;
        /// <summary>
        /// Warm-up wait per LED in milliseconds, used as the timer interval after a 0x20 step.
        /// </summary>
        private int m_s32OneLedOnTimeMSecs;
        /// <summary>
        /// Warm-up time multiplied by the number of active LEDs; it is subtracted from the cycle
        /// interval.
        /// </summary>
        private int m_s32AllLedsOnTimeMSecs;
        private const int LED_ON_PAD_MSECS = 5000;
        /// <summary>
        /// Settings child forms, created lazily on first use. Later clicks toggle their visibility,
        /// and FormClosed closes them.
        /// </summary>
        private M500ExposureForm m_frmXpose;
        private M500IlluminationForm m_frmIllum;
        private MicImageParmsForm m_frmImageParms;
        private M500TimeLapseForm m_frmTimeLapse;
        /// <summary>
        /// Tab-separated time-lapse log for the W channel. Its header is written when capture
        /// starts, and the tick appends a row for each saved W image.
        /// </summary>
        private string m_wTimeLapseLogPath = "";
        /// <summary>
        /// Matching log for the F1 channel; its rows are labelled "FL".
        /// </summary>
        private string m_flTimeLapseLogPath = "";
        /// <summary>
        /// Guard raised while the code itself writes to the register controls, so CheckedChanged
        /// and m_tbxRegValue_Leave return at once if they run meanwhile. Being static, it is shared
        /// by every instance of the form.
        /// </summary>
        private static bool ynIgnore;

        /// <summary>
        /// Delegate to ImageAsyncUpdate that BufferGetter_Event passes to BeginInvoke when called
        /// from the getter thread.
        /// </summary>
        public DelegateVideoBuffer m_delgVideoTransfer;
        /// <summary>
        /// Public entry to MainEvent, so other code holding the form can forward key and command
        /// codes to it.
        /// </summary>
        public delMainEvent m_delgMainEvent;
        /// <summary>
        /// Used as a milliseconds-per-second factor: it turns LED on time to milliseconds, is the
        /// fallback cycle interval, and turns remaining milliseconds into seconds for the status
        /// line.
        /// </summary>
        private const int LED_ON_AFTER_MSECS = 1000;
        /// <summary>
        /// Toggled by the F key through MainEvent. When true, ShowDisplayGrid draws onto every
        /// frame.
        /// </summary>
        private bool m_displayGrid;
        /// <summary>
        /// Toggled from the context menu. When true, the getter's average green intensity is added
        /// to the status line.
        /// </summary>
        private bool m_displayAveragePixelIntensity;
        /// <summary>
        /// Value of Globals.s32IncrementalID when the current time-lapse started;
        /// createAviSynthFiles uses it as the first frame number.
        /// </summary>
        private int m_startingSequenceNumber;

        #region Video

        /// <summary>
        /// True while frames are being recorded. ImageAsyncUpdate then queues a copy of each frame
        /// to m_rapidThreadedImageSaver.
        /// </summary>
        private bool m_movieMode;
        /// <summary>
        /// Frame saver created once in the constructor and reused for each Start/Stop recording
        /// session.
        /// </summary>
        private RapidThreadedImageSaver m_rapidThreadedImageSaver;
        /// <summary>
        /// Recording start time, used to report the total duration when recording stops.
        /// </summary>
        private DateTime m_videoStartTime;
        #endregion

        /// <summary>
        /// Builds the controls and restores the saved window bounds. The bounds are clamped to the
        /// parent's client area: for a 1024x768 parent and a saved "900,10,300,500,Norm", 900+300
        /// exceeds 1024, so X becomes 5 and width 1004.
        /// </summary>
        public M500Form() {
            string strTemp = string.Empty;
            string[] astrFields;

            System.Diagnostics.Trace.WriteLine("M500Form() CTOR.");
            this.InitializeComponent();

            string strWidthHeight = LumaView.Properties.Settings.Default.strMicroXYWH;
            Program.Log(2400, "MicroscopeForm loading");
            // The setting must hold at least five comma fields (x, y, width, height, "Max" or
            // "Norm"), in the format FormClosed writes. Fewer fields make the index reads below
            // throw.
            astrFields = strWidthHeight.Split(new char[] { ',' });
            Int32 s32X = Convert.ToInt32(astrFields[0]);
            Int32 s32Y = Convert.ToInt32(astrFields[1]);
            Int32 s32Width = Convert.ToInt32(astrFields[2]);
            Int32 s32Height = Convert.ToInt32(astrFields[3]);
            // A negative saved position is reset, X to 5 and Y to 0, before the size checks.
            if (s32X < 0) s32X = 5;
            if (s32Y < 0) s32Y = 0;
            Size szeWindow = Program.frmMain.ClientSize;
            if ((s32X + s32Width) > szeWindow.Width) {
                s32X = 5;
                s32Width = szeWindow.Width - 20;
            }
            // Height overflow resets Y to 5 and leaves a 35-pixel margin below the parent's client
            // height.
            if ((s32Y + s32Height) > szeWindow.Height) {
                s32Y = 5;
                s32Height = szeWindow.Height - 35;
            }
            this.Location = new Point(s32X, s32Y);
            this.Size = new Size(s32Width, s32Height);

            if (astrFields[4] == "Max") {
                this.WindowState = FormWindowState.Maximized;
            }

            // Manual start position makes the form honour the Location set above instead of a
            // system-chosen spot.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Globals.ynMicroscopeActive = true;              // Display of Image thread active.
            // The delegates are created before Load because the getter thread and MainEvent
            // callers depend on them from the first frame or key onward.
            this.m_delgVideoTransfer = new DelegateVideoBuffer(this.ImageAsyncUpdate);
            this.m_curStop = new Cursor(this.GetType(), "Resources.Stop.cur");
            this.m_delgMainEvent = new delMainEvent(MainEvent);
                       
            try {
                // Waits up to 2 ms for the shared device mutex. An AbandonedMutexException is
                // caught, its message is discarded, and the finally block releases the mutex in
                // every case.
                Globals.mutxQUsb.WaitOne(2, false);
            }
            catch (AbandonedMutexException srcException) {
                string strErrorMessage = srcException.Message;
            }
            finally {
                Globals.mutxQUsb.ReleaseMutex();
            }

            // A single saver serves every recording session for the life of the form.
            m_rapidThreadedImageSaver = new RapidThreadedImageSaver();
            m_pixelColor = new Color();
            // The form ends up maximized whatever was saved, so the bounds restored above only
            // take effect when the user restores the window.
            this.WindowState = FormWindowState.Maximized;
        }

        private void MicroscopeForm_Load(object sender, System.EventArgs e) {
            // Names the UI thread once, for tracing, if it has no name yet.
            if (System.Threading.Thread.CurrentThread.Name == null) {
                System.Threading.Thread.CurrentThread.Name = "Microscope";
            }
            m_gbxRegisterExplorer.Visible = false;
            // Picks register explorer visibility from a setting. 1 shows it. 2 shows it only when
            // the device reports sensor ID 151, and then stores 1 so later loads show it directly.
            // Any other value leaves it hidden.
            switch (LumaView.Properties.Settings.Default.s32QUsbControlShow) {
                case 1:
                    m_gbxRegisterExplorer.Visible = true;
                    break;
                case 2:
                    if (Globals.QUsb.m_s32SensorID == 151) {
                        m_gbxRegisterExplorer.Visible = true;
                        LumaView.Properties.Settings.Default.s32QUsbControlShow = 1;
                    }
                    break;
                case 0:
                default:
                    break;
            }
            // Lays the panel out from the group box bottom even while the box is hidden. With the
            // designer values (Y 42, height 38) the panel top is 83.
            m_panQUsb.Top = m_gbxRegisterExplorer.Bottom + 3;
            m_panQUsb.Height = m_statMicro.Top - m_panQUsb.Top;
            m_panQUsb.Width = (this.Width - 10);
            // Green-only wins when both colour modes were saved as true. RGB is checked only when
            // neither mode is set, so exactly one colour item starts checked.
            if (Globals.ynGreenOnly == true) {
                Globals.ynRenderAsGray = false;
            }
            cmnuMicroscopeColorsGOnly.Checked = Globals.ynGreenOnly;
            cmnuMicroscopeColorsGOnlyAsGray.Checked = Globals.ynRenderAsGray;
            if ((Globals.ynGreenOnly == false) && (Globals.ynRenderAsGray == false)) {
                cmnuMicroscopeColorsRGB.Checked = true;
            }
            // Fills the register list for the connected sensor before streaming starts.
            DeviceRegisterCbxPopulate();
            // Creates the display bitmap and starts the getter thread. It must run before ZoomCalc
            // below, which reads m_bmapQUsb's size.
            BufferGetterThreadStart();
            if (Globals.strLastCapturePathFile.Length > 0) {
                cmnuMicroscopeViewLastCapture.Visible = true;
            }
            // HTTP requests to start or stop collection or to capture now arrive here. Each
            // handler re-invokes itself on the UI thread, and FormClosed removes all three.
            Globals.httpServer.EveCollectionOn += new EventHandler(CollectionOnRequest);
            Globals.httpServer.EveCollectionOff += new EventHandler(CollectionOffRequest);
            Globals.httpServer.EveCaptureNow += new EventHandler(CaptureNowRequest);
            SplashClass.Close();
            m_statMicro.Visible = Globals.ynMicroscopeStatusStrip;
            cmnuMicroscopeStatusStrip.Checked = Globals.ynMicroscopeStatusStrip;
            ToolbarAdjust();
            // Applies the saved fit-to-screen mode only after the bitmap exists.
            if (Globals.ynQUsbFitToScreen == true) {
                ZoomCalc();
            }
        }   // End of MicroscopeForm_Load()-----------------------------------------------------------

        /// <summary>
        /// Applies the toolbar visibility and size from Globals: 32-pixel images on a 47-pixel bar,
        /// or 16-pixel images on a 22-pixel bar. It then recomputes the panel height, which checks
        /// the bar height against 39.
        /// </summary>
        private void ToolbarAdjust() {
            System.Drawing.Size szeButtons = new System.Drawing.Size(32, 32);
            int s32Height = 47;

            m_tbar.Visible = Globals.ynMicroscopeToolbar;
            if (m_tbar.Visible == true) {
                cmnuMicroShowToolbar.Text = "Hide Toolbar";
            } else {
                cmnuMicroShowToolbar.Text = "Show Toolbar";
            }
            // AutoSize is turned off so the explicit Height below is kept and not recomputed from
            // the items.
            m_tbar.AutoSize = false;
            if (Globals.ynMicroToolbarBig == false) {
                szeButtons.Height = 16;
                szeButtons.Width = 16;
                s32Height = 22;
            }
            m_tbar.ImageScalingSize = szeButtons;
            m_tbar.Height = s32Height;
            MicroscopeForm_Resize(null, null);
        }
        //-------------------------------------------------------

        private void MicroscopeForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Saves the window bounds, then stops the video stream, the getter thread and the
            // device in that order, unhooks the HTTP events and closes the child forms.
            string strXYWH;
            string strMax = "Norm";

            // DoEvents lets the status text paint before the blocking wait below.
            m_slblReady.Text = "Stopping Video Stream and discarding buffers, please wait";
            Application.DoEvents();
            Globals.ynMicroscopeActive = false;
            // Bounds are written only when not minimized, as "left,top,width,height,Max|Norm", the
            // format the constructor parses.
            if (this.WindowState != FormWindowState.Minimized) {
                if (this.WindowState == FormWindowState.Maximized) {
                    strMax = "Max";
                }
                strXYWH = string.Format("{0},{1},{2},{3},{4}", this.Left, this.Top, this.Width, this.Height, strMax);
                LumaView.Properties.Settings.Default.strMicroXYWH = strXYWH;
            }

            // Asks the getter to stop, then polls every 200 ms until it clears m_ynStreamActive.
            // The UI thread stays in this loop until that flag changes.
            if (m_clsBufferGetter.m_ynStreamActive == true) {
                m_clsBufferGetter.ynStreamStop = true;
            }
            while (m_clsBufferGetter.m_ynStreamActive == true) {
                Thread.Sleep(200);
            }
            // The thread is aborted and joined before the device is shut down and closed, so the
            // loop is no longer running when the device goes away.
            m_thrdBufferGetter.Abort();
            m_thrdBufferGetter.Join();
            Globals.QUsb.ShutDown();
            Globals.QUsb.Close();

            // Unhooks the same three handlers that Load attached.
            Globals.httpServer.EveCollectionOn -= CollectionOnRequest;
            Globals.httpServer.EveCollectionOff -= CollectionOffRequest;
            Globals.httpServer.EveCaptureNow -= CaptureNowRequest;

            // Each child form is hidden before it is closed. Forms never opened are still null and
            // are skipped.
            if (m_frmTimeLapse != null) {
                m_frmTimeLapse.Visible = false;
                m_frmTimeLapse.Close();
            }
            if (m_frmImageParms != null) {
                m_frmImageParms.Visible = false;
                m_frmImageParms.Close();
            }
            if (m_frmIllum != null) {
                m_frmIllum.Visible = false;
                m_frmIllum.Close();
            }
            if (m_frmXpose != null) {
                m_frmXpose.Visible = false;
                m_frmXpose.Close();
            }
        }   // End of MicroscopeForm_FormClosed()------------------------------------------------

        /// <summary>
        /// Creates the getter and hooks its event before the thread starts, so no event is raised
        /// without a handler.
        /// </summary>
        private void BufferGetterThreadStart() {
            if (m_thrdBufferGetter != null) {
                return;
            }
            m_clsBufferGetter = new BufferGetterClass();
            m_clsBufferGetter.pfncBufferGetterEvent += new delgBufferGetterEvent(BufferGetter_Event);
            Globals.QUsb.LandezaBoardInit_yn();

            // Ensure that the QUsb contains the same gain values as the Globals-persistent backup values.
            const ushort redRegister = 2;
            const ushort blueRegister = 1;
            const ushort greenRegister = 5;
            Globals.QUsb.CtrlRegisterWrite_yn(redRegister, Globals.redGain);
            Globals.QUsb.CtrlRegisterWrite_yn(blueRegister, Globals.blueGain);
            Globals.QUsb.CtrlRegisterWrite_yn(greenRegister, Globals.greenGain);

            // Tells the getter how many bytes a bitmap buffer holds, taken from the device's pixel
            // count.
            m_clsBufferGetter.u32BmapBufLength = (uint)(Globals.QUsb.m_s32BmapPixelCount);
            // Drops any earlier buffers before allocating new ones at the current device size.
            if (m_au8BitmapData != null) {
                m_au8BitmapData = null;
            }
            if (m_bmapQUsb != null) {
                m_bmapQUsb = null;
            }
            if (m_bmapLongExposure != null) {
                m_bmapLongExposure = null;
            }

            m_au8BitmapData = new byte[Globals.QUsb.m_s32BmapPixelCount];
            // Display bitmap uses 32bpp ARGB. ImageAsyncUpdate copies raw buffer bytes straight
            // into it, so each buffer must be laid out as 32bpp rows of this width.
            m_bmapQUsb = new Bitmap(Globals.QUsb.m_s32ImageWidth,
                                        Globals.QUsb.m_s32ImageHeight,
                                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            m_bmapLongExposure = new Bitmap(Globals.QUsb.m_s32ImageWidth ,
                                        Globals.QUsb.m_s32ImageHeight,
                                        System.Drawing.Imaging.PixelFormat.Format16bppGrayScale);
            // Background thread, so it does not keep the process alive if the form goes away
            // without FormClosed.
            ThreadStart threadBufferGetter = new ThreadStart(m_clsBufferGetter.RunLoop);
            this.m_thrdBufferGetter = new Thread(threadBufferGetter);
            m_thrdBufferGetter.Name = "BufferGetter";
            m_thrdBufferGetter.IsBackground = true;
            m_thrdBufferGetter.Start();
            // The UI side marks the stream active right after Start. FormClosed and
            // m_pbxQUsb_Click read this flag.
            m_clsBufferGetter.m_ynStreamActive = true;
            m_slblReady.Text = "Ready";
        }   // End of BufferGetterThreadStart()-------------------------------------

        /// <summary>
        /// Writes the edited hex value to the selected device register, then stores it in the
        /// register table row matched by label. When parsing fails, only a log entry is made and
        /// u16Value stays 0.
        /// </summary>
        private void m_btnQusbRegExpWrite_Click(object sender, EventArgs e) {
            string strLabel;
            string strWhere;
            ushort reg = 0, u16Value = 0;
            bool ynResult = ushort.TryParse(
                m_tbxRegValue.Text,
                System.Globalization.NumberStyles.HexNumber,
                null,
                out u16Value);
            if (ynResult == false) {
                Program.Log(4510, "m_btnQusbRegExpWrite_Click() int.TryParse() failed");
            }
            System.Diagnostics.Trace.WriteLine(string.Format("Reg = {0}, value = {1}.", m_s32RegisterIX, u16Value));

            reg = (ushort)m_s32RegisterIX;

            ynResult = Globals.QUsb.CtrlRegisterWrite_yn(reg, u16Value);
            strLabel = m_cbxRegExpRegister.SelectedItem.ToString();
            // Single quotes in the label are doubled for the DataTable filter syntax, so a label
            // A'B gives txtLabel='A''B'.
            strWhere = "txtLabel='" + strLabel.Replace("'", "''") + "'";
            ListDset.tblRegistersRow[] ardr = (ListDset.tblRegistersRow[])(
                Globals.dsetList.tblRegisters.Select(strWhere));
            // With no matching row, the device has already been written but the row and the dirty
            // highlight are left as they were.
            if (ardr.Length < 1) {
                return;
            }
            ListDset.tblRegistersRow dr = ardr[0];
            dr.BeginEdit();
            dr.s32Value = u16Value;
            dr.EndEdit();
            // Flags the shared dataset as changed, then clears the green highlight and disables
            // Write.
            Globals.ynDsetDirty = true;
            this.RegisterValuesDirty(false);
        }   // End of m_btnRegExpWriteWrite_Click()-------------------------------------------------------

        /// <summary>
        /// The Hide button goes through ControlToShow(0), which also stores 0 in the settings, so
        /// the explorer stays hidden on the next load.
        /// </summary>
        private void m_btnQusbRegExpReset_Click(object sender, EventArgs e) {
            ControlToShow(0);
        }   // End of m_btnRegExpReset_Click()-------------------------------------------------------

        private void DeviceRegisterCbxPopulate() {
            int s32Index = 0;
            // Filters the register table to rows for the connected sensor's ID, sorted by
            // txtLabel, and adds their labels to the combo box. Nothing is added when there are no
            // matches, and repeated calls append again.
            string strQuery = "s32SensorID=" + Globals.QUsb.m_s32SensorID.ToString();
            ListDset.tblRegistersRow[] ardr = (ListDset.tblRegistersRow[])(
                Globals.dsetList.tblRegisters.Select(strQuery, "txtLabel"));
            if (ardr.Length < 1) {
                return;
            }
            while (s32Index < ardr.Length) {
                ListDset.tblRegistersRow dr = ardr[s32Index++];
                this.m_cbxRegExpRegister.Items.Add(dr.txtLabel);
            }
        }   // End of DeviceRegisterCbxPopulate()--------------------------------


        /// <summary>
        /// On a new register selection, enables editing unless the row is read-only, then reads the
        /// live value from the device and shows it as two hex digits (10 shows as "0A").
        /// </summary>
        private void m_cbxRegExpRegister_SelectionChangeCommitted(object sender, EventArgs e) {
            string strLabel = m_cbxRegExpRegister.SelectedItem.ToString();
            string strWhere = "txtLabel='" + strLabel.Replace("'", "''") + "'";
            ListDset.tblRegistersRow[] ardr = (ListDset.tblRegistersRow[])(
                Globals.dsetList.tblRegisters.Select(strWhere));
            if (ardr.Length < 1) {
                return;
            }
            ListDset.tblRegistersRow dr = ardr[0];
            ushort s32RegSavedValue = 0;
            if (dr.IsNull("s32Value") == false) { s32RegSavedValue = (ushort)dr.s32Value; }
            bool ynReadOnly = dr.ynReadOnly;
            this.m_chkBit7.Enabled = !ynReadOnly;
            this.m_chkBit6.Enabled = !ynReadOnly;
            this.m_chkBit5.Enabled = !ynReadOnly;
            this.m_chkBit4.Enabled = !ynReadOnly;
            this.m_chkBit3.Enabled = !ynReadOnly;
            this.m_chkBit2.Enabled = !ynReadOnly;
            this.m_chkBit1.Enabled = !ynReadOnly;
            this.m_chkBit0.Enabled = !ynReadOnly;
            this.m_tbxRegValue.Enabled = !ynReadOnly;
            this.m_s32RegisterIX = dr.s32Index;
            ushort s32RegisterValue;
            // The value comes from the device, not from the table's stored s32Value.
            bool ynResult = Globals.QUsb.CtrlRegisterRead_yn((ushort)m_s32RegisterIX, out s32RegisterValue);
            m_tbxRegValue.Text = s32RegisterValue.ToString("X2");
            m_s32RegisterValue = s32RegisterValue;
            // On a failed read, the text box turns salmon and Write is disabled. Otherwise the
            // dirty highlight is cleared, which also disables Write until an edit is made.
            if (ynResult == false) {
                strWhere = string.Format(
                    "CtrlRegisterRead_yn( {0} ) failed - {1}",
                    strLabel,
                    Globals.QUsb.LastError_str());
                Program.Log(6510, strWhere);
                this.m_tbxRegValue.BackColor = Color.LightSalmon;
                this.m_btnQusbRegExpWrite.Enabled = false;
            }
            else {
                this.m_tbxRegValue.BackColor = System.Drawing.SystemColors.Control;
                this.RegisterValuesDirty(false);
            }
            // The bit boxes are refreshed from whatever the read produced, including after a
            // failed read.
            this.CheckBoxesUpdate(s32RegisterValue);
        }   // End of m_cbxRegExpRegister_SelectionChangeCommitted()--------------

        /// <summary>
        /// Mirrors the low eight bits of the value into the checkboxes, with bit 7 on the left.
        /// 0xA5 checks bits 7, 5, 2 and 0.
        /// </summary>
        private void CheckBoxesUpdate(int s32Value) {
            ynIgnore = true;
            this.m_chkBit7.Checked = ((s32Value & 0x80) == 0) ? false : true;
            this.m_chkBit6.Checked = ((s32Value & 0x40) == 0) ? false : true;
            this.m_chkBit5.Checked = ((s32Value & 0x20) == 0) ? false : true;
            this.m_chkBit4.Checked = ((s32Value & 0x10) == 0) ? false : true;
            this.m_chkBit3.Checked = ((s32Value & 0x08) == 0) ? false : true;
            this.m_chkBit2.Checked = ((s32Value & 0x04) == 0) ? false : true;
            this.m_chkBit1.Checked = ((s32Value & 0x02) == 0) ? false : true;
            this.m_chkBit0.Checked = ((s32Value & 0x01) == 0) ? false : true;
            ynIgnore = false;
        }   // End of CheckBoxesUpdate()----------------------------------------------

        /// <summary>
        /// Shows pending edits in light green and enables Write. When the value is clean, the
        /// system Control colour returns and Write is disabled.
        /// </summary>
        private void RegisterValuesDirty(bool ynDirty) {
            Color clr;
            if (ynDirty == true) {
                clr = Color.LightGreen;
                this.m_btnQusbRegExpWrite.Enabled = true;
            }
            else {
                clr = System.Drawing.SystemColors.Control;
                this.m_btnQusbRegExpWrite.Enabled = false;
            }
            this.m_chkBit7.BackColor = clr;
            this.m_chkBit6.BackColor = clr;
            this.m_chkBit5.BackColor = clr;
            this.m_chkBit4.BackColor = clr;
            this.m_chkBit3.BackColor = clr;
            this.m_chkBit2.BackColor = clr;
            this.m_chkBit1.BackColor = clr;
            this.m_chkBit0.BackColor = clr;
            this.m_tbxRegValue.BackColor = clr;
            this.m_btnQusbRegExpWrite.BackColor = clr;
        }

        /// <summary>
        /// Rebuilds the register value from all eight boxes rather than from the clicked box's Tag,
        /// so the result always matches what is shown. Bits 7 and 0 checked gives 0x81 and the text
        /// "81".
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e) {
            int s32Value = 0;

            if (ynIgnore == true) {
                return;
            }
            if (m_chkBit7.Checked == true) { s32Value += 0x80; }
            if (m_chkBit6.Checked == true) { s32Value += 0x40; }
            if (m_chkBit5.Checked == true) { s32Value += 0x20; }
            if (m_chkBit4.Checked == true) { s32Value += 0x10; }
            if (m_chkBit3.Checked == true) { s32Value += 0x08; }
            if (m_chkBit2.Checked == true) { s32Value += 0x04; }
            if (m_chkBit1.Checked == true) { s32Value += 0x02; }
            if (m_chkBit0.Checked == true) { s32Value += 0x01; }
            m_tbxRegValue.Text = s32Value.ToString("X2");
            m_s32RegisterValue = s32Value;
            RegisterValuesDirty(true);
        }   // End of CheckedChanged()--------------------------------------------------

        /// <summary>
        /// Normalises the typed hex text when focus leaves the box. Unparsable text becomes 0,
        /// "1FF" (511) is clamped to 255 and shown "FF", and "FFFFFFFF" parses as -1 and becomes 0.
        /// </summary>
        private void m_tbxRegValue_Leave(object sender, EventArgs e) {
            int s32RegisterValue = 0;
            if (ynIgnore == true) {
                return;
            }
            bool ynResult = int.TryParse(
                m_tbxRegValue.Text,
                System.Globalization.NumberStyles.HexNumber,
                null,
                out s32RegisterValue);
            if (ynResult == false) {
                s32RegisterValue = 0;
            } else if (s32RegisterValue > 255) {
                s32RegisterValue = 255;
            } else if (s32RegisterValue < 0) {
                s32RegisterValue = 0;
            }
            ynIgnore = true;
            this.m_tbxRegValue.Text = s32RegisterValue.ToString("X2");
            ynIgnore = false;
            CheckBoxesUpdate(s32RegisterValue);
            m_s32RegisterValue = s32RegisterValue;
            // Marks the value dirty even when the text was unchanged.
            RegisterValuesDirty(true);
        }   // End of m_tbxRegValue_Leave()------------------------------------------------

        private void m_btnRegExpResetRegisters_Click(object sender, EventArgs e) {
        }   // End of m_btnRegExpResetRegisters_Click()-------------------------------------------

        /// <summary>
        /// Saves a clone of the displayed frame. Time-series saves use a six-digit sequence ID.
        /// Other saves use the day of year plus HHmmssff, so day 45 at 13:05:07.25 gives
        /// "04513050725"; then "_" and the active LED name are appended. Only single captures with
        /// ynForceAutoSave false and auto-save off show the save dialog.
        /// </summary>
        private void BmapSave(bool ynTimeSeries, bool ynForceAutoSave, bool audioFeedback) {
            ImageFormat imgformat = System.Drawing.Imaging.ImageFormat.Bmp;
            ImageCodecInfo theJpegCodecInfo;
            System.Drawing.Imaging.Encoder encoderQuality;
            EncoderParameter encoderParameter;
            EncoderParameters jpegParameters;
            string strPath;
            int s32Quality = LumaView.Properties.Settings.Default.s32JpegQuality;
            string strExtension = "jpg";
            bool ynJpeg = false;
            string strFormatDefault = LumaView.Properties.Settings.Default.strFormatDefault; 
            bool ynAddProps = false;
            string strIdentifier = string.Empty;
            Bitmap bmapTmp = null;
            string strAdditionalExtension = string.Empty;
            string strFullFileFolder = Globals.strTimeSeriesFolder;

            // Maps the format setting to an encoder and extension. Any unknown value falls through
            // to JPEG. EXIF properties are added only for TIFF and JPEG.
            switch (strFormatDefault) {
                case "Bitmap":
                    imgformat = System.Drawing.Imaging.ImageFormat.Bmp;
                    strExtension = ".bmp";
                    break;
                case "Gif":
                    imgformat = System.Drawing.Imaging.ImageFormat.Gif;
                    strExtension = ".gif";
                    break;
                case "Png":
                    imgformat = System.Drawing.Imaging.ImageFormat.Png;
                    strExtension = ".png";
                    break;
                case "Tiff":
                    imgformat = System.Drawing.Imaging.ImageFormat.Tiff;
                    strExtension = ".tif";
                    ynAddProps = true;
                    break;
                case "Wmf":
                    imgformat = System.Drawing.Imaging.ImageFormat.Wmf;
                    strExtension = ".wmf";
                    break;
                case "Jpeg":
                default:
                    imgformat = System.Drawing.Imaging.ImageFormat.Jpeg;
                    strExtension = ".jpg";
                    ynAddProps = true;
                    break;
            }

            // Images go into a subfolder named after the active LED, which is created when it does
            // not exist yet.
            if (Globals.QUsb.m_strLedsActive.Length > 0) {
                strFullFileFolder += "\\" + Globals.QUsb.m_strLedsActive;
            }
            if (Directory.Exists(strFullFileFolder) == false) {
                Directory.CreateDirectory(strFullFileFolder);
            }

            System.DateTime dtimNow;
            if (ynTimeSeries) {
                strIdentifier = Globals.s32IncrementalID.ToString("000000");
            }
            else {
                dtimNow = System.DateTime.Now;
                strIdentifier = dtimNow.DayOfYear.ToString("000") + DateTime.Now.ToString("HHmmssff");
            }

            strIdentifier += "_";
            strIdentifier += Globals.QUsb.m_strLedsActive;

            // A clone is saved so that frames arriving while the dialog is open or the file is
            // being written do not change the image.
            bmapTmp = (Bitmap)m_bmapQUsb.Clone();

            if (ynTimeSeries) {
                strPath = strFullFileFolder +
                            "\\" + LumaView.Properties.Settings.Default.strTimeSeriesFilenameRoot +
                            "_" + strIdentifier + strAdditionalExtension + strExtension;
            } else {
                strPath = strFullFileFolder +
                            "\\" + LumaView.Properties.Settings.Default.strSingleCaptureFilenameRoot +
                            "_" + strIdentifier + strAdditionalExtension + strExtension;
                if (ynForceAutoSave == false) {
                    if (LumaView.Properties.Settings.Default.ynAutoSaveSingleCapture == false) {
                        m_dlgFileSave.FileName = strPath;
                        if (m_dlgFileSave.ShowDialog(this) != DialogResult.OK) {
                            bmapTmp.Dispose();
                            return;
                        }
                        strPath = m_dlgFileSave.FileName;
                        // When the user types a name without an extension, the format's default
                        // extension is appended.
                        string strChosenExtension = Path.GetExtension(strPath);
                        if (strChosenExtension.Length < 1) {
                            strPath += strExtension; 
                        }
                    }
                }
            }
            // The last capture path is recorded before the save is attempted, so it is set even
            // when the save throws.
            Globals.strLastCapturePathFile = strPath;
            cmnuMicroscopeViewLastCapture.Visible = true;
            // Save the Image.

            try {
                // JPEG uses the codec found by MIME type, with the quality taken from the
                // settings. If no such codec is found, ynJpeg stays false and the generic Save
                // below runs instead.
                if (imgformat == System.Drawing.Imaging.ImageFormat.Jpeg) {
                    encoderQuality = System.Drawing.Imaging.Encoder.Quality;
                    encoderParameter = new EncoderParameter(encoderQuality, (long)s32Quality);
                    jpegParameters = new EncoderParameters(1);
                    jpegParameters.Param[0] = encoderParameter;
                    theJpegCodecInfo = ImageCodecInfoGet_icdi("image/jpeg");
                    if (theJpegCodecInfo != null) {
                        if (ynAddProps == true) {
                            PropertiesCreate(bmapTmp);
                        }
                        bmapTmp.Save(strPath, theJpegCodecInfo, jpegParameters);
                        strFormatDefault = "Saved displayed image to - " + strPath;
                        Program.Log(1520, strFormatDefault);
                        m_slblReady.Text = strFormatDefault;
                        if (Globals.soundSnap != null) {
                            if (audioFeedback) Globals.soundSnap.Play();
                        }
                        ynJpeg = true;
                    }
                }
                // Non-JPEG formats, and JPEG without a codec, are saved with the plain format
                // overload.
                if (ynJpeg == false) {
                    if (ynAddProps == true) {
                        PropertiesCreate(bmapTmp);
                    }
                    bmapTmp.Save(strPath, imgformat);
                    strFormatDefault = "Saved displayed image to - " + strPath;
                    Program.Log(1530, strFormatDefault);
                    m_slblReady.Text = strFormatDefault;
                    if (Globals.soundSnap != null) {
                        if (audioFeedback) Globals.soundSnap.Play();
                    }

                }
            }
            catch (Exception excp) {
                Program.Log(4630, "Failed to Save - " + strPath + "  " + excp.Message);
            }
            if (bmapTmp != null) {
                bmapTmp.Dispose();
                bmapTmp = null;
            }
        }   // End of BmapSave()-----------------------------------------------------------

        /// <summary>
        /// Adds make, model, description and date-time tags to the bitmap, or nothing when
        /// Globals.propItem is null. The description is built from a settings prefix, the active
        /// LED and either "AutoGain" or "Gain G%, Exposure E%", e.g. "...  W Led, Gain 40%,
        /// Exposure 60%".
        /// </summary>
        private void PropertiesCreate(Bitmap bmapDst) {
            int exidID;
            string strDefault = string.Empty;
            

            if (Globals.propItem == null) {
                return;
            }
            exidID = (int)(EXIF_IDS.EXIF_IDS_EXIF_MAKE); // type = 2
            PropertyIDAdd(bmapDst, exidID, "LandeZa");
            exidID = (int)(EXIF_IDS.EXIF_IDS_EXIF_MODEL); // type = 2
            strDefault = "Landeza 500 Microscope";
            PropertyIDAdd(bmapDst, exidID, strDefault);
            strDefault = LumaView.Properties.Settings.Default.strMicroEXIFDescProp + "  ";
            if (Globals.QUsb.m_strLedsActive.Length > 0) {
                strDefault = strDefault + Globals.QUsb.m_strLedsActive + " Led, ";
            }
            if (Globals.QUsb.m_ynLastAutoGain == true) {
                strDefault += "AutoGain";
            } else {
                strDefault += (string.Format("Gain {0}%, Exposure {1}%",
                    Globals.QUsb.m_u8LastGainPercent.ToString(),
                    Globals.QUsb.m_u8LastExposurePercent.ToString()));
            }
            exidID = (int)(EXIF_IDS.EXIF_IDS_EXIF_IMAGE_DESCRIPTION); // type = 2
            PropertyIDAdd(bmapDst, exidID, strDefault);
            exidID = (int)(EXIF_IDS.EXIF_IDS_EXIF_DATE_TIME); // type = 2
            // EXIF date-time text uses the "yyyy:MM:dd HH:mm:ss" layout.
            strDefault = System.DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
            PropertyIDAdd(bmapDst, exidID, strDefault);
        }   // End of PropertiesCreate()------------------------------------------------

        /// <summary>
        /// Fills the shared Globals.propItem for one tag and attaches it to the bitmap, so one
        /// instance is rewritten for every tag in turn. The tag's EXIF type decides the byte
        /// encoding.
        /// </summary>
        private void PropertyIDAdd(Bitmap bmapDst, int exidID, string strDefault) {
            int s32BytesCount;
            byte[] au8Bytes;
            int s32Temp;
            string strTemp = string.Empty;

            Globals.propItem.Id = exidID;
            Globals.propItem.Type = (short)Globals.g_clsExif.TypeOfCode_typ((EXIF_IDS)exidID);
            switch (Globals.propItem.Type) {
                // EXIF type 2 is ASCII. Bytes plus a closing NUL are stored, so "abc" becomes 61
                // 62 63 00 with Len 4.
                case 2:
                    System.Text.ASCIIEncoding aEncd = new System.Text.ASCIIEncoding();
                    s32BytesCount = strDefault.Length + 1;
                    au8Bytes = new byte[s32BytesCount];
                    aEncd.GetBytes(strDefault, 0, strDefault.Length, au8Bytes, 0);
                    au8Bytes[strDefault.Length] = 0;
                    Globals.propItem.Len = s32BytesCount;
                    Globals.propItem.Value = au8Bytes;
                    break;
                // Types 3 and 8 are 16-bit. The number is parsed from the string (0 on failure)
                // and stored little-endian, so 300 gives 2C 01.
                case 3:
                case 8:
                    s32BytesCount = 2;
                    au8Bytes = new byte[s32BytesCount];
                    if (int.TryParse(strDefault, out s32Temp) == false) { s32Temp = 0; }
                    au8Bytes[0] = (byte)(s32Temp & 0xff);
                    au8Bytes[1] = (byte)((s32Temp >> 8) & 0xff);
                    Globals.propItem.Len = s32BytesCount;
                    Globals.propItem.Value = au8Bytes;
                    break;
                case 4:
                case 9:
                    s32BytesCount = 2;
                    au8Bytes = new byte[s32BytesCount];
                    if (int.TryParse(strDefault, out s32Temp) == false) { s32Temp = 0; }
                    au8Bytes[0] = (byte)(s32Temp & 0xff);
                    au8Bytes[1] = (byte)((s32Temp >> 8) & 0xff);
                    au8Bytes[3] = (byte)((s32Temp >> 16) & 0xff);
                    au8Bytes[4] = (byte)((s32Temp >> 24) & 0xff);
                    Globals.propItem.Len = s32BytesCount;
                    Globals.propItem.Value = au8Bytes;
                    break;
                // Types 5 and 10 (rationals) are not encoded; the method returns without setting
                // the item.
                case 5:
                case 10:
                    return;
            }
            bmapDst.SetPropertyItem(Globals.propItem);
        }   // End of PropertyIDAdd()-------------------------------------------------

        /// <summary>
        /// A click on the image reports a missing device or, while the stream is not active, asks
        /// the getter for a single still frame through a flag.
        /// </summary>
        private void m_pbxQUsb_Click(object sender, System.EventArgs e) {
            if (Globals.QUsb.IsOpened == false) {
                m_slblReady.Text = "No microscope device found";
                return;
            }
            if (m_clsBufferGetter.m_ynStreamActive == false) {
                m_clsBufferGetter.m_ynStillReadRequest = true;
                m_slblReady.Text = "Still request issued";
            }
        }   // End of m_pbxQUsb_Click()-----------------------------------------------------------

        /// <summary>
        /// Scans the installed encoders for the exact MIME type string and returns null when none
        /// match.
        /// </summary>
        private ImageCodecInfo ImageCodecInfoGet_icdi(string strMimeType) {
            int s32I;
            ImageCodecInfo[] arrICodecs = ImageCodecInfo.GetImageEncoders();
            for (s32I = 0; s32I < arrICodecs.Length; s32I++) {
                if (arrICodecs[s32I].MimeType == strMimeType) {
                    return arrICodecs[s32I];
                }
            }
            return null;
        }   // End of ImageCodecInfoGet_icdi()----------------------------------------------

        private void cmnuMicroTimeSeries_Click(object sender, EventArgs e) {
            startStopTimeLapse();
        }

        /// <summary>
        /// HTTP events arrive off the UI thread. Invoke calls the handler again synchronously on
        /// the UI thread, where the collection state is changed.
        /// </summary>
        private void CollectionOnRequest(object sender, EventArgs e) {
            if (this.InvokeRequired) {
                this.Invoke(new EventHandler(CollectionOnRequest), new object[] { sender, e });
                return;
            }
            CollectionChangeRequest(true);
        }   // End of CollectionOnRequest()---------------------------------------------------

        /// <summary>
        /// A remote capture saves like a time-series frame, with the sequence ID naming, no dialog
        /// and the time-lapse sound setting.
        /// </summary>
        private void CaptureNowRequest(Object sender, EventArgs e) {
            if (this.InvokeRequired) {
                this.Invoke(new EventHandler(CaptureNowRequest), new object[] { sender, e });
                return;
            }
            BmapSave(true, true, Globals.audioFeedbackForTimeLapseImageSnaps);
        }   // End of CaptureNowRequest()-----------------------------------------------------

        private void CollectionOffRequest(object sender, EventArgs e) {
            if (this.InvokeRequired) {
                this.Invoke(new EventHandler(CollectionOffRequest), new object[] { sender, e });
                return;
            }
            CollectionChangeRequest(false);
        }       // End of CollectionOffRequest()-----------------------------------------------

        /// <summary>
        /// Builds the step table from Globals.u8LedMode. With ynPG and ynRB both set and on/off
        /// mode off, it becomes [0x80|W, 1, 0x20, 0x10, 0x80|1, W, 0x20, 0x10, 0x40]: each group
        /// switches off the other group's LED, switches its own on, warms up and saves. With ynPG
        /// alone it is [1, 0x10, 0x40].
        /// </summary>
        private void StepTableMake() {
            int s32Ix = 0;
            int s32Temp = 0;
            int s32LedsActive = 0;
            bool ynPG = (((Globals.u8LedMode & (int)LumaviewBasic.E_LED.F1) != 0) ? true : false);
            bool ynRB = (((Globals.u8LedMode & (int)LumaviewBasic.E_LED.W) != 0) ? true : false);

            if (ynPG) {
                s32LedsActive++;
                s32Temp = (int)LumaviewBasic.E_LED.F1;
            }
            if (ynRB) {
                s32LedsActive++;
                s32Temp = (int)LumaviewBasic.E_LED.W;   
            }
            m_s32LedsActive = s32LedsActive;
            // Bit 0x80 of the LED mode selects on/off mode. There, each LED is switched on, warmed
            // up, saved and switched off again, e.g. [F1, 0x20, 0x10, F1|0x80, 0x40].
            m_ynLedsOnOff = (((Globals.u8LedMode & 0x80) != 0) ? true : false);

            if (ynPG) {
                if (m_ynLedsOnOff) {
                    m_as32LedStepTable[s32Ix++] = (int)LumaviewBasic.E_LED.F1;
                    m_as32LedStepTable[s32Ix++] = 0x20;
                    m_as32LedStepTable[s32Ix++] = 0x10;
                    m_as32LedStepTable[s32Ix++] = (int)LumaviewBasic.E_LED.F1 | 0x80;
                } else {
                    if (s32LedsActive > 1) {
                        m_as32LedStepTable[s32Ix++] = 0x80 | s32Temp;
                    }
                    // s32Temp is set to 1 here, so the ynRB branch below switches off LED value 1
                    // before it turns on E_LED.W.
                    s32Temp = 1;
                    m_as32LedStepTable[s32Ix++] = s32Temp; // Pg
                    if (s32LedsActive > 1) {
                        m_as32LedStepTable[s32Ix++] = 0x20; // Warm up
                    }
                    m_as32LedStepTable[s32Ix++] = 0x10; // Save image
                }
            }
            if (ynRB) {
                if (m_ynLedsOnOff) {
                    m_as32LedStepTable[s32Ix++] = (int)E_LED.W;
                    m_as32LedStepTable[s32Ix++] = 0x20;
                    m_as32LedStepTable[s32Ix++] = 0x10;
                    m_as32LedStepTable[s32Ix++] = (int)E_LED.W | 0x80;
                } else {
                    if (s32LedsActive > 1) {
                        m_as32LedStepTable[s32Ix++] = 0x80 | s32Temp;
                    }
                    m_as32LedStepTable[s32Ix++] = (int)E_LED.W; // R/B
                    if (s32LedsActive > 1) {
                        m_as32LedStepTable[s32Ix++] = 0x20; // Warm up
                    }
                    m_as32LedStepTable[s32Ix++] = 0x10; // Save image
                }
            }
            // Every table ends with 0x40, which makes the walk set the cycle interval and advance
            // the sequence ID.
            m_as32LedStepTable[s32Ix++] = 0x40; // Start over when done
            m_s32LedLastStep = 0;
            m_s32LedStepIX = 0;
            m_s32LedStepCount = s32Ix;
            m_s32IntervalTotalMSecs = (int)(Globals.decCollectionIntervalSecs * 1000);
            // The next line is kind of arbitrary.  How long does the LED need to be on so that
            // the camera can make an image.  A better number would depend upon intensity and exposure
            m_s32OneLedOnTimeMSecs = (int)(Globals.decLedOnTimeSecs * LED_ON_AFTER_MSECS);
            // Example: a 10 s interval, 2 s on time and two LEDs give total 10000, one-LED 2000,
            // all-LEDs 4000 and real interval 6000 ms. With a 3 s interval, 3000 - 4000 is
            // negative, so the real interval becomes 1000 ms.
            m_s32AllLedsOnTimeMSecs = m_s32OneLedOnTimeMSecs * s32LedsActive;
            m_s32IntervalRealMSecs = m_s32IntervalTotalMSecs;
            if ((s32LedsActive > 1) || m_ynLedsOnOff) {
                m_s32IntervalRealMSecs -= m_s32AllLedsOnTimeMSecs;
                if (m_s32IntervalRealMSecs < 0) {
                    m_s32IntervalRealMSecs = LED_ON_AFTER_MSECS;
                }
            }
        }   // End of StepTableMake()-------------------------------------------------

        /// <summary>
        /// Returns the step at the current index and advances it, wrapping at the count. With three
        /// steps the indices run 0, 1, 2, 0, ...
        /// </summary>
        private int NextStepGet_s32() {
            int s32Step = 0;
            m_s32LedLastStep = m_as32LedStepTable[m_s32LedStepIX];
            s32Step = m_s32LedStepIX++;
            if (m_s32LedStepIX >= m_s32LedStepCount) {
                m_s32LedStepIX = 0;
            }
            return m_as32LedStepTable[s32Step];
        }   // End of NextStepGet_sn32()-------------------------------------------------
         
        /// <summary>
        /// Starts or stops a time-lapse. A request matching the current state is only logged.
        /// Starting builds the step table, stores master values, switches LEDs off and, for
        /// intervals over 0.24 s or more than one LED, walks the first steps at once and starts the
        /// timer. Shorter single-LED runs are saved frame by frame from ImageAsyncUpdate.
        /// </summary>
        private void CollectionChangeRequest(bool ynRunStop) {
            System.DateTime dtimNow = System.DateTime.Now;
            int s32Step;
            int s32Temp;
            System.TimeSpan timesp;
            int s32IntervalMSecs = 0;

            if (ynRunStop == Globals.ynCaptureActive) {
                // This could be the case when both an API request and the
                // scheduler happen to arrive at the same time.  Since the
                // outcome is the same we just ignore the request.
                if (ynRunStop) {
                    Program.Log(3500, "** Time-lapse request to start, already running.");
                }
                else {
                    Program.Log(3505, "** Time-lapse request to stop, already stopped.");
                }
                return;
            }
            // Prepare to start.
            if (ynRunStop) {
                StepTableMake();
                m_startingSequenceNumber = Globals.s32IncrementalID;
                // The master exposure and LED values stored here are put back by
                // MasterValuesRestore when the series stops.
                Globals.QUsb.MasterValuesPerserve();
                Globals.QUsb.LedsOff();
                Globals.ynCaptureActive = true;
                // TickCount is masked with int.MaxValue so the value stays non-negative after the
                // counter wraps to negative.
                m_decMSTicksNextSnap = (System.Environment.TickCount & int.MaxValue);
                if ((Globals.decCollectionIntervalSecs > 0.24M)
                        || (m_s32LedsActive > 1)){
                    // Two-LED example: 0x80|W switches W off, then 1 has a zero high nibble, so
                    // exposure and gain are written and LED 1 is switched on. Next comes 0x20,
                    // which sets the timer to the warm-up time. The first tick will then start at
                    // index 3, the 0x10 save.
                    s32Step = NextStepGet_s32();
                    if ((s32Step & 0x80) != 0) {
                        s32Step &= 0x0f;
                        Program.Log(3510, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " off.");
                        Globals.QUsb.LedOnOffSet((LumaviewBasic.E_LED)s32Step, false);
                        s32Step = NextStepGet_s32();
                    }
                    s32Temp = s32Step & 0xf0;
                    if (s32Temp == 0) {
                        Globals.QUsb.CaptureExposureAndGainWrite((LumaviewBasic.E_LED)s32Step);
                        Globals.QUsb.LedOnOffSet((LumaviewBasic.E_LED)s32Step, true);
                        Program.Log(3515, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " on");
                        s32Step = NextStepGet_s32();
                    }
                    if ((s32Step & 0x10) != 0) {
                        this.BmapSave(true, true, Globals.audioFeedbackForTimeLapseImageSnaps);
                        this.Text = "Time Series File Saved -> " + Globals.strLastCapturePathFile;
                        Program.Log(3520, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " saved " + Globals.strLastCapturePathFile);
                        s32Step = NextStepGet_s32();
                    }
                    if ((s32Step & 0x20) != 0) {
                        Program.Log(3525, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " warming up");
                        s32IntervalMSecs = this.m_s32OneLedOnTimeMSecs;
                        this.m_timrAutoSnap.Interval = s32IntervalMSecs;
                    }
                    // Reached when the fetched step is the closing 0x40, as in the single-LED
                    // table, where the start saves immediately and then waits the cycle interval.
                    if ((s32Step & 0x40) != 0) {
                        Program.Log(3530, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series in loop interval.");
                        s32IntervalMSecs = this.m_s32IntervalRealMSecs;
                        this.m_timrAutoSnap.Interval = s32IntervalMSecs;
                        Globals.s32IncrementalID++;
                    }
                    // The timer starts only in this branch, so short single-LED runs rely on the
                    // per-frame path alone.
                    m_timrAutoSnap.Enabled = true;
                    m_timrAutoSnap.Start();
                }
                timesp = new TimeSpan(s32IntervalMSecs * TimeSpan.TicksPerMillisecond);
                System.DateTime dtimT2 = DateTime.Now + timesp;
                // Adds the chosen interval to the masked current tick count to get the countdown
                // target. Intervals of 0 (no timer path) make the target "now".
                s32IntervalMSecs += (System.Environment.TickCount & int.MaxValue);
                m_decMSTicksNextSnap = System.Convert.ToDecimal(s32IntervalMSecs);

                cmnuMicroTimeSeries.Checked = true;
                cmnuMicroTimeSeries.Text = "Stop Time Series";
                // The end time is fixed at start. The tick and the frame path compare the clock
                // against it.
                this.m_dtimAutoSnapEndTime = DateTime.Now.Add(TimeSpan.FromSeconds((double)(Globals.decCollectionPeriodSecs)));
                m_tbtnTimedImage.Text = "Timed Capture Stop";
                m_tbtnTimedImage.BackColor = Color.Salmon;

                System.IO.Directory.CreateDirectory(Globals.strTimeSeriesFolder);

                // One log file per channel, named TimeLapseLog_Channel-FL or -W plus a
                // yyyy-MM-dd_HHmmss stamp, in the time-series folder.
                string logFilePath = @"{0}\TimeLapseLog_Channel-{1}_{2}.txt";
                string prefixForDate = "{0:yyyy-MM-dd_HHmmss}";
                string headerPrefixTSV = String.Concat(new string[] {
                    "Seq #", "\t",
                    "YYYY-MM-DD", "\t",
                    "HH:MM:SS.ms", "\t",
                    "Channel",
                    System.Environment.NewLine
                });

                // A log is created only for channels flagged active for capture. Its header has
                // the columns Seq #, date, time and Channel.
                if (Globals.QUsb.m_aynCaptureLedsActive[(int)E_LED.F1_pos]) {
                    this.m_flTimeLapseLogPath = string.Format(logFilePath, Globals.strTimeSeriesFolder, "FL", string.Format(prefixForDate, DateTime.Now));
                    System.IO.File.WriteAllText(m_flTimeLapseLogPath, headerPrefixTSV);
                }
                if (Globals.QUsb.m_aynCaptureLedsActive[(int)E_LED.W_pos]) {
                    this.m_wTimeLapseLogPath = string.Format(logFilePath, Globals.strTimeSeriesFolder, "W", string.Format(prefixForDate, DateTime.Now));
                    System.IO.File.WriteAllText(m_wTimeLapseLogPath, headerPrefixTSV);
                }
            } else {
                // Prepare to stop.
                Globals.ynCaptureActive = false;
                // A manual stop halts the timer at once and restores master values.
                // startStopTimeLapse re-enables the buttons afterwards.
                m_timrAutoSnap.Stop();
                this.Text = Application.ProductName;
                cmnuMicroTimeSeries.Text = "Start Time Series";
                Program.Log(3540, System.DateTime.Now.ToShortTimeString() + " ** Time series manually stopped, state - INACTIVE");
                cmnuMicroTimeSeries.Checked = false;
                m_tbtnTimedImage.Text = "Timed Capture Start";
                m_tbtnTimedImage.BackColor = Color.LightGreen;                
                Globals.QUsb.MasterValuesRestore();
            }
        }   // End of CollectionChangeRequest()---------------------------------------

        /// <summary>
        /// Checks the end time first, then walks the step table in the same order as the start
        /// path. It can process an off, on, save, off, on pair and end on a warm-up or cycle step
        /// that sets the next interval. With the two-LED table, one tick goes save, off 1, on W,
        /// warm-up; the next goes save, then end of cycle.
        /// </summary>
        private void m_timrAutoSnap_Tick(object sender, EventArgs e) {
            System.TimeSpan timesp;
            System.DateTime dtimNow = System.DateTime.Now;
            int s32Temp;
            int s32Step;
            int s32IntervalMSecs = 0;

            // When the period has ended, the tick stops everything, restores master values,
            // re-enables the buttons and writes the frame list files.
            if (dtimNow > this.m_dtimAutoSnapEndTime) {
                // Stop the recording, as prompted by the scheduler.
                Globals.ynCaptureActive = false;
                m_timrAutoSnap.Stop();
                this.Text = Application.ProductName;
                cmnuMicroTimeSeries.Checked = false;
                cmnuMicroTimeSeries.Text = "Start Time Series";
                Program.Log(3535, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series complete.");
                m_tbtnTimedImage.Text = "Timed Capture Start";
                m_tbtnTimedImage.BackColor = Color.LightGreen;                
                Globals.QUsb.MasterValuesRestore();
                SetButtonsForTimeLapseState(true);
                createAviSynthFiles();
                return;
            }
            // >>> Keep this code synchonized below!
            s32Step = NextStepGet_s32();
            if ((s32Step & 0x80) != 0) { // Led off
                Program.Log(3540, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " off");
                s32Temp = (int)(s32Step & 0x0f);
                Globals.QUsb.LedOnOffSet((LumaviewBasic.E_LED)s32Temp, false);
                s32Step = NextStepGet_s32();
            }
            s32Temp = s32Step & 0xf0;
            if (s32Temp == 0) { // Led on
                Globals.QUsb.CaptureExposureAndGainWrite((LumaviewBasic.E_LED)s32Step);
                Globals.QUsb.LedOnOffSet((LumaviewBasic.E_LED)s32Step, true);
                Program.Log(3545, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " on");
                s32Step = NextStepGet_s32();
            }
            if ((s32Step & 0x10) != 0) { // Save image.
                this.BmapSave(true, true, Globals.audioFeedbackForTimeLapseImageSnaps);
                // Log row fields are tab-separated: six-digit sequence ID, date, time with
                // milliseconds, and "W" or "FL". The row goes to the W log only when the active
                // LED string is exactly "W", and to the FL log only when it is "F1".
                string csvString = String.Format("{0}\t{1}\t{2}\t{3}", new object[] {
                        Globals.s32IncrementalID.ToString("000000"),
                        String.Format("{0:yyyy-MM-dd}", DateTime.Now),
                        String.Format("{0:HH:mm:ss.fff}", DateTime.Now),
                        Globals.QUsb.m_strLedsActive == "W" ? "W" : "FL"
                    });

                if (Globals.QUsb.m_strLedsActive == "W") {
                    using (StreamWriter sw = File.AppendText(m_wTimeLapseLogPath))
                        sw.WriteLine(csvString);
                }
                else if (Globals.QUsb.m_strLedsActive == "F1") {
                    using (StreamWriter sw = File.AppendText(m_flTimeLapseLogPath))
                        sw.WriteLine(csvString);
                }

                this.Text = "Time Series File Saved -> " + Globals.strLastCapturePathFile;
                Program.Log(3550, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " saved " + Globals.strLastCapturePathFile);
                s32Step = NextStepGet_s32();
            }
            // The second off/on pair lets a single tick move from one LED group to the next after
            // saving.
            if ((s32Step & 0x80) != 0) { // Led off
                Program.Log(3555, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " off");
                s32Temp = (int)(s32Step & 0x0f);
                Globals.QUsb.LedOnOffSet((LumaviewBasic.E_LED)s32Temp, false);
                s32Step = NextStepGet_s32();
            }
            s32Temp = s32Step & 0xf0;
            if (s32Temp == 0) { // Led on
                Globals.QUsb.CaptureExposureAndGainWrite((LumaviewBasic.E_LED)s32Step);
                Globals.QUsb.LedOnOffSet((LumaviewBasic.E_LED)s32Step, true);
                Program.Log(3560, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " on");
                s32Step = NextStepGet_s32();
            }
            // After a warm-up step the next tick comes after one LED's on time; after the 0x40
            // step it comes after the reduced cycle interval, and the sequence ID advances.
            if ((s32Step & 0x20) != 0) {
                Program.Log(3565, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series LED " + Globals.QUsb.m_strLedsActive + " warming up");
                s32IntervalMSecs = this.m_s32OneLedOnTimeMSecs;
                this.m_timrAutoSnap.Interval = s32IntervalMSecs;
            }
            if ((s32Step & 0x40) != 0) { // loop interval
                Program.Log(3570, System.DateTime.Now.ToString("HH:mm:ss.ff") + " ** Time series in loop interval.");
                s32IntervalMSecs = m_s32IntervalRealMSecs;
                this.m_timrAutoSnap.Interval = s32IntervalMSecs;
                Globals.s32IncrementalID++;
            }
            // Recomputes the countdown target shown on the status line.
            timesp = new TimeSpan(s32IntervalMSecs * TimeSpan.TicksPerMillisecond);
            System.DateTime dtimT2 = DateTime.Now + timesp;
            s32IntervalMSecs += (System.Environment.TickCount & int.MaxValue);
            m_decMSTicksNextSnap = System.Convert.ToDecimal(s32IntervalMSecs);
        }   // End of m_timrAutoSnap_Tick()-------------------------------------------------

        /// <summary>
        /// Writes one frame list file per active capture channel, covering sequence numbers from
        /// the start value to the current ID minus one at 1 frame per second. A start at 100 with
        /// the ID now 110 gives frames 100 to 109.
        /// </summary>
        private void createAviSynthFiles() {
            string prefix = Properties.Settings.Default.strTimeSeriesFilenameRoot;
            string extension = ImageFileNaming.imageFormatToExtension(Properties.Settings.Default.strFormatDefault);
            int startFrameNumber = m_startingSequenceNumber;
            int endFrameNumber = Globals.s32IncrementalID - 1;
            float framesPerSecond = 1.0f;

            if (Globals.QUsb.m_aynCaptureLedsActive[(int)E_LED.F1_pos]) {
                string folder = ImageFileNaming.timeLapseFolderName(E_LED.F1, Globals.strTimeSeriesFolder);
                string LED_name = E_LED.F1.ToString();
                SaveAviSynthFile.saveFile(folder, prefix, LED_name, extension, startFrameNumber, endFrameNumber, framesPerSecond);
            }
            if (Globals.QUsb.m_aynCaptureLedsActive[(int)E_LED.W_pos]) {
                string folder = ImageFileNaming.timeLapseFolderName(E_LED.W, Globals.strTimeSeriesFolder);
                string LED_name = E_LED.W.ToString();
                SaveAviSynthFile.saveFile(folder, prefix, LED_name, extension, startFrameNumber, endFrameNumber, framesPerSecond);
            }
        }

        /// <summary>
        /// Hover tooltip showing the hex text in decimal: "1F" shows "Decimal = 31", unparsable
        /// text shows "Parsing error".
        /// </summary>
        private void m_tbxRegValue_MouseHover(object sender, EventArgs e) {
            string strErr;
            int s32Value = 0;
            bool ynResult = int.TryParse(
                m_tbxRegValue.Text,
                System.Globalization.NumberStyles.HexNumber,
                null,
                out s32Value);
            if (ynResult) {
                strErr = string.Format("Decimal = {0}", s32Value.ToString());
            }
            else {
                strErr = "Parsing error";
            }
            m_ttip.SetToolTip(this.m_tbxRegValue, strErr);
        }       // End of m_tbxRegValue_MouseHover()---------------------------------

        /// <summary>
        /// Getter events come from the worker thread. BeginInvoke queues ImageAsyncUpdate on the UI
        /// thread without blocking the worker; on the UI thread it is called directly.
        /// </summary>
        private void BufferGetter_Event(object sender, BufferGetterEventArgs eveGetter) {
            if (this.InvokeRequired) {
                this.BeginInvoke(m_delgVideoTransfer, new object[] { eveGetter });
                return;
            }
            ImageAsyncUpdate(eveGetter);
        }

        /// <summary>
        /// Builds the status line and, for buffer-ready events, copies the buffer into the display
        /// bitmap, frees the buffer, draws overlays, records movie frames, shows the image and, in
        /// short-interval time-lapse, saves each frame.
        /// </summary>
        private void ImageAsyncUpdate(BufferGetterEventArgs eveGetter) {
            Rectangle rctQUsbImage = new Rectangle(new Point(), m_bmapQUsb.Size);
            BitmapData bmdQUsbImage;
            int s32Buf;
            byte[] au8Buf;
            bool ynLongDone = false;

            string str = string.Empty;
            // While capturing, the status shows time left and the next snap. With 1 h 2 m 3 s left
            // it reads "Capture -- 01: 02:03 till complete,  ", and 2500 ms to the next snap shows
            // "Next snap in 2.5 secs".
            if (Globals.ynCaptureActive) {
                if (DateTime.Now < this.m_dtimAutoSnapEndTime) {
                    str = "Capture -- ";
                    System.TimeSpan spanRemain = this.m_dtimAutoSnapEndTime - DateTime.Now;
                    if (spanRemain.Days > 0) {
                        str = str + spanRemain.Days.ToString("00") + ":";
                    }
                    if (spanRemain.Hours > 0) {
                        str = str + spanRemain.Hours.ToString("00") + ":";
                    }
                    str += string.Format(" {0}:{1} till complete,  ", spanRemain.Minutes.ToString("00"), spanRemain.Seconds.ToString("00"));
                } else {
                    str = "Capture till stopped, ";
                }
                decimal decMSNow = (System.Environment.TickCount & int.MaxValue);
                decimal decMSTicksRemain = this.m_decMSTicksNextSnap - decMSNow;
                decMSTicksRemain = decMSTicksRemain / LED_ON_AFTER_MSECS;
                str += string.Format("Next snap in {0} secs", decMSTicksRemain.ToString(".0"));
            }
            else { 
                string saturation;
                // The pixel readout is left out in fit-to-screen view, because m_pbxQUsb_MouseMove
                // only samples pixels in full-size view.
                if (Globals.ynQUsbFitToScreen) {
                    saturation = "   [no pixel levels when 'fit to screen']";
                }
                else {
                    saturation = "   [" + m_pixelSaturation + "]";
                }

                if (m_displayAveragePixelIntensity) {
                    try {
                        saturation += string.Format("  [ave. pixel intensity = {0}]", this.m_clsBufferGetter.averageGreenComponentPixelIntensity);
                    }
                    catch (DivideByZeroException) {
                        saturation += "  [unable to calculate ave. pixel intensity]";
                    }
                }
                str = eveGetter.strEventMsg + saturation;
            }
            // Error and streaming-state events only update the status line and return before any
            // copy. The three buffer events pick buffer 0, 1 or 2, and the LAST_LONG forms also
            // mark the last frame of a long exposure.
            switch (eveGetter.eEventID) {
                case E_BUF_EVENTS.ERROR:
                    m_slblReady.Text = str;
                    Program.Log(6540, eveGetter.strEventMsg);
                    return;
                case E_BUF_EVENTS.BUFFER0_READABLE:
                    m_slblReady.Text = str;
                    s32Buf = 0;
                    break;
                case E_BUF_EVENTS.BUFFER1_READABLE:
                    m_slblReady.Text = str;
                    s32Buf = 1;
                    break;
                case E_BUF_EVENTS.BUFFER2_READABLE:
                    m_slblReady.Text = str;
                    s32Buf = 2;
                    break;
                case E_BUF_EVENTS.BUFFER0_LAST_LONG:
                    m_slblReady.Text = str;
                    s32Buf = 0;
                    ynLongDone = true;
                    break;
                case E_BUF_EVENTS.BUFFER1_LAST_LONG:
                    m_slblReady.Text = str;
                    s32Buf = 1;
                    ynLongDone = true;
                    break;
                case E_BUF_EVENTS.BUFFER2_LAST_LONG:
                    m_slblReady.Text = eveGetter.strEventMsg;
                    s32Buf = 2;
                    ynLongDone = true;
                    break;
                case E_BUF_EVENTS.STREAMING_STOPPED:
                    m_slblReady.Text = eveGetter.strEventMsg;
                    m_pbxQUsb.Cursor = this.DefaultCursor;
                    return;
                case E_BUF_EVENTS.STREAMING_BEING_STOPPED:
                    m_slblReady.Text = eveGetter.strEventMsg;
                    return;
                default:
                    return;
            }

            // This is the packed RGB plane.
            au8Buf = m_clsBufferGetter.m_apu8ColorBuf[s32Buf];
            // The whole buffer is copied byte for byte into the locked bitmap. For 640x480 that is
            // 1,228,800 bytes, one 4-byte ARGB pixel each.
            bmdQUsbImage = m_bmapQUsb.LockBits(rctQUsbImage, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            System.Runtime.InteropServices.Marshal.Copy(au8Buf, 0, bmdQUsbImage.Scan0, au8Buf.Length);
            // The buffer is handed back to the getter as AVAILABLE right after the copy; the
            // bitmap now holds the frame.
            m_clsBufferGetter.m_aeBuff1State[s32Buf] = E_BUF_STATE.AVAILABLE;
            m_bmapQUsb.UnlockBits(bmdQUsbImage);
            // Grid, time stamp and scale bar are drawn onto the display bitmap itself, so
            // BmapSave's clones include them.
            if (m_displayGrid) {
                ShowDisplayGrid();
            }

            if (Globals.timeStampLabelEnable == true) {
                ImageLabeling.AddTimeStamp(m_bmapQUsb);
            }

            if (Globals.displayScaleBar) {
                ImageLabeling.ShowScaleBar(m_bmapQUsb, Globals.scaleBarWidthMillimeters,
                    Globals.scaleBarMagnification, Globals.scaleBarColor, Globals.displayObjectivePowerWithScaleBar);
            }

            // The recorded frame is rebuilt from the raw buffer, so it carries the time stamp and
            // scale bar but not the grid or the RECORDING text drawn on the displayed image.
            if (m_movieMode) {
				RecordingAlert();

                Bitmap snapMadeInMovieMode = new Bitmap(Globals.QUsb.m_s32ImageWidth, Globals.QUsb.m_s32ImageHeight, PixelFormat.Format32bppArgb);
                BitmapData snapCopy = snapMadeInMovieMode.LockBits(rctQUsbImage, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                System.Runtime.InteropServices.Marshal.Copy(au8Buf, 0, snapCopy.Scan0, au8Buf.Length);
                snapMadeInMovieMode.UnlockBits(snapCopy);

                if (Globals.timeStampLabelEnable == true) {
                    ImageLabeling.AddTimeStamp(snapMadeInMovieMode);
                }
                if (Globals.displayScaleBar) {
                    ImageLabeling.ShowScaleBar(snapMadeInMovieMode, Globals.scaleBarWidthMillimeters,
                        Globals.scaleBarMagnification, Globals.scaleBarColor, Globals.displayObjectivePowerWithScaleBar);
                }
                m_rapidThreadedImageSaver.AddBitmapFrame(snapMadeInMovieMode);
            }

            this.m_pbxQUsb.Image = this.m_bmapQUsb;
            // Rotation value 1 flips the bitmap 180 degrees in place. Each frame is rewritten from
            // the buffer, so the flips do not add up.
            if (Globals.s32ImageRotation != 0) {
                switch (Globals.s32ImageRotation) {
                    case 1:
                        this.m_pbxQUsb.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                        break;
                }
            }
            m_pbxQUsb.Invalidate();
            // Auto-save images as they are captured. 
            // The criteria is one snap per LED turn-on.
            if (Globals.ynCaptureActive && (Globals.decCollectionIntervalSecs < 0.25M)) {
                BmapSave(true, true, Globals.audioFeedbackForTimeLapseImageSnaps);
                Globals.s32IncrementalID++;
                if (ynLongDone == true) {
                    Globals.ynLongExposure = false;
                    Globals.ynCaptureActive = false;
                    m_timrAutoSnap.Stop();
                    this.Text = Application.ProductName;
                    cmnuMicroTimeSeries.Checked = false;
                    cmnuMicroTimeSeries.Text = "Start Time Series";
                    Program.Log(3700, "** Microscope time series complete.");
                    m_tbtnTimedImage.Text = "Timed Capture Start";
                    m_tbtnTimedImage.BackColor = Color.LightGreen;
                    Globals.QUsb.MasterValuesRestore();
                }
                else if (DateTime.Now > this.m_dtimAutoSnapEndTime) {
                    Globals.ynCaptureActive = false;
                    m_timrAutoSnap.Stop();
                    this.Text = Application.ProductName;
                    cmnuMicroTimeSeries.Checked = false;
                    cmnuMicroTimeSeries.Text = "Start Time Series";
                    Program.Log(3700, "** Microscope time series complete.");
                    m_tbtnTimedImage.Text = "Timed Capture Start";
                    m_tbtnTimedImage.BackColor = Color.LightGreen;
                    Globals.QUsb.MasterValuesRestore();
                    SetButtonsForTimeLapseState(true);
                    createAviSynthFiles();
                }
            }
        }   // End of ImageAsyncUpdate()--------------------------------------

        private void cmnuMicroShowNothing_Click(object sender, EventArgs e) {
            ControlToShow(0);
        }   // End of cmnuMicroShowNothing_Click()----------------------------------------------

        /// <summary>
        /// Stores the chosen panel index in the settings; only index 1 shows the register explorer.
        /// </summary>
        private void ControlToShow(int s32ContolIX) {
            LumaView.Properties.Settings.Default.s32QUsbControlShow = s32ContolIX;
            m_gbxRegisterExplorer.Visible = false;
            switch (s32ContolIX) {
                case 1:
                    m_gbxRegisterExplorer.Visible = true;
                    break;
            }
        }   // End of ControlToShow()------------------------------------------------

        private void cmnuMicroscopePreferences_Click(object sender, EventArgs e) {
            AllControlFormsShow();
        }   // End of cmnuMicoscopePreferences_Click()-------------------------------

        /// <summary>
        /// Each settings form is toggled, so the first call opens all four and a second call hides
        /// them. The status strip, toolbar and extended exposure check are then synced from
        /// Globals.
        /// </summary>
        private void AllControlFormsShow() {
            cmnuMicroTimeLapseSettings_Click(null, null);
            cmnuMicroExposureSettings_Click(null, null);
            cmnuMicroIlluminationControl_Click(null, null);
            cmnuMicroImageParameters_Click(null, null);
            cmnuMicroscopeStatusStrip.Checked = Globals.ynMicroscopeStatusStrip;
            m_statMicro.Visible = Globals.ynMicroscopeStatusStrip;
            ToolbarAdjust();
            if (Globals.ynLongExposure != cmnuMicroExtendedExposure.Checked) {
                cmnuMicroExtendedExposure.Checked = Globals.ynLongExposure;
            }
        }   // End of AllControlFormsShow()-------------------------------------------

        private void cmnuMicroscopeCascadeWindows_Click(object sender, EventArgs e) {
            Program.frmMain.LayoutMdi(MdiLayout.Cascade);
        }   // End of cmnuMicroscopeCascadeWindows_Click()----------------------------

        /// <summary>
        /// Flips the status strip flag and applies it to the menu check and the strip.
        /// </summary>
        private void cmnuMicroscopeStatusStrip_Click(object sender, EventArgs e) {
            if (Globals.ynMicroscopeStatusStrip) {
                Globals.ynMicroscopeStatusStrip = false;
            } else {
                Globals.ynMicroscopeStatusStrip = true;
            }
            cmnuMicroscopeStatusStrip.Checked = Globals.ynMicroscopeStatusStrip;
            m_statMicro.Visible = Globals.ynMicroscopeStatusStrip;
        }   // End of cmnuMicroscopeStatusStrip_Click()------------------------------

        private void MicroscopeForm_Shown(object sender, EventArgs e) {
        }   // End of MicroscopeForm_Shown()-------------------------------------------

        /// <summary>
        /// The three colour items work as a radio group. Clicking an already checked item changes
        /// nothing, so one item always stays checked.
        /// </summary>
        private void cmnuMicroscopeColorsRGB_Click(object sender, EventArgs e) {
            if (cmnuMicroscopeColorsRGB.Checked == false) {
                Globals.ynGreenOnly = false;
                Globals.ynRenderAsGray = false;
                cmnuMicroscopeColorsRGB.Checked = true;
                cmnuMicroscopeColorsGOnly.Checked = Globals.ynGreenOnly;
                cmnuMicroscopeColorsGOnlyAsGray.Checked = Globals.ynRenderAsGray;
            }
        }   // End of cmnuMicroscopeColorsRGB_Click()---------------------------------------------

        private void cmnuMicroscopeColorsGOnly_Click(object sender, EventArgs e) {
            if (cmnuMicroscopeColorsGOnly.Checked == false) {
                Globals.ynGreenOnly = true;
                Globals.ynRenderAsGray = false;
                cmnuMicroscopeColorsRGB.Checked = false;
                cmnuMicroscopeColorsGOnly.Checked = Globals.ynGreenOnly;
                cmnuMicroscopeColorsGOnlyAsGray.Checked = Globals.ynRenderAsGray;
            }
        }   // End of cmnuMicroscopeColorsGOnly_Click()-------------------------------------------

        private void cmnuMicroscopeColorsGOnlyAsGray_Click(object sender, EventArgs e) {
            if (cmnuMicroscopeColorsGOnlyAsGray.Checked == false) {
                Globals.ynRenderAsGray = true;
                Globals.ynGreenOnly = false;
                cmnuMicroscopeColorsRGB.Checked = false;
                cmnuMicroscopeColorsGOnly.Checked = Globals.ynGreenOnly;
                cmnuMicroscopeColorsGOnlyAsGray.Checked = Globals.ynRenderAsGray;
            }
        }   // End of cmnuMicroscopeColorsGOnlyAsGray_Click()---------------------------------------

        /// <summary>
        /// Does nothing without a recorded path or when the file no longer exists. Otherwise it
        /// sets Globals.eShow to LAST_IMAGE and opens a new viewer as an MDI child of the main
        /// form.
        /// </summary>
        private void cmnuMicroscopeViewLastCapture_Click(object sender, EventArgs e) {
            if (Globals.strLastCapturePathFile.Length < 1) {
                return;
            }
            if (File.Exists(Globals.strLastCapturePathFile) == false) {
                return;
            }
            ImageViewForm frmImage = new ImageViewForm();
            frmImage.MdiParent = Program.frmMain;
            Globals.eShow = E_SHOW.LAST_IMAGE;
            frmImage.Show();
        }   // End of cmnuMicroscopeViewLastCapture_Click()---------------------------------------

        #region Thread Methods

        // Incoming events to this form. 
        private void MainEvent(Int32 s32EventID) {
            // Dispatches forwarded key and command codes. Control starts hand-cursor panning,
            // which event 1 ends. D with Alt and F9 request raw data from the getter. R or F8 hide
            // the register explorer, or show it only with Shift and Alt held. Both T and 300
            // toggle the time series.
            Program.Log(2500, "MicroscopeForm MainEvent = " + s32EventID.ToString());
            switch (s32EventID) {
                case 1:
                    if (m_ynControlKey == true) {
                        m_ynControlKey = false;
                    }
                    break;
                case (int)Keys.ControlKey:
                    m_pbxQUsb.Cursor = Cursors.Hand;
                    m_ynControlKey = true;
                    break;
                case (int)Keys.D:
                    if (Globals.ynAlt == true) {
                        m_clsBufferGetter.m_ynRawData = true;
                    }
                    break;
                case (int)Keys.B:
                    LaunchScaleBarDialog();
                    break;
                case (int)Keys.C:
                    Globals.timeStampLabelEnable = !Globals.timeStampLabelEnable;
                    break;
                case (int)Keys.F:
                    m_displayGrid = !m_displayGrid;
                    break;
                case (int)Keys.G:
                    cmnuMicroExposureSettings_Click(null, null);
                    break;
                case (int)Keys.I:
                    I2CFormShow();
                    break;
                case 300:
                    cmnuMicroTimeSeries_Click(null, null);
                    break;
                case (int)Keys.P:
                    AllControlFormsShow();
                    break;
                case (int)Keys.Q:
                    this.WindowState = FormWindowState.Maximized;
                    break;
                case (int)Keys.S:
                    cmnuMicroscopeStatusStrip_Click(null, null);
                    break;
                case (int)Keys.T:
                    cmnuMicroTimeSeries_Click(null, null);
                    break;
                case (int)Keys.V:
                    cmnuMicroscopeViewLastCapture_Click(null, null);
                    break;
                case (int)Keys.W:
                    cmnuMicroscopeCascadeWindows_Click(null, null);
                    break;
                case (int)Keys.R:
                case (int)Keys.F8:
                    if (m_gbxRegisterExplorer.Visible == true) {
                        ControlToShow(0);
                    } else if ((Globals.ynShift == true) && (Globals.ynAlt == true)) {
                        ControlToShow(1);
                    }
                    break;
                case (int)Keys.F9:
                    m_clsBufferGetter.m_ynRawData = true;
                    break;
            }
        }   // End of MainEvent()---------------------------------------------------

        private void I2CFormShow() {
        }   // End of I2CFormShow()-------------------------------------------------
        
        #endregion Thread Methods

        /// <summary>
        /// Manual capture. The title shows Globals.strLastCapturePathFile, which keeps the previous
        /// path if the save dialog is cancelled.
        /// </summary>
        private void m_tbtnCapture_Click(object sender, EventArgs e) {
            BmapSave(false, false, Globals.enableImageSnapSound);
            this.Text = "On Demand File Saved -> " + Globals.strLastCapturePathFile;
        }   // End of m_tbtnCapture_Click()------------------------------------------------

        private void m_tbtnTimedImage_Click(object sender, EventArgs e) {
            startStopTimeLapse();
        }                 

        /// <summary>
        /// Asks for confirmation, then flips capture. After CollectionChangeRequest has run, the
        /// flag holds the new state, so buttons are disabled while a series runs and re-enabled
        /// when it stops.
        /// </summary>
        private void startStopTimeLapse() {
            string msg = "Do you wish to start time-lapse?";

            if (Globals.ynCaptureActive == true) {
                msg = "Do you wish to stop time-lapse?";
            }
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(msg,
                                                                                                "Time-Lapse",
                                                                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                            System.Windows.Forms.MessageBoxIcon.Question)) {
                CollectionChangeRequest(Globals.ynCaptureActive == false ? true : false);
                SetButtonsForTimeLapseState(Globals.ynCaptureActive == false ? true : false);
            }
        }
        
        /// <summary>
        /// The timed capture button is not touched here, so it stays usable for stopping the
        /// series.
        /// </summary>
        private void SetButtonsForTimeLapseState(bool enabled) {
            m_tbtnCapture.Enabled = enabled;
            m_tbtnPreferences.Enabled = enabled;
            m_tbtnZoom.Enabled = enabled;
            m_tbtnExtended.Enabled = enabled;
            videoCaptureToolStripButton.Enabled = enabled;
            cmnuMicroscope.Enabled = enabled;
        }
        
        private void m_tbtnPreferences_Click(object sender, EventArgs e) {
            AllControlFormsShow();
        }   // End of m_tbtnPreferences_Click()-------------------------------------------------

        /// <summary>
        /// F1 help opens the sensor help file at the selected register's page while the explorer is
        /// visible, and the main help file otherwise.
        /// </summary>
        private void MicroscopeForm_HelpRequested(object sender, HelpEventArgs hlpevent) {
            if (m_gbxRegisterExplorer.Visible == true) {
                string strSelection = m_cbxRegExpRegister.SelectedItem.ToString();
                System.Windows.Forms.Help.ShowHelp(this, this.m_strSensorHelpFile, strSelection + ".htm");
                return;
            }
            System.Windows.Forms.Help.ShowHelp(this, Globals.strLumaViewHelpPathFile);
        }   // End of MicroscopeForm_HelpRequested()-----------------------------------

        private void m_pbxQUsb_MouseDown(object sender, System.Windows.Forms.MouseEventArgs excp) {
            m_ptPanStart.X = excp.X;
            m_ptPanStart.Y = excp.Y;
        }   // End of m_pbxQUsb_MouseDown()--------------------------------------------------


        /// <summary>
        /// Control-drag panning works only when a scrollbar is showing. AutoScrollPosition reads
        /// back negative and is set positive, so its old value is subtracted. Dragging from
        /// (100,100) to (80,90) with position (-50,-30) sets it to (70,40).
        /// </summary>
        private void m_pbxQUsb_MouseMove(object sender,
                        System.Windows.Forms.MouseEventArgs excp)
        {
            if (excp.Button == MouseButtons.Left) {
                if (m_ynControlKey == true) {
                    if ((m_panQUsb.HorizontalScroll.Visible == true)
                            || (m_panQUsb.VerticalScroll.Visible == true)){
                        int s32X = m_ptPanStart.X - excp.X;
                        int s32Y = m_ptPanStart.Y - excp.Y;
                        m_panQUsb.AutoScrollPosition = new System.Drawing.Point((s32X - m_panQUsb.AutoScrollPosition.X), (s32Y - m_panQUsb.AutoScrollPosition.Y));
                    }
                }
            }

            // In full-size view, picture box coordinates match bitmap pixels, so the pixel under
            // the mouse is sampled. G 128 reads as 50.2%.
            if(!Globals.ynQUsbFitToScreen){
                if (0 <= excp.X && 0 <= excp.Y) {
                    
                    m_pixelColor = m_bmapQUsb.GetPixel(excp.X, excp.Y);

                    m_pixelSaturation = String.Format("R/G/B: {0:F1}%, {1:F1}%, {2:F1}%",
                        m_pixelColor.R*100.0/255.0,
                        m_pixelColor.G*100.0/255.0,
                        m_pixelColor.B*100.0/255.0);
                }
            }
        }   // End of m_pbxQUsb_MouseMove()---------------------------------------


        /// <summary>
        /// Draws the current image stretched to the picture box size; in fit mode ZoomCalc has
        /// already scaled the box.
        /// </summary>
        private void m_pbxQUsb_Paint(object sender, PaintEventArgs e) {
            if (m_pbxQUsb.Image == null) {
                return;
            }
            Graphics grphPaint = e.Graphics;
            try {
                grphPaint.DrawImage(m_pbxQUsb.Image, new RectangleF(0, 0, m_pbxQUsb.Width, m_pbxQUsb.Height));
            }
            catch (Exception excp) {
                m_slblReady.Text = "ERROR: " + excp.Message;
            }
        }   // End of m_pbxQUsb_Paint()-------------------------------------------------

        /// ------------------------------------------------------------------
        /// <summary>
        /// The delegate for this method is in the controls designer
        /// according to Microsoft "Resizable Windows Forms" DSpace site.
        /// </summary>
        /// ------------------------------------------------------------------
        private void m_panQUsb_Resize(object sender, EventArgs e) {
            // The bitmap only exists after BufferGetterThreadStart, so resize events before that
            // are ignored.
            if(m_bmapQUsb != null){
                this.ZoomCalc();
            }
        }   // End of m_panScroll_Resize()----------------------------------------------

        /// <summary>
        /// Also wired to the "Fit To Screen" context item; it flips the mode and relays out the
        /// image.
        /// </summary>
        private void m_tbtnZoom_Click(object sender, EventArgs e) {
            if (Globals.ynQUsbFitToScreen == true) {
                Globals.ynQUsbFitToScreen = false;
            }
            else {
                Globals.ynQUsbFitToScreen = true;
            }
            ZoomCalc();
        }   // End of m_tbtnZoom_Click()-----------------------------------------------

        /// <summary>
        /// Fit mode scales the box by the smaller ratio and centres it. A 783x570 panel with a
        /// 640x480 bitmap gives ratios 1.223 and 1.1875, a 760x570 box, left 11 and top 0.
        /// Full-size mode centres the box when it fits, or follows the scroll position when it does
        /// not.
        /// </summary>
        private void ZoomCalc() {
            if (Globals.ynQUsbFitToScreen == true) {
                cmnuFitToScreen.Text = "View Full Size";
                m_tbtnZoom.ToolTipText = "View Full Size";
                m_panQUsb.AutoScroll = false;
                m_pbxQUsb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                float s32WidthRatio = ((float)m_panQUsb.Width / (float)m_bmapQUsb.Width);
                float s32HeightRatio = ((float)m_panQUsb.Height / (float)m_bmapQUsb.Height);
                float sfpTemp;
                if (s32WidthRatio < s32HeightRatio) {
                    sfpTemp = s32WidthRatio;
                }
                else {
                    sfpTemp = s32HeightRatio;
                }
                m_pbxQUsb.Width = (int)(m_bmapQUsb.Width * sfpTemp);
                m_pbxQUsb.Height = (int)(m_bmapQUsb.Height * sfpTemp);
                m_pbxQUsb.Left = (m_panQUsb.Width - m_pbxQUsb.Width) / 2;
                m_pbxQUsb.Top = (m_panQUsb.Height - m_pbxQUsb.Height) / 2;
                m_sfpScale = sfpTemp;
            }
            else {
                cmnuFitToScreen.Text = "Fit To Screen";
                m_tbtnZoom.ToolTipText = "Fit To Screen";
                m_panQUsb.AutoScroll = true;
                m_pbxQUsb.Width = m_bmapQUsb.Width;
                m_pbxQUsb.Height = m_bmapQUsb.Height;
                if (m_panQUsb.Width >= m_pbxQUsb.Width) {
                    m_pbxQUsb.Left = (m_panQUsb.Width - m_pbxQUsb.Width) / 2;
                } else {
                    m_pbxQUsb.Left = m_panQUsb.AutoScrollPosition.X;
                }
                if (m_panQUsb.Height >= m_pbxQUsb.Height) {
                    m_pbxQUsb.Top = (m_panQUsb.Height - m_pbxQUsb.Height) / 2;
                } else {
                    m_pbxQUsb.Top = m_panQUsb.AutoScrollPosition.Y;
                }
            }
        }   // End of ZoomCalc()------------------------------------------------

        /// <summary>
        /// Sizes the panel from the form height, minus 108 for the large toolbar (taller than 39)
        /// or 90 for the small one, or the full height when the toolbar is hidden.
        /// </summary>
        private void MicroscopeForm_Resize(object sender, EventArgs e) {
            if (m_tbar.Visible == true) {
                if (m_tbar.Height > 39) {
                    this.m_panQUsb.Height = this.Height - 108;
                }
                else {
                    this.m_panQUsb.Height = this.Height - 90;
                }
            }
            else {
                this.m_panQUsb.Height = this.Height;
            }
        }       // End of MicroscopeForm_Resize()---------------------------------------

        /// <summary>
        /// Flips the toolbar flag, updates the menu text and resizes the panel.
        /// </summary>
        private void cmnuMicroShowToolbar_Click(object sender, EventArgs e) {
            if (Globals.ynMicroscopeToolbar == true) {
                Globals.ynMicroscopeToolbar = false;
                cmnuMicroShowToolbar.Text = "Show Toolbar";
            }
            else {
                Globals.ynMicroscopeToolbar = true;
                cmnuMicroShowToolbar.Text = "Hide Toolbar";
            }

            m_tbar.Visible = Globals.ynMicroscopeToolbar;
            MicroscopeForm_Resize(null, null);
        }   // End of cmnuMicroShowToolbar_Click()------------------------------------

        private void cmnuMicroscope_VisibleChanged(object sender, EventArgs e) {
        }   // End of cmnuMicroscope_VisibleChanged()-----------------------------------------

        /// <summary>
        /// Clicking the status label raises the log display level to INFO and logs the timer
        /// interval in seconds with the capture flag. 2500 ms logs as 2.5.
        /// </summary>
        private void m_slblReady_Click(object sender, EventArgs e) {
            string strMessage;
            int s32IntervalMSecs = m_timrAutoSnap.Interval;

            Globals.eDisplayLevel = E_LOG_LEVEL.INFO;
            decimal decSecs = (decimal)s32IntervalMSecs / 1000M;
            strMessage = string.Format("Scope time interval = {0} secs, ynActive = {1}",
                decSecs.ToString(),
                Globals.ynCaptureActive.ToString());
            Program.Log(3700, strMessage);
        }   // End of m_slblReady_Click()--------------------------------------------------    

        /// <summary>
        /// The menu item and the toolbar button both toggle Globals.ynLongExposure and keep the
        /// menu check equal to it.
        /// </summary>
        private void cmnuMicroExtendedExposure_Click(object sender, EventArgs e) {
            if (cmnuMicroExtendedExposure.Checked) {
                cmnuMicroExtendedExposure.Checked = false;
            } else {
                cmnuMicroExtendedExposure.Checked = true;
            }
            Globals.ynLongExposure = cmnuMicroExtendedExposure.Checked;
        }   // End of cmnuMicroExtendedExposure_Click()--------------------------

        private void m_tbtnExtended_Click(object sender, EventArgs e) {
            Globals.ynLongExposure = !Globals.ynLongExposure;
            cmnuMicroExtendedExposure.Checked = Globals.ynLongExposure;
        }   // End of m_tbtnExtended_Click()---------------------------------------

        /// <summary>
        /// Created on first use with the shared getter, then shown or hidden on later clicks. The
        /// other three settings forms follow the same pattern.
        /// </summary>
        private void cmnuMicroExposureSettings_Click(object sender, EventArgs e) {
            if (m_frmXpose == null) {
                m_frmXpose = new M500ExposureForm(this.m_clsBufferGetter);
                m_frmXpose.Show(this);
            }
            else {
                m_frmXpose.Visible = !m_frmXpose.Visible;
            }
        }   // End of cmnuMicroExposureSettings_Click()-----------------------------------

        private void cmnuMicroIlluminationControl_Click(object sender, EventArgs e) {
            if (m_frmIllum == null) {
                m_frmIllum = new M500IlluminationForm();
                m_frmIllum.Show(this);
            }
            else {
                m_frmIllum.Visible = !m_frmIllum.Visible;
            }
        }   // End of cmnuMicroIlluminationControl_Click()-------------------------------

        private void cmnuMicroImageParameters_Click(object sender, EventArgs e) {
            if (m_frmImageParms == null) {
                m_frmImageParms = new MicImageParmsForm();
                m_frmImageParms.Show(this);
            }
            else {
                m_frmImageParms.Visible = !m_frmImageParms.Visible;
            }
        }   // End of cmnuMicroImageParameters_Click()--------------------------------

        private void cmnuMicroTimeLapseSettings_Click(object sender, EventArgs e) {
            if (m_frmTimeLapse == null) {
                m_frmTimeLapse = new M500TimeLapseForm();
                m_frmTimeLapse.Show(this);
            }
            else {
                m_frmTimeLapse.Visible = !m_frmTimeLapse.Visible;
            }
        }   // End of cmnuMicroTimeLapseSettings_Click()-----------------------------------

        /// <summary>
        /// Minimizing the form hides any visible settings forms; they are not shown again
        /// automatically on restore.
        /// </summary>
        private void MicroscopeForm_SizeChanged(object sender, EventArgs e) {
            if (this.WindowState == FormWindowState.Minimized) {
                if (m_frmTimeLapse != null && m_frmTimeLapse.Visible) {
                    m_frmTimeLapse.Visible = false;
                }
                if (m_frmImageParms != null && m_frmImageParms.Visible) {
                    m_frmImageParms.Visible = false;
                }
                if (m_frmIllum != null && m_frmIllum.Visible) {
                    m_frmIllum.Visible = false;
                }
                if (m_frmXpose != null && m_frmXpose.Visible) {
                    m_frmXpose.Visible = false;
                }
            }
        }   // End of MicroscopeForm_SizeChanged()---------------------------------

        /// <summary>
        /// Draws a red centre cross, then blue dashed lines every 32 pixels outward from the centre
        /// in both directions. For a 480-high bitmap the horizontal lines start at 272, 304 and
        /// 208, 176. A yellow caption with the current time is written at (30,30).
        /// </summary>
        private void ShowDisplayGrid() {
            Graphics g = Graphics.FromImage(m_bmapQUsb);

            Pen greenPen = new Pen(Color.Red);
            greenPen.Width = 1.0F;
            greenPen.DashStyle = DashStyle.Solid;
            g.DrawLine(greenPen, 0, (m_bmapQUsb.Height / 2), (m_bmapQUsb.Width), (m_bmapQUsb.Height / 2));
            g.DrawLine(greenPen, (m_bmapQUsb.Width / 2), 0, (m_bmapQUsb.Width / 2), (m_bmapQUsb.Height));

            greenPen.Color = Color.Blue;
            greenPen.DashStyle = DashStyle.Dash;

            int counter = m_bmapQUsb.Height / 2;
            while (counter < m_bmapQUsb.Height) {
                counter += 32;	// reticle pitch 3.56 pixels per well row = 32 pixels per 1000 microns
                g.DrawLine(greenPen, 0, counter, (m_bmapQUsb.Width), counter);
            }

            counter = m_bmapQUsb.Height / 2;
            while (0 < counter) {
                counter -= 32;	// reticle pitch 3.56 pixels per well row = 32 pixels per 1000 microns
                g.DrawLine(greenPen, 0, counter, (m_bmapQUsb.Width), counter);
            }

            counter = m_bmapQUsb.Width / 2;
            while (counter < m_bmapQUsb.Width) {
                counter += 32;	// reticle pitch 3.56 pixels per well row = 32 pixels per 1000 microns
                g.DrawLine(greenPen, counter, 0, counter, (m_bmapQUsb.Height));
            }

            counter = m_bmapQUsb.Width / 2;
            while (0 < counter) {
                counter -= 32;	// reticle pitch 3.56 pixels per well row = 32 pixels per 1000 microns
                g.DrawLine(greenPen, counter, 0, counter, (m_bmapQUsb.Height));
            }

            Font drawFont = new Font("Helvetica", 12, FontStyle.Regular);
            Brush br = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
            string s = "60x view = 0.426 mm x 0.266 mm. " + System.DateTime.Now.ToString("yyyy-M-d @ HH:mm:ss.ff") + " (press 'F' to hide)";
            g.DrawString(s, drawFont, br, 30, 30);

            g.Dispose();
        }
        /// <summary>
        /// Copies the scale bar settings into the dialog and writes them back to Globals only when
        /// it returns OK.
        /// </summary>
        private void LaunchScaleBarDialog() {
            ScaleBarParameters frmScaleBarParameters = new ScaleBarParameters();
            frmScaleBarParameters.DisplayScaleBar = Globals.displayScaleBar;
            frmScaleBarParameters.Magnification = Globals.scaleBarMagnification;
            frmScaleBarParameters.ScaleBarWidthMillimeters = Globals.scaleBarWidthMillimeters;
            frmScaleBarParameters.ScaleBarColor = Globals.scaleBarColor;
            frmScaleBarParameters.displayObjectivePower = Globals.displayObjectivePowerWithScaleBar;

            if (DialogResult.OK == frmScaleBarParameters.ShowDialog()) {
                Globals.displayScaleBar = frmScaleBarParameters.DisplayScaleBar;
                Globals.scaleBarMagnification = frmScaleBarParameters.Magnification;
                Globals.scaleBarWidthMillimeters = frmScaleBarParameters.ScaleBarWidthMillimeters;
                Globals.scaleBarColor = frmScaleBarParameters.ScaleBarColor;
                Globals.displayObjectivePowerWithScaleBar = frmScaleBarParameters.displayObjectivePower;
            }
        }

        /// <summary>
        /// Flips the time stamp overlay used for both the display and recorded frames.
        /// </summary>
        private void dateTimeLabelToolStripMenuItem_Click(object sender, EventArgs e) {
            Globals.timeStampLabelEnable = !Globals.timeStampLabelEnable;
        }

        private void scaleBarToolStripMenuItem_Click(object sender, EventArgs e) {
            LaunchScaleBarDialog();
        }

        /// <summary>
        /// Starts recording only when the dialog returns OK and the saver starts. It then disables
        /// the other buttons and applies the dialog's time stamp choice. Stopping passes the
        /// getter's average frame rate to the saver and reports the folder, the file count
        /// (IndexCount + 1) and the duration.
        /// </summary>
        private void EnableDisableVideoCapture() {
            if (!m_movieMode) {
                VideoConfiguration videoConfiguration = new VideoConfiguration();
                videoConfiguration.TimeStampLabel = Globals.timeStampLabelEnable;
                if (DialogResult.OK == videoConfiguration.ShowDialog() &&
                    m_rapidThreadedImageSaver.Start(videoConfiguration.DestinationFolder, videoConfiguration.FileNameRoot, videoConfiguration.FileType)) {
                    ConfigureMenuButtonForVideo(false);
                    m_movieMode = true;
                    Globals.timeStampLabelEnable = videoConfiguration.TimeStampLabel;                   
                    m_videoStartTime = System.DateTime.Now;
                }
            }
            else {
                m_movieMode = false;
                float averageFrameRate = (float)m_clsBufferGetter.AverageFrameRate;
                m_rapidThreadedImageSaver.Stop(averageFrameRate);
                ConfigureMenuButtonForVideo(true);
                TimeSpan videoCaptureTimeSpan = DateTime.Now - m_videoStartTime;
                EndOfVideoCapture endOfVideoCapture = new EndOfVideoCapture();
                endOfVideoCapture.TextMessage = string.Format("The files are saved to '{0}'.  You created {1} files.  Total time = {2} seconds.  Now launch 'MeGUI.exe' (e.g., 'c:\\MeGUI\\MeGUI.exe'), select the 'AviSynth Script' ({3}) and then press the 'Queue' button to generate the video file.", m_rapidThreadedImageSaver.Folder, m_rapidThreadedImageSaver.IndexCount + 1, videoCaptureTimeSpan.TotalSeconds, m_rapidThreadedImageSaver.Folder, m_rapidThreadedImageSaver.AviSynthFilePath);
                endOfVideoCapture.ShowDialog();
            }
        }

        /// <summary>
        /// Writes "RECORDING" in red onto the image the picture box currently shows, offset by
        /// twice and once the measured text height; a 30-pixel height puts it at (60,30).
        /// </summary>
        private void RecordingAlert() {
            SolidBrush brush = new SolidBrush(Color.Red); // red for 'Recording'
            Graphics destinationGraphics = Graphics.FromImage(m_pbxQUsb.Image);
            Font drawFont = new Font("Helvetica", 20, FontStyle.Bold);
            string message = "RECORDING";
            SizeF messageSize = destinationGraphics.MeasureString(message, drawFont);
            int x = (int)(messageSize.Height * 2);
            int y = (int)(messageSize.Height * 1);
            destinationGraphics.DrawString(message, drawFont, brush, x, y);
            brush.Dispose();
            destinationGraphics.Dispose();
        }

        /// <summary>
        /// The video button itself is left enabled so recording can be stopped.
        /// </summary>
        private void ConfigureMenuButtonForVideo(bool enabled) {
            m_tbtnCapture.Enabled = enabled;
            m_tbtnTimedImage.Enabled = enabled;
            m_tbtnPreferences.Enabled = enabled;
            m_tbtnZoom.Enabled = enabled;
            m_tbtnExtended.Enabled = enabled;
        }

        private void videoCaptureToolStripButton_Click(object sender, EventArgs e) {
            EnableDisableVideoCapture();
        }

        /// <summary>
        /// Opens the folder of the last capture in the shell, or warns when no capture path is
        /// known. Launch errors are shown in a message box.
        /// </summary>
        private void fileExplorerToolStripButton_Click(object sender, EventArgs e) {
            try {
                string folder = Globals.strLastCapturePathFile;
                if (folder != null && 0 < folder.Length) {
                    string directory = Path.GetDirectoryName(folder);
                    System.Diagnostics.Process.Start("explorer.exe", directory);
                }
                else {
                    MessageBox.Show("There is a problem knowing the folder of the last image file saved.", "Alert", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning); 
				}
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "ERROR - Failed to launch!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
		
        /// <summary>
        /// Hides, without closing, any settings forms that exist; their state is kept for the next
        /// toggle.
        /// </summary>
        public void CloseLumascopeConfigurableForms() {
            if (m_frmXpose != null) m_frmXpose.Visible = false;
            if (m_frmIllum != null) m_frmIllum.Visible = false;
            if (m_frmImageParms != null) m_frmImageParms.Visible = false;
            if (m_frmTimeLapse != null) m_frmTimeLapse.Visible = false;
        }

        /// <summary>
        /// Opens a new gain form, owned by this window, on every click.
        /// </summary>
        private void rgbGainAdjustmentToolStripMenuItem_Click(object sender, EventArgs e) {
            RedGreenBlueGainForm form = new RedGreenBlueGainForm();
            form.Show(this);
        }
        /// <summary>
        /// Any toolbar button under the pointer gives the toolbar keyboard focus.
        /// </summary>
        private void toolStripButton_MouseEnter(object sender, EventArgs e) {
            m_tbar.Focus();
        }

        /// <summary>
        /// Flips the manual snap sound flag that m_tbtnCapture_Click passes to BmapSave.
        /// </summary>
        private void audioFeedbackForManualImageSnapToolStripMenuItem_Click(object sender, EventArgs e) {
            Globals.enableImageSnapSound = !Globals.enableImageSnapSound;
            audioFeedbackForManualImageSnapToolStripMenuItem.Checked = Globals.enableImageSnapSound;
        }

        private void displayAveragePixelIntensityToolStripMenuItem_Click(object sender, EventArgs e) {
            if (m_displayAveragePixelIntensity) {
                this.m_displayAveragePixelIntensity = false;
                this.displayAveragePixelIntensityToolStripMenuItem.Checked = false;
            }
            else {
                this.m_displayAveragePixelIntensity = true;
                this.displayAveragePixelIntensityToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Signatures for MainEvent and for the UI-thread image update queued by
        /// BufferGetter_Event.
        /// </summary>
        public delegate void delMainEvent(Int32 s32EventID);     // Called after InterProcessCrossTalk
        public delegate void DelegateVideoBuffer(BufferGetterEventArgs eveGetter);
        private delegate void DelegateImageUpdate();
    }
}
