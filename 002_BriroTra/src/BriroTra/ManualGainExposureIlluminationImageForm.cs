using System;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// Manual setting of the LEDs, their illumination, the camera gain and exposure, and auto-gain.
    /// Each change goes to the board at once and is kept in the live window's
    /// ManualMicroscopeParameters: the master gain and exposure, and the gain and exposure of each
    /// LED that is lit. Switching an LED on loads its own gain and exposure.
    /// </summary>
    public partial class ManualGainExposureIlluminationImageForm : Form
    {
        private ManualMicroscopeParameters m_parameters;
        private AutoGain m_autoGain;

        // True while the constructor puts the saved values into the controls; the change handlers
        // then leave the board and the parameters alone.
        private bool m_loadingControls;

        public ManualGainExposureIlluminationImageForm(ManualMicroscopeParameters parameters)
        {
            m_loadingControls = true;
            InitializeComponent();

            m_parameters = parameters;
            whiteLedCheckBox.Checked = m_parameters.whiteLedState;
            whiteLedIllumination.Value = m_parameters.whiteLedIllumination;
            f1LedCheckBox.Checked = m_parameters.f1LedState;
            f1LedIllumination.Value = m_parameters.f1LedIllumination;
            f2LedCheckBox.Checked = m_parameters.f2LedState;
            f2LedIllumination.Value = m_parameters.f2LedIllumination;
            f3LedCheckBox.Checked = m_parameters.f3LedState;
            f3LedIllumination.Value = m_parameters.f3LedIllumination;
            showGainAndExposure(m_parameters.masterLedGain, m_parameters.masterLedExposure);
            m_loadingControls = false;

            // The master gain and exposure shown go to the board, and to the LEDs that are lit.
            setGain();
            setExposure();
        }

        /// <summary>True while auto-gain adjusts gain and exposure from the live frames.</summary>
        public bool autoGainEnabled
        {
            get
            {
                return m_autoGain != null;
            }
        }

        /// <summary>Average intensity of the last frame auto-gain looked at.</summary>
        public uint averagePixelIntensity
        {
            get
            {
                return m_autoGain.averagePixelIntensity;
            }
        }

        /// <summary>One auto-gain step on a raw frame (3 bytes a pixel); the controls follow the board.</summary>
        public void adjustGain(byte[] frameBuffer)
        {
            m_autoGain.AdjustGain(frameBuffer);
            showGainAndExposure(Globals.CyUsb.m_u8MasterGain, Globals.s32AptinaShutterWidthLower);
        }

        /// <summary>
        /// Sends the LEDs, master gain and exposure of parameters to the board. Globals keeps the
        /// master gain (the composite restores it) and exposure (auto-gain steps from it).
        /// </summary>
        public static void applyToBoard(ManualMicroscopeParameters parameters)
        {
            setLed(E_LED.WHITE, parameters.whiteLedState, parameters.whiteLedIllumination);
            setLed(E_LED.F1, parameters.f1LedState, parameters.f1LedIllumination);
            setLed(E_LED.F2, parameters.f2LedState, parameters.f2LedIllumination);
            setLed(E_LED.F3, parameters.f3LedState, parameters.f3LedIllumination);
            Globals.CyUsb.GainSet(parameters.masterLedGain);
            Globals.CyUsb.ExposureSet(parameters.masterLedExposure);
            Globals.s32M600Gain = parameters.masterLedGain;
            Globals.s32AptinaShutterWidthLower = parameters.masterLedExposure;
            selectFalseColor(parameters);
        }

        private static void setLed(E_LED led, bool on, int illumination)
        {
            if (on)
            {
                Globals.CyUsb.SetLedIntensity(led, (byte)illumination);
            }
            else
            {
                Globals.CyUsb.LedsManage(led, false);
            }
        }

        /// <summary>The live image is coloured as the one fluorescence LED that is lit, if only one LED is lit.</summary>
        private static void selectFalseColor(ManualMicroscopeParameters parameters)
        {
            Globals.SingleFalseColor litColor = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_NONE;
            int litCount = 0;
            if (parameters.whiteLedState)
            {
                litColor = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_NONE;
                litCount++;
            }
            if (parameters.f1LedState)
            {
                litColor = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_BLUE;
                litCount++;
            }
            if (parameters.f2LedState)
            {
                litColor = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_GREEN;
                litCount++;
            }
            if (parameters.f3LedState)
            {
                litColor = Globals.SingleFalseColor.SINGLE_FALSE_COLOR_RED;
                litCount++;
            }
            Globals.gSingleColorSelected = (litCount == 1) ? litColor : Globals.SingleFalseColor.SINGLE_FALSE_COLOR_NONE;
        }

        #region LED Control Events

        private void whiteLedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.whiteLedState = whiteLedCheckBox.Checked;
            setLed(E_LED.WHITE, whiteLedCheckBox.Checked, (int)whiteLedIllumination.Value);
            selectFalseColor(m_parameters);
            if (whiteLedCheckBox.Checked)
            {
                showGainAndExposure(m_parameters.whiteLedGain, m_parameters.whiteLedExposure);
            }
        }

        private void whiteLedIllumination_ValueChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.whiteLedIllumination = (int)whiteLedIllumination.Value;
            if (whiteLedCheckBox.Checked)
            {
                setLed(E_LED.WHITE, true, (int)whiteLedIllumination.Value);
            }
        }

        private void f1LedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.f1LedState = f1LedCheckBox.Checked;
            setLed(E_LED.F1, f1LedCheckBox.Checked, (int)f1LedIllumination.Value);
            selectFalseColor(m_parameters);
            if (f1LedCheckBox.Checked)
            {
                showGainAndExposure(m_parameters.f1LedGain, m_parameters.f1LedExposure);
            }
        }

        private void f1LedIllumination_ValueChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.f1LedIllumination = (int)f1LedIllumination.Value;
            if (f1LedCheckBox.Checked)
            {
                setLed(E_LED.F1, true, (int)f1LedIllumination.Value);
            }
        }

        private void f2LedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.f2LedState = f2LedCheckBox.Checked;
            setLed(E_LED.F2, f2LedCheckBox.Checked, (int)f2LedIllumination.Value);
            selectFalseColor(m_parameters);
            if (f2LedCheckBox.Checked)
            {
                showGainAndExposure(m_parameters.f2LedGain, m_parameters.f2LedExposure);
            }
        }

        private void f2LedIllumination_ValueChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.f2LedIllumination = (int)f2LedIllumination.Value;
            if (f2LedCheckBox.Checked)
            {
                setLed(E_LED.F2, true, (int)f2LedIllumination.Value);
            }
        }

        private void f3LedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.f3LedState = f3LedCheckBox.Checked;
            setLed(E_LED.F3, f3LedCheckBox.Checked, (int)f3LedIllumination.Value);
            selectFalseColor(m_parameters);
            if (f3LedCheckBox.Checked)
            {
                showGainAndExposure(m_parameters.f3LedGain, m_parameters.f3LedExposure);
            }
        }

        private void f3LedIllumination_ValueChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            m_parameters.f3LedIllumination = (int)f3LedIllumination.Value;
            if (f3LedCheckBox.Checked)
            {
                setLed(E_LED.F3, true, (int)f3LedIllumination.Value);
            }
        }

        #endregion

        #region Gain and Exposure Control Events

        private void gainUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            setGain();
        }

        private void exposureUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (m_loadingControls)
            {
                return;
            }
            setExposure();
        }

        /// <summary>
        /// The gain shown goes to the board, the master gain and the gain of each LED that is lit.
        /// </summary>
        private void setGain()
        {
            int gain = (int)gainUpDown.Value;
            Globals.CyUsb.GainSet(gain);
            Globals.s32M600Gain = gain;
            m_parameters.masterLedGain = gain;
            if (whiteLedCheckBox.Checked)
            {
                m_parameters.whiteLedGain = gain;
            }
            if (f1LedCheckBox.Checked)
            {
                m_parameters.f1LedGain = gain;
            }
            if (f2LedCheckBox.Checked)
            {
                m_parameters.f2LedGain = gain;
            }
            if (f3LedCheckBox.Checked)
            {
                m_parameters.f3LedGain = gain;
            }
            gainMultiplierLabel.Text = LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)gain);
        }

        /// <summary>
        /// The exposure shown goes to the board, the master exposure and the exposure of each LED
        /// that is lit.
        /// </summary>
        private void setExposure()
        {
            int exposure = (int)exposureUpDown.Value;
            Globals.CyUsb.ExposureSet(exposure);
            Globals.s32AptinaShutterWidthLower = exposure;
            m_parameters.masterLedExposure = exposure;
            if (whiteLedCheckBox.Checked)
            {
                m_parameters.whiteLedExposure = exposure;
            }
            if (f1LedCheckBox.Checked)
            {
                m_parameters.f1LedExposure = exposure;
            }
            if (f2LedCheckBox.Checked)
            {
                m_parameters.f2LedExposure = exposure;
            }
            if (f3LedCheckBox.Checked)
            {
                m_parameters.f3LedExposure = exposure;
            }
            exposureTimeLabel.Text = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, exposure).ToString("0.0") + " ms";
        }

        /// <summary>Sets the controls; a control whose value changes sends it to the board.</summary>
        private void showGainAndExposure(int gain, int exposure)
        {
            gainUpDown.Value = Math.Max(gainUpDown.Minimum, Math.Min(gainUpDown.Maximum, gain));
            exposureUpDown.Value = Math.Max(exposureUpDown.Minimum, Math.Min(exposureUpDown.Maximum, exposure));
        }

        private void autoGainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_autoGain = null;
            if (autoGainCheckBox.Checked)
            {
                m_autoGain = new AutoGain(this);
                m_autoGain.Initialize();
            }
            gainUpDown.Enabled = !autoGainCheckBox.Checked;
            exposureUpDown.Enabled = !autoGainCheckBox.Checked;
        }

        #endregion
    }
}
