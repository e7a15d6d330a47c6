using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// The live window's stage part: the menu entry for the manual stage control and the z-map run
    /// that theAutoSnapTimer steps when no protocol runs.
    /// </summary>
    public partial class LiveImageWindow
    {
        private ManualStageControlForm m_manualStageControlForm;

        /// <summary>Set by the manual stage control on each z-map start.</summary>
        public ZMapRunner zMapRunner { get; set; }

        partial void addStageMenu()
        {
            m_menu.Items.Add(new ToolStripMenuItem("&Stage Control", null, delegate { showManualStageControl(); }));
        }

        private void showManualStageControl()
        {
            if (m_manualStageControlForm == null || m_manualStageControlForm.IsDisposed)
            {
                m_manualStageControlForm = new ManualStageControlForm(this);
                m_manualStageControlForm.Show(this);
            }
            m_manualStageControlForm.Activate();
        }
    }
}
