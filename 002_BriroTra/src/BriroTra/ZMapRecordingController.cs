/*
 * Runs a microplate Z-map: the stage visits the selected wells, autofocus runs once per well, and
 * each focus position is stored with its well coordinates. After the last well, the list is
 * written to an XML file. The caller starts the controller, then calls nextStep repeatedly. Each
 * call reads the stage status and does one of three things: moves toward a well, starts autofocus
 * for a newly reached well, or, on the following call, records the focus Z and moves on. stop ends
 * autofocus monitoring, the auto-snap timer and the stage, while status reports progress from the
 * stage state and the well count.
 */
using MicroPlateView;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms; // for timer
using System.IO; 
using BriroTra.ProtocolStage;
using System.Xml.Serialization;

namespace BriroTra
{
    class ZMapRecordingController : RecordingController
    {
        #region fields

        protected ProtocolParameters m_protocolParameters;

        protected LiveImageWindow m_liveImageWindow;

        protected ProtocolStageController m_protocolStageController;

        protected bool m_running;

        protected System.DateTime m_timeOfStartOfFirstWell;
        protected System.DateTime m_singlePassActualEndTime;

        protected int m_totalWellsProcessed;

        /// <summary>
        /// Set once autofocus has started for the current well; the next nextStep call for that
        /// well records the result instead of focusing again.
        /// </summary>
        private bool m_alreadyFocusedForThisWell = false;
        /// <summary>
        /// -1 means no well has been seen yet, so the first well reached always counts as new.
        /// </summary>
        private int m_xCurrentWell = -1;
        private int m_yCurrentWell = -1;
        /// <summary>
        /// Destination of the XML list written after the last well.
        /// </summary>
        private String m_zMapPath;
        private System.DateTime m_startingTimeOfMostRecentSnapSequence;

        #endregion


        #region constructors

        // The zMap Path allows the zMapItemList object to be serialized at the end of the session.
        public ZMapRecordingController(LiveImageWindow liveImageWindow, String zMapPath)
        {
            m_liveImageWindow = liveImageWindow;
            m_zMapPath = zMapPath;
            m_protocolStageController = new ProtocolStageController(liveImageWindow);

            m_zMapItemList = new List<ZMapItem>();
        }

        #endregion


        #region public methods

        /// <summary>
        /// Resets the run counters and starts the stage controller with the calibration offsets;
        /// the well tracking fields keep their values from any earlier run.
        /// </summary>
        public override void start(ProtocolParameters protocolParameters, 
                                   float xWellCalibrationOffsetMillimeters, 
                                   float yWellCalibrationOffsetMillimeters)
        {
            m_protocolParameters = protocolParameters;

            // calculate microns per pixel at the specified objective
            m_protocolStageController.start(m_protocolParameters, xWellCalibrationOffsetMillimeters, yWellCalibrationOffsetMillimeters);

            m_running = true;

            m_totalWellsProcessed = 0;

            m_fileSequenceNumber = 0;
        }

        /// <summary>
        /// Stops monitoring, the timer and the stage, then records the end time that status
        /// reports.
        /// </summary>
        public override void stop()
        {
            abortAutoFocusMonitoringThread();

            m_liveImageWindow.theAutoSnapTimer.Stop();

            m_protocolStageController.stop();

            m_running = false;

            m_singlePassActualEndTime = System.DateTime.Now;
        }

        /// <summary>
        /// Always false for the Z-map.
        /// </summary>
        public override bool completeWithSnapSequence()
        {
            return false;
        }
         

        public override bool running()
        {
            return m_running;
        }

        /// <summary>
        /// A well coordinate of -1 means the stage is not at a well, so the stage is asked to move
        /// on. At a well, a change of coordinates clears the focus flag before the snap step runs.
        /// The return value is true only once the last well has been recorded.
        /// </summary>
        public override bool nextStep(string specialFileNameLabel)
        {
            bool done = false;

            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);

            if (-1 != stageStatus.xCurrentWell && -1 != stageStatus.yCurrentWell)
            {
                // Updated on every call made while at the first well, so the start time comes from
                // the last such call, which is the one that records the first well's focus.
                if (m_protocolStageController.atFirstWell())
                {
                    m_timeOfStartOfFirstWell = System.DateTime.Now;
                    Trace.WriteLine(string.Format("m_timeOfStartOfFirstWell = {0}", m_timeOfStartOfFirstWell.ToString()));
                }

                // a new well resets the focus state
                if (m_xCurrentWell != stageStatus.xCurrentWell || m_yCurrentWell != stageStatus.yCurrentWell)
                {
                    m_xCurrentWell = stageStatus.xCurrentWell;
                    m_yCurrentWell = stageStatus.yCurrentWell;
                    m_alreadyFocusedForThisWell = false;
                }

                done = nextSnapSequenceStepWhenUsingStage();
            }
            else
            {
                m_protocolStageController.moveToNextPosition();
            }

