using System;
using System.Drawing;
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

        public MainForm()
        {
            m_menuMain = new MenuStrip();
            m_mnuWindow = new ToolStripMenuItem("&Window");
            m_mnuWindow.DropDownItems.Add("&Cascade", null, delegate { LayoutMdi(MdiLayout.Cascade); });
            m_menuMain.Items.Add(m_mnuWindow);
            m_menuMain.MdiWindowListItem = m_mnuWindow;

            IsMdiContainer = true;
            Text = "Lumaview 720";
            Controls.Add(m_menuMain);
            MainMenuStrip = m_menuMain;

            // Globals.strWinXYWH is "X,Y,W,H,state", already fitted to the screens by Program.Main.
            string[] astrXYWH = Globals.strWinXYWH.Split(',');
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(Convert.ToInt32(astrXYWH[0]), Convert.ToInt32(astrXYWH[1]),
                                   Convert.ToInt32(astrXYWH[2]), Convert.ToInt32(astrXYWH[3]));
            if (astrXYWH.Length > 4 && astrXYWH[4] == "Max")
            {
                WindowState = FormWindowState.Maximized;
            }
            FormClosing += MainForm_FormClosing;
            Load += MainForm_Load;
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

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Rectangle rect = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
            Globals.strWinXYWH = String.Format("{0},{1},{2},{3},{4}", rect.X, rect.Y, rect.Width, rect.Height,
                                               WindowState == FormWindowState.Maximized ? "Max" : "Norm");
        }
    }
}
