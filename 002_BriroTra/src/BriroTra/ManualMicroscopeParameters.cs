/*
 * Holds microscope settings as public read-write properties with startup defaults and no logic of
 * its own, so every default can be changed by assigning the property.
 */
using System.Xml.Serialization;

namespace BriroTra
{
	public class ManualMicroscopeParameters
	{
		// The values below are the default values that will be used by the software at start up.

        public bool whiteLedState { get; set; } = false;
        // Default values
        public int whiteLedIllumination { get; set; } = 2;
		/// <summary>
		/// Each fluorescence channel pairs an on/off flag, off by default, with an illumination
		/// level; the defaults rise from f1 to f3 (64, 90, 127).
		/// </summary>
		public bool f1LedState { get; set; } = false;
		public int f1LedIllumination { get; set; } = 64;
		public bool f2LedState { get; set; } = false;
		public int f2LedIllumination { get; set; } = 90;
		public bool f3LedState { get; set; } = false;
		public int f3LedIllumination { get; set; } = 127;

		public int masterLedGain { get; set; } = 1;
		public int masterLedExposure { get; set; } = 26;

		/// <summary>
		/// White defaults match the master pair (gain 1, exposure 26), while f1 to f3 default to
		/// exposure 1943.
		/// </summary>
		public int whiteLedGain { get; set; } = 1;
		public int whiteLedExposure { get; set; } = 26;
		public int f1LedGain { get; set; } = 1;
		public int f1LedExposure { get; set; } = 1943;
		public int f2LedGain { get; set; } = 1;
		public int f2LedExposure { get; set; } = 1943;
		public int f3LedGain { get; set; } = 1;
		public int f3LedExposure { get; set; } = 1943;

		public string filenameRoot { get; set; } = "LumaViewImage";
		public bool incrementalId { get; set; } = false;
		public int startingId { get; set; } = 0;
		/// <summary>
		/// The defaults differ per color (50, 51, 52) and use decimal rather than float.
		/// </summary>
		public decimal blueBrightnessThreshold { get; set; } = 50.0m;
		public decimal greenBrightnessThreshold { get; set; } = 51.0m;
		public decimal redBrightnessThreshold { get; set; } = 52.0m;
		/// <summary>
		/// Autofocus values are in micrometres apart from the time limit, which is in seconds.
		/// </summary>
		public float autoFocusInitialStepSizeMicrometers { get; set; } = 20;
		public float autoFocusMinimumStepSizeMicrometers { get; set; } = 5;
		public int maxAutoFocusTimeSeconds { get; set; } = 15;
		public float autoFocusCenterPositionMicrometers { get; set; } = 5000;
		public float autoFocusRangeMicrometers { get; set; } = 200;

	}

}
