/*
 * Shows and edits the protocol tab inside a ProtocolTabbedForm, reading the protocol name and user
 * notes from the parent's ProtocolParameters and writing the notes back. Edits to the notes are
 * passed to the parent through protocolFieldChanged. Load Existing opens SelectProtocolFileForm,
 * which previews each file it lists, then hands the chosen path to the parent to load. Clear
 * Existing lets the user save first, then resets the shared parameters, refreshes the UI and marks
 * the blank protocol as saved.
 */
using LumaViewClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BriroTra
{
    public class ProtocolPanelForm : PanelFormBase
    {
        private ProtocolTabbedForm m_parentForm;

        private IContainer components;
        private Panel panel1;
        private Button clearExistingProtocolButton;
        private Button selectExistingProtocolButton;
        private RichTextBox userNoteRichTextBox;
        private Label label3;
        private OpenFileDialog openFileDialog;

        private FolderBrowserDialog m_dlgFolderBrowser;

        private Label label1;
        private Label protocolNameLabel;

        public ProtocolPanelForm(ProtocolTabbedForm parentForm)
        {
            InitializeComponent();
            // Set only after InitializeComponent, because panel1 is null until that method creates
            // it.
            m_panel = panel1;
            m_parentForm = parentForm;
        }

        public void UpdateProtocolFilePathTextBox()
        {
        }

        public void LoadDataFromProtocolParametersObject()
        {
            try
            {
                // The name is shown in a label, so it is read-only here; only the notes can be
                // edited.
                protocolNameLabel.Text = m_parentForm.ProtocolParameters.ProtocolName;
                userNoteRichTextBox.Text = m_parentForm.ProtocolParameters.UserNotes;

                // The designer starts this button disabled, so it becomes usable only after a load
                // gets past both field assignments without throwing.
                clearExistingProtocolButton.Enabled = true;
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed, so the fields may be left partly
                // filled.
                MessageBox.Show(string.Format("There was a problem loading the 'Protocol Tab' fields.\nYou may wish to inspect them.\nError message: {0}", ex.Message),
                    "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void SaveFieldsToProtocolParametersObject()
        {
            // The name is copied from the parameters to the label, the opposite direction from the
            // notes on the next line, so this method never changes the stored name.
            protocolNameLabel.Text = m_parentForm.ProtocolParameters.ProtocolName;
            m_parentForm.ProtocolParameters.UserNotes = userNoteRichTextBox.Text;
        }

        public void SetControlEditabilityState(bool enabled)
        {
            userNoteRichTextBox.Enabled = enabled;
            selectExistingProtocolButton.Enabled = enabled;
            clearExistingProtocolButton.Enabled = enabled;
        }

        /// <summary>
        /// Wired to the notes box's TextChanged, so it also fires when
        /// LoadDataFromProtocolParametersObject sets the notes text.
        /// </summary>
        public void protocolFieldChanged(object sender, EventArgs e)
        {
            m_parentForm.protocolFieldChanged(sender, e);
        }

        private void selectExistingProtocolButton_Click(object sender, EventArgs e)
        {
            SelectProtocolFileForm dlg = new SelectProtocolFileForm("Select Protocol File", Globals.protocolConfigurationFolder, "epf");
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The path is stored on the parent first because LoadDataFromFile takes no
                // argument.
                m_parentForm.ProtocolFilePath = dlg.selectedFilePath;
                System.Diagnostics.Trace.WriteLine(" PPF.selectExistingProtocol made it to line 145 before PTFloadData");
                m_parentForm.LoadDataFromFile();
            }

        }

        private void clearExistingProtocolButton_Click(object sender, EventArgs e)
        {
            CreateNewProtocol();
        }

        private void CreateNewProtocol()
        {
            // Allow the user to save if data has changed ...
            m_parentForm.SaveDataIfNeeded(true);

            // Runs after the save prompt so that unsaved edits can be kept before the parameters
            // are reset.
            m_parentForm.ProtocolParameters.Initialize();

            m_parentForm.LoadDataToUIFromProtocolParametersObject();
            m_parentForm.ProtocolFilePath = "";
            // Done last: refreshing the UI sets the notes text, which raises TextChanged and
            // reaches the parent, so marking the data as saved here leaves the blank protocol
            // unchanged.
            m_parentForm.ProtocolParameters.SetDataToSaved();
        }

        private void incrementalIdCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void imageFilesDestinationFolderButton_Click(object sender, EventArgs e)
        {
            m_dlgFolderBrowser.ShowDialog();
        }

        public void updateStatusToGui()
        {
        }

        private void ProtocolPanelForm_Load(object sender, EventArgs e)
        {
        }

        #region Windows code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            protocolNameLabel = new Label();
            label1 = new Label();
            selectExistingProtocolButton = new Button();
            clearExistingProtocolButton = new Button();
            userNoteRichTextBox = new RichTextBox();
            label3 = new Label();
            openFileDialog = new OpenFileDialog();
            m_dlgFolderBrowser = new FolderBrowserDialog();
            panel1.SuspendLayout();
            SuspendLayout();
            //
            // panel1
            //
            panel1.Controls.Add(protocolNameLabel);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(selectExistingProtocolButton);
            panel1.Controls.Add(clearExistingProtocolButton);
            panel1.Controls.Add(userNoteRichTextBox);
            panel1.Controls.Add(label3);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(623, 400);
            panel1.TabIndex = 0;
            //
            // protocolNameLabel
            //
            protocolNameLabel.AutoSize = true;
            protocolNameLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            protocolNameLabel.Location = new Point(270, 29);
            protocolNameLabel.Name = "protocolNameLabel";
            protocolNameLabel.Size = new Size(0, 13);
            protocolNameLabel.TabIndex = 307;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(161, 29);
            label1.Name = "label1";
            label1.Size = new Size(80, 13);
            label1.TabIndex = 305;
            label1.Text = "Protocol Name:";
            //
            // selectExistingProtocolButton
            //
            selectExistingProtocolButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            selectExistingProtocolButton.Location = new Point(28, 24);
            selectExistingProtocolButton.Name = "selectExistingProtocolButton";
            selectExistingProtocolButton.Size = new Size(113, 23);
            selectExistingProtocolButton.TabIndex = 301;
            selectExistingProtocolButton.Text = "Load Existing";
            selectExistingProtocolButton.UseVisualStyleBackColor = true;
            selectExistingProtocolButton.Click += selectExistingProtocolButton_Click;
            //
            // clearExistingProtocolButton
            //
            clearExistingProtocolButton.Enabled = false;
            clearExistingProtocolButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            clearExistingProtocolButton.ForeColor = SystemColors.ControlText;
            clearExistingProtocolButton.Location = new Point(28, 54);
            clearExistingProtocolButton.Name = "clearExistingProtocolButton";
            clearExistingProtocolButton.Size = new Size(113, 23);
            clearExistingProtocolButton.TabIndex = 304;
            clearExistingProtocolButton.Text = "Clear Existing";
            clearExistingProtocolButton.UseVisualStyleBackColor = true;
            clearExistingProtocolButton.Click += clearExistingProtocolButton_Click;
            //
            // userNoteRichTextBox
            //
            userNoteRichTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            userNoteRichTextBox.Location = new Point(28, 119);
            userNoteRichTextBox.Name = "userNoteRichTextBox";
            userNoteRichTextBox.Size = new Size(566, 61);
            userNoteRichTextBox.TabIndex = 299;
            userNoteRichTextBox.Text = "";
            userNoteRichTextBox.TextChanged += protocolFieldChanged;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(29, 101);
            label3.Name = "label3";
            label3.Size = new Size(63, 13);
            label3.TabIndex = 298;
            label3.Text = "User Notes:";
            //
            // openFileDialog
            //
            openFileDialog.Filter = "Landeza Protocol Files|*.epf";
            //
            // ProtocolPanelForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(623, 400);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimumSize = new Size(639, 439);
            Name = "ProtocolPanelForm";
            Tag = "ProtocolProtocolTab.htm#";
            Text = "Information";
            Load += ProtocolPanelForm_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// File picker for protocol files that previews each selection's name and notes.
    /// </summary>
    public class SelectProtocolFileForm : SelectFileForm
    {
        private ProtocolParameters m_protocolParameters;
        public ProtocolParameters selectedProtocolParameters { get { return m_protocolParameters; } }

        public SelectProtocolFileForm(string title, string folder, string fileSuffix) : base(title, folder, fileSuffix)
        {
            // A single ProtocolParameters is reused for every preview, so
            // selectedProtocolParameters holds the last file previewed.
            m_protocolParameters = new ProtocolParameters();
        }

        public override void listBoxSelectedIndexChanged(RichTextBox richTextBox, string selectedFilePath)
        {
            // A path that does not exist leaves the preview text as it was.
            if (File.Exists(selectedFilePath))
            {
                m_protocolParameters.LoadDataFromFile(selectedFilePath);
                richTextBox.Text = m_protocolParameters.ProtocolName + "\r\n" + m_protocolParameters.UserNotes; 
            }
        }
        public override void listBox_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            // An empty Text means no list item is selected; setting DialogResult to None keeps the
            // modal dialog open, while OK closes it.
            if (listBox.Text.Length == 0)
            {
                MessageBox.Show("You must select a file.", "Select File", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
    }
}
