/*
 * Adjusts camera brightness by one step per call from a byte buffer. AdjustGain samples every
 * fifth byte, counts the samples brighter than 180, and compares that count with fractions of the
 * whole buffer length. When the image is too dark, IfTooDark lengthens the shared lower shutter
 * width and raises master gain only once that width reaches its cap. When it is too bright,
 * ReduceBrightness lowers gain first and shortens the shutter width only once gain is at its
 * minimum.
 */
using System;
using System.Windows.Forms;
using LumaviewShared;

namespace BriroTra
{
    class AutoGain
    {
        uint m_averagePixelIntensity;
        /// <summary>
        /// Reset to zero at the start of every AdjustGain call, so it only ever counts the latest
        /// buffer.
        /// </summary>
        uint m_highIntensityCount;
        const byte BRIGHTNESS_LIMIT = 180;
        const byte MIN_GAIN_LEVEL = 1;
        const int MIN_EXPOSURE_LEVEL = 25;
        ManualGainExposureIlluminationImageForm m_gainExposureForm;

        // constructors
        public AutoGain(ManualGainExposureIlluminationImageForm gainExposureForm)
        {
            m_gainExposureForm = gainExposureForm;
        }

        // accessors
        public uint averagePixelIntensity
        {
            get { return m_averagePixelIntensity; }
        }
        public uint highIntensityCount
        {
            get { return m_highIntensityCount; }
        }

        // member functions
        public void Initialize()
        {
        }

        public void AdjustGain(byte[] buffer)
        {
            uint total = 0;
            uint grandTotal = 0;
            m_highIntensityCount = 0;

            // Steps by 5, so only bytes 0, 5, 10 and so on are read; a 1000-byte buffer gives 200
            // samples.
            for (int index = 0; index < buffer.Length; index += 5)
            {
                total += buffer[index];
                grandTotal += 1;
                if (BRIGHTNESS_LIMIT < buffer[index])
                {
                    m_highIntensityCount += 1;
                }
            }

            m_averagePixelIntensity = total / grandTotal;
            // These thresholds are fractions of buffer.Length, not of the sample count; for 90000
            // bytes (18000 samples) the too-dark limit is 1500, the middle step starts above 10000
            // and the smallest step above 5000.
            int reallyTooBrightHighIntensityCount = buffer.Length / 3;
            int tooBrightHighIntensityCount = buffer.Length / 4;
            int slightlyTooBrightHighIntensityCount = buffer.Length / 9;
            int tooDarkHighIntensityCount = buffer.Length / 18;
            int reallyTooDarkHighIntensityCount = buffer.Length / 60;

            // first see if too dark
            if (m_highIntensityCount < reallyTooDarkHighIntensityCount)
            {
                IfTooDark();
            }
            else if (tooBrightHighIntensityCount < m_highIntensityCount)
            {
                byte deltaGain = 3;
                int deltaExposure = 20;
                ReduceBrightness(deltaGain, deltaExposure);
            }
            else if (slightlyTooBrightHighIntensityCount < m_highIntensityCount)
            {
                byte deltaGain = 2;
                int deltaExposure = 10;
                ReduceBrightness(deltaGain, deltaExposure);
            }
            else if (tooDarkHighIntensityCount < m_highIntensityCount)
            {
                // Counts above Length/18 up to Length/9 take this smallest step, while counts from
                // Length/60 up to Length/18 change nothing.
                byte deltaGain = 1;
                int deltaExposure = 5;
                ReduceBrightness(deltaGain, deltaExposure);
            }
        }

        private void IfTooDark()
        {
            // Exposure is raised first, by 5 per call, and clamped to 0x793, so 0x790 becomes
            // 0x793 rather than 0x795.
            if (Globals.s32AptinaShutterWidthLower < 0x793)
            {
                Globals.s32AptinaShutterWidthLower += 5;
                Globals.s32AptinaShutterWidthLower = Math.Min(Globals.s32AptinaShutterWidthLower, 0x793);
                Globals.lumaUsb.ImageSensorRegisterWrite(9, (ushort)Globals.s32AptinaShutterWidthLower);
            }
            else if (Globals.CyUsb.m_u8MasterGain < 161)
            {
                // Gain rises by only 1 per call, and only while it is below 161.
                int gain = Globals.CyUsb.m_u8MasterGain + 1;
                Globals.CyUsb.GainSet(gain);
            }
        }
        // deltaGain is smaller how much to change gain
        // deltaExposure is larger how much to change exposure
        private void ReduceBrightness(byte deltaGain, int deltaExposure)
        {
            // find out what made it too bright either gain or exposure
            // try to reduce in preferred order how much less
            // exposure is minus
            // gain is minus
            if (Globals.CyUsb.m_u8MasterGain <= MIN_GAIN_LEVEL)
            {
                // Gain is already at or below MIN_GAIN_LEVEL, so brightness is cut through the
                // shutter width instead, and only while that width is above MIN_EXPOSURE_LEVEL.
                if (MIN_EXPOSURE_LEVEL < Globals.s32AptinaShutterWidthLower)
                {
                    Globals.s32AptinaShutterWidthLower -= deltaExposure;
                    Globals.lumaUsb.ImageSensorRegisterWrite(9, (ushort)Globals.s32AptinaShutterWidthLower);
                }
            }
            else if (MIN_GAIN_LEVEL < Globals.CyUsb.m_u8MasterGain)
            {
                // Gain drops by deltaGain, so gain 5 with deltaGain 3 becomes 2.
                int gain = Globals.CyUsb.m_u8MasterGain - deltaGain;
                Globals.CyUsb.GainSet(gain);
            }
        }
    }
}
