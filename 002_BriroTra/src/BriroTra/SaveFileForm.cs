using System;
using System.IO;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// Asks for a file name to save in one folder, listing the files already there with the same
    /// suffix. fileName is the typed name with the suffix added when it is missing.
    /// </summary>
    public class SaveFileForm : Form
    {
        private TextBox m_nameTextBox = new TextBox();
        private string m_fileSuffix;

        public SaveFileForm(string title, string folder, string fileSuffix)
        {
            m_fileSuffix = fileSuffix;
            Text = title;
            Width = 400;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;

            ListBox existingFiles = new ListBox() { Dock = DockStyle.Fill };
            if (Directory.Exists(folder))
            {
                foreach (string path in Directory.GetFiles(folder, "*." + fileSuffix))
                {
                    existingFiles.Items.Add(Path.GetFileName(path));
                }
            }
            existingFiles.SelectedIndexChanged += delegate
            {
                if (existingFiles.SelectedItem != null)
                {
                    m_nameTextBox.Text = (string)existingFiles.SelectedItem;
                }
            };

            m_nameTextBox.Dock = DockStyle.Top;
            Button okButton = new Button() { Text = "Save", Dock = DockStyle.Right };
            Button cancelButton = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            okButton.Click += okButton_Click;
            Panel buttonPanel = new Panel() { Height = 30, Dock = DockStyle.Bottom };
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            Controls.Add(existingFiles);
            Controls.Add(m_nameTextBox);
            Controls.Add(buttonPanel);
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
