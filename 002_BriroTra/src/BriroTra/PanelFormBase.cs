/*
 * Base form whose virtual notification hooks do nothing by default, so subclasses override only
 * the protocol start, field change, selection and image-saved events they need, and share the
 * public m_panel field.
 */
using System.Windows.Forms;

namespace BriroTra
{
    public class PanelFormBase : Form
    {

        public Panel m_panel;

        public virtual void whenProtocolStarts()
        {

        }


        public virtual void onProtocolFieldChanged()
        {

        }

        public virtual void onSelected()
        {

        }

        public virtual void onImageFileSaved(string imageFilePath, int sequenceNumber, string wellTileDescription, string ledChannelDescription)
        {

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelFormBase
            // 
            this.ClientSize = new System.Drawing.Size(292, 231);
            this.Name = "PanelFormBase";
            this.ResumeLayout(false);
        }
    }
}
