#define VERBOSE

using LumaviewShared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using MicroPlateView;


namespace BriroTra
{
    class OnePassMicroplateVideoRecordingController : RecordingController
    {
        protected ProtocolParameters m_protocolParameters;
        protected BriroTra.LiveImageWindow m_liveImageWindow;
        protected ProtocolStageController m_protocolStageController;
        private int m_microplatePassIndex = -1;


        public int microplatePassIndex
        {
            get { return m_microplatePassIndex; }
            set { m_microplatePassIndex = value; }
        }



        // "Running" is Running or Paused.
        
        protected bool m_running;
        protected DateTime m_timeOfStartOfFirstWell;
        protected DateTime m_singlePassActualEndTime;

        protected int m_totalWellsProcessed;

        protected DateTime m_startingTimeOfMostRecentVideoSequence;

        private bool m_initializedGainExposure;
        private bool m_alreadyFocusedForThisWell;


        public OnePassMicroplateVideoRecordingController( LiveImageWindow liveImageWindow)
        {
            m_liveImageWindow = liveImageWindow;
            m_protocolStageController = new ProtocolStageController( liveImageWindow);
        }

        public override void start(ProtocolParameters protocolParameters,
                                   float xWellCalibrationOffsetMillimeters,
                                   float yWellCalibrationOffsetMillimeters)
        {
            m_protocolParameters = protocolParameters;
            m_protocolStageController.start( m_protocolParameters, xWellCalibrationOffsetMillimeters, yWellCalibrationOffsetMillimeters);
            m_running = true;
            m_totalWellsProcessed = 0;
            m_initializedGainExposure = false;
            m_microplatePassIndex = -1; //value will later be set in the executor

            if (protocolParameters.useZMap)
            {
                // read in the preferred Z locations

                m_zMapItemList = new List<BriroTra.ProtocolStage.ZMapItem>();
                BriroTra.ProtocolStage.ZMapItemPersistence.deserializeXmlFileToList( m_zMapItemList, protocolParameters.zMapPath);
            }
        }

        public override void stop()
        {

            m_liveImageWindow.stopVideoCapture();
            
            abortAutoFocusMonitoringThread();
            m_liveImageWindow.theAutoSnapTimer.Stop();
            m_protocolStageController.stop();
            m_running = false;

            m_singlePassActualEndTime = System.DateTime.Now;  // record actual end time for logging

            Globals.CyUsb.LedsOff();
        }

        public override bool completeWithSnapSequence()
        {
            return false;
        }

        public override bool running()
        {
            return m_running;
        }

        public override bool nextStep(string specialFileNameLabel)
        {
            // Have ProtocolStageController take care of moving the stage and reporting status.

            bool complete = false;           // Was the video capture complete?

            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);

            


            if (-1 != stageStatus.xCurrentWell && -1 != stageStatus.yCurrentWell) 
            {

                // Check for equality (compared with default value -1) of current status row and column
                // These are (of course) of type int.

                if (m_protocolStageController.atFirstWell())
                {

                    // Set gain exposure first time through
                    if(!m_initializedGainExposure)
                    {
                        initializeGainExposure();
                        m_initializedGainExposure = true;
                    }

                    m_timeOfStartOfFirstWell = System.DateTime.Now;

        #if VERBOSE
                    Trace.WriteLine(string.Format("OPMVRC.nextStep line 172 m_timeOfStartOfFirstWell = {0}", m_timeOfStartOfFirstWell.ToString()));
        #endif

                    // Log this information
                    Program.Log(2501, "Beginning stage video capture.");

                }


                complete = nextSnapSequenceStepWhenUsingStage();


            }
            else
            {
                // The stage is likely finished moving to the first well.. whether it is or not, this call 
                // will get us to the first well position (again if necessary).

                m_protocolStageController.moveToNextPosition();
            }
            return complete;
        }

        public override DateTime startingTimeOfMostRecentSnapSequence()
        {
            return m_startingTimeOfMostRecentVideoSequence;
        }

