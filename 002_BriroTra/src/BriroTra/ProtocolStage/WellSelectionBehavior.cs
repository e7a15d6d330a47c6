/*
 * Callback run when a well is chosen, given its row and column indices.
 */
namespace BriroTra.ProtocolStage
{
    public abstract class WellSelectionBehavior
    {
        public abstract void onWellSelected(int row, int column);
    }
}
