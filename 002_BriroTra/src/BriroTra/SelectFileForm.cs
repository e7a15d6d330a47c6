using System;
using System.IO;
using System.Windows.Forms;

namespace LumaViewClasses
{
    /// <summary>
    /// Lists the files of one folder that have a given suffix. Selecting a file shows it through
    /// listBoxSelectedIndexChanged; double-clicking or OK accepts it as selectedFilePath.
    /// </summary>
    public class SelectFileForm : Form
    {
        private ListBox m_listBox = new ListBox();
        private RichTextBox m_richTextBox = new RichTextBox();
        private string m_folder;

        public SelectFileForm(string title, string folder, string fileSuffix)
        {
            m_folder = folder;
            Text = title;
            Width = 480;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;

            Button okButton = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancelButton = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttonPanel = new Panel() { Height = 30, Dock = DockStyle.Bottom };
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            m_listBox.Dock = DockStyle.Left;
            m_listBox.Width = 200;
            m_richTextBox.Dock = DockStyle.Fill;
            m_richTextBox.ReadOnly = true;
            Controls.Add(m_richTextBox);
            Controls.Add(m_listBox);
            Controls.Add(buttonPanel);

            if (Directory.Exists(folder))
            {
                foreach (string path in Directory.GetFiles(folder, "*." + fileSuffix))
                {
                    m_listBox.Items.Add(Path.GetFileName(path));
                }
            }
            m_listBox.SelectedIndexChanged += delegate { listBoxSelectedIndexChanged(m_richTextBox, selectedFilePath); };
            m_listBox.MouseDoubleClick += listBox_MouseDoubleClick;
        }

        /// <summary>The chosen file's full path, or an empty string when none is selected.</summary>
        public string selectedFilePath
        {
            get { return m_listBox.SelectedItem == null ? string.Empty : Path.Combine(m_folder, (string)m_listBox.SelectedItem); }
        }

        public virtual void listBoxSelectedIndexChanged(RichTextBox richTextBox, string selectedFilePath)
        {
            richTextBox.Text = selectedFilePath;
        }

        public virtual void listBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_listBox.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
