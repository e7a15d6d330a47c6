namespace BriroTra
{
    partial class ZStackForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ZStackDetailsGroupbox = new System.Windows.Forms.GroupBox();
            this.nudZStartingPosition = new System.Windows.Forms.NumericUpDown();
            this.lblZStartingPosition = new System.Windows.Forms.Label();
            this.nudStepSize = new System.Windows.Forms.NumericUpDown();
            this.nudZStackThickness = new System.Windows.Forms.NumericUpDown();
            this.stepSizeTextbox = new System.Windows.Forms.TextBox();
            this.stepSizeLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.zStackThicknessTextbox = new System.Windows.Forms.TextBox();
            this.sliceCountLabel = new System.Windows.Forms.Label();
            this.tbNumberOfSlices = new System.Windows.Forms.TextBox();
            this.enableZStackCB = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.ZStackDetailsGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZStartingPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZStackThickness)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ZStackDetailsGroupbox);
            this.panel1.Controls.Add(this.enableZStackCB);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(703, 620);
            this.panel1.TabIndex = 0;
            // 
            // ZStackDetailsGroupbox
            // 
            this.ZStackDetailsGroupbox.Controls.Add(this.nudZStartingPosition);
            this.ZStackDetailsGroupbox.Controls.Add(this.lblZStartingPosition);
            this.ZStackDetailsGroupbox.Controls.Add(this.nudStepSize);
            this.ZStackDetailsGroupbox.Controls.Add(this.nudZStackThickness);
            this.ZStackDetailsGroupbox.Controls.Add(this.stepSizeTextbox);
            this.ZStackDetailsGroupbox.Controls.Add(this.stepSizeLabel);
            this.ZStackDetailsGroupbox.Controls.Add(this.label1);
            this.ZStackDetailsGroupbox.Controls.Add(this.thicknessLabel);
            this.ZStackDetailsGroupbox.Controls.Add(this.zStackThicknessTextbox);
            this.ZStackDetailsGroupbox.Controls.Add(this.sliceCountLabel);
            this.ZStackDetailsGroupbox.Controls.Add(this.tbNumberOfSlices);
            this.ZStackDetailsGroupbox.Location = new System.Drawing.Point(17, 71);
            this.ZStackDetailsGroupbox.Name = "ZStackDetailsGroupbox";
            this.ZStackDetailsGroupbox.Size = new System.Drawing.Size(438, 181);
            this.ZStackDetailsGroupbox.TabIndex = 8;
            this.ZStackDetailsGroupbox.TabStop = false;
            this.ZStackDetailsGroupbox.Text = "Z Stack Parameters";
            // 
            // nudZStartingPosition
            // 
            this.nudZStartingPosition.DecimalPlaces = 3;
            this.nudZStartingPosition.Location = new System.Drawing.Point(171, 109);
            this.nudZStartingPosition.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudZStartingPosition.Name = "nudZStartingPosition";
            this.nudZStartingPosition.Size = new System.Drawing.Size(120, 20);
            this.nudZStartingPosition.TabIndex = 15;
            this.nudZStartingPosition.ValueChanged += new System.EventHandler(this.nudZStartingPosition_ValueChanged);
            // 
            // lblZStartingPosition
            // 
            this.lblZStartingPosition.AutoSize = true;
            this.lblZStartingPosition.Location = new System.Drawing.Point(20, 110);
            this.lblZStartingPosition.Name = "lblZStartingPosition";
            this.lblZStartingPosition.Size = new System.Drawing.Size(140, 13);
            this.lblZStartingPosition.TabIndex = 14;
            this.lblZStartingPosition.Text = "Z Axis Starting Position (mm)";
            // 
            // nudStepSize
            // 
            this.nudStepSize.Location = new System.Drawing.Point(171, 81);
            this.nudStepSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudStepSize.Name = "nudStepSize";
            this.nudStepSize.Size = new System.Drawing.Size(120, 20);
            this.nudStepSize.TabIndex = 13;
            this.nudStepSize.ValueChanged += new System.EventHandler(this.nudStepSize_ValueChanged);
            // 
            // nudZStackThickness
            // 
            this.nudZStackThickness.Location = new System.Drawing.Point(171, 28);
            this.nudZStackThickness.Maximum = new decimal(new int[] { 12000, 0, 0, 0 });
            this.nudZStackThickness.Name = "nudZStackThickness";
            this.nudZStackThickness.Size = new System.Drawing.Size(120, 20);
            this.nudZStackThickness.TabIndex = 12;
            this.nudZStackThickness.ValueChanged += new System.EventHandler(this.nudZStackThickness_ValueChanged);
            // 
            // stepSizeTextbox
            // 
            this.stepSizeTextbox.Location = new System.Drawing.Point(155, 199);
            this.stepSizeTextbox.Name = "stepSizeTextbox";
            this.stepSizeTextbox.Size = new System.Drawing.Size(114, 20);
            this.stepSizeTextbox.TabIndex = 11;
            this.stepSizeTextbox.Visible = false;
            // 
            // stepSizeLabel
            // 
            this.stepSizeLabel.AutoSize = true;
            this.stepSizeLabel.Location = new System.Drawing.Point(17, 84);
            this.stepSizeLabel.Name = "stepSizeLabel";
            this.stepSizeLabel.Size = new System.Drawing.Size(75, 13);
            this.stepSizeLabel.TabIndex = 10;
            this.stepSizeLabel.Text = "Step Size (μm)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 289);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Note: These values are changed within the Manual XYZ window.";
            this.label1.Visible = false;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Location = new System.Drawing.Point(17, 32);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new System.Drawing.Size(132, 13);
            this.thicknessLabel.TabIndex = 5;
            this.thicknessLabel.Text = "Thickness of Z Stack (μm)";
            // 
            // zStackThicknessTextbox
            // 
            this.zStackThicknessTextbox.Location = new System.Drawing.Point(155, 227);
            this.zStackThicknessTextbox.Name = "zStackThicknessTextbox";
            this.zStackThicknessTextbox.ReadOnly = true;
            this.zStackThicknessTextbox.Size = new System.Drawing.Size(114, 20);
            this.zStackThicknessTextbox.TabIndex = 7;
            this.zStackThicknessTextbox.Visible = false;
            this.zStackThicknessTextbox.TextChanged += new System.EventHandler(this.zStackThicknessTextbox_TextChanged);
            // 
            // sliceCountLabel
            // 
            this.sliceCountLabel.AutoSize = true;
            this.sliceCountLabel.Location = new System.Drawing.Point(17, 58);
            this.sliceCountLabel.Name = "sliceCountLabel";
            this.sliceCountLabel.Size = new System.Drawing.Size(87, 13);
            this.sliceCountLabel.TabIndex = 4;
            this.sliceCountLabel.Text = "Number of Slices";
            // 
            // tbNumberOfSlices
            // 
            this.tbNumberOfSlices.Location = new System.Drawing.Point(171, 55);
            this.tbNumberOfSlices.Name = "tbNumberOfSlices";
            this.tbNumberOfSlices.Size = new System.Drawing.Size(114, 20);
            this.tbNumberOfSlices.TabIndex = 6;
            this.tbNumberOfSlices.Click += new System.EventHandler(this.tbNumberOfSlices_Click);
            this.tbNumberOfSlices.TextChanged += new System.EventHandler(this.tbNumberOfSlices_TextChanged);
            // 
            // enableZStackCB
            // 
            this.enableZStackCB.AutoSize = true;
            this.enableZStackCB.Location = new System.Drawing.Point(17, 20);
            this.enableZStackCB.Name = "enableZStackCB";
            this.enableZStackCB.Size = new System.Drawing.Size(100, 17);
            this.enableZStackCB.TabIndex = 0;
            this.enableZStackCB.Text = "Enable Z Stack";
            this.enableZStackCB.UseVisualStyleBackColor = true;
            this.enableZStackCB.CheckedChanged += new System.EventHandler(this.enableZStackCB_CheckedChanged);
            // 
            // ZStackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 620);
            this.Controls.Add(this.panel1);
            this.Name = "ZStackForm";
            this.Text = "Z Stack";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ZStackDetailsGroupbox.ResumeLayout(false);
            this.ZStackDetailsGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZStartingPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZStackThickness)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox enableZStackCB;
        private System.Windows.Forms.TextBox zStackThicknessTextbox;
        private System.Windows.Forms.TextBox tbNumberOfSlices;
        private System.Windows.Forms.Label thicknessLabel;
        private System.Windows.Forms.Label sliceCountLabel;
        private System.Windows.Forms.GroupBox ZStackDetailsGroupbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox stepSizeTextbox;
        private System.Windows.Forms.Label stepSizeLabel;
        private System.Windows.Forms.NumericUpDown nudZStackThickness;
        private System.Windows.Forms.NumericUpDown nudZStartingPosition;
        private System.Windows.Forms.Label lblZStartingPosition;
        private System.Windows.Forms.NumericUpDown nudStepSize;
    }
}
