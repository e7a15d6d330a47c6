/*
 * Edits the image-capture settings: UpdateState copies values from Properties.Settings.Default and
 * Globals into the controls, edits mark the form dirty and turn Save red, and Save writes the
 * values back. Closing is normally cancelled and the form hidden, so one instance is reused, and
 * every show or hide reloads the controls. The colour and rotation controls are only used when
 * scope model 500 is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LumaView
{
	public partial class MicImageParmsForm : Form
	{
		public MicImageParmsForm()
		{
			InitializeComponent();
		}

		private void MicImageParmsForm_VisibleChanged(object sender, EventArgs e)
		{
			// Reloads from stored values on both show and hide, so any unsaved edits are dropped.
			this.UpdateState();
			m_unsavedChange = false;
			m_btnSave.ForeColor= Color.Black;
		}

		private void MicImageParmsForm_Load(System.Object sender, System.EventArgs e)
		{
			System.Drawing.Point formLoc = new System.Drawing.Point(0, 0);

			formLoc = this.Location;
			// Moves the form left by half its width and down by half its height, e.g. 457x263
			// gives X-228, Y+131.
			formLoc.X = formLoc.X - this.Width / 2;
			formLoc.Y = formLoc.Y + this.Height / 2;
			this.Location = formLoc;
			this.UpdateState();
		}

		private bool m_unsavedChange;
		/// <summary>
		/// Setting the controls fires their change handlers, which set m_unsavedChange; the last
		/// two lines clear it so loading does not count as an edit.
		/// </summary>
		public void UpdateState()
		{
			m_tbxSingleCaptureFilenameRoot.Text = Properties.Settings.Default.strSingleCaptureFilenameRoot;
			m_chkAutoSave.Checked = Properties.Settings.Default.ynAutoSaveSingleCapture;
			m_tbxTimeSeriesPath.Text = Globals.strTimeSeriesFolder;
			m_tbxMicroEXIFDescProp.Text = Properties.Settings.Default.strMicroEXIFDescProp;
			m_cbxFormatDefault.Text = Properties.Settings.Default.strFormatDefault;

			if (Globals.s32ScopeModelActive == 500)
			{
				// ynGreenOnly wins over ynRenderAsGray; if neither is set, RGB is chosen.
				if (Globals.ynGreenOnly)
				{
					m_rbtnGreen.Checked = true;
				}
				else if (Globals.ynRenderAsGray)
				{
					m_rbtnGreenAsGray.Checked = true;
				}
				else
				{
					m_rbtnRGB.Checked = true;
				}

				// Bits 2, 4 and 8 check red, green and blue; a clear bit leaves its box as it was.
				if ((Globals.QUsb.m_s32ColorsToInclude & 2) != 0)
				{
					this.m_chkRed.Checked = true;
				}
				if ((Globals.QUsb.m_s32ColorsToInclude & 4) != 0)
				{
					this.m_chkGreen.Checked = true;
				}
				if ((Globals.QUsb.m_s32ColorsToInclude & 8) != 0)
				{
					this.m_chkBlue.Checked = true;
				}
			}
			else
			{
				// Other models hide the colour, layer and rotation controls.
				m_grpxColors.Visible = false;
				this.groupBox1.Visible = false;
				this.m_cbxRotation.Visible = false;
				this.m_lblRotation.Visible = false;
			}
			// Index 0 is None and 1 is 180 degrees; any other value makes the ComboBox throw
			// ArgumentOutOfRangeException.
			this.m_cbxRotation.SelectedIndex = (int)Globals.s32ImageRotation;
			m_btnSave.ForeColor= Color.Black;
			m_unsavedChange = false;
		}

		private void MicImageParmsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Prompts only when there are edits and the form is on screen.
			if (m_unsavedChange && this.Visible == true)
			{
				DialogResult dr = System.Windows.Forms.MessageBox.Show("You have not saved your changes, Save now?", "Time Lapse", MessageBoxButtons.YesNo);
				if (dr == DialogResult.Yes)
				{
					if (!Save())
					{
						e.Cancel = false;
						return;
					}
				}
			}
			// Cancelling the close and hiding keeps the instance alive, and VisibleChanged reloads
			// it next time.
			e.Cancel = true;
			this.Visible = false;
		}

		private void m_btnSave_Click(object sender, EventArgs e)
		{
			if (Save())
			{
				this.Visible = false;
			}
		}

		/// <summary>
		/// Stores values in Settings.Default without persisting them; RGB is saved as both flags
		/// false.
		/// </summary>
		private bool Save()
		{
			Properties.Settings.Default.strSingleCaptureFilenameRoot = m_tbxSingleCaptureFilenameRoot.Text;
			Properties.Settings.Default.ynAutoSaveSingleCapture = m_chkAutoSave.Checked;
			Properties.Settings.Default.strMicroEXIFDescProp = m_tbxMicroEXIFDescProp.Text;
			Properties.Settings.Default.strFormatDefault = m_cbxFormatDefault.Text;

			// The HTTP server root follows the folder only when the text actually changed.
			if (Globals.strTimeSeriesFolder != m_tbxTimeSeriesPath.Text)
			{
				Globals.strTimeSeriesFolder = m_tbxTimeSeriesPath.Text;
				Globals.httpServer.strRoot = m_tbxTimeSeriesPath.Text;
			}
			Globals.ynGreenOnly = m_rbtnGreen.Checked;
			Globals.ynRenderAsGray = m_rbtnGreenAsGray.Checked;
			Globals.s32ImageRotation = this.m_cbxRotation.SelectedIndex;
			this.Visible = false;
			return (true);
		}

		private void m_btnPathFileDlg_Click(object sender, EventArgs e)
		{
			this.m_dlgFolderBrowser.SelectedPath = m_tbxTimeSeriesPath.Text;
			if (m_dlgFolderBrowser.ShowDialog() == DialogResult.OK)
			{
				this.m_tbxTimeSeriesPath.Text = m_dlgFolderBrowser.SelectedPath;
			}
		}

		private void m_btnBuildImage_Click(object sender, EventArgs e)
		{
			// Starts at 32 and adds one bit per channel, e.g. red plus blue gives 32+2+8=42.
			int s32Count = 32;

			if (this.m_chkRed.Checked)
			{
				s32Count = s32Count + 2;
			}
			if (this.m_chkGreen.Checked)
			{
				s32Count = s32Count + 4;
			}
			if (this.m_chkBlue.Checked)
			{
				s32Count = s32Count + 8;
			}
			Globals.QUsb.m_s32ColorsToInclude = s32Count;
			this.Visible = false;
		}

		private void MicImageParmsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The handler is attached to the form, so its Tag is passed to Help.ShowHelp as the
			// topic.
			Control ctl = (Control)sender;
			string s = (string)ctl.Tag;
			Help.ShowHelp(this,Globals.strLumaViewHelpPathFile,s);
		}

		private void MicImageParmsForm_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			Control ctl = (Control)sender;
			string s = (string)ctl.Tag;
			Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, s);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Close goes through FormClosing, which usually hides the form instead.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void m_tbxSingleCaptureFilenameRoot_TextChanged(object sender, EventArgs e)
		{
			// Each edit handler below marks the form dirty and shows that on the Save button.
			m_unsavedChange = true;
			m_btnSave.ForeColor = Color.Red;
		}

		private void m_tbxTimeSeriesPath_TextChanged(object sender, EventArgs e)
		{
			m_unsavedChange = true;
			m_btnSave.ForeColor = Color.Red;
		}

		private void m_chkAutoSave_CheckStateChanged(object sender, EventArgs e)
		{
			m_unsavedChange = true;
			m_btnSave.ForeColor = Color.Red;
		}

		private void m_cbxFormatDefault_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_unsavedChange = true;
			m_btnSave.ForeColor = Color.Red;
		}

		private void m_cbxRotation_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_unsavedChange = true;
			m_btnSave.ForeColor= Color.Red;
		}
	}
}
