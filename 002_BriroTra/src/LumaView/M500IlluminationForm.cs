/*
 * Keeps the illumination controls in step with the LED state held in Globals.QUsb and sends user
 * changes back through it. The load handler copies stored brightness and on/off flags into the
 * controls while m_ynIgnoreEvent is set, so the checkbox handlers do not echo those values back to
 * the device. Closing only hides the form, and each time it becomes visible the load handler runs
 * again to resync. The fluorescent controls are shown only when Globals.lumascopeVersion is 1.
 */
using LumaViewProgram;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LumaView
{
    public partial class M500IlluminationForm : Form
    {
        /// <summary>
        /// Starts true so CheckedChanged events raised before and during the first load are
        /// ignored; the load handler clears it once the controls are filled.
        /// </summary>
        private bool m_ynIgnoreEvent = true;

        /// <summary>
        /// Ensures the position offset in the load handler is applied only on the first load, not
        /// on every later show.
        /// </summary>
        private bool m_ynPlaced = false;

        public M500IlluminationForm()
        {
            InitializeComponent();
            // Wheel scrolling raises neither MouseUp nor KeyUp, so the update is posted with
            // BeginInvoke to run after the current wheel handling has finished.
            m_tbarFL1.MouseWheel += (s, ev) => BeginInvoke((MethodInvoker)UpdateFluorescentLed);
        }

        private void MicIlluminationForm_Load(object sender, EventArgs e)
        {
            Point ptMain = new Point(0, 0);
            bool ynState = false;

            if (!m_ynPlaced)
            {
                m_ynPlaced = true;
                ptMain = this.Location;
                // Shifts the form right by half its width and up by half its height, e.g. a
                // 378x158 form at (100,200) moves to (289,121).
                ptMain.X += this.Width / 2;
                ptMain.Y -= (this.Height / 2);
                this.Location = ptMain;
            }

            m_ynIgnoreEvent = true;

            bool fIsM500 = 1 == Globals.lumascopeVersion;
            m_chkF1.Visible = fIsM500;
            m_tbarFL1.Visible = fIsM500;
            m_tbxFL1Percent.Visible = fIsM500;
            extraPowerText.Visible = fIsM500;
            m_lblOnOff.Visible = fIsM500;
            m_lblFL1.Visible = fIsM500;
            m_tbarFL1.Visible = fIsM500;
            zeroPercentLabel.Visible = fIsM500;
            m_lblPercent.Visible = fIsM500;
            hundredPercentLabel.Visible = fIsM500;
            if(1 == Globals.lumascopeVersion)
            {

                // Fluorescent LED
                m_tbarFL1.Value = Globals.QUsb.m_au8MasterLedBrightness[0];
                // Maps the 0..255 trackbar value to a percentage with one decimal, e.g. 128 gives
                // 50.2.
                m_tbxFL1Percent.Text = string.Format("{0:F1}", (double)m_tbarFL1.Value * 100.0 / 255.0);
                ynState = Globals.QUsb.m_aynMasterLedsActive[0];
                m_chkF1.Checked = ynState;

                // White LED
                ynState = Globals.QUsb.m_aynMasterLedsActive[3];
                m_chkWhite.Checked = ynState;

				// See if we should show a text message  about needing external power
				SetFlLedHiPowerTextMessage();
			}

            m_ynIgnoreEvent = false;
        }

        private void MicIlluminationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Visible == true)
            {
                // The same instance is reused, and the VisibleChanged handler refreshes it when it
                // is shown again.
                e.Cancel = true;    // Don't close, just hide
                this.Visible = false;
            }
        }

        private void m_chkF1_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ynIgnoreEvent == true)
            {
                return;
            }

            if (Globals.QUsb == null)
            {
                return;
            }
            Globals.QUsb.LedOnOffSet(LumaviewBasic.E_LED.F1, m_chkF1.Checked);

            // The brightness slider can only be moved while the fluorescent LED is switched on.
            m_tbarFL1.Enabled = m_chkF1.Checked;
        }

        private void m_chkWhiteLed_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ynIgnoreEvent == true)
            {
                return;
            }

            if (Globals.QUsb == null)
            {
                return;
            }
            Globals.QUsb.LedOnOffSet(LumaviewBasic.E_LED.W, m_chkWhite.Checked);
        }

        private void m_tbarFL1_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateFluorescentLed();
        }

        private void UpdateFluorescentLed()
        {
            byte u8FluorescentLedPower = (byte)m_tbarFL1.Value;
			SetFlLedHiPowerTextMessage();

			// The value is stored even while the LED is off so the load handler can restore it,
			// but it is sent to the hardware only when the LED is active.
			Globals.QUsb.m_au8MasterLedBrightness[0] = u8FluorescentLedPower;       // Save off the last clicked on value
            if (Globals.QUsb.m_aynMasterLedsActive[0] == true)
            {
                Globals.QUsb.M500FluorescentWrite(u8FluorescentLedPower);
            }
        }

		private void SetFlLedHiPowerTextMessage()
		{
			// Values from 128 up, which is 50.2% or more, show the power warning.
			extraPowerText.Visible = (127 < (byte)m_tbarFL1.Value) ? true : false;
		}
		private void m_tbarFL1_ValueChanged(object sender, EventArgs e)
        {
            m_tbxFL1Percent.Text = string.Format("{0:F1}", (double)m_tbarFL1.Value * 100.0 / 255.0);
        }

        private void m_tbarFL1_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateFluorescentLed();
        }

        private void MicIlluminationForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Determine the topic to display, based on the Tag property.
            var ctrlSource = (Control)sender;
            var strWindowName = (string)ctrlSource.Tag;

            // The control's Tag holds the help topic anchor, such as
            // "IlluminationSettings.htm#OnCheckBoxes".
            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, strWindowName);
        }

        private void M500IlluminationForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Determine the topic to display, based on the Tag property.
            var ctrlSource = (Control)sender;
            // Here the sender is the form itself, so its own Tag selects the general topic.
            var strWindowName = (string)ctrlSource.Tag;

            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, strWindowName);
        }

        private void MicIlluminationForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // The load handler does not use its arguments, so null is passed for both.
                this.MicIlluminationForm_Load(null, null);
            }
        }
    }
}
