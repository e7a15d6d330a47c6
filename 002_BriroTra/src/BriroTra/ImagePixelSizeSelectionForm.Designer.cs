using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BriroTra 
{
    partial class ImagePixelSizeSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button changeImageSizeButton;
        private NumericUpDown imageSidePixelCount;
        private Label labelEnterLengthWidth;
        public Button cancelButton;
        private Label label2;
        private Label recommendLabel;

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

        private void InitializeComponent()
        {
            this.changeImageSizeButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.imageSidePixelCount = new System.Windows.Forms.NumericUpDown();
            this.labelEnterLengthWidth = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.recommendLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imageSidePixelCount)).BeginInit();
            this.SuspendLayout();
            // 
            // changeImageSizeButton
            // 
            this.changeImageSizeButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.changeImageSizeButton.Location = new System.Drawing.Point(99, 138);
            this.changeImageSizeButton.Name = "changeImageSizeButton";
            this.changeImageSizeButton.Size = new System.Drawing.Size(75, 23);
            this.changeImageSizeButton.TabIndex = 0;
            this.changeImageSizeButton.Text = "OK";
            this.changeImageSizeButton.UseVisualStyleBackColor = true;
            this.changeImageSizeButton.Click += new System.EventHandler(this.changeImageSizeButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(207, 138);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // imageSidePixelCount
            // 
            this.imageSidePixelCount.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.imageSidePixelCount.Location = new System.Drawing.Point(139, 88);
            this.imageSidePixelCount.Maximum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.imageSidePixelCount.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.imageSidePixelCount.Name = "imageSidePixelCount";
            this.imageSidePixelCount.Size = new System.Drawing.Size(94, 20);
            this.imageSidePixelCount.TabIndex = 2;
            this.imageSidePixelCount.Value = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            // 
            // labelEnterLengthWidth
            // 
            this.labelEnterLengthWidth.AutoSize = true;
            this.labelEnterLengthWidth.Location = new System.Drawing.Point(20, 22);
            this.labelEnterLengthWidth.Name = "labelEnterLengthWidth";
            this.labelEnterLengthWidth.Size = new System.Drawing.Size(288, 13);
            this.labelEnterLengthWidth.TabIndex = 3;
            this.labelEnterLengthWidth.Text = "Enter the length/width of the image (range xxx-yyy) in pixels:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Value must be a multiple of 4.";
            // 
            // recommendLabel
            // 
            this.recommendLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.recommendLabel.AutoSize = true;
            this.recommendLabel.Location = new System.Drawing.Point(20, 197);
            this.recommendLabel.Name = "recommendLabel";
            this.recommendLabel.Size = new System.Drawing.Size(33, 13);
            this.recommendLabel.TabIndex = 5;
            this.recommendLabel.Text = "Note:";
            // 
            // ImagePixelSizeSelectionForm
            // 
            this.AcceptButton = this.changeImageSizeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(388, 219);
            this.ControlBox = false;
            this.Controls.Add(this.recommendLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelEnterLengthWidth);
            this.Controls.Add(this.imageSidePixelCount);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.changeImageSizeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(393, 227);
            this.Name = "ImagePixelSizeSelectionForm";
            this.Text = "Frame Size";
            this.Load += new System.EventHandler(this.ImagePixelSizeSelectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageSidePixelCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
