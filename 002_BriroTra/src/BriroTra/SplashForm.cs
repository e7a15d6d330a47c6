/*
 * Shows a borderless splash window that fades in, holds, fades out and closes itself, driven by a
 * timer state machine. On load it fills the labels with the product version, company name and
 * assembly title, centres them in the panel and places the window over the main window rectangle
 * in Globals.strWinXYWH, clipped to the viewable screen. Clicking any control, or a close request,
 * switches it to GOAWAY mode so an opaque form starts fading. SplashClass marshals its status,
 * percentage and position calls onto this form's thread through the ISplashForm methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;




namespace BriroTra
{
	public class SplashForm : System.Windows.Forms.Form, ISplashForm
	{
			// Private constants.
			private const double INCREMENT = 0.1;
			/// <summary>
			/// Fading out in 0.2 steps from about 0.91 takes five ticks, while fading in from 0.01
			/// in 0.1 steps takes nine.
			/// </summary>
			private const double DECREMENT = 0.2;
			/// <summary>
			/// At 56 ms per tick, the 72 ticks counted by m_s32ShowTime hold the opaque form for
			/// about four seconds.
			/// </summary>
			private const int TIMER_INTERVAL = 56;

			// Private variables.
			private int m_s32ShowTime = 72;

			/// <summary>
			/// GOAWAY means the form fades out by itself after its show time; in any other mode it
			/// stays opaque until clicked or closed.
			/// </summary>
			private E_SPLASH_MODE  m_eMode;
			private E_SPLASH_STATE m_eState;

			private System.ComponentModel.IContainer components;

		// Form controls:
		private ProgressBar m_pbar1;
		private Label m_lblStatus;
		private PictureBox m_pic1;
		private Timer m_timer1;
		private System.ComponentModel.BackgroundWorker m_thrdSplash;
		private Panel m_pan1;
		private Label m_lblVersion;
		private Label m_lblTitle;
		private Label m_lblCompany;



			public SplashForm()
			{
				InitializeComponent();
				m_timer1.Interval = TIMER_INTERVAL;
			}

			private void m_timer1_Tick( object sender, System.EventArgs e )
			{
				switch ( m_eState )
				{
				default:
				case E_SPLASH_STATE.OPAQUE:
				{
					return;
				}

				case E_SPLASH_STATE.BECOMING_OPAQUE:
				{
					// Opacity climbs from the designer's 0.01 until one more step would pass 1.0,
					// so it stops near 0.91 rather than at exactly 1.0.
					if ( Opacity + INCREMENT > 1.0 )
					{
						if ( m_eMode == E_SPLASH_MODE.GOAWAY )
							m_eState = E_SPLASH_STATE.SHOWING;
						else
							m_eState = E_SPLASH_STATE.OPAQUE;
					}
					else
						Opacity += INCREMENT;

					return;
				}

				case E_SPLASH_STATE.SHOWING:
				{
					m_s32ShowTime--;
					if ( m_s32ShowTime <= 0 )
						m_eState = E_SPLASH_STATE.BECOMING_TRANSPARENT;

					return;
				}

				case E_SPLASH_STATE.BECOMING_TRANSPARENT:
				{
					// Once opacity reaches zero, the timer is stopped before Close so that no tick
					// acts on a closing form, and FormClosing lets this close through because
					// opacity is now below 0.01.
					Opacity -= SplashForm.DECREMENT;
					if ( Opacity <= 0.0 )
					{
						m_timer1.Stop();
						TopMost = false; // Really necessary or else we can't move other
									//   windows above this one.
						Close();
						m_eState = E_SPLASH_STATE.CLOSED;
					}
					return;
				}

				case E_SPLASH_STATE.DONE:
				{
					break;
				}

				} // end switch state
			} // end of private void m_timer1_Tick

			private void SplashForm_Load(object sender, System.EventArgs e)
			{
				string[] astrWinXYWH = null;
				Rectangle rectWin = new Rectangle();

				m_lblVersion.Text = Application.ProductVersion;
				m_lblCompany.Text = Application.CompanyName;

				// The labels auto-size, so their text must be set before the centring below, which
				// uses their new widths.
				AssemblyInfoGet();
				m_timer1.Start();

				m_lblCompany.Left = ( m_pan1.Width - m_lblCompany.Width ) / 2;
				m_lblTitle.Left   = ( m_pan1.Width - m_lblTitle.Width ) / 2;
				m_lblVersion.Left = ( m_pan1.Width - m_lblVersion.Width ) / 2;
				Bitmap bitmap   = (Bitmap)m_pic1.Image;
				// White pixels of the logo bitmap become transparent, so the form background shows
				// through them.
				bitmap.MakeTransparent( Color.White );

				// The following code assures centering of the splash window within the main window.
				//    It is only applicable if the main window is present to center on.
				if ( Globals.strWinXYWH.Length < 1 )
					return;

				// Expects "x,y,width,height"; with fewer than four parts the rectangle stays at
				// 0,0 with zero size. Example: 0,0,1000,800 and a 683x190 form give 158,305.
				astrWinXYWH = Globals.strWinXYWH.Split( ',' );
				if ( astrWinXYWH.Length > 3 )
				{
					rectWin.X      = Convert.ToInt32( astrWinXYWH[ 0 ] );
					rectWin.Y      = Convert.ToInt32( astrWinXYWH[ 1 ] );
					rectWin.Width  = Convert.ToInt32( astrWinXYWH[ 2 ] );
					rectWin.Height = Convert.ToInt32( astrWinXYWH[ 3 ] );
				}
				rectWin.X += ( rectWin.Width - Width ) / 2;  // Should change X and Y so that the splash
				rectWin.Y += ( rectWin.Height - Height ) / 2; //  form is centered within the other window.

				rectWin.Intersect( Globals.rectScreenViewable );  // If we are off-screen, incline ourselves
															//  to be onscreen.
				BoundsSpecified bsLocationOnly = BoundsSpecified.Location;
				// Only the location is applied; the zero width and height are ignored because of
				// BoundsSpecified.Location.
				SetBounds( rectWin.X, rectWin.Y, 0, 0, bsLocationOnly );

				TopMost = true;
			}
			/*-----------------------------------------------------------------*/


			private void AssemblyInfoGet()
			{
				// If the assembly has no AssemblyTitleAttribute, the title label keeps its
				// designer text.
				Assembly objAssembly = Assembly.GetExecutingAssembly();
				object[] objaAttributes = objAssembly.GetCustomAttributes( false );

				foreach ( Object objAttribute in objaAttributes )
				{
					Type objType = objAttribute.GetType();

					// Get the title of this assembly.
					if ( objType == typeof (System.Reflection.AssemblyTitleAttribute))
					{
						AssemblyTitleAttribute objTitleAttributes = (AssemblyTitleAttribute)objAttribute;
						m_lblTitle.Text = objTitleAttributes.Title;
					}
				}
			} // end of private void AssemblyInfoGet
			/*-----------------------------------------------------------------*/

		private void SplashForm_Click( object sender, EventArgs e )
		{
			// A click while the form is still fading in only sets GOAWAY, so the fade-in finishes
			// and the form then goes through its show time.
			if ( m_eMode != E_SPLASH_MODE.GOAWAY )
			{
				m_eMode = E_SPLASH_MODE.GOAWAY;
				if ( m_eState == E_SPLASH_STATE.OPAQUE )
				m_eState = E_SPLASH_STATE.BECOMING_TRANSPARENT;
			}
		}

		#region ISplashForm Members

			void ISplashForm.StatusSet(string strStatus)
			{
				m_lblStatus.Text = strStatus;
			}

			void ISplashForm.PercentageSet( int s32Percent )
			{
				// Only 1 to 100 is shown; 0 and out-of-range values leave the bar as it is, and
				// the bar stays hidden until the first valid value.
				if ( s32Percent > 0 && s32Percent < 101 )
				{
					if ( m_pbar1.Visible == false )
						m_pbar1.Visible = true;
					m_pbar1.Value = s32Percent;
				}
			}
			/*-----------------------------------------------------------------*/

			void ISplashForm.PositionSet( string strPosition )
			{
				string[] astrCoordinates = null;

				// Takes "x,y"; with fewer than two parts it does nothing, and a non-numeric part
				// makes Convert.ToInt32 throw.
				astrCoordinates = strPosition.Split( ',' );
				if ( astrCoordinates.Length > 1 )
				{
					Left = Convert.ToInt32( astrCoordinates[ 0 ] );
					Top  = Convert.ToInt32( astrCoordinates[ 1 ] );
				}
			}
			/*-----------------------------------------------------------------*/

		#endregion

		private void SplashForm_FormClosing(object sender, FormClosingEventArgs eventArgs)
		{
			// A form that has already faded out closes at once; otherwise the request starts the
			// fade as a click would.
			if ( Opacity < 0.01) // let it close if we're transparent
				return;

			eventArgs.Cancel = true;
			if ( m_eMode != E_SPLASH_MODE.GOAWAY )
			{
				m_eMode = E_SPLASH_MODE.GOAWAY;
				if ( m_eState == E_SPLASH_STATE.OPAQUE )
				{
					m_eState = E_SPLASH_STATE.BECOMING_TRANSPARENT;
				}
			}
			eventArgs.Cancel = false;
		}
			/*-----------------------------------------------------------------*/

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
			/*-----------------------------------------------------------------*/

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
			this.m_pbar1 = new System.Windows.Forms.ProgressBar();
			this.m_lblStatus = new System.Windows.Forms.Label();
			this.m_pic1 = new System.Windows.Forms.PictureBox();
			this.m_timer1 = new System.Windows.Forms.Timer(this.components);
			this.m_thrdSplash = new System.ComponentModel.BackgroundWorker();
			this.m_pan1 = new System.Windows.Forms.Panel();
			this.m_lblVersion = new System.Windows.Forms.Label();
			this.m_lblTitle = new System.Windows.Forms.Label();
			this.m_lblCompany = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_pic1)).BeginInit();
			this.m_pan1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_pbar1
			// 
			this.m_pbar1.Location = new System.Drawing.Point(119, 128);
			this.m_pbar1.Margin = new System.Windows.Forms.Padding(4);
			this.m_pbar1.Name = "m_pbar1";
			this.m_pbar1.Size = new System.Drawing.Size(408, 18);
			this.m_pbar1.TabIndex = 3;
			this.m_pbar1.Visible = false;
			this.m_pbar1.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblStatus
			// 
			this.m_lblStatus.AutoSize = true;
			this.m_lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblStatus.Location = new System.Drawing.Point(16, 159);
			this.m_lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblStatus.MaximumSize = new System.Drawing.Size(555, 31);
			this.m_lblStatus.Name = "m_lblStatus";
			this.m_lblStatus.Size = new System.Drawing.Size(74, 25);
			this.m_lblStatus.TabIndex = 4;
			this.m_lblStatus.Text = "Status";
			this.m_lblStatus.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_pic1
			// 
			this.m_pic1.ErrorImage = null;
			this.m_pic1.Image = global::BriroTra.Properties.Resources.landeza;
			this.m_pic1.InitialImage = null;
			this.m_pic1.Location = new System.Drawing.Point(3, 1);
			this.m_pic1.Margin = new System.Windows.Forms.Padding(0);
			this.m_pic1.Name = "m_pic1";
			this.m_pic1.Size = new System.Drawing.Size(239, 55);
			this.m_pic1.TabIndex = 5;
			this.m_pic1.TabStop = false;
			this.m_pic1.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_timer1
			// 
			this.m_timer1.Interval = 56;
			this.m_timer1.Tick += new System.EventHandler(this.m_timer1_Tick);
			// 
			// m_pan1
			// 
			this.m_pan1.Controls.Add(this.m_lblVersion);
			this.m_pan1.Controls.Add(this.m_lblTitle);
			this.m_pan1.Controls.Add(this.m_lblCompany);
			this.m_pan1.Location = new System.Drawing.Point(243, 1);
			this.m_pan1.Margin = new System.Windows.Forms.Padding(4);
			this.m_pan1.Name = "m_pan1";
			this.m_pan1.Size = new System.Drawing.Size(431, 119);
			this.m_pan1.TabIndex = 6;
			this.m_pan1.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblVersion
			// 
			this.m_lblVersion.AutoSize = true;
			this.m_lblVersion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblVersion.Location = new System.Drawing.Point(185, 86);
			this.m_lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblVersion.Name = "m_lblVersion";
			this.m_lblVersion.Size = new System.Drawing.Size(30, 29);
			this.m_lblVersion.TabIndex = 3;
			this.m_lblVersion.Text = "A";
			this.m_lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_lblVersion.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblTitle
			// 
			this.m_lblTitle.AutoSize = true;
			this.m_lblTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblTitle.Location = new System.Drawing.Point(183, 44);
			this.m_lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblTitle.Name = "m_lblTitle";
			this.m_lblTitle.Size = new System.Drawing.Size(36, 35);
			this.m_lblTitle.TabIndex = 2;
			this.m_lblTitle.Text = "A";
			this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_lblTitle.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblCompany
			// 
			this.m_lblCompany.AutoSize = true;
			this.m_lblCompany.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblCompany.Location = new System.Drawing.Point(180, 4);
			this.m_lblCompany.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lblCompany.Name = "m_lblCompany";
			this.m_lblCompany.Size = new System.Drawing.Size(47, 44);
			this.m_lblCompany.TabIndex = 1;
			this.m_lblCompany.Text = "A";
			this.m_lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_lblCompany.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// SplashForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(683, 190);
			this.ControlBox = false;
			this.Controls.Add(this.m_pan1);
			this.Controls.Add(this.m_pic1);
			this.Controls.Add(this.m_lblStatus);
			this.Controls.Add(this.m_pbar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(683, 190);
			this.Name = "SplashForm";
			this.Opacity = 0.01D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashForm";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplashForm_FormClosing);
			this.Load += new System.EventHandler(this.SplashForm_Load);
			this.Click += new System.EventHandler(this.SplashForm_Click);
			((System.ComponentModel.ISupportInitialize)(this.m_pic1)).EndInit();
			this.m_pan1.ResumeLayout(false);
			this.m_pan1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
