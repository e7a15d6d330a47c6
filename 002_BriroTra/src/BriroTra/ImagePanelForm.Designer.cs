namespace BriroTra
{
    partial class ImagePanelForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.redBrightnessThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.redBrightnessThresholdLabel = new System.Windows.Forms.Label();
            this.greenBrightnessThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.greenBrightnessThresholdLabel = new System.Windows.Forms.Label();
            this.blueBrightnessThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.blueBrightnessThresholdLabel = new System.Windows.Forms.Label();
            this.useManualSettingsButton = new System.Windows.Forms.Button();
            this.f3AutoGainCheckBox = new System.Windows.Forms.CheckBox();
            this.f2AutoGainCheckBox = new System.Windows.Forms.CheckBox();
            this.f1AutoGainCheckBox = new System.Windows.Forms.CheckBox();
            this.whiteAutoGainCheckBox = new System.Windows.Forms.CheckBox();
            this.f3ExposureTextBox = new System.Windows.Forms.TextBox();
            this.f3GainTextBox = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.f3ExposureLabel = new System.Windows.Forms.Label();
            this.f3GainLabel = new System.Windows.Forms.Label();
            this.f3ExposureTrackBar = new System.Windows.Forms.TrackBar();
            this.f3GainTrackBar = new System.Windows.Forms.TrackBar();
            this.f3IlluminationTextBox = new System.Windows.Forms.TextBox();
            this.f3IlluminationTrackBar = new System.Windows.Forms.TrackBar();
            this.f2ExposureTextBox = new System.Windows.Forms.TextBox();
            this.f2GainTextBox = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.f2ExposureLabel = new System.Windows.Forms.Label();
            this.f2GainLabel = new System.Windows.Forms.Label();
            this.f2ExposureTrackBar = new System.Windows.Forms.TrackBar();
            this.f2GainTrackBar = new System.Windows.Forms.TrackBar();
            this.f2IlluminationTextBox = new System.Windows.Forms.TextBox();
            this.f2IlluminationTrackBar = new System.Windows.Forms.TrackBar();
            this.f1ExposureTextBox = new System.Windows.Forms.TextBox();
            this.f1GainTextBox = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.f1ExposureLabel = new System.Windows.Forms.Label();
            this.f1GainLabel = new System.Windows.Forms.Label();
            this.f1ExposureTrackBar = new System.Windows.Forms.TrackBar();
            this.f1GainTrackBar = new System.Windows.Forms.TrackBar();
            this.f1IlluminationTextBox = new System.Windows.Forms.TextBox();
            this.f1IlluminationTrackBar = new System.Windows.Forms.TrackBar();
            this.whiteExposureTextBox = new System.Windows.Forms.TextBox();
            this.whiteGainTextBox = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.whiteExposureLabel = new System.Windows.Forms.Label();
            this.whiteGainLabel = new System.Windows.Forms.Label();
            this.whiteExposureTrackBar = new System.Windows.Forms.TrackBar();
            this.whiteGainTrackBar = new System.Windows.Forms.TrackBar();
            this.whiteIlluminationTextBox = new System.Windows.Forms.TextBox();
            this.whiteIlluminationTrackBar = new System.Windows.Forms.TrackBar();
            this.whiteLedCheckBox = new System.Windows.Forms.CheckBox();
            this.f1LedCheckBox = new System.Windows.Forms.CheckBox();
            this.f2LedCheckBox = new System.Windows.Forms.CheckBox();
            this.f3LedCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redBrightnessThresholdNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenBrightnessThresholdNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueBrightnessThresholdNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3ExposureTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3GainTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3IlluminationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2ExposureTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2GainTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2IlluminationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1ExposureTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1GainTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1IlluminationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteExposureTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteGainTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteIlluminationTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.redBrightnessThresholdNumericUpDown);
            this.panel1.Controls.Add(this.redBrightnessThresholdLabel);
            this.panel1.Controls.Add(this.greenBrightnessThresholdNumericUpDown);
            this.panel1.Controls.Add(this.greenBrightnessThresholdLabel);
            this.panel1.Controls.Add(this.blueBrightnessThresholdNumericUpDown);
            this.panel1.Controls.Add(this.blueBrightnessThresholdLabel);
            this.panel1.Controls.Add(this.useManualSettingsButton);
            this.panel1.Controls.Add(this.f3AutoGainCheckBox);
            this.panel1.Controls.Add(this.f2AutoGainCheckBox);
            this.panel1.Controls.Add(this.f1AutoGainCheckBox);
            this.panel1.Controls.Add(this.whiteAutoGainCheckBox);
            this.panel1.Controls.Add(this.f3ExposureTextBox);
            this.panel1.Controls.Add(this.f3GainTextBox);
            this.panel1.Controls.Add(this.label47);
            this.panel1.Controls.Add(this.f3ExposureLabel);
            this.panel1.Controls.Add(this.f3GainLabel);
            this.panel1.Controls.Add(this.f3ExposureTrackBar);
            this.panel1.Controls.Add(this.f3GainTrackBar);
            this.panel1.Controls.Add(this.f3IlluminationTextBox);
            this.panel1.Controls.Add(this.f3IlluminationTrackBar);
            this.panel1.Controls.Add(this.f2ExposureTextBox);
            this.panel1.Controls.Add(this.f2GainTextBox);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.f2ExposureLabel);
            this.panel1.Controls.Add(this.f2GainLabel);
            this.panel1.Controls.Add(this.f2ExposureTrackBar);
            this.panel1.Controls.Add(this.f2GainTrackBar);
            this.panel1.Controls.Add(this.f2IlluminationTextBox);
            this.panel1.Controls.Add(this.f2IlluminationTrackBar);
            this.panel1.Controls.Add(this.f1ExposureTextBox);
            this.panel1.Controls.Add(this.f1GainTextBox);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.f1ExposureLabel);
            this.panel1.Controls.Add(this.f1GainLabel);
            this.panel1.Controls.Add(this.f1ExposureTrackBar);
            this.panel1.Controls.Add(this.f1GainTrackBar);
            this.panel1.Controls.Add(this.f1IlluminationTextBox);
            this.panel1.Controls.Add(this.f1IlluminationTrackBar);
            this.panel1.Controls.Add(this.whiteExposureTextBox);
            this.panel1.Controls.Add(this.whiteGainTextBox);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.whiteExposureLabel);
            this.panel1.Controls.Add(this.whiteGainLabel);
            this.panel1.Controls.Add(this.whiteExposureTrackBar);
            this.panel1.Controls.Add(this.whiteGainTrackBar);
            this.panel1.Controls.Add(this.whiteIlluminationTextBox);
            this.panel1.Controls.Add(this.whiteIlluminationTrackBar);
            this.panel1.Controls.Add(this.whiteLedCheckBox);
            this.panel1.Controls.Add(this.f1LedCheckBox);
            this.panel1.Controls.Add(this.f2LedCheckBox);
            this.panel1.Controls.Add(this.f3LedCheckBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 388);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // redBrightnessThresholdNumericUpDown
            // 
            this.redBrightnessThresholdNumericUpDown.DecimalPlaces = 2;
            this.redBrightnessThresholdNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.redBrightnessThresholdNumericUpDown.ForeColor = System.Drawing.Color.Lime;
            this.redBrightnessThresholdNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.redBrightnessThresholdNumericUpDown.Location = new System.Drawing.Point(636, 287);
            this.redBrightnessThresholdNumericUpDown.Name = "redBrightnessThresholdNumericUpDown";
            this.redBrightnessThresholdNumericUpDown.Size = new System.Drawing.Size(72, 22);
            this.redBrightnessThresholdNumericUpDown.TabIndex = 366;
            this.redBrightnessThresholdNumericUpDown.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.redBrightnessThresholdNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.redBrightnessThresholdNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.redBrightnessThresholdNumericUpDown.Visible = false;
            this.redBrightnessThresholdNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // redBrightnessThresholdLabel
            // 
            this.redBrightnessThresholdLabel.AutoSize = true;
            this.redBrightnessThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.redBrightnessThresholdLabel.ForeColor = System.Drawing.Color.Lime;
            this.redBrightnessThresholdLabel.Location = new System.Drawing.Point(434, 292);
            this.redBrightnessThresholdLabel.Name = "redBrightnessThresholdLabel";
            this.redBrightnessThresholdLabel.Size = new System.Drawing.Size(189, 13);
            this.redBrightnessThresholdLabel.TabIndex = 367;
            this.redBrightnessThresholdLabel.Text = "\'Red\' brightness threshold (0% - 100%):";
            this.redBrightnessThresholdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.redBrightnessThresholdLabel.Visible = false;
            // 
            // greenBrightnessThresholdNumericUpDown
            // 
            this.greenBrightnessThresholdNumericUpDown.DecimalPlaces = 2;
            this.greenBrightnessThresholdNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.greenBrightnessThresholdNumericUpDown.ForeColor = System.Drawing.Color.Lime;
            this.greenBrightnessThresholdNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.greenBrightnessThresholdNumericUpDown.Location = new System.Drawing.Point(635, 137);
            this.greenBrightnessThresholdNumericUpDown.Name = "greenBrightnessThresholdNumericUpDown";
            this.greenBrightnessThresholdNumericUpDown.Size = new System.Drawing.Size(72, 22);
            this.greenBrightnessThresholdNumericUpDown.TabIndex = 364;
            this.greenBrightnessThresholdNumericUpDown.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.greenBrightnessThresholdNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.greenBrightnessThresholdNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.greenBrightnessThresholdNumericUpDown.Visible = false;
            this.greenBrightnessThresholdNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // greenBrightnessThresholdLabel
            // 
            this.greenBrightnessThresholdLabel.AutoSize = true;
            this.greenBrightnessThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.greenBrightnessThresholdLabel.ForeColor = System.Drawing.Color.Lime;
            this.greenBrightnessThresholdLabel.Location = new System.Drawing.Point(386, 141);
            this.greenBrightnessThresholdLabel.Name = "greenBrightnessThresholdLabel";
            this.greenBrightnessThresholdLabel.Size = new System.Drawing.Size(198, 13);
            this.greenBrightnessThresholdLabel.TabIndex = 365;
            this.greenBrightnessThresholdLabel.Text = "\'Green\' brightness threshold (0% - 100%):";
            this.greenBrightnessThresholdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.greenBrightnessThresholdLabel.Visible = false;
            // 
            // blueBrightnessThresholdNumericUpDown
            // 
            this.blueBrightnessThresholdNumericUpDown.DecimalPlaces = 2;
            this.blueBrightnessThresholdNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blueBrightnessThresholdNumericUpDown.ForeColor = System.Drawing.Color.Lime;
            this.blueBrightnessThresholdNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.blueBrightnessThresholdNumericUpDown.Location = new System.Drawing.Point(295, 287);
            this.blueBrightnessThresholdNumericUpDown.Name = "blueBrightnessThresholdNumericUpDown";
            this.blueBrightnessThresholdNumericUpDown.Size = new System.Drawing.Size(72, 22);
            this.blueBrightnessThresholdNumericUpDown.TabIndex = 362;
            this.blueBrightnessThresholdNumericUpDown.Tag = "TimeLapseSettings.htm#LedBeforeTime";
            this.blueBrightnessThresholdNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.blueBrightnessThresholdNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.blueBrightnessThresholdNumericUpDown.Visible = false;
            this.blueBrightnessThresholdNumericUpDown.ValueChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // blueBrightnessThresholdLabel
            // 
            this.blueBrightnessThresholdLabel.AutoSize = true;
            this.blueBrightnessThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blueBrightnessThresholdLabel.ForeColor = System.Drawing.Color.Lime;
            this.blueBrightnessThresholdLabel.Location = new System.Drawing.Point(95, 292);
            this.blueBrightnessThresholdLabel.Name = "blueBrightnessThresholdLabel";
            this.blueBrightnessThresholdLabel.Size = new System.Drawing.Size(190, 13);
            this.blueBrightnessThresholdLabel.TabIndex = 363;
            this.blueBrightnessThresholdLabel.Text = "\'Blue\' brightness threshold (0% - 100%):";
            this.blueBrightnessThresholdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.blueBrightnessThresholdLabel.Visible = false;
            // 
            // useManualSettingsButton
            // 
            this.useManualSettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.useManualSettingsButton.Location = new System.Drawing.Point(312, 335);
            this.useManualSettingsButton.Name = "useManualSettingsButton";
            this.useManualSettingsButton.Size = new System.Drawing.Size(148, 23);
            this.useManualSettingsButton.TabIndex = 360;
            this.useManualSettingsButton.Text = "Use Manual Settings";
            this.useManualSettingsButton.UseVisualStyleBackColor = true;
            this.useManualSettingsButton.Click += new System.EventHandler(this.grabCurrentSettingsButton_Click);
            // 
            // f3AutoGainCheckBox
            // 
            this.f3AutoGainCheckBox.AutoSize = true;
            this.f3AutoGainCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f3AutoGainCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f3AutoGainCheckBox.Location = new System.Drawing.Point(407, 214);
            this.f3AutoGainCheckBox.Name = "f3AutoGainCheckBox";
            this.f3AutoGainCheckBox.Size = new System.Drawing.Size(73, 17);
            this.f3AutoGainCheckBox.TabIndex = 359;
            this.f3AutoGainCheckBox.Text = "Auto-Gain";
            this.f3AutoGainCheckBox.UseVisualStyleBackColor = true;
            this.f3AutoGainCheckBox.Visible = false;
            this.f3AutoGainCheckBox.CheckedChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // f2AutoGainCheckBox
            // 
            this.f2AutoGainCheckBox.AutoSize = true;
            this.f2AutoGainCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f2AutoGainCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f2AutoGainCheckBox.Location = new System.Drawing.Point(407, 65);
            this.f2AutoGainCheckBox.Name = "f2AutoGainCheckBox";
            this.f2AutoGainCheckBox.Size = new System.Drawing.Size(73, 17);
            this.f2AutoGainCheckBox.TabIndex = 358;
            this.f2AutoGainCheckBox.Text = "Auto-Gain";
            this.f2AutoGainCheckBox.UseVisualStyleBackColor = true;
            this.f2AutoGainCheckBox.Visible = false;
            this.f2AutoGainCheckBox.CheckedChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // f1AutoGainCheckBox
            // 
            this.f1AutoGainCheckBox.AutoSize = true;
            this.f1AutoGainCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f1AutoGainCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f1AutoGainCheckBox.Location = new System.Drawing.Point(31, 214);
            this.f1AutoGainCheckBox.Name = "f1AutoGainCheckBox";
            this.f1AutoGainCheckBox.Size = new System.Drawing.Size(73, 17);
            this.f1AutoGainCheckBox.TabIndex = 357;
            this.f1AutoGainCheckBox.Text = "Auto-Gain";
            this.f1AutoGainCheckBox.UseVisualStyleBackColor = true;
            this.f1AutoGainCheckBox.Visible = false;
            this.f1AutoGainCheckBox.CheckedChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // whiteAutoGainCheckBox
            // 
            this.whiteAutoGainCheckBox.AutoSize = true;
            this.whiteAutoGainCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whiteAutoGainCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.whiteAutoGainCheckBox.Location = new System.Drawing.Point(31, 65);
            this.whiteAutoGainCheckBox.Name = "whiteAutoGainCheckBox";
            this.whiteAutoGainCheckBox.Size = new System.Drawing.Size(73, 17);
            this.whiteAutoGainCheckBox.TabIndex = 356;
            this.whiteAutoGainCheckBox.Text = "Auto-Gain";
            this.whiteAutoGainCheckBox.UseVisualStyleBackColor = true;
            this.whiteAutoGainCheckBox.Visible = false;
            this.whiteAutoGainCheckBox.CheckedChanged += new System.EventHandler(this.protocolFieldChanged);
            // 
            // f3ExposureTextBox
            // 
            this.f3ExposureTextBox.Location = new System.Drawing.Point(657, 250);
            this.f3ExposureTextBox.Name = "f3ExposureTextBox";
            this.f3ExposureTextBox.ReadOnly = true;
            this.f3ExposureTextBox.Size = new System.Drawing.Size(52, 20);
            this.f3ExposureTextBox.TabIndex = 352;
            this.f3ExposureTextBox.TabStop = false;
            // 
            // f3GainTextBox
            // 
            this.f3GainTextBox.Location = new System.Drawing.Point(657, 213);
            this.f3GainTextBox.Name = "f3GainTextBox";
            this.f3GainTextBox.ReadOnly = true;
            this.f3GainTextBox.Size = new System.Drawing.Size(52, 20);
            this.f3GainTextBox.TabIndex = 351;
            this.f3GainTextBox.TabStop = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(469, 186);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(59, 13);
            this.label47.TabIndex = 350;
            this.label47.Text = "Illumination";
            // 
            // f3ExposureLabel
            // 
            this.f3ExposureLabel.AutoSize = true;
            this.f3ExposureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f3ExposureLabel.Location = new System.Drawing.Point(455, 252);
            this.f3ExposureLabel.Name = "f3ExposureLabel";
            this.f3ExposureLabel.Size = new System.Drawing.Size(73, 13);
            this.f3ExposureLabel.TabIndex = 349;
            this.f3ExposureLabel.Text = "Exposure (ms)";
            // 
            // f3GainLabel
            // 
            this.f3GainLabel.AutoSize = true;
            this.f3GainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f3GainLabel.Location = new System.Drawing.Point(499, 216);
            this.f3GainLabel.Name = "f3GainLabel";
            this.f3GainLabel.Size = new System.Drawing.Size(29, 13);
            this.f3GainLabel.TabIndex = 348;
            this.f3GainLabel.Text = "Gain";
            // 
            // f3ExposureTrackBar
            // 
            this.f3ExposureTrackBar.LargeChange = 10;
            this.f3ExposureTrackBar.Location = new System.Drawing.Point(529, 249);
            this.f3ExposureTrackBar.Maximum = 1943;
            this.f3ExposureTrackBar.Name = "f3ExposureTrackBar";
            this.f3ExposureTrackBar.Size = new System.Drawing.Size(128, 45);
            this.f3ExposureTrackBar.TabIndex = 347;
            this.f3ExposureTrackBar.TickFrequency = 10;
            this.f3ExposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f3ExposureTrackBar.Value = 1;
            this.f3ExposureTrackBar.Scroll += new System.EventHandler(this.f3ExposureTrackBar_Scroll);
            // 
            // f3GainTrackBar
            // 
            this.f3GainTrackBar.LargeChange = 10;
            this.f3GainTrackBar.Location = new System.Drawing.Point(529, 212);
            this.f3GainTrackBar.Maximum = 161;
            this.f3GainTrackBar.Minimum = 1;
            this.f3GainTrackBar.Name = "f3GainTrackBar";
            this.f3GainTrackBar.Size = new System.Drawing.Size(125, 45);
            this.f3GainTrackBar.TabIndex = 346;
            this.f3GainTrackBar.TickFrequency = 10;
            this.f3GainTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f3GainTrackBar.Value = 1;
            this.f3GainTrackBar.Scroll += new System.EventHandler(this.f3GainTrackBar_Scroll);
            // 
            // f3IlluminationTextBox
            // 
            this.f3IlluminationTextBox.Location = new System.Drawing.Point(657, 171);
            this.f3IlluminationTextBox.Name = "f3IlluminationTextBox";
            this.f3IlluminationTextBox.ReadOnly = true;
            this.f3IlluminationTextBox.Size = new System.Drawing.Size(52, 20);
            this.f3IlluminationTextBox.TabIndex = 345;
            this.f3IlluminationTextBox.TabStop = false;
            // 
            // f3IlluminationTrackBar
            // 
            this.f3IlluminationTrackBar.LargeChange = 10;
            this.f3IlluminationTrackBar.Location = new System.Drawing.Point(529, 181);
            this.f3IlluminationTrackBar.Maximum = 100;
            this.f3IlluminationTrackBar.Name = "f3IlluminationTrackBar";
            this.f3IlluminationTrackBar.Size = new System.Drawing.Size(125, 45);
            this.f3IlluminationTrackBar.TabIndex = 342;
            this.f3IlluminationTrackBar.TickFrequency = 10;
            this.f3IlluminationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f3IlluminationTrackBar.Scroll += new System.EventHandler(this.f3IlluminationTrackBar_Scroll);
            // 
            // f2ExposureTextBox
            // 
            this.f2ExposureTextBox.Location = new System.Drawing.Point(657, 101);
            this.f2ExposureTextBox.Name = "f2ExposureTextBox";
            this.f2ExposureTextBox.ReadOnly = true;
            this.f2ExposureTextBox.Size = new System.Drawing.Size(52, 20);
            this.f2ExposureTextBox.TabIndex = 341;
            this.f2ExposureTextBox.TabStop = false;
            // 
            // f2GainTextBox
            // 
            this.f2GainTextBox.Location = new System.Drawing.Point(657, 64);
            this.f2GainTextBox.Name = "f2GainTextBox";
            this.f2GainTextBox.ReadOnly = true;
            this.f2GainTextBox.Size = new System.Drawing.Size(52, 20);
            this.f2GainTextBox.TabIndex = 340;
            this.f2GainTextBox.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(469, 37);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(59, 13);
            this.label42.TabIndex = 339;
            this.label42.Text = "Illumination";
            // 
            // f2ExposureLabel
            // 
            this.f2ExposureLabel.AutoSize = true;
            this.f2ExposureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f2ExposureLabel.Location = new System.Drawing.Point(455, 103);
            this.f2ExposureLabel.Name = "f2ExposureLabel";
            this.f2ExposureLabel.Size = new System.Drawing.Size(73, 13);
            this.f2ExposureLabel.TabIndex = 338;
            this.f2ExposureLabel.Text = "Exposure (ms)";
            // 
            // f2GainLabel
            // 
            this.f2GainLabel.AutoSize = true;
            this.f2GainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f2GainLabel.Location = new System.Drawing.Point(499, 67);
            this.f2GainLabel.Name = "f2GainLabel";
            this.f2GainLabel.Size = new System.Drawing.Size(29, 13);
            this.f2GainLabel.TabIndex = 337;
            this.f2GainLabel.Text = "Gain";
            // 
            // f2ExposureTrackBar
            // 
            this.f2ExposureTrackBar.LargeChange = 10;
            this.f2ExposureTrackBar.Location = new System.Drawing.Point(529, 101);
            this.f2ExposureTrackBar.Maximum = 1943;
            this.f2ExposureTrackBar.Name = "f2ExposureTrackBar";
            this.f2ExposureTrackBar.Size = new System.Drawing.Size(125, 45);
            this.f2ExposureTrackBar.TabIndex = 336;
            this.f2ExposureTrackBar.TickFrequency = 10;
            this.f2ExposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f2ExposureTrackBar.Value = 1;
            this.f2ExposureTrackBar.Scroll += new System.EventHandler(this.f2ExposureTrackBar_Scroll);
            // 
            // f2GainTrackBar
            // 
            this.f2GainTrackBar.LargeChange = 10;
            this.f2GainTrackBar.Location = new System.Drawing.Point(529, 64);
            this.f2GainTrackBar.Maximum = 161;
            this.f2GainTrackBar.Minimum = 1;
            this.f2GainTrackBar.Name = "f2GainTrackBar";
            this.f2GainTrackBar.Size = new System.Drawing.Size(125, 45);
            this.f2GainTrackBar.TabIndex = 335;
            this.f2GainTrackBar.TickFrequency = 10;
            this.f2GainTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f2GainTrackBar.Value = 1;
            this.f2GainTrackBar.Scroll += new System.EventHandler(this.f2GainTrackBar_Scroll);
            // 
            // f2IlluminationTextBox
            // 
            this.f2IlluminationTextBox.Location = new System.Drawing.Point(657, 33);
            this.f2IlluminationTextBox.Name = "f2IlluminationTextBox";
            this.f2IlluminationTextBox.ReadOnly = true;
            this.f2IlluminationTextBox.Size = new System.Drawing.Size(52, 20);
            this.f2IlluminationTextBox.TabIndex = 334;
            this.f2IlluminationTextBox.TabStop = false;
            // 
            // f2IlluminationTrackBar
            // 
            this.f2IlluminationTrackBar.LargeChange = 10;
            this.f2IlluminationTrackBar.Location = new System.Drawing.Point(529, 33);
            this.f2IlluminationTrackBar.Maximum = 100;
            this.f2IlluminationTrackBar.Name = "f2IlluminationTrackBar";
            this.f2IlluminationTrackBar.Size = new System.Drawing.Size(125, 45);
            this.f2IlluminationTrackBar.TabIndex = 331;
            this.f2IlluminationTrackBar.TickFrequency = 10;
            this.f2IlluminationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f2IlluminationTrackBar.Scroll += new System.EventHandler(this.f2IlluminationTrackBar_Scroll);
            // 
            // f1ExposureTextBox
            // 
            this.f1ExposureTextBox.Location = new System.Drawing.Point(315, 249);
            this.f1ExposureTextBox.Name = "f1ExposureTextBox";
            this.f1ExposureTextBox.ReadOnly = true;
            this.f1ExposureTextBox.Size = new System.Drawing.Size(52, 20);
            this.f1ExposureTextBox.TabIndex = 330;
            this.f1ExposureTextBox.TabStop = false;
            // 
            // f1GainTextBox
            // 
            this.f1GainTextBox.Location = new System.Drawing.Point(315, 212);
            this.f1GainTextBox.Name = "f1GainTextBox";
            this.f1GainTextBox.ReadOnly = true;
            this.f1GainTextBox.Size = new System.Drawing.Size(52, 20);
            this.f1GainTextBox.TabIndex = 329;
            this.f1GainTextBox.TabStop = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(124, 185);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(59, 13);
            this.label37.TabIndex = 328;
            this.label37.Text = "Illumination";
            // 
            // f1ExposureLabel
            // 
            this.f1ExposureLabel.AutoSize = true;
            this.f1ExposureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f1ExposureLabel.Location = new System.Drawing.Point(110, 251);
            this.f1ExposureLabel.Name = "f1ExposureLabel";
            this.f1ExposureLabel.Size = new System.Drawing.Size(73, 13);
            this.f1ExposureLabel.TabIndex = 327;
            this.f1ExposureLabel.Text = "Exposure (ms)";
            // 
            // f1GainLabel
            // 
            this.f1GainLabel.AutoSize = true;
            this.f1GainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f1GainLabel.Location = new System.Drawing.Point(154, 215);
            this.f1GainLabel.Name = "f1GainLabel";
            this.f1GainLabel.Size = new System.Drawing.Size(29, 13);
            this.f1GainLabel.TabIndex = 326;
            this.f1GainLabel.Text = "Gain";
            // 
            // f1ExposureTrackBar
            // 
            this.f1ExposureTrackBar.LargeChange = 10;
            this.f1ExposureTrackBar.Location = new System.Drawing.Point(189, 249);
            this.f1ExposureTrackBar.Maximum = 1943;
            this.f1ExposureTrackBar.Name = "f1ExposureTrackBar";
            this.f1ExposureTrackBar.Size = new System.Drawing.Size(128, 45);
            this.f1ExposureTrackBar.TabIndex = 325;
            this.f1ExposureTrackBar.TickFrequency = 10;
            this.f1ExposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f1ExposureTrackBar.Scroll += new System.EventHandler(this.f1ExposureTrackBar_Scroll);
            // 
            // f1GainTrackBar
            // 
            this.f1GainTrackBar.LargeChange = 10;
            this.f1GainTrackBar.Location = new System.Drawing.Point(189, 212);
            this.f1GainTrackBar.Maximum = 161;
            this.f1GainTrackBar.Minimum = 1;
            this.f1GainTrackBar.Name = "f1GainTrackBar";
            this.f1GainTrackBar.Size = new System.Drawing.Size(128, 45);
            this.f1GainTrackBar.TabIndex = 324;
            this.f1GainTrackBar.TickFrequency = 10;
            this.f1GainTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f1GainTrackBar.Value = 1;
            this.f1GainTrackBar.Scroll += new System.EventHandler(this.f1GainTrackBar_Scroll);
            // 
            // f1IlluminationTextBox
            // 
            this.f1IlluminationTextBox.Location = new System.Drawing.Point(315, 180);
            this.f1IlluminationTextBox.Name = "f1IlluminationTextBox";
            this.f1IlluminationTextBox.ReadOnly = true;
            this.f1IlluminationTextBox.Size = new System.Drawing.Size(52, 20);
            this.f1IlluminationTextBox.TabIndex = 323;
            this.f1IlluminationTextBox.TabStop = false;
            // 
            // f1IlluminationTrackBar
            // 
            this.f1IlluminationTrackBar.LargeChange = 10;
            this.f1IlluminationTrackBar.Location = new System.Drawing.Point(189, 181);
            this.f1IlluminationTrackBar.Maximum = 100;
            this.f1IlluminationTrackBar.Name = "f1IlluminationTrackBar";
            this.f1IlluminationTrackBar.Size = new System.Drawing.Size(128, 45);
            this.f1IlluminationTrackBar.TabIndex = 320;
            this.f1IlluminationTrackBar.TickFrequency = 10;
            this.f1IlluminationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.f1IlluminationTrackBar.Scroll += new System.EventHandler(this.f1IlluminationTrackBar_Scroll);
            // 
            // whiteExposureTextBox
            // 
            this.whiteExposureTextBox.Location = new System.Drawing.Point(315, 101);
            this.whiteExposureTextBox.Name = "whiteExposureTextBox";
            this.whiteExposureTextBox.ReadOnly = true;
            this.whiteExposureTextBox.Size = new System.Drawing.Size(52, 20);
            this.whiteExposureTextBox.TabIndex = 319;
            this.whiteExposureTextBox.TabStop = false;
            // 
            // whiteGainTextBox
            // 
            this.whiteGainTextBox.Location = new System.Drawing.Point(315, 64);
            this.whiteGainTextBox.Name = "whiteGainTextBox";
            this.whiteGainTextBox.ReadOnly = true;
            this.whiteGainTextBox.Size = new System.Drawing.Size(52, 20);
            this.whiteGainTextBox.TabIndex = 318;
            this.whiteGainTextBox.TabStop = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(124, 37);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(59, 13);
            this.label36.TabIndex = 317;
            this.label36.Text = "Illumination";
            // 
            // whiteExposureLabel
            // 
            this.whiteExposureLabel.AutoSize = true;
            this.whiteExposureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whiteExposureLabel.Location = new System.Drawing.Point(110, 103);
            this.whiteExposureLabel.Name = "whiteExposureLabel";
            this.whiteExposureLabel.Size = new System.Drawing.Size(73, 13);
            this.whiteExposureLabel.TabIndex = 316;
            this.whiteExposureLabel.Text = "Exposure (ms)";
            // 
            // whiteGainLabel
            // 
            this.whiteGainLabel.AutoSize = true;
            this.whiteGainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whiteGainLabel.Location = new System.Drawing.Point(154, 67);
            this.whiteGainLabel.Name = "whiteGainLabel";
            this.whiteGainLabel.Size = new System.Drawing.Size(29, 13);
            this.whiteGainLabel.TabIndex = 315;
            this.whiteGainLabel.Text = "Gain";
            // 
            // whiteExposureTrackBar
            // 
            this.whiteExposureTrackBar.LargeChange = 10;
            this.whiteExposureTrackBar.Location = new System.Drawing.Point(187, 101);
            this.whiteExposureTrackBar.Maximum = 1943;
            this.whiteExposureTrackBar.Name = "whiteExposureTrackBar";
            this.whiteExposureTrackBar.Size = new System.Drawing.Size(128, 45);
            this.whiteExposureTrackBar.TabIndex = 314;
            this.whiteExposureTrackBar.TickFrequency = 10;
            this.whiteExposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.whiteExposureTrackBar.Value = 1;
            this.whiteExposureTrackBar.Scroll += new System.EventHandler(this.whiteExposureTrackBar_Scroll);
            // 
            // whiteGainTrackBar
            // 
            this.whiteGainTrackBar.LargeChange = 10;
            this.whiteGainTrackBar.Location = new System.Drawing.Point(187, 64);
            this.whiteGainTrackBar.Maximum = 161;
            this.whiteGainTrackBar.Minimum = 1;
            this.whiteGainTrackBar.Name = "whiteGainTrackBar";
            this.whiteGainTrackBar.Size = new System.Drawing.Size(128, 45);
            this.whiteGainTrackBar.TabIndex = 313;
            this.whiteGainTrackBar.TickFrequency = 10;
            this.whiteGainTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.whiteGainTrackBar.Value = 1;
            this.whiteGainTrackBar.Scroll += new System.EventHandler(this.whiteGainTrackBar_Scroll);
            // 
            // whiteIlluminationTextBox
            // 
            this.whiteIlluminationTextBox.Location = new System.Drawing.Point(315, 32);
            this.whiteIlluminationTextBox.Name = "whiteIlluminationTextBox";
            this.whiteIlluminationTextBox.ReadOnly = true;
            this.whiteIlluminationTextBox.Size = new System.Drawing.Size(52, 20);
            this.whiteIlluminationTextBox.TabIndex = 310;
            this.whiteIlluminationTextBox.TabStop = false;
            // 
            // whiteIlluminationTrackBar
            // 
            this.whiteIlluminationTrackBar.LargeChange = 10;
            this.whiteIlluminationTrackBar.Location = new System.Drawing.Point(187, 33);
            this.whiteIlluminationTrackBar.Maximum = 100;
            this.whiteIlluminationTrackBar.Name = "whiteIlluminationTrackBar";
            this.whiteIlluminationTrackBar.Size = new System.Drawing.Size(128, 45);
            this.whiteIlluminationTrackBar.TabIndex = 298;
            this.whiteIlluminationTrackBar.TickFrequency = 10;
            this.whiteIlluminationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.whiteIlluminationTrackBar.Scroll += new System.EventHandler(this.whiteIlluminationTrackBar_Scroll);
            // 
            // whiteLedCheckBox
            // 
            this.whiteLedCheckBox.AutoSize = true;
            this.whiteLedCheckBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.whiteLedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whiteLedCheckBox.Location = new System.Drawing.Point(24, 37);
            this.whiteLedCheckBox.Name = "whiteLedCheckBox";
            this.whiteLedCheckBox.Size = new System.Drawing.Size(72, 17);
            this.whiteLedCheckBox.TabIndex = 297;
            this.whiteLedCheckBox.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.whiteLedCheckBox.Text = "Brightfield";
            this.whiteLedCheckBox.UseVisualStyleBackColor = true;
            this.whiteLedCheckBox.CheckedChanged += new System.EventHandler(this.whiteLedCheckBox_CheckedChanged);
            // 
            // f1LedCheckBox
            // 
            this.f1LedCheckBox.AutoSize = true;
            this.f1LedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f1LedCheckBox.Location = new System.Drawing.Point(24, 186);
            this.f1LedCheckBox.Name = "f1LedCheckBox";
            this.f1LedCheckBox.Size = new System.Drawing.Size(47, 17);
            this.f1LedCheckBox.TabIndex = 299;
            this.f1LedCheckBox.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.f1LedCheckBox.Text = "Blue";
            this.f1LedCheckBox.UseVisualStyleBackColor = true;
            this.f1LedCheckBox.CheckedChanged += new System.EventHandler(this.f1LedCheckBox_CheckedChanged);
            // 
            // f2LedCheckBox
            // 
            this.f2LedCheckBox.AutoSize = true;
            this.f2LedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f2LedCheckBox.Location = new System.Drawing.Point(400, 37);
            this.f2LedCheckBox.Name = "f2LedCheckBox";
            this.f2LedCheckBox.Size = new System.Drawing.Size(55, 17);
            this.f2LedCheckBox.TabIndex = 300;
            this.f2LedCheckBox.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.f2LedCheckBox.Text = "Green";
            this.f2LedCheckBox.UseVisualStyleBackColor = true;
            this.f2LedCheckBox.CheckedChanged += new System.EventHandler(this.f2LedCheckBox_CheckedChanged);
            // 
            // f3LedCheckBox
            // 
            this.f3LedCheckBox.AutoSize = true;
            this.f3LedCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f3LedCheckBox.Location = new System.Drawing.Point(400, 185);
            this.f3LedCheckBox.Name = "f3LedCheckBox";
            this.f3LedCheckBox.Size = new System.Drawing.Size(46, 17);
            this.f3LedCheckBox.TabIndex = 301;
            this.f3LedCheckBox.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.f3LedCheckBox.Text = "Red";
            this.f3LedCheckBox.UseVisualStyleBackColor = true;
            this.f3LedCheckBox.CheckedChanged += new System.EventHandler(this.f3LedCheckBox_CheckedChanged);
            // 
            // ImagePanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(773, 388);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.1F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(789, 427);
            this.Name = "ImagePanelForm";
            this.ShowIcon = false;
            this.Tag = "ProtocolImageTab.htm#";
            this.Text = "Image";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redBrightnessThresholdNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenBrightnessThresholdNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueBrightnessThresholdNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3ExposureTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3GainTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3IlluminationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2ExposureTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2GainTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2IlluminationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1ExposureTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1GainTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1IlluminationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteExposureTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteGainTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteIlluminationTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox f3ExposureTextBox;
        private System.Windows.Forms.TextBox f3GainTextBox;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label f3ExposureLabel;
        private System.Windows.Forms.Label f3GainLabel;
        private System.Windows.Forms.TrackBar f3ExposureTrackBar;
        private System.Windows.Forms.TrackBar f3GainTrackBar;
        private System.Windows.Forms.TextBox f3IlluminationTextBox;
        private System.Windows.Forms.TrackBar f3IlluminationTrackBar;
        private System.Windows.Forms.TextBox f2ExposureTextBox;
        private System.Windows.Forms.TextBox f2GainTextBox;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label f2ExposureLabel;
        private System.Windows.Forms.Label f2GainLabel;
        private System.Windows.Forms.TrackBar f2ExposureTrackBar;
        private System.Windows.Forms.TrackBar f2GainTrackBar;
        private System.Windows.Forms.TextBox f2IlluminationTextBox;
        private System.Windows.Forms.TrackBar f2IlluminationTrackBar;
        private System.Windows.Forms.TextBox f1ExposureTextBox;
        private System.Windows.Forms.TextBox f1GainTextBox;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label f1ExposureLabel;
        private System.Windows.Forms.Label f1GainLabel;
        private System.Windows.Forms.TrackBar f1ExposureTrackBar;
        private System.Windows.Forms.TextBox f1IlluminationTextBox;
        private System.Windows.Forms.TrackBar f1IlluminationTrackBar;
        private System.Windows.Forms.TextBox whiteExposureTextBox;
        private System.Windows.Forms.TextBox whiteGainTextBox;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label whiteExposureLabel;
        private System.Windows.Forms.Label whiteGainLabel;
        private System.Windows.Forms.TrackBar whiteExposureTrackBar;
        private System.Windows.Forms.TrackBar whiteGainTrackBar;
        private System.Windows.Forms.TextBox whiteIlluminationTextBox;
        private System.Windows.Forms.TrackBar whiteIlluminationTrackBar;
        private System.Windows.Forms.CheckBox whiteLedCheckBox;
        private System.Windows.Forms.CheckBox f1LedCheckBox;
        private System.Windows.Forms.CheckBox f2LedCheckBox;
        private System.Windows.Forms.CheckBox f3LedCheckBox;
        private System.Windows.Forms.CheckBox f3AutoGainCheckBox;
        private System.Windows.Forms.CheckBox f2AutoGainCheckBox;
        private System.Windows.Forms.CheckBox f1AutoGainCheckBox;
        private System.Windows.Forms.CheckBox whiteAutoGainCheckBox;
        private System.Windows.Forms.Button useManualSettingsButton;
        private System.Windows.Forms.NumericUpDown redBrightnessThresholdNumericUpDown;
        private System.Windows.Forms.Label redBrightnessThresholdLabel;
        private System.Windows.Forms.NumericUpDown greenBrightnessThresholdNumericUpDown;
        private System.Windows.Forms.Label greenBrightnessThresholdLabel;
        private System.Windows.Forms.NumericUpDown blueBrightnessThresholdNumericUpDown;
        private System.Windows.Forms.Label blueBrightnessThresholdLabel;
        private System.Windows.Forms.TrackBar f1GainTrackBar;
    }
}
