/*
 * Splash screen that fades in and out under a 56 ms timer and shows the product name, version and
 * title. Each tick moves a state machine. It fades in until opaque, then either waits (WAIT mode)
 * or holds for five ticks and fades out (GOAWAY mode). A click or a close request changes the mode
 * from WAIT to GOAWAY. Callers report status text, progress and position through ISplashForm.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace LumaView
{
	public partial class SplashForm : Form, ISplashForm
	{
		private const double INCREMENT = 0.10;		// fade in
		private const double DECREMENT = 0.20;		// fade out

		E_SPLASH_MODE m_eMode;
		E_SPLASH_STATE m_eState;

		const int TIMER_INTERVAL = 56;
		int m_s32ShowTime = 5;			// 5 Timer pop's before going away on its own


		public SplashForm()
		{
			InitializeComponent();
			m_timer1.Interval = TIMER_INTERVAL;
		}

		private void m_timer1_Tick(object sender, EventArgs e)
		{
			switch (m_eState)
			{
				case E_SPLASH_STATE.BECOMING_OPAQUE:
				{
					// Opacity stops rising before it would pass 1.0. Starting from the designer's
					// 0.01, nine steps reach about 0.91, and the next tick changes the state
					// instead.
					if ((Opacity + INCREMENT) > 1.0)
					{
						if (m_eMode == E_SPLASH_MODE.GOAWAY)
						{
							m_eState = E_SPLASH_STATE.SHOWING;
						}
						else
						{
							m_eState = E_SPLASH_STATE.OPAQUE;						
						}
					}
					else
					{
						Opacity += INCREMENT;
					}

					break;
				}
				case E_SPLASH_STATE.SHOWING:
				{
					// At 56 ms per tick, the five ticks hold the fully faded-in screen for about
					// 280 ms.
					m_s32ShowTime--;
					if (m_s32ShowTime <= 0)
					{
						m_eState = E_SPLASH_STATE.BECOMING_TRANSPARENT;
					}
					break;
				}
				case E_SPLASH_STATE.BECOMING_TRANSPARENT:
				{
					// At 0.20 per tick, fading out from about 0.91 takes five ticks.
					Opacity -= DECREMENT;
					if (Opacity <= 0.00)
					{
						// The timer is stopped before Close. Opacity is now at or below zero, so
						// the FormClosing handler lets the close through at once.
						m_timer1.Stop();
						TopMost = false;
						Close();
						m_eState = E_SPLASH_STATE.CLOSED;
					}
					break;
				}
				case E_SPLASH_STATE.OPAQUE:
				default:
				{
					break;
				}
			}
		}

		private void SplashForm_Load(object sender, EventArgs e)
		{
			m_lblVersion.Text = Application.ProductVersion;
			m_lblCompany.Text = Application.CompanyName;
			AssemblyInfoGet();
			m_timer1.Start();

			string[] strArray = null;
			System.Drawing.Rectangle rect = new System.Drawing.Rectangle();

			// last position and H,V
			string strPlacementData = Properties.Settings.Default.strWinXYWH;
			// With an empty setting, Load returns here. The labels are then not re-centred, white
			// is not made transparent, and the window keeps its designer position.
			if (strPlacementData.Length < 1)
			{
				return;
			}

			strArray = strPlacementData.Split(',');

			// If there are fewer than four fields, rect stays at zero. The centring below then
			// puts the splash at negative offsets before clipping.
			if (strArray.Length > 3)
			{
				rect.X = System.Convert.ToInt32(strArray[0]);
				rect.Y = System.Convert.ToInt32(strArray[1]);
				rect.Width = System.Convert.ToInt32(strArray[2]);
				rect.Height = System.Convert.ToInt32(strArray[3]);
			}

			// Centres the splash on the saved rectangle. For example, X=100 and Width=1000 with a
			// 512-wide splash gives 100 + 244 = 344.
			rect.X += (rect.Width - this.Width) / 2;
			rect.Y += (rect.Height - this.Height) / 2;

			// Clipping to the viewable area keeps the origin on screen. If there is no overlap,
			// the result is empty and the origin falls back to 0,0.
			rect.Intersect(Globals.rectScreenViewable);			// on screen

			m_lblCompany.Left = (m_pan1.Width - m_lblCompany.Width) / 2;
			m_lblTitle.Left = (m_pan1.Width - m_lblTitle.Width) / 2;
			m_lblVersion.Left = (m_pan1.Width - m_lblVersion.Width) / 2;

			System.Drawing.Bitmap bm = (System.Drawing.Bitmap)m_pic1.Image;
			bm.MakeTransparent(System.Drawing.Color.White);

			BoundsSpecified specified = System.Windows.Forms.BoundsSpecified.Location;
			// Only Location is specified, so the zero width and height are ignored.
			this.SetBounds(rect.X, rect.Y, 0, 0, specified);
		}

		private void AssemblyInfoGet()
		{
			Assembly asmInfo = Assembly.GetExecutingAssembly();
			AssemblyTitleAttribute assemblyTitleAttribute;

			object[] attribute = asmInfo.GetCustomAttributes(false);
			foreach (object test1 in attribute)
			{
				Type tmp2 = test1.GetType();
				// The type must match exactly. If several attributes match, the last one sets the
				// title.
				if (tmp2 == typeof(AssemblyTitleAttribute))
				{
					assemblyTitleAttribute = (AssemblyTitleAttribute)test1;
					m_lblTitle.Text = assemblyTitleAttribute.Title;
				}
			}
		}

		private void SplashForm_Click(object sender, EventArgs e)
		{
			// Clicks only count in WAIT mode. If the form is still fading in, GOAWAY later sends
			// it through SHOWING instead of OPAQUE.
			if (m_eMode == E_SPLASH_MODE.WAIT)
			{
				m_eMode = E_SPLASH_MODE.GOAWAY;
				if (m_eState == E_SPLASH_STATE.OPAQUE)
				{
					m_eState = E_SPLASH_STATE.BECOMING_TRANSPARENT;
				}
			}
		}

		void ISplashForm.StatusSet(string strStatus)
		{
			m_lblStatus.Text = strStatus;
		}

		void ISplashForm.PercentageSet(int s32Percent)
		{
			// Only values from 1 to 100 are applied, and the bar is shown on the first one. A
			// value of zero or one out of range leaves the bar as it was.
			if ((s32Percent > 0) && (s32Percent <= 100))
			{
				if (m_pbar1.Visible != true)
				{
					m_pbar1.Visible = true;
				}
				m_pbar1.Value = s32Percent;
			} 
		}

		void ISplashForm.PositionSet(string strPosition)
		{
			string[] strArray = null;
			strArray = strPosition.Split(',');
			if (strArray.Length > 1)
			{
				// The first field is Top and the second is Left, which is the reverse of the x,y
				// order used elsewhere.
				Top = System.Convert.ToInt32(strArray[0]);
				Left = System.Convert.ToInt32(strArray[1]);
			}
		}

		private void SplashForm_FormClosing(object sender, FormClosingEventArgs eventArgs)
		{

			// A form already faded out closes without any state change.
			if (Opacity < 0.01)
			{
				return;
			}

			eventArgs.Cancel = true;
			if (m_eMode == E_SPLASH_MODE.WAIT)
			{
				m_eMode = E_SPLASH_MODE.GOAWAY;
				if (m_eState == E_SPLASH_STATE.OPAQUE)
				{
					m_eState = E_SPLASH_STATE.BECOMING_TRANSPARENT;
				}
			}

			// The mode and state are still updated, but leaving Cancel false lets this close go
			// ahead.
			eventArgs.Cancel = false;

		}

	}
}
