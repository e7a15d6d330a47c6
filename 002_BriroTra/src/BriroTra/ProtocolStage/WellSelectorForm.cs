/*
 * Window showing the plate's wells for the user to pick from. It builds a
 * NavigateToWellGraphicalMicroplateDisplay over the picture box and forwards paint and click
 * events to it. A clicked well then reaches the WellSelectionBehavior passed in. Closing only
 * hides the window, so the same instance and its well map can be shown again. The scrolling panel
 * is resized to follow the window.
 */
using MicroPlateView;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriroTra.ProtocolStage
{
    /// <summary>
    /// Displays a microplate with its individual wells, which can be selected.
    /// </summary>
    public partial class WellSelectorForm : Form
    {
        private NavigateToWellGraphicalMicroplateDisplay m_graphicalMicroplateDisplay;
        private WellSelectionBehavior m_wellSelectionBehavior;
        /// <summary>
        /// The panel's designer X position, reused as the margin on each side and at the bottom
        /// when the panel is resized.
        /// </summary>
        private int m_microplateBorderOffset;

        public WellSelectorForm(MicroPlateParameters microPlateParameters, WellSelectionBehavior wellSelectionBehavior)
        {
            // Must run first, because the lines after it read the designer-created controls.
            InitializeComponent();

            m_wellSelectionBehavior = wellSelectionBehavior;
            loadedLabwareNameLabel.Text = "Labware Name: " + microPlateParameters.name;
            m_microplateBorderOffset = microplatePanel.Location.X;
            sizeMicroplatePanel();
            LoadMicroPlateConfiguration(microPlateParameters);
        }

        private void LoadMicroPlateConfiguration(MicroPlateParameters microPlateParameters)
        {
            // When a display already exists, its well matrix is torn down before the replacement
            // is built.
            if (m_graphicalMicroplateDisplay != null)
            {
                m_graphicalMicroplateDisplay.destroyWellPlateMatrix();
            }
            m_graphicalMicroplateDisplay = new NavigateToWellGraphicalMicroplateDisplay(m_wellSelectionBehavior, this, microplatePictureBox);

            int _rowsPerMicroPlate = microPlateParameters.rowCount;
            int _colsPerMicroPlate = microPlateParameters.columnCount;
            int _microPlatePicBoxMargin = 15;
           m_graphicalMicroplateDisplay.MakeWellsGUI(_rowsPerMicroPlate, _colsPerMicroPlate, _microPlatePicBoxMargin);
        }

        private void WellSelectorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing a visible window is cancelled and the window is hidden. Closing proceeds
            // only when the window is already hidden.
            if (Visible)
            {
                e.Cancel = true;
                Visible = false;
            }
        }

        private void WellSelectorForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Control control = (Control)sender;
            string keyword = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, keyword);
        }

        private void WellSelectorForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = (Control)sender;
            string keyword = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, keyword);
        }

        private void microplatePictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Both the paint and click handlers are wired in InitializeComponent before the
            // display is created, so they skip the call while it is still null.
            if (m_graphicalMicroplateDisplay != null)
            {
                m_graphicalMicroplateDisplay.draw(e);
            }
        }

        private void microplatePictureBox_Click(object sender, System.EventArgs e)
        {
            if (m_graphicalMicroplateDisplay != null)
            {
                m_graphicalMicroplateDisplay.onClick(sender, e);
            }
        }

        /// <summary>
        /// ResizeEnd fires once after the user finishes resizing, not for every intermediate size.
        /// </summary>
        private void WellSelectorForm_ResizeEnd(object sender, System.EventArgs e)
        {
            sizeMicroplatePanel();
        }

        private void sizeMicroplatePanel() 
        {
            // For example, a window of 505 by 443 with an offset of 36 and a panel Y of 86 gives a
            // panel of 505 - 72 = 433 wide and 443 - 72 - 86 = 285 high.
            int width = this.Width - 2 * m_microplateBorderOffset;
            int height = this.Height - 2 * m_microplateBorderOffset - microplatePanel.Location.Y;
            microplatePanel.Size = new System.Drawing.Size(width, height);
        }
    }
}
