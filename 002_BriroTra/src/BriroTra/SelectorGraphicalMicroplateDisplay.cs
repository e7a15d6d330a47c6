/*
 * A microplate display on which clicking a column or row header flips the selection of every well
 * in that column or row.
 */
using BriroTra;
using BriroTra.ProtocolStage;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BriroTra
{
    class SelectorGraphicalMicroplateDisplay : GraphicalMicroplateDisplay
    {
        public SelectorGraphicalMicroplateDisplay(PictureBox pictureBox)
            : base(pictureBox)
        {
        }

        public override void onColumnClick(GraphicalRowColumnHeaderElement columnElement)
        {
            Trace.WriteLine(String.Format("Clicked column: {0}.", columnElement.ToString()));
            foreach (GraphicalWell well in m_wellObjectList)
            {
                // Each well is flipped on its own, so a column with two of eight wells selected
                // ends up with the other six selected.
                if (columnElement.columnIndex == well.columnIndex)
                    well.selected = !well.selected;
            }
        }

        public override void onRowClick(GraphicalRowColumnHeaderElement rowElement)
        {
            Trace.WriteLine(String.Format("Clicked row: {0}.", rowElement.ToString()));
            foreach (GraphicalWell well in m_wellObjectList)
            {
                // Rows work like columns: each matching well's selection is inverted on its own
                // rather than all set the same.
                if (rowElement.rowIndex == well.rowIndex)
                    well.selected = !well.selected;
            }
        }
    }
}
