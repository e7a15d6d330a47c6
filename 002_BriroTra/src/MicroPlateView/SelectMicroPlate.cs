using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MicroPlateView
{
    /// <summary>
    /// A dialog that lists the microplate configuration files in a folder and lets us select one.
    /// </summary>
    public partial class SelectMicroPlate : Form
    {
        /// <summary>
        /// One instance is reused for every selection. LoadFromFile overwrites its fields, so a
        /// file that cannot be read leaves the previous plate's values in place.
        /// </summary>
        MicroPlateParameters m_selectedMicroPlateParameters;
        string m_path;

        /// <summary>
        /// Path stays null until a listed file is found on selection.
        /// </summary>
        public MicroPlateParameters SelectedMicroPlateParameters { get { return m_selectedMicroPlateParameters; } }
        public string Path { get { return m_path; } }
        public string microplateFolder { get { return m_microplateConfigurationFolder; } }

        // Where do we look for the configuration files!
        //
        private string m_microplateConfigurationFolder = "";

        /// <summary>
        /// Constructor - takes the folder holding the microplate configuration files.
        /// </summary>
        public SelectMicroPlate( string microplateConfigurationFolder )
        {
            InitializeComponent();

            // Default!
            //
            m_selectedMicroPlateParameters = new MicroPlateParameters();

            // Remember the folder to look for the configuration files!
            //
            m_microplateConfigurationFolder = microplateConfigurationFolder;
        }

        /// <summary>
        /// Fills the list when the form opens.
        /// </summary>
        private void SelectMicroPlate_Load( object sender, EventArgs e )
        {
            // Load into the list box!
            //
            this.LoadMicroPlateConfigurationFileInfoIntoList();
        }

        /// <summary>
        /// Clears the list first, so if the folder cannot be read, the list stays empty after the
        /// error message. Only file names are listed, and the full path is rebuilt from the folder
        /// on selection. Directory.GetFiles matches the pattern case-insensitively.
        /// </summary>
        private void LoadMicroPlateConfigurationFileInfoIntoList()
        {
            // Reset the list box!
            //
            this.microPlateConfigurationListBox.Items.Clear();

            // Load the items from the current folder!
            //
            try
            {
                // get *.ELF from the folder!
                //
                string[] elfFilenames = Directory.GetFiles( m_microplateConfigurationFolder, "*.ELF" );

                // Add to the list box!
                //
                foreach ( string elfPath in elfFilenames )
                {
                    // Just want the part after the last '\'!
                    //
                    string elfFilename = System.IO.Path.GetFileName( elfPath );

                    // Add to the list box!
                    //
                    this.microPlateConfigurationListBox.Items.Add( elfFilename );   
                }
            }
            catch ( System.Exception )
            {
                // Tell the world!
                //
                MessageBox.Show( "There was difficulty reading the list files in the folder!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error );

                // Done!
                //
                return;
            }
        }

        public string SelectMicroPlateDetails()
        {
            return m_selectedMicroPlateParameters.MicroPlateDetails();
        }

        // OK Button
        //
        private void okButton_Click( object sender, EventArgs e )
        {
            // SelectedIndex is -1 when nothing is chosen.
            if ( 0 <= microPlateConfigurationListBox.SelectedIndex )
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                this.Close();
            }
            else
            {
                MessageBox.Show( "You must select an item.", "Select Item", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// okButton_Click does not use its arguments, so null is passed for both.
        /// </summary>
        private void microPlateConfigurationListBox_DoubleClick( object sender, EventArgs e )
        {
            // Equivalend functionality!
            //
            this.okButton_Click( null, null );
        }

        /// <summary>
        /// The full path is rebuilt from the folder and the listed name. If the file is gone,
        /// m_path and the details keep showing the previous plate.
        /// </summary>
        private void microPlateConfigurationListBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            // What is the current path?
            //
            string elfPath = m_microplateConfigurationFolder + System.IO.Path.DirectorySeparatorChar + this.microPlateConfigurationListBox.Text;

            // If good, than read it in and show the information about the selected microplate!
            //
            if ( true == File.Exists( elfPath ) )
            {
                // REmember!
                //
                m_path = elfPath;

                // read it!
                //
                this.m_selectedMicroPlateParameters.LoadFromFile( elfPath );

                // Show it!
                //
                this.microPlateDetails.Text = this.m_selectedMicroPlateParameters.MicroPlateDetails();
            }
        }

        private void selectFolderButton_Click( object sender, EventArgs e )
        {
            // Let the use select a new folder!
            //
            if ( DialogResult.OK == this.folderBrowserDialog.ShowDialog() )
            {
                // Re-load the list!
                //
                this.LoadMicroPlateConfigurationFileInfoIntoList();
            }
        }
    }
}
