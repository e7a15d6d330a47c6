/*
 * Dialog for choosing the installed objective from an editable list. Add, update and delete act on
 * the list-box items. Only OK copies the list-box contents back into the caller's list and records
 * the choice in selectedObjective. Selecting an item shows its values, with the field of view
 * rescaled to the current image size.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BriroTra
{
    public partial class ObjectiveLensSelection : Form
    {
        #region Implementation

        /// <summary>
        /// The caller's own list object, not a copy; okButton_Click rewrites its contents in place.
        /// </summary>
        private List<ObjectiveLensItem> m_objectiveList;
        private ObjectiveLensItem m_selectedObjective;
        private readonly int m_imageSizePixels;

        public ObjectiveLensItem selectedObjective { get { return m_selectedObjective; } }

        private ObjectiveLensItem[] m_objectiveLensList = new ObjectiveLensItem[0];

        /// <summary>
        /// selectedObjective must not be null, because its ToString is searched for. FindString
        /// picks the first item whose text starts with that string, ignoring case. The built-in
        /// items are appended afterwards, so they cannot shift the selected index.
        /// </summary>
        public ObjectiveLensSelection(ref List<ObjectiveLensItem> objectiveList, ObjectiveLensItem selectedObjective, int imageSizePixels)
        {
            InitializeComponent();

            m_objectiveList = objectiveList;
            m_imageSizePixels = imageSizePixels;

            foreach (var item in m_objectiveList)
                objectiveListBox.Items.Add(item);

            int index = objectiveListBox.FindString(selectedObjective.ToString());
            if (-1 != index)
                objectiveListBox.SelectedIndex = index;

            imageSizeTextBox.Text = string.Format("{0}x{1}", m_imageSizePixels, m_imageSizePixels);
            this.addBuiltInObjectiveList();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Is an item selected?
            if (-1 == objectiveListBox.SelectedIndex) 
            
            {
                MessageBox.Show("Select an item in the list-box.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The OK button's DialogResult is already applied to the form before this handler
                // runs. Resetting it to None keeps the dialog open.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // Copy items to global list
            m_objectiveList.Clear();
            // Rebuilds the caller's list in list-box order, so additions and deletions take effect
            // only here.
            foreach (ObjectiveLensItem item in objectiveListBox.Items)
                m_objectiveList.Add(item);

            // Update selected objective
            m_selectedObjective = (ObjectiveLensItem)objectiveListBox.SelectedItem;
        }

        private void addItemButton_Click(object sender, EventArgs e)
        {
            float magnification = float.Parse(objectiveMagnificationComboBox.Text);
            // NA and both autofocus step sizes are set to 0. The image size is the dialog's
            // current one, which the FOV value belongs to.
            ObjectiveLensItem newItem = new ObjectiveLensItem(magnification,
                                                              descriptionTextBox.Text,
                                                              (float)fovNumericUpDown.Value,
                                                              m_imageSizePixels,
                                                              0.0f,
                                                              0.0f,
                                                              0.0f);
            objectiveListBox.Items.Add(newItem);
        }

        private void updateItemButton_Click(object sender, EventArgs e)
        {
            if (-1 == objectiveListBox.SelectedIndex) 
            {
                MessageBox.Show("No items is selected.", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Update the item
            float magnification = float.Parse(objectiveMagnificationComboBox.Text);
            // Changed in place: the list box holds the caller's objects, so the new values show in
            // the caller's list even if the dialog is then cancelled.
            ObjectiveLensItem itemToUpdate = (ObjectiveLensItem)objectiveListBox.SelectedItem;

            itemToUpdate.objectiveMagnification = magnification;
            itemToUpdate.objectiveDescription = descriptionTextBox.Text;
            itemToUpdate.objectiveFieldOfView = (float)fovNumericUpDown.Value;
            itemToUpdate.objectiveImageSize = m_imageSizePixels;
            // Reassigning the same object makes the list box re-read its ToString, so the
            // displayed text follows the edits.
            objectiveListBox.Items[objectiveListBox.SelectedIndex] = itemToUpdate;

        }

        private void deleteSelectedItemButton_Click(object sender, EventArgs e)
        {
            if (-1 == objectiveListBox.SelectedIndex)
            {
                MessageBox.Show("No items is selected.", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Remove the item
            objectiveListBox.Items.RemoveAt(objectiveListBox.SelectedIndex);
            m_selectedObjective = null;
        }

        private void objectiveListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = objectiveListBox.SelectedIndex;
            if (-1 != index)
                 {
                try
                {
                    ObjectiveLensItem item = (ObjectiveLensItem)objectiveListBox.SelectedItem;
                    objectiveMagnificationComboBox.Text = item.objectiveMagnification.ToString("0.0");
                    magnificationTextBox.Text = item.objectiveMagnification.ToString("0.0");
                    descriptionTextBox.Text = item.objectiveDescription;
                    // NumericUpDown throws when the value is outside its Minimum to Maximum range.
                    // The catch then skips the remaining fields, and the old FOV text stays.
                    fovNumericUpDown.Value = (decimal)item.objectiveFieldOfView;

                    // Convert field of view to the selected image-size.
                    float FOV = item.objectiveFieldOfView * (float)m_imageSizePixels / (float)(item.objectiveImageSize);
                    if (Properties.Settings.Default.lumascopeVersion == 1 || Properties.Settings.Default.lumascopeVersion == 0)
                        FOV *= 1.5082957f;

                    fovForCurrentImageSizeTextBox.Text = FOV.ToString("0.00");
                }
                catch
                {}
            }
        }
        #endregion

        private void ObjectiveLensSelection_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // sender is the form, whose Tag, set in InitializeComponent, names the help topic.
            String tag = (String)((Control)sender).Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, tag);

        }

        private void ObjectiveLensSelection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            String tag = (String)((Control)sender).Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, tag);

        }

        private void addBuiltInObjectiveListButton_Click(object sender, EventArgs e)
        {
            this.addBuiltInObjectiveList();
        }

        /// <summary>
        /// Skips any entry that is value-equal, under ==, to an item already in the list box, so
        /// repeated calls add no duplicates.
        /// </summary>
        private void addBuiltInObjectiveList()
        {
            foreach (var item in m_objectiveLensList)
                if (alreadyInList(item) == false)
                    objectiveListBox.Items.Add(item);
        }

        private bool alreadyInList(ObjectiveLensItem objectiveLensItem)
        {
            bool rv = false;
            foreach (var obj in objectiveListBox.Items)
                if (objectiveLensItem == (ObjectiveLensItem)obj)
                    rv = true;
            return rv;
        }
    }
}
