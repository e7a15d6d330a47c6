/*
 * Edits the image settings of a protocol: four light channels (white, f1, f2, f3), each with an on
 * checkbox and illumination, gain and exposure track bars, plus brightness thresholds and
 * auto-gain flags. The constructor fixes the track-bar ranges and then hides the colour channels
 * the configured model lacks. LoadDataFromProtocolParametersObject copies the parent form's
 * ProtocolParameters into the controls, and SaveFieldsToProtocolParametersObject copies them back.
 * Each track bar has a read-only text box next to it that is refreshed by a matching ...TextBoxSet
 * method. Changes made by the user reach the parent form through protocolFieldChanged.
 */
using LumaUSB_ns;
using System;
using System.Windows.Forms;

namespace BriroTra
{
    public partial class ImagePanelForm : PanelFormBase
    {
        /// <summary>
        /// Supplies both ProtocolParameters and ManualMicroscopeParameters; almost every method
        /// dereferences it, so it must be non-null from construction on.
        /// </summary>
        ProtocolTabbedForm m_parentForm = null;

        public ImagePanelForm(ProtocolTabbedForm parentForm)
        {
            // Designer setup must run first, because everything below assumes the controls exist.
            InitializeComponent();
            // Hands the designer panel to the base class through its m_panel field.
            m_panel = panel1;
            m_parentForm = parentForm;

            // The illumination range is widened from the designer's 0..100 to 0..255. This must
            // happen before any stored value is loaded, or values above 100 would be rejected by
            // TrackBar.Value.
            whiteIlluminationTrackBar.Minimum = 0;
            f1IlluminationTrackBar.Minimum = 0;
            f2IlluminationTrackBar.Minimum = 0;
            f3IlluminationTrackBar.Minimum = 0;
            whiteIlluminationTrackBar.Maximum = 255;
            f1IlluminationTrackBar.Maximum = 255;
            f2IlluminationTrackBar.Maximum = 255;
            f3IlluminationTrackBar.Maximum = 255;

            // Gain is kept at 1..161 and exposure at 1..1943, matching the designer. The minimum
            // of 1 also keeps the ushort cast in the gain text methods positive.
            whiteGainTrackBar.Minimum = 1;
            f1GainTrackBar.Minimum = 1;
            f2GainTrackBar.Minimum = 1;
            f3GainTrackBar.Minimum = 1;
            whiteGainTrackBar.Maximum = 161;
            f1GainTrackBar.Maximum = 161;
            f2GainTrackBar.Maximum = 161;
            f3GainTrackBar.Maximum = 161;

            whiteExposureTrackBar.Minimum = 1;
            f1ExposureTrackBar.Minimum = 1;
            f2ExposureTrackBar.Minimum = 1;
            f3ExposureTrackBar.Minimum = 1;
            whiteExposureTrackBar.Maximum = 1943;
            f1ExposureTrackBar.Maximum = 1943;
            f2ExposureTrackBar.Maximum = 1943;
            f3ExposureTrackBar.Maximum = 1943;
            Program.Log(9999, "IPF line 61 Made it to here");
            // Called only after the ranges are final, because hiding a channel writes its minimum
            // values into the track bars.
            activeLEDCheckboxes();
            Program.Log(9999, "IPF line 74 Made it to here");
        }

