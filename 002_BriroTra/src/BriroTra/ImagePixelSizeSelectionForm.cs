/*
 * Lets the user pick the side length, in pixels, of a square image frame. On load, the allowed
 * range depends on Globals.lumascopeVersion (100-1700 for version 1 or lower, 100-1900 otherwise),
 * and the current Globals.s32ImageSidePixelCount is shown as the start value. OK accepts only a
 * multiple of four within that range, stores it in m_imageSidePixelCount and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace BriroTra
{
    public partial class ImagePixelSizeSelectionForm : Form
    {
        /// <summary>
        /// Written only after validation on OK, so callers should read it only when the dialog
        /// returns DialogResult.OK.
        /// </summary>
        public int m_imageSidePixelCount;

        public ImagePixelSizeSelectionForm()
        {
            InitializeComponent();
        }

        private void ImagePixelSizeSelectionForm_Load(object sender, EventArgs e)
        {
            if (Globals.lumascopeVersion <= 1)
            {
                imageSidePixelCount.Minimum = 100;
                imageSidePixelCount.Maximum = 1700;
            }
            else
            {
                imageSidePixelCount.Minimum = 100;
                imageSidePixelCount.Maximum = 1900;
            }
            
            // A stored size above the new maximum is lowered to it (e.g. 1800 becomes 1700 on
            // version 1), since Value must lie within Minimum and Maximum.
            decimal sidePixelCount = Globals.s32ImageSidePixelCount;
            if (sidePixelCount > imageSidePixelCount.Maximum)
            {
                sidePixelCount = imageSidePixelCount.Maximum;
            }

            imageSidePixelCount.Value = sidePixelCount;
            labelEnterLengthWidth.Text = string.Format("Enter the length/width of the image (range {0}-{1}) in pixels:", imageSidePixelCount.Minimum, imageSidePixelCount.Maximum);
            recommendLabel.Text = recommendedPixel();
        }

        private void changeImageSizeButton_Click(object sender, EventArgs e)
        {
            // the number must be a multiple of 4.
            if (0 != (imageSidePixelCount.Value % 4))
            {
                // For example, 1202 is refused while 1200 passes; the form stays open so the value
                // can be corrected.
                MessageBox.Show("The number must be a multiple of four!");
                return;
            }

            if ((imageSidePixelCount.Value > imageSidePixelCount.Maximum) || (imageSidePixelCount.Value < imageSidePixelCount.Minimum))
            {
                MessageBox.Show("The number must be between" + imageSidePixelCount.Minimum.ToString() + "-" + imageSidePixelCount.Maximum.ToString());
                return;
            }

            m_imageSidePixelCount = (int)imageSidePixelCount.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private string recommendedPixel()
        {
            // Reads the version from saved settings rather than from Globals.lumascopeVersion,
            // which sets the range.
            if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)      // LSIII, LS620
            {
                return "Note: The recommended maximum is 1600 x 1600 to minimize vignetting";
            }
            else        // LS600, LS620LC
            {
                return "Note: The recommended maximum is 1400 x 1400 to minimize vignetting";
            }
        }
    }
}
