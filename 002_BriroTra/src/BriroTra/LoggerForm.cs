/*
 * Shows log messages in a rich text box, colouring each line by its severity. The constructor
 * registers Log_Event as Globals.pfncLog, so logging elsewhere in the program writes into this
 * form. Calls made off the UI thread are posted to it with BeginInvoke. The context menu can clear
 * the text, cascade the main window's MDI children, hide the window, or open the logger
 * preferences dialog, whose accepted values are copied back into Globals. A user closing the
 * window only hides it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriroTra
{
    public partial class LoggerForm : Form
    {
        /// <summary>
        /// Created once in the constructor and reused by every BeginInvoke in Log_Event.
        /// </summary>
        public DelegateMainLog m_delgRtbxUpdate;
        public LoggerForm()
        {
            InitializeComponent();
            m_delgRtbxUpdate = new DelegateMainLog(this.AsyncRtfUpdate);
            // From here on, every message logged through Globals.pfncLog reaches this instance,
            // even while the window is hidden.
            Globals.pfncLog = new DelegateMainLog(Log_Event);
        }

        void AsyncRtfUpdate(LogEventArgs eveLog)
        {
            Color colorRicht;

            // Any severity not listed falls back to black.
            switch (eveLog.eSev)
            {
                case E_LOG_LEVEL.VERBOSE:
                    colorRicht = Color.Blue;
                    break;
                case E_LOG_LEVEL.WARNING:
                    colorRicht = Color.DarkViolet;
                    break;
                case E_LOG_LEVEL.ERROR:
                    colorRicht = Color.Magenta;
                    break;
                case E_LOG_LEVEL.CRITICAL:
                    colorRicht = Color.Red;
                    break;
                default:
                    colorRicht = Color.Black;
                    break;
            }

            // Limit RTF Size
            if(m_rtbx1.Text.Length > 40000)
            {
                // Once the text exceeds 40000 characters, the first 2000 are dropped, so 40100
                // characters become 38100. The cut can fall mid-line. Assigning Text rewrites the
                // box as plain text, so older lines lose their colours.
                m_rtbx1.Text = m_rtbx1.Text.Substring(2000);
            }

            // Each entry is the event ID, a space, the message and a newline.
            string strLog = eveLog.s32EventID.ToString() + " " + eveLog.strEventMsg + "\n";
            int StartIndex;
            if (!m_rtbx1.IsDisposed)
            {
                // Only the appended range is coloured. Collapsing the selection at the end puts
                // the caret after the new text, so the next append starts there.
                StartIndex = m_rtbx1.TextLength;
                m_rtbx1.AppendText(strLog);
                m_rtbx1.Select(StartIndex, strLog.Length);
                m_rtbx1.SelectionColor = colorRicht;
                m_rtbx1.Select(m_rtbx1.TextLength, 0);
            }
        }
        public void Log_Event(LogEventArgs eveLog)
        {
            // BeginInvoke queues the update on the UI thread and returns without waiting, so a
            // logging thread is never blocked by the window.
            if(m_rtbx1.InvokeRequired)
            {
                this.BeginInvoke(this.m_delgRtbxUpdate, new Object[] { eveLog });
                return;
            }

             AsyncRtfUpdate(eveLog);

        }

        private void LoggerForm_Load(object sender, EventArgs e)
        {
           
        }

        private void cmnuLoggerClear_Click(object sender, EventArgs e)
        {
            m_rtbx1.Clear();
        }

        private void cmnuLoggerCascadeWindows_Click(object sender, EventArgs e)
        {
            Program.frmMain.LayoutMdi(MdiLayout.Cascade);
        }

        private void cmnuLoggerProperties_Click(object sender, EventArgs e)
        {
            LoggerOptsForm loggerOptionsForm = new LoggerOptsForm(cmnuLogger.Location);
            // The dialog starts with the current global values.
            loggerOptionsForm.logFileLevel = Globals.strLogFileLevel;
            loggerOptionsForm.logDisplayLevel = Globals.strLogDisplayLevel;
            loggerOptionsForm.logFilePath = Globals.strLogFilePathFile;
            loggerOptionsForm.httpPort = Globals.strHttpPort;
            loggerOptionsForm.httpServerAutoStart = Globals.ynHttpServerAutoStart;
            loggerOptionsForm.logHttpConnections = Globals.ynLogConnections;
            loggerOptionsForm.logHttpRequests = Globals.ynLogRequests;
            loggerOptionsForm.startWithLogVisible = Globals.ynStartWithLogVisible;
            loggerOptionsForm.disableStageLogging = Globals.disableStageLogging;
            loggerOptionsForm.stageLogPathDisplay = Globals.stageLogFilePath;
            // Cancel leaves every global unchanged. The file path and the two stage-logging values
            // are passed in but not read back here.
            if (loggerOptionsForm.ShowDialog(this) == DialogResult.OK)
            {
                // The levels act at once; the web settings are read when the server starts.
                Globals.strLogFileLevel = loggerOptionsForm.logFileLevel;
                // Both the level string and its enum form are stored, keeping them in step.
                Globals.eFileLevel = Program.StringTo_elog(Globals.strLogFileLevel);
                Globals.strLogDisplayLevel = loggerOptionsForm.logDisplayLevel;
                Globals.eDisplayLevel = Program.StringTo_elog(Globals.strLogDisplayLevel);
                Globals.strHttpPort = loggerOptionsForm.httpPort;
                Globals.ynHttpServerAutoStart = loggerOptionsForm.httpServerAutoStart;
                Globals.ynLogConnections = loggerOptionsForm.logHttpConnections;
                Globals.ynLogRequests = loggerOptionsForm.logHttpRequests;
                Globals.ynStartWithLogVisible = loggerOptionsForm.startWithLogVisible;
            }
        }

        private void cmnuLoggerHide_Click(object sender, EventArgs e)
        {
            // Hiding keeps the form alive, so Log_Event keeps appending while it is unseen.
            this.Visible = false;
        }

        private void LoggerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user's close of a visible log window only hides it, so logging keeps going into
            // it. A close while it is hidden, or the main window's close, goes ahead.
            if (this.Visible && e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                e.Cancel = true;
            }
        }
    }
}
