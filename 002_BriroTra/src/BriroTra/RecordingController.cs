/*
 * Drives the focusing step of a protocol recording before images are taken; subclasses supply the
 * run control and the current-well status. A focus step either moves Z straight to a stored
 * per-well Z-map height or starts an auto-focus search within a range around a centre position.
 * Both paths first disable the live window's auto-snap timer, start the motion and then launch a
 * background thread. That thread polls for completion every 100 ms for up to 30 seconds and
 * signals the window through BeginInvoke. The window reference and the two running flags are
 * shared between the calling thread and these pollers, and the abort methods stop a poller early.
 */
using System.Threading;
using System;
using System.Diagnostics;

namespace BriroTra
{
	public abstract class RecordingController
	{
		/// <summary>
		/// Set by setZMapFocusPosition and startAutoFocus before their monitor thread starts,
		/// because both monitor threads bind their completion delegate to this window.
		/// </summary>
		private LiveImageWindow m_liveImageWindow;
		/// <summary>
		/// Kept by subclasses and exposed unchanged through nextFileSequenceNumber.
		/// </summary>
		protected int m_fileSequenceNumber;
		/// <summary>
		/// Per-well Z heights that a subclass must assign before any Z-map focusing; an entry is
		/// matched by wellColumnIndex against xCurrentWell and wellRowIndex against yCurrentWell.
		/// </summary>
		protected System.Collections.Generic.List<BriroTra.ProtocolStage.ZMapItem> m_zMapItemList;
		/// <summary>
		/// Read by the auto-focus poller on each pass, set back to true when auto-focus starts and
		/// cleared only by abortAutoFocusMonitoringThread.
		/// </summary>
		private bool m_autoFocusMonitoringThreadRunning = true;
		/// <summary>
		/// Same role as the auto-focus flag, but for the set-focus poller.
		/// </summary>
		private bool m_setFocusMonitoringThreadRunning = true;

		public abstract void start( ProtocolParameters protocolParameters, float xWellCalibrationOffsetMillimeters, float yWellCalibrationOffsetMillimeters );
		public abstract void stop();
		public abstract bool completeWithSnapSequence();
		public abstract bool running();
		public abstract bool nextStep( string specialFileNameLabel );
		/// <summary>
		/// Used here to learn which well or ROI the protocol is on before focusing.
		/// </summary>
		public abstract void status( out ProtocolStatus protocolStatus );
		public abstract DateTime startingTimeOfMostRecentSnapSequence();


		
		/// <summary>
		/// Returns the stored value without advancing it.
		/// </summary>
		public int nextFileSequenceNumber
		{
			get
			{
				return m_fileSequenceNumber;
			}
		}

		/// <summary>
		/// Returns true only when the step's LED matches a protocol LED that is enabled for
		/// focusing: WHITE to brightfield, F1 to blue, F2 to green and F3 to red. For example, F2
		/// with greenLedForAutoFocusing off gives false, as does any other LED.
		/// </summary>
		protected bool focusOnThisLed( E_LED currentStep, ProtocolParameters protocolParameters )
		{
			bool rval = false;

			if( protocolParameters.brightfieldLedForAutoFocusing && ( E_LED.WHITE == currentStep ) )
			{
				rval = true;
			}
			else if( protocolParameters.blueLedForAutoFocusing && ( E_LED.F1 == currentStep ) )
			{
				rval = true;
			}
			else if( protocolParameters.greenLedForAutoFocusing && ( E_LED.F2 == currentStep ) )
			{
				rval = true;
			}
			else if( protocolParameters.redLedForAutoFocusing && ( E_LED.F3 == currentStep ) )
			{
				rval = true;
			}

			return rval;
		}

