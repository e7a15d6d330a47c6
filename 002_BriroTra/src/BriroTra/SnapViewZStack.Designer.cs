using System.Windows.Forms;

namespace BriroTra
{
  partial class SnapViewZStack
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.pictureBox = new System.Windows.Forms.Panel();
      this.imageSelectionPanel = new System.Windows.Forms.Panel();
      this.imageSelectionScrollBar = new System.Windows.Forms.HScrollBar();
      this.panel1 = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      //
      // pictureBox
      //
      this.pictureBox.Location = new System.Drawing.Point(12, 13);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(484, 385);
      this.pictureBox.TabIndex = 0;
      //
      // Image Selection Panel
      //
      this.imageSelectionPanel.Location = new System.Drawing.Point(12, 404);
      this.imageSelectionPanel.Name = "imageSelectionPanel";
      this.imageSelectionPanel.Size = new System.Drawing.Size(484, 100);
      this.imageSelectionPanel.TabIndex = 1;
      //
      // Image Selection Horizontal Scroll Bar
      //
      this.imageSelectionScrollBar.Location = new System.Drawing.Point(12, 550);
      this.imageSelectionScrollBar.Name = "imageSelectionScrollBar";
      this.imageSelectionScrollBar.Size = new System.Drawing.Size(484, 17);
      this.imageSelectionScrollBar.TabIndex = 2;
      //
      // Panel 1
      //
      this.panel1.Location = new System.Drawing.Point(12, 510);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(484, 37);
      this.panel1.TabIndex = 3;
      //
      // SnapViewZStack
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(508, 576);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.imageSelectionScrollBar);
      this.Controls.Add(this.imageSelectionPanel);
      this.Controls.Add(this.pictureBox);
      this.Name = "SnapViewZStack";
      this.Text = "SnapViewZStack";
      this.ResumeLayout(false);
    }


    #endregion

    private  Panel pictureBox;
    private  Panel imageSelectionPanel;
    private  HScrollBar imageSelectionScrollBar;
    private  Panel panel1;
  }
}
