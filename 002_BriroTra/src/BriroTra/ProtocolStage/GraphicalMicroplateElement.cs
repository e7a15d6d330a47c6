#define TRACE

namespace BriroTra.ProtocolStage
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base for clickable squares. Subclasses must set m_outerRectangle; the default empty
    /// rectangle contains no point and intersects nothing.
    /// </summary>
    public abstract class GraphicalMicroplateElement
    {
        /// <summary>
        /// The rectangle for this GUI element.
        /// </summary>
        protected Rectangle m_outerRectangle;

        /// <summary>
        /// The row index for this element.
        /// </summary>
        protected int m_rowIndex;

        /// <summary>
        /// The column index for this element.
        /// </summary>
        protected int m_columnIndex;

        /// <summary>
        /// The pictureBox widget holding this element.
        /// </summary>
        protected PictureBox m_pictureBox;

        /// <summary>
        /// Color and Weight of the outline for individual wells
        /// </summary>
        protected Pen m_pen;

        /// <summary>
        /// Each element knows how to draw itself.
        /// </summary>
        /// <param name="e"></param>
        public abstract void draw(PaintEventArgs e);

        /// <summary>
        /// A formal method to access the well's row-index.
        /// </summary>
        public int rowIndex
        {
            // Return the value stored in the field.
            get { return m_rowIndex; }
        }

        /// <summary>
        /// A formal method to access the well's column-index.
        /// </summary>
        public int columnIndex
        {
            // Return the value stored in the field.
            get { return m_columnIndex; }
        }

        /// <summary>
        /// Check if this element intersects the provided rectangle.
        /// </summary>
        /// <param name="rect">The rectangle to consider.</param>
        /// <returns></returns>
        public bool intersectsRectangle(Rectangle rect)
        {
            // IntersectsWith needs a real overlap, so squares that only share an edge do not
            // count.
            if (rect.IntersectsWith(m_outerRectangle))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if this element contains the provided point.
        /// </summary>
        /// <param name="value">The point to check.</param>
        /// <returns></returns>
        public bool containsPoint(Point value)
        {
            // Contains includes the left and top edges and excludes the right and bottom ones. A
            // square at x 20 with width 20 covers x 20 to 39, so a point on a shared boundary
            // belongs to exactly one square.
            if (m_outerRectangle.Contains(value))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if this well is the one that we search for... Do not be confused by the name ...
        /// "rowIndex" and "columnIndex".
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns>True if this well is the one searched for.</returns>
        public bool same(int rowIndex, int columnIndex)
        {
            // Compares indices only. Headers and wells can share index pairs, so a match is
            // meaningful only within one list.
            if ((m_rowIndex == rowIndex) && (m_columnIndex == columnIndex))
            {
                return true;
            }

            return false;
        }
    }
}
