namespace LumaView
{
    partial class ImageViewForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewForm));
            this.m_statView = new System.Windows.Forms.StatusStrip();
            this.m_slblReady = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_slblPicXY = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_slblFormat = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_slblBmapWH = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_slblIdOfTot = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_slblZoomSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_sdwnZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_supdnFitToWin = new System.Windows.Forms.ToolStripMenuItem();
            this.m_supdnZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.m_supdnZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.m_supdn25 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_supdn50 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_supdn75 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_supdn100 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuImageView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuViewZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoomFitToWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoomZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoomZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoom25 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoom50 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoom75 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuImageViewNext = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuImageViewPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewSaveSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewCopySelection = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewSetDefaultSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewEXIFProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewSep0 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuViewSlideShow = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuImageViewCascadeWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuImageViewStatusStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuImageViewPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.m_panView = new System.Windows.Forms.Panel();
            this.m_pbxView = new System.Windows.Forms.PictureBox();
            this.m_dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.m_dlgFileSave = new System.Windows.Forms.SaveFileDialog();
            this.m_dlgDirectoryOpen = new System.Windows.Forms.FolderBrowserDialog();
            this.m_timrSlideShow = new System.Windows.Forms.Timer(this.components);
            this.m_statView.SuspendLayout();
            this.cmnuImageView.SuspendLayout();
            this.m_panView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_statView
            // 
            this.m_statView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_slblReady,
            this.m_slblPicXY,
            this.m_slblFormat,
            this.m_slblBmapWH,
            this.m_slblIdOfTot,
            this.m_slblZoomSize,
            this.m_sdwnZoom});
            this.m_statView.Location = new System.Drawing.Point(0, 244);
            this.m_statView.Name = "m_statView";
            this.m_statView.Size = new System.Drawing.Size(292, 22);
            this.m_statView.TabIndex = 0;
            this.m_statView.Text = "statusStrip1";
            // 
            // m_slblReady
            // 
            this.m_slblReady.Name = "m_slblReady";
            this.m_slblReady.Size = new System.Drawing.Size(123, 17);
            this.m_slblReady.Spring = true;
            this.m_slblReady.Text = "Ready";
            this.m_slblReady.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_slblPicXY
            // 
            this.m_slblPicXY.Name = "m_slblPicXY";
            this.m_slblPicXY.Size = new System.Drawing.Size(21, 17);
            this.m_slblPicXY.Text = "XY";
            // 
            // m_slblFormat
            // 
            this.m_slblFormat.Name = "m_slblFormat";
            this.m_slblFormat.Size = new System.Drawing.Size(45, 17);
            this.m_slblFormat.Text = "Format";
            // 
            // m_slblBmapWH
            // 
            this.m_slblBmapWH.Name = "m_slblBmapWH";
            this.m_slblBmapWH.Size = new System.Drawing.Size(27, 17);
            this.m_slblBmapWH.Text = "WH";
            // 
            // m_slblIdOfTot
            // 
            this.m_slblIdOfTot.Name = "m_slblIdOfTot";
            this.m_slblIdOfTot.Size = new System.Drawing.Size(48, 17);
            this.m_slblIdOfTot.Text = "IdOfTot";
            // 
            // m_slblZoomSize
            // 
            this.m_slblZoomSize.Name = "m_slblZoomSize";
            this.m_slblZoomSize.Size = new System.Drawing.Size(0, 17);
            // 
            // m_sdwnZoom
            // 
            this.m_sdwnZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_sdwnZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_supdnFitToWin,
            this.m_supdnZoomIn,
            this.m_supdnZoomOut,
            this.m_supdn25,
            this.m_supdn50,
            this.m_supdn75,
            this.m_supdn100});
            this.m_sdwnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_sdwnZoom.Name = "m_sdwnZoom";
            this.m_sdwnZoom.Size = new System.Drawing.Size(13, 20);
            this.m_sdwnZoom.Text = "Zoom";
            // 
            // m_supdnFitToWin
            // 
            this.m_supdnFitToWin.Name = "m_supdnFitToWin";
            this.m_supdnFitToWin.Size = new System.Drawing.Size(148, 22);
            this.m_supdnFitToWin.Tag = "1";
            this.m_supdnFitToWin.Text = "Fit to Window";
            this.m_supdnFitToWin.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // m_supdnZoomIn
            // 
            this.m_supdnZoomIn.Name = "m_supdnZoomIn";
            this.m_supdnZoomIn.Size = new System.Drawing.Size(148, 22);
            this.m_supdnZoomIn.Tag = "5";
            this.m_supdnZoomIn.Text = "Zoom In";
            this.m_supdnZoomIn.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // m_supdnZoomOut
            // 
            this.m_supdnZoomOut.Name = "m_supdnZoomOut";
            this.m_supdnZoomOut.Size = new System.Drawing.Size(148, 22);
            this.m_supdnZoomOut.Tag = "3";
            this.m_supdnZoomOut.Text = "Zoom Out";
            this.m_supdnZoomOut.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // m_supdn25
            // 
            this.m_supdn25.Name = "m_supdn25";
            this.m_supdn25.Size = new System.Drawing.Size(148, 22);
            this.m_supdn25.Tag = "25";
            this.m_supdn25.Text = "25%";
            this.m_supdn25.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // m_supdn50
            // 
            this.m_supdn50.Name = "m_supdn50";
            this.m_supdn50.Size = new System.Drawing.Size(148, 22);
            this.m_supdn50.Tag = "50";
            this.m_supdn50.Text = "50%";
            this.m_supdn50.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // m_supdn75
            // 
            this.m_supdn75.Name = "m_supdn75";
            this.m_supdn75.Size = new System.Drawing.Size(148, 22);
            this.m_supdn75.Tag = "75";
            this.m_supdn75.Text = "75%";
            this.m_supdn75.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // m_supdn100
            // 
            this.m_supdn100.Name = "m_supdn100";
            this.m_supdn100.Size = new System.Drawing.Size(148, 22);
            this.m_supdn100.Tag = "100";
            this.m_supdn100.Text = "100%";
            this.m_supdn100.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuImageView
            // 
            this.cmnuImageView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuViewZoom,
            this.cmnuImageViewNext,
            this.cmnuImageViewPrevious,
            this.cmnuViewSaveSelection,
            this.cmnuViewCopySelection,
            this.cmnuViewSetDefaultSelection,
            this.cmnuViewEXIFProperties,
            this.cmnuViewFileOpen,
            this.cmnuViewSep0,
            this.cmnuViewSlideShow,
            this.cmnuImageViewCascadeWindows,
            this.cmnuImageViewStatusStrip,
            this.cmnuViewSep1,
            this.cmnuImageViewPreferences});
            this.cmnuImageView.Name = "cmnuImageView";
            this.cmnuImageView.Size = new System.Drawing.Size(182, 302);
            // 
            // cmnuViewZoom
            // 
            this.cmnuViewZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuViewZoomFitToWindow,
            this.cmnuViewZoomZoomIn,
            this.cmnuViewZoomZoomOut,
            this.cmnuViewZoom25,
            this.cmnuViewZoom50,
            this.cmnuViewZoom75,
            this.cmnuViewZoom100,
            this.cmnuViewZoom200});
            this.cmnuViewZoom.Name = "cmnuViewZoom";
            this.cmnuViewZoom.Size = new System.Drawing.Size(181, 22);
            this.cmnuViewZoom.Text = "Zoom";
            // 
            // cmnuViewZoomFitToWindow
            // 
            this.cmnuViewZoomFitToWindow.Name = "cmnuViewZoomFitToWindow";
            this.cmnuViewZoomFitToWindow.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoomFitToWindow.Tag = "1";
            this.cmnuViewZoomFitToWindow.Text = "Fit To Window";
            this.cmnuViewZoomFitToWindow.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuViewZoomZoomIn
            // 
            this.cmnuViewZoomZoomIn.Name = "cmnuViewZoomZoomIn";
            this.cmnuViewZoomZoomIn.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoomZoomIn.Tag = "5";
            this.cmnuViewZoomZoomIn.Text = "Zoom In";
            this.cmnuViewZoomZoomIn.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuViewZoomZoomOut
            // 
            this.cmnuViewZoomZoomOut.Name = "cmnuViewZoomZoomOut";
            this.cmnuViewZoomZoomOut.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoomZoomOut.Tag = "3";
            this.cmnuViewZoomZoomOut.Text = "Zoom Out";
            this.cmnuViewZoomZoomOut.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuViewZoom25
            // 
            this.cmnuViewZoom25.Name = "cmnuViewZoom25";
            this.cmnuViewZoom25.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoom25.Tag = "25";
            this.cmnuViewZoom25.Text = "25%";
            this.cmnuViewZoom25.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuViewZoom50
            // 
            this.cmnuViewZoom50.Name = "cmnuViewZoom50";
            this.cmnuViewZoom50.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoom50.Tag = "50";
            this.cmnuViewZoom50.Text = "50%";
            this.cmnuViewZoom50.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuViewZoom75
            // 
            this.cmnuViewZoom75.Name = "cmnuViewZoom75";
            this.cmnuViewZoom75.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoom75.Tag = "75";
            this.cmnuViewZoom75.Text = "75%";
            this.cmnuViewZoom75.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuViewZoom100
            // 
            this.cmnuViewZoom100.Name = "cmnuViewZoom100";
            this.cmnuViewZoom100.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoom100.Tag = "100";
            this.cmnuViewZoom100.Text = "100%";
            this.cmnuViewZoom100.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuViewZoom200
            // 
            this.cmnuViewZoom200.Name = "cmnuViewZoom200";
            this.cmnuViewZoom200.Size = new System.Drawing.Size(151, 22);
            this.cmnuViewZoom200.Tag = "200";
            this.cmnuViewZoom200.Text = "200%";
            this.cmnuViewZoom200.Click += new System.EventHandler(this.mnuViewZoom);
            // 
            // cmnuImageViewNext
            // 
            this.cmnuImageViewNext.Name = "cmnuImageViewNext";
            this.cmnuImageViewNext.Size = new System.Drawing.Size(181, 22);
            this.cmnuImageViewNext.Text = "Next";
            this.cmnuImageViewNext.Click += new System.EventHandler(this.ImageViewNext_Click);
            // 
            // cmnuImageViewPrevious
            // 
            this.cmnuImageViewPrevious.Name = "cmnuImageViewPrevious";
            this.cmnuImageViewPrevious.Size = new System.Drawing.Size(181, 22);
            this.cmnuImageViewPrevious.Text = "Previous";
            this.cmnuImageViewPrevious.Click += new System.EventHandler(this.ImageViewPrevious_Click);
            // 
            // cmnuViewSaveSelection
            // 
            this.cmnuViewSaveSelection.Enabled = false;
            this.cmnuViewSaveSelection.Name = "cmnuViewSaveSelection";
            this.cmnuViewSaveSelection.Size = new System.Drawing.Size(181, 22);
            this.cmnuViewSaveSelection.Text = "Save Selection";
            this.cmnuViewSaveSelection.Click += new System.EventHandler(this.cmnuViewSaveSelection_Click);
            // 
            // cmnuViewCopySelection
            // 
            this.cmnuViewCopySelection.Enabled = false;
            this.cmnuViewCopySelection.Name = "cmnuViewCopySelection";
            this.cmnuViewCopySelection.Size = new System.Drawing.Size(181, 22);
            this.cmnuViewCopySelection.Text = "Copy Selection";
            this.cmnuViewCopySelection.Click += new System.EventHandler(this.cmnuViewCopySelection_Click);
            // 
            // cmnuViewSetDefaultSelection
            // 
            this.cmnuViewSetDefaultSelection.Name = "cmnuViewSetDefaultSelection";
            this.cmnuViewSetDefaultSelection.Size = new System.Drawing.Size(181, 22);
            this.cmnuViewSetDefaultSelection.Text = "Set default Selection";
            this.cmnuViewSetDefaultSelection.Click += new System.EventHandler(this.cmnuViewSetDefaultSelection_Click);
            // 
            // cmnuViewEXIFProperties
            // 
            this.cmnuViewEXIFProperties.Enabled = false;
            this.cmnuViewEXIFProperties.Name = "cmnuViewEXIFProperties";
            this.cmnuViewEXIFProperties.Size = new System.Drawing.Size(181, 22);
            this.cmnuViewEXIFProperties.Text = "EXIF Properties";
            this.cmnuViewEXIFProperties.Click += new System.EventHandler(this.cmnuViewEXIFProperties_Click);
            // 
            // cmnuViewFileOpen
            // 
            this.cmnuViewFileOpen.Name = "cmnuViewFileOpen";
            this.cmnuViewFileOpen.Size = new System.Drawing.Size(181, 22);
            this.cmnuViewFileOpen.Text = "Open Image File";
            this.cmnuViewFileOpen.Click += new System.EventHandler(this.cmnuViewFileOpen_Click);
            // 
            // cmnuViewSep0
            // 
            this.cmnuViewSep0.Name = "cmnuViewSep0";
            this.cmnuViewSep0.Size = new System.Drawing.Size(178, 6);
            // 
            // cmnuViewSlideShow
            // 
            this.cmnuViewSlideShow.Name = "cmnuViewSlideShow";
            this.cmnuViewSlideShow.Size = new System.Drawing.Size(181, 22);
            this.cmnuViewSlideShow.Text = "Slide Show";
            this.cmnuViewSlideShow.Click += new System.EventHandler(this.cmnuViewSlideShow_Click);
            // 
            // cmnuImageViewCascadeWindows
            // 
            this.cmnuImageViewCascadeWindows.Name = "cmnuImageViewCascadeWindows";
            this.cmnuImageViewCascadeWindows.Size = new System.Drawing.Size(181, 22);
            this.cmnuImageViewCascadeWindows.Text = "Cascade Windows";
            this.cmnuImageViewCascadeWindows.Click += new System.EventHandler(this.cmnuImageViewCascadeWindows_Click);
            // 
            // cmnuImageViewStatusStrip
            // 
            this.cmnuImageViewStatusStrip.Name = "cmnuImageViewStatusStrip";
            this.cmnuImageViewStatusStrip.Size = new System.Drawing.Size(181, 22);
            this.cmnuImageViewStatusStrip.Text = "Status Strip";
            this.cmnuImageViewStatusStrip.Click += new System.EventHandler(this.cmnuImageViewStatusStrip_Click);
            // 
            // cmnuViewSep1
            // 
            this.cmnuViewSep1.Name = "cmnuViewSep1";
            this.cmnuViewSep1.Size = new System.Drawing.Size(178, 6);
            // 
            // cmnuImageViewPreferences
            // 
            this.cmnuImageViewPreferences.Name = "cmnuImageViewPreferences";
            this.cmnuImageViewPreferences.Size = new System.Drawing.Size(181, 22);
            this.cmnuImageViewPreferences.Text = "Preferences";
            this.cmnuImageViewPreferences.Click += new System.EventHandler(this.cmnuImageViewPreferences_Click);
            // 
            // m_panView
            // 
            this.m_panView.BackColor = System.Drawing.SystemColors.Control;
            this.m_panView.ContextMenuStrip = this.cmnuImageView;
            this.m_panView.Controls.Add(this.m_pbxView);
            this.m_panView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panView.Location = new System.Drawing.Point(0, 0);
            this.m_panView.Name = "m_panView";
            this.m_panView.Size = new System.Drawing.Size(292, 244);
            this.m_panView.TabIndex = 2;
            this.m_panView.Paint += new System.Windows.Forms.PaintEventHandler(this.m_panView_Paint);
            // 
            // m_pbxView
            // 
            this.m_pbxView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.m_pbxView.Location = new System.Drawing.Point(0, 0);
            this.m_pbxView.Name = "m_pbxView";
            this.m_pbxView.Size = new System.Drawing.Size(100, 50);
            this.m_pbxView.TabIndex = 0;
            this.m_pbxView.TabStop = false;
            this.m_pbxView.DoubleClick += new System.EventHandler(this.m_pbxView_DoubleClick);
            this.m_pbxView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pbxView_MouseMove);
            this.m_pbxView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pbxView_MouseDown);
            this.m_pbxView.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pbxView_Paint);
            this.m_pbxView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_pbxView_MouseUp);
            // 
            // m_dlgFileOpen
            // 
            this.m_dlgFileOpen.FileName = "openFileDialog1";
            // 
            // m_timrSlideShow
            // 
            this.m_timrSlideShow.Tick += new System.EventHandler(this.m_timrSlideShow_Tick);
            // 
            // ImageViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.m_panView);
            this.Controls.Add(this.m_statView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImageViewForm";
            this.Text = "ImageViewForm";
            this.Load += new System.EventHandler(this.ImageViewForm_Load);
            this.Activated += new System.EventHandler(this.ImageViewForm_Activated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ImageViewForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ImageViewForm_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageViewForm_FormClosing);
            this.m_statView.ResumeLayout(false);
            this.m_statView.PerformLayout();
            this.cmnuImageView.ResumeLayout(false);
            this.m_panView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip m_statView;
        private System.Windows.Forms.ToolStripStatusLabel m_slblReady;
        private System.Windows.Forms.ToolStripStatusLabel m_slblPicXY;
        private System.Windows.Forms.ToolStripStatusLabel m_slblFormat;
        private System.Windows.Forms.ToolStripStatusLabel m_slblBmapWH;
        private System.Windows.Forms.ToolStripStatusLabel m_slblIdOfTot;
        private System.Windows.Forms.ToolStripStatusLabel m_slblZoomSize;
        private System.Windows.Forms.ToolStripDropDownButton m_sdwnZoom;
        private System.Windows.Forms.ToolStripMenuItem m_supdnFitToWin;
        private System.Windows.Forms.ToolStripMenuItem m_supdnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_supdnZoomOut;
        private System.Windows.Forms.ToolStripMenuItem m_supdn25;
        private System.Windows.Forms.ToolStripMenuItem m_supdn50;
        private System.Windows.Forms.ToolStripMenuItem m_supdn75;
        private System.Windows.Forms.ToolStripMenuItem m_supdn100;
        private System.Windows.Forms.ContextMenuStrip cmnuImageView;
        private System.Windows.Forms.Panel m_panView;
        private System.Windows.Forms.PictureBox m_pbxView;
        private System.Windows.Forms.OpenFileDialog m_dlgFileOpen;
        private System.Windows.Forms.SaveFileDialog m_dlgFileSave;
        private System.Windows.Forms.FolderBrowserDialog m_dlgDirectoryOpen;
        private System.Windows.Forms.Timer m_timrSlideShow;
        private System.Windows.Forms.ToolStripMenuItem cmnuImageViewNext;
        private System.Windows.Forms.ToolStripMenuItem cmnuImageViewPrevious;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoom;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewSaveSelection;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewCopySelection;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewSetDefaultSelection;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewEXIFProperties;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewFileOpen;
        private System.Windows.Forms.ToolStripSeparator cmnuViewSep0;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewSlideShow;
        private System.Windows.Forms.ToolStripMenuItem cmnuImageViewCascadeWindows;
        private System.Windows.Forms.ToolStripMenuItem cmnuImageViewStatusStrip;
        private System.Windows.Forms.ToolStripSeparator cmnuViewSep1;
        private System.Windows.Forms.ToolStripMenuItem cmnuImageViewPreferences;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoomFitToWindow;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoomZoomIn;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoomZoomOut;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoom25;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoom50;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoom75;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoom100;
        private System.Windows.Forms.ToolStripMenuItem cmnuViewZoom200;
    }
}
