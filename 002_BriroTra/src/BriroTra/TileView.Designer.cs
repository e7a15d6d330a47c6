using System.Windows.Forms;

namespace BriroTra
{
  partial class TileView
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
      this.tileMatrixLocationUpperLeft = new System.Windows.Forms.Label();
      this.tileIdLabel = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // tileMatrixLocationUpperLeft
      // 
      this.tileMatrixLocationUpperLeft.AutoSize = true;
      this.tileMatrixLocationUpperLeft.Location = new System.Drawing.Point(67, 137);
      this.tileMatrixLocationUpperLeft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.tileMatrixLocationUpperLeft.Name = "tileMatrixLocationUpperLeft";
      this.tileMatrixLocationUpperLeft.Size = new System.Drawing.Size(255, 17);
      this.tileMatrixLocationUpperLeft.TabIndex = 348;
      this.tileMatrixLocationUpperLeft.Text = "Tile Matrix Reference Point (not visible)";
      this.tileMatrixLocationUpperLeft.Visible = false;
      // 
      // tileIdLabel
      // 
      this.tileIdLabel.AutoSize = true;
      this.tileIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tileIdLabel.Location = new System.Drawing.Point(67, 100);
      this.tileIdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.tileIdLabel.Name = "tileIdLabel";
      this.tileIdLabel.Size = new System.Drawing.Size(96, 20);
      this.tileIdLabel.TabIndex = 349;
      this.tileIdLabel.Text = "tileIdLabel";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(18, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(285, 17);
      this.label1.TabIndex = 352;
      this.label1.Text = "Note: The columns of the tiles are reversed.";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(18, 32);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(282, 17);
      this.label2.TabIndex = 353;
      this.label2.Text = "They are shown as viewed by the objective.";
      // 
      // TileView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(719, 636);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tileIdLabel);
      this.Controls.Add(this.tileMatrixLocationUpperLeft);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(737, 681);
      this.Name = "TileView";
      this.Text = "TileView";
      this.TopMost = true;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TileView_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Label tileMatrixLocationUpperLeft;
    private Label tileIdLabel;
    private Label label1;
    private Label label2;
  }
}
