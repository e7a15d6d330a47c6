using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriroTra.ProtocolStage;
using MicroPlateView;

namespace BriroTra.ProtocolStage {
    public partial class ZMapSelectorForm : Form {
        private ZMapSelectorGraphicalMicroplateDisplay m_zMapSelectorGraphicalMicroplateDisplay;
        private int m_microplateBorderOffset;

        /// <summary>
        /// Select locations from a predefined list.
        /// </summary>
        /// <param name="microPlateParameters">Labware Model information for the Microplate which is loaded</param>
        public ZMapSelectorForm(MicroPlateParameters microPlateParameters) {
            InitializeComponent();
            this.loadedLabwareNameLabel.Text = "Labware Name: " + microPlateParameters.name;

            LoadMicroPlateConfiguration(microPlateParameters);
            // Must run after InitializeComponent. The panel's designer left offset becomes the
            // border used on every side when sizing.
            m_microplateBorderOffset = microplatePanel.Location.X;
            sizeMicroplatePanel();
        }

        /// <summary>
        /// Load the ZMap Graphical Microplate Display with the configured data from the Microplate Model information
        /// </summary>
        /// <param name="config">Parameters of the loaded Microplate from XML configuration file</param>
        private void LoadMicroPlateConfiguration(MicroPlateParameters config) {
            m_zMapSelectorGraphicalMicroplateDisplay = new ZMapSelectorGraphicalMicroplateDisplay(microplatePictureBox);
            m_zMapSelectorGraphicalMicroplateDisplay.MakeWellsGUI(config.rowCount, config.columnCount, 15);
        }

        /// <summary>
        /// A method that sets the status of either all of the wells or non-of the wells
        /// </summary>
        /// <param name="selected">Boolean value to be set for all of the wells. </param>
        private void setSelectionStatusOfAllWells(bool selected) {
            // Guards against the display not yet having been created by
            // LoadMicroPlateConfiguration.
            if (null != m_zMapSelectorGraphicalMicroplateDisplay) {
                m_zMapSelectorGraphicalMicroplateDisplay.selectAllWells(selected);
                // A redraw is needed for the new selection to appear.
                m_zMapSelectorGraphicalMicroplateDisplay.redraw();
            }
        }

        #region Button Events
        /// <summary>
        /// A method that is run if the user elects to select all of the wells
        /// </summary>
        private void selectAllLocationsButton_Click(object sender, EventArgs e) {
            setSelectionStatusOfAllWells(true);
        }

        /// <summary>
        /// A method that is run if the user elects to un-select all of the wells
        /// </summary>
        private void unselectAllLocationsButton_Click(object sender, EventArgs e) {
            setSelectionStatusOfAllWells(false);
        }

        /// <summary>
        /// A method that is run if the user is done with the selection.
        /// Keeps the form open if no well has been selected.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            List<WellAnalysis> checkedWellsList = new List<WellAnalysis>();
            // The list passed in is filled with the currently checked wells.
            getCheckedWells(checkedWellsList);
            if (0 == checkedWellsList.Count) {
                MessageBox.Show("You must select at least one well.", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // okButton has DialogResult.OK, which would close the form. Resetting it to None
                // keeps the dialog open until at least one well is chosen.
                this.DialogResult = DialogResult.None;
            }
        }
        #endregion

        #region Help
        private void ZMapSelectorForm_HelpButtonClicked(object sender, CancelEventArgs e) {
            // Only the form subscribes, so the sender is the form. Its Tag, "ZMapSelection.htm#",
            // names the help topic.
            Control clickedControl = (Control)sender;
            string helpTag = (string)clickedControl.Tag;
            // e.Cancel is left false, so the default context-help mode still follows.
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, helpTag);
        }
        private void ZMapSelectorForm_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Unhandled requests from child controls reach the form's handler, so the form's Tag
            // is used here as well.
            Control activeControl = (Control)sender;

            String helpIdentifier;
            // Read the active control's Tag property
            helpIdentifier = (string)activeControl.Tag;

            // Show the help information
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, helpIdentifier);
        }
        #endregion

        #region Drawing the ZMap Representation of the Labware
        /// <summary>
        /// Paint event handler for the labware representation of the labware
        /// </summary>
        private void microplatePictureBox_Paint(object sender, PaintEventArgs e) {
            if (null != m_zMapSelectorGraphicalMicroplateDisplay) {
                m_zMapSelectorGraphicalMicroplateDisplay.draw(e);
            }
        }

        /// <summary>
        /// Click event handler for the labware representation of the labware
        /// </summary>
        private void microplatePictureBox_Click(object sender, EventArgs e) {
            if (null != m_zMapSelectorGraphicalMicroplateDisplay) {
                m_zMapSelectorGraphicalMicroplateDisplay.onClick(sender, e);
                // onClick only changes selection state, so the redraw makes it visible.
                m_zMapSelectorGraphicalMicroplateDisplay.redraw();
            }
        }
        #endregion

        public void getCheckedWells(List<WellAnalysis> checkedWellsList) {
            // The display is always set once the constructor has finished, so this must not be
            // called earlier.
            m_zMapSelectorGraphicalMicroplateDisplay.getCheckedWells(checkedWellsList);
        }

        #region Resizing of the Labware Representation
        /// <summary>
        /// The form resize event handler. 
        /// If the form is resized, the position and size of the labware representation 
        /// must be recalculated.
        /// </summary>
        private void ZMapSelectorForm_ResizeEnd(object sender, EventArgs e) {
            // This runs once when a drag-resize ends, not on every size change.
            sizeMicroplatePanel();
        }

        /// <summary>
        /// Recalculation of the position and size of the labware representation 
        /// </summary>
        private void sizeMicroplatePanel() {
            // Uses the outer form size, including borders and title bar. At the minimum size
            // 594x515 with offset 36, the width is 594 - 72 = 522.
            int calculatedNewWidth = this.Width - (2 * m_microplateBorderOffset);
            // The panel's top is also subtracted. With the same numbers the height is 515 - 72 -
            // 113 = 330.
            int calculatedNewHeight = this.Height - (2 * m_microplateBorderOffset) - microplatePanel.Location.Y;

            microplatePanel.Size = new Size(calculatedNewWidth, calculatedNewHeight);
        }
        #endregion
    }
}
