using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LumaviewShared;

namespace BriroTra
{
    public class ProtocolImageViewForm : PanelFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.roiImageReview = new BriroTra.XYZDataGridView();
            this.wellMatrixLocationUpperLeft = new System.Windows.Forms.Label();
            this.seqNumComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.channelComboBox = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roiImageReview)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(30, 30);
            this.panel1.Controls.Add(this.roiImageReview);
            this.panel1.Controls.Add(this.wellMatrixLocationUpperLeft);
            this.panel1.Controls.Add(this.seqNumComboBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.channelComboBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 478);
            this.panel1.TabIndex = 0;
            // 
            // roiImageReview
            // 
            this.roiImageReview.AllowUserToAddRows = false;
            this.roiImageReview.AllowUserToDeleteRows = false;
            this.roiImageReview.AllowUserToResizeColumns = false;
            this.roiImageReview.AllowUserToResizeRows = false;
            this.roiImageReview.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.roiImageReview.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.roiImageReview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.roiImageReview.DefaultCellStyle = dataGridViewCellStyle10;
            this.roiImageReview.Location = new System.Drawing.Point(41, 79);
            this.roiImageReview.Margin = new System.Windows.Forms.Padding(2);
            this.roiImageReview.Name = "roiImageReview";
            this.roiImageReview.RowHeadersVisible = false;
            this.roiImageReview.RowTemplate.Height = 24;
            this.roiImageReview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.roiImageReview.Size = new System.Drawing.Size(578, 359);
            this.roiImageReview.TabIndex = 406;
            this.roiImageReview.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.roiImageReview_CellClick);
            // 
            // wellMatrixLocationUpperLeft
            // 
            this.wellMatrixLocationUpperLeft.AutoSize = true;
            this.wellMatrixLocationUpperLeft.Location = new System.Drawing.Point(38, 79);
            this.wellMatrixLocationUpperLeft.Name = "wellMatrixLocationUpperLeft";
            this.wellMatrixLocationUpperLeft.Size = new System.Drawing.Size(195, 13);
            this.wellMatrixLocationUpperLeft.TabIndex = 345;
            this.wellMatrixLocationUpperLeft.Text = "Well Matrix Reference Point (not visible)";
            this.wellMatrixLocationUpperLeft.Visible = false;
            // 
            // seqNumComboBox
            // 
            this.seqNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seqNumComboBox.FormattingEnabled = true;
            this.seqNumComboBox.Items.AddRange(new object[] {
            "000000",
            "000001",
            "000002",
            "000003",
            "000004",
            "000005"});
            this.seqNumComboBox.Location = new System.Drawing.Point(335, 23);
            this.seqNumComboBox.Name = "seqNumComboBox";
            this.seqNumComboBox.Size = new System.Drawing.Size(118, 21);
            this.seqNumComboBox.TabIndex = 2;
            this.seqNumComboBox.SelectedIndexChanged += new System.EventHandler(this.seqNumComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(247, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 3;
            this.label2.Tag = "";
            this.label2.Text = "Sequence #:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Channels:";
            // 
            // channelComboBox
            // 
            this.channelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelComboBox.FormattingEnabled = true;
            this.channelComboBox.Location = new System.Drawing.Point(83, 23);
            this.channelComboBox.Name = "channelComboBox";
            this.channelComboBox.Size = new System.Drawing.Size(127, 21);
            this.channelComboBox.TabIndex = 0;
            this.channelComboBox.SelectedIndexChanged += new System.EventHandler(this.ledComboBox_SelectedIndexChanged);
            // 
            // ProtocolImageViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 478);
            this.Controls.Add(this.panel1);
            this.Name = "ProtocolImageViewForm";
            this.Tag = "ProtocolDataReviewTab.htm#";
            this.Text = "Image Review";
            this.Load += new System.EventHandler(this.ProtocolImageViewForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roiImageReview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private enum SELECTED_CHANNEL
        {
            BLUE = 0,
            GREEN = 1,
            RED = 2,
            WHITE = 3,
            COMPOSITE = 4,
            SELECTED_CHANNEL_COUNT = 5
        }

        private Panel panel1;

        private bool[] m_selectedChannelArray = new bool[(int)SELECTED_CHANNEL.SELECTED_CHANNEL_COUNT];

        private ProtocolTabbedForm m_parentForm = null;

        private PictureBox[,] m_wellMatrix = null;
        private Label[] m_wellColumnLabels;
        private Label[] m_wellRowLabels;
        private int m_wellRowCount;
        private int m_wellColumnCount;

        private MicroPlateView.MicroPlateParameters m_currentMicroPlateConfig = null;


        private ComboBox channelComboBox;
        private Label label1;
        private Label label2;
        private ComboBox seqNumComboBox;

        private List<string> m_zStackImagesFileNames = new List<String>();
        private List<String> m_zStackTitles = new List<string>();

        // Dirty flags
        private bool m_channelChanged = false;
        private bool m_microplateChanged = false;

        private ProtocolParameters m_protocolParameters = null;
        private List<TileView> m_tileViewDialogBoxList = null;
        private List<SnapView> m_snapViewDialogBoxList = null;
        private List<SnapViewZStack> m_snapViewZStackDialogBoxList = null;

        private Label wellMatrixLocationUpperLeft;

        private int roiX;
        private int roiY;
        private XYZDataGridView roiImageReview;

        /// <summary>   Constructor. </summary>
        /// <param name="parentForm">   The owning protocol form. </param>
        public ProtocolImageViewForm( ProtocolTabbedForm parentForm )
        {
            InitializeComponent();
            this.m_panel = panel1;
            this.m_parentForm = parentForm;

            m_currentMicroPlateConfig = new MicroPlateView.MicroPlateParameters();

            // Dialog boxes to view snapshotted Tiles and Images
            m_tileViewDialogBoxList = new List<TileView>();
            m_snapViewDialogBoxList = new List<SnapView>();
            m_snapViewZStackDialogBoxList = new List<SnapViewZStack>();
        }

        public void LoadDataFromProtocolParametersObject()
        {
            try
            {
                // Close all the tile view and image view dialogs if they're open
                foreach (TileView tileView in m_tileViewDialogBoxList)
                {
                    if (tileView != null)
                    {
                        tileView.Close();
                        tileView.Dispose();
                    }
                }

                foreach (SnapView snapView in m_snapViewDialogBoxList)
                {
                    if (snapView != null)
                    {
                        snapView.Close();
                        snapView.Dispose();
                    }
                }

                // Bail if file is missing
                if ( false == File.Exists(m_parentForm.ProtocolParameters.labwareFilePath) )
                {
                    SetControlEditabilityState(false);
                    return;
                }
                loadLabwareFields(m_parentForm.ProtocolParameters.labwareFilePath);

                SetControlEditabilityState(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("There was a problem loading the 'Data Review' tab fields.\nYou may wish to inspect them.\nError message: {0}", ex.Message), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void SaveFieldsToProtocolParametersObject()
        {
        }

        /// <summary>   Sets control editability state. </summary>
        /// <param name="enabled">  true to enable, false to disable the state. </param>
        public void SetControlEditabilityState(bool enabled)
        {
            // Do nothing: all controls are read-only 
        }

        public override void whenProtocolStarts()
        {
            seqNumComboBox.Items.Clear();
            seqNumComboBox.Text = "";
            clearROIImages();
            clearImages();
        }

        private void DestroyWellPlateMatrix()
        {
            if (m_wellMatrix != null)
            {
        		for (int row = 0; row < m_wellRowCount; row++)
                {
        			for (int column = 0; column < m_wellColumnCount; column++)
                    {
                        PictureBox currentPictureBox = m_wellMatrix[row, column];
                        if( currentPictureBox != null )
                        {
                            currentPictureBox.Dispose();
                        }
                        
                    }
                }
                m_wellMatrix = null;

                for (int i = 0; i < m_wellRowCount; ++i)
                {
                    m_wellRowLabels[i].Dispose();
                }
                m_wellRowLabels = null;


                for (int i = 0; i < m_wellColumnCount; ++i)
                {
                    m_wellColumnLabels[i].Dispose();
                }
                m_wellColumnLabels = null;
            }
        }
        private void LoadROIWellConfiguration(MicroPlateView.MicroPlateParameters config)
        {
            Trace.WriteLine(string.Format("PIVF.LoadROIWellConfiguration line 234 touched config = {0}", config));
            m_wellRowCount = config.rowCount;
            m_wellColumnCount = config.columnCount;
            try
            {
                if (roiImageReview.DataSource == null)
                    roiImageReview.Rows.Clear();
                ROIData roiData = ROIEditor.GetInstance().Positions;
                roiImageReview.DataSource = roiData.XYZDataTable;
                Trace.WriteLine(string.Format("PIVF.LoadROIWellConfiguration line 240 roi.XYZDataTable = {0}", roiData.XYZDataTable));
                if (roiImageReview.Columns.Count < 6)
                {
                    roiImageReview.Columns.Add(dataGridPicColumnAdder());
                }

                try
                {
                    roiImageReview.CellClick -= new DataGridViewCellEventHandler(this.roiImageReview_CellClick);
                }
                catch
                {
                }
                roiImageReview.CellClick += new DataGridViewCellEventHandler(this.roiImageReview_CellClick);

                if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                {
                    roiImageReview.Show();
                }
                else
                {
                    roiImageReview.Hide();
                }
            }
            catch
            {
            }
        }

        private DataGridViewImageColumn dataGridPicColumnAdder()
        {

            // Create a new instance of the DataGridViewImageColumn class and set some properties.
            DataGridViewImageColumn picColumn = new DataGridViewImageColumn();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle.NullValue = null;
            picColumn.DefaultCellStyle = cellStyle;
            picColumn.HeaderText = "Thumbnail";
            picColumn.Name = "picColumn";
            picColumn.ReadOnly = true;
            return picColumn;
        }
        /// <summary>   Loads a micro plate well configuration. </summary>
        /// <param name="config">   The configuration. </param>
        private void LoadMicroPlateWellConfiguration(MicroPlateView.MicroPlateParameters config)
        {
            m_wellRowCount = config.rowCount;
            m_wellColumnCount = config.columnCount;
            int xStart = wellMatrixLocationUpperLeft.Location.X;
            int yStart = wellMatrixLocationUpperLeft.Location.Y;

            // Instantiate board matrix and related fields
            m_wellMatrix = new PictureBox[m_wellRowCount, m_wellColumnCount];

            int interWellDistance = 0;

            // Instantiate new picture boxes in place where they should be placed
            for (int row = 0; row < m_wellRowCount; row++)
            {
                for (int column = 0; column < m_wellColumnCount; column++)
                {
                    MicroPlateView.WellAnalysis wa = new MicroPlateView.WellAnalysis(row, column);
                    m_wellMatrix[row, column] = new PictureBox();
                    m_wellMatrix[row, column].Click += wellButton_Click;
                    m_wellMatrix[row, column].Tag = wa.ToString();

                    //Change the size and the position
                    m_wellMatrix[row, column].BorderStyle = BorderStyle.FixedSingle;

                    interWellDistance = 67;
                    m_wellMatrix[row, column].Location = new Point(column * interWellDistance + xStart, row * interWellDistance + yStart);
                    m_wellMatrix[row, column].Size = new Size(64, 64);

                    if (m_parentForm.ProtocolParameters.imagingPositionBasis != ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                    {
                        panel1.Controls.Add(m_wellMatrix[row, column]);
                    }
                }
            }

            FontFamily fontFamily = new FontFamily("Microsoft Sans Serif");
            Font font = new Font(fontFamily, 7, FontStyle.Bold);
            panel1.Font = font;
            int rlabelOffset = font.Height * 2;
            int clabelOffset = font.Height * 2;
            int offsetToCenterWell = (interWellDistance / 2);

            //add the rows
            m_wellRowLabels = new Label[m_wellRowCount];
            for (int i = 0; i < m_wellRowCount; ++i)
            {
                MicroPlateView.WellAnalysis wa = new MicroPlateView.WellAnalysis(i, 0);
                m_wellRowLabels[i] = new Label();
                m_wellRowLabels[i].Text = wa.rowString;
                m_wellRowLabels[i].Location = new Point(xStart - rlabelOffset, i * interWellDistance + offsetToCenterWell + yStart);
                m_wellRowLabels[i].Visible = true;
                m_wellRowLabels[i].Enabled = true;

                if (m_parentForm.ProtocolParameters.imagingPositionBasis != ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                {
                    panel1.Controls.Add(m_wellRowLabels[i]);
                }
            }

            //add the columns
            m_wellColumnLabels = new Label[m_wellColumnCount];
            for (int j = 0; j < m_wellColumnCount; ++j)
            {
                m_wellColumnLabels[j] = new Label();
                m_wellColumnLabels[j].Tag = j;
                m_wellColumnLabels[j].Text = string.Format("{0}", j + 1);
                m_wellColumnLabels[j].Location = new Point(j * interWellDistance + offsetToCenterWell + xStart, yStart - clabelOffset);
                m_wellColumnLabels[j].Size = new Size(interWellDistance, interWellDistance);

                if (m_parentForm.ProtocolParameters.imagingPositionBasis != ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                {
                    panel1.Controls.Add(m_wellColumnLabels[j]);
                    roiImageReview.Hide();
                }
            }
        }


        private void allImageViewerWellClick()
        {
        }

        /// <summary>   Wells button click. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void wellButton_Click(object sender, EventArgs e)
        {
            try
            {
                PictureBox pictureBox;
                if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                {
                    pictureBox = m_wellMatrix[roiY, roiX];
                }
                else
                {
                    pictureBox = (sender as PictureBox);
                }

                if (pictureBox != null)
                {
                    String wellIdAsString = pictureBox.Tag.ToString();
                    MicroPlateView.WellAnalysis wa = new MicroPlateView.WellAnalysis(wellIdAsString);
                    if (wa.isValidWell())
                    {
                        string ledCode = getLedComboBoxString();

                        // Get the active sequence number
                        int activeSequenceNumber = int.Parse(seqNumComboBox.Text);
                        string specialFileNameLabel;
                        if (m_parentForm.ProtocolParameters.UseROIZPosition)
                        {
                            specialFileNameLabel = "ROI-" + (wa.column+1) + m_parentForm.ProtocolParameters.ROIPositions.List[wa.column].id;
                        }
                        else
                            specialFileNameLabel = "Well" + wa.ToString();

                        //handle tiles opening up
                        if (m_parentForm.ProtocolParameters.tilesPerWell > 1)
                        {

                            string titleText = string.Format("Well {0}, channel = {1}, sequence {2}", wa.ToString(), ledCode, activeSequenceNumber.ToString("000000"));
                            var tileView = new AllImageViewers();
                            tileView.Show(titleText, m_parentForm.ProtocolParameters, "Well" + wa.ToString(), ledCode, seqNumComboBox.Text, activeSequenceNumber);
                        }
                        else
                        { //normal image handling

                            // Find the well on the disk, and load it
                            string[] folderId = specialFileNameLabel.Split('_');
                            string wellId = m_parentForm.ProtocolParameters.saveFilesToSeparateSubFolderForEachWell == true ? folderId[0] : null;

                            string strDestDir = ImageFileNaming.createProtocolTimeLapseFolder(ledCode,
                                                                                                m_parentForm.ProtocolParameters.dateTimeDestinationFolder,
                                                                                                wellId,
                                                                                                m_parentForm.ProtocolParameters.stageEnabled,
                                                                                                Globals.ynLedDirectories);

                            string fname = ImageFileNaming.createProtocolFileName(Globals.filenameRoot,
                                                                                  activeSequenceNumber,
                                                                                  Globals.imageFormatDefault,
                                                                                  specialFileNameLabel,
                                                                                  ledCode);

                            string imgPath = strDestDir + Path.DirectorySeparatorChar + fname;
                            if (File.Exists(imgPath))
                            {
                                string titleText;
                                if (m_parentForm.ProtocolParameters.UseROIZPosition || m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                                {
                                    titleText = string.Format("ROI {0}, sequence {1}", (wa.column + 1), activeSequenceNumber.ToString("000000"));
                                }
                                else
                                {
                                    titleText = string.Format("Well {0}, sequence {1}", wa.ToString(), activeSequenceNumber.ToString("000000"));
                                }

                                var snapView = new AllImageViewers();
                                snapView.Show(titleText, m_parentForm.ProtocolParameters, "Well" + wa.ToString(), ledCode, seqNumComboBox.Text, activeSequenceNumber);
                            }
                            else
                            {
                                string msg = "The following image does not exist:\r\n{0}\r\nThe reasons could be:\r\n(a) the protocol has not completely run,\r\n(b) the file was deleted,\r\n(c) the protocol file fields were changed (load the backup protocol file in the 'Destination Folder').";
                                MessageBox.Show(string.Format(msg, imgPath), "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("INVALID WELL ID!!!");
                    }
                }
                else
                {
                    Trace.WriteLine("Click!");

                }
            }
            catch
            {
            }
        }

        /// <summary>   Loads the labware fields. </summary>
        /// <param name="labwareFilePath">  Full pathname of the labware file. </param>
        private void loadLabwareFields(string labwareFilePath)
        {
            m_currentMicroPlateConfig.LoadFromFile(labwareFilePath);
            DestroyWellPlateMatrix();
            LoadMicroPlateWellConfiguration(m_currentMicroPlateConfig);
            LoadROIWellConfiguration(m_currentMicroPlateConfig);

            // Channel and sequence combo boxes
            loadChannelComboBox();
            loadSequenceNumberComboBox();
        }

        /// <summary>   Loads the channel combo box. </summary>
        private void loadChannelComboBox()
        {
		    channelComboBox.Items.Clear();

            for ( int i = 0; i < (int)SELECTED_CHANNEL.SELECTED_CHANNEL_COUNT; i++ )
            {
                this.m_selectedChannelArray[i] = false;
            }

            if (m_parentForm.ProtocolParameters.f1LedState)
            {
                channelComboBox.Items.Add("Blue");
                this.m_selectedChannelArray[(int)SELECTED_CHANNEL.BLUE] = true;
            }

            if ( m_parentForm.ProtocolParameters.f2LedState )
		    {
		        channelComboBox.Items.Add("Green");
                this.m_selectedChannelArray[(int)SELECTED_CHANNEL.GREEN] = true;
            }

		    if ( m_parentForm.ProtocolParameters.f3LedState )
		    {
		        channelComboBox.Items.Add("Red");
                this.m_selectedChannelArray[(int)SELECTED_CHANNEL.RED] = true;
            }

		    if ( m_parentForm.ProtocolParameters.whiteLedState )
		    {
		        channelComboBox.Items.Add( "Brightfield (White)" );
                this.m_selectedChannelArray[(int)SELECTED_CHANNEL.WHITE] = true;
            }

            if( Globals.createCompositeImages == true )
            {
                channelComboBox.Items.Add("Composite");
                this.m_selectedChannelArray[(int)SELECTED_CHANNEL.COMPOSITE] = true;
            }

            if( 0 < channelComboBox.Items.Count )
            { 
		        channelComboBox.SelectedIndex = 0;
            }
        }


        private void loadSequenceNumberComboBox()
        {
            seqNumComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// This is the LED color string used in file names (e.g. 'F1', 'F2', 'F3', 'WHITE')
        /// </summary>
        /// <returns>The LED code for the selected channel, or "?" if none matches</returns>
        private String getLedComboBoxString()
	    {
	        String ledCode = "?";

            if( "Blue" == channelComboBox.Text )
            {
                ledCode = E_LED.F1.ToString();
            }
            if ("Green" == channelComboBox.Text)
            {
                ledCode = E_LED.F2.ToString();
            }
            if ("Red" == channelComboBox.Text)
            {
                ledCode = E_LED.F3.ToString();
            }
            if( "Brightfield (White)" == channelComboBox.Text )
            {
                ledCode = E_LED.WHITE.ToString();
            }
            if( "Composite" == channelComboBox.Text )
            {
                ledCode = "Composite";
            }

	        return ledCode;
	    }

        bool anyTileImageFilesExist(string folder, ProtocolParameters protocolParameters, int sequenceNumber, string ledChannelDescription, string wellId)
        {
            bool result = false;

            string[] chkTilesArray = m_parentForm.ProtocolParameters.checkedTiles;

            for (int i = 0; i < chkTilesArray.Length; i++)
            {
                string chkTile = chkTilesArray[i];
                string strWellTile = "Well" + wellId + "_T" + chkTile;
                string fname = ImageFileNaming.createProtocolFileName(Globals.filenameRoot,
                                                                                        sequenceNumber,
                                                                                        Globals.imageFormatDefault,
                                                                                        strWellTile,
                                                                                        ledChannelDescription);

                string imgPath = folder + Path.DirectorySeparatorChar + fname;
                Trace.WriteLine(string.Format("PIVF.anyTileImagesExist line 752 chkTilesArray = {0} index = {1} length = {2}", chkTilesArray[i], i, chkTilesArray.Length));

                if (File.Exists(imgPath))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        private void populateImagesROI(int sequenceNumber, string ledChannelDescription)
        {
            List<String> savedImages = m_parentForm.ProtocolParameters.savedImages;
            string activeSequenceNumber = sequenceNumber.ToString("D6");
            string requestedLedColor = ledChannelDescription;

            try
            {
                for ( int j = 0; j < m_wellRowCount; j++ )
                {
                    for (int k = 0; k < m_wellColumnCount; k++)
                    {
                        foreach( string item in savedImages )
                        {
                            if (item.Contains(activeSequenceNumber) && item.Contains(requestedLedColor) && item.Contains("ROI-" + (k + 1) + m_parentForm.ProtocolParameters.ROIPositions.List[k].id + "_") && !item.Contains("Slice"))
                            {
                                string itemFileName = ImageFileNaming.createThumbnailPath(item);
                                Image img = Image.FromFile(itemFileName);
                                roiImageReview.Rows[k].Cells[5].Value = img;
                                Trace.WriteLine(string.Format("ProtocolImageViewForm.popImgROI line 791 rowcnt = {0} colcnt = {1} tpath = {2}", m_wellRowCount, m_wellColumnCount, itemFileName));
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>   Populate images. </summary>
        /// <param name="sequenceNumber">       The sequence number. </param>
        /// <param name="ledChannelDescription">       The led channel description. </param>
        private void populateImages(int sequenceNumber, string ledChannelDescription)
        {
            try
            {
                string[] checkedWellsStringArray = m_parentForm.ProtocolParameters.checkedWellsStringArray();
                Trace.WriteLine("PIVF.populateImages line 816");

                for (int i = 0; i < m_wellRowCount; ++i)
                {
                    for (int j = 0; j < m_wellColumnCount; ++j)
                    {
                        MicroPlateView.WellAnalysis testWell = new MicroPlateView.WellAnalysis(i, j);

                        if (0 <= Array.FindIndex(checkedWellsStringArray, t => t.Equals(testWell.ToString(), StringComparison.InvariantCultureIgnoreCase)))
                        {
                            Trace.WriteLine(string.Format("PIVF.populateImages line 831 testWell = {0} cWSA = {1}", testWell.ToString(), checkedWellsStringArray));
                            string wellId = m_parentForm.ProtocolParameters.saveFilesToSeparateSubFolderForEachWell == true ? "Well" + testWell.ToString() : null;

                            string strDestDir = ImageFileNaming.createProtocolTimeLapseFolder(ledChannelDescription,
                                                                                                m_parentForm.ProtocolParameters.dateTimeDestinationFolder,
                                                                                                wellId,
                                                                                                m_parentForm.ProtocolParameters.stageEnabled,
                                                                                                Globals.ynLedDirectories);

                            //handle tiles opening up
                            if (1 < m_parentForm.ProtocolParameters.tilesPerWell)
                            {
                                Image img_Thumb = BriroTra.Properties.Resources.TileIcon;

                                // code ads tile icon image to data grid cell region if the sequence/LED/well values from GUI combo boxes match saved image string
                                if (m_parentForm.ProtocolParameters.savedImages.Contains(sequenceNumber.ToString()) &&
                                    m_parentForm.ProtocolParameters.savedImages.Contains(ledChannelDescription) &&
                                    m_parentForm.ProtocolParameters.savedImages.Contains("ROI-" + j))
                                {
                                    roiImageReview.Rows[j].Cells[5].Value = img_Thumb;
                                }

                                if (anyTileImageFilesExist(strDestDir, m_parentForm.ProtocolParameters, sequenceNumber, ledChannelDescription, testWell.ToString()))
                                {
                                    m_wellMatrix[i, j].Image = img_Thumb;
                                }
                            }
                            else
                            {
                                string specialFileNameLabel;
                                specialFileNameLabel = "Well" + testWell.ToString();
                                if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                                {
                                    specialFileNameLabel = "ROI-" + (testWell.column + 1).ToString() + m_parentForm.ProtocolParameters.ROIPositions.List[testWell.column].id.ToString();
                                }
                                string fname = ImageFileNaming.createProtocolFileName(Globals.filenameRoot,
                                                                                      sequenceNumber,
                                                                                      Globals.imageFormatDefault,
                                                                                      specialFileNameLabel,
                                                                                      ledChannelDescription);

                                string imgPath = strDestDir + Path.DirectorySeparatorChar + fname;
                                string thumbnailPath = ImageFileNaming.createThumbnailPath(imgPath);
                                if (File.Exists(thumbnailPath))
                                {
                                    Image img = Image.FromFile(thumbnailPath);
                                    if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                                    {
                                        roiImageReview.Rows[j].Cells[5].Value = img;
                                    }
                                    m_wellMatrix[i, j].Image = img;

                                    Trace.WriteLine(string.Format("PIVF.populateImages line 893 thumbnail {0}", thumbnailPath));
                                }
                                else
                                {
                                    m_wellMatrix[i, j].Image = null;
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                Trace.WriteLine("**************************** ProtocolImageViewForm.populateImages() exception! ***********************");

            }
        }

        /// <summary>   Clears the roi images. </summary>
        private void clearROIImages()
        {
            try
            {
                foreach (DataGridViewRow row in roiImageReview.Rows)
                    row.Cells[5].Value = null;
            }
            catch
            {
            }
        }

        private void clearImages()
        {
            try
            {
                for (int i = 0; i < m_wellRowCount; ++i)
                {
                    for (int j = 0; j < m_wellColumnCount; ++j)
                        m_wellMatrix[i, j].Image = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>   Populates the images for the selected channel and sequence number. </summary>
        private void populateImages()
        {
            try
            {
                string ledCode   = getLedComboBoxString();
                int    activeSequenceNumber = int.Parse(seqNumComboBox.Text);
                Trace.WriteLine("PIVF.popImgs line 953 ready to hit labware");

                if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE)
                {
                    populateImages(activeSequenceNumber, ledCode);
                }
                else
                {
                    populateImagesROI(activeSequenceNumber, ledCode);
                }
                Trace.WriteLine("PIVF.popImgs line 956 passed roi");
            }
            catch
            {
            }
        }

        /// <summary>   Seq number combo box selected index changed. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void seqNumComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearROIImages();
            clearImages();
            Trace.WriteLine("PIVF.seqNumComboBox_SelectedIndexChanged line 975 hit");
            populateImages();
        }

        /// <summary>   Executes the 'led combo box selected index changed' action. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void ledComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearImages();
            clearROIImages();
            Trace.WriteLine("PIVF.ledComboBox_SelectedIndexChanged line 992 hit");
            populateImages();
        }

        /// <summary>   Executes the protocol field changed action. </summary>
        public override void onProtocolFieldChanged()
        {
            // Determine microplate type change
            MicroPlateView.MicroPlateParameters newMicroPlateParams = new MicroPlateView.MicroPlateParameters();
            newMicroPlateParams.LoadFromFile(m_parentForm.ProtocolParameters.labwareFilePath);
            m_microplateChanged = ( ( m_wellRowCount != newMicroPlateParams.rowCount || 
                                        m_wellColumnCount != newMicroPlateParams.columnCount) ? true : false );
                        
            // Determine channel fluor selection change
            if ( m_parentForm.ProtocolParameters.f1LedState != this.m_selectedChannelArray[(int)SELECTED_CHANNEL.BLUE] ||
                 m_parentForm.ProtocolParameters.f2LedState != this.m_selectedChannelArray[(int)SELECTED_CHANNEL.GREEN] ||
                 m_parentForm.ProtocolParameters.f3LedState != this.m_selectedChannelArray[(int)SELECTED_CHANNEL.RED] ||
                 m_parentForm.ProtocolParameters.whiteLedState != this.m_selectedChannelArray[(int)SELECTED_CHANNEL.WHITE] ||
                 Globals.createCompositeImages != this.m_selectedChannelArray[(int)SELECTED_CHANNEL.COMPOSITE] )
            {
                m_channelChanged = true;
            }
        }

        /// <summary>   Executes the selected action. </summary>
        public override void onSelected()
        {

            // Load channels if the channels changed
            if (m_channelChanged == true)
            {
                loadChannelComboBox();
                m_channelChanged = false;
            }

            // Load well grid if the microplate type changed
            if (m_microplateChanged && File.Exists(m_parentForm.ProtocolParameters.labwareFilePath))
            {
                DestroyWellPlateMatrix();
                m_currentMicroPlateConfig.LoadFromFile(m_parentForm.ProtocolParameters.labwareFilePath);
                if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                {
                    LoadROIWellConfiguration(m_currentMicroPlateConfig);
                }
                else
                {
                    LoadMicroPlateWellConfiguration(m_currentMicroPlateConfig);
                }
                m_microplateChanged = false;
            }
            // The review is filled once the page is shown: a review grid shown for the
            // first time binds its rows anew, which drops thumbnails set before.
            m_parentForm.BeginInvoke(new MethodInvoker(populateImages));

            if (m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ || m_parentForm.ProtocolParameters.UseROIZPosition == true) 
            {
                roiImageReview.Show();
            }
            else
            {
                roiImageReview.Hide();
            }
        }

        /// <summary>   Executes the image file saved action. </summary>
        /// <param name="imageFilePath">        Full pathname of the image file. </param>
        /// <param name="sequenceNumber">       The sequence number. </param>
        /// <param name="wellTileDescription">  Summary description of the well tile. </param>
        /// <param name="ledChannelDescription">        Summary description of the led channel. </param>
        public override void onImageFileSaved(string imageFilePath,
                                             int sequenceNumber,
                                             string wellTileDescription,
                                             string ledChannelDescription)
        {
            Trace.WriteLine(string.Format("PIVF.onImageFileSaved( {0} ), seq. # = {1}, {2}, {3} line 1075 ++++++++++++++++++++++++++++++++++++++++++++", imageFilePath, sequenceNumber, wellTileDescription, ledChannelDescription));

            m_parentForm.ProtocolParameters.savedImages.Add(imageFilePath);

            if (m_parentForm.ProtocolParameters.stageEnabled == false || Globals.lumascopeVersion != 3)
            {
                return;
            }

            String strActiveSequenceNumber = sequenceNumber.ToString("000000");
            if (-1 == this.seqNumComboBox.FindStringExact(strActiveSequenceNumber))
            {
                // Add it
                seqNumComboBox.Items.Add(strActiveSequenceNumber);

                int curInsertIndex = seqNumComboBox.Items.IndexOf(strActiveSequenceNumber);
                seqNumComboBox.SelectedIndex = curInsertIndex;
            }

            try
            {
                // Check that the led color and active sequence numbers match
                if (getLedComboBoxString() == ledChannelDescription && seqNumComboBox.Text == strActiveSequenceNumber)
                {
                    //Add tileView Icon for reviewImages
                    if (wellTileDescription.Contains("_"))
                    {
                        Image img_tileIcon = BriroTra.Properties.Resources.TileIcon;
                        // added if statement to handle roi textbox differently
                        if (m_parentForm.ProtocolParameters.imagingPositionBasis != ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                        {
                            string[] wellTileId = ImageFileNaming.parseWellTileText(wellTileDescription);
                            MicroPlateView.WellAnalysis wa = new MicroPlateView.WellAnalysis(wellTileId[0]);

                            m_wellMatrix[wa.row, wa.column].Image = img_tileIcon;
                            Trace.WriteLine(string.Format("Added 'TileIcon' for row = {0}, col = {1}", wa.row, wa.column));
                        }
                        else
                        {
                            string tilseRowId = wellTileDescription.Substring(4, 2);
                            string rowId;
                            if( tilseRowId.Contains("_") )
                            {
                                rowId = tilseRowId.Substring(0, 1);
                            }
                            else
                            {
                                rowId = tilseRowId;
                            }

                            Console.WriteLine(tilseRowId);
                            roiImageReview.Rows[int.Parse(rowId)-1].Cells[5].Value = img_tileIcon;
                            Trace.WriteLine(string.Format("Added 'TileIcon' for ROI-{0}", wellTileDescription.Substring(4, 5)));
                        }
                    }
                    else
                    {
                        String colHeader = "Well";
                        String colHeaderAlt = "ROI-";
                        string wellTilSer = "";
                        if (wellTileDescription.StartsWith(colHeaderAlt, StringComparison.OrdinalIgnoreCase))
                        {                            
                            string roiImageNumberString = wellTileDescription.Substring(colHeaderAlt.Length);
                            wellTilSer = wellTileDescription.Substring(colHeaderAlt.Length);
                            int rowImageNumberInt = int.Parse(roiImageNumberString);

                            string tnailPath = ImageFileNaming.createThumbnailPath(imageFilePath);
                            Trace.WriteLine(string.Format("PIVF.onImageFileSaved line 1151 tnailPath = {0} roiImageNumberString = {1} Int32.Parse(rowImageNumberString) ={2}", tnailPath, roiImageNumberString, int.Parse(roiImageNumberString)));
                        }
                        else if (wellTileDescription.StartsWith(colHeader, StringComparison.OrdinalIgnoreCase))
                        {
                            wellTilSer = wellTileDescription.Substring(colHeader.Length);
                            MicroPlateView.WellAnalysis wa = new MicroPlateView.WellAnalysis(wellTilSer);
                            // Add a thumbnail
                            string tnailPath = ImageFileNaming.createThumbnailPath(imageFilePath);
                            m_wellMatrix[wa.row, wa.column].Image = Image.FromFile(tnailPath);
                        }
                        else
                        {
                            Trace.Assert(false);
                        }
                    }
                }
                else
                {
                    Trace.WriteLine("A different channel is selected.");
                }

            }
            catch (Exception ex)
            {
                Program.Log(8567, string.Format("ProtocolImageViewForm.OnImageFileSaved({0}, {1}, {2}, {3}): Exception: {4}", imageFilePath, sequenceNumber.ToString(), wellTileDescription, ledChannelDescription, ex.ToString()));
            }
        }

        /// <summary>   Executes the form load event. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void ProtocolImageViewForm_Load(object sender, EventArgs e)
        {
        }

        private void roiImageReview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                try
                {

                    Trace.WriteLine(String.Format("PIVF.roiImageReview_CellClick line 1199 hit rowIndex = {0}", e.RowIndex));
                        MicroPlateView.WellAnalysis wa = new MicroPlateView.WellAnalysis(0, e.RowIndex);
                    int row = e.RowIndex;

                    if (wa.isValidWell())
                    {
                        string ledCode = getLedComboBoxString();

                        // Get the active sequence number
                        int activeSequenceNumber = int.Parse(seqNumComboBox.Text);
                        string specialFileNameLabel;

                        if (m_parentForm.ProtocolParameters.UseROIZPosition || m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                        {
                            specialFileNameLabel = "ROI-" + (wa.column + 1) + m_parentForm.ProtocolParameters.ROIPositions.List[row].id;
                            Trace.WriteLine(String.Format("PIVF line 1211 specialFileNameLabel = {0}", specialFileNameLabel));
                        }
                        else
                        {
                            specialFileNameLabel = "Well" + wa.ToString();
                            Trace.WriteLine(String.Format("PIVF line 12l6 specialFileNameLabel = {0}", specialFileNameLabel));
                        }

                        Trace.WriteLine(string.Format("PIVF.roiImageViewForm_Load line 1208  Clicked well: {0}", specialFileNameLabel));

                        if (1 < m_parentForm.ProtocolParameters.tilesPerWell)
                        {

                            string titleText = string.Format("ROI-{0}, channel = {1}, sequence {2}", (wa.column + 1) + m_parentForm.ProtocolParameters.ROIPositions.List[row].id, ledCode, activeSequenceNumber.ToString("000000"));
                            var tileView = new AllImageViewers();
                            tileView.Show(titleText, m_parentForm.ProtocolParameters, "ROI-" + (wa.column + 1) + m_parentForm.ProtocolParameters.ROIPositions.List[row].id, ledCode, seqNumComboBox.Text, activeSequenceNumber);
                            Trace.WriteLine(titleText  );
                        }
                        else
                        { //normal image handling

                            // Find the well on the disk, and load it
                            string[] folderId = specialFileNameLabel.Split('_');
                            string wellId = m_parentForm.ProtocolParameters.saveFilesToSeparateSubFolderForEachWell == true ? folderId[0] : null;

                            string strDestDir = ImageFileNaming.createProtocolTimeLapseFolder(ledCode,
                                                                                                m_parentForm.ProtocolParameters.dateTimeDestinationFolder,
                                                                                                wellId,
                                                                                                m_parentForm.ProtocolParameters.stageEnabled,
                                                                                                Globals.ynLedDirectories);

                            string fname = ImageFileNaming.createProtocolFileName(Globals.filenameRoot,
                                                                                  activeSequenceNumber,
                                                                                  Globals.imageFormatDefault,
                                                                                  specialFileNameLabel,
                                                                                  ledCode);

                            string imgPath = strDestDir + Path.DirectorySeparatorChar + fname;
                            Trace.WriteLine(string.Format("PIVF.roiImageReview_CellClick line 1266 strDestDir = {0}, fname = {1}, imgPath = {2}", strDestDir, fname, imgPath));
                            if (File.Exists(imgPath))
                            {
                                string titleText;
                                if (m_parentForm.ProtocolParameters.UseROIZPosition || m_parentForm.ProtocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                                {
                                    titleText = string.Format("ROI {0}, sequence {1}", (wa.column + 1) + m_parentForm.ProtocolParameters.ROIPositions.List[row].id, activeSequenceNumber.ToString());
                                }
                                else
                                {
                                    titleText = string.Format("Well {0}, sequence {1}", wa.ToString(), activeSequenceNumber.ToString());
                                }

                                var snapView = new AllImageViewers();
                                snapView.Show(titleText, m_parentForm.ProtocolParameters, "ROI-" + (wa.column + 1) + m_parentForm.ProtocolParameters.ROIPositions.List[row].id, ledCode, seqNumComboBox.Text, activeSequenceNumber);
                            }
                            else
                            {
                                string msg = "The following image does not exist:\r\n{0}\r\nThe reasons could be:\r\n(a) the protocol has not completely run,\r\n(b) the file was deleted,\r\n(c) the protocol file fields were changed (load the backup protocol file in the 'Destination Folder').";
                                MessageBox.Show(string.Format(msg, imgPath), "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("INVALID WELL ID!!!");
                    }
                }
                catch
                {
                }
            }            
        }
    }
}
