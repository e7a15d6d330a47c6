namespace BriroTra
{
    partial class CompositeColorConfigurationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompositeColorConfigurationForm));
            this.m_lblActivate = new System.Windows.Forms.Label();
            this.m_chkF3 = new System.Windows.Forms.CheckBox();
            this.m_chkF2 = new System.Windows.Forms.CheckBox();
            this.m_chkF1 = new System.Windows.Forms.CheckBox();
            this.m_chkWhite = new System.Windows.Forms.CheckBox();
            this.m_lblLedPercent = new System.Windows.Forms.Label();
            this.m_tbxWPercent = new System.Windows.Forms.TextBox();
            this.m_tbxF3Percent = new System.Windows.Forms.TextBox();
            this.m_tbxF2Percent = new System.Windows.Forms.TextBox();
            this.m_tbxF1Percent = new System.Windows.Forms.TextBox();
            this.m_lblLedGains = new System.Windows.Forms.Label();
            this.m_tbxWGain = new System.Windows.Forms.TextBox();
            this.m_tbxF3Gain = new System.Windows.Forms.TextBox();
            this.m_tbxF2Gain = new System.Windows.Forms.TextBox();
            this.m_tbxF1Gain = new System.Windows.Forms.TextBox();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.whiteBrightnessUpDown = new System.Windows.Forms.NumericUpDown();
            this.f1BrightnessUpDown = new System.Windows.Forms.NumericUpDown();
            this.f2BrightnessUpDown = new System.Windows.Forms.NumericUpDown();
            this.f3BrightnessUpDown = new System.Windows.Forms.NumericUpDown();
            this.f3RedBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.f2GreenBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.f1BlueBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.pixelBrightnessDesc = new System.Windows.Forms.RichTextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.loadPresentValuesButton = new System.Windows.Forms.Button();
            this.whiteGainUpDown = new System.Windows.Forms.NumericUpDown();
            this.f1GainUpDown = new System.Windows.Forms.NumericUpDown();
            this.f2GainUpDown = new System.Windows.Forms.NumericUpDown();
            this.f3GainUpDown = new System.Windows.Forms.NumericUpDown();
            this.exposureLabel = new System.Windows.Forms.Label();
            this.whiteExposure = new System.Windows.Forms.TextBox();
            this.f3Exposure = new System.Windows.Forms.TextBox();
            this.f2Exposure = new System.Windows.Forms.TextBox();
            this.f1Exposure = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.f3ExposureUpDown = new System.Windows.Forms.NumericUpDown();
            this.f2ExposureUpDown = new System.Windows.Forms.NumericUpDown();
            this.f1ExposureUpDown = new System.Windows.Forms.NumericUpDown();
            this.whiteExposureUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.whiteBrightnessUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1BrightnessUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2BrightnessUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3BrightnessUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteGainUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1GainUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2GainUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3GainUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3ExposureUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2ExposureUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1ExposureUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteExposureUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblActivate
            // 
            this.m_lblActivate.AutoSize = true;
            this.m_lblActivate.Location = new System.Drawing.Point(29, 19);
            this.m_lblActivate.Name = "m_lblActivate";
            this.m_lblActivate.Size = new System.Drawing.Size(51, 13);
            this.m_lblActivate.TabIndex = 182;
            this.m_lblActivate.Text = "Channels";
            // 
            // m_chkF3
            // 
            this.m_chkF3.AutoSize = true;
            this.m_chkF3.Location = new System.Drawing.Point(36, 114);
            this.m_chkF3.Name = "m_chkF3";
            this.m_chkF3.Size = new System.Drawing.Size(46, 17);
            this.m_chkF3.TabIndex = 8;
            this.m_chkF3.Tag = "CompositeColorConfiguration.htm#";
            this.m_chkF3.Text = "Red";
            this.m_chkF3.UseVisualStyleBackColor = true;
            this.m_chkF3.CheckStateChanged += new System.EventHandler(this.m_chkF3_CheckStateChanged);
            // 
            // m_chkF2
            // 
            this.m_chkF2.AutoSize = true;
            this.m_chkF2.Location = new System.Drawing.Point(36, 85);
            this.m_chkF2.Name = "m_chkF2";
            this.m_chkF2.Size = new System.Drawing.Size(55, 17);
            this.m_chkF2.TabIndex = 4;
            this.m_chkF2.Tag = "CompositeColorConfiguration.htm#";
            this.m_chkF2.Text = "Green";
            this.m_chkF2.UseVisualStyleBackColor = true;
            this.m_chkF2.CheckStateChanged += new System.EventHandler(this.m_chkF2_CheckStateChanged);
            // 
            // m_chkF1
            // 
            this.m_chkF1.AutoSize = true;
            this.m_chkF1.Checked = true;
            this.m_chkF1.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.m_chkF1.Location = new System.Drawing.Point(36, 57);
            this.m_chkF1.Name = "m_chkF1";
            this.m_chkF1.Size = new System.Drawing.Size(47, 17);
            this.m_chkF1.TabIndex = 0;
            this.m_chkF1.Tag = "CompositeColorConfiguration.htm#";
            this.m_chkF1.Text = "Blue";
            this.m_chkF1.UseVisualStyleBackColor = true;
            this.m_chkF1.CheckStateChanged += new System.EventHandler(this.m_chkF1_CheckStateChanged);
            // 
            // m_chkWhite
            // 
            this.m_chkWhite.AutoSize = true;
            this.m_chkWhite.ForeColor = System.Drawing.Color.Lime;
            this.m_chkWhite.Location = new System.Drawing.Point(604, 275);
            this.m_chkWhite.Name = "m_chkWhite";
            this.m_chkWhite.Size = new System.Drawing.Size(72, 17);
            this.m_chkWhite.TabIndex = 0;
            this.m_chkWhite.Tag = "CompositeColorConfiguration.htm#";
            this.m_chkWhite.Text = "Brightfield";
            this.m_chkWhite.UseVisualStyleBackColor = true;
            this.m_chkWhite.Visible = false;
            this.m_chkWhite.CheckStateChanged += new System.EventHandler(this.m_chkWhite_CheckStateChanged);
            // 
            // m_lblLedPercent
            // 
            this.m_lblLedPercent.AutoSize = true;
            this.m_lblLedPercent.Location = new System.Drawing.Point(93, 19);
            this.m_lblLedPercent.Name = "m_lblLedPercent";
            this.m_lblLedPercent.Size = new System.Drawing.Size(70, 13);
            this.m_lblLedPercent.TabIndex = 191;
            this.m_lblLedPercent.Text = "Illumination %";
            // 
            // m_tbxWPercent
            // 
            this.m_tbxWPercent.ForeColor = System.Drawing.Color.Lime;
            this.m_tbxWPercent.Location = new System.Drawing.Point(604, 311);
            this.m_tbxWPercent.Name = "m_tbxWPercent";
            this.m_tbxWPercent.ReadOnly = true;
            this.m_tbxWPercent.Size = new System.Drawing.Size(34, 20);
            this.m_tbxWPercent.TabIndex = 4;
            this.m_tbxWPercent.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxWPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxWPercent.Visible = false;
            this.m_tbxWPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxWPercent_KeyPress);
            // 
            // m_tbxF3Percent
            // 
            this.m_tbxF3Percent.Location = new System.Drawing.Point(95, 111);
            this.m_tbxF3Percent.Name = "m_tbxF3Percent";
            this.m_tbxF3Percent.ReadOnly = true;
            this.m_tbxF3Percent.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF3Percent.TabIndex = 7;
            this.m_tbxF3Percent.TabStop = false;
            this.m_tbxF3Percent.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxF3Percent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF3Percent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxF3Percent_KeyPress);
            // 
            // m_tbxF2Percent
            // 
            this.m_tbxF2Percent.AcceptsTab = true;
            this.m_tbxF2Percent.Location = new System.Drawing.Point(95, 82);
            this.m_tbxF2Percent.Name = "m_tbxF2Percent";
            this.m_tbxF2Percent.ReadOnly = true;
            this.m_tbxF2Percent.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF2Percent.TabIndex = 6;
            this.m_tbxF2Percent.TabStop = false;
            this.m_tbxF2Percent.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxF2Percent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF2Percent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxF2Percent_KeyPress);
            // 
            // m_tbxF1Percent
            // 
            this.m_tbxF1Percent.Location = new System.Drawing.Point(95, 54);
            this.m_tbxF1Percent.Name = "m_tbxF1Percent";
            this.m_tbxF1Percent.ReadOnly = true;
            this.m_tbxF1Percent.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF1Percent.TabIndex = 5;
            this.m_tbxF1Percent.TabStop = false;
            this.m_tbxF1Percent.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxF1Percent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF1Percent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxF1Percent_KeyPress);
            this.m_tbxF1Percent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_tbxF1Percent_KeyUp);
            // 
            // m_lblLedGains
            // 
            this.m_lblLedGains.AutoSize = true;
            this.m_lblLedGains.Location = new System.Drawing.Point(183, 19);
            this.m_lblLedGains.Name = "m_lblLedGains";
            this.m_lblLedGains.Size = new System.Drawing.Size(29, 13);
            this.m_lblLedGains.TabIndex = 196;
            this.m_lblLedGains.Text = "Gain";
            // 
            // m_tbxWGain
            // 
            this.m_tbxWGain.ForeColor = System.Drawing.Color.Lime;
            this.m_tbxWGain.Location = new System.Drawing.Point(604, 350);
            this.m_tbxWGain.Name = "m_tbxWGain";
            this.m_tbxWGain.ReadOnly = true;
            this.m_tbxWGain.Size = new System.Drawing.Size(34, 20);
            this.m_tbxWGain.TabIndex = 8;
            this.m_tbxWGain.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxWGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxWGain.Visible = false;
            this.m_tbxWGain.TextChanged += new System.EventHandler(this.m_tbxWGain_TextChanged);
            this.m_tbxWGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxWGain_KeyPress);
            // 
            // m_tbxF3Gain
            // 
            this.m_tbxF3Gain.Location = new System.Drawing.Point(170, 111);
            this.m_tbxF3Gain.Name = "m_tbxF3Gain";
            this.m_tbxF3Gain.ReadOnly = true;
            this.m_tbxF3Gain.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF3Gain.TabIndex = 11;
            this.m_tbxF3Gain.TabStop = false;
            this.m_tbxF3Gain.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxF3Gain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF3Gain.TextChanged += new System.EventHandler(this.m_tbxF3Gain_TextChanged);
            this.m_tbxF3Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxF3Gain_KeyPress);
            // 
            // m_tbxF2Gain
            // 
            this.m_tbxF2Gain.Location = new System.Drawing.Point(170, 82);
            this.m_tbxF2Gain.Name = "m_tbxF2Gain";
            this.m_tbxF2Gain.ReadOnly = true;
            this.m_tbxF2Gain.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF2Gain.TabIndex = 10;
            this.m_tbxF2Gain.TabStop = false;
            this.m_tbxF2Gain.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxF2Gain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF2Gain.TextChanged += new System.EventHandler(this.m_tbxF2Gain_TextChanged);
            this.m_tbxF2Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxF2Gain_KeyPress);
            // 
            // m_tbxF1Gain
            // 
            this.m_tbxF1Gain.Location = new System.Drawing.Point(170, 54);
            this.m_tbxF1Gain.Name = "m_tbxF1Gain";
            this.m_tbxF1Gain.ReadOnly = true;
            this.m_tbxF1Gain.Size = new System.Drawing.Size(34, 20);
            this.m_tbxF1Gain.TabIndex = 9;
            this.m_tbxF1Gain.TabStop = false;
            this.m_tbxF1Gain.Tag = "CompositeColorConfiguration.htm#";
            this.m_tbxF1Gain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxF1Gain.TextChanged += new System.EventHandler(this.m_tbxF1Gain_TextChanged);
            this.m_tbxF1Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbxF1Gain_KeyPress);
            // 
            // m_btnSave
            // 
            this.m_btnSave.Location = new System.Drawing.Point(94, 194);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(75, 23);
            this.m_btnSave.TabIndex = 13;
            this.m_btnSave.Tag = "CompositeColorConfiguration.htm#";
            this.m_btnSave.Text = "OK";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // whiteBrightnessUpDown
            // 
            this.whiteBrightnessUpDown.ForeColor = System.Drawing.Color.Lime;
            this.whiteBrightnessUpDown.Location = new System.Drawing.Point(640, 311);
            this.whiteBrightnessUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.whiteBrightnessUpDown.Name = "whiteBrightnessUpDown";
            this.whiteBrightnessUpDown.Size = new System.Drawing.Size(18, 20);
            this.whiteBrightnessUpDown.TabIndex = 208;
            this.whiteBrightnessUpDown.Visible = false;
            this.whiteBrightnessUpDown.ValueChanged += new System.EventHandler(this.whiteBrightnessUpDown_ValueChanged);
            // 
            // f1BrightnessUpDown
            // 
            this.f1BrightnessUpDown.Location = new System.Drawing.Point(135, 54);
            this.f1BrightnessUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.f1BrightnessUpDown.Name = "f1BrightnessUpDown";
            this.f1BrightnessUpDown.Size = new System.Drawing.Size(18, 20);
            this.f1BrightnessUpDown.TabIndex = 1;
            this.f1BrightnessUpDown.ValueChanged += new System.EventHandler(this.f1BrightnessUpDown_ValueChanged);
            // 
            // f2BrightnessUpDown
            // 
            this.f2BrightnessUpDown.Location = new System.Drawing.Point(135, 82);
            this.f2BrightnessUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.f2BrightnessUpDown.Name = "f2BrightnessUpDown";
            this.f2BrightnessUpDown.Size = new System.Drawing.Size(18, 20);
            this.f2BrightnessUpDown.TabIndex = 5;
            this.f2BrightnessUpDown.ValueChanged += new System.EventHandler(this.f2BrightnessUpDown_ValueChanged);
            // 
            // f3BrightnessUpDown
            // 
            this.f3BrightnessUpDown.Location = new System.Drawing.Point(135, 111);
            this.f3BrightnessUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.f3BrightnessUpDown.Name = "f3BrightnessUpDown";
            this.f3BrightnessUpDown.Size = new System.Drawing.Size(18, 20);
            this.f3BrightnessUpDown.TabIndex = 9;
            this.f3BrightnessUpDown.ValueChanged += new System.EventHandler(this.f3BrightnessUpDown_ValueChanged);
            // 
            // f3RedBrightnessThreshold
            // 
            this.f3RedBrightnessThreshold.ForeColor = System.Drawing.Color.Lime;
            this.f3RedBrightnessThreshold.Location = new System.Drawing.Point(673, 473);
            this.f3RedBrightnessThreshold.Name = "f3RedBrightnessThreshold";
            this.f3RedBrightnessThreshold.Size = new System.Drawing.Size(34, 20);
            this.f3RedBrightnessThreshold.TabIndex = 215;
            this.f3RedBrightnessThreshold.Tag = "CompositeColorConfiguration.htm#";
            this.f3RedBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f3RedBrightnessThreshold.Visible = false;
            this.f3RedBrightnessThreshold.TextChanged += new System.EventHandler(this.colorThreshold_TextChanged);
            this.f3RedBrightnessThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // f2GreenBrightnessThreshold
            // 
            this.f2GreenBrightnessThreshold.ForeColor = System.Drawing.Color.Lime;
            this.f2GreenBrightnessThreshold.Location = new System.Drawing.Point(607, 473);
            this.f2GreenBrightnessThreshold.Name = "f2GreenBrightnessThreshold";
            this.f2GreenBrightnessThreshold.Size = new System.Drawing.Size(34, 20);
            this.f2GreenBrightnessThreshold.TabIndex = 214;
            this.f2GreenBrightnessThreshold.Tag = "CompositeColorConfiguration.htm#";
            this.f2GreenBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f2GreenBrightnessThreshold.Visible = false;
            this.f2GreenBrightnessThreshold.TextChanged += new System.EventHandler(this.colorThreshold_TextChanged);
            this.f2GreenBrightnessThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // f1BlueBrightnessThreshold
            // 
            this.f1BlueBrightnessThreshold.ForeColor = System.Drawing.Color.Lime;
            this.f1BlueBrightnessThreshold.Location = new System.Drawing.Point(541, 473);
            this.f1BlueBrightnessThreshold.Name = "f1BlueBrightnessThreshold";
            this.f1BlueBrightnessThreshold.Size = new System.Drawing.Size(34, 20);
            this.f1BlueBrightnessThreshold.TabIndex = 213;
            this.f1BlueBrightnessThreshold.Tag = "CompositeColorConfiguration.htm#";
            this.f1BlueBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f1BlueBrightnessThreshold.Visible = false;
            this.f1BlueBrightnessThreshold.TextChanged += new System.EventHandler(this.colorThreshold_TextChanged);
            this.f1BlueBrightnessThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // pixelBrightnessDesc
            // 
            this.pixelBrightnessDesc.BackColor = System.Drawing.SystemColors.Control;
            this.pixelBrightnessDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pixelBrightnessDesc.ForeColor = System.Drawing.Color.Lime;
            this.pixelBrightnessDesc.Location = new System.Drawing.Point(522, 172);
            this.pixelBrightnessDesc.Name = "pixelBrightnessDesc";
            this.pixelBrightnessDesc.Size = new System.Drawing.Size(164, 79);
            this.pixelBrightnessDesc.TabIndex = 216;
            this.pixelBrightnessDesc.Text = "Pixel brightness threshold (0% - 100%), set in the 'Composite Image From Disk Files' dialog box or set during 'Load Present Values' button press:";
            this.pixelBrightnessDesc.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(180, 194);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // loadPresentValuesButton
            // 
            this.loadPresentValuesButton.Location = new System.Drawing.Point(107, 155);
            this.loadPresentValuesButton.Name = "loadPresentValuesButton";
            this.loadPresentValuesButton.Size = new System.Drawing.Size(128, 26);
            this.loadPresentValuesButton.TabIndex = 12;
            this.loadPresentValuesButton.Text = "Use Manual Settings";
            this.loadPresentValuesButton.UseVisualStyleBackColor = true;
            this.loadPresentValuesButton.Click += new System.EventHandler(this.loadPresentValuesButton_Click);
            // 
            // whiteGainUpDown
            // 
            this.whiteGainUpDown.ForeColor = System.Drawing.Color.Lime;
            this.whiteGainUpDown.Location = new System.Drawing.Point(640, 350);
            this.whiteGainUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.whiteGainUpDown.Name = "whiteGainUpDown";
            this.whiteGainUpDown.Size = new System.Drawing.Size(18, 20);
            this.whiteGainUpDown.TabIndex = 221;
            this.whiteGainUpDown.Visible = false;
            this.whiteGainUpDown.ValueChanged += new System.EventHandler(this.gainUpDown_ValueChanged);
            // 
            // f1GainUpDown
            // 
            this.f1GainUpDown.Location = new System.Drawing.Point(210, 54);
            this.f1GainUpDown.Maximum = new decimal(new int[] {
            161,
            0,
            0,
            0});
            this.f1GainUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f1GainUpDown.Name = "f1GainUpDown";
            this.f1GainUpDown.Size = new System.Drawing.Size(18, 20);
            this.f1GainUpDown.TabIndex = 2;
            this.f1GainUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f1GainUpDown.ValueChanged += new System.EventHandler(this.gainUpDown_ValueChanged);
            // 
            // f2GainUpDown
            // 
            this.f2GainUpDown.Location = new System.Drawing.Point(210, 82);
            this.f2GainUpDown.Maximum = new decimal(new int[] {
            161,
            0,
            0,
            0});
            this.f2GainUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f2GainUpDown.Name = "f2GainUpDown";
            this.f2GainUpDown.Size = new System.Drawing.Size(18, 20);
            this.f2GainUpDown.TabIndex = 6;
            this.f2GainUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f2GainUpDown.ValueChanged += new System.EventHandler(this.gainUpDown_ValueChanged);
            // 
            // f3GainUpDown
            // 
            this.f3GainUpDown.Location = new System.Drawing.Point(210, 111);
            this.f3GainUpDown.Maximum = new decimal(new int[] {
            161,
            0,
            0,
            0});
            this.f3GainUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f3GainUpDown.Name = "f3GainUpDown";
            this.f3GainUpDown.Size = new System.Drawing.Size(18, 20);
            this.f3GainUpDown.TabIndex = 10;
            this.f3GainUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f3GainUpDown.ValueChanged += new System.EventHandler(this.gainUpDown_ValueChanged);
            // 
            // exposureLabel
            // 
            this.exposureLabel.AutoSize = true;
            this.exposureLabel.Location = new System.Drawing.Point(245, 19);
            this.exposureLabel.Name = "exposureLabel";
            this.exposureLabel.Size = new System.Drawing.Size(73, 13);
            this.exposureLabel.TabIndex = 229;
            this.exposureLabel.Text = "Exposure (ms)";
            this.exposureLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // whiteExposure
            // 
            this.whiteExposure.ForeColor = System.Drawing.Color.Lime;
            this.whiteExposure.Location = new System.Drawing.Point(606, 389);
            this.whiteExposure.Name = "whiteExposure";
            this.whiteExposure.ReadOnly = true;
            this.whiteExposure.Size = new System.Drawing.Size(34, 20);
            this.whiteExposure.TabIndex = 225;
            this.whiteExposure.Tag = "TimeLapseSettings.htm#LedChoices";
            this.whiteExposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.whiteExposure.Visible = false;
            this.whiteExposure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // f3Exposure
            // 
            this.f3Exposure.Location = new System.Drawing.Point(245, 111);
            this.f3Exposure.Name = "f3Exposure";
            this.f3Exposure.ReadOnly = true;
            this.f3Exposure.Size = new System.Drawing.Size(52, 20);
            this.f3Exposure.TabIndex = 228;
            this.f3Exposure.TabStop = false;
            this.f3Exposure.Tag = "TimeLapseSettings.htm#LedChoices";
            this.f3Exposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f3Exposure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // f2Exposure
            // 
            this.f2Exposure.Location = new System.Drawing.Point(245, 82);
            this.f2Exposure.Name = "f2Exposure";
            this.f2Exposure.ReadOnly = true;
            this.f2Exposure.Size = new System.Drawing.Size(52, 20);
            this.f2Exposure.TabIndex = 227;
            this.f2Exposure.TabStop = false;
            this.f2Exposure.Tag = "TimeLapseSettings.htm#LedChoices";
            this.f2Exposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f2Exposure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // f1Exposure
            // 
            this.f1Exposure.Location = new System.Drawing.Point(245, 54);
            this.f1Exposure.Name = "f1Exposure";
            this.f1Exposure.ReadOnly = true;
            this.f1Exposure.Size = new System.Drawing.Size(52, 20);
            this.f1Exposure.TabIndex = 226;
            this.f1Exposure.TabStop = false;
            this.f1Exposure.Tag = "TimeLapseSettings.htm#LedChoices";
            this.f1Exposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f1Exposure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Lime;
            this.label2.Location = new System.Drawing.Point(535, 501);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 230;
            this.label2.Text = "Blue";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Lime;
            this.label3.Location = new System.Drawing.Point(601, 501);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 231;
            this.label3.Text = "Green";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Lime;
            this.label4.Location = new System.Drawing.Point(670, 501);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 232;
            this.label4.Text = "Red";
            this.label4.Visible = false;
            // 
            // f3ExposureUpDown
            // 
            this.f3ExposureUpDown.Location = new System.Drawing.Point(303, 111);
            this.f3ExposureUpDown.Maximum = new decimal(new int[] {
            1943,
            0,
            0,
            0});
            this.f3ExposureUpDown.Name = "f3ExposureUpDown";
            this.f3ExposureUpDown.Size = new System.Drawing.Size(18, 20);
            this.f3ExposureUpDown.TabIndex = 11;
            this.f3ExposureUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f3ExposureUpDown.ValueChanged += new System.EventHandler(this.exposureUpDown_ValueChanged);
            // 
            // f2ExposureUpDown
            // 
            this.f2ExposureUpDown.Location = new System.Drawing.Point(303, 82);
            this.f2ExposureUpDown.Maximum = new decimal(new int[] {
            1943,
            0,
            0,
            0});
            this.f2ExposureUpDown.Name = "f2ExposureUpDown";
            this.f2ExposureUpDown.Size = new System.Drawing.Size(18, 20);
            this.f2ExposureUpDown.TabIndex = 7;
            this.f2ExposureUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f2ExposureUpDown.ValueChanged += new System.EventHandler(this.exposureUpDown_ValueChanged);
            // 
            // f1ExposureUpDown
            // 
            this.f1ExposureUpDown.Location = new System.Drawing.Point(303, 54);
            this.f1ExposureUpDown.Maximum = new decimal(new int[] {
            1943,
            0,
            0,
            0});
            this.f1ExposureUpDown.Name = "f1ExposureUpDown";
            this.f1ExposureUpDown.Size = new System.Drawing.Size(18, 20);
            this.f1ExposureUpDown.TabIndex = 3;
            this.f1ExposureUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f1ExposureUpDown.ValueChanged += new System.EventHandler(this.exposureUpDown_ValueChanged);
            // 
            // whiteExposureUpDown
            // 
            this.whiteExposureUpDown.Location = new System.Drawing.Point(646, 389);
            this.whiteExposureUpDown.Maximum = new decimal(new int[] {
            1943,
            0,
            0,
            0});
            this.whiteExposureUpDown.Name = "whiteExposureUpDown";
            this.whiteExposureUpDown.Size = new System.Drawing.Size(18, 20);
            this.whiteExposureUpDown.TabIndex = 236;
            this.whiteExposureUpDown.Visible = false;
            // 
            // CompositeColorConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(352, 242);
            this.Controls.Add(this.whiteExposureUpDown);
            this.Controls.Add(this.f3ExposureUpDown);
            this.Controls.Add(this.f2ExposureUpDown);
            this.Controls.Add(this.f1ExposureUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.exposureLabel);
            this.Controls.Add(this.whiteExposure);
            this.Controls.Add(this.f3Exposure);
            this.Controls.Add(this.f2Exposure);
            this.Controls.Add(this.f1Exposure);
            this.Controls.Add(this.f3GainUpDown);
            this.Controls.Add(this.f2GainUpDown);
            this.Controls.Add(this.f1GainUpDown);
            this.Controls.Add(this.whiteGainUpDown);
            this.Controls.Add(this.loadPresentValuesButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.pixelBrightnessDesc);
            this.Controls.Add(this.f3RedBrightnessThreshold);
            this.Controls.Add(this.f2GreenBrightnessThreshold);
            this.Controls.Add(this.f1BlueBrightnessThreshold);
            this.Controls.Add(this.f3BrightnessUpDown);
            this.Controls.Add(this.f2BrightnessUpDown);
            this.Controls.Add(this.f1BrightnessUpDown);
            this.Controls.Add(this.whiteBrightnessUpDown);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_lblLedGains);
            this.Controls.Add(this.m_tbxWGain);
            this.Controls.Add(this.m_tbxF3Gain);
            this.Controls.Add(this.m_tbxF2Gain);
            this.Controls.Add(this.m_tbxF1Gain);
            this.Controls.Add(this.m_lblLedPercent);
            this.Controls.Add(this.m_tbxWPercent);
            this.Controls.Add(this.m_tbxF3Percent);
            this.Controls.Add(this.m_tbxF2Percent);
            this.Controls.Add(this.m_tbxF1Percent);
            this.Controls.Add(this.m_chkF3);
            this.Controls.Add(this.m_chkF2);
            this.Controls.Add(this.m_chkF1);
            this.Controls.Add(this.m_chkWhite);
            this.Controls.Add(this.m_lblActivate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(368, 281);
            this.Name = "CompositeColorConfigurationForm";
            this.ShowIcon = false;
            this.Tag = "CompositeColorConfiguration.htm#";
            this.Text = "Composite Color";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CompositeColorConfigurationForm_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompositeColorConfigurationForm_FormClosing);
            this.Load += new System.EventHandler(this.CompositeColorConfigurationForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CompositeColorConfigurationForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.whiteBrightnessUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1BrightnessUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2BrightnessUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3BrightnessUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteGainUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1GainUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2GainUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3GainUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3ExposureUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2ExposureUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1ExposureUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteExposureUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblActivate;
        private System.Windows.Forms.CheckBox m_chkF3;
        private System.Windows.Forms.CheckBox m_chkF2;
        private System.Windows.Forms.CheckBox m_chkF1;
        private System.Windows.Forms.CheckBox m_chkWhite;
        private System.Windows.Forms.Label m_lblLedPercent;
        private System.Windows.Forms.TextBox m_tbxWPercent;
        private System.Windows.Forms.TextBox m_tbxF3Percent;
        private System.Windows.Forms.TextBox m_tbxF2Percent;
        private System.Windows.Forms.TextBox m_tbxF1Percent;
        private System.Windows.Forms.Label m_lblLedGains;
        private System.Windows.Forms.TextBox m_tbxWGain;
        private System.Windows.Forms.TextBox m_tbxF3Gain;
        private System.Windows.Forms.TextBox m_tbxF2Gain;
        private System.Windows.Forms.TextBox m_tbxF1Gain;
        private System.Windows.Forms.Button m_btnSave;
        private System.Windows.Forms.NumericUpDown whiteBrightnessUpDown;
        private System.Windows.Forms.NumericUpDown f1BrightnessUpDown;
        private System.Windows.Forms.NumericUpDown f2BrightnessUpDown;
        private System.Windows.Forms.NumericUpDown f3BrightnessUpDown;
        private System.Windows.Forms.TextBox f3RedBrightnessThreshold;
        private System.Windows.Forms.TextBox f2GreenBrightnessThreshold;
        private System.Windows.Forms.TextBox f1BlueBrightnessThreshold;
        private System.Windows.Forms.RichTextBox pixelBrightnessDesc;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button loadPresentValuesButton;
        private System.Windows.Forms.NumericUpDown whiteGainUpDown;
        private System.Windows.Forms.NumericUpDown f1GainUpDown;
        private System.Windows.Forms.NumericUpDown f2GainUpDown;
        private System.Windows.Forms.NumericUpDown f3GainUpDown;
        private System.Windows.Forms.Label exposureLabel;
        private System.Windows.Forms.TextBox whiteExposure;
        private System.Windows.Forms.TextBox f3Exposure;
        private System.Windows.Forms.TextBox f2Exposure;
        private System.Windows.Forms.TextBox f1Exposure;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown f3ExposureUpDown;
        private System.Windows.Forms.NumericUpDown f2ExposureUpDown;
        private System.Windows.Forms.NumericUpDown f1ExposureUpDown;
        private System.Windows.Forms.NumericUpDown whiteExposureUpDown;
    }
}
