/*
 * Maps a microscope objective's magnification to autofocus Z-axis step sizes, in micrometers,
 * through two static lookups that use the same magnification bands. Each band accepts values near
 * a nominal power of 2.5, 4, 10, 20, 40 or 60, within 0.5 of it except for the 2.4 to 2.6 band.
 * Any power below 2.4 or between bands throws ArgumentException. In every band the initial step is
 * larger than the minimum step.
 */
#define TRACE

namespace BriroTra.ProtocolStage
{
    using System;

    public class AutoFocusObjectivePowerOptimization
    {
        /// <summary>
        /// Example: a power of 10 falls in the 9.5 to 10.5 band and returns 36 × 0.001 = 0.036 μm,
        /// while a power of 5 or 30 lies between bands and throws.
        /// </summary>
        public static float getInitialZAxisStepSize(float objectivePower)
        {
            float initialStepSizeMicrometers = 20; //20 micrometers

            // Low powers are rejected before any band is tested, so the band checks only ever see
            // values of 2.4 and above.
            if (objectivePower < 2.4f)
            {
                throw new ArgumentException("Unsupported objective-power in 'AutoFocusObjectivePowerOptimization'!");
            }
            else if (((2.4 <= objectivePower) && (objectivePower <= 2.6f)))
            {
                /// For 2.5X objective-power:
                initialStepSizeMicrometers = 144f * 0.001f; // 144 nanometers
            }
            else if (((3.5 <= objectivePower) && (objectivePower <= 4.5f)))
            {
                /// For 4.0X objective-power:
                initialStepSizeMicrometers = 72f * 0.001f; // 72 nanometers
            }
            else if (((9.5 <= objectivePower) && (objectivePower <= 10.5f)))
            {
                /// For 10.0X objective-power:
                initialStepSizeMicrometers = 36f * 0.001f; // 36 nanometers
            }
            else if (((19.5 <= objectivePower) && (objectivePower <= 20.5f)))
            {
                /// For 20.0X objective-power:
                initialStepSizeMicrometers = 10f * 0.001f; // 10 nanometers
            }
            else if (((39.5 <= objectivePower) && (objectivePower <= 40.5f)))
            {
                /// For 40.0X objective-power:
                initialStepSizeMicrometers = 5f * 0.001f; // 5 nanometers
            }
            else if (((59.5 <= objectivePower) && (objectivePower <= 60.5f)))
            {
                /// For 60.0X objective-power:
                initialStepSizeMicrometers = 6f * 0.001f; //6 nanometers
            }
            else
            {
                // Reached for gaps such as 2.6 to 3.5 and 4.5 to 9.5, and for anything above 60.5.
                throw new ArgumentException("Non-supported objective-power configuration.");
            }

            // The result is in micrometers because each nanometer constant is scaled by 0.001.
            return initialStepSizeMicrometers;
        }

        /// <summary>
        /// Uses the same bands as getInitialZAxisStepSize, so a power accepted by one is accepted
        /// by the other. For example, 40 returns 0.001 μm and 60 returns 0.0005 μm.
        /// </summary>
        public static float getMinimumZAxisStepSize(float objectivePower)
        {
            float minimumStepSizeMicrometers = 5; // 5 micrometers

            if (objectivePower < 2.4f)
            {
                throw new ArgumentException("Non-supported objective-power in 'AutoFocusObjectivePowerOptimization'!");
            }
            else if (((2.4 <= objectivePower) && (objectivePower <= 2.6f)))
            {
                /// For 2.5X objective-power:
                minimumStepSizeMicrometers = 40f * 0.001f; // 40 nanometers
            }
            else if (((3.5 <= objectivePower) && (objectivePower <= 4.5f)))
            {
                /// For 4.0X objective-power:
                minimumStepSizeMicrometers = 20f * 0.001f; // 20 nanometers
            }
            else if (((9.5 <= objectivePower) && (objectivePower <= 10.5f)))
            {
                /// For 10.0X objective-power:
                minimumStepSizeMicrometers = 8f * 0.001f; // 8 nanometers
            }
            else if (((19.5 <= objectivePower) && (objectivePower <= 20.5f)))
            {
                /// For 20.0X objective-power:
                minimumStepSizeMicrometers = 2f * 0.001f; // 2 nanometers
            }
            else if (((39.5 <= objectivePower) && (objectivePower <= 40.5f)))
            {
                /// For 40.0X objective-power:
                minimumStepSizeMicrometers = 1f * 0.001f; // 1 nanometers
            }
            else if (((59.5 <= objectivePower) && (objectivePower <= 60.5f)))
            {
                /// For 60.0X objective-power:
                minimumStepSizeMicrometers = 0.5f * 0.001f; //0.5 nanometers
            }
            else
            {
                // The gaps that fail the initial-step lookup fail here too, with the same message
                // as the too-low case.
                throw new ArgumentException("Non-supported objective-power in 'AutoFocusObjectivePowerOptimization'!");
            }

            return minimumStepSizeMicrometers;
        }
    }
}
