/*
 * Runs a capture loop that keeps three pinned raw frame buffers queued with asynchronous reads on
 * the shared Globals.QUsb device. It waits on them in rotation and turns each completed
 * one-byte-per-pixel Bayer frame into a 32-bit B,G,R,A image. It then raises an event naming the
 * buffer that is ready. Setting u32BmapBufLength allocates and pins the buffers and must happen
 * before RunLoop can queue any read, and each device call is wrapped in Globals.mutxQUsb. Frame
 * timing and byte counts feed two moving averages whose FPS and data-rate text travels with each
 * event. In long-exposure mode green values are summed per pixel across frames, and the event
 * fires once per Globals.s32LongExposureCount frames.
 */
using System;
using System.Security.Permissions;
using System.Threading;
using System.Runtime.CompilerServices;
using System.IO;                 // for BinaryWriter
using System.Drawing.Imaging;	// for bitmaplockbits
using System.Runtime.InteropServices;   // for intptr

namespace LumaView {
    /// <summary>
    /// RunLoop writes the public arrays and flags below on the capture thread, and event handlers
    /// and other callers read or set them from outside.
    /// </summary>
    public class BufferGetterClass {
      /// <summary>
      /// Number of raw buffers, colour buffers and read transactions kept in rotation; RunLoop's
      /// switch statements map only slots 0, 1 and 2 to buffer events, so a larger value also needs
      /// new event cases there.
      /// </summary>
      public const int FRAME_COUNT = 3;

      private delgBufferGetterEvent m_delgBufferGetterEvent;
      /// <summary>
      /// Set only by the ynStreamStop setter; RunLoop turns it into m_ynStreamActive = false on its
      /// next pass while streaming.
      /// </summary>
      private bool m_ynStreamStopRequest;

      /// <summary>
      /// While false RunLoop only sleeps in 200 ms steps, so outside code sets it to true to start
      /// streaming.
      /// </summary>
      public bool m_ynStreamActive;
      /// <summary>
      /// Per-slot state: RunLoop marks a slot WRITING when its read is queued and READABLE once the
      /// frame has been converted into the matching colour buffer.
      /// </summary>
      public E_BUF_STATE[] m_aeBuff1State = new E_BUF_STATE[BufferGetterClass.FRAME_COUNT * 2];
      /// <summary>
      /// Raw frames from the device, one byte per pixel, each pinned through m_agchPinned so the
      /// driver can write straight into it.
      /// </summary>
      public byte[][] m_apu8Frame = new byte[BufferGetterClass.FRAME_COUNT][];
      /// <summary>
      /// Rendered frames, four bytes per pixel in B,G,R,A order, which is the in-memory layout of
      /// Format32bppArgb.
      /// </summary>
      public byte[][] m_apu8ColorBuf = new byte[BufferGetterClass.FRAME_COUNT][];
      public bool m_ynStillReadRequest;
      /// <summary>
      /// When true, the next loop pass resets both moving averages and the byte total; RunLoop sets
      /// it after every (re)queue of reads.
      /// </summary>
      public bool m_ynRunningAvgsClear;
      public PixelFormat m_ePixmapFormat;

      /// <summary>
      /// Pixel count of one frame, which is also the byte length of each raw frame and of every
      /// expected transfer; zero keeps RunLoop idle.
      /// </summary>
      private UInt32 m_u32FramePixelCount;
      /// <summary>
      /// Length of the transaction-id array that RunLoop allocates when it queues reads; the
      /// u32BmapBufLength setter sets it to FRAME_COUNT.
      /// </summary>
      private int m_s32AsyncCount;
      /// <summary>
      /// Per-pixel running sum of green values across the frames of one long exposure, indexed by
      /// pixel.
      /// </summary>
      private int[] m_as32AccumulaterBuffer ;  //a Buffer of ints to hold accumulated loing exposure
      /// <summary>
      /// Copy of Globals.ynLongExposure refreshed once per frame before conversion, so a mode
      /// change takes effect at a frame boundary.
      /// </summary>
      bool m_ynLongExposure ;
      /// <summary>
      /// Starts true so the first long-exposure frame sums from zero; conversion clears the
      /// accumulator and then this flag on the first pixel after it is set.
      /// </summary>
      bool m_ynClearAccumulator = true;
      /// <summary>
      /// Count of completed frames, shown as the first number of each status message.
      /// </summary>
      int m_s32Iterations;
      /// <summary>
      /// Frames summed so far in the current long exposure; reset to zero when it reaches
      /// Globals.s32LongExposureCount.
      /// </summary>
      public int m_s32ExposureCount;
      /// <summary>
      /// When set, the next completed raw frame is written to a fixed disk file and the flag is
      /// cleared.
      /// </summary>
      public bool m_ynRawData;
      /// <summary>
      /// Holds the frame interval in seconds, or its moving average when floating averages are
      /// enabled.
      /// </summary>
      private double dfpIntervalMS;

      // use a LIFO stack to hold time per frame from frame to frame
      // the size of the queue determines how many frames we average over to get the FPS
      private MovingAverageClass maSecsPerFrame = new MovingAverageClass(30);

      /// <summary>
      /// One pinned handle per raw buffer; AddrOfPinnedObject on these gives the address handed to
      /// ReadDataAsync.
      /// </summary>
      GCHandle[] m_agchPinned = new GCHandle[FRAME_COUNT];
      /// <summary>
      /// Marks which handles are allocated, so each one is freed exactly once, either before
      /// reallocation or when the thread is aborted.
      /// </summary>
      bool[] m_aynGchAlloced = new bool[FRAME_COUNT];

      // use a LIFO stack to keep track of the data transfer rate
      private MovingAverageClass maDataRate = new MovingAverageClass(30);
      /// <summary>
      /// Sum of the green value of every pixel in the last frame converted by ColorConversion.
      /// </summary>
      private long m_greenByteSum;
      /// <summary>
      /// Divisor for the green average, set by ColorConversion to one less than the bitmap pixel
      /// count.
      /// </summary>
      private int m_bitmapPixelCount; 
      /// <summary>
      /// Read once when the object is constructed; they choose which row parity and which column
      /// parity hold each colour of the mosaic, so a later settings change needs a new instance.
      /// </summary>
      private bool m_ynLineStartOdd = LumaView.Properties.Settings.Default.ynLineStartsOdd, m_ynColumnStartsOdd = LumaView.Properties.Settings.Default.ynColumnStartsOdd ;
      private bool m_ynLumiance = LumaView.Properties.Settings.Default.ynLumianceConversion;

