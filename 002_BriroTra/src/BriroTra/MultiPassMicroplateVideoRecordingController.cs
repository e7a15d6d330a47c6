#define VERBOSE

using System;
using System.Diagnostics;
using MicroPlateView;


namespace BriroTra
{
    class MultiPassMicroplateVideoRecordingController : OnePassMicroplateVideoRecordingController
    {
        private DateTime m_multiPassStartTime;
        private DateTime m_multiPassScheduledEndTime;
        private DateTime m_multiPassActualEndTime;
        private bool m_startNewMicroplateScan;
        private ProtocolParameters protocolParameters;
        private int m_totalMicroplatePasses;
        private int m_totalWellsProcessedInCurrentPlate;
        private int totalNumber;
        private bool m_stop;

       public MultiPassMicroplateVideoRecordingController( LiveImageWindow liveImageWindow) : base( liveImageWindow) { }

        public override void start(ProtocolParameters protocolParameters,
                                   float xWellCalibrationOffsetMillimeters,
                                   float yWellCalibrationOffsetMillimeters)
        {
            m_startNewMicroplateScan = false;
            m_totalMicroplatePasses = 0;
            m_totalWellsProcessedInCurrentPlate = 0;
            totalNumber = protocolParameters.checkedWells.Length; // default for XY

            m_multiPassStartTime = DateTime.Now;
            int totalTimeSecs = protocolParameters.TotalPeriodHours * 3600 +
                                protocolParameters.TotalPeriodMinutes * 60 +
                                protocolParameters.TotalPeriodSeconds;
            m_multiPassScheduledEndTime = m_multiPassStartTime + TimeSpan.FromSeconds(totalTimeSecs);

            base.start(protocolParameters, xWellCalibrationOffsetMillimeters, yWellCalibrationOffsetMillimeters);
        }

        public override void stop()
        {
            base.stop();
            m_multiPassActualEndTime = System.DateTime.Now;
            m_stop = true;
        }

        public override bool nextStep(string specialFileNameLabel)
        {
            bool complete = false;                    // Was the MicroplateVideoCapture complete?

            if (m_startNewMicroplateScan)
            {

#if VERBOSE
                Trace.WriteLine("MPMVRC.nextStep line 103............ Start Moving to Next Well ...................");
            #endif
                m_liveImageWindow.theAutoSnapTimer.Stop();
                m_totalWellsProcessed = 0;
                m_protocolStageController.moveToNextPosition();
                m_startNewMicroplateScan = false;
                m_totalWellsProcessedInCurrentPlate = 0;
                
                
                complete = false;
            }
            else
            {


                microplatePassIndex = m_totalMicroplatePasses;

                complete = base.nextStep(specialFileNameLabel);

                if (!complete)
                {
                    m_totalWellsProcessedInCurrentPlate = m_totalWellsProcessed;
                }
                else
                {
                    m_totalMicroplatePasses++;

                    //indicate this is the first well of this microplate scan

                    m_totalWellsProcessedInCurrentPlate = 0;

                    // Compare the scheduled end time for the entire multi-microplate scan with the current time.
                    // If the time is up, we are done, return true.

                    if (m_multiPassScheduledEndTime <= DateTime.Now)
                    {
                        m_multiPassActualEndTime = DateTime.Now;
                        complete = true;
                    }
                    else
                    {
                        // Another pass follows, so this finished pass does not end the protocol.
                        complete = false;

                        // Calculate the desired between microplate "capture every" wait.
                        // In the last completed microplate scan we were working on we determined how many seconds that microplate scan
                        // required by querying the stage controller about when that single microplate scan started.  
                        // The estimated delay until the next microplate scan starts is the DesiredTimeBtwnMicroplateScansInSeconds 
                        // minus the actual time the the microplate scan just completed took.

                        int DesiredTimeBtwnMicroplateScansInSeconds = m_protocolParameters.CaptureEveryHours * 60 * 60 +
                                                                       m_protocolParameters.CaptureEveryMinutes * 60 +
                                                                       m_protocolParameters.CaptureEverySeconds;
                        TimeSpan microplateScanTime = System.DateTime.Now - m_timeOfStartOfFirstWell;

                        // Subtract how long the one microplate scan took from the desired time between microplate scan starts.
                        int captureDelaySeconds = DesiredTimeBtwnMicroplateScansInSeconds - (int)microplateScanTime.TotalSeconds;

                        int captureDelayTimeMS = captureDelaySeconds * 1000;

                        if (captureDelayTimeMS <= 0)
                        {
                            captureDelayTimeMS = 1000;
                        }

                        m_liveImageWindow.theAutoSnapTimer.Enabled = true;
                        m_liveImageWindow.theAutoSnapTimer.Interval = captureDelayTimeMS;
                        m_liveImageWindow.theAutoSnapTimer.Start();

                        m_startNewMicroplateScan = true;

                        DateTime estimatedStartTimeOfNextMicroplateScan = DateTime.Now + new TimeSpan(0, 0, 0, 0, captureDelayTimeMS);


            #if VERBOSE
                        Trace.WriteLine(string.Format("MPMVRC.nextStep() line 176 capturePeriodSeconds = {0} secs totalMicroplateScanTime = {1} secs delay to start of next scan = {2} msec", DesiredTimeBtwnMicroplateScansInSeconds, microplateScanTime, captureDelayTimeMS));
            #endif

                        if (m_multiPassScheduledEndTime < estimatedStartTimeOfNextMicroplateScan)
                        {
                            m_multiPassActualEndTime = System.DateTime.Now;
                            complete = true;
                        }
                    }
                }
            }
            return complete;
        }
        

