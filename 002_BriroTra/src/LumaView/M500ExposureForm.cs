/*
 * Shows and edits the camera's gain and exposure percentages and the auto gain switch, and sets
 * the frame count for a long exposure that it switches on and off. Load copies the current values
 * from Globals.QUsb and Globals into the controls. The track bars write back to Globals.QUsb only
 * when the mouse or a key is released, while their ValueChanged handlers just refresh the percent
 * boxes. The exposure time box is recomputed from the buffer getter's average frame rate at load
 * and after each exposure write, and closing hides the form rather than disposing it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace LumaView
{
    public partial class M500ExposureForm : Form
    {
        /// <summary>
        /// Source of AverageFrameRate for the exposure time display; set once by the constructor.
        /// </summary>
        private BufferGetterClass m_clsBufferGetter;

        public M500ExposureForm(BufferGetterClass bufferGetter)
        {
            InitializeComponent();
            m_clsBufferGetter = bufferGetter;
        }

        private void MicExposureForm_Load(object sender, System.EventArgs e)
        {
            Point xy = new Point(0, 0);
            xy = this.Location;
            xy.X += this.Width / 2;
            xy.Y += this.Height / 2;
            Location = xy;

            // Setting Checked raises CheckedChanged only when the value changes, so a stored true
            // here also runs MasterValuesLoad_yn and disables both track bars. The track bars
            // accept 0 to 100, so a stored percent above 100 makes the Value setter throw.
            m_chkAutoGain.Checked = Globals.QUsb.m_ynMasterAutoGain;
            m_tbarGain.Value = Globals.QUsb.m_u8MasterGainPercent;
            m_tbxGainPercent.Text = m_tbarGain.Value.ToString();

            m_tbarExposure.Value = Globals.QUsb.m_u8MasterExposurePercent;
            m_tbxExposurePercent.Text = m_tbarExposure.Value.ToString();
            m_tbxExposureCount.Text = Globals.s32LongExposureCount.ToString();

            SetExposureTimeInTextBox();
        }

        /// <summary>
        /// CloseForm procedure
        /// Form must not close in order to retain data so simply make invisible.
        /// </summary>
        private void MicExposureForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelled only while the form is visible, so the instance and its values survive;
            // once hidden, a further close request goes through.
            if (this.Visible == true)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        private void m_chkAutoGain_CheckedChanged(object sender, System.EventArgs e)
        {
            Globals.QUsb.m_ynMasterAutoGain = m_chkAutoGain.Checked;
            Globals.QUsb.m_ynLastAutoGain = m_chkAutoGain.Checked;

            // Both the master and last auto gain flags are set before MasterValuesLoad_yn runs.
            Globals.QUsb.MasterValuesLoad_yn();

            m_tbarGain.Enabled = (m_chkAutoGain.Checked == false);
            m_tbarExposure.Enabled = (m_chkAutoGain.Checked == false);
        }

        private void m_btnAcquire_Click(object sender, System.EventArgs e)
        {
            // A non-numeric count returns here, before the toggle, so the long exposure state stays
            // as it was.
            int s32Count;
            if (!int.TryParse(m_tbxExposureCount.Text, out s32Count))
            {
                return;
            }
            Globals.s32LongExposureCount = s32Count;
            // Each click with a numeric count stores the count and flips the flag, so the same
            // button both starts and stops a long exposure.
            if (Globals.ynLongExposure == false)
            {
                Globals.ynLongExposure = true;
            }
            else
            {
                Globals.ynLongExposure = false;
            }
        }

        private void m_btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void M500ExposureForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctl = (Control)sender;
            // The form's Tag holds the help page name, so sender must be a control whose Tag is a
            // string.
            string strTag = (string)ctl.Tag;
            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, strTag);
        }

        private void MicExposureForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Control ctl = (Control)sender;
            string strTag = (string)ctl.Tag;
            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, strTag);
        }

        private void m_tbarGain_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateGain();
        }

        private void UpdateGain()
        {
            // The byte cast loses nothing because the track bar maximum is 100.
            Globals.QUsb.m_u8MasterGainPercent = (byte)m_tbarGain.Value;
            Globals.QUsb.GainWrite_yn(m_tbarGain.Value);
        }

        private void m_tbarGain_ValueChanged(object sender, System.EventArgs e)
        {
            m_tbxGainPercent.Text = m_tbarGain.Value.ToString();
        }

        private void m_tbarGain_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateGain();
        }

        private void m_tbarExposure_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateExposure();
        }

        private void UpdateExposure()
        {
            Globals.QUsb.m_u8MasterExposurePercent = (byte)m_tbarExposure.Value;
            Globals.QUsb.ExposureWrite_yn(m_tbarExposure.Value);
            SetExposureTimeInTextBox();
        }

        private void SetExposureTimeInTextBox()
        {
            // Example: at 10 frames per second a frame lasts 100 ms; times 0.009796 times a slider
            // value of 50 gives "48.98".
            double frameRate = m_clsBufferGetter.AverageFrameRate;
            exposureTimeMsTextBox.Text = String.Format("{0:F2}",
                1/frameRate * 1000 * 0.009796 * m_tbarExposure.Value);
        }

        private void m_tbarExposure_ValueChanged(object sender, System.EventArgs e)
        {
            m_tbxExposurePercent.Text = m_tbarExposure.Value.ToString();
        }

        private void m_tbarExposure_Scroll(object sender, System.EventArgs e)
        {

        }

        private void m_tbarExposure_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateExposure();
        }

    }
}