      /// <summary>
      /// Handlers are invoked on the thread that runs RunLoop.
      /// </summary>
      public event delgBufferGetterEvent pfncBufferGetterEvent
        {
            // Synchronized takes a lock on this instance, so adding and removing handlers from
            // other threads do not interleave.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delgBufferGetterEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delgBufferGetterEvent -= value; }
        }

        /// <summary>
        /// Integer division, for example a green sum of 38,400,000 over 307,199 gives 125; until
        /// ColorConversion has run the divisor is zero and reading this throws
        /// DivideByZeroException.
        /// </summary>
        public int averageGreenComponentPixelIntensity { get { return (int)(m_greenByteSum / m_bitmapPixelCount); } }
        /// <summary>
        /// Reciprocal of the mean seconds per frame, so an average of 0.04 s reports 25 frames per
        /// second.
        /// </summary>
        public double AverageFrameRate { get { return 1.0f/maSecsPerFrame.Average; } }

	  /// <summary>
	  /// Setting the pixel count (re)allocates every per-frame buffer; for 640 x 480 that is
	  /// 307,200 raw bytes, 1,228,800 colour bytes and 307,200 accumulator ints per slot.
	  /// </summary>
	  public UInt32 u32BmapBufLength  { get {return m_u32FramePixelCount;}
        set	      {
		  m_u32FramePixelCount = value;
		  Int32 s32FrameRenderByteCount;
		  Int32 i;

        // Four output bytes per pixel: blue, green, red and alpha.
        s32FrameRenderByteCount = (Int32)m_u32FramePixelCount * 4;

        // A new array starts at all zeros, so the long-exposure sum restarts whenever the size is
        // set.
        m_as32AccumulaterBuffer = new Int32[m_u32FramePixelCount];

		  for (i = 0; i < FRAME_COUNT; i++)
		  {
			  //// Use .NET garbage collection for buffer allocation
			  //// C# garbage collection normally only allocates managed memory not
			  //// unmanaged like the USB driver buffer.  Weird stuff can happen if
			  //// we destroy a buffer the driver still has a copy to write to :-(
			  //// We can use the Marshal::AllocHGlobal() call or a special Marshal object
			  //// to keep C# from deallocating our buffer while the driver thinks it still exists
			   if (m_aynGchAlloced[i])
			   {
				   // The old pin is released before the array is replaced, so the old buffer is no
				   // longer held in place and can be collected.
				   m_agchPinned[i].Free();
			   }
			   m_apu8Frame[i] = new byte[m_u32FramePixelCount];

			  // Lock the byte array buffer to make sure it doesn't move around in memory
			  // This will be used to pass an IntPtr into the GrabFrame() method
			  // The IntPtr acts like a marshaled pointer to a buffer that the unmanaged
			  // USB2.0 driver can write data to - no copy required 
			  m_agchPinned[i] = GCHandle.Alloc(m_apu8Frame[i],GCHandleType.Pinned);
			  m_aynGchAlloced[i] = true;

			  m_apu8ColorBuf[i]  = new byte[s32FrameRenderByteCount];

		  }
		  // Gives RunLoop one transaction id per buffer slot.
		  m_s32AsyncCount = FRAME_COUNT ;

	  }
      }

      ~BufferGetterClass()
      {

      }

      /// <summary>
      /// Whatever value is assigned, the stop request becomes true; the STREAMING_BEING_STOPPED
      /// event and log entry come before RunLoop has drained its reads.
      /// </summary>
      public bool ynStreamStop{ set{ m_ynStreamStopRequest = true;
				this.BufferGetterEvent(new BufferGetterEventArgs(E_BUF_EVENTS.STREAMING_BEING_STOPPED, "Stopping async data fetch"));
                Program.Log(3550, "Stream stop requested");
      } }
      /// <summary>
      /// No buffers are allocated here; u32BmapBufLength must be set before RunLoop leaves its idle
      /// wait.
      /// </summary>
      public BufferGetterClass()
        {
            // clear nGCHandleAllocated flags
            for (int i = 0; i < FRAME_COUNT; i++)
		  {
              m_aynGchAlloced[i] = false ;
		  }
        }

