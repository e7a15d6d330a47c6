using System.Windows.Forms;
using MicroPlateView;

namespace BriroTra
{
    /// <summary>
    /// Shows the specifications of one microplate.
    /// </summary>
    public class LabwareDetailsForm : Form
    {
        public LabwareDetailsForm(MicroPlateParameters microPlateParameters)
        {
            Text = "Labware Details";
            Width = 420;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            TextBox details = new TextBox() { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
            details.Text = microPlateParameters.MicroPlateDetails();
            Button closeButton = new Button() { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(details);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
        }
    }
}
