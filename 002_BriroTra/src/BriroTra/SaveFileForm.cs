using System;
using System.IO;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// Asks for a file name to save in one folder, listing the files already there with the same
    /// suffix. fileName is the typed name with the suffix added when it is missing.
    /// </summary>
    public partial class SaveFileForm : Form
    {
        private string m_fileSuffix;

        public SaveFileForm(string title, string folder, string fileSuffix)
        {
            InitializeComponent();

            m_fileSuffix = fileSuffix;
            Text = title;
            if (Directory.Exists(folder))
            {
                foreach (string path in Directory.GetFiles(folder, "*." + fileSuffix))
                {
                    existingFilesListBox.Items.Add(Path.GetFileName(path));
                }
            }
        }

        /// <summary>The file name typed, with the suffix.</summary>
        public string fileName
        {
            get
            {
                string name = m_nameTextBox.Text.Trim();
                return name.EndsWith("." + m_fileSuffix, StringComparison.OrdinalIgnoreCase) ? name : name + "." + m_fileSuffix;
            }
        }

        /// <summary>
        /// Picking an existing file puts its name in the name box, to save over it.
        /// </summary>
        private void existingFilesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (existingFilesListBox.SelectedItem != null)
            {
                m_nameTextBox.Text = (string)existingFilesListBox.SelectedItem;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (m_nameTextBox.Text.Trim().Length == 0 || m_nameTextBox.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show(this, "Enter a valid file name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
