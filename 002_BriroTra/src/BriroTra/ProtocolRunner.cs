/*
 * Picks one recording controller for a protocol run and passes the run's control calls through to
 * it. start writes the run state into the shared protocol parameters and chooses the imaging
 * position basis. It then builds a controller from the recording mode and from whether a
 * stage-enabled device with lumascopeVersion 3 is in use. If no controller fits, it shows an error
 * and asks the parent dialog to stop. nextStep asks the dialog to stop once the controller reports
 * it is finished, and stop halts the controller, turns the LEDs off and logs a run summary. start
 * must run first, because nextStep uses the controller and the dialog without null checks.
 */
using System;
using System.Diagnostics;
using MicroPlateView;
using System.Windows.Forms;
#region RecordingController Notes
//========================================================
// The Recording controller implementations provide the four different
// recording options supported by the protocol configurations.
//
//========================================================
#endregion

namespace BriroTra
{
    public class ProtocolRunner
    {
        #region Private Variable Declarations

        /// <summary>
        /// Stored by start and changed in place: protocolStarted, the z-stack starting Z and the
        /// imaging basis are all written here, so the caller's object sees these changes.
        /// </summary>
        private ProtocolParameters m_protocolParameters;
        /// <summary>
        /// Null before start and after a start that found no matching mode; stop and status use
        /// null to mean that no run is active.
        /// </summary>
        private RecordingController m_recordingController;
        /// <summary>
        /// Becomes true only after the controller's own start returns; stop clears it.
        /// </summary>
        private bool m_running;

        //references required for Protocol recording..
        private ProtocolTabbedForm m_parentDialog;
        /// <summary>
        /// Supplied once at construction and handed to every controller that start creates.
        /// </summary>
        private LiveImageWindow m_liveImageWindow;

        #endregion

        #region Public Interface

        //this method exposes the next max image index of the Protocol data set
        public int nextFileSequenceNumber
        {
            get
            {
                // Read straight from the current controller, so it only has meaning after start
                // has created one.
                return m_recordingController.nextFileSequenceNumber;
            }
        }
        #endregion

        public ProtocolRunner(LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;
        }

