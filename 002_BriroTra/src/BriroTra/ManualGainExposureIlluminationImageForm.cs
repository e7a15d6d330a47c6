using System;
using System.Drawing;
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
        static readonly E_LED[] s_leds = { E_LED.WHITE, E_LED.F1, E_LED.F2, E_LED.F3 };
        static readonly string[] s_ledNames = { "White", "Blue (F1)", "Green (F2)", "Red (F3)" };
        /// <summary>Property name prefixes of each LED in ManualMicroscopeParameters.</summary>
        static readonly string[] s_parameterPrefixes = { "whiteLed", "f1Led", "f2Led", "f3Led" };

        ManualMicroscopeParameters m_parameters;
        CheckBox[] m_ledCheckBoxes = new CheckBox[4];
        NumericUpDown[] m_illuminationUpDowns = new NumericUpDown[4];
        NumericUpDown m_gainUpDown;
        NumericUpDown m_exposureUpDown;
        Label m_gainLabel;
        Label m_exposureLabel;
        CheckBox m_autoGainCheckBox;
        AutoGain m_autoGain;

        public ManualGainExposureIlluminationImageForm(ManualMicroscopeParameters parameters)
        {
            m_parameters = parameters;
            Text = "Gain / Exposure / Illumination";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(330, 250);
            Controls.Add(new Label { Text = "LED on", Location = new Point(10, 10), AutoSize = true });
            Controls.Add(new Label { Text = "Illumination (0-255)", Location = new Point(130, 10), AutoSize = true });
            for (int i = 0; i < 4; ++i)
            {
                int led = i;
                m_ledCheckBoxes[i] = new CheckBox { Name = s_parameterPrefixes[i] + "CheckBox", Text = s_ledNames[i], Location = new Point(10, 35 + 28 * i), AutoSize = true };
                m_ledCheckBoxes[i].Checked = (bool)getParameter(i, "State");
                m_ledCheckBoxes[i].CheckedChanged += delegate { ledCheckedChanged(led); };
                m_illuminationUpDowns[i] = new NumericUpDown { Name = s_parameterPrefixes[i] + "Illumination", Maximum = 255, Location = new Point(130, 33 + 28 * i), Width = 70 };
                m_illuminationUpDowns[i].Value = (int)getParameter(i, "Illumination");
                m_illuminationUpDowns[i].ValueChanged += delegate { illuminationChanged(led); };
                Controls.Add(m_ledCheckBoxes[i]);
                Controls.Add(m_illuminationUpDowns[i]);
            }
            Controls.Add(new Label { Text = "Gain", Location = new Point(10, 155), AutoSize = true });
            m_gainUpDown = new NumericUpDown { Name = "gainUpDown", Minimum = 1, Maximum = 161, Location = new Point(130, 153), Width = 70 };
            m_gainLabel = new Label { Location = new Point(210, 155), AutoSize = true };
            Controls.Add(new Label { Text = "Exposure", Location = new Point(10, 185), AutoSize = true });
            m_exposureUpDown = new NumericUpDown { Name = "exposureUpDown", Minimum = 1, Maximum = 1943, Location = new Point(130, 183), Width = 70 };
            m_exposureLabel = new Label { Location = new Point(210, 185), AutoSize = true };
            m_autoGainCheckBox = new CheckBox { Name = "autoGainCheckBox", Text = "Auto gain", Location = new Point(10, 215), AutoSize = true };
            Controls.AddRange(new Control[] { m_gainUpDown, m_gainLabel, m_exposureUpDown, m_exposureLabel, m_autoGainCheckBox });
            showGainAndExposure(m_parameters.masterLedGain, m_parameters.masterLedExposure);
            gainChanged();
            exposureChanged();
            m_gainUpDown.ValueChanged += delegate { gainChanged(); };
            m_exposureUpDown.ValueChanged += delegate { exposureChanged(); };
            m_autoGainCheckBox.CheckedChanged += delegate { autoGainCheckedChanged(); };
        }

        /// <summary>True while auto-gain adjusts gain and exposure from the live frames.</summary>
        public bool autoGainEnabled
        {
            get { return m_autoGain != null; }
        }

        /// <summary>Average intensity of the last frame auto-gain looked at.</summary>
        public uint averagePixelIntensity
        {
            get { return m_autoGain.averagePixelIntensity; }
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
            for (int i = 0; i < 4; ++i)
            {
                setLed(i, (bool)getParameter(parameters, i, "State"), (int)getParameter(parameters, i, "Illumination"));
            }
            Globals.CyUsb.GainSet(parameters.masterLedGain);
            Globals.CyUsb.ExposureSet(parameters.masterLedExposure);
            Globals.s32M600Gain = parameters.masterLedGain;
            Globals.s32AptinaShutterWidthLower = parameters.masterLedExposure;
            selectFalseColor(parameters);
        }

        static void setLed(int led, bool on, int illumination)
        {
            if (on)
            {
                Globals.CyUsb.SetLedIntensity(s_leds[led], (byte)illumination);
            }
            else
            {
                Globals.CyUsb.LedsManage(s_leds[led], false);
            }
        }

        /// <summary>The live image is coloured as the one fluorescence LED that is lit, if only one LED is lit.</summary>
        static void selectFalseColor(ManualMicroscopeParameters parameters)
        {
            Globals.SingleFalseColor[] colors = { Globals.SingleFalseColor.SINGLE_FALSE_COLOR_NONE, Globals.SingleFalseColor.SINGLE_FALSE_COLOR_BLUE,
                                                  Globals.SingleFalseColor.SINGLE_FALSE_COLOR_GREEN, Globals.SingleFalseColor.SINGLE_FALSE_COLOR_RED };
            int lit = -1, count = 0;
            for (int i = 0; i < 4; ++i)
            {
                if ((bool)getParameter(parameters, i, "State"))
                {
                    lit = i;
                    count++;
                }
            }
            Globals.gSingleColorSelected = (count == 1) ? colors[lit] : Globals.SingleFalseColor.SINGLE_FALSE_COLOR_NONE;
        }

        static object getParameter(ManualMicroscopeParameters parameters, int led, string name)
        {
            return typeof(ManualMicroscopeParameters).GetProperty(s_parameterPrefixes[led] + name).GetValue(parameters, null);
        }

        object getParameter(int led, string name)
        {
            return getParameter(m_parameters, led, name);
        }

        void setParameter(int led, string name, object value)
        {
            typeof(ManualMicroscopeParameters).GetProperty(s_parameterPrefixes[led] + name).SetValue(m_parameters, value, null);
        }

        void ledCheckedChanged(int led)
        {
            bool on = m_ledCheckBoxes[led].Checked;
            setParameter(led, "State", on);
            setLed(led, on, (int)m_illuminationUpDowns[led].Value);
            selectFalseColor(m_parameters);
            if (on)
            {
                showGainAndExposure((int)getParameter(led, "Gain"), (int)getParameter(led, "Exposure"));
            }
        }

        void illuminationChanged(int led)
        {
            setParameter(led, "Illumination", (int)m_illuminationUpDowns[led].Value);
            if (m_ledCheckBoxes[led].Checked)
            {
                setLed(led, true, (int)m_illuminationUpDowns[led].Value);
            }
        }

        void gainChanged()
        {
            int gain = (int)m_gainUpDown.Value;
            Globals.CyUsb.GainSet(gain);
            Globals.s32M600Gain = gain;
            m_parameters.masterLedGain = gain;
            setLitLedParameters("Gain", gain);
            m_gainLabel.Text = LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)gain);
        }

        void exposureChanged()
        {
            int exposure = (int)m_exposureUpDown.Value;
            Globals.CyUsb.ExposureSet(exposure);
            Globals.s32AptinaShutterWidthLower = exposure;
            m_parameters.masterLedExposure = exposure;
            setLitLedParameters("Exposure", exposure);
            m_exposureLabel.Text = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, exposure).ToString("0.0") + " ms";
        }

        void setLitLedParameters(string name, int value)
        {
            for (int i = 0; i < 4; ++i)
            {
                if (m_ledCheckBoxes[i].Checked)
                {
                    setParameter(i, name, value);
                }
            }
        }

        /// <summary>Sets the controls; a control whose value changes sends it to the board.</summary>
        void showGainAndExposure(int gain, int exposure)
        {
            m_gainUpDown.Value = Math.Max(m_gainUpDown.Minimum, Math.Min(m_gainUpDown.Maximum, gain));
            m_exposureUpDown.Value = Math.Max(m_exposureUpDown.Minimum, Math.Min(m_exposureUpDown.Maximum, exposure));
        }

        void autoGainCheckedChanged()
        {
            m_autoGain = null;
            if (m_autoGainCheckBox.Checked)
            {
                m_autoGain = new AutoGain(this);
                m_autoGain.Initialize();
            }
            m_gainUpDown.Enabled = !m_autoGainCheckBox.Checked;
            m_exposureUpDown.Enabled = !m_autoGainCheckBox.Checked;
        }
    }
}
