/*
 * Blends a queue of image files into one 24-bit composite and saves it in the chosen format.
 * Create stores the settings and sizes a lock rectangle from Globals.QUsb's image dimensions. It
 * then runs WorkerThreadFunction either inline or on a below-normal background thread. The worker
 * copies the first file into a byte buffer scaled by its percentage, adds each later file's scaled
 * values into that buffer with saturation, and saves the buffer as a new bitmap. CompositePath
 * exposes the saved file's path afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace GartaBex
{
	//*************************************************************
	//*************************************************************
	//*** Class used for creating composite from multiple files ***
	//*************************************************************
	//*************************************************************

	class MultiFileCompositeCreation
	{
		string	m_imageFormat			= string.Empty;
		string	m_destinationFolder		= string.Empty;
		string m_compositeFileRootName = string.Empty;
		string	m_compositePath			= string.Empty;

		/// <summary>
		/// The caller's queue itself is stored, so the worker's dequeues leave it empty once a
		/// composite has been made.
		/// </summary>
		Queue<ImageFileInfo>	m_imageFileInfo;

		Rectangle m_rectBmap;					// Rectangle for bitmap

		//*******************
		//*******************
		//*** Constructor ***
		//*******************
		//*******************

		public MultiFileCompositeCreation()
		{
		}

		//******************************
		//******************************
		//*** Method invoked by user ***
		//******************************
		//******************************

		public
		void
		Create(		string					compositeFileRootName,			// Root name of file w/o extension
					string					destinationFolder,				// Folder where final composite file will be written to
					string					imageFormat,					// Extension for image format
					Queue<ImageFileInfo>	imageFileInfo,					// Queue of image files and how much each will contribute
					bool					createInWorkerThread )			// Should work be done in GartaBex's main thread or a worker thread?
		{
			m_compositeFileRootName = compositeFileRootName;
			m_destinationFolder		= destinationFolder;
			m_imageFormat			= imageFormat;
			m_imageFileInfo			= imageFileInfo;

			Point		topLeft = new Point();
			// Every source file is locked with this rectangle, so each must be at least this width
			// and height.
			Size		size	= new Size( Globals.QUsb.m_s32ImageWidth, Globals.QUsb.m_s32ImageHeight );

			m_rectBmap = new Rectangle( topLeft, size );

			Trace.WriteLine( string.Format( "MultiFileCompositeCreation dest folder: {0}.", m_destinationFolder ) );
			Trace.WriteLine( string.Format( "MultiFileCompositeCreation image format: {0}.", imageFormat ) );

			foreach( ImageFileInfo ifi in m_imageFileInfo )
			{
				Trace.WriteLine( string.Format( "MultiFileCompositeCreation source: path = {0}.", ifi.path ) );
			}

			// With a worker thread, Create returns before the file is saved, so CompositePath may
			// still be empty when read right after.
			if( createInWorkerThread )
			{
				Thread compositeThread = new Thread( WorkerThreadFunction )
				{
					Name			= "MultiFileCompositeCreation",
					IsBackground	= true,
					Priority		= ThreadPriority.BelowNormal
				};
				compositeThread.Start();
			}
			else
			{
				WorkerThreadFunction();
			}
		}

		//********************************
		//********************************
		//*** Method for worker threat ***
		//********************************
		//********************************

		unsafe
		void
		WorkerThreadFunction()
		{
			// This sizing matches the copied rows, each padded to a multiple of four bytes.
			byte[] buffer = new byte[( ( Globals.QUsb.m_s32ImageWidth * 3 + 3 ) & ~3 ) * Globals.QUsb.m_s32ImageHeight];		// Composite memory

			//*** First add to current result ***

			ImageFileInfo ifi = m_imageFileInfo.Dequeue();

			string	path = ifi.path;

			Bitmap			bmp			= new Bitmap( path );
			BitmapData		bmpData		= bmp.LockBits( m_rectBmap, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb );
			IntPtr			SourceF1	= bmpData.Scan0;
			int				bufferSize	= Math.Abs( bmpData.Stride ) * bmp.Height;

			Marshal.Copy( SourceF1, buffer, 0, bufferSize );

			fixed ( byte* pResultScan0 = buffer )
			{
				// Scales every byte, row padding included, by the first file's percentage using
				// integer division; a byte of 200 at colorMagnitude 50 becomes 100.
				for( int i = 0; i < buffer.Length; i += 1 )		// Notice - in this case we increment by 1.
				{
					pResultScan0[i] = (byte)( ( pResultScan0[i] * ifi.colorMagnitude ) / 100 );
				}
			}

			//*** Now deal with the next file ***

			while( m_imageFileInfo.Count > 0 )
			{
				// Each remaining queued file is read here in turn.
				ifi = m_imageFileInfo.Dequeue();

				Trace.WriteLine( string.Format( "MultiFileCompositeCreation source: path = {0}.", ifi.path ) );

				Bitmap			bmp2		= new Bitmap( ifi.path );
				Trace.WriteLine( string.Format( "Bitmap: w = {0}, h = {1}.", bmp2.Width, bmp2.Height ) );
				BitmapData		bmpData2	= bmp2.LockBits( m_rectBmap, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb );
				IntPtr			SourceF2	= bmpData2.Scan0;
				int				bufferSize2	= Math.Abs( bmpData2.Stride ) * bmp2.Height;
				byte[]			buffer2		= new byte[bufferSize2];

				Marshal.Copy( SourceF2, buffer2, 0, bufferSize2 );
				fixed ( byte* pBuffer2 = buffer2 )
				{
					// Only the byte at offset 1 of each 3-byte step is scaled and added; offsets 0
					// and 2 keep the first file's values.
					int j = 1;		// Blue value
					for( int i = 0; i < bufferSize2; i += 3 )
					{
						// The scaled byte is written back into buffer2 before being summed; with
						// 180 already in the composite and 200 at magnitude 50, 180 + 100 = 280 is
						// stored as 255.
						pBuffer2[j] = (byte)( ( pBuffer2[j]  * ifi.colorMagnitude ) / 100 );

						// The sum is clamped at 255.
						buffer[i + 1] = (byte)Math.Min( 255, buffer[i + 1] + pBuffer2[j] );

						j += 3;
					}
				}

				bmp2.UnlockBits( bmpData2 );
			}

			Trace.WriteLine( string.Format( "{0} - Saving image.", Environment.TickCount / 1000f ) );

			// The result bitmap has the same size and pixel format as the lock rectangle, so the
			// composite buffer copies into it byte for byte; for a width of 101, each row takes
			// 101 * 3 = 303 bytes, rounded up to 304.
			Bitmap					bmpR	= new Bitmap( Globals.QUsb.m_s32ImageWidth, Globals.QUsb.m_s32ImageHeight, PixelFormat.Format24bppRgb );
			BitmapData				bmpDataR= bmpR.LockBits( m_rectBmap, System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb );
			Marshal.Copy( buffer, 0, bmpDataR.Scan0, buffer.Length );
			bmpR.UnlockBits( bmpDataR );

			//*** Get format string and properties ***

			ImageFormat	iFormat			= ImageFormat.Jpeg;
			string		extension		= ".jpg";
			bool		propertiesNeeded= false;

			// Unrecognised names fall through to JPEG; only TIFF and JPEG get the description
			// properties before saving.
			switch( m_imageFormat )
			{
				case "Bitmap":
					iFormat		= ImageFormat.Bmp;
					extension	= ".bmp";
					break;

				case "Gif":
					iFormat		= ImageFormat.Gif;
					extension	= ".gif";
					break;

				case "Png":
					iFormat		= ImageFormat.Png;
					extension	= ".png";
					break;

				case "Tiff":
					iFormat			= ImageFormat.Tiff;
					extension		= ".tif";
					propertiesNeeded= true;
					break;

				case "Wmf":
					iFormat		= ImageFormat.Wmf;
					extension	= ".wmf";
					break;

				case "Jpeg":
				default:
					iFormat		= ImageFormat.Jpeg;
					extension	= ".jpg";
					propertiesNeeded= true;
					break;
			}

			string	description = "Manually-created composite, WHITE, F1" ;
			// Joins the folder and root name with a backslash and adds the format's extension, so
			// root "scan" with "Png" gives "scan.png" in that folder.
			m_compositePath = m_destinationFolder + "\\" + m_compositeFileRootName + extension;

			Trace.WriteLine( string.Format( "Saving composite image to {0}.", m_compositePath ) );

			if( propertiesNeeded )
			{
				ImageLibClass.PropertiesCreate( bmpR, description );
			}

			bmpR.Save( m_compositePath, iFormat );
			Program.Log(LogNum.NUM_2100, string.Format("Saved composite image to {0}.", m_compositePath));
		}

		/// <summary>
		/// Returns the empty string until the worker has built the save path.
		/// </summary>
		public string	CompositePath
		{
			get
			{
				return m_compositePath;
			}
		}
	}
}
