namespace BriroTra
{
    partial class ObjectiveLensSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.fovNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.fieldOfViewLabel = new System.Windows.Forms.Label();
            this.magnificationLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.objectiveDescriptionLabel = new System.Windows.Forms.Label();
            this.objectiveListBox = new System.Windows.Forms.ListBox();
            this.addItemButton = new System.Windows.Forms.Button();
            this.deleteSelectedItemButton = new System.Windows.Forms.Button();
            this.updateItemButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.addBuiltInObjectiveListButton = new System.Windows.Forms.Button();
            this.objectiveMagnificationComboBox = new System.Windows.Forms.ComboBox();
            this.imageSizeTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fovForCurrentImageSizeTextBox = new System.Windows.Forms.TextBox();
            this.magnificationTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fovNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(323, 448);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 28);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // fovNumericUpDown
            // 
            this.fovNumericUpDown.DecimalPlaces = 3;
            this.fovNumericUpDown.Enabled = false;
            this.fovNumericUpDown.ForeColor = System.Drawing.Color.DarkGreen;
            this.fovNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.fovNumericUpDown.Location = new System.Drawing.Point(899, 345);
            this.fovNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.fovNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.fovNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.fovNumericUpDown.Name = "fovNumericUpDown";
            this.fovNumericUpDown.Size = new System.Drawing.Size(113, 22);
            this.fovNumericUpDown.TabIndex = 3;
            this.fovNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.fovNumericUpDown.Visible = false;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(192, 448);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 28);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // fieldOfViewLabel
            // 
            this.fieldOfViewLabel.AutoSize = true;
            this.fieldOfViewLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fieldOfViewLabel.Location = new System.Drawing.Point(639, 201);
            this.fieldOfViewLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fieldOfViewLabel.Name = "fieldOfViewLabel";
            this.fieldOfViewLabel.Size = new System.Drawing.Size(305, 17);
            this.fieldOfViewLabel.TabIndex = 12;
            this.fieldOfViewLabel.Text = "FOV (Field of View) at current image size (mm):";
            // 
            // magnificationLabel
            // 
            this.magnificationLabel.AutoSize = true;
            this.magnificationLabel.Location = new System.Drawing.Point(639, 146);
            this.magnificationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.magnificationLabel.Name = "magnificationLabel";
            this.magnificationLabel.Size = new System.Drawing.Size(95, 17);
            this.magnificationLabel.TabIndex = 11;
            this.magnificationLabel.Text = "Magnification:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(749, 100);
            this.descriptionTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.descriptionTextBox.MaxLength = 50;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.Size = new System.Drawing.Size(343, 22);
            this.descriptionTextBox.TabIndex = 1;
            // 
            // objectiveDescriptionLabel
            // 
            this.objectiveDescriptionLabel.AutoSize = true;
            this.objectiveDescriptionLabel.Location = new System.Drawing.Point(639, 103);
            this.objectiveDescriptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.objectiveDescriptionLabel.Name = "objectiveDescriptionLabel";
            this.objectiveDescriptionLabel.Size = new System.Drawing.Size(83, 17);
            this.objectiveDescriptionLabel.TabIndex = 9;
            this.objectiveDescriptionLabel.Text = "Description:";
            // 
            // objectiveListBox
            // 
            this.objectiveListBox.FormattingEnabled = true;
            this.objectiveListBox.HorizontalScrollbar = true;
            this.objectiveListBox.ItemHeight = 16;
            this.objectiveListBox.Location = new System.Drawing.Point(28, 49);
            this.objectiveListBox.Margin = new System.Windows.Forms.Padding(4);
            this.objectiveListBox.Name = "objectiveListBox";
            this.objectiveListBox.Size = new System.Drawing.Size(572, 372);
            this.objectiveListBox.TabIndex = 0;
            this.objectiveListBox.SelectedIndexChanged += new System.EventHandler(this.objectiveListBox_SelectedIndexChanged);
            // 
            // addItemButton
            // 
            this.addItemButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.addItemButton.Location = new System.Drawing.Point(651, 341);
            this.addItemButton.Margin = new System.Windows.Forms.Padding(4);
            this.addItemButton.Name = "addItemButton";
            this.addItemButton.Size = new System.Drawing.Size(185, 28);
            this.addItemButton.TabIndex = 5;
            this.addItemButton.Text = "Add Item";
            this.addItemButton.UseVisualStyleBackColor = true;
            this.addItemButton.Visible = false;
            this.addItemButton.Click += new System.EventHandler(this.addItemButton_Click);
            // 
            // deleteSelectedItemButton
            // 
            this.deleteSelectedItemButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.deleteSelectedItemButton.Location = new System.Drawing.Point(651, 430);
            this.deleteSelectedItemButton.Margin = new System.Windows.Forms.Padding(4);
            this.deleteSelectedItemButton.Name = "deleteSelectedItemButton";
            this.deleteSelectedItemButton.Size = new System.Drawing.Size(185, 28);
            this.deleteSelectedItemButton.TabIndex = 7;
            this.deleteSelectedItemButton.Text = "Delete Selected Item";
            this.deleteSelectedItemButton.UseVisualStyleBackColor = true;
            this.deleteSelectedItemButton.Visible = false;
            this.deleteSelectedItemButton.Click += new System.EventHandler(this.deleteSelectedItemButton_Click);
            // 
            // updateItemButton
            // 
            this.updateItemButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.updateItemButton.Location = new System.Drawing.Point(651, 383);
            this.updateItemButton.Margin = new System.Windows.Forms.Padding(4);
            this.updateItemButton.Name = "updateItemButton";
            this.updateItemButton.Size = new System.Drawing.Size(185, 28);
            this.updateItemButton.TabIndex = 6;
            this.updateItemButton.Text = "Update Selected Item";
            this.updateItemButton.UseVisualStyleBackColor = true;
            this.updateItemButton.Visible = false;
            this.updateItemButton.Click += new System.EventHandler(this.updateItemButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(484, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "Available Objective Lens (select the one that is installed in the Lumascope):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(647, 283);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(179, 17);
            this.label2.TabIndex = 15;
            this.label2.Text = "Current image size (pixels):";
            // 
            // addBuiltInObjectiveListButton
            // 
            this.addBuiltInObjectiveListButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.addBuiltInObjectiveListButton.Location = new System.Drawing.Point(643, 49);
            this.addBuiltInObjectiveListButton.Margin = new System.Windows.Forms.Padding(4);
            this.addBuiltInObjectiveListButton.Name = "addBuiltInObjectiveListButton";
            this.addBuiltInObjectiveListButton.Size = new System.Drawing.Size(329, 28);
            this.addBuiltInObjectiveListButton.TabIndex = 16;
            this.addBuiltInObjectiveListButton.Text = "Add Built-In Objective List";
            this.addBuiltInObjectiveListButton.UseVisualStyleBackColor = true;
            this.addBuiltInObjectiveListButton.Visible = false;
            this.addBuiltInObjectiveListButton.Click += new System.EventHandler(this.addBuiltInObjectiveListButton_Click);
            // 
            // objectiveMagnificationComboBox
            // 
            this.objectiveMagnificationComboBox.Enabled = false;
            this.objectiveMagnificationComboBox.ForeColor = System.Drawing.Color.Lime;
            this.objectiveMagnificationComboBox.FormattingEnabled = true;
            this.objectiveMagnificationComboBox.Items.AddRange(new object[] {
            "1.25",
            "1.5",
            "2.5",
            "4.0",
            "10.0",
            "20.0",
            "40.0",
            "60.0",
            "100.0"});
            this.objectiveMagnificationComboBox.Location = new System.Drawing.Point(899, 385);
            this.objectiveMagnificationComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.objectiveMagnificationComboBox.Name = "objectiveMagnificationComboBox";
            this.objectiveMagnificationComboBox.Size = new System.Drawing.Size(160, 24);
            this.objectiveMagnificationComboBox.TabIndex = 17;
            this.objectiveMagnificationComboBox.Visible = false;
            // 
            // imageSizeTextBox
            // 
            this.imageSizeTextBox.Location = new System.Drawing.Point(845, 279);
            this.imageSizeTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.imageSizeTextBox.Name = "imageSizeTextBox";
            this.imageSizeTextBox.ReadOnly = true;
            this.imageSizeTextBox.Size = new System.Drawing.Size(112, 22);
            this.imageSizeTextBox.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DarkGreen;
            this.label3.Location = new System.Drawing.Point(648, 472);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(371, 17);
            this.label3.TabIndex = 19;
            this.label3.Text = "Note: Enter FOV values only for the displayed image size.";
            this.label3.Visible = false;
            // 
            // fovForCurrentImageSizeTextBox
            // 
            this.fovForCurrentImageSizeTextBox.Location = new System.Drawing.Point(643, 225);
            this.fovForCurrentImageSizeTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.fovForCurrentImageSizeTextBox.Name = "fovForCurrentImageSizeTextBox";
            this.fovForCurrentImageSizeTextBox.ReadOnly = true;
            this.fovForCurrentImageSizeTextBox.Size = new System.Drawing.Size(112, 22);
            this.fovForCurrentImageSizeTextBox.TabIndex = 20;
            // 
            // magnificationTextBox
            // 
            this.magnificationTextBox.Location = new System.Drawing.Point(749, 143);
            this.magnificationTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.magnificationTextBox.Name = "magnificationTextBox";
            this.magnificationTextBox.ReadOnly = true;
            this.magnificationTextBox.Size = new System.Drawing.Size(112, 22);
            this.magnificationTextBox.TabIndex = 21;
            // 
            // ObjectiveLensSelection
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(1111, 508);
            this.Controls.Add(this.magnificationTextBox);
            this.Controls.Add(this.fovForCurrentImageSizeTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.imageSizeTextBox);
            this.Controls.Add(this.objectiveMagnificationComboBox);
            this.Controls.Add(this.addBuiltInObjectiveListButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.updateItemButton);
            this.Controls.Add(this.deleteSelectedItemButton);
            this.Controls.Add(this.addItemButton);
            this.Controls.Add(this.objectiveListBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.fovNumericUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fieldOfViewLabel);
            this.Controls.Add(this.magnificationLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.objectiveDescriptionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1129, 553);
            this.Name = "ObjectiveLensSelection";
            this.ShowIcon = false;
            this.Tag = "ObjectiveLensSelection.htm#";
            this.Text = "Objective Lens Selection";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ObjectiveLensSelection_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ObjectiveLensSelection_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.fovNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.NumericUpDown fovNumericUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label fieldOfViewLabel;
        private System.Windows.Forms.Label magnificationLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label objectiveDescriptionLabel;
        private System.Windows.Forms.ListBox objectiveListBox;
        private System.Windows.Forms.Button addItemButton;
        private System.Windows.Forms.Button deleteSelectedItemButton;
        private System.Windows.Forms.Button updateItemButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button addBuiltInObjectiveListButton;
        private System.Windows.Forms.ComboBox objectiveMagnificationComboBox;

        private System.Windows.Forms.TextBox imageSizeTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox fovForCurrentImageSizeTextBox;
        private System.Windows.Forms.TextBox magnificationTextBox;
    }
}
