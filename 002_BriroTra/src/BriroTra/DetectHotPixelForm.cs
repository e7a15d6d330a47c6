/*
 * Shows a fixed-size dialog with instructions and a numeric brightness threshold from 20 to 255,
 * which the caller reads through brightPixelThreshold. OK and Cancel close the form with their
 * DialogResult and double as the Enter and Esc buttons. The title-bar help button and the help key
 * both open m_helpUrl at the topic held in the sender's Tag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriroTra
{
    public class DetectHotPixelForm : Form
    {
        private string m_helpUrl;

        private IContainer components;

        private NumericUpDown brightnessThresholdNumericUpDown;

        private RichTextBox instructionsRichTextBox;

        private Button okButton;

        private Button cancelButton;

        private RichTextBox richTextBox1;

        private Label label1;

        private readonly int DEFAULT_HOT_PIXEL_THRESHOLD = 100;

        public DetectHotPixelForm(string helpUrl, string dataPath, int frameSize)
        {
            InitializeComponent();

            m_helpUrl = helpUrl;

            instructionsRichTextBox.Text = "This utility will map and remove the hot pixels on the image sensor. To begin, please cover the objective. Adjust the 'hot' brightness threshold, if needed, then press OK to map the hot pixels. Mapping will need to be performed again if the image resolution or the temperature of the Lumascope is changed; otherwise it only needs to be done every 6-12 months.";

            // Replaces the designer's 50 with 100. Any default must lie within the control's 20 to
            // 255 range, or NumericUpDown throws ArgumentOutOfRangeException.
            brightnessThresholdNumericUpDown.Value = DEFAULT_HOT_PIXEL_THRESHOLD;
        }

        /// <summary>
        ///  Pixels this is brighter than this will be mapped out
        /// </summary>
        public int brightPixelThreshold
        {
            // Truncates the decimal to int. The control keeps it between 20 and 255.
            get { return (int)brightnessThresholdNumericUpDown.Value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when the help button for any control is clicked
        /// </summary>
        private void DetectHotPixelForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Tag must be a string or null, else the cast throws InvalidCastException. The form's
            // own Tag is "DetectHotPixels.htm#".
            Control c = (Control)sender;
            String urlPath = (string)c.Tag;
            Help.ShowHelp(this, m_helpUrl, urlPath);
        }

        /// <summary>
        /// Called when we get the HelpRequested event from this form
        /// </summary>
        private void DetectHotPixelForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Same lookup as the help button handler, so both routes open the same topic for a
            // given sender.
            Control c = (Control)sender;
            String urlPath = (string)c.Tag;
            Help.ShowHelp(this, m_helpUrl, urlPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the threshold limits, links OK and Cancel to AcceptButton and CancelButton, and
        /// subscribes both help handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.brightnessThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.instructionsRichTextBox = new System.Windows.Forms.RichTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessThresholdNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // brightnessThresholdNumericUpDown
            // 
            this.brightnessThresholdNumericUpDown.Location = new System.Drawing.Point(221, 273);
            this.brightnessThresholdNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.brightnessThresholdNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.brightnessThresholdNumericUpDown.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.brightnessThresholdNumericUpDown.Name = "brightnessThresholdNumericUpDown";
            this.brightnessThresholdNumericUpDown.Size = new System.Drawing.Size(89, 22);
            this.brightnessThresholdNumericUpDown.TabIndex = 1;
            this.brightnessThresholdNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // instructionsRichTextBox
            // 
            this.instructionsRichTextBox.Location = new System.Drawing.Point(32, 30);
            this.instructionsRichTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.instructionsRichTextBox.Name = "instructionsRichTextBox";
            this.instructionsRichTextBox.ReadOnly = true;
            this.instructionsRichTextBox.Size = new System.Drawing.Size(592, 136);
            this.instructionsRichTextBox.TabIndex = 5;
            this.instructionsRichTextBox.Text = "Notes ...";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(211, 338);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 28);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(343, 338);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 28);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(32, 190);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(593, 60);
            this.richTextBox1.TabIndex = 5;
            this.richTextBox1.Text = "Adjust the pixel brightness threshold lower if there are still too many visible h" +
    "ot pixels.  The lower threshold limit is 25-35 as it will map too many pixels.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 277);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Pixel brightness threshold:";
            // 
            // DetectHotPixelForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(651, 391);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.instructionsRichTextBox);
            this.Controls.Add(this.brightnessThresholdNumericUpDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(669, 436);
            this.Name = "DetectHotPixelForm";
            this.ShowIcon = false;
            this.Tag = "DetectHotPixels.htm#";
            this.Text = "Detect Hot Pixels";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DetectHotPixelForm_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DetectHotPixelForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.brightnessThresholdNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
