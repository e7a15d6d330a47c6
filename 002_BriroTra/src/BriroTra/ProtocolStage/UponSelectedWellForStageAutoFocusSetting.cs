/*
 * Well-selection callback for the autofocus settings. It drives the stage to the chosen well,
 * moving X before Y, and then writes a readable well label into the StageAutoFocusSetting.
 */
using MicroPlateView;

namespace BriroTra.ProtocolStage
{
    class UponSelectedWellForStageAutoFocusSetting : WellSelectionBehavior
    {
        private StageAutoFocusSetting m_stageAutoFocusSetting;
        private MicroPlateParameters m_microPlateParameters;

        public UponSelectedWellForStageAutoFocusSetting(StageAutoFocusSetting stageAutoFocusSetting, MicroPlateParameters microPlateParameters)
        {
            m_stageAutoFocusSetting = stageAutoFocusSetting;
            m_microPlateParameters = microPlateParameters;
        }

        public override void onWellSelected(int row, int column)
        {
            // A new WellNavigation is built on every selection, so it picks up the calibration
            // offsets held in Globals at that moment.
            WellNavigation wellMove = new WellNavigation(m_microPlateParameters);
            wellMove.moveXStageToWell(column);
            wellMove.moveYStageToWell(row);

            char rowLetter = 'A';
            // The row index is added as a letter offset. For example, row 2 with column 4 gives
            // "Well: C5".
            rowLetter += (char)row;
            m_stageAutoFocusSetting.selectedWellLabelString = string.Format("Well: {0}{1}", rowLetter, column + 1);
        }
    }
}
