using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// Manual control of the XY/Z stage, auto-focus and z-maps.
    /// </summary>
    public partial class ManualStageControlForm : Form
    {
        public void stopZMapping()
        {
        }
    }
}
