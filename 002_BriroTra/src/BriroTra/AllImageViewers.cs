/*
 * Lets the user browse the images saved for one well, LED channel and sequence. Show stores the
 * selection, fillList sorts the matching paths from m_protocolParameters.savedImages into slice
 * and tile lists, and fillTilePanel builds thumbnail buttons for the tiles. Clicking a tile button
 * (tilingButton_Click) rebuilds the slice buttons in zStackPanel for that tile, or, when no slice
 * matches, loads the tile's full image into imagePictureBox. Clicking a slice button loads that
 * slice, and clicking the picture opens it in a SnapView. The tiles and slices lists persist until
 * emptyList clears them, so a later call to Show adds to whatever they already hold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;

namespace BriroTra
{
    public partial class AllImageViewers : Form
    {
        /// <summary>
        /// Supplies savedImages and tilesPerWell; set by Show before any list is filled.
        /// </summary>
        private ProtocolParameters m_protocolParameters;

        /// <summary>
        /// Together with m_ledChannelDescription and m_sequenceString, a substring that every
        /// listed image path must contain.
        /// </summary>
        private string m_well;
        private string m_ledChannelDescription;
        private int m_sequenceNumber;
        private string m_title;
        /// <summary>
        /// Vertical offset in pixels of the next slice button in zStackPanel; each button adds
        /// zSliceButton's height plus 10, so 75 + 10 = 85, which puts the buttons at Y = 46, 131,
        /// 216 and so on.
        /// </summary>
        private int yOffset = 0;
        /// <summary>
        /// Path of the image currently in imagePictureBox; null until a tile or slice image has
        /// been loaded.
        /// </summary>
        private string currentPicDisplayed;
        /// <summary>
        /// Text of the last clicked tile button, either "T" plus a tile element string or "No
        /// Tiling"; used to pick tile paths and in the SnapView title.
        /// </summary>
        private string currentTile;

        private string m_sequenceString;

        /// <summary>
        /// Image paths filled by fillList; a path goes into slices when it contains "Slice",
        /// otherwise into tiles.
        /// </summary>
        private List<string> tiles = new List<string>();
        private List<string> slices = new List<string>();


        /// <summary>
        /// Square grid of runtime tile buttons whose side is the truncated square root of
        /// tilesPerWell.
        /// </summary>
        private Button[,] m_tileButtonMatrix;
        private int m_tileRowCount;
        private int m_tileColumnCount;

        /// <summary>
        /// Rebuilt on every tile click: one button and one label per slice path shown, and
        /// sliceImages holds the paths those buttons can load.
        /// </summary>
        private List<Button> sliceButtons = new List<Button>();
        private List<Label> sliceLabels = new List<Label>();
        private List<string> sliceImages = new List<string>();

        private int sliceNumber = 1;

        public AllImageViewers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the selection, then fills the lists and the tile panel before showing; base.Show
        /// is called only when the form is hidden, so calling this again on an open viewer reloads
        /// its content without reopening it.
        /// </summary>
        public void Show(string title, ProtocolParameters protocolParameters, string well, string ledChannelDescription,
                         string sequenceString, int sequenceNumber)
        {
            m_well = well;
            m_title = title;
            m_ledChannelDescription = ledChannelDescription;
            m_sequenceString = sequenceString;
            m_sequenceNumber = sequenceNumber;
            m_protocolParameters = protocolParameters;
            this.Text = title;
            fillList();
            fillTilePanel();
            if (!this.Visible)
            {
                base.Show();
            }
        }

        /// <summary>
        /// Hides the designer placeholders; the grid and slice buttons are created at runtime, and
        /// only noTilingButton is shown again later, by fillTilePanel.
        /// </summary>
        public void hideAllButtons()
        {
            zSliceButton.Hide();
            zSliceLabel.Hide();
            noTilingButton.Hide();
            tilingUpperLeftButton.Hide();
            tilingUpperRightButton.Hide();
            tilingLowerLeftButton.Hide(); 
            tilingLowerRightButton.Hide();
        }
      
        //inserts all the slices and tiles in saved images into proper seperate lists
        public void fillList()
        {
            hideAllButtons();

            // Any exception, for example from a null m_protocolParameters, is swallowed and leaves
            // the lists as far as they were filled.
            try
            {
                foreach (string s in m_protocolParameters.savedImages)
                {
                    // A path is kept only if it contains all three filter strings.
                    if (s.Contains(m_well) && s.Contains(m_ledChannelDescription) && s.Contains(m_sequenceString))
                    {
                        if (s.Contains("Slice"))
                        {
                            slices.Add(s);
                        }
                        else
                        {
                            tiles.Add(s);
                            Trace.WriteLine($"AIV.fillList line 109 added tile path to tile list path = {s}");
                        }
                    }
                }
                // Reversing slices sets the top-to-bottom order of the slice buttons built later
                // in tilingButton_Click.
                slices.Reverse();

                
                foreach (string s in m_protocolParameters.savedImages)
                {
                    if (s.Contains(m_well) && s.Contains(m_ledChannelDescription) && s.Contains(m_sequenceString)
                        && !s.Contains("Slice"))
                    {
                        tiles.Add(s);
                        Trace.WriteLine($"AIV.fillList line 130 added tile path to tile list path = {s}");
                    }
                }

            }
            catch
            {
            }
        }

        //empties out both the slices and tiles lists to get rid of images when opening new viewer
        public void emptyList()
        {
            // Clears only the path lists; buttons already placed in the panels stay.
            tiles.Clear();
            slices.Clear();
        }

        public void fillStackPanel()
        {
            int i = 1;
            string cLab = "Slice-";
            string imageTitle = cLab + i.ToString();

            // Hides the placeholder slice button and label.
            zSliceButton.Hide();
            zSliceLabel.Hide();

            foreach (string s in slices)
            {
            }
        }

        //adds all the tiles from the all image viewers
        public void fillTilePanel()
        {
            // A failure such as a missing thumbnail file ends the build silently, leaving any
            // remaining tile buttons uncreated.
            try
            {
                // More than one tile per well gives a button grid; otherwise the single
                // noTilingButton is used.
                if (m_protocolParameters.tilesPerWell > 1)
                {
                    // For example, 4 tiles give a 2x2 grid, 9 give 3x3, and 5 give sqrt 5 ≈ 2.24,
                    // truncated to 2, so 2x2.
                    m_tileRowCount = (int)Math.Sqrt(m_protocolParameters.tilesPerWell);
                    m_tileColumnCount = m_tileRowCount;

                    m_tileButtonMatrix = new Button[m_tileRowCount, m_tileColumnCount];

                    // The grid is anchored at the designer position of tilingUpperLeftButton,
                    // which is (75, 65).
                    int left = tilingUpperLeftButton.Location.X;
                    int top = tilingUpperLeftButton.Location.Y;
                    int spacing;
                    int i;
                    int k = 0;

                    for (int row = 0; row < m_tileRowCount; row++)
                    {
                        for (int col = 0; col < m_tileColumnCount; col++)
                        {
                            // Each cell gets a button wired to tilingButton_Click; it stays hidden
                            // unless a tile path matches its element.
                            m_tileButtonMatrix[row, col] = new Button();

                            m_tileButtonMatrix[row, col].Click += new EventHandler(tilingButton_Click);

                            m_tileButtonMatrix[row, col].Hide();
                            MicroPlateView.TileElement tileElement = new MicroPlateView.TileElement(row, col);
                            // The "T"-prefixed Text is the value tilingButton_Click later searches
                            // for in slice paths and stores in currentTile.
                            m_tileButtonMatrix[row, col].Tag = tileElement.ToString();
                            m_tileButtonMatrix[row, col].Text = "T" + tileElement.ToString();
                            m_tileButtonMatrix[row, col].ForeColor = Color.Yellow;

                            i = 0;

                            foreach (string s in tiles)
                            {
                                // A tile path belongs to this cell when it contains "_T" followed
                                // by the element's string.
                                if (s.Contains("_T" + tileElement.ToString()))
                                {
                                    //if yes then display all tiles with images saved saved that only contain the ledchannel and well being displayed
                                    m_tileButtonMatrix[row, col].Image = Image.FromFile(LumaviewShared.ImageFileNaming.createThumbnailPath(s));
                                    m_tileButtonMatrix[row, col].Show();
                                    i++;

                                    // The button takes the thumbnail's size, and spacing equals
                                    // the thumbnail height, so each cell ends up a square of that
                                    // side.
                                    m_tileButtonMatrix[row, col].Height = m_tileButtonMatrix[row, col].Image.Height;
                                    m_tileButtonMatrix[row, col].Width = m_tileButtonMatrix[row, col].Image.Width;
                                    spacing = (int)(m_tileButtonMatrix[row, col].Height * 1);

                                    // Columns run right to left. In a 2x2 grid with 60-pixel
                                    // thumbnails, col 0 lands at X = 75 + (2 - 0 - 1) * 60 = 135
                                    // and col 1 at X = 75; row 1 lands at Y = 65 + 60 = 125.
                                    m_tileButtonMatrix[row, col].Location = new Point(left + ((m_tileColumnCount - col - 1) * spacing), top + row * spacing);
                                    m_tileButtonMatrix[row, col].Size = new Size(spacing, spacing);

                                    tilingPanel.Controls.Add(m_tileButtonMatrix[row, col]);

                                }
                                Trace.WriteLine($"AIV.fillTilePanel() line 239 row = {row} col= {col} te = {tileElement.ToString()} te.aND = {tileElement.alphaNumericDescription} pic = {s}");
                            }
                            Trace.WriteLine($"AIV.fillTilePanel line 259 after row = {row} col = {col}");

                        }
                    }
                }
                else
                {
                    // Each tile path overwrites the one button's image, so the last path in tiles
                    // is the one shown.
                    foreach (string s in tiles)
                    {
                        //if there is only enough photos to make a panel 1x1 large, then just display normal
                        noTilingButton.Text = "No Tiling";
                        // The "No Tiling" text is what tilingButton_Click later compares
                        // currentTile with.
                        noTilingButton.TextImageRelation = TextImageRelation.TextAboveImage;
                        noTilingButton.Image = Image.FromFile(LumaviewShared.ImageFileNaming.createThumbnailPath(s));
                        noTilingButton.Show();
                        Trace.WriteLine($"AIV.fTP line 272 tile = {s}");
                    }
                    Trace.WriteLine($"AIV.fTP line 273 tile else");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every Button in zStackPanel, the designer's zSliceButton included, but only
        /// labels whose text contains "Slice-", so the "ZStack Slices" heading stays; ToList takes
        /// a snapshot so that removing controls does not change the collection being enumerated.
        /// </summary>
        public void removeAllSliceButtonsAndLabels()
        {
            foreach (Button btn in zStackPanel.Controls.OfType<Button>().ToList())
            {
                zStackPanel.Controls.Remove(btn);
            }

            foreach (Label btn in zStackPanel.Controls.OfType<Label>().ToList())
            {
                if (btn.Text.Contains("Slice-"))
                {
                    zStackPanel.Controls.Remove(btn);
                }
            }
        }

        /// <summary>
        /// Shows the buttons and labels in sliceButtons and sliceLabels, and writes each button's
        /// location and image to the console.
        /// </summary>
        public void showSliceButtons()
        {
            try
            {
                foreach (Button btn in sliceButtons)
                {
                    btn.Show();
                    Console.WriteLine(btn.Location);
                    Console.WriteLine(btn.Image);
                }

                foreach (Label btn in sliceLabels)
                {
                    btn.Show();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides only the buttons; labels are left as they are.
        /// </summary>
        public void hideSliceButtons()
        {
            try
            {
                foreach (Button btn in sliceButtons)
                {
                    btn.Hide();
                }
            }
            catch
            {
            }
        }

        private void tilingButton_Click(object sender, EventArgs e)
        {
            int i = 1;
            string sName = "sliceButton" + i.ToString();
            Point startingPoint = zSliceButton.Location;
            Point labelStartingPoint = zSliceLabel.Location;
            Point locationMover = zSliceButton.Location;
            locationMover.Y = zSliceButton.Size.Height + yOffset;

            // Order matters: the previous tile's slice controls are hidden and detached from the
            // panel before the lists that reference them are cleared and rebuilt.
            hideSliceButtons();
            removeAllSliceButtonsAndLabels();

            sliceImages.Clear();
            sliceButtons.Clear();
            sliceLabels.Clear();

            // Reset so that the first new slice button sits at Y = 46, the placeholder's design
            // position.
            yOffset = 0;
            Button btn = (Button)sender;
            currentTile = btn.Text;

            foreach (string s in slices)
            {
                // A slice belongs to the clicked tile when its path contains the button's Text,
                // such as "T" plus the element string, along with the three filters; the
                // sliceImages check stops one path from getting two buttons.
                if (s.Contains(btn.Text) && s.Contains(m_well) && s.Contains(m_ledChannelDescription) &&
                    s.Contains(m_sequenceString) && !sliceImages.Contains(s))
                {

          
                Button sliceButton = new Button();
                Label sLabel = new Label();
                i++;
                // X = 21 and a base Y of 46 match zSliceButton's designer location.
                Point location = new Point(21, 46 + yOffset);
                sliceButton.Size = new Size(80, 75);
                sliceButton.BackgroundImageLayout = zSliceButton.BackgroundImageLayout;
                sliceImages.Add(s);
                sliceButton.BackgroundImage = Image.FromFile(LumaviewShared.ImageFileNaming.createThumbnailPath(s));
                sliceButton.FlatStyle = zSliceButton.FlatStyle;
                sliceButton.FlatAppearance.BorderColor = zSliceButton.FlatAppearance.BorderColor;
                sliceButton.Location = location;
                sliceButton.Click += zSliceButton_Click;

                // Takes the 8 characters starting at "Slice-": "Slice-12" stays as it is, while
                // "Slice-3_" has its trailing underscore trimmed to "Slice-3".
                sLabel.Text = s.Substring(s.IndexOf("Slice-"), 8);
                // The button Name keeps the untrimmed 8 characters, and zSliceButton_Click looks
                // up the image path by this Name.
                sliceButton.Name = s.Substring(s.IndexOf("Slice-"), 8);

                if (sLabel.Text.Contains("_"))
                {
                    sLabel.Text = sLabel.Text.Substring(0, sLabel.Text.Length - 1);
                }

                // The label sits 104 pixels right of and 31 pixels below its button.
                sLabel.Location = new Point(location.X + 104, location.Y + 31);

                yOffset += zSliceButton.Size.Height + 10;


                sliceButtons.Add(sliceButton);
                sliceLabels.Add(sLabel);
                }
            }
            // For the no-tiling button, a button is added for every path in slices, with no tile
            // check and no duplicate check.
            if (noTilingButton == sender)
            {

                Trace.WriteLine($"AIV.tilingButton_Click line 398 currentTile = {currentTile} text = {btn.Text} sender = {sender}");
                foreach (string s in slices)

                {
                    Button sliceButton = new Button();
                    Label sLabel = new Label();
                    sliceButton.Name = sName;
                    i++;
                    Point location = new Point(21, 46 + yOffset);
                    sliceButton.Size = new Size(80, 75);
                    sliceImages.Add(s);
                    sliceButton.BackgroundImage = Image.FromFile(LumaviewShared.ImageFileNaming.createThumbnailPath(s));
                    sliceButton.BackgroundImageLayout = zSliceButton.BackgroundImageLayout;
                    sliceButton.FlatStyle = zSliceButton.FlatStyle;
                    sliceButton.FlatAppearance.BorderColor = zSliceButton.FlatAppearance.BorderColor;
                    sliceButton.Location = location;
                    sliceButton.Click += zSliceButton_Click;

                    sLabel.Text = s.Substring(s.IndexOf("Slice-"), 8);
                    sliceButton.Name = s.Substring(s.IndexOf("Slice-"), 8);

                    if (sLabel.Text.Contains("_"))
                    {
                        sLabel.Text = sLabel.Text.Substring(0, sLabel.Text.Length - 1);
                    }

                    sLabel.Location = new Point(location.X + 104, location.Y + 31);

                    yOffset += zSliceButton.Size.Height + 10;
                    

                    sliceButtons.Add(sliceButton);
                    sliceLabels.Add(sLabel);
                }

            }

            
            Trace.WriteLine($"AIV.tilingButton_Click line 432 currentTile = {currentTile} past slice for ");
            // Buttons and labels are attached to zStackPanel first and only then made visible.
            foreach (Button s in sliceButtons)
            {
                zStackPanel.Controls.Add(s);
            }

            foreach (Label s in sliceLabels)
            {
                zStackPanel.Controls.Add(s);
            }

            showSliceButtons();


            // No slice matched, so the tile's full-size image is shown directly.
            if (sliceButtons.Count <= 0)
            {
                try
                {
                    if (currentTile == "No Tiling")
                    {
                        // Each tile path overwrites the picture, so the last path in tiles remains
                        // displayed.
                        foreach (string stile in tiles)
                        {
                            imagePictureBox.Image = Image.FromFile(stile);
                            currentPicDisplayed = stile;
                        }
                    }
                    else if (tiles.Count > 1)
                    {
                        // Of the tile paths containing currentTile, the last one in the list is
                        // displayed.
                        Trace.WriteLine($"AIV.tilingButton_Click line 449 inside tilecount >1 condition = {tiles.Count}");
                        foreach (string stile in tiles)
                        {
                            if (stile.Contains(currentTile))
                            {
                                imagePictureBox.Image = Image.FromFile(stile);
                                currentPicDisplayed = stile;

                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine($"AIV.tilingButton_Click line 458 inside tiles.Count = 1 condition");
                        // With an empty tiles list, First throws InvalidOperationException, which
                        // the catch swallows, so the picture is left unchanged.
                        string s = tiles.First<string>();
                        imagePictureBox.Image = Image.FromFile(s);
                        currentPicDisplayed = s;

                    }
                    Trace.WriteLine($"AIV.tilingButton_Click line 463 inside buttoncount 0 condition hit");
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Finds the sender among sliceButtons, then loads every sliceImages path containing its
        /// Name; the last match stays displayed, and loading errors are swallowed.
        /// </summary>
        private void zSliceButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Button button in sliceButtons)
                {
                    if(sender == button)
                    {
                        foreach (string s in sliceImages)
                        {
                            if (s.Contains(button.Name))
                            {
                                imagePictureBox.Image = Image.FromFile(s);
                                currentPicDisplayed = s;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Opens a new SnapView on each click, titled with m_title, currentTile and the slice
        /// label, which is trimmed the same way as sLabel and left empty when there are no slices;
        /// if currentPicDisplayed is null or lacks "Slice-" while slices exist, the exception is
        /// swallowed and no viewer opens.
        /// </summary>
        private void imagePictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentPicDisplayed != "")
                {
                    string title;
                    if (slices.Count > 0)
                    {
                        title = currentPicDisplayed.Substring(currentPicDisplayed.IndexOf("Slice-"), 8);
                    }
                    else
                    {
                        title = "";
                    }
                    if (title.Contains("_"))
                    {
                        title = title.Substring(0, title.Length - 1);
                    }
                    SnapView snapView = new SnapView();
                    snapView.Show(m_title + ", " + currentTile + ", " + title, currentPicDisplayed);
                }
            }
            catch
            {
            }
        }
    }
}