        /// <summary>
        /// Moves Z to the Z-map height of the current well without an auto-focus search; the
        /// asserts require a loaded map, useZMap set and auto-focus disabled.
        /// </summary>
        protected void setZMapFocusPosition(ProtocolParameters protocolParameters, LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;

            // turn off autoSnapTimer so that it doesn't try to MoveZAxisStageToRelativePosition which causes
            // a race-condition with this MoveZStageToAbsolutePosition command from starting a protocol.
            liveImageWindow.theAutoSnapTimer.Enabled = false;

            Trace.Assert(m_zMapItemList != null);
            Trace.Assert(protocolParameters.useZMap && !protocolParameters.enableAutoFocus);

            // Get the well info for the current well in the protocol.
            ProtocolStatus protocolStatus;
            status(out protocolStatus);
            // Find returns the first matching entry, or null if the well has no entry.
            ProtocolStage.ZMapItem zMapItem = m_zMapItemList.Find(z => (z.wellColumnIndex == protocolStatus.xCurrentWell && z.wellRowIndex == protocolStatus.yCurrentWell));

            // A well that is missing from the map ends the focus session at once, and no monitor
            // thread is started.
            if (null == zMapItem)
            {
                m_liveImageWindow.AutoFocusSessionComplete();
                return;
            }
            // The constructor takes row then column, and the object is only used to format the
            // well name in the logs.
            MicroPlateView.WellAnalysis well = new MicroPlateView.WellAnalysis(protocolStatus.yCurrentWell, protocolStatus.xCurrentWell);

            Globals.stageController.MoveZStageToAbsolutePositionMillimeters(zMapItem.zAxisPositionMillimeters);
            Program.Log(4006, String.Format("Z-Map set-focus parameters for well {0} (x={1}, y={2}): z-pos = {3:F6}", well.ToString(), protocolStatus.xCurrentWell, protocolStatus.yCurrentWell, zMapItem.zAxisPositionMillimeters));
            Trace.WriteLine(String.Format("RC.setZMapFocusPos: Z-Map set-focus parameters for well {0} (x={1}, y={2}): z-pos = {3:F6}", well.ToString(), protocolStatus.xCurrentWell, protocolStatus.yCurrentWell, zMapItem.zAxisPositionMillimeters));

            // Reset before the thread starts so that an earlier abort does not end this poll at
            // once.
            m_setFocusMonitoringThreadRunning = true;
            Thread monitorThread = new Thread(monitorForSetFocusFinishThread);
            monitorThread.Start();
        }

