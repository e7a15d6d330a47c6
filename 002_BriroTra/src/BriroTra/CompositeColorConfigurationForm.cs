using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
namespace BriroTra
{
    public partial class CompositeColorConfigurationForm : Form
    {
        /// <summary>
        ///  This constructor creates the GUI and establishes the parent form.
        /// </summary>
        /// <param name="parentForm"></param>
        /// <remarks></remarks>
        public CompositeColorConfigurationForm(Form parentForm, ManualMicroscopeParameters manualMicroscopeParameters)
        {
            // m_parentForm must be non-null, because Load reads its Location and size to centre
            // the dialog.
            m_parentForm = parentForm;
            // Read only by loadPresentValuesButton_Click, when the user copies the manual light
            // settings.
            m_manualMicroscopeParameters = manualMicroscopeParameters;

            InitializeComponent();

            // Esc acts as a click on cancelButton. Any close it causes goes through FormClosing
            // like any other.
            this.CancelButton = cancelButton;
        }

        // flag set to true when one or more of the displayed control values has not been saved
        private bool m_unsavedChange = false;

        // reference to the parent form
        private System.Windows.Forms.Form m_parentForm;

        private ManualMicroscopeParameters m_manualMicroscopeParameters;

        // when the form is displayed, this function sets the initial values for the control text fields
        /// <summary>This function runs when the form is loaded. It sets the control GUI values.</summary>
        /// <remarks></remarks>
        private void CompositeColorConfigurationForm_Load(object sender, EventArgs e)
        {
            Point formLocation = new Point(0, 0);

            // position this form in the center of the parent form's window
            formLocation = m_parentForm.Location;
            // Centres over the parent using integer division. For a parent at (100, 100) sized 800
            // x 600 and this form at 368 x 281: X = 100 + 400 - 184 = 316 and Y = 100 + 300 - 140
            // = 260.
            formLocation.X += (m_parentForm.Width / 2) - (this.Width / 2);
            formLocation.Y += (m_parentForm.Height / 2) - (this.Height / 2);
            this.Location = formLocation;

            // set the unsaved change flag to false to reflect the fact that we have not yet made a
            // change to any control that is not saved
            m_unsavedChange = false;

            // update the GUI to reflect the user settings
            UpdateState();

            // This runs after UpdateState has cleared m_unsavedChange. A Value clamped by a new
            // Maximum, or text written by the disable methods, goes through the change handlers.
            // On version 1 that can set the flag and the red Save caption again.
            changeFormForMicroscopeModel();
        }

        // This function updates the GUI to reflect the current user settings
        /// <summary>Updates the GUI to display the current user settings</summary>
        /// <remarks></remarks>
        public void UpdateState()
        {
            // Update the LED Brightness Percentage and Gain text boxes
            SetLedBrightnessEditControls();
            // White gain text is refreshed on every version; each colour-channel method checks the
            // model itself.
            whiteLedGainTextBoxSet();
            f1LedGainTextBoxSet();
            f2LedGainTextBoxSet();
            f3LedGainTextBoxSet();

            // flash a warning message in red if the settings have not been saved yet
            m_btnSave.ForeColor = Color.Black;

            // Enabled states come straight from the check boxes, so this must follow any change to
            // Checked made before the form is shown.
            SetF1ControlsEnabledState();
            SetF2ControlsEnabledState();
            SetF3ControlsEnabledState();
            SetWhiteControlsEnabledState();

            SetExposureEditControls();

            // set the unsaved change flag to false to reflect the fact that we have not yet made a
            // change to any control that is not saved
            m_unsavedChange = false;
        } // end of UpdateState()

