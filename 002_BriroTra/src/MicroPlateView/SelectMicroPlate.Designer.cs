namespace MicroPlateView
{
    partial class SelectMicroPlate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.microPlateConfigurationListBox = new System.Windows.Forms.ListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.microPlateDetails = new System.Windows.Forms.RichTextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 21, 25 );
            this.label6.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 119, 17 );
            this.label6.TabIndex = 23;
            this.label6.Text = "Labware Options:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 21, 198 );
            this.label1.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 113, 17 );
            this.label1.TabIndex = 15;
            this.label1.Text = "Labware Details:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // microPlateConfigurationListBox
            // 
            this.microPlateConfigurationListBox.FormattingEnabled = true;
            this.microPlateConfigurationListBox.ItemHeight = 16;
            this.microPlateConfigurationListBox.Location = new System.Drawing.Point( 19, 50 );
            this.microPlateConfigurationListBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.microPlateConfigurationListBox.Name = "microPlateConfigurationListBox";
            this.microPlateConfigurationListBox.Size = new System.Drawing.Size( 553, 116 );
            this.microPlateConfigurationListBox.TabIndex = 14;
            this.microPlateConfigurationListBox.SelectedIndexChanged += new System.EventHandler( this.microPlateConfigurationListBox_SelectedIndexChanged );
            this.microPlateConfigurationListBox.DoubleClick += new System.EventHandler( this.microPlateConfigurationListBox_DoubleClick );
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point( 249, 459 );
            this.okButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size( 100, 28 );
            this.okButton.TabIndex = 24;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // microPlateDetails
            // 
            this.microPlateDetails.Location = new System.Drawing.Point( 19, 229 );
            this.microPlateDetails.Margin = new System.Windows.Forms.Padding( 4 );
            this.microPlateDetails.Name = "microPlateDetails";
            this.microPlateDetails.ReadOnly = true;
            this.microPlateDetails.Size = new System.Drawing.Size( 553, 203 );
            this.microPlateDetails.TabIndex = 25;
            this.microPlateDetails.Text = "";
            // 
            // SelectMicroPlate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size( 597, 506 );
            this.Controls.Add( this.microPlateDetails );
            this.Controls.Add( this.okButton );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.microPlateConfigurationListBox );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 615, 551 );
            this.Name = "SelectMicroPlate";
            this.Text = "Select Labware";
            this.Load += new System.EventHandler( this.SelectMicroPlate_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox microPlateConfigurationListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.RichTextBox microPlateDetails;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
