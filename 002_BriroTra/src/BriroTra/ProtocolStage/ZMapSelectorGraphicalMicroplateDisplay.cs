using System;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;
using MicroPlateView;

namespace BriroTra.ProtocolStage {
    /// <summary>
    /// Graphical microplate display used for selecting the wells of a Z-Map.
    /// Clicking a row or column header toggles the selection of its wells.
    /// </summary>
    internal class ZMapSelectorGraphicalMicroplateDisplay : GraphicalMicroplateDisplay {
        public ZMapSelectorGraphicalMicroplateDisplay(PictureBox pictureBox) : base(pictureBox) {
        }

        #region Virtual Function Implementation
        /// <summary>
        /// Turn the well selected status to the opposite - on/off.
        /// </summary>
        /// <param name="columnElement">Object containing the column and selection details about the Column which was clicked</param>
        public override void onColumnClick(GraphicalRowColumnHeaderElement columnElement) {
            Trace.WriteLine(string.Format("Clicked column: {0}.", columnElement.ToString()));
            // Each well in the column flips on its own, so a partly selected column is inverted,
            // not made uniform. Redrawing is left to the caller.
            foreach (GraphicalWell graphicalWell in m_wellObjectList) {
                if (columnElement.columnIndex == graphicalWell.columnIndex) {
                    graphicalWell.selected = !graphicalWell.selected;
                }
            }

        }

        /// <summary>
        /// Turn the well selected status to the opposite - on/off.
        /// </summary>
        /// <param name="rowElement">Object containing the row and selection details about the Row which was clicked</param>
        public override void onRowClick(GraphicalRowColumnHeaderElement rowElement) {
            Trace.WriteLine(string.Format("Clicked row: {0}.", rowElement.ToString()));
            // Wells flip independently, as they do for columns. A well toggled earlier through its
            // column flips again here.
            foreach (GraphicalWell graphicalWell in m_wellObjectList) {
                if (rowElement.rowIndex == graphicalWell.rowIndex) {
                    graphicalWell.selected = !graphicalWell.selected;
                }
            } 
        }
        #endregion
    }
}