        //==========================================================
        // This function sets the gain texboxes text properties
        private void whiteLedGainTextBoxSet()
        {
            // Gain stays within 1 to 161 after changeFormForMicroscopeModel, or up to 255 for
            // white under the designer range. The ushort cast loses nothing.
            m_tbxWGain.Text = LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)whiteGainUpDown.Value);
        }

        //==========================================================
        // This function sets the gain texboxes text properties
        private void f1LedGainTextBoxSet()
        {
            // Blue gain text is refreshed only on versions 2 and 3. On version 1 the box keeps the
            // "1" written by compositColorActiveCheckboxBlueDisable.
            if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
            {
                m_tbxF1Gain.Text = LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)f1GainUpDown.Value);
            }
        }

        //==========================================================
        // This function sets the gain texboxes text properties
        private void f2LedGainTextBoxSet()
        {
            // Green gain text is refreshed on every version except 0.
            if (Properties.Settings.Default.lumascopeVersion != 0)
            {
                m_tbxF2Gain.Text = LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)f2GainUpDown.Value);
            }
        }

        //==========================================================
        // This function sets the gain texboxes text properties
        private void f3LedGainTextBoxSet()
        {
            if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
            {
                m_tbxF3Gain.Text = LumaUSB_ns.LumaUSB.GetGainMultiplierText((ushort)f3GainUpDown.Value);
            }
        }

        // This function saves the user's control settings
        /// <summary>This function saves the user's control settings</summary>
        /// <remarks></remarks>
        private void m_btnSave_Click(System.Object sender, System.EventArgs e)
        {
            int intNumberOfActiveCompositeChannels = 0;

            // The white check box counts toward the two-channel minimum. Each box counts by
            // Checked alone, whether or not it is enabled.
            intNumberOfActiveCompositeChannels += m_chkWhite.Checked ? 1 : 0;
            intNumberOfActiveCompositeChannels += m_chkF1.Checked ? 1 : 0;
            intNumberOfActiveCompositeChannels += m_chkF2.Checked ? 1 : 0;
            intNumberOfActiveCompositeChannels += m_chkF3.Checked ? 1 : 0;

            if (intNumberOfActiveCompositeChannels < 2)
            {
                MessageBox.Show("Select at least two channels.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // None keeps a modal dialog open so the user can correct the selection.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Save clears m_unsavedChange before Close, so FormClosing does not ask to save again.
            this.Save();
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        // This function checks to see if the user changed a control setting. If so, a message box
        // asking if the user wants to save the changes is shown
        /// <summary>If the user changed any control settings, he is asked if he wants to save the changes.</summary>
        /// <remarks></remarks>
        private void CompositeColorConfigurationForm_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // if the flag is true because one of the control settings has not been saved, show a message to prompt the user to save the setting
            if (true == m_unsavedChange && true == this.Visible)
            {
                // Answering No does not restore earlier values. Because the form is only hidden,
                // the edited values stay in the controls.
                if (DialogResult.Yes == MessageBox.Show("You have not saved your changes, Save now?", "Composite Color Configuration", MessageBoxButtons.YesNo))
                {
                    this.Save();
                }
                else
                {
                    // do nothing
                }
            }
            else
            {
                // do nothing
            }

            // hide this form; it will be visible the next time it is opened
            // using this method instead of e.Cancel=True lets us reload or restart this
            // form and keep the changes made to the shared variables
            if (true == this.Visible)
            {
                // Cancelling the close and hiding keeps the instance and its control values alive.
                // The public properties can still be read and the same form reopened. A close that
                // arrives while the form is already hidden goes through.
                e.Cancel = true;
                this.Visible = false;
            }
            else
            {
                // do nothing
            }
        } // End of Sub CompositeColorConfigurationFormClosing

        /// <summary>
        /// Saves the control settings
        /// </summary>
        /// <remarks></remarks>
        private void Save()
        {
            // reset the unsaved change flag to false
            m_unsavedChange = false;
        } // end of Sub Save()

        //==========================================================
        // Properties
        //==========================================================
        public bool compositeColorCaptureLedsActiveF1
        {
            get
            {
                return m_chkF1.Checked;
            }
            set
            {
                // Setting this raises CheckStateChanged, which marks the form unsaved and updates
                // the blue controls' Enabled state.
                m_chkF1.Checked = value;
            }
        }

        public bool compositeColorCaptureLedsActiveF2
        {
            get
            {
                return m_chkF2.Checked;
            }
            set
            {
                m_chkF2.Checked = value;
            }
        }

        public bool compositeColorCaptureLedsActiveF3
        {
            get
            {
                return m_chkF3.Checked;
            }
            set
            {
                m_chkF3.Checked = value;
            }
        }

        public bool compositeColorCaptureLedsActiveWhite
        {
            get
            {
                return m_chkWhite.Checked;
            }
            set
            {
                m_chkWhite.Checked = value;
            }
        }

        public byte f1Brightness
        {
            get
            {
                return (byte)f1BrightnessUpDown.Value;
            }
            set
            {
                // The setter throws ArgumentOutOfRangeException outside 0 to 255. The getter's
                // byte cast cannot overflow because Maximum is 255.
                f1BrightnessUpDown.Value = value;
            }
        }

        public byte f2Brightness
        {
            get
            {
                return (byte)f2BrightnessUpDown.Value;
            }
            set
            {
                f2BrightnessUpDown.Value = value;
            }
        }

        public byte f3Brightness
        {
            get
            {
                return (byte)f3BrightnessUpDown.Value;
            }
            set
            {
                f3BrightnessUpDown.Value = value;
            }
        }

        public byte whiteBrightness
        {
            get
            {
                return (byte)whiteBrightnessUpDown.Value;
            }
            set
            {
                whiteBrightnessUpDown.Value = value;
            }
        }

        public byte f1Gain
        {
            get
            {
                return (byte)f1GainUpDown.Value;
            }
            set
            {
                // The setter throws ArgumentOutOfRangeException below the minimum of 1 or above
                // the current Maximum. For blue on version 1, that Maximum is 1.
                f1GainUpDown.Value = value;
            }
        }

        public byte f2Gain
        {
            get
            {
                return (byte)f2GainUpDown.Value;
            }
            set
            {
                f2GainUpDown.Value = value;
            }
        }

        public byte f3Gain
        {
            get
            {
                return (byte)f3GainUpDown.Value;
            }
            set
            {
                f3GainUpDown.Value = value;
            }
        }

        
        public byte whiteGain
        {
            get
            {
                return (byte)whiteGainUpDown.Value;
            }
            set
            {
                whiteGainUpDown.Value = value;
            }
        }

        public decimal f1BrightnessThreshold
        {
            get
            {
                // float.Parse uses the current culture and throws FormatException on empty or
                // non-numeric text. For example, "12.5" returns 12.5.
                return (decimal)(float.Parse(f1BlueBrightnessThreshold.Text));
            }
            set
            {
                f1BlueBrightnessThreshold.Text = value.ToString();
            }
        }

        public decimal f2BrightnessThreshold
        {
            get
            {
                return (decimal)(float.Parse(f2GreenBrightnessThreshold.Text));
            }
            set
            {
                f2GreenBrightnessThreshold.Text = value.ToString();
            }
        }

        public decimal f3BrightnessThreshold
        {
            get
            {
                return (decimal)(float.Parse(f3RedBrightnessThreshold.Text));
            }
            set
            {
                f3RedBrightnessThreshold.Text = value.ToString();
            }
        }

        public int f1ExposureValue
        {
            get
            {
                return (int)f1ExposureUpDown.Value;
            }
            set
            {
                // The setter throws if the value is outside 0 to the current Maximum, which is 0
                // on version 1.
                f1ExposureUpDown.Value = value;
            }
        }

        public int f2ExposureValue
        {
            get
            {
                return (int)f2ExposureUpDown.Value;
            }
            set
            {
                f2ExposureUpDown.Value = value;
            }
        }

        public int f3ExposureValue
        {
            get
            {
                return (int)f3ExposureUpDown.Value;
            }
            set
            {
                f3ExposureUpDown.Value = value;
            }
        }

        public int whiteExposureValue
        {
            get
            {
                return (int)whiteExposureUpDown.Value;
            }
            set
            {
                whiteExposureUpDown.Value = value;
            }
        }

        //==========================================================
        // Display Control Change Event Handlers
        //==========================================================
        private void m_chkF1_CheckStateChanged(object sender, EventArgs e)
        {
            // Programmatic changes also land here and mark the form unsaved, such as those from
            // Use Manual Settings or the model setup.
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;

            SetF1ControlsEnabledState();
        }

        private void m_chkF2_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;

            SetF2ControlsEnabledState();
        }

        private void m_chkF3_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;

            SetF3ControlsEnabledState();
        }

        private void m_chkWhite_CheckStateChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;

            SetWhiteControlsEnabledState();
        }

        /// <summary>
        /// The gain boxes are read-only, so this fires when code writes them, e.g. from
        /// gainUpDown_ValueChanged. A gain change therefore marks the form unsaved through both
        /// handlers.
        /// </summary>
        private void m_tbxF1Gain_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxF2Gain_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxF3Gain_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxWGain_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxCompositeColorFolder_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_cbxFormatDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_updnLedOnTime_ValueChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void m_tbxFilenameRoot_TextChanged(object sender, EventArgs e)
        {
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        //==========================================================
        // Only digits and control characters can be entered in the textbox
        //==========================================================
        private void ValidateCharacterOnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // Control characters such as backspace pass, so editing keys still work; any other
            // non-digit is swallowed.
            if (!(Char.IsDigit(e.KeyChar)) && (!Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        //==========================================================
        // Only numbers between 0 and 100 can be entered in Percent textbox
        //==========================================================
        private void ValidateNumberOnKeyUp(string strText)
        {
            uint intNumber;

            // TryParse fails on empty text, so deleting every digit shows "Not a number!". The
            // check runs on every key release in this box.
            if (!UInt32.TryParse(strText, out intNumber))
            {
                MessageBox.Show("Not a number!");
            }
            else if (intNumber < 0 || 100 < intNumber)
            {
                MessageBox.Show("Not between 0% and 100%!");
            }
        }

        //==========================================================
        // Percent textbox event
        //==========================================================
        private void m_tbxF1Percent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            // base.OnKeyPress raises the form's own KeyPress event with the text box's arguments,
            // after the filter has set Handled.
            base.OnKeyPress(e);
        }

        //==========================================================
        // Percent textbox event
        //==========================================================
        private void m_tbxF2Percent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            base.OnKeyPress(e);
        }

        //==========================================================
        // Percent textbox event
        //==========================================================
        private void m_tbxF3Percent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            base.OnKeyPress(e);
        }

        //==========================================================
        // Percent textbox event
        //==========================================================
        private void m_tbxWPercent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            base.OnKeyPress(e);
        }


        //==========================================================
        // Gain textbox event
        //==========================================================
        private void m_tbxF1Gain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            base.OnKeyPress(e);
        }

        //==========================================================
        // Gain textbox event
        //==========================================================
        private void m_tbxF2Gain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            base.OnKeyPress(e);
        }

        //==========================================================
        // Gain textbox event
        //==========================================================
        private void m_tbxF3Gain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            base.OnKeyPress(e);
        }

        //==========================================================
        // Gain textbox event
        //==========================================================
        private void m_tbxWGain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            ValidateCharacterOnKeyPress(e);
            base.OnKeyPress(e);
        }

        //==========================================================
        // Percent textbox event
        //==========================================================
        private void m_tbxF1Percent_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateNumberOnKeyUp(m_tbxF1Percent.Text);
            base.OnKeyUp(e);
        }

        //==========================================================
        // Display help
        private void CompositeColorConfigurationForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctrl = (Control)sender;
            string strHelpKeyword;

            // Tag is cast to string. Every tagged control in this form holds a help-page string,
            // and an untagged sender yields null.
            strHelpKeyword = (string)ctrl.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, strHelpKeyword);
        }

        /// <summary> Question mark help button override. Displays the help topic named in the sender's tag.</summary>
        private void CompositeColorConfigurationForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Control ctrl = (Control)sender;

            string strHelpKeyword = (string)ctrl.Tag;

            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, strHelpKeyword);
        }

        private void whiteBrightnessUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetLedBrightnessEditControls();
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void f1BrightnessUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetLedBrightnessEditControls();
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void f2BrightnessUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetLedBrightnessEditControls();
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }

        private void f3BrightnessUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetLedBrightnessEditControls();
            m_unsavedChange = true;
            m_btnSave.ForeColor = Color.Red;
        }


        //==========================================================
        // This sets the texboxes representing the highest illumination value to be displayed as percentages
        //==========================================================
        private void SetLedBrightnessEditControls()
        {
            // Percent = raw value * 100 / 255, shown with one decimal: 128 gives 50.2 and 255
            // gives 100.0. A channel the model lacks keeps 0 and shows 0.0. Blue and red count on
            // versions 2 and 3, green on 1 to 3, white on every version.
            double f1_illuminationPercentage = 0;
            double f2_illuminationPercentage = 0;
            double f3_illuminationPercentage = 0;

            if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
            {
                f1_illuminationPercentage = ((int)f1BrightnessUpDown.Value) * ((double)100 / (double)255);
            }

            if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2 || Properties.Settings.Default.lumascopeVersion == 1)
            {
                f2_illuminationPercentage = ((int)f2BrightnessUpDown.Value) * ((double)100 / (double)255);
            }

            if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
            {
                f3_illuminationPercentage = ((int)f3BrightnessUpDown.Value) * ((double)100 / (double)255);
            }

            double white_illuminationPercentage = ((int)whiteBrightnessUpDown.Value) * ((double)100 / (double)255);

            m_tbxF1Percent.Text = f1_illuminationPercentage.ToString("0.0");
            m_tbxF2Percent.Text = f2_illuminationPercentage.ToString("0.0");
            m_tbxF3Percent.Text = f3_illuminationPercentage.ToString("0.0");
            m_tbxWPercent.Text = white_illuminationPercentage.ToString("0.0");
        }

        /// <summary>
        /// Enables F1 controls if F1 checkbox is enabled (and vise versa)
        /// </summary>
        private void SetF1ControlsEnabledState()
        {
            // Only the brightness up-down and the read-only text boxes follow the check box. The
            // gain and exposure up-downs keep their Enabled state.
            f1BrightnessUpDown.Enabled = m_chkF1.Checked;
            m_tbxF1Percent.Enabled = m_chkF1.Checked;
            m_tbxF1Gain.Enabled = m_chkF1.Checked;
            f1Exposure.Enabled = m_chkF1.Checked;
        }

        /// <summary>
        /// Enables F2 controls if F2 checkbox is enabled (and vise versa)
        /// </summary>
        private void SetF2ControlsEnabledState()
        {
            f2BrightnessUpDown.Enabled = m_chkF2.Checked;
            m_tbxF2Percent.Enabled = m_chkF2.Checked;
            m_tbxF2Gain.Enabled = m_chkF2.Checked;
            f2Exposure.Enabled = m_chkF2.Checked;
        }

        /// <summary>
        /// Enables F3 controls if F3 checkbox is enabled (and vise versa)
        /// </summary>
        private void SetF3ControlsEnabledState()
        {
            f3BrightnessUpDown.Enabled = m_chkF3.Checked;
            m_tbxF3Percent.Enabled = m_chkF3.Checked;
            m_tbxF3Gain.Enabled = m_chkF3.Checked;
            f3Exposure.Enabled = m_chkF3.Checked;
        }

        /// <summary>
        /// Enables white controls if white checkbox is enabled (and vise versa)
        /// </summary>
        private void SetWhiteControlsEnabledState()
        {
            whiteBrightnessUpDown.Enabled = m_chkWhite.Checked;
            m_tbxWPercent.Enabled = m_chkWhite.Checked;
            m_tbxWGain.Enabled = m_chkWhite.Checked;

            whiteExposure.Enabled = m_chkWhite.Checked;

            // The brightness threshold boxes follow the white check box, not their own colour
            // channels.
            pixelBrightnessDesc.Enabled = m_chkWhite.Checked;
            f1BlueBrightnessThreshold.Enabled = m_chkWhite.Checked;
            f2GreenBrightnessThreshold.Enabled = m_chkWhite.Checked;
            f3RedBrightnessThreshold.Enabled = m_chkWhite.Checked;
        }

        private void loadPresentValuesButton_Click(object sender, EventArgs e)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException when a manual value lies
            // outside the control's range, such as a gain of 0 against a minimum of 1. The catch
            // shows one alert, and every assignment made before the failing one stays in place.
            try
            {
                // Set the values to match the LED Brightness Controls.
                // Get the values from the Manual LED tab on the Lighttools screen.
                if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
                {
                    // Blue and red exist only on versions 2 and 3, green on any version but 0.
                    // Check boxes for absent channels keep their current state.
                    this.m_chkF1.Checked = m_manualMicroscopeParameters.f1LedState;
                    this.m_chkF3.Checked = m_manualMicroscopeParameters.f3LedState;
                }
                if (Properties.Settings.Default.lumascopeVersion != 0)
                {
                    this.m_chkF2.Checked = m_manualMicroscopeParameters.f2LedState;
                }
                this.m_chkWhite.Checked = m_manualMicroscopeParameters.whiteLedState;

                double f1IlluminationPercentage;
                double f2IlluminationPercentage;
                double f3IlluminationPercentage;
                double whiteIlluminationPercentage;

                if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
                {
                    // This is the same percentage as in SetLedBrightnessEditControls, e.g. 204 *
                    // 100 / 255 = 80.0. The brightness up-downs below raise ValueChanged only when
                    // their value differs, and that handler rewrites these boxes. So this text is
                    // what shows when the value is unchanged.
                    f1IlluminationPercentage = ((double)m_manualMicroscopeParameters.f1LedIllumination * 100 / 255);
                    this.m_tbxF1Percent.Text = string.Format("{0:F1}", f1IlluminationPercentage);
                    f3IlluminationPercentage = ((double)m_manualMicroscopeParameters.f3LedIllumination * 100 / 255);
                    this.m_tbxF3Percent.Text = string.Format("{0:F1}", f3IlluminationPercentage);
                }
                if (Properties.Settings.Default.lumascopeVersion != 0)
                {
                    f2IlluminationPercentage = ((double)m_manualMicroscopeParameters.f2LedIllumination * 100 / 255);
                    this.m_tbxF2Percent.Text = string.Format("{0:F1}", f2IlluminationPercentage);
                }
                whiteIlluminationPercentage = ((double)m_manualMicroscopeParameters.whiteLedIllumination * 100 / 255);
                this.m_tbxWPercent.Text = string.Format("{0:F1}", whiteIlluminationPercentage);

                if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
                {
                    this.f1BrightnessUpDown.Value = m_manualMicroscopeParameters.f1LedIllumination;
                    this.f3BrightnessUpDown.Value = m_manualMicroscopeParameters.f3LedIllumination;
                }
                if (Properties.Settings.Default.lumascopeVersion != 0)
                {
                    this.f2BrightnessUpDown.Value = m_manualMicroscopeParameters.f2LedIllumination;
                }
                this.whiteBrightnessUpDown.Value = m_manualMicroscopeParameters.whiteLedIllumination;

                if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
                {
                    this.f1GainUpDown.Value = m_manualMicroscopeParameters.f1LedGain;
                    this.f3GainUpDown.Value = m_manualMicroscopeParameters.f3LedGain;
                }
                if (Properties.Settings.Default.lumascopeVersion != 0)
                {
                    this.f2GainUpDown.Value = m_manualMicroscopeParameters.f2LedGain;
                }
                this.whiteGainUpDown.Value = m_manualMicroscopeParameters.whiteLedGain;

                // Refreshes the gain text even when the up-down values were already equal and no
                // ValueChanged fired.
                this.whiteLedGainTextBoxSet();
                if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
                {
                    this.f1LedGainTextBoxSet();
                    this.f3LedGainTextBoxSet();
                }
                if (Properties.Settings.Default.lumascopeVersion != 0)
                {
                    this.f2LedGainTextBoxSet();
                }

                if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
                {
                    this.f1ExposureUpDown.Value = m_manualMicroscopeParameters.f1LedExposure;
                    this.f3ExposureUpDown.Value = m_manualMicroscopeParameters.f3LedExposure;
                }
                if (Properties.Settings.Default.lumascopeVersion != 0)
                {
                    this.f2ExposureUpDown.Value = m_manualMicroscopeParameters.f2LedExposure;
                }
                this.whiteExposureUpDown.Value = m_manualMicroscopeParameters.whiteLedExposure;
                // Refreshes the exposure text even when none of the values above changed and no
                // ValueChanged fired.
                this.SetExposureEditControls();

                if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
                {
                    // Writing these boxes raises colorThreshold_TextChanged, so a manual threshold
                    // outside 0 to 100 pops a warning during the load.
                    this.f1BlueBrightnessThreshold.Text = m_manualMicroscopeParameters.blueBrightnessThreshold.ToString();
                    this.f3RedBrightnessThreshold.Text = m_manualMicroscopeParameters.redBrightnessThreshold.ToString();
                }
                if (Properties.Settings.Default.lumascopeVersion != 0)
                {
                    this.f2GreenBrightnessThreshold.Text = m_manualMicroscopeParameters.greenBrightnessThreshold.ToString();
                }
            }
            catch
            {
                MessageBox.Show("There was a problem setting a control value.", "Alert",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //==========================================================
        // LED gain textbox and updown events
        //==========================================================
        #region "Gain Control Events"
        // This runs when one or more of the control values is changed.
        // This updates the GUI to reflect the new value and sets appropriate flags.
        /// <summary>Updates the GUI to show new control settings</summary>
        /// <remarks></remarks>
        private void gainUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.whiteLedGainTextBoxSet();
            this.f1LedGainTextBoxSet();
            this.f2LedGainTextBoxSet();
            this.f3LedGainTextBoxSet();
            // the values have been changed, but have not been saved
            // set the flag m_unsavedChange to true to indicate that there are unsaved control values
            m_unsavedChange = true;
            //flash a warning message in red if the settings have not been saved yet
            m_btnSave.ForeColor = Color.Red;
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert.ToChar(Keys.Delete) is character 46, the period, so this comparison lets a
            // decimal point into the text. Keys.Back matches the backspace character.
            if (char.IsDigit(e.KeyChar) == false && Convert.ToChar(Keys.Back) != e.KeyChar && Convert.ToChar(Keys.Delete) != e.KeyChar && Convert.ToChar(Keys.Decimal) != e.KeyChar)
            {
                e.Handled = true;
            }
        }
        #endregion

        //==========================================================
        // LED exposure textbox and updown events
        //==========================================================
        #region "Exposure Control Events"
        // This runs when one or more of the control values is changed.
        // This updates the GUI to reflect the new value and sets appropriate flags.
        /// <summary>Updates the GUI to show new control settings</summary>
        /// <remarks></remarks>
        private void exposureUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.SetExposureEditControls();
            // the values have been changed, but have not been saved
            // set the flag m_unsavedChange to true to indicate that there are unsaved control values
            m_unsavedChange = true;
            //flash a warning message in red if the settings have not been saved yet
            m_btnSave.ForeColor = Color.Red;
      }

        // This sets the textboxes to display the exposure values in terms of ms
        private void SetExposureEditControls()
        {
            // Converts the raw exposure count to milliseconds using the pixel clock index in
            // Globals. Only the three colour channels are refreshed; whiteExposure keeps its
            // current text.
            this.f1Exposure.Text = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, (int)(this.f1ExposureUpDown.Value)).ToString("0.0");
            this.f2Exposure.Text = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, (int)(this.f2ExposureUpDown.Value)).ToString("0.0");
            this.f3Exposure.Text = LumaUSB_ns.LumaUSB.ExposureTimeMilliseconds(Globals.s32PixClkIX, (int)(this.f3ExposureUpDown.Value)).ToString("0.0");
        }
        #endregion

        //==========================================================
        // LED brightness textbox and updown events
        //==========================================================
        #region "Brightness Control Events"
        // This runs when one or more of the control values is changed.
        // This updates the GUI to reflect the new value and sets appropriate flags.
        /// <summary>Updates the GUI to show new control settings</summary>
        /// <remarks></remarks>
        private void colorThreshold_TextChanged(object sender, EventArgs e)
        {
            // Only the three threshold boxes are wired to this handler, so the cast always gets a
            // TextBox.
            System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
            testThresholdControl(textBox);
        }

        // This function checks the range for each threshold.
        private bool testThresholdControl(System.Windows.Forms.TextBox textBox)
        {
            bool success = true;
            try
            {
                // decimal.Parse uses the current culture and throws on empty text. Clearing the
                // box, or leaving a lone period, therefore shows the catch message. 0 and 100
                // themselves pass.
                decimal result = decimal.Parse(textBox.Text);
                if (result < 0)
                {
                    MessageBox.Show("The threshold must be greater than 0!", "Warning");
                    success = false;
                }
                else
                {
                    if (100 < result)
                    {
                        MessageBox.Show("The threshold must be 100 or less!", "Warning");
                        success = false;
                    }
                }
            }
            catch
            {
                MessageBox.Show("The threshold must be greater that 0 and less than 100!", "Warning");
                success = false;
            }
            return success;
        }
        #endregion

        // Disable the Blue/f1 composite color selector checkbox and its controls.
        public void compositColorActiveCheckboxBlueDisable()
        {
            // Only Enabled changes on the check box; its Checked state is left as it is. Writing
            // "1" into m_tbxF1Gain raises that box's TextChanged handler.
            this.m_chkF1.Enabled = false;
            this.f1BrightnessUpDown.Enabled = false;
            this.f1GainUpDown.Enabled = false;
            this.f1ExposureUpDown.Enabled = false;
            this.m_tbxF1Percent.Text = "0";
            this.m_tbxF1Gain.Text = "1";
            this.f1Exposure.Text = "0";
        }

        // Disable the Green/f2 composite color selector checkbox and its controls.
        public void compositColorActiveCheckboxGreenDisable()
        {
            this.m_chkF2.Enabled = false;
            this.f2BrightnessUpDown.Enabled = false;
            this.f2GainUpDown.Enabled = false;
            this.f2ExposureUpDown.Enabled = false;
            this.m_tbxF2Percent.Text = "0";
            this.m_tbxF2Gain.Text = "1";
            this.f2Exposure.Text = "0";
        }

        // Disable the Red/f3 composite color selector checkbox and its controls.
        public void compositColorActiveCheckboxRedDisable()
        {
            this.m_chkF3.Enabled = false;
            this.f3BrightnessUpDown.Enabled = false;
            this.f3GainUpDown.Enabled = false;
            this.f3ExposureUpDown.Enabled = false;
            this.m_tbxF3Percent.Text = "0";
            this.m_tbxF3Gain.Text = "1";
            this.f3Exposure.Text = "0";
        }

        /// <summary>
        /// Sets per-model ranges. Versions 2 and 3 allow gain 1 to 161 and exposure 0 to 1943 on
        /// the three colour channels. Version 1 pins blue and red to gain 1 and exposure 0, then
        /// disables them. Any other version keeps the designer ranges, where white gain reaches
        /// 255. A NumericUpDown whose Value falls outside a new range is clamped and raises
        /// ValueChanged.
        /// </summary>
        public void changeFormForMicroscopeModel()
        {
            if (Properties.Settings.Default.lumascopeVersion == 3 || Properties.Settings.Default.lumascopeVersion == 2)
            {
                this.f1GainUpDown.Maximum = 161;
                this.f2GainUpDown.Maximum = 161;
                this.f3GainUpDown.Maximum = 161;
                this.whiteGainUpDown.Maximum = 161;
                this.f1GainUpDown.Minimum = 1;
                this.f2GainUpDown.Minimum = 1;
                this.f3GainUpDown.Minimum = 1;
                this.whiteGainUpDown.Minimum = 1;
                this.f1ExposureUpDown.Maximum = 1943;
                this.f2ExposureUpDown.Maximum = 1943;
                this.f3ExposureUpDown.Maximum = 1943;
                this.f1ExposureUpDown.Minimum = 0;
                this.f2ExposureUpDown.Minimum = 0;
                this.f3ExposureUpDown.Minimum = 0;
            }
            else if (Properties.Settings.Default.lumascopeVersion == 1)
            {
                this.f1GainUpDown.Maximum = 1;
                this.f2GainUpDown.Maximum = 161;
                this.f3GainUpDown.Maximum = 1;
                this.whiteGainUpDown.Maximum = 161;
                this.f1GainUpDown.Minimum = 1;
                this.f2GainUpDown.Minimum = 1;
                this.f3GainUpDown.Minimum = 1;
                this.whiteGainUpDown.Minimum = 1;
                // A Maximum of 0 clamps blue and red exposure from the designer default of 1 down
                // to 0.
                this.f1ExposureUpDown.Maximum = 0;
                this.f2ExposureUpDown.Maximum = 1943;
                this.f3ExposureUpDown.Maximum = 0;
                this.f1ExposureUpDown.Minimum = 0;
                this.f2ExposureUpDown.Minimum = 0;
                this.f3ExposureUpDown.Minimum = 0;
                // These calls run after the range changes for a reason. Lowering the blue and red
                // exposure Maximum to 0 clamps their values, which fires
                // exposureUpDown_ValueChanged and rewrites f1Exposure and f3Exposure. Writing the
                // fixed "0" and "1" texts last keeps them on screen.
                compositColorActiveCheckboxBlueDisable();
                compositColorActiveCheckboxRedDisable();
            }
        }
    }
}
