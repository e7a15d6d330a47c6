/*
 * Lets the user choose which tiles of a square grid to image within one well. Each tile is a
 * colored button centered over a dashed circle that stands for the well. The grid size comes from
 * the requested tile count and can be changed in the combo box, which rebuilds the buttons. A
 * tile's selection is held only in its button's background color. OK and Cancel both rewrite the
 * caller's tile list from those colors, and Globals.setTile is raised when a selected tile is
 * drawn or clicked and recomputed by Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BriroTra.ProtocolStage
{
    public partial class TileSelectionForm : Form
    {
        /// <summary>
        /// Holds the Graphics from the latest drawWellCircle call. Anything drawn through it lasts
        /// only until the picture box next repaints.
        /// </summary>
        Graphics g;

        Pen pen = new Pen(Color.Blue, 2);

        private float m_objectiveMagnification;
        private string m_objectiveDesc = "";
        /// <summary>
        /// Used to size each tile: the side of a tile is the field of view as a fraction of the
        /// well diameter.
        /// </summary>
        private float m_wellDiameterMillimeters;
        private float m_fieldOfViewMillimeters;

        /// <summary>
        /// The grid's sides, always kept equal. They also bound every loop over m_matrix, so they
        /// must match the matrix's dimensions whenever those loops run.
        /// </summary>
        private int m_rowCount;
        private int m_columnCount;
        /// <summary>
        /// One button per tile, indexed [row, col]. It stays null until the combo box first selects
        /// a grid size.
        /// </summary>
        private Button[,] m_matrix;
        /// <summary>
        /// This is the caller's own list object, so clearing and refilling it here changes what the
        /// caller sees.
        /// </summary>
        private List<MicroPlateView.TileElement> m_tileElementList;

        /// <summary>
        /// These colors are the selection state itself. The toggle, select-all, OK and Cancel all
        /// compare against these exact values.
        /// </summary>
        readonly Color UNSELECTED_COLOR = Color.Transparent;
        readonly Color SELECTED_COLOR = Color.LawnGreen;

        public int tilesPerWell
        {
            // For example, this is 16 after 4x4 is picked, and it reflects the current grid rather
            // than the constructor argument.
            get { return m_rowCount * m_columnCount; }
        }

        public List<MicroPlateView.TileElement> tileElementList
        {
            get { return m_tileElementList; }
        }

        public TileSelectionForm(float objectiveMagnification, string objectiveDesc, float fieldOfViewMillimeters, float wellDiameterMillimeters, int tilesPerWell, List<MicroPlateView.TileElement> tileElementList)
        {
            m_objectiveMagnification = objectiveMagnification;
            m_objectiveDesc = objectiveDesc;
            m_fieldOfViewMillimeters = fieldOfViewMillimeters;
            m_wellDiameterMillimeters = wellDiameterMillimeters;

            // The side is the truncated square root. For example, 9 gives 3 and 10 also gives 3.
            // Results below 2 (a count of 0 to 3) are raised to 2, the smallest grid the combo box
            // offers.
            m_rowCount = (int)Math.Sqrt(tilesPerWell);
            if (m_rowCount < 2)
            {
                m_rowCount = 2;
            }
            m_columnCount = m_rowCount;

            m_tileElementList = tileElementList;
            InitializeComponent();
            // The handler is attached after InitializeComponent because pictureBox exists only
            // from then on.
            pictureBox.Paint += new PaintEventHandler(pictureBox_Paint);
            Trace.WriteLine("TSF.Form def line 101 past InitComponent");
        }

        private void TileSelectionForm_Load(object sender, EventArgs e)
        {
            objectivePowerLabel.Text = string.Format("{0}x, {1}, FOV = {2} mm, well diameter = {3} mm",
                                    m_objectiveMagnification, m_objectiveDesc, m_fieldOfViewMillimeters, m_wellDiameterMillimeters);

            // Setting the text of this drop-down list to a listed entry such as "3x3" selects that
            // item and raises SelectedIndexChanged. That handler is what builds the tile buttons,
            // and only sides 2 to 10 have an entry.
            tilingComboBox.Text = string.Format("{0}x{1}", m_rowCount, m_columnCount);

            // The circle is also drawn from the picture box's Paint handler, so it survives
            // repaints of the box.
            drawWellCircle();
        }

        /// <summary>
        /// Draws a dashed circle whose diameter is the box width, centered in the box, on every
        /// repaint. The using block disposes the pen each time.
        /// </summary>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            using (Pen toolpen = new Pen(Color.Red, 1))
            {
                toolpen.DashStyle = DashStyle.Dash;
                int diam = pictureBox.Width;
                int rad = diam / 2;
                e.Graphics.DrawEllipse(toolpen, pictureBox.Width / 2 - rad, pictureBox.Height / 2 - rad, diam, diam);
            }
        }

        /// <summary>
        /// Draws the same circle at once through CreateGraphics, right after load or a grid
        /// rebuild, without waiting for a Paint event.
        /// </summary>
        private void drawWellCircle()
        {
            Pen toolpen = new Pen(Color.Red, 1);
            toolpen.DashStyle = DashStyle.Dash;

            g = pictureBox.CreateGraphics();

            int diam = pictureBox.Width;
            int rad = diam / 2;
            int x = pictureBox.Width / 2 - rad;
            int y = pictureBox.Height / 2 - rad;
            g.DrawEllipse(toolpen, x, y, diam, diam);

            Trace.WriteLine("TSF.drawWellCircle line 149");
        }

        private void tilingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old buttons must be disposed before the counts change, because destroyTileMatrix
            // loops using the current m_rowCount and m_columnCount.
            destroyTileMatrix();

            // The side is read from the text. For "3x3", the second character is "x", so one digit
            // is parsed to give 3. For "10x10", the second character is "0", so two digits give
            // 10.
            if (tilingComboBox.Text.Substring(1, 1).Contains("x"))
            {
                m_rowCount = int.Parse(tilingComboBox.Text.Substring(0, 1));
     
            }
            else
            {
                m_rowCount = int.Parse(tilingComboBox.Text.Substring(0, 2));
            }

            m_columnCount = m_rowCount;
            drawTiles();
            drawWellCircle();
        }

        private void destroyTileMatrix()
        {
            // This does nothing before the first grid exists. Disposing each button also removes
            // it from the picture box's controls.
            if (m_matrix != null)
            {
                for (int row = 0; row < m_rowCount; row++)
                {
                    for (int col = 0; col < m_columnCount; col++)
                    {
                        Button tileButton = m_matrix[row, col];
                        tileButton.Dispose();
                    }
                }
                m_matrix = null;
            }
        }

        private void drawTiles()
        {
            m_matrix = new Button[m_rowCount, m_columnCount];

            for (int row = 0; row < m_rowCount; row++)
            {
                for (int col = 0; col < m_columnCount; col++)
                {
                    m_matrix[row, col] = new Button();

                    m_matrix[row, col].Text = "";
                    // Membership uses TileElement's own equality against a freshly built (row,
                    // col) element. This is how tiles saved from an earlier session start out
                    // selected.
                    if (m_tileElementList.Contains(new MicroPlateView.TileElement(row, col)))
                    {
                        m_matrix[row, col].BackColor = SELECTED_COLOR;
                        Globals.setTile = true;
                    }
                    else
                    {
                        m_matrix[row, col].BackColor = UNSELECTED_COLOR; 
                    }

                    m_matrix[row, col].FlatStyle = FlatStyle.Flat;
                    m_matrix[row, col].Click += new EventHandler(tileButton_Click);
                    // The tag is written column first, then row.
                    m_matrix[row, col].Tag = String.Format("{0}, {1}", col, row);
                    // Tile side in pixels. Note that Width * 3 / 4 is integer division. For
                    // example, with FOV 1 mm, a well of 6 mm and a width of 389: 389*3/4 = 291,
                    // and 1/6 * 291 = 48.5, truncated to 48.
                    int recSize = (int)(m_fieldOfViewMillimeters / m_wellDiameterMillimeters * (pictureBox.Width * 3 / 4));
                    m_matrix[row, col].Size = new System.Drawing.Size(recSize, recSize);
                    // The grid is centered on the box's center. For example, with 3 columns of 48
                    // px and a width of 389: 194 - 144/2 = 122, so column 0 starts at x = 122.
                    int x = (col * recSize) + ((pictureBox.Width / 2) - ((m_columnCount * recSize) / 2));
                    int y = (row * recSize) + ((pictureBox.Height / 2) - ((m_rowCount * recSize) / 2));
                    m_matrix[row, col].Location = new System.Drawing.Point(x, y);
                    pictureBox.Controls.Add(m_matrix[row, col]);
                }
            }
        }

        void tileButton_Click(object sender, EventArgs e)
        {
            Button senderButton = (Button)sender;

            Trace.WriteLine(string.Format("TSF: line 281 tile button event object = {0} arg = {1}", sender, e));

            // Any color other than UNSELECTED_COLOR counts as selected and is toggled back.
            // Globals.setTile is only ever raised here, never cleared.
            if (UNSELECTED_COLOR == senderButton.BackColor)
            {
                senderButton.BackColor = SELECTED_COLOR;
                Globals.setTile = true;
                Trace.WriteLine("TSF.tileButton_Click line 280 setTile made");
                return;
            }
            else
            {
                senderButton.BackColor = UNSELECTED_COLOR;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            int i = 0;
            // Fill the list with the new selected tiles.
            m_tileElementList.Clear();
            for (int row = 0; row < m_rowCount; row++)
            {
                for (int col = 0; col < m_columnCount; col++)
                {
                    if (SELECTED_COLOR == m_matrix[row, col].BackColor)
                    {
                        i++;
                        Trace.WriteLine(string.Format("col = {0}, row = {1}", col, row));
                        m_tileElementList.Add(new MicroPlateView.TileElement(row, col));
                        Trace.WriteLine(string.Format("TSF.okButton_Click line 308 created tile element for row = {0} col = {1}", row, col));
                    }
                }
            }

            // With no tile selected, DialogResult is left unset so the form stays open for another
            // try.
            if (i == 0)
            {
                MessageBox.Show("You must select at least one tile.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Setting DialogResult on a modal form closes it with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only the button colors change here. Globals.setTile and the tile list are updated later,
        /// by the click, OK or Cancel paths.
        /// </summary>
        private void checkUncheckAllTiles(bool checkTiles)
        {
            for (int row = 0; row < m_rowCount; row++)
            {
                for (int col = 0; col < m_columnCount; col++)
                {
                    if (checkTiles)
                    {
                        m_matrix[row, col].BackColor = SELECTED_COLOR;
                    }
                    else
                    {
                        m_matrix[row, col].BackColor = UNSELECTED_COLOR;
                    }
                }
            }
        }

        private void selectAllTilesButton_Click(object sender, EventArgs e)
        {
            checkUncheckAllTiles(true);
        }

        private void unselectAllTilesButton_Click(object sender, EventArgs e)
        {
            checkUncheckAllTiles(false);
        }
        private void TileSelectionForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The sender is the form, and its Tag from the designer names the help topic to open.
            Control control = (Control)sender;
            string keyword = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, keyword);
        }

        private void TileSelectionForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = (Control)sender;
            string keyword = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, keyword);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            int i = 0;
            // Fill the list with the new selected tiles.
            m_tileElementList.Clear();
            for (int row = 0; row < m_rowCount; row++)
            {
                for (int col = 0; col < m_columnCount; col++)
                {
                    if (SELECTED_COLOR == m_matrix[row, col].BackColor)
                    {
                        i++;
                        m_tileElementList.Add(new MicroPlateView.TileElement(row, col));
                        Trace.WriteLine(string.Format("TSF.cancelButton_Click line 415 created tile element for row = {0} col = {1}", row, col));
                    }
                }
            }
            // setTile ends up true exactly when at least one tile is selected. That makes the test
            // below equivalent to i == 0.
            if (i == 0)
            {
                Globals.setTile = false;
            }
            else
            {
                Globals.setTile = true;
            }

            if ((i == 0) || (Globals.setTile == false))
            {
                // no tiles selected and checkbox unchecked intentionally
                MessageBox.Show("You must select at least one tile, unless that is what you want.\n\rIf so, click OK and check the One Tile Per Well checkbox", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

        }
    }
}
