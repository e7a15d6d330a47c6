/*
 * A radio button that asks for Yes/No confirmation before it becomes checked. A click reaches the
 * base RadioButton only when the user answers Yes, so answering No leaves the group's selection as
 * it was.
 */
using System;
using System.Windows.Forms;

namespace BriroTra
{
    public partial class RadioButtonWithConfirmDialog : RadioButton
    {
        public RadioButtonWithConfirmDialog()
        {
            InitializeComponent();

            this.m_text = "Click Yes to confirm.\nClick No to cancel.";
            this.m_caption = "Confirm selection...";
            this.m_enableDlg = true;
        }

        private string m_text;
        private string m_caption;

        private bool m_enableDlg;
        public bool EnableDialog
        {
            get
            {
                return m_enableDlg;
            }
            set
            {
                m_enableDlg = value;
            }
        }

        /// <summary>
        /// Replaces the message and caption used by later confirmations; the constructor sets the
        /// defaults.
        /// </summary>
        public void SetDialogArgs(string text, string caption)
      {
         m_text = text;
         m_caption = caption;
      }

        protected override void OnClick(EventArgs e)
        {
         // Clicks on a button that is already checked, or made while EnableDialog is false, go
         // straight to the base handler with no dialog.
         if (m_enableDlg && ! this.Checked)
         {
            DialogResult result = MessageBox.Show(m_text, m_caption, MessageBoxButtons.YesNo);
            if ( DialogResult.Yes == result )
               base.OnClick(e);
         }
         else
             base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
    }
}
