namespace BriroTra
{
    partial class ManualStageControlForm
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
            this.components = new System.ComponentModel.Container();
            this.positionLabel = new System.Windows.Forms.Label();
            this.xyStepLabel = new System.Windows.Forms.Label();
            this.xyStepMillimetersUpDown = new System.Windows.Forms.NumericUpDown();
            this.xMinusButton = new System.Windows.Forms.Button();
            this.xPlusButton = new System.Windows.Forms.Button();
            this.yMinusButton = new System.Windows.Forms.Button();
            this.yPlusButton = new System.Windows.Forms.Button();
            this.zStepLabel = new System.Windows.Forms.Label();
            this.zStepMicrometersUpDown = new System.Windows.Forms.NumericUpDown();
            this.zMinusButton = new System.Windows.Forms.Button();
            this.zPlusButton = new System.Windows.Forms.Button();
            this.autoFocusSetupButton = new System.Windows.Forms.Button();
            this.autoFocusButton = new System.Windows.Forms.Button();
            this.autoFocusHistoryButton = new System.Windows.Forms.Button();
            this.autoFocusLabel = new System.Windows.Forms.Label();
            this.zMapButton = new System.Windows.Forms.Button();
            this.zMapLabel = new System.Windows.Forms.Label();
            this.positionTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xyStepMillimetersUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zStepMicrometersUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // positionLabel
            // 
            this.positionLabel.AutoSize = true;
            this.positionLabel.Location = new System.Drawing.Point(11, 8);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.Size = new System.Drawing.Size(0, 13);
            this.positionLabel.TabIndex = 0;
            // 
            // xyStepLabel
            // 
            this.xyStepLabel.AutoSize = true;
            this.xyStepLabel.Location = new System.Drawing.Point(14, 33);
            this.xyStepLabel.Name = "xyStepLabel";
            this.xyStepLabel.Size = new System.Drawing.Size(80, 13);
            this.xyStepLabel.TabIndex = 1;
            this.xyStepLabel.Text = "X/Y step (mm):";
            // 
            // xyStepMillimetersUpDown
            // 
            this.xyStepMillimetersUpDown.DecimalPlaces = 3;
            this.xyStepMillimetersUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.xyStepMillimetersUpDown.Location = new System.Drawing.Point(106, 31);
            this.xyStepMillimetersUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.xyStepMillimetersUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.xyStepMillimetersUpDown.Name = "xyStepMillimetersUpDown";
            this.xyStepMillimetersUpDown.Size = new System.Drawing.Size(70, 20);
            this.xyStepMillimetersUpDown.TabIndex = 2;
            this.xyStepMillimetersUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // xMinusButton
            // 
            this.xMinusButton.Location = new System.Drawing.Point(182, 30);
            this.xMinusButton.Name = "xMinusButton";
            this.xMinusButton.Size = new System.Drawing.Size(75, 23);
            this.xMinusButton.TabIndex = 3;
            this.xMinusButton.Text = "X -";
            this.xMinusButton.UseVisualStyleBackColor = true;
            this.xMinusButton.Click += new System.EventHandler(this.xMinusButton_Click);
            // 
            // xPlusButton
            // 
            this.xPlusButton.Location = new System.Drawing.Point(263, 30);
            this.xPlusButton.Name = "xPlusButton";
            this.xPlusButton.Size = new System.Drawing.Size(75, 23);
            this.xPlusButton.TabIndex = 4;
            this.xPlusButton.Text = "X +";
            this.xPlusButton.UseVisualStyleBackColor = true;
            this.xPlusButton.Click += new System.EventHandler(this.xPlusButton_Click);
            // 
            // yMinusButton
            // 
            this.yMinusButton.Location = new System.Drawing.Point(344, 30);
            this.yMinusButton.Name = "yMinusButton";
            this.yMinusButton.Size = new System.Drawing.Size(75, 23);
            this.yMinusButton.TabIndex = 5;
            this.yMinusButton.Text = "Y -";
            this.yMinusButton.UseVisualStyleBackColor = true;
            this.yMinusButton.Click += new System.EventHandler(this.yMinusButton_Click);
            // 
            // yPlusButton
            // 
            this.yPlusButton.Location = new System.Drawing.Point(425, 30);
            this.yPlusButton.Name = "yPlusButton";
            this.yPlusButton.Size = new System.Drawing.Size(75, 23);
            this.yPlusButton.TabIndex = 6;
            this.yPlusButton.Text = "Y +";
            this.yPlusButton.UseVisualStyleBackColor = true;
            this.yPlusButton.Click += new System.EventHandler(this.yPlusButton_Click);
            // 
            // zStepLabel
            // 
            this.zStepLabel.AutoSize = true;
            this.zStepLabel.Location = new System.Drawing.Point(14, 69);
            this.zStepLabel.Name = "zStepLabel";
            this.zStepLabel.Size = new System.Drawing.Size(66, 13);
            this.zStepLabel.TabIndex = 7;
            this.zStepLabel.Text = "Z step (μm):";
            // 
            // zStepMicrometersUpDown
            // 
            this.zStepMicrometersUpDown.DecimalPlaces = 1;
            this.zStepMicrometersUpDown.Location = new System.Drawing.Point(106, 67);
            this.zStepMicrometersUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.zStepMicrometersUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.zStepMicrometersUpDown.Name = "zStepMicrometersUpDown";
            this.zStepMicrometersUpDown.Size = new System.Drawing.Size(70, 20);
            this.zStepMicrometersUpDown.TabIndex = 8;
            this.zStepMicrometersUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // zMinusButton
            // 
            this.zMinusButton.Location = new System.Drawing.Point(182, 66);
            this.zMinusButton.Name = "zMinusButton";
            this.zMinusButton.Size = new System.Drawing.Size(75, 23);
            this.zMinusButton.TabIndex = 9;
            this.zMinusButton.Text = "Z -";
            this.zMinusButton.UseVisualStyleBackColor = true;
            this.zMinusButton.Click += new System.EventHandler(this.zMinusButton_Click);
            // 
            // zPlusButton
            // 
            this.zPlusButton.Location = new System.Drawing.Point(263, 66);
            this.zPlusButton.Name = "zPlusButton";
            this.zPlusButton.Size = new System.Drawing.Size(75, 23);
            this.zPlusButton.TabIndex = 10;
            this.zPlusButton.Text = "Z +";
            this.zPlusButton.UseVisualStyleBackColor = true;
            this.zPlusButton.Click += new System.EventHandler(this.zPlusButton_Click);
            // 
            // autoFocusSetupButton
            // 
            this.autoFocusSetupButton.Location = new System.Drawing.Point(14, 102);
            this.autoFocusSetupButton.Name = "autoFocusSetupButton";
            this.autoFocusSetupButton.Size = new System.Drawing.Size(119, 23);
            this.autoFocusSetupButton.TabIndex = 11;
            this.autoFocusSetupButton.Text = "Autofocus Setup...";
            this.autoFocusSetupButton.UseVisualStyleBackColor = true;
            this.autoFocusSetupButton.Click += new System.EventHandler(this.autoFocusSetupButton_Click);
            // 
            // autoFocusButton
            // 
            this.autoFocusButton.Location = new System.Drawing.Point(139, 102);
            this.autoFocusButton.Name = "autoFocusButton";
            this.autoFocusButton.Size = new System.Drawing.Size(105, 23);
            this.autoFocusButton.TabIndex = 12;
            this.autoFocusButton.Text = "Autofocus";
            this.autoFocusButton.UseVisualStyleBackColor = true;
            this.autoFocusButton.Click += new System.EventHandler(this.autoFocusButton_Click);
            // 
            // autoFocusHistoryButton
            // 
            this.autoFocusHistoryButton.Location = new System.Drawing.Point(250, 102);
            this.autoFocusHistoryButton.Name = "autoFocusHistoryButton";
            this.autoFocusHistoryButton.Size = new System.Drawing.Size(125, 23);
            this.autoFocusHistoryButton.TabIndex = 13;
            this.autoFocusHistoryButton.Text = "Save Focus History";
            this.autoFocusHistoryButton.UseVisualStyleBackColor = true;
            this.autoFocusHistoryButton.Click += new System.EventHandler(this.autoFocusHistoryButton_Click);
            // 
            // autoFocusLabel
            // 
            this.autoFocusLabel.AutoSize = true;
            this.autoFocusLabel.Location = new System.Drawing.Point(11, 133);
            this.autoFocusLabel.Name = "autoFocusLabel";
            this.autoFocusLabel.Size = new System.Drawing.Size(0, 13);
            this.autoFocusLabel.TabIndex = 14;
            // 
            // zMapButton
            // 
            this.zMapButton.Location = new System.Drawing.Point(11, 152);
            this.zMapButton.Name = "zMapButton";
            this.zMapButton.Size = new System.Drawing.Size(102, 23);
            this.zMapButton.TabIndex = 15;
            this.zMapButton.Text = "Create Z-Map...";
            this.zMapButton.UseVisualStyleBackColor = true;
            this.zMapButton.Click += new System.EventHandler(this.zMapButton_Click);
            // 
            // zMapLabel
            // 
            this.zMapLabel.AutoSize = true;
            this.zMapLabel.Location = new System.Drawing.Point(11, 180);
            this.zMapLabel.Name = "zMapLabel";
            this.zMapLabel.Size = new System.Drawing.Size(0, 13);
            this.zMapLabel.TabIndex = 16;
            // 
            // positionTimer
            // 
            this.positionTimer.Interval = 200;
            this.positionTimer.Tick += new System.EventHandler(this.positionTimer_Tick);
            // 
            // ManualStageControlForm
            // 
            this.ClientSize = new System.Drawing.Size(552, 273);
            this.Controls.Add(this.zMapLabel);
            this.Controls.Add(this.zMapButton);
            this.Controls.Add(this.autoFocusLabel);
            this.Controls.Add(this.autoFocusHistoryButton);
            this.Controls.Add(this.autoFocusButton);
            this.Controls.Add(this.autoFocusSetupButton);
            this.Controls.Add(this.zPlusButton);
            this.Controls.Add(this.zMinusButton);
            this.Controls.Add(this.zStepMicrometersUpDown);
            this.Controls.Add(this.zStepLabel);
            this.Controls.Add(this.yPlusButton);
            this.Controls.Add(this.yMinusButton);
            this.Controls.Add(this.xPlusButton);
            this.Controls.Add(this.xMinusButton);
            this.Controls.Add(this.xyStepMillimetersUpDown);
            this.Controls.Add(this.xyStepLabel);
            this.Controls.Add(this.positionLabel);
            this.Name = "ManualStageControlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manual Stage Control";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ManualStageControlForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.xyStepMillimetersUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zStepMicrometersUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label positionLabel;
        private System.Windows.Forms.Label xyStepLabel;
        private System.Windows.Forms.NumericUpDown xyStepMillimetersUpDown;
        private System.Windows.Forms.Button xMinusButton;
        private System.Windows.Forms.Button xPlusButton;
        private System.Windows.Forms.Button yMinusButton;
        private System.Windows.Forms.Button yPlusButton;
        private System.Windows.Forms.Label zStepLabel;
        private System.Windows.Forms.NumericUpDown zStepMicrometersUpDown;
        private System.Windows.Forms.Button zMinusButton;
        private System.Windows.Forms.Button zPlusButton;
        private System.Windows.Forms.Button autoFocusSetupButton;
        private System.Windows.Forms.Button autoFocusButton;
        private System.Windows.Forms.Button autoFocusHistoryButton;
        private System.Windows.Forms.Label autoFocusLabel;
        private System.Windows.Forms.Button zMapButton;
        private System.Windows.Forms.Label zMapLabel;
        private System.Windows.Forms.Timer positionTimer;
    }
}
