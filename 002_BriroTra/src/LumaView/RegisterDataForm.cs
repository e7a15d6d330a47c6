/*
 * Restores the register window's saved placement when it is built, and saves it again when it
 * closes. The saved setting is a comma string of x, y, width, height and a "Max" or "Norm" flag.
 * The constructor reads it and keeps it inside the main form's bounds. Load shows the register
 * control, and FormClosing hides it and writes the string back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LumaView
{
	public partial class RegisterDataForm : Form
	{
		public RegisterDataForm()
		{
			InitializeComponent();

			int s32_x;
			int s32_y;
			int s32_width;
			int s32_height;

			string			strPlacementData;
			string[]		strPlacementArray;
			Point			point;

			//Get the last closed size and location from the settings file
			strPlacementData = Properties.Settings.Default.strRegisterDataPlacement;

			Program.Log(2400, "ImageViewForm loading");
			// All five fields must be present. A shorter string throws at the index that is
			// missing, and a field that is not numeric makes Convert throw.
			strPlacementArray = strPlacementData.Split(',');
			s32_x = System.Convert.ToInt32(strPlacementArray[0]);
			s32_y = System.Convert.ToInt32(strPlacementArray[1]);
			s32_width = System.Convert.ToInt32(strPlacementArray[2]);
			s32_height = System.Convert.ToInt32(strPlacementArray[3]);

			//Make sure window title bars will be on screen
			point = Program.frmMain.Location;
			// Origins left of or above the main form's location are pushed 5 pixels inside it.
			if (s32_x < point.X) { s32_x = point.X + 5; }
			if (s32_y < point.Y) { s32_y = point.Y + 5; }
			Size size = Program.frmMain.ClientSize;
			// The window's extent is checked against the main form's client size. For example,
			// with an 800-wide client area, a saved x of 300 and width of 600 give 900, which is
			// too wide, so x becomes 5 and width becomes 780.
			if ((s32_x + s32_width) > size.Width) { s32_x = 5; s32_width = size.Width - 20; }
			if ((s32_y + s32_height) > size.Height) { s32_y = 5; s32_height = size.Height - 35; }
			this.Location = new Point(s32_x, s32_y);

			this.Size = new Size(s32_width, s32_height);

			if (strPlacementArray[4] == "Max")
			{
				this.WindowState = FormWindowState.Maximized;
			}
		}

		private void RegisterDataForm_Load(object sender, EventArgs e)
		{
			// The flag is cleared before the control is shown, so the control is visible only once
			// the form has loaded.
			m_uctrlRegisterData.m_ynSuspendLayout = false;
			m_uctrlRegisterData.Visible = true;
		}

		private void RegisterDataForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			string			strPlacementData;
			string			strMax = "Norm";

			m_uctrlRegisterData.Visible = false;

			//Store current window's size and location
			if (this.WindowState != FormWindowState.Minimized)
			{
				if (this.WindowState == FormWindowState.Maximized)
				{
					strMax = "Max";
				}

				strPlacementData = String.Format("{0},{1},{2},{3},{4}", Left, Top, Width, Height, strMax);
				Properties.Settings.Default.strRegisterDataPlacement = strPlacementData;
			}

			e.Cancel = false;
		}
	}
}
