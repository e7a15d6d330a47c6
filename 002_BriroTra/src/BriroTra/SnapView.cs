/*
 * Shows one image file in a reusable, always-on-top window. Show loads the image and sets the
 * title, the size handler keeps the picture box square, and closing only hides the form so it can
 * be shown again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriroTra
{
  public partial class SnapView : Form
  {
    string m_imagePath;

    public SnapView()
    {
      InitializeComponent();
    }

    public void Show(string title, string imagePath)
    {
      m_imagePath = imagePath;
            Image image = Image.FromFile(m_imagePath);    // Read the image from image file
      pictureBox.Image = image;
      this.Text = title;

      setSizeOfPictureBox();

      if (!this.Visible)
        Show();                                           // Show this form (as non-modal)
    }

    private void SnapView_FormClosing(object sender, FormClosingEventArgs e)
    {
      if( this.Visible )
      {
        e.Cancel = true;
        this.Visible = false;
      }
    }

    private void SnapView_SizeChanged(object sender, EventArgs e)
    {
      setSizeOfPictureBox();
    }

    private void setSizeOfPictureBox()
    {
      // The side is the smaller client dimension less 5, so a 539 x 517 client gives a 512 x 512
      // box.
      int newSize = Math.Min(ClientSize.Height, ClientSize.Width) - 5;

      pictureBox.Size = new Size( newSize, newSize );
    }


  }
}
