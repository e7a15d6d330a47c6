namespace BriroTra.ProtocolStage
{
    partial class AutoFocusInitialConditionsForm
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
            this.initialStepSizeMicrometersNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.initialStepSizeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.maxFocusTimeSecondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.acceptButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.minimumStepSizeLabel = new System.Windows.Forms.Label();
            this.minimumStepSizeMicrometersNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.zRangeLabel = new System.Windows.Forms.Label();
            this.focusRangeMicrometersNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.centerPositionMicrometersNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.initialStepSizeMicrometersNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFocusTimeSecondsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumStepSizeMicrometersNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusRangeMicrometersNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerPositionMicrometersNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // initialStepSizeMicrometersNumericUpDown
            // 
            this.initialStepSizeMicrometersNumericUpDown.DecimalPlaces = 1;
            this.initialStepSizeMicrometersNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.initialStepSizeMicrometersNumericUpDown.Location = new System.Drawing.Point(215, 164);
            this.initialStepSizeMicrometersNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.initialStepSizeMicrometersNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.initialStepSizeMicrometersNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.initialStepSizeMicrometersNumericUpDown.Name = "initialStepSizeMicrometersNumericUpDown";
            this.initialStepSizeMicrometersNumericUpDown.Size = new System.Drawing.Size(103, 22);
            this.initialStepSizeMicrometersNumericUpDown.TabIndex = 3;
            this.initialStepSizeMicrometersNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.initialStepSizeMicrometersNumericUpDown.Visible = false;
            // 
            // initialStepSizeLabel
            // 
            this.initialStepSizeLabel.AutoSize = true;
            this.initialStepSizeLabel.Location = new System.Drawing.Point(51, 167);
            this.initialStepSizeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.initialStepSizeLabel.Name = "initialStepSizeLabel";
            this.initialStepSizeLabel.Size = new System.Drawing.Size(141, 17);
            this.initialStepSizeLabel.TabIndex = 2;
            this.initialStepSizeLabel.Text = "Initial Step Size (μm):";
            this.initialStepSizeLabel.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 84);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Max. focus time (sec):";
            // 
            // maxFocusTimeSecondsNumericUpDown
            // 
            this.maxFocusTimeSecondsNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.maxFocusTimeSecondsNumericUpDown.Location = new System.Drawing.Point(215, 81);
            this.maxFocusTimeSecondsNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.maxFocusTimeSecondsNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.maxFocusTimeSecondsNumericUpDown.Name = "maxFocusTimeSecondsNumericUpDown";
            this.maxFocusTimeSecondsNumericUpDown.Size = new System.Drawing.Size(103, 22);
            this.maxFocusTimeSecondsNumericUpDown.TabIndex = 2;
            this.maxFocusTimeSecondsNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // acceptButton
            // 
            this.acceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.acceptButton.Location = new System.Drawing.Point(87, 231);
            this.acceptButton.Margin = new System.Windows.Forms.Padding(4);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(84, 33);
            this.acceptButton.TabIndex = 5;
            this.acceptButton.Text = "OK";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(205, 231);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(84, 33);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // minimumStepSizeLabel
            // 
            this.minimumStepSizeLabel.AutoSize = true;
            this.minimumStepSizeLabel.Location = new System.Drawing.Point(28, 199);
            this.minimumStepSizeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.minimumStepSizeLabel.Name = "minimumStepSizeLabel";
            this.minimumStepSizeLabel.Size = new System.Drawing.Size(164, 17);
            this.minimumStepSizeLabel.TabIndex = 13;
            this.minimumStepSizeLabel.Text = "Minimum Step Size (μm):";
            this.minimumStepSizeLabel.Visible = false;
            // 
            // minimumStepSizeMicrometersNumericUpDown
            // 
            this.minimumStepSizeMicrometersNumericUpDown.DecimalPlaces = 1;
            this.minimumStepSizeMicrometersNumericUpDown.Location = new System.Drawing.Point(215, 196);
            this.minimumStepSizeMicrometersNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.minimumStepSizeMicrometersNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.minimumStepSizeMicrometersNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.minimumStepSizeMicrometersNumericUpDown.Name = "minimumStepSizeMicrometersNumericUpDown";
            this.minimumStepSizeMicrometersNumericUpDown.Size = new System.Drawing.Size(103, 22);
            this.minimumStepSizeMicrometersNumericUpDown.TabIndex = 4;
            this.minimumStepSizeMicrometersNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.minimumStepSizeMicrometersNumericUpDown.Visible = false;
            // 
            // zRangeLabel
            // 
            this.zRangeLabel.AutoSize = true;
            this.zRangeLabel.Location = new System.Drawing.Point(31, 133);
            this.zRangeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zRangeLabel.Name = "zRangeLabel";
            this.zRangeLabel.Size = new System.Drawing.Size(154, 17);
            this.zRangeLabel.TabIndex = 379;
            this.zRangeLabel.Text = "Z-Axis Range: - to - μm";
            // 
            // focusRangeMicrometersNumericUpDown
            // 
            this.focusRangeMicrometersNumericUpDown.Location = new System.Drawing.Point(215, 49);
            this.focusRangeMicrometersNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.focusRangeMicrometersNumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.focusRangeMicrometersNumericUpDown.Name = "focusRangeMicrometersNumericUpDown";
            this.focusRangeMicrometersNumericUpDown.Size = new System.Drawing.Size(103, 22);
            this.focusRangeMicrometersNumericUpDown.TabIndex = 1;
            this.focusRangeMicrometersNumericUpDown.ValueChanged += new System.EventHandler(this.focusRangeMicrometersNumericUpDown_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(68, 50);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 17);
            this.label3.TabIndex = 378;
            this.label3.Text = "Focus range (μm):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(53, 18);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 17);
            this.label4.TabIndex = 377;
            this.label4.Text = "Center position (μm):";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // centerPositionMicrometersNumericUpDown
            // 
            this.centerPositionMicrometersNumericUpDown.Location = new System.Drawing.Point(215, 17);
            this.centerPositionMicrometersNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.centerPositionMicrometersNumericUpDown.Name = "centerPositionMicrometersNumericUpDown";
            this.centerPositionMicrometersNumericUpDown.Size = new System.Drawing.Size(103, 22);
            this.centerPositionMicrometersNumericUpDown.TabIndex = 0;
            this.centerPositionMicrometersNumericUpDown.ValueChanged += new System.EventHandler(this.startingPositionMicrometersNumericUpDown_ValueChanged);
            // 
            // AutoFocusInitialConditionsForm
            // 
            this.AcceptButton = this.acceptButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(371, 281);
            this.Controls.Add(this.centerPositionMicrometersNumericUpDown);
            this.Controls.Add(this.zRangeLabel);
            this.Controls.Add(this.focusRangeMicrometersNumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.minimumStepSizeLabel);
            this.Controls.Add(this.minimumStepSizeMicrometersNumericUpDown);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.maxFocusTimeSecondsNumericUpDown);
            this.Controls.Add(this.initialStepSizeLabel);
            this.Controls.Add(this.initialStepSizeMicrometersNumericUpDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(389, 326);
            this.Name = "AutoFocusInitialConditionsForm";
            this.Tag = "AutoFocusInitialConditions.htm#";
            this.Text = "Autofocus Setup";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.AutoFocusInitialConditionsForm_HelpButtonClicked);
            this.VisibleChanged += new System.EventHandler(this.AutoFocusInitialConditionsForm_VisibleChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoFocusInitialConditionsForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.initialStepSizeMicrometersNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFocusTimeSecondsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumStepSizeMicrometersNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusRangeMicrometersNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerPositionMicrometersNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown initialStepSizeMicrometersNumericUpDown;
        private System.Windows.Forms.Label initialStepSizeLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown maxFocusTimeSecondsNumericUpDown;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label minimumStepSizeLabel;
        private System.Windows.Forms.NumericUpDown minimumStepSizeMicrometersNumericUpDown;
        private System.Windows.Forms.Label zRangeLabel;
        private System.Windows.Forms.NumericUpDown focusRangeMicrometersNumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown centerPositionMicrometersNumericUpDown;
    }
}
