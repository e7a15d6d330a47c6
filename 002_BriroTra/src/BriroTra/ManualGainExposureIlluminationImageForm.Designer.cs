namespace BriroTra
{
    partial class ManualGainExposureIlluminationImageForm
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
            this.ledOnLabel = new System.Windows.Forms.Label();
            this.illuminationLabel = new System.Windows.Forms.Label();
            this.whiteLedCheckBox = new System.Windows.Forms.CheckBox();
            this.whiteLedIllumination = new System.Windows.Forms.NumericUpDown();
            this.f1LedCheckBox = new System.Windows.Forms.CheckBox();
            this.f1LedIllumination = new System.Windows.Forms.NumericUpDown();
            this.f2LedCheckBox = new System.Windows.Forms.CheckBox();
            this.f2LedIllumination = new System.Windows.Forms.NumericUpDown();
            this.f3LedCheckBox = new System.Windows.Forms.CheckBox();
            this.f3LedIllumination = new System.Windows.Forms.NumericUpDown();
            this.gainLabel = new System.Windows.Forms.Label();
            this.gainUpDown = new System.Windows.Forms.NumericUpDown();
            this.gainMultiplierLabel = new System.Windows.Forms.Label();
            this.exposureLabel = new System.Windows.Forms.Label();
            this.exposureUpDown = new System.Windows.Forms.NumericUpDown();
            this.exposureTimeLabel = new System.Windows.Forms.Label();
            this.autoGainCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.whiteLedIllumination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1LedIllumination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2LedIllumination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3LedIllumination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gainUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exposureUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ledOnLabel
            // 
            this.ledOnLabel.AutoSize = true;
            this.ledOnLabel.Location = new System.Drawing.Point(10, 10);
            this.ledOnLabel.Name = "ledOnLabel";
            this.ledOnLabel.Size = new System.Drawing.Size(41, 13);
            this.ledOnLabel.TabIndex = 0;
            this.ledOnLabel.Text = "LED on";
            // 
            // illuminationLabel
            // 
            this.illuminationLabel.AutoSize = true;
            this.illuminationLabel.Location = new System.Drawing.Point(130, 10);
            this.illuminationLabel.Name = "illuminationLabel";
            this.illuminationLabel.Size = new System.Drawing.Size(103, 13);
            this.illuminationLabel.TabIndex = 1;
            this.illuminationLabel.Text = "Illumination (0-255)";
            // 
            // whiteLedCheckBox
            // 
            this.whiteLedCheckBox.AutoSize = true;
            this.whiteLedCheckBox.Location = new System.Drawing.Point(10, 35);
            this.whiteLedCheckBox.Name = "whiteLedCheckBox";
            this.whiteLedCheckBox.Size = new System.Drawing.Size(54, 17);
            this.whiteLedCheckBox.TabIndex = 2;
            this.whiteLedCheckBox.Text = "White";
            this.whiteLedCheckBox.UseVisualStyleBackColor = true;
            this.whiteLedCheckBox.CheckedChanged += new System.EventHandler(this.whiteLedCheckBox_CheckedChanged);
            // 
            // whiteLedIllumination
            // 
            this.whiteLedIllumination.Location = new System.Drawing.Point(130, 33);
            this.whiteLedIllumination.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.whiteLedIllumination.Name = "whiteLedIllumination";
            this.whiteLedIllumination.Size = new System.Drawing.Size(70, 20);
            this.whiteLedIllumination.TabIndex = 3;
            this.whiteLedIllumination.ValueChanged += new System.EventHandler(this.whiteLedIllumination_ValueChanged);
            // 
            // f1LedCheckBox
            // 
            this.f1LedCheckBox.AutoSize = true;
            this.f1LedCheckBox.Location = new System.Drawing.Point(10, 63);
            this.f1LedCheckBox.Name = "f1LedCheckBox";
            this.f1LedCheckBox.Size = new System.Drawing.Size(70, 17);
            this.f1LedCheckBox.TabIndex = 4;
            this.f1LedCheckBox.Text = "Blue (F1)";
            this.f1LedCheckBox.UseVisualStyleBackColor = true;
            this.f1LedCheckBox.CheckedChanged += new System.EventHandler(this.f1LedCheckBox_CheckedChanged);
            // 
            // f1LedIllumination
            // 
            this.f1LedIllumination.Location = new System.Drawing.Point(130, 61);
            this.f1LedIllumination.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.f1LedIllumination.Name = "f1LedIllumination";
            this.f1LedIllumination.Size = new System.Drawing.Size(70, 20);
            this.f1LedIllumination.TabIndex = 5;
            this.f1LedIllumination.ValueChanged += new System.EventHandler(this.f1LedIllumination_ValueChanged);
            // 
            // f2LedCheckBox
            // 
            this.f2LedCheckBox.AutoSize = true;
            this.f2LedCheckBox.Location = new System.Drawing.Point(10, 91);
            this.f2LedCheckBox.Name = "f2LedCheckBox";
            this.f2LedCheckBox.Size = new System.Drawing.Size(78, 17);
            this.f2LedCheckBox.TabIndex = 6;
            this.f2LedCheckBox.Text = "Green (F2)";
            this.f2LedCheckBox.UseVisualStyleBackColor = true;
            this.f2LedCheckBox.CheckedChanged += new System.EventHandler(this.f2LedCheckBox_CheckedChanged);
            // 
            // f2LedIllumination
            // 
            this.f2LedIllumination.Location = new System.Drawing.Point(130, 89);
            this.f2LedIllumination.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.f2LedIllumination.Name = "f2LedIllumination";
            this.f2LedIllumination.Size = new System.Drawing.Size(70, 20);
            this.f2LedIllumination.TabIndex = 7;
            this.f2LedIllumination.ValueChanged += new System.EventHandler(this.f2LedIllumination_ValueChanged);
            // 
            // f3LedCheckBox
            // 
            this.f3LedCheckBox.AutoSize = true;
            this.f3LedCheckBox.Location = new System.Drawing.Point(10, 119);
            this.f3LedCheckBox.Name = "f3LedCheckBox";
            this.f3LedCheckBox.Size = new System.Drawing.Size(69, 17);
            this.f3LedCheckBox.TabIndex = 8;
            this.f3LedCheckBox.Text = "Red (F3)";
            this.f3LedCheckBox.UseVisualStyleBackColor = true;
            this.f3LedCheckBox.CheckedChanged += new System.EventHandler(this.f3LedCheckBox_CheckedChanged);
            // 
            // f3LedIllumination
            // 
            this.f3LedIllumination.Location = new System.Drawing.Point(130, 117);
            this.f3LedIllumination.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.f3LedIllumination.Name = "f3LedIllumination";
            this.f3LedIllumination.Size = new System.Drawing.Size(70, 20);
            this.f3LedIllumination.TabIndex = 9;
            this.f3LedIllumination.ValueChanged += new System.EventHandler(this.f3LedIllumination_ValueChanged);
            // 
            // gainLabel
            // 
            this.gainLabel.AutoSize = true;
            this.gainLabel.Location = new System.Drawing.Point(10, 155);
            this.gainLabel.Name = "gainLabel";
            this.gainLabel.Size = new System.Drawing.Size(29, 13);
            this.gainLabel.TabIndex = 10;
            this.gainLabel.Text = "Gain";
            // 
            // gainUpDown
            // 
            this.gainUpDown.Location = new System.Drawing.Point(130, 153);
            this.gainUpDown.Maximum = new decimal(new int[] {
            161,
            0,
            0,
            0});
            this.gainUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gainUpDown.Name = "gainUpDown";
            this.gainUpDown.Size = new System.Drawing.Size(70, 20);
            this.gainUpDown.TabIndex = 11;
            this.gainUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gainUpDown.ValueChanged += new System.EventHandler(this.gainUpDown_ValueChanged);
            // 
            // gainMultiplierLabel
            // 
            this.gainMultiplierLabel.AutoSize = true;
            this.gainMultiplierLabel.Location = new System.Drawing.Point(210, 155);
            this.gainMultiplierLabel.Name = "gainMultiplierLabel";
            this.gainMultiplierLabel.Size = new System.Drawing.Size(0, 13);
            this.gainMultiplierLabel.TabIndex = 12;
            // 
            // exposureLabel
            // 
            this.exposureLabel.AutoSize = true;
            this.exposureLabel.Location = new System.Drawing.Point(10, 185);
            this.exposureLabel.Name = "exposureLabel";
            this.exposureLabel.Size = new System.Drawing.Size(51, 13);
            this.exposureLabel.TabIndex = 13;
            this.exposureLabel.Text = "Exposure";
            // 
            // exposureUpDown
            // 
            this.exposureUpDown.Location = new System.Drawing.Point(130, 183);
            this.exposureUpDown.Maximum = new decimal(new int[] {
            1943,
            0,
            0,
            0});
            this.exposureUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.exposureUpDown.Name = "exposureUpDown";
            this.exposureUpDown.Size = new System.Drawing.Size(70, 20);
            this.exposureUpDown.TabIndex = 14;
            this.exposureUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.exposureUpDown.ValueChanged += new System.EventHandler(this.exposureUpDown_ValueChanged);
            // 
            // exposureTimeLabel
            // 
            this.exposureTimeLabel.AutoSize = true;
            this.exposureTimeLabel.Location = new System.Drawing.Point(210, 185);
            this.exposureTimeLabel.Name = "exposureTimeLabel";
            this.exposureTimeLabel.Size = new System.Drawing.Size(0, 13);
            this.exposureTimeLabel.TabIndex = 15;
            // 
            // autoGainCheckBox
            // 
            this.autoGainCheckBox.AutoSize = true;
            this.autoGainCheckBox.Location = new System.Drawing.Point(10, 215);
            this.autoGainCheckBox.Name = "autoGainCheckBox";
            this.autoGainCheckBox.Size = new System.Drawing.Size(71, 17);
            this.autoGainCheckBox.TabIndex = 16;
            this.autoGainCheckBox.Text = "Auto gain";
            this.autoGainCheckBox.UseVisualStyleBackColor = true;
            this.autoGainCheckBox.CheckedChanged += new System.EventHandler(this.autoGainCheckBox_CheckedChanged);
            // 
            // ManualGainExposureIlluminationImageForm
            // 
            this.ClientSize = new System.Drawing.Size(330, 250);
            this.Controls.Add(this.autoGainCheckBox);
            this.Controls.Add(this.exposureTimeLabel);
            this.Controls.Add(this.exposureUpDown);
            this.Controls.Add(this.exposureLabel);
            this.Controls.Add(this.gainMultiplierLabel);
            this.Controls.Add(this.gainUpDown);
            this.Controls.Add(this.gainLabel);
            this.Controls.Add(this.f3LedIllumination);
            this.Controls.Add(this.f3LedCheckBox);
            this.Controls.Add(this.f2LedIllumination);
            this.Controls.Add(this.f2LedCheckBox);
            this.Controls.Add(this.f1LedIllumination);
            this.Controls.Add(this.f1LedCheckBox);
            this.Controls.Add(this.whiteLedIllumination);
            this.Controls.Add(this.whiteLedCheckBox);
            this.Controls.Add(this.illuminationLabel);
            this.Controls.Add(this.ledOnLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ManualGainExposureIlluminationImageForm";
            this.Text = "Gain / Exposure / Illumination";
            ((System.ComponentModel.ISupportInitialize)(this.whiteLedIllumination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f1LedIllumination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f2LedIllumination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f3LedIllumination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gainUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exposureUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ledOnLabel;
        private System.Windows.Forms.Label illuminationLabel;
        private System.Windows.Forms.CheckBox whiteLedCheckBox;
        private System.Windows.Forms.NumericUpDown whiteLedIllumination;
        private System.Windows.Forms.CheckBox f1LedCheckBox;
        private System.Windows.Forms.NumericUpDown f1LedIllumination;
        private System.Windows.Forms.CheckBox f2LedCheckBox;
        private System.Windows.Forms.NumericUpDown f2LedIllumination;
        private System.Windows.Forms.CheckBox f3LedCheckBox;
        private System.Windows.Forms.NumericUpDown f3LedIllumination;
        private System.Windows.Forms.Label gainLabel;
        private System.Windows.Forms.NumericUpDown gainUpDown;
        private System.Windows.Forms.Label gainMultiplierLabel;
        private System.Windows.Forms.Label exposureLabel;
        private System.Windows.Forms.NumericUpDown exposureUpDown;
        private System.Windows.Forms.Label exposureTimeLabel;
        private System.Windows.Forms.CheckBox autoGainCheckBox;
    }
}
