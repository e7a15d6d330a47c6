using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace BriroTra
{
    public class XYZDataGridView : DataGridView
    {
        // set constant column width for list view
        private const int ORDER_COL_WIDTH = 100;
        private const int ID_COL_WIDTH = 100;
        private const int X_COL_WIDTH = 100;
        private const int Y_COL_WIDTH = 100;
        private const int Z_COL_WIDTH = 100;
        private const int DEFAULT_WIDTH = 524;
        private const int DEFAULT_HEIGHT = 339;

        // define column name strings
        public const string ORDER_COL_NAME = "Order";
        public const string ID_COL_NAME = "ID";
        public const string X_COL_NAME = "x";
        public const string Y_COL_NAME = "y";
        public const string Z_COL_NAME = "z";

        // starting point for adjustment the field width
        private const int WIDTH_ADJ_OFFSET = 3;		// Number comes from experimentation

        /// <summary>
        /// The control is sized to show this many rows, and it is also the window used for scroll
        /// placement.
        /// </summary>
        private const int ROW_DISPLAY_CAPACITY = 13;

        private System.ComponentModel.IContainer components;
        public XYZDataGridView()
            : base()
        {
            InitializeComponent();
            RowHeadersVisible = false;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;
            AllowUserToAddRows = false;
            ReadOnly = false;
            AutoGenerateColumns = false;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void AddColumns()
        { 
            // order
            DataGridViewCell dgCell = new DataGridViewTextBoxCell();
            dgCell.Style.Font = new Font("Consolas", 10, FontStyle.Regular);
            dgCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Only the Order column is read-only. The same template cell is reused for ID, so ID
            // gets the same font and alignment.
            AddOneColumn(dgCell, ORDER_COL_NAME, typeof(Int32), ORDER_COL_WIDTH, true);

            // id
            AddOneColumn(dgCell, ID_COL_NAME, typeof(String), ID_COL_WIDTH, false);

            // x, y, z positions
            DataGridViewCell dgCell2 = new DataGridViewTextBoxCell();
            dgCell2.Style.Font = new Font("Consolas", 10, FontStyle.Regular);
            dgCell2.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Shows a fixed four decimal places. GetSelectedPosition reads this formatted text
            // back, so values are rounded to four places.
            dgCell2.Style.Format = "0.0000";		// ##.#### format (left pad with zeros to create fixed four decimal places) 
            AddOneColumn(dgCell2, X_COL_NAME, typeof(Double), X_COL_WIDTH, false);
            AddOneColumn(dgCell2, Y_COL_NAME, typeof(Double), Y_COL_WIDTH, false);
            AddOneColumn(dgCell2, Z_COL_NAME, typeof(Double), Z_COL_WIDTH, false);
        }

        // private function to add a new column, the order of execution is very important
        private void AddOneColumn(DataGridViewCell dgTemplateCell, String headerText, Type valueType, int width, bool isReadOnly)
        {
            DataGridViewColumn tempColumn = new DataGridViewColumn(dgTemplateCell);
            // DataPropertyName must match the ROIDataTable column names for binding to work,
            // because AutoGenerateColumns is off.
            tempColumn.DataPropertyName = headerText;
            tempColumn.Name = headerText;
            tempColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tempColumn.HeaderText = headerText;
            tempColumn.ValueType = valueType;
            tempColumn.Width = width;
            tempColumn.ReadOnly = isReadOnly;

            Columns.Add(tempColumn);
        }

        /// <summary>
        /// Columns are added every time the parent changes, so reparenting the control would add a
        /// second set.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // do this so the Visual Studio designer won't barf :)
            if (!DesignMode)
            {
                AddColumns();
            }
        }

        protected override Size DefaultSize
        {
            get { return new Size(DEFAULT_WIDTH, DEFAULT_HEIGHT); }
        }

        public void Setup()
        {
            AdjustWidthToColumns();
            AdjustHeightToRows();

            ReadOnly = false;
        }

        /// <summary>
        /// This function is used to adjust the width of the XYZDataGridView control to its
        /// columns' widths plus a little extra for aesthetics.
        /// </summary>
        private void AdjustWidthToColumns()
        {
            int total = 0;
            foreach (DataGridViewColumn col in Columns)
            {
                total += col.Width;
            }

            // some extra padding on the width for aesthetics
            total += WIDTH_ADJ_OFFSET;
            // Room is left for the vertical scroll bar, which appears once there are more than 13
            // rows.
            total += SystemInformation.VerticalScrollBarWidth;

            // finally change the width of the control
            Width = total;
        }

        private int RowHeight
        {
            get { return RowTemplate.Height; }
        }

        // This function is used to adjust the height of the XYZDataGridView control to 
        // show maximum of 13 rows. Setting AllowUserToWindowtResize peoperty to false does
        // not seem to work, so dslplay 13 rows and use a scroll bar to show additional rows.
        private void AdjustHeightToRows()
        {
            int totalHeight = 0;

            // For example, 13 rows of 22 px plus a 23 px header plus 4 gives a height of 313.
            totalHeight += ROW_DISPLAY_CAPACITY * RowHeight + ColumnHeadersHeight + 4;
            Height = totalHeight;
        }

        /// <summary>
        /// overridden to select the added row and scroll it into view
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            This_RowsAdded(this, e);
        }

        /// <summary>
        /// Selects the first of the added rows and scrolls it into view.
        /// </summary>
        private void This_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int lastIndex = e.RowIndex;
            ClearSelection();
            Rows[lastIndex].Selected = true;
            AdjustScrollPosition(lastIndex, ROW_DISPLAY_CAPACITY);
        }

        /// <summary>
        /// Centres the row when it can. Near the end of the list the last page is shown; near the
        /// top the view starts at row 0. Lists that fit on one page are not scrolled.
        /// </summary>
        private void AdjustScrollPosition(int rowIndex, int rowDisplayCapacity)
        {
            if (Rows.Count <= rowDisplayCapacity)
                return;

            int firstDispRowIndex;
            bool fewerBottom = (Rows.Count - rowIndex) < rowDisplayCapacity / 2;
            bool fewerTop = rowIndex < rowDisplayCapacity / 2;
            if (fewerBottom)
            {
                firstDispRowIndex = Rows.Count - rowDisplayCapacity + 1;
            }
            else if (fewerTop)
            {
                firstDispRowIndex = 0;
            }
            else
            {
                firstDispRowIndex = rowIndex - rowDisplayCapacity / 2;
            }

            // first displaying scrolling row is read-write...
            FirstDisplayedScrollingRowIndex = firstDispRowIndex;
        }

        public void SelectSingleRow(int index)
        {
            int actual;
            // An index out of range is clamped to the first or last row. With no rows, -1 matches
            // nothing, so no row ends up selected.
            if (index >= RowCount)
            {
                actual = RowCount - 1;
            }
            else if (index < 0)
            {
                actual = 0;
            }
            else
            {
                actual = index;
            }
            foreach (DataGridViewRow row in Rows)
            {
                row.Selected = (row.Index == actual);
            }
        }

        public void SelectSingleRowAdjScroll(int index)
        {
            SelectSingleRow(index);
            AdjustScrollPosition(index, ROW_DISPLAY_CAPACITY);
        }

        public bool GetSelectedPosition(out ROIData.XYZPosition pos)
        {
            ROIData.XYZPosition newPos = new ROIData.XYZPosition();

            if (SelectedRows.Count > 0)		// could select multiple rows in future
            {
                DataGridViewRow selectedRow = SelectedRows[0];

                Double tempX;
                // A cell that fails to parse gives 0 through TryParse, so a blank cell reads as
                // position 0.
                Double.TryParse(selectedRow.Cells[X_COL_NAME].FormattedValue.ToString(), out tempX);
                newPos.x = tempX;

                Double tempY;
                Double.TryParse(selectedRow.Cells[Y_COL_NAME].FormattedValue.ToString(), out tempY);
                newPos.y = tempY;

                Double tempZ;
                Double.TryParse(selectedRow.Cells[Z_COL_NAME].FormattedValue.ToString(), out tempZ);
                newPos.z = tempZ;

                pos = newPos;

                return true;
            }

            // With no row selected, the method returns false and a zero position.
            pos =  newPos;

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }

    /// <summary>
    /// Custom class derived from the DataTable class. This class is the data source
    /// for the XYZDataGridView control.
    /// </summary>
    public class ROIDataTable : DataTable
    {
        // define the column orders
        public const int ORDER_COL_INDEX = 0;
        public const int ID_COL_INDEX = 1;
        public const int X_COL_INDEX = 2;
        public const int Y_COL_INDEX = 3;
        public const int Z_COL_INDEX = 4;

        /// <summary>
        /// Constructor that inherits base DataTable contructor.
        /// </summary>
        public ROIDataTable()
        {
            InitializeDataTable();
        }

        /// <summary>
        /// This function is used to initialize the table and its columns.
        /// </summary>
        private void InitializeDataTable()
        {
            TableName = "Positions";
            
            // order (int)
            Columns.Add(XYZDataGridView.ORDER_COL_NAME, typeof(Int32));

            // id (string)
            Columns.Add(XYZDataGridView.ID_COL_NAME, typeof(String));

            // x, y, z 
            Columns.Add(XYZDataGridView.X_COL_NAME, typeof(Double));
            Columns.Add(XYZDataGridView.Y_COL_NAME, typeof(Double));
            Columns.Add(XYZDataGridView.Z_COL_NAME, typeof(Double));

            // Every field is required, and Order and ID must each be unique, so adding a duplicate
            // or an empty value throws.
            foreach (DataColumn col in Columns)
            {
                col.AllowDBNull = false;
            }

            Columns[XYZDataGridView.ORDER_COL_NAME].Unique = true;
            Columns[XYZDataGridView.ID_COL_NAME].Unique = true;
        }
    }
}
