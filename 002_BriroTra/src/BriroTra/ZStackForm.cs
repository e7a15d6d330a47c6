/*
 * A protocol tab that edits z-stack settings: thickness and step size in μm, number of slices,
 * starting Z in mm, and an enable flag. Each value-changed handler writes the new value both to
 * Globals.zStackObject and to the parent's ProtocolParameters.zStackObject, then reports the
 * change through the parent's protocolFieldChanged. When thickness and step are both positive, the
 * slice count is recomputed as round(thickness / step). Load and Save copy between the controls
 * and the protocol object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BriroTra
{
    public partial class ZStackForm : PanelFormBase
    {
        private ProtocolTabbedForm m_parentForm;
        private bool m_thisTabActive;

        Color normalZSliceCountBackColor;
        Color normalNUDBackColor;

        /// <summary>
        /// Slice positions in micrometres, filled by calcZPositions.
        /// </summary>
        decimal[] m_zStackPositions;

        decimal m_zInc;

        /// <summary>
        /// Starting Z from the mm control, times 1000.
        /// </summary>
        decimal m_zStackCenterPosMicrometers;
        
        // ctor

        public ZStackForm(ProtocolTabbedForm parentForm)
        {
            InitializeComponent();

            // ProtocolTabPage hosts m_panel, so it must point at the real panel before the form is
            // wrapped in a tab.
            m_panel = panel1;

            m_parentForm = parentForm;
        }


        /// <summary>
        /// Each assignment that changes a value fires its handler, which writes the value back and
        /// calls protocolFieldChanged. A value outside a control's range (thickness 0–12000, step
        /// 0–1000, start 0–12) throws, shows the warning, and leaves the later fields unloaded.
        /// </summary>
        public void LoadDataFromProtocolParametersObject()
        {
            try
            {
                nudZStackThickness.Value = (decimal)m_parentForm.ProtocolParameters.zStackObject.thickness;
                tbNumberOfSlices.Text = m_parentForm.ProtocolParameters.zStackObject.numberOfSlices.ToString();
                // If this changes the step, its handler replaces the slice count just loaded with
                // round(thickness / step) whenever both values are positive.
                this.nudStepSize.Value = m_parentForm.ProtocolParameters.zStackObject.stepsize;
                this.nudZStartingPosition.Value = (decimal)m_parentForm.ProtocolParameters.zStackObject.startingZPosition;
                enableZStackCB.Checked = m_parentForm.ProtocolParameters.ZStackEnabled;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("There was a problem loading the 'Z Stack Tab' fields.\nYou may wish to inspect them.\nError message: {0}", ex.Message), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Int32.Parse throws here if the slice text is not an integer; nothing in this method
        /// catches it.
        /// </summary>
        public void SaveFieldsToProtocolParametersObject()
        {
            m_parentForm.ProtocolParameters.zStackObject.thickness = Convert.ToSingle(nudZStackThickness.Value);
            m_parentForm.ProtocolParameters.zStackObject.numberOfSlices = Int32.Parse(tbNumberOfSlices.Text);
            m_parentForm.ProtocolParameters.zStackObject.startingZPosition = Convert.ToSingle(nudZStartingPosition.Value);
            m_parentForm.ProtocolParameters.zStackObject.stepsize = this.nudStepSize.Value;
            m_parentForm.ProtocolParameters.ZStackEnabled = enableZStackCB.Checked;
        }

        public void protocolFieldChanged(object sender, EventArgs e)
        {
            m_parentForm.protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// This can enable the group even while the enable checkbox is unchecked.
        /// </summary>
        public void SetControlEditabilityState(bool enabled)
        {
            ZStackDetailsGroupbox.Enabled = enabled;
        }

        private void panel1_Leave(object sender, EventArgs e)
        {
            m_thisTabActive = false;
        }

        private void panel1_VisibleChanged(object sender, EventArgs e)
        {
            if ((m_parentForm != null) && (m_parentForm.Visible == true))
            {
                m_thisTabActive = true;
            }
        }

        private void ZStackForm_Load(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void zStackThicknessTextbox_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void enableZStackCB_CheckedChanged(object sender, EventArgs e)
        {
            if (enableZStackCB.Checked)
            {
                ZStackDetailsGroupbox.Enabled = true;
            }
            else
            {
                ZStackDetailsGroupbox.Enabled = false;
            }

            m_parentForm.ProtocolParameters.ZStackEnabled = enableZStackCB.Checked;

            protocolFieldChanged(sender, e);
        }

        private void nudStepSize_ValueChanged(object sender, EventArgs e)
        {
            // Despite the name, this already holds the new value; the > 0 checks below keep the
            // division from being by zero.
            decimal old = this.nudStepSize.Value;

            decimal oldZSetValue = this.nudZStackThickness.Value;

            Globals.zStackObject.stepsize = this.nudStepSize.Value;

            m_parentForm.ProtocolParameters.zStackObject.stepsize = this.nudStepSize.Value;

            if (old > 0 && oldZSetValue > 0)
            {
                // Decimal Math.Round rounds halves to even: thickness 100 and step 30 give 3.33,
                // so 3 slices; step 40 gives 2.5, so 2.
                int steps = (int)(Math.Round(this.nudZStackThickness.Value / this.nudStepSize.Value));
                tbNumberOfSlices.Text = string.Format("{0}", steps);
            }

            protocolFieldChanged(sender, e);
        }

        private void nudZStackThickness_ValueChanged(object sender, EventArgs e)
        {
            decimal oldInc = this.nudStepSize.Value;

            decimal oldZSetValue = this.nudZStackThickness.Value;

            Globals.zStackObject.thickness = Convert.ToSingle(this.nudZStackThickness.Value);
            m_parentForm.ProtocolParameters.zStackObject.thickness = Convert.ToSingle(this.nudZStackThickness.Value);

            if (oldInc > 0 && oldZSetValue > 0)
            {
                int steps = (int)(Math.Round(this.nudZStackThickness.Value / this.nudStepSize.Value));
                tbNumberOfSlices.Text = string.Format("{0}", steps);
            }

            protocolFieldChanged(sender, e);
        }

        private void nudZStartingPosition_ValueChanged(object sender, EventArgs e)
        {
            Globals.zStackObject.startingZPosition = Convert.ToSingle(this.nudZStartingPosition.Value);
            m_parentForm.ProtocolParameters.zStackObject.startingZPosition = Convert.ToSingle(this.nudZStartingPosition.Value);
      
            protocolFieldChanged(sender, e);
        }

        private void tbNumberOfSlices_TextChanged(object sender, EventArgs e)
        {
            int numberOfSlices;
            // Text that is not an integer is ignored, and both objects keep the last valid count.
            if (!Int32.TryParse(tbNumberOfSlices.Text, out numberOfSlices))
            {
                return;
            }

            Globals.zStackObject.numberOfSlices = numberOfSlices;
            m_parentForm.ProtocolParameters.zStackObject.numberOfSlices = numberOfSlices;

            protocolFieldChanged(sender, e);
        }

        /// <summary>
        /// Computes n = round(thickness / step) + 1 slices starting below the centre. For thickness
        /// 100, step 25 and start 2 mm: n is 5 (odd), so the first slice is 2000 − 3·25 = 1925 and
        /// the slices are 1925 to 2025. Thickness 75 gives n = 4 (even), first slice 1950, slices
        /// 1950 to 2025. A step of 0 throws DivideByZeroException.
        /// </summary>
        private void calcZPositions()
        {
            m_zStackCenterPosMicrometers = 1000.0M * nudZStartingPosition.Value;
            m_zInc = nudStepSize.Value;

            decimal intervalCountDecimal = nudZStackThickness.Value / m_zInc;

            int intervalsInt = (int)Math.Round(intervalCountDecimal, 0) + 1;

            // Writing the text fires tbNumberOfSlices_TextChanged, which also stores the count and
            // reports a change.
            tbNumberOfSlices.Text = string.Format("{0}", intervalsInt);

            m_zStackPositions = new decimal[intervalsInt];

            decimal firstSliceLoc;
            if (0 == intervalsInt % 2)
            {
                firstSliceLoc = m_zStackCenterPosMicrometers - (int)(intervalsInt / 2) * m_zInc;
            }
            else
            {
                firstSliceLoc = m_zStackCenterPosMicrometers - (int)((intervalsInt + 1) / 2) * m_zInc;
            }

            for (int i = 0; i < intervalsInt; ++i)
            {
                m_zStackPositions[i] = firstSliceLoc + i * m_zInc;

                Trace.WriteLine(string.Format("ZSF.calcZPos line  241 index = {0} slice = {1}", i, m_zStackPositions[i]));
            }

            this.tbNumberOfSlices.Text = intervalsInt.ToString();

            Globals.zStackObject.numberOfSlices = intervalsInt;

            m_parentForm.ProtocolParameters.zStackObject.numberOfSlices = intervalsInt;
        }

        /// <summary>
        /// Return snaps the value and rebuilds the positions; any other key marks the control and
        /// the slice box yellow as pending. The sender must be a NumericUpDown.
        /// </summary>
        private void parametersAdjust_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                adjustNumUpDnValue(sender as NumericUpDown);
                tbNumberOfSlices.BackColor = normalZSliceCountBackColor;
                calcZPositions();
            }
            else
            {
                NumericUpDown control = sender as NumericUpDown;

                control.BackColor = System.Drawing.Color.Yellow;
                this.tbNumberOfSlices.BackColor = System.Drawing.Color.Yellow;
            }

        }

        /// <summary>
        /// The control's Tag must hold a boxed decimal, or the cast throws. The snapped value is
        /// stored as the step size in both objects, whichever control it came from.
        /// </summary>
        private void adjustNumUpDnValue(NumericUpDown nudControl)
        {

            nudControl.Value = getNearestMultiple(nudControl.Value, (decimal)(nudControl.Tag));

            Globals.zStackObject.stepsize = nudControl.Value;
            m_parentForm.ProtocolParameters.zStackObject.stepsize = nudControl.Value;

            nudControl.BackColor = normalNUDBackColor;
        }

        private void adjustZNUDValueMicrometers(NumericUpDown nudControl)
        {
            decimal factor = 0.0548986486486486486486486000M;

            nudControl.Value = getNearestMultiple(nudControl.Value, factor);
        }

        /// <summary>
        /// Rounds to the nearest multiple of factor, with an exact half rounding down. For factor
        /// 5: 7 → remainder 2 → 5; 8 → remainder 3 &gt; 2.5 → 10; 7.5 → remainder 2.5, not above
        /// half → 5. A factor of 0 throws at the % operation.
        /// </summary>
        private decimal getNearestMultiple(decimal inVal, decimal factor)
        {
            decimal remain = inVal % factor;

            if (0 != remain)
            {
                decimal half = factor / 2.0M;

                decimal nearest = inVal - remain;

                if (remain > half)
                {
                    nearest += factor;
                }
                return nearest;
            }

            return inVal;
        }

        /// <summary>
        /// Clicking the box recomputes the count from thickness and step, overwriting anything
        /// typed there.
        /// </summary>
        private void tbNumberOfSlices_Click(object sender, EventArgs e)
        {
            decimal old = this.nudStepSize.Value;

            decimal oldZSetValue = this.nudZStackThickness.Value;

            if (old > 0 && oldZSetValue > 0)
            {
                int steps = (int)(Math.Round(this.nudZStackThickness.Value / this.nudStepSize.Value));
                tbNumberOfSlices.Text = string.Format("{0}", steps);
            }

            protocolFieldChanged(sender, e);
        }

    }

}