            return done;
        }

        public override System.DateTime startingTimeOfMostRecentSnapSequence()
        {
            return m_startingTimeOfMostRecentSnapSequence;
        }

        public override void status(out ProtocolStatus protocolStatus)
        {
            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);

            protocolStatus.stageMoving = stageStatus.stageMoving;
            protocolStatus.xCurrentWell = stageStatus.xCurrentWell;
            protocolStatus.yCurrentWell = stageStatus.yCurrentWell;
            protocolStatus.currentTile = stageStatus.currentTile;
            protocolStatus.cycleCount = stageStatus.cycleCount;

            protocolStatus.totalWellsProcessed = m_totalWellsProcessed;

            int selectedWellCount = m_protocolStageController.selectedWellCount();
            // Processed wells as a percentage, e.g. 12 of 96 wells gives 12.5; with no selected
            // wells, the float division gives NaN or infinity instead of throwing.
            protocolStatus.percentComplete = (float)m_totalWellsProcessed / (float)selectedWellCount * 100.0f;

            protocolStatus.startTime = m_timeOfStartOfFirstWell;
            protocolStatus.endTime = m_singlePassActualEndTime;
        }
        #endregion

        /// <summary>
        /// Takes two calls per well. The first starts autofocus and stamps the sequence start time.
        /// The second stores the focus position with the well's x and y, counts the well and stops
        /// the auto-snap timer. Then either the last well ends the run or the stage is sent to the
        /// next position.
        /// </summary>
        private bool nextSnapSequenceStepWhenUsingStage()
        {
            bool done = false;

            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);
            WellAnalysis wa = new WellAnalysis(stageStatus.yCurrentWell, stageStatus.xCurrentWell);
            string wellName = "Well" + wa.alphaNumericDescription;
           

            if (!m_alreadyFocusedForThisWell)
            {
                m_alreadyFocusedForThisWell = true;
                m_startingTimeOfMostRecentSnapSequence = System.DateTime.Now;
                startAutoFocus(m_protocolParameters, m_liveImageWindow);
            }
            else
            {
                Trace.WriteLine(string.Format("+++++++++++++++++++++++++++++ Final position: {0}, focusPosition = {1} mm, {2}.", m_liveImageWindow.autoFocusController.atFinalTargetPosition(), m_liveImageWindow.autoFocusController.autoFocusStatistics.focusPositionMillimeters, wellName));
                // !!!!! Here is where we can get z positions.
                
                int xTempWell = stageStatus.xCurrentWell;
                int yTempWell = stageStatus.yCurrentWell;
                // Takes focusPositionMillimeters from the autofocus statistics as they stand on
                // this second call for the well.
                m_zMapItemList.Add(new ZMapItem(m_liveImageWindow.autoFocusController.autoFocusStatistics.focusPositionMillimeters, xTempWell, yTempWell));
                m_totalWellsProcessed++;
                Trace.WriteLine(string.Format("ZMapRecordingController.m_totalWellsProcessed = {0} ++++++++++++++++++++++", m_totalWellsProcessed));

                // don't snap another sequence until the stage has moved
                m_liveImageWindow.theAutoSnapTimer.Stop();

               
                if (m_protocolStageController.atLastWell())
                {
                    done = true;

                    // Run time is measured from the first-well timestamp to now.
                    System.TimeSpan runTimeSpan = System.DateTime.Now - m_timeOfStartOfFirstWell;

                    string logString = string.Format("{0}: start time = {1}, end time = {2}, run time = {3} minutes ({4} secs.), # wells z-mapped = {5}",
                                    "Microplate z-map complete", m_timeOfStartOfFirstWell, System.DateTime.Now, runTimeSpan.TotalMinutes.ToString("0.0"), runTimeSpan.TotalSeconds.ToString("0.0"), m_totalWellsProcessed);

                    Program.Log(2800, logString);

                    // clean out the temporary file
                    File.Delete(m_zMapPath);

                    // File.Delete does not throw when the file is absent, so a first run goes
                    // straight to writing the full list.
                    ZMapItemPersistence.serializeListToXmlFile(m_zMapItemList, m_zMapPath);

                }
                else
                { 
                    Trace.WriteLine("................... Start Moving to Next Well ...................");
                    Program.Log(2801, "Start moving to next well ...");
                    // The well change seen by a later nextStep call clears the focus flag again.
                    m_protocolStageController.moveToNextPosition();
                }
            }

            return done;
        }
    }
}
