namespace LumaView
{
    partial class M500ExposureForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M500ExposureForm));
            this.m_gboxManualGain = new System.Windows.Forms.GroupBox();
            this.m_tbxExposurePercent = new System.Windows.Forms.TextBox();
            this.m_tbxGainPercent = new System.Windows.Forms.TextBox();
            this.m_tbarExposure = new System.Windows.Forms.TrackBar();
            this.m_tbarGain = new System.Windows.Forms.TrackBar();
            this.m_lbl100 = new System.Windows.Forms.Label();
            this.m_lbl0 = new System.Windows.Forms.Label();
            this.m_lblPercentOfMax = new System.Windows.Forms.Label();
            this.m_lblExposure = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_gboxExtendEx = new System.Windows.Forms.GroupBox();
            this.m_btnAcquire = new System.Windows.Forms.Button();
            this.m_tbxExposureCount = new System.Windows.Forms.TextBox();
            this.m_lblNumToSum = new System.Windows.Forms.Label();
            this.m_chkAutoGain = new System.Windows.Forms.CheckBox();
            this.m_gboxFrameRate = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.m_lblFrameRate = new System.Windows.Forms.Label();
            this.m_help = new System.Windows.Forms.HelpProvider();
            this.label2 = new System.Windows.Forms.Label();
            this.exposureTimeMsTextBox = new System.Windows.Forms.TextBox();
            this.m_gboxManualGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbarExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbarGain)).BeginInit();
            this.m_gboxExtendEx.SuspendLayout();
            this.m_gboxFrameRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gboxManualGain
            // 
            this.m_gboxManualGain.Controls.Add(this.exposureTimeMsTextBox);
            this.m_gboxManualGain.Controls.Add(this.label2);
            this.m_gboxManualGain.Controls.Add(this.m_tbxExposurePercent);
            this.m_gboxManualGain.Controls.Add(this.m_tbxGainPercent);
            this.m_gboxManualGain.Controls.Add(this.m_tbarExposure);
            this.m_gboxManualGain.Controls.Add(this.m_tbarGain);
            this.m_gboxManualGain.Controls.Add(this.m_lbl100);
            this.m_gboxManualGain.Controls.Add(this.m_lbl0);
            this.m_gboxManualGain.Controls.Add(this.m_lblPercentOfMax);
            this.m_gboxManualGain.Controls.Add(this.m_lblExposure);
            this.m_gboxManualGain.Controls.Add(this.label1);
            this.m_gboxManualGain.Location = new System.Drawing.Point(9, 32);
            this.m_gboxManualGain.Name = "m_gboxManualGain";
            this.m_gboxManualGain.Size = new System.Drawing.Size(342, 140);
            this.m_gboxManualGain.TabIndex = 1;
            this.m_gboxManualGain.TabStop = false;
            this.m_gboxManualGain.Text = "Manual";
            // 
            // m_tbxExposurePercent
            // 
            this.m_tbxExposurePercent.Enabled = false;
            this.m_tbxExposurePercent.Location = new System.Drawing.Point(46, 96);
            this.m_tbxExposurePercent.Name = "m_tbxExposurePercent";
            this.m_tbxExposurePercent.ReadOnly = true;
            this.m_tbxExposurePercent.Size = new System.Drawing.Size(33, 20);
            this.m_tbxExposurePercent.TabIndex = 13;
            this.m_tbxExposurePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_tbxGainPercent
            // 
            this.m_tbxGainPercent.Enabled = false;
            this.m_tbxGainPercent.Location = new System.Drawing.Point(44, 42);
            this.m_tbxGainPercent.Name = "m_tbxGainPercent";
            this.m_tbxGainPercent.ReadOnly = true;
            this.m_tbxGainPercent.Size = new System.Drawing.Size(33, 20);
            this.m_tbxGainPercent.TabIndex = 12;
            this.m_tbxGainPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_tbarExposure
            // 
            this.m_tbarExposure.LargeChange = 10;
            this.m_tbarExposure.Location = new System.Drawing.Point(100, 75);
            this.m_tbarExposure.Maximum = 100;
            this.m_tbarExposure.Name = "m_tbarExposure";
            this.m_tbarExposure.Size = new System.Drawing.Size(234, 45);
            this.m_tbarExposure.TabIndex = 1;
            this.m_tbarExposure.TickFrequency = 5;
            this.m_tbarExposure.ValueChanged += new System.EventHandler(this.m_tbarExposure_ValueChanged);
            this.m_tbarExposure.Scroll += new System.EventHandler(this.m_tbarExposure_Scroll);
            this.m_tbarExposure.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_tbarExposure_KeyUp);
            this.m_tbarExposure.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_tbarExposure_MouseUp);
            // 
            // m_tbarGain
            // 
            this.m_tbarGain.LargeChange = 10;
            this.m_tbarGain.Location = new System.Drawing.Point(100, 25);
            this.m_tbarGain.Maximum = 100;
            this.m_tbarGain.Name = "m_tbarGain";
            this.m_tbarGain.Size = new System.Drawing.Size(234, 45);
            this.m_tbarGain.TabIndex = 0;
            this.m_tbarGain.TickFrequency = 5;
            this.m_tbarGain.ValueChanged += new System.EventHandler(this.m_tbarGain_ValueChanged);
            this.m_tbarGain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_tbarGain_KeyUp);
            this.m_tbarGain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_tbarGain_MouseUp);
            // 
            // m_lbl100
            // 
            this.m_lbl100.AutoSize = true;
            this.m_lbl100.Location = new System.Drawing.Point(309, 10);
            this.m_lbl100.Name = "m_lbl100";
            this.m_lbl100.Size = new System.Drawing.Size(25, 13);
            this.m_lbl100.TabIndex = 8;
            this.m_lbl100.Text = "100";
            // 
            // m_lbl0
            // 
            this.m_lbl0.AutoSize = true;
            this.m_lbl0.Location = new System.Drawing.Point(106, 9);
            this.m_lbl0.Name = "m_lbl0";
            this.m_lbl0.Size = new System.Drawing.Size(13, 13);
            this.m_lbl0.TabIndex = 7;
            this.m_lbl0.Text = "0";
            // 
            // m_lblPercentOfMax
            // 
            this.m_lblPercentOfMax.AutoSize = true;
            this.m_lblPercentOfMax.Location = new System.Drawing.Point(196, 12);
            this.m_lblPercentOfMax.Name = "m_lblPercentOfMax";
            this.m_lblPercentOfMax.Size = new System.Drawing.Size(44, 13);
            this.m_lblPercentOfMax.TabIndex = 4;
            this.m_lblPercentOfMax.Text = "Percent";
            // 
            // m_lblExposure
            // 
            this.m_lblExposure.AutoSize = true;
            this.m_lblExposure.Location = new System.Drawing.Point(35, 78);
            this.m_lblExposure.Name = "m_lblExposure";
            this.m_lblExposure.Size = new System.Drawing.Size(62, 13);
            this.m_lblExposure.TabIndex = 1;
            this.m_lblExposure.Text = "Exposure %";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gain %";
            // 
            // m_gboxExtendEx
            // 
            this.m_gboxExtendEx.Controls.Add(this.m_btnAcquire);
            this.m_gboxExtendEx.Controls.Add(this.m_tbxExposureCount);
            this.m_gboxExtendEx.Controls.Add(this.m_lblNumToSum);
            this.m_gboxExtendEx.Location = new System.Drawing.Point(151, 178);
            this.m_gboxExtendEx.Name = "m_gboxExtendEx";
            this.m_gboxExtendEx.Size = new System.Drawing.Size(200, 71);
            this.m_gboxExtendEx.TabIndex = 2;
            this.m_gboxExtendEx.TabStop = false;
            this.m_gboxExtendEx.Text = "Extended Exposure";
            // 
            // m_btnAcquire
            // 
            this.m_btnAcquire.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_btnAcquire.Location = new System.Drawing.Point(23, 39);
            this.m_btnAcquire.Name = "m_btnAcquire";
            this.m_btnAcquire.Size = new System.Drawing.Size(75, 23);
            this.m_btnAcquire.TabIndex = 8;
            this.m_btnAcquire.Text = "Acquire";
            this.m_btnAcquire.UseVisualStyleBackColor = true;
            this.m_btnAcquire.Click += new System.EventHandler(this.m_btnAcquire_Click);
            // 
            // m_tbxExposureCount
            // 
            this.m_tbxExposureCount.Location = new System.Drawing.Point(124, 17);
            this.m_tbxExposureCount.Name = "m_tbxExposureCount";
            this.m_tbxExposureCount.Size = new System.Drawing.Size(52, 20);
            this.m_tbxExposureCount.TabIndex = 7;
            this.m_tbxExposureCount.Text = "4";
            this.m_tbxExposureCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblNumToSum
            // 
            this.m_lblNumToSum.AutoSize = true;
            this.m_lblNumToSum.Location = new System.Drawing.Point(21, 20);
            this.m_lblNumToSum.Name = "m_lblNumToSum";
            this.m_lblNumToSum.Size = new System.Drawing.Size(97, 13);
            this.m_lblNumToSum.TabIndex = 0;
            this.m_lblNumToSum.Text = "No. Frames to Sum";
            // 
            // m_chkAutoGain
            // 
            this.m_chkAutoGain.AutoSize = true;
            this.m_chkAutoGain.Location = new System.Drawing.Point(7, 7);
            this.m_chkAutoGain.Name = "m_chkAutoGain";
            this.m_chkAutoGain.Size = new System.Drawing.Size(73, 17);
            this.m_chkAutoGain.TabIndex = 0;
            this.m_chkAutoGain.Text = "Auto Gain";
            this.m_chkAutoGain.UseVisualStyleBackColor = true;
            this.m_chkAutoGain.CheckedChanged += new System.EventHandler(this.m_chkAutoGain_CheckedChanged);
            // 
            // m_gboxFrameRate
            // 
            this.m_gboxFrameRate.Controls.Add(this.textBox1);
            this.m_gboxFrameRate.Controls.Add(this.m_lblFrameRate);
            this.m_gboxFrameRate.Location = new System.Drawing.Point(12, 178);
            this.m_gboxFrameRate.Name = "m_gboxFrameRate";
            this.m_gboxFrameRate.Size = new System.Drawing.Size(116, 71);
            this.m_gboxFrameRate.TabIndex = 6;
            this.m_gboxFrameRate.TabStop = false;
            this.m_gboxFrameRate.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(19, 37);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(75, 20);
            this.textBox1.TabIndex = 8;
            this.textBox1.Visible = false;
            // 
            // m_lblFrameRate
            // 
            this.m_lblFrameRate.AutoSize = true;
            this.m_lblFrameRate.Enabled = false;
            this.m_lblFrameRate.Location = new System.Drawing.Point(17, 16);
            this.m_lblFrameRate.Name = "m_lblFrameRate";
            this.m_lblFrameRate.Size = new System.Drawing.Size(62, 13);
            this.m_lblFrameRate.TabIndex = 7;
            this.m_lblFrameRate.Text = "Frame Rate";
            this.m_lblFrameRate.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(106, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Exposure time (ms):";
            // 
            // exposureTimeMsTextBox
            // 
            this.exposureTimeMsTextBox.Enabled = false;
            this.exposureTimeMsTextBox.Location = new System.Drawing.Point(212, 113);
            this.exposureTimeMsTextBox.Name = "exposureTimeMsTextBox";
            this.exposureTimeMsTextBox.ReadOnly = true;
            this.exposureTimeMsTextBox.Size = new System.Drawing.Size(48, 20);
            this.exposureTimeMsTextBox.TabIndex = 15;
            this.exposureTimeMsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // M500ExposureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 262);
            this.Controls.Add(this.m_gboxFrameRate);
            this.Controls.Add(this.m_chkAutoGain);
            this.Controls.Add(this.m_gboxExtendEx);
            this.Controls.Add(this.m_gboxManualGain);
            this.HelpButton = true;
            this.m_help.SetHelpKeyword(this, "ExposureSettings");
            this.m_help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.m_help.SetHelpString(this, "ExposureSettings");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(378, 330);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(378, 263);
            this.Name = "M500ExposureForm";
            this.m_help.SetShowHelp(this, true);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "ExposureSettings.htm";
            this.Text = "Exposure";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MicExposureForm_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.MicExposureForm_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MicExposureForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.M500ExposureForm_HelpRequested);
            this.m_gboxManualGain.ResumeLayout(false);
            this.m_gboxManualGain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbarExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbarGain)).EndInit();
            this.m_gboxExtendEx.ResumeLayout(false);
            this.m_gboxExtendEx.PerformLayout();
            this.m_gboxFrameRate.ResumeLayout(false);
            this.m_gboxFrameRate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox m_gboxManualGain;
        private System.Windows.Forms.Label m_lblExposure;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox m_gboxExtendEx;
        private System.Windows.Forms.Label m_lblPercentOfMax;
        private System.Windows.Forms.Button m_btnAcquire;
        private System.Windows.Forms.TextBox m_tbxExposureCount;
        private System.Windows.Forms.Label m_lblNumToSum;
        private System.Windows.Forms.CheckBox m_chkAutoGain;
        private System.Windows.Forms.Label m_lbl0;
        private System.Windows.Forms.GroupBox m_gboxFrameRate;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label m_lblFrameRate;
        private System.Windows.Forms.Label m_lbl100;
        private System.Windows.Forms.HelpProvider m_help;
        private System.Windows.Forms.TrackBar m_tbarGain;
        private System.Windows.Forms.TextBox m_tbxGainPercent;
        private System.Windows.Forms.TrackBar m_tbarExposure;
        private System.Windows.Forms.TextBox m_tbxExposurePercent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox exposureTimeMsTextBox;
    }
}
