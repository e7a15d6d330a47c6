/*
 * Implements a single-window editor for a list of stage positions (ID plus x, y, z) held in an
 * ROIData object and shown in a grid bound to that object's table. One instance is created lazily
 * through the static accessors and is recreated if it has been disposed. A user close only hides
 * it, so the list and the current file persist between showings. Stage reads and moves go through
 * public delegate fields that a host assigns; private wrappers read those fields at call time and
 * fall back to 0 or false when a field is unset. Saving and loading go through ROIData and return
 * a ReturnValue. A DataChanged subscription drives an unsaved flag that turns the file box red and
 * changes its label.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;


namespace BriroTra
{
    /// <summary>
    /// Editor for a list of XYZ coordinates.
    /// </summary>
    public class ROIEditor : Form
    {
        /// <summary>
        /// Also used as the form's Name in InitializeComponent.
        /// </summary>
        public const string THIS_CLASS_NAME = "ROIEditor";

        /// <summary>
        /// Host-supplied reader that returns true on success and writes the coordinate through the
        /// out parameter.
        /// </summary>
        public delegate bool GetCoordMillimeters(out float coord);
        public GetCoordMillimeters GetXPositionDel = null;       //Call a delegate to return the x coordinate of the current stage position.
        public GetCoordMillimeters GetYPositionDel = null;
        /// <summary>
        /// Z reader takes a ref value, so the caller supplies a starting value;
        /// MakePositionObjectFromCurrentPosition passes 0.
        /// </summary>
        public delegate bool GetZMillimeters(ref float zCoord);
        public GetZMillimeters GetAbsoluteZPositionMillimetersDel = null;

        /// <summary>
        /// Host-supplied mover for one axis; the bool result is passed back by the wrappers but
        /// ignored by the Move button.
        /// </summary>
        public delegate bool MoveAxisDelType(float coord);
        public MoveAxisDelType MoveXDel = null;
        public MoveAxisDelType MoveYDel = null;
        public MoveAxisDelType MoveZStageToAbsolutePositionMillimetersDel = null;

        /// <summary>
        /// Wrappers bound once in SetupDelegates; they are non-null after construction, so callers
        /// invoke them without null checks even while the public fields are still null.
        /// </summary>
        private ROIEditor.GetCoordMillimeters GetXPosition = null;
        private ROIEditor.GetCoordMillimeters GetYPosition = null;
        private ROIEditor.GetZMillimeters GetAbsoluteZPositionMillimeters = null;
        private ROIEditor.MoveAxisDelType MoveX = null;
        private ROIEditor.MoveAxisDelType MoveY = null;
        private ROIEditor.MoveAxisDelType MoveZStageToAbsolutePositionMillimeters = null;

        /// <summary>
        /// Owned by this instance, created in the constructor, and the source of the grid's
        /// DataSource.
        /// </summary>
        private ROIData m_positions;

        //----Singleton implementation----

        static private ROIEditor _ROIEditor = null;
        /// <summary>
        /// Static copy of the last owner passed to SetOwner.
        /// </summary>
        static private System.Windows.Forms.Form _owner = null;

        /// <summary>
        /// Returns the live ROIData object, so changes a caller makes appear in the grid bound to
        /// its table.
        /// </summary>
        public ROIData Positions
        {
            get { return m_positions; }
        }
        /// <summary>
        /// Creates the window on first use, or again after disposal; a recreated instance starts
        /// with an empty list and null host delegates, which the host must assign again.
        /// </summary>
        static public ROIEditor GetInstance()
        {
            InstantiateIfNotExist();
            return _ROIEditor;
        }
        /// <summary>
        /// Sets the owner on every call, replacing any earlier owner.
        /// </summary>
        static public ROIEditor GetInstance( Form owner )
        {
            InstantiateIfNotExist();
            _ROIEditor.SetOwner = owner;
            return _ROIEditor;
        }
        /// <summary>
        /// Show is modeless, so this returns at once and the window stays open beside its caller.
        /// </summary>
        static public void ShowInstance()
        {
            InstantiateIfNotExist();
            _ROIEditor.Show();
        }
        static public void ShowInstance( Form owner )
        {
            InstantiateIfNotExist();
            _ROIEditor.SetOwner = owner;
            _ROIEditor.Show();
        }

        /// <summary>
        /// IsDisposed covers a form closed for a reason other than a user close, which FormClosing
        /// does not cancel.
        /// </summary>
        static private void InstantiateIfNotExist()
        {
            if ( _ROIEditor == null || _ROIEditor.IsDisposed )
            {
                _ROIEditor = new ROIEditor();
            }
        }
        /// <summary>
        /// Write-only property; it stores the owner both in the static field and on the form's
        /// Owner.
        /// </summary>
        public System.Windows.Forms.Form SetOwner
        {
            set
            {
                InstantiateIfNotExist();
                _owner = value;
                this.Owner = value;
            }
        }
        //---------------------------------

        private string m_currentFilespec = string.Empty;
        /// <summary>
        /// Read once, when the instance is constructed, from the process working directory; both
        /// file dialogs start here.
        /// </summary>
        private string m_InitialFileSaveFolder = System.IO.Directory.GetCurrentDirectory();
        private Collection<DataGridViewRow> m_highlightedRows = new Collection<DataGridViewRow>();///<summary>Collection to track rows that are highlighted.</summary>
        private readonly Color HIGHLIGHT_COLOR = Color.Aquamarine;///<summary>Color to make rows that land in clickable areas.</summary>

        /// <summary>
        /// Label shown when the list matches a file; the next constant is shown while changes are
        /// unsaved.
        /// </summary>
        private const string LABLE_FILE_SAVED = "ROI File";
        private const string LABLE_FILE_UNSAVED = "ROI File - UNSAVED: Not available for use in protocols until saved.";
        /// <summary>
        /// Written only through SetUnsavedDataExists, which also updates the display.
        /// </summary>
        bool m_unsavedDataExists;

        /// <summary>
        /// The order matters: controls must exist before the grid is bound, and DataChanged is
        /// subscribed only after binding and clearing the flag, so only later changes mark the list
        /// unsaved. The tooltip must be created before CurrentFilespec is assigned, because its
        /// setter writes the tooltip.
        /// </summary>
        private ROIEditor()
        {
            InitializeComponent();

            m_positions = new ROIData();
            m_positions.LogworthyEvent += new ROIData.LogHandler( m_positions_LogworthyEvent );
            SetupDelegates();
            roiDataGridView.DataSource = m_positions.XYZDataTable;
            roiDataGridView.Setup();
            SetUnsavedDataExists( false );    //A new empty data has been created, but it is not a file (yet).
            m_positions.DataChanged += M_positions_DataChanged;
            m_loadedFileToolTip = new ToolTip();
            SetLoadedFileToolTipText( TOOLTIP_TEXT_NO_FILE_LOADED );
        }

        /// <summary>
        /// Any change ROIData reports marks the list unsaved until the next successful save or
        /// load.
        /// </summary>
        private void M_positions_DataChanged( object sender, EventArgs e )
        {
            SetUnsavedDataExists( true );
        }

        /// <summary>
        /// Keeps the flag and its display in step: red box and warning label when true, system
        /// colour and plain label when false.
        /// </summary>
        private void SetUnsavedDataExists( bool unsavedDataExists )
        {
            m_unsavedDataExists = unsavedDataExists;
            if ( unsavedDataExists )
            {
                tbLoadedFile.BackColor = Color.Red;
                lblLoadedFile.Text = LABLE_FILE_UNSAVED;
            }
            else
            {
                tbLoadedFile.BackColor = SystemColors.Control;
                lblLoadedFile.Text = LABLE_FILE_SAVED;
            }
        }

        private void m_positions_LogworthyEvent( object sender, ROIData.LogworthyEventArgs logEventArgs )
        {
        }

        /// <summary>
        /// With no current file, Save behaves like Save as and opens the dialog.
        /// </summary>
        private void btnSaveXYZMap_Click( object sender, EventArgs e )
        {
            if ( string.Empty == m_currentFilespec )
            {
                this.SaveToFileWithDialog();
            }
            else
            {
                SaveToFile( m_currentFilespec );
            }
        }

        private void btnSaveAs_Click( object sender, EventArgs e )
        {
            this.SaveToFileWithDialog();
        }

        ToolTip m_loadedFileToolTip;
        private const string TOOLTIP_TEXT_NO_FILE_LOADED = "No file loaded.";
        /// <summary>
        /// Shows the full path on hover, since the text box may be too narrow for it.
        /// </summary>
        private void SetLoadedFileToolTipText( string toolTipText )
        {
            m_loadedFileToolTip.SetToolTip( this.tbLoadedFile, toolTipText );
        }
        /// <summary>
        /// The private setter updates the field, the text box and the tooltip together, so the
        /// current file should be changed only through this property.
        /// </summary>
        public string CurrentFilespec
        {
            get { return m_currentFilespec; }
            private set
            {
                m_currentFilespec = value;
                SetLoadedFileDisplay( tbLoadedFile, value );
                SetLoadedFileToolTipText( value );
            }
        }

        /// <summary>
        /// Puts the caret at the end of the text, so the end of a long path, which holds the file
        /// name, stays in view.
        /// </summary>
        private void SetLoadedFileDisplay( TextBox tbox, string loadedFileDisplayText )
        {
            tbox.Text = loadedFileDisplayText;
            tbox.SelectionStart = tbox.TextLength;
            tbox.SelectionLength = 0;
        }

        private void btnOpenXYZMap_Click( object sender, EventArgs e )
        {
            OpenFileWithDialog();
        }

        /// <summary>
        /// Writes through ROIData. Only on SUCCESS does it record filespec as current and clear the
        /// unsaved flag; on failure nothing changes here and the result is dropped. Every caller in
        /// this class passes m_currentFilespec.
        /// </summary>
        private void SaveToFile( string filespec )
        {
            if ( BriroTra.Common.ReturnValue.ResultValue.SUCCESS == m_positions.SaveToFile( m_currentFilespec ).Result )
            {
                CurrentFilespec = filespec;
                SetUnsavedDataExists( false );
            }
        }

        public string InitialFileSaveFolder
        {
            get { return m_InitialFileSaveFolder; }
            set { m_InitialFileSaveFolder = value; }
        }

        /// <summary>
        /// A successful open selects row 0 and scrolls to it. A cancelled dialog returns FAILURE
        /// with a message and leaves the list and the current file unchanged.
        /// </summary>
        public BriroTra.Common.ReturnValue OpenFileWithDialog()
        {
            OpenFileDialog xyzfile = new OpenFileDialog();
            xyzfile.Filter = "roi position files (*.roi)|*.roi";
            xyzfile.InitialDirectory = InitialFileSaveFolder;
            // RestoreDirectory returns the process working directory to its earlier value after
            // the dialog closes.
            xyzfile.RestoreDirectory = true;

            if ( System.Windows.Forms.DialogResult.OK == xyzfile.ShowDialog() )
            {
                BriroTra.Common.ReturnValue retval = OpenFile( xyzfile.FileName );
                if ( retval.Success )
                {
                    roiDataGridView.SelectSingleRowAdjScroll( 0 );
                }

                return retval;
            }
            else
            {
                BriroTra.Common.ReturnValue retval = new Common.ReturnValue( BriroTra.Common.ReturnValue.ResultValue.FAILURE );
                retval.Message.Val = "Open dialog result indicates failure to designate a file.";
                return retval;
            }
        }

        public string LabwareFolder { get; set; }

        /// <summary>
        /// An empty string returns FAILURE without touching the list. A relative path is resolved
        /// against the working directory. A null filespec makes GetFullPath throw; the catch logs
        /// it with code 5721 and returns FAILURE with that message.
        /// </summary>
        public BriroTra.Common.ReturnValue OpenFile( string filespec )
        {
            if ( string.Empty == filespec )
            {
                BriroTra.Common.ReturnValue retval = new Common.ReturnValue( BriroTra.Common.ReturnValue.ResultValue.FAILURE );
                retval.Message.Val = "Error: ROIEditor.OpenFile(string filespec): filespec argument is an empty string.";
                return retval;
            }
            try
            {
                // The full path is what gets stored as the current file, so later saves do not
                // depend on the working directory.
                string fullpath = Path.GetFullPath(filespec);
                var result = m_positions.LoadFromFile(fullpath);
                if (BriroTra.Common.ReturnValue.ResultValue.SUCCESS == result.Result)
                {
                    CurrentFilespec = fullpath;
                    SetUnsavedDataExists(false);
                }
                else
                {
                    // Clearing the property first empties the tooltip; the failure text must be
                    // written after it, because the setter overwrites the text box.
                    CurrentFilespec = "";
                    SetLoadedFileDisplay(tbLoadedFile, FILE_LOAD_FAILED_MSG);
                }
                return result;
            }
            catch ( System.Exception ex )
            {
                string message = string.Format( "ROIEditor.OpenFile exception. Called with filespec \"{0}\".", filespec );
                message += " Exception: " + ex.Message;
                Program.Log( 5721, message );
                BriroTra.Common.ReturnValue retval = new Common.ReturnValue( BriroTra.Common.ReturnValue.ResultValue.FAILURE );
                retval.Message.Val = message;
                return retval;
            }
        }

        private const string FILE_LOAD_FAILED_MSG = "<File load failed.>";

        /// <summary>
        /// Mirrors OpenFileWithDialog: on a successful save the chosen path becomes current and the
        /// flag clears; cancel returns FAILURE.
        /// </summary>
        private BriroTra.Common.ReturnValue SaveToFileWithDialog()
        {
            SaveFileDialog xyzfile = new SaveFileDialog();
            xyzfile.Filter = "roi position files (*.roi)|*.roi";
            xyzfile.InitialDirectory = InitialFileSaveFolder;
            xyzfile.RestoreDirectory = true;
            if ( System.Windows.Forms.DialogResult.OK == xyzfile.ShowDialog() )
            {
                BriroTra.Common.ReturnValue retval = m_positions.SaveToFile( xyzfile.FileName );
                if ( BriroTra.Common.ReturnValue.ResultValue.SUCCESS == retval.Result )
                {
                    CurrentFilespec = xyzfile.FileName;
                    SetUnsavedDataExists( false );
                }
                return retval;
            }
            else
            {
                BriroTra.Common.ReturnValue retval = new Common.ReturnValue( BriroTra.Common.ReturnValue.ResultValue.FAILURE );
                retval.Message.Val = "Save dialog result indicates failure to designate a file.";
                return retval;
            }
        }

        /// <summary>
        /// The button labelled Insert. With no selection it appends. Otherwise it inserts at the
        /// selected index, so the new row takes that index: with row 2 selected, the new position
        /// becomes row 2 and the old row 2 moves to 3. In both cases the list is then saved to the
        /// current file.
        /// </summary>
        private void btnAddCurrentPosition_Click( object sender, EventArgs e )
        {
            if ( 0 == this.roiDataGridView.SelectedRows.Count )    //If no selection, append to list.
            {
                m_positions.Append( MakePositionObjectFromCurrentPosition() );
                SaveToFile( m_currentFilespec );
            }
            else    //Otherwise, insert before the selected row.
            {
                m_positions.Insert( this.roiDataGridView.SelectedRows[ 0 ].Index, MakePositionObjectFromCurrentPosition() );
                SaveToFile( m_currentFilespec );
            }
        }

        // Returns an XYZPosition object that contains the current position.
        private ROIData.XYZPosition MakePositionObjectFromCurrentPosition()
        {
            float x = 0;
            float y = 0;
            float z = 0;
            GetXPosition( out x );
            GetYPosition( out y );
            GetAbsoluteZPositionMillimeters( ref z );

            ROIData.XYZPosition pos = new ROIData.XYZPosition();
            // Float to double is an exact widening, so the stored values equal the floats returned
            // by the readers.
            pos.x = Convert.ToDouble( x );
            pos.y = Convert.ToDouble( y );
            pos.z = Convert.ToDouble( z );

            return pos;
        }


        // Use delegates to call functions on objects that we don't know/don't care about, but we need them to do something.
        private void SetupDelegates()
        {
            this.GetXPosition = new BriroTra.ROIEditor.GetCoordMillimeters( this.GetXPositionDelegateCaller );
            this.GetYPosition = new BriroTra.ROIEditor.GetCoordMillimeters( this.GetYPositionDelegateCaller );
            this.GetAbsoluteZPositionMillimeters = new BriroTra.ROIEditor.GetZMillimeters( this.GetAbsoluteZPositionMillimetersDelegateCaller );
            // Each anonymous wrapper reads its public field at call time, so the host can assign
            // or replace the mover after construction. The && short-circuit returns false instead
            // of invoking a null field.
            this.MoveX = new BriroTra.ROIEditor.MoveAxisDelType(
                delegate (float coord) { return this.MoveXDel != null && this.MoveXDel.Invoke( coord ); } );
            this.MoveY = new BriroTra.ROIEditor.MoveAxisDelType(
                delegate (float coord) { return this.MoveYDel != null && this.MoveYDel.Invoke( coord ); } );
            this.MoveZStageToAbsolutePositionMillimeters = new BriroTra.ROIEditor.MoveAxisDelType(
                delegate (float coord) { return this.MoveZStageToAbsolutePositionMillimetersDel != null && this.MoveZStageToAbsolutePositionMillimetersDel.Invoke( coord ); } );
        }

        /// <summary>
        /// Same pattern as the move wrappers: forward when the host delegate is set, otherwise
        /// write 0 and return false.
        /// </summary>
        private bool GetXPositionDelegateCaller( out float coord )
        {
            if ( this.GetXPositionDel != null )
            {
                return this.GetXPositionDel( out coord );
            }
            else
            {
                coord = 0;
                return false;
            }
        }

        private bool GetYPositionDelegateCaller( out float coord )
        {
            if ( this.GetYPositionDel != null )
            {
                return this.GetYPositionDel( out coord );
            }
            else
            {
                coord = 0;
                return false;
            }
        }

        /// <summary>
        /// Unlike the X and Y readers, the ref parameter also lets the host see the value passed
        /// in.
        /// </summary>
        private bool GetAbsoluteZPositionMillimetersDelegateCaller( ref float coord )
        {
            if ( this.GetAbsoluteZPositionMillimetersDel != null )
            {
                return this.GetAbsoluteZPositionMillimetersDel( ref coord );
            }
            else
            {
                coord = 0;
                return false;
            }
        }

        /// <summary>
        /// The button labelled Add always appends and, unlike Insert and Delete, does not save the
        /// file.
        /// </summary>
        private void btnAppendCurrentPosition_Click( object sender, EventArgs e )
        {
            m_positions.Append( MakePositionObjectFromCurrentPosition() );
        }

        private void xyzDataGridView1_CellClick( object sender, DataGridViewCellEventArgs e )
        {
            SelectRowIfNotSelected( e.RowIndex );
        }

        /// <summary>
        /// EditMode is EditProgrammatically, so this BeginEdit is the only place a cell opens for
        /// editing; false leaves its text unselected.
        /// </summary>
        private void xyzDataGridView1_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
        {
            roiDataGridView.BeginEdit( false );
            SelectRowIfNotSelected( e.RowIndex );
        }

        /// <summary>
        /// Only the first selected row is compared, which is enough because FullRowSelect limits a
        /// click to one row.
        /// </summary>
        private void SelectRowIfNotSelected( int rowIndex )
        {
            if ( roiDataGridView.SelectedRows.Count  == 0 ||        //When no row is selected,
                 roiDataGridView.SelectedRows[ 0 ].Index != rowIndex )      //or when a different row is selected,
            {
                roiDataGridView.SelectSingleRow( rowIndex );        //Select the row.
            }
        }

        // Highlight the corresponding row as the user changes the selection.
        private void HighlightSingleRow( int index )
        {
            foreach ( DataGridViewRow row in this.roiDataGridView.Rows )
            {
                if ( row.Index == index )
                {
                    row.DefaultCellStyle.BackColor = HIGHLIGHT_COLOR;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.Empty;
                }
            }
        }

        // Validate the data dommited in the grid.
        private void xyzDataGridView1_CellValidating( object sender, DataGridViewCellValidatingEventArgs e )
        {
            roiDataGridView.Rows[ e.RowIndex ].ErrorText = "";
            DataGridViewColumn column = roiDataGridView.Columns[ e.ColumnIndex ];
            if ( column.Name == "ID" )
            {
                // Whitelist characters: a-z, A-Z, 0-9, -, +, _
                Regex regex = new Regex( @"^[-+_a-zA-Z0-9]*$" );
                if ( !regex.IsMatch( e.FormattedValue.ToString() ) )
                {
                    MessageBox.Show( "The ID value can only contain these characters: a-z, A-Z, 0-9, -, +, _" );
                    e.Cancel = true;
                }
                // Runs even after a failed character check, so a value that breaks both rules
                // shows two message boxes.
                if ( !IdIsUnique( e ) )
                {
                    MessageBox.Show( "The ID entered is already in use. The ID value must be unique in the list." );
                    e.Cancel = true;
                }
            }
            else if ( column.Name == "x" || column.Name == "y" || column.Name == "z" )
            {
                double x;
                // TryParse uses the current culture; "abc" or an empty cell is rejected, while
                // "1.5" is accepted where the decimal separator is a dot.
                if ( !Double.TryParse( e.FormattedValue.ToString(), out x ) )
                {
                    MessageBox.Show( "The coordinate values must be numbers." );
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Compares formatted text, so the check is case-sensitive. It skips the row being edited,
        /// so keeping a row's own ID passes: with rows A1 and B2, changing row 0 to A1 passes, but
        /// changing row 1 to A1 fails.
        /// </summary>
        private bool IdIsUnique( DataGridViewCellValidatingEventArgs e )
        {
            foreach ( DataGridViewRow row in roiDataGridView.Rows )
            {
                if ( ( e.RowIndex != row.Index )                                                                //False when it's a row edit, not a row add.
                     && ( ( row.Cells[ "ID" ].FormattedValue.ToString() == e.FormattedValue.ToString() ) ) )    //Match an existing ID.
                {
                    return false;
                }
            }
            return true;
        }

        private void xyzDataGridView1_CellValidated( object sender, DataGridViewCellEventArgs e )
        {
            roiDataGridView.Rows[ e.RowIndex ].ErrorText = string.Empty;
        }

        /// <summary>
        /// Deletes the first selected row, then selects the same index, which now holds the row
        /// that was below it: deleting row 3 of 5 leaves the former row 4 selected at index 3. The
        /// file is then saved.
        /// </summary>
        private void btnDeleteSelectedRow_Click( object sender, EventArgs e )
        {
            if ( this.roiDataGridView.SelectedRows.Count > 0 )
            {
                int idx = this.roiDataGridView.SelectedRows[ 0 ].Index;
                this.m_positions.DeleteItem( idx );
                roiDataGridView.SelectSingleRowAdjScroll( idx );
                SaveToFile( m_currentFilespec );
            }
        }

        /// <summary>
        /// Clears selection cell by cell rather than with one grid-wide call.
        /// </summary>
        private void UnselectAllCells()
        {
            if ( this.roiDataGridView.SelectedCells.Count > 0 )
            {
                foreach ( DataGridViewCell cell in this.roiDataGridView.SelectedCells )
                {
                    cell.Selected = false;
                }
            }
        }

        /// <summary>
        /// Resets the list and forgets the current file; the text box is cleared explicitly after
        /// the property setter writes the empty name.
        /// </summary>
        private void btnNewXYZMap_Click( object sender, EventArgs e )
        {
            m_positions.Clear();
            CurrentFilespec = string.Empty;
            tbLoadedFile.Clear();
        }

        public float XCalibrationOffsetMillimeters { get; set; }
        public float YCalibrationOffsetMillimeters { get; set; }

        /// <summary>
        /// The stored doubles are cast to float for the movers, which rounds to float precision.
        /// The axes are moved in the fixed order X, Y, then Z, each result is ignored, and nothing
        /// happens when no row is selected.
        /// </summary>
        private void btnGoToSelectedPosition_Click( object sender, EventArgs e )
        {
            ROIData.XYZPosition selectedPosition;
            if ( this.roiDataGridView.GetSelectedPosition( out selectedPosition ) )
            {
                this.MoveX( (float)selectedPosition.x );
                this.MoveY( (float)selectedPosition.y );
                this.MoveZStageToAbsolutePositionMillimeters( (float)selectedPosition.z );
            }
        }

        private void ROIEditor_FormClosing( object sender, FormClosingEventArgs e )
        {
            if ( e.CloseReason == CloseReason.UserClosing )
            {
                // A user close only hides the form. The static instance stays usable, so the
                // same window and its list come back on the next show. Other close reasons, such
                // as application exit, let the form close.
                e.Cancel = true;
                this.Hide();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAddCurrentPosition;
        private System.Windows.Forms.Label lblLoadedFile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnOpenXYZMap;
        private System.Windows.Forms.Button btnNewXYZMap;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn11;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn12;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn13;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn14;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn15;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn1;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn2;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn3;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn4;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn5;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn6;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn7;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn8;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn9;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn10;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn16;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn17;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn18;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn19;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn20;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn21;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn22;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn23;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn24;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn25;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn26;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn27;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn28;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn29;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn30;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn31;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn32;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn33;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn34;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn35;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn36;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn37;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn38;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn39;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn40;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn41;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn42;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn43;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn44;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn45;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn46;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn47;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn48;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn49;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn50;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn51;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn52;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn53;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn54;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn55;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn56;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn57;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn58;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn59;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn60;
        private XYZDataGridView roiDataGridView;
        private System.Windows.Forms.Button btnAppendCurrentPosition;
        private System.Windows.Forms.Button btnSaveXYZMap;
        private System.Windows.Forms.Button btnDeleteSelectedRow;
        private System.Windows.Forms.Button btnGoToSelectedPosition;
        private System.Windows.Forms.TextBox tbLoadedFile;

        /// <summary>
        /// components stays null unless the designer adds container components, so only the base
        /// disposal runs in that case.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds and places the controls and wires each button, grid and closing event to its
        /// handler. The grid has AllowUserToAddRows off and EditProgrammatically mode, so rows come
        /// only through ROIData and cells open only from the double-click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROIEditor));
            panel1 = new System.Windows.Forms.Panel();
            tbLoadedFile = new System.Windows.Forms.TextBox();
            btnGoToSelectedPosition = new System.Windows.Forms.Button();
            btnDeleteSelectedRow = new System.Windows.Forms.Button();
            btnSaveXYZMap = new System.Windows.Forms.Button();
            btnAppendCurrentPosition = new System.Windows.Forms.Button();
            roiDataGridView = new XYZDataGridView();
            btnAddCurrentPosition = new System.Windows.Forms.Button();
            lblLoadedFile = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            btnSaveAs = new System.Windows.Forms.Button();
            btnOpenXYZMap = new System.Windows.Forms.Button();
            btnNewXYZMap = new System.Windows.Forms.Button();
            dataGridViewColumn46 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn47 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn48 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn49 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn50 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn41 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn42 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn43 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn44 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn45 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn36 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn37 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn38 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn39 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn40 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn31 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn32 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn33 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn34 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn35 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn26 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn27 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn28 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn29 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn30 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn11 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn12 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn13 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn14 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn15 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn1 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn2 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn3 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn4 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn5 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn6 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn7 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn8 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn9 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn10 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn16 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn17 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn18 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn19 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn20 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn21 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn22 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn23 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn24 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn25 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn51 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn52 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn53 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn54 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn55 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn56 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn57 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn58 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn59 = new System.Windows.Forms.DataGridViewColumn();
            dataGridViewColumn60 = new System.Windows.Forms.DataGridViewColumn();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)roiDataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Controls.Add(tbLoadedFile);
            panel1.Controls.Add(btnGoToSelectedPosition);
            panel1.Controls.Add(btnDeleteSelectedRow);
            panel1.Controls.Add(btnSaveXYZMap);
            panel1.Controls.Add(btnAppendCurrentPosition);
            panel1.Controls.Add(roiDataGridView);
            panel1.Controls.Add(btnAddCurrentPosition);
            panel1.Controls.Add(lblLoadedFile);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(btnSaveAs);
            panel1.Controls.Add(btnOpenXYZMap);
            panel1.Controls.Add(btnNewXYZMap);
            panel1.Location = new System.Drawing.Point(8, 8);
            panel1.Margin = new System.Windows.Forms.Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(789, 322);
            panel1.TabIndex = 18;
            // 
            // tbLoadedFile
            // 
            tbLoadedFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tbLoadedFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tbLoadedFile.Location = new System.Drawing.Point(2, 48);
            tbLoadedFile.Margin = new System.Windows.Forms.Padding(2);
            tbLoadedFile.Name = "tbLoadedFile";
            tbLoadedFile.ReadOnly = true;
            tbLoadedFile.Size = new System.Drawing.Size(359, 26);
            tbLoadedFile.TabIndex = 31;
            // 
            // btnGoToSelectedPosition
            // 
            btnGoToSelectedPosition.Location = new System.Drawing.Point(593, 0);
            btnGoToSelectedPosition.Margin = new System.Windows.Forms.Padding(2);
            btnGoToSelectedPosition.Name = "btnGoToSelectedPosition";
            btnGoToSelectedPosition.Size = new System.Drawing.Size(101, 43);
            btnGoToSelectedPosition.TabIndex = 30;
            btnGoToSelectedPosition.Text = "Move stage to selected coords";
            btnGoToSelectedPosition.UseVisualStyleBackColor = true;
            btnGoToSelectedPosition.Click += new System.EventHandler(btnGoToSelectedPosition_Click);
            // 
            // btnDeleteSelectedRow
            // 
            btnDeleteSelectedRow.Location = new System.Drawing.Point(698, 0);
            btnDeleteSelectedRow.Margin = new System.Windows.Forms.Padding(2);
            btnDeleteSelectedRow.Name = "btnDeleteSelectedRow";
            btnDeleteSelectedRow.Size = new System.Drawing.Size(86, 43);
            btnDeleteSelectedRow.TabIndex = 29;
            btnDeleteSelectedRow.Text = "Delete";
            btnDeleteSelectedRow.UseVisualStyleBackColor = true;
            btnDeleteSelectedRow.Click += new System.EventHandler(btnDeleteSelectedRow_Click);
            // 
            // btnSaveXYZMap
            // 
            btnSaveXYZMap.Location = new System.Drawing.Point(186, 0);
            btnSaveXYZMap.Margin = new System.Windows.Forms.Padding(2);
            btnSaveXYZMap.Name = "btnSaveXYZMap";
            btnSaveXYZMap.Size = new System.Drawing.Size(80, 22);
            btnSaveXYZMap.TabIndex = 28;
            btnSaveXYZMap.Text = "Save";
            btnSaveXYZMap.UseVisualStyleBackColor = true;
            btnSaveXYZMap.Click += new System.EventHandler(btnSaveXYZMap_Click);
            // 
            // btnAppendCurrentPosition
            // 
            btnAppendCurrentPosition.Location = new System.Drawing.Point(494, 0);
            btnAppendCurrentPosition.Margin = new System.Windows.Forms.Padding(2);
            btnAppendCurrentPosition.Name = "btnAppendCurrentPosition";
            btnAppendCurrentPosition.Size = new System.Drawing.Size(94, 43);
            btnAppendCurrentPosition.TabIndex = 27;
            btnAppendCurrentPosition.Text = "Add";
            btnAppendCurrentPosition.UseVisualStyleBackColor = true;
            btnAppendCurrentPosition.Click += new System.EventHandler(btnAppendCurrentPosition_Click);
            // 
            // roiDataGridView
            // 
            roiDataGridView.AllowUserToAddRows = false;
            roiDataGridView.AllowUserToResizeColumns = false;
            roiDataGridView.AllowUserToResizeRows = false;
            roiDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            roiDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            roiDataGridView.Location = new System.Drawing.Point(368, 47);
            roiDataGridView.Margin = new System.Windows.Forms.Padding(2);
            roiDataGridView.Name = "roiDataGridView";
            roiDataGridView.RowHeadersVisible = false;
            // A click selects its whole row: under Mono the grid's own cell selection comes after
            // CellClick and would clear the row selected there, so Move found no selected row.
            roiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            roiDataGridView.RowTemplate.Height = 24;
            roiDataGridView.Size = new System.Drawing.Size(419, 271);
            roiDataGridView.TabIndex = 26;
            roiDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(xyzDataGridView1_CellClick);
            roiDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(xyzDataGridView1_CellDoubleClick);
            roiDataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(xyzDataGridView1_CellValidated);
            roiDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(xyzDataGridView1_CellValidating);
            // 
            // btnAddCurrentPosition
            // 
            btnAddCurrentPosition.Location = new System.Drawing.Point(366, 0);
            btnAddCurrentPosition.Margin = new System.Windows.Forms.Padding(2);
            btnAddCurrentPosition.Name = "btnAddCurrentPosition";
            btnAddCurrentPosition.Size = new System.Drawing.Size(123, 43);
            btnAddCurrentPosition.TabIndex = 25;
            btnAddCurrentPosition.Text = "Insert";
            btnAddCurrentPosition.UseVisualStyleBackColor = true;
            btnAddCurrentPosition.Click += new System.EventHandler(btnAddCurrentPosition_Click);
            // 
            // lblLoadedFile
            // 
            lblLoadedFile.AutoSize = true;
            lblLoadedFile.Location = new System.Drawing.Point(-1, 34);
            lblLoadedFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLoadedFile.Name = "lblLoadedFile";
            lblLoadedFile.Size = new System.Drawing.Size(45, 13);
            lblLoadedFile.TabIndex = 22;
            lblLoadedFile.Text = "ROI File";
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox1.Location = new System.Drawing.Point(0, 78);
            pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(360, 241);
            pictureBox1.TabIndex = 21;
            pictureBox1.TabStop = false;
            // 
            // btnSaveAs
            // 
            btnSaveAs.Location = new System.Drawing.Point(280, 0);
            btnSaveAs.Margin = new System.Windows.Forms.Padding(2);
            btnSaveAs.Name = "btnSaveAs";
            btnSaveAs.Size = new System.Drawing.Size(80, 22);
            btnSaveAs.TabIndex = 19;
            btnSaveAs.Text = "Save as";
            btnSaveAs.UseVisualStyleBackColor = true;
            btnSaveAs.Click += new System.EventHandler(btnSaveAs_Click);
            // 
            // btnOpenXYZMap
            // 
            btnOpenXYZMap.Location = new System.Drawing.Point(94, 0);
            btnOpenXYZMap.Margin = new System.Windows.Forms.Padding(2);
            btnOpenXYZMap.Name = "btnOpenXYZMap";
            btnOpenXYZMap.Size = new System.Drawing.Size(80, 22);
            btnOpenXYZMap.TabIndex = 18;
            btnOpenXYZMap.Text = "Open";
            btnOpenXYZMap.UseVisualStyleBackColor = true;
            btnOpenXYZMap.Click += new System.EventHandler(btnOpenXYZMap_Click);
            // 
            // btnNewXYZMap
            // 
            btnNewXYZMap.Location = new System.Drawing.Point(0, 0);
            btnNewXYZMap.Margin = new System.Windows.Forms.Padding(2);
            btnNewXYZMap.Name = "btnNewXYZMap";
            btnNewXYZMap.Size = new System.Drawing.Size(80, 22);
            btnNewXYZMap.TabIndex = 17;
            btnNewXYZMap.Text = "New";
            btnNewXYZMap.UseVisualStyleBackColor = true;
            btnNewXYZMap.Click += new System.EventHandler(btnNewXYZMap_Click);
            // 
            // dataGridViewColumn46
            // 
            dataGridViewColumn46.DataPropertyName = "Order";
            dataGridViewColumn46.HeaderText = "Order";
            dataGridViewColumn46.Name = "dataGridViewColumn46";
            // 
            // dataGridViewColumn47
            // 
            dataGridViewColumn47.DataPropertyName = "ID";
            dataGridViewColumn47.HeaderText = "ID";
            dataGridViewColumn47.Name = "dataGridViewColumn47";
            // 
            // dataGridViewColumn48
            // 
            dataGridViewColumn48.DataPropertyName = "x";
            dataGridViewColumn48.HeaderText = "x";
            dataGridViewColumn48.Name = "dataGridViewColumn48";
            // 
            // dataGridViewColumn49
            // 
            dataGridViewColumn49.DataPropertyName = "y";
            dataGridViewColumn49.HeaderText = "y";
            dataGridViewColumn49.Name = "dataGridViewColumn49";
            // 
            // dataGridViewColumn50
            // 
            dataGridViewColumn50.DataPropertyName = "z";
            dataGridViewColumn50.HeaderText = "z";
            dataGridViewColumn50.Name = "dataGridViewColumn50";
            // 
            // dataGridViewColumn41
            // 
            dataGridViewColumn41.DataPropertyName = "Order";
            dataGridViewColumn41.HeaderText = "Order";
            dataGridViewColumn41.Name = "dataGridViewColumn41";
            // 
            // dataGridViewColumn42
            // 
            dataGridViewColumn42.DataPropertyName = "ID";
            dataGridViewColumn42.HeaderText = "ID";
            dataGridViewColumn42.Name = "dataGridViewColumn42";
            // 
            // dataGridViewColumn43
            // 
            dataGridViewColumn43.DataPropertyName = "x";
            dataGridViewColumn43.HeaderText = "x";
            dataGridViewColumn43.Name = "dataGridViewColumn43";
            // 
            // dataGridViewColumn44
            // 
            dataGridViewColumn44.DataPropertyName = "y";
            dataGridViewColumn44.HeaderText = "y";
            dataGridViewColumn44.Name = "dataGridViewColumn44";
            // 
            // dataGridViewColumn45
            // 
            dataGridViewColumn45.DataPropertyName = "z";
            dataGridViewColumn45.HeaderText = "z";
            dataGridViewColumn45.Name = "dataGridViewColumn45";
            // 
            // dataGridViewColumn36
            // 
            dataGridViewColumn36.DataPropertyName = "Order";
            dataGridViewColumn36.HeaderText = "Order";
            dataGridViewColumn36.Name = "dataGridViewColumn36";
            // 
            // dataGridViewColumn37
            // 
            dataGridViewColumn37.DataPropertyName = "ID";
            dataGridViewColumn37.HeaderText = "ID";
            dataGridViewColumn37.Name = "dataGridViewColumn37";
            // 
            // dataGridViewColumn38
            // 
            dataGridViewColumn38.DataPropertyName = "x";
            dataGridViewColumn38.HeaderText = "x";
            dataGridViewColumn38.Name = "dataGridViewColumn38";
            // 
            // dataGridViewColumn39
            // 
            dataGridViewColumn39.DataPropertyName = "y";
            dataGridViewColumn39.HeaderText = "y";
            dataGridViewColumn39.Name = "dataGridViewColumn39";
            // 
            // dataGridViewColumn40
            // 
            dataGridViewColumn40.DataPropertyName = "z";
            dataGridViewColumn40.HeaderText = "z";
            dataGridViewColumn40.Name = "dataGridViewColumn40";
            // 
            // dataGridViewColumn31
            // 
            dataGridViewColumn31.DataPropertyName = "Order";
            dataGridViewColumn31.HeaderText = "Order";
            dataGridViewColumn31.Name = "dataGridViewColumn31";
            // 
            // dataGridViewColumn32
            // 
            dataGridViewColumn32.DataPropertyName = "ID";
            dataGridViewColumn32.HeaderText = "ID";
            dataGridViewColumn32.Name = "dataGridViewColumn32";
            // 
            // dataGridViewColumn33
            // 
            dataGridViewColumn33.DataPropertyName = "x";
            dataGridViewColumn33.HeaderText = "x";
            dataGridViewColumn33.Name = "dataGridViewColumn33";
            // 
            // dataGridViewColumn34
            // 
            dataGridViewColumn34.DataPropertyName = "y";
            dataGridViewColumn34.HeaderText = "y";
            dataGridViewColumn34.Name = "dataGridViewColumn34";
            // 
            // dataGridViewColumn35
            // 
            dataGridViewColumn35.DataPropertyName = "z";
            dataGridViewColumn35.HeaderText = "z";
            dataGridViewColumn35.Name = "dataGridViewColumn35";
            // 
            // dataGridViewColumn26
            // 
            dataGridViewColumn26.DataPropertyName = "Order";
            dataGridViewColumn26.HeaderText = "Order";
            dataGridViewColumn26.Name = "dataGridViewColumn26";
            // 
            // dataGridViewColumn27
            // 
            dataGridViewColumn27.DataPropertyName = "ID";
            dataGridViewColumn27.HeaderText = "ID";
            dataGridViewColumn27.Name = "dataGridViewColumn27";
            // 
            // dataGridViewColumn28
            // 
            dataGridViewColumn28.DataPropertyName = "x";
            dataGridViewColumn28.HeaderText = "x";
            dataGridViewColumn28.Name = "dataGridViewColumn28";
            // 
            // dataGridViewColumn29
            // 
            dataGridViewColumn29.DataPropertyName = "y";
            dataGridViewColumn29.HeaderText = "y";
            dataGridViewColumn29.Name = "dataGridViewColumn29";
            // 
            // dataGridViewColumn30
            // 
            dataGridViewColumn30.DataPropertyName = "z";
            dataGridViewColumn30.HeaderText = "z";
            dataGridViewColumn30.Name = "dataGridViewColumn30";
            // 
            // dataGridViewColumn11
            // 
            dataGridViewColumn11.HeaderText = "Order";
            dataGridViewColumn11.Name = "dataGridViewColumn11";
            // 
            // dataGridViewColumn12
            // 
            dataGridViewColumn12.HeaderText = "ID";
            dataGridViewColumn12.Name = "dataGridViewColumn12";
            // 
            // dataGridViewColumn13
            // 
            dataGridViewColumn13.HeaderText = "x";
            dataGridViewColumn13.Name = "dataGridViewColumn13";
            // 
            // dataGridViewColumn14
            // 
            dataGridViewColumn14.HeaderText = "y";
            dataGridViewColumn14.Name = "dataGridViewColumn14";
            // 
            // dataGridViewColumn15
            // 
            dataGridViewColumn15.HeaderText = "z";
            dataGridViewColumn15.Name = "dataGridViewColumn15";
            // 
            // dataGridViewColumn1
            // 
            dataGridViewColumn1.HeaderText = "Order";
            dataGridViewColumn1.Name = "dataGridViewColumn1";
            // 
            // dataGridViewColumn2
            // 
            dataGridViewColumn2.HeaderText = "ID";
            dataGridViewColumn2.Name = "dataGridViewColumn2";
            // 
            // dataGridViewColumn3
            // 
            dataGridViewColumn3.HeaderText = "x";
            dataGridViewColumn3.Name = "dataGridViewColumn3";
            // 
            // dataGridViewColumn4
            // 
            dataGridViewColumn4.HeaderText = "y";
            dataGridViewColumn4.Name = "dataGridViewColumn4";
            // 
            // dataGridViewColumn5
            // 
            dataGridViewColumn5.HeaderText = "z";
            dataGridViewColumn5.Name = "dataGridViewColumn5";
            // 
            // dataGridViewColumn6
            // 
            dataGridViewColumn6.HeaderText = "Order";
            dataGridViewColumn6.Name = "dataGridViewColumn6";
            // 
            // dataGridViewColumn7
            // 
            dataGridViewColumn7.HeaderText = "ID";
            dataGridViewColumn7.Name = "dataGridViewColumn7";
            // 
            // dataGridViewColumn8
            // 
            dataGridViewColumn8.HeaderText = "x";
            dataGridViewColumn8.Name = "dataGridViewColumn8";
            // 
            // dataGridViewColumn9
            // 
            dataGridViewColumn9.HeaderText = "y";
            dataGridViewColumn9.Name = "dataGridViewColumn9";
            // 
            // dataGridViewColumn10
            // 
            dataGridViewColumn10.HeaderText = "z";
            dataGridViewColumn10.Name = "dataGridViewColumn10";
            // 
            // dataGridViewColumn16
            // 
            dataGridViewColumn16.DataPropertyName = "Order";
            dataGridViewColumn16.HeaderText = "Order";
            dataGridViewColumn16.Name = "dataGridViewColumn16";
            // 
            // dataGridViewColumn17
            // 
            dataGridViewColumn17.DataPropertyName = "ID";
            dataGridViewColumn17.HeaderText = "ID";
            dataGridViewColumn17.Name = "dataGridViewColumn17";
            // 
            // dataGridViewColumn18
            // 
            dataGridViewColumn18.DataPropertyName = "x";
            dataGridViewColumn18.HeaderText = "x";
            dataGridViewColumn18.Name = "dataGridViewColumn18";
            // 
            // dataGridViewColumn19
            // 
            dataGridViewColumn19.DataPropertyName = "y";
            dataGridViewColumn19.HeaderText = "y";
            dataGridViewColumn19.Name = "dataGridViewColumn19";
            // 
            // dataGridViewColumn20
            // 
            dataGridViewColumn20.DataPropertyName = "z";
            dataGridViewColumn20.HeaderText = "z";
            dataGridViewColumn20.Name = "dataGridViewColumn20";
            // 
            // dataGridViewColumn21
            // 
            dataGridViewColumn21.DataPropertyName = "Order";
            dataGridViewColumn21.HeaderText = "Order";
            dataGridViewColumn21.Name = "dataGridViewColumn21";
            // 
            // dataGridViewColumn22
            // 
            dataGridViewColumn22.DataPropertyName = "ID";
            dataGridViewColumn22.HeaderText = "ID";
            dataGridViewColumn22.Name = "dataGridViewColumn22";
            // 
            // dataGridViewColumn23
            // 
            dataGridViewColumn23.DataPropertyName = "x";
            dataGridViewColumn23.HeaderText = "x";
            dataGridViewColumn23.Name = "dataGridViewColumn23";
            // 
            // dataGridViewColumn24
            // 
            dataGridViewColumn24.DataPropertyName = "y";
            dataGridViewColumn24.HeaderText = "y";
            dataGridViewColumn24.Name = "dataGridViewColumn24";
            // 
            // dataGridViewColumn25
            // 
            dataGridViewColumn25.DataPropertyName = "z";
            dataGridViewColumn25.HeaderText = "z";
            dataGridViewColumn25.Name = "dataGridViewColumn25";
            // 
            // dataGridViewColumn51
            // 
            dataGridViewColumn51.DataPropertyName = "Order";
            dataGridViewColumn51.HeaderText = "Order";
            dataGridViewColumn51.Name = "dataGridViewColumn51";
            // 
            // dataGridViewColumn52
            // 
            dataGridViewColumn52.DataPropertyName = "ID";
            dataGridViewColumn52.HeaderText = "ID";
            dataGridViewColumn52.Name = "dataGridViewColumn52";
            // 
            // dataGridViewColumn53
            // 
            dataGridViewColumn53.DataPropertyName = "x";
            dataGridViewColumn53.HeaderText = "x";
            dataGridViewColumn53.Name = "dataGridViewColumn53";
            // 
            // dataGridViewColumn54
            // 
            dataGridViewColumn54.DataPropertyName = "y";
            dataGridViewColumn54.HeaderText = "y";
            dataGridViewColumn54.Name = "dataGridViewColumn54";
            // 
            // dataGridViewColumn55
            // 
            dataGridViewColumn55.DataPropertyName = "z";
            dataGridViewColumn55.HeaderText = "z";
            dataGridViewColumn55.Name = "dataGridViewColumn55";
            // 
            // dataGridViewColumn56
            // 
            dataGridViewColumn56.DataPropertyName = "Order";
            dataGridViewColumn56.HeaderText = "Order";
            dataGridViewColumn56.Name = "dataGridViewColumn56";
            // 
            // dataGridViewColumn57
            // 
            dataGridViewColumn57.DataPropertyName = "ID";
            dataGridViewColumn57.HeaderText = "ID";
            dataGridViewColumn57.Name = "dataGridViewColumn57";
            // 
            // dataGridViewColumn58
            // 
            dataGridViewColumn58.DataPropertyName = "x";
            dataGridViewColumn58.HeaderText = "x";
            dataGridViewColumn58.Name = "dataGridViewColumn58";
            // 
            // dataGridViewColumn59
            // 
            dataGridViewColumn59.DataPropertyName = "y";
            dataGridViewColumn59.HeaderText = "y";
            dataGridViewColumn59.Name = "dataGridViewColumn59";
            // 
            // dataGridViewColumn60
            // 
            dataGridViewColumn60.DataPropertyName = "z";
            dataGridViewColumn60.HeaderText = "z";
            dataGridViewColumn60.Name = "dataGridViewColumn60";
            // 
            // ROIEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(802, 335);
            this.Controls.Add(panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = THIS_CLASS_NAME;
            this.Text = "Region of Interest Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ROIEditor_FormClosing);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(roiDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Millimetre geometry constants named for a 1536-well layout: well pitch, offsets of well
        /// A1, and edge offsets of a viewable area.
        /// </summary>
        private const float m_1536_WELL_PITCH = (float)2.25;     //[mm]
        private const float m_1536_WELL_A1_COLUMN_OFFSET = (float)11.005;  //[mm]
        private const float m_1536_WELL_A1_ROW_OFFSET = (float)7.865;  //[mm]
        private const float m_VIEWABLE_AREA_EDGE_OFFSET_X = (float)9.88;   //[mm]
        private const float m_VIEWABLE_AREA_EDGE_OFFSET_Y = (float)6.74;   //[mm]
    }
}