        public override void status(out ProtocolStatus protocolStatus)
        {
            base.status(out protocolStatus);

            // Calculate the percent complete
            int totalMultiMicroplateScanTimeSecs = m_protocolParameters.TotalPeriodHours * 3600 
                                            + m_protocolParameters.TotalPeriodMinutes * 60 
                                            + m_protocolParameters.TotalPeriodSeconds;

            int capturePeriodSecs = m_protocolParameters.CaptureEveryHours * 3600 
                                    + m_protocolParameters.CaptureEveryMinutes * 60 
                                    + m_protocolParameters.CaptureEverySeconds;

            int numberOfScans = totalMultiMicroplateScanTimeSecs / Math.Max(capturePeriodSecs, 1);

            totalNumber = m_protocolParameters.checkedWells.Length; // default for XY
            totalNumber *= numberOfScans;

            if (m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
            {
                totalNumber = m_protocolParameters.ROIPositions.List.Count * numberOfScans;
            }

            protocolStatus.cycleCount = m_totalMicroplatePasses;
            protocolStatus.totalWellsProcessed = m_totalMicroplatePasses * m_protocolStageController.selectedWellCount() + m_totalWellsProcessedInCurrentPlate;

            int num = protocolStatus.totalWellsProcessed;

            TimeSpan elapsed = System.DateTime.Now - m_multiPassStartTime;
            TimeSpan total = m_multiPassScheduledEndTime - m_multiPassStartTime;

            protocolStatus.percentComplete = ((float)elapsed.TotalSeconds / (float)total.TotalSeconds) * 100f;
            if (protocolStatus.percentComplete > 100.0)
            {
                protocolStatus.percentComplete = 100;
            }

            if ((m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ) && m_stop)
            {
                protocolStatus.percentComplete = 100;
            }

            
#if VERBOSE
                Trace.WriteLine(string.Format("MPMVRC.status line 239 totWellsProc = {0} number = {1} % = {2}", num, totalNumber, protocolStatus.percentComplete));
            #endif
            protocolStatus.startTime = m_multiPassStartTime;
            protocolStatus.endTime = m_multiPassActualEndTime;
        }
    }
}
