/*
 * Edits the recording settings held in the parent form's ProtocolParameters: the recording mode,
 * video length, capture interval and total duration. The constructor refills the mode combo box
 * with RecordingModeOption items chosen by Globals.lumascopeVersion.
 * LoadDataFromProtocolParametersObject copies the parameters into the controls, and
 * SaveFieldsToProtocolParametersObject copies them back. A mode change writes to the parameters at
 * once and shows or hides the video and time-lapse group boxes. Each numeric control's
 * ValueChanged, and each mode change, goes through protocolFieldChanged, which may warn and then
 * notifies the parent form.
 */
namespace BriroTra
{
    using System;
    using System.Windows.Forms;

    public class RecordingPanelForm : PanelFormBase
    {

        /// <summary>
        /// Owns the ProtocolParameters that loading, saving and the mode handler read and write,
        /// and receives every forwarded change notification.
        /// </summary>
        private ProtocolTabbedForm m_parentForm;
        /// <summary>
        /// Set true when the panel turns visible while the parent is visible, and false when focus
        /// leaves the panel. Only when it is true does protocolFieldChanged check the interval
        /// against the duration.
        /// </summary>
        private bool m_thisTabActive;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private GroupBox videoGroupBox;
        private Label videoLengthLabel;
        private NumericUpDown videoLengthNumericUpDown;
        private GroupBox timeLapseGroupBox;
        private Label m_lblHoursMaxColon;
        private NumericUpDown hoursMaxNumericUpDown;
        private Label m_lblCollectionPeriodColon;
        private NumericUpDown minutesMaxNumericUpDown;
        private NumericUpDown secondsMaxNumericUpDown;
        private Label m_lblColon;
        private NumericUpDown captureIntervalMinutesNumericUpDown;
        private NumericUpDown captureIntervalSecondsNumericUpDown;
        private Label m_lblAutoSnapEvery;
        private Label label2;
        private Label label3;
        private NumericUpDown captureIntervalHoursNumericUpDown;
        private ComboBox modeComboBox;
        private Label label4;

        public RecordingPanelForm(ProtocolTabbedForm parentForm)
        {
            this.InitializeComponent();

            // Stores the designer panel in the inherited m_panel field.
            m_panel = panel1;

            m_parentForm = parentForm;

            // Removes the four plain strings added by InitializeComponent, so every item is a
            // RecordingModeOption and the casts in load, save and the mode handler hold.
            this.modeComboBox.Items.Clear();
            // Item order matters: the load fallback picks index 0, which is Single Image on
            // version 3 and Time-Lapse on any other version.
            if (3 == Globals.lumascopeVersion)
            {
                this.modeComboBox.Items.Add(new RecordingModeOption(ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION, "Single Image"));
                this.modeComboBox.Items.Add(new RecordingModeOption(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, "Time-Lapse"));
                this.modeComboBox.Items.Add(new RecordingModeOption(ProtocolParameters.RecordingModeOptions.VIDEO_RECORDING_OPTION, "Video"));
                this.modeComboBox.Items.Add(new RecordingModeOption(ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION, "Time-Lapse Video"));
            }
            else
            {
                // Other versions do not offer plain video or single image.
                this.modeComboBox.Items.Add(new RecordingModeOption(ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION, "Time-Lapse"));
                this.modeComboBox.Items.Add(new RecordingModeOption(ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION, "Time-Lapse Video"));
            }
        }


