using System.Windows.Forms;
using MicroPlateView;

namespace BriroTra
{
    /// <summary>
    /// Shows the specifications of one microplate.
    /// </summary>
    public partial class LabwareDetailsForm : Form
    {
        public LabwareDetailsForm(MicroPlateParameters microPlateParameters)
        {
            InitializeComponent();

            detailsTextBox.Text = microPlateParameters.MicroPlateDetails();
        }
    }
}
