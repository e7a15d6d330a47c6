/*
 * A Windows Forms window for a well's z-stack that, as built, holds a bold heading text box and a
 * panel with one button and a "CopySlice" label. The Show overload stores the protocol parameters,
 * well, LED channel description and sequence number and sets the title. The other fields are
 * declared but not filled by any shown method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriroTra.ProtocolStage
{
    /// <summary>
    /// Form for reviewing the z-stack images of a well.
    /// </summary>
    public class ZStackView : Form
    {
        List<Button> sliceButtons = new List<Button>();
        List<Label> sliceButtonLabels = new List<Label>();

        /// <summary>
        /// Constructor, handles necessary construction prerequisites for form
        /// </summary>
        public ZStackView()
        {
            InitializeComponent();
        }

        private int m_stackCount;
        private PictureBox[] m_zStackThumbnails;
        private Label[] m_tileColumnLabels;
        private Label[] m_tileRowLabels;
        private int m_tileRowCount;
        private int m_tileColumnCount;
        private ProtocolParameters m_protocolParameters;
        private string m_well;
        private string m_ledChannelDescription;
        private int m_sequenceNumber;

        /// <summary>
        /// Only InitializeComponent builds the controls, and it never assigns this field, so
        /// Dispose's null check skips it.
        /// </summary>
        private IContainer components = null;
        private TextBox textBox1;
        private Panel copyPanel;
        private Label copySliceLabel;
        private Button copyButton;

        /// <summary>
        /// Wired to Load in InitializeComponent; it does nothing when the form loads.
        /// </summary>
        private void ZStackView_Load(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the protocol parameters, well, LED channel description and sequence number for the z-stack
        /// and sets the window title.
        /// </summary>
        public void Show(string title, ProtocolParameters protocolParameters, String well, String ledChannelDescription, Int32 sequenceNumber)
        {
            // Only stores the values and sets Text. Nothing here calls Form.Show, so the caller
            // must still make the window visible.
            m_protocolParameters = protocolParameters;
            m_well = well;
            m_ledChannelDescription = ledChannelDescription;
            m_sequenceNumber = sequenceNumber;

            this.Text = title;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are added and resumed at the end, so the
        /// positions are applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.copyPanel = new Panel();
            this.copyButton = new Button();
            this.copySliceLabel = new Label();
            this.copyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.Control;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Cursor = Cursors.No;
            this.textBox1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(60, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(115, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "ZStack Images";
            // 
            // copyPanel
            // 
            this.copyPanel.Controls.Add(this.copySliceLabel);
            this.copyPanel.Controls.Add(this.copyButton);
            this.copyPanel.Location = new Point(12, 37);
            this.copyPanel.Name = "copyPanel";
            this.copyPanel.Size = new Size(197, 100);
            this.copyPanel.TabIndex = 2;
            // 
            // copyButton
            // 
            this.copyButton.Location = new Point(3, 3);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new Size(107, 94);
            this.copyButton.TabIndex = 0;
            this.copyButton.Text = "button1";
            this.copyButton.UseVisualStyleBackColor = true;
            // 
            // copySliceLabel
            // 
            this.copySliceLabel.AutoSize = true;
            this.copySliceLabel.Location = new Point(125, 44);
            this.copySliceLabel.Name = "copySliceLabel";
            this.copySliceLabel.Size = new Size(54, 13);
            this.copySliceLabel.TabIndex = 1;
            this.copySliceLabel.Text = "CopySlice";
            // 
            // ZStackView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(241, 187);
            this.Controls.Add(this.copyPanel);
            this.Controls.Add(this.textBox1);
            this.Name = "ZStackView";
            this.Text = "ZStackView";
            this.Load += new EventHandler(this.ZStackView_Load);
            this.copyPanel.ResumeLayout(false);
            this.copyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
