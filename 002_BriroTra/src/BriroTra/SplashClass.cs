using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;




namespace BriroTra
{
	/// <summary>
	/// Static front end that runs one splash form on its own STA thread with its own message loop.
	/// Setters called from other threads are marshalled onto that thread with Invoke.
	/// </summary>
	internal class SplashClass
	{

			private static Form m_frmSplash = null;         // instance of our form
			private static ISplashForm m_ifaceSplash = null;         // instance of our form interface
			private static Thread m_thrdSplash = null;         // thread in which the splash form runs
			private static string m_strStatus = string.Empty; // Initial status message (if any)
														//  necessary because we set status below 
														//  before m_frmSplash exists.
			private static int m_s32Percentage = 0;
			private static ManualResetEvent m_evtShown = new ManualResetEvent( false );
			private static int m_s32X = 100;
			private static int m_s32Y = 100;


			private delegate void delhStatus( string strStatus );
			private delegate void delhPercentage( int s32Percentage );
			private delegate void delhPosition( string strPosition );

			public static void Show( System.Type typSplashForm )
			{
				// Only one splash thread at a time. A second Show while one is running does
				// nothing.
				if ( m_thrdSplash != null )
					return;

				if ( typSplashForm == null )
					throw new System.Exception( "typSplashForm is null" );

				// The form is created on the new thread, so its handle and message loop belong to
				// that thread and not to the caller.
				m_thrdSplash = new Thread( new ThreadStart( delegate{
						CreateInstance( typSplashForm );
						Application.Run( m_frmSplash );
						return;
					} ) );      // create a thread

				m_thrdSplash.IsBackground = true;                 // Very important.  Certain situations
															//  (int32erev typ errors) may prevent explicit closing of
															//  the splash screen, and this makes sure that it
															//  won't prevent app termination.

				m_thrdSplash.SetApartmentState( ApartmentState.STA ); // m_thrdSplash runs on single
																//  threaded apartment
				m_thrdSplash.Start();                                   // start it
				// The caller goes on only once the splash is up: two threads building forms at
				// once measure text together, which Mono's libgdiplus does not survive.
				m_evtShown.WaitOne( 5000 );
				return;
			}
			/*-----------------------------------------------------------------*/

			public static string Status
			{
				set
				{
					// Until the form exists the value is only stored, and CreateInstance applies
					// it once the form is built.
					if ( m_ifaceSplash == null || m_frmSplash == null )
					{
						m_strStatus = value;
						return;
					}
					// Invoke blocks until the splash thread has run the delegate. Any exception
					// from it is ignored, so a status update never stops the caller.
					try { m_frmSplash.Invoke( new delhStatus( delegate( string str )
					{
						m_ifaceSplash.StatusSet( str );
						return;
					} ), new object[] { value } ); }
					catch {}
				}
			}
			/*-----------------------------------------------------------------*/


			public static int Percentage
			{
				set
				{
					if ( m_ifaceSplash == null || m_frmSplash == null )
					{
						m_s32Percentage = value;
						return;
					}
					try { m_frmSplash.Invoke( new delhPercentage( delegate( int s32Percentage )
					{
						m_ifaceSplash.PercentageSet( s32Percentage );
						return;
					} ), new object[] { value } ); }
					catch {}
				}
			}
			/*-----------------------------------------------------------------*/

			public static string Position
			{
				set
				{
					// Takes "x,y". Fewer than two parts are ignored, and a non-numeric part throws
					// from Convert.ToInt32. For example, "250,80" gives X 250 and Y 80.
					if ( m_thrdSplash == null || m_frmSplash == null )
					{
						string[] straCoordinates = null;
						string s = value;
						straCoordinates = s.Split( ',' );
						if ( straCoordinates.Length > 1 )
						{
							m_s32X = Convert.ToInt32( straCoordinates[ 0 ] );
							m_s32Y = Convert.ToInt32( straCoordinates[ 1 ] );
						}
						return;
					}
					try { m_frmSplash.Invoke( new delhPosition( delegate (string str)
					{
						m_ifaceSplash.PositionSet(str);
						return;
					} ), new object[] { value }); }
					catch {}
				}
			}
			/*-----------------------------------------------------------------*/


			public static void Close()
			{
				if ( m_thrdSplash == null || m_frmSplash == null )
					return;

				// fade out, have form close itself
				// have form invoke itself because a form can't close itself from
				// a different thread

				try
				{
					m_frmSplash.Invoke( new MethodInvoker( m_frmSplash.Close ) );
				}
				catch ( System.Exception ) {}

				// Both references are cleared even if Invoke failed, so a later Show starts a
				// fresh thread.
				m_thrdSplash = null;                              // indicate thread is dead
				m_frmSplash = null;    // indicate the form is gone
				return;
			}
			/*-----------------------------------------------------------------*/

			private static void CreateInstance( System.Type FormType )
			{
				// use reflection to create instance of the form
				// BindingFlags parameter tells us its a private contstructor

				object frm = FormType.InvokeMember(
					null, // use default constructor
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
						BindingFlags.CreateInstance | BindingFlags.DeclaredOnly,
					null, null, null );

				// Both casts must succeed: the type has to be a Form that also implements
				// ISplashForm.
				m_frmSplash = frm as Form;                   // is the form a regular form class?
				m_ifaceSplash = frm as ISplashForm;     // is status changeable?
				if ( m_frmSplash == null )
					throw new System.Exception(
						"Splash Screen must inherit from System.Windows.Forms.Form" );

				if ( m_ifaceSplash == null )
					throw new System.Exception( "must implement interface ISplashForm" );

				// splash up with initial values
				if ( !string.IsNullOrEmpty( m_strStatus ) )
					m_ifaceSplash.StatusSet( m_strStatus );  // can't do in constructor

				// A stored 0 is never replayed, so the bar stays hidden until a value above 0
				// arrives.
				if ( m_s32Percentage != 0 )
					m_ifaceSplash.PercentageSet( m_s32Percentage );     // can't do in constructor

				m_frmSplash.Shown += delegate { m_evtShown.Set(); };

				// The stored position is applied before Load runs. Load moves the form again when
				// a main-window rectangle is known.
				m_frmSplash.Top  = m_s32Y;
				m_frmSplash.Left = m_s32X;
				return;
			}
			/*-----------------------------------------------------------------*/

	}
}
