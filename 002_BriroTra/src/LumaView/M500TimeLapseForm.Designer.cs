namespace LumaView
{
    partial class M500TimeLapseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LumaView.M500TimeLapseForm));
            this.m_updnLedOnTime = new System.Windows.Forms.NumericUpDown();
            this.m_lblLedOnTime = new System.Windows.Forms.Label();
            this.m_lblHoursMaxColon = new System.Windows.Forms.Label();
            this.m_updnHoursMax = new System.Windows.Forms.NumericUpDown();
            this.m_lblTimeSeriesFor = new System.Windows.Forms.Label();
            this.m_lblAutoSnapEvery = new System.Windows.Forms.Label();
            this.m_lblCollectionPeriodColon = new System.Windows.Forms.Label();
            this.m_updnMinutesMax = new System.Windows.Forms.NumericUpDown();
            this.m_updnSecondsMax = new System.Windows.Forms.NumericUpDown();
            this.m_lblColon = new System.Windows.Forms.Label();
            this.m_updnMinutes = new System.Windows.Forms.NumericUpDown();
            this.m_updnSeconds = new System.Windows.Forms.NumericUpDown();
            this.m_lblStartingID = new System.Windows.Forms.Label();
            this.m_tbxIncrementalID = new System.Windows.Forms.TextBox();
            this.m_chkIncrementalID = new System.Windows.Forms.CheckBox();
            this.m_lblTimeSeriesFilenameRoot = new System.Windows.Forms.Label();
            this.m_tbxTimeSeriesFilenameRoot = new System.Windows.Forms.TextBox();
            this.m_tbxTimeSeriesPath = new System.Windows.Forms.TextBox();
            this.m_lblPathFile = new System.Windows.Forms.Label();
            this.m_btnPathFileDlg = new System.Windows.Forms.Button();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.m_chkWhite = new System.Windows.Forms.CheckBox();
            this.m_chkF1 = new System.Windows.Forms.CheckBox();
            this.m_chkLedOnOff = new System.Windows.Forms.CheckBox();
            this.m_chkF1AutoGain = new System.Windows.Forms.CheckBox();
            this.m_chkWAutoGain = new System.Windows.Forms.CheckBox();
            this.m_tbxF1Gain = new System.Windows.Forms.TextBox();
            this.m_tbxF1Exposure = new System.Windows.Forms.TextBox();
            this.m_tbxWExposure = new System.Windows.Forms.TextBox();
            this.m_tbxWGain = new System.Windows.Forms.TextBox();
            this.m_lblLedGains = new System.Windows.Forms.Label();
            this.m_lblLedExposures = new System.Windows.Forms.Label();
            this.m_lblAutoGain = new System.Windows.Forms.Label();
            this.m_lblActivate = new System.Windows.Forms.Label();
            this.m_tbxF1Percent = new System.Windows.Forms.TextBox();
            this.m_lblLedPercent = new System.Windows.Forms.Label();
            this.m_btnLoadPresent = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.f1BrightnessUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_updnHours = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.audioFeedbackForImageSnapsCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnLedOnTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnHoursMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnMinutesMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnSecondsMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1BrightnessUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnHours)).BeginInit();
            this.SuspendLayout();
            // 
            // m_updnLedOnTime
            // 
            this.m_updnLedOnTime.DecimalPlaces = 2;
            this.m_updnLedOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnLedOnTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.m_updnLedOnTime.Location = new System.Drawing.Point(101, 314);
            this.m_updnLedOnTime.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.m_updnLedOnTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_updnLedOnTime.Name = "m_updnLedOnTime";
            this.m_updnLedOnTime.Size = new System.Drawing.Size(62, 22);
            this.m_updnLedOnTime.TabIndex = 14;
            this.m_updnLedOnTime.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.m_updnLedOnTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnLedOnTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_updnLedOnTime.ValueChanged += new System.EventHandler(this.m_updnLedOnTime_ValueChanged);
            this.m_updnLedOnTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_lblLedOnTime
            // 
            this.m_lblLedOnTime.AutoSize = true;
            this.m_lblLedOnTime.Location = new System.Drawing.Point(9, 310);
            this.m_lblLedOnTime.Name = "m_lblLedOnTime";
            this.m_lblLedOnTime.Size = new System.Drawing.Size(87, 26);
            this.m_lblLedOnTime.TabIndex = 13;
            this.m_lblLedOnTime.Text = "Led Pre Snap\r\n   On Time (secs)";
            // 
            // m_lblHoursMaxColon
            // 
            this.m_lblHoursMaxColon.AutoSize = true;
            this.m_lblHoursMaxColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHoursMaxColon.Location = new System.Drawing.Point(243, 31);
            this.m_lblHoursMaxColon.Name = "m_lblHoursMaxColon";
            this.m_lblHoursMaxColon.Size = new System.Drawing.Size(15, 24);
            this.m_lblHoursMaxColon.TabIndex = 93;
            this.m_lblHoursMaxColon.Text = ":";
            // 
            // m_updnHoursMax
            // 
            this.m_updnHoursMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnHoursMax.Location = new System.Drawing.Point(185, 34);
            this.m_updnHoursMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_updnHoursMax.Name = "m_updnHoursMax";
            this.m_updnHoursMax.Size = new System.Drawing.Size(55, 22);
            this.m_updnHoursMax.TabIndex = 0;
            this.m_updnHoursMax.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.m_updnHoursMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnHoursMax.ValueChanged += new System.EventHandler(this.m_updnHoursMax_ValueChanged);
            this.m_updnHoursMax.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_lblTimeSeriesFor
            // 
            this.m_lblTimeSeriesFor.AutoSize = true;
            this.m_lblTimeSeriesFor.Location = new System.Drawing.Point(15, 38);
            this.m_lblTimeSeriesFor.Name = "m_lblTimeSeriesFor";
            this.m_lblTimeSeriesFor.Size = new System.Drawing.Size(146, 13);
            this.m_lblTimeSeriesFor.TabIndex = 91;
            this.m_lblTimeSeriesFor.Text = "Duration (hours : mins : secs):";
            // 
            // m_lblAutoSnapEvery
            // 
            this.m_lblAutoSnapEvery.AutoSize = true;
            this.m_lblAutoSnapEvery.Location = new System.Drawing.Point(20, 82);
            this.m_lblAutoSnapEvery.Name = "m_lblAutoSnapEvery";
            this.m_lblAutoSnapEvery.Size = new System.Drawing.Size(141, 13);
            this.m_lblAutoSnapEvery.TabIndex = 90;
            this.m_lblAutoSnapEvery.Text = "Interval (hours : mins : secs):";
            // 
            // m_lblCollectionPeriodColon
            // 
            this.m_lblCollectionPeriodColon.AutoSize = true;
            this.m_lblCollectionPeriodColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCollectionPeriodColon.Location = new System.Drawing.Point(319, 32);
            this.m_lblCollectionPeriodColon.Name = "m_lblCollectionPeriodColon";
            this.m_lblCollectionPeriodColon.Size = new System.Drawing.Size(15, 24);
            this.m_lblCollectionPeriodColon.TabIndex = 88;
            this.m_lblCollectionPeriodColon.Text = ":";
            // 
            // m_updnMinutesMax
            // 
            this.m_updnMinutesMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnMinutesMax.Location = new System.Drawing.Point(261, 34);
            this.m_updnMinutesMax.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.m_updnMinutesMax.Name = "m_updnMinutesMax";
            this.m_updnMinutesMax.Size = new System.Drawing.Size(55, 22);
            this.m_updnMinutesMax.TabIndex = 1;
            this.m_updnMinutesMax.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.m_updnMinutesMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnMinutesMax.ValueChanged += new System.EventHandler(this.m_updnMinutesMax_ValueChanged);
            // 
            // m_updnSecondsMax
            // 
            this.m_updnSecondsMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnSecondsMax.Location = new System.Drawing.Point(338, 34);
            this.m_updnSecondsMax.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.m_updnSecondsMax.Name = "m_updnSecondsMax";
            this.m_updnSecondsMax.Size = new System.Drawing.Size(55, 22);
            this.m_updnSecondsMax.TabIndex = 2;
            this.m_updnSecondsMax.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.m_updnSecondsMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnSecondsMax.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_updnSecondsMax.ValueChanged += new System.EventHandler(this.m_updnSecondsMax_ValueChanged);
            this.m_updnSecondsMax.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_lblColon
            // 
            this.m_lblColon.AutoSize = true;
            this.m_lblColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblColon.Location = new System.Drawing.Point(319, 78);
            this.m_lblColon.Name = "m_lblColon";
            this.m_lblColon.Size = new System.Drawing.Size(15, 24);
            this.m_lblColon.TabIndex = 85;
            this.m_lblColon.Text = ":";
            // 
            // m_updnMinutes
            // 
            this.m_updnMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_updnMinutes.Location = new System.Drawing.Point(261, 82);
            this.m_updnMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.m_updnMinutes.Name = "m_updnMinutes";
            this.m_updnMinutes.Size = new System.Drawing.Size(55, 20);
            this.m_updnMinutes.TabIndex = 4;
            this.m_updnMinutes.Tag = "TimeLapseSettings.htm#CaptureInterval";
            this.m_updnMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnMinutes.ValueChanged += new System.EventHandler(this.m_updnMinutes_ValueChanged);
            this.m_updnMinutes.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_updnSeconds
            // 
            this.m_updnSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnSeconds.Location = new System.Drawing.Point(338, 80);
            this.m_updnSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.m_updnSeconds.Name = "m_updnSeconds";
            this.m_updnSeconds.Size = new System.Drawing.Size(55, 22);
            this.m_updnSeconds.TabIndex = 5;
            this.m_updnSeconds.Tag = "TimeLapseSettings.htm#CaptureInterval";
            this.m_updnSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnSeconds.Value = new decimal(new int[] {
            55,
            0,
            0,
            65536});
            this.m_updnSeconds.ValueChanged += new System.EventHandler(this.m_updnSeconds_ValueChanged);
            this.m_updnSeconds.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_lblStartingID
            // 
            this.m_lblStartingID.AutoSize = true;
            this.m_lblStartingID.Location = new System.Drawing.Point(214, 122);
            this.m_lblStartingID.Name = "m_lblStartingID";
            this.m_lblStartingID.Size = new System.Drawing.Size(102, 13);
            this.m_lblStartingID.TabIndex = 105;
            this.m_lblStartingID.Text = "Filename Starting ID";
            // 
            // m_tbxIncrementalID
            // 
            this.m_tbxIncrementalID.AcceptsReturn = true;
            this.m_tbxIncrementalID.Location = new System.Drawing.Point(215, 139);
            this.m_tbxIncrementalID.Name = "m_tbxIncrementalID";
            this.m_tbxIncrementalID.Size = new System.Drawing.Size(59, 20);
            this.m_tbxIncrementalID.TabIndex = 12;
            this.m_tbxIncrementalID.Tag = "MicOps.htm#IncrementalID";
            this.m_tbxIncrementalID.Text = "AAA";
            this.m_tbxIncrementalID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxIncrementalID.TextChanged += new System.EventHandler(this.m_tbxIncrementalID_TextChanged);
            this.m_tbxIncrementalID.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_chkIncrementalID
            // 
            this.m_chkIncrementalID.AutoSize = true;
            this.m_chkIncrementalID.ForeColor = System.Drawing.Color.Lime;
            this.m_chkIncrementalID.Location = new System.Drawing.Point(116, 140);
            this.m_chkIncrementalID.Name = "m_chkIncrementalID";
            this.m_chkIncrementalID.Size = new System.Drawing.Size(95, 17);
            this.m_chkIncrementalID.TabIndex = 13;
            this.m_chkIncrementalID.Tag = "MicOps.htm#IncrementalID";
            this.m_chkIncrementalID.Text = "Incremental ID";
            this.m_chkIncrementalID.UseVisualStyleBackColor = true;
            this.m_chkIncrementalID.Visible = false;
            this.m_chkIncrementalID.CheckStateChanged += new System.EventHandler(this.m_chkIncrementalID_CheckStateChanged);
            this.m_chkIncrementalID.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_lblTimeSeriesFilenameRoot
            // 
            this.m_lblTimeSeriesFilenameRoot.AutoSize = true;
            this.m_lblTimeSeriesFilenameRoot.Location = new System.Drawing.Point(9, 122);
            this.m_lblTimeSeriesFilenameRoot.Name = "m_lblTimeSeriesFilenameRoot";
            this.m_lblTimeSeriesFilenameRoot.Size = new System.Drawing.Size(133, 13);
            this.m_lblTimeSeriesFilenameRoot.TabIndex = 104;
            this.m_lblTimeSeriesFilenameRoot.Text = "Time Lapse Filename Root";
            // 
            // m_tbxTimeSeriesFilenameRoot
            // 
            this.m_tbxTimeSeriesFilenameRoot.Location = new System.Drawing.Point(13, 139);
            this.m_tbxTimeSeriesFilenameRoot.Name = "m_tbxTimeSeriesFilenameRoot";
            this.m_tbxTimeSeriesFilenameRoot.Size = new System.Drawing.Size(81, 20);
            this.m_tbxTimeSeriesFilenameRoot.TabIndex = 11;
            this.m_tbxTimeSeriesFilenameRoot.Tag = "TimeLapseSettings.htm#TimeSeriesRoot";
            this.m_tbxTimeSeriesFilenameRoot.Text = "AAA";
            this.m_tbxTimeSeriesFilenameRoot.TextChanged += new System.EventHandler(this.m_tbxTimeSeriesFilenameRoot_TextChanged);
            this.m_tbxTimeSeriesFilenameRoot.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_tbxTimeSeriesPath
            // 
            this.m_tbxTimeSeriesPath.Location = new System.Drawing.Point(11, 100);
            this.m_tbxTimeSeriesPath.Name = "m_tbxTimeSeriesPath";
            this.m_tbxTimeSeriesPath.Size = new System.Drawing.Size(382, 20);
            this.m_tbxTimeSeriesPath.TabIndex = 9;
            this.m_tbxTimeSeriesPath.Tag = "TimeLapseSettings.htm#TimeSeriesDstFolder";
            this.m_tbxTimeSeriesPath.Text = "The directory where files are automatically saved";
            this.m_tbxTimeSeriesPath.TextChanged += new System.EventHandler(this.m_tbxTimeSeriesPath_TextChanged);
            this.m_tbxTimeSeriesPath.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_lblPathFile
            // 
            this.m_lblPathFile.AutoSize = true;
            this.m_lblPathFile.Location = new System.Drawing.Point(10, 84);
            this.m_lblPathFile.Name = "m_lblPathFile";
            this.m_lblPathFile.Size = new System.Drawing.Size(96, 13);
            this.m_lblPathFile.TabIndex = 108;
            this.m_lblPathFile.Text = "Saving Destination";
            // 
            // m_btnPathFileDlg
            // 
            this.m_btnPathFileDlg.Location = new System.Drawing.Point(401, 98);
            this.m_btnPathFileDlg.Name = "m_btnPathFileDlg";
            this.m_btnPathFileDlg.Size = new System.Drawing.Size(33, 23);
            this.m_btnPathFileDlg.TabIndex = 10;
            this.m_btnPathFileDlg.Tag = "TimeLapseSettings.htm#TimeSeriesDstFolder";
            this.m_btnPathFileDlg.Text = "...";
            this.m_btnPathFileDlg.UseVisualStyleBackColor = true;
            this.m_btnPathFileDlg.Click += new System.EventHandler(this.m_btnPathFileDlg_Click);
            // 
            // m_btnSave
            // 
            this.m_btnSave.Location = new System.Drawing.Point(303, 313);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(59, 23);
            this.m_btnSave.TabIndex = 16;
            this.m_btnSave.Tag = "TimeLapseSettings.htm#SaveButton";
            this.m_btnSave.Text = "Save";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_chkWhite
            // 
            this.m_chkWhite.AutoSize = true;
            this.m_chkWhite.Location = new System.Drawing.Point(11, 27);
            this.m_chkWhite.Name = "m_chkWhite";
            this.m_chkWhite.Size = new System.Drawing.Size(54, 17);
            this.m_chkWhite.TabIndex = 0;
            this.m_chkWhite.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_chkWhite.Text = "White";
            this.m_chkWhite.UseVisualStyleBackColor = true;
            this.m_chkWhite.CheckStateChanged += new System.EventHandler(this.m_chkWhite_CheckStateChanged);
            this.m_chkWhite.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_chkF1
            // 
            this.m_chkF1.AutoSize = true;
            this.m_chkF1.Location = new System.Drawing.Point(12, 54);
            this.m_chkF1.Name = "m_chkF1";
            this.m_chkF1.Size = new System.Drawing.Size(38, 17);
            this.m_chkF1.TabIndex = 4;
            this.m_chkF1.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_chkF1.Text = "FL";
            this.m_chkF1.UseVisualStyleBackColor = true;
            this.m_chkF1.CheckStateChanged += new System.EventHandler(this.m_chkF1_CheckStateChanged);
            this.m_chkF1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_chkLedOnOff
            // 
            this.m_chkLedOnOff.AutoSize = true;
            this.m_chkLedOnOff.Checked = true;
            this.m_chkLedOnOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkLedOnOff.Location = new System.Drawing.Point(188, 309);
            this.m_chkLedOnOff.Name = "m_chkLedOnOff";
            this.m_chkLedOnOff.Size = new System.Drawing.Size(101, 30);
            this.m_chkLedOnOff.TabIndex = 15;
            this.m_chkLedOnOff.Tag = "TimeLapseSettings.htm#LedOffOnCapture";
            this.m_chkLedOnOff.Text = "Leds Off During\r\nCapture Interval";
            this.m_chkLedOnOff.UseVisualStyleBackColor = true;
            this.m_chkLedOnOff.CheckStateChanged += new System.EventHandler(this.m_chkLedOnOff_CheckStateChanged);
            this.m_chkLedOnOff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            // 
            // m_chkF1AutoGain
            // 
            this.m_chkF1AutoGain.AutoSize = true;
            this.m_chkF1AutoGain.Location = new System.Drawing.Point(181, 54);
            this.m_chkF1AutoGain.Name = "m_chkF1AutoGain";
            this.m_chkF1AutoGain.Size = new System.Drawing.Size(38, 17);
            this.m_chkF1AutoGain.TabIndex = 7;
            this.m_chkF1AutoGain.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_chkF1AutoGain.Text = "FL";
            this.m_chkF1AutoGain.UseVisualStyleBackColor = true;
            this.m_chkF1AutoGain.CheckStateChanged += new System.EventHandler(this.m_chkF1AutoGain_CheckStateChanged);
            // 
            // m_chkWAutoGain
            // 
            this.m_chkWAutoGain.AutoSize = true;
            this.m_chkWAutoGain.Location = new System.Drawing.Point(181, 27);
            this.m_chkWAutoGain.Name = "m_chkWAutoGain";
            this.m_chkWAutoGain.Size = new System.Drawing.Size(54, 17);
            this.m_chkWAutoGain.TabIndex = 2;
            this.m_chkWAutoGain.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_chkWAutoGain.Text = "White";
            this.m_chkWAutoGain.UseVisualStyleBackColor = true;
            this.m_chkWAutoGain.CheckStateChanged += new System.EventHandler(this.m_chkWAutoGain_CheckStateChanged);
            // 
            // m_tbxF1Gain
            // 
            this.m_tbxF1Gain.Location = new System.Drawing.Point(134, 51);
            this.m_tbxF1Gain.Name = "m_tbxF1Gain";
            this.m_tbxF1Gain.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF1Gain.TabIndex = 6;
            this.m_tbxF1Gain.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_tbxF1Gain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF1Gain.TextChanged += new System.EventHandler(this.m_tbxF1Gain_TextChanged);
            // 
            // m_tbxF1Exposure
            // 
            this.m_tbxF1Exposure.Location = new System.Drawing.Point(258, 51);
            this.m_tbxF1Exposure.Name = "m_tbxF1Exposure";
            this.m_tbxF1Exposure.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF1Exposure.TabIndex = 8;
            this.m_tbxF1Exposure.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_tbxF1Exposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF1Exposure.TextChanged += new System.EventHandler(this.m_tbxF1Exposure_TextChanged);
            // 
            // m_tbxWExposure
            // 
            this.m_tbxWExposure.Location = new System.Drawing.Point(258, 24);
            this.m_tbxWExposure.Name = "m_tbxWExposure";
            this.m_tbxWExposure.Size = new System.Drawing.Size(34, 20);
            this.m_tbxWExposure.TabIndex = 3;
            this.m_tbxWExposure.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_tbxWExposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxWExposure.TextChanged += new System.EventHandler(this.m_tbxWExposure_TextChanged);
            // 
            // m_tbxWGain
            // 
            this.m_tbxWGain.Location = new System.Drawing.Point(134, 24);
            this.m_tbxWGain.Name = "m_tbxWGain";
            this.m_tbxWGain.Size = new System.Drawing.Size(34, 20);
            this.m_tbxWGain.TabIndex = 1;
            this.m_tbxWGain.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_tbxWGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxWGain.TextChanged += new System.EventHandler(this.m_tbxWGain_TextChanged);
            // 
            // m_lblLedGains
            // 
            this.m_lblLedGains.AutoSize = true;
            this.m_lblLedGains.Location = new System.Drawing.Point(131, 3);
            this.m_lblLedGains.Name = "m_lblLedGains";
            this.m_lblLedGains.Size = new System.Drawing.Size(40, 13);
            this.m_lblLedGains.TabIndex = 129;
            this.m_lblLedGains.Text = "Gain %";
            // 
            // m_lblLedExposures
            // 
            this.m_lblLedExposures.AutoSize = true;
            this.m_lblLedExposures.Location = new System.Drawing.Point(243, 3);
            this.m_lblLedExposures.Name = "m_lblLedExposures";
            this.m_lblLedExposures.Size = new System.Drawing.Size(62, 13);
            this.m_lblLedExposures.TabIndex = 130;
            this.m_lblLedExposures.Text = "Exposure %";
            // 
            // m_lblAutoGain
            // 
            this.m_lblAutoGain.AutoSize = true;
            this.m_lblAutoGain.Location = new System.Drawing.Point(178, 3);
            this.m_lblAutoGain.Name = "m_lblAutoGain";
            this.m_lblAutoGain.Size = new System.Drawing.Size(54, 13);
            this.m_lblAutoGain.TabIndex = 131;
            this.m_lblAutoGain.Text = "Auto Gain";
            // 
            // m_lblActivate
            // 
            this.m_lblActivate.AutoSize = true;
            this.m_lblActivate.Location = new System.Drawing.Point(12, 3);
            this.m_lblActivate.Name = "m_lblActivate";
            this.m_lblActivate.Size = new System.Drawing.Size(46, 13);
            this.m_lblActivate.TabIndex = 132;
            this.m_lblActivate.Text = "Activate";
            // 
            // m_tbxF1Percent
            // 
            this.m_tbxF1Percent.Location = new System.Drawing.Point(71, 51);
            this.m_tbxF1Percent.Name = "m_tbxF1Percent";
            this.m_tbxF1Percent.ReadOnly = true;
            this.m_tbxF1Percent.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF1Percent.TabIndex = 1;
            this.m_tbxF1Percent.Tag = "TimeLapseSettings.htm#LedChoices";
            this.m_tbxF1Percent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblLedPercent
            // 
            this.m_lblLedPercent.AutoSize = true;
            this.m_lblLedPercent.Location = new System.Drawing.Point(75, 5);
            this.m_lblLedPercent.Name = "m_lblLedPercent";
            this.m_lblLedPercent.Size = new System.Drawing.Size(39, 13);
            this.m_lblLedPercent.TabIndex = 134;
            this.m_lblLedPercent.Text = "LED %";
            // 
            // m_btnLoadPresent
            // 
            this.m_btnLoadPresent.Location = new System.Drawing.Point(311, 21);
            this.m_btnLoadPresent.Name = "m_btnLoadPresent";
            this.m_btnLoadPresent.Size = new System.Drawing.Size(125, 23);
            this.m_btnLoadPresent.TabIndex = 9;
            this.m_btnLoadPresent.Text = "Load Present Values";
            this.m_btnLoadPresent.UseVisualStyleBackColor = true;
            this.m_btnLoadPresent.Click += new System.EventHandler(this.m_btnLoadPresent_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(372, 313);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(55, 23);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Tag = "TimeLapseSettings.htm#SaveButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // f1BrightnessUpDown
            // 
            this.f1BrightnessUpDown.Location = new System.Drawing.Point(107, 51);
            this.f1BrightnessUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.f1BrightnessUpDown.Name = "f1BrightnessUpDown";
            this.f1BrightnessUpDown.Size = new System.Drawing.Size(18, 20);
            this.f1BrightnessUpDown.TabIndex = 5;
            this.f1BrightnessUpDown.ValueChanged += new System.EventHandler(this.f1BrightnessUpDown_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_updnHours);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_updnHoursMax);
            this.groupBox1.Controls.Add(this.m_updnSecondsMax);
            this.groupBox1.Controls.Add(this.m_updnMinutesMax);
            this.groupBox1.Controls.Add(this.m_lblCollectionPeriodColon);
            this.groupBox1.Controls.Add(this.m_lblTimeSeriesFor);
            this.groupBox1.Controls.Add(this.m_lblHoursMaxColon);
            this.groupBox1.Controls.Add(this.m_lblAutoSnapEvery);
            this.groupBox1.Controls.Add(this.m_updnSeconds);
            this.groupBox1.Controls.Add(this.m_updnMinutes);
            this.groupBox1.Controls.Add(this.m_lblColon);
            this.groupBox1.Location = new System.Drawing.Point(13, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 120);
            this.groupBox1.TabIndex = 210;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Capture Timing Parameters";
            // 
            // m_updnHours
            // 
            this.m_updnHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnHours.Location = new System.Drawing.Point(185, 80);
            this.m_updnHours.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_updnHours.Name = "m_updnHours";
            this.m_updnHours.Size = new System.Drawing.Size(55, 22);
            this.m_updnHours.TabIndex = 3;
            this.m_updnHours.Tag = "TimeLapseSettings.htm#CaptureInterval";
            this.m_updnHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(242, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 24);
            this.label2.TabIndex = 94;
            this.label2.Text = ":";
            // 
            // audioFeedbackForImageSnapsCheckBox
            // 
            this.audioFeedbackForImageSnapsCheckBox.AutoSize = true;
            this.audioFeedbackForImageSnapsCheckBox.Location = new System.Drawing.Point(114, 345);
            this.audioFeedbackForImageSnapsCheckBox.Name = "audioFeedbackForImageSnapsCheckBox";
            this.audioFeedbackForImageSnapsCheckBox.Size = new System.Drawing.Size(178, 17);
            this.audioFeedbackForImageSnapsCheckBox.TabIndex = 223;
            this.audioFeedbackForImageSnapsCheckBox.Text = "Audio feedback for image snaps";
            this.audioFeedbackForImageSnapsCheckBox.UseVisualStyleBackColor = true;
            this.audioFeedbackForImageSnapsCheckBox.CheckedChanged += new System.EventHandler(this.audioFeedbackForImageSnapsCheckBox_CheckedChanged);
            // 
            // M500TimeLapseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(443, 368);
            this.Controls.Add(this.audioFeedbackForImageSnapsCheckBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.f1BrightnessUpDown);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.m_btnLoadPresent);
            this.Controls.Add(this.m_lblLedPercent);
            this.Controls.Add(this.m_tbxF1Percent);
            this.Controls.Add(this.m_lblActivate);
            this.Controls.Add(this.m_lblAutoGain);
            this.Controls.Add(this.m_lblLedExposures);
            this.Controls.Add(this.m_lblLedGains);
            this.Controls.Add(this.m_tbxWExposure);
            this.Controls.Add(this.m_tbxWGain);
            this.Controls.Add(this.m_tbxF1Exposure);
            this.Controls.Add(this.m_tbxF1Gain);
            this.Controls.Add(this.m_chkWAutoGain);
            this.Controls.Add(this.m_chkF1AutoGain);
            this.Controls.Add(this.m_chkLedOnOff);
            this.Controls.Add(this.m_chkF1);
            this.Controls.Add(this.m_chkWhite);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_tbxTimeSeriesPath);
            this.Controls.Add(this.m_lblPathFile);
            this.Controls.Add(this.m_btnPathFileDlg);
            this.Controls.Add(this.m_lblStartingID);
            this.Controls.Add(this.m_tbxIncrementalID);
            this.Controls.Add(this.m_chkIncrementalID);
            this.Controls.Add(this.m_lblTimeSeriesFilenameRoot);
            this.Controls.Add(this.m_tbxTimeSeriesFilenameRoot);
            this.Controls.Add(this.m_updnLedOnTime);
            this.Controls.Add(this.m_lblLedOnTime);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(459, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(459, 354);
            this.Name = "M500TimeLapseForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TimeLapseSettings.htm";
            this.Text = "Time Lapse";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MicTimeLapseForm_Load);
            this.VisibleChanged += new System.EventHandler(this.M500TimeLapseForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MicTimeLapseForm_FormClosing);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.M500TimeLapseForm_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicTimeLapseForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.m_updnLedOnTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnHoursMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnMinutesMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnSecondsMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1BrightnessUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnHours)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown m_updnLedOnTime;
        private System.Windows.Forms.Label m_lblLedOnTime;
        private System.Windows.Forms.Label m_lblHoursMaxColon;
        private System.Windows.Forms.NumericUpDown m_updnHoursMax;
        private System.Windows.Forms.Label m_lblTimeSeriesFor;
        private System.Windows.Forms.Label m_lblAutoSnapEvery;
        private System.Windows.Forms.Label m_lblCollectionPeriodColon;
        private System.Windows.Forms.NumericUpDown m_updnMinutesMax;
        private System.Windows.Forms.NumericUpDown m_updnSecondsMax;
        private System.Windows.Forms.Label m_lblColon;
        private System.Windows.Forms.NumericUpDown m_updnMinutes;
        private System.Windows.Forms.NumericUpDown m_updnSeconds;
        private System.Windows.Forms.Label m_lblStartingID;
        private System.Windows.Forms.TextBox m_tbxIncrementalID;
        private System.Windows.Forms.CheckBox m_chkIncrementalID;
        private System.Windows.Forms.Label m_lblTimeSeriesFilenameRoot;
        private System.Windows.Forms.TextBox m_tbxTimeSeriesFilenameRoot;
        private System.Windows.Forms.TextBox m_tbxTimeSeriesPath;
        private System.Windows.Forms.Label m_lblPathFile;
        private System.Windows.Forms.Button m_btnPathFileDlg;
        private System.Windows.Forms.Button m_btnSave;
        private System.Windows.Forms.FolderBrowserDialog m_dlgFolderBrowser;
        private System.Windows.Forms.CheckBox m_chkWhite;
        private System.Windows.Forms.CheckBox m_chkF1;
        private System.Windows.Forms.CheckBox m_chkLedOnOff;
        private System.Windows.Forms.CheckBox m_chkF1AutoGain;
        private System.Windows.Forms.CheckBox m_chkWAutoGain;
        private System.Windows.Forms.TextBox m_tbxF1Gain;
        private System.Windows.Forms.TextBox m_tbxF1Exposure;
        private System.Windows.Forms.TextBox m_tbxWExposure;
        private System.Windows.Forms.TextBox m_tbxWGain;
        private System.Windows.Forms.Label m_lblLedGains;
        private System.Windows.Forms.Label m_lblLedExposures;
        private System.Windows.Forms.Label m_lblAutoGain;
        private System.Windows.Forms.Label m_lblActivate;
        private System.Windows.Forms.TextBox m_tbxF1Percent;
        private System.Windows.Forms.Label m_lblLedPercent;
        private System.Windows.Forms.Button m_btnLoadPresent;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.NumericUpDown f1BrightnessUpDown;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_updnHours;
        private System.Windows.Forms.CheckBox audioFeedbackForImageSnapsCheckBox;
    }
}
