/*
 * A modal dialog that lets the user choose a destination folder and whether to add a time-stamp
 * label, and shows a read-only preview of the resulting file path. The preview is rebuilt whenever
 * the folder text changes, using the filename root and image-format tag passed to the constructor.
 * Callers read DestinationFolder and TimeStampLabel after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using System.IO;

namespace BriroTra
{
    public class VideoConfiguration : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Button okButton;
        public Button cancelButton;
        private TextBox fileDestinationFolder;
        private Label m_lblPathFile;
        private Button pathFileDlgButton;
        private Label label3;
        private TextBox fullPathTextBox;
        private FolderBrowserDialog m_dlgFolderBrowser;
        private FolderBrowserDialog folderBrowserDialog1;
        private CheckBox timeStampLabelCheckBox;
        private string m_filenameRoot = "Root";
        private string m_imageFormat = ".jpg";

        public VideoConfiguration(string filenameRoot, string imageFormat)
        {
            // Both fields are set before the folder text is assigned, because that assignment
            // raises TextChanged, which calls SetPathName and reads them.
            m_filenameRoot = filenameRoot;
            m_imageFormat = imageFormat;
            // Controls are null until this runs, so the folder text can only be set afterwards.
            InitializeComponent();
            fileDestinationFolder.Text = "C:\\LandezaVideo";
            SetPathName();
        }


        public string DestinationFolder
        {
            set { fileDestinationFolder.Text = value; }
            get { return fileDestinationFolder.Text; }
        }

        public bool TimeStampLabel
        {
            get { return timeStampLabelCheckBox.Checked; }
            set { timeStampLabelCheckBox.Checked = value; }
        }

        /// <summary>
        /// Enter also triggers this handler, because the button is the form's AcceptButton.
        /// </summary>
        private void okButton_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pathFileDlgButton_Click(System.Object sender, System.EventArgs e)
        {
            // The browser opens at the current folder. Choosing a new folder sets the text, which
            // refreshes the preview through TextChanged.
            m_dlgFolderBrowser.SelectedPath = this.fileDestinationFolder.Text;
            if (m_dlgFolderBrowser.ShowDialog() == DialogResult.OK)
                this.fileDestinationFolder.Text = m_dlgFolderBrowser.SelectedPath;
        }


        /// <summary>
        /// Rebuilds the read-only preview. The date pattern is inserted as literal text, not a
        /// formatted time. For example, with folder C:\LandezaVideo, root "Root" and ext ".jpg"
        /// the preview is C:\LandezaVideo\yyyyMMdd_HHmmss\Root_xxxxxx.jpg.
        /// </summary>
        private void SetPathName()
        {
            string fileTypeTag = m_imageFormat;
            // These are placeholder values, because ref arguments must be assigned first. Only the
            // returned extension is used below.
            System.Drawing.Imaging.ImageFormat imageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
            string ext = "";
            Int32 jpegQuality = 0;
            bool useCameraResolution = false;
            ImageLibClass.GetImageTypeParameters(fileTypeTag, ref imageFormat, ref ext, ref jpegQuality, ref useCameraResolution);

            // {4} is the separator, so with a folder of "D:\V" and root "A", the path is
            // D:\V\yyyyMMdd_HHmmss\A_xxxxxx plus the extension.
            string pathStr = string.Format("{0}{4}{1}{4}{2}_xxxxxx{3}",
                fileDestinationFolder.Text, 
                "yyyyMMdd_HHmmss",
                m_filenameRoot, ext, Path.DirectorySeparatorChar);
            fullPathTextBox.Text = pathStr;
        }

        private void fileNamePrefixTextBox_TextChanged(object sender, EventArgs e)
        {
            SetPathName();
        }

        private void fileFormatCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPathName();
        }

        private void fileDestinationFolder_TextChanged(object sender, EventArgs e)
        {
            SetPathName();
        }

        private void VideoConfiguration_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender's Tag string is used as the help topic, for example "VideoCreation.htm#"
            // when the sender is the form itself.
            Control ctrl = (Control)sender;
            string strTag = (string)ctrl.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, strTag);

        }

        private void VideoConfiguration_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctrl = (Control)sender;
            string strTag = (string)ctrl.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, strTag);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag values on the controls and the form are help topics read by the help handlers.
        /// AcceptButton and CancelButton map the Enter and Esc keys to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.fileDestinationFolder = new System.Windows.Forms.TextBox();
            this.m_lblPathFile = new System.Windows.Forms.Label();
            this.pathFileDlgButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.fullPathTextBox = new System.Windows.Forms.TextBox();
            this.m_dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timeStampLabelCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(265, 236);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 28);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(411, 236);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // fileDestinationFolder
            // 
            this.fileDestinationFolder.Location = new System.Drawing.Point(25, 62);
            this.fileDestinationFolder.Margin = new System.Windows.Forms.Padding(4);
            this.fileDestinationFolder.Name = "fileDestinationFolder";
            this.fileDestinationFolder.Size = new System.Drawing.Size(624, 22);
            this.fileDestinationFolder.TabIndex = 178;
            this.fileDestinationFolder.Tag = "TimeLapseSettings.htm#TimeSeriesDstFolder";
            this.fileDestinationFolder.TextChanged += new System.EventHandler(this.fileDestinationFolder_TextChanged);
            // 
            // m_lblPathFile
            // 
            this.m_lblPathFile.AutoSize = true;
            this.m_lblPathFile.Location = new System.Drawing.Point(24, 42);
            this.m_lblPathFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblPathFile.Name = "m_lblPathFile";
            this.m_lblPathFile.Size = new System.Drawing.Size(123, 17);
            this.m_lblPathFile.TabIndex = 180;
            this.m_lblPathFile.Text = "Destination Folder";
            // 
            // pathFileDlgButton
            // 
            this.pathFileDlgButton.Location = new System.Drawing.Point(672, 59);
            this.pathFileDlgButton.Margin = new System.Windows.Forms.Padding(4);
            this.pathFileDlgButton.Name = "pathFileDlgButton";
            this.pathFileDlgButton.Size = new System.Drawing.Size(44, 28);
            this.pathFileDlgButton.TabIndex = 179;
            this.pathFileDlgButton.Tag = "TimeLapseSettings.htm#TimeSeriesDstFolder";
            this.pathFileDlgButton.Text = "...";
            this.pathFileDlgButton.UseVisualStyleBackColor = true;
            this.pathFileDlgButton.Click += new System.EventHandler(this.pathFileDlgButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 110);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(523, 17);
            this.label3.TabIndex = 183;
            this.label3.Text = "Full Path (where \'xxxxxx\' are sequential integer numbers of each image file saved" +
    "):";
            // 
            // fullPathTextBox
            // 
            this.fullPathTextBox.Location = new System.Drawing.Point(28, 133);
            this.fullPathTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.fullPathTextBox.Name = "fullPathTextBox";
            this.fullPathTextBox.ReadOnly = true;
            this.fullPathTextBox.Size = new System.Drawing.Size(621, 22);
            this.fullPathTextBox.TabIndex = 184;
            // 
            // timeStampLabelCheckBox
            // 
            this.timeStampLabelCheckBox.AutoSize = true;
            this.timeStampLabelCheckBox.Checked = true;
            this.timeStampLabelCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.timeStampLabelCheckBox.Location = new System.Drawing.Point(25, 183);
            this.timeStampLabelCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.timeStampLabelCheckBox.Name = "timeStampLabelCheckBox";
            this.timeStampLabelCheckBox.Size = new System.Drawing.Size(349, 21);
            this.timeStampLabelCheckBox.TabIndex = 186;
            this.timeStampLabelCheckBox.Tag = "";
            this.timeStampLabelCheckBox.Text = "Add time-stamp label to the lower-left of the image.";
            this.timeStampLabelCheckBox.UseVisualStyleBackColor = true;
            // 
            // VideoConfiguration
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(776, 293);
            this.Controls.Add(this.timeStampLabelCheckBox);
            this.Controls.Add(this.fullPathTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.fileDestinationFolder);
            this.Controls.Add(this.m_lblPathFile);
            this.Controls.Add(this.pathFileDlgButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(794, 338);
            this.Name = "VideoConfiguration";
            this.ShowIcon = false;
            this.Tag = "VideoCreation.htm#";
            this.Text = "Video Configuration";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.VideoConfiguration_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.VideoConfiguration_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }



}
