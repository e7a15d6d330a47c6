/*
 * Converts zero-based well indices into stage moves, measured in millimeters relative to
 * microplate home, and sends them to Globals.stageController. The plate gives the offset to the
 * first row or column and a single pitch used on both axes. A global calibration offset is added
 * to each. Each method returns the distance it commanded.
 */
using MicroPlateView;
using System.Diagnostics;

namespace BriroTra.ProtocolStage
{
    internal class WellNavigation
    {
        private MicroPlateParameters m_currentMicroPlateConfig;
        private float m_xWellCalibrationOffsetMillimeters;
        private float m_yWellCalibrationOffsetMillimeters;
        private int m_targetColumn = -1;
        private int m_targetRow = -1;

        public WellNavigation(MicroPlateParameters currentMicroPlateConfig)
        {
            m_currentMicroPlateConfig = currentMicroPlateConfig;
            // The calibration offsets are copied once here, so a later change in Globals does not
            // affect an instance that already exists.
            m_xWellCalibrationOffsetMillimeters = Globals.xWellCalibrationOffsetMillimeters;
            m_yWellCalibrationOffsetMillimeters = Globals.yWellCalibrationOffsetMillimeters;
        }

        public float moveXStageToWell(int column)
        {
            m_targetColumn = column;
            // X is the negated sum. For example, a column offset of 14.38, calibration 0.5, pitch
            // 9 and column 2 give -(14.38 + 0.5 + 18) = -32.88.
            float xMilliMeters = -1.0f *
                                    (m_currentMicroPlateConfig.columnOffsetMillimeters +
                                     m_xWellCalibrationOffsetMillimeters +
                                     (m_currentMicroPlateConfig.distanceBetweenWellsMillimeters * column));
            Trace.WriteLine(string.Format("Inside WellNavigation.moveXStageToWell(): xMilliMeters = {0} = -1 * (columnOffsetMillimeters + m_xWellCalibrationOffsetMillimeters + (distanceBetweenWellsMillimeters * column)) = -1 * ({1} + {2} + ({3} * {4}))",
                xMilliMeters,
                m_currentMicroPlateConfig.columnOffsetMillimeters,
                m_xWellCalibrationOffsetMillimeters,
                m_currentMicroPlateConfig.distanceBetweenWellsMillimeters,
                column));
            Globals.stageController.MoveXStageRelativeToMicroplateHomeMillimeters(xMilliMeters);
            return xMilliMeters;
        }

        public float moveYStageToWell(int row)
        {
            m_targetRow = row;
            float yMilliMeters = -1.0f *
                                    (m_currentMicroPlateConfig.rowOffsetMillimeters +
                                        m_yWellCalibrationOffsetMillimeters +
                                        (m_currentMicroPlateConfig.distanceBetweenWellsMillimeters * row));
            // The second negation cancels the first, so Y is sent as the positive sum. For
            // example, a row offset of 11.24, calibration 0, pitch 9 and row 1 give 20.24.
            yMilliMeters *= -1;
            Trace.WriteLine(string.Format("Inside WellNavigation.moveYStageToPositionWithinWell(): yMilliMeters = {0} = -1 * (rowOffsetMillimeters + m_yWellCalibrationOffsetMillimeters + (distanceBetweenWellsMillimeters * row)) = -1 * ({1} + {2} + ({3} * {4}))",
                yMilliMeters,
                m_currentMicroPlateConfig.rowOffsetMillimeters,
                m_yWellCalibrationOffsetMillimeters,
                m_currentMicroPlateConfig.distanceBetweenWellsMillimeters,
                row));

            Globals.stageController.MoveYStageRelativeToMicroplateHomeMillimeters(yMilliMeters);
            return yMilliMeters;
        }
    };
}