        /// <summary>
        /// Works out the search window and step size, starts the window's focus search, then starts
        /// the auto-focus poller.
        /// </summary>
        protected void startAutoFocus( ProtocolParameters protocolParameters, LiveImageWindow liveImageWindow )
		{
            m_liveImageWindow = liveImageWindow;

            // turn off autoSnapTimer so that it doesn't try to MoveZAxisStageToRelativePosition which causes
            // a race-condition with the MoveZAxisStageToRelativePosition during the protocol auto-focusing.
            liveImageWindow.theAutoSnapTimer.Enabled = false;
            Trace.WriteLine("RC.startAutoFocus() line 201 turned off autoSnapTimer in LIW()");

            // Micrometres to millimetres, for example 1500 µm gives 1.5 mm; this default centre is
            // replaced in the branches below.
            float centerPositionMillimeters = (float)protocolParameters.autoFocusStartingPositionMicrometers / 1000.0f;

            AutoFocusInitialConditions initConditions = new AutoFocusInitialConditions();

            // On the XYZ basis, xCurrentWell is used as an index into ROIPositions, and the ROI's
            // z becomes the centre only when auto-focus is disabled.
            if ( protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ )
            {
                ProtocolStatus protocolStatus;
                status(out protocolStatus);
                int roiIdx = protocolStatus.xCurrentWell;
                if ( protocolParameters.enableAutoFocus == false )
                    centerPositionMillimeters = (float)protocolParameters.ROIPositions.List[roiIdx].z;
                Trace.WriteLine(String.Format("RC.startAutoFocus() line 214 ROIPositions.List = {0} at roiIdx = {1} centerPositionMillimeters = {2}", protocolParameters.ROIPositions.List[roiIdx].z, roiIdx, centerPositionMillimeters));
            }
            else if (protocolParameters.useZMap && protocolParameters.enableAutoFocus)
            {
                Trace.Assert(m_zMapItemList != null);

                // Get the well info for the current well in the protocol.
                ProtocolStatus protocolStatus;
                status(out protocolStatus);
                ProtocolStage.ZMapItem zMapItem = m_zMapItemList.Find(z => (z.wellColumnIndex == protocolStatus.xCurrentWell && z.wellRowIndex == protocolStatus.yCurrentWell));

                if (null == zMapItem)
                {
                    m_liveImageWindow.AutoFocusSessionComplete();
                    return;
                }
                centerPositionMillimeters = zMapItem.zAxisPositionMillimeters;
                MicroPlateView.WellAnalysis well = new MicroPlateView.WellAnalysis(protocolStatus.yCurrentWell, protocolStatus.xCurrentWell);

                Program.Log(4005, String.Format("RC.startAutoFocus() line 240 Z-Map auto-focus parameters for well {0} (x={1}, y={2}): z-pos = {3:F6}", well.ToString(), protocolStatus.xCurrentWell, protocolStatus.yCurrentWell, centerPositionMillimeters));
                Trace.WriteLine(String.Format("RC.startAutoFocus() line 243 Z-Map auto-focus paramters for well {0} (x={1}, y={2}): z-pos = {3:F6}", well.ToString(), protocolStatus.xCurrentWell, protocolStatus.yCurrentWell, centerPositionMillimeters));
            }
            // Half-range is still in micrometres and is divided by 1000 below. For example, centre
            // 1.5 mm and range 200 µm give a half-range of 100, a minimum of 1.4 mm and a maximum
            // of 1.6 mm.
            float halfRangeMillimeters = (float)protocolParameters.autoFocusRangeMicrometers / 2.0f;
            initConditions.minimumZPositionMillimeters = centerPositionMillimeters - halfRangeMillimeters / 1000.0f;
            initConditions.maximumZPositionMillimeters = centerPositionMillimeters + halfRangeMillimeters / 1000.0f;
            Trace.WriteLine(String.Format("RC.startAutoFocus() line 257 centerPositionMillimeters = {0:F3}   halfRange = {1} minZPos = {2:F3} maxZPos = {3:F3}", centerPositionMillimeters, halfRangeMillimeters, initConditions.minimumZPositionMillimeters, initConditions.maximumZPositionMillimeters));

            ObjectiveLensItem focusingObjective = new ObjectiveLensItem(Globals.selectedObjective);
            float magnification = focusingObjective.objectiveMagnification;
            // Span divided by five: 0.2 mm gives 0.04 mm, and the smaller of this and the
            // objective's initial step is used, so an objective step of 0.02 mm wins.
            float stepSize = (initConditions.maximumZPositionMillimeters - initConditions.minimumZPositionMillimeters)/5.0f;
            float defaultStepSize = focusingObjective.objectiveInitialAutofocusStepSize;
            initConditions.stepSizeMillimeters = Math.Min(stepSize, defaultStepSize);
            initConditions.minimumStepSizeMillimeters = focusingObjective.objectiveMinAutofocusStepSize;
            // The cast truncates any fractional timeout.
            initConditions.maxFocusTimeSeconds = (int)protocolParameters.autoFocusTimeoutSeconds;
            Trace.WriteLine(String.Format("RC.startAutoFocus() line 280 end: defaultStepSize = {0:F3} objectiveMinAFStepSize = {1:F3} initConditions.stepSizeMillimeters = {2:F3}", focusingObjective.objectiveInitialAutofocusStepSize, focusingObjective.objectiveMinAutofocusStepSize, initConditions.stepSizeMillimeters));

            // The search starts before the poller so that atFinalTargetPosition reflects this
            // session.
            liveImageWindow.startFocus(initConditions); 
			
			m_autoFocusMonitoringThreadRunning = true;
			Thread monitorThread = new Thread ( monitorForAutoFocusFinishThread );
			monitorThread.Start();
		}

		/// <summary>
		/// The poller notices this on its next check, within about 100 ms, logs the cancellation
		/// and returns without signalling completion.
		/// </summary>
		protected void abortAutoFocusMonitoringThread()
		{
			m_autoFocusMonitoringThreadRunning = false;
		}

        protected void abortSetFocusMonitoringThread()
        {
            m_setFocusMonitoringThreadRunning = false;
        }

