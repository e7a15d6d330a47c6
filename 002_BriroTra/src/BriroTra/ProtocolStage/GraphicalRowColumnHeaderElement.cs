namespace BriroTra.ProtocolStage
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This class holds the state of a header for the rows and columns of the wells.
    /// </summary>
    public class GraphicalRowColumnHeaderElement : GraphicalMicroplateElement
    {
        private int m_squareSize;
        private SolidBrush m_brush;
        private Font m_font;
        private Point m_upperLeftPoint;
        private string m_headerText;

        public GraphicalRowColumnHeaderElement(string headerText, int rowIndex, int columnIndex, Point upperLeftPoint, int squareSize, PictureBox pictureBox)
        {
            // The hit-test rectangle equals the painted square, so clicks and drawing always
            // agree.
            this.m_outerRectangle = new Rectangle(upperLeftPoint, new Size(squareSize, squareSize));

            this.m_headerText = headerText;
            this.m_upperLeftPoint = upperLeftPoint;
            this.m_rowIndex = rowIndex;
            this.m_columnIndex = columnIndex;
            this.m_pictureBox = pictureBox;
            this.m_squareSize = squareSize;

            //Color and Weight of the outline for individual wells:
            m_pen = new Pen(Color.Black, 1f);

            this.m_brush = new SolidBrush(Color.Black);

            FontFamily fontFamily = new FontFamily("Microsoft Sans Serif");
            // The font size is fixed at 6 points whatever squareSize is, so large squares get
            // small text.
            this.m_font = new Font(fontFamily, 6, FontStyle.Regular);
        }

        /// <summary>
        /// This method draws itself to the GUI given the provided <code>e</code>.
        /// </summary>
        /// <param name="e"></param>
        public override void draw(PaintEventArgs e)
        {
            // Nothing is drawn if the pen or brush is null.
            if (m_brush == null || m_pen == null)
            {
                return;
            }

            Rectangle paintArea = new Rectangle(m_upperLeftPoint.X, m_upperLeftPoint.Y, m_squareSize, m_squareSize);
            e.Graphics.DrawRectangle(m_pen, paintArea);

            // The text is inset by a quarter square. With squareSize 20 it starts 5 pixels right
            // of and below the corner.
            int offset = m_squareSize / 4;
            e.Graphics.DrawString(this.m_headerText, this.m_font, m_brush, new Point(m_upperLeftPoint.X + offset, m_upperLeftPoint.Y + offset));
        }

        /// <summary>
        /// Returns a representation in a human readable format.
        /// </summary>
        /// <returns>A string value formatted for human readable viewing.</returns>
        public override string ToString()
        {
            return string.Format("GraphicalRowColumnHeaderElement = {0}", this.m_headerText);
        }
    }
}
