using LumaViewControls;
using System;
namespace LumaView
{
    partial class M500IlluminationForm : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M500IlluminationForm));
            this.m_chkWhite = new System.Windows.Forms.CheckBox();
            this.m_lblPercent = new System.Windows.Forms.Label();
            this.m_lblOnOff = new System.Windows.Forms.Label();
            this.m_lblFL1 = new System.Windows.Forms.Label();
            this.zeroPercentLabel = new System.Windows.Forms.Label();
            this.hundredPercentLabel = new System.Windows.Forms.Label();
            this.m_lblWhiteLed = new System.Windows.Forms.Label();
            this.m_chkF1 = new System.Windows.Forms.CheckBox();
            this.m_tbarFL1 = new System.Windows.Forms.TrackBar();
            this.m_tbxFL1Percent = new System.Windows.Forms.TextBox();
            this.extraPowerText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbarFL1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_chkWhite
            // 
            this.m_chkWhite.AutoSize = true;
            this.m_chkWhite.Location = new System.Drawing.Point(12, 95);
            this.m_chkWhite.Name = "m_chkWhite";
            this.m_chkWhite.Size = new System.Drawing.Size(15, 14);
            this.m_chkWhite.TabIndex = 1;
            this.m_chkWhite.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.m_chkWhite.UseVisualStyleBackColor = true;
            this.m_chkWhite.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicIlluminationForm_HelpRequested);
            this.m_chkWhite.CheckedChanged += new System.EventHandler(this.m_chkWhiteLed_CheckedChanged);
            // 
            // m_lblPercent
            // 
            this.m_lblPercent.AutoSize = true;
            this.m_lblPercent.Location = new System.Drawing.Point(200, 32);
            this.m_lblPercent.Name = "m_lblPercent";
            this.m_lblPercent.Size = new System.Drawing.Size(44, 13);
            this.m_lblPercent.TabIndex = 0;
            this.m_lblPercent.Text = "Percent";
            // 
            // m_lblOnOff
            // 
            this.m_lblOnOff.AutoSize = true;
            this.m_lblOnOff.Location = new System.Drawing.Point(9, 33);
            this.m_lblOnOff.Name = "m_lblOnOff";
            this.m_lblOnOff.Size = new System.Drawing.Size(21, 13);
            this.m_lblOnOff.TabIndex = 0;
            this.m_lblOnOff.Text = "On";
            // 
            // m_lblFL1
            // 
            this.m_lblFL1.AutoSize = true;
            this.m_lblFL1.Location = new System.Drawing.Point(46, 45);
            this.m_lblFL1.Name = "m_lblFL1";
            this.m_lblFL1.Size = new System.Drawing.Size(43, 13);
            this.m_lblFL1.TabIndex = 0;
            this.m_lblFL1.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.m_lblFL1.Text = "FL LED";
            this.m_lblFL1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_lblFL1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicIlluminationForm_HelpRequested);
            // 
            // zeroPercentLabel
            // 
            this.zeroPercentLabel.AutoSize = true;
            this.zeroPercentLabel.Location = new System.Drawing.Point(109, 30);
            this.zeroPercentLabel.Name = "zeroPercentLabel";
            this.zeroPercentLabel.Size = new System.Drawing.Size(13, 13);
            this.zeroPercentLabel.TabIndex = 0;
            this.zeroPercentLabel.Text = "0";
            // 
            // hundredPercentLabel
            // 
            this.hundredPercentLabel.AutoSize = true;
            this.hundredPercentLabel.Location = new System.Drawing.Point(309, 32);
            this.hundredPercentLabel.Name = "hundredPercentLabel";
            this.hundredPercentLabel.Size = new System.Drawing.Size(25, 13);
            this.hundredPercentLabel.TabIndex = 0;
            this.hundredPercentLabel.Text = "100";
            // 
            // m_lblWhiteLed
            // 
            this.m_lblWhiteLed.AutoSize = true;
            this.m_lblWhiteLed.Location = new System.Drawing.Point(42, 96);
            this.m_lblWhiteLed.Name = "m_lblWhiteLed";
            this.m_lblWhiteLed.Size = new System.Drawing.Size(59, 13);
            this.m_lblWhiteLed.TabIndex = 0;
            this.m_lblWhiteLed.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.m_lblWhiteLed.Text = "White LED";
            this.m_lblWhiteLed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_lblWhiteLed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicIlluminationForm_HelpRequested);
            // 
            // m_chkF1
            // 
            this.m_chkF1.AutoSize = true;
            this.m_chkF1.Location = new System.Drawing.Point(12, 49);
            this.m_chkF1.Name = "m_chkF1";
            this.m_chkF1.Size = new System.Drawing.Size(15, 14);
            this.m_chkF1.TabIndex = 0;
            this.m_chkF1.Tag = "IlluminationSettings.htm#OnCheckBoxes";
            this.m_chkF1.UseVisualStyleBackColor = true;
            this.m_chkF1.CheckedChanged += new System.EventHandler(this.m_chkF1_CheckedChanged);
            // 
            // m_tbarFL1
            // 
            this.m_tbarFL1.LargeChange = 10;
            this.m_tbarFL1.Location = new System.Drawing.Point(105, 47);
            this.m_tbarFL1.Maximum = 255;
            this.m_tbarFL1.Name = "m_tbarFL1";
            this.m_tbarFL1.Size = new System.Drawing.Size(226, 45);
            this.m_tbarFL1.TabIndex = 2;
            this.m_tbarFL1.TickFrequency = 10;
            this.m_tbarFL1.ValueChanged += new System.EventHandler(this.m_tbarFL1_ValueChanged);
            this.m_tbarFL1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_tbarFL1_KeyUp);
            this.m_tbarFL1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_tbarFL1_MouseUp);
            // 
            // m_tbxFL1Percent
            // 
            this.m_tbxFL1Percent.Enabled = false;
            this.m_tbxFL1Percent.Location = new System.Drawing.Point(42, 63);
            this.m_tbxFL1Percent.Name = "m_tbxFL1Percent";
            this.m_tbxFL1Percent.Size = new System.Drawing.Size(54, 20);
            this.m_tbxFL1Percent.TabIndex = 0;
            this.m_tbxFL1Percent.TabStop = false;
            this.m_tbxFL1Percent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // extraPowerText
            // 
            this.extraPowerText.AutoSize = true;
            this.extraPowerText.ForeColor = System.Drawing.Color.Red;
            this.extraPowerText.Location = new System.Drawing.Point(11, 9);
            this.extraPowerText.Name = "extraPowerText";
            this.extraPowerText.Size = new System.Drawing.Size(277, 13);
            this.extraPowerText.TabIndex = 3;
            this.extraPowerText.Text = "When FL LED > 50% you must connect additional power!";
            this.extraPowerText.Visible = false;
            // 
            // M500IlluminationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 120);
            this.Controls.Add(this.extraPowerText);
            this.Controls.Add(this.m_tbxFL1Percent);
            this.Controls.Add(this.m_tbarFL1);
            this.Controls.Add(this.m_chkF1);
            this.Controls.Add(this.m_lblWhiteLed);
            this.Controls.Add(this.hundredPercentLabel);
            this.Controls.Add(this.zeroPercentLabel);
            this.Controls.Add(this.m_lblFL1);
            this.Controls.Add(this.m_lblOnOff);
            this.Controls.Add(this.m_lblPercent);
            this.Controls.Add(this.m_chkWhite);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(378, 158);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(378, 158);
            this.Name = "M500IlluminationForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "IlluminationSettings.htm#";
            this.Text = "Illumination";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MicIlluminationForm_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.M500IlluminationForm_HelpButtonClicked);
            this.VisibleChanged += new System.EventHandler(this.MicIlluminationForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MicIlluminationForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicIlluminationForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.m_tbarFL1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox m_chkWhite;
        private System.Windows.Forms.Label m_lblPercent;
        private System.Windows.Forms.Label m_lblOnOff;
        private System.Windows.Forms.Label m_lblFL1;
        private System.Windows.Forms.Label zeroPercentLabel;
        private System.Windows.Forms.Label hundredPercentLabel;
        private System.Windows.Forms.Label m_lblWhiteLed;
        private System.Windows.Forms.CheckBox m_chkF1;
        private System.Windows.Forms.TrackBar m_tbarFL1;
        private System.Windows.Forms.TextBox m_tbxFL1Percent;
        private System.Windows.Forms.Label extraPowerText;
    }
}
