/*
 * Edits the time-lapse capture settings in a dialog that stays alive and is shown and hidden
 * rather than closed. UpdateState copies values from Globals, Settings.Default and the
 * Globals.QUsb capture arrays into the controls, where index 0 is the FL LED and index 3 is White.
 * Change handlers turn the Save button red and set m_unsavedChange. Save validates the entries and
 * writes them back. The FL and White activate checkboxes are the exception: their handlers write
 * Globals.QUsb.m_aynCaptureLedsActive as soon as they toggle, so that state changes even if the
 * user never saves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LumaView.Properties;

namespace LumaView
{
    public partial class M500TimeLapseForm : Form
    {
        /// <summary>
        /// Dirty flag set by every change handler. Only UpdateState and VisibleChanged clear it,
        /// and FormClosing reads it to decide whether to ask about saving.
        /// </summary>
        private bool m_unsavedChange = false;

        public M500TimeLapseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires on both show and hide. Because Save hides the form, this reloads the controls from
        /// the just-saved globals and clears the dirty flag that the reload's own change events
        /// set.
        /// </summary>
        private void M500TimeLapseForm_VisibleChanged(object sender, EventArgs e)
        {
            UpdateState();
            m_unsavedChange = false;
            m_btnSave.ForeColor = Color.Black;
        }

        /// <summary>
        /// Shifts the form up and left by half its own size from the position Windows gave it.
        /// </summary>
        private void MicTimeLapseForm_Load(object sender, EventArgs e)
        {
            Point loc = new Point(0, 0);

            loc = Location;
            loc.X -= Width / 2;
            loc.Y -= Height / 2;
            Location = loc;

            UpdateState();
        }

        /// <summary>
        /// Setting control values here fires their change handlers, which mark the form dirty; the
        /// flag and button colour are reset at the end to undo that.
        /// </summary>
        public void UpdateState()
        {
            m_chkIncrementalID.Checked = Globals.ynIncrementalID;
            m_tbxTimeSeriesFilenameRoot.Text = Settings.Default.strTimeSeriesFilenameRoot;
            m_tbxTimeSeriesPath.Text = Globals.strTimeSeriesFolder;
            m_tbxIncrementalID.Text = Globals.s32IncrementalID.ToString();
            // Splits a total of seconds into hours, minutes and seconds. For example, 3725 gives
            // trunc(3725/3600) = 1 hour, leaving 125, then trunc(125/60) = 2 minutes, leaving 5
            // seconds. Fractional seconds stay in the seconds part.
            decimal dec = Globals.decCollectionIntervalSecs;
            decimal decSecsMins = (decimal)Math.Truncate(dec / 3600);
            dec -= decSecsMins * 3600;
            decimal decMinsMins = (decimal)Math.Truncate(dec / 60);
            dec -= decMinsMins * 60;
            decimal decSecs = dec;

            // NumericUpDown.Value throws if the value is outside Minimum..Maximum. Minutes and
            // seconds are always below 60 here, so only more than 10000 hours or a negative total
            // would fail.
            m_updnSeconds.Value = decSecs;
            m_updnMinutes.Value = decMinsMins;
            m_updnHours.Value = decSecsMins;

            dec = Globals.decCollectionPeriodSecs;
            decSecsMins = (decimal)Math.Truncate(dec / 3600);
            dec -= decSecsMins * 3600;
            decMinsMins = (decimal)Math.Truncate(dec / 60);
            dec -= decMinsMins * 60;
            decSecs = dec;

            m_updnSecondsMax.Value = decSecs;
            m_updnMinutesMax.Value = decMinsMins;
            m_updnHoursMax.Value = decSecsMins;

            // This spinner's range is 1 to 20, so the global must already lie in that range.
            m_updnLedOnTime.Value = Globals.decLedOnTimeSecs;


            // The FL row is shown only for lumascopeVersion 1; otherwise only the White row is
            // usable.
            bool ynEnabled = (Globals.lumascopeVersion == 1);
            {
                m_chkF1.Visible = ynEnabled;
                m_tbxF1Percent.Visible = ynEnabled;
                f1BrightnessUpDown.Visible = ynEnabled;
                m_tbxF1Gain.Visible = ynEnabled;
                m_chkF1AutoGain.Visible = ynEnabled;
                m_tbxF1Exposure.Visible = ynEnabled;
            }

            if (Globals.lumascopeVersion == 1)
            {
                m_chkF1.Checked = Globals.QUsb.m_aynCaptureLedsActive[0];
                f1BrightnessUpDown.Value = (decimal)Globals.QUsb.m_au8CaptureLedBrightness[0];
                m_chkF1AutoGain.Checked = Globals.QUsb.m_aynCaptureAutoGains[0];
                m_tbxF1Gain.Text = Globals.QUsb.m_au8CaptureGains[0].ToString();
                m_tbxF1Exposure.Text = Globals.QUsb.m_au8CaptureExposures[0].ToString();
                SetF1ControlsEnabledState();
                SetLedBrightnessEditControls();
            }
            else
            {
                // If this changes the checkbox, its handler also writes false into
                // m_aynCaptureLedsActive[0].
                m_chkF1.Checked = false;
            }

            m_chkWhite.Checked = Globals.QUsb.m_aynCaptureLedsActive[3];
            m_chkWAutoGain.Checked = Globals.QUsb.m_aynCaptureAutoGains[3];
            m_tbxWGain.Text = Globals.QUsb.m_au8CaptureGains[3].ToString();
            m_tbxWExposure.Text = Globals.QUsb.m_au8CaptureExposures[3].ToString();
            SetWhiteControlsEnabledState();

            // Bit 128 of u8LedMode holds the "LEDs off during capture interval" option; Save sets
            // or clears it from this checkbox.
            m_chkLedOnOff.Checked = ((Globals.u8LedMode & 128) != 0);

            audioFeedbackForImageSnapsCheckBox.Checked = Globals.audioFeedbackForTimeLapseImageSnaps;

            m_btnSave.ForeColor = Color.Black;
            m_unsavedChange = false;
        }

        /// <summary>
        /// Every branch cancels the close, so the form only ever hides. If Save fails validation it
        /// stays visible for correction. The Cancel button also ends up here through Close().
        /// </summary>
        private void MicTimeLapseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_unsavedChange && Visible && DialogResult.Yes == MessageBox.Show("You have not saved your changes, Save now?", "Time Lapse", MessageBoxButtons.YesNo))
            {
                if (Save())
                {
                    e.Cancel = true;  // The window is "closed", but actually remains open.
                    Visible = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
                Visible = false;
            }
        }

        private void m_btnSave_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                Visible = false;
            }
        }

        /// <summary>
        /// Returns false and keeps the dialog open when any check fails; on success it writes all
        /// settings, hides the form and returns true.
        /// </summary>
        private bool Save()
        {
            if (!m_chkF1.Checked && !m_chkWhite.Checked)
            {
                // Answering No continues the save with no LED active.
                if (DialogResult.Yes == MessageBox.Show("You should select at least one LED (FL and/or White), otherwise no image file will be saved!  Return to configuring dialog box?", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    return false;
                }
            }

            // Interval and duration are compared in total seconds. An equal duration and interval
            // passes this check.
            decimal dec = m_updnSeconds.Value + m_updnMinutes.Value * 60 + m_updnHours.Value * 60 * 60;
            decimal decPeriodMax = m_updnSecondsMax.Value + m_updnMinutesMax.Value * 60 + m_updnHoursMax.Value * 60 * 60;

            if (decPeriodMax < dec)
            {
                MessageBox.Show("The 'Duration' period must be greater than 'Interval' period!");
                return false;
            }

            Int32 s32NumLedsActive = 0;

            if (m_chkF1.Checked)
            {
                s32NumLedsActive++;
            }
            if (m_chkWhite.Checked)
            {
                s32NumLedsActive++;
            }

            // Each active LED costs its pre-snap on time plus 0.25 s for the snap. With 2 LEDs and
            // 1.5 s, that is 2 × 1.75 = 3.5 s, so an interval of 3.5 s is rejected and 4 s is
            // accepted. With no LED active the total is 0, so any interval above zero passes.
            decimal decCaptureLedTime = 0.25M;

            decimal decLedTotalOnTime = (Convert.ToDecimal(s32NumLedsActive) * (m_updnLedOnTime.Value + decCaptureLedTime));

            if (dec <= decLedTotalOnTime)
            {
                MessageBox.Show("The 'Interval' period must be greater than 'LED Pre-Snap On Time' times number of 'Activate' checkboxes selected plus image snap time!");
                return false;
            }

            M500Form theM500Form = (M500Form) ParentForm;

            // Collects the activity-LED mask bits for White and FL plus bit 128 for LEDs-off; it
            // replaces u8LedMode as a whole.
            byte u8EnableActivityLed = 0;
            {

                Settings.Default.strTimeSeriesFilenameRoot = m_tbxTimeSeriesFilenameRoot.Text;
                Globals.decCollectionIntervalSecs = m_updnSeconds.Value + m_updnMinutes.Value * 60 + m_updnHours.Value * 60 * 60;
                Globals.decCollectionPeriodSecs = m_updnSecondsMax.Value + m_updnMinutesMax.Value * 60 + m_updnHoursMax.Value * 60 * 60;

                // The HTTP server root follows the time-series folder, but is only reassigned when
                // the folder text actually changed.
                if (Globals.strTimeSeriesFolder != m_tbxTimeSeriesPath.Text)
                {
                    Globals.strTimeSeriesFolder = m_tbxTimeSeriesPath.Text;
                    Globals.httpServer.strRoot = m_tbxTimeSeriesPath.Text;
                }

                Globals.ynIncrementalID = m_chkIncrementalID.Checked;
                Int32 s32IncrementalID;
                // Text that is not a valid Int32 leaves the previous incremental ID in place
                // without warning.
                if (Int32.TryParse(m_tbxIncrementalID.Text, out s32IncrementalID))
                {
                    Globals.s32IncrementalID = s32IncrementalID;
                }
                Globals.decLedOnTimeSecs = m_updnLedOnTime.Value;

                if (m_chkWhite.Checked)
                {
                    u8EnableActivityLed |= (byte)QuArray.ActivityLedMaskBit.WL;
                }
                if (m_chkF1.Checked)
                {
                    u8EnableActivityLed |= (byte)QuArray.ActivityLedMaskBit.F1;
                }

                if (m_chkLedOnOff.Checked)
                {
                    u8EnableActivityLed |= 128;
                }

                Globals.u8LedMode = u8EnableActivityLed;
                // FL brightness, gain and exposure at index 0 are written even when the FL row is
                // hidden. The spinner's 0–255 range fits in a byte.
                Globals.QUsb.m_au8CaptureLedBrightness[0] = (byte)f1BrightnessUpDown.Value;
                Globals.QUsb.m_aynCaptureAutoGains[0] = m_chkF1AutoGain.Checked;
                Globals.QUsb.m_aynCaptureAutoGains[3] = m_chkWAutoGain.Checked;
                // TextToPecentage_u8 may rewrite the textbox while saving. The resulting dirty
                // mark is cleared when hiding triggers VisibleChanged.
                Globals.QUsb.m_au8CaptureGains[0] = TextToPecentage_u8(m_tbxF1Gain);
                Globals.QUsb.m_au8CaptureGains[3] = TextToPecentage_u8(m_tbxWGain);
                Globals.QUsb.m_au8CaptureExposures[0] = TextToPecentage_u8(m_tbxF1Exposure);
                Globals.QUsb.m_au8CaptureExposures[3] = TextToPecentage_u8(m_tbxWExposure);

                Globals.audioFeedbackForTimeLapseImageSnaps = audioFeedbackForImageSnapsCheckBox.Checked ;
            }

            Visible = false;
            return true;
        }

        //=========================================================================
        private byte TextToPecentage_u8(TextBox tbxInput)
        {
            // Parses the textbox as an unsigned integer and clamps it to 0–100, writing any
            // corrected value back into the box. For example, "abc", "-5" or an empty box become 0
            // and log 4020, while "150" becomes 100 and logs 4030.
            UInt32 u32Percentage = 0;

            string strFrom = tbxInput.Text;

            if (!UInt32.TryParse(strFrom, out u32Percentage))  // If not an integer,
            {
                Program.Log(4020,
                    "TimeLapse from value does not convert to 0 - 100% - " + strFrom);
                u32Percentage = 0;
                tbxInput.Text = Convert.ToString(u32Percentage);
            }
            if (u32Percentage > 100)
            {
                Program.Log(4030,
                    "TimeLapse from value truncated to 100% - " + strFrom);
                u32Percentage = 100;
                tbxInput.Text = Convert.ToString(u32Percentage);
            }
            return (byte)u32Percentage;
        }

        private void m_chkMaxCollectionPeriod_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The browser opens at the current path text. On OK the new path fires TextChanged, which
        /// marks the form dirty.
        /// </summary>
        private void m_btnPathFileDlg_Click(object sender, EventArgs e)
        {
            m_dlgFolderBrowser.SelectedPath = m_tbxTimeSeriesPath.Text;

            if (DialogResult.OK == m_dlgFolderBrowser.ShowDialog())
            {
                m_tbxTimeSeriesPath.Text = m_dlgFolderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Each control's Tag holds its help topic, which is passed to Help.ShowHelp with the
        /// LumaView help file.
        /// </summary>
        private void MicTimeLapseForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctrl = (Control) sender;

            string strHtmFile = (string) ctrl.Tag;

            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, strHtmFile);
        }

        /// <summary>
        /// The sender is the form itself, so the topic comes from the form's Tag.
        /// </summary>
        private void M500TimeLapseForm_HelpButtonClicked(object sender, CancelEventArgs hlpevent)
        {
            Control ctrl = (Control) sender;

            string strHtmFile = (string) ctrl.Tag;

            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, strHtmFile);
        }

        /// <summary>
        /// Copies the live master settings into the capture controls. A single master auto-gain,
        /// gain and exposure are applied to both FL and White. Toggling the activate checkboxes
        /// here also writes the capture LED-active array right away through their handlers.
        /// </summary>
        private void m_btnLoadPresent_Click(object sender, EventArgs e)
        {
            m_chkF1.Checked = Globals.QUsb.m_aynMasterLedsActive[0];
            m_chkWhite.Checked = Globals.QUsb.m_aynMasterLedsActive[3];
            m_chkLedOnOff.Checked = ((Globals.u8LedMode & 128) != 0);

            // Shows brightness as a percentage of 255; for example, 128 gives 50.196, shown as
            // "50.2".
            double dblPercent = Globals.QUsb.m_au8MasterLedBrightness[0] * 100d / 255;
            m_tbxF1Percent.Text = String.Format("{0:F1}", dblPercent);
            f1BrightnessUpDown.Value = (decimal)Globals.QUsb.m_au8MasterLedBrightness[0];

            m_chkF1AutoGain.Checked = Globals.QUsb.m_ynMasterAutoGain;
            m_chkWAutoGain.Checked = Globals.QUsb.m_ynMasterAutoGain;

            m_tbxF1Gain.Text = Globals.QUsb.m_u8MasterGainPercent.ToString();
            m_tbxWGain.Text = Globals.QUsb.m_u8MasterGainPercent.ToString();

            m_tbxF1Exposure.Text = Globals.QUsb.m_u8MasterExposurePercent.ToString();
            m_tbxWExposure.Text = Globals.QUsb.m_u8MasterExposurePercent.ToString();
        }

        /// <summary>
        /// Greys out the FL percent, gain, auto-gain and exposure fields when FL is unchecked; the
        /// brightness spinner is left enabled.
        /// </summary>
        private void SetF1ControlsEnabledState()
        {
            m_tbxF1Percent.Enabled = m_chkF1.Checked;
            m_tbxF1Gain.Enabled = m_chkF1.Checked;
            m_chkF1AutoGain.Enabled = m_chkF1.Checked;
            m_tbxF1Exposure.Enabled = m_chkF1.Checked;
        }

        /// <summary>
        /// White has no brightness or percent field, so only gain, auto-gain and exposure follow
        /// the checkbox.
        /// </summary>
        private void SetWhiteControlsEnabledState()
        {
            m_tbxWGain.Enabled = m_chkWhite.Checked;
            m_chkWAutoGain.Enabled = m_chkWhite.Checked;
            m_tbxWExposure.Enabled = m_chkWhite.Checked;
        }

        private void CancelButton_Click(Object sender, EventArgs eventArg)
        {
            // Close() is cancelled by FormClosing, which hides the form and may first offer to
            // save unsaved changes.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SetLedBrightnessEditControls()
        {
            // Converts the 0–255 brightness spinner into the read-only percent box; 255 shows
            // "100.0" and 0 shows "0.0".
            double percent = (double) ((double) f1BrightnessUpDown.Value * 100.0 / 255.0);
            m_tbxF1Percent.Text = percent.ToString("0.0");
        }

        private void m_chkF1_CheckStateChanged(object sender, EventArgs e)
        {
            // Written to the capture array immediately rather than in Save; UpdateState and Save
            // both rely on this array being current.
            Globals.QUsb.m_aynCaptureLedsActive[0] = m_chkF1.Checked;
            SetF1ControlsEnabledState();

            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_chkWhite_CheckStateChanged(object sender, EventArgs e)
        {
            Globals.QUsb.m_aynCaptureLedsActive[3] = m_chkWhite.Checked;
            SetWhiteControlsEnabledState();

            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void f1BrightnessUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the percent box in step with the spinner, including when UpdateState or Load
            // Present Values set the spinner.
            SetLedBrightnessEditControls();

            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        /// <summary>
        /// This and the handlers below only mark the form dirty; their values are read from the
        /// controls when Save runs.
        /// </summary>
        private void m_chkF1AutoGain_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_chkWAutoGain_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxF1Exposure_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxWExposure_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxF1Gain_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxWGain_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxTimeSeriesPath_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxTimeSeriesFilenameRoot_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_chkIncrementalID_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxIncrementalID_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_chkMaxCollectionPeriod_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_updnMinutes_ValueChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_updnSeconds_ValueChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_updnHoursMax_ValueChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_updnMinutesMax_ValueChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_updnSecondsMax_ValueChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_updnLedOnTime_ValueChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_chkLedOnOff_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_chkAppendLedName_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_chkLedDirectories_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        /// <summary>
        /// The audio-feedback choice reaches Globals only through Save, unlike the activate
        /// checkboxes.
        /// </summary>
        private void audioFeedbackForImageSnapsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }
    }
}
