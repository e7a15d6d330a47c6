/*
 * Shows one image at a time from a folder's list of image files, with zoom, scrolling and
 * Ctrl-drag panning, a dashed selection that can be saved to a file or copied to the clipboard, a
 * slide show, and editing of EXIF tags. Load reads Globals.eShow to pick a start path.
 * FileListCreate fills m_alstFiles and sets m_s32FileIXNext, and ImageSelectedShow loads that
 * entry into m_bmapView and invalidates the panel. The panel's Paint sizes and places the picture
 * box from m_sfpScale, and the picture box's Paint stretches the bitmap to fill it. The selection
 * lives in screen coordinates in m_rectPicSelection and is drawn as a reversible frame; whether
 * that frame is on screen is tracked by the Enabled state of the Save Selection menu item.
 */
using System; using System.Collections; using System.ComponentModel; using System.Drawing; 
using System.Data; using System.Windows.Forms; using System.Drawing.Imaging; using System.IO;
using System.Text;
using System.Diagnostics;

namespace BriroTra
{
public class ImageViewForm : System.Windows.Forms.Form
{
    private DelegateDragDropOpen m_DelegateDragDropOpen;
    /// <summary>
    /// Index in m_alstFiles of the bitmap now loaded, or -1 when none is. ImageSelectedShow
    /// compares it with m_s32FileIXNext so that it skips reloading the same file.
    /// </summary>
    int     m_s32FileIXShowing  = -1;
    /// <summary>
    /// Index of the file to show next. ViewNext and ViewPrevious move it with wrap-around, and
    /// FileListCreate sets it. A value of -1 means no entry has been chosen.
    /// </summary>
    int     m_s32FileIXNext     = -1;
    Point   m_ptStart           = new Point(0,0);
    /// <summary>
    /// Set to MainEvent during Load, so it stays null until the form has loaded. Callers pass an
    /// integer event ID through it.
    /// </summary>
    public  delMainEvent        m_delgMainEvent;
    /// <summary>
    /// Wildcard patterns. FileListCreate uses only the text after the asterisk, which is compared
    /// against upper-cased file extensions.
    /// </summary>
    ArrayList m_alstImageExts;
    /// <summary>
    /// Full paths of the image files in the current folder, kept in the order given by
    /// ImageNameSortClass. The file indices refer to this order.
    /// </summary>
    ArrayList m_alstFiles;
    private Panel m_panView;
    private PictureBox m_pbxView;
    private OpenFileDialog m_dlgFileOpen;
    private SaveFileDialog m_dlgFileSave;
    private FolderBrowserDialog m_dlgDirectoryOpen;
    /// <summary>
    /// Bitmap on display. It is disposed and replaced on each image change and on EXIF save. Both
    /// Paint handlers do nothing while it is null.
    /// </summary>
    Bitmap      m_bmapView      = null;
    /// <summary>
    /// Zoom factor, where 1.0 is 100%. Any value below 0.1 means fit to window. It is restored from
    /// Globals.sfpViewScale at Load and written back when the form closes.
    /// </summary>
    float       m_sfpScale      = (float)1.0;
    /// <summary>
    /// Ratio last computed by the panel's Paint in fit mode. ViewZoomUpDown starts from it when
    /// leaving fit mode.
    /// </summary>
    float       m_sfpFitToScreen     = (float)1.0;
    private StatusStrip m_statView;
    private ToolStripStatusLabel m_slblReady;
    private ToolStripStatusLabel m_slblPicXY;
    private ToolStripStatusLabel m_slblFormat;
    private ToolStripStatusLabel m_slblBmapWH;
    private ToolStripStatusLabel m_slblIdOfTot;
    private ToolStripStatusLabel m_slblZoomSize;
    /// <summary>
    /// True between a left MouseDown without Ctrl and the MouseUp. While true, mouse moves resize
    /// or move the selection instead of sampling pixel colors.
    /// </summary>
    bool        m_ynLeftMouseDown   = false;
    Point       m_ptScreenTopLeft   = new Point(0,0);  // Upper left of picture
    /// <summary>
    /// Selection in screen coordinates, because DrawReversibleFrame and CopyFromScreen both take
    /// screen coordinates. A drag only commits sizes with positive width and height.
    /// </summary>
    Rectangle   m_rectPicSelection  = new Rectangle(0, 0, 1, 1);
    /// <summary>
    /// Set when the left button goes down inside an existing frame. Moves then shift the rectangle
    /// instead of growing it.
    /// </summary>
    bool        m_ynSelectionDrag   = false;
    /// <summary>
    /// Last mouse position in screen coordinates. Each MouseMove measures its delta from this
    /// point.
    /// </summary>
    Point       m_ptScrLastMouseLoc = new Point(0,0);
    private ToolStripDropDownButton m_sdwnZoom;
    private ToolStripMenuItem m_supdnFitToWin;
    private ToolStripMenuItem m_supdnZoomIn;
    private ToolStripMenuItem m_supdnZoomOut;
    private ToolStripMenuItem m_supdn25;
    private ToolStripMenuItem m_supdn50;
    private ToolStripMenuItem m_supdn75;
    private ToolStripMenuItem m_supdn100;
    private ContextMenuStrip cmnuImageView;
    private ToolStripMenuItem cmnuImageViewNext;
    private ToolStripMenuItem cmnuImageViewPrevious;
    private ToolStripMenuItem cmnuViewZoom;
    private ToolStripMenuItem cmnuViewSaveSelection;
    private ToolStripMenuItem cmnuViewCopySelection;
    private ToolStripMenuItem cmnuViewSetDefaultSelection;
    private ToolStripMenuItem cmnuViewEXIFProperties;
    private ToolStripMenuItem cmnuViewFileOpen;
    private ToolStripSeparator cmnuViewSep0;
    private ToolStripMenuItem cmnuViewSlideShow;
    private ToolStripMenuItem cmnuViewZoomFitToWindow;
    private ToolStripMenuItem cmnuViewZoomZoomIn;
    private ToolStripMenuItem cmnuViewZoomZoomOut;
    private ToolStripMenuItem cmnuViewZoom25;
    private ToolStripMenuItem cmnuViewZoom50;
    private ToolStripMenuItem cmnuViewZoom75;
    private ToolStripMenuItem cmnuViewZoom100;
    private ToolStripMenuItem cmnuViewZoom200;
    /// <summary>
    /// Records whether MainEvent switched the picture box to the hand cursor, so the key-off event
    /// resets the cursor only once.
    /// </summary>
    bool        m_ynControlKey      = false;
    /// <summary>
    /// Picture-box point where a Ctrl+left drag began; MouseMove measures the pan offset from it.
    /// </summary>
    Point       m_ptPanStart        = new Point(0, 0);
	/// <summary>
	/// DateTime and ImageDescription text of the current image, shown in the status bar.
	/// </summary>
	String		m_strViewImageProperties = string.Empty;
    private Timer m_timrSlideShow;
    private IContainer components;
    private ToolStripMenuItem cmnuImageViewCascadeWindows;
    private ToolStripMenuItem cmnuImageViewStatusStrip;
    private ToolStripSeparator cmnuViewSep1;
    private ToolStripMenuItem cmnuImageViewPreferences;
    /// <summary>
    /// Cell size in pixels of each thumbnail drawn by GetThumbs.
    /// </summary>
    int m_s32ThumbXInc = 120;
    int m_s32ThumbYInc = 120;
    //--------------------------------------------------------------------------
    public ImageViewForm()
    {
        // Restores the window geometry saved by FormClosing and clamps it into the main form's
        // client area.
        String[] strings;

        InitializeComponent();

		String strXYWH  = Globals.strViewXYWH;
        Program.Log(2700, "ImageViewForm loading");
        // Globals.strViewXYWH must hold five comma-separated fields,
        // "left,top,width,height,state", such as "10,20,800,600,Norm". Convert.ToInt32 throws on a
        // non-numeric field, and fewer than five fields makes the index at strings[4] throw.
        strings=strXYWH.Split(',');
        Int32 x32Left   = Convert.ToInt32(strings[0]);
        Int32 x32Top    = Convert.ToInt32(strings[1]);
        Int32 x32Width  = Convert.ToInt32(strings[2]);
        Int32 x32Height = Convert.ToInt32(strings[3]);
        if (x32Left < 0)
        {
            x32Left = 5;// VERY strange condition, probably just during debugging
        }
        if (x32Top < 0)
        {
            x32Top = 0;
        }
        // Clamps the window into the main form's client area. Example: with a client width of
        // 1000, left 300 and width 800 give a right edge of 1100 > 1000, so left becomes 5 and
        // width becomes 980.
        Size sizFormMain = Program.frmMain.ClientSize;
        if ((x32Left + x32Width) > sizFormMain.Width)
        {
            x32Left = 5;  x32Width = sizFormMain.Width - 20;
        }
        if ((x32Top + x32Height) > sizFormMain.Height)  // If bottom edge is outside
        {
            x32Top = 5; x32Height = sizFormMain.Height - 35;
        }
        Location    = new Point(x32Left, x32Top);
        this.Size   = new Size(x32Width, x32Height);
        // Any state other than "Max" leaves the window normal.
        if (strings[4] == "Max")
        {
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
        // Must run after InitializeComponent, which creates m_dlgFileOpen.
        InitializeFileOpenDialog();
    }
    //--------------------------------------------------------------------------
    private void InitializeFileOpenDialog()
    {
        // The first filter entry lists every supported extension at once. FilterIndex is 1-based,
        // so it selects that combined entry.
        m_dlgFileOpen.Filter = "All files (*.jpg;*.jpeg;*.bmp;*.tif;*.tiff;*.png;*.wmf)|*.jpg;*.jpeg;*.bmp;*.tif;*.tiff;*.png;*.wmf|JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg|BMP Files (*.bmp)|*.bmp|TIFF Files (*.tif;*.tiff)|*.tif;*.tiff|PNG Files (*.png)|*.png|WMF Files (*.wmf)|*.wmf";
        m_dlgFileOpen.FilterIndex   = 1;
        m_dlgFileOpen.Title         = "Select Image File";
        m_dlgFileOpen.CheckFileExists=true;
        m_dlgFileOpen.FileName      = "";
    }
    //--------------------------------------------------------------------------
    private void ImageViewForm_Load(object sender, System.EventArgs e)
    {
        // The scale and status strip visibility saved by an earlier window are applied before any
        // image loads, so the first paint already uses them.
        m_sfpScale          = Globals.sfpViewScale;
        m_statView.Visible  = Globals.ynImageViewStatusStrip;
        try
        {
            m_alstImageExts = new ArrayList();
            m_alstImageExts.Add("*.JPG");
            m_alstImageExts.Add("*.TIF");
            m_alstImageExts.Add("*.BMP");
            m_alstImageExts.Add("*.PNG");
            m_alstImageExts.Add("*.WMF");
            m_alstFiles     = new ArrayList();
        }
        catch (Exception exc)
        {
            m_slblReady.Text = "ERROR: " + exc.Message;
        }
        // DragDrop hands the dropped path to this delegate through BeginInvoke, so the file opens
        // only after the drag handler has returned.
        m_DelegateDragDropOpen  = new DelegateDragDropOpen(DragDropOpen);
        m_delgMainEvent         = new delMainEvent(MainEvent);
        // Processes pending window messages before a file listing and image load that may be slow.
        Application.DoEvents();
        // IMAGE_OPEN and IMAGE_SHOW call ImageSelectedShow only when FileListCreate found an
        // index. The three folder cases call it directly, and it logs and returns when nothing was
        // found. Any other eShow value loads nothing.
        switch (Globals.eShow)
        {
            case E_SHOW.IMAGE_OPEN:
                ImageFileOpen();
                break;
            case E_SHOW.LAST_IMAGE:
            case E_SHOW.TIME_SERIES_OPEN:
                FileListCreate();
                ImageSelectedShow();
                break;
            case E_SHOW.DIRECTORY_LAST:
                FileListCreate();
                ImageSelectedShow();
                break;
            case E_SHOW.DIRECTORY_OPEN:
                FileListCreate();
                ImageSelectedShow();
                break;
            case E_SHOW.IMAGE_SHOW:
                ImageShow();
                break;
        }
    }
    //--------------------------------------------------------------------------
    public bool SelectDirectory()
    {
        // The dialog starts in the single-channel folder. On OK the chosen folder, not a file, is
        // stored in strLastCapturePathFile. FileListCreate reads it as a folder only when eShow is
        // DIRECTORY_OPEN.
        m_dlgDirectoryOpen.SelectedPath = Globals.strOnDemandSingleChannelFolder;
        if (m_dlgDirectoryOpen.ShowDialog() == DialogResult.OK)
        {
            Globals.strLastCapturePathFile = m_dlgDirectoryOpen.SelectedPath;
            return true;
        }
        return false;
    }
    //--------------------------------------------------------------------------
    private void ImageViewForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
		// Saves the geometry in the format the constructor parses. The bounds of a minimized
		// window are not saved, so the last stored normal or maximized geometry is kept.
		String strPos;
		String strState = "Norm";
		if (WindowState != FormWindowState.Minimized)
		{
			if (WindowState == FormWindowState.Maximized)
			{
				strState	= "Max";
			}
            strPos      = string.Format("{0},{1},{2},{3},{4}", Left, Top, Width, Height, strState);
            Globals.strViewXYWH = strPos;
		}
        Globals.sfpViewScale    = m_sfpScale;
        e.Cancel = false;
        if (m_bmapView != null)
        {
            m_bmapView.Dispose();
        }
    }
    //--------------------------------------------------------------------------
    private void m_pbxView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // Stretches the whole bitmap over the whole picture box. The zoom therefore comes only
        // from the picture-box size that the panel's Paint sets.
        if (m_bmapView == null)
        {
            return;
        }
        Graphics gr		    = e.Graphics;
        RectangleF rectf	= new RectangleF(0f, 0f, 
                                            (float)m_pbxView.Width, (float)m_pbxView.Height);
        try
        {
            gr.DrawImage(m_bmapView, rectf);
        }
        catch(Exception exc)
        {
    		m_slblReady.Text = "ERROR: " + exc.Message;
        }
    }
    //--------------------------------------------------------------------------
    private void m_panView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // Lays out the picture box on every panel repaint: its size follows the zoom, and it is
        // centred or scrolled within the panel. This is why zoom changes only set m_sfpScale and
        // invalidate the panel.
        if (m_bmapView == null)
        {
            m_slblReady.Text = "No image selected...";
            return;
        }

