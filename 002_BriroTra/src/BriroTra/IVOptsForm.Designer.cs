namespace BriroTra
{
    partial class IVOptsForm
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
            this.m_chkFullPathInTitle = new System.Windows.Forms.CheckBox();
            this.m_cbxResolutions = new System.Windows.Forms.ComboBox();
            this.m_tbxSelectionHeight = new System.Windows.Forms.TextBox();
            this.m_tbxSelectionWidth = new System.Windows.Forms.TextBox();
            this.m_updnImageShowInterval = new System.Windows.Forms.NumericUpDown();
            this.m_bntSave = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnImageShowInterval)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_chkFullPathInTitle
            // 
            this.m_chkFullPathInTitle.AutoSize = true;
            this.m_chkFullPathInTitle.Location = new System.Drawing.Point(44, 31);
            this.m_chkFullPathInTitle.Margin = new System.Windows.Forms.Padding(4);
            this.m_chkFullPathInTitle.Name = "m_chkFullPathInTitle";
            this.m_chkFullPathInTitle.Size = new System.Drawing.Size(264, 21);
            this.m_chkFullPathInTitle.TabIndex = 0;
            this.m_chkFullPathInTitle.Tag = "ImageOps.htm#FullPath";
            this.m_chkFullPathInTitle.Text = "Show Full Path In Image Window Title";
            this.m_chkFullPathInTitle.UseVisualStyleBackColor = true;
            this.m_chkFullPathInTitle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_cbxResolutions
            // 
            this.m_cbxResolutions.DropDownHeight = 140;
            this.m_cbxResolutions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxResolutions.FormattingEnabled = true;
            this.m_cbxResolutions.IntegralHeight = false;
            this.m_cbxResolutions.Items.AddRange(new object[] {
            "ipodH   480 x 320",
            "ipod2H  960 x 640",
            "TV ctl  640 x 480",
            "ipodV   320 x 480",
            "ipod2V  640 x 960",
            "frame   640 x 420",
            "nokia   128 x 160",
            "nokia2X  256 x 320",
            "800 x 600"});
            this.m_cbxResolutions.Location = new System.Drawing.Point(399, 82);
            this.m_cbxResolutions.Margin = new System.Windows.Forms.Padding(4);
            this.m_cbxResolutions.MaxDropDownItems = 12;
            this.m_cbxResolutions.Name = "m_cbxResolutions";
            this.m_cbxResolutions.Size = new System.Drawing.Size(201, 24);
            this.m_cbxResolutions.TabIndex = 4;
            this.m_cbxResolutions.Tag = "ImageOps.htm#DefaultSelection";
            this.m_cbxResolutions.SelectedIndexChanged += new System.EventHandler(this.m_cbxResolutions_SelectedIndexChanged);
            this.m_cbxResolutions.SelectionChangeCommitted += new System.EventHandler(this.m_cbxResolutions_SelectionChangeCommitted);
            this.m_cbxResolutions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_tbxSelectionHeight
            // 
            this.m_tbxSelectionHeight.Location = new System.Drawing.Point(605, 32);
            this.m_tbxSelectionHeight.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbxSelectionHeight.Name = "m_tbxSelectionHeight";
            this.m_tbxSelectionHeight.Size = new System.Drawing.Size(80, 22);
            this.m_tbxSelectionHeight.TabIndex = 3;
            this.m_tbxSelectionHeight.Tag = "ImageOps.htm#DefaultSelection";
            this.m_tbxSelectionHeight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_tbxSelectionWidth
            // 
            this.m_tbxSelectionWidth.Location = new System.Drawing.Point(427, 32);
            this.m_tbxSelectionWidth.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbxSelectionWidth.Name = "m_tbxSelectionWidth";
            this.m_tbxSelectionWidth.Size = new System.Drawing.Size(80, 22);
            this.m_tbxSelectionWidth.TabIndex = 2;
            this.m_tbxSelectionWidth.Tag = "ImageOps.htm#DefaultSelection";
            this.m_tbxSelectionWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_updnImageShowInterval
            // 
            this.m_updnImageShowInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnImageShowInterval.Location = new System.Drawing.Point(104, 32);
            this.m_updnImageShowInterval.Margin = new System.Windows.Forms.Padding(4);
            this.m_updnImageShowInterval.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.m_updnImageShowInterval.Name = "m_updnImageShowInterval";
            this.m_updnImageShowInterval.Size = new System.Drawing.Size(105, 34);
            this.m_updnImageShowInterval.TabIndex = 1;
            this.m_updnImageShowInterval.Tag = "ImageOps.htm#ShowInterval";
            this.m_updnImageShowInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnImageShowInterval.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_bntSave
            // 
            this.m_bntSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_bntSave.Location = new System.Drawing.Point(469, 282);
            this.m_bntSave.Margin = new System.Windows.Forms.Padding(4);
            this.m_bntSave.Name = "m_bntSave";
            this.m_bntSave.Size = new System.Drawing.Size(100, 28);
            this.m_bntSave.TabIndex = 5;
            this.m_bntSave.Tag = "ImageOps.htm#SaveButton";
            this.m_bntSave.Text = "Save";
            this.m_bntSave.UseVisualStyleBackColor = true;
            this.m_bntSave.Click += new System.EventHandler(this.m_bntSave_Click);
            this.m_bntSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(593, 282);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(100, 28);
            this.m_btnCancel.TabIndex = 6;
            this.m_btnCancel.Tag = "ImageOps.htm#CancelButton";
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_tbxSelectionHeight);
            this.groupBox1.Controls.Add(this.m_tbxSelectionWidth);
            this.groupBox1.Controls.Add(this.m_cbxResolutions);
            this.groupBox1.Location = new System.Drawing.Point(31, 126);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(724, 132);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Default Selection Width and Height (when selecting 'Set Default Selection' in Image View window)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 36);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(286, 17);
            this.label4.TabIndex = 36;
            this.label4.Text = "Manually enter width and height values or ...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 86);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(334, 17);
            this.label3.TabIndex = 35;
            this.label3.Text = "... select width and height from list of common sizes:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(547, 36);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 17);
            this.label2.TabIndex = 34;
            this.label2.Text = "Height:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(368, 36);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Width:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_updnImageShowInterval);
            this.groupBox2.Location = new System.Drawing.Point(431, 15);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(323, 87);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Image Slide Show Interval (Seconds)";
            // 
            // IVOptsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(771, 352);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_bntSave);
            this.Controls.Add(this.m_chkFullPathInTitle);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(789, 397);
            this.Name = "IVOptsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image View Preferences";
            this.Load += new System.EventHandler(this.IVOptsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_updnImageShowInterval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox m_chkFullPathInTitle;
        private System.Windows.Forms.ComboBox m_cbxResolutions;
        private System.Windows.Forms.TextBox m_tbxSelectionHeight;
        private System.Windows.Forms.TextBox m_tbxSelectionWidth;
        private System.Windows.Forms.NumericUpDown m_updnImageShowInterval;
        private System.Windows.Forms.Button m_bntSave;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
    }
}