        public void LoadDataFromProtocolParametersObject()
        {
            try
            {
                bool recordingModeFound = false;
                // Probe item with an empty description; == compares modes only, so it matches the
                // listed entry whatever its text.
                RecordingModeOption recordingModeOption = new RecordingModeOption(m_parentForm.ProtocolParameters.RecordingMode, "");
                for (int i = 0; i < modeComboBox.Items.Count; i++)
                {
                    // The loop does not break, so if a mode were listed twice the last match would
                    // stay selected.
                    if (recordingModeOption == (RecordingModeOption)modeComboBox.Items[i])
                    {
                        // When the index changes, the combo box raises SelectedIndexChanged. The
                        // handler then writes the mode back, shows or hides the group boxes and
                        // forwards a change to the parent.
                        this.modeComboBox.SelectedIndex = i;
                        recordingModeFound = true;
                    }
                }
                // A stored mode that this version does not list, such as Video on a version other
                // than 3, falls back to index 0. Through the handler this overwrites the stored
                // mode with the first listed mode.
                if (!recordingModeFound)
                {
                    this.modeComboBox.SelectedIndex = 0;
                }

                // NumericUpDown throws when Value is set outside Minimum..Maximum. The designer
                // caps minutes and seconds at 59 and hours at 1000. A stored CaptureEveryMinutes
                // of 75 therefore throws, and the fields after it keep their old values. Each
                // assignment also raises ValueChanged, so the interval warning can appear partway
                // through loading if the tab is active.
                this.videoLengthNumericUpDown.Value = m_parentForm.ProtocolParameters.VideoLengthSeconds;
                this.captureIntervalHoursNumericUpDown.Value = m_parentForm.ProtocolParameters.CaptureEveryHours;
                this.captureIntervalMinutesNumericUpDown.Value = m_parentForm.ProtocolParameters.CaptureEveryMinutes;
                this.captureIntervalSecondsNumericUpDown.Value = m_parentForm.ProtocolParameters.CaptureEverySeconds;
                this.hoursMaxNumericUpDown.Value = m_parentForm.ProtocolParameters.TotalPeriodHours;
                this.minutesMaxNumericUpDown.Value = m_parentForm.ProtocolParameters.TotalPeriodMinutes;
                this.secondsMaxNumericUpDown.Value = m_parentForm.ProtocolParameters.TotalPeriodSeconds;
                this.configureForSelectedMicroscope();
            }
            catch (Exception ex)
            {
                // Failures are reported and not rethrown, so the caller continues. Fields assigned
                // before the failing one are already loaded.
                MessageBox.Show(String.Format("There was a problem loading the 'Recording Tab' fields.\nYou may wish to inspect them.\nError message: {0}", ex.Message), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Configures editability and visibility of controls based on selected microscope.
        /// </summary>
        public void configureForSelectedMicroscope()
        {
        }
 
        /// <summary>
        /// Copies the controls back into the parameters. The mode is left unchanged when nothing is
        /// selected; the numeric fields are always written.
        /// </summary>
        public void SaveFieldsToProtocolParametersObject()
        {
            if (-1 != this.modeComboBox.SelectedIndex)
            {
                RecordingModeOption selectedItem = (RecordingModeOption)this.modeComboBox.SelectedItem;
                m_parentForm.ProtocolParameters.RecordingMode = selectedItem.recordingMode;
            }

            m_parentForm.ProtocolParameters.VideoLengthSeconds = (int)this.videoLengthNumericUpDown.Value;
            m_parentForm.ProtocolParameters.CaptureEveryHours = (int)this.captureIntervalHoursNumericUpDown.Value;
            m_parentForm.ProtocolParameters.CaptureEveryMinutes = (int)this.captureIntervalMinutesNumericUpDown.Value;
            m_parentForm.ProtocolParameters.CaptureEverySeconds = (int)this.captureIntervalSecondsNumericUpDown.Value;
            m_parentForm.ProtocolParameters.TotalPeriodHours = (int)this.hoursMaxNumericUpDown.Value;
            m_parentForm.ProtocolParameters.TotalPeriodMinutes = (int)this.minutesMaxNumericUpDown.Value;
            m_parentForm.ProtocolParameters.TotalPeriodSeconds = (int)this.secondsMaxNumericUpDown.Value;
        }

        /// <summary>
        /// Both spans are compared in seconds. Example: interval 0:10:00 is 600 and duration
        /// 0:05:00 is 300, so 300 &lt; 600 and the alert shows. Equal spans, such as the designer
        /// defaults of 5 seconds each, do not warn.
        /// </summary>
        public void protocolFieldChanged(object sender, EventArgs e)
        {
            // Only warn on interval vs total period if the user explicitly triggered protocolFieldChanged via the
            // recording tab.
            if (m_thisTabActive)
            {
                // Test for interval > total period.
                decimal interval = this.captureIntervalHoursNumericUpDown.Value * 3600 +
                                this.captureIntervalMinutesNumericUpDown.Value * 60 +
                                this.captureIntervalSecondsNumericUpDown.Value;
                decimal totalPeriod = this.hoursMaxNumericUpDown.Value * 3600 +
                                this.minutesMaxNumericUpDown.Value * 60 +
                                this.secondsMaxNumericUpDown.Value;
                if (totalPeriod < interval)
                {
                    MessageBox.Show("The interval is greater than the duration.\r\nYou will get '% complete' values greater than 100% when running the protocol.",
                        "Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Runs whether or not the tab is active, so the parent sees every change made during
            // loading as well.
            m_parentForm.protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// With false, disables the mode box and both groups. With true, enables each group from
        /// the mode stored in the parameters rather than from the combo selection. Visibility is
        /// not changed here.
        /// </summary>
        public void SetControlEditabilityState(bool enabled)
        {
            this.modeComboBox.Enabled = enabled;
            if (enabled == false)
            {
                this.videoGroupBox.Enabled = false;
            }
            else
            {
                this.videoGroupBox.Enabled = ((ProtocolParameters.RecordingModeOptions.VIDEO_RECORDING_OPTION == m_parentForm.ProtocolParameters.RecordingMode) ||
                                        (ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION == m_parentForm.ProtocolParameters.RecordingMode));
            }

            if (enabled == false)
            {
                this.timeLapseGroupBox.Enabled = false;
            }
            else
            {
                this.timeLapseGroupBox.Enabled = ((ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION == m_parentForm.ProtocolParameters.RecordingMode) ||
                                        (ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION == m_parentForm.ProtocolParameters.RecordingMode));
            }
        }
        
        /// <summary>
        /// Writes the new mode to the parameters immediately, so the parameters change before any
        /// save call.
        /// </summary>
        private void modeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (-1 != this.modeComboBox.SelectedIndex)
            {
                RecordingModeOption recordingModeOption = (RecordingModeOption)this.modeComboBox.SelectedItem;
                m_parentForm.ProtocolParameters.RecordingMode = recordingModeOption.recordingMode;

                // Each mode sets both Enabled and visibility of both groups. Single Image hides
                // both, and the two video modes also run the channel-count check on the
                // parameters.
                switch (recordingModeOption.recordingMode)
                {
                    case ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION:
                        this.videoGroupBox.Enabled = false;
                        this.videoGroupBox.Hide();
                        this.timeLapseGroupBox.Enabled = false;
                        this.timeLapseGroupBox.Hide();
                        break;

                    case ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION:
                        this.videoGroupBox.Enabled = false;
                        this.videoGroupBox.Hide();
                        this.timeLapseGroupBox.Enabled = true;
                        timeLapseGroupBox.Show();
                        break;

                    case ProtocolParameters.RecordingModeOptions.VIDEO_RECORDING_OPTION:
                        this.videoGroupBox.Enabled = true;
                        videoGroupBox.Show();
                        this.timeLapseGroupBox.Enabled = false;
                        this.timeLapseGroupBox.Hide();
                        ProtocolConfigurationWarnings.testChannelCountForVideo(m_parentForm.ProtocolParameters);
                        break;

                    case ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION:
                        this.videoGroupBox.Enabled = true;
                        videoGroupBox.Show();
                        this.timeLapseGroupBox.Enabled = true;
                        timeLapseGroupBox.Show();
                        ProtocolConfigurationWarnings.testChannelCountForVideo(m_parentForm.ProtocolParameters);
                        break;
                }
            }
            // Also runs when SelectedIndex is -1, so clearing the selection still notifies the
            // parent.
            protocolFieldChanged(sender,e);
        }

        /// <summary>
        /// Once focus leaves the panel, later value changes no longer trigger the interval warning.
        /// </summary>
        private void panel1_Leave(object sender, EventArgs e)
        {
            this.m_thisTabActive = false;
        }

        /// <summary>
        /// The parent null check covers a VisibleChanged that arrives before the constructor has
        /// stored the parent.
        /// </summary>
        private void panel1_VisibleChanged(object sender, EventArgs e)
        {
            if ((null != this.m_parentForm) && (this.m_parentForm.Visible == true))
            {
                this.m_thisTabActive = true;
            }
        }


        private void RecordingPanelForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components in the designer container are disposed only on an explicit Dispose, not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.videoGroupBox = new System.Windows.Forms.GroupBox();
            this.videoLengthLabel = new System.Windows.Forms.Label();
            this.videoLengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.timeLapseGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.captureIntervalHoursNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lblAutoSnapEvery = new System.Windows.Forms.Label();
            this.m_lblHoursMaxColon = new System.Windows.Forms.Label();
            this.hoursMaxNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_lblCollectionPeriodColon = new System.Windows.Forms.Label();
            this.minutesMaxNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.secondsMaxNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_lblColon = new System.Windows.Forms.Label();
            this.captureIntervalMinutesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.captureIntervalSecondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel1.SuspendLayout();
            this.videoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoLengthNumericUpDown)).BeginInit();
            this.timeLapseGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captureIntervalHoursNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursMaxNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesMaxNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondsMaxNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captureIntervalMinutesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captureIntervalSecondsNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.modeComboBox);
            this.panel1.Controls.Add(this.videoGroupBox);
            this.panel1.Controls.Add(this.timeLapseGroupBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(845, 608);
            this.panel1.TabIndex = 0;
            this.panel1.VisibleChanged += new System.EventHandler(this.panel1_VisibleChanged);
            this.panel1.Leave += new System.EventHandler(this.panel1_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(26, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 292;
            this.label4.Text = "Mode:";
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Items.AddRange(new object[] {
            "Single Image",
            "Time-Lapse",
            "Video",
            "Time-Lapse Video"});
            this.modeComboBox.Location = new System.Drawing.Point(83, 28);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(402, 21);
            this.modeComboBox.TabIndex = 291;
            this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.modeComboBox_SelectedIndexChanged);
            // 
            // videoGroupBox
            // 
            this.videoGroupBox.Controls.Add(this.videoLengthLabel);
            this.videoGroupBox.Controls.Add(this.videoLengthNumericUpDown);
            this.videoGroupBox.Enabled = false;
            this.videoGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoGroupBox.Location = new System.Drawing.Point(20, 70);
            this.videoGroupBox.Name = "videoGroupBox";
            this.videoGroupBox.Size = new System.Drawing.Size(465, 58);
            this.videoGroupBox.TabIndex = 286;
            this.videoGroupBox.TabStop = false;
            this.videoGroupBox.Text = "Video";
            // 
            // videoLengthLabel
            // 
            this.videoLengthLabel.AutoSize = true;
            this.videoLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoLengthLabel.Location = new System.Drawing.Point(25, 26);
            this.videoLengthLabel.Name = "videoLengthLabel";
            this.videoLengthLabel.Size = new System.Drawing.Size(104, 13);
            this.videoLengthLabel.TabIndex = 0;
            this.videoLengthLabel.Text = "Video Length (secs):";
            // 
            // videoLengthNumericUpDown
            // 
            this.videoLengthNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoLengthNumericUpDown.Location = new System.Drawing.Point(162, 22);
            this.videoLengthNumericUpDown.Name = "videoLengthNumericUpDown";
            this.videoLengthNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.videoLengthNumericUpDown.TabIndex = 0;
            this.videoLengthNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // timeLapseGroupBox
            // 
            this.timeLapseGroupBox.Controls.Add(this.label3);
            this.timeLapseGroupBox.Controls.Add(this.captureIntervalHoursNumericUpDown);
            this.timeLapseGroupBox.Controls.Add(this.label2);
            this.timeLapseGroupBox.Controls.Add(this.m_lblAutoSnapEvery);
            this.timeLapseGroupBox.Controls.Add(this.m_lblHoursMaxColon);
            this.timeLapseGroupBox.Controls.Add(this.hoursMaxNumericUpDown);
            this.timeLapseGroupBox.Controls.Add(this.m_lblCollectionPeriodColon);
            this.timeLapseGroupBox.Controls.Add(this.minutesMaxNumericUpDown);
            this.timeLapseGroupBox.Controls.Add(this.secondsMaxNumericUpDown);
            this.timeLapseGroupBox.Controls.Add(this.m_lblColon);
            this.timeLapseGroupBox.Controls.Add(this.captureIntervalMinutesNumericUpDown);
            this.timeLapseGroupBox.Controls.Add(this.captureIntervalSecondsNumericUpDown);
            this.timeLapseGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeLapseGroupBox.Location = new System.Drawing.Point(20, 135);
            this.timeLapseGroupBox.Name = "timeLapseGroupBox";
            this.timeLapseGroupBox.Size = new System.Drawing.Size(465, 153);
            this.timeLapseGroupBox.TabIndex = 287;
            this.timeLapseGroupBox.TabStop = false;
            this.timeLapseGroupBox.Text = "Time-Lapse";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(230, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 24);
            this.label3.TabIndex = 1;
            this.label3.Text = ":";
            // 
            // captureIntervalHoursNumericUpDown
            // 
            this.captureIntervalHoursNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captureIntervalHoursNumericUpDown.Location = new System.Drawing.Point(167, 38);
            this.captureIntervalHoursNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.captureIntervalHoursNumericUpDown.Name = "captureIntervalHoursNumericUpDown";
            this.captureIntervalHoursNumericUpDown.Size = new System.Drawing.Size(60, 22);
            this.captureIntervalHoursNumericUpDown.TabIndex = 0;
            this.captureIntervalHoursNumericUpDown.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.captureIntervalHoursNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.captureIntervalHoursNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 289;
            this.label2.Text = "Interval (HH:MM:SS):";
            // 
            // m_lblAutoSnapEvery
            // 
            this.m_lblAutoSnapEvery.AutoSize = true;
            this.m_lblAutoSnapEvery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAutoSnapEvery.Location = new System.Drawing.Point(6, 105);
            this.m_lblAutoSnapEvery.Name = "m_lblAutoSnapEvery";
            this.m_lblAutoSnapEvery.Size = new System.Drawing.Size(113, 13);
            this.m_lblAutoSnapEvery.TabIndex = 288;
            this.m_lblAutoSnapEvery.Text = "Duration (HH:MM:SS):";
            // 
            // m_lblHoursMaxColon
            // 
            this.m_lblHoursMaxColon.AutoSize = true;
            this.m_lblHoursMaxColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHoursMaxColon.Location = new System.Drawing.Point(230, 97);
            this.m_lblHoursMaxColon.Name = "m_lblHoursMaxColon";
            this.m_lblHoursMaxColon.Size = new System.Drawing.Size(15, 24);
            this.m_lblHoursMaxColon.TabIndex = 256;
            this.m_lblHoursMaxColon.Text = ":";
            // 
            // hoursMaxNumericUpDown
            // 
            this.hoursMaxNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hoursMaxNumericUpDown.Location = new System.Drawing.Point(167, 100);
            this.hoursMaxNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.hoursMaxNumericUpDown.Name = "hoursMaxNumericUpDown";
            this.hoursMaxNumericUpDown.Size = new System.Drawing.Size(60, 22);
            this.hoursMaxNumericUpDown.TabIndex = 3;
            this.hoursMaxNumericUpDown.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.hoursMaxNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hoursMaxNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // m_lblCollectionPeriodColon
            // 
            this.m_lblCollectionPeriodColon.AutoSize = true;
            this.m_lblCollectionPeriodColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCollectionPeriodColon.Location = new System.Drawing.Point(311, 97);
            this.m_lblCollectionPeriodColon.MinimumSize = new System.Drawing.Size(10, 10);
            this.m_lblCollectionPeriodColon.Name = "m_lblCollectionPeriodColon";
            this.m_lblCollectionPeriodColon.Size = new System.Drawing.Size(15, 24);
            this.m_lblCollectionPeriodColon.TabIndex = 252;
            this.m_lblCollectionPeriodColon.Text = ":";
            // 
            // minutesMaxNumericUpDown
            // 
            this.minutesMaxNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minutesMaxNumericUpDown.Location = new System.Drawing.Point(249, 100);
            this.minutesMaxNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minutesMaxNumericUpDown.Name = "minutesMaxNumericUpDown";
            this.minutesMaxNumericUpDown.Size = new System.Drawing.Size(59, 22);
            this.minutesMaxNumericUpDown.TabIndex = 4;
            this.minutesMaxNumericUpDown.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.minutesMaxNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.minutesMaxNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // secondsMaxNumericUpDown
            // 
            this.secondsMaxNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secondsMaxNumericUpDown.Location = new System.Drawing.Point(330, 100);
            this.secondsMaxNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.secondsMaxNumericUpDown.Name = "secondsMaxNumericUpDown";
            this.secondsMaxNumericUpDown.Size = new System.Drawing.Size(50, 22);
            this.secondsMaxNumericUpDown.TabIndex = 5;
            this.secondsMaxNumericUpDown.Tag = "TimeLapseSettings.htm#CapturePeriod";
            this.secondsMaxNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.secondsMaxNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.secondsMaxNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // m_lblColon
            // 
            this.m_lblColon.AutoSize = true;
            this.m_lblColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblColon.Location = new System.Drawing.Point(312, 34);
            this.m_lblColon.Name = "m_lblColon";
            this.m_lblColon.Size = new System.Drawing.Size(15, 24);
            this.m_lblColon.TabIndex = 2;
            this.m_lblColon.Text = ":";
            // 
            // captureIntervalMinutesNumericUpDown
            // 
            this.captureIntervalMinutesNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captureIntervalMinutesNumericUpDown.Location = new System.Drawing.Point(249, 38);
            this.captureIntervalMinutesNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.captureIntervalMinutesNumericUpDown.Name = "captureIntervalMinutesNumericUpDown";
            this.captureIntervalMinutesNumericUpDown.Size = new System.Drawing.Size(59, 22);
            this.captureIntervalMinutesNumericUpDown.TabIndex = 1;
            this.captureIntervalMinutesNumericUpDown.Tag = "TimeLapseSettings.htm#CaptureInterval";
            this.captureIntervalMinutesNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.captureIntervalMinutesNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // captureIntervalSecondsNumericUpDown
            // 
            this.captureIntervalSecondsNumericUpDown.AllowDrop = true;
            this.captureIntervalSecondsNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captureIntervalSecondsNumericUpDown.Location = new System.Drawing.Point(330, 38);
            this.captureIntervalSecondsNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.captureIntervalSecondsNumericUpDown.Name = "captureIntervalSecondsNumericUpDown";
            this.captureIntervalSecondsNumericUpDown.Size = new System.Drawing.Size(50, 22);
            this.captureIntervalSecondsNumericUpDown.TabIndex = 2;
            this.captureIntervalSecondsNumericUpDown.Tag = "TimeLapseSettings.htm#CaptureInterval";
            this.captureIntervalSecondsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.captureIntervalSecondsNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.captureIntervalSecondsNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // RecordingPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 608);
            this.Controls.Add(this.panel1);
            this.Name = "RecordingPanelForm";
            this.Tag = "ProtocolRecordingTab.htm#";
            this.Text = "Acquisition";
            this.Load += new System.EventHandler(this.RecordingPanelForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.videoGroupBox.ResumeLayout(false);
            this.videoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoLengthNumericUpDown)).EndInit();
            this.timeLapseGroupBox.ResumeLayout(false);
            this.timeLapseGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captureIntervalHoursNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursMaxNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutesMaxNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondsMaxNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captureIntervalMinutesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captureIntervalSecondsNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }



    /// <summary>
    /// Combo box item that pairs a recording mode with its display text. The combo box shows
    /// ToString, which is the description.
    /// </summary>
    public class RecordingModeOption
    {
        private string m_description;
        private ProtocolParameters.RecordingModeOptions m_recordingMode;

        public ProtocolParameters.RecordingModeOptions recordingMode { get { return this.m_recordingMode; } }

        public RecordingModeOption(ProtocolParameters.RecordingModeOptions recordingMode, string description)
        {
            this.m_description = description;
            this.m_recordingMode = recordingMode;
        }

        /// <summary>
        /// Equality uses the mode alone, so two items with different text but the same mode are
        /// equal. Both operands must be non-null, because x and y are dereferenced directly.
        /// </summary>
        public static bool operator ==(RecordingModeOption x, RecordingModeOption y)
        {
            bool areEqual = (x.m_recordingMode == y.m_recordingMode);
            return areEqual;
        }

        public static bool operator !=(RecordingModeOption x, RecordingModeOption y)
        {
            // Defined as the negation of ==, so it shares the mode-only rule and the non-null
            // requirement.
            return (x == y) ? false : true;
        }

        public override int GetHashCode()
        {
            // The hash comes from the mode alone, matching the mode-only equality.
            return this.m_recordingMode.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            // The type check returns false for null or a foreign type before == dereferences
            // anything.
            return ((obj is RecordingModeOption) && (this == (RecordingModeOption)obj));
        }

        public override string ToString()
        {
            return m_description;
        }

    }
}