        Program.Log(1700, string.Format("ImageView.panView W,H =[{0},{1}]", m_pbxView.Width, m_pbxView.Height));
		try
		{
            float sfpTemp;
            // Fit mode picks the smaller of the two ratios so that the whole image fits. Example:
            // panel 800x600 and bitmap 4000x2000 give ratios 0.2 and 0.3. With 0.2 the box is
            // 800x400, placed at left 0 and top 100.
            if (m_sfpScale < (float).1)
			{
                m_panView.AutoScroll    = false;
                m_pbxView.SizeMode      = PictureBoxSizeMode.CenterImage;
                float sfpRatioHorz      = (float)m_panView.Width  / (float)m_bmapView.Width;
                float sfpRatioVert      = (float)m_panView.Height / (float)m_bmapView.Height;
                float sfpRatioSmaller;
                if (sfpRatioHorz < sfpRatioVert)
                {
                    sfpRatioSmaller		=  sfpRatioHorz;
                }
                else
                {
                    sfpRatioSmaller		=  sfpRatioVert;
                }
                m_pbxView.Width         = (int)((float)m_bmapView.Width  * sfpRatioSmaller);   
                m_pbxView.Height        = (int)((float)m_bmapView.Height * sfpRatioSmaller);  
                m_pbxView.Left          = (m_panView.Width  - m_pbxView.Width) / 2;
                m_pbxView.Top           = (m_panView.Height - m_pbxView.Height) / 2;
                m_sfpFitToScreen        = sfpRatioSmaller;
                sfpTemp                 = sfpRatioSmaller;
			}
			else
			{
                // Fixed-scale mode sizes the box directly from m_sfpScale.
                sfpTemp                 = m_sfpScale;
                m_pbxView.Width         = (int)((float)m_bmapView.Width  * m_sfpScale);   
                m_pbxView.Height        = (int)((float)m_bmapView.Height * m_sfpScale);  
                // Caps the box area at 100,000,000 pixels and lowers m_sfpScale for good. Example:
                // a 10000x8000 bitmap at 2.0 gives 20000x16000 = 320,000,000, so the factor is
                // 0.3125. The scale becomes 0.625 and the box 6250x5000. Because area grows with
                // the square of the scale, the result falls well under the cap.
                Int64 s64Comp           = (Int64)m_pbxView.Width * (Int64)m_pbxView.Height;
                if (s64Comp > 100000000)
                {
                    sfpTemp             = (float)100000000f / s64Comp;
                    m_sfpScale         *= sfpTemp;
                    m_pbxView.Width     = (int)((float)m_bmapView.Width  * m_sfpScale);   
                    m_pbxView.Height    = (int)((float)m_bmapView.Height * m_sfpScale);  
                    sfpTemp             = m_sfpScale;
                }
                // When the box fits both ways it is centred and scrolling is turned off.
                if (m_panView.Width >= m_pbxView.Width && m_panView.Height >= m_pbxView.Height)
                {
                    m_panView.AutoScroll= false;
                    m_pbxView.Left      = (m_panView.Width  - m_pbxView.Width) / 2;
                    m_pbxView.Top       = (m_panView.Height - m_pbxView.Height) / 2;
                }
                else
                {
                    // Otherwise scrolling is turned on. An axis that still fits is centred, and
                    // the other follows AutoScrollPosition, which is zero or negative.
                    m_panView.AutoScroll= true;
                    if (m_panView.Width >= m_pbxView.Width)
                    {
                        m_pbxView.Left      = (m_panView.Width  - m_pbxView.Width) / 2;
                    }
                    else
                    {
                        m_pbxView.Left      = m_panView.AutoScrollPosition.X;
                    }
                    if (m_panView.Height >= m_pbxView.Height)
                    {
                        m_pbxView.Top      = (m_panView.Height - m_pbxView.Height) / 2;
                    }
                    else
                    {
                        m_pbxView.Top   = m_panView.AutoScrollPosition.Y;
                    }
                }
			}
            m_slblPicXY.Text		= m_pbxView.Width.ToString() + "x" + m_pbxView.Height.ToString();
            m_slblBmapWH.Text		= m_bmapView.Width.ToString() + "x" + m_bmapView.Height.ToString();
            m_slblFormat.Text		= m_bmapView.PixelFormat.ToString();
            // Shows the effective scale, which after the area cap is the reduced one.
            m_slblZoomSize.Text     = sfpTemp.ToString("P"); // Percent with % sign after
		}
		catch (Exception exc)
		{
			m_slblReady.Text = "ERROR: " + exc.Message;
		}
        // Don't remove next line
        m_pbxView.Invalidate();
    }
    //--------------------------------------------------------------------------
    private void mnuViewZoom(object sender, System.EventArgs e)
    {
        // Menu item Tags carry the ViewZoom code: "1" fits, "3" zooms out, "5" zooms in, and "25"
        // to "200" are percentages. A Tag that does not parse as a float is ignored.
        ToolStripMenuItem mnuItem   = (ToolStripMenuItem)sender;
        float sfpZoom;
        if (!float.TryParse((String)mnuItem.Tag, out sfpZoom))
        {
            return;
        }
        ViewZoom(sfpZoom);
    }
	//----------------------------------------------------------
    private void ViewZoom(float sfpSize)
    {
        // Decodes the zoom code. Below 2 gives 0, which is fit mode. From 2 up to 4 steps down by
        // 0.1 to a minimum of 0.25. From 4 up to 6 steps up by 0.1 to a maximum of 2.5. Six or
        // more is a percentage, so 75 becomes 0.75 and 300 becomes 3.0. From fit mode (scale 0), a
        // step down gives 0.25 and a step up gives 0.1.
        if (sfpSize < (float)2.0)               // Parameter between 0 and 2.0
        {
            sfpSize = (float)0.0;
        }
        else if (sfpSize < (float)4.0)
        {
            sfpSize = m_sfpScale - (float).1;    // Parameter {3}
            if (sfpSize < (float).25)
            {
                sfpSize = (float).25;
            }
        }
        else if (sfpSize < (float)6.0)
        {
            sfpSize = m_sfpScale + (float).1;    // Parameter {5}
            if (sfpSize > (float)2.5)
            {
                sfpSize = (float)2.5;
            }
        }
        else
        {
            sfpSize /= (float)100.0;
        }
        m_sfpScale = sfpSize;
        // The frame is erased while the old layout is still on screen, because a reversible frame
        // is removed by drawing it again over the same pixels.
        if (cmnuViewSaveSelection.Enabled)
        {
            SelectionBorderRemove();
        }
        m_panView.Invalidate();
    }
	//----------------------------------------------------------
    private void ViewZoomUpDown(Boolean ynUpOrDown)
    {
        // Steps by 0.10, or by 0.25 with Ctrl held; true zooms in.
        float sfpScale = -(float).10;

        if (Globals.ynControl)
        {
            sfpScale = -(float).25;
        }
        if (ynUpOrDown)
        {
            sfpScale = -sfpScale;
        }
        Program.Log(6700, "ImageView ViewZoomUpDown = " + sfpScale.ToString());
        // In fit mode the step starts from the ratio now on screen. Example: a fit ratio of 0.2
        // followed by zoom in gives 0.3.
        if (m_sfpScale < (float).1)
		{
			m_sfpScale = m_sfpFitToScreen;
		}
        m_sfpScale += sfpScale;
        // The result is clamped to 0.1 through 4.0. The lower bound keeps a step from falling back
        // into the range below 0.1 that means fit to window.
        if (m_sfpScale < (float).1)
        {
            m_sfpScale = (float).1;
        }
        if (m_sfpScale > (float)4.0)
        {
            m_sfpScale = (float)4.0;
        }
        m_panView.Invalidate();
    }
    //----------------------------------------------------------
    private void FileListCreate()
    {
        // Rebuilds m_alstFiles from one folder. TIME_SERIES_OPEN uses the single-channel folder
        // and DIRECTORY_OPEN uses the folder stored by SelectDirectory. Every other case uses the
        // folder of the last file and remembers its name so that file can be selected again. On an
        // empty path or a missing folder the list is left empty and both indices keep their
        // values.
        string[] strPaths;
        String	 strWholeFile	= string.Empty;
        String   strExt         = string.Empty;
        m_alstFiles.Clear();
        String   strPath;
        if (Globals.eShow == E_SHOW.TIME_SERIES_OPEN)
        {
            strPath             = Globals.strOnDemandSingleChannelFolder;
        }
        else if (Globals.eShow == E_SHOW.DIRECTORY_OPEN)
        {
            strPath             = Globals.strLastCapturePathFile;   // the folder SelectDirectory chose
        }
        else if (Globals.strLastCapturePathFile.Length == 0)
        {
            return;     // nothing saved or opened yet
        }
        else
        {
            strPath             = Path.GetDirectoryName(Globals.strLastCapturePathFile);
            strWholeFile		= Path.GetFileName(Globals.strLastCapturePathFile);
        }
        if (!System.IO.Directory.Exists(strPath))
        {
            return;
        }
        // The extension is matched as Windows matches these patterns: ignoring case (Mono's own
        // pattern match is exact), and a three-letter extension also matches longer ones, so
        // "*.TIF" picks up .tiff.
        foreach(String strWild in m_alstImageExts)
        {
            // Each pattern rescans the folder. The five extension prefixes do not overlap, so a
            // file is added at most once.
            strPaths        = Array.FindAll(Directory.GetFiles(strPath),
                                s => Path.GetExtension(s).ToUpper().StartsWith(strWild.Substring(1)));
            if (strPaths.Length == 0)
            {
                continue;
            }
            m_alstFiles.AddRange(strPaths);
        }
        if (m_alstFiles.Count < 1)
        {
            return;
        }
        // Sorting comes before the index lookup, so the index and Next/Previous follow the sorted
        // order.
        IComparer clsSort   = new ImageNameSortClass();
        m_alstFiles.Sort(clsSort);
		// Resetting the shown index makes the next ImageSelectedShow reload the file even when its
		// index is unchanged.
		m_s32FileIXShowing	= -1;
        if (m_alstFiles.Count > 0)
        {
            if (strWholeFile.Length > 0)
            {
                // ArrayList.IndexOf compares strings with Equals, so the remembered path must
                // match the listed path exactly. Otherwise the first file is chosen.
                m_s32FileIXNext = m_alstFiles.IndexOf(Globals.strLastCapturePathFile);
            }
            // In the folder cases no lookup happens, so any earlier index carries over.
            // ImageSelectedShow resets an out-of-range index to 0.
            if (m_s32FileIXNext == -1)
            {
                m_s32FileIXNext = 0;
                Globals.strLastCapturePathFile  = m_alstFiles[m_s32FileIXNext].ToString(); 
            }
        }
    }
    //--------------------------------------------------------------------------
    public bool SelectImageFileToOpen()
    {
        // Only records the chosen path. The caller then sets eShow and rebuilds the list from that
        // path's folder.
        if (m_dlgFileOpen.ShowDialog() != DialogResult.OK)
        {
            return false;
        }
        Globals.strLastCapturePathFile      = m_dlgFileOpen.FileName;
        return true;
    }
    //--------------------------------------------------------------------------
    private void ImageFileOpen()
    {
        // Shows an image only when FileListCreate chose an index.
        FileListCreate();
        if (m_s32FileIXNext != -1)
        {
            ImageSelectedShow();
        }
    }
    //--------------------------------------------------------------------------
    private void ImageSelectedShow()
    {
        // Two -1 indices mean no image has ever been chosen.
        if (m_s32FileIXNext == -1 && m_s32FileIXShowing == -1)
        {
            Program.Log(4700, "ImageSelectedShow() unable to select an image");
            return;
        }
        // The same index means the file is already loaded. This relies on FileListCreate resetting
        // m_s32FileIXShowing to force a reload after a rebuild.
        if (m_s32FileIXNext == m_s32FileIXShowing)
        {
            Program.Log(2710, "ImageSelectedShow() image already up");
            return;
        }
        if (m_alstFiles.Count < 1)
        {
            Program.Log(2720, "ImageSelectedShow() file count 0");
            return;
        }
		m_strViewImageProperties	= "";
        try
        {
            if (m_s32FileIXNext >= m_alstFiles.Count  || m_s32FileIXNext < 0)
            {
                m_s32FileIXNext     = 0;
            }
            // The global is updated first, so the title, EXIF text and error messages below all
            // name the new file.
            Globals.strLastCapturePathFile      = m_alstFiles[m_s32FileIXNext].ToString();
            if (m_bmapView != null)
            {
                // Disposes the old bitmap before the next one is loaded, so only one decoded image
                // is held at a time.
                m_bmapView.Dispose();
            }
            String strExt       = Path.GetExtension(Globals.strLastCapturePathFile);
            strExt              = strExt.ToLower();
            m_bmapView          = new Bitmap(Globals.strLastCapturePathFile); 
            m_bmapView.Tag      = Globals.strLastCapturePathFile;
            // Enables the EXIF command only for JPEG and TIFF, the two formats that its save step
            // writes back.
            if (strExt == ".jpg" || strExt == ".jpeg" ||
                strExt == ".tif" || strExt == ".tiff")
            {
				cmnuViewEXIFProperties.Enabled	= true;
            }
            else
            {
				cmnuViewEXIFProperties.Enabled	= false;
            }
            m_s32FileIXShowing              = m_s32FileIXNext;
            m_panView.Invalidate();

            // Dynamic change of menu text
            String strTitleFormatted    = this.Text;
            ToolStripItem mnuItem       = null;
            if (strTitleFormatted.Length > 0)
            {
                ToolStripItemCollection mnuItems    =
                    Program.frmMain.MainMenuStrip.MdiWindowListItem.DropDownItems;
                for (int ii = 0; ii < mnuItems.Count; ii++)
                {
                    if (mnuItems[ii].Text.Contains(strTitleFormatted))
                    {
                        mnuItem     = mnuItems[ii];
                        break;
                    }
                }
            }
            if (Globals.ynImageViewFullPath)
            {
                this.Text = "Image View: " + Globals.strLastCapturePathFile; 
            }
            else
            {
                this.Text = "Image View: " + System.IO.Path.GetFileName(Globals.strLastCapturePathFile);
            }
            if (mnuItem != null)
            {
                mnuItem.Text    = mnuItem.Text.Replace(strTitleFormatted, this.Text);
            }
            // Shows the position as 1-based: index 0 in a list of 12 reads "1/12".
            m_slblIdOfTot.Text  = (m_s32FileIXNext + 1).ToString() + "/" + m_alstFiles.Count.ToString();
            // The EXIF item is shown only when the bitmap carries property items. It is enabled
            // only by extension, so it needs both.
            if (m_bmapView.PropertyItems.Length == 0)
            {
				cmnuViewEXIFProperties.Visible			= false;
            }
            else
            {
				cmnuViewEXIFProperties.Visible			= true;
                // Each tag is read in its own try block because GetPropertyItem throws when a tag
                // is absent. A missing DateTime therefore does not hide the ImageDescription.
                try
                {
                    PropertyItem itemExif = m_bmapView.GetPropertyItem(306);    // DateTime
                    m_strViewImageProperties = Globals.g_clsExif.PropValueGet_str(itemExif) + " ";
                }
                catch
                {
                }
                try
                {
                    PropertyItem itemExif = m_bmapView.GetPropertyItem(270);    // ImageDescription
                    m_strViewImageProperties += Globals.g_clsExif.PropValueGet_str(itemExif);
                }
                catch
                {
                }
                m_slblReady.Text	= m_strViewImageProperties;
				m_slblPicXY.Text	= "";
            }
            m_panView.Focus();  // Needed for Keyboard event to recover from form exit
        }
        catch (Exception exc)
        {
            Program.Log(4710, "ImageView.ERROR: " + exc.Message + " " + Globals.strLastCapturePathFile);
            m_slblReady.Text = "ERROR: " + exc.Message + " " + Globals.strLastCapturePathFile;
        }
    }
    //--------------------------------------------------------------------------
    private void ImageShow()
    {
        // Same path as ImageFileOpen, with a trace of the path that will be listed.
        Trace.WriteLine(string.Format("ImageShow(), Globals.strLastCapturePathFile = {0}",
                        Globals.strLastCapturePathFile));
        FileListCreate();
        if (m_s32FileIXNext != -1)
        {
            ImageSelectedShow();
        }
    }
    //--------------------------------------------------------------------------
    private void ImageViewNext_Click(object sender, System.EventArgs e)
    {
        ViewNext();
    }
    //--------------------------------------------------------------------------
    private void ImageViewPrevious_Click(object sender, System.EventArgs e)
    {
        ViewPrevious();
    }
    //--------------------------------------------------------------------------
    private void ViewNext()
    {
        // Wraps past the end: with 3 files, index 2 goes to 0. At -1 there is no step, and
        // ImageSelectedShow returns early.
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
    //--------------------------------------------------------------------------
    private void ViewPrevious()
    {
        // Wraps below the start: index 0 goes to Count-1.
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
    //--------------------------------------------------------------------------
    private ImageCodecInfo ImageCodecInfoGet_icdi(string strMimeType)
    {
        // Searches the installed encoders linearly for an exact MIME type match, returning null
        // when none matches.
        int ix;
        ImageCodecInfo[] encoders;
        encoders    = ImageCodecInfo.GetImageEncoders();
        for (ix = 0; ix < encoders.Length; ix++)
        {
            if (encoders[ix].MimeType == strMimeType)
            {
                return encoders[ix];
            }
        }
        return null;
    }
    //-------------------------------------------------------------------
    private void ImageViewForm_Activated(object sender, System.EventArgs e)
    {
    }
    //--------------------------------------------------------------------------
    private void cmnuViewFileOpen_Click(System.Object sender, System.EventArgs e)
    {
        // The chosen file's folder is listed with that file selected.
        if (SelectImageFileToOpen())
        {
            Globals.eShow = E_SHOW.IMAGE_OPEN;  // list the chosen file's folder, whatever opened this viewer
            ImageFileOpen();
        }
    }
    //-------------------------------------------------------------------
	private void cmnuViewEXIFProperties_Click(System.Object sender, System.EventArgs e)
	{
        string strPropFile;
        string strWait;
        string strExt;
		// PropertiesForm edits the tags on m_bmapView. On OK the bitmap is saved beside the
		// original with "_2" added, so C:\a\img.jpg becomes C:\a\img_2.jpg. The original is then
		// deleted and the new file renamed into its place.
		PropertiesForm frmProp = new PropertiesForm(m_bmapView);
		if (frmProp.ShowDialog(this) != DialogResult.OK)
		{
			return;
		}
		
        strWait         = System.IO.Path.GetFileNameWithoutExtension(Globals.strLastCapturePathFile);
        strExt          = System.IO.Path.GetExtension(Globals.strLastCapturePathFile);
        strPropFile     = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Globals.strLastCapturePathFile), strWait + "_2" + strExt);
        try
        {
            // Extensions other than JPEG and TIFF fall through without saving.
            switch (strExt.ToLower())
            {
                case ".jpg":
                case ".jpeg":
                    m_bmapView.Save(strPropFile, ImageFormat.Jpeg);
                    break;
                case ".tif":
                case ".tiff":
                    m_bmapView.Save(strPropFile, ImageFormat.Tiff);
                    break;
            }
			if(System.IO.File.Exists(strPropFile))
			{
				// A Bitmap opened from a file keeps that file open, so it has to be disposed
				// before the original can be deleted. It is then reloaded from the replaced file.
				m_bmapView.Dispose();
				System.IO.File.Delete(Globals.strLastCapturePathFile);
				System.IO.File.Move(strPropFile, Globals.strLastCapturePathFile);
				m_bmapView			= new Bitmap(Globals.strLastCapturePathFile);
				m_pbxView.Invalidate();
			}
        }
        catch (Exception exc)
        {
            System.Windows.Forms.MessageBox.Show(exc.Message);
        }
    }
    //--------------------------------------------------------------------------
    private void cmnuViewSlideShow_Click(object sender, System.EventArgs e)
    {
        SlideShowToggle();
    }
    //--------------------------------------------------------------------------
    private void SlideShowToggle()
    {
        // The interval setting is in seconds and is converted to milliseconds: 5 becomes 5000.
        cmnuViewSlideShow.Checked = !cmnuViewSlideShow.Checked;
        if (cmnuViewSlideShow.Checked)
        {
            m_timrSlideShow.Interval    = Globals.s32ImageShowInterval * 1000;
            m_timrSlideShow.Start();
        }
        else
        {
            m_timrSlideShow.Stop();
        }
    }
    //--------------------------------------------------------------------------
    private void m_timrSlideShow_Tick(object sender, System.EventArgs e)
    {
        // ViewNext wraps, so the slide show loops through the list until it is toggled off.
        ViewNext();
    }
    //--------------------------------------------------------------------------
    private void cmnuImageViewPreferences_Click(object sender, System.EventArgs e)
    {
        OptionsFormShow();
    }
    //-------------------------------------------------------------------
    private void OptionsFormShow()
    {
        // The options dialog opens at the context menu's position. After OK the title is rebuilt
        // because the full-path setting may have changed.
        IVOptsForm options      = new IVOptsForm(cmnuImageView.Location);
        if (DialogResult.OK == options.ShowDialog(this))
        {
            if (Globals.ynImageViewFullPath)
            {
                this.Text   = "Image View: " + Globals.strLastCapturePathFile; 
            }
            else
            {
                this.Text   = "Image View: " + System.IO.Path.GetFileName(Globals.strLastCapturePathFile);
            }
        }
    }
    //--------------------------------------------------------------------------
    private void MainEvent(int s32EventID)
    {
        // Dispatches events passed in through m_delgMainEvent. IDs 17 and 1 switch the hand cursor
        // on and off; the rest are key codes or the IDs 350 and 351.
        Program.Log(6710, "ImageView MainEvent = " + s32EventID.ToString());
        switch (s32EventID)
        {
            case 17:  // Cntrl key - On
                m_pbxView.Cursor    = Cursors.Hand;
                m_ynControlKey      = true;
                break;
            case   1:  // Cntrl key - Off
                if (m_ynControlKey)
                {
                    m_pbxView.Cursor    = Cursors.Default;
                    m_ynControlKey      = false;
                }
                break;
            case   (int)Keys.P:       // Preferences
                OptionsFormShow(); 
                break;
            case   (int)Keys.Q:       // Maximize
                WindowState = FormWindowState.Maximized;
                break;
            case   (int)Keys.W:       // Cascade
                Program.frmMain.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
                break;
            // With Shift held, PageDown and PageUp zoom in and out instead of moving through the
            // files.
            case   (int)Keys.PageDown: // Image view/File Spec: Next
                if (Globals.ynShift)
                {
                    ViewZoomUpDown(true);
                    break;
                }
                ViewNext();
                break;
            case   (int)Keys.PageUp: // Image view/File Spec: Previous
                if (Globals.ynShift)
                {
                    ViewZoomUpDown(false);
                    break;
                }
                ViewPrevious();
                break;
            // These pass ViewZoom codes: 5 steps in, 3 steps out, 1 fits, and 100, 200 and 300 are
            // percentages.
            case (int)Keys.Oemplus: // Zoom in
                ViewZoom((float)5.0);
                break;
            case (int)Keys.OemMinus: // Zoom out
                ViewZoom((float)3.0);
                break;
            case (int)Keys.D0:   // Fit to window
            case (int)Keys.NumPad0:   // Fit to window
            case (int)Keys.Oem3: // Fit to window
                ViewZoom((float)1.0);
                break;
            case (int)Keys.D1:   // Zoom=100%
            case (int)Keys.NumPad1:   // Zoom=100%
                ViewZoom((float)100.0);
                break;
            case (int)Keys.D2:   // Zoom=200%
            case (int)Keys.NumPad2:   // Zoom=200%
                ViewZoom((float)200.0);
                break;
            case (int)Keys.D3:   // Zoom=300%
            case (int)Keys.NumPad3:   // Zoom=300%
                ViewZoom((float)300.0);
                break;

            // IDs 351 and 350 act only while Shift is held, and then step the zoom in or out.
            case 351:       // Zoom up
                if (Globals.ynShift)
                {
                    ViewZoomUpDown(true);
                }
                break;
            case 350:     // Zoom down
                if (Globals.ynShift)
                {
                    ViewZoomUpDown(false);
                }
                break;
        }
    }
    //--------------------------------------------------------------------------
    private void cmnuImageViewCascadeWindows_Click(object sender, System.EventArgs e)
    {
        Program.frmMain.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
    }
    //--------------------------------------------------------------------------
    private void m_pbxView_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Only the left button starts a pan or a selection.
        if (e.Button != System.Windows.Forms.MouseButtons.Left)
        {
            return;
        }
        // Ctrl+click records the pan origin in picture-box coordinates and leaves the selection
        // untouched.
        if (Globals.ynControl)
        {
            m_ptPanStart    = new Point(e.X, e.Y);
            return;
        }
        // Converted to screen coordinates, the space in which the selection is kept.
        Point ptMouse       = m_pbxView.PointToScreen(e.Location);
        Program.Log(700, string.Format("Pic1 MouseDown[{0},{1}], Screen[{2},{3}", 
                                        e.X, e.Y, ptMouse.X, ptMouse.Y));
        m_ptScrLastMouseLoc = ptMouse;
        m_ynLeftMouseDown   = true;
        // When a frame is up, a click inside it starts a move. A click outside erases it and
        // starts a new selection.
        if (cmnuViewSaveSelection.Enabled)
        {
            if (m_rectPicSelection.Contains(ptMouse))
            {
                Program.Log(710, "Point Inside selected rect");
                m_ynSelectionDrag   = true;
                return;
            }
            SelectionBorderRemove();
        }
        // A new selection starts with zero size at the click; MouseMove grows it.
        m_rectPicSelection.Location = ptMouse;
        m_rectPicSelection.Width    = 0;
        m_rectPicSelection.Height   = 0;
        Program.Log(730, string.Format("Pic1 MouseDown rectPicSelection[{0},{1}:{2},{3}]", 
                                    m_rectPicSelection.X, m_rectPicSelection.Y, 
                                    m_rectPicSelection.Width, m_rectPicSelection.Height));
    }
    //-------------------------------------------------------------------
    private void SelectionBorderRemove()
    {
        // Drawing the same reversible frame a second time erases it. The Enabled guard makes sure
        // the erase happens only while a frame is up.
        if (cmnuViewSaveSelection.Enabled)
        {
            ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
            cmnuViewSaveSelection.Enabled	= false;
            cmnuViewCopySelection.Enabled	= false;
            cmnuViewSetDefaultSelection.Enabled	= true;
            m_ynSelectionDrag				= false;
            m_slblReady.Text				= "Ready";
        }
    }
    //-------------------------------------------------------------------
    // When mouse moves
    private void m_pbxView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        Rectangle rectTemp  = new Rectangle ();
        Point ptMouse       = new Point(0,0);
        // Ctrl+left drag pans only while a scroll bar is showing. Otherwise the move is handled as
        // a normal move.
        if (e.Button == System.Windows.Forms.MouseButtons.Left && Globals.ynControl)
        {
            if (m_panView.HorizontalScroll.Visible || m_panView.VerticalScroll.Visible)
            {
                // AutoScrollPosition reads as negative offsets but is set with positive ones, so
                // the current value is subtracted. Example: start X 100, now 80, position -50
                // gives x = 20 and a new X of 70.
                int x   = m_ptPanStart.X - e.X;
                int y   = m_ptPanStart.Y - e.Y;
                m_panView.AutoScrollPosition    = new Point(x - m_panView.AutoScrollPosition.X,
                                                            y - m_panView.AutoScrollPosition.Y);
                return;
            }
        }
        // Deltas are taken in screen coordinates from the previous move, so the selection follows
        // the mouse one step at a time.
        ptMouse             = m_pbxView.PointToScreen(e.Location);
        int s32DeltaX       = ptMouse.X - m_ptScrLastMouseLoc.X;
        int s32DeltaY       = ptMouse.Y - m_ptScrLastMouseLoc.Y;
        m_ptScrLastMouseLoc = ptMouse;
        // With no drag in progress, the status bar shows the cursor's picture-box position and the
        // color of the screen pixel under it.
        if (m_ynLeftMouseDown == false)
        {
            m_slblPicXY.Text    = e.X.ToString() + "x" + e.Y.ToString();
            if (m_bmapView != null)	// Check is useless, but this event sometimes occurs before app started
            {
                Color clrPixel;
                Size size      = new Size(1,1);
                // Copies the single screen pixel under the cursor into a 1x1 bitmap. Masking with
                // 0xFFFFFF drops the alpha, so an opaque orange pixel 0xFFFF8000 shows as
                // "#FF8000".
                Graphics src1	= m_pbxView.CreateGraphics();
                Bitmap bitmap 	= new Bitmap(size.Width, size.Height, src1);
                Graphics src2	= Graphics.FromImage(bitmap);
                src2.CopyFromScreen(ptMouse,new Point(0,0),size);
                clrPixel		= bitmap.GetPixel(0,0);
                int s32Entry 	= clrPixel.ToArgb() & 0x0FFFFFF;
                m_slblFormat.Text	= "#" + s32Entry.ToString("X6"); // six digit Hex format
                src2.Dispose();
                src1.Dispose();
                bitmap.Dispose();
            }
            return;
        }
        // Applies the delta to a copy. During a move it shifts X and Y; otherwise it grows the
        // width and height. Example: a drag from (100,100) by 30 right and 20 down gives
        // 100,100,30,20.
        rectTemp            = m_rectPicSelection;
        if (m_ynSelectionDrag)
        {
            rectTemp.X      += s32DeltaX;
            rectTemp.Y      +=s32DeltaY;
        }
        else
        {
            rectTemp.Width  += s32DeltaX;
            rectTemp.Height +=s32DeltaY;
        }
        // The change is accepted only if the rectangle stays inside the visible picture area on
        // screen.
        Rectangle rectTempBig = PixmapScreenBoundaries_rect();
        if (rectTempBig.Contains(rectTemp))
        {
            // The old frame is drawn again to erase it, and then the new one is drawn. Zero or
            // negative sizes are not committed.
            if (rectTemp.Width > 0 && rectTemp.Height > 0)
            {
                ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
                m_rectPicSelection  = rectTemp;
                ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
                cmnuViewSaveSelection.Enabled   = true;
                cmnuViewCopySelection.Enabled   = true;
                cmnuViewSetDefaultSelection.Enabled = false;
            }
        }
        else
        {
            Program.Log(4720, "New selection not permitted ");
        }
    }

    // When the mouse button is released
    private void m_pbxView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Ends both resizing and moving. The frame and m_rectPicSelection stay as they are.
        if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
            m_ynLeftMouseDown	= false;
            m_ynSelectionDrag	= false;
        }
	}
    // Returns selected screen bitmap
    public Bitmap PicSelectionGet_bmap()
    {
        // Copies screen pixels, not bitmap pixels, so the result has the displayed zoom and
        // whatever is on screen over the selection. The caller owns the returned bitmap.
        Graphics src1	 = m_pbxView.CreateGraphics();
        Size size        = new Size();
        size.Height      = m_rectPicSelection.Height;
        size.Width       = m_rectPicSelection.Width;
        Bitmap bitmap 	 = new Bitmap(size.Width, size.Height, src1);
        Graphics src2	 = Graphics.FromImage(bitmap);
        src2.CopyFromScreen(m_rectPicSelection.Location,new Point(0,0),size);
        return bitmap;
    }
    //--------------------------------------------------------------------------
    private void cmnuViewSaveSelection_Click(object sender, System.EventArgs e)
    {
        ViewSelectionSave(true);
    }
    //--------------------------------------------------------------------------
    private void cmnuViewCopySelection_Click(object sender, System.EventArgs e)
    {
        ViewSelectionSave(false);
    }
    //--------------------------------------------------------------------------
    private void ViewSelectionSave(bool ynFileOrClipboard)
    {
        // Erases the frame, captures the selected screen area, and then puts it on the clipboard
        // (false) or saves it through a dialog (true).
        Bitmap bmapPicSelection         = null;
        ImageFormat imgfmtSaveFormat    = ImageFormat.Bmp;
        ImageCodecInfo icdi;
        bool ynSavedAlready             = false;
        System.Diagnostics.Trace.WriteLine(string.Format("ViewSelectionSave({0})", ynFileOrClipboard.ToString()));
        //-----   Save Selection    -----
        if (cmnuViewSaveSelection.Enabled)
        {
            cmnuViewSaveSelection.Enabled = false;
            cmnuViewCopySelection.Enabled = false;
            cmnuViewSetDefaultSelection.Enabled = true;
            //-----   Remove borders and repaint  -----
            ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
            m_panView.Invalidate();
        }
        Application.DoEvents();
        // A zero-size selection, including one already cleared by an earlier save, captures
        // nothing.
        if (m_rectPicSelection.Width == 0 || m_rectPicSelection.Height == 0)
        {
            return;
        }
        //-----   Need positive rectangle -----
        if (m_rectPicSelection.Width < 0)
        {
            m_ptStart.X        += m_rectPicSelection.Width;
            m_rectPicSelection.Width = Math.Abs(m_rectPicSelection.Width);
        }
        if (m_rectPicSelection.Height < 0)
        {
            m_ptStart.Y        += m_rectPicSelection.Height;
            m_rectPicSelection.Height = Math.Abs(m_rectPicSelection.Height);
        }
        bmapPicSelection   = PicSelectionGet_bmap();
        if (ynFileOrClipboard == false)
        {
            //-----   Put selection on clipboard    -----
            Clipboard.Clear();
            Clipboard.SetImage(bmapPicSelection);
        }
        else
        {
            // The save format follows the typed extension. An unknown extension keeps the BMP
            // default.
            m_dlgFileSave.Filter = "JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg|BMP Files (*.bmp)|*.bmp|TIFF Files (*.tif;*.tiff)|*.tif;*.tiff|PNG Files (*.png)|*.png|WMF Files (*.wmf)|*.wmf";
            if (m_dlgFileSave.ShowDialog() == DialogResult.OK)
            {
                String strExt   = System.IO.Path.GetExtension(m_dlgFileSave.FileName);
                strExt          = strExt.ToLower();
                switch (strExt)
                {
                    case ".bmp":
                        imgfmtSaveFormat    = ImageFormat.Bmp;
                        break;
                    case ".png":
                        imgfmtSaveFormat    = ImageFormat.Png;
                        break;
                    case ".wmf":
                        imgfmtSaveFormat    = ImageFormat.Wmf;
                        break;
                    case ".tif":
                    case ".tiff":
                        imgfmtSaveFormat    = ImageFormat.Tiff;
                        break;
                    case ".jpg":
                    case ".jpeg":
                        // JPEG is written at quality 75 through the JPEG encoder. When no encoder
                        // is found it falls back to the plain JPEG format.
                        System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
                        EncoderParameter s   = new EncoderParameter(encoder, 75L);
                        EncoderParameters param = new EncoderParameters(1);
                        param.Param[0]      = s;
                        icdi                = ImageCodecInfoGet_icdi("image/jpeg");
                        if (icdi !=null)
                        {
                            // The tags are added before Save so that they are written into the
                            // file.
                            PropertiesCopyOrCreate(bmapPicSelection);
                            bmapPicSelection.Save(m_dlgFileSave.FileName, icdi, param);
                            ynSavedAlready  =true;
                            break;
                        }
                        imgfmtSaveFormat    = ImageFormat.Jpeg;
                        break;
                }

                if (!ynSavedAlready)
                {
                    PropertiesCopyOrCreate(bmapPicSelection);
                    bmapPicSelection.Save(m_dlgFileSave.FileName, imgfmtSaveFormat);
                }
            }
        }
        //----------  Clean up ------------------
        m_rectPicSelection.Height   = 0;
        m_rectPicSelection.Width    = 0;
        bmapPicSelection.Dispose();
        m_slblReady.Text   = "Ready";
    }
    //--------------------------------------------------------------------------
    private void PropertiesCopyOrCreate(Bitmap bmapDst)
    {
        // Writes four fixed tags through the shared Globals.propItem, so nothing is written while
        // it is null. Each call to PropertyIDAdd overwrites its Id, Type, Len and Value.
        int exidID;     // PropertyTagID
        string strVal;
        if (Globals.propItem == null)
        {
            return;
        }
        //      Y  -  EquipMake
        exidID  = 271; 
        PropertyIDAdd(bmapDst, exidID, "LandeZa");
        //      Y  -  EquipModel
        exidID  = 272;
        PropertyIDAdd(bmapDst, exidID, "BriroTra Application");
        //      Y  -  ImageDescription
        exidID  = 270;
        PropertyIDAdd(bmapDst, exidID, "Area Selection");
        //      Y  -  DateTime
        exidID  = 306;
        // The time uses colons between the date parts, as the EXIF DateTime text form does.
        strVal  = System.DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
        PropertyIDAdd(bmapDst, exidID, strVal);

    }
	//--------------------------------------------------------------------------
    private void PropertyIDAdd(Bitmap bmapDst, int exidID, string strDefault)
    {
        // Fills Globals.propItem for one tag. The value type comes from the g_clsExif lookup for
        // that ID, and the default string is converted to match it.
        int intValue;
        int ix1;
        byte[] numStr = new byte[1];
        Globals.propItem.Id     = exidID;
        Globals.propItem.Type   = (short)Globals.g_clsExif.TypeOfCode_typ((EXIF_IDS)exidID);
        switch (Globals.propItem.Type)
        {
            case 2:     // Ascii string
                ASCIIEncoding ascii     =  new ASCIIEncoding();
                // ASCII values carry a trailing zero byte: "Area Selection" has 14 characters and
                // becomes 15 bytes.
                ix1                     = strDefault.Length + 1;
                numStr                  = new byte[ix1];
                ascii.GetBytes(strDefault, 0, strDefault.Length, numStr, 0);
                numStr[strDefault.Length] = 0;
                Globals.propItem.Len    = ix1;
                Globals.propItem.Value  = numStr;
                break;
            case 3:     // UInt16/short
            case 8:     // SInt16/short
                ix1                     = 2;
                numStr                  = new byte[ix1];
                if (!int.TryParse(strDefault, out intValue))
                {
                    intValue            = 0;
                }
                // Written little-endian: 300 becomes {0x2C, 0x01}. A string that does not parse
                // becomes 0.
                numStr[0]               = (byte)((intValue      ) & 0xFF);
                numStr[1]               = (byte)((intValue >>  8) & 0xFF);
                Globals.propItem.Len    = ix1;
                Globals.propItem.Value  = numStr;
                break;
            case 4:     // UInt32/int
            case 9:     // SInt32/int
                ix1                     = 2;
                numStr                  = new byte[ix1];
                if (!int.TryParse(strDefault, out intValue))
                {
                    intValue            = 0;
                }
                numStr[0]               = (byte)((intValue      ) & 0xFF);
                numStr[1]               = (byte)((intValue >>  8) & 0xFF);
                numStr[3]               = (byte)((intValue >> 16) & 0xFF);
                numStr[4]               = (byte)((intValue >> 24) & 0xFF);
                Globals.propItem.Len    = ix1;
                Globals.propItem.Value  = numStr;
                break;
            case 5:     // URational
            // Rational tags are skipped entirely, so no property is set for them.
            case 10:    // SRational
                return;
        }
        // Adds the tag to the bitmap or replaces an existing tag with the same ID.
        bmapDst.SetPropertyItem(Globals.propItem);
    }
    //--------------------------------------------------------------------------
    private void DragDropOpen(string strPathFile)
    {
        // In the default case the dropped file's folder is listed with that file selected. Under
        // TIME_SERIES_OPEN or DIRECTORY_OPEN, FileListCreate lists its own folder instead.
        Globals.strLastCapturePathFile  = strPathFile;
        FileListCreate();
        ImageSelectedShow();
    }
    //--------------------------------------------------------------------------
    private delegate void DelegateDragDropOpen(string strPathFile);
    public delegate void delMainEvent(int s32EventID);
    /// <summary>
    /// Only the first dropped path is used. BeginInvoke queues the open so it runs after this
    /// handler returns.
    /// </summary>
    private void ImageViewForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs eveDrag)
    {
        try
        {
            Array arrayPathFile = (Array)eveDrag.Data.GetData(DataFormats.FileDrop);
            if (arrayPathFile != null)
            {
                String strPathFile = arrayPathFile.GetValue(0).ToString();
                this.BeginInvoke(m_DelegateDragDropOpen, new object[]{strPathFile});
            }
        }
        catch (Exception exc)
        {
            m_slblReady.Text = "Error in DragDrop function: " + exc.Message;
        }
    }
    //--------------------------------------------------------------------------
    private void ImageViewForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs eveDrag)
    {
        // Only file drops are accepted; the None effect refuses anything else.
        if (eveDrag.Data.GetDataPresent(DataFormats.FileDrop))
        {
            eveDrag.Effect = DragDropEffects.Copy;
        }
        else
        {
            eveDrag.Effect = DragDropEffects.None;
        }
    }
    //-------------------------------------------------------------------
    // Event handler for showing status strip
    private void cmnuImageViewStatusStrip_Click(System.Object sender, System.EventArgs e)
    {
        // Toggles the strip and stores the choice in Globals, from which Load restores it for
        // later windows.
        cmnuImageViewStatusStrip.Checked  =! cmnuImageViewStatusStrip.Checked;
        m_statView.Visible                  = cmnuImageViewStatusStrip.Checked;
        Globals.ynImageViewStatusStrip      = m_statView.Visible;
    }
    //-------------------------------------------------------------------
    public bool ThumbnailCallback()
    {
        // GDI+ requires this abort callback; returning false never aborts thumbnail creation.
        return false;   // Returns current status to continue
    }
    //-------------------------------------------------------------------
    public void GetThumbs()
    {
        // Draws a thumbnail of every listed file straight onto the picture box, 8 per row. File 9
        // lands in row 1, column 1, at (120,120). Because CreateGraphics is used, the next repaint
        // covers them.
        String strName;
        int ix1;
        int s32Horz = 0, s32Vert = 0;
        Graphics clsGraph;
        Bitmap bmapTemp;
        Image imgOrg;
        Image.GetThumbnailImageAbort delgCallback =
            new Image.GetThumbnailImageAbort(ThumbnailCallback);
        for (ix1 = 0; ix1 < m_alstFiles.Count; )
        {
            strName         = m_alstFiles[ix1].ToString();
             bmapTemp        = new Bitmap(strName);
             imgOrg          = bmapTemp.GetThumbnailImage(m_s32ThumbXInc, m_s32ThumbYInc,
                                    delgCallback, IntPtr.Zero );
             clsGraph        = m_pbxView.CreateGraphics();
             clsGraph.DrawImage(imgOrg, s32Horz, s32Vert, m_s32ThumbXInc, m_s32ThumbYInc);
            s32Horz         += m_s32ThumbXInc;
            if (++ix1 % 8 == 0)  // 8 Thumbnails across
            {
                s32Vert     += m_s32ThumbYInc;
                s32Horz     = 0;
            }
            bmapTemp        = null;
        }
    }
