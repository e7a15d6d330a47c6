/*
 * Backs the stage tab of a protocol editor: it moves stage settings between the parent form's
 * ProtocolParameters object and the controls, and lets the user choose whether imaging positions
 * come from a labware plate's wells or from a list of ROI XYZ positions.
 * LoadToUIFromProtocolParametersObject fills the controls from the parameters and
 * SaveFieldsToProtocolParametersObject writes them back, while most handlers also write straight
 * into the parameters and then call protocolFieldChanged so the parent learns that the protocol
 * changed. Well selection is held by a SelectorGraphicalMicroplateDisplay drawn on a picture box.
 * In ROI mode that picture box is hidden and a grid bound to the ROI editor's position table takes
 * its place, with grid row N tied to the wells whose column index is N. The radio buttons, the
 * Enable Stage checkbox and an access panel holding every other control decide what is visible and
 * editable, and during a run markCurrentWell highlights the well or grid row being imaged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;

using MicroPlateView;
using BriroTra.Common;
using BriroTra.ProtocolStage;

namespace BriroTra
{

    /// <summary>
    /// The contents of the Assay tab
    /// This control/form is embedded in ProtocolTabbedForm
    /// </summary>
    public class StagePanelForm : PanelFormBase
    {
        /// <summary>
        /// Owning tabbed form; every read and write of protocol settings in this class goes through
        /// its ProtocolParameters, and change notices are forwarded to it.
        /// </summary>
        private ProtocolTabbedForm m_parentForm = null;
        /// <summary>
        /// Plate layout read from the chosen labware file; loadLabwareFields and the labware
        /// buttons reload it, and btnOpenROIEditor_Click replaces it with a fresh empty instance.
        /// </summary>
        private MicroPlateView.MicroPlateParameters m_currentMicroPlateConfig;        // Microplate Configuration
        
        // Microplate Configuration
        public MicroPlateParameters currentMicroPlateConfig { get { return m_currentMicroPlateConfig; } }

        private const int ELEMENT_SIZE_PIXELS = 20;
        /// <summary>
        /// Holds the well model (selection, active well) and does the drawing for
        /// microplatePictureBox; it is created in the constructor and is never null after that,
        /// which SetCheckedStateAllWells asserts.
        /// </summary>
        private SelectorGraphicalMicroplateDisplay m_graphicalMicroplateDisplay = null;
        /// <summary>
        /// Only disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The ROI file text box uses the ordinary control colour when its file loaded and red when
        /// it did not; SetLoadedFileDisplay picks one of the two.
        /// </summary>
        private System.Drawing.Color ROILoadSuccessBackColor = System.Windows.Forms.Control.DefaultBackColor;
        private System.Drawing.Color ROILoadFailureBackColor = System.Drawing.Color.Red; 

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Mirrors ProtocolParameters.saveFilesToSeparateSubFolderForEachWell; its CheckedChanged
        /// handler writes the value back at once.
        /// </summary>
        private System.Windows.Forms.CheckBox saveFilesToSeparateSubFolderForEachWell;     //boolean status of whether to save files to well-specific or test-only folder
        private System.Windows.Forms.NumericUpDown wellSloshStabilizationDelay;
        private System.Windows.Forms.Label sloshDelayLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label latestColumnRowLabel;
        private System.Windows.Forms.Label cycleCountLabel;
        private System.Windows.Forms.Label totalWellsProcessedLabel;
        private CheckBox enableStageCheckBox;
        private Label loadedLabwareNameLabel;
        private Button focusSettingsButton;
        private Label currentTileNumberLabel;
        private CheckBox oneTilePerWellCheckBox;
        private Button tileSelectionWindowButton;
        private PictureBox microplatePictureBox;
        /// <summary>
        /// Contains every stage control except enableStageCheckBox, so disabling this one panel
        /// greys out the whole tab while the Enable Stage box stays usable.
        /// </summary>
        private System.Windows.Forms.Panel StagePanelFormCtrlAccessPanel;
        private GroupBox gbImagingPositionBasis;
        private RadioButton rbXYZPositionBasis;
        private RadioButton rbLabwarePositionBasis;
        private Panel pnlLabwareOrXYPositions;
        private GroupBox gbXYFileSelection;
        private TextBox tbLoadedROIPosFile;
        private Button btnLoadXYZPositionsFile;
        private Button btnOpenROIEditor;
        private GroupBox gbSelectLabware;
        private Button btnSelectLabwareFile;
        private Button btnUnselectAllWells;
        private Button btnSelectAllWells;
        private Button btnLabwareDetails;
        /// <summary>
        /// Bound to the ROI editor's position table in ROI mode; an added checkbox column is read
        /// and written at cell index 5 of each row by the handlers below.
        /// </summary>
        private XYZDataGridView roiDataGridView;
        
        #region Event Handlers

        /// <summary>
        /// Handler for the Select ROI File button: the parameters object runs its own file dialog
        /// and attach step, and the tab is refreshed only when that reports success.
        /// </summary>
        private void btnAttachROIFile_Click(object sender, EventArgs e)
        {
            ReturnValue retval = m_parentForm.ProtocolParameters.AttachROIFileWithDialog();
            if (retval.Success)
            {
                // The file box is shown with the success colour here because Success was just
                // reported, without checking ROIFileStatus.
                SetLoadedFileDisplay(m_parentForm.ProtocolParameters.ROIFilespec, true);
                // A full reload redraws the radio buttons, labware and tile controls from the
                // parameters, so every part of the tab matches the newly attached file.
                LoadToUIFromProtocolParametersObject();
                // Every well starts out selected after a new ROI file; if no microplate is loaded
                // this shows a prompt instead.
                SetCheckedStateAllWells(true);

                //if the protocol tab field's changed, make sure we use them and them only, right up until they get written to disk
                m_parentForm.protocolFieldChanged(null, null);
            }
        }

        /// <summary>
        /// Shows a file path in the read-only ROI box and colours it by load result;
        /// LoadToUIFromProtocolParametersObject passes true only when ROIFileStatus is LOADED.
        /// </summary>
        public void SetLoadedFileDisplay(string loadedFileDisplayText, bool loadSuccess)
        {
            tbLoadedROIPosFile.Text = loadedFileDisplayText;
            // The caret goes to the end of the text so that a long path that does not fit in the
            // box shows its file name end rather than its drive or root.
            tbLoadedROIPosFile.SelectionStart = tbLoadedROIPosFile.TextLength;
            tbLoadedROIPosFile.SelectionLength = 0;

            if (loadSuccess)
            {
                tbLoadedROIPosFile.BackColor = ROILoadSuccessBackColor;
            }
            else
            {
                tbLoadedROIPosFile.BackColor = ROILoadFailureBackColor;
            }
        }

        /// <summary>
        /// Shared ROI editor instance; its Positions.XYZDataTable is what the grid binds to in ROI
        /// mode.
        /// </summary>
        ROIEditor roi = ROIEditor.GetInstance();
        /// <summary>
        /// Assigning this property swaps the editor reference and, only when the editor's current
        /// file differs from the displayed path, adopts that file as the protocol's ROI file and
        /// reloads the tab.
        /// </summary>
        public ROIEditor Roi
        {
            get
            {
                return roi;
            }
            set
            {
                roi = value;
                // The compare is against the text box, so assigning the same editor with an
                // unchanged file does nothing beyond storing the reference.
                if (tbLoadedROIPosFile.Text != roi.CurrentFilespec)
                {
                    // The editor's file becomes the protocol's ROI file before the reload below,
                    // which reads ROIFilespec back out of the parameters.
                    m_parentForm.ProtocolParameters.ROIFilespec = roi.CurrentFilespec;
                    SetLoadedFileDisplay(m_parentForm.ProtocolParameters.ROIFilespec, true);
                    LoadToUIFromProtocolParametersObject();
                    SetCheckedStateAllWells(true);

                    //if the protocol tab field's changed, make sure we use them and them only, right up until they get written to disk
                    m_parentForm.protocolFieldChanged(null, null);
                }
            }
        }

        #endregion


        #region Constructors and Object Lifetime Methods

        /// <summary>
        /// Builds the controls, keeps the parent reference, starts with an empty plate config and
        /// attaches the well display to the picture box; no protocol data is loaded until
        /// LoadToUIFromProtocolParametersObject is called.
        /// </summary>
        public StagePanelForm(ProtocolTabbedForm parentForm)
        {
            InitializeComponent();

            // m_panel comes from PanelFormBase; handing it panel1 gives the base class the docked
            // panel that holds the whole tab.
            m_panel = this.panel1;
            m_parentForm = parentForm;   // Stash our parent object's reference locally for easier access

            // An empty config exists from the start so the labware details button and the tile
            // window checks have an object to read before any labware file is chosen.
            m_currentMicroPlateConfig = new MicroPlateParameters();

            // The run status labels show n/a until markCurrentWell supplies real numbers.
            latestColumnRowLabel.Text = String.Format("x={0}, y={1}", "n/a", "n/a");
            cycleCountLabel.Text = String.Format("cycles={0}", "n/a");
            totalWellsProcessedLabel.Text = String.Format("# wells={0}", "n/a");


            // Let the machinery display the microplate label for it's configuration
            m_graphicalMicroplateDisplay = new SelectorGraphicalMicroplateDisplay( this.microplatePictureBox );
        }
        #endregion

        #region Protocol Tab I/O Methods

        /// <summary>
        /// Copies data from the m_protocolParameters object to UI control
        /// </summary>
        public void LoadToUIFromProtocolParametersObject()  // read data from file
        {
            // Any exception in the steps below, such as a delay value outside the spin box's 0 to
            // 5000 range, ends the load and is reported in one warning box, leaving later fields
            // as they were.
            try
            {
                // Make the radio button a dual display of the current selection mode
                switch( m_parentForm.ProtocolParameters.imagingPositionBasis )
                {
                    // Only the two known bases are applied; anything else is logged with code 6543
                    // and leaves both radio buttons unchecked, which the imagingPositionBasis
                    // property then reports as UNKNOWN.
                    case ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE:
                        SetImagingPositionBasis( ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE );
                        break;
                    case ImagingPositionBasis.IMAGING_POS_BASIS_XYZ:
                        SetImagingPositionBasis( ImagingPositionBasis.IMAGING_POS_BASIS_XYZ );
                        break;
                    default:
                        Program.Log( 6543, "ERROR: StagePanelForm.cs:LoadDataFromProtocolParametersObject(): Imaging position basis not set." );
                        MessageBox.Show( "ERROR: StagePanelForm.cs:LoadDataFromProtocolParametersObject(): Imaging position basis not set." + Environment.NewLine + "This error has been logged." );
                        rbLabwarePositionBasis.Checked = false;
                        rbXYZPositionBasis.Checked = false;
                        break;
                }

                // Passes the ROI path together with whether ROIFileStatus is LOADED, so an
                // unloaded file shows in red.
                SetLoadedFileDisplay(m_parentForm.ProtocolParameters.ROIFilespec, ProtocolParameters.ROIFileStatusEnum.LOADED == m_parentForm.ProtocolParameters.ROIFileStatus);

                // Setting Checked raises CheckedChanged when the value changes, and that handler
                // writes the same value back into the parameters and calls protocolFieldChanged.
                saveFilesToSeparateSubFolderForEachWell.Checked = m_parentForm.ProtocolParameters.saveFilesToSeparateSubFolderForEachWell;
                // The NumericUpDown throws if the stored delay is above its 5000 maximum or below
                // zero; the catch below turns that into a warning.
                wellSloshStabilizationDelay.Value = (decimal)m_parentForm.ProtocolParameters.sloshStabilizationDelayMilliseconds;
                 
                // The order of these next statements are significant and tuned.
                enableStageCheckBox.Checked = m_parentForm.ProtocolParameters.stageEnabled;

                // A null or empty labware path counts as no labware: the tab is locked, the
                // display grid is cleared and stage use is switched off.
                if (m_parentForm.ProtocolParameters.labwareFilePath == null || m_parentForm.ProtocolParameters.labwareFilePath.Length == 0)
                {   // no labware defined, so disable the Enable checkbox and uncheck it, its parent will set proper state
                    // This call also disables the Enable Stage box, so the next line turns it back
                    // on for the user.
                    SetControlEditabilityState(false);
                    enableStageCheckBox.Enabled = true;
                    // If this changes the box, its CheckedChanged handler stores stageEnabled =
                    // false in the parameters and reports a field change.
                    enableStageCheckBox.Checked = false;    // disable imaging positon selection
                    loadedLabwareNameLabel.Text = "";
                    loadedLabwareNameLabel.ForeColor = Color.Black;

                    // Clears any wells left from a previous protocol so an old plate does not stay
                    // on screen.
                    DestroyWellPlateMatrix();
                }
                else if (System.IO.File.Exists(m_parentForm.ProtocolParameters.labwareFilePath))
                {
                    // Load the pertinent information given the labware just loaded from the protocol file
                    loadLabwareFields(m_parentForm.ProtocolParameters.labwareFilePath);

                    // Enables the Enable Stage box; the access panel and plate become editable
                    // only if stageEnabled is true in the parameters.
                    SetControlEditabilityState(true);
                }
                else  // labware file spec was invalid
                {
                    // The path is set but the file is gone, so the name label turns red with the
                    // bad path and the controls keep whatever state they already had.
                    loadedLabwareNameLabel.Text = String.Format("ALERT!  The labware file, {0}, does not exist.  Reselect.", m_parentForm.ProtocolParameters.labwareFilePath);
                    loadedLabwareNameLabel.ForeColor = Color.Red;

                    // Leave the display controls set to the defaults for Panel chosen above
                }

                // Set our single tile per well checkbox
                if (1 == m_parentForm.ProtocolParameters.tilesPerWell)
                {
                    // Globals.setTile is set to match the one-tile choice;
                    // SaveFieldsToProtocolParametersObject reads it to tell a confirmed multi-tile
                    // setup from an unconfirmed one.
                    oneTilePerWellCheckBox.Checked = true;
                    tileSelectionWindowButton.Enabled = false;
                    Globals.setTile = true;
                }
                else
                {
                    oneTilePerWellCheckBox.Checked = false;
                    tileSelectionWindowButton.Enabled = true;
                    Globals.setTile = false;
                }

                if (1 == m_parentForm.ProtocolParameters.tilesPerWell && !oneTilePerWellCheckBox.Checked)
                {
                    MessageBox.Show("You must select at least one tile.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show( String.Format( "There was a problem loading the 'Stage' tab fields.\nYou may wish to inspect them.\nError message: {0}", e.Message ), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        /// <summary>
        /// Reads the labware file into the shared config, rebuilds the plate or grid for the
        /// current basis, then applies the protocol's checked wells to the new display.
        /// </summary>
        private void loadLabwareFields(string labwareFilePath)
        {
            // The file is loaded first because the name label and the well matrix below are both
            // built from the config it fills.
            m_currentMicroPlateConfig.LoadFromFile(labwareFilePath);

            // The old well matrix is removed before the new plate is built so wells of a different
            // layout are not left behind.
            DestroyWellPlateMatrix();           // remove any current ones before loading the new one
            loadedLabwareNameLabel.Text = "Labware Name: " + m_currentMicroPlateConfig.name;
            loadedLabwareNameLabel.ForeColor = Color.Black;

            // The checked wells are set after this call, because it rebuilds the well objects that
            // setCheckedWells marks.
            LoadMicroPlateConfiguration(m_currentMicroPlateConfig);

            // Place the selected well list from the protocol onto the current display
            m_graphicalMicroplateDisplay.setCheckedWells(m_parentForm.ProtocolParameters.checkedWellsList());
        }
        
        /// <summary>
        /// Transfers UI control data to the m_protocolParameters object
        /// </summary>
        public void SaveFieldsToProtocolParametersObject()		// write data to file
        {
            // Copies the simple fields straight across; the spin box decimal is cast to int
            // milliseconds, so 250 in the box becomes 250.
            m_parentForm.ProtocolParameters.saveFilesToSeparateSubFolderForEachWell = saveFilesToSeparateSubFolderForEachWell.Checked;
            m_parentForm.ProtocolParameters.sloshStabilizationDelayMilliseconds = (int)wellSloshStabilizationDelay.Value;

            // The display fills a fresh list with its checked wells, which then replaces the
            // protocol's list as a whole.
            List<WellAnalysis> checkedList = new List<WellAnalysis>();
            m_graphicalMicroplateDisplay.getCheckedWells(checkedList);
            m_parentForm.ProtocolParameters.setCheckedWellsList( checkedList );

            m_parentForm.ProtocolParameters.stageEnabled = enableStageCheckBox.Checked;

            // Tile count rule: one-tile checked gives 1; otherwise, if tiles were never confirmed
            // in the tile window, a count of 1 is raised to 4 and a count of 0 stops the save with
            // a warning.
            if (oneTilePerWellCheckBox.Checked)
            {
                m_parentForm.ProtocolParameters.tilesPerWell = 1;
            }
            else if (!Globals.setTile)  // cancel hit on tile selection window 
            {
                // Example: the protocol loaded with 1 tile (so setTile was true, then the user
                // unchecked one-tile without confirming the tile window) only reaches here if
                // setTile was reset; a stored 1 then becomes 4 tiles per well.
                if (m_parentForm.ProtocolParameters.tilesPerWell == 1)
                {
                    m_parentForm.ProtocolParameters.tilesPerWell = 4;
                }
                Trace.WriteLine(String.Format("TileSelectionForm.cancel count = {0} one = {1}", m_parentForm.ProtocolParameters.tilesPerWell, Globals.setTile));
                if (m_parentForm.ProtocolParameters.tilesPerWell == 0 && !Globals.setTile)
                {
                    // Returning here skips the imaging basis capture below, although the fields
                    // above were already written.
                    MessageBox.Show("You must select at least one tile.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Capture the user's desired imaging position basis choice:  Navigate imaging positions based on stage position list (selected ROIs) or a labware plate?
            if (rbLabwarePositionBasis.Checked)
            {
                // the user has chosen to navigate imaging positions based on labware
                m_parentForm.ProtocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
            }
            else if (rbXYZPositionBasis.Checked)
            {
                // the user has chosen to navigate imaging positions based on the XY stage position list
                m_parentForm.ProtocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
            }
        }


        /// <summary>
        /// Controls fields that can be adjusted after a protocol parameters object is put in control by this panel object
        /// Also - controls tabbed forms fields that can be adjusted after a protocol parameters object is put into control by this panel object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void protocolFieldChanged(Object sender, EventArgs e)
        {
            // Forwards to the parent form; the slosh delay spin box is wired to this on both
            // ValueChanged and Validated.
            m_parentForm.protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// This sets the editability of each control on the main tab controlled by an additional parameter.
        /// </summary>
        /// <param name="enabled"></param>
        public void SetControlEditabilityState(bool enabled)
        {
            // The Enable Stage box follows the argument, whereas the rest of the tab also needs
            // stageEnabled in the parameters to be true.
            enableStageCheckBox.Enabled = enabled;      // Disable the Enable check box entirely if no labware is selected

            // Now that labware is known locally to be valid, check the users desire and dip out if disabled/unchecked...
            if (!m_parentForm.ProtocolParameters.stageEnabled)
                enabled = false;

            // Disabling this panel disables every child control at once, including the grid,
            // picture box, buttons and tile settings.
            StagePanelFormCtrlAccessPanel.Enabled = enabled; 

            setMatrixControlEditablityState( enabled );
        }
                
        /// <summary>
        /// Only the picture box is switched here; the grid follows its parent access panel.
        /// </summary>
        private void setMatrixControlEditablityState( bool enabled )
        {
            microplatePictureBox.Enabled = enabled;
        }

        /// <summary>
        /// onClick() for btnSelectLabware
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectLabwareFile_Click(object sender, EventArgs e)
        {
            // The labware picker opens on Globals.labwareFolder; nothing changes unless it returns
            // OK.
            SelectMicroPlate selectLabware = new SelectMicroPlate( Globals.labwareFolder );

            if (selectLabware.ShowDialog() == DialogResult.OK)
            {
                // Get the newly selected configuration path
                m_currentMicroPlateConfig.LoadFromFile(selectLabware.Path);

                // Copy this to the local protocol parameter as well
                m_parentForm.ProtocolParameters.labwareFilePath = selectLabware.Path;

                // Load some specific controls
                loadLabwareFields(m_parentForm.ProtocolParameters.labwareFilePath);

                // Enables the Enable Stage box; the other controls open up only if stageEnabled is
                // already true.
                SetControlEditabilityState(true);

                // if the labware plate file spec changes, make sure we use them and them only, right up until they get written to disk
                protocolFieldChanged(null, null);

                //Force a paint on the window - this will wipe out anything else on it
                microplatePictureBox.Invalidate();
            }
        }

        /// <summary>
        /// Removes wells from GUI
        /// </summary>
        private void DestroyWellPlateMatrix()
        {
            // Delegates to the display, which owns the well objects.
            m_graphicalMicroplateDisplay.destroyWellPlateMatrix();
        }

        /// <summary>
        /// Syncs the grid's Use Position checkboxes from the protocol: every row is cleared, then
        /// each checked well ticks the grid row whose index equals that well's column.
        /// </summary>
        private void checkedWellsForROIList()
        {
            // Uncheck all rows of check boxes first housecleaning  
            try
            {
                // The loop has no bound of its own; it stops when Rows[ix] goes past the last row
                // and throws, and the empty catch ends the pass, including when the grid has no
                // rows.
                int ix = 0;
                while (true)
                {
                    // The cast needs cell 5 to be a checkbox cell; if it is not, the cast throws
                    // and the clearing pass ends there.
                    DataGridViewCheckBoxCell usePosCellTrue = (DataGridViewCheckBoxCell)roiDataGridView.Rows[ix].Cells[5];
                    roiDataGridView.Rows[ix].Cells[5].Value = usePosCellTrue.FalseValue;
                    ix++;
                }
            }
            catch     // clean out any remaining empty rows
            { }

            // Convert all selected wells into stage positions checked off for the user
            try
            {
                // Example: a checked well with column 3 ticks grid row 3; a column past the last
                // row throws and ends the marking of the remaining wells.
                List<WellAnalysis> wellList = m_parentForm.ProtocolParameters.checkedWellsList();
                foreach (WellAnalysis ndx in wellList)
                {
                    DataGridViewCheckBoxCell usePosCellTrue = (DataGridViewCheckBoxCell)roiDataGridView.Rows[ndx.column].Cells[5];
                    roiDataGridView.Rows[ndx.column].Cells[5].Value = usePosCellTrue.TrueValue;
                }
            }
            catch
            {
                // Don't puke, just ignore..   there couldn't have been any checked values to process
            }
        }

        // This primary method has to react to changes in the imaging basis selection (labware or selected positions in a file)
        // There's a Labware plate picture box placed for use when imaging based on labware
        // The imaging based on the XY positions utilizes the data grid control and the files attached with the 'Attach ROI' button
        private void LoadMicroPlateConfiguration(MicroPlateParameters config)
        {
            // In ROI mode the grid replaces the plate picture, but the wells are still built so
            // that grid clicks can find and select them through wellObjectList.
            if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
            {
                // The picture box and the grid share nearly the same spot, so only one of them is
                // shown at a time.
                this.microplatePictureBox.Hide();

                // 15 is passed to MakeWellsGUI in both branches; the grid's checkbox handler
                // relies on these wells existing.
                m_graphicalMicroplateDisplay.MakeWellsGUI(config.rowCount, config.columnCount, 15);

                // FYI: the protocol positions and the ROI.ROIDataView are one in the same, maintained by the ROI module

                // Zero (clear) any previous plate positions
                roiDataGridView.DataSource = null;

                // Load the protocol ROI.ROIDataView list of positions
                roiDataGridView.DataSource = roi.Positions.XYZDataTable;

                // This statement makes the cells non-editable 
                foreach (DataGridViewColumn col in roiDataGridView.Columns)
                    col.ReadOnly = true;

                // below assumes additional column added each time xyz protocol initiated...  dual tab visist would wipe out previous and re-add on top of old
                if (roiDataGridView.ColumnCount < 5)
                    roiDataGridView.Columns.Add(dataGridCheckBoxAdder());

                // This displays the selected positions               
                roiDataGridView.Show();

                // Tell whoever is currently in charge of the checked status (checkbox or wells display) what the current protocol state is supposed to be
                checkedWellsForROIList();
            }
            else    // assume use graphical plate based imaging     rbLabwarePositionBasis section
            {   // the points are either labware wells or labware tiles...  use the checkbox attached ones
                // Labware mode hides the grid and shows the picture box drawing the plate's rows
                // and columns of wells.
                roiDataGridView.Hide();
                m_graphicalMicroplateDisplay.MakeWellsGUI(config.rowCount, config.columnCount, 15);
                
                this.microplatePictureBox.Show();
            }
        }

        /// <summary>
        /// Builds the Use Position column: centred checkboxes that store true and false, with a
        /// null cell shown as unchecked.
        /// </summary>
        private DataGridViewCheckBoxColumn dataGridCheckBoxAdder()
        {
            DataGridViewCheckBoxColumn privChkBox = new DataGridViewCheckBoxColumn();   //new checkbox
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();              //shows checkbox checked or unchecked
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Rows from the bound table start with no value in this column; NullValue false makes
            // them draw as unchecked until set.
            cellStyle.NullValue = false;
            privChkBox.DefaultCellStyle = cellStyle;
            privChkBox.TrueValue = true;
            privChkBox.FalseValue = false;
            privChkBox.HeaderText = "      Use Position";
            privChkBox.Name = "usePositionCheckBoxes";
            // The other columns are made read-only before this column is added, so this checkbox
            // column is the one part of the grid meant for editing.
            privChkBox.ReadOnly = false;

            return privChkBox;

        }


        /// <summary>
        /// Turns all toggle-able wells on the graphical mictroplate ON
        /// </summary>
        /// <param name="sender">what changed</param>
        /// <param name="e"></param>
        private void btnSelectAllWells_Click(object sender, EventArgs e)
        {
            // The field change is reported even when SetCheckedStateAllWells only showed the
            // select-labware prompt.
            SetCheckedStateAllWells( true );
            protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// Turns all toggle-able wells on the graphical mictroplate OFF
        /// </summary>
        /// <param name="sender">what changed</param>
        /// <param name="e"></param>
        private void btnUnselectAllWells_Click(object sender, EventArgs e)
        {
            SetCheckedStateAllWells( false );
            protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// Sets ALL visible wells to checked or unchecked
        /// </summary>
        /// <param name="selectWells">true to check all wells, false to un-check the all the wells</param>
        private void SetCheckedStateAllWells( bool selectWells )
        {
            // The display is created in the constructor, so a null here means the constructor did
            // not run fully.
            Trace.Assert( m_graphicalMicroplateDisplay != null );

            // With no plate loaded there are no wells to change, so the user is asked to pick
            // labware and nothing else happens.
            if (m_graphicalMicroplateDisplay.isMicroplateLoaded() == false)
            {
                MessageBox.Show("Please select a labware type.");
                return;
            }

            // Loop through all the wells and turn their selection status ON or OFF as specified by caller
            m_graphicalMicroplateDisplay.selectAllWells(selectWells);
            
            // Tell the machinery to update it's display given it's updated well selection model information
            m_graphicalMicroplateDisplay.redraw();
        }

        /// <summary>
        /// Visually marks the currently imaged well
        /// </summary>
        /// <param name="currentColumn">imaged well 'x'</param>
        /// <param name="currentRow">imaged well 'y'</param>
        /// <param name="cycleCount">number of cycles that have completed including the current one</param>
        /// <param name="totalWellsProcessed">total number of wells processed since the protocol began</param>
        public void markCurrentWell(int currentColumn, int currentRow, TileElement currentTile, int cycleCount, int totalWellsProcessed)
        {
            // Update our tiles status
            latestColumnRowLabel.Text = String.Format("x={0}, y={1}, tile={2}", currentColumn, currentRow, currentTile);
            // These labels sit in groupBox1 and currentTileNumberLabel, which the designer sets
            // invisible, so the text is updated whether or not it is shown.
            cycleCountLabel.Text = String.Format("cycles={0}", cycleCount);
            // totalWellsProcessed is shown as the snap count, for example 12 gives "# image
            // snaps=12".
            totalWellsProcessedLabel.Text = String.Format("# image snaps={0}", totalWellsProcessed);
            currentTileNumberLabel.Text = String.Format("At tile #{0}", currentTile);

            // With no plate loaded the well display and the grid are left untouched; only the
            // labels change.
            if (m_graphicalMicroplateDisplay.isMicroplateLoaded())
            {
                // Note the order: row first, then column.
                m_graphicalMicroplateDisplay.setWellToActive(currentRow, currentColumn);

                // The positions in the table currently being imaged are highlighted to ease the user's understanding of where the machine is working
                if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ && currentColumn > -1 && currentColumn < roiDataGridView.Rows.Count)
                {
                    // Clear out any remaining highlight color from prior protocols 
                    foreach (DataGridViewRow dv in roiDataGridView.Rows) 
                    { 
                      // Only cells that are yellow go back to white, which leaves any other cell
                      // colour as it is before the current row is marked.
                      foreach (DataGridViewCell dc in dv.Cells) 
                      { 
                        if (dc.Style.BackColor == Color.Yellow) 
                          dc.Style.BackColor = Color.White;
                      } 
                    }
                    // highlight row involved
                    foreach (DataGridViewCell dc in roiDataGridView.Rows[currentColumn].Cells)
                    {
                        // In ROI mode currentColumn is used as the grid row index, and the bounds
                        // check above keeps it within 0 to Rows.Count - 1.
                        dc.Style.BackColor = Color.Yellow;
                    }
                }
                // refresh display with new well highlighted
                m_graphicalMicroplateDisplay.redraw();
            }
        }

        #endregion


        /// <summary>
        /// Pops up an internal form showing Plate Specifications
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLabwareDetails_Click(object sender, EventArgs e)
        {
            // The details form shows the current plate config modally with this tab as owner;
            // before any labware is chosen that is the empty config made in the constructor.
            LabwareDetailsForm labwareDetailsForm = new LabwareDetailsForm(m_currentMicroPlateConfig);
            labwareDetailsForm.ShowDialog(this);
        }

        /// <summary>
        /// Order matters: stageEnabled is stored first because SetControlEditabilityState reads it
        /// to decide whether the access panel opens.
        /// </summary>
        private void enableStageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_parentForm.ProtocolParameters.stageEnabled = enableStageCheckBox.Checked;
            // Passing Checked means unchecking disables the Enable Stage box itself, which the
            // next line undoes.
            SetControlEditabilityState(enableStageCheckBox.Checked);
            enableStageCheckBox.Enabled = true;                 // Allow the user to change this selection at any time.
            protocolFieldChanged(sender, e);
        }

        private void unSelectLabwareFileButton_Click(object sender, EventArgs e)
        {
            DestroyWellPlateMatrix();
            SetControlEditabilityState(false);
            btnSelectLabwareFile.Enabled = true;
            protocolFieldChanged(sender, e);
        }

        // Get the new focus settings
        private void autoFocusSettingsButton_Click(object sender, EventArgs e)
        {
            // The focus dialog needs the stage ready, so it is refused until stage initialization
            // reports complete.
            if (!Globals.stageController.OneStepInitializationComplete())
            {
                MessageBox.Show("Stage initialization must complete before the 'Auto Focus Setting' dialog can be displayed.", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Saves pending protocol data before the dialog opens, so the dialog starts from the
            // saved settings.
            m_parentForm.SaveDataIfNeeded(false);        // updates the focus settings if user had choosen to
            // The dialog also needs an objective lens that exists in Globals.objectiveFolder.
            if (!ObjectiveLensItem.itemExist(Globals.selectedObjective, Globals.objectiveFolder))
            {
                MessageBox.Show("An objective lens must be selected. Open the menu 'Configuration/Select Objective'.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                return;
            }

            // The dialog gets the protocol parameters and the live image window from the parent
            // form.
            ProtocolStage.StageAutoFocusSetting focusForm = new ProtocolStage.StageAutoFocusSetting( m_parentForm.ProtocolParameters, m_parentForm.ParentLiveImageWindow );

            if (System.Windows.Forms.DialogResult.OK == focusForm.ShowDialog(this))     // Open up the settings form
            {
                // The settings are copied back only when the dialog reports an edit; an OK without
                // edits still reports a field change below.
                if (focusForm.edited)
                {   // Save it to our local copy to the protocol parameters object
                    m_parentForm.ProtocolParameters.autoFocusStartingPositionMicrometers = focusForm.autoFocusStartingPositionMicrometers;
                    m_parentForm.ProtocolParameters.autoFocusRangeMicrometers = focusForm.autoFocusRangeMicrometers;
                    m_parentForm.ProtocolParameters.autoFocusTimeoutSeconds = focusForm.autoFocusTimeoutSeconds;
                    m_parentForm.ProtocolParameters.brightfieldLedForAutoFocusing = focusForm.brightfieldLedFocus;
                    m_parentForm.ProtocolParameters.blueLedForAutoFocusing = focusForm.blueLedFocus;
                    m_parentForm.ProtocolParameters.greenLedForAutoFocusing = focusForm.greenLedFocus;
                    m_parentForm.ProtocolParameters.redLedForAutoFocusing = focusForm.redLedFocus;
                    m_parentForm.ProtocolParameters.enableAutoFocus = focusForm.useAutoFocus;
                    m_parentForm.ProtocolParameters.useZMap = focusForm.useZMap;
                    // The z-map flag and path are copied with the focus range, timeout and LED
                    // choices as one set.
                    m_parentForm.ProtocolParameters.zMapPath = focusForm.zMapPath;
                }

                //if the measurement tab field's changed, make sure we use them and them only, right up until they get written to disk
                protocolFieldChanged(null, null);
            }
        }

        /// <summary>
        /// Writes the checkbox straight into the parameters so the value is current even if
        /// SaveFieldsToProtocolParametersObject is not called.
        /// </summary>
        private void saveFilesToSeparateSubFolderForEachWell_CheckedChanged(object sender, EventArgs e)
        {
            m_parentForm.ProtocolParameters.saveFilesToSeparateSubFolderForEachWell = saveFilesToSeparateSubFolderForEachWell.Checked;
            protocolFieldChanged(null, null);
        }
        
        // Open up the tile selection window
        private void tileSelectionWindowButton_Click(object sender, EventArgs e)
        {
            if (m_parentForm.ProtocolParameters.labwareFilePath.Length < 1)
            {
                MessageBox.Show("You must select a microplate!", "Alert");
            }
            // The tile window needs the selected objective's data, so a missing lens file stops
            // here.
            if (!ObjectiveLensItem.itemExist(Globals.selectedObjective, Globals.objectiveFolder))
            {
                MessageBox.Show("You must select an objective lens (see the 'Configuration', 'Select Objective' item from the main menu.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                return;
            }
            // A plate with a well diameter of 0, such as the empty config in use before any
            // labware is loaded, is refused before the tile window is built.
            if (m_currentMicroPlateConfig.wellDiameterMillimeters == 0)
            {
                MessageBox.Show("You must select a microplate with a well diameter!", "Alert");
                return;
            }

            // The lens is read from the globally selected objective.
            ObjectiveLensItem lens = new ObjectiveLensItem(Globals.selectedObjective);
            float objectiveMagnification = lens.objectiveMagnification;
            string objectiveDescription = lens.objectiveDescription;
            // The lens field of view is scaled by the live image width over the lens image size;
            // example: 2.0 × 1024 / 2048 gives 1.0.
            float objectiveFieldOfView = (lens.objectiveFieldOfView * m_parentForm.ParentLiveImageWindow.imageSizeInPixels) / lens.objectiveImageSize;
            
            float wellDiameterMillimeters = m_currentMicroPlateConfig.wellDiameterMillimeters;
            // The current count and checked tiles are passed in so the window opens on the
            // protocol's present tile choice.
            int tilesPerWell = m_parentForm.ProtocolParameters.tilesPerWell;

            // Get our currently selected tiles and format them into a string list
            List<TileElement> selectedTiles = new List<TileElement>();
            // Each stored tile string becomes a TileElement through its alphaNumericDescription
            // setter.
            foreach (string tile in m_parentForm.ProtocolParameters.checkedTiles)
            {
                try
                {
                    TileElement x = new TileElement();
                    x.alphaNumericDescription = tile;
                    selectedTiles.Add(x);
                }
                catch (ArgumentException ae)
                {
                    // A description that the setter rejects with ArgumentException is logged and
                    // left out, so the window opens without that tile.
                    Trace.WriteLine(String.Format("ArgumentException: {0}", ae.Message));
                }
            }

            // Now give them all to the ->tile selection window<- to deal with
            ProtocolStage.TileSelectionForm tileWindow = new ProtocolStage.TileSelectionForm( objectiveMagnification,
                                                                                      objectiveDescription,
                                                                                      objectiveFieldOfView,
                                                                                      wellDiameterMillimeters,
                                                                                      tilesPerWell,
                                                                                      selectedTiles );


            // Nothing is written back unless the tile window closes with OK.
            if (System.Windows.Forms.DialogResult.OK == tileWindow.ShowDialog(this))
            {
                // Update our local record of the number of tiles per well count 
                m_parentForm.ProtocolParameters.tilesPerWell = tileWindow.tilesPerWell;

                // Convert our generic tile element list (edited by the tile window) into a string suitable for market placement in the protocol file
                string[] data = new string[tileWindow.tileElementList.Count];
                // The window's edited tile list is turned back into the string array form the
                // protocol stores.
                for (int i = 0; i < tileWindow.tileElementList.Count; i++)
                {
                    data[i] = tileWindow.tileElementList[i].alphaNumericDescription;                
                }
                // The comma-joined text is only used for the trace line; the protocol keeps the
                // array itself.
                string concatenatedStringOfSelectedTiles = String.Format("SPF.tileSelectionWindowButton_Click() line 756 concatenatedStringOfSelectedTiles = {0}", string.Join(",", data));
                System.Diagnostics.Trace.WriteLine(concatenatedStringOfSelectedTiles);

                // Place the selected tile descriptors into our local storage and the protocol parameters object
                m_parentForm.ProtocolParameters.checkedTiles = data;

                // An extra protocol field changed message is needed here
                protocolFieldChanged(null, null);
            }
        }

        /// <summary>
        /// Only the Tile Selection button follows the checkbox here; tilesPerWell is set to 1
        /// later, in SaveFieldsToProtocolParametersObject.
        /// </summary>
        private void oneTilePerWellCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (oneTilePerWellCheckBox.Checked)
                tileSelectionWindowButton.Enabled = false;
            else
                tileSelectionWindowButton.Enabled = true;
            protocolFieldChanged(null, null);
        }

        // This method provides the higher resolution well plate (defined in the labware specification file) gui
        private void microplatePictureBox_Paint(object sender, PaintEventArgs e)
        {
            // All plate drawing is done by the display object on the picture box's paint event.
            m_graphicalMicroplateDisplay.draw(e);
        }

        // Returns the currently selected imaging position basis
        public ImagingPositionBasis imagingPositionBasis
        {
            // Reads the basis from the radio buttons rather than the parameters; UNKNOWN is
            // returned when neither is checked, as after an unset basis on load.
            get
            {
                if( rbLabwarePositionBasis.Checked )
                    return ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
                else if( rbXYZPositionBasis.Checked )
                    return ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
                else
                    return ImagingPositionBasis.IMAGING_POS_BASIS_UNKNOWN;                
            }
        }
        /// <summary>
        /// The click is handed to the display, which decides what changes from its own well model;
        /// the change is then reported and the plate redrawn.
        /// </summary>
        private void microplatePictureBox_Click(object sender, EventArgs e)
        {
            m_graphicalMicroplateDisplay.onClick(sender, e);
            protocolFieldChanged(null, null);

            // Force a paint on the window - this will wipe out anything else on it
            m_graphicalMicroplateDisplay.redraw();
        }

        /// <summary>
        /// Switching basis raises CheckedChanged on both buttons, one unchecked and one checked;
        /// both handlers share one method that acts only for the checked one.
        /// </summary>
        private void rbLabwarePositionBasis_CheckedChanged(object sender, EventArgs e)
        {
            // Drive the entire set of code from the dual button states, otherwise the event driven sequence runs twice
            CallRadioButtonProcsOnce(sender, e);
        }

        private void rbXYPositionBasis_CheckedChanged(object sender, EventArgs e)
        {
            CallRadioButtonProcsOnce(sender, e); 
        }
        
        // Method forces the panel's radio button state: default state is Labware based imaging choice
        private void SetImagingPositionBasis( ImagingPositionBasis basis )  
        {
            // Adjust the display state (and potential backing member variable) to the parameter's indicated value
            switch( basis )
            {
                // Setting Checked raises CheckedChanged only if the button was not already
                // checked; AdjustImagingBasis is called directly below so the panels are set
                // either way.
                case ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE:
                    rbLabwarePositionBasis.Checked = true;
                    break;
                case ImagingPositionBasis.IMAGING_POS_BASIS_XYZ:
                    rbXYZPositionBasis.Checked = true;
                    break;
            }

            // Now perform our tag along method to fix the rest of the forms panel
            AdjustImagingBasis();
        }

        // Common reuse method to execute state changes of imaging basis radio buttons
        private void CallRadioButtonProcsOnce( object rb, EventArgs e )
        {
            // Only the button that became checked does the work

            if( ((RadioButton)rb).Checked == true )
            {
                // Example: moving from Labware to ROI fires for the Labware button (now unchecked,
                // ignored) and for the ROI button (checked), so the adjustment and the change
                // notice each run once.
                AdjustImagingBasis();
                protocolFieldChanged( rb, e );
            }
        }

        // Calculates and places in protocol parameters object, the imaging positon selection procedure we're supposed to follow.  Also adjusts the local UI controls to match that state.
        private void AdjustImagingBasis()
        {
            // ONLY handles UI placement and Protocol Parameter Changes...  DOESN'T adjust the roi object or deal with loading the active labware plate type
            if( rbLabwarePositionBasis.Checked )
            {
                // Both group boxes sit at the same spot in pnlLabwareOrXYPositions, so only the
                // one for the chosen basis is shown.
                gbXYFileSelection.Visible = false;
                gbSelectLabware.Visible = true;

                // Set indicator of positioning basis
                m_parentForm.ProtocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
                // Labware mode does not use the ROI file's Z values.
                m_parentForm.ProtocolParameters.UseROIZPosition = false;              //Don't allow roi zminimum
            }
            else if( rbXYZPositionBasis.Checked )
            {
                gbSelectLabware.Visible = false;
                gbXYFileSelection.Visible = true;

                // Set indicator of positioning basis
                m_parentForm.ProtocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
                // ROI mode does use the Z values from the ROI positions.
                m_parentForm.ProtocolParameters.UseROIZPosition = true;              //Do allow roi zminimum
            }
        }

        /// <summary>
        /// This event handles the user opening the ROI editor from the stage configuration panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenROIEditor_Click(object sender, EventArgs e)
        {
            // clear the current opened filespec, if the user tries a post-edit open situation
            // this is necessary, or else load data will not occur...
            this.roiDataGridView.DataSource = null;
            // Opening the editor drops the loaded labware: the plate config is reset and the
            // labware path in the parameters becomes null.
            m_currentMicroPlateConfig = new MicroPlateParameters();
            m_parentForm.ProtocolParameters.labwareFilePath = null;
            // The ROI box is emptied so the Roi property setter sees a differing path and reloads
            // once the editor supplies a file.
            tbLoadedROIPosFile.Text = "";

            // In ROI mode the editor is asked to open the protocol's current ROI file first, so
            // editing starts from it.
            if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
            {
                // currentFilespec is the file to load
                String currentFilespec = m_parentForm.ProtocolParameters.ROIFilespec;
                ReturnValue retVal = ROIEditor.GetInstance().OpenFile(currentFilespec);
            }

            // Shows the shared editor with this tab as its owner.
            ROIEditor.ShowInstance(this);
        }

        private void roiDataGridView_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            int icols = 0;
            Color selected = Color.White;
            try
            {
                if (roiDataGridView.Rows[e.RowIndex].Cells[icols].Style.BackColor != Color.Yellow)
                    selected = Color.Yellow;

                while (true)
                {
                    roiDataGridView.Rows[e.RowIndex].Cells[icols].Style.BackColor = selected;
                    Trace.WriteLine(String.Format("SPF.roiDGV line 871 hit inside true e.RowIndex = {0} col = {1}", e.RowIndex, icols));
                    icols++;        
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// A click on the Use Position header (column 5) checks every row if any row is unchecked,
        /// or unchecks every row if all are checked.
        /// </summary>
        private void roiDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Column 5 is made editable here; if the grid has fewer than six columns this
                // throws and the outer catch ignores the click.
                roiDataGridView.Columns[5].ReadOnly = false;
                // Becomes true as soon as one row compares equal to its FalseValue, and decides
                // the direction of the second pass.
                Boolean checkAllCompletionState = false;

                if (e.ColumnIndex == 5)
                {
                    try
                    {
                        int ix = 0;
                        while (true)
                        {
                            DataGridViewCheckBoxCell usePosCellTrue = (DataGridViewCheckBoxCell)roiDataGridView.Rows[ix].Cells[5];
                            // Example: rows true, false, true set the flag, so all three become
                            // true; rows true, true leave it false, so both become false.
                            if (usePosCellTrue.Value == usePosCellTrue.FalseValue)
                                checkAllCompletionState = true;
                            ix++;
                        }
                    }
                    catch     // clean out any remaining empty rows
                    { }
                    // then actually select or unselect all from checkmarks based on presence of some 
                    try
                    {
                        // The second pass ends the same way as the first, when Rows[ix] runs past
                        // the last row and throws.
                        int ix = 0;
                        while (true)
                        {
                            DataGridViewCheckBoxCell usePosCellTrue = (DataGridViewCheckBoxCell)roiDataGridView.Rows[ix].Cells[5];

                            if (checkAllCompletionState)
                                roiDataGridView.Rows[ix].Cells[5].Value = usePosCellTrue.TrueValue;   // set 'em on or off
                            else
                                roiDataGridView.Rows[ix].Cells[5].Value = usePosCellTrue.FalseValue;
                            ix++;
                        }
                    }
                    catch     // clean out any remaining empty rows
                    { }

                    // Reported once after both passes; the grid's own CellValueChanged events fire
                    // for each changed cell.
                    protocolFieldChanged(null, null);
                }
            }

            catch
            { }
        }

        /// <summary>
        /// Flips one checkbox cell between its TrueValue and FalseValue; any value other than
        /// TrueValue, null included, becomes TrueValue.
        /// </summary>
        private void cbSelectionChange(int row, int column)
        {
            DataGridViewCheckBoxCell usePosCellTrue = (DataGridViewCheckBoxCell)roiDataGridView.Rows[row].Cells[column];
            if (roiDataGridView.Rows[row].Cells[column].Value == usePosCellTrue.TrueValue)
            {
                roiDataGridView.Rows[row].Cells[column].Value = usePosCellTrue.FalseValue;
            }
            else
            {
                roiDataGridView.Rows[row].Cells[column].Value = usePosCellTrue.TrueValue;
            }
        }

        /// <summary>
        /// Only clicks in the Use Position column act: the cell is toggled, then the plate wells
        /// linked to that row are selected or cleared to match.
        /// </summary>
        private void roiDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                try
                {
                    // The toggle comes first, since the loop below reads the cell's new value.
                    cbSelectionChange(e.RowIndex, e.ColumnIndex);
                    // This statement highlights cells in the microplate display set to use in the plate display that were clicked on

                    DataGridViewCheckBoxCell dissCheckMark = (DataGridViewCheckBoxCell)roiDataGridView.Rows[0].Cells[5];

                    // Works on the display's live well list, so changing selected here changes the
                    // display's model directly.
                    List<GraphicalWell> wellsTemp = m_graphicalMicroplateDisplay.wellObjectList;
                    foreach (BriroTra.ProtocolStage.GraphicalWell well in wellsTemp)
                    {
                        // A well is linked to a grid row when its column index equals the row
                        // index, the same mapping checkedWellsForROIList uses.
                        if (well.columnIndex == e.RowIndex)
                        {
                            // Row 0's checkbox supplies the reference TrueValue, which is the same
                            // for every row in the column.
                            if (roiDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == dissCheckMark.TrueValue)
                            {
                                // Each changed well also marks the protocol data as unsaved.
                                well.selected = true;
                                m_parentForm.ProtocolParameters.SetDataToUnsaved();
                            }
                            else
                            {
                                well.selected = false;
                                m_parentForm.ProtocolParameters.SetDataToUnsaved();
                            }
                        }
                    }
                    protocolFieldChanged(null, null);
                }
                catch
                { }
            }
        }

        private void roiDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Writes each changed cell value to the console.
            Console.WriteLine(roiDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        private void roiDataGridView_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void roiDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal frees the designer container, and only when one exists.
            if( disposing && ( components != null ))
            {
                components.Dispose();
            }

            // The base dispose runs in every case, after the container.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.StagePanelFormCtrlAccessPanel = new System.Windows.Forms.Panel();
            this.roiDataGridView = new XYZDataGridView();
            this.microplatePictureBox = new System.Windows.Forms.PictureBox();
            this.pnlLabwareOrXYPositions = new System.Windows.Forms.Panel();
            this.gbXYFileSelection = new System.Windows.Forms.GroupBox();
            this.tbLoadedROIPosFile = new System.Windows.Forms.TextBox();
            this.btnLoadXYZPositionsFile = new System.Windows.Forms.Button();
            this.btnOpenROIEditor = new System.Windows.Forms.Button();
            this.gbSelectLabware = new System.Windows.Forms.GroupBox();
            this.btnSelectLabwareFile = new System.Windows.Forms.Button();
            this.btnUnselectAllWells = new System.Windows.Forms.Button();
            this.btnSelectAllWells = new System.Windows.Forms.Button();
            this.btnLabwareDetails = new System.Windows.Forms.Button();
            this.gbImagingPositionBasis = new System.Windows.Forms.GroupBox();
            this.rbXYZPositionBasis = new System.Windows.Forms.RadioButton();
            this.rbLabwarePositionBasis = new System.Windows.Forms.RadioButton();
            this.sloshDelayLabel = new System.Windows.Forms.Label();
            this.oneTilePerWellCheckBox = new System.Windows.Forms.CheckBox();
            this.wellSloshStabilizationDelay = new System.Windows.Forms.NumericUpDown();
            this.tileSelectionWindowButton = new System.Windows.Forms.Button();
            this.saveFilesToSeparateSubFolderForEachWell = new System.Windows.Forms.CheckBox();
            this.currentTileNumberLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.totalWellsProcessedLabel = new System.Windows.Forms.Label();
            this.cycleCountLabel = new System.Windows.Forms.Label();
            this.latestColumnRowLabel = new System.Windows.Forms.Label();
            this.focusSettingsButton = new System.Windows.Forms.Button();
            this.loadedLabwareNameLabel = new System.Windows.Forms.Label();
            this.enableStageCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.StagePanelFormCtrlAccessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roiDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.microplatePictureBox)).BeginInit();
            this.pnlLabwareOrXYPositions.SuspendLayout();
            this.gbXYFileSelection.SuspendLayout();
            this.gbSelectLabware.SuspendLayout();
            this.gbImagingPositionBasis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wellSloshStabilizationDelay)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.StagePanelFormCtrlAccessPanel);
            this.panel1.Controls.Add(this.enableStageCheckBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(887, 599);
            this.panel1.TabIndex = 0;
            this.panel1.Tag = "CompositeImageFromDiskFiles.htm#";
            // 
            // StagePanelFormCtrlAccessPanel
            // 
            this.StagePanelFormCtrlAccessPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.roiDataGridView);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.microplatePictureBox);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.pnlLabwareOrXYPositions);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.gbImagingPositionBasis);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.sloshDelayLabel);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.oneTilePerWellCheckBox);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.wellSloshStabilizationDelay);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.tileSelectionWindowButton);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.saveFilesToSeparateSubFolderForEachWell);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.currentTileNumberLabel);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.groupBox1);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.focusSettingsButton);
            this.StagePanelFormCtrlAccessPanel.Controls.Add(this.loadedLabwareNameLabel);
            this.StagePanelFormCtrlAccessPanel.Location = new System.Drawing.Point(0, 37);
            this.StagePanelFormCtrlAccessPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.StagePanelFormCtrlAccessPanel.Name = "StagePanelFormCtrlAccessPanel";
            this.StagePanelFormCtrlAccessPanel.Size = new System.Drawing.Size(1473, 542);
            this.StagePanelFormCtrlAccessPanel.TabIndex = 401;
            // 
            // roiDataGridView
            // 
            this.roiDataGridView.AllowUserToAddRows = false;
            this.roiDataGridView.AllowUserToDeleteRows = false;
            this.roiDataGridView.AllowUserToResizeColumns = false;
            this.roiDataGridView.AllowUserToResizeRows = false;
            this.roiDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.roiDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.roiDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.roiDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.roiDataGridView.Location = new System.Drawing.Point(232, 47);
            this.roiDataGridView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.roiDataGridView.Name = "roiDataGridView";
            this.roiDataGridView.RowHeadersVisible = false;
            this.roiDataGridView.RowTemplate.Height = 24;
            this.roiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.roiDataGridView.Size = new System.Drawing.Size(502, 271);
            this.roiDataGridView.TabIndex = 405;
            this.roiDataGridView.DataSourceChanged += new System.EventHandler(this.roiDataGridView_DataSourceChanged);
            this.roiDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.roiDataGridView_CellClick);
            this.roiDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.roiDataGridView_CellValueChanged);
            this.roiDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.roiDataGridView_ColumnHeaderMouseClick);
            this.roiDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.roiDataGridView_DataBindingComplete);
            // 
            // microplatePictureBox
            // 
            this.microplatePictureBox.Location = new System.Drawing.Point(232, 49);
            this.microplatePictureBox.Name = "microplatePictureBox";
            this.microplatePictureBox.Size = new System.Drawing.Size(105, 75);
            this.microplatePictureBox.TabIndex = 0;
            this.microplatePictureBox.TabStop = false;
            this.microplatePictureBox.Click += new System.EventHandler(this.microplatePictureBox_Click);
            this.microplatePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.microplatePictureBox_Paint);
            // 
            // pnlLabwareOrXYPositions
            // 
            this.pnlLabwareOrXYPositions.Controls.Add(this.gbXYFileSelection);
            this.pnlLabwareOrXYPositions.Controls.Add(this.gbSelectLabware);
            this.pnlLabwareOrXYPositions.Location = new System.Drawing.Point(16, 80);
            this.pnlLabwareOrXYPositions.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlLabwareOrXYPositions.Name = "pnlLabwareOrXYPositions";
            this.pnlLabwareOrXYPositions.Size = new System.Drawing.Size(173, 148);
            this.pnlLabwareOrXYPositions.TabIndex = 404;
            // 
            // gbXYFileSelection
            // 
            this.gbXYFileSelection.Controls.Add(this.tbLoadedROIPosFile);
            this.gbXYFileSelection.Controls.Add(this.btnLoadXYZPositionsFile);
            this.gbXYFileSelection.Controls.Add(this.btnOpenROIEditor);
            this.gbXYFileSelection.Location = new System.Drawing.Point(0, 0);
            this.gbXYFileSelection.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbXYFileSelection.Name = "gbXYFileSelection";
            this.gbXYFileSelection.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbXYFileSelection.Size = new System.Drawing.Size(173, 148);
            this.gbXYFileSelection.TabIndex = 404;
            this.gbXYFileSelection.TabStop = false;
            this.gbXYFileSelection.Text = "ROI Positions";
            // 
            // tbLoadedROIPosFile
            // 
            this.tbLoadedROIPosFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLoadedROIPosFile.Location = new System.Drawing.Point(16, 28);
            this.tbLoadedROIPosFile.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbLoadedROIPosFile.Name = "tbLoadedROIPosFile";
            this.tbLoadedROIPosFile.ReadOnly = true;
            this.tbLoadedROIPosFile.Size = new System.Drawing.Size(142, 23);
            this.tbLoadedROIPosFile.TabIndex = 404;
            this.tbLoadedROIPosFile.Text = "    (No file selected)";
            // 
            // btnLoadXYZPositionsFile
            // 
            this.btnLoadXYZPositionsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadXYZPositionsFile.Location = new System.Drawing.Point(16, 55);
            this.btnLoadXYZPositionsFile.Name = "btnLoadXYZPositionsFile";
            this.btnLoadXYZPositionsFile.Size = new System.Drawing.Size(141, 23);
            this.btnLoadXYZPositionsFile.TabIndex = 401;
            this.btnLoadXYZPositionsFile.Text = "Select ROI File";
            this.btnLoadXYZPositionsFile.UseVisualStyleBackColor = true;
            this.btnLoadXYZPositionsFile.Click += new System.EventHandler(this.btnAttachROIFile_Click);
            // 
            // btnOpenROIEditor
            // 
            this.btnOpenROIEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenROIEditor.Location = new System.Drawing.Point(16, 84);
            this.btnOpenROIEditor.Name = "btnOpenROIEditor";
            this.btnOpenROIEditor.Size = new System.Drawing.Size(141, 23);
            this.btnOpenROIEditor.TabIndex = 403;
            this.btnOpenROIEditor.Text = "Open ROI Editor";
            this.btnOpenROIEditor.UseVisualStyleBackColor = true;
            this.btnOpenROIEditor.Click += new System.EventHandler(this.btnOpenROIEditor_Click);
            // 
            // gbSelectLabware
            // 
            this.gbSelectLabware.Controls.Add(this.btnSelectLabwareFile);
            this.gbSelectLabware.Controls.Add(this.btnUnselectAllWells);
            this.gbSelectLabware.Controls.Add(this.btnSelectAllWells);
            this.gbSelectLabware.Controls.Add(this.btnLabwareDetails);
            this.gbSelectLabware.Location = new System.Drawing.Point(0, 0);
            this.gbSelectLabware.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbSelectLabware.Name = "gbSelectLabware";
            this.gbSelectLabware.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbSelectLabware.Size = new System.Drawing.Size(173, 148);
            this.gbSelectLabware.TabIndex = 405;
            this.gbSelectLabware.TabStop = false;
            this.gbSelectLabware.Text = "Labware";
            // 
            // btnSelectLabwareFile
            // 
            this.btnSelectLabwareFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectLabwareFile.Location = new System.Drawing.Point(16, 28);
            this.btnSelectLabwareFile.Name = "btnSelectLabwareFile";
            this.btnSelectLabwareFile.Size = new System.Drawing.Size(141, 23);
            this.btnSelectLabwareFile.TabIndex = 401;
            this.btnSelectLabwareFile.Text = "Select Labware";
            this.btnSelectLabwareFile.UseVisualStyleBackColor = true;
            this.btnSelectLabwareFile.Click += new System.EventHandler(this.btnSelectLabwareFile_Click);
            // 
            // btnUnselectAllWells
            // 
            this.btnUnselectAllWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnselectAllWells.Location = new System.Drawing.Point(16, 113);
            this.btnUnselectAllWells.Name = "btnUnselectAllWells";
            this.btnUnselectAllWells.Size = new System.Drawing.Size(141, 23);
            this.btnUnselectAllWells.TabIndex = 404;
            this.btnUnselectAllWells.Text = "Unselect All";
            this.btnUnselectAllWells.UseVisualStyleBackColor = true;
            this.btnUnselectAllWells.Click += new System.EventHandler(this.btnUnselectAllWells_Click);
            // 
            // btnSelectAllWells
            // 
            this.btnSelectAllWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAllWells.Location = new System.Drawing.Point(16, 84);
            this.btnSelectAllWells.Name = "btnSelectAllWells";
            this.btnSelectAllWells.Size = new System.Drawing.Size(141, 23);
            this.btnSelectAllWells.TabIndex = 402;
            this.btnSelectAllWells.Text = "Select All";
            this.btnSelectAllWells.UseVisualStyleBackColor = true;
            this.btnSelectAllWells.Click += new System.EventHandler(this.btnSelectAllWells_Click);
            // 
            // btnLabwareDetails
            // 
            this.btnLabwareDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLabwareDetails.Location = new System.Drawing.Point(16, 56);
            this.btnLabwareDetails.Name = "btnLabwareDetails";
            this.btnLabwareDetails.Size = new System.Drawing.Size(141, 23);
            this.btnLabwareDetails.TabIndex = 403;
            this.btnLabwareDetails.Text = "Labware Details";
            this.btnLabwareDetails.UseVisualStyleBackColor = true;
            this.btnLabwareDetails.Click += new System.EventHandler(this.btnLabwareDetails_Click);
            // 
            // gbImagingPositionBasis
            // 
            this.gbImagingPositionBasis.Controls.Add(this.rbXYZPositionBasis);
            this.gbImagingPositionBasis.Controls.Add(this.rbLabwarePositionBasis);
            this.gbImagingPositionBasis.Location = new System.Drawing.Point(16, 10);
            this.gbImagingPositionBasis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbImagingPositionBasis.Name = "gbImagingPositionBasis";
            this.gbImagingPositionBasis.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbImagingPositionBasis.Size = new System.Drawing.Size(173, 64);
            this.gbImagingPositionBasis.TabIndex = 402;
            this.gbImagingPositionBasis.TabStop = false;
            this.gbImagingPositionBasis.Text = "Image positions based on:";
            // 
            // rbXYZPositionBasis
            // 
            this.rbXYZPositionBasis.AutoSize = true;
            this.rbXYZPositionBasis.Location = new System.Drawing.Point(8, 39);
            this.rbXYZPositionBasis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbXYZPositionBasis.Name = "rbXYZPositionBasis";
            this.rbXYZPositionBasis.Size = new System.Drawing.Size(163, 17);
            this.rbXYZPositionBasis.TabIndex = 1;
            this.rbXYZPositionBasis.Text = "ROI positions chosen by user";
            this.rbXYZPositionBasis.UseVisualStyleBackColor = true;
            this.rbXYZPositionBasis.CheckedChanged += new System.EventHandler(this.rbXYPositionBasis_CheckedChanged);
            // 
            // rbLabwarePositionBasis
            // 
            this.rbLabwarePositionBasis.AutoSize = true;
            this.rbLabwarePositionBasis.Checked = true;
            this.rbLabwarePositionBasis.Location = new System.Drawing.Point(8, 18);
            this.rbLabwarePositionBasis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbLabwarePositionBasis.Name = "rbLabwarePositionBasis";
            this.rbLabwarePositionBasis.Size = new System.Drawing.Size(163, 17);
            this.rbLabwarePositionBasis.TabIndex = 0;
            this.rbLabwarePositionBasis.TabStop = true;
            this.rbLabwarePositionBasis.Text = "Labware (plate well positions)";
            this.rbLabwarePositionBasis.UseVisualStyleBackColor = true;
            this.rbLabwarePositionBasis.CheckedChanged += new System.EventHandler(this.rbLabwarePositionBasis_CheckedChanged);
            // 
            // sloshDelayLabel
            // 
            this.sloshDelayLabel.AutoSize = true;
            this.sloshDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sloshDelayLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sloshDelayLabel.Location = new System.Drawing.Point(22, 366);
            this.sloshDelayLabel.Name = "sloshDelayLabel";
            this.sloshDelayLabel.Size = new System.Drawing.Size(86, 13);
            this.sloshDelayLabel.TabIndex = 347;
            this.sloshDelayLabel.Text = "Slosh delay (ms):";
            // 
            // oneTilePerWellCheckBox
            // 
            this.oneTilePerWellCheckBox.AutoSize = true;
            this.oneTilePerWellCheckBox.Checked = true;
            this.oneTilePerWellCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oneTilePerWellCheckBox.Location = new System.Drawing.Point(22, 301);
            this.oneTilePerWellCheckBox.Name = "oneTilePerWellCheckBox";
            this.oneTilePerWellCheckBox.Size = new System.Drawing.Size(101, 17);
            this.oneTilePerWellCheckBox.TabIndex = 399;
            this.oneTilePerWellCheckBox.Text = "One tile per well";
            this.oneTilePerWellCheckBox.UseVisualStyleBackColor = true;
            this.oneTilePerWellCheckBox.CheckedChanged += new System.EventHandler(this.oneTilePerWellCheckBox_CheckedChanged);
            // 
            // wellSloshStabilizationDelay
            // 
            this.wellSloshStabilizationDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wellSloshStabilizationDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wellSloshStabilizationDelay.Location = new System.Drawing.Point(22, 381);
            this.wellSloshStabilizationDelay.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.wellSloshStabilizationDelay.Name = "wellSloshStabilizationDelay";
            this.wellSloshStabilizationDelay.Size = new System.Drawing.Size(97, 22);
            this.wellSloshStabilizationDelay.TabIndex = 348;
            this.wellSloshStabilizationDelay.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.wellSloshStabilizationDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.wellSloshStabilizationDelay.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.wellSloshStabilizationDelay.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            this.wellSloshStabilizationDelay.Validated += new System.EventHandler(this.protocolFieldChanged);
            // 
            // tileSelectionWindowButton
            // 
            this.tileSelectionWindowButton.Enabled = false;
            this.tileSelectionWindowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileSelectionWindowButton.Location = new System.Drawing.Point(16, 324);
            this.tileSelectionWindowButton.Name = "tileSelectionWindowButton";
            this.tileSelectionWindowButton.Size = new System.Drawing.Size(86, 19);
            this.tileSelectionWindowButton.TabIndex = 398;
            this.tileSelectionWindowButton.Text = "Tile Selection";
            this.tileSelectionWindowButton.UseVisualStyleBackColor = true;
            this.tileSelectionWindowButton.Click += new System.EventHandler(this.tileSelectionWindowButton_Click);
            // 
            // saveFilesToSeparateSubFolderForEachWell
            // 
            this.saveFilesToSeparateSubFolderForEachWell.AutoSize = true;
            this.saveFilesToSeparateSubFolderForEachWell.Checked = true;
            this.saveFilesToSeparateSubFolderForEachWell.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveFilesToSeparateSubFolderForEachWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveFilesToSeparateSubFolderForEachWell.ForeColor = System.Drawing.SystemColors.ControlText;
            this.saveFilesToSeparateSubFolderForEachWell.Location = new System.Drawing.Point(16, 239);
            this.saveFilesToSeparateSubFolderForEachWell.Name = "saveFilesToSeparateSubFolderForEachWell";
            this.saveFilesToSeparateSubFolderForEachWell.Size = new System.Drawing.Size(173, 17);
            this.saveFilesToSeparateSubFolderForEachWell.TabIndex = 349;
            this.saveFilesToSeparateSubFolderForEachWell.Text = "Save to folders named for wells";
            this.saveFilesToSeparateSubFolderForEachWell.UseVisualStyleBackColor = true;
            this.saveFilesToSeparateSubFolderForEachWell.CheckedChanged += new System.EventHandler(this.saveFilesToSeparateSubFolderForEachWell_CheckedChanged);
            // 
            // currentTileNumberLabel
            // 
            this.currentTileNumberLabel.AutoSize = true;
            this.currentTileNumberLabel.ForeColor = System.Drawing.Color.Lime;
            this.currentTileNumberLabel.Location = new System.Drawing.Point(22, 347);
            this.currentTileNumberLabel.Name = "currentTileNumberLabel";
            this.currentTileNumberLabel.Size = new System.Drawing.Size(43, 13);
            this.currentTileNumberLabel.TabIndex = 392;
            this.currentTileNumberLabel.Text = "At tile #";
            this.currentTileNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.currentTileNumberLabel.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.totalWellsProcessedLabel);
            this.groupBox1.Controls.Add(this.cycleCountLabel);
            this.groupBox1.Controls.Add(this.latestColumnRowLabel);
            this.groupBox1.Location = new System.Drawing.Point(17, 429);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(172, 97);
            this.groupBox1.TabIndex = 384;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Col, Row, Cycles, Well Count";
            this.groupBox1.Visible = false;
            // 
            // totalWellsProcessedLabel
            // 
            this.totalWellsProcessedLabel.AutoSize = true;
            this.totalWellsProcessedLabel.Location = new System.Drawing.Point(17, 68);
            this.totalWellsProcessedLabel.Name = "totalWellsProcessedLabel";
            this.totalWellsProcessedLabel.Size = new System.Drawing.Size(13, 13);
            this.totalWellsProcessedLabel.TabIndex = 5;
            this.totalWellsProcessedLabel.Text = "0";
            // 
            // cycleCountLabel
            // 
            this.cycleCountLabel.AutoSize = true;
            this.cycleCountLabel.Location = new System.Drawing.Point(17, 45);
            this.cycleCountLabel.Name = "cycleCountLabel";
            this.cycleCountLabel.Size = new System.Drawing.Size(13, 13);
            this.cycleCountLabel.TabIndex = 4;
            this.cycleCountLabel.Text = "0";
            // 
            // latestColumnRowLabel
            // 
            this.latestColumnRowLabel.AutoSize = true;
            this.latestColumnRowLabel.Location = new System.Drawing.Point(17, 24);
            this.latestColumnRowLabel.Name = "latestColumnRowLabel";
            this.latestColumnRowLabel.Size = new System.Drawing.Size(13, 13);
            this.latestColumnRowLabel.TabIndex = 3;
            this.latestColumnRowLabel.Text = "0";
            // 
            // focusSettingsButton
            // 
            this.focusSettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.focusSettingsButton.Location = new System.Drawing.Point(16, 262);
            this.focusSettingsButton.Name = "focusSettingsButton";
            this.focusSettingsButton.Size = new System.Drawing.Size(118, 23);
            this.focusSettingsButton.TabIndex = 389;
            this.focusSettingsButton.Text = "Focus Settings";
            this.focusSettingsButton.UseVisualStyleBackColor = true;
            this.focusSettingsButton.Click += new System.EventHandler(this.autoFocusSettingsButton_Click);
            // 
            // loadedLabwareNameLabel
            // 
            this.loadedLabwareNameLabel.AutoSize = true;
            this.loadedLabwareNameLabel.Location = new System.Drawing.Point(255, 10);
            this.loadedLabwareNameLabel.Name = "loadedLabwareNameLabel";
            this.loadedLabwareNameLabel.Size = new System.Drawing.Size(82, 13);
            this.loadedLabwareNameLabel.TabIndex = 388;
            this.loadedLabwareNameLabel.Text = "Labware Name:";
            this.loadedLabwareNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // enableStageCheckBox
            // 
            this.enableStageCheckBox.AutoSize = true;
            this.enableStageCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.enableStageCheckBox.Checked = true;
            this.enableStageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableStageCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.enableStageCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.enableStageCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableStageCheckBox.Location = new System.Drawing.Point(17, 20);
            this.enableStageCheckBox.Name = "enableStageCheckBox";
            this.enableStageCheckBox.Size = new System.Drawing.Size(90, 17);
            this.enableStageCheckBox.TabIndex = 385;
            this.enableStageCheckBox.Text = "Enable Stage";
            this.enableStageCheckBox.UseVisualStyleBackColor = false;
            this.enableStageCheckBox.CheckedChanged += new System.EventHandler(this.enableStageCheckBox_CheckedChanged);
            // 
            // StagePanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 599);
            this.Controls.Add(this.panel1);
            this.Name = "StagePanelForm";
            this.Tag = "ProtocolStageTab.htm#";
            this.Text = "X Y Z";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.StagePanelFormCtrlAccessPanel.ResumeLayout(false);
            this.StagePanelFormCtrlAccessPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roiDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.microplatePictureBox)).EndInit();
            this.pnlLabwareOrXYPositions.ResumeLayout(false);
            this.gbXYFileSelection.ResumeLayout(false);
            this.gbXYFileSelection.PerformLayout();
            this.gbSelectLabware.ResumeLayout(false);
            this.gbImagingPositionBasis.ResumeLayout(false);
            this.gbImagingPositionBasis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wellSloshStabilizationDelay)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            

        }
        
        #endregion

    }
}
