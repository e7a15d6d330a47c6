/*
 * Holds logging and web server settings in controls exposed as properties, so a caller loads
 * current values, shows the form, then reads them back. The stage-logging checkbox is the
 * exception: it writes straight to Globals as it changes. Close returns DialogResult.OK, and F1 on
 * a tagged HTTP checkbox opens help at its Tag anchor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriroTra
{
	public partial class LoggerOptsForm : Form
	{
		public LoggerOptsForm(Point ptTopLeft)
		{
			InitializeComponent();
			
			// StartPosition is Manual, so this Location is used; a point of (500, 300) places the
			// form at (300, 300).
			ptTopLeft.X -= 200;
			this.Location = ptTopLeft;

		}

		private void LoggerOptsForm_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Holds one of the combo's item strings, Off through Critical.
		/// </summary>
		public string logFileLevel
		{
			get
			{
				return m_cbxFileLog.Text;
			}
			set
			{
				m_cbxFileLog.Text = value;
			}
		}

		public string logFilePath
		{
			get
			{
				return m_tbxLogFilePath.Text;
			}
			set
			{
				m_tbxLogFilePath.Text = value;
			}
		}

		public string logDisplayLevel
		{
			get
			{
				return m_cbxDisplayLog.Text;
			}
			set
			{
				m_cbxDisplayLog.Text = value;
			}
		}

		/// <summary>
		/// Raw text, not checked as a number here.
		/// </summary>
		public string httpPort
		{
			get
			{
				return m_tbxWebPort.Text;
			}
			set
			{
				m_tbxWebPort.Text = value;
			}
		}

		public Boolean httpServerAutoStart
		{
			get
			{
				return m_chkHttpAutoStart.Checked;
			}
			set
			{
				m_chkHttpAutoStart.Checked = value;
			}
		}

		public Boolean logHttpConnections
		{
			get
			{
				return m_chkLogHttpConnections.Checked;
			}
			set
			{
				m_chkLogHttpConnections.Checked = value;
			}
		}

		public Boolean logHttpRequests
		{
			get
			{
				return m_chkLogHttpRequests.Checked;
			}
			set
			{
				m_chkLogHttpRequests.Checked = value;
			}
		}

		public Boolean startWithLogVisible
		{
			get
			{
				return m_chkShowDisplayLog.Checked;
			}
			set
			{
				m_chkShowDisplayLog.Checked = value;
			}
		}

		public Boolean disableStageLogging
		{
			get
			{
				return cbDisableStageLogging.Checked;
			}
			set
			{
				cbDisableStageLogging.Checked = value;
			}
		}

		/// <summary>
		/// Write-only.
		/// </summary>
		public string stageLogPathDisplay
		{
			set
			{
				m_tbxStageLogFilePath.Text = value;
			}
		}

		// Handle help requests
		private void HelpForControl(object sender, HelpEventArgs hlpevent)
		{
			Control c = (Control)sender;
			// Each handled checkbox has a designer-set Tag naming its help anchor.
			String helpTag = (String)c.Tag;

			Help.ShowHelp(this,
					Globals.strLumaView600HelpPathFile,
					helpTag);
		}

		private void cbDisableStageLogging_CheckedChanged(object sender, EventArgs e)
		{
			// Takes effect at once, before the form closes.
			Globals.disableStageLogging = cbDisableStageLogging.Checked;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
