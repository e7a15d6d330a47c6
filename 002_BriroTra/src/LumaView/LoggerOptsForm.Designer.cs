namespace LumaView
{
    partial class LoggerOptsForm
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
            this.m_gboxStartUp = new System.Windows.Forms.GroupBox();
            this.m_rbtnLastMicroscope = new System.Windows.Forms.RadioButton();
            this.m_rbtnLastTimeSeries = new System.Windows.Forms.RadioButton();
            this.m_rbtnLastViewedImage = new System.Windows.Forms.RadioButton();
            this.m_rbtnNothing = new System.Windows.Forms.RadioButton();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_lblDisplayLog = new System.Windows.Forms.Label();
            this.m_cbxDisplayLog = new System.Windows.Forms.ComboBox();
            this.m_lblFileLog = new System.Windows.Forms.Label();
            this.m_cbxFileLog = new System.Windows.Forms.ComboBox();
            this.m_chkColumnStartsOdd = new System.Windows.Forms.CheckBox();
            this.m_chkLineStartsOdd = new System.Windows.Forms.CheckBox();
            this.m_chkFloatingAverages = new System.Windows.Forms.CheckBox();
            this.m_gbxQUsbControllers = new System.Windows.Forms.GroupBox();
            this.m_rbtnSliders = new System.Windows.Forms.RadioButton();
            this.m_rbtnRegisterExplorer = new System.Windows.Forms.RadioButton();
            this.m_rbtnNoControl = new System.Windows.Forms.RadioButton();
            this.m_lblQUsbTimeout = new System.Windows.Forms.Label();
            this.m_tbxQUsbTimeout = new System.Windows.Forms.TextBox();
            this.m_chkMicroscopeRegisterInit = new System.Windows.Forms.CheckBox();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_lblMicroProps = new System.Windows.Forms.Label();
            this.m_tbxWebPort = new System.Windows.Forms.TextBox();
            this.m_lblWebPort = new System.Windows.Forms.Label();
            this.m_chkGainSave = new System.Windows.Forms.CheckBox();
            this.m_chkLogHttpConnections = new System.Windows.Forms.CheckBox();
            this.m_chkLogHttpRequests = new System.Windows.Forms.CheckBox();
            this.m_chkHttpAutoStart = new System.Windows.Forms.CheckBox();
            this.m_lblAppLogging = new System.Windows.Forms.Label();
            this.m_tbxLogFilePath = new System.Windows.Forms.TextBox();
            this.m_lblLogFilePath = new System.Windows.Forms.Label();
            this.m_chkLumiance = new System.Windows.Forms.CheckBox();
            this.m_dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.m_chkShowDisplayLog = new System.Windows.Forms.CheckBox();
            this.m_gboxStartUp.SuspendLayout();
            this.m_gbxQUsbControllers.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gboxStartUp
            // 
            this.m_gboxStartUp.Controls.Add(this.m_rbtnLastMicroscope);
            this.m_gboxStartUp.Controls.Add(this.m_rbtnLastTimeSeries);
            this.m_gboxStartUp.Controls.Add(this.m_rbtnLastViewedImage);
            this.m_gboxStartUp.Controls.Add(this.m_rbtnNothing);
            this.m_gboxStartUp.Location = new System.Drawing.Point(4, 34);
            this.m_gboxStartUp.Name = "m_gboxStartUp";
            this.m_gboxStartUp.Size = new System.Drawing.Size(130, 92);
            this.m_gboxStartUp.TabIndex = 0;
            this.m_gboxStartUp.TabStop = false;
            this.m_gboxStartUp.Tag = "AppOps.htm#DefaultAction";
            this.m_gboxStartUp.Text = "Default Start Action";
            this.m_gboxStartUp.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_rbtnLastMicroscope
            // 
            this.m_rbtnLastMicroscope.AutoSize = true;
            this.m_rbtnLastMicroscope.Location = new System.Drawing.Point(7, 19);
            this.m_rbtnLastMicroscope.Name = "m_rbtnLastMicroscope";
            this.m_rbtnLastMicroscope.Size = new System.Drawing.Size(80, 17);
            this.m_rbtnLastMicroscope.TabIndex = 4;
            this.m_rbtnLastMicroscope.TabStop = true;
            this.m_rbtnLastMicroscope.Text = "Microscope";
            this.m_rbtnLastMicroscope.UseVisualStyleBackColor = true;
            // 
            // m_rbtnLastTimeSeries
            // 
            this.m_rbtnLastTimeSeries.AutoSize = true;
            this.m_rbtnLastTimeSeries.Location = new System.Drawing.Point(7, 51);
            this.m_rbtnLastTimeSeries.Name = "m_rbtnLastTimeSeries";
            this.m_rbtnLastTimeSeries.Size = new System.Drawing.Size(103, 17);
            this.m_rbtnLastTimeSeries.TabIndex = 3;
            this.m_rbtnLastTimeSeries.TabStop = true;
            this.m_rbtnLastTimeSeries.Text = "Last Time Series";
            this.m_rbtnLastTimeSeries.UseVisualStyleBackColor = true;
            // 
            // m_rbtnLastViewedImage
            // 
            this.m_rbtnLastViewedImage.AutoSize = true;
            this.m_rbtnLastViewedImage.Location = new System.Drawing.Point(7, 35);
            this.m_rbtnLastViewedImage.Name = "m_rbtnLastViewedImage";
            this.m_rbtnLastViewedImage.Size = new System.Drawing.Size(115, 17);
            this.m_rbtnLastViewedImage.TabIndex = 2;
            this.m_rbtnLastViewedImage.TabStop = true;
            this.m_rbtnLastViewedImage.Text = "Last Viewed Image";
            this.m_rbtnLastViewedImage.UseVisualStyleBackColor = true;
            // 
            // m_rbtnNothing
            // 
            this.m_rbtnNothing.AutoSize = true;
            this.m_rbtnNothing.Location = new System.Drawing.Point(7, 67);
            this.m_rbtnNothing.Name = "m_rbtnNothing";
            this.m_rbtnNothing.Size = new System.Drawing.Size(62, 17);
            this.m_rbtnNothing.TabIndex = 0;
            this.m_rbtnNothing.TabStop = true;
            this.m_rbtnNothing.Text = "Nothing";
            this.m_rbtnNothing.UseVisualStyleBackColor = true;
            // 
            // m_btnSave
            // 
            this.m_btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnSave.Location = new System.Drawing.Point(320, 4);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(75, 23);
            this.m_btnSave.TabIndex = 16;
            this.m_btnSave.Tag = "AppOps.htm";
            this.m_btnSave.Text = "Save";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_lblDisplayLog
            // 
            this.m_lblDisplayLog.AutoSize = true;
            this.m_lblDisplayLog.Location = new System.Drawing.Point(366, 162);
            this.m_lblDisplayLog.Name = "m_lblDisplayLog";
            this.m_lblDisplayLog.Size = new System.Drawing.Size(62, 13);
            this.m_lblDisplayLog.TabIndex = 26;
            this.m_lblDisplayLog.Text = "Display Log";
            // 
            // m_cbxDisplayLog
            // 
            this.m_cbxDisplayLog.FormattingEnabled = true;
            this.m_cbxDisplayLog.Items.AddRange(new object[] {
            "Off",
            "Verbose",
            "Information",
            "Warning",
            "Error",
            "Critical"});
            this.m_cbxDisplayLog.Location = new System.Drawing.Point(434, 157);
            this.m_cbxDisplayLog.Name = "m_cbxDisplayLog";
            this.m_cbxDisplayLog.Size = new System.Drawing.Size(92, 21);
            this.m_cbxDisplayLog.TabIndex = 13;
            this.m_cbxDisplayLog.Tag = "AppOps.htm#AppLogging";
            this.m_cbxDisplayLog.Text = "Information";
            this.m_cbxDisplayLog.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_lblFileLog
            // 
            this.m_lblFileLog.AutoSize = true;
            this.m_lblFileLog.Location = new System.Drawing.Point(384, 207);
            this.m_lblFileLog.Name = "m_lblFileLog";
            this.m_lblFileLog.Size = new System.Drawing.Size(44, 13);
            this.m_lblFileLog.TabIndex = 24;
            this.m_lblFileLog.Text = "File Log";
            // 
            // m_cbxFileLog
            // 
            this.m_cbxFileLog.FormattingEnabled = true;
            this.m_cbxFileLog.Items.AddRange(new object[] {
            "Off",
            "Verbose",
            "Information",
            "Warning",
            "Error",
            "Critical"});
            this.m_cbxFileLog.Location = new System.Drawing.Point(434, 203);
            this.m_cbxFileLog.Name = "m_cbxFileLog";
            this.m_cbxFileLog.Size = new System.Drawing.Size(92, 21);
            this.m_cbxFileLog.TabIndex = 15;
            this.m_cbxFileLog.Tag = "AppOps.htm#AppLogging";
            this.m_cbxFileLog.Text = "Information";
            this.m_cbxFileLog.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_chkColumnStartsOdd
            // 
            this.m_chkColumnStartsOdd.AutoSize = true;
            this.m_chkColumnStartsOdd.Location = new System.Drawing.Point(143, 97);
            this.m_chkColumnStartsOdd.Name = "m_chkColumnStartsOdd";
            this.m_chkColumnStartsOdd.Size = new System.Drawing.Size(120, 17);
            this.m_chkColumnStartsOdd.TabIndex = 4;
            this.m_chkColumnStartsOdd.Tag = "AppOps.htm#SensorControl";
            this.m_chkColumnStartsOdd.Text = "Start column as odd";
            this.m_chkColumnStartsOdd.UseVisualStyleBackColor = true;
            this.m_chkColumnStartsOdd.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_chkLineStartsOdd
            // 
            this.m_chkLineStartsOdd.AutoSize = true;
            this.m_chkLineStartsOdd.Location = new System.Drawing.Point(143, 77);
            this.m_chkLineStartsOdd.Name = "m_chkLineStartsOdd";
            this.m_chkLineStartsOdd.Size = new System.Drawing.Size(102, 17);
            this.m_chkLineStartsOdd.TabIndex = 3;
            this.m_chkLineStartsOdd.Tag = "AppOps.htm#SensorControl";
            this.m_chkLineStartsOdd.Text = "Start line as odd";
            this.m_chkLineStartsOdd.UseVisualStyleBackColor = true;
            this.m_chkLineStartsOdd.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_chkFloatingAverages
            // 
            this.m_chkFloatingAverages.AutoSize = true;
            this.m_chkFloatingAverages.Location = new System.Drawing.Point(143, 139);
            this.m_chkFloatingAverages.Name = "m_chkFloatingAverages";
            this.m_chkFloatingAverages.Size = new System.Drawing.Size(198, 17);
            this.m_chkFloatingAverages.TabIndex = 6;
            this.m_chkFloatingAverages.Tag = "AppOps.htm#SensorControl";
            this.m_chkFloatingAverages.Text = "Show Averages on Exposure Values";
            this.m_chkFloatingAverages.UseVisualStyleBackColor = true;
            this.m_chkFloatingAverages.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_gbxQUsbControllers
            // 
            this.m_gbxQUsbControllers.Controls.Add(this.m_rbtnSliders);
            this.m_gbxQUsbControllers.Controls.Add(this.m_rbtnRegisterExplorer);
            this.m_gbxQUsbControllers.Controls.Add(this.m_rbtnNoControl);
            this.m_gbxQUsbControllers.Location = new System.Drawing.Point(4, 135);
            this.m_gbxQUsbControllers.Name = "m_gbxQUsbControllers";
            this.m_gbxQUsbControllers.Size = new System.Drawing.Size(130, 74);
            this.m_gbxQUsbControllers.TabIndex = 1;
            this.m_gbxQUsbControllers.TabStop = false;
            this.m_gbxQUsbControllers.Tag = "AppOps.htm#ControlInterface";
            this.m_gbxQUsbControllers.Text = "Control Interface";
            this.m_gbxQUsbControllers.Visible = false;
            this.m_gbxQUsbControllers.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_rbtnSliders
            // 
            this.m_rbtnSliders.AutoSize = true;
            this.m_rbtnSliders.Location = new System.Drawing.Point(7, 34);
            this.m_rbtnSliders.Name = "m_rbtnSliders";
            this.m_rbtnSliders.Size = new System.Drawing.Size(92, 17);
            this.m_rbtnSliders.TabIndex = 2;
            this.m_rbtnSliders.TabStop = true;
            this.m_rbtnSliders.Tag = "3";
            this.m_rbtnSliders.Text = "Slider Controls";
            this.m_rbtnSliders.UseVisualStyleBackColor = true;
            this.m_rbtnSliders.Visible = false;
            // 
            // m_rbtnRegisterExplorer
            // 
            this.m_rbtnRegisterExplorer.AutoSize = true;
            this.m_rbtnRegisterExplorer.Location = new System.Drawing.Point(7, 51);
            this.m_rbtnRegisterExplorer.Name = "m_rbtnRegisterExplorer";
            this.m_rbtnRegisterExplorer.Size = new System.Drawing.Size(105, 17);
            this.m_rbtnRegisterExplorer.TabIndex = 1;
            this.m_rbtnRegisterExplorer.TabStop = true;
            this.m_rbtnRegisterExplorer.Tag = "2";
            this.m_rbtnRegisterExplorer.Text = "Register Explorer";
            this.m_rbtnRegisterExplorer.UseVisualStyleBackColor = true;
            this.m_rbtnRegisterExplorer.Visible = false;
            // 
            // m_rbtnNoControl
            // 
            this.m_rbtnNoControl.AutoSize = true;
            this.m_rbtnNoControl.Location = new System.Drawing.Point(7, 17);
            this.m_rbtnNoControl.Name = "m_rbtnNoControl";
            this.m_rbtnNoControl.Size = new System.Drawing.Size(51, 17);
            this.m_rbtnNoControl.TabIndex = 0;
            this.m_rbtnNoControl.TabStop = true;
            this.m_rbtnNoControl.Tag = "0";
            this.m_rbtnNoControl.Text = "None";
            this.m_rbtnNoControl.UseVisualStyleBackColor = true;
            this.m_rbtnNoControl.Visible = false;
            // 
            // m_lblQUsbTimeout
            // 
            this.m_lblQUsbTimeout.AutoSize = true;
            this.m_lblQUsbTimeout.Location = new System.Drawing.Point(140, 35);
            this.m_lblQUsbTimeout.Name = "m_lblQUsbTimeout";
            this.m_lblQUsbTimeout.Size = new System.Drawing.Size(101, 13);
            this.m_lblQUsbTimeout.TabIndex = 2;
            this.m_lblQUsbTimeout.Text = "Driver Timeout  (ms)";
            // 
            // m_tbxQUsbTimeout
            // 
            this.m_tbxQUsbTimeout.Location = new System.Drawing.Point(143, 51);
            this.m_tbxQUsbTimeout.Name = "m_tbxQUsbTimeout";
            this.m_tbxQUsbTimeout.Size = new System.Drawing.Size(100, 20);
            this.m_tbxQUsbTimeout.TabIndex = 2;
            this.m_tbxQUsbTimeout.Tag = "AppOps.htm#DriverTimeout";
            this.m_tbxQUsbTimeout.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_chkMicroscopeRegisterInit
            // 
            this.m_chkMicroscopeRegisterInit.AutoSize = true;
            this.m_chkMicroscopeRegisterInit.Location = new System.Drawing.Point(143, 119);
            this.m_chkMicroscopeRegisterInit.Name = "m_chkMicroscopeRegisterInit";
            this.m_chkMicroscopeRegisterInit.Size = new System.Drawing.Size(210, 17);
            this.m_chkMicroscopeRegisterInit.TabIndex = 5;
            this.m_chkMicroscopeRegisterInit.Tag = "AppOps.htm#SensorControl";
            this.m_chkMicroscopeRegisterInit.Text = "Initialize Microscope Registers on Load";
            this.m_chkMicroscopeRegisterInit.UseVisualStyleBackColor = true;
            this.m_chkMicroscopeRegisterInit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(410, 4);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 17;
            this.m_btnCancel.Tag = "AppOps.htm";
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_lblMicroProps
            // 
            this.m_lblMicroProps.AutoSize = true;
            this.m_lblMicroProps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblMicroProps.Location = new System.Drawing.Point(3, 9);
            this.m_lblMicroProps.Name = "m_lblMicroProps";
            this.m_lblMicroProps.Size = new System.Drawing.Size(242, 16);
            this.m_lblMicroProps.TabIndex = 37;
            this.m_lblMicroProps.Text = "Microsope Operational Properties";
            // 
            // m_tbxWebPort
            // 
            this.m_tbxWebPort.Location = new System.Drawing.Point(367, 51);
            this.m_tbxWebPort.Name = "m_tbxWebPort";
            this.m_tbxWebPort.Size = new System.Drawing.Size(100, 20);
            this.m_tbxWebPort.TabIndex = 8;
            this.m_tbxWebPort.Tag = "AppOps.htm#WebPort";
            this.m_tbxWebPort.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_lblWebPort
            // 
            this.m_lblWebPort.AutoSize = true;
            this.m_lblWebPort.Location = new System.Drawing.Point(364, 35);
            this.m_lblWebPort.Name = "m_lblWebPort";
            this.m_lblWebPort.Size = new System.Drawing.Size(162, 13);
            this.m_lblWebPort.TabIndex = 9;
            this.m_lblWebPort.Text = "Web Port (Requires App Restart)";
            // 
            // m_chkGainSave
            // 
            this.m_chkGainSave.AutoSize = true;
            this.m_chkGainSave.Location = new System.Drawing.Point(143, 159);
            this.m_chkGainSave.Name = "m_chkGainSave";
            this.m_chkGainSave.Size = new System.Drawing.Size(131, 17);
            this.m_chkGainSave.TabIndex = 7;
            this.m_chkGainSave.Tag = "AppOps.htm#SaveGain";
            this.m_chkGainSave.Text = "Save Gain Adjustment";
            this.m_chkGainSave.UseVisualStyleBackColor = true;
            this.m_chkGainSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_chkLogHttpConnections
            // 
            this.m_chkLogHttpConnections.AutoSize = true;
            this.m_chkLogHttpConnections.Location = new System.Drawing.Point(368, 98);
            this.m_chkLogHttpConnections.Name = "m_chkLogHttpConnections";
            this.m_chkLogHttpConnections.Size = new System.Drawing.Size(129, 17);
            this.m_chkLogHttpConnections.TabIndex = 10;
            this.m_chkLogHttpConnections.Tag = "AppOps.htm#HttpLogging";
            this.m_chkLogHttpConnections.Text = "Log Http Connections";
            this.m_chkLogHttpConnections.UseVisualStyleBackColor = true;
            this.m_chkLogHttpConnections.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_chkLogHttpRequests
            // 
            this.m_chkLogHttpRequests.AutoSize = true;
            this.m_chkLogHttpRequests.Location = new System.Drawing.Point(368, 119);
            this.m_chkLogHttpRequests.Name = "m_chkLogHttpRequests";
            this.m_chkLogHttpRequests.Size = new System.Drawing.Size(115, 17);
            this.m_chkLogHttpRequests.TabIndex = 11;
            this.m_chkLogHttpRequests.Tag = "AppOps.htm#HttpLogging";
            this.m_chkLogHttpRequests.Text = "Log Http Requests";
            this.m_chkLogHttpRequests.UseVisualStyleBackColor = true;
            this.m_chkLogHttpRequests.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_chkHttpAutoStart
            // 
            this.m_chkHttpAutoStart.AutoSize = true;
            this.m_chkHttpAutoStart.Location = new System.Drawing.Point(368, 77);
            this.m_chkHttpAutoStart.Name = "m_chkHttpAutoStart";
            this.m_chkHttpAutoStart.Size = new System.Drawing.Size(130, 17);
            this.m_chkHttpAutoStart.TabIndex = 9;
            this.m_chkHttpAutoStart.Tag = "AppOps.htm#HttpAutoStart";
            this.m_chkHttpAutoStart.Text = "Auto Start Http Server";
            this.m_chkHttpAutoStart.UseVisualStyleBackColor = true;
            this.m_chkHttpAutoStart.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_lblAppLogging
            // 
            this.m_lblAppLogging.AutoSize = true;
            this.m_lblAppLogging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAppLogging.Location = new System.Drawing.Point(365, 138);
            this.m_lblAppLogging.Name = "m_lblAppLogging";
            this.m_lblAppLogging.Size = new System.Drawing.Size(146, 16);
            this.m_lblAppLogging.TabIndex = 46;
            this.m_lblAppLogging.Text = "Application Logging";
            // 
            // m_tbxLogFilePath
            // 
            this.m_tbxLogFilePath.Location = new System.Drawing.Point(148, 217);
            this.m_tbxLogFilePath.Name = "m_tbxLogFilePath";
            this.m_tbxLogFilePath.Size = new System.Drawing.Size(215, 20);
            this.m_tbxLogFilePath.TabIndex = 14;
            this.m_tbxLogFilePath.Text = "path";
            // 
            // m_lblLogFilePath
            // 
            this.m_lblLogFilePath.AutoSize = true;
            this.m_lblLogFilePath.Location = new System.Drawing.Point(145, 201);
            this.m_lblLogFilePath.Name = "m_lblLogFilePath";
            this.m_lblLogFilePath.Size = new System.Drawing.Size(69, 13);
            this.m_lblLogFilePath.TabIndex = 48;
            this.m_lblLogFilePath.Text = "Log File Path";
            // 
            // m_chkLumiance
            // 
            this.m_chkLumiance.AutoSize = true;
            this.m_chkLumiance.Location = new System.Drawing.Point(70, 258);
            this.m_chkLumiance.Name = "m_chkLumiance";
            this.m_chkLumiance.Size = new System.Drawing.Size(134, 17);
            this.m_chkLumiance.TabIndex = 49;
            this.m_chkLumiance.Text = "Luminance Conversion";
            this.m_chkLumiance.UseVisualStyleBackColor = true;
            this.m_chkLumiance.Visible = false;
            // 
            // m_dlgFileOpen
            // 
            this.m_dlgFileOpen.FileName = "File.hex";
            // 
            // m_chkShowDisplayLog
            // 
            this.m_chkShowDisplayLog.AutoSize = true;
            this.m_chkShowDisplayLog.Location = new System.Drawing.Point(371, 181);
            this.m_chkShowDisplayLog.Name = "m_chkShowDisplayLog";
            this.m_chkShowDisplayLog.Size = new System.Drawing.Size(151, 17);
            this.m_chkShowDisplayLog.TabIndex = 53;
            this.m_chkShowDisplayLog.Text = "Display Log Visible at Start";
            this.m_chkShowDisplayLog.UseVisualStyleBackColor = true;
            // 
            // LoggerOptsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 297);
            this.ControlBox = false;
            this.Controls.Add(this.m_chkShowDisplayLog);
            this.Controls.Add(this.m_chkLumiance);
            this.Controls.Add(this.m_lblLogFilePath);
            this.Controls.Add(this.m_tbxLogFilePath);
            this.Controls.Add(this.m_lblAppLogging);
            this.Controls.Add(this.m_chkHttpAutoStart);
            this.Controls.Add(this.m_chkLogHttpRequests);
            this.Controls.Add(this.m_chkLogHttpConnections);
            this.Controls.Add(this.m_chkGainSave);
            this.Controls.Add(this.m_lblWebPort);
            this.Controls.Add(this.m_tbxWebPort);
            this.Controls.Add(this.m_lblMicroProps);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_chkColumnStartsOdd);
            this.Controls.Add(this.m_chkLineStartsOdd);
            this.Controls.Add(this.m_chkFloatingAverages);
            this.Controls.Add(this.m_gbxQUsbControllers);
            this.Controls.Add(this.m_lblQUsbTimeout);
            this.Controls.Add(this.m_tbxQUsbTimeout);
            this.Controls.Add(this.m_chkMicroscopeRegisterInit);
            this.Controls.Add(this.m_gboxStartUp);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_lblDisplayLog);
            this.Controls.Add(this.m_cbxDisplayLog);
            this.Controls.Add(this.m_lblFileLog);
            this.Controls.Add(this.m_cbxFileLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LoggerOptsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Application Preferences";
            this.Load += new System.EventHandler(this.LoggerOptsForm_Load);
            this.m_gboxStartUp.ResumeLayout(false);
            this.m_gboxStartUp.PerformLayout();
            this.m_gbxQUsbControllers.ResumeLayout(false);
            this.m_gbxQUsbControllers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox m_gboxStartUp;
        private System.Windows.Forms.RadioButton m_rbtnLastMicroscope;
        private System.Windows.Forms.RadioButton m_rbtnLastTimeSeries;
        private System.Windows.Forms.RadioButton m_rbtnLastViewedImage;
        private System.Windows.Forms.RadioButton m_rbtnNothing;
        private System.Windows.Forms.Button m_btnSave;
        private System.Windows.Forms.Label m_lblDisplayLog;
        private System.Windows.Forms.ComboBox m_cbxDisplayLog;
        private System.Windows.Forms.Label m_lblFileLog;
        private System.Windows.Forms.ComboBox m_cbxFileLog;
        private System.Windows.Forms.CheckBox m_chkColumnStartsOdd;
        private System.Windows.Forms.CheckBox m_chkLineStartsOdd;
        private System.Windows.Forms.CheckBox m_chkFloatingAverages;
        private System.Windows.Forms.GroupBox m_gbxQUsbControllers;
        private System.Windows.Forms.RadioButton m_rbtnSliders;
        private System.Windows.Forms.RadioButton m_rbtnRegisterExplorer;
        private System.Windows.Forms.RadioButton m_rbtnNoControl;
        private System.Windows.Forms.Label m_lblQUsbTimeout;
        private System.Windows.Forms.TextBox m_tbxQUsbTimeout;
        private System.Windows.Forms.CheckBox m_chkMicroscopeRegisterInit;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Label m_lblMicroProps;
        private System.Windows.Forms.TextBox m_tbxWebPort;
        private System.Windows.Forms.Label m_lblWebPort;
        private System.Windows.Forms.CheckBox m_chkGainSave;
        private System.Windows.Forms.CheckBox m_chkLogHttpConnections;
        private System.Windows.Forms.CheckBox m_chkLogHttpRequests;
        private System.Windows.Forms.CheckBox m_chkHttpAutoStart;
        private System.Windows.Forms.Label m_lblAppLogging;
        private System.Windows.Forms.TextBox m_tbxLogFilePath;
        private System.Windows.Forms.Label m_lblLogFilePath;
        private System.Windows.Forms.CheckBox m_chkLumiance;
        private System.Windows.Forms.OpenFileDialog m_dlgFileOpen;
        private System.Windows.Forms.CheckBox m_chkShowDisplayLog;
    }
}