    /// <summary>
    /// Capture thread body: reopens the device, queues one read per buffer, then for each slot
    /// waits for completion, requeues it, updates statistics, converts the frame and raises an
    /// event, advancing slot 0, 1, 2, 0. It returns only when SetTimeout fails or the thread is
    /// aborted, and only ThreadAbortException is caught, so any other exception leaves RunLoop.
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
	public void RunLoop()
	{
		int s32OuterLoop = 0;
		int s32FrameCount = 0;
		int s32CurrentBuffer = 0;
        int s32EndTick = 0;
        int s32StartTick = 0;
        uint u32BytesRead = 0;
        UInt64 u64TotalByteCount = 0;
        E_BUF_EVENTS eBufferEvent = E_BUF_EVENTS.IDLE;
        byte[] u8AsyncTransId = null;
        double d_datarate;
		double d_totalmeg;
		bool reading_requested = true ;
        bool ynResult;
        bool AVGframeRateAsRunningAvg = true;
        bool bRunning_FlagAVG;
        string msg = string.Empty;
        string msg2;
	        string msg_detail = string.Empty;
	        ulong m_TRC_asyncmsgcounter =0;
	        ulong reportAyncErrShort = 0;
	        ulong reportAyncErrZero = 0;
	        ulong reportAyncErrError = 0;
	        ulong reportAyncErrTotal = 0;
        // A fixed culture keeps the fail-rate text using a period as the decimal separator
        // whatever the machine's locale.
        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");

        // Set by a failed or short AsyncWait; the next pass reopens the device and requeues every
        // buffer.
        bool ynAsyncError = false;
		
		// Closing before opening restarts a camera that may have been left open.
		Globals.QUsb.Close() ;
		Globals.QUsb.Open() ;

		// start with a clean slate, restart an open camera
        Program.Log(1900, "BufferGetter thread started");

	    m_ePixmapFormat = PixelFormat.Format32bppArgb ;


		  while (true)
		  {
             // Recovery path: reopening the device drops its outstanding transfers, so all
             // counters and ids are reset and reading_requested forces a fresh set of reads.
             if (ynAsyncError)
             {
                 ynAsyncError = false;
                 Globals.QUsb.Close();
                 Globals.QUsb.Open();
                 s32OuterLoop = 0;
                 s32FrameCount = 0;
                 s32CurrentBuffer = 0;
                 s32EndTick = 0;
                 s32StartTick = 0;
                 u32BytesRead = 0;
                 u64TotalByteCount = 0;
                 eBufferEvent = E_BUF_EVENTS.IDLE;
                 u8AsyncTransId = null;
                 reading_requested = true;
                 AVGframeRateAsRunningAvg = true;
                 msg = string.Empty;
              }
			  try
			  {
		            // Idle until streaming is switched on; the sleep keeps the loop from spinning.
		            if (!m_ynStreamActive)
		            {
                        Program.Log(6630, "(1)m_ynStreamActive == false");
		                Thread.Sleep(200);
		                continue;
		            }

		            // True on the first pass and after each error reset; this block queues
		            // FRAME_COUNT reads before any wait happens.
		            if (reading_requested)
		            {

		               // in case I put in a call to stop reading from the C# side
		               if (m_u32FramePixelCount == 0)
		               {
		                   Thread.Sleep(200);
		                   continue;
		               }
		                reading_requested = false;
		                // Indexed by slot; each entry holds the id returned by the read queued
		                // into that slot.
		                u8AsyncTransId = new byte[m_s32AsyncCount];

			            // Re-read each time reads are queued, so a settings change applies after
			            // the next restart or error reset.
			            AVGframeRateAsRunningAvg = LumaView.Properties.Settings.Default.ynMicroscopeFloatingAverages;

					    // The timeout comes from settings; on failure the break leaves the while
					    // loop and RunLoop returns.
					    if (!Globals.QUsb.SetTimeout( (UInt32)LumaView.Properties.Settings.Default.s32QUsbTimeout ))
				            {
					            msg2 = "TimeoutSet_yn() failed - " + Globals.QUsb.LastError_str();
                                Program.Log(6610, msg2);
					            break;
				            }
				      

                        if (!Globals.ynLongExposure)
                        {
		                    //// Sort out the USBxx versus QUSB1.2 issue - this is ugly, stealthy, was not
		                    //// in the original specs and hurts the firmware upgrade path.
		                    m_ePixmapFormat = PixelFormat.Format32bppArgb;
                        }
                        else
                        {
		                    m_ePixmapFormat = PixelFormat.Format32bppArgb;
                        }

		                    // Start and end both begin at now, so the first interval is measured
		                    // from queuing to the first completed frame.
		                    s32StartTick = Environment.TickCount;
		                    s32EndTick = s32StartTick;

            s32FrameCount = 0;

		                    // Queues a read into each pinned buffer in order 0, 1, 2; a failed
		                    // request stops queuing the rest.
		                    for (; s32FrameCount < FRAME_COUNT; s32FrameCount++)
		                    {
			                    u32BytesRead = m_u32FramePixelCount;
                                Globals.mutxQUsb.WaitOne();
                                // u32BytesRead goes in as the requested length, one byte per
                                // pixel, and the transaction id comes back in the slot's entry.
                                ynResult = Globals.QUsb.ReadDataAsync(m_agchPinned[s32FrameCount].AddrOfPinnedObject(), ref u32BytesRead, out u8AsyncTransId[s32FrameCount]);
                                Globals.mutxQUsb.ReleaseMutex();
                                // Counts queued reads; the stop and abort paths wait on this many
                                // transactions before tearing down.
                                s32OuterLoop++;
     					            if (!ynResult)
				                    {
				                        msg2 = "DataReadAsync_yn() failed - " + Globals.QUsb.LastError_str();
                                        Program.Log(6620, msg2);
				                        m_ynStreamActive = true;
				                        break;
				                    }
                                m_aeBuff1State[s32FrameCount] = E_BUF_STATE.WRITING;
		                    }

		                // Forces the moving averages and byte total to restart for the new set of
		                // reads.
		                m_ynRunningAvgsClear = true;

		                s32FrameCount = 0;

		            }


		            // Cleared here so the reset happens once per request.
		            if (m_ynRunningAvgsClear)
		            {
			            maSecsPerFrame.Reset();
			            maDataRate.Reset();
		                u64TotalByteCount = 0;
		                m_ynRunningAvgsClear = false;
		            }


		            // if it gets set to stop, stop or we will run forever
		            if (m_ynStreamStopRequest) {
			            m_ynStreamActive = false;
		            }


		            // we don't get to the rest of the loop until we request the 1st frame read
		            if (m_ynStreamActive)
		            {
                            Globals.mutxQUsb.WaitOne();
			                // Waits on the current slot's transaction; the other slots' reads stay
			                // queued.
			                ynResult = Globals.QUsb.AsyncWait(out u32BytesRead, u8AsyncTransId[s32FrameCount], 0);
                            Globals.mutxQUsb.ReleaseMutex();

                        m_TRC_asyncmsgcounter++;

			            // A transfer counts only if the call succeeded and delivered exactly one
			            // full frame; anything else triggers the error-reset path.
			            if (!ynResult || u32BytesRead != m_u32FramePixelCount)
			            {
				            msg_detail = "Error at AsyncWait(): ";
				            if (!ynResult)
				            {
					            msg_detail += "returned false, " + Globals.QUsb.LastError_str() + ". ";
                                reportAyncErrError++;
				            }
				            else
				            {
					            msg_detail += "returned true but ";
				            }
				            msg_detail += "u32BytesRead = " + u32BytesRead.ToString() + ". Expected " + m_u32FramePixelCount.ToString();
                            Program.Log(6630, msg_detail);

                            // The device is reopened at the top of the next pass instead of here.
                            ynAsyncError = true;

                            reportAyncErrTotal++;
                            if (u32BytesRead == 0)
			               {
			                   reportAyncErrZero++;
			               }
			               else
			               {
			                   reportAyncErrShort++;
			               }

			               // m_TRC_asyncmsgcounter counts every wait, so three resets in 1,000
			               // waits log a fail rate of 0.003000.
			               msg_detail = "Frame counts:" +
			                   Environment.NewLine + "  expected: " + m_TRC_asyncmsgcounter.ToString() +
			                   Environment.NewLine + "     short: " + reportAyncErrShort.ToString() +
			                   Environment.NewLine + "      zero: " + reportAyncErrZero.ToString() +
			                   Environment.NewLine + "     error: " + reportAyncErrError.ToString() +
			                   Environment.NewLine + "     reset: " + reportAyncErrTotal.ToString() +
			                   Environment.NewLine + " fail rate: " + ((double)reportAyncErrTotal / (double)m_TRC_asyncmsgcounter).ToString("F6", culture);
                           Program.Log(6630, msg_detail);
                           // Skips conversion and the event; the frame is lost and the reset
                           // starts on the next pass.
                           continue;
			            }



		                // Always true after the check above, which already sent every other case
		                // back to the top.
		                if (u32BytesRead == m_u32FramePixelCount)          // transfer completed
		                {
                            Globals.mutxQUsb.WaitOne();
                            try
                            {
                                u32BytesRead = m_u32FramePixelCount;
                                // Requeues a read into the slot just completed, so the slot keeps
                                // a pending read while the other two are waited on.
                                ynResult = Globals.QUsb.ReadDataAsync(m_agchPinned[s32FrameCount].AddrOfPinnedObject(), ref u32BytesRead, out u8AsyncTransId[s32FrameCount]);
                            }
                            catch (Exception e)
                            {
                                msg2 = "Async Read request exception = " + e.Message  ;
                    Program.Log(6640, msg2);
                            }
                            Globals.mutxQUsb.ReleaseMutex();
                            if (!ynResult)
                            {
                                msg2 = "ReadDataAsync() returned false - " + Globals.QUsb.LastError_str() ;
                    Program.Log(6650, msg2);

                                // A pending stop is honoured here because the continue skips the
                                // stop check further down.
                                if (m_ynStreamStopRequest)
                                {
                                    m_ynStreamActive = false;
                                }
                                continue;
                            }
			                m_s32Iterations++;


		                    //Update the frame rate - now using 1/avg time per frame over a running window

				                s32EndTick = Environment.TickCount;
			                // Tick difference converted to seconds; 33 ticks give 0.033 s, about
			                // 30.3 FPS.
			                dfpIntervalMS = (float)( (s32EndTick - s32StartTick) / 1000.0d );

				            // Two completions within the same tick give a zero interval; the data
				            // rate is then skipped to avoid dividing by zero.
				            if (dfpIntervalMS == 0.0d) {
					            d_datarate = 0.0d;
					            msg = "Frames = 0,";
					            bRunning_FlagAVG = true;
				            }
				            else {
                                // With floating averages on, the reported interval is the mean of
                                // the last 30 intervals instead of the latest one.
                                if (AVGframeRateAsRunningAvg)
					            {
					                // save each interval time measurement - one per each call
					                maSecsPerFrame.Insert((float)dfpIntervalMS);
		                            dfpIntervalMS = maSecsPerFrame.Average;
					            }
						            msg = string.Format("{0}  FPS: {1:0.0}, ",
							            m_s32Iterations.ToString(), 1.0d / dfpIntervalMS);

					            bRunning_FlagAVG = false;
				            }

		                   // Each completed frame adds one frame's worth of bytes to the running
		                   // total.
		                   u64TotalByteCount += m_u32FramePixelCount;
			              d_totalmeg = u64TotalByteCount / 1.048576E6;

			            if (!bRunning_FlagAVG) {
				            // Bytes per second in units of 1,048,576; a 1,310,720-byte frame every
				            // 0.05 s gives 25 MB/s.
				            d_datarate = m_u32FramePixelCount / dfpIntervalMS / 1.048576E6;
                            maDataRate.Insert((float)d_datarate);
				            msg += string.Format(" Data Rate: {0:0.00} MB / s,",
				            maDataRate.Average);
			            }

			            // Totals under 1024 MB are shown in MB, larger ones in GB.
			            if (d_totalmeg < 1024) {
				            msg += string.Format(" Bytes Transferred: {0:0.0} MB", d_totalmeg);
			            }
			            else {
				            msg += string.Format(" Bytes Transferred: {0:0.00} GB", d_totalmeg/1024);
			            }

     			            // When long exposure is switched on the accumulator is marked for
     			            // clearing, so summing starts from zero with this frame.
     			            if (m_ynLongExposure != Globals.ynLongExposure)
     			            {
				            if (Globals.ynLongExposure)
				            {

					            m_ynClearAccumulator = true;
				            }
				            m_ynLongExposure = Globals.ynLongExposure;
			            }

			            if (m_ynRawData)
			            {
                  // File.Open with FileMode.Create replaces any earlier dump, so only the latest
                  // requested frame is kept.
                  BinaryWriter fileWriter = new BinaryWriter(File.Open(@"C:\Lumaview.raw", FileMode.Create));
                      try
                      {
                        byte[] img = m_apu8Frame[s32FrameCount];
                        fileWriter.Write(img);
                        fileWriter.Close();
                      }
                      finally
                      {
                          if (fileWriter != null)
                          ((IDisposable)fileWriter).Dispose();
                      }
                             // send  m_apu8Frame[s32FrameCount] to a disk file

				            m_ynRawData = false;
			            }
			            
                        // Converts the raw frame of this slot into its colour buffer before the
                        // event tells listeners it is ready.
                        ColorConversion(s32FrameCount);



			            // Listeners may read m_apu8ColorBuf for this slot once it shows READABLE.
			            m_aeBuff1State[s32FrameCount] = E_BUF_STATE.READABLE;

			            // Slot numbers map one to one onto the three buffer-ready events.
			            switch(s32FrameCount) {
				            case 0:	eBufferEvent = E_BUF_EVENTS.BUFFER0_READABLE;	break;
				            case 1:	eBufferEvent = E_BUF_EVENTS.BUFFER1_READABLE;	break;
				            case 2:	eBufferEvent = E_BUF_EVENTS.BUFFER2_READABLE;	break;
			            }

                        // In long-exposure mode a frame is only added to the sum, and an event
                        // fires once the configured number of frames has been summed.
                        if (m_ynLongExposure)
			            {
  	                        m_s32ExposureCount++;
				            // With a count of 4, frames 1 to 3 only accumulate, and frame 4 raises
				            // a LAST_LONG event and marks the accumulator for clearing on the next
				            // frame.
				            if (m_s32ExposureCount >= Globals.s32LongExposureCount)
				            {
					            m_s32ExposureCount = 0;
					            m_ynClearAccumulator = true;
					            switch(s32FrameCount) {
						            case 0:	eBufferEvent = E_BUF_EVENTS.BUFFER0_LAST_LONG;	break;
						            case 1:	eBufferEvent = E_BUF_EVENTS.BUFFER1_LAST_LONG;	break;
						            case 2:	eBufferEvent = E_BUF_EVENTS.BUFFER2_LAST_LONG;	break;
					            }
				            }

				            // The flag is true here only after the count was reached, because
				            // conversion clears it on the frame where summing starts.
				            if (m_ynClearAccumulator)
				            {
                                msg += string.Format(", Extended: {0} images summed", Globals.s32LongExposureCount);
					            this.BufferGetterEvent(
						            new BufferGetterEventArgs(eBufferEvent, msg));
				            }
			            }

			            // Outside long exposure every completed frame raises its buffer-ready
			            // event.
			            if (!m_ynLongExposure)
			            {
				              	this.BufferGetterEvent(
				            	  new BufferGetterEventArgs(eBufferEvent, msg));
			            }

			            // now set up a new  capture before we break and rerun this
			            s32StartTick = s32EndTick;

			            // Advances to the next slot in rotation; after slot 2 it returns to slot
			            // 0.
			            s32FrameCount++;

			            if (s32FrameCount >= FRAME_COUNT) {
				            s32FrameCount = 0;
			            }
			            }



		            }

		            // Runs once after a stop: it waits out every queued read so the driver holds
		            // no pending writes into the buffers, then reports that streaming stopped.
		            if (!m_ynStreamActive)
		            {
			            // Counting s32OuterLoop down to zero keeps a later pass from draining
			            // again.
			            for (; s32OuterLoop > 0; s32OuterLoop--) {
                                    Globals.mutxQUsb.WaitOne();
				            Globals.QUsb.AsyncWait(out u32BytesRead, u8AsyncTransId[s32FrameCount], 0) ;
                                    Globals.mutxQUsb.ReleaseMutex();
				            s32FrameCount = (s32FrameCount + 1) % FRAME_COUNT;
			            }
			            // Later passes take the idle branch at the top, so this event is raised
			            // once per stop.
			            BufferGetterEvent(
				            new BufferGetterEventArgs(E_BUF_EVENTS.STREAMING_STOPPED, "Video stream stopped"));
		            }

		        }
		        catch (ThreadAbortException e)
		        {
                    // The runtime raises ThreadAbortException again when this block ends, so the
                    // thread ends after the cleanup below.
                    Program.Log(6620, "Buffer Getter Thread aborted - " + e.Message);

                    // Waits out the queued reads before unpinning so the driver no longer targets
                    // the buffers.
                    for (; s32OuterLoop > 0; s32OuterLoop--)
				    {
                        Globals.mutxQUsb.WaitOne();
					    Globals.QUsb.AsyncWait(out u32BytesRead, u8AsyncTransId[s32FrameCount], 0) ;
                        Globals.mutxQUsb.ReleaseMutex();
				    }
                        // Frees each pin that is still held and clears its flag, so a later size
                        // change does not free it twice.
                        for (s32FrameCount = 0; s32FrameCount < FRAME_COUNT; s32FrameCount++)
				        {
				            if ((m_apu8Frame[s32FrameCount] != null) && m_aynGchAlloced[s32FrameCount])
				            {
					            m_agchPinned[s32FrameCount].Free();
					            m_aynGchAlloced[s32FrameCount] = false;
				            }
				        }
				    // Leaves the capture loop once cleanup has finished.
				    break;
		        }
		  } // endOfWhileStreaming

	}

