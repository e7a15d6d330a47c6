/*
 * Tells the user that an ROI file could not be found and lets them choose to open one, create one
 * or cancel. Each button stores its choice in pvt_result and closes the form, and the caller reads
 * the choice through the result property once the form has closed. SetPathText should be called
 * before the form is shown so the missing path appears in the read-only text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriroTra
{
    public class OpenCreateCancelROIDialog : Form
    {
        public enum OpenCreateCancelROIDialogRetVal
        {
            ROI_OPEN,
            ROI_CREATE,
            ROI_CANCEL
        }

        private OpenCreateCancelROIDialogRetVal pvt_result;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.Button btnOpenROIFile;
        private System.Windows.Forms.Button btnCreateROIFile;
        private System.Windows.Forms.Button btnCancelProtocolFileLoad;

        public OpenCreateCancelROIDialog()
        {
            this.InitializeComponent();
            // If the form is closed without any of the three buttons, for example from the title
            // bar, result stays ROI_OPEN.
            pvt_result = OpenCreateCancelROIDialogRetVal.ROI_OPEN;
        }

        public void SetPathText(string roiFilePath)
        {
            // Replaces the whole content of the text box with one error line naming the path,
            // rather than appending to it.
            tbText.Text = string.Format("Error: Failed to find file: {0}", roiFilePath);
        }

        public OpenCreateCancelROIDialogRetVal result
        {
            get
            {
                return pvt_result;
            }
        }

        private void btnOpenROIFile_Click(object sender, EventArgs e)
        {
            pvt_result = OpenCreateCancelROIDialogRetVal.ROI_OPEN;
            // The choice is stored before Close, so it is already set when the caller reads result
            // after the form has closed.
            this.Close();
        }
     
        private void btnCreateROIFile_Click(object sender, EventArgs e)
        {
            pvt_result = OpenCreateCancelROIDialogRetVal.ROI_CREATE;
            this.Close();
        }
      
        private void btnCancelProtocolFileLoad_Click(object sender, EventArgs e)
        {
            pvt_result = OpenCreateCancelROIDialogRetVal.ROI_CANCEL;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbText = new System.Windows.Forms.TextBox();
            this.btnOpenROIFile = new System.Windows.Forms.Button();
            this.btnCreateROIFile = new System.Windows.Forms.Button();
            this.btnCancelProtocolFileLoad = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbText.Location = new System.Drawing.Point(12, 12);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(381, 101);
            this.tbText.TabIndex = 0;
            // 
            // btnOpenROIFile
            // 
            this.btnOpenROIFile.Location = new System.Drawing.Point(12, 119);
            this.btnOpenROIFile.Name = "btnOpenROIFile";
            this.btnOpenROIFile.Size = new System.Drawing.Size(123, 37);
            this.btnOpenROIFile.TabIndex = 1;
            this.btnOpenROIFile.Text = "Open";
            this.btnOpenROIFile.UseVisualStyleBackColor = true;
            this.btnOpenROIFile.Click += new System.EventHandler(this.btnOpenROIFile_Click);
            // 
            // btnCreateROIFile
            // 
            this.btnCreateROIFile.Location = new System.Drawing.Point(141, 119);
            this.btnCreateROIFile.Name = "btnCreateROIFile";
            this.btnCreateROIFile.Size = new System.Drawing.Size(123, 37);
            this.btnCreateROIFile.TabIndex = 2;
            this.btnCreateROIFile.Text = "Create";
            this.btnCreateROIFile.UseVisualStyleBackColor = true;
            this.btnCreateROIFile.Click += new System.EventHandler(this.btnCreateROIFile_Click);
            // 
            // btnCancelProtocolFileLoad
            // 
            this.btnCancelProtocolFileLoad.Location = new System.Drawing.Point(270, 119);
            this.btnCancelProtocolFileLoad.Name = "btnCancelProtocolFileLoad";
            this.btnCancelProtocolFileLoad.Size = new System.Drawing.Size(123, 37);
            this.btnCancelProtocolFileLoad.TabIndex = 3;
            this.btnCancelProtocolFileLoad.Text = "Cancel";
            this.btnCancelProtocolFileLoad.UseVisualStyleBackColor = true;
            this.btnCancelProtocolFileLoad.Click += new System.EventHandler(this.btnCancelProtocolFileLoad_Click);
            // 
            // OpenCreateCancelROIDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(405, 163);
            this.Controls.Add(this.btnCancelProtocolFileLoad);
            this.Controls.Add(this.btnCreateROIFile);
            this.Controls.Add(this.btnOpenROIFile);
            this.Controls.Add(this.tbText);
            this.Name = "OpenCreateCancelROIDialog";
            this.Text = "OpenOrCreateROIDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
