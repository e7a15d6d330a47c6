namespace BriroTra
{
    /// <summary>
    /// The well calibration offsets kept in CalibrationFiles\WellCalibrationOffset.xml.
    /// </summary>
    public class WellCalibrationPair
    {
        public float xWellCalibrationOffsetMillimeters;
        public float yWellCalibrationOffsetMillimeters;
    }
}
