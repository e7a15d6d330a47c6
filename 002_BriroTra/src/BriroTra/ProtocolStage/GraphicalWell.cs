/*
 * Draws one microplate well on a PictureBox paint event as a filled inner rectangle inside an
 * outer outline. The square constructor insets the inner square by a sixth of the size; the
 * rectangular constructor makes both rectangles the same. During drawing, selection turns the
 * inner fill yellow instead of gray, and an active well first gets a red fill behind it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BriroTra.ProtocolStage
{
	public class GraphicalWell : GraphicalMicroplateElement
	{
		#region Public properties and events.
		public bool selected
		{
			get { return m_selected; }
			set { m_selected = value; }
		}

		public bool active
		{
			get { return m_active; }
			set { m_active = value; }
		}
		#endregion


		#region Private members.
		private bool m_selected;
		private bool m_active;
		private Rectangle m_innerRectangle;
		#endregion


		//squareSize is the full width of the graphical well, including its border.
		public GraphicalWell(int rowIndex, int columnIndex, Point upperLeftPoint, int squareSize, PictureBox pictureBox)
		{
			m_outerRectangle = new Rectangle(upperLeftPoint, new Size(squareSize, squareSize));
			// Integer division: squareSize 30 gives an inner side of 20 and a border of 5, so the
			// inner square spans 5 to 25; with 10, the inner side is 6 and the border is 1,
			// leaving an uneven right margin of 3.
			int innerSquareSize = squareSize * 2 / 3;
			int borderSize = squareSize / 6;
			Point innerUpperLeftPoint = new Point(upperLeftPoint.X + borderSize, upperLeftPoint.Y + borderSize);
			m_innerRectangle = new Rectangle(innerUpperLeftPoint, new Size(innerSquareSize, innerSquareSize));

			m_rowIndex = rowIndex;
			m_columnIndex = columnIndex;
			m_selected = false;
			m_active = false;
			m_pictureBox = pictureBox;
			m_pen = new Pen(Color.Black, 1);
		}
		public GraphicalWell(int rowIndex, int columnIndex, Point upperLeftPoint, int squareSizeWidth, int squareSizeHeight, PictureBox pictureBox)
		{
			m_outerRectangle = new Rectangle(upperLeftPoint, new Size(squareSizeWidth, squareSizeHeight));
			int innerSquareSizeWidth = squareSizeWidth;
			int innerSquareSizeHeight = squareSizeHeight;
			// Zero border makes the inner rectangle match the outer one, so the inner fill covers
			// any red active fill completely.
			int borderSize = 0;
			Point innerUpperLeftPoint = new Point(upperLeftPoint.X + borderSize, upperLeftPoint.Y + borderSize);
			m_innerRectangle = new Rectangle(innerUpperLeftPoint, new Size(innerSquareSizeWidth, innerSquareSizeHeight));

			m_rowIndex = rowIndex;
			m_columnIndex = columnIndex;
			m_selected = false;
			m_active = false;
			m_pictureBox = pictureBox;
			m_pen = new Pen(Color.Black, 1);
		}

		public override void draw(PaintEventArgs e)
		{
			Color fillColor = Color.Gray;
			if (m_selected)
			{
				fillColor = Color.Yellow;
			}
			// Red is painted over the whole outer area before the inner fill, so only the border
			// ring stays red.
			if (m_active)
			{
				using (SolidBrush brush = new SolidBrush(Color.Red))
				{
					e.Graphics.FillRectangle(brush, m_outerRectangle);
				}
			}
			using (SolidBrush brush = new SolidBrush(fillColor))
			{
				e.Graphics.FillRectangle(brush, m_innerRectangle);
				e.Graphics.DrawRectangle(m_pen, m_innerRectangle);
				e.Graphics.DrawRectangle(m_pen, m_outerRectangle);
			}
		}
		/// <summary>
		/// Flips selection; the new color appears only on the next paint.
		/// </summary>
		public void toggleSelectionStatus()
		{
			m_selected = !m_selected;
		}
		public override string ToString()
		{
			return string.Format("GraphicalWell, row = {0}, column = {1}, selected = {2}, active = {3}.", m_rowIndex, m_columnIndex, m_selected, m_active);
		}
	}
}