        /// <summary>
        /// Polls atFinalTargetPosition until success, abort or 30 seconds. On success it waits 500
        /// ms, then queues AutoFocusSessionComplete onto the window's thread with BeginInvoke, so
        /// the completion handler does not run on this worker thread.
        /// </summary>
        protected void monitorForAutoFocusFinishThread()
		{
			bool aFSuccessfullyCompleted = false;
			LiveImageWindow.AutoFocusSessionCompletedDelegate autoFocusSessionCompletedDelegate = 
				new LiveImageWindow.AutoFocusSessionCompletedDelegate( m_liveImageWindow.AutoFocusSessionComplete ); 
            Trace.WriteLine("RC.monitorForAutoFocusFinishThread() line 323 invoked AutoFocusSessionComplete delegate to LIW");

            if ( null != m_liveImageWindow )
			{
				const double maxAFElapsedSeconds = 30;
                // wait for the auto-focus time limit for this protocol step to expire before aborting.
                DateTime startTime = DateTime.Now;

				// Each pass sleeps 100 ms, so the 30-second limit allows about 300 checks.
				while ( m_autoFocusMonitoringThreadRunning && ( DateTime.Now - startTime ).TotalSeconds < maxAFElapsedSeconds )
				{
					if ( m_liveImageWindow.autoFocusController.atFinalTargetPosition() )
					{
						Thread.Sleep( 500 ); // give the autoFocusController time to set the most recent AF.
                        m_liveImageWindow.BeginInvoke( autoFocusSessionCompletedDelegate );
						Program.Log( 4401, "Auto-focus for protocol step complete." );
                        Trace.WriteLine("RC.monitorForAutoFocusFinishThread() line 341: Auto-focus for protocol step complete");
						aFSuccessfullyCompleted = true;
						break;
					}

					Thread.Sleep( 100 );
				}

				// A cancellation returns silently and takes precedence over timeout reporting.
				if ( m_autoFocusMonitoringThreadRunning == false )
				{
					Program.Log( 4400, "Protocol and auto-focus cancelled." );
					return;				
				}

				// On timeout the session is still completed so that the window is not left
				// waiting, and an error is logged.
				if ( aFSuccessfullyCompleted == false )
				{
					m_liveImageWindow.BeginInvoke( autoFocusSessionCompletedDelegate );
					Program.Log( 6100, "Error, protocol auto-focus timed-out." );
				}
			}
		}

		/// <summary>
		/// Same polling pattern as the auto-focus monitor, but success means the stage reports that
		/// Z has reached its commanded position.
		/// </summary>
		protected void monitorForSetFocusFinishThread()
		{
			bool setFocusSuccessfullyCompleted = false;
			LiveImageWindow.AutoFocusSessionCompletedDelegate setFocusSessionCompletedDelegate =
				new LiveImageWindow.AutoFocusSessionCompletedDelegate(m_liveImageWindow.AutoFocusSessionComplete);
            Trace.WriteLine("RC.monitorForSetFocusFinishThread() invoked AutoFocusSessionComplete delegate to LIW");

            if (null != m_liveImageWindow)
			{
				const double maxSetFocusElapsedSeconds = 30;
                // wait for the set-focus time limit for this protocol step to expire before aborting.
                DateTime startTime = DateTime.Now;

				while (m_setFocusMonitoringThreadRunning && (DateTime.Now - startTime).TotalSeconds < maxSetFocusElapsedSeconds)
				{
					if (Globals.stageController.zReachedCommandedPosition())
					{
						Thread.Sleep(500); // give the stage time to settle at the commanded position.
                        m_liveImageWindow.BeginInvoke(setFocusSessionCompletedDelegate);
						Program.Log(4402, "Set-focus for protocol step complete.");
						setFocusSuccessfullyCompleted = true;
						break;
					}

					Thread.Sleep(100);
				}

				// An abort returns without queuing the completion delegate.
				if (m_setFocusMonitoringThreadRunning == false)
				{
					Program.Log(4403, "Protocol and set-focus cancelled.");
					return;
				}

				// On timeout the window still receives completion, and the error is logged under
				// its own code.
				if (setFocusSuccessfullyCompleted == false)
				{
					m_liveImageWindow.BeginInvoke(setFocusSessionCompletedDelegate);
					Program.Log(6101, "Error, protocol set-focus timed-out.");
				}
			}
		}
    }
}
