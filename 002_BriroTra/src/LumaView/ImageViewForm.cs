/*
 * Shows the image files of one folder in a child window of the main form, with zoom, browsing,
 * slide show, rubber-band selection and EXIF saving. Load picks a startup path from Globals.eShow.
 * FileListCreate fills and sorts m_alstFiles and sets m_s32FileIXNext, and ImageSelectedShow loads
 * that entry into m_bmapView whenever it differs from m_s32FileIXShowing. Painting runs in two
 * stages: the panel Paint handler sizes and places the picture box from m_sfpScale, then the
 * picture box Paint handler stretches the bitmap over itself. Selections are kept in screen
 * coordinates, drawn as reversible frames and captured from the screen. Numbered events reach
 * MainEvent through the public m_delgMainEvent delegate.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Diagnostics;

namespace LumaView
{
    public partial class ImageViewForm : Form
    {

        /// <summary>
        /// Signature for the callback other code can invoke with a numeric event ID; MainEvent is
        /// the handler assigned in this class.
        /// </summary>
        public delegate void delMainEvent(int s32EventID);
        /// <summary>
        /// Assigned to MainEvent in ImageViewForm_Load, so it stays null until the form has loaded.
        /// </summary>
        public delMainEvent m_delgMainEvent;
        /// <summary>
        /// Index into m_alstFiles of the image now in m_bmapView, or -1 before any image has been
        /// shown; ImageSelectedShow sets it only after a load succeeds.
        /// </summary>
        private int m_s32FileIXShowing = -1;  
        /// <summary>
        /// Index of the image to show next. Navigation and FileListCreate move it, and
        /// ImageSelectedShow does nothing while it equals m_s32FileIXShowing.
        /// </summary>
        private int m_s32FileIXNext = -1;  
        /// <summary>
        /// Search patterns passed one at a time to Directory.GetFiles when the folder list is
        /// built.
        /// </summary>
        private ArrayList m_alstImageExts;   
        /// <summary>
        /// Full paths of the folder's images, sorted by ImageNameSortClass; both index fields point
        /// into this list.
        /// </summary>
        private ArrayList m_alstFiles;   
        /// <summary>
        /// Bitmap currently displayed; ImageSelectedShow disposes the previous one before loading
        /// the next.
        /// </summary>
        private Bitmap m_bmapView;
        private Point m_ptStart = new Point(0, 0);
        private Point m_ptScreenTopLeft = new Point(0, 0);
        /// <summary>
        /// Selection in screen coordinates, not picture coordinates, because it is drawn with
        /// ControlPaint.DrawReversibleFrame and captured with CopyFromScreen.
        /// </summary>
        private Rectangle m_rectPicSelection = new Rectangle(0, 0, 1, 1);
        /// <summary>
        /// Zoom factor where 1 means 100%. Any value below 0.1 (ViewZoom stores 0) means fit to
        /// window. It is loaded from and saved back to the settings.
        /// </summary>
        private float m_sfpScale;
        private float m_sfpFitToScreen;      // scaling factor saved when fit to screen
        private bool m_ynLeftMouseDown;
        /// <summary>
        /// True while a left-button drag moves an existing selection rather than sizing a new one.
        /// </summary>
        private bool m_ynSelectionDrag;
        /// <summary>
        /// Screen position of the previous mouse event; MouseMove turns the difference into a move
        /// or resize step.
        /// </summary>
        private Point m_ptScrLastMouseLoc;
        /// <summary>
        /// EXIF date and document name text collected for the status strip when an image loads.
        /// </summary>
        private string m_strViewImageProperties = string.Empty;
        /// <summary>
        /// Set in Load when the open-file dialog shown at startup is cancelled.
        /// </summary>
        private bool m_ynNeedToClose;
        /// <summary>
        /// Thumbnail cell size in pixels used by GetThumbs for both drawing and stepping.
        /// </summary>
        private int m_s32ThumbXInc = 120;
        private int m_s32ThumbYInc = 120;
        /// <summary>
        /// Mouse position, in picture box client coordinates, where a Ctrl-drag pan began.
        /// </summary>
        private Point m_ptPanStart;
        /// <summary>
        /// True after event 17 switched the picture box to a hand cursor; event 1 restores the
        /// default cursor only while this is set.
        /// </summary>
        private bool m_ynControlKey;

        /// <summary>
        /// Restores the window placement from the setting strViewXYWH, a comma list "X,Y,W,H,state"
        /// in the same form ImageViewForm_FormClosing writes, e.g. "10,20,600,400,Norm". It reads
        /// Program.frmMain's client size, so the main form must exist before this form is created.
        /// </summary>
        public ImageViewForm()
        {
            string[] astrXYWH;


            InitializeComponent();
            string strXYWH = Properties.Settings.Default.strViewXYWH;
            Program.Log(2700, "ImageViewForm loading");
            // All five fields are needed: a setting with fewer parts, or a non-numeric number
            // field, throws in the lines below.
            astrXYWH = strXYWH.Split(new char[] { ',' });
            int s32X = Convert.ToInt32(astrXYWH[0]);
            int s32Y = Convert.ToInt32(astrXYWH[1]);
            int s32W = Convert.ToInt32(astrXYWH[2]);
            int s32H = Convert.ToInt32(astrXYWH[3]);
            // Negative coordinates are pulled back onto the main window, X to 5 and Y to 0.
            if (s32X < 0) s32X = 5;
            if (s32Y < 0) s32Y = 0;
            // 
            // check default size is visible or location needs to be moved
            // 
            Size szMain = Program.frmMain.ClientSize;
            // A window overhanging the main client area is moved to the left and narrowed, e.g.
            // client width 1000 with X 600 and W 500 gives X 5 and W 980.
            if (s32X + s32W > szMain.Width)
            {
                s32X = 5;
                s32W = szMain.Width - 20;
            }
            // Same rule vertically with a 35-pixel margin, e.g. client height 700 with Y 300 and H
            // 500 gives Y 5 and H 665.
            if (s32Y + s32H > szMain.Height)
            {
                s32Y = 5;
                s32H = szMain.Height - 35;
            }
            Location = new Point(s32X, s32Y);
            Size = new Size(s32W, s32H);

            // Only the exact text "Max" maximizes; any other fifth field keeps the normal state.
            if (astrXYWH[4] == "Max")
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Reads the saved zoom and status strip visibility, sets the dialog filters and the
        /// extension list, then follows the startup path chosen by Globals.eShow. The lists must be
        /// created here before any FileListCreate call, because that method clears m_alstFiles at
        /// once.
        /// </summary>
        private void ImageViewForm_Load(object sender, EventArgs e)
        {
            m_sfpScale = Properties.Settings.Default.sfpViewScale;
            m_statView.Visible = Properties.Settings.Default.ynImageViewStatusStrip;
            string strFilterEnd = "JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg|GIF Files (*.gif)|*.gif|BMP Files (*.bmp)|*.bmp|TIFF Files (*.tif;*.tiff)|*.tif;*.tiff|PNG Files (*.png)|*.png\"";  //file open and save dialog filters
            m_dlgFileOpen.Filter = "\"All Image Files (JPEG, GIF, BMP, etc.)|*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff;*.png|" + strFilterEnd;
            m_dlgFileOpen.FilterIndex = 1;
            m_dlgFileOpen.Title = "Select Image File";
            m_dlgFileSave.Filter = strFilterEnd;
            try
            {
                m_alstImageExts = new ArrayList();
                m_alstImageExts.Add("*.JPG");
                m_alstImageExts.Add("*.TIF");
                m_alstImageExts.Add("*.BMP");
                m_alstImageExts.Add("*.PNG");
                m_alstImageExts.Add("*.GIF");
                m_alstFiles = new ArrayList();
            }
            catch (System.Exception excep)
            {
                m_slblReady.Text = "ERROR: " + excep.Message;
            }

            // Both delegates are wired before the startup switch so drag-drop and numbered events
            // work as soon as an image is up.
            m_DelegateDragDropOpen = DragDropOpen;
            m_delgMainEvent = MainEvent;
            // Lets pending messages, such as the first layout and paint of the new window, run
            // before a dialog opens or an image loads.
            Application.DoEvents();
            switch (Globals.eShow)
            {
                case E_SHOW.IMAGE_OPEN:
                    // A cancelled dialog leaves no image and raises m_ynNeedToClose.
                    if (!ImageFileOpen_yn())
                    {
                        m_ynNeedToClose = true;
                    }
                    break;

                // These paths rely on Globals.strTimeSeriesFolder or
                // Globals.strLastCapturePathFile already naming a folder or a file.
                case E_SHOW.LAST_IMAGE:
                case E_SHOW.TIME_SERIES_OPEN:
                    FileListCreate();
                    ImageSelectedShow();
                    break;

                case E_SHOW.DIRECTORY_LAST:
                    FileListCreate();
                    ImageSelectedShow();
                    break;

                // If the folder dialog is cancelled, Globals.strLastCapturePathFile keeps its
                // earlier value and the list is built from that instead.
                case E_SHOW.DIRECTORY_OPEN:
                    m_dlgDirectoryOpen.SelectedPath = Globals.strTimeSeriesFolder;
                    if (m_dlgDirectoryOpen.ShowDialog(this) == DialogResult.OK)
                    {
                        Globals.strLastCapturePathFile = m_dlgDirectoryOpen.SelectedPath;
                    }
                    FileListCreate();
                    ImageSelectedShow();
                    break;

            }
        }

        /// <summary>
        /// Saves placement in the "X,Y,W,H,state" form the constructor parses; while minimized the
        /// stored placement is left as it was, so minimized bounds are never written. The zoom is
        /// saved in every case and closing is never cancelled.
        /// </summary>
        private void ImageViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string strPathFile;
            string strWin = "Norm";
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    strWin = "Max";
                }
                
                strPathFile = string.Format("{0},{1},{2},{3},{4}", this.Left, this.Top, this.Width, this.Height, strWin);
                Properties.Settings.Default.strViewXYWH = strPathFile;
            }
            Properties.Settings.Default.sfpViewScale = m_sfpScale;
            e.Cancel = false;
        }

        /// <summary>
        /// Second paint stage: stretches the whole bitmap over the picture box, whose size the
        /// panel Paint handler has already set from the zoom.
        /// </summary>
        private void m_pbxView_Paint(object sender, PaintEventArgs e)
        {
            if (m_bmapView == null) 
            {
                return;
            }
            Graphics gfx = e.Graphics;
            try
            {
                gfx.DrawImage(m_bmapView, new RectangleF(0, 0, m_pbxView.Width, m_pbxView.Height));
            }
            catch (System.Exception excep)
            {
                m_slblReady.Text = "ERROR: " + excep.Message;
            }

        }

        /// <summary>
        /// First paint stage: sizes and places m_pbxView for the current zoom, fills the size,
        /// format and zoom labels, then invalidates the picture box so it redraws at its new size.
        /// With no bitmap it only shows a message.
        /// </summary>
        private void m_panView_Paint(object sender, PaintEventArgs e)
        {
            if (m_bmapView == null)
            {
                m_slblReady.Text = "No image selected...";
                return;
            }

            Program.Log(1700, string.Format("ImageView.panView W,H =[{0},{1}]", m_pbxView.Width, m_pbxView.Height));
            try
            {
                // A stored scale below 0.1 selects fit-to-window mode, where scroll bars are off
                // and the box is scaled to fit the panel.
                float scaleValue;
                //
                // re-size the pixmap area   
                //
                if (m_sfpScale < .1)
                {
                    m_panView.AutoScroll = false;
                    m_pbxView.SizeMode = PictureBoxSizeMode.CenterImage;
                    // Determine an appropriate scale factor by comparing the dimensions of the client area (panDisplay.Width x panDisplay.Height) 
                    // to the dimensions of the image (e.Graphics.VisibleClipBounds.Width x e.Graphics.VisibleClipBounds.Height)
                    float scaleX = (float)m_panView.Width / (float)m_bmapView.Width;
                    // E.g. a panel of 800x600 and a bitmap of 1600x900 give scaleX 0.5 and scaleY
                    // 0.667; the smaller, 0.5, is used so the whole image fits.
                    float scaleY = (float)m_panView.Height / (float)m_bmapView.Height;
                    float scalePictureBox;

                    // Use the smaller of the two scale factors.
                    if (scaleX < scaleY)
                    {
                        scalePictureBox = scaleX;
                    }    
                    else
                    {
                        scalePictureBox = scaleY;
                    }    

                    // Continuing the example, the box becomes 800x450 and is centered with Left 0
                    // and Top 75.
                    m_pbxView.Width = (Int32)(m_bmapView.Width * scalePictureBox);
                    m_pbxView.Height = (Int32)(m_bmapView.Height * scalePictureBox);
                    m_pbxView.Left = (m_panView.Width - m_pbxView.Width) / 2;
                    m_pbxView.Top = (m_panView.Height - m_pbxView.Height) / 2;
                    // Remembered so ViewZoomUpDown can step from the fitted size instead of from
                    // the stored 0.
                    m_sfpFitToScreen = scalePictureBox;
                    scaleValue = scalePictureBox;
                }
                else
                {
                    // Fixed zoom: the box is the bitmap size times the scale and may be larger
                    // than the panel.
                    scaleValue = m_sfpScale;
                    m_pbxView.Width = (Int32)(m_bmapView.Width * m_sfpScale); //scale in x axis direction
                    m_pbxView.Height = (Int32)(m_bmapView.Height * m_sfpScale); //scale in y axis direction

                    // The area is computed in long so width times height cannot overflow an int
                    // before the 1e8-pixel check.
                    long q = (long)m_pbxView.Width * (long)m_pbxView.Height;
                    if (q > 1e8)
                    {
                        // Above 1e8 pixels the scale is multiplied by 1e8 over the area, e.g. a
                        // 10000x8000 bitmap at 2.0 gives 20000x16000 = 3.2e8, a factor of 0.3125,
                        // scale 0.625 and a 6250x5000 box. The reduced scale is kept in
                        // m_sfpScale.
                        scaleValue = (float)1e8 / q;
                        m_sfpScale = m_sfpScale * scaleValue;

                        m_pbxView.Width = (Int32)(m_bmapView.Width * m_sfpScale); //scale in x axis direction
                        m_pbxView.Height = (Int32)(m_bmapView.Height * m_sfpScale); //scale in y axis direction
                        scaleValue = this.m_sfpScale;  // just was changed...
                    }
                    // When the box fits both ways it is centered and scroll bars are turned off.
                    if (m_panView.Width >= m_pbxView.Width && m_panView.Height >= m_pbxView.Height)
                    {
                        m_panView.AutoScroll = false;
                        m_pbxView.Left = (m_panView.Width - m_pbxView.Width) / 2;
                        m_pbxView.Top = (m_panView.Height - m_pbxView.Height) / 2;
                    }
                    else
                    {
                        // Otherwise auto-scroll is on; an axis that still fits is centered, and an
                        // overflowing axis follows AutoScrollPosition, which is zero or negative,
                        // so the box shifts left or up by the scrolled amount.
                        m_panView.AutoScroll = true;
                        if (m_panView.Width >= m_pbxView.Width)
                        {
                            m_pbxView.Left = (m_panView.Width - m_pbxView.Width) / 2;
                        }
                        else
                        {
                            m_pbxView.Left = m_panView.AutoScrollPosition.X;
                        }
                        if (m_panView.Height >= m_pbxView.Height)
                        {
                            m_pbxView.Top = (m_panView.Height - m_pbxView.Height) / 2;
                        }
                        else
                        {
                            m_pbxView.Top = m_panView.AutoScrollPosition.Y;
                        }
                    }

                }

                // Box size, bitmap size, pixel format and zoom in percent format, e.g. a scale of
                // 0.5 shows as 50 percent.
                m_slblPicXY.Text = m_pbxView.Width.ToString() + "x" + m_pbxView.Height.ToString();
                m_slblBmapWH.Text = m_bmapView.Width.ToString() + "x" + m_bmapView.Height.ToString();
                m_slblFormat.Text = m_bmapView.PixelFormat.ToString();
                m_slblZoomSize.Text = scaleValue.ToString("P");

            }
            catch (System.Exception excep)
            {
                m_slblReady.Text = "ERROR: " + excep.Message;
            }

            // Forces the picture box to repaint after its size or position may have changed.
            m_pbxView.Invalidate();
        }

        /// <summary>
        /// Shared Click handler for every zoom menu item; the item's Tag string is parsed as a
        /// number and passed to ViewZoom, and a Tag that does not parse is ignored.
        /// </summary>
        private void mnuViewZoom(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            string strTag = (string)menu.Tag;

            float sfpZoomSize;
            if (!float.TryParse(strTag, out sfpZoomSize))
            {
                return;
            }
            ViewZoom(sfpZoomSize);
        }

        /// <summary>
        /// Maps a code to a scale: below 2 is fit to window (stored 0), 2 to below 4 steps out by
        /// 0.1 to no less than 0.25, 4 to below 6 steps in by 0.1 to no more than 2.5, and 6 or
        /// more is a percent, e.g. 75 becomes 0.75. The menu tags 1, 3 and 5 fall in the first
        /// three bands.
        /// </summary>
        private void ViewZoom(float sfpSize)
        {
            if (sfpSize < 2)
            {
                sfpSize = 0;
            }
            else if (sfpSize < 4)
            {
                // In fit mode the stored scale is 0, so a step out gives -0.1, which the floor
                // lifts to 0.25, and a step in gives 0.1.
                sfpSize = m_sfpScale - .1f;
                if (sfpSize < .25f
                    )
                {
                    sfpSize = .25f;
                }
            }
            else if (sfpSize < 6)
            {
                sfpSize = m_sfpScale + .1f;
                if (sfpSize > 2.5f)
                {
                    sfpSize = 2.5f;
                }
            }
            else
            {
                sfpSize = sfpSize / 100;
            }
            m_sfpScale = sfpSize;

            // The frame marks screen pixels at the old zoom, so it is erased before the repaint
            // moves the picture.
            if (cmnuViewSaveSelection.Enabled)
            {
                SelectionBorderRemove();
            }
            m_panView.Invalidate();
        }

        /// <summary>
        /// Steps the zoom by 0.1, or by 0.25 while Globals.ynControl is set; true steps up and
        /// false steps down. The result stays between 0.1 and 4.
        /// </summary>
        private void ViewZoomUpDown(bool ynUpOrDown)
        {
            float sfpDelta = -.1f;
            if (Globals.ynControl)
            {
                sfpDelta = -.25f;
            }
            if (ynUpOrDown)
            {
                sfpDelta = -sfpDelta;
            }
            Program.Log(6700, "ImageView ViewZoomUpDown = " + sfpDelta.ToString());

            // Fit mode is left by starting from the fitted scale, e.g. a fitted 0.37 stepped up
            // becomes 0.47 rather than 0.1.
            if (m_sfpScale < .1f)
            {
                m_sfpScale = m_sfpFitToScreen;
            }

            m_sfpScale += sfpDelta;
            if (m_sfpScale < .1f)
            {
                m_sfpScale = .1f;
            }

            if (m_sfpScale > 4f)
            {
                m_sfpScale = 4;
            }

            m_panView.Invalidate();
        }

        /// <summary>
        /// Rebuilds m_alstFiles from one folder and chooses the entry to show next. In time-series
        /// mode the folder is Globals.strTimeSeriesFolder; otherwise it is the folder of
        /// Globals.strLastCapturePathFile, whose path is then looked up in the sorted list.
        /// </summary>
        private void FileListCreate()
        {
            string[] strsList;
            IComparer cprImageNameSorter;
            string strPathFile = string.Empty;
            string strNameOnly = string.Empty;
            string strDirSearch;
            m_alstFiles.Clear();
            if (Globals.eShow == E_SHOW.TIME_SERIES_OPEN)
            {
                strDirSearch = Globals.strTimeSeriesFolder;
            }
            else
            {
                strDirSearch = Path.GetDirectoryName(Globals.strLastCapturePathFile);
                strPathFile = Path.GetFileName(Globals.strLastCapturePathFile);
            }
            // A missing folder leaves the list empty and both indexes unchanged.
            if (Directory.Exists(strDirSearch) == false)
            {
                return;
            }

            // 
            // add all 
            // 
            foreach (string wmf in m_alstImageExts)
            {
                // Each pattern is searched on its own and the results appended, so the list is
                // grouped by extension until it is sorted.
                strsList = Directory.GetFiles(strDirSearch, wmf);
                if (strsList.Length > 0)
                {
                    m_alstFiles.AddRange(strsList);
                }
            }
            // An empty folder leaves the list empty, and ImageSelectedShow later returns on its
            // empty-list check.
            if (m_alstFiles.Count < 1)
            {
                return;
            }
            //
            // sort the array 
            //
            cprImageNameSorter = new ImageNameSortClass();
            // The sort fixes the order that next, previous and the position label follow.
            m_alstFiles.Sort(cprImageNameSorter);

            //
            // see if selected file is known
            //
            m_s32FileIXShowing = -1;
            // With m_s32FileIXShowing just reset to -1, the next ImageSelectedShow reloads even
            // when the chosen index has not changed.
            if (m_alstFiles.Count > 0)
            {
                if (strPathFile.Length > 0)
                {
                    // The full path is matched by plain string equality against the paths
                    // Directory.GetFiles returned.
                    m_s32FileIXNext = m_alstFiles.IndexOf(Globals.strLastCapturePathFile);
                }
                // If the path was not found the first image is chosen and recorded as the last
                // file.
                if (m_s32FileIXNext == -1)
                {
                    m_s32FileIXNext = 0;
                    Globals.strLastCapturePathFile = m_alstFiles[m_s32FileIXNext].ToString();
                }
            }
        }

        /// <summary>
        /// Asks for an image file; on OK records it as the last file, lists its folder and shows
        /// it. Returns false only when the dialog is cancelled, even if the chosen file then fails
        /// to load.
        /// </summary>
        private bool ImageFileOpen_yn()
        {
            //
            // ope up a open image file dialog
            //
            if (m_dlgFileOpen.ShowDialog() != DialogResult.OK)
                return false;

            Globals.strLastCapturePathFile = m_dlgFileOpen.FileName;
            FileListCreate();
            if (m_s32FileIXNext != -1)
            {
                ImageSelectedShow();
            }
            return true;
        }

        /// <summary>
        /// Loads m_alstFiles[m_s32FileIXNext] into m_bmapView and updates the title, the main
        /// form's window menu entry, the status strip and the EXIF menu. Load errors go to the
        /// status strip and the log and leave m_s32FileIXShowing unchanged.
        /// </summary>
        private void ImageSelectedShow()
        {
            PropertyItem Var_PropertyItem;
            string strExt = string.Empty;
            //
            // See if called prior to selection
            //
            if (m_s32FileIXNext == -1 && m_s32FileIXShowing == -1)
            {
                Program.Log(4700, "ImageSelectedShow() unable to select an image");
                return;
            }
            // 
            // is the file already showing?
            // 
            if (m_s32FileIXNext == m_s32FileIXShowing)
            {
                // Matching indexes stop repeated calls from reloading, e.g. a slide-show tick in a
                // one-image folder wraps 0 back to 0 and returns here.
                Program.Log(2710, "ImageSelectedShow() image already up");
                return;
            }
            // 
            // do we have a select list?
            // 
            if (m_alstFiles.Count < 1)
            {
                Program.Log(2720, "ImageSelectedShow() file count 0");
                return;
            }
            m_strViewImageProperties = "";
            try
            {
                // An out-of-range index, e.g. one left over from a longer list, falls back to the
                // first image.
                if (m_s32FileIXNext >= m_alstFiles.Count || m_s32FileIXNext < 0)
                {
                    m_s32FileIXNext = 0;
                }
                Globals.strLastCapturePathFile = m_alstFiles[m_s32FileIXNext].ToString();
                // Disposing the old bitmap releases the file it was loaded from before the next
                // one is opened.
                if (m_bmapView != null)
                {
                    m_bmapView.Dispose();
                }
                strExt = Path.GetExtension(Globals.strLastCapturePathFile);
                strExt = strExt.ToLower();
                m_bmapView = new Bitmap(Globals.strLastCapturePathFile);
                m_bmapView.Tag = Globals.strLastCapturePathFile;
                // EXIF editing is offered by extension, JPEG and TIFF only, which are also the
                // only formats the EXIF save handler writes.
                if (strExt == ".jpg" || strExt == ".jpeg" || strExt == ".tif" || strExt == ".tiff")
                {
                    Globals.ynFileIsExifType = true;
                    cmnuViewEXIFProperties.Enabled = true;
                }
                else
                {
                    Globals.ynFileIsExifType = false;
                    cmnuViewEXIFProperties.Enabled = false;
                }
                // Set only after a successful load, so a file that failed can be tried again.
                m_s32FileIXShowing = m_s32FileIXNext;
                m_panView.Invalidate();
                // The old window title is used to find this form's entry in the main form's window
                // list menu, which is renamed below to the new title.
                string strFindText = this.Text;
                ToolStripItem tsiMatch = null;
                if (strFindText.Length > 0)
                {
                    ToolStripItemCollection itemsL1 = Program.frmMain.MainMenuStrip.MdiWindowListItem.DropDownItems;
                    for (int s32Item = 0; s32Item < itemsL1.Count; s32Item++)
                    {
                        if (itemsL1[s32Item].Text.Contains(strFindText))
                        {
                            tsiMatch = itemsL1[s32Item];
                            break;
                        }
                    }
                }
                // The settings flag chooses between the full path and the file name alone in the
                // title.
                if (Properties.Settings.Default.ynImageViewFullPath)
                {
                    this.Text = "Image View: " + Globals.strLastCapturePathFile;
                }
                else
                {
                    this.Text = "Image View: " + Path.GetFileName(Globals.strLastCapturePathFile);
                }
                if (tsiMatch != null)
                {
                    tsiMatch.Text = tsiMatch.Text.Replace(strFindText, this.Text);
                }
                // One-based position, e.g. index 2 of 12 files shows "3/12".
                m_slblIdOfTot.Text = (m_s32FileIXNext + 1).ToString() + "/" + m_alstFiles.Count.ToString();
                // Images without property items hide the EXIF entry; otherwise the date and
                // document name tags are read, each in its own try so a missing tag does not stop
                // the other.
                if (m_bmapView.PropertyItems.Length == 0)
                {
                    cmnuViewEXIFProperties.Visible = false;
                }
                else
                {
                    cmnuViewEXIFProperties.Visible = true;
                    try
                    {
                        Var_PropertyItem = m_bmapView.GetPropertyItem((int)EXIF_IDS.XIID_DTG);
                        m_strViewImageProperties = Globals.g_clsExif.PropValueGet_str(Var_PropertyItem) + " ";
                    }
                    catch
                    {
                    }
                    try
                    {
                        Var_PropertyItem = m_bmapView.GetPropertyItem((int)EXIF_IDS.XIID_DOCUMENT_NAME);
                        m_strViewImageProperties += Globals.g_clsExif.PropValueGet_str(Var_PropertyItem);
                    }
                    catch
                    {
                    }
                    // The collected tag text replaces the status message and the position label is
                    // cleared.
                    m_slblReady.Text = m_strViewImageProperties;
                    m_slblPicXY.Text = "";
                }
                // Gives the panel input focus after each load.
                m_panView.Focus();
            }
            catch (System.Exception exception)
            {
                Globals.ynFileIsExifType = false;
                Program.Log(4710, "ImageView.ERROR: " + exception.Message + " " + Globals.strLastCapturePathFile);
                m_slblReady.Text = "ERROR: " + exception.Message + " " + Globals.strLastCapturePathFile;
            }
        }

        private void ImageViewNext_Click(object sender, EventArgs e)
        {
            ViewNext();
        }

        private void ImageViewPrevious_Click(object sender, EventArgs e)
        {
            ViewPrevious();
        }

        /// <summary>
        /// Moves to the following image, wrapping from last to first, e.g. with 5 files index 4
        /// becomes 0. With no list (-1) the index is left alone and ImageSelectedShow returns at
        /// its first check.
        /// </summary>
        private void ViewNext()
        {
            if (m_s32FileIXNext != -1)
            {
                m_s32FileIXNext++;
                if (m_s32FileIXNext >= m_alstFiles.Count)
                {
                    m_s32FileIXNext = 0;
                }
            }
            ImageSelectedShow();
        }

        /// <summary>
        /// Mirror of ViewNext: wraps from index 0 to the last entry.
        /// </summary>
        private void ViewPrevious()
        {
            if (m_s32FileIXNext != -1)
            {
                m_s32FileIXNext--;
                if (m_s32FileIXNext < 0)
                {
                    m_s32FileIXNext = m_alstFiles.Count - 1;
                }
            }
            ImageSelectedShow();
        }
        /// <summary>
        /// Returns the first installed encoder whose MIME type matches exactly, such as
        /// "image/jpeg", or null when none does.
        /// </summary>
        private ImageCodecInfo ImageCodecInfoGet_icdi(string strMimeType)
        {
            ImageCodecInfo[] eCodecs = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < eCodecs.Length; i++)
            {
                if (eCodecs[i].MimeType == strMimeType)
                {
                    return eCodecs[i];
                }
            }
            return null;
        }
     
        private void ImageViewForm_Activated(object sender, EventArgs e)
        {
        }

        private void cmnuViewFileOpen_Click(object sender, EventArgs e)
        {
            ImageFileOpen_yn();
        }

        /// <summary>
        /// Opens PropertiesForm on the current bitmap; on OK the bitmap is written to a sibling
        /// file with "_2" added to its name, which then replaces the original file.
        /// </summary>
        private void cmnuViewEXIFProperties_Click(object sender, EventArgs e)
        {
            string strPathFile;
            PropertiesForm frmProperties = new PropertiesForm(m_bmapView);
            if (frmProperties.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string strNameOnly = Path.GetFileNameWithoutExtension(Globals.strLastCapturePathFile);
            string strExt = Path.GetExtension(Globals.strLastCapturePathFile);
            // E.g. photo.jpg is saved as photo_2.jpg in the same folder; a null directory is
            // treated as empty so Path.Combine still gets a string.
            strPathFile = Path.Combine(Path.GetDirectoryName(Globals.strLastCapturePathFile) ?? string.Empty, strNameOnly + "_2" + strExt);
            try
            {
                // Only JPEG and TIFF are written; for other extensions no new file is made and the
                // original stays as it is.
                switch (strExt.ToLower())
                {
                    case ".jpg":
                    case ".jpeg":
                        m_bmapView.Save(strPathFile, ImageFormat.Jpeg);
                        break;
                    case ".tif":
                    case ".tiff":
                        m_bmapView.Save(strPathFile, ImageFormat.Tiff);
                        break;
                }
                if (File.Exists(strPathFile))
                {
                    // The bitmap keeps its source file open, so it is disposed before the delete;
                    // the replaced file is then reopened and redrawn. Any error is shown in a
                    // message box.
                    m_bmapView.Dispose();
                    File.Delete(Globals.strLastCapturePathFile);
                    File.Move(strPathFile, Globals.strLastCapturePathFile);
                    m_bmapView = new Bitmap(Globals.strLastCapturePathFile);
                    m_pbxView.Invalidate();
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            return;
        }

        private void cmnuViewSlideShow_Click(object sender, EventArgs e)
        {
            SlideShowToggle();
        }
        /// <summary>
        /// called from cmnuViewSlideShow_Click
        /// </summary>
        private void SlideShowToggle()
        {
            // The menu item's check state is the slide show's on/off flag.
            cmnuViewSlideShow.Checked = !cmnuViewSlideShow.Checked;
            if (cmnuViewSlideShow.Checked)
            {
                // Globals.s32ImageShowInterval is in seconds, e.g. 5 gives a 5000 ms timer
                // interval.
                m_timrSlideShow.Interval = (int)(Globals.s32ImageShowInterval * 1000);
                m_timrSlideShow.Start();
            }
            else
            {
                m_timrSlideShow.Stop();
            }
        }

        /// <summary>
        /// Each tick advances one image, wrapping at the end of the list, until the menu item is
        /// unchecked.
        /// </summary>
        private void m_timrSlideShow_Tick(object sender, EventArgs e)
        {
            ViewNext();
        }

        private void cmnuImageViewPreferences_Click(object sender, EventArgs e)
        {
            OptionsFormShow();
        }
        private void OptionsFormShow()
        {
            // The options dialog is given the context menu's location.
            IVOptsForm frmIVOpts = new IVOptsForm(cmnuImageView.Location);
            frmIVOpts.ShowDialog(this);
        }
        /// <summary>
        /// Handles numbered events from m_delgMainEvent: 17 sets a hand cursor and 1 restores the
        /// default, 80 opens preferences, 81 maximizes, 87 cascades the main form's children,
        /// 34/351 and 33/350 go to next or previous or, while Globals.ynShift is set, step the
        /// zoom, and the rest pick zoom levels through ViewZoom. Other IDs are ignored.
        /// </summary>
        private void MainEvent(int s32EventID)
        {
            Program.Log(6710, "ImageView MainEvent = " + s32EventID.ToString());
            switch (s32EventID)
            {
                case 1:
                    if (m_ynControlKey)
                    {
                        m_pbxView.Cursor = System.Windows.Forms.Cursors.Default;
                        m_ynControlKey = false;
                    }
                    break;
                case 17:
                    m_pbxView.Cursor = System.Windows.Forms.Cursors.Hand;
                    m_ynControlKey = true;
                    break;
                case 80:
                    OptionsFormShow();
                    break;
                case 81:
                    this.WindowState = FormWindowState.Maximized;
                    break;
                case 87:
                    Program.frmMain.LayoutMdi(MdiLayout.Cascade);
                    break;
                case 34:
                case 351:
                    if (Globals.ynShift)
                    {
                        ViewZoomUpDown(true);
                        return;
                    }
                    ViewNext();
                    break;
                case 33:
                case 350:
                    if (Globals.ynShift)
                    {
                        ViewZoomUpDown(false);
                        return;
                    }
                    ViewPrevious();
                    break;
                // 48, 96 and 192 pass 1 to ViewZoom, which selects fit to window.
                case 48:
                case 96:
                case 192:
                    ViewZoom(1f);
                    break;
                // 49/97, 50/98 and 51/99 give 100%, 200% and 300%; 187 and 189 pass the step-in
                // and step-out codes 5 and 3.
                case 49:
                case 97:
                    ViewZoom(100f);
                    break;
                case 50:
                case 98:
                    ViewZoom(200f);
                    break;
                case 51:
                case 99:
                    ViewZoom(300f);
                    break;
                case 187:
                    ViewZoom(5f);
                    break;

                case 189:
                    ViewZoom(3f);
                    break;

                default:
                    break;
            }
        }

        private void cmnuImageViewCascadeWindows_Click(object sender, EventArgs e)
        {
            Program.frmMain.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Left button only. With Globals.ynControl set it records the pan anchor; otherwise it
        /// starts a selection gesture in screen coordinates.
        /// </summary>
        private void m_pbxView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            //
            // See if CTRL pressed, do pan
            //
            if (Globals.ynControl)
            {
                m_ptPanStart = new Point(e.X, e.Y);
                return;
            }
            Point ptLoc = m_pbxView.PointToScreen(e.Location);
            Program.Log(700, string.Format("Pic1 MouseDown[{0},{1}], Screen[{2},{3}", e.X, e.Y, ptLoc.X, ptLoc.Y));
            m_ptScrLastMouseLoc = ptLoc;
            m_ynLeftMouseDown = true;
            // With a selection present, a press inside it starts moving it, and a press outside
            // erases it and starts a new one.
            if (cmnuViewSaveSelection.Enabled)
            {
                Point pointProvisional = ptLoc;
                if (m_rectPicSelection.Contains(pointProvisional))
                {
                    Program.Log(710, "Point Inside selected rect");
                    m_ynSelectionDrag = true;
                    return;
                }
                SelectionBorderRemove();
            }

            // A new selection starts as a zero-size rectangle at the press point and grows in
            // MouseMove.
            m_rectPicSelection.Location = ptLoc;
            m_rectPicSelection.Width = 0;
            m_rectPicSelection.Height = 0;
            Program.Log(730, string.Format("Pic1 MouseDown rectPicSelection[{0},{1}:{2},{3}]", m_rectPicSelection.X, m_rectPicSelection.Y, m_rectPicSelection.Width, m_rectPicSelection.Height));
        }

        /// <summary>
        /// Erases the frame and resets the menu state. DrawReversibleFrame inverts screen pixels,
        /// so drawing the same rectangle again removes it; the Enabled check stops a second call
        /// from drawing it back.
        /// </summary>
        private void SelectionBorderRemove()
        {
            if (cmnuViewSaveSelection.Enabled)
            {
                ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
                cmnuViewSaveSelection.Enabled = false;
                cmnuViewCopySelection.Enabled = false;
                cmnuViewSetDefaultSelection.Enabled = true;
                m_ynSelectionDrag = false;
                m_slblReady.Text = "Ready";
            }
        }

        /// <summary>
        /// Three cases: Ctrl with the left button pans the panel, no button shows position and
        /// screen color, and a held button moves or resizes the selection.
        /// </summary>
        private void m_pbxView_MouseMove(object sender, MouseEventArgs e)
        {
            int s32DistanceX;
            int s32DistanceY;
            Rectangle recPic;
            Point ptLoc = new Point(0, 0);
            //
            // See if CTRL pressed, do pan
            //
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Globals.ynControl)
            {
                // Panning happens only while a scroll bar shows; otherwise the move falls through
                // to the normal handling.
                if (m_panView.HorizontalScroll.Visible || m_panView.VerticalScroll.Visible)
                {
                    s32DistanceX = m_ptPanStart.X - e.X;
                    s32DistanceY = m_ptPanStart.Y - e.Y;
                    // AutoScrollPosition reads back as negative offsets but is set with positive
                    // ones, hence the subtraction; e.g. anchor X 100, mouse X 80 and current X -50
                    // set an offset of 20 + 50 = 70.
                    m_panView.AutoScrollPosition = new Point(s32DistanceX - m_panView.AutoScrollPosition.X, s32DistanceY - m_panView.AutoScrollPosition.Y);
                    return;
                }
            }

            // Movement since the last event, in screen pixels, drives both moving and resizing.
            ptLoc = m_pbxView.PointToScreen(e.Location);
            s32DistanceX = ptLoc.X - m_ptScrLastMouseLoc.X;
            s32DistanceY = ptLoc.Y - m_ptScrLastMouseLoc.Y;
            m_ptScrLastMouseLoc = ptLoc;
            // With no button held the labels show the client position and the color of the screen
            // pixel under the mouse.
            if (!m_ynLeftMouseDown)
            {
                m_slblPicXY.Text = e.X + "x" + e.Y;
                if (m_bmapView != null)
                {
                    Size sizeGrab = new Size(1, 1);
                    Graphics graTemp = m_pbxView.CreateGraphics();
                    Bitmap bmapScreen = new Bitmap(sizeGrab.Width, sizeGrab.Height, graTemp);
                    Graphics gfxBmap = Graphics.FromImage(bmapScreen);
                    gfxBmap.CopyFromScreen(ptLoc, new Point(0, 0), sizeGrab);
                    Color clrPix = bmapScreen.GetPixel(0, 0);
                    // The alpha byte is masked off, e.g. ARGB FF102030 becomes 0x102030 and shows
                    // as "#102030".
                    int s32Color = clrPix.ToArgb() & 0xffffff;
                    m_slblFormat.Text = "#" + s32Color.ToString("X6");
                    gfxBmap.Dispose();
                    graTemp.Dispose();
                    bmapScreen.Dispose();
                }
                return;
            }

            //
            // if we get here, we are changing the size of the selection rectangle
            //
            recPic = m_rectPicSelection;
            // A drag shifts the rectangle; otherwise its width and height change by the same step.
            if (m_ynSelectionDrag)
            {
                recPic.X += s32DistanceX;
                recPic.Y += s32DistanceY;
            }
            else
            {
                recPic.Width += s32DistanceX;
                recPic.Height += s32DistanceY;
            }
            // A change is applied only if the result stays inside the visible picture area and has
            // positive width and height, so a new selection grows down and to the right from its
            // start point.
            Rectangle recPixmapScreenBounds = PixmapScreenBoundaries_rect();
            if (recPixmapScreenBounds.Contains(recPic))
            {
                if (recPic.Width > 0 && recPic.Height > 0)
                {
                    // The old frame is erased by drawing it again, then the new one is drawn,
                    // leaving one frame on screen.
                    ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
                    m_rectPicSelection = recPic;
                    ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
                    cmnuViewSaveSelection.Enabled = true;
                    cmnuViewCopySelection.Enabled = true;
                    cmnuViewSetDefaultSelection.Enabled = false;
                }
            }
            else
            {
                Program.Log(4720, "New selection not permitted ");
            }

        }

        private void m_pbxView_MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_ynLeftMouseDown = false;
                m_ynSelectionDrag = false;
            }
        }

        /// <summary>
        /// Captures the screen pixels under m_rectPicSelection into a new bitmap, so the result is
        /// the image as displayed at the current zoom, not the file's own pixels. The caller
        /// disposes the result, as ViewSelectionSave does.
        /// </summary>
        public Bitmap PicSelectionGet_bmap()
        {
            Graphics graTemp;
            Bitmap bmSelected;
            Graphics gfxBmap;

            // Size is width/height of the screenshot to create
            Size sizeGrab = new Size();

            sizeGrab.Height = m_rectPicSelection.Height;
            sizeGrab.Width = m_rectPicSelection.Width;

            // Create a temporary Graphics and Bitmap
            graTemp = m_pbxView.CreateGraphics();
            // The bitmap is created to match the picture box's Graphics resolution.
            bmSelected = new Bitmap(sizeGrab.Width, sizeGrab.Height, graTemp);
            gfxBmap = Graphics.FromImage(bmSelected);

            // Take the screenshot from the upper left corner to the right bottom corner.
            gfxBmap.CopyFromScreen(m_rectPicSelection.Location, new Point(0, 0), sizeGrab);
            return bmSelected;
        }

        private void cmnuViewSaveSelection_Click(object sender, EventArgs e)
        {
            ViewSelectionSave(true);
        }

        private void cmnuViewCopySelection_Click(object sender, EventArgs e)
        {
            ViewSelectionSave(false);
        }

        /// <summary>
        /// Saves the selection to a file chosen in a dialog (true) or copies it to the clipboard
        /// (false). The frame is erased first and the panel repainted so the capture does not
        /// include the dashed lines.
        /// </summary>
        private void ViewSelectionSave(bool ynFileOrClipboard)
        {
            Bitmap bmSelected = null;
            string extension;
            ImageFormat eImageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
            ImageCodecInfo icdiJgpInfo;
            Encoder myEncoder;
            EncoderParameter myEncoderParameter;
            EncoderParameters myEncoderParameters;
            bool ynDone = false;

            Trace.WriteLine(string.Format("ViewSelectionSave({0})", ynFileOrClipboard.ToString()));
            if (cmnuViewSaveSelection.Enabled)
            {
                cmnuViewSaveSelection.Enabled = false;
                cmnuViewCopySelection.Enabled = false;
                cmnuViewSetDefaultSelection.Enabled = true;
                ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);                
                m_panView.Invalidate();
            }
            // Processing messages lets that repaint reach the screen before CopyFromScreen reads
            // it.
            Application.DoEvents();
            // A zero-size selection, e.g. after a click with no drag, captures nothing.
            if (m_rectPicSelection.Width == 0 || m_rectPicSelection.Height == 0)
            {
                return;
            }


            // Negative sizes are made positive, with m_ptStart moved back by the same amount.
            if (m_rectPicSelection.Width < 0)
            {
                m_ptStart.X += m_rectPicSelection.Width;
                m_rectPicSelection.Width = Math.Abs(m_rectPicSelection.Width);
            }

            if (m_rectPicSelection.Height < 0)
            {
                m_ptStart.Y += m_rectPicSelection.Height;
                m_rectPicSelection.Height = Math.Abs(m_rectPicSelection.Height);
            }

            bmSelected = PicSelectionGet_bmap();
            // The clipboard is cleared before the new image is placed on it.
            if (!ynFileOrClipboard)
            {
                Clipboard.Clear();
                Clipboard.SetImage(bmSelected);
            }
            else
            {
                if (m_dlgFileSave.ShowDialog() == DialogResult.OK)
                {
                    extension = Path.GetExtension(m_dlgFileSave.FileName);
                    extension = extension.ToLower();
                    // The format follows the typed extension; one not listed keeps the BMP format
                    // set at the top.
                    switch (extension)
                    {
                        case ".bmp":
                            eImageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                            break;
                        case ".gif":
                            eImageFormat = System.Drawing.Imaging.ImageFormat.Gif;
                            break;
                        case ".png":
                            eImageFormat = System.Drawing.Imaging.ImageFormat.Png;
                            break;
                        case ".wmf":
                            eImageFormat = System.Drawing.Imaging.ImageFormat.Wmf;
                            break;
                        case ".tiff":
                        case ".tif":
                            eImageFormat = ImageFormat.Tiff;
                            break;
                        case ".jpg":
                        case ".jpeg":
                            // Create an Encoder object based on the GUID
                            // for the Quality parameter category.
                            myEncoder = System.Drawing.Imaging.Encoder.Quality;

                            // Create an EncoderParameter object. 
                            // An EncoderParameter object has two parameters,
                            // and encoder GUID and an integer value.
                            myEncoderParameter = new EncoderParameter(myEncoder, 75L);

                            // Create an EncoderParameters object. 
                            // An EncoderParameters object has an array
                            // of EncoderParameter objects.
                            myEncoderParameters = new EncoderParameters(1);
                            myEncoderParameters.Param[0] = myEncoderParameter;
                            // JPEG is written through the installed encoder at quality 75; if no
                            // JPEG encoder is found, the plain ImageFormat.Jpeg save below is used
                            // instead.
                            icdiJgpInfo = ImageCodecInfoGet_icdi("image/jpeg");
                            if (icdiJgpInfo != null)
                            {
                                PropertiesCopyOrCreate(bmSelected);
                                bmSelected.Save(m_dlgFileSave.FileName, icdiJgpInfo, myEncoderParameters);
                                ynDone = true;
                            }
                            else
                            {
                                eImageFormat = ImageFormat.Jpeg;
                            }
                            break;
                    }

                    // Every case except the encoder-based JPEG save ends here, with tags added
                    // first.
                    if (!ynDone) 
                    {
                        PropertiesCopyOrCreate(bmSelected);
                        bmSelected.Save(m_dlgFileSave.FileName, eImageFormat);
                    }
                }
            }
            // The selection is reset to zero size whether or not the dialog was confirmed, so
            // another save needs a new selection.
            m_rectPicSelection.Height = 0;
            m_rectPicSelection.Width = 0;
            bmSelected.Dispose();
            m_slblReady.Text = "Ready";
        }
        /// <summary>
        /// Adds four fixed tags to the captured bitmap: software, image description, document name
        /// and the current time. It does nothing when Globals.propItem is null, because each tag is
        /// written by reusing that one shared item.
        /// </summary>
        private void PropertiesCopyOrCreate(Bitmap bmapDst) 
        {
            int s32PropID;
            string strSrcText = string.Empty;
            if (Globals.propItem == null)
            {
                return;
            }
            //
            // Property 0x10f
            //
            {
                s32PropID = (int)EXIF_IDS.XIID_SOFTWARE_USED;
                PropertyIDAdd(bmapDst, s32PropID, "LandeZa");
            }
            //
            // Property 0x110
            //
            {
                s32PropID = (int)EXIF_IDS.XIID_IMAGE_DESCRIPTION;
                PropertyIDAdd(bmapDst, s32PropID, "Lumaview Application");
            }
            //
            // Property 0x10e
            //
            {
                s32PropID = (int)EXIF_IDS.XIID_DOCUMENT_NAME;
                PropertyIDAdd(bmapDst, s32PropID, "Area Selection");
            }
            //
            // Property 0x132:DateTime
            //
            {
                s32PropID = (int)EXIF_IDS.XIID_DTG;
                // The time text uses colons in the date part, "yyyy:MM:dd HH:mm:ss", as EXIF date
                // fields do.
                strSrcText = DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
                PropertyIDAdd(bmapDst, s32PropID, strSrcText);
            }
        }
        /// <summary>
        /// Fills the shared Globals.propItem with the given ID, the type Globals.g_clsExif reports
        /// for that ID and a value encoded from strDefault, then sets it on the bitmap. Since the
        /// item is reused, each call overwrites the fields left by the previous one.
        /// </summary>
        private void PropertyIDAdd(Bitmap bmapDst, int exidID, string strDefault)
        {
            Globals.propItem.Id = exidID;
            Globals.propItem.Type = (short)Globals.g_clsExif.TypeOfCode_typ((EXIF_IDS)exidID);
            switch (Globals.propItem.Type)
            {
                // ASCII values carry a trailing zero byte, e.g. "Area Selection" (14 characters)
                // becomes 15 bytes with Len 15.
                case (short)EXIF_IDS.XIDT_ASCII:
                    System.Text.ASCIIEncoding eMyAscii = new System.Text.ASCIIEncoding();
                    int s32Len = strDefault.Length + 1;
                    byte[] btarrSrc = new byte[s32Len];
                    eMyAscii.GetBytes(strDefault, 0, strDefault.Length, btarrSrc, 0);
                    btarrSrc[strDefault.Length] = 0;
                    Globals.propItem.Len = s32Len;
                    Globals.propItem.Value = btarrSrc;
                    break;
                // Short values are parsed from the text, 0 if not numeric, and stored as two
                // little-endian bytes, e.g. 300 gives 0x2C then 0x01.
                case (short)EXIF_IDS.XIDT_SHORT:
                case (short)EXIF_IDS.XIDT_SSHORT:
                    s32Len = 2;
                    btarrSrc = new byte[s32Len];
                    int s32ValueText;
                    if (!int.TryParse(strDefault, out s32ValueText))
                    {
                        s32ValueText = 0;
                    }
                    btarrSrc[0] = (byte)(s32ValueText & 0xff);
                    btarrSrc[1] = (byte)((s32ValueText >> 8) & 0xff);
                    Globals.propItem.Len = s32Len;
                    Globals.propItem.Value = btarrSrc;
                    break;
                case (short)EXIF_IDS.XIDT_LONG:
                case (short)EXIF_IDS.XIDT_SLONG:
                    s32Len = 2;
                    btarrSrc = new byte[s32Len];
                    if (!int.TryParse(strDefault, out s32ValueText))
                    {
                        s32ValueText = 0;
                    }
                    btarrSrc[0] = (byte)(s32ValueText & 0xff);
                    btarrSrc[1] = (byte)((s32ValueText >> 8) & 0xff);
                    btarrSrc[3] = (byte)((s32ValueText >> 16) & 0xff);
                    btarrSrc[4] = (byte)((s32ValueText >> 24) & 0xff);
                    Globals.propItem.Len = s32Len;
                    Globals.propItem.Value = btarrSrc;
                    break;
                // Rational types return before SetPropertyItem, so such a tag is not added.
                case (short)EXIF_IDS.XIDT_RATIONAL:
                case (short)EXIF_IDS.XIDT_SRATIONAL:
                    return; //not supporting
            }
            bmapDst.SetPropertyItem(Globals.propItem);
        }

        /// <summary>
        /// Lets the DragDrop handler queue DragDropOpen through BeginInvoke.
        /// </summary>
        private delegate void DelegateDragDropOpen(string strPathFile);
        private DelegateDragDropOpen m_DelegateDragDropOpen;
        /// <summary>
        /// Same steps as opening from the dialog: record the path, rebuild the list, show the
        /// image.
        /// </summary>
        private void DragDropOpen(string strPathFile)
        {
            Globals.strLastCapturePathFile = strPathFile;
            FileListCreate();
            ImageSelectedShow();
        }

        /// <summary>
        /// Only the first dropped path is used; BeginInvoke queues the open to run after the drop
        /// handler has returned.
        /// </summary>
        private void ImageViewForm_DragDrop(object sender, DragEventArgs eveDrag)
        {
            try
            {
                System.Array arraPaths = (System.Array)eveDrag.Data.GetData(DataFormats.FileDrop);
                if (arraPaths != null)
                {
                    string strFile = arraPaths.GetValue(0).ToString();
                    BeginInvoke(m_DelegateDragDropOpen, new object[] { strFile });
                }
            }
            catch (Exception ex)
            {
                m_slblReady.Text = "Error in DragDrop function: " + ex.Message;
            }
        }

        /// <summary>
        /// Only file drops get the copy effect; anything else is refused.
        /// </summary>
        private void ImageViewForm_DragEnter(object sender, DragEventArgs eveDrag)
        {
            if (eveDrag.Data.GetDataPresent(DataFormats.FileDrop))
            {
                eveDrag.Effect = DragDropEffects.Copy;
            }
            else
            {
                eveDrag.Effect = DragDropEffects.None;
            }

        }

        /// <summary>
        /// The new visibility is saved to the settings and read again at the next Load.
        /// </summary>
        private void cmnuImageViewStatusStrip_Click(object sender, EventArgs e)
        {
            cmnuImageViewStatusStrip.Checked = !cmnuImageViewStatusStrip.Checked;
            m_statView.Visible = cmnuImageViewStatusStrip.Checked;
            Properties.Settings.Default.ynImageViewStatusStrip = m_statView.Visible;
        }

        /// <summary>
        /// Abort callback for GetThumbnailImage; returning false means it never cancels.
        /// </summary>
        public bool ThumbnailCallback()
        {

            return false;
        }

        /// <summary>
        /// Draws a 120x120 thumbnail of every listed file onto the picture box's screen graphics,
        /// eight to a row; e.g. the tenth file (i = 9) lands at x 120, y 120. The drawing is not
        /// stored, so the next paint of the picture box covers it.
        /// </summary>
        public void GetThumbs()
        {
            string strPathFile;
            Image.GetThumbnailImageAbort eAbort = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            int x = 0;
            int y = 0;
            for (int i = 0; i < m_alstFiles.Count; )
            {
                strPathFile = m_alstFiles[i].ToString();
                Bitmap myBitmap = new Bitmap(strPathFile);
                Image myThumbnail = myBitmap.GetThumbnailImage(m_s32ThumbXInc, m_s32ThumbYInc, eAbort, IntPtr.Zero);
                Graphics gfx = m_pbxView.CreateGraphics();

                gfx.DrawImage(myThumbnail, x, y, m_s32ThumbXInc, m_s32ThumbYInc);
                x += m_s32ThumbXInc;
                i++;
                if (i % 8 == 0)
                {
                    y += m_s32ThumbYInc;
                    x = 0;
                }
                myBitmap = null;
            }
        }

        /// <summary>
        /// Places a selection of the saved default size s32SelectionWidth by s32SelectionHeight at
        /// the context menu's top-left corner, fitted into the visible picture area. It is ignored
        /// while a selection already exists.
        /// </summary>
        private void cmnuViewSetDefaultSelection_Click(object sender, EventArgs e)
        {
            int s32XAdjust = 0;
            int s32YAdjust = 0;
            if (cmnuViewSaveSelection.Enabled)
            {
                return;
            }
            Rectangle recPixmapScreenBounds = PixmapScreenBoundaries_rect();
            Rectangle recNew = new Rectangle(cmnuImageView.Left - 1, cmnuImageView.Top - 1, Properties.Settings.Default.s32SelectionWidth, Properties.Settings.Default.s32SelectionHeight);
            if (!recPixmapScreenBounds.Contains(recNew))
            {
                // A rectangle that does not fit is first shrunk to one pixel less than the bounds,
                // then shifted left or up by its overhang, e.g. bounds ending at 900 and a
                // rectangle ending at 950 move X back by 50.
                if (recNew.Width > recPixmapScreenBounds.Width)
                {
                    recNew.Width = recPixmapScreenBounds.Width - 1;
                }
                if (recNew.Height > recPixmapScreenBounds.Height)
                {
                    recNew.Height = recPixmapScreenBounds.Height - 1;
                }
                if (!recPixmapScreenBounds.Contains(recNew))
                {
                    s32XAdjust = recPixmapScreenBounds.Right - recNew.Right;
                    if (s32XAdjust < 0)
                    {
                        recNew.X += s32XAdjust;
                    }
                    s32YAdjust = recPixmapScreenBounds.Bottom - recNew.Bottom;
                    if (s32YAdjust < 0)
                    {
                        recNew.Y += s32YAdjust;
                    }
                }
            }
            m_rectPicSelection = recNew;
            m_slblReady.Text = "X,Y:W,H= " + m_rectPicSelection.X + "," + m_rectPicSelection.Y + ":" + m_rectPicSelection.Width + "," + m_rectPicSelection.Height;
            m_pbxView.Invalidate();
            // The picture is repainted and messages processed before the frame is drawn, so the
            // repaint cannot paint over it.
            Application.DoEvents();
            ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
            cmnuViewSaveSelection.Enabled = true;
            cmnuViewCopySelection.Enabled = true;
            cmnuViewSetDefaultSelection.Enabled = false;
        }

        /// <summary>
        /// Double-click toggles: it erases an existing selection, or selects the whole visible
        /// picture area.
        /// </summary>
        private void m_pbxView_DoubleClick(object sender, EventArgs e)
        {
            if (cmnuViewSaveSelection.Enabled)
            {
                SelectionBorderRemove();
                return;
            }
            m_rectPicSelection = PixmapScreenBoundaries_rect();
            m_slblReady.Text = "X,Y:W,H= " + m_rectPicSelection.X + "," + m_rectPicSelection.Y + ":" + m_rectPicSelection.Width + "," + m_rectPicSelection.Height;
            m_pbxView.Invalidate();
            Application.DoEvents();
            ControlPaint.DrawReversibleFrame(m_rectPicSelection, System.Drawing.Color.Empty, System.Windows.Forms.FrameStyle.Dashed);
            cmnuViewSaveSelection.Enabled = true;
            cmnuViewCopySelection.Enabled = true;
            cmnuViewSetDefaultSelection.Enabled = false;
        }
        /// <summary>
        /// Returns the on-screen rectangle where the picture box is visible: its bounds cut at the
        /// screen working area and the panel, less room for scroll bars. Selections are checked
        /// against this rectangle.
        /// </summary>
        private Rectangle PixmapScreenBoundaries_rect()
        {
            Point ptCornerOffsetFix = new Point(0, 0);
            Point ptScreen = new Point(0, 0);
            int s32Xsb = 0;
            int s32Ysb = 0;
            int s32RightOutSide = 0;
            int s32BottomOutSide = 0;
            // The right and bottom edges of the working area of the screen holding this form are
            // the outer limit.
            Rectangle recWork = Screen.GetWorkingArea(this);
            ptScreen.X = recWork.Right;
            ptScreen.Y = recWork.Bottom;
            //
            // begin with panel
            //
            Rectangle recPanel = new Rectangle(m_panView.Location, m_panView.Size);
            recPanel = m_panView.RectangleToScreen(recPanel);
            if (recPanel.Right > ptScreen.X)
            {
                s32RightOutSide = recPanel.Right - ptScreen.X;
                recPanel.Width -= s32RightOutSide;
            }
            if (recPanel.Bottom > ptScreen.Y)
            {
                s32BottomOutSide = recPanel.Bottom - ptScreen.Y;
                recPanel.Height -= s32BottomOutSide;
            }
            // The picture box rectangle is converted through the panel, its parent, then cut at
            // the screen edges.
            Rectangle recPic = new Rectangle(m_pbxView.Location, m_pbxView.Size);
            recPic = m_panView.RectangleToScreen(recPic);
            if (recPic.Right > ptScreen.X)
            {
                recPic.Width -= recPic.Right - ptScreen.X;
            }
            if (recPic.Bottom > ptScreen.Y)
            {
                recPic.Height -= recPic.Bottom - ptScreen.Y;
            }
            // Left and top are moved in to the panel's edges; right and bottom overhang past the
            // panel is measured for the cut below.
            if (recPic.Left < recPanel.Left)
            {
                recPic.X = recPanel.Left;
            }
            if (recPic.Top < recPanel.Top)
            {
                recPic.Y = recPanel.Top;
            }
            if (recPic.Right > recPanel.Right)
            {
                s32Xsb = recPic.Right - recPanel.Right;
            }
            if (recPic.Bottom > recPanel.Bottom)
            {
                s32Ysb = recPic.Bottom - recPanel.Bottom;
            }
            // When both scroll bars show, 17 pixels are set aside on each axis, the horizontal
            // allowance less any bottom overhang of the panel.
            if (m_panView.VerticalScroll.Visible && m_panView.HorizontalScroll.Visible && s32RightOutSide < 17)
            {
                s32Xsb += 17 - s32BottomOutSide;
            }
            if (m_panView.HorizontalScroll.Visible && m_panView.VerticalScroll.Visible && s32BottomOutSide < 17)
            {
                s32Ysb += 17;
            }

            // E.g. a box reaching 40 pixels past the panel's right edge, with both bars showing
            // and no screen overhang, loses 40 + 17 = 57 pixels of width.
            recPic.Width -= s32Xsb;
            recPic.Height -= s32Ysb;
            return recPic;

        }

    }
}