        // This method loads the protocol parameter values into the fields.  It assumes that
        // the m_parentForm field is already loaded.  This method is used for first time loading and
        // reloading data after the user cancels a form
        public void LoadDataFromProtocolParametersObject()
        {
            // TrackBar.Value and NumericUpDown.Value throw ArgumentOutOfRangeException for
            // out-of-range input. Any field after the failing assignment keeps its previous value,
            // and the user only sees a warning box.
            try
            {
                // Setting Checked raises CheckedChanged only when the value actually changes. That
                // handler writes the state back, runs the video channel check and notifies the
                // parent, so loading can mark the protocol as changed.
                whiteLedCheckBox.Checked = m_parentForm.ProtocolParameters.whiteLedState;
                f1LedCheckBox.Checked = m_parentForm.ProtocolParameters.f1LedState;
                f2LedCheckBox.Checked = m_parentForm.ProtocolParameters.f2LedState;
                f3LedCheckBox.Checked = m_parentForm.ProtocolParameters.f3LedState;
                
                // Values must lie within 0..255, the range set in the constructor. Setting Value
                // in code does not raise Scroll, so the text boxes are refreshed explicitly below.
                whiteIlluminationTrackBar.Value = m_parentForm.ProtocolParameters.whiteLedIllumination;
                f1IlluminationTrackBar.Value = m_parentForm.ProtocolParameters.f1LedIllumination;
                f2IlluminationTrackBar.Value = m_parentForm.ProtocolParameters.f2LedIllumination;
                f3IlluminationTrackBar.Value = m_parentForm.ProtocolParameters.f3LedIllumination;
                // Each text box is computed from its track bar, so this refresh must follow the
                // value assignments above.
                whiteLedIntensityTextBoxSet();
                f1LedIntensityTextBoxSet();
                f2LedIntensityTextBoxSet();
                f3LedIntensityTextBoxSet();

                // Valid range is 1..161; a stored 0 throws and stops the rest of the load.
                whiteGainTrackBar.Value = m_parentForm.ProtocolParameters.whiteLedGain;
                f1GainTrackBar.Value = m_parentForm.ProtocolParameters.f1LedGain;
                f2GainTrackBar.Value = m_parentForm.ProtocolParameters.f2LedGain;
                f3GainTrackBar.Value = m_parentForm.ProtocolParameters.f3LedGain;
                whiteLedGainTextBoxSet();
                f1LedGainTextBoxSet();
                f2LedGainTextBoxSet();
                f3LedGainTextBoxSet();

                // Valid range is 1..1943. The value stored is the track-bar position, not
                // milliseconds.
                whiteExposureTrackBar.Value = m_parentForm.ProtocolParameters.whiteLedExposure;
                f1ExposureTrackBar.Value = m_parentForm.ProtocolParameters.f1LedExposure;
                f2ExposureTrackBar.Value = m_parentForm.ProtocolParameters.f2LedExposure;
                f3ExposureTrackBar.Value = m_parentForm.ProtocolParameters.f3LedExposure;
                whiteLedExposureTextBoxSet();
                f1LedExposureTextBoxSet();
                f2LedExposureTextBoxSet();
                f3LedExposureTextBoxSet();

                // The designer sets no Minimum or Maximum here, so NumericUpDown's defaults of 0
                // and 100 apply to these decimal thresholds. Each change fires ValueChanged, which
                // is wired to protocolFieldChanged.
                greenBrightnessThresholdNumericUpDown.Value =m_parentForm.ProtocolParameters.greenBrightnessThreshold;
                redBrightnessThresholdNumericUpDown.Value = m_parentForm.ProtocolParameters.redBrightnessThreshold;
                blueBrightnessThresholdNumericUpDown.Value = m_parentForm.ProtocolParameters.blueBrightnessThreshold;

                // These checkboxes are wired to protocolFieldChanged, so a changed flag also
                // notifies the parent.
                whiteAutoGainCheckBox.Checked = m_parentForm.ProtocolParameters.enableWhiteAutoGain;
                f1AutoGainCheckBox.Checked = m_parentForm.ProtocolParameters.enableF1AutoGain;
                f2AutoGainCheckBox.Checked = m_parentForm.ProtocolParameters.enableF2AutoGain;
                f3AutoGainCheckBox.Checked = m_parentForm.ProtocolParameters.enableF3AutoGain;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("There was a problem loading the 'Image Tab' fields.\n" +
                    "You may wish to inspect them.\n" +
                    "Error message: {0}",
                    e.Message),
                    "WARNING",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        // This method saves all of the UI fields to the parent form protocol parameters object
        public void SaveFieldsToProtocolParametersObject()
        {
            // Inverse of the load method, field by field, with no validation or catch. The LED
            // states were already written by the checkbox handlers, so copying them again here is
            // harmless. For channels hidden by model, this stores the minimum values written
            // during construction.
            m_parentForm.ProtocolParameters.whiteLedState = whiteLedCheckBox.Checked;
            m_parentForm.ProtocolParameters.f1LedState = f1LedCheckBox.Checked;
            m_parentForm.ProtocolParameters.f2LedState = f2LedCheckBox.Checked;
            m_parentForm.ProtocolParameters.f3LedState = f3LedCheckBox.Checked;

            m_parentForm.ProtocolParameters.whiteLedIllumination = whiteIlluminationTrackBar.Value;
            m_parentForm.ProtocolParameters.f1LedIllumination = f1IlluminationTrackBar.Value;
            m_parentForm.ProtocolParameters.f2LedIllumination = f2IlluminationTrackBar.Value;
            m_parentForm.ProtocolParameters.f3LedIllumination = f3IlluminationTrackBar.Value;

            m_parentForm.ProtocolParameters.whiteLedGain = whiteGainTrackBar.Value;
            m_parentForm.ProtocolParameters.f1LedGain = f1GainTrackBar.Value;
            m_parentForm.ProtocolParameters.f2LedGain = f2GainTrackBar.Value;
            m_parentForm.ProtocolParameters.f3LedGain = f3GainTrackBar.Value;

            m_parentForm.ProtocolParameters.whiteLedExposure = whiteExposureTrackBar.Value;
            m_parentForm.ProtocolParameters.f1LedExposure = f1ExposureTrackBar.Value;
            m_parentForm.ProtocolParameters.f2LedExposure = f2ExposureTrackBar.Value;
            m_parentForm.ProtocolParameters.f3LedExposure = f3ExposureTrackBar.Value;

            m_parentForm.ProtocolParameters.greenBrightnessThreshold = greenBrightnessThresholdNumericUpDown.Value;
            m_parentForm.ProtocolParameters.redBrightnessThreshold = redBrightnessThresholdNumericUpDown.Value;
            m_parentForm.ProtocolParameters.blueBrightnessThreshold = blueBrightnessThresholdNumericUpDown.Value;

            m_parentForm.ProtocolParameters.enableWhiteAutoGain = whiteAutoGainCheckBox.Checked;
            m_parentForm.ProtocolParameters.enableF1AutoGain = f1AutoGainCheckBox.Checked;
            m_parentForm.ProtocolParameters.enableF2AutoGain = f2AutoGainCheckBox.Checked;
            m_parentForm.ProtocolParameters.enableF3AutoGain = f3AutoGainCheckBox.Checked;
        }

        /// <summary>
        /// Public because the designer wires the threshold ValueChanged and auto-gain
        /// CheckedChanged events straight to it. The scroll and checkbox handlers also route
        /// through here.
        /// </summary>
        public void protocolFieldChanged(object sender, EventArgs e)
        {
            m_parentForm.protocolFieldChanged(sender, e);
        }

        // This method allows you to set the editability for the fields in this panel equal to the enabled flag
        public void SetControlEditabilityState(bool enabled)
        {
            // Enabled is applied to every listed control, with no regard to model. After a call
            // with true, hidden colour channels become enabled again but stay invisible. The
            // read-only text boxes are not touched.
            whiteLedCheckBox.Enabled = enabled;
            f1LedCheckBox.Enabled = enabled;
            f2LedCheckBox.Enabled = enabled;
            f3LedCheckBox.Enabled = enabled;

            whiteIlluminationTrackBar.Enabled = enabled;
            f1IlluminationTrackBar.Enabled = enabled;
            f2IlluminationTrackBar.Enabled = enabled;
            f3IlluminationTrackBar.Enabled = enabled;

            whiteGainTrackBar.Enabled = enabled;
            f1GainTrackBar.Enabled = enabled;
            f2GainTrackBar.Enabled = enabled;
            f3GainTrackBar.Enabled = enabled;

            whiteExposureTrackBar.Enabled = enabled;
            f1ExposureTrackBar.Enabled = enabled;
            f2ExposureTrackBar.Enabled = enabled;
            f3ExposureTrackBar.Enabled = enabled;

            greenBrightnessThresholdNumericUpDown.Enabled = enabled;
            redBrightnessThresholdNumericUpDown.Enabled = enabled;
            blueBrightnessThresholdNumericUpDown.Enabled = enabled;

            whiteAutoGainCheckBox.Enabled = enabled;
            f1AutoGainCheckBox.Enabled = enabled;
            f2AutoGainCheckBox.Enabled = enabled;
            f3AutoGainCheckBox.Enabled = enabled;

            useManualSettingsButton.Enabled = enabled;            
        }


        /// <summary>
        /// Copies the current manual microscope settings into the illumination, gain, exposure and
        /// threshold fields. LED on states and auto-gain flags are left as they are. There is no
        /// catch, so an out-of-range manual value throws out of the click handler.
        /// </summary>
        private void grabCurrentSettingsButton_Click(object sender, EventArgs e)
        {
            whiteIlluminationTrackBar.Value = m_parentForm.ManualMicroscopeParameters.whiteLedIllumination;
            f1IlluminationTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f1LedIllumination;
            f2IlluminationTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f2LedIllumination;
            f3IlluminationTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f3LedIllumination;
            // Programmatic Value changes raise no Scroll event, so the text boxes are refreshed by
            // hand.
            whiteLedIntensityTextBoxSet();
            f1LedIntensityTextBoxSet();
            f2LedIntensityTextBoxSet();
            f3LedIntensityTextBoxSet();

            whiteGainTrackBar.Value = m_parentForm.ManualMicroscopeParameters.whiteLedGain;
            f1GainTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f1LedGain;
            f2GainTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f2LedGain;
            f3GainTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f3LedGain;
            whiteLedGainTextBoxSet();
            f1LedGainTextBoxSet();
            f2LedGainTextBoxSet();
            f3LedGainTextBoxSet();

            whiteExposureTrackBar.Value = m_parentForm.ManualMicroscopeParameters.whiteLedExposure;
            f1ExposureTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f1LedExposure;
            f2ExposureTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f2LedExposure;
            f3ExposureTrackBar.Value = m_parentForm.ManualMicroscopeParameters.f3LedExposure;
            whiteLedExposureTextBoxSet();
            f1LedExposureTextBoxSet();
            f2LedExposureTextBoxSet();
            f3LedExposureTextBoxSet();

            // Each threshold change that differs fires ValueChanged, which already notifies the
            // parent. The final call below covers the track-bar changes, which raise no event.
            greenBrightnessThresholdNumericUpDown.Value = m_parentForm.ManualMicroscopeParameters.greenBrightnessThreshold;
            redBrightnessThresholdNumericUpDown.Value = m_parentForm.ManualMicroscopeParameters.redBrightnessThreshold;
            blueBrightnessThresholdNumericUpDown.Value = m_parentForm.ManualMicroscopeParameters.blueBrightnessThreshold;
            
            m_parentForm.protocolFieldChanged(sender, e);
        }

        private void whiteLedIntensityTextBoxSet()
        {
            // Shows the position as a percentage of Maximum with one decimal. For example, 128 of
            // 255 gives 100·128/255 = 50.196, shown as "50.2%". Maximum is 255 after construction,
            // so the divisor is never zero.
            whiteIlluminationTextBox.Text = String.Format("{0:F1}%", 100.0 * (double)whiteIlluminationTrackBar.Value / (double)whiteIlluminationTrackBar.Maximum);
        }

        private void f1LedIntensityTextBoxSet()
        {
            f1IlluminationTextBox.Text = String.Format("{0:F1}%", 100.0 * (double)f1IlluminationTrackBar.Value / (double)f1IlluminationTrackBar.Maximum);
        }

        private void f2LedIntensityTextBoxSet()
        {
            f2IlluminationTextBox.Text = String.Format("{0:F1}%", 100.0 * (double)f2IlluminationTrackBar.Value / (double)f2IlluminationTrackBar.Maximum);
        }
        private void f3LedIntensityTextBoxSet()
        {
            f3IlluminationTextBox.Text = String.Format("{0:F1}%", 100.0 * (double)f3IlluminationTrackBar.Value / (double)f3IlluminationTrackBar.Maximum);
        }

        /// <summary>
        /// Positions 1..161 fit in ushort. The displayed multiplier text comes from the LumaUSB
        /// library.
        /// </summary>
        private void whiteLedGainTextBoxSet()
        {
            whiteGainTextBox.Text = LumaUSB.GetGainMultiplierText((ushort)whiteGainTrackBar.Value);
        }

        private void f1LedGainTextBoxSet()
        {
            f1GainTextBox.Text = LumaUSB.GetGainMultiplierText((ushort)f1GainTrackBar.Value);
        }

        private void f2LedGainTextBoxSet()
        {
            f2GainTextBox.Text = LumaUSB.GetGainMultiplierText((ushort)f2GainTrackBar.Value);
        }

        private void f3LedGainTextBoxSet()
        {
            f3GainTextBox.Text = LumaUSB.GetGainMultiplierText((ushort)f3GainTrackBar.Value);
        }

        private void whiteLedExposureTextBoxSet()
        {
            // Converts the track-bar position to milliseconds using the pixel-clock value in
            // Globals.s32PixClkIX, shown with one decimal. The same position can show different
            // times if that global changes.
            whiteExposureTextBox.Text = LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, whiteExposureTrackBar.Value).ToString("0.0");
        }
        private void f1LedExposureTextBoxSet()
        {
            f1ExposureTextBox.Text = LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, f1ExposureTrackBar.Value).ToString("0.0");
        }

