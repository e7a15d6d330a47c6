/*
 * Hosts a PanelFormBase inside a tab. The page shows that form's m_panel, copies the form's Text
 * into both its own Text and Name, copies its Tag, and passes disposal and selection through to
 * the wrapped form.
 */
using System.Windows.Forms;

namespace BriroTra
{
    public class ProtocolTabPage : TabPage
    {
        PanelFormBase m_panelFormBase;
        public PanelFormBase panelFormBase { get { return m_panelFormBase; } }

        public ProtocolTabPage(PanelFormBase panelFormBase)
        {
            m_panelFormBase = panelFormBase;

            this.Controls.Add(panelFormBase.m_panel);
            this.Text = panelFormBase.Text;
            this.Name = panelFormBase.Text;
            this.Tag = panelFormBase.Tag;

        }

        /// <summary>
        /// Disposing the page also disposes the wrapped form, so once it is constructed the page
        /// owns that form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_panelFormBase.Dispose();
            }
            base.Dispose(disposing);
        }

        public virtual void onSelected()
        {
            m_panelFormBase.onSelected();
        }
    }
}
