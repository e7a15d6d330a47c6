using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LumaView
{
    partial class AboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button m_btnSysInfo;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.TextBox m_tbxReleaseInfo;
        private System.Windows.Forms.PictureBox m_pic1;
        private System.Windows.Forms.Panel m_pan1;
        private Label m_lblVersion;
        private Label m_lblTitle;
        private Label m_lblCompany;
        private Label m_lblDescription;
        private Label m_lblHttpInterface;
        private Label m_lblIPAddress;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.m_btnSysInfo = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_tbxReleaseInfo = new System.Windows.Forms.TextBox();
            this.m_pic1 = new System.Windows.Forms.PictureBox();
            this.m_pan1 = new System.Windows.Forms.Panel();
            this.m_lblVersion = new System.Windows.Forms.Label();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.m_lblCompany = new System.Windows.Forms.Label();
            this.m_lblDescription = new System.Windows.Forms.Label();
            this.m_lblHttpInterface = new System.Windows.Forms.Label();
            this.m_lblIPAddress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pic1)).BeginInit();
            this.m_pan1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnSysInfo
            // 
            this.m_btnSysInfo.Location = new System.Drawing.Point(12, 153);
            this.m_btnSysInfo.Name = "m_btnSysInfo";
            this.m_btnSysInfo.Size = new System.Drawing.Size(75, 23);
            this.m_btnSysInfo.TabIndex = 4;
            this.m_btnSysInfo.TabStop = false;
            this.m_btnSysInfo.Text = "System Info";
            this.m_btnSysInfo.UseVisualStyleBackColor = true;
            this.m_btnSysInfo.Click += new System.EventHandler(this.m_btnSysInfo_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Location = new System.Drawing.Point(458, 153);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 1;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_tbxReleaseInfo
            // 
            this.m_tbxReleaseInfo.Location = new System.Drawing.Point(12, 182);
            this.m_tbxReleaseInfo.Multiline = true;
            this.m_tbxReleaseInfo.Name = "m_tbxReleaseInfo";
            this.m_tbxReleaseInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_tbxReleaseInfo.Size = new System.Drawing.Size(514, 124);
            this.m_tbxReleaseInfo.TabIndex = 6;
            this.m_tbxReleaseInfo.TabStop = false;
            // 
            // m_pic1
            // 
            this.m_pic1.ErrorImage = null;
            this.m_pic1.Image = global::LumaView.Properties.Resources.landeza;
            this.m_pic1.InitialImage = null;
            this.m_pic1.Location = new System.Drawing.Point(0, 0);
            this.m_pic1.Name = "m_pic1";
            this.m_pic1.Size = new System.Drawing.Size(179, 46);
            this.m_pic1.TabIndex = 7;
            this.m_pic1.TabStop = false;
            // 
            // m_pan1
            // 
            this.m_pan1.Controls.Add(this.m_lblVersion);
            this.m_pan1.Controls.Add(this.m_lblTitle);
            this.m_pan1.Controls.Add(this.m_lblCompany);
            this.m_pan1.Location = new System.Drawing.Point(185, 0);
            this.m_pan1.Name = "m_pan1";
            this.m_pan1.Size = new System.Drawing.Size(348, 128);
            this.m_pan1.TabIndex = 11;
            // 
            // m_lblVersion
            // 
            this.m_lblVersion.AutoSize = true;
            this.m_lblVersion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblVersion.Location = new System.Drawing.Point(149, 63);
            this.m_lblVersion.Name = "m_lblVersion";
            this.m_lblVersion.Size = new System.Drawing.Size(23, 22);
            this.m_lblVersion.TabIndex = 12;
            this.m_lblVersion.Text = "A";
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.AutoSize = true;
            this.m_lblTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTitle.Location = new System.Drawing.Point(147, 34);
            this.m_lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblTitle.MaximumSize = new System.Drawing.Size(400, 0);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(30, 29);
            this.m_lblTitle.TabIndex = 11;
            this.m_lblTitle.Text = "A";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_lblCompany
            // 
            this.m_lblCompany.AutoSize = true;
            this.m_lblCompany.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCompany.Location = new System.Drawing.Point(145, 0);
            this.m_lblCompany.Name = "m_lblCompany";
            this.m_lblCompany.Size = new System.Drawing.Size(34, 34);
            this.m_lblCompany.TabIndex = 10;
            this.m_lblCompany.Text = "A";
            this.m_lblCompany.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.AutoSize = true;
            this.m_lblDescription.Location = new System.Drawing.Point(12, 131);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(107, 13);
            this.m_lblDescription.TabIndex = 14;
            this.m_lblDescription.Text = "Assembly Description";
            // 
            // m_lblHttpInterface
            // 
            this.m_lblHttpInterface.AutoSize = true;
            this.m_lblHttpInterface.Location = new System.Drawing.Point(12, 81);
            this.m_lblHttpInterface.Name = "m_lblHttpInterface";
            this.m_lblHttpInterface.Size = new System.Drawing.Size(112, 13);
            this.m_lblHttpInterface.TabIndex = 15;
            this.m_lblHttpInterface.Text = "HTTP Interface:XXXX";
            this.m_lblHttpInterface.Click += new System.EventHandler(this.m_lblHttpInterface_Click);
            // 
            // m_lblIPAddress
            // 
            this.m_lblIPAddress.AutoSize = true;
            this.m_lblIPAddress.Location = new System.Drawing.Point(12, 63);
            this.m_lblIPAddress.Name = "m_lblIPAddress";
            this.m_lblIPAddress.Size = new System.Drawing.Size(58, 13);
            this.m_lblIPAddress.TabIndex = 16;
            this.m_lblIPAddress.Text = "IP Address";
            this.m_lblIPAddress.Click += new System.EventHandler(this.m_lblIPAddress_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 183);
            this.Controls.Add(this.m_lblIPAddress);
            this.Controls.Add(this.m_lblHttpInterface);
            this.Controls.Add(this.m_lblDescription);
            this.Controls.Add(this.m_pan1);
            this.Controls.Add(this.m_pic1);
            this.Controls.Add(this.m_tbxReleaseInfo);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnSysInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(325, 175);
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutForm";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.Resize += new System.EventHandler(this.AboutForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AboutForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_pic1)).EndInit();
            this.m_pan1.ResumeLayout(false);
            this.m_pan1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