        private void f2LedExposureTextBoxSet()
        {
            f2ExposureTextBox.Text = LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, f2ExposureTrackBar.Value).ToString("0.0");
        }
        private void f3LedExposureTextBoxSet()
        {
            f3ExposureTextBox.Text = LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, f3ExposureTrackBar.Value).ToString("0.0");
        }

        /// <summary>
        /// Adds the illumination values of the checked channels into a local total; unchecked
        /// channels add nothing. iMaxInt takes f1's Maximum, which equals the other channels' after
        /// construction.
        /// </summary>
        private void SetExcessPowerText() {
            // Compute total intensity for powerCheckTooltip:
            int iTotalInt = 0;
            int iMaxInt = f1IlluminationTrackBar.Maximum;

            if (f1LedCheckBox.Checked)
            {
                iTotalInt += (int)f1IlluminationTrackBar.Value;
            }
            if (f2LedCheckBox.Checked)
            {
                iTotalInt += (int)f2IlluminationTrackBar.Value;
            }
            if (f3LedCheckBox.Checked)
            {
                iTotalInt += (int)f3IlluminationTrackBar.Value;
            }
            if (whiteLedCheckBox.Checked)
            {
                iTotalInt += (int)whiteIlluminationTrackBar.Value;
            }
        }

        /// <summary>
        /// Scroll fires only on user movement. Each handler first refreshes its own text box and
        /// then notifies the parent, so the parent sees the updated display.
        /// </summary>
        private void whiteIlluminationTrackBar_Scroll(object sender, EventArgs e)
        {
            whiteLedIntensityTextBoxSet();
            SetExcessPowerText();
            protocolFieldChanged(sender, e);
        }

        private void f1IlluminationTrackBar_Scroll(object sender, EventArgs e)
        {
            f1LedIntensityTextBoxSet();
            SetExcessPowerText();
            protocolFieldChanged(sender, e);
        }

        private void f2IlluminationTrackBar_Scroll(object sender, EventArgs e)
        {
            f2LedIntensityTextBoxSet();
            SetExcessPowerText();
            protocolFieldChanged(sender, e);
        }

        private void f3IlluminationTrackBar_Scroll(object sender, EventArgs e)
        {
            f3LedIntensityTextBoxSet();
            SetExcessPowerText();
            protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// Gain handlers, like the exposure handlers below, skip SetExcessPowerText because only
        /// illumination enters its total.
        /// </summary>
        private void whiteGainTrackBar_Scroll(object sender, EventArgs e)
        {
            whiteLedGainTextBoxSet();
            protocolFieldChanged(sender, e);
        }

        private void f1GainTrackBar_Scroll(object sender, EventArgs e)
        {
            f1LedGainTextBoxSet();
            protocolFieldChanged(sender, e);
        }

        private void f2GainTrackBar_Scroll(object sender, EventArgs e)
        {
            f2LedGainTextBoxSet();
            protocolFieldChanged(sender, e);
        }

        private void f3GainTrackBar_Scroll(object sender, EventArgs e)
        {
            f3LedGainTextBoxSet();
            protocolFieldChanged(sender, e);
        }

        private void whiteExposureTrackBar_Scroll(object sender, EventArgs e)
        {
            whiteLedExposureTextBoxSet();
            protocolFieldChanged(sender, e);
        }
        private void f1ExposureTrackBar_Scroll(object sender, EventArgs e)
        {
            f1LedExposureTextBoxSet();
            protocolFieldChanged(sender, e);
        }

        private void f2ExposureTrackBar_Scroll(object sender, EventArgs e)
        {
            f2LedExposureTextBoxSet();
            protocolFieldChanged(sender, e);
        }

        private void f3ExposureTrackBar_Scroll(object sender, EventArgs e)
        {
            f3LedExposureTextBoxSet();
            protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// The state is written into ProtocolParameters at once, not at save time. This must come
        /// first, because testChannelCountForVideo reads the parameters object rather than the
        /// checkbox.
        /// </summary>
        private void whiteLedCheckBox_CheckedChanged(object sender, EventArgs e)

        {
            m_parentForm.ProtocolParameters.whiteLedState = whiteLedCheckBox.Checked;
            ProtocolConfigurationWarnings.testChannelCountForVideo(m_parentForm.ProtocolParameters);
            protocolFieldChanged(sender, e);
        }

        private void f1LedCheckBox_CheckedChanged(object sender, EventArgs e)

        {
            m_parentForm.ProtocolParameters.f1LedState = f1LedCheckBox.Checked;
            ProtocolConfigurationWarnings.testChannelCountForVideo(m_parentForm.ProtocolParameters);
            protocolFieldChanged(sender, e);
        }

        private void f2LedCheckBox_CheckedChanged(object sender, EventArgs e)

        {
            m_parentForm.ProtocolParameters.f2LedState = f2LedCheckBox.Checked;
            ProtocolConfigurationWarnings.testChannelCountForVideo(m_parentForm.ProtocolParameters);
            protocolFieldChanged(sender, e);
        }

        private void f3LedCheckBox_CheckedChanged(object sender, EventArgs e)

        {
            m_parentForm.ProtocolParameters.f3LedState = f3LedCheckBox.Checked;
            ProtocolConfigurationWarnings.testChannelCountForVideo(m_parentForm.ProtocolParameters);
            
            protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// For each flagged channel: relabel it, disable it, write fixed text, reset each track bar
        /// to its minimum (illumination 0, gain 1, exposure 1), then hide every control of that
        /// channel. The text is set by hand because programmatic Value changes do not run the
        /// TextBoxSet methods. Channels whose flag is false are left untouched.
        /// </summary>
        private void disableColorCheckboxes(bool f1Disable, bool f2Disable, bool f3Disable)
        {
            if (f1Disable)
            {
                f1LedCheckBox.Text = "Blue (Not available for this model)";
                f1LedCheckBox.BringToFront();
                f1LedCheckBox.Enabled = false;
                f1GainTrackBar.Enabled = false;
                f1IlluminationTrackBar.Enabled = false;
                f1ExposureTrackBar.Enabled = false;
                // These literal strings differ from the normal formats, such as "0.0%" for
                // illumination.
                f1GainTextBox.Text = "1";
                f1IlluminationTextBox.Text = "0";
                f1ExposureTextBox.Text = "0";
                // Each reset value is the minimum of its range from the constructor, so none of
                // these assignments throws.
                f1IlluminationTrackBar.Value = 0;
                f1GainTrackBar.Value = 1;
                f1ExposureTrackBar.Value = 1;

                f1LedCheckBox.Visible = false;
                label37.Visible = false;
                f1GainLabel.Visible = false;
                f1ExposureLabel.Visible = false;
                f1IlluminationTrackBar.Visible = false;
                f1GainTrackBar.Visible = false;
                f1ExposureTrackBar.Visible = false;
                f1IlluminationTextBox.Visible = false;
                f1GainTextBox.Visible = false;
                f1ExposureTextBox.Visible = false;
            }

            if (f2Disable) {
                f2LedCheckBox.Text = "Green (Not available for this model)";
                f2LedCheckBox.BringToFront();
                f2LedCheckBox.Enabled = false;
                f2GainTrackBar.Enabled = false;
                f2IlluminationTrackBar.Enabled = false;
                f2ExposureTrackBar.Enabled = false;
                f2GainTextBox.Text = "1";
                f2IlluminationTextBox.Text = "0";
                f2ExposureTextBox.Text = "0";
                f2IlluminationTrackBar.Value = 0;
                f2GainTrackBar.Value = 1;
                f2ExposureTrackBar.Value = 1;

                f2LedCheckBox.Visible = false;
                label42.Visible = false;
                f2GainLabel.Visible = false;
                f2ExposureLabel.Visible = false;
                f2IlluminationTrackBar.Visible = false;
                f2GainTrackBar.Visible = false;
                f2ExposureTrackBar.Visible = false;
                f2IlluminationTextBox.Visible = false;
                f2GainTextBox.Visible = false;
                f2ExposureTextBox.Visible = false;
            }

            if (f3Disable) {
                f3LedCheckBox.Text = "Red (Not available for this model)";
                f3LedCheckBox.BringToFront();
                f3LedCheckBox.Enabled = false;
                f3GainTrackBar.Enabled = false;
                f3IlluminationTrackBar.Enabled = false;
                f3ExposureTrackBar.Enabled = false;
                f3GainTextBox.Text = "1";
                f3IlluminationTextBox.Text = "0";
                f3ExposureTextBox.Text = "0";
                f3IlluminationTrackBar.Value = 0;
                f3GainTrackBar.Value = 1;
                f3ExposureTrackBar.Value = 1;

                f3LedCheckBox.Visible = false;
                label47.Visible = false;
                f3GainLabel.Visible = false;
                f3ExposureLabel.Visible = false;
                f3IlluminationTrackBar.Visible = false;
                f3GainTrackBar.Visible = false;
                f3ExposureTrackBar.Visible = false;
                f3IlluminationTextBox.Visible = false;
                f3GainTextBox.Visible = false;
                f3ExposureTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Hides f1 and f3 and keeps f2 alongside white.
        /// </summary>
        private void disableLS560LEDCheckboxes()
        {
            disableColorCheckboxes(true, false, true);
        }

        /// <summary>
        /// Hides all three colour channels, leaving only white.
        /// </summary>
        private void disableLS460LEDCheckboxes()
        {
            disableColorCheckboxes(true, true, true);
        }



        private void activeLEDCheckboxes()
        {
            // A setting of 1 hides f1 and f3, and 0 hides all three colour channels. Any other
            // value leaves every channel visible.
            if (BriroTra.Properties.Settings.Default.lumascopeVersion == 1)
            {
                disableLS560LEDCheckboxes();
            }

            else if (BriroTra.Properties.Settings.Default.lumascopeVersion == 0)
            {
                disableLS460LEDCheckboxes();
            }

            Program.Log(9999, "IPF line 664 Made it to here");

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
