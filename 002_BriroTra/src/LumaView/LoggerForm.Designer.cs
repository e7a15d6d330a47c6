namespace LumaView
{
    partial class LoggerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggerForm));
            this.m_rtbx1 = new System.Windows.Forms.RichTextBox();
            this.cmnuLogger = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuLoggerClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLoggerCascadeWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLoggerProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLoggerRegisterData = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLoggerHide = new System.Windows.Forms.ToolStripMenuItem();
            this.ssLogger = new System.Windows.Forms.StatusStrip();
            this.tsslLoopPositionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslLoopPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmnuLogger.SuspendLayout();
            this.ssLogger.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_rtbx1
            // 
            this.m_rtbx1.ContextMenuStrip = this.cmnuLogger;
            this.m_rtbx1.Location = new System.Drawing.Point(0, 0);
            this.m_rtbx1.Name = "m_rtbx1";
            this.m_rtbx1.Size = new System.Drawing.Size(540, 384);
            this.m_rtbx1.TabIndex = 0;
            this.m_rtbx1.Text = "";
            // 
            // cmnuLogger
            // 
            this.cmnuLogger.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuLoggerClear,
            this.cmnuLoggerCascadeWindows,
            this.cmnuLoggerProperties,
            this.cmnuLoggerRegisterData,
            this.cmnuLoggerHide});
            this.cmnuLogger.Name = "cmnuLogger";
            this.cmnuLogger.Size = new System.Drawing.Size(171, 114);
            // 
            // cmnuLoggerClear
            // 
            this.cmnuLoggerClear.Name = "cmnuLoggerClear";
            this.cmnuLoggerClear.Size = new System.Drawing.Size(170, 22);
            this.cmnuLoggerClear.Text = "Clear";
            this.cmnuLoggerClear.Click += new System.EventHandler(this.cmnuLoggerClear_Click);
            // 
            // cmnuLoggerCascadeWindows
            // 
            this.cmnuLoggerCascadeWindows.Name = "cmnuLoggerCascadeWindows";
            this.cmnuLoggerCascadeWindows.Size = new System.Drawing.Size(170, 22);
            this.cmnuLoggerCascadeWindows.Text = "Cascade Windows";
            this.cmnuLoggerCascadeWindows.Click += new System.EventHandler(this.cmnuLoggerCascadeWindows_Click);
            // 
            // cmnuLoggerProperties
            // 
            this.cmnuLoggerProperties.Name = "cmnuLoggerProperties";
            this.cmnuLoggerProperties.Size = new System.Drawing.Size(170, 22);
            this.cmnuLoggerProperties.Text = "Preferences";
            this.cmnuLoggerProperties.Click += new System.EventHandler(this.cmnuLoggerProperties_Click);
            // 
            // cmnuLoggerRegisterData
            // 
            this.cmnuLoggerRegisterData.Name = "cmnuLoggerRegisterData";
            this.cmnuLoggerRegisterData.Size = new System.Drawing.Size(170, 22);
            this.cmnuLoggerRegisterData.Text = "Register Data";
            this.cmnuLoggerRegisterData.Click += new System.EventHandler(this.cmnuLoggerRegisterData_Click);
            // 
            // cmnuLoggerHide
            // 
            this.cmnuLoggerHide.Name = "cmnuLoggerHide";
            this.cmnuLoggerHide.Size = new System.Drawing.Size(170, 22);
            this.cmnuLoggerHide.Text = "Hide";
            this.cmnuLoggerHide.Click += new System.EventHandler(this.cmnuLoggerHide_Click);
            // 
            // ssLogger
            // 
            this.ssLogger.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLoopPositionLabel,
            this.tsslLoopPosition});
            this.ssLogger.Location = new System.Drawing.Point(0, 362);
            this.ssLogger.Name = "ssLogger";
            this.ssLogger.Size = new System.Drawing.Size(540, 22);
            this.ssLogger.TabIndex = 1;
            this.ssLogger.Text = "statusStrip1";
            // 
            // tsslLoopPositionLabel
            // 
            this.tsslLoopPositionLabel.Name = "tsslLoopPositionLabel";
            this.tsslLoopPositionLabel.Size = new System.Drawing.Size(83, 17);
            this.tsslLoopPositionLabel.Text = "Loop Position:";
            // 
            // tsslLoopPosition
            // 
            this.tsslLoopPosition.Name = "tsslLoopPosition";
            this.tsslLoopPosition.Size = new System.Drawing.Size(50, 17);
            this.tsslLoopPosition.Text = "<none>";
            // 
            // LoggerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 384);
            this.ContextMenuStrip = this.cmnuLogger;
            this.Controls.Add(this.ssLogger);
            this.Controls.Add(this.m_rtbx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoggerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Logger";
            this.Load += new System.EventHandler(this.LoggerForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoggerForm_FormClosing);
            this.cmnuLogger.ResumeLayout(false);
            this.ssLogger.ResumeLayout(false);
            this.ssLogger.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox m_rtbx1;
        private System.Windows.Forms.ContextMenuStrip cmnuLogger;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerClear;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerCascadeWindows;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerProperties;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerRegisterData;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerHide;
        private System.Windows.Forms.StatusStrip ssLogger;
        private System.Windows.Forms.ToolStripStatusLabel tsslLoopPositionLabel;
        private System.Windows.Forms.ToolStripStatusLabel tsslLoopPosition;
    }
}
