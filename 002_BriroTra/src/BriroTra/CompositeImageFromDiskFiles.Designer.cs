namespace BriroTra
{
    partial class CompositeImageFromDiskFiles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompositeImageFromDiskFiles));
            this.Create = new System.Windows.Forms.Button();
            this.m_tbxRedPath = new System.Windows.Forms.TextBox();
            this.m_btnRedPathFileDlg = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_tbxGreenPath = new System.Windows.Forms.TextBox();
            this.m_btnGreenPathFileDlg = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.m_tbxBluePath = new System.Windows.Forms.TextBox();
            this.m_btnBluePathFileDlg = new System.Windows.Forms.Button();
            this.m_checkBoxRed = new System.Windows.Forms.CheckBox();
            this.m_checkBoxGreen = new System.Windows.Forms.CheckBox();
            this.m_checkBoxBlue = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_textBoxOutputFolder = new System.Windows.Forms.TextBox();
            this.m_btnOutputFolderDlg = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.m_resultTextBox = new System.Windows.Forms.TextBox();
            this.blueBrightnessThresholdLabel = new System.Windows.Forms.Label();
            this.greenBrightnessThresholdLabel = new System.Windows.Forms.Label();
            this.redBrightnessThresholdLabel = new System.Windows.Forms.Label();
            this.m_checkBoxWhite = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_tbxWhitePath = new System.Windows.Forms.TextBox();
            this.m_btnWhitePathFileDlg = new System.Windows.Forms.Button();
            this.m_updnBlueBrightnessThreshold = new System.Windows.Forms.NumericUpDown();
            this.m_updnGreenBrightnessThreshold = new System.Windows.Forms.NumericUpDown();
            this.m_updnRedBrightnessThreshold = new System.Windows.Forms.NumericUpDown();
            this.m_updnBlackWhiteMagnitude = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnBlueBrightnessThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnGreenBrightnessThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnRedBrightnessThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnBlackWhiteMagnitude)).BeginInit();
            this.SuspendLayout();
            // 
            // Create
            // 
            this.Create.Location = new System.Drawing.Point(408, 543);
            this.Create.Margin = new System.Windows.Forms.Padding(4);
            this.Create.Name = "Create";
            this.Create.Size = new System.Drawing.Size(100, 28);
            this.Create.TabIndex = 15;
            this.Create.Tag = "CompositeImageFromDiskFiles.htm#";
            this.Create.Text = "Create";
            this.Create.UseVisualStyleBackColor = true;
            this.Create.Click += new System.EventHandler(this.Create_Click);
            // 
            // m_tbxRedPath
            // 
            this.m_tbxRedPath.Location = new System.Drawing.Point(23, 399);
            this.m_tbxRedPath.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbxRedPath.Name = "m_tbxRedPath";
            this.m_tbxRedPath.Size = new System.Drawing.Size(839, 22);
            this.m_tbxRedPath.TabIndex = 13;
            this.m_tbxRedPath.Tag = "CompositeImageFromDiskFiles.htm#";
            // 
            // m_btnRedPathFileDlg
            // 
            this.m_btnRedPathFileDlg.Location = new System.Drawing.Point(875, 396);
            this.m_btnRedPathFileDlg.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnRedPathFileDlg.Name = "m_btnRedPathFileDlg";
            this.m_btnRedPathFileDlg.Size = new System.Drawing.Size(44, 28);
            this.m_btnRedPathFileDlg.TabIndex = 14;
            this.m_btnRedPathFileDlg.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_btnRedPathFileDlg.Text = "...";
            this.m_btnRedPathFileDlg.UseVisualStyleBackColor = true;
            this.m_btnRedPathFileDlg.Click += new System.EventHandler(this.m_btnRedPathFileDlg_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 375);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 17);
            this.label1.TabIndex = 17;
            this.label1.Text = "Select \'red\' image file";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 293);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 17);
            this.label2.TabIndex = 20;
            this.label2.Text = "Select \'green\' image file";
            // 
            // m_tbxGreenPath
            // 
            this.m_tbxGreenPath.Location = new System.Drawing.Point(21, 319);
            this.m_tbxGreenPath.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbxGreenPath.Name = "m_tbxGreenPath";
            this.m_tbxGreenPath.Size = new System.Drawing.Size(839, 22);
            this.m_tbxGreenPath.TabIndex = 9;
            this.m_tbxGreenPath.Tag = "CompositeImageFromDiskFiles.htm#";
            // 
            // m_btnGreenPathFileDlg
            // 
            this.m_btnGreenPathFileDlg.Location = new System.Drawing.Point(875, 318);
            this.m_btnGreenPathFileDlg.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnGreenPathFileDlg.Name = "m_btnGreenPathFileDlg";
            this.m_btnGreenPathFileDlg.Size = new System.Drawing.Size(44, 28);
            this.m_btnGreenPathFileDlg.TabIndex = 10;
            this.m_btnGreenPathFileDlg.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_btnGreenPathFileDlg.Text = "...";
            this.m_btnGreenPathFileDlg.UseVisualStyleBackColor = true;
            this.m_btnGreenPathFileDlg.Click += new System.EventHandler(this.m_btnGreenPathFileDlg_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 215);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Select \'blue\' image file";
            // 
            // m_tbxBluePath
            // 
            this.m_tbxBluePath.Location = new System.Drawing.Point(23, 240);
            this.m_tbxBluePath.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbxBluePath.Name = "m_tbxBluePath";
            this.m_tbxBluePath.Size = new System.Drawing.Size(839, 22);
            this.m_tbxBluePath.TabIndex = 5;
            this.m_tbxBluePath.Tag = "CompositeImageFromDiskFiles.htm#";
            // 
            // m_btnBluePathFileDlg
            // 
            this.m_btnBluePathFileDlg.Location = new System.Drawing.Point(875, 236);
            this.m_btnBluePathFileDlg.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnBluePathFileDlg.Name = "m_btnBluePathFileDlg";
            this.m_btnBluePathFileDlg.Size = new System.Drawing.Size(44, 28);
            this.m_btnBluePathFileDlg.TabIndex = 6;
            this.m_btnBluePathFileDlg.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_btnBluePathFileDlg.Text = "...";
            this.m_btnBluePathFileDlg.UseVisualStyleBackColor = true;
            this.m_btnBluePathFileDlg.Click += new System.EventHandler(this.m_btnBluePathFileDlg_Click);
            // 
            // m_checkBoxRed
            // 
            this.m_checkBoxRed.AutoSize = true;
            this.m_checkBoxRed.Checked = true;
            this.m_checkBoxRed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxRed.Location = new System.Drawing.Point(23, 374);
            this.m_checkBoxRed.Margin = new System.Windows.Forms.Padding(4);
            this.m_checkBoxRed.Name = "m_checkBoxRed";
            this.m_checkBoxRed.Size = new System.Drawing.Size(18, 17);
            this.m_checkBoxRed.TabIndex = 11;
            this.m_checkBoxRed.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_checkBoxRed.UseVisualStyleBackColor = true;
            this.m_checkBoxRed.CheckedChanged += new System.EventHandler(this.checkBoxRed_CheckedChanged);
            // 
            // m_checkBoxGreen
            // 
            this.m_checkBoxGreen.AutoSize = true;
            this.m_checkBoxGreen.Checked = true;
            this.m_checkBoxGreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxGreen.Location = new System.Drawing.Point(23, 292);
            this.m_checkBoxGreen.Margin = new System.Windows.Forms.Padding(4);
            this.m_checkBoxGreen.Name = "m_checkBoxGreen";
            this.m_checkBoxGreen.Size = new System.Drawing.Size(18, 17);
            this.m_checkBoxGreen.TabIndex = 7;
            this.m_checkBoxGreen.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_checkBoxGreen.UseVisualStyleBackColor = true;
            this.m_checkBoxGreen.CheckedChanged += new System.EventHandler(this.checkBoxGreen_CheckedChanged);
            // 
            // m_checkBoxBlue
            // 
            this.m_checkBoxBlue.AutoSize = true;
            this.m_checkBoxBlue.Checked = true;
            this.m_checkBoxBlue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxBlue.Location = new System.Drawing.Point(23, 215);
            this.m_checkBoxBlue.Margin = new System.Windows.Forms.Padding(4);
            this.m_checkBoxBlue.Name = "m_checkBoxBlue";
            this.m_checkBoxBlue.Size = new System.Drawing.Size(18, 17);
            this.m_checkBoxBlue.TabIndex = 3;
            this.m_checkBoxBlue.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_checkBoxBlue.UseVisualStyleBackColor = true;
            this.m_checkBoxBlue.CheckedChanged += new System.EventHandler(this.checkBoxBlue_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_textBoxOutputFolder);
            this.groupBox1.Controls.Add(this.m_btnOutputFolderDlg);
            this.groupBox1.Location = new System.Drawing.Point(23, 457);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(896, 70);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Output folder for composite file";
            // 
            // m_textBoxOutputFolder
            // 
            this.m_textBoxOutputFolder.Location = new System.Drawing.Point(29, 27);
            this.m_textBoxOutputFolder.Margin = new System.Windows.Forms.Padding(4);
            this.m_textBoxOutputFolder.Name = "m_textBoxOutputFolder";
            this.m_textBoxOutputFolder.Size = new System.Drawing.Size(773, 22);
            this.m_textBoxOutputFolder.TabIndex = 0;
            this.m_textBoxOutputFolder.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_textBoxOutputFolder.TextChanged += new System.EventHandler(this.m_textBoxOutputFolder_TextChanged);
            // 
            // m_btnOutputFolderDlg
            // 
            this.m_btnOutputFolderDlg.Location = new System.Drawing.Point(824, 23);
            this.m_btnOutputFolderDlg.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnOutputFolderDlg.Name = "m_btnOutputFolderDlg";
            this.m_btnOutputFolderDlg.Size = new System.Drawing.Size(44, 28);
            this.m_btnOutputFolderDlg.TabIndex = 1;
            this.m_btnOutputFolderDlg.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_btnOutputFolderDlg.Text = "...";
            this.m_btnOutputFolderDlg.UseVisualStyleBackColor = true;
            this.m_btnOutputFolderDlg.Click += new System.EventHandler(this.m_btnOutputFolderDlg_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 586);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "Result:";
            // 
            // m_resultTextBox
            // 
            this.m_resultTextBox.Location = new System.Drawing.Point(88, 582);
            this.m_resultTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.m_resultTextBox.Name = "m_resultTextBox";
            this.m_resultTextBox.ReadOnly = true;
            this.m_resultTextBox.Size = new System.Drawing.Size(845, 22);
            this.m_resultTextBox.TabIndex = 16;
            this.m_resultTextBox.Tag = "CompositeImageFromDiskFiles.htm#";
            // 
            // blueBrightnessThresholdLabel
            // 
            this.blueBrightnessThresholdLabel.AutoSize = true;
            this.blueBrightnessThresholdLabel.Location = new System.Drawing.Point(313, 215);
            this.blueBrightnessThresholdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.blueBrightnessThresholdLabel.Name = "blueBrightnessThresholdLabel";
            this.blueBrightnessThresholdLabel.Size = new System.Drawing.Size(262, 17);
            this.blueBrightnessThresholdLabel.TabIndex = 32;
            this.blueBrightnessThresholdLabel.Text = "\'Blue\' brightness threshold (0% - 100%):";
            this.blueBrightnessThresholdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // greenBrightnessThresholdLabel
            // 
            this.greenBrightnessThresholdLabel.AutoSize = true;
            this.greenBrightnessThresholdLabel.Location = new System.Drawing.Point(300, 293);
            this.greenBrightnessThresholdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.greenBrightnessThresholdLabel.Name = "greenBrightnessThresholdLabel";
            this.greenBrightnessThresholdLabel.Size = new System.Drawing.Size(274, 17);
            this.greenBrightnessThresholdLabel.TabIndex = 34;
            this.greenBrightnessThresholdLabel.Text = "\'Green\' brightness threshold (0% - 100%):";
            this.greenBrightnessThresholdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // redBrightnessThresholdLabel
            // 
            this.redBrightnessThresholdLabel.AutoSize = true;
            this.redBrightnessThresholdLabel.Location = new System.Drawing.Point(311, 375);
            this.redBrightnessThresholdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.redBrightnessThresholdLabel.Name = "redBrightnessThresholdLabel";
            this.redBrightnessThresholdLabel.Size = new System.Drawing.Size(260, 17);
            this.redBrightnessThresholdLabel.TabIndex = 36;
            this.redBrightnessThresholdLabel.Text = "\'Red\' brightness threshold (0% - 100%):";
            this.redBrightnessThresholdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_checkBoxWhite
            // 
            this.m_checkBoxWhite.AutoSize = true;
            this.m_checkBoxWhite.Checked = true;
            this.m_checkBoxWhite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxWhite.Location = new System.Drawing.Point(23, 143);
            this.m_checkBoxWhite.Margin = new System.Windows.Forms.Padding(4);
            this.m_checkBoxWhite.Name = "m_checkBoxWhite";
            this.m_checkBoxWhite.Size = new System.Drawing.Size(18, 17);
            this.m_checkBoxWhite.TabIndex = 0;
            this.m_checkBoxWhite.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_checkBoxWhite.UseVisualStyleBackColor = true;
            this.m_checkBoxWhite.CheckedChanged += new System.EventHandler(this.m_checkBoxWhite_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(59, 143);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(229, 17);
            this.label9.TabIndex = 40;
            this.label9.Text = "Select \'B&&W\' (Brightfield) image file";
            // 
            // m_tbxWhitePath
            // 
            this.m_tbxWhitePath.Location = new System.Drawing.Point(23, 167);
            this.m_tbxWhitePath.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbxWhitePath.Name = "m_tbxWhitePath";
            this.m_tbxWhitePath.Size = new System.Drawing.Size(839, 22);
            this.m_tbxWhitePath.TabIndex = 1;
            this.m_tbxWhitePath.Tag = "CompositeImageFromDiskFiles.htm#";
            // 
            // m_btnWhitePathFileDlg
            // 
            this.m_btnWhitePathFileDlg.Location = new System.Drawing.Point(875, 164);
            this.m_btnWhitePathFileDlg.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnWhitePathFileDlg.Name = "m_btnWhitePathFileDlg";
            this.m_btnWhitePathFileDlg.Size = new System.Drawing.Size(44, 28);
            this.m_btnWhitePathFileDlg.TabIndex = 2;
            this.m_btnWhitePathFileDlg.Tag = "CompositeImageFromDiskFiles.htm#";
            this.m_btnWhitePathFileDlg.Text = "...";
            this.m_btnWhitePathFileDlg.UseVisualStyleBackColor = true;
            this.m_btnWhitePathFileDlg.Click += new System.EventHandler(this.m_btnWhitePathFileDlg_Click);
            // 
            // m_updnBlueBrightnessThreshold
            // 
            this.m_updnBlueBrightnessThreshold.DecimalPlaces = 2;
            this.m_updnBlueBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnBlueBrightnessThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_updnBlueBrightnessThreshold.Location = new System.Drawing.Point(589, 207);
            this.m_updnBlueBrightnessThreshold.Margin = new System.Windows.Forms.Padding(4);
            this.m_updnBlueBrightnessThreshold.Name = "m_updnBlueBrightnessThreshold";
            this.m_updnBlueBrightnessThreshold.Size = new System.Drawing.Size(83, 26);
            this.m_updnBlueBrightnessThreshold.TabIndex = 4;
            this.m_updnBlueBrightnessThreshold.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.m_updnBlueBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnBlueBrightnessThreshold.Value = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.m_updnBlueBrightnessThreshold.ValueChanged += new System.EventHandler(this.m_updnBlueBrightnessThreshold_ValueChanged);
            // 
            // m_updnGreenBrightnessThreshold
            // 
            this.m_updnGreenBrightnessThreshold.DecimalPlaces = 2;
            this.m_updnGreenBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnGreenBrightnessThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_updnGreenBrightnessThreshold.Location = new System.Drawing.Point(589, 284);
            this.m_updnGreenBrightnessThreshold.Margin = new System.Windows.Forms.Padding(4);
            this.m_updnGreenBrightnessThreshold.Name = "m_updnGreenBrightnessThreshold";
            this.m_updnGreenBrightnessThreshold.Size = new System.Drawing.Size(83, 26);
            this.m_updnGreenBrightnessThreshold.TabIndex = 8;
            this.m_updnGreenBrightnessThreshold.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.m_updnGreenBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnGreenBrightnessThreshold.Value = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.m_updnGreenBrightnessThreshold.ValueChanged += new System.EventHandler(this.m_updnGreenBrightnessThreshold_ValueChanged);
            // 
            // m_updnRedBrightnessThreshold
            // 
            this.m_updnRedBrightnessThreshold.DecimalPlaces = 2;
            this.m_updnRedBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnRedBrightnessThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_updnRedBrightnessThreshold.Location = new System.Drawing.Point(589, 367);
            this.m_updnRedBrightnessThreshold.Margin = new System.Windows.Forms.Padding(4);
            this.m_updnRedBrightnessThreshold.Name = "m_updnRedBrightnessThreshold";
            this.m_updnRedBrightnessThreshold.Size = new System.Drawing.Size(83, 26);
            this.m_updnRedBrightnessThreshold.TabIndex = 12;
            this.m_updnRedBrightnessThreshold.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.m_updnRedBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnRedBrightnessThreshold.Value = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.m_updnRedBrightnessThreshold.ValueChanged += new System.EventHandler(this.m_updnRedBrightnessThreshold_ValueChanged);
            // 
            // m_updnBlackWhiteMagnitude
            // 
            this.m_updnBlackWhiteMagnitude.DecimalPlaces = 2;
            this.m_updnBlackWhiteMagnitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnBlackWhiteMagnitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_updnBlackWhiteMagnitude.Location = new System.Drawing.Point(589, 133);
            this.m_updnBlackWhiteMagnitude.Margin = new System.Windows.Forms.Padding(4);
            this.m_updnBlackWhiteMagnitude.Name = "m_updnBlackWhiteMagnitude";
            this.m_updnBlackWhiteMagnitude.Size = new System.Drawing.Size(83, 26);
            this.m_updnBlackWhiteMagnitude.TabIndex = 41;
            this.m_updnBlackWhiteMagnitude.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.m_updnBlackWhiteMagnitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnBlackWhiteMagnitude.Value = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.m_updnBlackWhiteMagnitude.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(311, 142);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(250, 17);
            this.label10.TabIndex = 42;
            this.label10.Text = "\'B&&W\' magnitude scaling (0% - 100%):";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label10.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(128, 21);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(669, 94);
            this.richTextBox1.TabIndex = 44;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // CompositeImageFromDiskFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(951, 624);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.m_updnBlackWhiteMagnitude);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.m_updnRedBrightnessThreshold);
            this.Controls.Add(this.m_updnGreenBrightnessThreshold);
            this.Controls.Add(this.m_updnBlueBrightnessThreshold);
            this.Controls.Add(this.m_checkBoxWhite);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.m_tbxWhitePath);
            this.Controls.Add(this.m_btnWhitePathFileDlg);
            this.Controls.Add(this.redBrightnessThresholdLabel);
            this.Controls.Add(this.greenBrightnessThresholdLabel);
            this.Controls.Add(this.blueBrightnessThresholdLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_resultTextBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_checkBoxBlue);
            this.Controls.Add(this.m_checkBoxGreen);
            this.Controls.Add(this.m_checkBoxRed);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_tbxBluePath);
            this.Controls.Add(this.m_btnBluePathFileDlg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_tbxGreenPath);
            this.Controls.Add(this.m_btnGreenPathFileDlg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_tbxRedPath);
            this.Controls.Add(this.m_btnRedPathFileDlg);
            this.Controls.Add(this.Create);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(969, 669);
            this.Name = "CompositeImageFromDiskFiles";
            this.Tag = "CompositeImageFromDiskFiles.htm#";
            this.Text = "Composite Image From Disk Files";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CompositeImageFromDiskFiles_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CompositeImageFromDiskFiles_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnBlueBrightnessThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnGreenBrightnessThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnRedBrightnessThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnBlackWhiteMagnitude)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button Create;
        private System.Windows.Forms.TextBox m_tbxRedPath;
        private System.Windows.Forms.Button m_btnRedPathFileDlg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_tbxGreenPath;
        private System.Windows.Forms.Button m_btnGreenPathFileDlg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_tbxBluePath;
        private System.Windows.Forms.Button m_btnBluePathFileDlg;
        private System.Windows.Forms.CheckBox m_checkBoxRed;
        private System.Windows.Forms.CheckBox m_checkBoxGreen;
        private System.Windows.Forms.CheckBox m_checkBoxBlue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox m_textBoxOutputFolder;
        private System.Windows.Forms.Button m_btnOutputFolderDlg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox m_resultTextBox;
        private System.Windows.Forms.Label blueBrightnessThresholdLabel;
        private System.Windows.Forms.Label greenBrightnessThresholdLabel;
        private System.Windows.Forms.Label redBrightnessThresholdLabel;
        private System.Windows.Forms.CheckBox m_checkBoxWhite;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox m_tbxWhitePath;
        private System.Windows.Forms.Button m_btnWhitePathFileDlg;
        private System.Windows.Forms.NumericUpDown m_updnBlueBrightnessThreshold;
        private System.Windows.Forms.NumericUpDown m_updnGreenBrightnessThreshold;
        private System.Windows.Forms.NumericUpDown m_updnRedBrightnessThreshold;
        private System.Windows.Forms.NumericUpDown m_updnBlackWhiteMagnitude;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