	/// <summary>
	/// Invokes every subscribed handler with this object as the sender; with no subscribers nothing
	/// happens.
	/// </summary>
	protected virtual void BufferGetterEvent(BufferGetterEventArgs eveBufferGetter)
        {
            if (m_delgBufferGetterEvent != null)
                m_delgBufferGetterEvent(this, eveBufferGetter);
        }

    /// <summary>
    /// Demosaics one raw frame into its colour buffer in a single pass: each pixel keeps its own
    /// colour and takes the other two from the average of neighbours that carry them, using only
    /// the existing neighbours at image edges. It also sums green for
    /// averageGreenComponentPixelIntensity and, in long-exposure mode, adds green into the
    /// accumulator and writes the saturated sum as gray.
    /// </summary>
    private void ColorConversion(int s32BufferIX)
        {
            int i;

            Int32 s32OutIndex = 0;
            Int32 s32PixelIndexL = 0;
            // s32IndexB tracks the pixel directly above i once i reaches the second row, for
            // example 1 at i = 641 with a width of 640.
            Int32 s32IndexB = 0;
            // s32IndexC is incremented before its first use, so it tracks the pixel directly below
            // i, for example 640 at i = 0, until the last row where it stops moving.
            Int32 s32IndexC = Globals.QUsb.m_s32ImageWidth - 1;
            Int32 s32IndexL = 0;
	       Int32 s32BitmapPixelCountMM1 = Globals.QUsb.m_s32BmapPixelCount - 1 ;
	       Int32 s32BitmapMinusWidth = s32BitmapPixelCountMM1-Globals.QUsb.m_s32ImageWidth;
	       Int32 s32LastBitmapByte = Globals.QUsb.m_s32ImageWidth - 1;
           Int32 s32LastBitmapRow = Globals.QUsb.m_s32ImageHeight - 1;
	       Int32 s32PlotColumn = 0;
	       Int32 s32PlotRow = 0;
	       Int32 s32BrightnessSum;
           byte u8Red = 0;
	       byte u8Grn = 0;
           byte u8Blu = 0;
           byte[] apu8dataFrame = m_apu8Frame[s32BufferIX];
           byte[] apu8dataColor = m_apu8ColorBuf[s32BufferIX];

           // Divisor for the green average: one less than the bitmap pixel count.
           m_bitmapPixelCount = s32BitmapPixelCountMM1 ;
           m_greenByteSum = 0;

           // Walks every pixel in raster order, with row and column kept in step with i.
           for (i = 0; i <= s32BitmapPixelCountMM1; i++)
		{
			Boolean ynLine0 = ( (s32PlotRow == 0) );
			Boolean ynLast = ( (s32PlotRow == s32LastBitmapRow) );
			Boolean y1stcol = ((s32PlotColumn == 0));
			Boolean ynLastCol = ((s32PlotColumn == s32LastBitmapByte)) ;

			// Starts advancing after the first row so the index stays exactly one row behind i.
			if (i > s32LastBitmapByte+1)
			{
				s32IndexB++;
			}

			// Stops advancing in the last row, where the row-below index is not used.
			if (i < s32BitmapMinusWidth)
			{
				s32IndexC++;
			}

			// Rows whose parity matches m_ynLineStartOdd carry blue and green sites; the other
			// rows carry green and red sites.
			if (((s32PlotRow & 1) == 1) == m_ynLineStartOdd)
			{
				// Blue site: blue is the pixel itself, red comes from the diagonal neighbours and
				// green from the left and right neighbours.
				if (((s32PlotColumn & 1) == 1) == m_ynColumnStartsOdd)
				{
					// In the top row only the row below exists, so red and green come from pixels
					// of that row instead of both sides.
					if (ynLine0)
					{
						if (y1stcol)
						{
							u8Red = apu8dataFrame[s32IndexC+1];
							u8Grn = (byte)((apu8dataFrame[i+1] + apu8dataFrame[s32IndexC]) >> 1);
							u8Blu = apu8dataFrame[i];
						}
						else if (ynLastCol)
						{
							u8Red = apu8dataFrame[s32IndexC-1];
							u8Grn = (byte)((apu8dataFrame[i-1] + apu8dataFrame[s32IndexC]) >> 1);
							u8Blu = apu8dataFrame[i];
						}
						else
						{
							u8Red = (byte)((apu8dataFrame[s32IndexC - 1] + apu8dataFrame[s32IndexC + 1]) >> 1);
							u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
							u8Blu = apu8dataFrame[i];
						}

					}
					else if (ynLast)
					{
						if (y1stcol)
						{
							u8Red = apu8dataFrame[s32IndexB+1];
							u8Grn = (byte)((apu8dataFrame[i+1] + apu8dataFrame[s32IndexB]) >> 1);
							u8Blu = apu8dataFrame[i];
						}
						else if (ynLastCol)
						{
							u8Red = apu8dataFrame[s32IndexB-1];
							u8Grn = (byte)((apu8dataFrame[i-1] + apu8dataFrame[s32IndexB]) >> 1);
							u8Blu = apu8dataFrame[i];
						}
						else
						{
							u8Red = (byte)((apu8dataFrame[s32IndexB - 1] + apu8dataFrame[s32IndexB + 1]) >> 1);
							u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
							u8Blu = apu8dataFrame[i];
						}

					}
					else if (y1stcol)
					{
						// On the left edge there is no left neighbour, so red and green use a
						// single pixel from the right and the row above or below.
						u8Red = apu8dataFrame[s32IndexC+1];
						u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexB]) >> 1);
						u8Blu = apu8dataFrame[i];
					}
					else if (ynLastCol)
					{
						u8Red = (byte)((apu8dataFrame[s32IndexB - 1] + apu8dataFrame[s32IndexC - 1]) >> 1);
						u8Grn = (byte)((apu8dataFrame[i-1] + apu8dataFrame[s32IndexB]) >> 1);
						u8Blu = apu8dataFrame[i];
					}
					else
					{
						// (200 + 101) >> 1 = 150: each average truncates, and the int sum cannot
						// overflow a byte before the shift.
						u8Red = (byte)((apu8dataFrame[s32IndexB - 1] + apu8dataFrame[s32IndexC + 1]) >> 1);
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
						u8Blu = apu8dataFrame[i];
					}
				}
				else 
				{
				
					// Green site on a blue row: green is the pixel itself, red comes from above
					// and below and blue from left and right.
					if (ynLine0)
					{
						if (y1stcol)
						{
							u8Red = apu8dataFrame[s32IndexC];
							u8Grn = apu8dataFrame[i];
							u8Blu = apu8dataFrame[i+1];
						}
						else if (ynLastCol)
						{
							u8Red = apu8dataFrame[s32IndexC];
							u8Grn = apu8dataFrame[i];
							u8Blu = apu8dataFrame[i-1];
						}
						else
						{
							u8Red = apu8dataFrame[s32IndexC];
							u8Grn = apu8dataFrame[i];
							u8Blu = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
						}

					}
					else if (ynLast)
					{
						if (y1stcol)
						{
							u8Red = apu8dataFrame[s32IndexB];
							u8Grn = apu8dataFrame[i];
							u8Blu = apu8dataFrame[i+1];
						}
						else if (ynLastCol)
						{
							u8Red = apu8dataFrame[s32IndexB];
							u8Grn = apu8dataFrame[i];
							u8Blu = apu8dataFrame[i-1];
						}
						else
						{
							u8Red = apu8dataFrame[s32IndexB];
							u8Grn = apu8dataFrame[i];
							u8Blu = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
						}

					}
					else if (y1stcol)
					{
						// Red is averaged from the pixels above and below, which are both in
						// red-carrying rows.
						u8Red = (byte)((apu8dataFrame[s32IndexB] + apu8dataFrame[s32IndexC]) >> 1);
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[i + 1];
					}
					else if (ynLastCol)
					{
						u8Red = (byte)((apu8dataFrame[s32IndexB] + apu8dataFrame[s32IndexC]) >> 1);
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[i - 1];
					}
					else
					{
						u8Red = (byte)((apu8dataFrame[s32IndexB] + apu8dataFrame[s32IndexC]) >> 1);
						u8Grn = apu8dataFrame[i];
						u8Blu = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
					}
				}
			}
			else if (((s32PlotColumn & 1) == 1) == m_ynColumnStartsOdd)
			{
				// Green site on a red row: green is the pixel itself, red comes from the left and
				// right neighbours and blue from above and below.
				if (ynLine0)
				{
					if (y1stcol)
					{
						u8Red = apu8dataFrame[i + 1];
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[s32IndexC];

					}
					else if (ynLastCol)
					{
						u8Red = apu8dataFrame[i - 1];
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[s32IndexC];
					}
					else
					{
						u8Red = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[s32IndexC];
					}

				}
				else if (ynLast)
				{
					if (y1stcol)
					{
						u8Red = apu8dataFrame[i + 1];
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[s32IndexB];
					}
					else if (ynLastCol)
					{
						u8Red = apu8dataFrame[i - 1];
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[s32IndexB];
					}
					else
					{
						u8Red = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
						u8Grn = apu8dataFrame[i];
						u8Blu = apu8dataFrame[s32IndexB];
					}

				}
				else if (y1stcol)
				{
					u8Red = apu8dataFrame[i+1];
					u8Grn = apu8dataFrame[i];
					u8Blu = (byte)((apu8dataFrame[s32IndexC] + apu8dataFrame[s32IndexB]) >> 1);
				}
				else if (ynLastCol)
				{
					u8Red = apu8dataFrame[i - 1];
					u8Grn = apu8dataFrame[i];
					u8Blu = (byte)((apu8dataFrame[s32IndexC] + apu8dataFrame[s32IndexB]) >> 1);
				}
				else
				{
					u8Red = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
					u8Grn = apu8dataFrame[i];
					u8Blu = (byte)((apu8dataFrame[s32IndexC] + apu8dataFrame[s32IndexB]) >> 1);
				}
			}
			else 
			{
				// Red site: red is the pixel itself, green comes from left and right and blue from
				// the diagonal neighbours.
				if (ynLine0)
				{
					if (y1stcol)
					{
						u8Red = apu8dataFrame[i];
						u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexC]) >> 1);
						u8Blu = apu8dataFrame[s32IndexC + 1];
					}
					else if (ynLastCol)
					{
						u8Red = apu8dataFrame[i];
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexC]) >> 1);
						u8Blu = apu8dataFrame[s32IndexC - 1];
					}
					else
					{
						u8Red = apu8dataFrame[i];
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
						u8Blu = (byte)((apu8dataFrame[s32IndexC - 1] + apu8dataFrame[s32IndexC + 1]) >> 1);
					}

				}
				else if (ynLast)
				{
					if (y1stcol)
					{
						u8Red = apu8dataFrame[i];
						u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexB]) >> 1);
						u8Blu = apu8dataFrame[s32IndexB + 1];
					}
					else if (ynLastCol)
					{
						u8Red = apu8dataFrame[i];
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexB]) >> 1);
						u8Blu = apu8dataFrame[s32IndexB - 1];
					}
					else
					{
						u8Red = apu8dataFrame[i];
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
						u8Blu = (byte)((apu8dataFrame[s32IndexB - 1] + apu8dataFrame[s32IndexB + 1]) >> 1);
					}

				}
				else if (y1stcol)
				{
					u8Red = apu8dataFrame[i];
					u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexB]) >> 1);
					u8Blu = (byte)((apu8dataFrame[s32IndexC + 1] + apu8dataFrame[s32IndexB + 1]) >> 1);
				}
				else if (ynLastCol)
				{
					u8Red = apu8dataFrame[i];
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexB]) >> 1);
					u8Blu = (byte)((apu8dataFrame[s32IndexC - 1] + apu8dataFrame[s32IndexB - 1]) >> 1);
				}
				else
				{
					u8Red = apu8dataFrame[i];
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
					u8Blu = (byte)((apu8dataFrame[s32IndexB - 1] + apu8dataFrame[s32IndexC + 1]) >> 1);
				}
			}

            // Sums green whatever the render mode, so the average is always of the full-colour
            // green value.
            m_greenByteSum += u8Grn;
	    
			// Outside long exposure the render flags choose green-only, gray from green, or full
			// colour, each followed by an opaque alpha byte.
			if (!m_ynLongExposure)
			{
				if (Globals.ynGreenOnly)
				{
					apu8dataColor[s32OutIndex++] = 0 ;
					apu8dataColor[s32OutIndex++] = u8Grn;
					apu8dataColor[s32OutIndex++] = 0;
				}
				else if (Globals.ynRenderAsGray)
				{
                   
                    apu8dataColor[s32OutIndex++] = u8Grn;
                    apu8dataColor[s32OutIndex++] = u8Grn;
                    apu8dataColor[s32OutIndex++] = u8Grn;
				}
				else
				{
					// Blue, green, red order matches the byte layout of a 32bpp ARGB bitmap.
					apu8dataColor[s32OutIndex++] = u8Blu;
					apu8dataColor[s32OutIndex++] = u8Grn;
					apu8dataColor[s32OutIndex++] = u8Red;
				}
				//  Add the alpha channel data
                apu8dataColor[s32OutIndex++] = 255 ;

			}
			else
			{
				// Runs on the first pixel after a reset, so one whole frame's accumulator is
				// zeroed before any sum is added.
				if (m_ynClearAccumulator)
				{
					for (s32IndexL = 0; s32IndexL < m_u32FramePixelCount; s32IndexL++ ) {
						m_as32AccumulaterBuffer[s32IndexL] = 0 ;
					}
					m_ynClearAccumulator = false;
				}
				

				// Each frame adds one time the average green component intensity
				m_as32AccumulaterBuffer[s32PixelIndexL] += u8Grn;
				// Sums are kept as ints so they do not wrap at 255, and display saturates: a pixel
				// with green 90 shows 90, 180 and then 255 over three frames.
				s32BrightnessSum = m_as32AccumulaterBuffer[s32PixelIndexL++];

				if (s32BrightnessSum < 256)
                {
                    u8Grn = (byte)s32BrightnessSum;
                }
				else
				{
                    u8Grn = (byte)255;
				}

                apu8dataColor[s32OutIndex++] = u8Grn;
                apu8dataColor[s32OutIndex++] = u8Grn;
                apu8dataColor[s32OutIndex++] = u8Grn;
                apu8dataColor[s32OutIndex++] = (byte)255 ;
			}

			// The column is incremented after the test, so reaching the last column wraps to
			// column 0 of the next row; with a width of 4, columns go 0 to 3 and then the row
			// advances.
			if (s32PlotColumn++ >= s32LastBitmapByte)
			{
				s32PlotColumn = 0;
				s32PlotRow++;
			}
		} // End of column/pixel loop
		
		return;
	}

    /// <summary>
    /// Builds the same per-pixel green plane as ColorConversion, using the pixel itself on green
    /// sites and the average of two neighbours elsewhere, and writes it as green-only or gray
    /// output or into the long-exposure sum. Unlike ColorConversion it leaves m_greenByteSum
    /// unchanged.
    /// </summary>
    private void LumianceConversion(int s32BufferIX)
    {
        int i;

        Int32 s32OutIndex = 0;
        Int32 s32PixelIndexL = 0;
        Int32 s32IndexB = 0;
        Int32 s32IndexC = Globals.QUsb.m_s32ImageWidth - 1;
        Int32 s32IndexL = 0;
       Int32 s32BitmapPixelCountMM1 = Globals.QUsb.m_s32BmapPixelCount - 1 ;
       Int32 s32BitmapMinusWidth = s32BitmapPixelCountMM1-Globals.QUsb.m_s32ImageWidth;
       Int32 s32LastBitmapByte = Globals.QUsb.m_s32ImageWidth - 1;
         Int32 s32LastBitmapRow = Globals.QUsb.m_s32ImageHeight - 1;
       Int32 s32PlotColumn = 0;
       Int32 s32PlotRow = 0;
       Int32 s32BrightnessSum;
       byte u8Grn = 0;
        byte[] apu8dataFrame = m_apu8Frame[s32BufferIX];
        byte[] apu8dataColor = m_apu8ColorBuf[s32BufferIX];



        for (i = 0; i <= s32BitmapPixelCountMM1; i++)
	{
		Boolean ynLine0 = ( (s32PlotRow == 0) );
		Boolean ynLast = ( (s32PlotRow == s32LastBitmapRow) );
		Boolean y1stcol = ((s32PlotColumn == 0));
		Boolean ynLastCol = ((s32PlotColumn == s32LastBitmapByte)) ;

		if (i > s32LastBitmapByte+1)
		{
			s32IndexB++;
		}

		if (i < s32BitmapMinusWidth)
		{
			s32IndexC++;
		}
		// Here column parity is compared with m_ynLineStartOdd and row parity with
		// m_ynColumnStartsOdd.
		if (((s32PlotColumn & 1) == 1) == m_ynLineStartOdd)
		{
			if (((s32PlotRow & 1) == 1) == m_ynColumnStartsOdd)
			{
				if (ynLine0)
				{
					if (y1stcol)
					{
						u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexC]) >> 1);
					}
					else if (ynLastCol)
					{
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexC]) >> 1);
					}
					else
					{
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
					}

				}
				else if (ynLast)
				{
					if (y1stcol)
					{
						u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexB]) >> 1);
					}
					else if (ynLastCol)
					{
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexB]) >> 1);
					}
					else
					{
						u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
					}

				}
				else if (y1stcol)
				{
					u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexB]) >> 1);
				}
				else if (ynLastCol)
				{
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexB]) >> 1);
				}
				else
				{
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
				}
			}
			else 
			{
			
				// Every branch here takes the pixel itself, so green sites need no edge handling.
				if (ynLine0)
				{
					if (y1stcol)
					{
						u8Grn = apu8dataFrame[i];
					}
					else if (ynLastCol)
					{
						u8Grn = apu8dataFrame[i];
					}
					else
					{
						u8Grn = apu8dataFrame[i];
					}

				}
				else if (ynLast)
				{
					if (y1stcol)
					{
						u8Grn = apu8dataFrame[i];
					}
					else if (ynLastCol)
					{
						u8Grn = apu8dataFrame[i];
					}
					else
					{
						u8Grn = apu8dataFrame[i];
					}

				}
				else if (y1stcol)
				{
					u8Grn = apu8dataFrame[i];
				}
				else if (ynLastCol)
				{
					u8Grn = apu8dataFrame[i];
				}
				else
				{
					u8Grn = apu8dataFrame[i];
				}
			}
		}
		else if (((s32PlotRow & 1) == 1) == m_ynColumnStartsOdd)
		{
			if (ynLine0)
			{
				if (y1stcol)
				{
					u8Grn = apu8dataFrame[i];
				}
				else if (ynLastCol)
				{
					u8Grn = apu8dataFrame[i];
				}
				else
				{
					u8Grn = apu8dataFrame[i];
				}

			}
			else if (ynLast)
			{
				if (y1stcol)
				{
					u8Grn = apu8dataFrame[i];
				}
				else if (ynLastCol)
				{
					u8Grn = apu8dataFrame[i];
				}
				else
				{
					u8Grn = apu8dataFrame[i];
				}

			}
			else if (y1stcol)
			{
				u8Grn = apu8dataFrame[i];
			}
			else if (ynLastCol)
			{
				u8Grn = apu8dataFrame[i];
			}
			else
			{
				u8Grn = apu8dataFrame[i];
			}
		}
		else 
		{
			if (ynLine0)
			{
				if (y1stcol)
				{
					u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexC]) >> 1);
				}
				else if (ynLastCol)
				{
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexC]) >> 1);
				}
				else
				{
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
				}

			}
			else if (ynLast)
			{
				if (y1stcol)
				{
					u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexB]) >> 1);
				}
				else if (ynLastCol)
				{
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexB]) >> 1);
				}
				else
				{
					u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
				}

			}
			else if (y1stcol)
			{
				u8Grn = (byte)((apu8dataFrame[i + 1] + apu8dataFrame[s32IndexB]) >> 1);
			}
			else if (ynLastCol)
			{
				u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[s32IndexB]) >> 1);
			}
			else
			{
				u8Grn = (byte)((apu8dataFrame[i - 1] + apu8dataFrame[i + 1]) >> 1);
			}
		}

		// Output follows the same four-bytes-per-pixel layout and alpha as ColorConversion.
		if (!m_ynLongExposure)
		{
			if (Globals.ynGreenOnly)
			{
				apu8dataColor[s32OutIndex++] = 0 ;
				apu8dataColor[s32OutIndex++] = u8Grn ;
				apu8dataColor[s32OutIndex++] = 0;
			}
			else if (Globals.ynRenderAsGray)
			{
				apu8dataColor[s32OutIndex++] = u8Grn;
				apu8dataColor[s32OutIndex++] = u8Grn;
				apu8dataColor[s32OutIndex++] = u8Grn;
			}
			else
			{
				// The full-colour setting also yields green only, because this method produces no
				// red or blue.
				apu8dataColor[s32OutIndex++] = 0 ;
				apu8dataColor[s32OutIndex++] = u8Grn;
				apu8dataColor[s32OutIndex++] = 0;
			}
			//  Add the alpha channel data
            apu8dataColor[s32OutIndex++] = 255 ;

		}
		else
		{
			// As in ColorConversion, the accumulator is zeroed once, on the first pixel after a
			// reset.
			if (m_ynClearAccumulator)
			{
				for (s32IndexL = 0; s32IndexL < m_u32FramePixelCount; s32IndexL++ ) {
					m_as32AccumulaterBuffer[s32IndexL] = 0 ;
				}
				m_ynClearAccumulator = false;
			}
			

			// Each frame adds one time the average green component intensity
			m_as32AccumulaterBuffer[s32PixelIndexL] += u8Grn;
			s32BrightnessSum = m_as32AccumulaterBuffer[s32PixelIndexL++];


			if (s32BrightnessSum < 256)
            {
                u8Grn = (byte)s32BrightnessSum;
            }
			else
			{
                u8Grn = 255;
			}

            apu8dataColor[s32OutIndex++] = u8Grn;
            apu8dataColor[s32OutIndex++] = u8Grn;
            apu8dataColor[s32OutIndex++] = u8Grn;
            apu8dataColor[s32OutIndex++] = 255 ;
		}

		if (s32PlotColumn++ >= s32LastBitmapByte)
		{
			s32PlotColumn = 0;
			s32PlotRow++;
		}
	} // End of column/pixel loop


        return;
    }

    /// <summary>
    /// Copies each raw byte into blue, green and red with alpha 255, giving a gray image with no
    /// demosaicing, four output bytes per input byte.
    /// </summary>
    private void Make24bitDeep(int s32BufferIX)
        {
            int i;

            Int32 s32OutIndex = 0;
	        Int32 s32BitmapPixelCountMM1 = Globals.QUsb.m_s32BmapPixelCount - 1 ;
            byte[] apu8dataFrame = m_apu8Frame[s32BufferIX];
            byte[] apu8dataColor = m_apu8ColorBuf[s32BufferIX];
            byte u8Val;


            // Loops over the bitmap pixel count from Globals.QUsb, which must not exceed the raw
            // frame length set through u32BmapBufLength.
            for (i = 0; i <= s32BitmapPixelCountMM1; i++)
		{
			u8Val = apu8dataFrame[i];
			apu8dataColor[s32OutIndex++] =  u8Val;
			apu8dataColor[s32OutIndex++] = u8Val;
			apu8dataColor[s32OutIndex++] = u8Val;
			apu8dataColor[s32OutIndex++] = 255 ;
		
			}
		
		return;
            
	}

    private void AddToLongImage(int s32FrameIX) {
    }
} // End of BufferGetterClass class

}
