// Stand-in for the camera's USB board (gain, exposure and the four LED channels), which is
// outside this project. No hardware: it keeps the state the calls set, and the camera stand-in
// (LumaUSB_ns.LumaUSB) reads it to compute frames.
namespace BriroTra
{
    public class UsbClass
    {
        public const int MaxGain = 161, MaxExposureSteps = 1943;
        /// <summary>Current gain step, 1 to 161.</summary>
        public byte m_u8MasterGain = 1;
        readonly byte[] m_intensity = new byte[4];   // F1, F2, F3, WHITE
        readonly bool[] m_on = new bool[4];
        int m_exposureSteps = 1;

        /// <summary>Current exposure steps (sensor shutter width), 1 to 1943.</summary>
        public int ExposureSteps
        {
            get
            {
                return m_exposureSteps;
            }
        }

        public void GainSet(int gain)
        {
            m_u8MasterGain = (byte)System.Math.Max(1, System.Math.Min(MaxGain, gain));
        }

        public void ExposureSet(int exposure)
        {
            m_exposureSteps = System.Math.Max(1, System.Math.Min(MaxExposureSteps, exposure));
        }

        /// <summary>Switches the LED(s) named by the bits of led on or off, keeping their intensity.</summary>
        public void LedsManage(E_LED led, bool on)
        {
            for (int i = 0; i < 4; i++)
            {
                if (isNamed(led, i))
                {
                    m_on[i] = on;
                }
            }
        }

        /// <summary>Sets the intensity (0-255) and lights the LED(s); 0 switches them off.</summary>
        public void SetLedIntensity(E_LED led, byte intensity)
        {
            for (int i = 0; i < 4; i++)
            {
                if (isNamed(led, i))
                {
                    m_intensity[i] = intensity;
                    m_on[i] = intensity != 0;
                }
            }
        }

        public void ledControllerWrite(E_LED led, byte value)
        {
            SetLedIntensity(led, value);
        }

        public void LedsOff()
        {
            LedsManage(E_LED.LED_MASK, false);
        }

        public void SetLedsStatusToOff()
        {
            LedsOff();
        }

        /// <summary>Intensity of a single LED as it shines now: 0 when it is off.</summary>
        public byte LitIntensity(E_LED led)
        {
            byte value = 0;
            for (int i = 0; i < 4; i++)
            {
                if (isNamed(led, i) && m_on[i])
                {
                    value = m_intensity[i];
                }
            }
            return value;
        }

        /// <summary>True when bit i (F1, F2, F3, WHITE) of led is set.</summary>
        static bool isNamed(E_LED led, int i)
        {
            return ((int)led & (1 << i)) != 0;
        }
    }
}
