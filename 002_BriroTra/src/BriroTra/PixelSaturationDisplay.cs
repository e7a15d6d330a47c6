/*
 * A small fixed-size window with no control box. Callers push a saturation reading and a pixel
 * position into its two labels through write-only properties; nothing is read back from the form.
 */
using System.Windows.Forms;

namespace BriroTra
{
    public partial class PixelSaturationDisplay : Form
    {
        public PixelSaturationDisplay()
        {
            InitializeComponent();
        }

        # region Public access methods

        public string SaturationLevelText
        {
            set
            { 
                saturationLevelText.Text = value;
            }
        }

        public string PixelPositionText
        {
            set
            {
                pixelPositionText.Text = value;
            }
        }
        
        # endregion // Public access methods

    }
}
