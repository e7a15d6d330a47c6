namespace BriroTra
{
    partial class LoggerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggerForm));
            this.m_rtbx1 = new System.Windows.Forms.RichTextBox();
            this.cmnuLogger = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuLoggerClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLoggerCascadeWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLoggerProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLoggerHide = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuLogger.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_rtbx1
            // 
            this.m_rtbx1.ContextMenuStrip = this.cmnuLogger;
            this.m_rtbx1.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.cmnuLoggerHide});
            this.cmnuLogger.Name = "cmnuLogger";
            this.cmnuLogger.Size = new System.Drawing.Size(171, 92);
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
            // cmnuLoggerHide
            // 
            this.cmnuLoggerHide.Name = "cmnuLoggerHide";
            this.cmnuLoggerHide.Size = new System.Drawing.Size(170, 22);
            this.cmnuLoggerHide.Text = "Hide";
            this.cmnuLoggerHide.Click += new System.EventHandler(this.cmnuLoggerHide_Click);
            // 
            // LoggerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 384);
            this.ContextMenuStrip = this.cmnuLogger;
            this.Controls.Add(this.m_rtbx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoggerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Logger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoggerForm_FormClosing);
            this.Load += new System.EventHandler(this.LoggerForm_Load);
            this.cmnuLogger.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox m_rtbx1;
        private System.Windows.Forms.ContextMenuStrip cmnuLogger;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerClear;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerCascadeWindows;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerProperties;
        private System.Windows.Forms.ToolStripMenuItem cmnuLoggerHide;
    }
}
