using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LumaviewShared;

namespace BriroTra
{
  public partial class SnapViewZStack : Form
  {
    List<PictureBox> thumbNailPictureBoxes = new List<PictureBox>();
    List<Image> thumbNailImages = new List<Image>();

    string m_imagePath;                                            // Path on main image on disk
    List<string> m_zSliceImagePaths;                               // annotated with MIP/ZStack indications
    List<string> m_imagePathsTitles;                               // file titles for images on disk
    string m_title;                                                // well position, LED and image #
    int m_imageCounter;                                            // Used to hold counter value for maintaining image index

    public SnapViewZStack()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Only thumbnail files are read, derived from each path with createThumbnailPath; a missing
    /// thumbnail makes Image.FromFile throw.
    /// </summary>
    public void Show(string title, string imagePath, List<string> zSliceImages, List<string> zSliceImageFileNames)
    {
      m_imagePath = imagePath;
      m_imagePathsTitles = zSliceImageFileNames;
      m_title = title;
      m_zSliceImagePaths = zSliceImages;
      FillImageSelection();
      if (!this.Visible)
        Show();                                           // Show this form (as non-modal)
    }


    public void FillImageSelection()
    {
      // The main image's thumbnail goes first, so index 0 is the main image and slice i sits at
      // index i + 1.
      foreach (PictureBox pictureBox in thumbNailPictureBoxes)
        imageSelectionPanel.Controls.Remove(pictureBox);
      thumbNailPictureBoxes.Clear();
      thumbNailImages.Clear();
      thumbNailImages.Add(Image.FromFile( ImageFileNaming.createThumbnailPath(m_imagePath)));    // Read the image from image file
      for (int x = 0; x < m_zSliceImagePaths.Count; x++)
      {
        thumbNailImages.Add(Image.FromFile(ImageFileNaming.createThumbnailPath(m_zSliceImagePaths.ElementAt(x)))); ;
      }
      // Count + 1 covers the main image plus every slice; e.g. 4 slices give 5 picture boxes.
      for (int x = 0; x < m_zSliceImagePaths.Count + 1; x++)
      {
        thumbNailPictureBoxes.Add(new PictureBox()
        {
          Image = thumbNailImages.ElementAt(x)
        });
      }
      //Add PictureBoxes
      for (int x = 0; x < thumbNailPictureBoxes.Count; x++)
      {
        thumbNailPictureBoxes.ElementAt(x).Left = x * thumbNailPictureBoxes.ElementAt(x).Width;  // side by side
        imageSelectionPanel.Controls.Add(thumbNailPictureBoxes.ElementAt(x));                    // Used for adding an image
      }
      m_imageCounter = thumbNailPictureBoxes.Count;

    }

    public void makePictureBoxes(ProtocolParameters protocolParameters)
    {
    }

    /// <summary>
    /// Appends one thumbnail; the new picture box is taken at m_imageCounter, which advances after
    /// each add.
    /// </summary>
    public void addImage(string filePath)
    {
      thumbNailImages.Add(Image.FromFile(ImageFileNaming.createThumbnailPath(filePath)));    // Read the image from image file

      thumbNailPictureBoxes.Add(new PictureBox()
      {
        Image = thumbNailImages.ElementAt(m_imageCounter)
      });
      thumbNailPictureBoxes.ElementAt(m_imageCounter).Left = m_imageCounter * thumbNailPictureBoxes.ElementAt(m_imageCounter).Width;

      imageSelectionPanel.Controls.Add(thumbNailPictureBoxes.ElementAt(m_imageCounter));                // Used for adding an image
      m_imageCounter++;
    }

    public void addTitleToImage(int index)
    {
    }
  }
}
