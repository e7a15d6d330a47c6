/*
 * Builds and manages a grid of clickable well tiles inside a caller-supplied TableLayoutPanel. The
 * grid has a header row of 1-based column numbers and a header column of lettered row names.
 * createMatrixDisplay must run before the other methods have wells to work on, and it calls
 * destroyWellPlateMatrix first so a plate can be rebuilt at a new size. Selection state lives only
 * in each tile's BackColor: clicks toggle it, selectAllWells and setCheckedWells write it, and
 * getCheckedWells reads it back as WellAnalysis positions. m_rowCount and m_columnCount bound the
 * per-well loops and are zero before the first build and after teardown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace MicroPlateView
{
    /// <summary>
    /// Click handlers are virtual so a derived display can change what clicks on wells and header
    /// labels do.
    /// </summary>
    public class MicroplateDisplay
    {
        /// <summary>
        /// Current plate size in wells, excluding the header row and column; zero when no plate is
        /// built.
        /// </summary>
        protected int m_rowCount;
        protected int m_columnCount;
        /// <summary>
        /// Well tiles indexed [row, column], both 0-based; null when no plate is built, which is
        /// what isMicroplateLoaded checks.
        /// </summary>
        protected PictureBox[,] m_wellMatrix;
        /// <summary>
        /// One header label per column, placed in row 0 of the panel; each Tag holds the 0-based
        /// column index.
        /// </summary>
        protected Label[] m_wellColumnLabels;
        /// <summary>
        /// One header label per row, placed in column 0 of the panel; each Tag holds the 0-based
        /// row index.
        /// </summary>
        protected Label[] m_wellRowLabels;

        protected TableLayoutPanel m_microplateTableLayoutPanel;

        /// <summary>
        /// These two colors are the whole selection model: a well counts as selected exactly when
        /// its BackColor equals SELECTED_COLOR.
        /// </summary>
        protected Color SELECTED_COLOR = Color.Lime;
        protected Color UNSELECTED_COLOR = Color.DarkGray;

        public MicroplateDisplay( TableLayoutPanel  microplateTableLayoutPanel )
        {
            // Remember the parameters!
            //
            m_microplateTableLayoutPanel = microplateTableLayoutPanel;
        }

        // Tear down the wells!
        //
        public void destroyWellPlateMatrix()
        {
            // Only the matrix reference gates teardown, which relies on createMatrixDisplay
            // building both label arrays before it builds the matrix.
            if ( null != m_wellMatrix )
            {
                for ( int row = 0; row < m_rowCount; row++ )
                {
                    for ( int column = 0; column < m_columnCount; column++ )
                    {
                        PictureBox pictureBox = m_wellMatrix[ row, column ];
                        if ( null != pictureBox )   
                        {
                            pictureBox.Dispose();                               
                        }
                    }
                }
                m_wellMatrix = null;

                for ( int row = 0; row < m_rowCount; row++ )
                {
                    m_wellRowLabels[ row ].Dispose();
                }
                m_wellRowLabels = null;

                for ( int column = 0; column < m_columnCount; column++ )
                {
                    m_wellColumnLabels[ column ].Dispose();
                }
                m_wellColumnLabels = null;

                // With the counts at zero, later calls to enableElements, selectAllWells and
                // getCheckedWells loop zero times instead of reaching the null arrays.
                m_rowCount = 0;
                m_columnCount = 0;
            }
        }

        public void createMatrixDisplay( int rowCount, int columnCount, Size elementSize )
        {
            // Layout is suspended while styles and controls are added and resumed once at the end,
            // so the panel lays out the finished grid in a single pass.
            m_microplateTableLayoutPanel.SuspendLayout();

            // Any previous plate is torn down first, so calling this again rebuilds the grid with
            // the new dimensions.
            destroyWellPlateMatrix();

            m_microplateTableLayoutPanel.Visible = true;

            m_rowCount = rowCount;
            m_columnCount = columnCount;
            // One extra row and column hold the headers, so an 8-row, 12-column plate gives a 9 by
            // 13 panel with wells in cells 1..8 by 1..12.
            m_microplateTableLayoutPanel.RowCount = m_rowCount + 1;
            m_microplateTableLayoutPanel.ColumnCount = m_columnCount + 1;

            for ( int i = 0; i < m_microplateTableLayoutPanel.ColumnCount; i++ )
            {
                m_microplateTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, ( float ) elementSize.Width ) );
                m_microplateTableLayoutPanel.ColumnStyles[ i ].SizeType = SizeType.Absolute;
                m_microplateTableLayoutPanel.ColumnStyles[ i ].Width = ( float ) elementSize.Width;
            }

            for ( int i = 0; i < m_microplateTableLayoutPanel.RowCount; i++ )
            {
                m_microplateTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, ( float ) elementSize.Height ) );
                m_microplateTableLayoutPanel.RowStyles[ i ].SizeType = SizeType.Absolute;
                m_microplateTableLayoutPanel.RowStyles[ i ].Height = ( float ) elementSize.Height; 
            }

            // The panel is sized to fit the cells exactly: with an element width of 30 and 12
            // columns plus the header, the width becomes 30 * 13 = 390.
            int totalWidth = elementSize.Width * m_microplateTableLayoutPanel.ColumnCount;
            if ( totalWidth != m_microplateTableLayoutPanel.Width )
            {
                m_microplateTableLayoutPanel.Width = totalWidth;
            }

            int totalHeight = elementSize.Height * m_microplateTableLayoutPanel.RowCount;
            if ( totalHeight != m_microplateTableLayoutPanel.Height )
            {
                m_microplateTableLayoutPanel.Height = totalHeight;
            }

            // One 6-point font object is shared by every header label.
            FontFamily fontFamily = new System.Drawing.FontFamily( "Microsoft Sans Serif" );
            Font labelFont = new System.Drawing.Font( fontFamily, 6.0f, FontStyle.Regular );

            m_wellColumnLabels = new Label[ m_columnCount ];
            for ( int column = 0; column < m_columnCount; column++ )
            {
                Label wellColumnLabel = m_wellColumnLabels[ column ] = new Label();
                wellColumnLabel.Anchor = ( ( AnchorStyles.Top | AnchorStyles.Bottom ) | AnchorStyles.Left ) | AnchorStyles.Right;
                WellAnalysis wellAnalysis = new WellAnalysis( 0, column );
                // Column headers show the 1-based number, so column index 0 reads "1" and index 11
                // reads "12".
                wellColumnLabel.Text = ( wellAnalysis.column + 1 ).ToString();
                wellColumnLabel.Font = labelFont;
                wellColumnLabel.BorderStyle = BorderStyle.FixedSingle;
                wellColumnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                wellColumnLabel.Tag = column;
                // The Tag set just above is what lets a single column handler tell which header
                // was clicked.
                wellColumnLabel.Click += new System.EventHandler( columnButton_Click );
                m_microplateTableLayoutPanel.Controls.Add( wellColumnLabel, column + 1, 0 );
            }

            m_wellRowLabels = new Label[ m_rowCount ];
            for ( int row = 0; row < m_rowCount; row++ )
            {
                Label wellRowLabel = m_wellRowLabels[ row ] = new Label();
                wellRowLabel.Anchor = ( ( AnchorStyles.Top | AnchorStyles.Bottom ) | AnchorStyles.Left ) | AnchorStyles.Right;
                WellAnalysis wellAnalysis = new WellAnalysis( row, 0 );
                // Row header text comes from WellAnalysis.rowString: index 0 shows "a", 25 shows
                // "z" and 26 shows "aa".
                wellRowLabel.Text = wellAnalysis.rowString;
                wellRowLabel.Font = labelFont;
                wellRowLabel.BorderStyle = BorderStyle.FixedSingle;
                wellRowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                wellRowLabel.Tag = row;
                wellRowLabel.Click += new System.EventHandler( rowButton_Click );
                m_microplateTableLayoutPanel.Controls.Add( wellRowLabel, 0, row + 1  );
            }

            m_wellMatrix = new PictureBox[ m_rowCount, m_columnCount ];
            for ( int column = 0; column < m_columnCount; column++ )
            {
                for ( int row = 0; row < m_rowCount; row++ )
                {
                    PictureBox pictureBox;
                    m_wellMatrix[ row, column ] = pictureBox = new PictureBox();
                    pictureBox.BorderStyle = BorderStyle.FixedSingle;

                    pictureBox.Anchor = ( ( AnchorStyles.Top | AnchorStyles.Bottom ) | AnchorStyles.Left ) | AnchorStyles.Right;
                    pictureBox.Click += new System.EventHandler( pictureBox_Click );

                    WellAnalysis wellPosition = new WellAnalysis( row - 1, column - 1 );
                    // The tile's Tag holds a text label that pictureBox_Click writes to the trace
                    // output.
                    pictureBox.Tag = wellPosition.ToString(); 
            
                    // By default, start with the wells all unselected!
                    //
                    pictureBox.BackColor = UNSELECTED_COLOR; 

                    // Both coordinates are offset by one to leave room for the header row and
                    // column.
                    m_microplateTableLayoutPanel.Controls.Add( pictureBox, column + 1, row + 1 );
                }
            }

            m_microplateTableLayoutPanel.ResumeLayout();
        }

        public void getCheckedWells( List<WellAnalysis> checkedWells  )
        {
            // A null list is ignored; otherwise matches are appended, so pass an empty list to
            // receive only the current selection.
            if ( null == checkedWells )
            {
                return;
            }

            // Any exception is shown in a message box instead of propagating, and the list keeps
            // whatever wells were added before it.
            try 
            {
                // Now loop through the wells to find the checked ones!
                //
                for ( int column = 0; column < m_columnCount; column++ )
                {
                    for ( int row = 0; row < m_rowCount; row++ )
                    {
                        // The scan is column-major, so results come out ordered by column and then
                        // by row within each column.
                        if ( SELECTED_COLOR == m_wellMatrix[ row, column ].BackColor )
                        {
                            checkedWells.Add( new WellAnalysis( row, column ) );
                        }
                    }
                }
            }
            catch ( System.Exception )
            {
                // Report the error to the UI console!
                //
                System.Windows.Forms.MessageBox.Show( "The was a problem reading the checked status of wells.", 
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error );
            }

            // Done!
            //
            return;
        }

        /// <summary>
        /// true marks every well selected and false clears every well; with no plate built the
        /// loops do nothing.
        /// </summary>
        public void selectAllWells( bool select )
        {
            try
            {
                // Set the value!
                //
                for ( int column = 0; column < m_columnCount; column++ )
                {
                    for ( int row = 0; row < m_rowCount; row++ )
                    {
                        m_wellMatrix[ row, column ].BackColor = ( ( select ) ? SELECTED_COLOR : UNSELECTED_COLOR );
                    }
                }
            }
            catch ( System.Exception )
            {
                // Report the error to the UI console!
                //
                System.Windows.Forms.MessageBox.Show( "The was a problem checking the wells when reading the stage configuration file.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error );
            }
        }

        // Set the checked wells!
        //
        public void setCheckedWells( List<WellAnalysis> checkedWells )
        {
            // This only adds selections: wells already selected but absent from the list stay
            // selected, so call selectAllWells(false) first for an exact match.
            if ( null == checkedWells )
            {
                return;
            }

            // An out-of-range row or column throws inside the loop; wells handled before it stay
            // selected and a message box reports the problem.
            try
            {
                // Got something to set?
                //
                foreach ( WellAnalysis wellAnalysis in checkedWells )
                {
                    // Figure out the control!
                    //
                    PictureBox pictureBox = m_wellMatrix[ wellAnalysis.row, wellAnalysis.column ];
                    pictureBox.BackColor = SELECTED_COLOR;
                }
            }
            catch ( System.Exception )
            {
                // Report the error to the UI console!
                //
                System.Windows.Forms.MessageBox.Show( "The was a problem checking the wells when reading the stage configuration file.",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// Enables or disables the wells and both sets of header labels together; disabled tiles no
        /// longer raise Click, so they cannot be toggled.
        /// </summary>
        public void enableElements( bool enableWells )
        {
            // Set the value!
            //
            for ( int column = 0; column < m_columnCount; column++ )
            {
                for ( int row = 0; row < m_rowCount; row++ )
                {
                    m_wellMatrix[ row, column ].Enabled = enableWells;
                }
            }

            // Set the value!
            //
            for ( int column = 0; column < m_columnCount; column++ )
            {
                    m_wellColumnLabels[ column ].Enabled = enableWells;
            }
            for ( int row = 0; row < m_rowCount; row++ )
            {
                m_wellRowLabels[ row ].Enabled = enableWells;
            }
        }

        /// <summary>
        /// True from a successful createMatrixDisplay until the next destroyWellPlateMatrix.
        /// </summary>
        public bool isMicroplateLoaded()
        {
            if ( null == m_wellMatrix )
            {
                return( false );
            }
            else
            {
                return ( true );
            }
        }

        /// <summary>
        /// Marks one well as active with a 3D border and resets every other well to a single-line
        /// border. A position outside the plate, such as row 8 on an 8-row plate, returns false and
        /// changes no borders.
        /// </summary>
        public bool setWellToActive( int row, int column )
        {
            bool validWell = false;

            if ( ( 0 <= row ) && ( 0 <= column ) && ( row < m_rowCount ) && ( column < m_columnCount ) )
            {
                validWell = true;

                for ( int c = 0; c < m_columnCount; c++ )
                {
                    for ( int r = 0; r < m_rowCount; r++ )
                    {
                        if ( ( r == row ) && ( c == column ) )
                        {
                            // A border is written only when it differs, so tiles that are already
                            // correct are not reassigned.
                            if ( BorderStyle.Fixed3D != m_wellMatrix[ row, column ].BorderStyle )
                            {
                                m_wellMatrix[ row, column ].BorderStyle = BorderStyle.Fixed3D;
                            }
                        }
                        else
                        {
                            if ( BorderStyle.FixedSingle != m_wellMatrix[ r, c ].BorderStyle )
                            {
                                m_wellMatrix[ r, c ].BorderStyle = BorderStyle.FixedSingle;
                            }
                        }
                    }
                }
            }

            return ( validWell );
        }

        // Virtual event handlers!
        //
        public virtual void rowButton_Click( object sender, EventArgs e )
        {
            // The base row-header handler only writes a trace line; a derived class can override
            // it and read the 0-based row index from the sender's Tag.
            if ( null != sender )
            {
                System.Diagnostics.Trace.WriteLine( "rowButton_Click" );
            }
        }


        public virtual void columnButton_Click( object sender, EventArgs e )
        {
            // The base column-header handler only writes a trace line; an override can read the
            // 0-based column index from the sender's Tag.
            if ( null != sender )
            {
                System.Diagnostics.Trace.WriteLine( "columnButton_Click" );
            }
        }

        /// <summary>
        /// Toggles the clicked well between the two colors, which is the state that getCheckedWells
        /// later reads.
        /// </summary>
        public virtual void pictureBox_Click( object sender, System.EventArgs e )
        {
            if ( null != sender )
            {
                PictureBox pictureBox = ( PictureBox ) sender;
                if ( SELECTED_COLOR != pictureBox.BackColor )
                {
                    pictureBox.BackColor = SELECTED_COLOR;                 
                }
                else
                {
                    pictureBox.BackColor = UNSELECTED_COLOR;
                }

                Trace.WriteLine( string.Format( "Clicked picture: well {0}.", pictureBox.Tag.ToString() ) ); ;
            }
        }
    }
}
