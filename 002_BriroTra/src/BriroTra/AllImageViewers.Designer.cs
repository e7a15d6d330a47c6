namespace BriroTra
{
    partial class AllImageViewers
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
            this.tilingPanel = new System.Windows.Forms.Panel();
            this.noTilingButton = new System.Windows.Forms.Button();
            this.tilingNameLabel = new System.Windows.Forms.Label();
            this.tilingLabel = new System.Windows.Forms.Label();
            this.tilingLowerRightButton = new System.Windows.Forms.Button();
            this.tilingLowerLeftButton = new System.Windows.Forms.Button();
            this.tilingUpperRightButton = new System.Windows.Forms.Button();
            this.tilingUpperLeftButton = new System.Windows.Forms.Button();
            this.zStackPanel = new System.Windows.Forms.Panel();
            this.zSliceLabel = new System.Windows.Forms.Label();
            this.zSliceButton = new System.Windows.Forms.Button();
            this.sliceLabel = new System.Windows.Forms.Label();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.imageLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tilingPanel.SuspendLayout();
            this.zStackPanel.SuspendLayout();
            this.imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tilingPanel
            // 
            this.tilingPanel.AutoScroll = true;
            this.tilingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tilingPanel.Controls.Add(this.noTilingButton);
            this.tilingPanel.Controls.Add(this.tilingNameLabel);
            this.tilingPanel.Controls.Add(this.tilingLabel);
            this.tilingPanel.Controls.Add(this.tilingLowerRightButton);
            this.tilingPanel.Controls.Add(this.tilingLowerLeftButton);
            this.tilingPanel.Controls.Add(this.tilingUpperRightButton);
            this.tilingPanel.Controls.Add(this.tilingUpperLeftButton);
            this.tilingPanel.Location = new System.Drawing.Point(1, 32);
            this.tilingPanel.Name = "tilingPanel";
            this.tilingPanel.Size = new System.Drawing.Size(329, 228);
            this.tilingPanel.TabIndex = 0;
            // 
            // noTilingButton
            // 
            this.noTilingButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.noTilingButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.noTilingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.noTilingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.noTilingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.noTilingButton.ForeColor = System.Drawing.Color.Yellow;
            this.noTilingButton.Location = new System.Drawing.Point(119, 90);
            this.noTilingButton.Name = "noTilingButton";
            this.noTilingButton.Size = new System.Drawing.Size(80, 75);
            this.noTilingButton.TabIndex = 6;
            this.noTilingButton.Text = "button1";
            this.noTilingButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.noTilingButton.UseVisualStyleBackColor = true;
            this.noTilingButton.Click += new System.EventHandler(this.tilingButton_Click);
            // 
            // tilingNameLabel
            // 
            this.tilingNameLabel.AutoSize = true;
            this.tilingNameLabel.Location = new System.Drawing.Point(129, 30);
            this.tilingNameLabel.Name = "tilingNameLabel";
            this.tilingNameLabel.Size = new System.Drawing.Size(60, 13);
            this.tilingNameLabel.TabIndex = 5;
            this.tilingNameLabel.Text = "TilingName";
            // 
            // tilingLabel
            // 
            this.tilingLabel.AutoSize = true;
            this.tilingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tilingLabel.Location = new System.Drawing.Point(141, 9);
            this.tilingLabel.Name = "tilingLabel";
            this.tilingLabel.Size = new System.Drawing.Size(38, 13);
            this.tilingLabel.TabIndex = 4;
            this.tilingLabel.Text = "Tiling";
            // 
            // tilingLowerRightButton
            // 
            this.tilingLowerRightButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tilingLowerRightButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.tilingLowerRightButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.tilingLowerRightButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.tilingLowerRightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tilingLowerRightButton.ForeColor = System.Drawing.Color.Yellow;
            this.tilingLowerRightButton.Location = new System.Drawing.Point(161, 136);
            this.tilingLowerRightButton.Name = "tilingLowerRightButton";
            this.tilingLowerRightButton.Size = new System.Drawing.Size(80, 75);
            this.tilingLowerRightButton.TabIndex = 3;
            this.tilingLowerRightButton.Text = "button4";
            this.tilingLowerRightButton.UseVisualStyleBackColor = true;
            this.tilingLowerRightButton.Click += new System.EventHandler(this.tilingButton_Click);
            // 
            // tilingLowerLeftButton
            // 
            this.tilingLowerLeftButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tilingLowerLeftButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.tilingLowerLeftButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.tilingLowerLeftButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.tilingLowerLeftButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tilingLowerLeftButton.ForeColor = System.Drawing.Color.Yellow;
            this.tilingLowerLeftButton.Location = new System.Drawing.Point(75, 136);
            this.tilingLowerLeftButton.Name = "tilingLowerLeftButton";
            this.tilingLowerLeftButton.Size = new System.Drawing.Size(80, 75);
            this.tilingLowerLeftButton.TabIndex = 2;
            this.tilingLowerLeftButton.Text = "button3";
            this.tilingLowerLeftButton.UseVisualStyleBackColor = true;
            this.tilingLowerLeftButton.Click += new System.EventHandler(this.tilingButton_Click);
            // 
            // tilingUpperRightButton
            // 
            this.tilingUpperRightButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tilingUpperRightButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.tilingUpperRightButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.tilingUpperRightButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.tilingUpperRightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tilingUpperRightButton.ForeColor = System.Drawing.Color.Yellow;
            this.tilingUpperRightButton.Location = new System.Drawing.Point(161, 55);
            this.tilingUpperRightButton.Name = "tilingUpperRightButton";
            this.tilingUpperRightButton.Size = new System.Drawing.Size(80, 75);
            this.tilingUpperRightButton.TabIndex = 1;
            this.tilingUpperRightButton.Text = "button2";
            this.tilingUpperRightButton.UseVisualStyleBackColor = true;
            this.tilingUpperRightButton.Click += new System.EventHandler(this.tilingButton_Click);
            // 
            // tilingUpperLeftButton
            // 
            this.tilingUpperLeftButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tilingUpperLeftButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.tilingUpperLeftButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.tilingUpperLeftButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.tilingUpperLeftButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tilingUpperLeftButton.ForeColor = System.Drawing.Color.Yellow;
            this.tilingUpperLeftButton.Location = new System.Drawing.Point(75, 65);
            this.tilingUpperLeftButton.Name = "tilingUpperLeftButton";
            this.tilingUpperLeftButton.Size = new System.Drawing.Size(80, 75);
            this.tilingUpperLeftButton.TabIndex = 0;
            this.tilingUpperLeftButton.Text = "button1";
            this.tilingUpperLeftButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tilingUpperLeftButton.UseVisualStyleBackColor = true;
            this.tilingUpperLeftButton.Click += new System.EventHandler(this.tilingButton_Click);
            // 
            // zStackPanel
            // 
            this.zStackPanel.AutoScroll = true;
            this.zStackPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zStackPanel.Controls.Add(this.zSliceLabel);
            this.zStackPanel.Controls.Add(this.zSliceButton);
            this.zStackPanel.Controls.Add(this.sliceLabel);
            this.zStackPanel.Location = new System.Drawing.Point(1, 266);
            this.zStackPanel.Name = "zStackPanel";
            this.zStackPanel.Size = new System.Drawing.Size(329, 328);
            this.zStackPanel.TabIndex = 1;
            // 
            // zSliceLabel
            // 
            this.zSliceLabel.AutoSize = true;
            this.zSliceLabel.Location = new System.Drawing.Point(125, 77);
            this.zSliceLabel.Name = "zSliceLabel";
            this.zSliceLabel.Size = new System.Drawing.Size(35, 13);
            this.zSliceLabel.TabIndex = 7;
            this.zSliceLabel.Text = "label2";
            // 
            // zSliceButton
            // 
            this.zSliceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.zSliceButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.zSliceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zSliceButton.Location = new System.Drawing.Point(21, 46);
            this.zSliceButton.Name = "zSliceButton";
            this.zSliceButton.Size = new System.Drawing.Size(80, 75);
            this.zSliceButton.TabIndex = 6;
            this.zSliceButton.Text = "button1";
            this.zSliceButton.UseVisualStyleBackColor = true;
            // 
            // sliceLabel
            // 
            this.sliceLabel.AutoSize = true;
            this.sliceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sliceLabel.Location = new System.Drawing.Point(125, 9);
            this.sliceLabel.Name = "sliceLabel";
            this.sliceLabel.Size = new System.Drawing.Size(86, 13);
            this.sliceLabel.TabIndex = 0;
            this.sliceLabel.Text = "ZStack Slices";
            // 
            // imagePanel
            // 
            this.imagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imagePanel.Controls.Add(this.imagePictureBox);
            this.imagePanel.Controls.Add(this.imageLabel);
            this.imagePanel.Location = new System.Drawing.Point(336, 32);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(508, 562);
            this.imagePanel.TabIndex = 1;
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imagePictureBox.Location = new System.Drawing.Point(3, 30);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(500, 500);
            this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imagePictureBox.TabIndex = 1;
            this.imagePictureBox.TabStop = false;
            this.imagePictureBox.Click += new System.EventHandler(this.imagePictureBox_Click);
            // 
            // imageLabel
            // 
            this.imageLabel.AutoSize = true;
            this.imageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabel.Location = new System.Drawing.Point(227, 9);
            this.imageLabel.Name = "imageLabel";
            this.imageLabel.Size = new System.Drawing.Size(41, 13);
            this.imageLabel.TabIndex = 0;
            this.imageLabel.Text = "Image";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(333, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Image Viewer";
            // 
            // AllImageViewers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(846, 596);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.imagePanel);
            this.Controls.Add(this.zStackPanel);
            this.Controls.Add(this.tilingPanel);
            this.Name = "AllImageViewers";
            this.Text = "AllImageViewers";
            this.tilingPanel.ResumeLayout(false);
            this.tilingPanel.PerformLayout();
            this.zStackPanel.ResumeLayout(false);
            this.zStackPanel.PerformLayout();
            this.imagePanel.ResumeLayout(false);
            this.imagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel tilingPanel;
        private System.Windows.Forms.Panel zStackPanel;
        private System.Windows.Forms.Panel imagePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label tilingNameLabel;
        private System.Windows.Forms.Label tilingLabel;
        private System.Windows.Forms.Button tilingLowerRightButton;
        private System.Windows.Forms.Button tilingLowerLeftButton;
        private System.Windows.Forms.Button tilingUpperRightButton;
        private System.Windows.Forms.Button tilingUpperLeftButton;
        private System.Windows.Forms.Label zSliceLabel;
        private System.Windows.Forms.Button zSliceButton;
        private System.Windows.Forms.Label sliceLabel;
        private System.Windows.Forms.PictureBox imagePictureBox;
        private System.Windows.Forms.Label imageLabel;
        private System.Windows.Forms.Button noTilingButton;
    }
}