//-------------------------------------------------------------------
    private void cmnuViewSetDefaultSelection_Click(object sender, System.EventArgs e)
    {
        // Places a selection of the configured default size at the context menu's top-left corner.
        // It returns while a frame is already up.
        int s32DxToScreen   = 0;    // Default that is no adjustment
        int s32DyToScreen   = 0;
        if (cmnuViewSaveSelection.Enabled)
        {
            return;
        }
        Rectangle rectInBmapDefault;    // Default Selection rectangle
        // Check if picturebox screen is bigger than the screen
        Rectangle rectScreenRght    = PixmapScreenBoundaries_rect();    // Right Border on screen
        {
            rectInBmapDefault       = new Rectangle(cmnuImageView.Left -1, cmnuImageView.Top -1,
                                    Globals.s32SelectionWidth, Globals.s32SelectionHeight);
            // A selection that extends past the visible picture area is first shrunk to it and
            // then shifted left or up. Example: visible right edge 1000 and X 900 with width 300
            // give a right edge of 1200 and dx -200, so X becomes 700.
            if (!rectScreenRght.Contains(rectInBmapDefault))     // Some of rectangle outside of right border
            {
                if (rectInBmapDefault.Width > rectScreenRght.Width)     // Default is too wide
                {
                    rectInBmapDefault.Width = rectScreenRght.Width - 1; // Make exactly screen wide
                }
                if (rectInBmapDefault.Height > rectScreenRght.Height)   // Default is too tall
                {
                    rectInBmapDefault.Height    = rectScreenRght.Height - 1;    // Make exactly screen high
                }
                if (!rectScreenRght.Contains(rectInBmapDefault))    // Portion still out
                {
                    s32DxToScreen               = rectScreenRght.Right - rectInBmapDefault.Right;
                    if (s32DxToScreen < 0)      // Will move left to be on screen
                    {
                        rectInBmapDefault.X    += s32DxToScreen;    // Move left to put it on screen
                    }
                    s32DyToScreen               = rectScreenRght.Bottom - rectInBmapDefault.Bottom;
                    if (s32DyToScreen < 0)      // Will move up to be on screen
                    {
                        rectInBmapDefault.Y    += s32DyToScreen;    // Move up to put it on screen
                    }
                }
            }
        }
        m_rectPicSelection  = rectInBmapDefault;
        m_slblReady.Text    = "X,Y:W,H= " + m_rectPicSelection.X + "," + m_rectPicSelection.Y + ":" +
            m_rectPicSelection.Width + "," + m_rectPicSelection.Height;     // Status strip showing
		// The repaint finishes before the frame is drawn; a later repaint would wipe the frame,
		// and the next reversible draw would then show it instead of erasing it.
		m_pbxView.Invalidate();
        System.Windows.Forms.Application.DoEvents();
        ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
        cmnuViewSaveSelection.Enabled   = true;
        cmnuViewCopySelection.Enabled   = true;
        cmnuViewSetDefaultSelection.Enabled = false;
    }
    //-------------------------------------------------------------------
    private void m_pbxView_DoubleClick(object sender, System.EventArgs e)
    {
        // Toggles the selection: erases a frame that is up, or else selects the whole visible
        // picture area.
        if (cmnuViewSaveSelection.Enabled)
        {
            SelectionBorderRemove();
            return;
        }
        m_rectPicSelection = PixmapScreenBoundaries_rect();
        m_slblReady.Text = "X,Y:W,H= " + m_rectPicSelection.X + "," + m_rectPicSelection.Y + ":" +
            m_rectPicSelection.Width + "," + m_rectPicSelection.Height;
        m_pbxView.Invalidate();
        System.Windows.Forms.Application.DoEvents();
        ControlPaint.DrawReversibleFrame(m_rectPicSelection, Color.Empty, FrameStyle.Dashed);
        cmnuViewSaveSelection.Enabled 		= true;
        cmnuViewCopySelection.Enabled 		= true;
        cmnuViewSetDefaultSelection.Enabled = false;
    }
    //-------------------------------------------------------------------
    private Rectangle PixmapScreenBoundaries_rect()
    {
        // Returns the on-screen rectangle of the part of the picture box that is actually visible.
        // It is clipped to the screen's working area and the panel, and trimmed by 17 pixels when
        // both scroll bars show. The selection code uses it as the allowed area.
        Point ptMainDisp            = new Point(0,0);
        Point ptScreenDim           = new Point(0,0);
        int s32WidthToKeep          = 0;
        int s32HeightToKeep         = 0;
        int s32RightOutOfBounds     = 0;
        int s32BottomOutOfBounds    = 0;
        ptScreenDim.X               = Screen.GetWorkingArea(this).Right;    // Maximum screen working area
        ptScreenDim.Y               = Screen.GetWorkingArea(this).Bottom;
        // The panel's own area in screen coordinates, cut at the right and bottom of the working
        // area.
        Rectangle rectivScr         = new Rectangle(m_panView.Location, m_panView.Size);
        rectivScr                   = m_panView.RectangleToScreen(rectivScr); // Area in Panel on screen
        // Check/adjust the Pane area to be within screen working area
        if (rectivScr.Right > ptScreenDim.X)
        {
            s32RightOutOfBounds     = rectivScr.Right - ptScreenDim.X;// keeping track for scroll bar if any
            rectivScr.Width        -= s32RightOutOfBounds;           // Adjust
        }
        if (rectivScr.Bottom > ptScreenDim.Y)
        {
            s32BottomOutOfBounds    = rectivScr.Bottom - ptScreenDim.Y; // keeping track for scroll bar if any
            rectivScr.Height       -= s32BottomOutOfBounds;             // Adjust
        }
        // The picture box's bounds are relative to the panel, so they are converted through the
        // panel.
        Rectangle rectPixScr        = new Rectangle(m_pbxView.Location, m_pbxView.Size);
        // This converts to screen area (precise)
        rectPixScr                  = m_panView.RectangleToScreen(rectPixScr);
        // Assure that Picturebox is within Pane area in screen (not necessarily precise)
        if (rectPixScr.Right > ptScreenDim.X)
        {
            rectPixScr.Width       -= rectPixScr.Right - ptScreenDim.X;
        }
        if (rectPixScr.Bottom > ptScreenDim.Y)
        {
            rectPixScr.Height      -= rectPixScr.Bottom - ptScreenDim.Y;
        }
        // With negative scroll offsets the box starts left of or above the panel, so its visible
        // part starts at the panel's edge.
        if (rectPixScr.Left < rectivScr.Left)
        {
            rectPixScr.X           = rectivScr.Left;
        }
        if (rectPixScr.Top < rectivScr.Top)
        {
            rectPixScr.Y           = rectivScr.Top;
        }
        // Start off beefing up out of bounds part needed to become (more precisely) part of screen
        if (rectPixScr.Right > rectivScr.Right)
        {
            s32WidthToKeep          = rectPixScr.Right - rectivScr.Right;
        }
        if (rectPixScr.Bottom > rectivScr.Bottom)
        {
            s32HeightToKeep         = rectPixScr.Bottom - rectivScr.Bottom;
        }
        // Then add back in the out of bound part of rect in screen for scroll bars
        if (m_panView.VerticalScroll.Visible && m_panView.HorizontalScroll.Visible &&
            s32RightOutOfBounds < 17)
        {
            s32WidthToKeep         += 17 - s32BottomOutOfBounds;    // prevent increasing selection area
        }
        if (m_panView.HorizontalScroll.Visible && m_panView.VerticalScroll.Visible &&
            s32BottomOutOfBounds < 17)
        {
            s32HeightToKeep        += 17;    // prevent increasing selection area
        }
        rectPixScr.Width           -= s32WidthToKeep;
        rectPixScr.Height          -= s32HeightToKeep;
        return rectPixScr;
    }
    //-------------------------------------------------------------------
    private void ImageViewForm_HelpButtonClicked(object sender, CancelEventArgs e)
    {
        // The help topic comes from the sender's Tag, which the designer sets to
        // "ImageViewWindow.htm" on the form and the panel.
        Control ctrlSender      = (Control)sender;
        String strTag           = (String)ctrlSender.Tag;
        Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, strTag);
    }
    //-------------------------------------------------------------------
	private void ImageViewForm_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
        Control ctrlSender  = (Control)sender;
		String strTag		= (String)ctrlSender.Tag;
		Help.ShowHelp(this, Globals.strLumaView600HelpPathFile, strTag);
	}
	//-------------------------------------------------------------------
	protected override void Dispose( bool disposing )
	{
		// components owns the context menu and the slide-show timer, so disposing it releases them
		// with the form.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewForm));
		this.m_statView = new System.Windows.Forms.StatusStrip();
		this.m_slblReady = new System.Windows.Forms.ToolStripStatusLabel();
		this.m_slblPicXY = new System.Windows.Forms.ToolStripStatusLabel();
		this.m_slblFormat = new System.Windows.Forms.ToolStripStatusLabel();
		this.m_slblBmapWH = new System.Windows.Forms.ToolStripStatusLabel();
		this.m_slblIdOfTot = new System.Windows.Forms.ToolStripStatusLabel();
		this.m_slblZoomSize = new System.Windows.Forms.ToolStripStatusLabel();
		this.m_sdwnZoom = new System.Windows.Forms.ToolStripDropDownButton();
		this.m_supdnFitToWin = new System.Windows.Forms.ToolStripMenuItem();
		this.m_supdnZoomIn = new System.Windows.Forms.ToolStripMenuItem();
		this.m_supdnZoomOut = new System.Windows.Forms.ToolStripMenuItem();
		this.m_supdn25 = new System.Windows.Forms.ToolStripMenuItem();
		this.m_supdn50 = new System.Windows.Forms.ToolStripMenuItem();
		this.m_supdn75 = new System.Windows.Forms.ToolStripMenuItem();
		this.m_supdn100 = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuImageView = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.cmnuViewZoom = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoomFitToWindow = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoomZoomIn = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoomZoomOut = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoom25 = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoom50 = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoom75 = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoom100 = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewZoom200 = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuImageViewNext = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuImageViewPrevious = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewSaveSelection = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewCopySelection = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewSetDefaultSelection = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewEXIFProperties = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewFileOpen = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewSep0 = new System.Windows.Forms.ToolStripSeparator();
		this.cmnuViewSlideShow = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuImageViewCascadeWindows = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuImageViewStatusStrip = new System.Windows.Forms.ToolStripMenuItem();
		this.cmnuViewSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.cmnuImageViewPreferences = new System.Windows.Forms.ToolStripMenuItem();
		this.m_panView = new System.Windows.Forms.Panel();
		this.m_pbxView = new UnbufferedPictureBox();
		this.m_dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
		this.m_dlgFileSave = new System.Windows.Forms.SaveFileDialog();
		this.m_dlgDirectoryOpen = new System.Windows.Forms.FolderBrowserDialog();
		this.m_timrSlideShow = new System.Windows.Forms.Timer(this.components);
		this.m_statView.SuspendLayout();
		this.cmnuImageView.SuspendLayout();
		this.m_panView.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.m_pbxView)).BeginInit();
		this.SuspendLayout();
		// 
		// m_statView
		// 
		this.m_statView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_slblReady,
            this.m_slblPicXY,
            this.m_slblFormat,
            this.m_slblBmapWH,
            this.m_slblIdOfTot,
            this.m_slblZoomSize,
            this.m_sdwnZoom});
		this.m_statView.Location = new System.Drawing.Point(0, 244);
		this.m_statView.Name = "m_statView";
		this.m_statView.Size = new System.Drawing.Size(292, 22);
		this.m_statView.TabIndex = 0;
		this.m_statView.Text = "statusStrip1";
		// 
		// m_slblReady
		// 
		this.m_slblReady.Name = "m_slblReady";
		this.m_slblReady.Size = new System.Drawing.Size(123, 17);
		this.m_slblReady.Spring = true;
		this.m_slblReady.Text = "Ready";
		this.m_slblReady.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_slblPicXY
		// 
		this.m_slblPicXY.Name = "m_slblPicXY";
		this.m_slblPicXY.Size = new System.Drawing.Size(21, 17);
		this.m_slblPicXY.Text = "XY";
		// 
		// m_slblFormat
		// 
		this.m_slblFormat.Name = "m_slblFormat";
		this.m_slblFormat.Size = new System.Drawing.Size(45, 17);
		this.m_slblFormat.Text = "Format";
		// 
		// m_slblBmapWH
		// 
		this.m_slblBmapWH.Name = "m_slblBmapWH";
		this.m_slblBmapWH.Size = new System.Drawing.Size(27, 17);
		this.m_slblBmapWH.Text = "WH";
		// 
		// m_slblIdOfTot
		// 
		this.m_slblIdOfTot.Name = "m_slblIdOfTot";
		this.m_slblIdOfTot.Size = new System.Drawing.Size(48, 17);
		this.m_slblIdOfTot.Text = "IdOfTot";
		// 
		// m_slblZoomSize
		// 
		this.m_slblZoomSize.Name = "m_slblZoomSize";
		this.m_slblZoomSize.Size = new System.Drawing.Size(0, 17);
		// 
		// m_sdwnZoom
		// 
		this.m_sdwnZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.m_sdwnZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_supdnFitToWin,
            this.m_supdnZoomIn,
            this.m_supdnZoomOut,
            this.m_supdn25,
            this.m_supdn50,
            this.m_supdn75,
            this.m_supdn100});
		this.m_sdwnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.m_sdwnZoom.Name = "m_sdwnZoom";
		this.m_sdwnZoom.Size = new System.Drawing.Size(13, 20);
		this.m_sdwnZoom.Text = "Zoom";
		// 
		// m_supdnFitToWin
		// 
		this.m_supdnFitToWin.Name = "m_supdnFitToWin";
		this.m_supdnFitToWin.Size = new System.Drawing.Size(148, 22);
		this.m_supdnFitToWin.Tag = "1";
		this.m_supdnFitToWin.Text = "Fit to Window";
		this.m_supdnFitToWin.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// m_supdnZoomIn
		// 
		this.m_supdnZoomIn.Name = "m_supdnZoomIn";
		this.m_supdnZoomIn.Size = new System.Drawing.Size(148, 22);
		this.m_supdnZoomIn.Tag = "5";
		this.m_supdnZoomIn.Text = "Zoom In";
		this.m_supdnZoomIn.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// m_supdnZoomOut
		// 
		this.m_supdnZoomOut.Name = "m_supdnZoomOut";
		this.m_supdnZoomOut.Size = new System.Drawing.Size(148, 22);
		this.m_supdnZoomOut.Tag = "3";
		this.m_supdnZoomOut.Text = "Zoom Out";
		this.m_supdnZoomOut.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// m_supdn25
		// 
		this.m_supdn25.Name = "m_supdn25";
		this.m_supdn25.Size = new System.Drawing.Size(148, 22);
		this.m_supdn25.Tag = "25";
		this.m_supdn25.Text = "25%";
		this.m_supdn25.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// m_supdn50
		// 
		this.m_supdn50.Name = "m_supdn50";
		this.m_supdn50.Size = new System.Drawing.Size(148, 22);
		this.m_supdn50.Tag = "50";
		this.m_supdn50.Text = "50%";
		this.m_supdn50.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// m_supdn75
		// 
		this.m_supdn75.Name = "m_supdn75";
		this.m_supdn75.Size = new System.Drawing.Size(148, 22);
		this.m_supdn75.Tag = "75";
		this.m_supdn75.Text = "75%";
		this.m_supdn75.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// m_supdn100
		// 
		this.m_supdn100.Name = "m_supdn100";
		this.m_supdn100.Size = new System.Drawing.Size(148, 22);
		this.m_supdn100.Tag = "100";
		this.m_supdn100.Text = "100%";
		this.m_supdn100.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuImageView
		// 
		this.cmnuImageView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuViewZoom,
            this.cmnuImageViewNext,
            this.cmnuImageViewPrevious,
            this.cmnuViewSaveSelection,
            this.cmnuViewCopySelection,
            this.cmnuViewSetDefaultSelection,
            this.cmnuViewEXIFProperties,
            this.cmnuViewFileOpen,
            this.cmnuViewSep0,
            this.cmnuViewSlideShow,
            this.cmnuImageViewCascadeWindows,
            this.cmnuImageViewStatusStrip,
            this.cmnuViewSep1,
            this.cmnuImageViewPreferences});
		this.cmnuImageView.Name = "cmnuImageView";
		this.cmnuImageView.Size = new System.Drawing.Size(183, 302);
		// 
		// cmnuViewZoom
		// 
		this.cmnuViewZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuViewZoomFitToWindow,
            this.cmnuViewZoomZoomIn,
            this.cmnuViewZoomZoomOut,
            this.cmnuViewZoom25,
            this.cmnuViewZoom50,
            this.cmnuViewZoom75,
            this.cmnuViewZoom100,
            this.cmnuViewZoom200});
		this.cmnuViewZoom.Name = "cmnuViewZoom";
		this.cmnuViewZoom.Size = new System.Drawing.Size(182, 22);
		this.cmnuViewZoom.Text = "Zoom";
		// 
		// cmnuViewZoomFitToWindow
		// 
		this.cmnuViewZoomFitToWindow.Name = "cmnuViewZoomFitToWindow";
		this.cmnuViewZoomFitToWindow.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoomFitToWindow.Tag = "1";
		this.cmnuViewZoomFitToWindow.Text = "Fit To Window";
		this.cmnuViewZoomFitToWindow.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuViewZoomZoomIn
		// 
		this.cmnuViewZoomZoomIn.Name = "cmnuViewZoomZoomIn";
		this.cmnuViewZoomZoomIn.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoomZoomIn.Tag = "5";
		this.cmnuViewZoomZoomIn.Text = "Zoom In";
		this.cmnuViewZoomZoomIn.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuViewZoomZoomOut
		// 
		this.cmnuViewZoomZoomOut.Name = "cmnuViewZoomZoomOut";
		this.cmnuViewZoomZoomOut.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoomZoomOut.Tag = "3";
		this.cmnuViewZoomZoomOut.Text = "Zoom Out";
		this.cmnuViewZoomZoomOut.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuViewZoom25
		// 
		this.cmnuViewZoom25.Name = "cmnuViewZoom25";
		this.cmnuViewZoom25.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoom25.Tag = "25";
		this.cmnuViewZoom25.Text = "25%";
		this.cmnuViewZoom25.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuViewZoom50
		// 
		this.cmnuViewZoom50.Name = "cmnuViewZoom50";
		this.cmnuViewZoom50.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoom50.Tag = "50";
		this.cmnuViewZoom50.Text = "50%";
		this.cmnuViewZoom50.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuViewZoom75
		// 
		this.cmnuViewZoom75.Name = "cmnuViewZoom75";
		this.cmnuViewZoom75.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoom75.Tag = "75";
		this.cmnuViewZoom75.Text = "75%";
		this.cmnuViewZoom75.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuViewZoom100
		// 
		this.cmnuViewZoom100.Name = "cmnuViewZoom100";
		this.cmnuViewZoom100.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoom100.Tag = "100";
		this.cmnuViewZoom100.Text = "100%";
		this.cmnuViewZoom100.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuViewZoom200
		// 
		this.cmnuViewZoom200.Name = "cmnuViewZoom200";
		this.cmnuViewZoom200.Size = new System.Drawing.Size(151, 22);
		this.cmnuViewZoom200.Tag = "200";
		this.cmnuViewZoom200.Text = "200%";
		this.cmnuViewZoom200.Click += new System.EventHandler(this.mnuViewZoom);
		// 
		// cmnuImageViewNext
		// 
		this.cmnuImageViewNext.Name = "cmnuImageViewNext";
		this.cmnuImageViewNext.Size = new System.Drawing.Size(182, 22);
		this.cmnuImageViewNext.Text = "Next";
		this.cmnuImageViewNext.Click += new System.EventHandler(this.ImageViewNext_Click);
		// 
		// cmnuImageViewPrevious
		// 
		this.cmnuImageViewPrevious.Name = "cmnuImageViewPrevious";
		this.cmnuImageViewPrevious.Size = new System.Drawing.Size(182, 22);
		this.cmnuImageViewPrevious.Text = "Previous";
		this.cmnuImageViewPrevious.Click += new System.EventHandler(this.ImageViewPrevious_Click);
		// 
		// cmnuViewSaveSelection
		// 
		this.cmnuViewSaveSelection.Enabled = false;
		this.cmnuViewSaveSelection.Name = "cmnuViewSaveSelection";
		this.cmnuViewSaveSelection.Size = new System.Drawing.Size(182, 22);
		this.cmnuViewSaveSelection.Text = "Save Selection";
		this.cmnuViewSaveSelection.Click += new System.EventHandler(this.cmnuViewSaveSelection_Click);
		// 
		// cmnuViewCopySelection
		// 
		this.cmnuViewCopySelection.Enabled = false;
		this.cmnuViewCopySelection.Name = "cmnuViewCopySelection";
		this.cmnuViewCopySelection.Size = new System.Drawing.Size(182, 22);
		this.cmnuViewCopySelection.Text = "Copy Selection";
		this.cmnuViewCopySelection.Click += new System.EventHandler(this.cmnuViewCopySelection_Click);
		// 
		// cmnuViewSetDefaultSelection
		// 
		this.cmnuViewSetDefaultSelection.Name = "cmnuViewSetDefaultSelection";
		this.cmnuViewSetDefaultSelection.Size = new System.Drawing.Size(182, 22);
		this.cmnuViewSetDefaultSelection.Text = "Set Default Selection";
		this.cmnuViewSetDefaultSelection.Click += new System.EventHandler(this.cmnuViewSetDefaultSelection_Click);
		// 
		// cmnuViewEXIFProperties
		// 
		this.cmnuViewEXIFProperties.Enabled = false;
		this.cmnuViewEXIFProperties.Name = "cmnuViewEXIFProperties";
		this.cmnuViewEXIFProperties.Size = new System.Drawing.Size(182, 22);
		this.cmnuViewEXIFProperties.Text = "EXIF Properties";
		this.cmnuViewEXIFProperties.Click += new System.EventHandler(this.cmnuViewEXIFProperties_Click);
		// 
		// cmnuViewFileOpen
		// 
		this.cmnuViewFileOpen.Name = "cmnuViewFileOpen";
		this.cmnuViewFileOpen.Size = new System.Drawing.Size(182, 22);
		this.cmnuViewFileOpen.Text = "Open Image File";
		this.cmnuViewFileOpen.Click += new System.EventHandler(this.cmnuViewFileOpen_Click);
		// 
		// cmnuViewSep0
		// 
		this.cmnuViewSep0.Name = "cmnuViewSep0";
		this.cmnuViewSep0.Size = new System.Drawing.Size(179, 6);
		// 
		// cmnuViewSlideShow
		// 
		this.cmnuViewSlideShow.Name = "cmnuViewSlideShow";
		this.cmnuViewSlideShow.Size = new System.Drawing.Size(182, 22);
		this.cmnuViewSlideShow.Text = "Slide Show";
		this.cmnuViewSlideShow.Click += new System.EventHandler(this.cmnuViewSlideShow_Click);
		// 
		// cmnuImageViewCascadeWindows
		// 
		this.cmnuImageViewCascadeWindows.Name = "cmnuImageViewCascadeWindows";
		this.cmnuImageViewCascadeWindows.Size = new System.Drawing.Size(182, 22);
		this.cmnuImageViewCascadeWindows.Text = "Cascade Windows";
		this.cmnuImageViewCascadeWindows.Click += new System.EventHandler(this.cmnuImageViewCascadeWindows_Click);
		// 
		// cmnuImageViewStatusStrip
		// 
		this.cmnuImageViewStatusStrip.Name = "cmnuImageViewStatusStrip";
		this.cmnuImageViewStatusStrip.Size = new System.Drawing.Size(182, 22);
		this.cmnuImageViewStatusStrip.Text = "Status Strip";
		this.cmnuImageViewStatusStrip.Click += new System.EventHandler(this.cmnuImageViewStatusStrip_Click);
		// 
		// cmnuViewSep1
		// 
		this.cmnuViewSep1.Name = "cmnuViewSep1";
		this.cmnuViewSep1.Size = new System.Drawing.Size(179, 6);
		// 
		// cmnuImageViewPreferences
		// 
		this.cmnuImageViewPreferences.Name = "cmnuImageViewPreferences";
		this.cmnuImageViewPreferences.Size = new System.Drawing.Size(182, 22);
		this.cmnuImageViewPreferences.Text = "Preferences";
		this.cmnuImageViewPreferences.Click += new System.EventHandler(this.cmnuImageViewPreferences_Click);
		// 
		// m_panView
		// 
		this.m_panView.BackColor = System.Drawing.SystemColors.Control;
		this.m_panView.ContextMenuStrip = this.cmnuImageView;
		this.m_panView.Controls.Add(this.m_pbxView);
		this.m_panView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_panView.Location = new System.Drawing.Point(0, 0);
		this.m_panView.Name = "m_panView";
		this.m_panView.Size = new System.Drawing.Size(292, 244);
		this.m_panView.TabIndex = 2;
		this.m_panView.Tag = "ImageViewWindow.htm";
		this.m_panView.Paint += new System.Windows.Forms.PaintEventHandler(this.m_panView_Paint);
		// 
		// m_pbxView
		// 
		this.m_pbxView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.m_pbxView.Location = new System.Drawing.Point(0, 0);
		this.m_pbxView.Name = "m_pbxView";
		this.m_pbxView.Size = new System.Drawing.Size(100, 50);
		this.m_pbxView.TabIndex = 0;
		this.m_pbxView.TabStop = false;
		this.m_pbxView.DoubleClick += new System.EventHandler(this.m_pbxView_DoubleClick);
		this.m_pbxView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pbxView_MouseMove);
		this.m_pbxView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pbxView_MouseDown);
		this.m_pbxView.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pbxView_Paint);
		this.m_pbxView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_pbxView_MouseUp);
		// 
		// m_dlgFileOpen
		// 
		this.m_dlgFileOpen.FileName = "openFileDialog1";
		// 
		// m_timrSlideShow
		// 
		this.m_timrSlideShow.Tick += new System.EventHandler(this.m_timrSlideShow_Tick);
		// 
		// ImageViewForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(292, 266);
		this.Controls.Add(this.m_panView);
		this.Controls.Add(this.m_statView);
		this.HelpButton = true;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "ImageViewForm";
		this.Tag = "ImageViewWindow.htm";
		this.Text = "Image View";
		this.Load += new System.EventHandler(this.ImageViewForm_Load);
		this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ImageViewForm_HelpButtonClicked);
		this.Activated += new System.EventHandler(this.ImageViewForm_Activated);
		this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ImageViewForm_DragDrop);
		this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ImageViewForm_DragEnter);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageViewForm_FormClosing);
		this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImageViewForm_HelpRequested);
		this.m_statView.ResumeLayout(false);
		this.m_statView.PerformLayout();
		this.cmnuImageView.ResumeLayout(false);
		this.m_panView.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.m_pbxView)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}
}
