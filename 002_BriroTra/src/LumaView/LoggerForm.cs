/*
 * Shows log events in a rich text box, colored by severity. The constructor makes Log_Event the
 * global log entry point. Log_Event hands each event to AsyncRtfUpdate on the UI thread, which
 * trims old text, appends the line and colors it. Closing a visible window only hides it, so the
 * instance stays alive as the log target.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LumaView
{
    public partial class LoggerForm : Form
    {
        //<summary> members </summary>
        public DelegateMainLog m_delgRtbxUpdate;

        //<summary> constructor </summary>
        public LoggerForm()
        {
            InitializeComponent();
            //set logging function entry point
            m_delgRtbxUpdate = new DelegateMainLog(this.AsyncRtfUpdate);
            // From here on, every caller of Globals.pfncLog writes into this form; building a
            // second LoggerForm redirects logging to the newer one.
            Globals.pfncLog = new DelegateMainLog(this.Log_Event);
        }

        //<summary> async rtf update function with color lookup table</summary>
        private void AsyncRtfUpdate(LogEventArgs eveLog)
        {
            Color color;

            //color lookup
            switch (eveLog.eSev)
            {
                case E_LOG_LEVEL.VERBOSE:
                    color = Color.Blue;
                    break;
                case E_LOG_LEVEL.WARNING:
                    color = Color.DarkViolet;
                    break;
                case E_LOG_LEVEL.ERROR:
                    color = Color.Magenta;
                    break;
                case E_LOG_LEVEL.CRITICAL:
                    color = Color.Red;
                    break;
                default:
                    color = Color.Black;
                    break;
            }

            //remove text at 40k chars limit
            if (m_rtbx1.Text.Length > 40000)
            {
                // For example, 40050 chars become 38050. Assigning Text replaces the content as
                // plain text, so earlier lines lose their colors, and the cut can fall mid-line.
                m_rtbx1.Text = m_rtbx1.Text.Substring(2000);     //drop oldest 2000 chars
            }

            //build logs output string
            string szOutput = eveLog.s32EventID.ToString() + " " + eveLog.strEventMsg + "\n";

            //write to log window
            int len;
            if (!m_rtbx1.IsDisposed)
            {
                len = m_rtbx1.TextLength;
                m_rtbx1.AppendText(szOutput);
                // The appended text starts at the old length, so only the new line is selected and
                // colored. Collapsing the caret to the end then scrolls to it.
                m_rtbx1.Select(len, szOutput.Length);
                m_rtbx1.SelectionColor = color;
                m_rtbx1.Select(m_rtbx1.TextLength, 0);             //force window to autoscroll
            }
        }

        //<summary> async log invoker </summary>
        public void Log_Event(LogEventArgs eveLog)
        {
            if (m_rtbx1.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so a logging thread never
                // waits for the UI.
                this.BeginInvoke(this.m_delgRtbxUpdate, new Object[] { eveLog });
            }
            else
            {
                this.AsyncRtfUpdate(eveLog);
            }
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
            Program.frmMain.LayoutMdi(MdiLayout.Cascade);       //cascade windows
        }

        private void cmnuLoggerProperties_Click(object sender, EventArgs e)
        {
            LoggerOptsForm frmOpts = new LoggerOptsForm(cmnuLogger.Location);
            frmOpts.ShowDialog(this);
        }

        private void cmnuLoggerRegisterData_Click(object sender, EventArgs e)
        {
            RegisterDataForm frmRegisterData = new RegisterDataForm();
            frmRegisterData.ShowDialog(this);
        }

        private void cmnuLoggerHide_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void LoggerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Visible == true)
            {
                this.Visible = false;
                // The close is cancelled only while visible; once hidden, a later close goes
                // through.
                e.Cancel = true;
            }
        }
    }
}
