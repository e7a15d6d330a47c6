/*
 * Microplate display that handles a well click by remembering that well, making it the selected
 * one, passing its row and column to the injected WellSelectionBehavior and repainting. The base
 * GraphicalMicroplateDisplay draws onto the picture box passed to the constructor.
 */
using System.Windows.Forms;
using MicroPlateView;

namespace BriroTra.ProtocolStage
{
    public class NavigateToWellGraphicalMicroplateDisplay: GraphicalMicroplateDisplay
    {
        /// <summary>
        /// The last clicked well, or null before any click. It is exposed read-only through
        /// selectedgraphicalWell.
        /// </summary>
        protected GraphicalWell m_selectedgraphicalWell;
        private WellSelectorForm m_wellSelectorForm;
        private WellSelectionBehavior m_wellSelectionBehavior;

        public GraphicalWell selectedgraphicalWell
        {
            get { return m_selectedgraphicalWell; }
        }

        public NavigateToWellGraphicalMicroplateDisplay(
            WellSelectionBehavior wellSelectionBehavior,
            WellSelectorForm wellSelectorForm,
            PictureBox pictureBox
        ) : base(pictureBox)
        {
            m_wellSelectionBehavior = wellSelectionBehavior;
            m_wellSelectorForm = wellSelectorForm;
        }

        public override void onWellClicked(GraphicalWell graphicalWell)
        {
            m_selectedgraphicalWell = graphicalWell;

            // Every well is cleared before the clicked one is flagged, so the clicked well's flag
            // is the one left set.
            selectAllWells(false);
            graphicalWell.selected = true;

            var wellAnalysis = new WellAnalysis(graphicalWell.rowIndex, graphicalWell.columnIndex);
            m_wellSelectionBehavior.onWellSelected(graphicalWell.rowIndex, graphicalWell.columnIndex);

            // Invalidate queues a repaint so the new selection shows.
            m_pictureBox.Invalidate();
        }
    }
}
