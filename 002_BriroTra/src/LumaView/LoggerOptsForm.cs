/*
 * Shows and edits the application preferences in a fixed dialog. Load copies the current values
 * from Properties.Settings.Default and Globals into the controls, and the Save click copies them
 * back, converting each radio-button group to and from a stored integer. Cancel has no handler, so
 * closing with it leaves settings and globals unchanged. Every control wired to HelpRequested
 * opens the help file at the topic held in its Tag.
 */
using System;
using System.Windows.Forms;

namespace LumaView
{
    public partial class LoggerOptsForm : Form
    {
        /// <summary>
        /// The dialog opens 200 pixels left of the given point. The designer sets StartPosition to
        /// Manual, so this Location is used instead of a computed position.
        /// </summary>
        public LoggerOptsForm(System.Drawing.Point ptTopLeft)
        {
            InitializeComponent();
            ptTopLeft.X -= 200;
            this.Location = ptTopLeft;
        }

        private void LoggerOptsForm_Load(object sender, EventArgs e)
        {
            int val;

            val = Properties.Settings.Default.s32QUsbControlShow;
            // Stored values 0, 1 and 2 select None, Register Explorer and Sliders. Any other value
            // leaves all three unchecked, and Save would then write 2.
            switch (val)
            {
                case 0:
                    m_rbtnNoControl.Checked = true;
                    break;
                case 1:
                    m_rbtnRegisterExplorer.Checked = true;
                    break;
                case 2:
                    m_rbtnSliders.Checked = true;
                    break;
            } // end switch

            m_chkColumnStartsOdd.Checked = Properties.Settings.Default.ynColumnStartsOdd;
            m_chkLineStartsOdd.Checked = Properties.Settings.Default.ynLineStartsOdd;
            m_chkMicroscopeRegisterInit.Checked = Properties.Settings.Default.ynQUsbRegistersInit;
            m_chkFloatingAverages.Checked = Properties.Settings.Default.ynMicroscopeFloatingAverages;
            m_chkGainSave.Checked = Properties.Settings.Default.ynGainSave;

            m_cbxFileLog.Text = Globals.strLogFileLevel;
            m_tbxLogFilePath.Text = Globals.strLogFilePath;
            m_cbxDisplayLog.Text = Globals.strLogDisplayLevel;

            // Any value other than the three named cases falls to the Nothing button.
            E_SHOW showDefault = (E_SHOW)Properties.Settings.Default.s32StartUpDefault;
            switch (showDefault)
            {
                case E_SHOW.LAST_IMAGE: m_rbtnLastViewedImage.Checked = true; break;
                case E_SHOW.TIME_SERIES_OPEN: m_rbtnLastTimeSeries.Checked = true; break;
                case E_SHOW.MICROSCOPE: m_rbtnLastMicroscope.Checked = true; break;
                default: m_rbtnNothing.Checked = true; break;
            }

            m_tbxQUsbTimeout.Text = Properties.Settings.Default.s32QUsbTimeout.ToString();
            m_tbxWebPort.Text = Properties.Settings.Default.strHttpPort;
            m_chkHttpAutoStart.Checked = Properties.Settings.Default.ynHttpServerAutoStart;
            m_chkLogHttpConnections.Checked = Globals.ynLogConnections;
            m_chkLogHttpRequests.Checked = Globals.ynLogRequests;
            m_chkLumiance.Checked = Properties.Settings.Default.ynLumianceConversion;
            m_chkShowDisplayLog.Checked = Globals.ynStartWithLogVisible;
        }

        /// <summary>
        /// The Save button's DialogResult is OK, so this handler runs before the form closes.
        /// Values are written into Settings.Default and Globals only; the settings' Save method is
        /// not called here.
        /// </summary>
        private void m_btnSave_Click(object sender, EventArgs e)
        {
            int val;
            // A non-numeric, empty or out-of-range timeout such as "2s" or "99999999999" is
            // replaced by 2000 rather than rejected.
            if (Int32.TryParse(m_tbxQUsbTimeout.Text, out val))
            {
                Properties.Settings.Default.s32QUsbTimeout = val;
            }
            else Properties.Settings.Default.s32QUsbTimeout = 2000;

            // This mirrors the mapping used in Load, except that no button checked is treated as
            // Sliders.
            if (m_rbtnNoControl.Checked) Properties.Settings.Default.s32QUsbControlShow = 0;
            else if (m_rbtnRegisterExplorer.Checked) Properties.Settings.Default.s32QUsbControlShow = 1;
            else Properties.Settings.Default.s32QUsbControlShow = 2;
            
            Properties.Settings.Default.ynColumnStartsOdd = m_chkColumnStartsOdd.Checked;
            Properties.Settings.Default.ynLineStartsOdd = m_chkLineStartsOdd.Checked;
            Properties.Settings.Default.ynQUsbRegistersInit = m_chkMicroscopeRegisterInit.Checked;
            Properties.Settings.Default.ynMicroscopeFloatingAverages = m_chkFloatingAverages.Checked;
            Properties.Settings.Default.ynGainSave = m_chkGainSave.Checked;

            // The level text and its converted enum are updated together so they stay in step. The
            // combo is editable, so the text may be anything the user typed, not only a listed
            // level.
            Globals.strLogFileLevel = m_cbxFileLog.Text;
            Globals.eFileLevel = Program.StringTo_elog(Globals.strLogFileLevel);
            Globals.strLogFilePath = m_tbxLogFilePath.Text;
            Globals.strLogDisplayLevel = m_cbxDisplayLog.Text;
            Globals.eDisplayLevel = Program.StringTo_elog(Globals.strLogDisplayLevel);

            E_SHOW showDefault;
            if (m_rbtnLastViewedImage.Checked) showDefault = E_SHOW.LAST_IMAGE;
            else if (m_rbtnLastTimeSeries.Checked) showDefault = E_SHOW.TIME_SERIES_OPEN;
            else if (m_rbtnLastMicroscope.Checked) showDefault = E_SHOW.MICROSCOPE;
            else showDefault = E_SHOW.NOTHING;
            Properties.Settings.Default.s32StartUpDefault = (int)showDefault;

            // The port text is stored without validation.
            Properties.Settings.Default.strHttpPort = m_tbxWebPort.Text;
            Properties.Settings.Default.ynHttpServerAutoStart = m_chkHttpAutoStart.Checked;
            Globals.ynLogConnections = m_chkLogHttpConnections.Checked;
            Globals.ynLogRequests = m_chkLogHttpRequests.Checked;
            Properties.Settings.Default.ynLumianceConversion = m_chkLumiance.Checked;
            Globals.ynStartWithLogVisible = m_chkShowDisplayLog.Checked;
        }

        private void HelpForControl(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // The sender's Tag is cast to string and passed as the help topic, for example
            // "AppOps.htm#AppLogging" for both log-level combos.
            var ctrl = (Control)sender;
            string strTag = (string)ctrl.Tag;
            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, strTag);
        }
    }
}
