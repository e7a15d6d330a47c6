#define TRACE

namespace BriroTra.ProtocolStage
{
    using MicroPlateView;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Owns the wells and the row and column headers drawn on one PictureBox. Row 0 of squares
    /// holds the column headers and column 0 holds the row headers, so wells are offset by one
    /// square. The top-left corner square holds nothing.
    /// </summary>
    public class GraphicalMicroplateDisplay
    {
        /// <summary>
        /// The number of rows of the microplate.
        /// </summary>
        protected int m_rowCount;

        /// <summary>
        /// The number of columns of the microplate.
        /// </summary>
        protected int m_columnCount;

        /// <summary>
        /// List of the wells to be displayed.
        /// </summary>
        protected List<GraphicalWell> m_wellObjectList;

        /// <summary>
        /// List of the row header elements to be displayed.
        /// </summary>
        protected List<GraphicalRowColumnHeaderElement> m_rowObjectList;

        /// <summary>
        /// List of the column header elements to be displayed.
        /// </summary>
        protected List<GraphicalRowColumnHeaderElement> m_columnObjectList;

        /// <summary>
        /// The UI element containing this display.
        /// </summary>
        protected PictureBox m_pictureBox;

        /// <summary>
        /// The size of the displayed squares/wells.
        /// </summary>
        protected int m_squareSize;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pictureBox"></param>
        public GraphicalMicroplateDisplay(PictureBox pictureBox)
        {
            // The well list stays null until MakeWellsGUI runs. The methods that check for null
            // treat that as no plate loaded.
            m_pictureBox = pictureBox;

            m_rowObjectList = new List<GraphicalRowColumnHeaderElement>();
            m_columnObjectList = new List<GraphicalRowColumnHeaderElement>();
        }

        /// <summary>
        /// A formal property to access the private member "m_wellObjectList".
        /// </summary>
        public List<GraphicalWell> wellObjectList
        {
            // Returns the live list, not a copy. It is null before MakeWellsGUI and after
            // destroyWellPlateMatrix.
            get { return m_wellObjectList; }
        }

        /// <summary>
        /// Create the wells as determined by the row and column counts and then draw that matrix on the GUI.
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="columnCount"></param>
        /// <param name="squareSize"></param>
        public void MakeWellsGUI(int rowCount, int columnCount, int squareSize)
        {
            m_rowCount = rowCount;
            m_columnCount = columnCount;
            m_squareSize = squareSize;

            // Rebuilding replaces the earlier lists, so any previous selection and active state is
            // dropped.
            m_wellObjectList = new List<GraphicalWell>();

            // create GraphicalWell for each well of the plate
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Example with squareSize 20: well (0,0) sits at (20,20) and well (1,2) at
                    // (60,40).
                    int x = (j + 1) * m_squareSize;
                    int y = (i + 1) * m_squareSize;
                    m_wellObjectList.Add(new GraphicalWell(i, j, new Point(x, y), m_squareSize, m_pictureBox));
                }
            }

            // create GraphicalRowColumnHeaderElement for each desired header element
            m_columnObjectList = new List<GraphicalRowColumnHeaderElement>();
            for (int i = 0; i < m_columnCount; i++)
            {
                // The header text is the column plus one, so column index 0 is labelled "1".
                WellAnalysis wellAnalysis = new WellAnalysis(0, i);
                int x = (i + 1) * m_squareSize;
                int y = 0;
                // Column headers carry row index 0 and row headers carry column index 0. They
                // share index pairs with wells, which is why they are kept in separate lists.
                int rowIndex = 0;
                Point upperLeftPoint = new Point(x, y);
                m_columnObjectList.Add(new GraphicalRowColumnHeaderElement((wellAnalysis.column + 1).ToString(), rowIndex, i, upperLeftPoint, m_squareSize, m_pictureBox));
            }

            // create GraphicalRowColumnHeaderElement for each desired header element
            m_rowObjectList = new List<GraphicalRowColumnHeaderElement>();
            for (int i = 0; i < m_rowCount; i++)
            {
                WellAnalysis wellAnalysis = new WellAnalysis(i, 0);
                int x = 0;
                int y = (i + 1) * m_squareSize;
                int columnIndex = 0;
                Point upperLeftPoint = new Point(x, y);
                m_rowObjectList.Add(new GraphicalRowColumnHeaderElement(wellAnalysis.rowString.ToUpper(), i, columnIndex, upperLeftPoint, m_squareSize, m_pictureBox));
            }

