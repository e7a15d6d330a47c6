/*
 * Builds the image description text for a capture. captureImageDescription picks the exposure,
 * illumination and gain fields of ProtocolParameters for the given LED.
 * exifDescriptionWithoutDateTime puts Globals.decLedOnTimeSecs in front of that text.
 * completeExifImageDescription then puts the capture time in front of the result.
 */
using LumaUSB_ns;
using System;
using System.Windows.Forms;
using BriroTra.Properties;

namespace BriroTra
{
    public class ImageDescription
    {
        public static string completeExifImageDescription(System.DateTime captureTime, string exifDescriptionWithoutDateTime)
        {
            // The format keeps milliseconds (fff), and a comma separates the timestamp from the
            // rest of the description.
            string description = "tCapture = " + captureTime.ToString("yyyy.MM.dd-HH:mm:ss.fff") + ", " + exifDescriptionWithoutDateTime;
            return description;
        }

        public static string exifDescriptionWithoutDateTime(E_LED led, ProtocolParameters protocolParameters)
        {
            string description = "LED setup t = " + Globals.decLedOnTimeSecs.ToString() + " sec, " +
                                  captureImageDescription(led, protocolParameters);
            return description;
        }

        public static string captureImageDescription(E_LED led, ProtocolParameters protocolParameters)
        {
            // If led is none of WHITE, F1, F2 or F3, no branch runs and an empty string is
            // returned.
            string description = string.Empty;
            if (E_LED.WHITE == led)
            {
                // LumaUSB converts the raw exposure value to milliseconds using
                // Globals.s32PixClkIX, and the result is shown with one decimal; the raw value is
                // added later in brackets.
                string cameraExposure = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, protocolParameters.whiteLedExposure).ToString("0.0") + " ms";
                byte exifConversion = 255; // 8-bit
                // Scales the illumination level against 255 to give a percentage, so 255 gives 100
                // and 0 gives 0.
                float levelInLumens = protocolParameters.whiteLedIllumination
                                        * 100 / exifConversion;
                // The gain is cast to ushort and passed to LumaUSB.GetGainMultiplierText, which
                // turns it into text.
                description = description + "W: lum=" + levelInLumens + "%, g=" + LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)protocolParameters.whiteLedGain) + ", exposure = " + cameraExposure + " (" + protocolParameters.whiteLedExposure + " units)";
            }
            else if (E_LED.F1 == led)
            {
                // The F1 branch does the same steps as the white branch, using the F1 exposure,
                // illumination and gain fields; the F2 and F3 branches below follow the same
                // pattern.
                string cameraExposure = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, protocolParameters.f1LedExposure).ToString("0.0") + " ms";
                byte exifConversion = 255; // 8-bit
                float levelInLumens = protocolParameters.f1LedIllumination
                                        * 100 / exifConversion;
                description = description + "F1: lum=" + levelInLumens + "%, g=" + LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)protocolParameters.f1LedGain) + ", exposure = " + cameraExposure + " (" + protocolParameters.f1LedExposure + "units)";
            }
            else if (E_LED.F2 == led)
            {
                string cameraExposure = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, protocolParameters.f2LedExposure).ToString("0.0") + " ms";
                byte exifConversion = 255; // 8-bit
                float levelInLumens = protocolParameters.f2LedIllumination
                                        * 100 / exifConversion;
                description = description + "F2: lum=" + levelInLumens + "%, g=" + LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)protocolParameters.f2LedGain) + ", exposure = " + cameraExposure + " (" + protocolParameters.f2LedExposure + "units)";
            }
            else if (E_LED.F3 == led)
            {
                string cameraExposure = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, protocolParameters.f3LedExposure).ToString("0.0") + " ms";
                byte exifConversion = 255; // 8-bit
                float levelInLumens = protocolParameters.f3LedIllumination
                                        * 100 / exifConversion;
                description = description + "F3: lum=" + levelInLumens + "%, g=" + LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)protocolParameters.f3LedGain) + ", exposure = " + cameraExposure + " (" + protocolParameters.f3LedExposure + "units)";
            }
            return description;
        }
    }
}
