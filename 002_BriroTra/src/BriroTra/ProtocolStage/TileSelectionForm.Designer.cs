namespace BriroTra.ProtocolStage
{
    partial class TileSelectionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TileSelectionForm));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tilingComboBox = new System.Windows.Forms.ComboBox();
            this.objectivePowerLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.selectAllTilesButton = new System.Windows.Forms.Button();
            this.unselectAllTilesButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(23, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(389, 341);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // tilingComboBox
            // 
            this.tilingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tilingComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tilingComboBox.FormattingEnabled = true;
            this.tilingComboBox.Items.AddRange(new object[] {
            "2x2",
            "3x3",
            "4x4",
            "5x5",
            "6x6",
            "7x7",
            "8x8",
            "9x9",
            "10x10"});
            this.tilingComboBox.Location = new System.Drawing.Point(13, 410);
            this.tilingComboBox.Name = "tilingComboBox";
            this.tilingComboBox.Size = new System.Drawing.Size(91, 21);
            this.tilingComboBox.TabIndex = 391;
            this.tilingComboBox.SelectedIndexChanged += new System.EventHandler(this.tilingComboBox_SelectedIndexChanged);
            // 
            // objectivePowerLabel
            // 
            this.objectivePowerLabel.AutoSize = true;
            this.objectivePowerLabel.Location = new System.Drawing.Point(13, 350);
            this.objectivePowerLabel.Name = "objectivePowerLabel";
            this.objectivePowerLabel.Size = new System.Drawing.Size(64, 13);
            this.objectivePowerLabel.TabIndex = 392;
            this.objectivePowerLabel.Text = "Objective = ";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(222, 410);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 410;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(121, 410);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(84, 23);
            this.okButton.TabIndex = 409;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // selectAllTilesButton
            // 
            this.selectAllTilesButton.Location = new System.Drawing.Point(15, 373);
            this.selectAllTilesButton.Name = "selectAllTilesButton";
            this.selectAllTilesButton.Size = new System.Drawing.Size(115, 23);
            this.selectAllTilesButton.TabIndex = 411;
            this.selectAllTilesButton.Text = "Select all tiles";
            this.selectAllTilesButton.UseVisualStyleBackColor = true;
            this.selectAllTilesButton.Click += new System.EventHandler(this.selectAllTilesButton_Click);
            // 
            // unselectAllTilesButton
            // 
            this.unselectAllTilesButton.Location = new System.Drawing.Point(148, 373);
            this.unselectAllTilesButton.Name = "unselectAllTilesButton";
            this.unselectAllTilesButton.Size = new System.Drawing.Size(115, 23);
            this.unselectAllTilesButton.TabIndex = 412;
            this.unselectAllTilesButton.Text = "Unselect all tiles";
            this.unselectAllTilesButton.UseVisualStyleBackColor = true;
            this.unselectAllTilesButton.Click += new System.EventHandler(this.unselectAllTilesButton_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox);
            this.panel1.Location = new System.Drawing.Point(12, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 347);
            this.panel1.TabIndex = 413;
            // 
            // TileSelectionForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(463, 458);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.unselectAllTilesButton);
            this.Controls.Add(this.selectAllTilesButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.objectivePowerLabel);
            this.Controls.Add(this.tilingComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(479, 497);
            this.Name = "TileSelectionForm";
            this.Tag = "TileSelection.htm#";
            this.Text = "Tile Selection";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.TileSelectionForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.TileSelectionForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TileSelectionForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ComboBox tilingComboBox;
        private System.Windows.Forms.Label objectivePowerLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button selectAllTilesButton;
        private System.Windows.Forms.Button unselectAllTilesButton;
        private System.Windows.Forms.Panel panel1;
    }
}