        public override void status(out ProtocolStatus protocolStatus)
        {

            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);

            protocolStatus.stageMoving = stageStatus.stageMoving;
            protocolStatus.xCurrentWell = stageStatus.xCurrentWell;
            protocolStatus.yCurrentWell = stageStatus.yCurrentWell;
            protocolStatus.cycleCount = stageStatus.cycleCount;
            protocolStatus.currentTile = stageStatus.currentTile;
            protocolStatus.totalWellsProcessed = m_totalWellsProcessed;

            int totalWellsToProcess = m_protocolStageController.selectedWellCount();
            protocolStatus.percentComplete = ((float)m_totalWellsProcessed / (float)totalWellsToProcess) * 100f;

            if (protocolStatus.percentComplete > 100.0)
            {
                protocolStatus.percentComplete = 100;
            }

#if VERBOSE
            Trace.WriteLine(string.Format("OPMVRC.status line 215 %complete = {0} total proc = {1} selWell = {2}",protocolStatus.percentComplete, m_totalWellsProcessed, totalWellsToProcess));
#endif


            protocolStatus.startTime = m_timeOfStartOfFirstWell;
            protocolStatus.endTime = m_singlePassActualEndTime;
        }

        //
        // Private Methods
        //

        private bool nextSnapSequenceStepWhenUsingStage()
        {

            bool complete = false;

            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);

            initializeLed();

            System.Threading.Thread.Sleep((int)(Globals.decLedOnTimeSecs * 1000));


            if (m_protocolParameters.useZMap && !m_protocolParameters.enableAutoFocus && !m_alreadyFocusedForThisWell)
            {
                m_alreadyFocusedForThisWell = true;

                // Choose Z position based on position entries from a calibration run (using focusCalibrationForm)
                setZMapFocusPosition(m_protocolParameters, m_liveImageWindow);
            }
            else if (!m_alreadyFocusedForThisWell && m_protocolParameters.enableAutoFocus)
            {
                m_alreadyFocusedForThisWell = true;

                // Focus on this well
                // The autofocus monitoring thread will take care of resetting the MF timer.
                startAutoFocus(m_protocolParameters, m_liveImageWindow);
            }
            else if (!m_liveImageWindow.recordingVideo)
            {


                WellAnalysis wellElement = new WellAnalysis(stageStatus.yCurrentWell, stageStatus.xCurrentWell);
                string strWellElement = "";

                switch (m_protocolParameters.imagingPositionBasis)
                {
                    case ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE:
                        {
                        Trace.WriteLine(string.Format("OPMVRC.nSSSWUS line 269 wellElement = {0}", wellElement.alphaNumericDescription));

                        strWellElement = "Well" + wellElement.alphaNumericDescription;
                        break;
                        }

                    case ImagingPositionBasis.IMAGING_POS_BASIS_XYZ:
                        {

                        Trace.WriteLine(string.Format("OPMVRC.nSSSWUS line 273 row = {0} column = {1} order = {2}", wellElement.row, wellElement.column, m_protocolParameters.ROIPositions.List[wellElement.column].id));

                        strWellElement = "ROI-" + (wellElement.column + 1).ToString() + m_protocolParameters.ROIPositions.List[wellElement.column].id.ToString();
                        break;
                        }
                }

                if ( 1 < m_protocolParameters.tilesPerWell)
                {
                    strWellElement += "_T" + stageStatus.currentTile.ToString();
                }




                string yearMonthDayHourMinSec = "XXX";

                // Create the destination folder string, where the image(s) will be placed
                string mostRecentDestinationFolder = m_protocolParameters.dateTimeDestinationFolder;

                bool stageEnabled = m_protocolParameters.stageEnabled;
                bool ynLedDirectories = Globals.ynLedDirectories;

                // pass directory needs to be in the dir before subfolders
                if ( -1 != m_microplatePassIndex)
                {
                  mostRecentDestinationFolder = mostRecentDestinationFolder + Path.DirectorySeparatorChar + "Pass" + (1 + m_microplatePassIndex).ToString();
                }

                string destinationFolderAndSubFolder =
                   LumaviewShared.ImageFileNaming.createProtocolTimeLapseFolder(yearMonthDayHourMinSec, mostRecentDestinationFolder,
                                                                                m_protocolParameters.saveFilesToSeparateSubFolderForEachWell ? strWellElement : "",
                                                                                stageEnabled,
                                                                                ynLedDirectories);

                if (!Directory.Exists(destinationFolderAndSubFolder))
                {
                    Directory.CreateDirectory(destinationFolderAndSubFolder);
                }
                string fileNameRoot = Globals.filenameRoot
                                      + "_"
                                      + strWellElement;
                string imgTypeString = Globals.imageFormatDefault;



#if VERBOSE
                Trace.WriteLine(string.Format("OPMVRC.nSSSWUS line 312 ready to call LIW.startVid with destFolder = {0} fNroot = {1}, fType = {2}",destinationFolderAndSubFolder, fileNameRoot, imgTypeString));
#endif

                m_liveImageWindow.startVideoCapture(destinationFolderAndSubFolder, fileNameRoot, imgTypeString);


                #if VERBOSE
                    Trace.WriteLine("OPMVRC.nSSSWUS line 316 returned from call to LIW.startVideoCapture()");
                #endif

                m_startingTimeOfMostRecentVideoSequence = System.DateTime.Now;

                // Wait for the requested amount of time then stop the video if it hasn't completed natutrally
                
                m_liveImageWindow.theAutoSnapTimer.Enabled = true;
                m_liveImageWindow.theAutoSnapTimer.Interval = m_protocolParameters.VideoLengthSeconds * 1000;

                #if VERBOSE
                    Trace.WriteLine(string.Format("OPMVRC.nSSSWUS line 322 tAST= {0}", m_liveImageWindow.theAutoSnapTimer.ToString()));
                #endif

                m_liveImageWindow.theAutoSnapTimer.Start();

                #if VERBOSE
                    Trace.WriteLine(string.Format("OPMVRC.nSSSWUS() line 325 past m_lIW.tAST: delayMilliseconds = {0}", (int)(m_protocolParameters.VideoLengthSeconds * 1000)));
                #endif
            }
            else
            {

                // Take the system out of video mode

                m_liveImageWindow.stopVideoCapture();


                Globals.CyUsb.LedsOff();


                m_totalWellsProcessed++;

#if VERBOSE
                Trace.WriteLine(string.Format("OPMVRC.nSSSWUS line 336   m_totalWellsProcessed = {0} ++++++++++++++++++++++", m_totalWellsProcessed));
#endif

                m_alreadyFocusedForThisWell = false;

                m_liveImageWindow.theAutoSnapTimer.Stop();

                if (m_protocolStageController.atLastWell())
                {

#if VERBOSE
                    Trace.WriteLine("------------------- Just finished snapping the last well of the microplate!!! -------------------");
#endif

                    complete = true;

                    // Calculate how long it took
                    TimeSpan elapsedTime =  System.DateTime.Now - m_timeOfStartOfFirstWell;
                    // Log that the scan is finished along with stamp and duration.
                    string outputLine = string.Format("Microplate scan complete: start time = {0}, end time = {1}, run time = {2} minutes ({3} secs.), # wells snapped = {4}",
                                                       m_timeOfStartOfFirstWell,
                                                       System.DateTime.Now,
                                                       elapsedTime.TotalMinutes.ToString("0.0"),
                                                       elapsedTime.TotalSeconds.ToString("0.0"),
                                                       m_totalWellsProcessed);

                    Program.Log(2502, outputLine);
                    #if VERBOSE
                        Trace.WriteLine("OPMVRC.nSSSWUS line 364" + outputLine);
                    #endif
                }
                else
                {


#if VERBOSE
                    Trace.WriteLine("................... Start Moving to Next Well ...................");
                #endif

                    m_protocolStageController.moveToNextPosition();

                }
            }

            return complete;
        }

        private void initializeGainExposure()
        {
            // Set gain and exposure for the first LED that we can where we are going have a non-zero illumination
            if (m_protocolParameters.f1LedState) // later may want to use f1LedIllumination also, but not expected to be zero if state is true
            {
                int gain = m_protocolParameters.f1LedGain;
                Globals.CyUsb.GainSet( (int)gain);
                System.Threading.Thread.Sleep(100);

                int exposure = m_protocolParameters.f1LedExposure;
                Globals.CyUsb.ExposureSet( exposure);
                System.Threading.Thread.Sleep(100);
            }
            else if (m_protocolParameters.f2LedState)
            {
                int gain = m_protocolParameters.f2LedGain;
                Globals.CyUsb.GainSet( (int)gain);
                System.Threading.Thread.Sleep(100);

                int exposure = m_protocolParameters.f2LedExposure;
                Globals.CyUsb.ExposureSet(exposure);
                System.Threading.Thread.Sleep(100);
            }
            else if (m_protocolParameters.f3LedState)
            {
                int gain = m_protocolParameters.f3LedGain;
                Globals.CyUsb.GainSet( (int)gain);
                System.Threading.Thread.Sleep(100);

                int exposure = m_protocolParameters.f3LedExposure;
                Globals.CyUsb.ExposureSet(exposure);
                System.Threading.Thread.Sleep(100);
            }
            else if (m_protocolParameters.whiteLedState)
            {
                int gain = m_protocolParameters.whiteLedGain;
                Globals.CyUsb.GainSet( (int)gain);
                System.Threading.Thread.Sleep(100);

                int exposure = m_protocolParameters.whiteLedExposure;
                Globals.CyUsb.ExposureSet(exposure);
                System.Threading.Thread.Sleep(100);
            }
        }

        private void initializeLed()
        {

            // Turn on the initial LED(s) for this image
            //
            // Note: current code assumes that light source power is normally set using i = 0...255.

            if (m_protocolParameters.f1LedState)
            {
                logLedTurningOn(E_LED.F1, m_protocolParameters.f1LedIllumination); //log that f1led is turning on (and i)
                Globals.CyUsb.ledControllerWrite(E_LED.F1, (byte)m_protocolParameters.f1LedIllumination);
            }
            else if (m_protocolParameters.f2LedState)
            {
                logLedTurningOn(E_LED.F2, m_protocolParameters.f2LedIllumination); //log that f2led is turning on (and i)
                Globals.CyUsb.ledControllerWrite(E_LED.F2, (byte)m_protocolParameters.f2LedIllumination);
            }
            else if (m_protocolParameters.f3LedState)
            {
                logLedTurningOn(E_LED.F3, m_protocolParameters.f3LedIllumination); //log that f3led is turning on (and i)
                Globals.CyUsb.ledControllerWrite(E_LED.F3, (byte)m_protocolParameters.f3LedIllumination);
            }
            else if (m_protocolParameters.whiteLedState)
            {
                logLedTurningOn(E_LED.WHITE, m_protocolParameters.whiteLedIllumination); //log that whiteled is turning on (and i)
                Globals.CyUsb.ledControllerWrite(E_LED.WHITE, (byte)m_protocolParameters.whiteLedIllumination);
            }

            // wait a bit to make sure the LED turns on before snapping and adding to the video sequence
            System.Threading.Thread.Sleep(100);
        }

        // add logging for all cases of LED turning on
        private void logLedTurningOn(E_LED led, int brightness)
        {
            float brightnessPercent = (((float)brightness) * 100.0f) / 255.0f;
            string logMsg = string.Format("{0} - Turning on {1} LED - intensity = {2} (0-255), {3}%.", 
                                          DateTime.Now.ToString("HH:mm:ss.ff"), led.ToString(), brightness, brightnessPercent.ToString("0.0"));
            Program.Log(2503, logMsg);
        }
    }
}
