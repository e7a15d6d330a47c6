namespace LumaView
{
    partial class MicImageParmsForm : global::System.Windows.Forms.Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MicImageParmsForm));
            this.m_lblFormatDefault = new global::System.Windows.Forms.Label();
            this.m_cbxFormatDefault = new global::System.Windows.Forms.ComboBox();
            this.m_lblSingleCapRoot = new global::System.Windows.Forms.Label();
            this.m_tbxSingleCaptureFilenameRoot = new global::System.Windows.Forms.TextBox();
            this.m_chkAutoSave = new global::System.Windows.Forms.CheckBox();
            this.m_lblMicroDescriptionProperty = new global::System.Windows.Forms.Label();
            this.m_tbxMicroEXIFDescProp = new global::System.Windows.Forms.TextBox();
            this.m_tbxTimeSeriesPath = new global::System.Windows.Forms.TextBox();
            this.m_lblPathFile = new global::System.Windows.Forms.Label();
            this.m_grpxColors = new global::System.Windows.Forms.GroupBox();
            this.m_rbtnGreenAsGray = new global::System.Windows.Forms.RadioButton();
            this.m_rbtnGreen = new global::System.Windows.Forms.RadioButton();
            this.m_rbtnRGB = new global::System.Windows.Forms.RadioButton();
            this.m_btnPathFileDlg = new global::System.Windows.Forms.Button();
            this.m_btnSave = new global::System.Windows.Forms.Button();
            this.m_dlgFolderBrowser = new global::System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.m_btnBuildImage = new global::System.Windows.Forms.Button();
            this.m_chkBlue = new global::System.Windows.Forms.CheckBox();
            this.m_chkGreen = new global::System.Windows.Forms.CheckBox();
            this.m_chkRed = new global::System.Windows.Forms.CheckBox();
            this.m_cbxRotation = new global::System.Windows.Forms.ComboBox();
            this.m_lblRotation = new global::System.Windows.Forms.Label();
            this.cancelButton = new global::System.Windows.Forms.Button();
            this.m_grpxColors.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblFormatDefault
            // 
            this.m_lblFormatDefault.AutoSize = true;
            this.m_lblFormatDefault.Location = new global::System.Drawing.Point(298, 5);
            this.m_lblFormatDefault.Name = "m_lblFormatDefault";
            this.m_lblFormatDefault.Size = new global::System.Drawing.Size(51, 17);
            this.m_lblFormatDefault.TabIndex = 51;
            this.m_lblFormatDefault.Text = "File Type";
            this.m_lblFormatDefault.UseCompatibleTextRendering = true;
            // 
            // m_cbxFormatDefault
            // 
            this.m_cbxFormatDefault.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbxFormatDefault.FormattingEnabled = true;
            this.m_cbxFormatDefault.Items.AddRange(new object[] {
            "Bitmap",
            "Gif",
            "Jpeg",
            "Png",
            "Tiff",
            "Wmf"});
            this.m_cbxFormatDefault.Location = new global::System.Drawing.Point(298, 25);
            this.m_cbxFormatDefault.Name = "m_cbxFormatDefault";
            this.m_cbxFormatDefault.Size = new global::System.Drawing.Size(92, 23);
            this.m_cbxFormatDefault.TabIndex = 2;
            this.m_cbxFormatDefault.Tag = "MicOps.htm#OutputFormat";
            this.m_cbxFormatDefault.Text = "Tiff";
            this.m_cbxFormatDefault.SelectedIndexChanged += new global::System.EventHandler(this.m_cbxFormatDefault_SelectedIndexChanged);
            // 
            // m_lblSingleCapRoot
            // 
            this.m_lblSingleCapRoot.AutoSize = true;
            this.m_lblSingleCapRoot.Location = new global::System.Drawing.Point(12, 5);
            this.m_lblSingleCapRoot.Name = "m_lblSingleCapRoot";
            this.m_lblSingleCapRoot.Size = new global::System.Drawing.Size(75, 13);
            this.m_lblSingleCapRoot.TabIndex = 68;
            this.m_lblSingleCapRoot.Text = "Filename Root";
            // 
            // m_tbxSingleCaptureFilenameRoot
            // 
            this.m_tbxSingleCaptureFilenameRoot.Location = new global::System.Drawing.Point(12, 22);
            this.m_tbxSingleCaptureFilenameRoot.Name = "m_tbxSingleCaptureFilenameRoot";
            this.m_tbxSingleCaptureFilenameRoot.Size = new global::System.Drawing.Size(81, 20);
            this.m_tbxSingleCaptureFilenameRoot.TabIndex = 0;
            this.m_tbxSingleCaptureFilenameRoot.Tag = "MicOps.htm#DemandRoot";
            this.m_tbxSingleCaptureFilenameRoot.Text = "AAA";
            this.m_tbxSingleCaptureFilenameRoot.TextChanged += new global::System.EventHandler(this.m_tbxSingleCaptureFilenameRoot_TextChanged);
            // 
            // m_chkAutoSave
            // 
            this.m_chkAutoSave.AutoSize = true;
            this.m_chkAutoSave.Location = new global::System.Drawing.Point(99, 24);
            this.m_chkAutoSave.Name = "m_chkAutoSave";
            this.m_chkAutoSave.Size = new global::System.Drawing.Size(159, 17);
            this.m_chkAutoSave.TabIndex = 1;
            this.m_chkAutoSave.Tag = "MicOps.htm#DemandAutoSave";
            this.m_chkAutoSave.Text = "Auto Save Demand Capture";
            this.m_chkAutoSave.UseVisualStyleBackColor = true;
            this.m_chkAutoSave.CheckStateChanged += new global::System.EventHandler(this.m_chkAutoSave_CheckStateChanged);
            // 
            // m_lblMicroDescriptionProperty
            // 
            this.m_lblMicroDescriptionProperty.AutoSize = true;
            this.m_lblMicroDescriptionProperty.Location = new global::System.Drawing.Point(42, 150);
            this.m_lblMicroDescriptionProperty.Name = "m_lblMicroDescriptionProperty";
            this.m_lblMicroDescriptionProperty.Size = new global::System.Drawing.Size(216, 13);
            this.m_lblMicroDescriptionProperty.TabIndex = 67;
            this.m_lblMicroDescriptionProperty.Text = "Microscope EXIF Description Property String";
            this.m_lblMicroDescriptionProperty.Visible = false;
            // 
            // m_tbxMicroEXIFDescProp
            // 
            this.m_tbxMicroEXIFDescProp.AcceptsReturn = true;
            this.m_tbxMicroEXIFDescProp.Location = new global::System.Drawing.Point(42, 167);
            this.m_tbxMicroEXIFDescProp.Name = "m_tbxMicroEXIFDescProp";
            this.m_tbxMicroEXIFDescProp.Size = new global::System.Drawing.Size(243, 20);
            this.m_tbxMicroEXIFDescProp.TabIndex = 5;
            this.m_tbxMicroEXIFDescProp.Tag = "MicOps.htm#EXIFPropertyString";
            this.m_tbxMicroEXIFDescProp.Text = "Microscope Output";
            this.m_tbxMicroEXIFDescProp.Visible = false;
            // 
            // m_tbxTimeSeriesPath
            // 
            this.m_tbxTimeSeriesPath.Location = new global::System.Drawing.Point(12, 63);
            this.m_tbxTimeSeriesPath.Name = "m_tbxTimeSeriesPath";
            this.m_tbxTimeSeriesPath.Size = new global::System.Drawing.Size(382, 20);
            this.m_tbxTimeSeriesPath.TabIndex = 3;
            this.m_tbxTimeSeriesPath.Tag = "MicOps.htm#DestinationFolder";
            this.m_tbxTimeSeriesPath.Text = "The directory where files are automatically saved";
            this.m_tbxTimeSeriesPath.TextChanged += new global::System.EventHandler(this.m_tbxTimeSeriesPath_TextChanged);
            // 
            // m_lblPathFile
            // 
            this.m_lblPathFile.AutoSize = true;
            this.m_lblPathFile.Location = new global::System.Drawing.Point(12, 47);
            this.m_lblPathFile.Name = "m_lblPathFile";
            this.m_lblPathFile.Size = new global::System.Drawing.Size(96, 13);
            this.m_lblPathFile.TabIndex = 66;
            this.m_lblPathFile.Text = "Saving Destination";
            // 
            // m_grpxColors
            // 
            this.m_grpxColors.Controls.Add(this.m_rbtnGreenAsGray);
            this.m_grpxColors.Controls.Add(this.m_rbtnGreen);
            this.m_grpxColors.Controls.Add(this.m_rbtnRGB);
            this.m_grpxColors.Location = new global::System.Drawing.Point(323, 94);
            this.m_grpxColors.Name = "m_grpxColors";
            this.m_grpxColors.Size = new global::System.Drawing.Size(104, 95);
            this.m_grpxColors.TabIndex = 69;
            this.m_grpxColors.TabStop = false;
            this.m_grpxColors.Tag = "MicOps.htm#ColorDisplayed";
            this.m_grpxColors.Text = "Color Displayed";
            this.m_grpxColors.Visible = false;
            // 
            // m_rbtnGreenAsGray
            // 
            this.m_rbtnGreenAsGray.AutoSize = true;
            this.m_rbtnGreenAsGray.Location = new global::System.Drawing.Point(6, 64);
            this.m_rbtnGreenAsGray.Name = "m_rbtnGreenAsGray";
            this.m_rbtnGreenAsGray.Size = new global::System.Drawing.Size(93, 17);
            this.m_rbtnGreenAsGray.TabIndex = 2;
            this.m_rbtnGreenAsGray.TabStop = true;
            this.m_rbtnGreenAsGray.Text = "Green as Gray";
            this.m_rbtnGreenAsGray.UseVisualStyleBackColor = true;
            this.m_rbtnGreenAsGray.Visible = false;
            // 
            // m_rbtnGreen
            // 
            this.m_rbtnGreen.AutoSize = true;
            this.m_rbtnGreen.Location = new global::System.Drawing.Point(6, 39);
            this.m_rbtnGreen.Name = "m_rbtnGreen";
            this.m_rbtnGreen.Size = new global::System.Drawing.Size(78, 17);
            this.m_rbtnGreen.TabIndex = 1;
            this.m_rbtnGreen.TabStop = true;
            this.m_rbtnGreen.Text = "Green Only";
            this.m_rbtnGreen.UseVisualStyleBackColor = true;
            this.m_rbtnGreen.Visible = false;
            // 
            // m_rbtnRGB
            // 
            this.m_rbtnRGB.AutoSize = true;
            this.m_rbtnRGB.Location = new global::System.Drawing.Point(6, 16);
            this.m_rbtnRGB.Name = "m_rbtnRGB";
            this.m_rbtnRGB.Size = new global::System.Drawing.Size(48, 17);
            this.m_rbtnRGB.TabIndex = 0;
            this.m_rbtnRGB.TabStop = true;
            this.m_rbtnRGB.Text = "RGB";
            this.m_rbtnRGB.UseVisualStyleBackColor = true;
            this.m_rbtnRGB.Visible = false;
            // 
            // m_btnPathFileDlg
            // 
            this.m_btnPathFileDlg.Location = new global::System.Drawing.Point(400, 60);
            this.m_btnPathFileDlg.Name = "m_btnPathFileDlg";
            this.m_btnPathFileDlg.Size = new global::System.Drawing.Size(33, 23);
            this.m_btnPathFileDlg.TabIndex = 4;
            this.m_btnPathFileDlg.Text = "...";
            this.m_btnPathFileDlg.UseVisualStyleBackColor = true;
            this.m_btnPathFileDlg.Click += new global::System.EventHandler(this.m_btnPathFileDlg_Click);
            // 
            // m_btnSave
            // 
            this.m_btnSave.Location = new global::System.Drawing.Point(255, 195);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new global::System.Drawing.Size(75, 23);
            this.m_btnSave.TabIndex = 7;
            this.m_btnSave.Text = "Save";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new global::System.EventHandler(this.m_btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_btnBuildImage);
            this.groupBox1.Controls.Add(this.m_chkBlue);
            this.groupBox1.Controls.Add(this.m_chkGreen);
            this.groupBox1.Controls.Add(this.m_chkRed);
            this.groupBox1.Location = new global::System.Drawing.Point(9, 134);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(176, 84);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Layered Image";
            this.groupBox1.Visible = false;
            // 
            // m_btnBuildImage
            // 
            this.m_btnBuildImage.Location = new global::System.Drawing.Point(83, 34);
            this.m_btnBuildImage.Name = "m_btnBuildImage";
            this.m_btnBuildImage.Size = new global::System.Drawing.Size(75, 23);
            this.m_btnBuildImage.TabIndex = 3;
            this.m_btnBuildImage.Text = "Build Image";
            this.m_btnBuildImage.UseVisualStyleBackColor = true;
            this.m_btnBuildImage.Visible = false;
            this.m_btnBuildImage.Click += new global::System.EventHandler(this.m_btnBuildImage_Click);
            // 
            // m_chkBlue
            // 
            this.m_chkBlue.AutoSize = true;
            this.m_chkBlue.Location = new global::System.Drawing.Point(6, 61);
            this.m_chkBlue.Name = "m_chkBlue";
            this.m_chkBlue.Size = new global::System.Drawing.Size(47, 17);
            this.m_chkBlue.TabIndex = 2;
            this.m_chkBlue.Text = "Blue";
            this.m_chkBlue.UseVisualStyleBackColor = true;
            this.m_chkBlue.Visible = false;
            // 
            // m_chkGreen
            // 
            this.m_chkGreen.AutoSize = true;
            this.m_chkGreen.Location = new global::System.Drawing.Point(6, 40);
            this.m_chkGreen.Name = "m_chkGreen";
            this.m_chkGreen.Size = new global::System.Drawing.Size(55, 17);
            this.m_chkGreen.TabIndex = 1;
            this.m_chkGreen.Text = "Green";
            this.m_chkGreen.UseVisualStyleBackColor = true;
            this.m_chkGreen.Visible = false;
            // 
            // m_chkRed
            // 
            this.m_chkRed.AutoSize = true;
            this.m_chkRed.Location = new global::System.Drawing.Point(6, 19);
            this.m_chkRed.Name = "m_chkRed";
            this.m_chkRed.Size = new global::System.Drawing.Size(46, 17);
            this.m_chkRed.TabIndex = 0;
            this.m_chkRed.Text = "Red";
            this.m_chkRed.UseVisualStyleBackColor = true;
            this.m_chkRed.Visible = false;
            // 
            // m_cbxRotation
            // 
            this.m_cbxRotation.FormattingEnabled = true;
            this.m_cbxRotation.Items.AddRange(new object[] {
            "None",
            "180 degrees"});
            this.m_cbxRotation.Location = new global::System.Drawing.Point(14, 111);
            this.m_cbxRotation.Name = "m_cbxRotation";
            this.m_cbxRotation.Size = new global::System.Drawing.Size(121, 21);
            this.m_cbxRotation.TabIndex = 6;
            this.m_cbxRotation.Text = "None";
            this.m_cbxRotation.SelectedIndexChanged += new global::System.EventHandler(this.m_cbxRotation_SelectedIndexChanged);
            // 
            // m_lblRotation
            // 
            this.m_lblRotation.AutoSize = true;
            this.m_lblRotation.Location = new global::System.Drawing.Point(14, 94);
            this.m_lblRotation.Name = "m_lblRotation";
            this.m_lblRotation.Size = new global::System.Drawing.Size(79, 13);
            this.m_lblRotation.TabIndex = 74;
            this.m_lblRotation.Text = "Image Rotation";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new global::System.Drawing.Point(353, 195);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new global::System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 75;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new global::System.EventHandler(this.CancelButton_Click);
            // 
            // MicImageParmsForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new global::System.Drawing.Size(441, 225);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.m_lblRotation);
            this.Controls.Add(this.m_cbxRotation);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_btnPathFileDlg);
            this.Controls.Add(this.m_grpxColors);
            this.Controls.Add(this.m_lblSingleCapRoot);
            this.Controls.Add(this.m_tbxSingleCaptureFilenameRoot);
            this.Controls.Add(this.m_chkAutoSave);
            this.Controls.Add(this.m_lblMicroDescriptionProperty);
            this.Controls.Add(this.m_tbxMicroEXIFDescProp);
            this.Controls.Add(this.m_tbxTimeSeriesPath);
            this.Controls.Add(this.m_lblPathFile);
            this.Controls.Add(this.m_lblFormatDefault);
            this.Controls.Add(this.m_cbxFormatDefault);
            this.HelpButton = true;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new global::System.Drawing.Size(457, 263);
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(457, 263);
            this.Name = "MicImageParmsForm";
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "ImageSettings.htm#";
            this.Text = "Images";
            this.TopMost = true;
            this.Load += new global::System.EventHandler(this.MicImageParmsForm_Load);
            this.HelpButtonClicked += new global::System.ComponentModel.CancelEventHandler(this.MicImageParmsForm_HelpButtonClicked);
            this.VisibleChanged += new global::System.EventHandler(this.MicImageParmsForm_VisibleChanged);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.MicImageParmsForm_FormClosing);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.MicImageParmsForm_HelpRequested);
            this.m_grpxColors.ResumeLayout(false);
            this.m_grpxColors.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private global::System.Windows.Forms.Label m_lblFormatDefault;
        private global::System.Windows.Forms.ComboBox m_cbxFormatDefault;
        private global::System.Windows.Forms.Label m_lblSingleCapRoot;
        private global::System.Windows.Forms.TextBox m_tbxSingleCaptureFilenameRoot;
        private global::System.Windows.Forms.CheckBox m_chkAutoSave;
        private global::System.Windows.Forms.Label m_lblMicroDescriptionProperty;
        private global::System.Windows.Forms.TextBox m_tbxMicroEXIFDescProp;
        private global::System.Windows.Forms.TextBox m_tbxTimeSeriesPath;
        private global::System.Windows.Forms.Label m_lblPathFile;
        private global::System.Windows.Forms.GroupBox m_grpxColors;
        private global::System.Windows.Forms.RadioButton m_rbtnGreenAsGray;
        private global::System.Windows.Forms.RadioButton m_rbtnGreen;
        private global::System.Windows.Forms.RadioButton m_rbtnRGB;
        private global::System.Windows.Forms.Button m_btnPathFileDlg;
        private global::System.Windows.Forms.Button m_btnSave;
        private global::System.Windows.Forms.FolderBrowserDialog m_dlgFolderBrowser;
        private global::System.Windows.Forms.GroupBox groupBox1;
        private global::System.Windows.Forms.Button m_btnBuildImage;
        private global::System.Windows.Forms.CheckBox m_chkBlue;
        private global::System.Windows.Forms.CheckBox m_chkGreen;
        private global::System.Windows.Forms.CheckBox m_chkRed;
        private global::System.Windows.Forms.ComboBox m_cbxRotation;
        private global::System.Windows.Forms.Label m_lblRotation;
        private global::System.Windows.Forms.Button cancelButton;
    }
}
