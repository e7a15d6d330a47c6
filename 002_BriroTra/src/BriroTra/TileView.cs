/*
 * Displays one well's tiles as a square grid of thumbnails read from a protocol's output folder.
 * Show stores the well, LED channel, sequence number and protocol parameters. DestroyTileMatrix
 * then disposes the previous grid, and LoadTileConfiguration builds a new one from those fields.
 * Each tile's Tag holds its tile id, which the click handler uses to rebuild the full-size image
 * path and open it in a new SnapView, and which the hover handlers show in a label. Closing only
 * hides the form, so Show can reuse it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using BriroTra.Properties;
using LumaviewShared;

namespace BriroTra
{
  public partial class TileView : Form
  {
    /// <summary>
    /// Tiles are indexed [row, column], and the array is null when no grid has been built; its
    /// bounds match m_tileRowCount and m_tileColumnCount.
    /// </summary>
    private PictureBox[,] m_tileMatrix;
    private Label[] m_tileColumnLabels;
    private Label[] m_tileRowLabels;
    private int    m_tileRowCount;
    private int    m_tileColumnCount;
    private ProtocolParameters m_protocolParameters;
    private string m_well;
    private string m_ledChannelDescription;
    private int    m_sequenceNumber;

    public TileView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The stored fields feed both the grid load and later tile clicks, so they are set before
    /// LoadTileConfiguration runs.
    /// </summary>
    public void Show( string title, ProtocolParameters protocolParameters, string well, string ledChannelDescription, int sequenceNumber )
    {
      m_protocolParameters = protocolParameters;
      m_well = well;
      m_ledChannelDescription = ledChannelDescription;
      m_sequenceNumber = sequenceNumber;

      Text = title;

      tileIdLabel.Text = "";

      // Disposal must come first, because it loops with the old row and column counts, which
      // LoadTileConfiguration overwrites.
      DestroyTileMatrix();
      LoadTileConfiguration();

      if (!Visible)
        Show();                                           // Show this form (as non-modal)
    }

    /// <summary>
    /// While the form is visible, the close is cancelled and the form hidden, so the window stays
    /// available for the next Show.
    /// </summary>
    private void TileView_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (Visible)
      {
        e.Cancel = true;
        Visible = false;
      }
    }

    /// <summary>
    /// Disposes each control of the current grid and label arrays and nulls the arrays, so a
    /// repeated call does nothing.
    /// </summary>
    private void DestroyTileMatrix()
    {
      if (m_tileMatrix != null)
      {
        for (int r = 0; r < m_tileRowCount; r++)
        {
          for (int c = 0; c < m_tileColumnCount; c++)
          {
            PictureBox pb = m_tileMatrix[r, c];
            pb.Dispose();
          }
        }
        m_tileMatrix = null;
      }

      if (m_tileRowLabels != null)
      {
        for (int r = 0; r < m_tileRowCount; r++)
        {
          m_tileRowLabels[r].Dispose();
         }
        m_tileRowLabels = null;
      }

      if (m_tileColumnLabels != null)
      {
        for (int c = 0; c < m_tileColumnCount; c++)
        {
          m_tileColumnLabels[c].Dispose();
        }
        m_tileColumnLabels = null;
      }
    }

    private void LoadTileConfiguration()
    {
      Trace.WriteLine("TileView.LoadTileConfiguration line 151");
      // The row count is the truncated square root of tilesPerWell: 25 gives 5, while 24 gives 4,
      // so a 4 x 4 grid of 16 tiles.
      m_tileRowCount = (int)Math.Sqrt(m_protocolParameters.tilesPerWell);                      // 5 X 5
      m_tileColumnCount = m_tileRowCount;                                                      // only support square configurations
      int tileMatrixX = tileMatrixLocationUpperLeft.Location.X;                                // matrix left is location of hidden label
      int tileMatrixY = tileMatrixLocationUpperLeft.Location.Y;                                // matrix top is location of hidden label

      m_tileMatrix = new PictureBox[m_tileRowCount, m_tileColumnCount];

      int defaultSize = 0;

      for (int r = 0; r < m_tileRowCount; r++)
      {
        for (int c = 0; c < m_tileColumnCount; c++)
        {
          m_tileMatrix[r, c] = new PictureBox();

          // following event fires when the tile is clicked
          m_tileMatrix[r, c].Click += new EventHandler(this.tileButton_Click);

          this.m_tileMatrix[r, c].MouseEnter += new EventHandler(this.pictureBox_MouseEnter);
          this.m_tileMatrix[r, c].MouseLeave += new EventHandler(this.pictureBox_MouseLeave);

          MicroPlateView.TileElement tileElement = new MicroPlateView.TileElement(r, c);

          // The tile id string is stored as Tag; tileButton_Click and the hover handler read it
          // back instead of the row and column.
          m_tileMatrix[r, c].Tag = tileElement.ToString() ;

          string filenameRoot = m_well + "_T" + tileElement.ToString();
          // With per-well subfolders enabled, the well name becomes a subdirectory; otherwise null
          // is passed.
          string wellSubdirectory = m_protocolParameters.saveFilesToSeparateSubFolderForEachWell ? m_well : null;
          string timeLapseTargetFolder = ImageFileNaming.createProtocolTimeLapseFolder(m_ledChannelDescription, m_protocolParameters.dateTimeDestinationFolder, wellSubdirectory, m_protocolParameters.stageEnabled, Globals.ynLedDirectories);
          string imageFilename = ImageFileNaming.createProtocolFileName( Globals.filenameRoot, m_sequenceNumber, Globals.imageFormatDefault, filenameRoot, m_ledChannelDescription );
          string imageFullPath = timeLapseTargetFolder + Path.DirectorySeparatorChar + imageFilename;
          string thumbnailImageFilePath = ImageFileNaming.createThumbnailPath(imageFullPath);

          if( File.Exists( thumbnailImageFilePath ) )
          {
            Image im = Image.FromFile(thumbnailImageFilePath);    // Read the image from image file
            m_tileMatrix[r,c].Image = im;
          }
          else
          {
            // A tile whose thumbnail is missing shows the NoTileIcon resource, so every tile has
            // an image for the sizing below.
            Image im = Resources.NoTileIcon;                     // Decide on an image for no tile acquired
            m_tileMatrix[r,c].Image = im;
          }

          m_tileMatrix[r, c].Height = m_tileMatrix[r, c].Image.Height;
          m_tileMatrix[r, c].Width = m_tileMatrix[r, c].Image.Width;
          // The cell pitch is taken from this tile's image height and used for both axes.
          defaultSize = (int)(m_tileMatrix[r, c].Height * 1.0);

          // Columns are placed right to left: with 5 columns and a 64-pixel pitch, column 0 lands
          // at the origin X plus 256 and column 4 at the origin X, matching the label about
          // reversed columns.
          m_tileMatrix[r, c].Location = new Point(tileMatrixX + (m_tileColumnCount - c - 1) * defaultSize, tileMatrixY + r * defaultSize);
          m_tileMatrix[r, c].Size = new Size(defaultSize, defaultSize);

          Controls.Add(m_tileMatrix[r, c]);
        }
      }
    }

    /// <summary>
    /// Rebuilds the full image path from the tile's Tag with the same naming calls as
    /// LoadTileConfiguration, then opens it in a new SnapView window on each click; if the file is
    /// absent, a warning box explains why.
    /// </summary>
    private void tileButton_Click(object sender, EventArgs e)
    {
      PictureBox  pControl = (PictureBox)sender;

      if (pControl != null)
      {
        Trace.WriteLine( string.Format("tileButton_Click: {0}", pControl.Tag));

        string filenameRoot = m_well + "_T" + pControl.Tag;
        string imageFilename = ImageFileNaming.createProtocolFileName(Globals.filenameRoot, m_sequenceNumber, Globals.imageFormatDefault, filenameRoot, m_ledChannelDescription);
        string wellSubdirectory = m_protocolParameters.saveFilesToSeparateSubFolderForEachWell ? m_well : null;
        string timeLapseTargetFolder = ImageFileNaming.createProtocolTimeLapseFolder(m_ledChannelDescription, m_protocolParameters.dateTimeDestinationFolder, wellSubdirectory, m_protocolParameters.stageEnabled, Globals.ynLedDirectories);
        string imageFullPath = timeLapseTargetFolder + Path.DirectorySeparatorChar + imageFilename;

        if (File.Exists(imageFullPath))
        {
          // The sequence number is padded to six digits, so 42 shows as 000042.
          string title = string.Format("{0}, Tile {1}, sequence {2}", m_well, pControl.Tag, m_sequenceNumber.ToString("000000"));

          SnapView snapView = new SnapView();

          snapView.Show(title, imageFullPath);
        }
        else
        {
          // is the tile in the protocol checked list?
          string[] checkedTiles = m_protocolParameters.checkedTiles;
          // FindIndex returns -1 when no checked tile matches the Tag, ignoring case; a match
          // means the image was expected, so the message lists causes such as an unfinished run.
          if (0 <= Array.FindIndex<string>(checkedTiles, (string t) => t.Equals((string)pControl.Tag, StringComparison.InvariantCultureIgnoreCase)))
          {
            string message = "The following image does not exist:\r\n{0}\r\nThe reasons could be:\r\n(a) the protocol has not completely run,\r\n(b) the file was deleted,\r\n(c) the protocol file fields were changed (load the backup protocol file in the 'Destination Folder').";

            MessageBox.Show(string.Format(message, imageFullPath), "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
          else
          {
            string message = "The following image does not exist:\r\n{0}\r\nThe reason is the protocol is not configured to have snapped the image.\r\n";

            MessageBox.Show(string.Format(message, imageFullPath), "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }
      }
      else
      {
        Trace.WriteLine("Tile Click!");
      }
    }


    // Handles mouse Tile area enter event
    private void pictureBox_MouseEnter(object sender, EventArgs e)
    {
      PictureBox pControl = (PictureBox)sender;

      if (pControl != null)
      {
        tileIdLabel.Text = string.Format("Tile: {0}", pControl.Tag);
      }
    }

    // Handles mouse Tile area leave event
    private void pictureBox_MouseLeave(object sender, EventArgs e)
    {
      tileIdLabel.Text = "";
    }
  }
}
