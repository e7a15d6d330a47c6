/*
 * Wraps a ZMapRecordingController for a manual stage control dialog. start builds and starts a new
 * controller, and the dialog then calls nextStep repeatedly; when the controller reports the last
 * well done, the dialog's stopZMapping is called. stop halts the controller and logs the session's
 * start, end, run time and well count. status reports either the controller's progress or neutral
 * values when nothing has started.
 */
using MicroPlateView;
using System;
using System.Windows.Forms;

namespace BriroTra
{
    public class ZMapRunner
    {
        #region fields

        private ProtocolParameters m_protocolParameters;

        private RecordingController m_recordingController;

        private bool m_running;

        private ManualStageControlForm m_parentDialog;

        LiveImageWindow m_liveImageWindow;

        #endregion


        #region constructors

        public ZMapRunner(LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;
        }

        // The zMapPath allows the list held by the ZMapRecordingController to be serialized.
        public void start(ProtocolParameters protocolParameters,
                             ManualStageControlForm parentDialog,
                             float xWellCalibrationOffsetMillimeters,
                             float yWellCalibrationOffsetMillimeters,
                             String zMapPath)
        {
            // Each start creates a fresh controller, so its well list and counters begin empty.
            m_protocolParameters = protocolParameters;
            m_parentDialog = parentDialog;

            m_recordingController = new ZMapRecordingController(m_liveImageWindow, zMapPath);
            if (m_recordingController == null)
            {
                MessageBox.Show("Failed to initilize the Z-Map recording controller.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_parentDialog.stopZMapping();
                return;
            }

            m_recordingController.start(m_protocolParameters, xWellCalibrationOffsetMillimeters, yWellCalibrationOffsetMillimeters);

            m_running = true;
        }

        /// <summary>
        /// Exceptions from the controller's stop are swallowed so the session summary is still
        /// logged; nothing happens if start never ran.
        /// </summary>
        public void stop()
        {
            if (m_recordingController != null)
            {
                try
                {
                    m_recordingController.stop();
                }
                catch
                {
                }
             
                m_running = false;

                ProtocolStatus protocolStatus;
                m_recordingController.status(out protocolStatus);

                // If the first well was never reached, startTime is the default DateTime, and the
                // run time is measured from it.
                System.TimeSpan runTimeSpan = protocolStatus.endTime - protocolStatus.startTime;

                string logString = string.Format("Z-Map session completed: start time = {0}, end time = {1}, run time = {2} minutes ({3} secs.), # wells snapped = {4}.",
                    protocolStatus.startTime, protocolStatus.endTime, runTimeSpan.TotalMinutes.ToString("0.0"), runTimeSpan.TotalSeconds.ToString("0.0"), protocolStatus.totalWellsProcessed);

                Program.Log(2500, logString);
            }
        }

        #endregion

        public bool running
        {
            get
            {
                return m_running;
            }
        }

        /// <summary>
        /// start must have run first, since the controller is null before that; an empty label is
        /// passed.
        /// </summary>
        public void nextStep()
        {
            bool done;

            done = m_recordingController.nextStep("");

            if (done)
            {
                m_parentDialog.stopZMapping();
            }
        }

        /// <summary>
        /// Before start, reports -1 for both wells (the same no-well value the stage uses), zero
        /// progress, and the current time as both start and end.
        /// </summary>
        public void status(out ProtocolStatus protocolStatus)
        {
            if ((m_recordingController == null))
            {
                protocolStatus.stageMoving = false;
                protocolStatus.xCurrentWell = -1;
                protocolStatus.yCurrentWell = -1;
                protocolStatus.currentTile = new TileElement();
                protocolStatus.percentComplete = 0.0f;
                protocolStatus.cycleCount = 0;
                protocolStatus.totalWellsProcessed = 0;
                protocolStatus.startTime = System.DateTime.Now;
                protocolStatus.endTime = System.DateTime.Now;
            }
            else
            {
                m_recordingController.status(out protocolStatus);
            }
        }
    }
}
