#define VERBOSE

using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BriroTra
{
    class NonMovingVideoTimeLapseRecordingController : RecordingController
    {
        private ProtocolParameters m_protocolParameters;
        private TimeLapseCaptureForVideo m_timeLapseCaptureForVideo;
        private BriroTra.LiveImageWindow m_liveImageWindow;

        // "Running" is Running or Paused.
        
        private bool m_running;
        private DateTime m_startTime;
        private DateTime m_scheduledEndTime;
        private DateTime m_actualEndTime;

        public NonMovingVideoTimeLapseRecordingController(LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;
            m_timeLapseCaptureForVideo = new TimeLapseCaptureForVideo(m_liveImageWindow);
        }

        public override void start(ProtocolParameters protocolParameters,
                                   float xWellCalibrationOffsetMillimeters,
                                   float yWellCalibrationOffsetMillimeters)
        {
            m_protocolParameters = protocolParameters;
            m_timeLapseCaptureForVideo.initialize(m_protocolParameters);
            m_running = true;
            
            // Don't need this for microplate scan, but may need it for other protocol scans
            m_startTime = DateTime.Now;

            // Calc the desired End Time
            int totalTimeSecs = protocolParameters.TotalPeriodHours * 3600 +
                                protocolParameters.TotalPeriodMinutes * 60 +
                                protocolParameters.TotalPeriodSeconds;
            m_scheduledEndTime = m_startTime + TimeSpan.FromSeconds(totalTimeSecs);

            m_liveImageWindow.theAutoSnapTimer.Enabled = true;
            m_liveImageWindow.theAutoSnapTimer.Interval = 100;
            m_liveImageWindow.theAutoSnapTimer.Start();

            m_fileSequenceNumber = 0;
#if VERBOSE
            Trace.WriteLine("NMTLRC.start line 90");
#endif
        }

        public override void stop()
        {
            abortAutoFocusMonitoringThread();
            m_liveImageWindow.theAutoSnapTimer.Stop();
            m_running = false;
            m_actualEndTime = System.DateTime.Now;  // record actual end time for logging
        }

        public override bool completeWithSnapSequence()
        {
            return m_timeLapseCaptureForVideo.completeWithSnapSequence();
        }

        public override bool running()
        {
            return m_running;
        }

        public override bool nextStep(string specialFileNameLabel)
        {

            // returns TRUE if the scan is COMPLETE

            bool complete = false;           // Was the TimelapseCaptureForVideo complete?

            bool nextSnapSequenceStepComplete = nextSnapSequenceStep();

            if (nextSnapSequenceStepComplete)
            {
                if (m_scheduledEndTime <= System.DateTime.Now)
                {
                    m_actualEndTime = System.DateTime.Now;  // record actual end time for logging

                    // We are done, end time is up.

                    complete = true;
                }
                else
                {
                    // Calculate the desired capture delay.
                    //
                    // In the last completed cycle we were working on we determined how many seconds that cycle required
                    // by querying the TimeLapseCaptureForVideo object about when that cycle started.  Now calc the estimated delay
                    // until the next cycle starts, by subtracting the actual in-process time it took the in-process cycle,
                    // from the intended time between "Captury Every" snaps.
                    //
                    int captureEverySecs = m_protocolParameters.CaptureEveryHours * 60 * 60 +
                                   m_protocolParameters.CaptureEveryMinutes * 60 +
                                   m_protocolParameters.CaptureEverySeconds;

                    DateTime startOfLastVideoSeq = m_timeLapseCaptureForVideo.startingTimeOfMostRecentSnapSequence;

                    TimeSpan captureEvery = new TimeSpan(0, 0, 0, captureEverySecs);

                    DateTime captureWellAt = startOfLastVideoSeq + captureEvery;

                    TimeSpan delay = captureWellAt - System.DateTime.Now;

                    int captureDelaySecs = (int)delay.TotalSeconds;

                    int captureDelayTimeMS = captureDelaySecs * 1000;

                    if (captureDelayTimeMS <= 0)
                    {
                        captureDelayTimeMS = 1000;
                    }


            #if VERBOSE
                    Trace.WriteLine(string.Format("NMTLRC.nextStep() line 166 delay = {0} ms to start of next snap = {1}.", captureDelayTimeMS, captureWellAt));
            #endif

                    if(m_scheduledEndTime < captureWellAt)
                    {
                        m_actualEndTime = System.DateTime.Now;  // record actual end time for logging
                        complete = true; 
                    }
                    else
                    {
                        m_liveImageWindow.theAutoSnapTimer.Enabled = true;
                        m_liveImageWindow.theAutoSnapTimer.Interval = captureDelayTimeMS;
                        m_liveImageWindow.theAutoSnapTimer.Start();
                    }

                    m_fileSequenceNumber++;
                }
            }
            
            return complete;
        }

        public override DateTime startingTimeOfMostRecentSnapSequence()
        {
            return m_timeLapseCaptureForVideo.startingTimeOfMostRecentSnapSequence;
        }

        public override void status(out ProtocolStatus protocolStatus)
        {
            protocolStatus.stageMoving = false; 
            protocolStatus.xCurrentWell = -1;
            protocolStatus.yCurrentWell = -1;
            protocolStatus.currentTile = new MicroPlateView.TileElement();
            protocolStatus.cycleCount = 0;
            protocolStatus.totalWellsProcessed = 0;

            // Calculate the percent complete
            TimeSpan elapsed = DateTime.Now - m_startTime;
            TimeSpan total = m_scheduledEndTime - m_startTime;

            protocolStatus.percentComplete = ((float)elapsed.TotalSeconds / (float)total.TotalSeconds) * 100f;
            protocolStatus.startTime = m_startTime;
            protocolStatus.endTime = m_actualEndTime;

            if(protocolStatus.percentComplete > 100.0)
            {
                protocolStatus.percentComplete = 100;
            }
        }

        //
        // Private Methods
        //
          
        private bool nextSnapSequenceStep()
        {
            bool complete = false;
            E_LED led = E_LED.NONE;
            int delayMilliseconds = m_timeLapseCaptureForVideo.nextStep("", ref led, m_fileSequenceNumber);

            bool focusOnLed = focusOnThisLed(led, m_protocolParameters);
            
            if(m_protocolParameters.enableAutoFocus && focusOnLed != false)
            {
                // Focus on this well
                // The autofocus monitoring thread will take care of resetting the MF timer.
                startAutoFocus(m_protocolParameters, m_liveImageWindow);
            }
            else if (-1 != delayMilliseconds)
            {
                m_liveImageWindow.theAutoSnapTimer.Enabled = true;
                m_liveImageWindow.theAutoSnapTimer.Interval = delayMilliseconds;
                m_liveImageWindow.theAutoSnapTimer.Start();

                Trace.WriteLine(string.Format("NonMovingTimeLapseRecordingController.nextStep(): delayMilliseconds = {0}", delayMilliseconds));

            }
            else
            {
                Trace.Assert(m_timeLapseCaptureForVideo.completeWithSnapSequence());

                m_liveImageWindow.theAutoSnapTimer.Stop();
                complete = true;
            }
            return complete;
        }
    }
}