        public void start(ProtocolParameters protocolParameters, ProtocolTabbedForm parentDialog, float xWellCalibrationOffsetMillimeters, float yWellCalibrationOffsetMillimeters)
        {
            m_protocolParameters = protocolParameters;
            m_parentDialog = parentDialog;

            // These writes happen before a controller is chosen, so they land in the parameters
            // even when start ends early below.
            m_protocolParameters.protocolStarted = true;
            m_protocolParameters.zStackObject.labWareStartingZ = 0.0f;
            
            // The stage controller later dispatches on this basis: XYZ visits the stored ROI
            // positions, and LABWARE visits the well grid from the labware file.
            if(m_protocolParameters.UseROIZPosition)
            {
                m_protocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
            }
            else
            {
                m_protocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
            }

            //delete last one is referenced..
            m_recordingController = null;
            
            string msg = "";
            // Only a stage-enabled device with lumascopeVersion 3 gets the microplate controllers.
            // Every other case, including a stage-enabled device of another version, falls to the
            // non-moving branch.
            if ((m_protocolParameters.stageEnabled) && (Globals.lumascopeVersion == 3)) // for mPrime, most recording options are equal to a microplate record!
            {
                #region mPrime well recording options
                if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION)
                {
                    // Each of the four modes maps to its own multi-pass or one-pass microplate
                    // controller.
                    m_recordingController = new MultiPassMicroplateVideoRecordingController(m_liveImageWindow);
                }
                else if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.VIDEO_RECORDING_OPTION)
                {
                    m_recordingController = new OnePassMicroplateVideoRecordingController(m_liveImageWindow);
                }
                else if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION)
                {
                    m_recordingController = new MultiPassMicroplateImageRecordingController(m_liveImageWindow);
                }
                else if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION)
                {
                    m_recordingController = new OnePassMicroplateImageRecordingController(m_liveImageWindow);
                }
                #endregion
            }
            else // (lvpLocal, LVPremium & mScope)
            {
                #region Everything else
                if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.VIDEO_TIME_LAPSE_RECORDING_OPTION)
                {
                    // Video time-lapse and plain video recording both get the same non-moving
                    // video time-lapse controller in this branch.
                    m_recordingController = new NonMovingVideoTimeLapseRecordingController(m_liveImageWindow);
                    Trace.WriteLine("PR.start line 128 at time " + DateTime.Now.ToString());
                }
                else if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.VIDEO_RECORDING_OPTION)
                {
                    m_recordingController = new NonMovingVideoTimeLapseRecordingController(m_liveImageWindow);
                    Trace.WriteLine("PR.start line 134 at time {0}" + DateTime.Now.ToString());
                }
                else if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.TIME_LAPSE_RECORDING_OPTION)
                {
                    m_recordingController = new NonMovingTimeLapseRecordingController(m_liveImageWindow);
                    Trace.WriteLine("PR.start line 139 m_recordingController = " + m_recordingController);
                }
                else if (m_protocolParameters.RecordingMode == ProtocolParameters.RecordingModeOptions.SINGLE_IMAGE_RECORDING_OPTION)
                {
                    // This branch leaves the controller null, so the null check below is what ends
                    // the run.
                    msg = "The single-image option is not yet implemented.";
                }
                #endregion
            }

            //check for errors..
            if (m_recordingController == null)
            {
                msg = "(ProtocolRunner.cs:start) m_recordingController is null.";
                MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Trace.WriteLine(String.Format("PR.start line 166 call to stop msg = {0}", msg));
                m_parentDialog.stopProtocol();
                return;
            }
            // The well calibration offsets are passed through unchanged; the controller applies
            // them.
            m_recordingController.start(m_protocolParameters, xWellCalibrationOffsetMillimeters, yWellCalibrationOffsetMillimeters);
            m_running = true;
            Trace.WriteLine(String.Format("PR.start() return from rc call line 162 at time {0} recProto = {1}", System.DateTime.Now.ToString(), m_recordingController));
        }

        public void stop()
        {
            // stop does nothing until start has created a controller.
            if(m_recordingController != null)
            {
                // Exceptions from the controller's stop are discarded, so the LED shutdown, the
                // flag reset and the summary log below still run.
                try
                {
                    m_recordingController.stop();
                    Trace.WriteLine(String.Format("PR.stop line 194 tried m_recordingController = {0}", m_recordingController));
                }
                catch
                {
                }
                
                //turn all the LEDs off
                Trace.WriteLine("PR line 200 call to LedsOff()");
                Globals.CyUsb.LedsOff();
                m_running = false;
                m_protocolParameters.protocolStarted = false;
                
                // The summary is read from the controller after it has stopped. For example, a 90
                // second run logs a run time of 1.5 minutes (90.0 secs.).
                ProtocolStatus protocolStatus;
                m_recordingController.status(out protocolStatus);
                TimeSpan ts = protocolStatus.endTime - protocolStatus.startTime;

                string s = string.Format("Protocol session completed: start time = {0}, end time = {1}, run time = {2} minutes ({3} secs.), # wells snapped = {4}, # microplate scans = {5}",
                    protocolStatus.startTime, protocolStatus.endTime, ts.TotalMinutes.ToString("0.0"), ts.TotalSeconds.ToString("0.0"),
                    protocolStatus.totalWellsProcessed, protocolStatus.cycleCount);

                Program.Log(2500, s);
            }
        }

        public bool running
        {
            get { return m_running; }
        }

        /// <summary>
        /// The controller is given an empty string. A true result means it has nothing left to do,
        /// and the parent dialog is then asked to stop the protocol.
        /// </summary>
        public void nextStep()
        {
            Trace.WriteLine("PR.nextStep line 230 before call to m_recordingController.nextStep finished");
            bool finished = m_recordingController.nextStep("");
            Trace.WriteLine(String.Format("pr.nextStep() line 232 return from LIW test finished = {0} at " + DateTime.Now.ToString("HH:mm:ss.fff") + "m_recordingController = {1}",finished, m_recordingController));
            if (finished)
            {
                m_parentDialog.stopProtocol();
            }
        }

        /// <summary>
        /// Before any controller exists, this fills a neutral status: not moving, wells at -1, a
        /// default tile, and zero progress and counts. The start and end times are both set to now,
        /// so a run time computed from it is about zero.
        /// </summary>
        public void status(out ProtocolStatus protocolStatus)
        {
            if (m_recordingController == null)
            {
                protocolStatus.stageMoving = false;
                protocolStatus.xCurrentWell = -1;
                protocolStatus.yCurrentWell = -1;
                protocolStatus.currentTile = new TileElement(); 
                protocolStatus.percentComplete = 0.0f;
                protocolStatus.cycleCount = 0;
                protocolStatus.totalWellsProcessed = 0;
                protocolStatus.startTime = DateTime.Now;
                protocolStatus.endTime = DateTime.Now;
            }
            else
            {
                m_recordingController.status(out protocolStatus);
            }
        }
    }
}
