/*
 * A modal dialog that edits a protocol's focus settings: whether to autofocus and with which
 * illumination channels, the center, range and time limit of the search, and whether to use a
 * z-map file from the z-map folder. The constructor copies values from the ProtocolParameters into
 * the controls, and callers read them back through the public properties and the edited flag,
 * which the change handlers set. Manual controls move the z stage through Globals.stageController,
 * either by a relative step or to the trackbar's absolute position, and a test run hands the
 * search bounds to the LiveImageWindow. While the stage moves or a test runs, stageMovingTimer
 * polls the position, animates the progress bar and restores the controls once the run is judged
 * over. The OK handler checks the channel choices against the protocol's LED states and checks the
 * z-map file, keeping the dialog open on any failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace BriroTra.ProtocolStage
{
    /// <summary>
    /// Values shown in the dialog are in micrometers, while the stage controller takes and returns
    /// millimeters, so each handler that talks to the stage converts by a factor of 1000.
    /// </summary>
    public class StageAutoFocusSetting : Form
    {
        /// <summary>
        /// Source of the initial field values and of the LED states and z-stack flag that the OK
        /// handler checks; the shown code only reads from it.
        /// </summary>
        protected ProtocolParameters m_protocolParameters=null;
        /// <summary>
        /// Provides autofocus start and stop, the focus quality readout, the autofocus controller
        /// used by the timer, and the manual microscope parameters used by Use Manual Settings.
        /// </summary>
        protected LiveImageWindow m_liveImageWindow = null;       // for live images, autofocus, etc.
        /// <summary>
        /// Captured in the constructor right after InitializeComponent, before any Enter can paint
        /// the bar Lime, so Leave always restores the designer color.
        /// </summary>
        private Color m_focusTrackBarOriginalColor;                 // Needed to do background color update of trackbar before it had any users interaction
        /// <summary>
        /// The change handlers also fire during the constructor's own assignments, so the
        /// constructor resets this to false at its end; only changes made after that count.
        /// </summary>
        private bool m_edited = false;
        /// <summary>
        /// Loaded from the labware file the first time Navigate to Well is clicked, then reused for
        /// the life of this dialog.
        /// </summary>
        private MicroPlateView.MicroPlateParameters m_microPlateParameters;
        /// <summary>
        /// Created on first use and kept, so later clicks show the same window again.
        /// </summary>
        private WellSelectorForm m_wellSelectorForm;
        /// <summary>
        /// The test button's caption doubles as the run state: "Test AF" means idle and "Stop AF"
        /// means a test is running. The click handler and the timer compare against these strings,
        /// so the caption must only be changed through setControlsForAutoFocusing.
        /// </summary>
        private const string TEST_AUTO_FOCUS_BUTTON_TEXT = "Test AF";
        private const string STOP_AUTO_FOCUS_BUTTON_TEXT = "Stop AF";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown maximumFocusTimeSecondsNumericUpDown;
        private System.Windows.Forms.NumericUpDown focusRangeMicrometersNumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox centerPositionMicrometersTextBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox zAbsolutePositionTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button testAutoFocusButton;
        private System.Windows.Forms.Label targetMillimetersLabel;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.TextBox targetZAxisPositionTextBox;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.NumericUpDown zIncrementMicrometersNumericUpDown;
        private System.Windows.Forms.Button moveZAxisUpButton;
        private System.Windows.Forms.TrackBar focusTrackBar;
        private System.Windows.Forms.Button moveZAxisDownButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button navigateToWellButton;
        private System.Windows.Forms.GroupBox selectFocusingLedChannelGroupBox;
        private System.Windows.Forms.GroupBox zFocusGroupBox;
        private System.Windows.Forms.GroupBox autoFocusParametersGroupBox;
        /// <summary>
        /// No Interval is set in the designer, so it ticks at the WinForms default of 100 ms; it is
        /// enabled by each manual move and by a test start, and disabled by the tick that sees the
        /// run end.
        /// </summary>
        private System.Windows.Forms.Timer stageMovingTimer;
        private System.Windows.Forms.CheckBox brightfieldLedFocusCheckBox;
        private System.Windows.Forms.CheckBox blueLedFocusCheckBox;
        private System.Windows.Forms.CheckBox greenLedFocusCheckBox;
        private System.Windows.Forms.CheckBox redLedFocusCheckBox;
        private System.Windows.Forms.Label qLabel;
        private System.Windows.Forms.TextBox focusQualityTextBox;
        /// <summary>
        /// Ticks every 200 ms, and only in engineering mode (see the VisibleChanged handler).
        /// </summary>
        private System.Windows.Forms.Timer focusQualityTimer;
        private System.Windows.Forms.Label selectedWellLabel;
        /// <summary>
        /// Maximum 20 with step 1; the timer wraps it back to 0, so it acts as a busy indicator
        /// rather than a measure of progress.
        /// </summary>
        private System.Windows.Forms.ProgressBar stageMovingProgressBar;
        private System.Windows.Forms.Label autoFocusRunTimeLabel;
        private System.Windows.Forms.Label zRangeLabel;
        private RichTextBox richTextBox1;
        private GroupBox groupBox3;
        private CheckBox redLedCheckBox;
        private CheckBox greenLedCheckBox;
        private CheckBox blueLedCheckBox;
        private Button useCurrentSettingsButton;
        private GroupBox zMapFileSelectionGroupBox;
        private FolderBrowserDialog m_dlgFolderBrowser;
        private CheckBox useAutoFocusCheckBox;
        private CheckBox useZMapCheckBox;
        private ComboBox zMapFileComboBox;

        /// <summary>
        /// Reads the center text box on each access rather than a stored value.
        /// </summary>
        public decimal autoFocusStartingPositionMicrometers
        {
            get
            {
                // Fallback when the text can't be parsed: "abc" or an empty box gives 5000, while
                // "4800.5" gives 4800.5. decimal.Parse follows the current culture's decimal
                // separator.
                decimal startingPosition = new decimal(5000);
                try
                {
                    startingPosition = decimal.Parse(centerPositionMicrometersTextBox.Text);
                }
                catch { }
                return (startingPosition);
            }
        }

        /// <summary>
        /// Limited by the control to 0 through 2000 μm.
        /// </summary>
        public decimal autoFocusRangeMicrometers { get { return (focusRangeMicrometersNumericUpDown.Value); } }
        /// <summary>
        /// Limited by the control to 0 through 1000 seconds, in whole seconds.
        /// </summary>
        public decimal autoFocusTimeoutSeconds { get { return (maximumFocusTimeSecondsNumericUpDown.Value); } }
        public bool brightfieldLedFocus { get { return (brightfieldLedFocusCheckBox.Checked); } }
        public bool blueLedFocus { get { return (blueLedFocusCheckBox.Checked); } }
        public bool greenLedFocus { get { return (greenLedFocusCheckBox.Checked); } }
        public bool redLedFocus { get { return (redLedFocusCheckBox.Checked); } }
        /// <summary>
        /// True once any tracked field changed after construction; nothing here resets it again.
        /// </summary>
        public bool edited { get { return (m_edited); } }

        /// <summary>
        /// Write-only; it just replaces the label's text.
        /// </summary>
        public string selectedWellLabelString { set { selectedWellLabel.Text = value; } }
        public bool useAutoFocus { get { return (useAutoFocusCheckBox.Checked); } }
        public bool useZMap { get { return (useZMapCheckBox.Checked); } }

        /// <summary>
        /// returns complete path name of z-map file
        /// </summary>
        public string zMapPath { get { return (Globals.zMapFolder + Path.DirectorySeparatorChar +zMapFileComboBox.Text); } }

        /// <summary>
        /// Order matters: InitializeComponent must run before any control is touched, and the
        /// trackbar range must be set before getAbsouteZAxisPosition writes the stage's z into its
        /// Value.
        /// </summary>
        public StageAutoFocusSetting(ProtocolParameters protocolParameters, LiveImageWindow liveImageWindow)
        {
            m_protocolParameters = protocolParameters;
            m_liveImageWindow = liveImageWindow;

            InitializeComponent();
            // Only ArgumentOutOfRangeException is caught, e.g. a stored range above the 2000
            // maximum or a timeout above the 1000 maximum (the manual autofocus setup's limit).
            // Everything after the failing line is then left at designer values, and a warning
            // says so.
            try
            {
                // init values
                focusTrackBar.Maximum = 11000; // z-axis range = 0 to 11 mm
                focusTrackBar.Minimum = 0;
                // Overrides the designer's 100 μm with 5 μm.
                zIncrementMicrometersNumericUpDown.Value = new decimal(5.0); // default
                // Arrow keys on the trackbar then move 5 units, i.e. 5 μm. This is read once;
                // later edits of the z step don't change it.
                focusTrackBar.SmallChange = (int)zIncrementMicrometersNumericUpDown.Value;

                m_focusTrackBarOriginalColor = focusTrackBar.BackColor;

                // If the stage reports z outside 0 to 11 mm, the trackbar's Value setter throws
                // ArgumentOutOfRangeException, which the catch below reports, leaving every later
                // field at its designer value.
                getAbsouteZAxisPosition();

                // F1 keeps one decimal, e.g. 5000 becomes "5000.0". Setting Text fires
                // TextChanged, which marks the form edited and refreshes the range label.
                centerPositionMicrometersTextBox.Text = string.Format("{0:F1}", m_protocolParameters.autoFocusStartingPositionMicrometers);
                focusRangeMicrometersNumericUpDown.Value = m_protocolParameters.autoFocusRangeMicrometers;
                maximumFocusTimeSecondsNumericUpDown.Value = m_protocolParameters.autoFocusTimeoutSeconds;

                brightfieldLedFocusCheckBox.Checked = m_protocolParameters.brightfieldLedForAutoFocusing;
                blueLedFocusCheckBox.Checked = m_protocolParameters.blueLedForAutoFocusing;
                greenLedFocusCheckBox.Checked = m_protocolParameters.greenLedForAutoFocusing;
                redLedFocusCheckBox.Checked = m_protocolParameters.redLedForAutoFocusing;

                useAutoFocusCheckBox.Checked = m_protocolParameters.enableAutoFocus;
                useZMapCheckBox.Checked = m_protocolParameters.useZMap;

                // CheckedChanged only fires when the value actually changes, so when a stored flag
                // equals the designer's false the handlers never run; the groups' enabled state is
                // therefore set here explicitly.
                autoFocusParametersGroupBox.Enabled = useAutoFocusCheckBox.Checked;
                selectFocusingLedChannelGroupBox.Enabled = useAutoFocusCheckBox.Checked;
                zMapFileSelectionGroupBox.Enabled = useZMapCheckBox.Checked;

                // Called again because TextChanged and ValueChanged only fire when a value
                // changes, so the label could otherwise keep its designer placeholder.
                setZAxisRange();

                // Must run before the next line, so the stored file's name is already in the list
                // when it is selected.
                loadZMapFileComboBox();
                zMapFileComboBox.Text = Path.GetFileName(m_protocolParameters.zMapPath);
            }
            catch (ArgumentOutOfRangeException e)
            {
                MessageBox.Show(String.Format("There was a problem loading the 'Auto Focus Setting' fields.\nYou may wish to inspect them.\nError message: {0}", e.Message), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // flag that info was NOT edited
            m_edited = false;
        }

        /// <summary>
        /// Populates the Z-Map files in the usual Z-MAP directory
        /// </summary>
        private void loadZMapFileComboBox()
        {
            // Cleared first so a reload doesn't duplicate entries.
            zMapFileComboBox.Items.Clear();
            try
            {
                // Lists only the top level of the folder. A missing folder throws, and the catch
                // below reports it and leaves the list empty.
                string[] fileNames = Directory.GetFiles(Globals.zMapFolder, "*.zmp");

                foreach (string longFileName in fileNames)
                {
                    // Only bare names are listed; zMapPath and the OK handler rebuild the full
                    // path from Globals.zMapFolder.
                    string shortName = Path.GetFileName(longFileName);
                    zMapFileComboBox.Items.Add(shortName);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to load the list z-map files.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Either starts or stops a test run, chosen by the button's current caption.
        /// </summary>
        private void testAutoFocusButton_Click(object sender, EventArgs e)
        {
            // The step sizes below come from the selected objective, so without a valid objective
            // no test starts.
            if (!ObjectiveLensItem.itemExist(Globals.selectedObjective, Globals.objectiveFolder))
            {
                MessageBox.Show("You must select an objective lens (see the 'Configuration', 'Select Objective' item from the main menu.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Called on every click, before the branch, whether the run is starting or stopping.
            m_liveImageWindow.autoFocusHistory();
            AutoFocusInitialConditions autoFocusInitialConditions = new AutoFocusInitialConditions();

            if (TEST_AUTO_FOCUS_BUTTON_TEXT == testAutoFocusButton.Text)
            {
                try
                {
                    // The control shows no decimals, so the cast to int loses nothing.
                    autoFocusInitialConditions.maxFocusTimeSeconds = (int)maximumFocusTimeSecondsNumericUpDown.Value;

                    // An unparsable center throws FormatException, which lands in the generic
                    // catch below with the same message as a bad range.
                    float focusCenterPositionMicrometers = float.Parse(centerPositionMicrometersTextBox.Text); // units of micrometers
                    float focusRangeMicrometers = (float)focusRangeMicrometersNumericUpDown.Value;                 // units of micrometers
                    float focusHalfRangeMicrometers = focusRangeMicrometers / 2.0f;
                    // Worked example: center 5000 μm and range 200 μm give a half range of 100, so
                    // the bounds are 4.9 mm and 5.1 mm.
                    autoFocusInitialConditions.minimumZPositionMillimeters = (float)((focusCenterPositionMicrometers - focusHalfRangeMicrometers) / 1000.0);
                    autoFocusInitialConditions.maximumZPositionMillimeters = (float)((focusCenterPositionMicrometers + focusHalfRangeMicrometers) / 1000.0);
                    System.Diagnostics.Trace.WriteLine(string.Format("SAFS.testAFButton(): minimumZPositionMillieters = {0} maximumZPositionMillimeters = {1} startingPositionMicrometers = {2} halfRange = {3}",
                        autoFocusInitialConditions.minimumZPositionMillimeters, autoFocusInitialConditions.maximumZPositionMillimeters, focusCenterPositionMicrometers, focusHalfRangeMicrometers));

                    // determine the z-step
                    ObjectiveLensItem objectiveLensItem = new ObjectiveLensItem(Globals.selectedObjective);
                    // The first step is the smaller of one fifth of the span and the objective's
                    // initial step: for a 0.2 mm span that is min(0.04 mm, objective step).
                    float tempTestStep = (autoFocusInitialConditions.maximumZPositionMillimeters - autoFocusInitialConditions.minimumZPositionMillimeters) / 5f;
                    float objectiveInitialAutofocusStepSize = objectiveLensItem.objectiveInitialAutofocusStepSize;
                    autoFocusInitialConditions.stepSizeMillimeters = Math.Min(tempTestStep, objectiveInitialAutofocusStepSize);
                    autoFocusInitialConditions.minimumStepSizeMillimeters = objectiveLensItem.objectiveMinAutofocusStepSize;

                    // The window must stay inside the stage's 0 to 11 mm travel, the same as the
                    // trackbar's 0 to 11000 μm. For example, center 100 μm with range 400 μm gives
                    // a minimum of -0.1 mm and is rejected. The FormatException only routes
                    // control to the catch and its message.
                    if ((autoFocusInitialConditions.minimumZPositionMillimeters < 0) || (autoFocusInitialConditions.maximumZPositionMillimeters > 11))
                    {
                        throw new FormatException();
                    }
                    System.Diagnostics.Trace.WriteLine(string.Format("SAFS.tAFB() line 310: LIW.startFocus() invoked from SAFS"));
                    // Reached only after every check passed; the controls are then locked and the
                    // timer started so that its ticks detect the end of the run.
                    m_liveImageWindow.startFocus(autoFocusInitialConditions);

                    setControlsForAutoFocusing(true);
                    stageMovingTimer.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Lumaview can't test auto-focus.  Check the input parameters.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (STOP_AUTO_FOCUS_BUTTON_TEXT == testAutoFocusButton.Text)
            {
                // The timer is stopped first, and the controls are restored here because the timer
                // that would otherwise restore them is now off.
                stageMovingTimer.Enabled = false;
                m_liveImageWindow.stopFocus();
                setControlsForAutoFocusing(false);
            }
        }

        /// <summary>
        /// Locks manual movement and the search inputs during a test; the test button stays enabled
        /// because it now serves as Stop.
        /// </summary>
        private void setControlsForAutoFocusing(bool focusing)
        {
            zFocusGroupBox.Enabled = !focusing;
            centerPositionMicrometersTextBox.Enabled = !focusing;
            focusRangeMicrometersNumericUpDown.Enabled = !focusing;
            maximumFocusTimeSecondsNumericUpDown.Enabled = !focusing;
            navigateToWellButton.Enabled = !focusing;

            if (focusing)
            {
                testAutoFocusButton.Text = STOP_AUTO_FOCUS_BUTTON_TEXT;
            }
            else
            {
                testAutoFocusButton.Text = TEST_AUTO_FOCUS_BUTTON_TEXT;
            }
        }

        /// <summary>
        /// Same lock as during a test, but the test button is disabled instead of relabelled, so no
        /// test can start while a slider move is in progress. The timer tick releases it.
        /// </summary>
        private void setControlsForSliderFocusing(bool focusing)
        {
            zFocusGroupBox.Enabled = !focusing;
            centerPositionMicrometersTextBox.Enabled = !focusing;
            focusRangeMicrometersNumericUpDown.Enabled = !focusing;
            maximumFocusTimeSecondsNumericUpDown.Enabled = !focusing;
            navigateToWellButton.Enabled = !focusing;
            testAutoFocusButton.Enabled = !focusing;
        }

        /// <summary>
        /// Needs an enabled stage and an existing labware file, because the plate layout is read
        /// from that file.
        /// </summary>
        private void navigateToWellButton_Click(object sender, EventArgs e)
        {
            if (!m_protocolParameters.stageEnabled || !File.Exists(m_protocolParameters.labwareFilePath))
            {
                MessageBox.Show("You must have the stage enabled and a microplate selected!",
                                "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (m_microPlateParameters == null)
            {
                m_microPlateParameters = new MicroPlateView.MicroPlateParameters();
                m_microPlateParameters.LoadFromFile(m_protocolParameters.labwareFilePath);
            }

            if (m_wellSelectorForm == null)
            {
                // The selection callback is built with this dialog and the plate parameters.
                m_wellSelectorForm = new WellSelectorForm(m_microPlateParameters, new UponSelectedWellForStageAutoFocusSetting(this, m_microPlateParameters));
            }

            // Launch temporary well selection dialog
            if (!m_wellSelectorForm.Visible)
            {
                // Shown modelessly with this dialog as owner, so it stays above it while both
                // remain usable.
                m_wellSelectorForm.Show(this);
            }
        }

        /// <summary>
        /// Shows the stage's z in μm and moves the trackbar to match. Example: 5.1234 mm shows
        /// "5123.4" and sets the trackbar to 5123, because the int cast truncates. A z outside 0 to
        /// 11 mm makes the Value setter throw.
        /// </summary>
        private void getAbsouteZAxisPosition()
        {
            float z = 0;
            Globals.stageController.GetAbsoluteZPositionMillimeters(ref z);
            var zMicrons = z * 1000.0f;
            zAbsolutePositionTextBox.Text = zMicrons.ToString("F1");
            focusTrackBar.Value = (int)(z * 1000); // set trackbar/slider to true z-position.
        }

        private void moveZAxisUpButton_Click(object sender, EventArgs e)
        {
            // Up is a negative relative move on this stage: a 5 μm step sends -0.005 mm.
            var z_microns = (float)((-1) * zIncrementMicrometersNumericUpDown.Value / 1000);
            Globals.stageController.MoveZStageToRelativePositionMilliMeters(z_microns);
            // The bar restarts from 0 and the timer starts, so the position display follows the
            // move until the stage stops.
            stageMovingProgressBar.Value = 0;
            stageMovingTimer.Enabled = true;
        }

        private void moveZAxisDownButton_Click(object sender, EventArgs e)
        {
            // Down is the positive direction: a 5 μm step sends +0.005 mm.
            var z_microns = (float)((zIncrementMicrometersNumericUpDown.Value / 1000));
            Globals.stageController.MoveZStageToRelativePositionMilliMeters(z_microns);
            stageMovingProgressBar.Value = 0;
            stageMovingTimer.Enabled = true;
        }

        private void focusTrackBar_Enter(object sender, EventArgs e)
        {
            // Marks the trackbar as having focus; Leave restores the saved color.
            focusTrackBar.BackColor = Color.Lime; // Select color of track bar
        }

        private void focusTrackBar_Leave(object sender, EventArgs e)
        {
            focusTrackBar.BackColor = m_focusTrackBarOriginalColor;
        }

        private void focusTrackBar_KeyUp(object sender, KeyEventArgs e)
        {
            // The move is sent on key release, so holding Up or Down steps the slider and then
            // sends a single absolute move. Other keys that change the value, such as Page Up or
            // Page Down, send no move.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // move z axis
                var position = (float)focusTrackBar.Value / 1000.0f;

                // SET Z STAGE Position with argument = position in units of mm
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(position);

                stageMovingTimer.Enabled = true;
                setZAxisTargetControls();
                setControlsForSliderFocusing(true);
            }
        }

        /// <summary>
        /// The trackbar value is in μm and is converted to mm for the stage, e.g. 5123 becomes
        /// 5.123 mm.
        /// </summary>
        private void focusTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // move z axis
            var z_mm = (float)focusTrackBar.Value / 1000.0f;                            // units of mm
            Globals.stageController.MoveZStageToAbsolutePositionMillimeters(z_mm);

            // Converted back to μm only for the target display.
            var z_microns = (float)(z_mm*1000);                                         // units of microns
            targetZAxisPositionTextBox.Text = z_microns.ToString("F1");

            stageMovingTimer.Enabled = true;
            setControlsForSliderFocusing(true);
            
        }

        /// <summary>
        /// Dragging only updates the target display; the stage moves when the mouse button is
        /// released.
        /// </summary>
        private void focusTrackBar_Scroll(object sender, EventArgs e)
        {
            setZAxisTargetControls();
        }

        /// <summary>
        /// The divide and multiply cancel within float precision, so the text is the trackbar value
        /// with one decimal, e.g. 5123 shows "5123.0". The tick that sees the move end hides these
        /// controls again.
        /// </summary>
        private void setZAxisTargetControls()
        {
            var position = (float)focusTrackBar.Value / 1000.0f;
            var z_microns = (float)(position * 1000);
            targetZAxisPositionTextBox.Text = z_microns.ToString("F1");

            targetLabel.Visible = true;
            targetZAxisPositionTextBox.Visible = true;
            targetMillimetersLabel.Visible = true;
        }

        private void stageMovingTimer_Tick(object sender, EventArgs e)
        {
            // Wrapping at the maximum of 20 makes the bar cycle for as long as the timer runs.
            stageMovingProgressBar.PerformStep();
            if (stageMovingProgressBar.Value == stageMovingProgressBar.Maximum)
            {
                stageMovingProgressBar.Value = 0;
            }

            // Refreshes the display and the trackbar on every tick, so the slider follows the
            // stage during a move or a test.
            getAbsouteZAxisPosition();

            // get current z state

            // Sometimes we fail to detect "moving" because we update faster than the STAGE can
            // therefore we need to also disable when the test is over
            bool AFRunComplete = !(Globals.stageController.IsZStageMoving()) && (TEST_AUTO_FOCUS_BUTTON_TEXT == testAutoFocusButton.Text);
            // A manual move, with the caption still "Test AF", ends when the stage reports it has
            // stopped; a test run, with the caption "Stop AF", ends only when the autofocus
            // controller reports its final target position.
            bool userBreakAFRun = (m_liveImageWindow.autoFocusController.atFinalTargetPosition()) && (STOP_AUTO_FOCUS_BUTTON_TEXT == testAutoFocusButton.Text);

            if (AFRunComplete || userBreakAFRun)
            {
                targetLabel.Visible = false;
                targetZAxisPositionTextBox.Visible = false;
                targetMillimetersLabel.Visible = false;

                getAbsouteZAxisPosition();

                stageMovingTimer.Enabled = false;
                stageMovingProgressBar.Value = 0;

                // Both lock sets are released because the tick can't tell which one was applied;
                // the second call also re-enables the test button.
                setControlsForAutoFocusing(false);
                setControlsForSliderFocusing(false);

                // Runs on every completion, manual moves included, and shows whatever time the
                // live window reports.
                autoFocusRunTimeLabel.Text = string.Format("{0} secs", m_liveImageWindow.getAutoFocusTimeSeconds());
            }
        }

        /// <summary>
        /// Also wired to the center text box, so each keystroke re-derives the range label.
        /// </summary>
        private void startingPositionMicrometersTextBox_TextChanged(object sender, EventArgs e)
        {
            m_edited = true;
            setZAxisRange();
        }

        private void focusRangeMicrometersNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_edited = true;
            setZAxisRange();
        }

        private void maximumFocusTimeSecondsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_edited = true;
        }

        private void brightfieldLedFocusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_edited = true;
        }

        private void blueLedFocusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_edited = true;
        }

        private void greenLedFocusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_edited = true;
        }

        private void redLedFocusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_edited = true;
        }
        /// <summary>
        /// N0 rounds to whole numbers with group separators, e.g. 12345.6 becomes "12,346" in an
        /// en-US culture.
        /// </summary>
        private void focusQualityTimer_Tick(object sender, EventArgs e)
        {
            focusQualityTextBox.Text = string.Format("{0:N0}", m_liveImageWindow.focusQualityValue);
        }

        /// <summary>
        /// Runs on both show and hide; the test button, the quality readout and its timer exist
        /// only in engineering mode.
        /// </summary>
        private void StageAutoFocusSetting_VisibleChanged(object sender, EventArgs e)
        {
            focusQualityTextBox.Visible = Globals.ynEngineeringMode;
            testAutoFocusButton.Visible = Globals.ynEngineeringMode;
            qLabel.Visible = Globals.ynEngineeringMode;
            focusQualityTimer.Enabled = Globals.ynEngineeringMode;
        }

        private void StageAutoFocusSetting_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender's Tag names the help topic; the form's own Tag is the protocol autofocus
            // settings page.
            Control ctrl = sender as Control;
            string theTitle = (string)(ctrl.Tag);
            System.Windows.Forms.Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, theTitle);
        }

        private void StageAutoFocusSetting_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctrl = sender as Control;
            string theTitle = (string)(ctrl.Tag);
            System.Windows.Forms.Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, theTitle);
        }
        /// <summary>
        /// Shows the range the search will cover, without changing any settings.
        /// </summary>
        private void setZAxisRange()
        {
            float startingMicrons = -1;
            float rangeMicrons = 200;
            try
            {
                // An empty or unparsable center throws here, so the label shows the re-enter
                // message instead of a range.
                startingMicrons = float.Parse(centerPositionMicrometersTextBox.Text);
                rangeMicrons = (float)focusRangeMicrometersNumericUpDown.Value;
            }
            catch
            {
                zRangeLabel.Text = "Z-Axis Range: incorrect parameters, re-enter.";
                return;
            }
            // The test and the protocol search the center ± half the range.
            zRangeLabel.Text = string.Format("Z-Axis Range: {0} μm to {1} μm", startingMicrons - rangeMicrons / 2, startingMicrons + rangeMicrons / 2);
        }

        /// <summary>
        /// The designer gives this button DialogResult OK, which would close the form after the
        /// click, so each failed check sets DialogResult to None to keep the dialog open.
        /// </summary>
        private void acceptButton_Click(object sender, EventArgs e)
        {
            // check to see if at least one LED is selected
            if (useAutoFocusCheckBox.Checked &&
                (!blueLedFocusCheckBox.Checked) &&
                (!greenLedFocusCheckBox.Checked) &&
                (!redLedFocusCheckBox.Checked) &&
                (!brightfieldLedFocusCheckBox.Checked)
                )
            {
                // Blocking, and only when autofocus is on; with autofocus off no channel is
                // required.
                MessageBox.Show("No illumination channel is selected for autofocus. Please select at least one channel.",
                    "Alert", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            //make sure that the checkbox recommendations have been followed
            if (useAutoFocusCheckBox.Checked)
            {
                // A problem is a channel checked for focusing whose LED is off for acquisition.
                // The code pairs f1 with blue, f2 with green, f3 with red and the white LED with
                // brightfield.
                bool blueLedProblem = (m_protocolParameters.f1LedState == false) && (blueLedFocusCheckBox.Checked == true);
                bool greenLedProblem = (m_protocolParameters.f2LedState == false) && (greenLedFocusCheckBox.Checked == true);
                bool redLedProblem = (m_protocolParameters.f3LedState == false) && (redLedFocusCheckBox.Checked == true);
                bool brightfieldLedProblem = (m_protocolParameters.whiteLedState == false) && (brightfieldLedFocusCheckBox.Checked == true);

                // Counts the channels checked for focusing; it is only filled when z-stacking is
                // on.
                int numberOfLedChannelsAvailable = 0;

                if (blueLedProblem || greenLedProblem || redLedProblem || brightfieldLedProblem)
                {
                    string strMessage = "The following channel(s) are selected for autofocus, but are not selected for image acquisition:\r\n";
                    if (blueLedProblem)
                        strMessage += "\r\nBlue";
                    if (greenLedProblem)
                        strMessage += "\r\nGreen";
                    if (redLedProblem)
                        strMessage += "\r\nRed";
                    if (brightfieldLedProblem)
                        strMessage += "\r\nBrightfield";

                    MessageBox.Show(strMessage, "Alert",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                else if (m_protocolParameters.ZStackEnabled)       //Cannot do multiple AF channels if there are multiple channels with Z-stacking
                {
                    if (blueLedFocusCheckBox.Checked) numberOfLedChannelsAvailable++;
                    if (greenLedFocusCheckBox.Checked) numberOfLedChannelsAvailable++;
                    if (redLedFocusCheckBox.Checked) numberOfLedChannelsAvailable++;
                    if (brightfieldLedFocusCheckBox.Checked) numberOfLedChannelsAvailable++;

                    // With z-stacking, at most one focusing channel is allowed.
                    if (numberOfLedChannelsAvailable > 1)
                    {
                        MessageBox.Show("Cannot autofocus multiple channels while Zstack is being used.", "Alert",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
            }

            if (useAutoFocusCheckBox.Checked)
            {
                // check that first LED selected for autofocus is also selected for taking a picture
                bool showWarningMessage = false;
                string firstLedString = "";
                // The first acquisition channel is the first LED that is on, tested in the order
                // white, f1, f2, f3. Example: white off and f1 on with Blue unchecked warns about
                // "blue".
                if (m_protocolParameters.whiteLedState == true)
                {
                    if (brightfieldLedFocusCheckBox.Checked != true)
                    {
                        showWarningMessage = true;
                        firstLedString = "brightfield";
                    }
                }
                else if (m_protocolParameters.f1LedState == true)
                {
                    if (blueLedFocusCheckBox.Checked != true)
                    {
                        showWarningMessage = true;
                        firstLedString = "blue";
                    }
                }
                else if (m_protocolParameters.f2LedState == true)
                {
                    if (greenLedFocusCheckBox.Checked != true)
                    {
                        showWarningMessage = true;
                        firstLedString = "green";
                    }
                }
                else if (m_protocolParameters.f3LedState == true)
                {
                    if (redLedFocusCheckBox.Checked != true)
                    {
                        showWarningMessage = true;
                        firstLedString = "red";
                    }
                }

                // we want to show a warning message that the recommended first autofocus LED is not selected
                // only when that is the case;  to avoid warning message
                if (showWarningMessage == true)
                {
                    // Only a warning: after OK the dialog continues to the z-map check instead of
                    // returning.
                    string strMessage = "It is recommended that you select the '" + firstLedString +
                            "' channel for focusing as it is the first channel to have images snapped.";
                    MessageBox.Show(strMessage, "Alert",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // With no file selected the text is empty, so the path is just the folder plus a
            // separator; File.Exists returns false for a directory, so the check fails.
            string strZMapFullPathFileName = Globals.zMapFolder + Path.DirectorySeparatorChar + zMapFileComboBox.Text;
            if (useZMapCheckBox.Checked && !File.Exists(strZMapFullPathFileName))
            {
                string message = "You must select an existing z-map file if you have enabled the 'Use Z-Map' option.";
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // Set explicitly because the earlier checks may have set it to None.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void blueLedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void greenLedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void redLedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void useCurrentSettingsButton_Click(object sender, EventArgs e)
        {
            // Each assignment fires its change handler, so the form becomes edited and the range
            // label is refreshed.
            centerPositionMicrometersTextBox.Text = string.Format("{0:F1}", m_liveImageWindow.manualMicroscopeParameters.autoFocusCenterPositionMicrometers);
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside its 0 to
            // 2000 μm range, or 0 to 1000 seconds on the next line.
            focusRangeMicrometersNumericUpDown.Value = (decimal)m_liveImageWindow.manualMicroscopeParameters.autoFocusRangeMicrometers;
            maximumFocusTimeSecondsNumericUpDown.Value = (decimal)m_liveImageWindow.manualMicroscopeParameters.maxAutoFocusTimeSeconds;
        }

        private void zMapPathTextBox_TextChanged(object sender, EventArgs e)
        {
            m_edited = true;
        }

        private void useAutoFocusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The groups follow the checkbox, so with autofocus off its parameters and channels
            // can't be edited.
            autoFocusParametersGroupBox.Enabled = useAutoFocusCheckBox.Checked;
            selectFocusingLedChannelGroupBox.Enabled = useAutoFocusCheckBox.Checked;
            m_edited = true;
        }

        private void useZMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            zMapFileSelectionGroupBox.Enabled = useZMapCheckBox.Checked;
            // The center box is disabled only while both autofocus and z-map are on.
            if (useAutoFocusCheckBox.Checked && useZMapCheckBox.Checked)
                centerPositionMicrometersTextBox.Enabled = false;
            else
                centerPositionMicrometersTextBox.Enabled = true;

            m_edited = true;
        }

        private void zMapFileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_edited = true;
        }

#region Windows Form Designer generated code
/// <summary>
/// Clean up any resources being used.
/// </summary>
protected override void Dispose( bool disposing )
{
	// The components container holds the two timers, so disposing it also stops them.
	if( disposing )
	{
		if(components != null)
		{
			components.Dispose();
		}
	}
	// The base class disposes the child controls.
	base.Dispose( disposing );
}
		
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StageAutoFocusSetting));
            this.label1 = new System.Windows.Forms.Label();
            this.maximumFocusTimeSecondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.focusRangeMicrometersNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.centerPositionMicrometersTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.acceptButton = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.zAbsolutePositionTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.testAutoFocusButton = new System.Windows.Forms.Button();
            this.targetMillimetersLabel = new System.Windows.Forms.Label();
            this.targetLabel = new System.Windows.Forms.Label();
            this.targetZAxisPositionTextBox = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.zIncrementMicrometersNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.focusTrackBar = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.navigateToWellButton = new System.Windows.Forms.Button();
            this.selectFocusingLedChannelGroupBox = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.redLedFocusCheckBox = new System.Windows.Forms.CheckBox();
            this.greenLedFocusCheckBox = new System.Windows.Forms.CheckBox();
            this.blueLedFocusCheckBox = new System.Windows.Forms.CheckBox();
            this.brightfieldLedFocusCheckBox = new System.Windows.Forms.CheckBox();
            this.zFocusGroupBox = new System.Windows.Forms.GroupBox();
            this.moveZAxisUpButton = new System.Windows.Forms.Button();
            this.moveZAxisDownButton = new System.Windows.Forms.Button();
            this.autoFocusParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.useCurrentSettingsButton = new System.Windows.Forms.Button();
            this.zRangeLabel = new System.Windows.Forms.Label();
            this.stageMovingProgressBar = new System.Windows.Forms.ProgressBar();
            this.stageMovingTimer = new System.Windows.Forms.Timer(this.components);
            this.qLabel = new System.Windows.Forms.Label();
            this.focusQualityTextBox = new System.Windows.Forms.TextBox();
            this.focusQualityTimer = new System.Windows.Forms.Timer(this.components);
            this.selectedWellLabel = new System.Windows.Forms.Label();
            this.autoFocusRunTimeLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.redLedCheckBox = new System.Windows.Forms.CheckBox();
            this.greenLedCheckBox = new System.Windows.Forms.CheckBox();
            this.blueLedCheckBox = new System.Windows.Forms.CheckBox();
            this.zMapFileSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.zMapFileComboBox = new System.Windows.Forms.ComboBox();
            this.m_dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.useAutoFocusCheckBox = new System.Windows.Forms.CheckBox();
            this.useZMapCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.maximumFocusTimeSecondsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusRangeMicrometersNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zIncrementMicrometersNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusTrackBar)).BeginInit();
            this.selectFocusingLedChannelGroupBox.SuspendLayout();
            this.zFocusGroupBox.SuspendLayout();
            this.autoFocusParametersGroupBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.zMapFileSelectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Max. focus time (sec):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maximumFocusTimeSecondsNumericUpDown
            // 
            this.maximumFocusTimeSecondsNumericUpDown.Location = new System.Drawing.Point(151, 76);
            this.maximumFocusTimeSecondsNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.maximumFocusTimeSecondsNumericUpDown.Name = "maximumFocusTimeSecondsNumericUpDown";
            this.maximumFocusTimeSecondsNumericUpDown.Size = new System.Drawing.Size(69, 20);
            this.maximumFocusTimeSecondsNumericUpDown.TabIndex = 2;
            this.maximumFocusTimeSecondsNumericUpDown.ValueChanged += new System.EventHandler(this.maximumFocusTimeSecondsNumericUpDown_ValueChanged);
            // 
            // focusRangeMicrometersNumericUpDown
            // 
            this.focusRangeMicrometersNumericUpDown.Location = new System.Drawing.Point(151, 49);
            this.focusRangeMicrometersNumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.focusRangeMicrometersNumericUpDown.Name = "focusRangeMicrometersNumericUpDown";
            this.focusRangeMicrometersNumericUpDown.Size = new System.Drawing.Size(69, 20);
            this.focusRangeMicrometersNumericUpDown.TabIndex = 1;
            this.focusRangeMicrometersNumericUpDown.ValueChanged += new System.EventHandler(this.focusRangeMicrometersNumericUpDown_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Center position (μm):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // centerPositionMicrometersTextBox
            // 
            this.centerPositionMicrometersTextBox.Location = new System.Drawing.Point(151, 21);
            this.centerPositionMicrometersTextBox.Name = "centerPositionMicrometersTextBox";
            this.centerPositionMicrometersTextBox.Size = new System.Drawing.Size(69, 20);
            this.centerPositionMicrometersTextBox.TabIndex = 0;
            this.centerPositionMicrometersTextBox.TextChanged += new System.EventHandler(this.startingPositionMicrometersTextBox_TextChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(356, 459);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(63, 27);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // acceptButton
            // 
            this.acceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.acceptButton.Location = new System.Drawing.Point(284, 459);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(63, 27);
            this.acceptButton.TabIndex = 0;
            this.acceptButton.Text = "OK";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(154, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 13);
            this.label7.TabIndex = 360;
            this.label7.Text = "μm";
            // 
            // zAbsolutePositionTextBox
            // 
            this.zAbsolutePositionTextBox.Location = new System.Drawing.Point(96, 12);
            this.zAbsolutePositionTextBox.Name = "zAbsolutePositionTextBox";
            this.zAbsolutePositionTextBox.ReadOnly = true;
            this.zAbsolutePositionTextBox.Size = new System.Drawing.Size(52, 20);
            this.zAbsolutePositionTextBox.TabIndex = 359;
            this.zAbsolutePositionTextBox.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 358;
            this.label8.Text = "Z-axis position:";
            // 
            // testAutoFocusButton
            // 
            this.testAutoFocusButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.testAutoFocusButton.Location = new System.Drawing.Point(15, 193);
            this.testAutoFocusButton.Name = "testAutoFocusButton";
            this.testAutoFocusButton.Size = new System.Drawing.Size(83, 23);
            this.testAutoFocusButton.TabIndex = 3;
            this.testAutoFocusButton.Text = "Test AF";
            this.testAutoFocusButton.UseVisualStyleBackColor = true;
            this.testAutoFocusButton.Click += new System.EventHandler(this.testAutoFocusButton_Click);
            // 
            // targetMillimetersLabel
            // 
            this.targetMillimetersLabel.AutoSize = true;
            this.targetMillimetersLabel.Location = new System.Drawing.Point(118, 212);
            this.targetMillimetersLabel.Name = "targetMillimetersLabel";
            this.targetMillimetersLabel.Size = new System.Drawing.Size(21, 13);
            this.targetMillimetersLabel.TabIndex = 360;
            this.targetMillimetersLabel.Text = "μm";
            this.targetMillimetersLabel.Visible = false;
            // 
            // targetLabel
            // 
            this.targetLabel.AutoSize = true;
            this.targetLabel.Location = new System.Drawing.Point(9, 212);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(41, 13);
            this.targetLabel.TabIndex = 359;
            this.targetLabel.Text = "Target:";
            this.targetLabel.Visible = false;
            // 
            // targetZAxisPositionTextBox
            // 
            this.targetZAxisPositionTextBox.Location = new System.Drawing.Point(55, 209);
            this.targetZAxisPositionTextBox.Name = "targetZAxisPositionTextBox";
            this.targetZAxisPositionTextBox.ReadOnly = true;
            this.targetZAxisPositionTextBox.Size = new System.Drawing.Size(52, 20);
            this.targetZAxisPositionTextBox.TabIndex = 358;
            this.targetZAxisPositionTextBox.TabStop = false;
            this.targetZAxisPositionTextBox.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(22, 90);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(61, 13);
            this.label52.TabIndex = 4;
            this.label52.Text = "z step (μm):";
            // 
            // zIncrementMicrometersNumericUpDown
            // 
            this.zIncrementMicrometersNumericUpDown.DecimalPlaces = 1;
            this.zIncrementMicrometersNumericUpDown.Location = new System.Drawing.Point(28, 110);
            this.zIncrementMicrometersNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.zIncrementMicrometersNumericUpDown.Name = "zIncrementMicrometersNumericUpDown";
            this.zIncrementMicrometersNumericUpDown.Size = new System.Drawing.Size(54, 20);
            this.zIncrementMicrometersNumericUpDown.TabIndex = 2;
            this.zIncrementMicrometersNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // focusTrackBar
            // 
            this.focusTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.focusTrackBar.LargeChange = 100;
            this.focusTrackBar.Location = new System.Drawing.Point(101, 22);
            this.focusTrackBar.Maximum = 11000;
            this.focusTrackBar.Name = "focusTrackBar";
            this.focusTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.focusTrackBar.Size = new System.Drawing.Size(45, 177);
            this.focusTrackBar.SmallChange = 10;
            this.focusTrackBar.TabIndex = 3;
            this.focusTrackBar.TickFrequency = 10;
            this.focusTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.focusTrackBar.Scroll += new System.EventHandler(this.focusTrackBar_Scroll);
            this.focusTrackBar.Enter += new System.EventHandler(this.focusTrackBar_Enter);
            this.focusTrackBar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.focusTrackBar_KeyUp);
            this.focusTrackBar.Leave += new System.EventHandler(this.focusTrackBar_Leave);
            this.focusTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.focusTrackBar_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(53, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 362;
            this.label2.Text = "Focus range (μm):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // navigateToWellButton
            // 
            this.navigateToWellButton.ForeColor = System.Drawing.Color.Lime;
            this.navigateToWellButton.Location = new System.Drawing.Point(579, 467);
            this.navigateToWellButton.Name = "navigateToWellButton";
            this.navigateToWellButton.Size = new System.Drawing.Size(116, 23);
            this.navigateToWellButton.TabIndex = 6;
            this.navigateToWellButton.Text = "Navigate to Well";
            this.navigateToWellButton.UseVisualStyleBackColor = true;
            this.navigateToWellButton.Visible = false;
            this.navigateToWellButton.Click += new System.EventHandler(this.navigateToWellButton_Click);
            // 
            // selectFocusingLedChannelGroupBox
            // 
            this.selectFocusingLedChannelGroupBox.Controls.Add(this.richTextBox1);
            this.selectFocusingLedChannelGroupBox.Controls.Add(this.redLedFocusCheckBox);
            this.selectFocusingLedChannelGroupBox.Controls.Add(this.greenLedFocusCheckBox);
            this.selectFocusingLedChannelGroupBox.Controls.Add(this.blueLedFocusCheckBox);
            this.selectFocusingLedChannelGroupBox.Controls.Add(this.brightfieldLedFocusCheckBox);
            this.selectFocusingLedChannelGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.selectFocusingLedChannelGroupBox.Location = new System.Drawing.Point(455, 108);
            this.selectFocusingLedChannelGroupBox.Name = "selectFocusingLedChannelGroupBox";
            this.selectFocusingLedChannelGroupBox.Size = new System.Drawing.Size(239, 174);
            this.selectFocusingLedChannelGroupBox.TabIndex = 5;
            this.selectFocusingLedChannelGroupBox.TabStop = false;
            this.selectFocusingLedChannelGroupBox.Text = "Select Focusing LED Channel(s)";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(18, 24);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(201, 74);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // redLedFocusCheckBox
            // 
            this.redLedFocusCheckBox.AutoSize = true;
            this.redLedFocusCheckBox.Location = new System.Drawing.Point(124, 133);
            this.redLedFocusCheckBox.Name = "redLedFocusCheckBox";
            this.redLedFocusCheckBox.Size = new System.Drawing.Size(46, 17);
            this.redLedFocusCheckBox.TabIndex = 3;
            this.redLedFocusCheckBox.Text = "Red";
            this.redLedFocusCheckBox.UseVisualStyleBackColor = true;
            this.redLedFocusCheckBox.CheckedChanged += new System.EventHandler(this.redLedFocusCheckBox_CheckedChanged);
            // 
            // greenLedFocusCheckBox
            // 
            this.greenLedFocusCheckBox.AutoSize = true;
            this.greenLedFocusCheckBox.Location = new System.Drawing.Point(124, 104);
            this.greenLedFocusCheckBox.Name = "greenLedFocusCheckBox";
            this.greenLedFocusCheckBox.Size = new System.Drawing.Size(55, 17);
            this.greenLedFocusCheckBox.TabIndex = 2;
            this.greenLedFocusCheckBox.Text = "Green";
            this.greenLedFocusCheckBox.UseVisualStyleBackColor = true;
            this.greenLedFocusCheckBox.CheckedChanged += new System.EventHandler(this.greenLedFocusCheckBox_CheckedChanged);
            // 
            // blueLedFocusCheckBox
            // 
            this.blueLedFocusCheckBox.AutoSize = true;
            this.blueLedFocusCheckBox.Location = new System.Drawing.Point(24, 133);
            this.blueLedFocusCheckBox.Name = "blueLedFocusCheckBox";
            this.blueLedFocusCheckBox.Size = new System.Drawing.Size(47, 17);
            this.blueLedFocusCheckBox.TabIndex = 1;
            this.blueLedFocusCheckBox.Text = "Blue";
            this.blueLedFocusCheckBox.UseVisualStyleBackColor = true;
            this.blueLedFocusCheckBox.CheckedChanged += new System.EventHandler(this.blueLedFocusCheckBox_CheckedChanged);
            // 
            // brightfieldLedFocusCheckBox
            // 
            this.brightfieldLedFocusCheckBox.AutoSize = true;
            this.brightfieldLedFocusCheckBox.Location = new System.Drawing.Point(24, 104);
            this.brightfieldLedFocusCheckBox.Name = "brightfieldLedFocusCheckBox";
            this.brightfieldLedFocusCheckBox.Size = new System.Drawing.Size(72, 17);
            this.brightfieldLedFocusCheckBox.TabIndex = 0;
            this.brightfieldLedFocusCheckBox.Text = "Brightfield";
            this.brightfieldLedFocusCheckBox.UseVisualStyleBackColor = true;
            this.brightfieldLedFocusCheckBox.CheckedChanged += new System.EventHandler(this.brightfieldLedFocusCheckBox_CheckedChanged);
            // 
            // zFocusGroupBox
            // 
            this.zFocusGroupBox.Controls.Add(this.targetMillimetersLabel);
            this.zFocusGroupBox.Controls.Add(this.targetLabel);
            this.zFocusGroupBox.Controls.Add(this.targetZAxisPositionTextBox);
            this.zFocusGroupBox.Controls.Add(this.label52);
            this.zFocusGroupBox.Controls.Add(this.zIncrementMicrometersNumericUpDown);
            this.zFocusGroupBox.Controls.Add(this.moveZAxisUpButton);
            this.zFocusGroupBox.Controls.Add(this.focusTrackBar);
            this.zFocusGroupBox.Controls.Add(this.moveZAxisDownButton);
            this.zFocusGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.zFocusGroupBox.Location = new System.Drawing.Point(17, 106);
            this.zFocusGroupBox.Name = "zFocusGroupBox";
            this.zFocusGroupBox.Size = new System.Drawing.Size(159, 237);
            this.zFocusGroupBox.TabIndex = 3;
            this.zFocusGroupBox.TabStop = false;
            this.zFocusGroupBox.Text = "Manual Focus Control";
            // 
            // moveZAxisUpButton
            // 
            this.moveZAxisUpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("moveZAxisUpButton.BackgroundImage")));
            this.moveZAxisUpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.moveZAxisUpButton.Font = new System.Drawing.Font("Arial", 8F);
            this.moveZAxisUpButton.Location = new System.Drawing.Point(38, 32);
            this.moveZAxisUpButton.Name = "moveZAxisUpButton";
            this.moveZAxisUpButton.Size = new System.Drawing.Size(22, 22);
            this.moveZAxisUpButton.TabIndex = 0;
            this.moveZAxisUpButton.UseVisualStyleBackColor = true;
            this.moveZAxisUpButton.Click += new System.EventHandler(this.moveZAxisUpButton_Click);
            // 
            // moveZAxisDownButton
            // 
            this.moveZAxisDownButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("moveZAxisDownButton.BackgroundImage")));
            this.moveZAxisDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.moveZAxisDownButton.Location = new System.Drawing.Point(38, 60);
            this.moveZAxisDownButton.Name = "moveZAxisDownButton";
            this.moveZAxisDownButton.Size = new System.Drawing.Size(22, 22);
            this.moveZAxisDownButton.TabIndex = 1;
            this.moveZAxisDownButton.UseVisualStyleBackColor = true;
            this.moveZAxisDownButton.Click += new System.EventHandler(this.moveZAxisDownButton_Click);
            // 
            // autoFocusParametersGroupBox
            // 
            this.autoFocusParametersGroupBox.Controls.Add(this.useCurrentSettingsButton);
            this.autoFocusParametersGroupBox.Controls.Add(this.zRangeLabel);
            this.autoFocusParametersGroupBox.Controls.Add(this.testAutoFocusButton);
            this.autoFocusParametersGroupBox.Controls.Add(this.focusRangeMicrometersNumericUpDown);
            this.autoFocusParametersGroupBox.Controls.Add(this.label2);
            this.autoFocusParametersGroupBox.Controls.Add(this.centerPositionMicrometersTextBox);
            this.autoFocusParametersGroupBox.Controls.Add(this.label3);
            this.autoFocusParametersGroupBox.Controls.Add(this.maximumFocusTimeSecondsNumericUpDown);
            this.autoFocusParametersGroupBox.Controls.Add(this.label1);
            this.autoFocusParametersGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.autoFocusParametersGroupBox.Location = new System.Drawing.Point(193, 106);
            this.autoFocusParametersGroupBox.Name = "autoFocusParametersGroupBox";
            this.autoFocusParametersGroupBox.Size = new System.Drawing.Size(239, 237);
            this.autoFocusParametersGroupBox.TabIndex = 4;
            this.autoFocusParametersGroupBox.TabStop = false;
            this.autoFocusParametersGroupBox.Text = "Autofocus Parameters";
            // 
            // useCurrentSettingsButton
            // 
            this.useCurrentSettingsButton.Location = new System.Drawing.Point(62, 151);
            this.useCurrentSettingsButton.Name = "useCurrentSettingsButton";
            this.useCurrentSettingsButton.Size = new System.Drawing.Size(124, 23);
            this.useCurrentSettingsButton.TabIndex = 375;
            this.useCurrentSettingsButton.Text = "Use Manual Settings";
            this.useCurrentSettingsButton.UseVisualStyleBackColor = true;
            this.useCurrentSettingsButton.Click += new System.EventHandler(this.useCurrentSettingsButton_Click);
            // 
            // zRangeLabel
            // 
            this.zRangeLabel.AutoSize = true;
            this.zRangeLabel.Location = new System.Drawing.Point(20, 115);
            this.zRangeLabel.Name = "zRangeLabel";
            this.zRangeLabel.Size = new System.Drawing.Size(115, 13);
            this.zRangeLabel.TabIndex = 374;
            this.zRangeLabel.Text = "Z-Axis Range: - to - μm";
            // 
            // stageMovingProgressBar
            // 
            this.stageMovingProgressBar.Location = new System.Drawing.Point(206, 12);
            this.stageMovingProgressBar.Maximum = 20;
            this.stageMovingProgressBar.Name = "stageMovingProgressBar";
            this.stageMovingProgressBar.Size = new System.Drawing.Size(207, 18);
            this.stageMovingProgressBar.Step = 1;
            this.stageMovingProgressBar.TabIndex = 363;
            this.stageMovingProgressBar.Tag = "ManualStageControl.htm#";
            // 
            // stageMovingTimer
            // 
            this.stageMovingTimer.Tick += new System.EventHandler(this.stageMovingTimer_Tick);
            // 
            // qLabel
            // 
            this.qLabel.AutoSize = true;
            this.qLabel.Location = new System.Drawing.Point(18, 467);
            this.qLabel.Name = "qLabel";
            this.qLabel.Size = new System.Drawing.Size(18, 13);
            this.qLabel.TabIndex = 371;
            this.qLabel.Text = "Q:";
            this.qLabel.Visible = false;
            // 
            // focusQualityTextBox
            // 
            this.focusQualityTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.focusQualityTextBox.Location = new System.Drawing.Point(42, 463);
            this.focusQualityTextBox.Name = "focusQualityTextBox";
            this.focusQualityTextBox.ReadOnly = true;
            this.focusQualityTextBox.Size = new System.Drawing.Size(151, 20);
            this.focusQualityTextBox.TabIndex = 370;
            this.focusQualityTextBox.TabStop = false;
            this.focusQualityTextBox.Text = "AF History";
            this.focusQualityTextBox.Visible = false;
            // 
            // focusQualityTimer
            // 
            this.focusQualityTimer.Interval = 200;
            this.focusQualityTimer.Tick += new System.EventHandler(this.focusQualityTimer_Tick);
            // 
            // selectedWellLabel
            // 
            this.selectedWellLabel.AutoSize = true;
            this.selectedWellLabel.Location = new System.Drawing.Point(321, 572);
            this.selectedWellLabel.Name = "selectedWellLabel";
            this.selectedWellLabel.Size = new System.Drawing.Size(0, 13);
            this.selectedWellLabel.TabIndex = 372;
            // 
            // autoFocusRunTimeLabel
            // 
            this.autoFocusRunTimeLabel.AutoSize = true;
            this.autoFocusRunTimeLabel.Location = new System.Drawing.Point(214, 242);
            this.autoFocusRunTimeLabel.Name = "autoFocusRunTimeLabel";
            this.autoFocusRunTimeLabel.Size = new System.Drawing.Size(0, 13);
            this.autoFocusRunTimeLabel.TabIndex = 373;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Lime;
            this.groupBox3.Controls.Add(this.redLedCheckBox);
            this.groupBox3.Controls.Add(this.greenLedCheckBox);
            this.groupBox3.Controls.Add(this.blueLedCheckBox);
            this.groupBox3.Location = new System.Drawing.Point(455, 289);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(239, 54);
            this.groupBox3.TabIndex = 374;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LEDs";
            this.groupBox3.Visible = false;
            // 
            // redLedCheckBox
            // 
            this.redLedCheckBox.AutoSize = true;
            this.redLedCheckBox.Location = new System.Drawing.Point(144, 21);
            this.redLedCheckBox.Name = "redLedCheckBox";
            this.redLedCheckBox.Size = new System.Drawing.Size(46, 17);
            this.redLedCheckBox.TabIndex = 2;
            this.redLedCheckBox.Text = "Red";
            this.redLedCheckBox.UseVisualStyleBackColor = true;
            this.redLedCheckBox.Visible = false;
            this.redLedCheckBox.CheckedChanged += new System.EventHandler(this.redLedCheckBox_CheckedChanged);
            // 
            // greenLedCheckBox
            // 
            this.greenLedCheckBox.AutoSize = true;
            this.greenLedCheckBox.Location = new System.Drawing.Point(68, 21);
            this.greenLedCheckBox.Name = "greenLedCheckBox";
            this.greenLedCheckBox.Size = new System.Drawing.Size(55, 17);
            this.greenLedCheckBox.TabIndex = 1;
            this.greenLedCheckBox.Text = "Green";
            this.greenLedCheckBox.UseVisualStyleBackColor = true;
            this.greenLedCheckBox.Visible = false;
            this.greenLedCheckBox.CheckedChanged += new System.EventHandler(this.greenLedCheckBox_CheckedChanged);
            // 
            // blueLedCheckBox
            // 
            this.blueLedCheckBox.AutoSize = true;
            this.blueLedCheckBox.Location = new System.Drawing.Point(15, 21);
            this.blueLedCheckBox.Name = "blueLedCheckBox";
            this.blueLedCheckBox.Size = new System.Drawing.Size(47, 17);
            this.blueLedCheckBox.TabIndex = 0;
            this.blueLedCheckBox.Text = "Blue";
            this.blueLedCheckBox.UseVisualStyleBackColor = true;
            this.blueLedCheckBox.Visible = false;
            this.blueLedCheckBox.CheckedChanged += new System.EventHandler(this.blueLedCheckBox_CheckedChanged);
            // 
            // zMapFileSelectionGroupBox
            // 
            this.zMapFileSelectionGroupBox.Controls.Add(this.zMapFileComboBox);
            this.zMapFileSelectionGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.zMapFileSelectionGroupBox.Location = new System.Drawing.Point(17, 355);
            this.zMapFileSelectionGroupBox.Name = "zMapFileSelectionGroupBox";
            this.zMapFileSelectionGroupBox.Size = new System.Drawing.Size(677, 80);
            this.zMapFileSelectionGroupBox.TabIndex = 375;
            this.zMapFileSelectionGroupBox.TabStop = false;
            this.zMapFileSelectionGroupBox.Text = "Z-Map File Selection";
            // 
            // zMapFileComboBox
            // 
            this.zMapFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zMapFileComboBox.FormattingEnabled = true;
            this.zMapFileComboBox.Location = new System.Drawing.Point(24, 34);
            this.zMapFileComboBox.Name = "zMapFileComboBox";
            this.zMapFileComboBox.Size = new System.Drawing.Size(402, 21);
            this.zMapFileComboBox.TabIndex = 411;
            this.zMapFileComboBox.SelectedIndexChanged += new System.EventHandler(this.zMapFileComboBox_SelectedIndexChanged);
            // 
            // useAutoFocusCheckBox
            // 
            this.useAutoFocusCheckBox.AutoSize = true;
            this.useAutoFocusCheckBox.Location = new System.Drawing.Point(17, 56);
            this.useAutoFocusCheckBox.Name = "useAutoFocusCheckBox";
            this.useAutoFocusCheckBox.Size = new System.Drawing.Size(102, 17);
            this.useAutoFocusCheckBox.TabIndex = 376;
            this.useAutoFocusCheckBox.Text = "Use Auto-Focus";
            this.useAutoFocusCheckBox.UseVisualStyleBackColor = true;
            this.useAutoFocusCheckBox.CheckedChanged += new System.EventHandler(this.useAutoFocusCheckBox_CheckedChanged);
            // 
            // useZMapCheckBox
            // 
            this.useZMapCheckBox.AutoSize = true;
            this.useZMapCheckBox.Location = new System.Drawing.Point(157, 56);
            this.useZMapCheckBox.Name = "useZMapCheckBox";
            this.useZMapCheckBox.Size = new System.Drawing.Size(79, 17);
            this.useZMapCheckBox.TabIndex = 377;
            this.useZMapCheckBox.Text = "Use Z-Map";
            this.useZMapCheckBox.UseVisualStyleBackColor = true;
            this.useZMapCheckBox.CheckedChanged += new System.EventHandler(this.useZMapCheckBox_CheckedChanged);
            // 
            // StageAutoFocusSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(722, 523);
            this.Controls.Add(this.useZMapCheckBox);
            this.Controls.Add(this.useAutoFocusCheckBox);
            this.Controls.Add(this.zMapFileSelectionGroupBox);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.autoFocusRunTimeLabel);
            this.Controls.Add(this.stageMovingProgressBar);
            this.Controls.Add(this.selectedWellLabel);
            this.Controls.Add(this.qLabel);
            this.Controls.Add(this.focusQualityTextBox);
            this.Controls.Add(this.selectFocusingLedChannelGroupBox);
            this.Controls.Add(this.navigateToWellButton);
            this.Controls.Add(this.zFocusGroupBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.zAbsolutePositionTextBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.autoFocusParametersGroupBox);
            // Opaque: Mono draws the alpha of a text colour, which Windows text drawing ignores.
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(3)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(738, 562);
            this.Name = "StageAutoFocusSetting";
            this.Tag = "ProtocolAutoFocusSettings.htm#";
            this.Text = "Focus Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.StageAutoFocusSetting_HelpButtonClicked);
            this.VisibleChanged += new System.EventHandler(this.StageAutoFocusSetting_VisibleChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.StageAutoFocusSetting_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.maximumFocusTimeSecondsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusRangeMicrometersNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zIncrementMicrometersNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusTrackBar)).EndInit();
            this.selectFocusingLedChannelGroupBox.ResumeLayout(false);
            this.selectFocusingLedChannelGroupBox.PerformLayout();
            this.zFocusGroupBox.ResumeLayout(false);
            this.zFocusGroupBox.PerformLayout();
            this.autoFocusParametersGroupBox.ResumeLayout(false);
            this.autoFocusParametersGroupBox.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.zMapFileSelectionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

}
#endregion

    }
}
