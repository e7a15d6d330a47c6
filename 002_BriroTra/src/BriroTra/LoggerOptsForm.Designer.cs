namespace BriroTra
{
    partial class LoggerOptsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox m_chkLogHttpConnections;
        private System.Windows.Forms.CheckBox m_chkLogHttpRequests;
        private System.Windows.Forms.CheckBox m_chkHttpAutoStart;
        private System.Windows.Forms.OpenFileDialog m_dlgFileOpen;
        private System.Windows.Forms.GroupBox m_gboxLogging;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label m_lblLogFilePath;
        private System.Windows.Forms.TextBox m_tbxLogFilePath;
        private System.Windows.Forms.ComboBox m_cbxFileLog;
        private System.Windows.Forms.Label m_lblFileLog;
        private System.Windows.Forms.CheckBox m_chkShowDisplayLog;
        private System.Windows.Forms.Label m_lblDisplayLog;
        private System.Windows.Forms.ComboBox m_cbxDisplayLog;
        private System.Windows.Forms.GroupBox gbMainLog;
        private System.Windows.Forms.GroupBox gbStageLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_tbxStageLogFilePath;
        private System.Windows.Forms.CheckBox cbDisableStageLogging;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_tbxWebPort;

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
			this.m_chkLogHttpConnections = new System.Windows.Forms.CheckBox();
			this.m_chkLogHttpRequests = new System.Windows.Forms.CheckBox();
			this.m_chkHttpAutoStart = new System.Windows.Forms.CheckBox();
			this.m_dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
			this.m_gboxLogging = new System.Windows.Forms.GroupBox();
			this.gbStageLog = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_tbxStageLogFilePath = new System.Windows.Forms.TextBox();
			this.cbDisableStageLogging = new System.Windows.Forms.CheckBox();
			this.gbMainLog = new System.Windows.Forms.GroupBox();
			this.m_lblLogFilePath = new System.Windows.Forms.Label();
			this.m_tbxLogFilePath = new System.Windows.Forms.TextBox();
			this.m_cbxFileLog = new System.Windows.Forms.ComboBox();
			this.m_lblFileLog = new System.Windows.Forms.Label();
			this.m_chkShowDisplayLog = new System.Windows.Forms.CheckBox();
			this.m_lblDisplayLog = new System.Windows.Forms.Label();
			this.m_cbxDisplayLog = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.m_tbxWebPort = new System.Windows.Forms.TextBox();
			this.m_lblWebPort = new System.Windows.Forms.Label();
			this.m_gboxLogging.SuspendLayout();
			this.gbStageLog.SuspendLayout();
			this.gbMainLog.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_chkLogHttpConnections
			// 
			this.m_chkLogHttpConnections.AutoSize = true;
			this.m_chkLogHttpConnections.Location = new System.Drawing.Point(18, 97);
			this.m_chkLogHttpConnections.Margin = new System.Windows.Forms.Padding(4);
			this.m_chkLogHttpConnections.Name = "m_chkLogHttpConnections";
			this.m_chkLogHttpConnections.Size = new System.Drawing.Size(177, 21);
			this.m_chkLogHttpConnections.TabIndex = 6;
			this.m_chkLogHttpConnections.Tag = "AppOps.htm#HttpLogging";
			this.m_chkLogHttpConnections.Text = "Log HTTP Connections";
			this.m_chkLogHttpConnections.UseVisualStyleBackColor = true;
			this.m_chkLogHttpConnections.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
			// 
			// m_chkLogHttpRequests
			// 
			this.m_chkLogHttpRequests.AutoSize = true;
			this.m_chkLogHttpRequests.Location = new System.Drawing.Point(18, 126);
			this.m_chkLogHttpRequests.Margin = new System.Windows.Forms.Padding(4);
			this.m_chkLogHttpRequests.Name = "m_chkLogHttpRequests";
			this.m_chkLogHttpRequests.Size = new System.Drawing.Size(159, 21);
			this.m_chkLogHttpRequests.TabIndex = 7;
			this.m_chkLogHttpRequests.Tag = "AppOps.htm#HttpLogging";
			this.m_chkLogHttpRequests.Text = "Log HTTP Requests";
			this.m_chkLogHttpRequests.UseVisualStyleBackColor = true;
			this.m_chkLogHttpRequests.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
			// 
			// m_chkHttpAutoStart
			// 
			this.m_chkHttpAutoStart.AutoSize = true;
			this.m_chkHttpAutoStart.Location = new System.Drawing.Point(18, 67);
			this.m_chkHttpAutoStart.Margin = new System.Windows.Forms.Padding(4);
			this.m_chkHttpAutoStart.Name = "m_chkHttpAutoStart";
			this.m_chkHttpAutoStart.Size = new System.Drawing.Size(180, 21);
			this.m_chkHttpAutoStart.TabIndex = 5;
			this.m_chkHttpAutoStart.Tag = "AppOps.htm#HttpAutoStart";
			this.m_chkHttpAutoStart.Text = "Auto Start HTTP Server";
			this.m_chkHttpAutoStart.UseVisualStyleBackColor = true;
			this.m_chkHttpAutoStart.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
			// 
			// m_dlgFileOpen
			// 
			this.m_dlgFileOpen.FileName = "File.hex";
			// 
			// m_gboxLogging
			// 
			this.m_gboxLogging.Controls.Add(this.gbStageLog);
			this.m_gboxLogging.Controls.Add(this.gbMainLog);
			this.m_gboxLogging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_gboxLogging.Location = new System.Drawing.Point(16, 15);
			this.m_gboxLogging.Margin = new System.Windows.Forms.Padding(4);
			this.m_gboxLogging.Name = "m_gboxLogging";
			this.m_gboxLogging.Padding = new System.Windows.Forms.Padding(4);
			this.m_gboxLogging.Size = new System.Drawing.Size(755, 263);
			this.m_gboxLogging.TabIndex = 54;
			this.m_gboxLogging.TabStop = false;
			this.m_gboxLogging.Text = "Logging";
			// 
			// gbStageLog
			// 
			this.gbStageLog.Controls.Add(this.label2);
			this.gbStageLog.Controls.Add(this.label1);
			this.gbStageLog.Controls.Add(this.m_tbxStageLogFilePath);
			this.gbStageLog.Controls.Add(this.cbDisableStageLogging);
			this.gbStageLog.Location = new System.Drawing.Point(7, 147);
			this.gbStageLog.Name = "gbStageLog";
			this.gbStageLog.Size = new System.Drawing.Size(741, 110);
			this.gbStageLog.TabIndex = 58;
			this.gbStageLog.TabStop = false;
			this.gbStageLog.Text = "Stage Log";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(105, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(608, 20);
			this.label2.TabIndex = 66;
			this.label2.Text = " Note: Stage logging can cause significant slowing of function on some systems.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 71);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 18);
			this.label1.TabIndex = 65;
			this.label1.Text = "Log File Path";
			// 
			// m_tbxStageLogFilePath
			// 
			this.m_tbxStageLogFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_tbxStageLogFilePath.Location = new System.Drawing.Point(110, 68);
			this.m_tbxStageLogFilePath.Margin = new System.Windows.Forms.Padding(4);
			this.m_tbxStageLogFilePath.Name = "m_tbxStageLogFilePath";
			this.m_tbxStageLogFilePath.ReadOnly = true;
			this.m_tbxStageLogFilePath.Size = new System.Drawing.Size(624, 24);
			this.m_tbxStageLogFilePath.TabIndex = 64;
			this.m_tbxStageLogFilePath.Text = "path";
			// 
			// cbDisableStageLogging
			// 
			this.cbDisableStageLogging.AutoSize = true;
			this.cbDisableStageLogging.Location = new System.Drawing.Point(110, 39);
			this.cbDisableStageLogging.Name = "cbDisableStageLogging";
			this.cbDisableStageLogging.Size = new System.Drawing.Size(192, 24);
			this.cbDisableStageLogging.TabIndex = 0;
			this.cbDisableStageLogging.Text = "Disable stage logging";
			this.cbDisableStageLogging.UseVisualStyleBackColor = true;
			this.cbDisableStageLogging.CheckedChanged += new System.EventHandler(this.cbDisableStageLogging_CheckedChanged);
			// 
			// gbMainLog
			// 
			this.gbMainLog.Controls.Add(this.m_lblLogFilePath);
			this.gbMainLog.Controls.Add(this.m_tbxLogFilePath);
			this.gbMainLog.Controls.Add(this.m_cbxFileLog);
			this.gbMainLog.Controls.Add(this.m_lblFileLog);
			this.gbMainLog.Controls.Add(this.m_chkShowDisplayLog);
			this.gbMainLog.Controls.Add(this.m_lblDisplayLog);
			this.gbMainLog.Controls.Add(this.m_cbxDisplayLog);
			this.gbMainLog.Location = new System.Drawing.Point(7, 26);
			this.gbMainLog.Name = "gbMainLog";
			this.gbMainLog.Size = new System.Drawing.Size(741, 115);
			this.gbMainLog.TabIndex = 57;
			this.gbMainLog.TabStop = false;
			this.gbMainLog.Text = "Main Log";
			// 
			// m_lblLogFilePath
			// 
			this.m_lblLogFilePath.AutoSize = true;
			this.m_lblLogFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblLogFilePath.Location = new System.Drawing.Point(8, 84);
			this.m_lblLogFilePath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblLogFilePath.Name = "m_lblLogFilePath";
			this.m_lblLogFilePath.Size = new System.Drawing.Size(94, 18);
			this.m_lblLogFilePath.TabIndex = 63;
			this.m_lblLogFilePath.Text = "Log File Path";
			// 
			// m_tbxLogFilePath
			// 
			this.m_tbxLogFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_tbxLogFilePath.Location = new System.Drawing.Point(110, 81);
			this.m_tbxLogFilePath.Margin = new System.Windows.Forms.Padding(4);
			this.m_tbxLogFilePath.Name = "m_tbxLogFilePath";
			this.m_tbxLogFilePath.ReadOnly = true;
			this.m_tbxLogFilePath.Size = new System.Drawing.Size(624, 24);
			this.m_tbxLogFilePath.TabIndex = 60;
			this.m_tbxLogFilePath.Text = "path";
			// 
			// m_cbxFileLog
			// 
			this.m_cbxFileLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbxFileLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cbxFileLog.FormattingEnabled = true;
			this.m_cbxFileLog.Items.AddRange(new object[] {
            "Off",
            "Verbose",
            "Information",
            "Warning",
            "Error",
            "Critical"});
			this.m_cbxFileLog.Location = new System.Drawing.Point(369, 30);
			this.m_cbxFileLog.Margin = new System.Windows.Forms.Padding(4);
			this.m_cbxFileLog.Name = "m_cbxFileLog";
			this.m_cbxFileLog.Size = new System.Drawing.Size(163, 28);
			this.m_cbxFileLog.TabIndex = 57;
			this.m_cbxFileLog.Tag = "AppOps.htm#AppLogging";
			// 
			// m_lblFileLog
			// 
			this.m_lblFileLog.AutoSize = true;
			this.m_lblFileLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblFileLog.Location = new System.Drawing.Point(301, 34);
			this.m_lblFileLog.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblFileLog.Name = "m_lblFileLog";
			this.m_lblFileLog.Size = new System.Drawing.Size(60, 18);
			this.m_lblFileLog.TabIndex = 61;
			this.m_lblFileLog.Text = "File Log";
			// 
			// m_chkShowDisplayLog
			// 
			this.m_chkShowDisplayLog.AutoSize = true;
			this.m_chkShowDisplayLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_chkShowDisplayLog.Location = new System.Drawing.Point(558, 33);
			this.m_chkShowDisplayLog.Margin = new System.Windows.Forms.Padding(4);
			this.m_chkShowDisplayLog.Name = "m_chkShowDisplayLog";
			this.m_chkShowDisplayLog.Size = new System.Drawing.Size(152, 22);
			this.m_chkShowDisplayLog.TabIndex = 59;
			this.m_chkShowDisplayLog.Text = "Log Visible at Start";
			this.m_chkShowDisplayLog.UseVisualStyleBackColor = true;
			// 
			// m_lblDisplayLog
			// 
			this.m_lblDisplayLog.AutoSize = true;
			this.m_lblDisplayLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblDisplayLog.Location = new System.Drawing.Point(17, 34);
			this.m_lblDisplayLog.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblDisplayLog.Name = "m_lblDisplayLog";
			this.m_lblDisplayLog.Size = new System.Drawing.Size(85, 18);
			this.m_lblDisplayLog.TabIndex = 62;
			this.m_lblDisplayLog.Text = "Display Log";
			// 
			// m_cbxDisplayLog
			// 
			this.m_cbxDisplayLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbxDisplayLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cbxDisplayLog.FormattingEnabled = true;
			this.m_cbxDisplayLog.Items.AddRange(new object[] {
            "Off",
            "Verbose",
            "Information",
            "Warning",
            "Error",
            "Critical"});
			this.m_cbxDisplayLog.Location = new System.Drawing.Point(110, 30);
			this.m_cbxDisplayLog.Margin = new System.Windows.Forms.Padding(4);
			this.m_cbxDisplayLog.Name = "m_cbxDisplayLog";
			this.m_cbxDisplayLog.Size = new System.Drawing.Size(168, 28);
			this.m_cbxDisplayLog.TabIndex = 58;
			this.m_cbxDisplayLog.Tag = "AppOps.htm#AppLogging";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.m_tbxWebPort);
			this.groupBox3.Controls.Add(this.m_chkHttpAutoStart);
			this.groupBox3.Controls.Add(this.m_chkLogHttpRequests);
			this.groupBox3.Controls.Add(this.m_lblWebPort);
			this.groupBox3.Controls.Add(this.m_chkLogHttpConnections);
			this.groupBox3.Location = new System.Drawing.Point(16, 289);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox3.Size = new System.Drawing.Size(385, 162);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Web Server Settings";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(671, 423);
			this.btnClose.Margin = new System.Windows.Forms.Padding(4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(100, 28);
			this.btnClose.TabIndex = 55;
			this.btnClose.Tag = "AppOps.htm";
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// m_tbxWebPort
			// 
			this.m_tbxWebPort.Location = new System.Drawing.Point(236, 32);
			this.m_tbxWebPort.Margin = new System.Windows.Forms.Padding(4);
			this.m_tbxWebPort.Name = "m_tbxWebPort";
			this.m_tbxWebPort.Size = new System.Drawing.Size(132, 22);
			this.m_tbxWebPort.TabIndex = 10;
			this.m_tbxWebPort.Tag = "AppOps.htm#WebPort";
			// 
			// m_lblWebPort
			// 
			this.m_lblWebPort.AutoSize = true;
			this.m_lblWebPort.Location = new System.Drawing.Point(15, 32);
			this.m_lblWebPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblWebPort.Name = "m_lblWebPort";
			this.m_lblWebPort.Size = new System.Drawing.Size(217, 17);
			this.m_lblWebPort.TabIndex = 11;
			this.m_lblWebPort.Text = "Web Port (Requires App Restart)";
			// 
			// LoggerOptsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(801, 465);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.m_gboxLogging);
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(807, 510);
			this.Name = "LoggerOptsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Logging and Webserver";
			this.Load += new System.EventHandler(this.LoggerOptsForm_Load);
			this.m_gboxLogging.ResumeLayout(false);
			this.gbStageLog.ResumeLayout(false);
			this.gbStageLog.PerformLayout();
			this.gbMainLog.ResumeLayout(false);
			this.gbMainLog.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

		private System.Windows.Forms.Label m_lblWebPort;

	}
}
