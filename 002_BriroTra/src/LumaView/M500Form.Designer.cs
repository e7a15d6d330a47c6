namespace LumaView
{
    partial class M500Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M500Form));
            this.m_gbxRegisterExplorer = new System.Windows.Forms.GroupBox();
            this.m_chkBit0 = new System.Windows.Forms.CheckBox();
            this.m_chkBit1 = new System.Windows.Forms.CheckBox();
            this.m_chkBit2 = new System.Windows.Forms.CheckBox();
            this.m_chkBit3 = new System.Windows.Forms.CheckBox();
            this.m_chkBit4 = new System.Windows.Forms.CheckBox();
            this.m_chkBit5 = new System.Windows.Forms.CheckBox();
            this.m_chkBit6 = new System.Windows.Forms.CheckBox();
            this.m_chkBit7 = new System.Windows.Forms.CheckBox();
            this.m_tbxRegValue = new System.Windows.Forms.TextBox();
            this.m_btnQusbRegExpWrite = new System.Windows.Forms.Button();
            this.m_btnQusbRegExpReset = new System.Windows.Forms.Button();
            this.m_lblRegister = new System.Windows.Forms.Label();
            this.m_cbxRegExpRegister = new System.Windows.Forms.ComboBox();
            this.m_lbl0X = new System.Windows.Forms.Label();
            this.m_tbar = new System.Windows.Forms.ToolStrip();
            this.m_tbtnCapture = new System.Windows.Forms.ToolStripButton();
            this.m_tbtnTimedImage = new System.Windows.Forms.ToolStripButton();
            this.m_tbtnPreferences = new System.Windows.Forms.ToolStripButton();
            this.m_tbtnZoom = new System.Windows.Forms.ToolStripButton();
            this.m_tbtnExtended = new System.Windows.Forms.ToolStripButton();
            this.fileExplorerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.videoCaptureToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_panQUsb = new System.Windows.Forms.Panel();
            this.m_pbxQUsb = new System.Windows.Forms.PictureBox();
            this.m_dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.m_statMicro = new System.Windows.Forms.StatusStrip();
            this.m_slblReady = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmnuMicroscope = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuMicroscopeViewLastCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroTimeSeries = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroExtendedExposure = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuMicroTimeLapseSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroExposureSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroIlluminationControl = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroImageParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroscopeSep0 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuFitToScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroscopeColors = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroscopeColorsRGB = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroscopeColorsGOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroscopeColorsGOnlyAsGray = new System.Windows.Forms.ToolStripMenuItem();
            this.rGBGainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroscopeStatusStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroShowToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMicroscopeCascadeWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimeLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioFeedbackForManualImageSnapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayAveragePixelIntensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_timrAutoSnap = new System.Windows.Forms.Timer(this.components);
            this.m_ttip = new System.Windows.Forms.ToolTip(this.components);
            this.m_dlgFileSave = new System.Windows.Forms.SaveFileDialog();
            this.m_gbxRegisterExplorer.SuspendLayout();
            this.m_tbar.SuspendLayout();
            this.m_panQUsb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxQUsb)).BeginInit();
            this.m_statMicro.SuspendLayout();
            this.cmnuMicroscope.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbxRegisterExplorer
            // 
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit0);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit1);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit2);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit3);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit4);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit5);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit6);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_chkBit7);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_tbxRegValue);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_btnQusbRegExpWrite);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_btnQusbRegExpReset);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_lblRegister);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_cbxRegExpRegister);
            this.m_gbxRegisterExplorer.Controls.Add(this.m_lbl0X);
            this.m_gbxRegisterExplorer.Location = new System.Drawing.Point(5, 42);
            this.m_gbxRegisterExplorer.Name = "m_gbxRegisterExplorer";
            this.m_gbxRegisterExplorer.Size = new System.Drawing.Size(516, 38);
            this.m_gbxRegisterExplorer.TabIndex = 13;
            this.m_gbxRegisterExplorer.TabStop = false;
            this.m_gbxRegisterExplorer.Text = "Register Explorer";
            this.m_gbxRegisterExplorer.Visible = false;
            // 
            // m_chkBit0
            // 
            this.m_chkBit0.AutoSize = true;
            this.m_chkBit0.Enabled = false;
            this.m_chkBit0.Location = new System.Drawing.Point(365, 19);
            this.m_chkBit0.Name = "m_chkBit0";
            this.m_chkBit0.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit0.TabIndex = 14;
            this.m_chkBit0.Tag = "1";
            this.m_chkBit0.UseVisualStyleBackColor = true;
            this.m_chkBit0.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_chkBit1
            // 
            this.m_chkBit1.AutoSize = true;
            this.m_chkBit1.Enabled = false;
            this.m_chkBit1.Location = new System.Drawing.Point(347, 19);
            this.m_chkBit1.Name = "m_chkBit1";
            this.m_chkBit1.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit1.TabIndex = 13;
            this.m_chkBit1.Tag = "2";
            this.m_chkBit1.UseVisualStyleBackColor = true;
            this.m_chkBit1.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_chkBit2
            // 
            this.m_chkBit2.AutoSize = true;
            this.m_chkBit2.Enabled = false;
            this.m_chkBit2.Location = new System.Drawing.Point(329, 19);
            this.m_chkBit2.Name = "m_chkBit2";
            this.m_chkBit2.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit2.TabIndex = 12;
            this.m_chkBit2.Tag = "4";
            this.m_chkBit2.UseVisualStyleBackColor = true;
            this.m_chkBit2.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_chkBit3
            // 
            this.m_chkBit3.AutoSize = true;
            this.m_chkBit3.Enabled = false;
            this.m_chkBit3.Location = new System.Drawing.Point(311, 19);
            this.m_chkBit3.Name = "m_chkBit3";
            this.m_chkBit3.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit3.TabIndex = 11;
            this.m_chkBit3.Tag = "8";
            this.m_chkBit3.UseVisualStyleBackColor = true;
            this.m_chkBit3.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_chkBit4
            // 
            this.m_chkBit4.AutoSize = true;
            this.m_chkBit4.Enabled = false;
            this.m_chkBit4.Location = new System.Drawing.Point(287, 19);
            this.m_chkBit4.Name = "m_chkBit4";
            this.m_chkBit4.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit4.TabIndex = 10;
            this.m_chkBit4.Tag = "16";
            this.m_chkBit4.UseVisualStyleBackColor = true;
            this.m_chkBit4.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_chkBit5
            // 
            this.m_chkBit5.AutoSize = true;
            this.m_chkBit5.Enabled = false;
            this.m_chkBit5.Location = new System.Drawing.Point(269, 19);
            this.m_chkBit5.Name = "m_chkBit5";
            this.m_chkBit5.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit5.TabIndex = 9;
            this.m_chkBit5.Tag = "32";
            this.m_chkBit5.UseVisualStyleBackColor = true;
            this.m_chkBit5.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_chkBit6
            // 
            this.m_chkBit6.AutoSize = true;
            this.m_chkBit6.Enabled = false;
            this.m_chkBit6.Location = new System.Drawing.Point(251, 19);
            this.m_chkBit6.Name = "m_chkBit6";
            this.m_chkBit6.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit6.TabIndex = 8;
            this.m_chkBit6.Tag = "64";
            this.m_chkBit6.UseVisualStyleBackColor = true;
            this.m_chkBit6.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_chkBit7
            // 
            this.m_chkBit7.AutoSize = true;
            this.m_chkBit7.Enabled = false;
            this.m_chkBit7.Location = new System.Drawing.Point(233, 19);
            this.m_chkBit7.Name = "m_chkBit7";
            this.m_chkBit7.Size = new System.Drawing.Size(15, 14);
            this.m_chkBit7.TabIndex = 7;
            this.m_chkBit7.Tag = "128";
            this.m_chkBit7.UseVisualStyleBackColor = true;
            this.m_chkBit7.Click += new System.EventHandler(this.CheckedChanged);
            // 
            // m_tbxRegValue
            // 
            this.m_tbxRegValue.Enabled = false;
            this.m_tbxRegValue.Location = new System.Drawing.Point(189, 13);
            this.m_tbxRegValue.Name = "m_tbxRegValue";
            this.m_tbxRegValue.Size = new System.Drawing.Size(29, 20);
            this.m_tbxRegValue.TabIndex = 5;
            this.m_tbxRegValue.Text = "0";
            this.m_tbxRegValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbxRegValue.Leave += new System.EventHandler(this.m_tbxRegValue_Leave);
            this.m_tbxRegValue.MouseHover += new System.EventHandler(this.m_tbxRegValue_MouseHover);
            // 
            // m_btnQusbRegExpWrite
            // 
            this.m_btnQusbRegExpWrite.Enabled = false;
            this.m_btnQusbRegExpWrite.Location = new System.Drawing.Point(393, 10);
            this.m_btnQusbRegExpWrite.Name = "m_btnQusbRegExpWrite";
            this.m_btnQusbRegExpWrite.Size = new System.Drawing.Size(60, 23);
            this.m_btnQusbRegExpWrite.TabIndex = 3;
            this.m_btnQusbRegExpWrite.Text = "Write";
            this.m_btnQusbRegExpWrite.UseVisualStyleBackColor = true;
            this.m_btnQusbRegExpWrite.Click += new System.EventHandler(this.m_btnQusbRegExpWrite_Click);
            // 
            // m_btnQusbRegExpReset
            // 
            this.m_btnQusbRegExpReset.Location = new System.Drawing.Point(459, 10);
            this.m_btnQusbRegExpReset.Name = "m_btnQusbRegExpReset";
            this.m_btnQusbRegExpReset.Size = new System.Drawing.Size(44, 23);
            this.m_btnQusbRegExpReset.TabIndex = 2;
            this.m_btnQusbRegExpReset.Text = "Hide";
            this.m_btnQusbRegExpReset.UseVisualStyleBackColor = true;
            this.m_btnQusbRegExpReset.Click += new System.EventHandler(this.m_btnQusbRegExpReset_Click);
            // 
            // m_lblRegister
            // 
            this.m_lblRegister.AutoSize = true;
            this.m_lblRegister.Location = new System.Drawing.Point(12, 17);
            this.m_lblRegister.Name = "m_lblRegister";
            this.m_lblRegister.Size = new System.Drawing.Size(46, 13);
            this.m_lblRegister.TabIndex = 1;
            this.m_lblRegister.Text = "Register";
            // 
            // m_cbxRegExpRegister
            // 
            this.m_cbxRegExpRegister.FormattingEnabled = true;
            this.m_cbxRegExpRegister.Location = new System.Drawing.Point(59, 14);
            this.m_cbxRegExpRegister.MaxDropDownItems = 40;
            this.m_cbxRegExpRegister.Name = "m_cbxRegExpRegister";
            this.m_cbxRegExpRegister.Size = new System.Drawing.Size(106, 21);
            this.m_cbxRegExpRegister.TabIndex = 0;
            this.m_cbxRegExpRegister.SelectionChangeCommitted += new System.EventHandler(this.m_cbxRegExpRegister_SelectionChangeCommitted);
            // 
            // m_lbl0X
            // 
            this.m_lbl0X.AutoSize = true;
            this.m_lbl0X.Location = new System.Drawing.Point(170, 16);
            this.m_lbl0X.Name = "m_lbl0X";
            this.m_lbl0X.Size = new System.Drawing.Size(18, 13);
            this.m_lbl0X.TabIndex = 15;
            this.m_lbl0X.Text = "0x";
            // 
            // m_tbar
            // 
            this.m_tbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.m_tbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tbtnCapture,
            this.m_tbtnTimedImage,
            this.m_tbtnPreferences,
            this.m_tbtnZoom,
            this.m_tbtnExtended,
            this.fileExplorerToolStripButton,
            this.videoCaptureToolStripButton});
            this.m_tbar.Location = new System.Drawing.Point(0, 0);
            this.m_tbar.Name = "m_tbar";
            this.m_tbar.Size = new System.Drawing.Size(783, 39);
            this.m_tbar.TabIndex = 1;
            this.m_tbar.Text = "toolStrip1";
            // 
            // m_tbtnCapture
            // 
            this.m_tbtnCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tbtnCapture.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnCapture.Image")));
            this.m_tbtnCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tbtnCapture.Name = "m_tbtnCapture";
            this.m_tbtnCapture.Size = new System.Drawing.Size(36, 36);
            this.m_tbtnCapture.Text = "Capture Image";
            this.m_tbtnCapture.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.m_tbtnCapture.Click += new System.EventHandler(this.m_tbtnCapture_Click);
            // 
            // m_tbtnTimedImage
            // 
            this.m_tbtnTimedImage.BackColor = System.Drawing.Color.LightGreen;
            this.m_tbtnTimedImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tbtnTimedImage.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnTimedImage.Image")));
            this.m_tbtnTimedImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tbtnTimedImage.Name = "m_tbtnTimedImage";
            this.m_tbtnTimedImage.Size = new System.Drawing.Size(36, 36);
            this.m_tbtnTimedImage.Text = "Timed Capture";
            this.m_tbtnTimedImage.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.m_tbtnTimedImage.Click += new System.EventHandler(this.m_tbtnTimedImage_Click);
            // 
            // m_tbtnPreferences
            // 
            this.m_tbtnPreferences.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tbtnPreferences.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnPreferences.Image")));
            this.m_tbtnPreferences.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tbtnPreferences.Name = "m_tbtnPreferences";
            this.m_tbtnPreferences.Size = new System.Drawing.Size(36, 36);
            this.m_tbtnPreferences.Text = "Properties";
            this.m_tbtnPreferences.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.m_tbtnPreferences.Click += new System.EventHandler(this.m_tbtnPreferences_Click);
            // 
            // m_tbtnZoom
            // 
            this.m_tbtnZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tbtnZoom.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnZoom.Image")));
            this.m_tbtnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tbtnZoom.Name = "m_tbtnZoom";
            this.m_tbtnZoom.Size = new System.Drawing.Size(36, 36);
            this.m_tbtnZoom.Text = "Zoom";
            this.m_tbtnZoom.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.m_tbtnZoom.Click += new System.EventHandler(this.m_tbtnZoom_Click);
            // 
            // m_tbtnExtended
            // 
            this.m_tbtnExtended.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tbtnExtended.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnExtended.Image")));
            this.m_tbtnExtended.ImageTransparentColor = System.Drawing.Color.White;
            this.m_tbtnExtended.Name = "m_tbtnExtended";
            this.m_tbtnExtended.Size = new System.Drawing.Size(36, 36);
            this.m_tbtnExtended.Text = "Extended Exposure Toggle";
            this.m_tbtnExtended.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.m_tbtnExtended.Click += new System.EventHandler(this.m_tbtnExtended_Click);
            // 
            // fileExplorerToolStripButton
            // 
            this.fileExplorerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileExplorerToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("fileExplorerToolStripButton.Image")));
            this.fileExplorerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileExplorerToolStripButton.Name = "fileExplorerToolStripButton";
            this.fileExplorerToolStripButton.Size = new System.Drawing.Size(36, 36);
            this.fileExplorerToolStripButton.Text = "toolStripButton1";
            this.fileExplorerToolStripButton.ToolTipText = "Launch \'Windows Explorer\' to location of last saved image";
            this.fileExplorerToolStripButton.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.fileExplorerToolStripButton.Click += new System.EventHandler(this.fileExplorerToolStripButton_Click);
            // 
            // videoCaptureToolStripButton
            // 
            this.videoCaptureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.videoCaptureToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("videoCaptureToolStripButton.Image")));
            this.videoCaptureToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.videoCaptureToolStripButton.Name = "videoCaptureToolStripButton";
            this.videoCaptureToolStripButton.Size = new System.Drawing.Size(36, 36);
            this.videoCaptureToolStripButton.Text = "toolStripButton1";
            this.videoCaptureToolStripButton.ToolTipText = "Capture video";
            this.videoCaptureToolStripButton.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.videoCaptureToolStripButton.Click += new System.EventHandler(this.videoCaptureToolStripButton_Click);
            // 
            // m_panQUsb
            // 
            this.m_panQUsb.AutoScroll = true;
            this.m_panQUsb.BackColor = System.Drawing.Color.Azure;
            this.m_panQUsb.Controls.Add(this.m_pbxQUsb);
            this.m_panQUsb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panQUsb.Location = new System.Drawing.Point(0, 31);
            this.m_panQUsb.Name = "m_panQUsb";
            this.m_panQUsb.Size = new System.Drawing.Size(783, 570);
            this.m_panQUsb.TabIndex = 16;
            this.m_panQUsb.Resize += new System.EventHandler(this.m_panQUsb_Resize);
            // 
            // m_pbxQUsb
            // 
            this.m_pbxQUsb.Location = new System.Drawing.Point(0, 3);
            this.m_pbxQUsb.Name = "m_pbxQUsb";
            this.m_pbxQUsb.Size = new System.Drawing.Size(640, 480);
            this.m_pbxQUsb.TabIndex = 0;
            this.m_pbxQUsb.TabStop = false;
            this.m_pbxQUsb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pbxQUsb_MouseMove);
            this.m_pbxQUsb.Click += new System.EventHandler(this.m_pbxQUsb_Click);
            this.m_pbxQUsb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pbxQUsb_MouseDown);
            this.m_pbxQUsb.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pbxQUsb_Paint);
            // 
            // m_statMicro
            // 
            this.m_statMicro.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_slblReady});
            this.m_statMicro.Location = new System.Drawing.Point(0, 601);
            this.m_statMicro.Name = "m_statMicro";
            this.m_statMicro.Size = new System.Drawing.Size(783, 22);
            this.m_statMicro.TabIndex = 17;
            // 
            // m_slblReady
            // 
            this.m_slblReady.Name = "m_slblReady";
            this.m_slblReady.Size = new System.Drawing.Size(73, 17);
            this.m_slblReady.Text = "m_slblReady";
            this.m_slblReady.Click += new System.EventHandler(this.m_slblReady_Click);
            // 
            // cmnuMicroscope
            // 
            this.cmnuMicroscope.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuMicroscopeViewLastCapture,
            this.cmnuMicroTimeSeries,
            this.cmnuMicroExtendedExposure,
            this.cmnuMicSep1,
            this.cmnuMicroTimeLapseSettings,
            this.cmnuMicroExposureSettings,
            this.cmnuMicroIlluminationControl,
            this.cmnuMicroImageParameters,
            this.cmnuMicroscopeSep0,
            this.cmnuFitToScreen,
            this.cmnuMicroscopeColors,
            this.cmnuMicroscopeStatusStrip,
            this.cmnuMicroShowToolbar,
            this.cmnuMicroscopeCascadeWindows,
            this.scaleBarToolStripMenuItem,
            this.dateTimeLabelToolStripMenuItem,
            this.audioFeedbackForManualImageSnapToolStripMenuItem,
            this.displayAveragePixelIntensityToolStripMenuItem});
            this.cmnuMicroscope.Name = "cmnuMicroscope";
            this.cmnuMicroscope.Size = new System.Drawing.Size(286, 368);
            this.cmnuMicroscope.VisibleChanged += new System.EventHandler(this.cmnuMicroscope_VisibleChanged);
            // 
            // cmnuMicroscopeViewLastCapture
            // 
            this.cmnuMicroscopeViewLastCapture.Name = "cmnuMicroscopeViewLastCapture";
            this.cmnuMicroscopeViewLastCapture.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroscopeViewLastCapture.Text = "View Last Capture";
            this.cmnuMicroscopeViewLastCapture.Visible = false;
            this.cmnuMicroscopeViewLastCapture.Click += new System.EventHandler(this.cmnuMicroscopeViewLastCapture_Click);
            // 
            // cmnuMicroTimeSeries
            // 
            this.cmnuMicroTimeSeries.Name = "cmnuMicroTimeSeries";
            this.cmnuMicroTimeSeries.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroTimeSeries.Text = "Time Lapse Start";
            this.cmnuMicroTimeSeries.Click += new System.EventHandler(this.cmnuMicroTimeSeries_Click);
            // 
            // cmnuMicroExtendedExposure
            // 
            this.cmnuMicroExtendedExposure.Name = "cmnuMicroExtendedExposure";
            this.cmnuMicroExtendedExposure.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroExtendedExposure.Text = "Extended Exposure";
            this.cmnuMicroExtendedExposure.Click += new System.EventHandler(this.cmnuMicroExtendedExposure_Click);
            // 
            // cmnuMicSep1
            // 
            this.cmnuMicSep1.Name = "cmnuMicSep1";
            this.cmnuMicSep1.Size = new System.Drawing.Size(282, 6);
            // 
            // cmnuMicroTimeLapseSettings
            // 
            this.cmnuMicroTimeLapseSettings.Name = "cmnuMicroTimeLapseSettings";
            this.cmnuMicroTimeLapseSettings.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroTimeLapseSettings.Text = "Time Lapse Settings";
            this.cmnuMicroTimeLapseSettings.Click += new System.EventHandler(this.cmnuMicroTimeLapseSettings_Click);
            // 
            // cmnuMicroExposureSettings
            // 
            this.cmnuMicroExposureSettings.Name = "cmnuMicroExposureSettings";
            this.cmnuMicroExposureSettings.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroExposureSettings.Text = "Exposure Settings";
            this.cmnuMicroExposureSettings.Click += new System.EventHandler(this.cmnuMicroExposureSettings_Click);
            // 
            // cmnuMicroIlluminationControl
            // 
            this.cmnuMicroIlluminationControl.Name = "cmnuMicroIlluminationControl";
            this.cmnuMicroIlluminationControl.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroIlluminationControl.Text = "Illumination Settings";
            this.cmnuMicroIlluminationControl.Click += new System.EventHandler(this.cmnuMicroIlluminationControl_Click);
            // 
            // cmnuMicroImageParameters
            // 
            this.cmnuMicroImageParameters.Name = "cmnuMicroImageParameters";
            this.cmnuMicroImageParameters.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroImageParameters.Text = "Image Parameters";
            this.cmnuMicroImageParameters.Click += new System.EventHandler(this.cmnuMicroImageParameters_Click);
            // 
            // cmnuMicroscopeSep0
            // 
            this.cmnuMicroscopeSep0.Name = "cmnuMicroscopeSep0";
            this.cmnuMicroscopeSep0.Size = new System.Drawing.Size(282, 6);
            // 
            // cmnuFitToScreen
            // 
            this.cmnuFitToScreen.Name = "cmnuFitToScreen";
            this.cmnuFitToScreen.Size = new System.Drawing.Size(285, 22);
            this.cmnuFitToScreen.Text = "Fit To Screen";
            this.cmnuFitToScreen.Click += new System.EventHandler(this.m_tbtnZoom_Click);
            // 
            // cmnuMicroscopeColors
            // 
            this.cmnuMicroscopeColors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuMicroscopeColorsRGB,
            this.cmnuMicroscopeColorsGOnly,
            this.cmnuMicroscopeColorsGOnlyAsGray,
            this.rGBGainToolStripMenuItem});
            this.cmnuMicroscopeColors.Name = "cmnuMicroscopeColors";
            this.cmnuMicroscopeColors.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroscopeColors.Text = "Colors";
            // 
            // cmnuMicroscopeColorsRGB
            // 
            this.cmnuMicroscopeColorsRGB.Name = "cmnuMicroscopeColorsRGB";
            this.cmnuMicroscopeColorsRGB.Size = new System.Drawing.Size(209, 22);
            this.cmnuMicroscopeColorsRGB.Text = "RGB";
            this.cmnuMicroscopeColorsRGB.Click += new System.EventHandler(this.cmnuMicroscopeColorsRGB_Click);
            // 
            // cmnuMicroscopeColorsGOnly
            // 
            this.cmnuMicroscopeColorsGOnly.Name = "cmnuMicroscopeColorsGOnly";
            this.cmnuMicroscopeColorsGOnly.Size = new System.Drawing.Size(209, 22);
            this.cmnuMicroscopeColorsGOnly.Text = "Green Only";
            this.cmnuMicroscopeColorsGOnly.Click += new System.EventHandler(this.cmnuMicroscopeColorsGOnly_Click);
            // 
            // cmnuMicroscopeColorsGOnlyAsGray
            // 
            this.cmnuMicroscopeColorsGOnlyAsGray.Name = "cmnuMicroscopeColorsGOnlyAsGray";
            this.cmnuMicroscopeColorsGOnlyAsGray.Size = new System.Drawing.Size(209, 22);
            this.cmnuMicroscopeColorsGOnlyAsGray.Text = "Green Only, Show as Gray";
            this.cmnuMicroscopeColorsGOnlyAsGray.Click += new System.EventHandler(this.cmnuMicroscopeColorsGOnlyAsGray_Click);
            // 
            // rGBGainToolStripMenuItem
            // 
            this.rGBGainToolStripMenuItem.Name = "rGBGainToolStripMenuItem";
            this.rGBGainToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.rGBGainToolStripMenuItem.Text = "R/G/B Gain Adjustment";
            this.rGBGainToolStripMenuItem.Click += new System.EventHandler(this.rgbGainAdjustmentToolStripMenuItem_Click);
            // 
            // cmnuMicroscopeStatusStrip
            // 
            this.cmnuMicroscopeStatusStrip.Checked = true;
            this.cmnuMicroscopeStatusStrip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cmnuMicroscopeStatusStrip.Name = "cmnuMicroscopeStatusStrip";
            this.cmnuMicroscopeStatusStrip.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroscopeStatusStrip.Text = "Status Strip";
            this.cmnuMicroscopeStatusStrip.Click += new System.EventHandler(this.cmnuMicroscopeStatusStrip_Click);
            // 
            // cmnuMicroShowToolbar
            // 
            this.cmnuMicroShowToolbar.Name = "cmnuMicroShowToolbar";
            this.cmnuMicroShowToolbar.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroShowToolbar.Text = "Show Toolbar";
            this.cmnuMicroShowToolbar.Click += new System.EventHandler(this.cmnuMicroShowToolbar_Click);
            // 
            // cmnuMicroscopeCascadeWindows
            // 
            this.cmnuMicroscopeCascadeWindows.Name = "cmnuMicroscopeCascadeWindows";
            this.cmnuMicroscopeCascadeWindows.Size = new System.Drawing.Size(285, 22);
            this.cmnuMicroscopeCascadeWindows.Text = "Cascade Windows";
            this.cmnuMicroscopeCascadeWindows.Click += new System.EventHandler(this.cmnuMicroscopeCascadeWindows_Click);
            // 
            // scaleBarToolStripMenuItem
            // 
            this.scaleBarToolStripMenuItem.Name = "scaleBarToolStripMenuItem";
            this.scaleBarToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.scaleBarToolStripMenuItem.Text = "Scale Bar ...";
            this.scaleBarToolStripMenuItem.Click += new System.EventHandler(this.scaleBarToolStripMenuItem_Click);
            // 
            // dateTimeLabelToolStripMenuItem
            // 
            this.dateTimeLabelToolStripMenuItem.Name = "dateTimeLabelToolStripMenuItem";
            this.dateTimeLabelToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.dateTimeLabelToolStripMenuItem.Text = "Date/Time Label";
            this.dateTimeLabelToolStripMenuItem.Click += new System.EventHandler(this.dateTimeLabelToolStripMenuItem_Click);
            // 
            // audioFeedbackForManualImageSnapToolStripMenuItem
            // 
            this.audioFeedbackForManualImageSnapToolStripMenuItem.Name = "audioFeedbackForManualImageSnapToolStripMenuItem";
            this.audioFeedbackForManualImageSnapToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.audioFeedbackForManualImageSnapToolStripMenuItem.Text = "Audio Feedback for Manual Image Snap";
            this.audioFeedbackForManualImageSnapToolStripMenuItem.Click += new System.EventHandler(this.audioFeedbackForManualImageSnapToolStripMenuItem_Click);
            // 
            // displayAveragePixelIntensityToolStripMenuItem
            // 
            this.displayAveragePixelIntensityToolStripMenuItem.Name = "displayAveragePixelIntensityToolStripMenuItem";
            this.displayAveragePixelIntensityToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.displayAveragePixelIntensityToolStripMenuItem.Text = "Display Average Pixel Intensity";
            this.displayAveragePixelIntensityToolStripMenuItem.Click += new System.EventHandler(this.displayAveragePixelIntensityToolStripMenuItem_Click);
            // 
            // m_timrAutoSnap
            // 
            this.m_timrAutoSnap.Tick += new System.EventHandler(this.m_timrAutoSnap_Tick);
            // 
            // M500Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 623);
            this.ContextMenuStrip = this.cmnuMicroscope;
            this.Controls.Add(this.m_gbxRegisterExplorer);
            this.Controls.Add(this.m_tbar);
            this.Controls.Add(this.m_panQUsb);
            this.Controls.Add(this.m_statMicro);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "M500Form";
            this.Text = "Lumascope";
            this.Load += new System.EventHandler(this.MicroscopeForm_Load);
            this.SizeChanged += new System.EventHandler(this.MicroscopeForm_SizeChanged);
            this.Shown += new System.EventHandler(this.MicroscopeForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MicroscopeForm_FormClosed);
            this.Resize += new System.EventHandler(this.MicroscopeForm_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MicroscopeForm_HelpRequested);
            this.m_gbxRegisterExplorer.ResumeLayout(false);
            this.m_gbxRegisterExplorer.PerformLayout();
            this.m_tbar.ResumeLayout(false);
            this.m_tbar.PerformLayout();
            this.m_panQUsb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxQUsb)).EndInit();
            this.m_statMicro.ResumeLayout(false);
            this.m_statMicro.PerformLayout();
            this.cmnuMicroscope.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox m_gbxRegisterExplorer;
        private System.Windows.Forms.CheckBox m_chkBit0;
        private System.Windows.Forms.CheckBox m_chkBit1;
        private System.Windows.Forms.CheckBox m_chkBit2;
        private System.Windows.Forms.CheckBox m_chkBit3;
        private System.Windows.Forms.CheckBox m_chkBit4;
        private System.Windows.Forms.CheckBox m_chkBit5;
        private System.Windows.Forms.CheckBox m_chkBit6;
        private System.Windows.Forms.CheckBox m_chkBit7;
        private System.Windows.Forms.TextBox m_tbxRegValue;
        private System.Windows.Forms.Button m_btnQusbRegExpWrite;
        private System.Windows.Forms.Button m_btnQusbRegExpReset;
        private System.Windows.Forms.Label m_lblRegister;
        private System.Windows.Forms.ComboBox m_cbxRegExpRegister;
        private System.Windows.Forms.Label m_lbl0X;
        private System.Windows.Forms.ToolStrip m_tbar;
        private System.Windows.Forms.Panel m_panQUsb;
        private System.Windows.Forms.PictureBox m_pbxQUsb;
        private System.Windows.Forms.OpenFileDialog m_dlgFileOpen;
        private System.Windows.Forms.StatusStrip m_statMicro;
        private System.Windows.Forms.ToolStripStatusLabel m_slblReady;
        private System.Windows.Forms.ContextMenuStrip cmnuMicroscope;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroTimeSeries;
        private System.Windows.Forms.Timer m_timrAutoSnap;
        private System.Windows.Forms.ToolTip m_ttip;
        private System.Windows.Forms.ToolStripSeparator cmnuMicroscopeSep0;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroscopeCascadeWindows;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroscopeStatusStrip;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroscopeColors;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroscopeColorsRGB;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroscopeColorsGOnly;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroscopeColorsGOnlyAsGray;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroscopeViewLastCapture;
        private System.Windows.Forms.SaveFileDialog m_dlgFileSave;
        private System.Windows.Forms.ToolStripButton m_tbtnCapture;
        private System.Windows.Forms.ToolStripButton m_tbtnTimedImage;
        private System.Windows.Forms.ToolStripButton m_tbtnPreferences;
        private System.Windows.Forms.ToolStripButton m_tbtnZoom;
        private System.Windows.Forms.ToolStripMenuItem cmnuFitToScreen;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroShowToolbar;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroExtendedExposure;
        private System.Windows.Forms.ToolStripButton m_tbtnExtended;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroExposureSettings;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroIlluminationControl;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroImageParameters;
        private System.Windows.Forms.ToolStripMenuItem cmnuMicroTimeLapseSettings;
        private System.Windows.Forms.ToolStripSeparator cmnuMicSep1;
        private System.Windows.Forms.ToolStripMenuItem dateTimeLabelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton videoCaptureToolStripButton;
        private System.Windows.Forms.ToolStripButton fileExplorerToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem rGBGainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem audioFeedbackForManualImageSnapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayAveragePixelIntensityToolStripMenuItem;
    }
}
