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
    public partial class MainForm : Form
    {
        /// <summary>Created when first shown; it then takes the log lines (Globals.pfncLog).</summary>
        private LoggerForm m_frmLogger;

        public MainForm()
        {
            InitializeComponent();

            // Globals.strWinXYWH is already fitted to the screens by Program.Main.
            restorePlacement(this, Globals.strWinXYWH);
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
                    // The server started here stops when this window has closed.
                    FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
                }
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.httpServer.Stop();
        }

        /// <summary>
        /// The splash started by Program.Main closes once this window is up.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            SplashClass.Close();
            if (Globals.ynStartWithLogVisible)
            {
                loggerShow();
                LayoutMdi(MdiLayout.Cascade);
            }
        }

        private void openImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageViewOpen(E_SHOW.IMAGE_OPEN);
        }

        private void openDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageViewOpen(E_SHOW.DIRECTORY_OPEN);
        }

        private void lastImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageViewOpen(E_SHOW.LAST_IMAGE);
        }

        private void lastDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageViewOpen(E_SHOW.DIRECTORY_LAST);
        }

        private void lastTimeSeriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageViewOpen(E_SHOW.TIME_SERIES_OPEN);
        }

        private void compositeFromDiskFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CompositeImageFromDiskFiles(this).Show(this);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Configuration / Select Objective: the lens chosen from ObjectiveFiles/ObjectiveList.xml goes
        /// into Globals.selectedObjective, in the form ObjectiveLensItem parses; the list is saved back.
        /// </summary>
        private void selectObjectiveToolStripMenuItem_Click(object sender, EventArgs e)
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

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void loggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loggerShow();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog(this);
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
        /// With KeyPreview, the key presses of the child windows reach here first. Hands key codes
        /// to the active image viewer with the modifier state it reads from Globals; the release of
        /// Control is sent as 1.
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
