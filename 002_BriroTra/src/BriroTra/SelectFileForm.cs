using System;
using System.IO;
using System.Windows.Forms;

namespace LumaViewClasses
{
    /// <summary>
    /// Lists the files of one folder that have a given suffix. Selecting a file shows it through
    /// listBoxSelectedIndexChanged; double-clicking or OK accepts it as selectedFilePath.
    /// </summary>
    public partial class SelectFileForm : Form
    {
        private string m_folder;

        public SelectFileForm(string title, string folder, string fileSuffix)
        {
            InitializeComponent();

            m_folder = folder;
            Text = title;
            if (Directory.Exists(folder))
            {
                foreach (string path in Directory.GetFiles(folder, "*." + fileSuffix))
                {
                    m_listBox.Items.Add(Path.GetFileName(path));
                }
            }
        }

        /// <summary>The chosen file's full path, or an empty string when none is selected.</summary>
        public string selectedFilePath
        {
            get
            {
                if (m_listBox.SelectedItem == null)
                {
                    return string.Empty;
                }
                return Path.Combine(m_folder, (string)m_listBox.SelectedItem);
            }
        }

        private void m_listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxSelectedIndexChanged(m_richTextBox, selectedFilePath);
        }

        /// <summary>
        /// Shows the selected file; this form shows its path, a derived form may show its contents.
        /// </summary>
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
