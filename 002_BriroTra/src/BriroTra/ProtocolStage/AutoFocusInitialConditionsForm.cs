/*
 * Dialog that edits autofocus start-up settings stored directly in its numeric controls. The
 * public properties read and write those controls, converting between decimal and float or int.
 * Changing the center position or the focus range rewrites the Z-axis range label. OK checks that
 * the range centered on the position stays between 0 and 11000 micrometers before the dialog
 * closes. The step-size controls are shown only in engineering mode, and this is re-checked each
 * time the form's visibility changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriroTra.ProtocolStage
{
    public partial class AutoFocusInitialConditionsForm : Form
    {
        /// <summary>
        /// Each setter assigns the control's Value, which throws ArgumentOutOfRangeException when
        /// the value lies outside that control's Minimum..Maximum, so callers must stay within
        /// those limits.
        /// </summary>
        public float initialStepSizeMicrometers
        {
            get { return (float)initialStepSizeMicrometersNumericUpDown.Value; }
            set { initialStepSizeMicrometersNumericUpDown.Value = (decimal)value; }
        }

        public float minimumStepSizeMicrometers
        {
            get { return (float)minimumStepSizeMicrometersNumericUpDown.Value; }
            set { minimumStepSizeMicrometersNumericUpDown.Value = (decimal)value; }
        }

        /// <summary>
        /// The int cast truncates any fractional part of the control's decimal value.
        /// </summary>
        public int maxFocusTimeSeconds
        {
            get { return (int)maxFocusTimeSecondsNumericUpDown.Value; }
            set { maxFocusTimeSecondsNumericUpDown.Value = (decimal)value; }
        }

        public float centerPositionMicrometers
        {
            get { return (float)centerPositionMicrometersNumericUpDown.Value; }
            set { centerPositionMicrometersNumericUpDown.Value = (decimal)value; }
        }

        public float rangeMicrometers
        {
            get { return (float)focusRangeMicrometersNumericUpDown.Value; }
            set { focusRangeMicrometersNumericUpDown.Value = (decimal)value; }
        }

        public AutoFocusInitialConditionsForm()
        {
            InitializeComponent();

            //Limit the Z-axis position to keep the user from making mistakes in normal (development mode off) mode:
            centerPositionMicrometersNumericUpDown.Maximum = 11000;
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            ///Evaluate if the Z-axis range is valid.
            float centerPositionInMicrometers = (float)centerPositionMicrometersNumericUpDown.Value;
            float rangeInMicrometers = (float)focusRangeMicrometersNumericUpDown.Value;
            // The range is split evenly around the center: center 500 with range 1200 gives start
            // -100 and end 1100, which fails the lower bound below.
            float startPositionInMicrometers = centerPositionInMicrometers - (rangeInMicrometers / 2);
            float endPositionInMicrometers = centerPositionInMicrometers + (rangeInMicrometers / 2);
            float maxEndPositionInMicrometers = 11000f;

            // The 11000 upper limit matches the center control's Maximum set in the constructor,
            // so a center at that maximum only passes with a range of 0.
            if ((startPositionInMicrometers < 0) || (maxEndPositionInMicrometers < endPositionInMicrometers))
            {
                MessageBox.Show("The 'Z-Axis Range' is not within bounds.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting DialogResult to None cancels the OK result the accept button carries,
                // so the modal dialog stays open for the user to correct the values.
                DialogResult = DialogResult.None;
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void setZAxisRange()
        {
            float centerPositionInMicrometers = (float)centerPositionMicrometersNumericUpDown.Value;
            float rangeInMicrometers = (float)focusRangeMicrometersNumericUpDown.Value;
            float startPositionInMicrometers = centerPositionInMicrometers - (rangeInMicrometers / 2);
            float endPositionInMicrometers = centerPositionInMicrometers + (rangeInMicrometers / 2);

            // Uses the same half-range arithmetic as the OK check, so center 5000 with range 200
            // shows 4900 μm to 5100 μm. Until either value changes, the label keeps its
            // placeholder text.
            zRangeLabel.Text = string.Format("Z-Axis Range: {0} μm to {1} μm", startPositionInMicrometers, endPositionInMicrometers);
        }

        private void startingPositionMicrometersNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            setZAxisRange();
        }

        private void focusRangeMicrometersNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            setZAxisRange();
        }

        private void AutoFocusInitialConditionsForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The handler is wired to the form itself, so sender is the form and its Tag supplies
            // the help topic passed to ShowHelp.
            Control control = (Control)sender;
            string topic = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, topic);
        }

        private void AutoFocusInitialConditionsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = (Control)sender;
            string topic = (string)control.Tag;
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, topic);
        }

        private void AutoFocusInitialConditionsForm_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show and hide, so the engineering-mode flag is read again whenever the
            // dialog appears.
            initialStepSizeLabel.Visible = Globals.ynEngineeringMode;
            initialStepSizeMicrometersNumericUpDown.Visible = Globals.ynEngineeringMode;
            minimumStepSizeLabel.Visible = Globals.ynEngineeringMode;
            minimumStepSizeMicrometersNumericUpDown.Visible = Globals.ynEngineeringMode;
        }
    }
}
