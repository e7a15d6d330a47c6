namespace BriroTra
{
    partial class LiveImageWindow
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
            this.components = new System.ComponentModel.Container();
            this.m_menu = new System.Windows.Forms.MenuStrip();
            this.cameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gainExposureIlluminationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compositeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.videoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hotPixelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pixelSaturationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stageControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_imagePanel = new System.Windows.Forms.Panel();
            this.pictureBox = new UnbufferedPictureBox();
            this.m_statusStrip = new System.Windows.Forms.StatusStrip();
            this.m_frameRateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_messageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.theAutoSnapTimer = new System.Windows.Forms.Timer(this.components);
            this.m_frameTimer = new System.Windows.Forms.Timer(this.components);
            this.m_compositeTimer = new System.Windows.Forms.Timer(this.components);
            this.m_collectionTimer = new System.Windows.Forms.Timer(this.components);
            this.m_menu.SuspendLayout();
            this.m_imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.m_statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cameraToolStripMenuItem,
            this.protocolToolStripMenuItem,
            this.stageControlToolStripMenuItem});
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(784, 24);
            this.m_menu.TabIndex = 2;
            // 
            // cameraToolStripMenuItem
            // 
            this.cameraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.snapToolStripMenuItem,
            this.gainExposureIlluminationToolStripMenuItem,
            this.compositeToolStripMenuItem,
            this.videoToolStripMenuItem,
            this.imageSizeToolStripMenuItem,
            this.hotPixelsToolStripMenuItem,
            this.pixelSaturationToolStripMenuItem});
            this.cameraToolStripMenuItem.Name = "cameraToolStripMenuItem";
            this.cameraToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.cameraToolStripMenuItem.Text = "&Camera";
            // 
            // snapToolStripMenuItem
            // 
            this.snapToolStripMenuItem.Name = "snapToolStripMenuItem";
            this.snapToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.snapToolStripMenuItem.Text = "&Snap";
            this.snapToolStripMenuItem.Click += new System.EventHandler(this.snapToolStripMenuItem_Click);
            // 
            // gainExposureIlluminationToolStripMenuItem
            // 
            this.gainExposureIlluminationToolStripMenuItem.Name = "gainExposureIlluminationToolStripMenuItem";
            this.gainExposureIlluminationToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.gainExposureIlluminationToolStripMenuItem.Text = "&Gain / Exposure / Illumination...";
            this.gainExposureIlluminationToolStripMenuItem.Click += new System.EventHandler(this.gainExposureIlluminationToolStripMenuItem_Click);
            // 
            // compositeToolStripMenuItem
            // 
            this.compositeToolStripMenuItem.Name = "compositeToolStripMenuItem";
            this.compositeToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.compositeToolStripMenuItem.Text = "&Composite...";
            this.compositeToolStripMenuItem.Click += new System.EventHandler(this.compositeToolStripMenuItem_Click);
            // 
            // videoToolStripMenuItem
            // 
            this.videoToolStripMenuItem.Name = "videoToolStripMenuItem";
            this.videoToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.videoToolStripMenuItem.Text = "&Video...";
            this.videoToolStripMenuItem.Click += new System.EventHandler(this.videoToolStripMenuItem_Click);
            // 
            // imageSizeToolStripMenuItem
            // 
            this.imageSizeToolStripMenuItem.Name = "imageSizeToolStripMenuItem";
            this.imageSizeToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.imageSizeToolStripMenuItem.Text = "&Image Size...";
            this.imageSizeToolStripMenuItem.Click += new System.EventHandler(this.imageSizeToolStripMenuItem_Click);
            // 
            // hotPixelsToolStripMenuItem
            // 
            this.hotPixelsToolStripMenuItem.Name = "hotPixelsToolStripMenuItem";
            this.hotPixelsToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.hotPixelsToolStripMenuItem.Text = "&Hot Pixels...";
            this.hotPixelsToolStripMenuItem.Click += new System.EventHandler(this.hotPixelsToolStripMenuItem_Click);
            // 
            // pixelSaturationToolStripMenuItem
            // 
            this.pixelSaturationToolStripMenuItem.Name = "pixelSaturationToolStripMenuItem";
            this.pixelSaturationToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.pixelSaturationToolStripMenuItem.Text = "&Pixel Saturation...";
            this.pixelSaturationToolStripMenuItem.Click += new System.EventHandler(this.pixelSaturationToolStripMenuItem_Click);
            // 
            // protocolToolStripMenuItem
            // 
            this.protocolToolStripMenuItem.Name = "protocolToolStripMenuItem";
            this.protocolToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.protocolToolStripMenuItem.Text = "&Protocol...";
            this.protocolToolStripMenuItem.Click += new System.EventHandler(this.protocolToolStripMenuItem_Click);
            // 
            // stageControlToolStripMenuItem
            // 
            this.stageControlToolStripMenuItem.Name = "stageControlToolStripMenuItem";
            this.stageControlToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.stageControlToolStripMenuItem.Text = "&Stage Control";
            this.stageControlToolStripMenuItem.Click += new System.EventHandler(this.stageControlToolStripMenuItem_Click);
            // 
            // m_imagePanel
            // 
            this.m_imagePanel.AutoScroll = true;
            this.m_imagePanel.Controls.Add(this.pictureBox);
            this.m_imagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_imagePanel.Location = new System.Drawing.Point(0, 24);
            this.m_imagePanel.Name = "m_imagePanel";
            this.m_imagePanel.Size = new System.Drawing.Size(784, 516);
            this.m_imagePanel.TabIndex = 0;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Black;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(784, 516);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            // 
            // m_statusStrip
            // 
            this.m_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_frameRateLabel,
            this.m_messageLabel});
            this.m_statusStrip.Location = new System.Drawing.Point(0, 540);
            this.m_statusStrip.Name = "m_statusStrip";
            this.m_statusStrip.Size = new System.Drawing.Size(784, 22);
            this.m_statusStrip.TabIndex = 1;
            // 
            // m_frameRateLabel
            // 
            this.m_frameRateLabel.Name = "m_frameRateLabel";
            this.m_frameRateLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // m_messageLabel
            // 
            this.m_messageLabel.Name = "m_messageLabel";
            this.m_messageLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // theAutoSnapTimer
            // 
            this.theAutoSnapTimer.Tick += new System.EventHandler(this.theAutoSnapTimer_Tick);
            // 
            // m_frameTimer
            // 
            this.m_frameTimer.Interval = 100;
            this.m_frameTimer.Tick += new System.EventHandler(this.m_frameTimer_Tick);
            // 
            // m_compositeTimer
            // 
            this.m_compositeTimer.Tick += new System.EventHandler(this.m_compositeTimer_Tick);
            // 
            // m_collectionTimer
            // 
            this.m_collectionTimer.Tick += new System.EventHandler(this.m_collectionTimer_Tick);
            // 
            // LiveImageWindow
            // 
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.m_imagePanel);
            this.Controls.Add(this.m_statusStrip);
            this.Controls.Add(this.m_menu);
            this.MainMenuStrip = this.m_menu;
            this.Name = "LiveImageWindow";
            this.Text = "Live Image Window";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LiveImageWindow_FormClosed);
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            this.m_imagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.m_statusStrip.ResumeLayout(false);
            this.m_statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.MenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem cameraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gainExposureIlluminationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compositeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hotPixelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pixelSaturationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protocolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stageControlToolStripMenuItem;
        protected System.Windows.Forms.Panel m_imagePanel;
        public System.Windows.Forms.PictureBox pictureBox;
        protected System.Windows.Forms.StatusStrip m_statusStrip;
        protected System.Windows.Forms.ToolStripStatusLabel m_frameRateLabel;
        protected System.Windows.Forms.ToolStripStatusLabel m_messageLabel;
        /// <summary>Started and stopped by the recording controllers; a tick steps the protocol.</summary>
        public System.Windows.Forms.Timer theAutoSnapTimer;
        protected System.Windows.Forms.Timer m_frameTimer;
        protected System.Windows.Forms.Timer m_compositeTimer;
        protected System.Windows.Forms.Timer m_collectionTimer;
    }
}
