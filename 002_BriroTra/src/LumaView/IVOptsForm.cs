/*
 * Dialog for image-view preferences. On Load it copies the stored selection width and height, the
 * full-path-in-title flag and the show interval into its controls, and the Save click handler
 * writes them back to the application settings and the Globals interval. Picking a preset in the
 * resolution combo box only rewrites the two size text boxes, so those values are stored only
 * through Save. F1 on each control that has a help tag opens that topic in the LumaView help file.
 * Save and Cancel both close the dialog through their DialogResult, and only Save stores anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace LumaView
{
    /// <summary>
    /// 
    /// Summary description for IVOptsForm.
    /// 
    /// Central place for ImageView User options
    /// 
    /// </summary>
    public class IVOptsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox m_chkFullPathInTitle;
        private ComboBox m_cbxResolutions;
        private Label m_lblSelWandH;
        private TextBox m_tbxSelectionHeight;
        private TextBox m_tbxSelectionWidth;
        private Label m_lblImageShowInterval;
        private NumericUpDown m_updnImageShowInterval;
        private Button m_bntSave;
        private System.Windows.Forms.Button m_btnCancel;

        public IVOptsForm(Point ptTopLeft)
        {
            InitializeComponent();
            // Moves the requested top-left point 100 pixels left before it becomes the form's
            // location.
            ptTopLeft.X -= 100;
            this.Location = ptTopLeft;
        }

        private void m_bntSave_Click(object sender, System.EventArgs e)
        {
            //save image viewing preferences
            int s32Width;
            // A width that fails to parse, such as "abc" or an empty box, leaves the stored
            // setting unchanged; any parsed integer, including a negative one, is stored.
            if (Int32.TryParse(m_tbxSelectionWidth.Text, out s32Width))
                LumaView.Properties.Settings.Default.s32SelectionWidth = s32Width;
            int s32Height;
            if (Int32.TryParse(m_tbxSelectionHeight.Text, out s32Height))
                LumaView.Properties.Settings.Default.s32SelectionHeight = s32Height;
            // The up-down control limits this value to 0 through 120 seconds.
            Globals.s32ImageShowInterval = (int)m_updnImageShowInterval.Value;
            LumaView.Properties.Settings.Default.ynImageViewFullPath = m_chkFullPathInTitle.Checked;
        }

        /// <summary>
        /// The stored interval must stay within 0 to 120, because assigning a value outside that
        /// range to the up-down control throws.
        /// </summary>
        private void IVOptsForm_Load(object sender, System.EventArgs e)
        {
            //display all existing preferences
            m_updnImageShowInterval.Value = Globals.s32ImageShowInterval;
            m_tbxSelectionHeight.Text = LumaView.Properties.Settings.Default.s32SelectionHeight.ToString();
            m_tbxSelectionWidth.Text = LumaView.Properties.Settings.Default.s32SelectionWidth.ToString();
            m_chkFullPathInTitle.Checked = LumaView.Properties.Settings.Default.ynImageViewFullPath;
        }

        private void m_cbxResolutions_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Indices follow the order of the combo items, so index 2, "TV ctl 640 x 480", fills
            // in 640 and 480; any other index, such as -1, leaves the boxes as they are. It runs
            // on SelectionChangeCommitted, so only a user's choice triggers it.
            switch(this.m_cbxResolutions.SelectedIndex)
            {
                case 0:
                    m_tbxSelectionWidth.Text = "480";
                    m_tbxSelectionHeight.Text = "320";
                    break;
                case 1:
                    m_tbxSelectionWidth.Text = "960";
                    m_tbxSelectionHeight.Text = "640";
                    break;
                case 2:
                    m_tbxSelectionWidth.Text = "640";
                    m_tbxSelectionHeight.Text = "480";
                    break;
                case 3:
                    m_tbxSelectionWidth.Text = "320";
                    m_tbxSelectionHeight.Text = "480";
                    break;
                case 4:
                    m_tbxSelectionWidth.Text = "640";
                    m_tbxSelectionHeight.Text = "960";
                    break;
                case 5:
                    m_tbxSelectionWidth.Text = "640";
                    m_tbxSelectionHeight.Text = "420";
                    break;
                case 6:
                    m_tbxSelectionWidth.Text = "128";
                    m_tbxSelectionHeight.Text = "160";
                    break;
                case 7:
                    m_tbxSelectionWidth.Text = "256";
                    m_tbxSelectionHeight.Text = "320";
                    break;
                case 8:
                    m_tbxSelectionWidth.Text = "800";
                    m_tbxSelectionHeight.Text = "600";
                    break;
                default:
                    break;
            }
        }

        private void HelpForControl(object sender, HelpEventArgs hlpevent)
        {
            Control ctl = (Control)sender;
            // The control's Tag names the topic inside the help file, and every control wired to
            // this handler sets one in InitializeComponent.
            string tag = (string)ctl.Tag;
            Help.ShowHelp(this, Globals.strLumaViewHelpPathFile, tag);
        }

        private void m_cbxResolutions_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_chkFullPathInTitle = new System.Windows.Forms.CheckBox();
            this.m_cbxResolutions = new System.Windows.Forms.ComboBox();
            this.m_lblSelWandH = new System.Windows.Forms.Label();
            this.m_tbxSelectionHeight = new System.Windows.Forms.TextBox();
            this.m_tbxSelectionWidth = new System.Windows.Forms.TextBox();
            this.m_lblImageShowInterval = new System.Windows.Forms.Label();
            this.m_updnImageShowInterval = new System.Windows.Forms.NumericUpDown();
            this.m_bntSave = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_updnImageShowInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // m_chkFullPathInTitle
            // 
            this.m_chkFullPathInTitle.AutoSize = true;
            this.m_chkFullPathInTitle.Location = new System.Drawing.Point(12, 8);
            this.m_chkFullPathInTitle.Name = "m_chkFullPathInTitle";
            this.m_chkFullPathInTitle.Size = new System.Drawing.Size(206, 17);
            this.m_chkFullPathInTitle.TabIndex = 0;
            this.m_chkFullPathInTitle.Tag = "ImageOps.htm#FullPath";
            this.m_chkFullPathInTitle.Text = "Show Full Path In Image Window Title";
            this.m_chkFullPathInTitle.UseVisualStyleBackColor = true;
            this.m_chkFullPathInTitle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_cbxResolutions
            // 
            this.m_cbxResolutions.DropDownHeight = 140;
            this.m_cbxResolutions.FormattingEnabled = true;
            this.m_cbxResolutions.IntegralHeight = false;
            this.m_cbxResolutions.Items.AddRange(new object[] {
            "ipodH   480 x 320",
            "ipod2H  960 x 640",
            "TV ctl  640 x 480",
            "ipodV   320 x 480",
            "ipod2V  640 x 960",
            "frame   640 x 420",
            "nokia   128 x 160",
            "nokia2X  256 x 320",
            "800 x 600"});
            this.m_cbxResolutions.Location = new System.Drawing.Point(224, 87);
            this.m_cbxResolutions.MaxDropDownItems = 12;
            this.m_cbxResolutions.Name = "m_cbxResolutions";
            this.m_cbxResolutions.Size = new System.Drawing.Size(152, 21);
            this.m_cbxResolutions.TabIndex = 4;
            this.m_cbxResolutions.Tag = "ImageOps.htm#DefaultSelection";
            this.m_cbxResolutions.Text = "800 x 600";
            this.m_cbxResolutions.SelectionChangeCommitted += new System.EventHandler(this.m_cbxResolutions_SelectionChangeCommitted);
            this.m_cbxResolutions.SelectedIndexChanged += new System.EventHandler(this.m_cbxResolutions_SelectedIndexChanged);
            this.m_cbxResolutions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_lblSelWandH
            // 
            this.m_lblSelWandH.AutoSize = true;
            this.m_lblSelWandH.Location = new System.Drawing.Point(222, 71);
            this.m_lblSelWandH.Name = "m_lblSelWandH";
            this.m_lblSelWandH.Size = new System.Drawing.Size(174, 13);
            this.m_lblSelWandH.TabIndex = 32;
            this.m_lblSelWandH.Text = "Default Selection Width and Height";
            // 
            // m_tbxSelectionHeight
            // 
            this.m_tbxSelectionHeight.Location = new System.Drawing.Point(315, 48);
            this.m_tbxSelectionHeight.Name = "m_tbxSelectionHeight";
            this.m_tbxSelectionHeight.Size = new System.Drawing.Size(61, 20);
            this.m_tbxSelectionHeight.TabIndex = 3;
            this.m_tbxSelectionHeight.Tag = "ImageOps.htm#DefaultSelection";
            this.m_tbxSelectionHeight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_tbxSelectionWidth
            // 
            this.m_tbxSelectionWidth.Location = new System.Drawing.Point(224, 48);
            this.m_tbxSelectionWidth.Name = "m_tbxSelectionWidth";
            this.m_tbxSelectionWidth.Size = new System.Drawing.Size(61, 20);
            this.m_tbxSelectionWidth.TabIndex = 2;
            this.m_tbxSelectionWidth.Tag = "ImageOps.htm#DefaultSelection";
            this.m_tbxSelectionWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_lblImageShowInterval
            // 
            this.m_lblImageShowInterval.AutoSize = true;
            this.m_lblImageShowInterval.Location = new System.Drawing.Point(44, 41);
            this.m_lblImageShowInterval.Name = "m_lblImageShowInterval";
            this.m_lblImageShowInterval.Size = new System.Drawing.Size(131, 13);
            this.m_lblImageShowInterval.TabIndex = 29;
            this.m_lblImageShowInterval.Text = "Image Show Interval Secs";
            // 
            // m_updnImageShowInterval
            // 
            this.m_updnImageShowInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updnImageShowInterval.Location = new System.Drawing.Point(65, 58);
            this.m_updnImageShowInterval.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.m_updnImageShowInterval.Name = "m_updnImageShowInterval";
            this.m_updnImageShowInterval.Size = new System.Drawing.Size(79, 29);
            this.m_updnImageShowInterval.TabIndex = 1;
            this.m_updnImageShowInterval.Tag = "ImageOps.htm#ShowInterval";
            this.m_updnImageShowInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_updnImageShowInterval.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // m_bntSave
            // 
            this.m_bntSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_bntSave.Location = new System.Drawing.Point(224, 4);
            this.m_bntSave.Name = "m_bntSave";
            this.m_bntSave.Size = new System.Drawing.Size(75, 23);
            this.m_bntSave.TabIndex = 5;
            this.m_bntSave.Tag = "ImageOps.htm#SaveButton";
            this.m_bntSave.Text = "Save";
            this.m_bntSave.UseVisualStyleBackColor = true;
            this.m_bntSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            this.m_bntSave.Click += new System.EventHandler(this.m_bntSave_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(315, 4);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 6;
            this.m_btnCancel.Tag = "ImageOps.htm#CancelButton";
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForControl);
            // 
            // IVOptsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 149);
            this.ControlBox = false;
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_bntSave);
            this.Controls.Add(this.m_chkFullPathInTitle);
            this.Controls.Add(this.m_cbxResolutions);
            this.Controls.Add(this.m_lblSelWandH);
            this.Controls.Add(this.m_tbxSelectionHeight);
            this.Controls.Add(this.m_tbxSelectionWidth);
            this.Controls.Add(this.m_lblImageShowInterval);
            this.Controls.Add(this.m_updnImageShowInterval);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "IVOptsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image View Preferences";
            this.Load += new System.EventHandler(this.IVOptsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_updnImageShowInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
