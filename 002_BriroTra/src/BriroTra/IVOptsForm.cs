/*
 * A modal dialog that edits the image-view settings held in static Globals fields. On load, the
 * slide show interval, the selection width and height and the title-path flag are copied into the
 * controls. Picking a preset from the size list fills the two text boxes. Save, which closes the
 * dialog with OK through its DialogResult, copies the controls back into Globals. Cancel copies
 * nothing. Pressing help on any control opens the help file at the anchor stored in that control's
 * Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriroTra
{
    public partial class IVOptsForm : Form
    {
        public IVOptsForm(System.Drawing.Point ptTopLeft)
        {
            InitializeComponent();
            // Moves the dialog 100 pixels left of the given point, so (500, 200) becomes (400,
            // 200).
            ptTopLeft.X -= 100;
            this.Location = ptTopLeft;
        }

        private void m_bntSave_Click(object sender, EventArgs e)
        {
            int s32Width;
            int s32Height;
            // Text that does not parse as an int, such as empty text, "abc" or a number too large
            // for int, leaves the stored width unchanged. Parsed values are not range-checked, so
            // "0" or "-5" are saved as they are.
            if (int.TryParse(m_tbxSelectionWidth.Text, out s32Width))
                Globals.s32SelectionWidth = s32Width;
            if (int.TryParse(m_tbxSelectionHeight.Text, out s32Height))
                Globals.s32SelectionHeight = s32Height;
            // The designer limits the control to 0–120 with no decimal places, so the cast loses
            // nothing.
            Globals.s32ImageShowInterval = (int)(m_updnImageShowInterval.Value);
            Globals.ynImageViewFullPath = m_chkFullPathInTitle.Checked;
        }

        private void IVOptsForm_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws if the stored interval lies outside 0–120.
            m_updnImageShowInterval.Value = Globals.s32ImageShowInterval;
            m_tbxSelectionHeight.Text = Globals.s32SelectionHeight.ToString();
            m_tbxSelectionWidth.Text = Globals.s32SelectionWidth.ToString();
            m_chkFullPathInTitle.Checked =  Globals.ynImageViewFullPath;
        }

        private void m_cbxResolutions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Each case index matches the position of its entry in the designer's Items list, so
            // reordering that list means renumbering these cases. This event fires only on a
            // user's choice, and the boxes stay editable afterwards.
            switch(m_cbxResolutions.SelectedIndex)
            {
                //ipodH        480 x 320
                case 0:
                    m_tbxSelectionWidth.Text = "480";
                    m_tbxSelectionHeight.Text = "320";
                    break;
                //ipod2H        960 x 640
                case 1:
                    m_tbxSelectionWidth.Text = "960" ;
                    m_tbxSelectionHeight.Text = "640";
                    break;
                //tv           640 x 480
                case 2:
                    m_tbxSelectionWidth.Text = "640";
                    m_tbxSelectionHeight.Text = "480";
                    break;
                //ipodV        320 x 480
                case 3:
                     m_tbxSelectionWidth.Text = "320";
                    m_tbxSelectionHeight.Text = "480";
                    break;
                //ipod2V       640 x 960
                case 4:
                    m_tbxSelectionWidth.Text = "640";
                    m_tbxSelectionHeight.Text = "960";
                    break;
                //frame        640 x 420
                case 5:
                    m_tbxSelectionWidth.Text = "640";
                    m_tbxSelectionHeight.Text = "420";
                    break;
                //nokia        128 x 160
                case 6:
                    m_tbxSelectionWidth.Text = "128"; 
                    m_tbxSelectionHeight.Text = "160";
                    break;
                //nokia2X      256 x 320
                case 7:
                    m_tbxSelectionWidth.Text = "256";
                    m_tbxSelectionHeight.Text = "320";
                    break;
                //800 x 600
                case 8:
                    m_tbxSelectionWidth.Text = "800";
                    m_tbxSelectionHeight.Text = "600";
                    break;
            }
            
        }
        private void HelpForControl(object sender, HelpEventArgs hlpevent)
        {
            // Every control wired to this handler has a string Tag in the form "page#anchor",
            // which is passed as the help topic.
            Control myControl = (Control)sender;
            string myTag = (string)myControl.Tag;
            // pass this form, since all the controls can trigger the dialog
            Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, myTag);
        }

        private void m_cbxResolutions_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
