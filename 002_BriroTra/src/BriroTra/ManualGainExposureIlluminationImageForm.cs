using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// Manual setting of the LEDs, their illumination, the camera gain and exposure, and auto-gain.
    /// </summary>
    public partial class ManualGainExposureIlluminationImageForm : Form
    {
    }
}
