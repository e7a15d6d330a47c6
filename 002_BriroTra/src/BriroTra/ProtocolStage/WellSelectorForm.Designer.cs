namespace BriroTra.ProtocolStage
{
    partial class WellSelectorForm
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
            this.matrixLocationUpperLeft = new System.Windows.Forms.Label();
            this.loadedLabwareNameLabel = new System.Windows.Forms.Label();
            this.microplatePanel = new System.Windows.Forms.Panel();
            this.microplatePictureBox = new System.Windows.Forms.PictureBox();
            this.microplatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.microplatePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // matrixLocationUpperLeft
            // 
            this.matrixLocationUpperLeft.AutoSize = true;
            this.matrixLocationUpperLeft.Location = new System.Drawing.Point(212, 34);
            this.matrixLocationUpperLeft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.matrixLocationUpperLeft.Name = "matrixLocationUpperLeft";
            this.matrixLocationUpperLeft.Size = new System.Drawing.Size(228, 17);
            this.matrixLocationUpperLeft.TabIndex = 345;
            this.matrixLocationUpperLeft.Text = "Matrix Reference Point (not visible)";
            this.matrixLocationUpperLeft.Visible = false;
            // 
            // loadedLabwareNameLabel
            // 
            this.loadedLabwareNameLabel.AutoSize = true;
            this.loadedLabwareNameLabel.Location = new System.Drawing.Point(35, 34);
            this.loadedLabwareNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.loadedLabwareNameLabel.Name = "loadedLabwareNameLabel";
            this.loadedLabwareNameLabel.Size = new System.Drawing.Size(107, 17);
            this.loadedLabwareNameLabel.TabIndex = 389;
            this.loadedLabwareNameLabel.Text = "Labware Name:";
            this.loadedLabwareNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // microplatePanel
            // 
            this.microplatePanel.AutoScroll = true;
            this.microplatePanel.Controls.Add(this.microplatePictureBox);
            this.microplatePanel.Location = new System.Drawing.Point(36, 86);
            this.microplatePanel.Margin = new System.Windows.Forms.Padding(4);
            this.microplatePanel.Name = "microplatePanel";
            this.microplatePanel.Size = new System.Drawing.Size(404, 278);
            this.microplatePanel.TabIndex = 391;
            // 
            // microplatePictureBox
            // 
            this.microplatePictureBox.Location = new System.Drawing.Point(1, 1);
            this.microplatePictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.microplatePictureBox.Name = "microplatePictureBox";
            this.microplatePictureBox.Size = new System.Drawing.Size(208, 158);
            this.microplatePictureBox.TabIndex = 0;
            this.microplatePictureBox.TabStop = false;
            this.microplatePictureBox.Click += new System.EventHandler(this.microplatePictureBox_Click);
            this.microplatePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.microplatePictureBox_Paint);
            // 
            // WellSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMargin = new System.Drawing.Size(30, 30);
            this.ClientSize = new System.Drawing.Size(489, 404);
            this.Controls.Add(this.microplatePanel);
            this.Controls.Add(this.loadedLabwareNameLabel);
            this.Controls.Add(this.matrixLocationUpperLeft);
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 150);
            this.Name = "WellSelectorForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Tag = "WellNavigationSelector.htm#";
            this.Text = "Labware Map";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.WellSelectorForm_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WellSelectorForm_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.WellSelectorForm_ResizeEnd);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WellSelectorForm_HelpRequested);
            this.microplatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.microplatePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label matrixLocationUpperLeft;
        private System.Windows.Forms.Label loadedLabwareNameLabel;
        private System.Windows.Forms.Panel microplatePanel;
        private System.Windows.Forms.PictureBox microplatePictureBox;
    }
}
