using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// The live window's protocol part: its menu opens the protocol window, which this window's
    /// protocolRunner runs.
    /// </summary>
    public partial class LiveImageWindow
    {
        protected ProtocolParameters m_protocolParameters = new ProtocolParameters();
        protected ProtocolTabbedForm m_protocolTabbedForm;

        partial void addProtocolMenu()
        {
            m_menu.Items.Add(new ToolStripMenuItem("&Protocol...", null, delegate { showProtocolWindow(); }));
        }

        /// <summary>
        /// Shows the protocol window, creating it the first time. Closing it only hides it, so a
        /// running protocol and its edits are kept.
        /// </summary>
        public ProtocolTabbedForm showProtocolWindow()
        {
            if (m_protocolTabbedForm == null || m_protocolTabbedForm.IsDisposed)
            {
                m_protocolTabbedForm = new ProtocolTabbedForm(this, m_protocolParameters, manualMicroscopeParameters, m_protocolRunner);
                m_protocolTabbedForm.MdiParent = MdiParent;
            }
            m_protocolTabbedForm.Show();
            m_protocolTabbedForm.BringToFront();
            return m_protocolTabbedForm;
        }
    }
}
