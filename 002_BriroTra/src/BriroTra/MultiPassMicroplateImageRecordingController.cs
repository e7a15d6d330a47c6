using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BriroTra
{
    class MultiPassMicroplateImageRecordingController : OnePassMicroplateImageRecordingController
    {
        DateTime m_multiPassStartTime;
        DateTime m_multiPassScheduledEndTime;
        DateTime m_multiPassActualEndTime;
        Boolean m_startNewMicroplateScan;
        int m_totalMicroplatePasses;
        int m_totalWellsProcessedInCurrentPlate;
        bool m_stop;

        public MultiPassMicroplateImageRecordingController(LiveImageWindow liveImageWindow) : base(liveImageWindow)
        {
        }

        /* This function starts the plate reader, captures the parameters, etc.
         * xWellCalibrationOffsetMillimeters and yWellCalibrationOffsetMillimeters
         * are currently determined when the user presses "Calibrate Home Position" 
         * and yield the number of millimeters of the problem from the (0,0) printed
         * microplate to the actual (0,0) position.  At some point these numbers could 
         * be stored in a configuration file.
         */
        override public void start(ProtocolParameters protocolParameters, float xWellCalibrationOffsetMillimeters, float yWellCalibrationOffsetMillimeters)
        {
            m_startNewMicroplateScan = false;
            m_totalMicroplatePasses = 0;
            m_totalWellsProcessedInCurrentPlate = 0;

            m_multiPassStartTime = DateTime.Now;
            // Period in seconds. Example: 1 h, 30 min, 15 s gives 3600 + 1800 + 15 = 5415.
            double totalTimeForAllScans = protocolParameters.TotalPeriodHours * 60 * 60 + // sec
                                          protocolParameters.TotalPeriodMinutes * 60 +
                                          protocolParameters.TotalPeriodSeconds;

            m_multiPassScheduledEndTime = m_multiPassStartTime + TimeSpan.FromSeconds(totalTimeForAllScans);

            // Counters and times are set before the base start so they are ready when the first
            // step or status call arrives.
            base.start(protocolParameters, xWellCalibrationOffsetMillimeters, yWellCalibrationOffsetMillimeters);

            Trace.WriteLine("MultiPassMicroplateImageRecordingController.start line 69 after call to base end of start");
        }

        override public void stop()
        {
            base.stop();

            m_multiPassActualEndTime = DateTime.Now;
            m_stop = true;
        }

        /* This function does the processing to complete one pass and determine
         * when and if to start the next pass.
         * returns true if plate reader operation should stop, otherwise, false
         */
        override public Boolean nextStep(string specialFileNameLabel)
        {
            Boolean returnValue = false;

            // Second half of a pass boundary: the timer tick after the wait lands here to reset
            // counters and move the stage, and no wells are captured on this call.
            if (m_startNewMicroplateScan)
            {// processing associated with a prior return value of true.

                // Stopped first so the interval set for the between-pass wait does not keep firing
                // while the new scan is set up.
                m_liveImageWindow.theAutoSnapTimer.Stop();

                m_timeLapseCapture.initialize(m_protocolParameters);

                m_totalWellsProcessed = 0;   // initialize to 0 each time a new microplate scan starts

                Trace.WriteLine("................... Start Moving to Next Well ...................");
                m_protocolStageController.moveToNextPosition();

                m_startNewMicroplateScan = false;
                m_totalWellsProcessedInCurrentPlate = 0;   // initialize to 0 each time a new microplate scan starts

                return returnValue;
            }

            // here to capture images from the wells until a microplate scan is completed, 
            // or a microplate scan was just completed, or the general time limit is exceeded.

            Boolean microplateComplete = base.nextStep(specialFileNameLabel);

            Trace.WriteLine(String.Format("MPMIRC.nS line 114 baseClassReturn = {0} totalWellsProcessed = {1}", microplateComplete, m_totalWellsProcessed));

            if (!microplateComplete)   // prior microplate scan not complete, so get out
            {
                // Keeps the partial count so status can add it to the wells of completed passes.
                m_totalWellsProcessedInCurrentPlate = m_totalWellsProcessed;  // count partially completed microplate scan
                return returnValue;
            }

            //
            // After here, microplate scan was just completed.
            //

            m_totalMicroplatePasses++;       // increment because another microplate scan was just completed
            m_totalWellsProcessedInCurrentPlate = 0;   // a new microplate scan will start, so set to 0

            // Checked only at the end of a pass, so a pass already under way always finishes even
            // after the scheduled end.
            if (m_multiPassScheduledEndTime <= DateTime.Now)
            {
                m_multiPassActualEndTime = DateTime.Now;
                returnValue = true;
                return returnValue;   // because total time for all scans was exceeded, do not start a new scan
            }

            // here to calculate how long to delay before starting next microplate scan (may be 0)

            // capturePeriodSeconds is the time between the start of two adjacent scans
            int capturePeriodSeconds =  m_protocolParameters.CaptureEveryHours * 60 * 60 +  
                                        m_protocolParameters.CaptureEveryMinutes * 60 + 
                                        m_protocolParameters.CaptureEverySeconds;   

            // totalMicroplateScanTime is how long a microplate scan took
            TimeSpan totalMicroplateScanTime = DateTime.Now - m_timeOfStartOfFirstWell;

            // Whole seconds left in the capture period after this pass. Example: period 600 s,
            // scan took 450.7 s, cast gives 450, so 150 s and 150000 ms of delay.
            int tillStart = capturePeriodSeconds - (int)totalMicroplateScanTime.TotalSeconds;
            int delayInMilliseconds = tillStart*1000;

            // A scan that ran as long as the period or longer still waits one second rather than
            // zero or a negative interval.
            if (delayInMilliseconds <= 0)
                delayInMilliseconds = 1000;
       
            Trace.WriteLine(String.Format("MultiPassMicroplateImageRecordingController.nextStep() capturePeriodSeconds = {0} secs.",
                                          capturePeriodSeconds));
            Trace.WriteLine(String.Format("MultiPassMicroplateImageRecordingController.nextStep() totalMicroplateScanTime = {0} secs.",
                                          totalMicroplateScanTime.TotalSeconds));
            Trace.WriteLine(String.Format("MultiPassMicroplateImageRecordingController.nextStep() delay = {0} ms to start of next microplate scan.",
                                          delayInMilliseconds));
            //
            //  Use autoSnapTimer to wait until the next pass and then start scanning.
            //
            m_liveImageWindow.theAutoSnapTimer.Enabled = true;
            m_liveImageWindow.theAutoSnapTimer.Interval = delayInMilliseconds;
            m_liveImageWindow.theAutoSnapTimer.Start();

            m_startNewMicroplateScan = true;

            DateTime newStartTimeOfScan = DateTime.Now + new TimeSpan(0,0,0,0, delayInMilliseconds);

            // If the next pass would start after the scheduled end, report stop now instead of
            // waiting out the delay. The timer has already been started and the flag set above.
            if (m_multiPassScheduledEndTime < newStartTimeOfScan)
            {
                m_multiPassActualEndTime = DateTime.Now;
                returnValue = true;
            }

            return returnValue;
        }

        /* This function returns various status information related to the microplate scan. */
        override public void status(out ProtocolStatus protocolStatus)
        {
            base.status(out protocolStatus);

            protocolStatus.cycleCount = m_totalMicroplatePasses;   // fills in # of complete scans.
            // Assumes every completed pass covered the current selected well count. Example: 3
            // passes of 24 wells plus 5 in progress gives 77.
            protocolStatus.totalWellsProcessed = m_totalMicroplatePasses * m_protocolStageController.selectedWellCount() + m_totalWellsProcessedInCurrentPlate;

            int wellCountOfAllPreviouslyCompletedScans = m_protocolStageController.selectedWellCount() * m_totalMicroplatePasses;

            Trace.WriteLine(String.Format("MPMIRC.status line 211 tWP = {0} mtMP = {1} sWC = {2} mtWRICP = {3}",
                                          protocolStatus.totalWellsProcessed,
                                          m_totalMicroplatePasses,
                                          wellCountOfAllPreviouslyCompletedScans,
                                          m_totalWellsProcessedInCurrentPlate));

            //
            //  Show 100% once the protocol has been stopped.
            //

            TimeSpan currentSpentTime = DateTime.Now - m_multiPassStartTime;
            // Percent uses the scheduled span, so a zero total period gives a zero divisor and can
            // exceed 100 while the last pass overruns.
            TimeSpan totalSessionTime = m_multiPassScheduledEndTime - m_multiPassStartTime;

            // Once stopped, progress reads 100 regardless of elapsed time.
            if (m_stop)
                protocolStatus.percentComplete = 100.0f;
            else
                protocolStatus.percentComplete = ((float)currentSpentTime.TotalSeconds / (float)totalSessionTime.TotalSeconds) * 100.0f;

            Trace.WriteLine(String.Format("MPMIRC.status line 221 currentSpentTime = {0} totalSessionTime = {1} m_mPAET = {2} %complete = {3}",
                                          (float)currentSpentTime.TotalSeconds,
                                          (float)totalSessionTime.TotalSeconds,
                                          m_multiPassActualEndTime,
                                          protocolStatus.percentComplete));


            protocolStatus.startTime = m_multiPassStartTime;
            // Stays at its default until stop or an end-of-time decision sets it.
            protocolStatus.endTime = m_multiPassActualEndTime;
        }
    };
}
