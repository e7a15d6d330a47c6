namespace BriroTra.ProtocolStage {
    partial class ZMapSelectorForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.loadedLabwareNameLabel = new System.Windows.Forms.Label();
            this.selectAllWellsButton = new System.Windows.Forms.Button();
            this.unselectAllWellsButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.microplatePictureBox = new System.Windows.Forms.PictureBox();
            this.microplatePanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.microplatePictureBox)).BeginInit();
            this.microplatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // loadedLabwareNameLabel
            // 
            this.loadedLabwareNameLabel.AutoSize = true;
            this.loadedLabwareNameLabel.Location = new System.Drawing.Point(32, 22);
            this.loadedLabwareNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.loadedLabwareNameLabel.Name = "loadedLabwareNameLabel";
            this.loadedLabwareNameLabel.Size = new System.Drawing.Size(107, 17);
            this.loadedLabwareNameLabel.TabIndex = 392;
            this.loadedLabwareNameLabel.Text = "Labware Name:";
            this.loadedLabwareNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // selectAllWellsButton
            // 
            this.selectAllWellsButton.Location = new System.Drawing.Point(36, 58);
            this.selectAllWellsButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectAllWellsButton.Name = "selectAllWellsButton";
            this.selectAllWellsButton.Size = new System.Drawing.Size(187, 28);
            this.selectAllWellsButton.TabIndex = 394;
            this.selectAllWellsButton.Text = "Select All Locations";
            this.selectAllWellsButton.UseVisualStyleBackColor = true;
            this.selectAllWellsButton.Click += new System.EventHandler(this.selectAllLocationsButton_Click);
            // 
            // unselectAllWellsButton
            // 
            this.unselectAllWellsButton.BackColor = System.Drawing.SystemColors.Control;
            this.unselectAllWellsButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.unselectAllWellsButton.Location = new System.Drawing.Point(231, 58);
            this.unselectAllWellsButton.Margin = new System.Windows.Forms.Padding(4);
            this.unselectAllWellsButton.Name = "unselectAllWellsButton";
            this.unselectAllWellsButton.Size = new System.Drawing.Size(187, 28);
            this.unselectAllWellsButton.TabIndex = 395;
            this.unselectAllWellsButton.Text = "Un-Select All Locations";
            this.unselectAllWellsButton.UseVisualStyleBackColor = false;
            this.unselectAllWellsButton.Click += new System.EventHandler(this.unselectAllLocationsButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(467, 20);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(91, 28);
            this.okButton.TabIndex = 396;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(467, 55);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(91, 28);
            this.cancelButton.TabIndex = 397;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // microplatePictureBox
            // 
            this.microplatePictureBox.Location = new System.Drawing.Point(0, 1);
            this.microplatePictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.microplatePictureBox.Name = "microplatePictureBox";
            this.microplatePictureBox.Size = new System.Drawing.Size(208, 158);
            this.microplatePictureBox.TabIndex = 0;
            this.microplatePictureBox.TabStop = false;
            this.microplatePictureBox.Click += new System.EventHandler(this.microplatePictureBox_Click);
            this.microplatePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.microplatePictureBox_Paint);
            // 
            // microplatePanel
            // 
            this.microplatePanel.AutoScroll = true;
            this.microplatePanel.Controls.Add(this.microplatePictureBox);
            this.microplatePanel.Location = new System.Drawing.Point(36, 113);
            this.microplatePanel.Margin = new System.Windows.Forms.Padding(4);
            this.microplatePanel.Name = "microplatePanel";
            this.microplatePanel.Size = new System.Drawing.Size(404, 278);
            this.microplatePanel.TabIndex = 399;
            // 
            // ZMapSelectorForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMargin = new System.Drawing.Size(30, 30);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(576, 470);
            this.Controls.Add(this.microplatePanel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.unselectAllWellsButton);
            this.Controls.Add(this.selectAllWellsButton);
            this.Controls.Add(this.loadedLabwareNameLabel);
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(594, 515);
            this.Name = "ZMapSelectorForm";
            this.ShowIcon = false;
            this.Tag = "ZMapSelection.htm#";
            this.Text = "Z-Map Selection";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ZMapSelectorForm_HelpButtonClicked);
            this.ResizeEnd += new System.EventHandler(this.ZMapSelectorForm_ResizeEnd);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ZMapSelectorForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.microplatePictureBox)).EndInit();
            this.microplatePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label loadedLabwareNameLabel;
        private System.Windows.Forms.Button selectAllWellsButton;
        private System.Windows.Forms.Button unselectAllWellsButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.PictureBox microplatePictureBox;
        private System.Windows.Forms.Panel microplatePanel;
    }
}
