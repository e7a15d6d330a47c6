/*
 * Hosts the protocol editor as a tabbed window whose pages each wrap a panel form, and drives
 * saving, checking, running and stopping of an imaging protocol. All panels share one
 * ProtocolParameters object: loading pushes its values into every panel, and saving pulls every
 * panel's fields back into it before it is written to the protocol file path. The object's saved
 * flag gates the buttons, so Run is enabled only while the data counts as saved, and a run starts
 * by copying that file into a per-run folder. Starting hands the parameters to the ProtocolRunner,
 * a timer polls its status while it runs, and stopping unlocks the panels, restores the parent
 * window and writes AviSynth scripts for the captured image series.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using BriroTra.Common;
using BriroTra.ProtocolStage;

#endregion

namespace BriroTra
{
    public class ProtocolTabbedForm : Form
    {
        #region fields

        /// <summary>
        /// True from a successful start in runProtocolButton_Click until stopProtocol; the Load
        /// handler reads it to set the Run and Stop buttons.
        /// </summary>
        private bool m_isProtocolRunning;
        /// <summary>
        /// Empty until a last-saved path that still exists is found at construction or a path is
        /// chosen in the Save As dialog; SaveDataIfNeeded treats a path with no file behind it as
        /// needing that dialog.
        /// </summary>
        private string m_protocolFilePath = "";

        /// <summary>
        /// Parent window whose menus are switched by ConfigureForRunningProtocol and
        /// ConfigureForWhenProtocolIsStopped around a run.
        /// </summary>
        public LiveImageWindow m_parent;
        private ManualMicroscopeParameters m_manualMicroscopeParameters;
        private ProtocolParameters m_protocolParameters;
        private ProtocolRunner m_protocolRunner;

        private ProtocolPanelForm m_protocolPanelForm;
        private RecordingPanelForm m_recordingPanelForm;
        private ImagePanelForm m_imagePanelForm;
        private StagePanelForm m_stagePanelForm;
        private ProtocolImageViewForm m_protocolImageViewForm;
        private ZStackForm m_protocolZStackForm;

        /// <summary>
        /// These three pages are always created, but the constructor only adds them when
        /// lumascopeVersion is 3; enableStage adds or removes the stage and image-view pages later.
        /// </summary>
        private ProtocolTabPage m_stageProtocolTabPage;
        private ProtocolTabPage m_stageImageViewTabPage;
        private ProtocolTabPage m_stageZStackTabPage;

        /// <summary>
        /// Horizontal gap between the form and the tab control, captured at the end of construction
        /// and reused by the ResizeEnd handler to keep that gap constant.
        /// </summary>
        private readonly int m_tabDialogWidthDifference;

        /// <summary>
        /// Text the constructor assigns to the tab control's Name, replacing the designer value.
        /// </summary>
        private const string NO_LABWARE_FILE_SELECTED = "No labware file selected.";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.FolderBrowserDialog m_dlgFolderBrowser;
        private System.Windows.Forms.Button protocolSaveButton;
        private System.Windows.Forms.Button runProtocolButton;
        private System.Windows.Forms.Button stopProtocolButton;
        private System.Windows.Forms.Timer protocolRunningTimer;
        private System.Windows.Forms.ProgressBar protocolRunningProgressBar;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox protocolPercentCompleteTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button protocolSaveAsButton;

        #endregion

        #region properties

        public LiveImageWindow ParentLiveImageWindow
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        public string ProtocolFilePath
        {
            set { m_protocolFilePath = value; }
            get { return m_protocolFilePath; }
        }

        public bool IsProtocolRunning
        {
            get { return m_isProtocolRunning; }
        }

        public ProtocolParameters ProtocolParameters
        {
            get { return m_protocolParameters; }
        }

        public ManualMicroscopeParameters ManualMicroscopeParameters
        {
            get { return m_manualMicroscopeParameters; }
        }


        #endregion

        #region constructor

        /// <summary>
        /// Order matters: the shared objects are stored before InitializeComponent and before any
        /// panel is built, because each panel receives this form and loading data later reads them
        /// through it.
        /// </summary>
        public ProtocolTabbedForm(LiveImageWindow parent, 
            ProtocolParameters protocolParameters, 
            ManualMicroscopeParameters manualMicroscopeParameters,
            ProtocolRunner protocolRunner)
        {
            m_parent = parent;
            m_protocolParameters = protocolParameters;
            m_manualMicroscopeParameters = manualMicroscopeParameters;
            m_protocolRunner = protocolRunner;
            InitializeComponent();

            // Overwrites the designer name of the tab control with the placeholder message.
            tabControl1.Name = NO_LABWARE_FILE_SELECTED;
            tabControl1.BackColor = System.Drawing.Color.White;
            tabControl1.ForeColor = System.Drawing.Color.Black;

            runProtocolButton.Enabled = true;
            stopProtocolButton.Enabled = false;


            // Protocol, recording and image pages are always shown, in that order, ahead of any
            // stage-related pages.
            m_protocolPanelForm = new ProtocolPanelForm(this);
            tabControl1.TabPages.Add(new ProtocolTabPage(m_protocolPanelForm));
            
            m_recordingPanelForm = new RecordingPanelForm(this);
            tabControl1.TabPages.Add(new ProtocolTabPage(m_recordingPanelForm));

            m_imagePanelForm = new ImagePanelForm(this);
            tabControl1.TabPages.Add(new ProtocolTabPage(m_imagePanelForm));

            m_protocolZStackForm = new ZStackForm(this);
            m_stageZStackTabPage = new ProtocolTabPage(m_protocolZStackForm);


            m_stagePanelForm = new StagePanelForm(this);

            m_stageProtocolTabPage = new ProtocolTabPage(m_stagePanelForm);

            m_protocolImageViewForm = new ProtocolImageViewForm(this);
            m_stageImageViewTabPage = new ProtocolTabPage(m_protocolImageViewForm);

            
            // On other versions the z-stack, stage and image-view panels still exist and still
            // load and save their fields; only their pages stay hidden.
            if (Globals.lumascopeVersion == 3)
            {
                tabControl1.TabPages.Add(m_stageZStackTabPage);
                tabControl1.TabPages.Add(m_stageProtocolTabPage);
                tabControl1.TabPages.Add(m_stageImageViewTabPage);
            }
          

            // A remembered path is only used if the file still exists; otherwise the path stays
            // empty and LoadDataFromFile is called with it anyway, leaving the outcome to
            // ProtocolParameters.
            string lastSavedProtocolFilePath = Properties.Settings.Default.strLastSavedProtocolFilePath;
            if (System.IO.File.Exists(lastSavedProtocolFilePath))
            {
                m_protocolFilePath = lastSavedProtocolFilePath;
            }
            LoadDataFromFile();
            TestSavedStatus();

            // Measured last, after all pages are added, so the resize handler has the layout's
            // real starting width.
            m_tabDialogWidthDifference = this.Width - tabControl1.Width;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Delegates to the shared parameters object, which every panel marks unsaved through
        /// protocolFieldChanged.
        /// </summary>
        public bool IsDataSaved()
        {
            return m_protocolParameters.IsDataSaved();
        }

        /// <summary>
        /// Panels are refreshed even when loading fails; the ROI file display is updated only for a
        /// successful load with the XYZ basis. Marking the data saved afterwards keeps the freshly
        /// loaded values from counting as edits.
        /// </summary>
        public void LoadDataFromFile()
        {
            ReturnValue rv = m_protocolParameters.LoadDataFromFile(m_protocolFilePath);
            if (rv.Success && m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
            {
                m_stagePanelForm.SetLoadedFileDisplay(ProtocolParameters.ROIFilespec, true);
            }

            LoadDataToUIFromProtocolParametersObject();
            m_protocolParameters.SetDataToSaved();
            TestSavedStatus();
        }

        /// <summary>
        /// Each panel copies its part of the shared parameters into its controls; SaveProtocolData
        /// performs the reverse in the same panel order.
        /// </summary>
        public void LoadDataToUIFromProtocolParametersObject()
        {
            m_protocolPanelForm.LoadDataFromProtocolParametersObject();
            m_recordingPanelForm.LoadDataFromProtocolParametersObject();
            m_imagePanelForm.LoadDataFromProtocolParametersObject();
            m_stagePanelForm.LoadToUIFromProtocolParametersObject();
            m_protocolImageViewForm.LoadDataFromProtocolParametersObject();
            m_protocolZStackForm.LoadDataFromProtocolParametersObject();
        }

        /// <summary>
        /// Rebuilds the title and button states from scratch each call. For a protocol named Cells
        /// with edits pending, the title becomes 'Cells' - [unsaved], Run is disabled and Save is
        /// enabled; once saved, the title is just 'Cells' and Run is enabled again.
        /// </summary>
        public void TestSavedStatus()
        {
            // set the defaults
            runProtocolButton.Enabled = true;
            protocolSaveButton.Enabled = false;

            // An empty name gives the title No Protocol Loaded, to which the unsaved suffix may
            // still be appended.
            if (m_protocolParameters.ProtocolName.Length > 0)
                this.Text = "'" + m_protocolParameters.ProtocolName + "'";
            else
                this.Text = "No Protocol Loaded";

            if (!IsDataSaved())
            {
                runProtocolButton.Enabled = false;
                protocolSaveButton.Enabled = true;
                this.Text += " - [unsaved]";
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Passing false means SaveDataIfNeeded really saves, showing the path dialog first if the
        /// current path has no file.
        /// </summary>
        private void protocolSaveButton_Click(object sender, EventArgs e)
        {
            SaveDataIfNeeded(false);
        }

        /// <summary>
        /// A cancelled dialog leaves the path and name unchanged and saves nothing.
        /// </summary>
        private void protocolSaveAsButton_Click(object sender, EventArgs e)
        {
            bool pathDialogWasShown = displayProtocolPathDialog();
            if (pathDialogWasShown)
            {
                SaveProtocolData();
                TestSavedStatus();
            }
        }

        /// <summary>
        /// Returns true only on OK, after pointing m_protocolFilePath into the protocol
        /// configuration folder and naming the protocol after the file without its extension, e.g.
        /// plate1.epf gives plate1.
        /// </summary>
        private bool displayProtocolPathDialog()
        {
            SaveFileForm saveAsForm = new SaveFileForm("Save Protocol File", Globals.protocolConfigurationFolder, "epf");
            if (saveAsForm.ShowDialog() == DialogResult.OK)
            {
                m_protocolFilePath = Globals.protocolConfigurationFolder + Path.DirectorySeparatorChar + saveAsForm.fileName;
                string newProtocolName = Path.ChangeExtension(saveAsForm.fileName, null);
                m_protocolParameters.ProtocolName = newProtocolName;
                this.Text = "'" + m_protocolParameters.ProtocolName + "'";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only if every panel wrote its fields and the file write raised no
        /// exception; any exception is reported in a message box and yields false rather than
        /// propagating.
        /// </summary>
        private bool SaveProtocolData()
        {
            bool functionResult = false;
            try
            {
                FileInfo f = new FileInfo(m_protocolFilePath);
                // The name is cut at the first dot of the file name, so my.plate.epf yields my,
                // which overrides my.plate as set by the Save As dialog.
                string[] tokens = f.Name.Split('.');
                m_protocolParameters.ProtocolName = tokens[0];

                // Every panel must write its fields into the shared object before SaveDataToFile,
                // or the file would hold stale values for that panel.
                m_protocolPanelForm.SaveFieldsToProtocolParametersObject();
                m_recordingPanelForm.SaveFieldsToProtocolParametersObject();
                m_imagePanelForm.SaveFieldsToProtocolParametersObject();
                m_stagePanelForm.SaveFieldsToProtocolParametersObject();
                m_protocolImageViewForm.SaveFieldsToProtocolParametersObject();
                Trace.WriteLine(" PTB.saveProtocolData made it to line 341 before m_protocolZStack");
                m_protocolZStackForm.SaveFieldsToProtocolParametersObject();
                Trace.WriteLine(" PTB.saveProtocolData made it to line 344 passed m_protocolZStack");


                // The panel path box is refreshed only after the write, so it shows the path the
                // data actually went to.
                m_protocolParameters.SaveDataToFile(m_protocolFilePath);

                // reset the ProtocolFileFullPath edit box to show the correct path
                m_protocolPanelForm.UpdateProtocolFilePathTextBox();

                functionResult = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("PTB saveProtocolData line 351 Error: Could not save file. Exception message: " + ex.Message);
                functionResult = false;
            }
            return functionResult;
        }

        /// <summary>
        /// With true it returns true at once without saving or prompting; runProtocolButton_Click
        /// and the closing handler rely on that. With false it saves to the existing file or asks
        /// for a path first, returns false if the dialog is cancelled or the save fails, and always
        /// refreshes the title and buttons.
        /// </summary>
        public bool SaveDataIfNeeded(bool promptUserIfToSave)
        {
            if (promptUserIfToSave)
                return true;

            bool functionResult = false;
            if (File.Exists(m_protocolFilePath))
            {
                functionResult = SaveProtocolData();
            }
            else     
            {
                if (displayProtocolPathDialog())
                {
                    functionResult = SaveProtocolData();
                }

            }
            TestSavedStatus();
            return functionResult;
        }

        /// <summary>
        /// Syncs the Run and Stop buttons with the running flag each time the form loads.
        /// </summary>
        private void ProtocolTabbedForm_Load(object sender, EventArgs e)
        {
            runProtocolButton.Enabled = !m_isProtocolRunning;
            stopProtocolButton.Enabled = m_isProtocolRunning;
        }

        /// <summary>
        /// A visible form is hidden instead of closed, so the same instance and its panels survive
        /// for reuse. IsDataSaved is passed as the flag: saved data gives true and nothing happens,
        /// while unsaved data gives false and triggers a real save, which may show the path dialog.
        /// </summary>
        private void ProtocolTabbedForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //If the form is visible, hide the form;
            //Otherwise, don't do anything, allow the form to close.
            if (this.Visible)
            {
                e.Cancel = true;
                this.Visible = false;
            }

            SaveDataIfNeeded(IsDataSaved());
        }

        /// <summary>
        /// Runs a chain of checks, each of which shows a message and returns before anything
        /// starts; the saved-image list is reset first, even when a later check stops the run.
        /// </summary>
        private void runProtocolButton_Click(object sender, EventArgs e)
        {
            m_protocolParameters.savedImages = new List<string>();

	        // Blocks a start on version 3 until the stage controller reports its one-step
	        // initialization done.
	        if (Globals.lumascopeVersion == 3
                && !Globals.stageController.OneStepInitializationComplete())
	        {
		        MessageBox.Show("The stage has not completed initializing, the protocol cannot yet start.", "Alert",
			        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
	        }

	        // At least one of the white, F1, F2 or F3 illumination flags must be set.
	        if (!m_protocolParameters.whiteLedState &&
		        !m_protocolParameters.f1LedState &&
		        !m_protocolParameters.f2LedState &&
		        !m_protocolParameters.f3LedState)
	        {
		        MessageBox.Show("You a have not selected an illumination source (Brightfield, " +
			        "Blue, Green or Red) and thus no images will be saved.", "Alert",
			        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
	        }

	        // A channel is flagged when it is chosen for autofocus but not for acquisition, e.g.
	        // blue for autofocus with F1 off; every flagged channel is listed in one message.
	        if (m_protocolParameters.enableAutoFocus)
	        {
		        bool blueChannelForAutofocus = !m_protocolParameters.f1LedState &&
			        m_protocolParameters.blueLedForAutoFocusing;

		        bool greenChannelForAutofocus = !m_protocolParameters.f2LedState &&
			        m_protocolParameters.greenLedForAutoFocusing;

		        bool redChannelForAutofocus = !m_protocolParameters.f3LedState &&
			        m_protocolParameters.redLedForAutoFocusing;

		        bool brightfieldChannelForAutofocus = !m_protocolParameters.whiteLedState &&
			        m_protocolParameters.brightfieldLedForAutoFocusing;

		        if (blueChannelForAutofocus || greenChannelForAutofocus ||
			        redChannelForAutofocus || brightfieldChannelForAutofocus)
		        {
			        string msgText = "The following channel(s) are selected for auto-focus, "
				        + "but are not selected for image acquisition:\r\n";
			
			        if (blueChannelForAutofocus)
				        msgText += "\r\nBlue";
			
			        if (greenChannelForAutofocus)
				        msgText += "\r\nGreen";
			
			        if (redChannelForAutofocus)
				        msgText += "\r\nRed";
			
			        if (brightfieldChannelForAutofocus)
				        msgText += "\r\nBrightfield";

			        MessageBox.Show(msgText, "Alert",
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning); 

                    // stay in the dialog - user should take action to correct the inconsistency
			        this.DialogResult = DialogResult.None;
                    return;
		        }
	        }

            // The objective check only applies when autofocus is on.
            if (ObjectiveLensItem.itemExist(Globals.selectedObjective, Globals.objectiveFolder) == false
                && m_protocolParameters.enableAutoFocus)
            {
                MessageBox.Show("No objective lens is selected. " +
                    "An objective lens selection is required. See the menu Configuration / Select Objective.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            // Answering No aborts the start; Yes continues with the displayed objective.
            if (m_protocolParameters.enableAutoFocus)
	        {	// ask the user if the selected objective lens is correct
		        ObjectiveLensItem selected = new ObjectiveLensItem(Globals.selectedObjective);
                string msgText = String.Format("Is this the correct objective lens: '{0:F1}x,{1}'?", selected.objectiveMagnification, selected.objectiveDescription);
		        if (DialogResult.No == MessageBox.Show(msgText, "Objective Lens", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			        return;
	        }

            // Z-MAP ALERT CODE: starts in this region.
            // =======================================================
	        if (m_protocolParameters.useZMap) {
                // With the z-map option on, the z-map file must exist and is read into a list that
                // the checked wells are compared against.
                if (!File.Exists(m_protocolParameters.zMapPath))
                {
                    MessageBox.Show(
                        "The Z-Map file does not exist, unable to run protocol.",
                        "Z-Map Alert",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                List<ZMapItem> zMapWellList = new List<ZMapItem>();

                ZMapItemPersistence.deserializeXmlFileToList(zMapWellList, m_protocolParameters.zMapPath);

                List<MicroPlateView.WellAnalysis> selectedWells = m_protocolParameters.checkedWellsList();
                List<MicroPlateView.WellAnalysis> mismatchWells;
                mismatchWells = ZMapSelectedWellsMatch.compareSelectedWellsToZMap( zMapWellList, selectedWells );

                // Show alert if there is a mismatch.
                if (mismatchWells.Count > 0)
                {
                    // Wells missing from the z-map do not block the run by themselves; the user
                    // may continue, and No aborts.
                    if (DialogResult.No == MessageBox.Show(
                            "There are selected wells that are not z-mapped.  For the wells that are not z-mapped, the focus position will remain the same.  Would you like to continue with the session anyway?",
                            "Z-Map Alert",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning))
                    {
                        return;
                    }
                }
            }
            // Z-MAP ALERT CODE: ends here
            // ==================================================

            if (m_protocolParameters.stageEnabled)
	        {
                // The labware basis needs its labware file on disk; the XYZ basis is only traced,
                // and other bases pass without a check.
                switch (m_protocolParameters.imagingPositionBasis)
		        {
			        case ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE:
				        if (!File.Exists(m_protocolParameters.labwareFilePath))
				        {
					        MessageBox.Show("The labware file could not be found. Please select a labware type.",
						        "Error",
						        MessageBoxButtons.OK,
						        MessageBoxIcon.Error);
					        return;
				        }
				        break;

			        case ImagingPositionBasis.IMAGING_POS_BASIS_XYZ:
                        Trace.WriteLine("PTF.runProtocolButton line 582 set imaging position basis ROI");
				        break;
		        }
	        }

	        // The video channel-count test shows its own warning, so only a trace line is written
	        // here before returning.
	        if (ProtocolConfigurationWarnings.testChannelCountForVideo(m_protocolParameters) == false)
	        {
                Trace.WriteLine("PTF.rPB line 589 testChannelCountForVideo is false");
		        return;
	        }

            // check for z-stack below focus only
	        if (m_protocolParameters.ZStackEnabled)
	        {
		        // A Z reading of exactly 0 with the labware basis blocks a z-stack start; the XYZ
		        // basis is not checked here.
		        float z = 0;
		        Globals.stageController.GetAbsoluteZPositionMillimeters(ref z);
		        if (z == 0 && m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE)
		        {
                    MessageBox.Show(
                        "Zstack cannot start. Can't create slice lower or higher than the current position.", 
                        "Alert",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
			        return ;
		        }
	        }
            // end of z-stack below focus check

            if (SaveDataIfNeeded(true))
            {
                try
                {
                    DateTime runDateTime = DateTime.Now;

                    // temporarily change where the images are being saved
                    m_protocolParameters.startingDateTime = runDateTime.ToString("yyyyMMdd_HHmmss");

                    // copy protocol file to respective starting dateTime folder
                    string filePathSource = m_protocolFilePath;
                    // The stamp is assigned before the destination folder is read and created, and
                    // the protocol file copied there keeps its own file name. File.Copy does not
                    // overwrite, so an existing copy raises an exception that the catch below
                    // reports.
                    string filePathDest = m_protocolParameters.dateTimeDestinationFolder + Path.DirectorySeparatorChar + Path.GetFileName(m_protocolFilePath);
                    Directory.CreateDirectory(m_protocolParameters.dateTimeDestinationFolder);
                    File.Copy(filePathSource, filePathDest);

                    // Running state is set only after the copy succeeds, then the timer starts
                    // polling and every panel is locked before the parent menus switch.
                    m_isProtocolRunning = true;
                    runProtocolButton.Enabled = false;
                    stopProtocolButton.Enabled = true;
                    protocolRunningTimer.Enabled = true;
                    protocolRunningProgressBar.Value = 0;
                    whenProtocolStarts();

                    // disable menu entries on the LumaView window
                    m_parent.ConfigureForRunningProtocol();

                    Trace.WriteLine("PTF.line 630 call to LedsOff");
                    // LEDs are switched off before the runner starts with the well calibration
                    // offsets.
                    Globals.CyUsb.LedsOff();

                    float xOffset = Globals.xWellCalibrationOffsetMillimeters;
                    float yOffset = Globals.yWellCalibrationOffsetMillimeters;
                    m_protocolRunner.start(
                        m_protocolParameters, 
                        this, 
                        xOffset,
                        yOffset);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("There was an error starting the protocol: {0}", ex.Message),
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Each panel is told the run has started, then all editing is locked through
        /// SetControlEditabilityState.
        /// </summary>
        private void whenProtocolStarts()
        {
            m_protocolPanelForm.whenProtocolStarts();
            m_recordingPanelForm.whenProtocolStarts();
            m_imagePanelForm.whenProtocolStarts();
            m_stagePanelForm.whenProtocolStarts();
            m_protocolImageViewForm.whenProtocolStarts();
            m_protocolZStackForm.whenProtocolStarts();
            SetControlEditabilityState(false);
        }

        private void stopProtocolButton_Click(object sender, EventArgs e)
        {
            stopProtocol();
        }

        /// <summary>
        /// Public so the stop path can be reached from outside the button. It stops the runner,
        /// resets the run state and progress bar, unlocks editing and refreshes the title, then
        /// does one last status update, which also steps the bar from 0 to 1, before restoring the
        /// parent menus, writing scripts and announcing completion.
        /// </summary>
        public void stopProtocol()
        {
            m_protocolRunner.stop();
            m_isProtocolRunning = false;
            runProtocolButton.Enabled = true;
            stopProtocolButton.Enabled = false;
            protocolRunningTimer.Enabled = false;
            protocolRunningProgressBar.Value = 0;
            SetControlEditabilityState(true);
            TestSavedStatus();
            updateStatusToGui();

            m_parent.ConfigureForWhenProtocolIsStopped();

            // create AviSynth script files
            createAviSynthScriptFiles();

            MessageBox.Show("Protocol has finished running.", "Finished",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

            Trace.WriteLine("PTF.stop line 710 opened gui update");
        }

        /// <summary>
        /// Writes one script per checked well or ROI for each enabled channel, in the order F1, F2,
        /// F3, white, then a composite series when composite images are turned on.
        /// </summary>
        private void createAviSynthScriptFiles()
        {
            // Video clips get their own script beside their frames; there is no image series here.
            if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.VIDEO_RECORDING_OPTION
                || m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION)
            {
                return;
            }

            int FIRST_FILE_SEQUENCE_NUMBER = 0;
            // Sequence numbers start at 0, so a runner whose next number is 1 has one image and is
            // skipped, while a next number of 2 gives the range 0 to 1 and continues.
            int lastValidSequenceNumber = m_protocolRunner.nextFileSequenceNumber - 1;

            if (lastValidSequenceNumber <= FIRST_FILE_SEQUENCE_NUMBER)
            {
                Program.Log(2008, "Unable to create AviSynth video script as there were one or less protocol images captured.");
                return;
            }

            string[] wellOrRoi = null;
		    
            if (m_protocolParameters.stageEnabled)
            {
                wellOrRoi = m_protocolParameters.checkedWellsStringArray();
            }
            else
            {
                // Without the stage, a single empty label stands for the one position, so every
                // branch below produces an empty well id.
                wellOrRoi = new string[1] {""};
            }

            int roiCount = 1;

		    if (wellOrRoi !=null && wellOrRoi.Length > 0)
            {
                foreach (string s in wellOrRoi)
                {
                    string wellId;
				    // The current or previous basis decides the label. With XYZ, ROIs are counted
				    // from 1 and the count picks the matching ROIPositions entry, so the first
				    // pass joins ROI-1 with the first entry's id; this assumes that list has at
				    // least as many entries as the checked-wells array.
				    if (m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ
					    || m_protocolParameters.previousImagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                    {
					    wellId = m_protocolParameters.stageEnabled ? "ROI-" + roiCount + m_protocolParameters.ROIPositions.List[roiCount-1].id : "";
                        ++roiCount;
				    }
                    else if (m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE
					    || m_protocolParameters.previousImagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE)
                    {
					    // With the labware basis the label is Well followed by the checked well's
					    // text.
					    wellId = m_protocolParameters.stageEnabled ? "Well" + s : "";
				    }
                    else
                    {
					    // Any other basis gets Unknown plus the running count, which only the XYZ
					    // branch advances, so every label here stays Unknown1.
					    wellId = m_protocolParameters.stageEnabled ? "Unknown" + roiCount : "";
				    }

				    if (m_protocolParameters.f1LedState)
                    {
					    String ledChannelDescription = E_LED.F1.ToString();
					    saveAviSynthScriptFile(ledChannelDescription,  wellId);
				    }

				    if (m_protocolParameters.f2LedState)
                    {
					    String ledChannelDescription = E_LED.F2.ToString();
					    saveAviSynthScriptFile(ledChannelDescription, wellId);
				    }

				    if (m_protocolParameters.f3LedState)
                    {
					    String ledChannelDescription = E_LED.F3.ToString();
					    saveAviSynthScriptFile(ledChannelDescription, wellId);
				    }

				    if (m_protocolParameters.whiteLedState)
                    {
					    String ledChannelDescription = E_LED.WHITE.ToString();
					    saveAviSynthScriptFile(ledChannelDescription,  wellId);
				    }

				    if (Globals.createCompositeImages)
                    {
					    String ledChannelDescription = "Composite";
					    saveAviSynthScriptFile(ledChannelDescription, wellId);
				    }

			    }
            }
        }

        /// <summary>
        /// Builds one script covering sequence numbers 0 through the runner's next number minus 1
        /// at one frame per second. The folder is derived from the channel, the run's destination
        /// folder and, when per-well subfolders are on, the well label; the file-name prefix comes
        /// from the global filename root, the label and the channel.
        /// </summary>
        private void saveAviSynthScriptFile(
            String ledChannelDescription,
            String specialFileNameLabel)
        {
            String filenameRoot = Globals.filenameRoot;

            String imageFileExtension = LumaviewShared.ImageFileNaming.imageFormatToExtension(Globals.imageFormatDefault);

            int firstFileSequenceNumber = 0;

		    int lastFileSequenceNumberIncludedInVideo = m_protocolRunner.nextFileSequenceNumber - 1;

		    float framesPerSecond = 1.0f;

            String destinationFolder = m_protocolParameters.dateTimeDestinationFolder;

            
            bool stageEnabled = m_protocolParameters.stageEnabled;

            bool ynStageLedDirectories = Globals.ynLedDirectories;

            Trace.WriteLine(String.Format("PTF.saveAviSynthScriptFile line 827 specialFileNameLabel = {0}", specialFileNameLabel));
		    // A null subfolder name keeps the images of all wells together under the channel
		    // folder.
		    String wellSubFolderName = m_protocolParameters.saveFilesToSeparateSubFolderForEachWell ? specialFileNameLabel : null;

		    String timeLapseFoldername = LumaviewShared.ImageFileNaming.createProtocolTimeLapseFolder(
				    ledChannelDescription, 
				    destinationFolder, 
				    wellSubFolderName, 
				    stageEnabled,
				    ynStageLedDirectories);

            string protocolFileNamePrefix = LumaviewShared.ImageFileNaming.createProtocolFileNamePrefixWithoutSequenceNumber(
                filenameRoot, specialFileNameLabel, ledChannelDescription);
	

		    LumaviewShared.SaveAviSynthFile.saveFile(
                timeLapseFoldername,
			    protocolFileNamePrefix,
			    imageFileExtension,
			    firstFileSequenceNumber,
			    lastFileSequenceNumberIncludedInVideo,
			    framesPerSecond);
        }

        /// <summary>
        /// Save and Save As follow the same flag as every panel's controls, so nothing can be
        /// edited or saved while a run is in progress.
        /// </summary>
        private void SetControlEditabilityState(bool enabled)
        {
            protocolSaveButton.Enabled = enabled;
            protocolSaveAsButton.Enabled = enabled;
            m_protocolPanelForm.SetControlEditabilityState(enabled);
            m_recordingPanelForm.SetControlEditabilityState(enabled);
            m_imagePanelForm.SetControlEditabilityState(enabled);
            m_stagePanelForm.SetControlEditabilityState(enabled);
            m_protocolImageViewForm.SetControlEditabilityState(enabled);
            m_protocolZStackForm.SetControlEditabilityState(enabled);
        }

        /// <summary>
        /// Fires only while the timer is enabled, which is from a successful start until
        /// stopProtocol.
        /// </summary>
        private void protocolRunningTimer_Tick(object sender, EventArgs e)
        {
            updateStatusToGui();
        }

        private void updateStatusToGui()
        {
            // With the designer's Maximum of 20 and Step of 1, the bar climbs one step per update
            // and wraps to 0 on reaching 20, so it cycles as an activity indicator rather than
            // showing progress.
            protocolRunningProgressBar.PerformStep();
            if (protocolRunningProgressBar.Value == protocolRunningProgressBar.Maximum)
            {
                protocolRunningProgressBar.Value = 0;
            }

            // Percent complete is shown with one decimal, e.g. 37.26 becomes 37.3; in time-lapse
            // mode a value above 100 is shown as Last run. instead.
            ProtocolStatus status;
            m_protocolRunner.status(out status);

            if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION)
            {
                protocolPercentCompleteTextBox.Text = status.percentComplete.ToString("0.0");
                if (status.percentComplete > 100)
                {
                    protocolPercentCompleteTextBox.Text = "Last run.";
                }
            }
	        else
            {
                protocolPercentCompleteTextBox.Text = status.percentComplete.ToString("0.0");
            }

            // The runner's current well, tile, cycle count and processed well total go to the
            // stage panel for marking, then the protocol panel refreshes its own status.
            m_stagePanelForm.markCurrentWell(status.xCurrentWell, status.yCurrentWell, status.currentTile, status.cycleCount, status.totalWellsProcessed);

            m_protocolPanelForm.updateStatusToGui();
        }

        #endregion

        #region protocol tab page interface

        /// <summary>
        /// Public handler the panels attach to their field changes: it marks the shared data
        /// unsaved, which retitles the form and disables Run, then lets the image view react.
        /// </summary>
        public void protocolFieldChanged(Object sender, EventArgs e)
        {
            m_protocolParameters.SetDataToUnsaved();
            TestSavedStatus();
            m_protocolImageViewForm.onProtocolFieldChanged();

        }

        #region Help Handlers
	    /// <summary>
	    /// The selected tab's Tag is used as the help topic, so every tab page must carry a Tag.
	    /// </summary>
	    private void ProtocolTabbedForm_HelpButtonClicked(object sender, CancelEventArgs e)
	    {
            Control theSender = (Control)sender;
            string index = tabControl1.SelectedTab.Tag.ToString();

            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, index);
	    }

        /// <summary>
        /// Same help lookup as the title-bar help button, reached through the help key instead.
        /// </summary>
        private void ProtocolTabbedForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control theSender = (Control)sender;
            string index = tabControl1.SelectedTab.Tag.ToString();

            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, index);
        }
#endregion

        /// <summary>
        /// Adding is guarded by a check on the stage page alone and always adds both pages, so both
        /// are expected to be present or absent together. The recording panel is reconfigured in
        /// both cases.
        /// </summary>
        public void enableStage(bool stageActive)
        {
            if (stageActive)
            {
                if (!tabControl1.TabPages.Contains(m_stageProtocolTabPage))
                {
                    tabControl1.TabPages.Add(m_stageProtocolTabPage);
                    tabControl1.TabPages.Add(m_stageImageViewTabPage);
                }
            }
            else
            {
                tabControl1.TabPages.Remove(m_stageProtocolTabPage);
                tabControl1.TabPages.Remove(m_stageImageViewTabPage);
            }

            m_recordingPanelForm.configureForSelectedMicroscope();
        }

        #endregion

        /// <summary>
        /// The tab control keeps the width gap measured at construction and leaves four button
        /// heights below it; the button row starts half a button height under its bottom. With
        /// 23-pixel buttons the tab control is 92 pixels shorter than the form and the row sits 11
        /// pixels below it, as integer division drops the half.
        /// </summary>
        private void ProtocolTabbedForm_ResizeEnd(object sender, EventArgs e)
        {
            tabControl1.Width = this.Width - m_tabDialogWidthDifference;
            int height = 4 * runProtocolButton.Height;
            tabControl1.Height = this.Height - height;

            int newTop = tabControl1.Bottom + runProtocolButton.Height / 2;
            runProtocolButton.Top = newTop;
            stopProtocolButton.Top = newTop;
            protocolRunningProgressBar.Top = newTop;
            label14.Top = newTop;
            protocolPercentCompleteTextBox.Top = newTop;
            protocolSaveButton.Top = newTop;
            protocolSaveAsButton.Top = newTop;
        }

        /// <summary>
        /// Every page added to the tab control is a ProtocolTabPage, so the cast holds and the
        /// selected page is told it became active.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            TabControl thisControl = (TabControl)sender;
            TabPage thisTab = thisControl.SelectedTab;
            ProtocolTabPage protoTab = (ProtocolTabPage)thisTab;

            protoTab.onSelected();
        }

        /// <summary>
        /// Forwards each saved image from the run to the image-view panel.
        /// </summary>
        public void onImageFileSaved(string imagePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription)
        {
            m_protocolImageViewForm.onImageFileSaved(imagePath, sequenceNumber, wellTileDescription, ledChannelDescription);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Standard disposal of the container that owns the timer, followed by the base form's
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The progress bar's Maximum of 20 and Step of 1 set here drive the wrapping in
        /// updateStatusToGui, and the timer stays disabled until a run starts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.protocolPercentCompleteTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.protocolRunningProgressBar = new System.Windows.Forms.ProgressBar();
            this.stopProtocolButton = new System.Windows.Forms.Button();
            this.runProtocolButton = new System.Windows.Forms.Button();
            this.protocolSaveButton = new System.Windows.Forms.Button();
            this.m_dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.protocolRunningTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.protocolSaveAsButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(6, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(883, 484);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // protocolPercentCompleteTextBox
            // 
            this.protocolPercentCompleteTextBox.Location = new System.Drawing.Point(531, 499);
            this.protocolPercentCompleteTextBox.Name = "protocolPercentCompleteTextBox";
            this.protocolPercentCompleteTextBox.ReadOnly = true;
            this.protocolPercentCompleteTextBox.Size = new System.Drawing.Size(58, 20);
            this.protocolPercentCompleteTextBox.TabIndex = 289;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(418, 503);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(106, 13);
            this.label14.TabIndex = 288;
            this.label14.Text = "Protocol % complete:";
            // 
            // protocolRunningProgressBar
            // 
            this.protocolRunningProgressBar.Location = new System.Drawing.Point(213, 496);
            this.protocolRunningProgressBar.Maximum = 20;
            this.protocolRunningProgressBar.Name = "protocolRunningProgressBar";
            this.protocolRunningProgressBar.Size = new System.Drawing.Size(193, 23);
            this.protocolRunningProgressBar.Step = 1;
            this.protocolRunningProgressBar.TabIndex = 287;
            // 
            // stopProtocolButton
            // 
            this.stopProtocolButton.Location = new System.Drawing.Point(111, 496);
            this.stopProtocolButton.Name = "stopProtocolButton";
            this.stopProtocolButton.Size = new System.Drawing.Size(91, 23);
            this.stopProtocolButton.TabIndex = 285;
            this.stopProtocolButton.Text = "Stop Protocol";
            this.stopProtocolButton.UseVisualStyleBackColor = true;
            this.stopProtocolButton.Click += new System.EventHandler(this.stopProtocolButton_Click);
            // 
            // runProtocolButton
            // 
            this.runProtocolButton.Location = new System.Drawing.Point(10, 496);
            this.runProtocolButton.Name = "runProtocolButton";
            this.runProtocolButton.Size = new System.Drawing.Size(96, 23);
            this.runProtocolButton.TabIndex = 280;
            this.runProtocolButton.Text = "Run Protocol";
            this.runProtocolButton.UseVisualStyleBackColor = true;
            this.runProtocolButton.Click += new System.EventHandler(this.runProtocolButton_Click);
            // 
            // protocolSaveButton
            // 
            this.protocolSaveButton.Location = new System.Drawing.Point(600, 496);
            this.protocolSaveButton.Name = "protocolSaveButton";
            this.protocolSaveButton.Size = new System.Drawing.Size(59, 23);
            this.protocolSaveButton.TabIndex = 1;
            this.protocolSaveButton.Text = "Save";
            this.protocolSaveButton.UseVisualStyleBackColor = true;
            this.protocolSaveButton.Click += new System.EventHandler(this.protocolSaveButton_Click);
            // 
            // protocolRunningTimer
            // 
            this.protocolRunningTimer.Tick += new System.EventHandler(this.protocolRunningTimer_Tick);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Landeza Protocol Files|*.epf";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "epf";
            this.saveFileDialog.Filter = "Landeza Protocol Files|*.epf";
            // 
            // protocolSaveAsButton
            // 
            this.protocolSaveAsButton.Location = new System.Drawing.Point(672, 496);
            this.protocolSaveAsButton.Name = "protocolSaveAsButton";
            this.protocolSaveAsButton.Size = new System.Drawing.Size(92, 23);
            this.protocolSaveAsButton.TabIndex = 290;
            this.protocolSaveAsButton.Text = "Save As ...";
            this.protocolSaveAsButton.UseVisualStyleBackColor = true;
            this.protocolSaveAsButton.Click += new System.EventHandler(this.protocolSaveAsButton_Click);
            // 
            // ProtocolTabbedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(898, 538);
            this.Controls.Add(this.protocolSaveAsButton);
            this.Controls.Add(this.protocolPercentCompleteTextBox);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.protocolSaveButton);
            this.Controls.Add(this.protocolRunningProgressBar);
            this.Controls.Add(this.runProtocolButton);
            this.Controls.Add(this.stopProtocolButton);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(914, 577);
            this.Name = "ProtocolTabbedForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ProtocolTabbedForm_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProtocolTabbedForm_FormClosing);
            this.Load += new System.EventHandler(this.ProtocolTabbedForm_Load);
            this.ResizeEnd += new System.EventHandler(this.ProtocolTabbedForm_ResizeEnd);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProtocolTabbedForm_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