            // Make sure that we have a big enough PictureBox size drawing area to hold all of the wells plus the header rectangles.
            const int outlineWidth = 2;
            // Example: 8 rows, 12 columns and squareSize 20 give 13*20+2 = 262 by 9*20+2 = 182.
            // The extra pixels keep the right and bottom outlines inside the drawing area.
            m_pictureBox.Size = new Size(((m_columnCount + 1) * m_squareSize) + outlineWidth, ((m_rowCount + 1) * m_squareSize) + outlineWidth);
        }

        /// <summary>
        /// Afterwards isMicroplateLoaded returns false and draw shows nothing. selectAllWells,
        /// setWellToActive and the click finders iterate the lists without a null check, so they
        /// need a loaded plate.
        /// </summary>
        public void destroyWellPlateMatrix()
        {
            m_wellObjectList = null;
            m_rowObjectList = null;
            m_columnObjectList = null;
            m_pictureBox.Invalidate();
        }

        /// <summary>
        /// The caller owns the list. It is cleared and refilled only when a plate is loaded;
        /// otherwise it is left untouched.
        /// </summary>
        public void getCheckedWells(List<WellAnalysis> checkedWellsList)
        {
            if (m_wellObjectList == null)
            {
                return;
            }

            checkedWellsList.Clear();
            foreach (GraphicalWell well in m_wellObjectList)
            {
                if (well.selected == true)
                {
                    checkedWellsList.Add(new WellAnalysis(well.rowIndex, well.columnIndex));
                }
            }
        }

        public bool isMicroplateLoaded()
        {
            if (m_wellObjectList == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires a loaded plate, because the list is iterated without a null check.
        /// </summary>
        public void selectAllWells(bool select)
        {
            foreach (GraphicalWell well in m_wellObjectList)
            {
                well.selected = select;
            }
        }

        /// <summary>
        /// Only sets selections and never clears them. Positions with no matching well are skipped.
        /// A null list throws inside the try and ends in the message box.
        /// </summary>
        public void setCheckedWells(List<WellAnalysis> checkedWells)
        {
            if (m_wellObjectList == null)
            {
                return;
            }

            try
            {
                foreach (var wellAnalysis in checkedWells)
                {
                    GraphicalWell graphicalWell = m_wellObjectList.Find(x => x.same(wellAnalysis.row, wellAnalysis.column));
                    if (graphicalWell != null)
                    {
                        graphicalWell.selected = true;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The was a problem checking the wells when reading the stage configuration file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool setWellToActive(int row, int column)
        {
            bool wellExists = false;

            // Clearing every well first leaves at most one active well. If no well matches, none
            // is active.
            foreach (GraphicalWell graphicalWell in m_wellObjectList)
            {
                graphicalWell.active = false;
            }

            GraphicalWell foundGraphicalWell = m_wellObjectList.Find(x => x.same(row, column));
            if (foundGraphicalWell != null)
            {
                foundGraphicalWell.active = true;
                wellExists = true;
            }

            return wellExists;
        }

        /// <summary>
        /// Draws wells, then row headers, then column headers. A null list is skipped.
        /// </summary>
        public void draw(PaintEventArgs e)
        {
            if (m_wellObjectList != null)
            {
                foreach (GraphicalWell graphicalWell in m_wellObjectList)
                {
                    graphicalWell.draw(e);
                }
            }

            if (m_rowObjectList != null)
            {
                foreach (GraphicalRowColumnHeaderElement graphicalWell in m_rowObjectList)
                {
                    graphicalWell.draw(e);
                }
            }

            if (m_columnObjectList != null)
            {
                foreach (GraphicalRowColumnHeaderElement graphicalWell in m_columnObjectList)
                {
                    graphicalWell.draw(e);
                }
            }
        }

        /// <summary>
        /// Iterate through the list of wells and find the one that is being clicked.
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private GraphicalWell findClickedWell(Point coordinates)
        {
            GraphicalWell foundGraphicalWell = null;
            foundGraphicalWell = m_wellObjectList.Find(x => x.containsPoint(coordinates));
            return foundGraphicalWell;
        }

        /// <summary>
        /// Iterate through the list of column headers and find the one that is being clicked.
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private GraphicalRowColumnHeaderElement findClickedColumn(Point coordinates)
        {
            GraphicalRowColumnHeaderElement foundGraphicalWell = null;
            foundGraphicalWell = m_columnObjectList.Find(x => x.containsPoint(coordinates));
            return foundGraphicalWell;
        }

        /// <summary>
        /// Iterate through the list of row headers and find the one that is being clicked.
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private GraphicalRowColumnHeaderElement findClickedRow(Point coordinates)
        {
            GraphicalRowColumnHeaderElement foundGraphicalWell = null;
            foundGraphicalWell = m_rowObjectList.Find(x => x.containsPoint(coordinates));
            return foundGraphicalWell;
        }

        /// <summary>
        /// The user in this interface has clicked on the matrix.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void onClick(object sender, EventArgs e)
        {
            // The finders below also rely on the header lists, which MakeWellsGUI creates together
            // with the wells.
            if ((m_wellObjectList == null) || (m_wellObjectList.Count == 0))
            {
                // No "wells" to show.
                return;
            }

            // The cast requires the handler to be wired to an event that passes MouseEventArgs.
            // Any other argument type throws InvalidCastException.
            MouseEventArgs mouseEventArguments = (MouseEventArgs)e;
            Point point;
            point = mouseEventArguments.Location;

            GraphicalWell graphicalWell;
            graphicalWell = findClickedWell(point);

            GraphicalRowColumnHeaderElement column;
            column = findClickedColumn(point);

            GraphicalRowColumnHeaderElement row;
            row = findClickedRow(point);

            // Precedence is well, then column header, then row header. With the grid layout the
            // squares do not overlap, so a click on the empty corner square reaches the trace
            // line.
            if (graphicalWell != null)
            {
                // Any other mouse button on a well does nothing.
                if (mouseEventArguments.Button == MouseButtons.Left)
                {
                    onWellClicked(graphicalWell);
                }
                else if (mouseEventArguments.Button == MouseButtons.Right)
                {
                    onWellRightMouseButtonClicked(graphicalWell);
                }
            }
            else if (column != null)
            {
                onColumnClick(column);
            }
            else if (row != null)
            {
                onRowClick(row);
            }
            else
            {
                Trace.WriteLine("Did not click well!");
            }
        }

        /// <summary>
        /// The user clicked a graphical well <code>graphicalWell</code> using the right mouse button.
        /// </summary>
        /// <param name="graphicalWell">The clicked well.</param>
        public virtual void onWellRightMouseButtonClicked(GraphicalWell graphicalWell)
        {
            Trace.WriteLine(string.Format("Right button mouse pictureBox1_Click(): {0}", graphicalWell.ToString()));
        }

        /// <summary>
        /// The user clicked a graphical well <code>graphicalWell</code> using the left (normal) mouse button.
        /// </summary>
        /// <param name="graphicalWell">The clicked well.</param>
        public virtual void onWellClicked(GraphicalWell graphicalWell)
        {
            // A left click flips the selection, so a second click deselects the well.
            graphicalWell.toggleSelectionStatus();
            Trace.WriteLine(string.Format("Left button mouse pictureBox1_Click(): {0}", graphicalWell.ToString()));
        }

        /// <summary>
        /// The user clicked a column heading element <code>columnElement</code>.
        /// </summary>
        /// <param name="columnElement">The clicked column.</param>
        public virtual void onColumnClick(GraphicalRowColumnHeaderElement columnElement)
        {
        }

        /// <summary>
        /// The user clicked a row heading element <code>rowElement</code>.
        /// </summary>
        /// <param name="rowElement">The clicked row.</param>
        public virtual void onRowClick(GraphicalRowColumnHeaderElement rowElement)
        {
        }

        public void redraw()
        {
            // Only queues a repaint. The actual drawing happens when the owner's Paint handler
            // calls draw.
            m_pictureBox.Invalidate();
        }
    }
}
