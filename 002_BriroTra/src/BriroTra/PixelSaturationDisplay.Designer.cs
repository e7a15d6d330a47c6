namespace BriroTra
{
    partial class PixelSaturationDisplay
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
            this.saturationLevelText = new System.Windows.Forms.Label();
            this.pixelPositionText = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // saturationLevelText
            // 
            this.saturationLevelText.AutoSize = true;
            this.saturationLevelText.Location = new System.Drawing.Point(33, 94);
            this.saturationLevelText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.saturationLevelText.Name = "saturationLevelText";
            this.saturationLevelText.Size = new System.Drawing.Size(119, 17);
            this.saturationLevelText.TabIndex = 0;
            this.saturationLevelText.Text = "Saturation Level: ";
            // 
            // pixelPositionText
            // 
            this.pixelPositionText.AutoSize = true;
            this.pixelPositionText.Location = new System.Drawing.Point(33, 123);
            this.pixelPositionText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pixelPositionText.Name = "pixelPositionText";
            this.pixelPositionText.Size = new System.Drawing.Size(94, 17);
            this.pixelPositionText.TabIndex = 1;
            this.pixelPositionText.Text = "Pixel position:";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.richTextBox1.Location = new System.Drawing.Point(25, 15);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(336, 68);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "Note: you must move the cursor in order to get a reading.  If the image changes when the cursor is not moving, the reading will not be updated.";
            // 
            // PixelSaturationDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(384, 176);
            this.ControlBox = false;
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.pixelPositionText);
            this.Controls.Add(this.saturationLevelText);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(402, 221);
            this.Name = "PixelSaturationDisplay";
            this.Text = "Pixel Saturation Display";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label saturationLevelText;
        private System.Windows.Forms.Label pixelPositionText;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
