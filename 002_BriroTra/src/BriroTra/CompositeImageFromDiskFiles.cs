/*
 * Lets the user pick up to four image files, a B&W brightfield plane and blue, green and red
 * planes tagged WHITE, F1, F2 and F3. It checks that each chosen file exists and queues them for
 * MultiFileCompositeCreation, which writes one composite file into an output folder. The checkbox
 * handlers enable, disable or hide each plane's controls. The output folder and the three
 * brightness thresholds are loaded from Globals in the constructor and written back to Globals
 * whenever they change. After a successful create, the composite path and show mode are stored in
 * Globals before an ImageViewForm is opened as an MDI child of the main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace BriroTra
{
    public partial class CompositeImageFromDiskFiles : Form
    {
        /// <summary>
        /// Main form, used only as the MdiParent of the viewer opened after a successful create.
        /// </summary>
        private MainForm m_mainForm;

        /// <summary>
        /// Constructor
        /// </summary>
        public CompositeImageFromDiskFiles(MainForm mainForm)
        {
            // Must run first: every control field is null until the designer code creates them and
            // wires their event handlers.
            InitializeComponent();

            m_mainForm = mainForm;
            // Because handlers are already wired, this assignment raises
            // m_textBoxOutputFolder_TextChanged, which writes the same value back to Globals.
            m_textBoxOutputFolder.Text = Globals.strManualCompositeFileOutputFolder;

            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
            // Minimum..Maximum. The designer sets neither limit, so the defaults of 0 to 100
            // apply, and each Globals threshold must lie in that range. Each assignment also
            // raises the matching ValueChanged handler.
            m_updnBlueBrightnessThreshold.Value = Globals.gF1BrightnessThreshold;
            m_updnGreenBrightnessThreshold.Value = Globals.gF2BrightnessThreshold;
            m_updnRedBrightnessThreshold.Value = Globals.gF3BrightnessThreshold;
        }

        /// <summary>
        /// Create button has been pressed
        /// </summary>
        private void Create_Click(object sender, EventArgs e)
        {
            // Exceptions from directory creation or composite creation are caught below and shown
            // in a message box, so they never escape the click handler.
            try
            {
                // If any of the check boxes are checked create the composite image using the selected color planes
                if (m_checkBoxWhite.Checked || m_checkBoxBlue.Checked || m_checkBoxGreen.Checked || m_checkBoxRed.Checked)
                {
                    // selectedImageType keeps the type of the last checked plane in the order
                    // white, blue, green, red. For example, a white .tif with a red .png gives
                    // "Png", and only that one type is passed to Create.
                    string
                        blueType = "",
                        greenType = "",
                        redType = "",
                        whiteType = "", 
                        selectedImageType = "";

                    // Entries are queued in the fixed order white, blue, green, red, skipping
                    // unchecked planes. Every entry gets sequence number 0 and an empty well/tile
                    // description.
                    Queue<ImageFileInfo> argsImageFileInfoQueue = new Queue<ImageFileInfo>();

                    if (m_checkBoxWhite.Checked)
                    {
                        // An empty textbox also fails this test. Any missing file aborts the whole
                        // create before the output folder is checked or anything is written.
                        if (!File.Exists(m_tbxWhitePath.Text))
                        {
                            MessageBox.Show("White file does not exist!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // An unrecognised extension yields "", which may then become
                        // selectedImageType.
                        whiteType = GetImageType(m_tbxWhitePath.Text);
                        selectedImageType = whiteType;

                        ImageFileInfo ifi;
                        ifi.path = m_tbxWhitePath.Text;
                        ifi.led = E_LED.WHITE;
                        // The magnitude control is hidden by the designer, but its value is still
                        // read here. The cast truncates the decimal, so 12.75 becomes 12.
                        ifi.colorMagnitude = (int)m_updnBlackWhiteMagnitude.Value;
                        ifi.sequenceNumber = 0;
                        ifi.wellTileDescription = "";
                        argsImageFileInfoQueue.Enqueue(ifi);
                    }
                    if (m_checkBoxBlue.Checked)
                    {
                        if (!File.Exists(m_tbxBluePath.Text))
                        {
                            MessageBox.Show("Blue file does not exist!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        blueType = GetImageType(m_tbxBluePath.Text);
                        selectedImageType = blueType;

                        ImageFileInfo ifi;
                        ifi.path = m_tbxBluePath.Text;
                        ifi.led = E_LED.F1;
                        // For colour planes, colorMagnitude carries the brightness threshold,
                        // truncated to an int.
                        ifi.colorMagnitude = (int)m_updnBlueBrightnessThreshold.Value;
                        ifi.sequenceNumber = 0;
                        ifi.wellTileDescription = "";
                        argsImageFileInfoQueue.Enqueue(ifi);
                    }
                    if (m_checkBoxGreen.Checked)
                    {
                        if (!File.Exists(m_tbxGreenPath.Text))
                        {
                            MessageBox.Show("Green file does not exist!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        greenType = GetImageType(m_tbxGreenPath.Text);
                        selectedImageType = greenType;

                        ImageFileInfo ifi;
                        ifi.path = m_tbxGreenPath.Text;
                        ifi.led = E_LED.F2;
                        ifi.colorMagnitude = (int)m_updnGreenBrightnessThreshold.Value;
                        ifi.sequenceNumber = 0;
                        ifi.wellTileDescription = "";
                        argsImageFileInfoQueue.Enqueue(ifi);
                    }
                    if (m_checkBoxRed.Checked)
                    {
                        if (!File.Exists(m_tbxRedPath.Text))
                        {
                            MessageBox.Show("Red file does not exist!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        redType = GetImageType(m_tbxRedPath.Text);
                        selectedImageType = redType;

                        ImageFileInfo ifi;
                        ifi.path = m_tbxRedPath.Text;
                        ifi.led = E_LED.F3;
                        ifi.colorMagnitude = (int)m_updnRedBrightnessThreshold.Value;
                        ifi.sequenceNumber = 0;
                        ifi.wellTileDescription = "";
                        argsImageFileInfoQueue.Enqueue(ifi);
                    }

                    // This check runs only after every checked file has passed, so a missing-file
                    // error takes precedence over a missing folder.
                    if (m_textBoxOutputFolder.Text.Length == 0)
                    {
                        MessageBox.Show("Select an output folder!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Create the output folder if it does not exist
                    Directory.CreateDirectory(m_textBoxOutputFolder.Text);

                    MultiFileCompositeCreation multiFileCompositeCreation = new MultiFileCompositeCreation();
                    // The file name prefix is built from Globals.CompositeColorFileNameRoot. The
                    // resulting path is read back from CompositePath.
                    multiFileCompositeCreation.Create(LumaviewShared.ImageFileNaming.createOnDemandCompositeFilePrefixName(Globals.CompositeColorFileNameRoot), m_textBoxOutputFolder.Text, selectedImageType, argsImageFileInfoQueue, false, null);
                    // Success is judged only by whether a file exists at CompositePath after
                    // Create returns.
                    if (File.Exists(multiFileCompositeCreation.CompositePath))
                    {
                        m_resultTextBox.Text = "Successfully created: " + multiFileCompositeCreation.CompositePath;
                        ImageViewForm f = new ImageViewForm();
                        f.MdiParent = m_mainForm;
                        // The viewer is given no arguments: the composite path and show mode reach
                        // it through Globals, which are set here before Show().
                        Globals.strLastCapturePathFile = multiFileCompositeCreation.CompositePath;
                        Globals.eShow = E_SHOW.IMAGE_SHOW;
                        f.Show();
                        f.Focus();
                    }
                    else
                    {
                        m_resultTextBox.Text = "Failed to create composite file!";
                    }
                }
                else
                {
                    MessageBox.Show("Select at least one image file!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, not its type or stack trace.
                MessageBox.Show(ex.Message, "ERROR - Failed to create image!");
            }
        }

        /// <summary>
        /// White file path dialog button has been pressed
        /// </summary>
        private void m_btnWhitePathFileDlg_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns "", which clears any path already in the textbox.
            m_tbxWhitePath.Text = SelectFilePath("Select the B&W Image");
        }

        /// <summary>
        /// Red file path dialog button has been pressed
        /// </summary>
        private void m_btnRedPathFileDlg_Click(object sender, EventArgs e)
        {
            m_tbxRedPath.Text = SelectFilePath("Select the Red Image");
        }

        /// <summary>
        /// Green file path dialog button has been pressed
        /// </summary>
        private void m_btnGreenPathFileDlg_Click(object sender, EventArgs e)
        {
            m_tbxGreenPath.Text = SelectFilePath("Select the Green Image");
        }

        /// <summary>
        /// Blue file path dialog button has been pressed
        /// </summary>
        private void m_btnBluePathFileDlg_Click(object sender, EventArgs e)
        {
            m_tbxBluePath.Text = SelectFilePath("Select the Blue Image");
        }

        /// <summary>
        /// User is selecting a file for a color plane
        /// </summary>
        private string SelectFilePath(string dialogTitle)
        {
            // Stays "" unless the user confirms with OK.
            string newPath = "";
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Filter = "All files (*.jpg;*.jpeg;*.bmp;*.tif;*.tiff;*.png;*.wmf)|*.jpg;*.jpeg;*.bmp;*.tif;*.tiff;*.png;*.wmf" +
                "|JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg" +
                "|BMP Files (*.bmp)|*.bmp" +
                "|TIFF Files (*.tif;*.tiff)|*.tif;*.tiff" +
                "|PNG Files (*.png)|*.png" +
                "|WMF Files (*.wmf)|*.wmf";

            // FilterIndex is 1-based, so 1 selects the first entry, the combined list of all
            // supported extensions.
            fileDialog.FilterIndex = 1;
            fileDialog.Title = dialogTitle;
            // This only guarantees the file exists at selection time. Create_Click checks again
            // because the textbox can be edited by hand afterwards.
            fileDialog.CheckFileExists = true;
            // Every plane's dialog, not only the red one, starts from the red path textbox's text.
            fileDialog.InitialDirectory = m_tbxRedPath.Text;

            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                newPath = fileDialog.FileName;
            }
            return newPath;
        }

        /// <summary>
        /// Enable/disable white color plane controls
        /// </summary>
        private void m_checkBoxWhite_CheckedChanged(object sender, EventArgs e)
        {
            // The white checkbox controls more than its own row: unchecking it also hides all
            // three colour threshold labels and controls. The designer sets Checked before wiring
            // this handler, so it does not run at startup and everything starts enabled and
            // visible.
            m_tbxWhitePath.Enabled = m_checkBoxWhite.Checked;
            m_btnWhitePathFileDlg.Enabled = m_checkBoxWhite.Checked;

            m_updnBlackWhiteMagnitude.Enabled = m_checkBoxWhite.Checked;
            var visibility = m_checkBoxWhite.Checked;
            blueBrightnessThresholdLabel.Visible = visibility;
            greenBrightnessThresholdLabel.Visible = visibility;
            redBrightnessThresholdLabel.Visible = visibility;
            m_updnBlueBrightnessThreshold.Visible = visibility;
            m_updnGreenBrightnessThreshold.Visible = visibility;
            m_updnRedBrightnessThreshold.Visible = visibility;
        }

        /// <summary>
        /// Enable/disable blue color plane controls
        /// </summary>
        private void checkBoxBlue_CheckedChanged(object sender, EventArgs e)
        {
            // The blue, green and red handlers only enable or disable their controls. Visibility
            // is governed by the white checkbox handler.
            m_tbxBluePath.Enabled = m_checkBoxBlue.Checked;
            m_btnBluePathFileDlg.Enabled = m_checkBoxBlue.Checked;

            m_updnBlueBrightnessThreshold.Enabled = m_checkBoxBlue.Checked;
            blueBrightnessThresholdLabel.Enabled = m_checkBoxBlue.Checked;
        }

        /// <summary>
        /// Enable/disable green color plane controls
        /// </summary>
        private void checkBoxGreen_CheckedChanged(object sender, EventArgs e)
        {
            m_tbxGreenPath.Enabled = m_checkBoxGreen.Checked;
            m_btnGreenPathFileDlg.Enabled = m_checkBoxGreen.Checked;

            m_updnGreenBrightnessThreshold.Enabled = m_checkBoxGreen.Checked;
            greenBrightnessThresholdLabel.Enabled = m_checkBoxGreen.Checked;
        }

        /// <summary>
        /// Enable/disable red color plane controls
        /// </summary>
        private void checkBoxRed_CheckedChanged(object sender, EventArgs e)
        {
            m_tbxRedPath.Enabled = m_checkBoxRed.Checked;
            m_btnRedPathFileDlg.Enabled = m_checkBoxRed.Checked;

            m_updnRedBrightnessThreshold.Enabled = m_checkBoxRed.Checked;
            redBrightnessThresholdLabel.Enabled = m_checkBoxRed.Checked;
        }

        /// <summary>
        /// Output folder button has been pressed
        /// </summary>
        private void m_btnOutputFolderDlg_Click(object sender, EventArgs e)
        {
            // The browser opens at the folder currently typed. Cancel leaves both the textbox and
            // Globals unchanged.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = m_textBoxOutputFolder.Text;
            if (folderDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                m_textBoxOutputFolder.Text = folderDialog.SelectedPath;
                Globals.strManualCompositeFileOutputFolder = m_textBoxOutputFolder.Text;
            }
        }

        /// <summary>
        /// Returns the image type using its filename extension
        /// </summary>
        private string GetImageType(string path)
        {
            // Matching ignores case, so ".JPG" or ".Tif" is recognised. An empty string is
            // returned for any other extension.
            string imageType = "";
            // Path.GetExtension returns "" for a name with no extension, which falls through every
            // branch below.
            string extension = System.IO.Path.GetExtension(path).ToLowerInvariant();
            if (".bmp" == extension)
            {
                imageType = "Bitmap";
            }
            else if (".png" == extension)
            {
                imageType = "Png";
            }
            else if (".tif" == extension || ".tiff" == extension)
            {
                // Two extension spellings map to the same type here and in the Jpeg branch.
                imageType = "Tiff";
            }
            else if (".wmf" == extension)
            {
                imageType = "Wmf";
            }
            else if (".jpg" == extension || ".jpeg" == extension)
            {
                imageType = "Jpeg";
            }

            return imageType;
        }

        /// <summary>
        /// F1 keyboard press - user help
        /// </summary>
        private void CompositeImageFromDiskFiles_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The sender's Tag string is used as the topic within the help file named in
            // Globals.strLumaView600HelpPathFile.
            Control control = (Control)sender;
            string helpPath = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, helpPath);
        }

        /// <summary>
        /// ?-Help button pressed - user help
        /// </summary>
        private void CompositeImageFromDiskFiles_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is left false, so WinForms still enters its usual click-a-control help mode
            // after this help is shown.
            Control control = (Control)sender;
            string helpPath = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, helpPath);
        }

        /// <summary>
        /// Runs on every keystroke, so Globals always holds the folder text exactly as typed, even
        /// a partial path.
        /// </summary>
        private void m_textBoxOutputFolder_TextChanged(object sender, EventArgs e)
        {
            Globals.strManualCompositeFileOutputFolder = m_textBoxOutputFolder.Text;
        }
    
        /// <summary>
        /// Also raised by the constructor's assignment. Each of these three handlers copies one
        /// threshold into its Globals field without conversion.
        /// </summary>
        private void m_updnBlueBrightnessThreshold_ValueChanged(object sender, EventArgs e)
        {
            Globals.gF1BrightnessThreshold = m_updnBlueBrightnessThreshold.Value;
        }

        private void m_updnGreenBrightnessThreshold_ValueChanged(object sender, EventArgs e)
        {
            Globals.gF2BrightnessThreshold = m_updnGreenBrightnessThreshold.Value;
        }

        private void m_updnRedBrightnessThreshold_ValueChanged(object sender, EventArgs e)
        {
            Globals.gF3BrightnessThreshold = m_updnRedBrightnessThreshold.Value;
        }
    }
}
