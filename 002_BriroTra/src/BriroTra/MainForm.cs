using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// The main window: an MDI container whose menu holds the program's top-level commands and a
    /// Window menu listing the open child windows.
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip m_menuMain;
        private ToolStripMenuItem m_mnuWindow;
        /// <summary>Created when first shown; it then takes the log lines (Globals.pfncLog).</summary>
        private LoggerForm m_frmLogger;

        public MainForm()
        {
            m_menuMain = new MenuStrip();
            ToolStripMenuItem mnuFile = new ToolStripMenuItem("&File");
            mnuFile.DropDownItems.Add("Open &Image...", null, delegate { imageViewOpen(E_SHOW.IMAGE_OPEN); });
            mnuFile.DropDownItems.Add("Open &Directory...", null, delegate { imageViewOpen(E_SHOW.DIRECTORY_OPEN); });
            mnuFile.DropDownItems.Add("&Last Image", null, delegate { imageViewOpen(E_SHOW.LAST_IMAGE); });
            mnuFile.DropDownItems.Add("Last Di&rectory", null, delegate { imageViewOpen(E_SHOW.DIRECTORY_LAST); });
            mnuFile.DropDownItems.Add("Last &Time Series", null, delegate { imageViewOpen(E_SHOW.TIME_SERIES_OPEN); });
            mnuFile.DropDownItems.Add(new ToolStripSeparator());
            mnuFile.DropDownItems.Add("&Composite From Disk Files...", null, delegate { new CompositeImageFromDiskFiles(this).Show(this); });
            mnuFile.DropDownItems.Add(new ToolStripSeparator());
            mnuFile.DropDownItems.Add("E&xit", null, delegate { Close(); });
            ToolStripMenuItem mnuConfiguration = new ToolStripMenuItem("&Configuration");
            mnuConfiguration.DropDownItems.Add("Select &Objective...", null, delegate { objectiveSelect(); });
            ToolStripMenuItem mnuHelp = new ToolStripMenuItem("&Help");
            mnuHelp.DropDownItems.Add("&About...", null, delegate { new AboutForm().ShowDialog(this); });
            m_mnuWindow = new ToolStripMenuItem("&Window");
            m_mnuWindow.DropDownItems.Add("&Cascade", null, delegate { LayoutMdi(MdiLayout.Cascade); });
            m_mnuWindow.DropDownItems.Add("&Logger", null, delegate { loggerShow(); });
            m_menuMain.Items.AddRange(new ToolStripItem[] { mnuFile, mnuConfiguration, m_mnuWindow, mnuHelp });
            m_menuMain.MdiWindowListItem = m_mnuWindow;

            IsMdiContainer = true;
            Text = "Lumaview 720";
            Controls.Add(m_menuMain);
            MainMenuStrip = m_menuMain;

            // Globals.strWinXYWH is already fitted to the screens by Program.Main.
            restorePlacement(this, Globals.strWinXYWH);
            // Key presses of the child windows reach MainForm_KeyDown/KeyUp first.
            KeyPreview = true;
            KeyDown += MainForm_KeyDown;
            KeyUp += MainForm_KeyUp;
            FormClosing += MainForm_FormClosing;
            Load += MainForm_Load;
            // The splash started by Program.Main closes once this window is up.
            Shown += delegate
            {
                SplashClass.Close();
                if (Globals.ynStartWithLogVisible)
                {
                    loggerShow();
                    LayoutMdi(MdiLayout.Cascade);
                }
            };
            Program.Log(2000, "Main window created");
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            if (Globals.eShow == E_SHOW.MICROSCOPE)
            {
                LiveImageWindow liveImageWindow = new LiveImageWindow();
                liveImageWindow.MdiParent = this;
                liveImageWindow.Show();
                if (Globals.ynHttpServerAutoStart)
                {
                    Globals.httpServer = new Http.ServerClass(liveImageWindow);
                    Globals.httpServer.Start();
                    FormClosed += delegate { Globals.httpServer.Stop(); };
                }
            }
        }

        /// <summary>
        /// Shows an image viewer. Open Image and Open Directory first ask for the file or folder
        /// (the viewer's own dialogs store it in Globals.strLastCapturePathFile); Globals.eShow
        /// tells the viewer's Load what to list.
        /// </summary>
        private void imageViewOpen(E_SHOW eShow)
        {
            ImageViewForm frmView = new ImageViewForm();
            if ((eShow == E_SHOW.IMAGE_OPEN && !frmView.SelectImageFileToOpen()) ||
                (eShow == E_SHOW.DIRECTORY_OPEN && !frmView.SelectDirectory()))
            {
                frmView.Dispose();
                return;
            }
            Globals.eShow = eShow;
            frmView.MdiParent = this;
            frmView.Show();
        }

        private void loggerShow()
        {
            if (m_frmLogger == null)
            {
                m_frmLogger = new LoggerForm();
                m_frmLogger.MdiParent = this;
            }
            m_frmLogger.Show();
            m_frmLogger.Activate();
        }

        /// <summary>
        /// Configuration / Select Objective: the lens chosen from ObjectiveFiles/ObjectiveList.xml goes
        /// into Globals.selectedObjective, in the form ObjectiveLensItem parses; the list is saved back.
        /// </summary>
        private void objectiveSelect()
        {
            List<ObjectiveLensItem> objectiveList = new List<ObjectiveLensItem>();
            if (File.Exists(ObjectiveLenPersistence.path))
            {
                ObjectiveLenPersistence.deserializeXmlFileToList(objectiveList, ObjectiveLenPersistence.path);
            }
            ObjectiveLensSelection frmSelection = new ObjectiveLensSelection(ref objectiveList,
                new ObjectiveLensItem(Globals.selectedObjective), Globals.s32ImageSidePixelCount);
            if (frmSelection.ShowDialog(this) == DialogResult.OK)
            {
                ObjectiveLenPersistence.serializeListToXmlFile(objectiveList, ObjectiveLenPersistence.path);
                Globals.selectedObjective = frmSelection.selectedObjective.formatForPersistence();
                Program.Log(2010, "Objective selected: " + Globals.selectedObjective);
            }
        }

        /// <summary>
        /// Hands key codes to the active image viewer with the modifier state it reads from
        /// Globals; the release of Control is sent as 1.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            keyToImageView(e, (int)e.KeyCode);
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            keyToImageView(e, (e.KeyCode == Keys.ControlKey) ? 1 : -1);
        }

        private void keyToImageView(KeyEventArgs e, int s32EventID)
        {
            Globals.ynShift = e.Shift;
            Globals.ynControl = e.Control;
            Globals.ynAlt = e.Alt;
            ImageViewForm frmView = ActiveMdiChild as ImageViewForm;
            if (s32EventID != -1 && frmView != null && frmView.m_delgMainEvent != null)
            {
                frmView.m_delgMainEvent(s32EventID);
            }
        }

        /// <summary>
        /// A second copy started with a file name sends it here by WM_COPYDATA (Program.Main);
        /// the file opens in an image viewer.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == DEFS.WM_COPYDATA)
            {
                DEFS.COPYDATASTRUCT stCDS = (DEFS.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(DEFS.COPYDATASTRUCT));
                Globals.strLastCapturePathFile = Marshal.PtrToStringAnsi(stCDS.iptrLP, stCDS.s32DataSize);
                Program.Log(2020, "Opening file from another copy: " + Globals.strLastCapturePathFile);
                imageViewOpen(E_SHOW.IMAGE_SHOW);
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Globals.strWinXYWH = placement(this);
        }

        /// <summary>
        /// Places form from a saved "X,Y,W,H,state" string ("Max" maximises it); with fewer than
        /// four fields the form keeps its own place.
        /// </summary>
        internal static void restorePlacement(Form form, string strXYWH)
        {
            string[] astrXYWH = strXYWH.Split(',');
            if (astrXYWH.Length > 3)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle(Convert.ToInt32(astrXYWH[0]), Convert.ToInt32(astrXYWH[1]),
                                            Convert.ToInt32(astrXYWH[2]), Convert.ToInt32(astrXYWH[3]));
            }
            if (astrXYWH.Length > 4 && astrXYWH[4] == "Max")
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>The form's normal bounds and state as "X,Y,W,H,Max|Norm", as restorePlacement reads them.</summary>
        internal static string placement(Form form)
        {
            Rectangle rect = (form.WindowState == FormWindowState.Normal) ? form.Bounds : form.RestoreBounds;
            return String.Format("{0},{1},{2},{3},{4}", rect.X, rect.Y, rect.Width, rect.Height,
                                 form.WindowState == FormWindowState.Maximized ? "Max" : "Norm");
        }
    }
}
