/*
 * Shows a small, pale-yellow, always-on-top tool window with a single status line. It implements
 * ISplashForm, so SplashClass can host it in place of SplashForm and push status text and position
 * into it. On load it centres itself over the main window rectangle in Globals.strWinXYWH, clipped
 * to the viewable screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;




namespace BriroTra
{
	public class TransientStatusForm : System.Windows.Forms.Form, ISplashForm
	{
			private System.ComponentModel.IContainer components;		// needed for Dispose

		// Form controls:
		private Label m_lblStatus;
		private Timer timer1;



			public TransientStatusForm()
			{
				InitializeComponent();
				timer1.Enabled = true;
			}

			#region ISplashForm Members

			void ISplashForm.StatusSet(string strStatus)
			{
				m_lblStatus.Text = strStatus;
			}
			/*-----------------------------------------------------------------*/



			#endregion

			#region Events

			private void TransientStatusForm_Load( object sender, EventArgs e )
			{
				Rectangle rectWin = new Rectangle();

				// With no stored main window rectangle, the form keeps the location given by its
				// start position.
				if ( Globals.strWinXYWH.Length < 1 )
					return;

				string[] astrWinXYWH = null;

				// Expects "x,y,width,height"; with fewer than four parts the rectangle stays at
				// 0,0 with zero size before centring.
				astrWinXYWH = Globals.strWinXYWH.Split( ',' );
				if ( astrWinXYWH.Length > 3 )
				{
					rectWin.X      = Convert.ToInt32( astrWinXYWH[ 0 ] );
					rectWin.Y      = Convert.ToInt32( astrWinXYWH[ 1 ] );
					rectWin.Width  = Convert.ToInt32( astrWinXYWH[ 2 ] );
					rectWin.Height = Convert.ToInt32( astrWinXYWH[ 3 ] );
				}
				// Each axis is shifted by half of the size difference, so a 1000-pixel-wide main
				// window at x=0 and a 400-pixel-wide form give x=300.
				rectWin.X += ( rectWin.Width - Width ) / 2;  // Should change X and Y so that the splash
				rectWin.Y += ( rectWin.Height - Height ) / 2; //  form is centered within the other window.

				rectWin.Intersect( Globals.rectScreenViewable );  // If we are off-screen, incline ourselves
															//  to be onscreen.

				BoundsSpecified bsLocationOnly = BoundsSpecified.Location;
				// Only the location is applied, so the designer's client size is kept.
				SetBounds( rectWin.X, rectWin.Y, 0, 0, bsLocationOnly );
			}
			/*-----------------------------------------------------------------*/

		#endregion

			void ISplashForm.PercentageSet( int s32Percent )
			{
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

		private void timer1_Tick(object sender, EventArgs e)
		{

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
			this.m_lblStatus = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// m_lblStatus
			// 
			this.m_lblStatus.AutoSize = true;
			this.m_lblStatus.Location = new System.Drawing.Point(88, 30);
			this.m_lblStatus.Name = "m_lblStatus";
			this.m_lblStatus.Size = new System.Drawing.Size(0, 13);
			this.m_lblStatus.TabIndex = 0;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// TransientStatusForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(367, 80);
			this.ControlBox = false;
			this.Controls.Add(this.m_lblStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TransientStatusForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.TransientStatusForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
