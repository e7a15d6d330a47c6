/*
 * Lets the operator jog the stage, run auto-focus and build z-maps, while a 200 ms timer keeps the
 * position label current. X/Y jogs read the current position and command an absolute target one
 * step away, while Z jogs use a relative move. Auto-focus and z-mapping run inside the live
 * window, which owns the focus controller, the manual parameters and the z-map runner. This form
 * only starts and stops them and polls for the outcome. The m_focusing flag links a start click to
 * the later timer tick that reports the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BriroTra.ProtocolStage;
using MicroPlateView;

namespace BriroTra
{
    /// <summary>
    /// Manual control of the XY/Z stage, auto-focus and z-maps. Opened from the live window, whose
    /// frames feed the auto-focus and whose theAutoSnapTimer steps the z-map.
    /// </summary>
    public partial class ManualStageControlForm : Form
    {
        /// <summary>
        /// Every focus or z-map action goes through this window's controller, parameters and
        /// zMapRunner, so they persist after the form closes.
        /// </summary>
        private LiveImageWindow m_liveImageWindow;
        /// <summary>
        /// Set when a focus run starts and cleared only by positionTimer_Tick once the controller
        /// reports disabled. It also decides whether the button starts or stops a run.
        /// </summary>
        private bool m_focusing;

        public ManualStageControlForm(LiveImageWindow liveImageWindow)
        {
            // Must come first, because the timer and labels used below are created here.
            InitializeComponent();

            m_liveImageWindow = liveImageWindow;
            positionTimer.Start();
            // Fills the label at once instead of leaving it blank until the first 200 ms tick.
            showPosition();
        }

        private void ManualStageControlForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            positionTimer.Stop();
            // Only a running z-map is ended here. stopZMapping also stops a focus run if one is
            // active.
            if (zMapping)
            {
                stopZMapping();
            }
        }

        #region Stage position

        /// <summary>X of the stage in millimetres of the viewable-area frame (no plate calibration offset).</summary>
        public static bool getXPositionMillimeters(out float coord)
        {
            // microSteps starts at 0 and is passed by ref, so coord is computed even when the read
            // fails. Callers must check the returned flag.
            int microSteps = 0;
            bool rc = Globals.stageController.GetAbsoluteXPositionMicroSteps(ref microSteps);
            coord = microSteps / LandezaStage.StageController.MicroStepsPerMillimeter;
            return rc;
        }

        public static bool getYPositionMillimeters(out float coord)
        {
            int microSteps = 0;
            bool rc = Globals.stageController.GetAbsoluteYPositionMicroSteps(ref microSteps);
            coord = microSteps / LandezaStage.StageController.MicroStepsPerMillimeter;
            return rc;
        }

        /// <summary>
        /// The ROI editor records and moves to stage positions through these delegates; the program
        /// assigns them once at start.
        /// </summary>
        public static void connectROIEditorToStage(ROIEditor roiEditor)
        {
            // Position getters and the X/Y moves work in millimetres of the viewable-area frame,
            // and Z goes straight to the controller's absolute-millimetre calls.
            roiEditor.GetXPositionDel = getXPositionMillimeters;
            roiEditor.GetYPositionDel = getYPositionMillimeters;
            roiEditor.GetAbsoluteZPositionMillimetersDel = Globals.stageController.GetAbsoluteZPositionMillimeters;
            roiEditor.MoveXDel = Globals.stageController.MoveXRelativeToViewableArea;
            roiEditor.MoveYDel = Globals.stageController.MoveYRelativeToViewableArea;
            roiEditor.MoveZStageToAbsolutePositionMillimetersDel = Globals.stageController.MoveZStageToAbsolutePositionMillimeters;
        }

        private void xMinusButton_Click(object sender, EventArgs e)
        {
            moveX(-1);
        }

        private void xPlusButton_Click(object sender, EventArgs e)
        {
            moveX(1);
        }

        private void yMinusButton_Click(object sender, EventArgs e)
        {
            moveY(-1);
        }

        private void yPlusButton_Click(object sender, EventArgs e)
        {
            moveY(1);
        }

        private void zMinusButton_Click(object sender, EventArgs e)
        {
            moveZ(-1);
        }

        private void zPlusButton_Click(object sender, EventArgs e)
        {
            moveZ(1);
        }

        private void moveX(int direction)
        {
            // Builds an absolute target from the current position. For example, x = 12.500, a step
            // of 0.1 and direction -1 give 12.400 mm. The step box allows 0.001 to 10 mm.
            float x;
            getXPositionMillimeters(out x);
            Globals.stageController.MoveXRelativeToViewableArea(x + direction * (float)xyStepMillimetersUpDown.Value);
        }

        private void moveY(int direction)
        {
            float y;
            getYPositionMillimeters(out y);
            Globals.stageController.MoveYRelativeToViewableArea(y + direction * (float)xyStepMillimetersUpDown.Value);
        }

        private void moveZ(int direction)
        {
            // Relative move with the step converted from µm to mm. The default of 5 µm with
            // direction -1 moves by -0.005 mm. The box allows 0.1 to 1000 µm.
            Globals.stageController.MoveZStageToRelativePositionMilliMeters(direction * (float)zStepMicrometersUpDown.Value / 1000.0f);
        }

        private void showPosition()
        {
            // z needs a value because it is passed by ref, while x and y are out parameters.
            float x, y, z = 0;
            getXPositionMillimeters(out x);
            getYPositionMillimeters(out y);
            Globals.stageController.GetAbsoluteZPositionMillimeters(ref z);
            // Z is stored in millimetres and shown in µm to one decimal, so 1.2345 mm prints as
            // 1234.5 μm.
            positionLabel.Text = string.Format("X: {0:F3} mm    Y: {1:F3} mm    Z: {2:F1} μm", x, y, z * 1000.0f);
        }

        private void positionTimer_Tick(object sender, EventArgs e)
        {
            showPosition();
            // A run ends by itself in the live window's frame loop; show its result once.
            if (m_focusing && !m_liveImageWindow.autoFocusController.enabled)
            {
                m_focusing = false;
                autoFocusButton.Text = "Autofocus";
                AutoFocusStatistics statistics = m_liveImageWindow.autoFocusController.autoFocusStatistics;
                autoFocusLabel.Text = statistics.terminationReason == AutoFocusTerminationReason.ABORTED ? "Autofocus stopped."
                    : string.Format("Focus at {0:F1} μm ({1}, {2} secs)", statistics.focusPositionMillimeters * 1000.0f, statistics.terminationReason, m_liveImageWindow.getAutoFocusTimeSeconds());
            }
        }

        #endregion

        #region Auto-focus

        /// <summary>The settings are kept in the live window's manual microscope parameters.</summary>
        private void autoFocusSetupButton_Click(object sender, EventArgs e)
        {
            // The dialog edits copies. Values are written back to the shared parameters only on
            // OK, so Cancel leaves them unchanged.
            ManualMicroscopeParameters parameters = m_liveImageWindow.manualMicroscopeParameters;
            AutoFocusInitialConditionsForm form = new AutoFocusInitialConditionsForm();
            form.initialStepSizeMicrometers = parameters.autoFocusInitialStepSizeMicrometers;
            form.minimumStepSizeMicrometers = parameters.autoFocusMinimumStepSizeMicrometers;
            form.maxFocusTimeSeconds = parameters.maxAutoFocusTimeSeconds;
            form.centerPositionMicrometers = parameters.autoFocusCenterPositionMicrometers;
            form.rangeMicrometers = parameters.autoFocusRangeMicrometers;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                parameters.autoFocusInitialStepSizeMicrometers = form.initialStepSizeMicrometers;
                parameters.autoFocusMinimumStepSizeMicrometers = form.minimumStepSizeMicrometers;
                parameters.maxAutoFocusTimeSeconds = form.maxFocusTimeSeconds;
                parameters.autoFocusCenterPositionMicrometers = form.centerPositionMicrometers;
                parameters.autoFocusRangeMicrometers = form.rangeMicrometers;
            }
        }

        private void autoFocusButton_Click(object sender, EventArgs e)
        {
            // A second click only asks the window to stop. m_focusing stays true so the next tick
            // reports the outcome and restores the button text.
            if (m_focusing)
            {
                m_liveImageWindow.stopFocus();
                return;
            }
            ManualMicroscopeParameters parameters = m_liveImageWindow.manualMicroscopeParameters;
            AutoFocusInitialConditions autoFocusInitialConditions = new AutoFocusInitialConditions();
            autoFocusInitialConditions.stepSizeMillimeters = parameters.autoFocusInitialStepSizeMicrometers / 1000.0f;
            autoFocusInitialConditions.minimumStepSizeMillimeters = parameters.autoFocusMinimumStepSizeMicrometers / 1000.0f;
            autoFocusInitialConditions.maxFocusTimeSeconds = parameters.maxAutoFocusTimeSeconds;
            // The search window is centre ± range/2, converted from µm to mm. A centre of 500 µm
            // with a range of 200 µm gives 0.4 to 0.6 mm.
            autoFocusInitialConditions.minimumZPositionMillimeters = (parameters.autoFocusCenterPositionMicrometers - parameters.autoFocusRangeMicrometers / 2.0f) / 1000.0f;
            autoFocusInitialConditions.maximumZPositionMillimeters = (parameters.autoFocusCenterPositionMicrometers + parameters.autoFocusRangeMicrometers / 2.0f) / 1000.0f;
            m_liveImageWindow.startFocus(autoFocusInitialConditions);
            m_focusing = true;
            autoFocusButton.Text = "Stop Autofocus";
            autoFocusLabel.Text = "Focusing ...";
        }

        private void autoFocusHistoryButton_Click(object sender, EventArgs e)
        {
            m_liveImageWindow.autoFocusHistory();
            // The label shows a path composed here from logFileFolder. It is not a value returned
            // by autoFocusHistory.
            autoFocusLabel.Text = "Focus history written to " + Path.Combine(Globals.logFileFolder, "FocusHistory.txt");
        }

        #endregion

        #region Z-map

        private bool zMapping
        {
            get
            {
                // zMapRunner is null until the first z-map starts, so the null test must come
                // before reading running.
                return m_liveImageWindow.zMapRunner != null && m_liveImageWindow.zMapRunner.running;
            }
        }

        private void zMapButton_Click(object sender, EventArgs e)
        {
            // The same button starts and stops a z-map.
            if (zMapping)
            {
                stopZMapping();
                return;
            }
            // An objective is checked for before any dialog is shown. Cancelling any of the three
            // dialogs that follow ends the click with nothing started.
            if (!ObjectiveLensItem.itemExist(Globals.selectedObjective, Globals.objectiveFolder))
            {
                MessageBox.Show("You must select an objective lens (see the 'Configuration', 'Select Objective' item from the main menu.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SelectMicroPlate selectMicroPlate = new SelectMicroPlate(Globals.labwareFolder);
            if (selectMicroPlate.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            ZMapSelectorForm zMapSelectorForm = new ZMapSelectorForm(selectMicroPlate.SelectedMicroPlateParameters);
            if (zMapSelectorForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            List<WellAnalysis> wells = new List<WellAnalysis>();
            // Fills the list with the wells ticked in the selector.
            zMapSelectorForm.getCheckedWells(wells);
            SaveFileForm saveFileForm = new SaveFileForm("Save Z-Map File", Globals.zMapFolder, "zmp");
            if (saveFileForm.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen name is joined to zMapFolder, and the runner writes the map to that
                // path.
                startZMapping(selectMicroPlate.Path, wells, Path.Combine(Globals.zMapFolder, saveFileForm.fileName));
            }
        }

        /// <summary>
        /// Visits the wells of the plate, focusing in each with the auto-focus settings, and writes
        /// the focus heights to zMapPath at the end.
        /// </summary>
        internal void startZMapping(string labwareFilePath, List<WellAnalysis> wells, string zMapPath)
        {
            ManualMicroscopeParameters parameters = m_liveImageWindow.manualMicroscopeParameters;
            ProtocolParameters protocolParameters = new ProtocolParameters();
            protocolParameters.labwareFilePath = labwareFilePath;
            protocolParameters.setCheckedWellsList(wells);
            // Only the centre, range and timeout are copied into the protocol parameters. The
            // centre and range are converted to decimal.
            protocolParameters.autoFocusStartingPositionMicrometers = (decimal)parameters.autoFocusCenterPositionMicrometers;
            protocolParameters.autoFocusRangeMicrometers = (decimal)parameters.autoFocusRangeMicrometers;
            protocolParameters.autoFocusTimeoutSeconds = parameters.maxAutoFocusTimeSeconds;

            // Each start replaces any earlier runner on the live window. Passing this form to
            // start lets the runner call stopZMapping when it finishes.
            m_liveImageWindow.zMapRunner = new ZMapRunner(m_liveImageWindow);
            // Unlike the manual jogs, the z-map receives the global well calibration offsets.
            m_liveImageWindow.zMapRunner.start(protocolParameters, this, Globals.xWellCalibrationOffsetMillimeters, Globals.yWellCalibrationOffsetMillimeters, zMapPath);
            zMapButton.Text = "Stop Z-Map";
            zMapLabel.Text = string.Format("Z-mapping {0} wells into {1} ...", wells.Count, Path.GetFileName(zMapPath));
        }

        /// <summary>Ends the z-map: called by the runner after the last well, or to stop it.</summary>
        public void stopZMapping()
        {
            ProtocolStatus protocolStatus;
            // An active focus run is stopped before the runner.
            if (m_liveImageWindow.autoFocusController.enabled)
            {
                m_liveImageWindow.stopFocus();
            }
            m_liveImageWindow.zMapRunner.stop();
            // The status is read after stop, so the reported well count is the final one.
            m_liveImageWindow.zMapRunner.status(out protocolStatus);
            zMapButton.Text = "Create Z-Map...";
            zMapLabel.Text = string.Format("Z-map ended: {0} wells mapped.", protocolStatus.totalWellsProcessed);
        }

        #endregion
    }
}
