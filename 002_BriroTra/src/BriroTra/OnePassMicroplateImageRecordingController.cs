/*
 * Runs one imaging pass over the selected wells of a microplate. start() resets the Z stack, loads
 * the Z map if one is used and starts the capture and stage controllers. The caller then calls
 * nextStep() again and again: between wells it moves the stage on, and at a well it passes to
 * nextSnapSequenceStepWhenUsingStage(). That method names the images, advances the time-lapse
 * capture, sets focus through the Z map or autofocus, and re-arms the live window's auto-snap
 * timer while an exposure is pending. Once an image arrives it counts the well and either moves on
 * or reports the pass complete at the last well. m_totalWellsProcessed drives both the progress
 * figure in status() and ROI lookup, and start() must run first because it sets
 * m_protocolParameters.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using BriroTra.ProtocolStage;

namespace BriroTra
{
    //--------------------------------------------------------------------------------------
    // Class that coordinates snapping images from an entire microplate.
    //--------------------------------------------------------------------------------------
    class OnePassMicroplateImageRecordingController : RecordingController
    {                       
        /// <summary>
        /// Pass index kept for the caller; it reads -1 until a caller sets it.
        /// </summary>
        public int microplatePassIndex
        {
            get { return m_microplatePassIndex; }
            set { m_microplatePassIndex = value; }
        }
        protected ProtocolParameters m_protocolParameters;
        protected TimeLapseCapture m_timeLapseCapture;
        protected LiveImageWindow m_liveImageWindow;
        protected ProtocolStageController m_protocolStageController;
        protected bool m_running;
        protected DateTime m_timeOfStartOfFirstWell;
        protected DateTime m_singlePassActualEndTime;
        protected int m_totalWellsProcessed;
        /// <summary>
        /// Starting at -1, which the stage also reports when it is between wells, makes the first
        /// real well always count as a change of well.
        /// </summary>
        int m_xCurrentWell = -1;    // We're keeping these as a way to know if we need to re-check the focus conditions.
        int m_yCurrentWell = -1;
        private Boolean firstRun = true;
        private Boolean m_alreadyFocusedForThisWell;
        private int m_microplatePassIndex = -1;

        List<SnapViewZStack> imageReviewwithZstack = new List<SnapViewZStack>();
        int zStackcyles;

        //------------------------------------------------------------
        // Constructor
        public OnePassMicroplateImageRecordingController(LiveImageWindow liveImageWindow)
        {
            // The capture and stage controllers are built on the same live image window as this
            // controller.
            m_liveImageWindow = liveImageWindow;
            m_timeLapseCapture = new TimeLapseCapture(m_liveImageWindow);
            m_protocolStageController = new ProtocolStageController(liveImageWindow);
        }

        //------------------------------------------------------------------------------------------
        public override void start(ProtocolParameters protocolParameters, float xWellCalibrationOffsetMillimeters, float yWellCalibrationOffsetMillimeters)
        {
            // Reset imaging position basis

            m_protocolParameters = protocolParameters;
            m_protocolParameters.zStackObject.resetZStack();
            // Starting from the labware basis makes Z-stack slices use "Well" names unless an XYZ
            // step sets the basis to XYZ first.
            m_protocolParameters.previousImagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
            m_timeLapseCapture.initialize(m_protocolParameters);
            m_protocolStageController.start(m_protocolParameters, xWellCalibrationOffsetMillimeters, yWellCalibrationOffsetMillimeters);
            m_running = true;
            // Both counters restart each pass, so progress begins at 0% and file numbering
            // restarts.
            m_totalWellsProcessed = 0;
            m_fileSequenceNumber = 0;
            if (protocolParameters.useZMap)
            {
                // A new list on each start keeps Z-map entries from an earlier run from piling up.
                m_zMapItemList = new List<ZMapItem>();
                ZMapItemPersistence.deserializeXmlFileToList(m_zMapItemList, protocolParameters.zMapPath);
            }

            Trace.WriteLine("OPMIRC.start() line 96 at end returning to caller");
        }

        //------------------------------------------------------------------------------------------
        public override void stop()
        {
            // Stopping the auto-snap timer here keeps it from calling back into the snap sequence
            // after the run has ended.
            abortAutoFocusMonitoringThread();
            m_liveImageWindow.theAutoSnapTimer.Stop();
            m_protocolStageController.stop();
            m_running = false;
            // status() reports this time as the end time of the pass.
            m_singlePassActualEndTime = DateTime.Now;
            Trace.WriteLine("OPMIRC.stop line 107 hit LIW stop");
        }

        //------------------------------------------------------------------------------------------
        public override Boolean completeWithSnapSequence()
        {
            Trace.WriteLine("Inside OPMIRC.completeWithSnapSequence");
            return m_timeLapseCapture.completeWithSnapSequence();
        }

        //------------------------------------------------------------------------------------------
        public override Boolean running()
        {
            return m_running;
        }


        //------------------------------------------------------------------------------------------
        // Called when it's got a minute or so to spare while waiting for an exposure to complete. 
        // Do whatever little things we can (like move the stage) to get ready ahead of time for 
        // the next exposure.  Returns true when it has completed snap sequence at last well.
        public override Boolean nextStep(String specialFileNameLabel)
        {
            bool returnVal = false;
            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);
            Trace.WriteLine(string.Format("OPMIRC.nextStep line 138: jump from PSC.status(stageStatus): xcurrentwell = {0} ycurrentwell = {1} " + DateTime.Now.ToString("HH:mm:ss.fff"),
                                                                        stageStatus.xCurrentWell, stageStatus.yCurrentWell));
            // With one tile per well the tile state is ignored; with several, the stage must be on
            // a valid tile before imaging starts.
            bool tileStatusOK = (1 == m_protocolParameters.tilesPerWell) || stageStatus.currentTile.isValidTile();
            Trace.WriteLine(string.Format("OPMIRC.nS line 142 tileStatusOK = {0} mpP.tilesPerWell = {1} sS.cT.isValidTile = {2}",
                                                        tileStatusOK, m_protocolParameters.tilesPerWell, stageStatus.currentTile.isValidTile()));

            // A well coordinate of -1 on either axis means the stage is still travelling.
            if ((-1 != stageStatus.xCurrentWell) && (-1 != stageStatus.yCurrentWell) && tileStatusOK != false)   // Stage is at a well.
            {
                // The start time is taken only at the first step of the first well's sequence, so
                // later steps at that well don't overwrite it.
                if (m_timeLapseCapture.atStartOfSnapSequence() && m_protocolStageController.atFirstWell())
                {
                    m_timeOfStartOfFirstWell = DateTime.Now;
                    Trace.WriteLine(string.Format("OPMIRC.nextStepline 152 atFirstWell() and atStartOfSnapSequence() both TRUE m_timeOfStartOfFirstWell = {0}", m_timeOfStartOfFirstWell.ToString()));
                }
                if ((m_xCurrentWell != stageStatus.xCurrentWell) || (m_yCurrentWell != stageStatus.yCurrentWell)) // We've moved to another well, check the Auto Focus condition.
                {
                    m_xCurrentWell = stageStatus.xCurrentWell;
                    m_yCurrentWell = stageStatus.yCurrentWell;
                    // Clearing the flag lets the Z-map focus run again, once, at the new well.
                    m_alreadyFocusedForThisWell = false;    // We did NOT already start autofocus just now for this well.
                }
                Trace.WriteLine("OPMIRC.nS line 166 inside tile status ok = nSSSWUS");
                returnVal = nextSnapSequenceStepWhenUsingStage();
            }
            else // Not at a well - continue moving stage to the next well.
            {
                // In this branch nothing is snapped and nextStep returns false.
                m_protocolStageController.moveToNextPosition();
                Trace.WriteLine("OPMVRC.nS line 172 inside called from psc.start() and returnVal = false");
            }
            return returnVal;
        }

        //------------------------------------------------------------------------------------------
        public override System.DateTime startingTimeOfMostRecentSnapSequence()
        {
            return m_timeLapseCapture.startingTimeOfMostRecentSnapSequence;
        }

        //------------------------------------------------------------------------------------------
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
            // Progress is the share of processed images in the selected-well count the stage
            // controller gives.
            int cnt = m_protocolStageController.selectedWellCount();
            if (m_protocolParameters.ZStackEnabled)
            {
                // In Z-stack mode every slice adds to m_totalWellsProcessed, so the slice count
                // sits in the divisor; for example, 3 wells and 5 slices with 5 images done give 2
                // × 5 / (4 × 5) × 100 = 50%, capped at 100.
                protocolStatus.percentComplete = ((float)2 * ((float)m_totalWellsProcessed / ((float)(cnt + 1) * (float)m_protocolParameters.zStackObject.numberOfSlices))) * (float)100;
                
                
                if (protocolStatus.percentComplete > 100)
                {
                    protocolStatus.percentComplete = 100;
                }
            }
            else
            {
                // Without a Z stack, for example, 6 of 24 wells gives 25%.
                protocolStatus.percentComplete = ((float)m_totalWellsProcessed / (float)cnt) * 100.0f;
                Trace.WriteLine(string.Format("OPMIRC.status line 211 m_totalWellsProcessed = {0} selectedWellCount = {1} currentTile = {2} cycleCount = {3}",
                                                m_totalWellsProcessed, cnt, protocolStatus.currentTile, protocolStatus.cycleCount));
            }
            protocolStatus.startTime = m_timeOfStartOfFirstWell;
            protocolStatus.endTime = m_singlePassActualEndTime;
        }

        //------------------------------------------------------------------------------------------
        // Advances the time lapse snap sequence and where not already in the midst of autofocus does 
        // what is needed based on the last step.
        // Returns true only when the snap sequence for the last well in the snap sequence 
        // is complete.
        Boolean nextSnapSequenceStepWhenUsingStage()
        {
            bool snapSequenceComplete = false;
            StageStatus stageStatus;
            m_protocolStageController.status(out stageStatus);

            // The constructor takes the row first, then the column.
            MicroPlateView.WellAnalysis currentWellAnalysis = new MicroPlateView.WellAnalysis(stageStatus.yCurrentWell, stageStatus.xCurrentWell);
            String stepNameString = "";
            // The basis used for this step is stored as the previous basis, so a later Z-stack
            // slice can tell whether it belongs to an ROI or to a labware well.
            switch (m_protocolParameters.imagingPositionBasis)
            {
                case ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE:
                    m_protocolParameters.previousImagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
                    stepNameString = "Well" + currentWellAnalysis.alphaNumericDescription;
                    break;
                case ImagingPositionBasis.IMAGING_POS_BASIS_XYZ:
                    m_protocolParameters.previousImagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
                    // The ROI id is taken at index m_totalWellsProcessed, so the ROI list must
                    // hold an entry for each image taken so far plus this one; column 2 gives
                    // "ROI-3" followed by that id.
                    stepNameString = "ROI-" + (currentWellAnalysis.column + 1).ToString() + m_protocolParameters.ROIPositions.List[m_totalWellsProcessed].id;
                    Trace.WriteLine(String.Format("OPMIRC.nSSSWUS line 250 wellDescription = {0} m_totalWellsProcessed = {1}",
                                                        stepNameString, m_totalWellsProcessed + 1));
                    break;
                case ImagingPositionBasis.IMAGING_POS_BASIS_ZSTACK:
                    if (m_protocolParameters.previousImagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                    {
                        stepNameString = "ROI-" + (currentWellAnalysis.column + 1).ToString() + "_Slice-" + m_protocolParameters.zStackObject.sliceIndex;
                    }
                    else
                    {
                        stepNameString = "Well" + currentWellAnalysis.alphaNumericDescription + "_Slice-" + m_protocolParameters.zStackObject.sliceIndex;
                    }
                    break;
            }
            // The tile suffix is added only when a well has more than one tile, which keeps
            // single-tile names unchanged.
            if (1 < m_protocolParameters.tilesPerWell)
                stepNameString += "_T" + stageStatus.currentTile.ToString();
            E_LED currentStep = E_LED.NONE;
            // currentStep returns the last LED step the capture completed, and ms is the delay
            // until its next step, or -1 once the image has been snapped.
            int ms = m_timeLapseCapture.nextStep(stepNameString, ref currentStep, m_fileSequenceNumber);
            Trace.WriteLine(String.Format("######################### Last Completed Step = {0} with {1} ms to next step",
                                                        TimeLapseCapture.GetTimeCaptureStepDescription(currentStep), ms));
            // The Z-map position is set only when autofocus is off, it has not yet been set at
            // this well, and no Z stack is under way; the flag is set before the call so later
            // timer passes skip this branch.
            if (m_protocolParameters.useZMap && !m_protocolParameters.enableAutoFocus && !m_alreadyFocusedForThisWell && !m_protocolParameters.zStackObject.zStackStarted)
            {
                Trace.WriteLine("OPMIRC.nSSSWUS() line 284 use ZMap = true enableAutoFocus = false alreadyFocused = false");
                m_alreadyFocusedForThisWell = true;
                setZMapFocusPosition(m_protocolParameters, m_liveImageWindow);
            }
            else if (m_protocolParameters.enableAutoFocus && focus(currentStep) && !m_protocolParameters.zStackObject.zStackStarted)
            {
                m_alreadyFocusedForThisWell = true;
                startAutoFocus(m_protocolParameters, m_liveImageWindow);
            }
            else if (ms != -1)  // Not ready to snap yet.
            {
                // Use the autoSnapTimer to get back to finish with this snap sequence.  When the exposure has completed
                // and the image has arrived, this will eventually call this same method with ms == -1 and we will proceed
                // from there.
                m_liveImageWindow.theAutoSnapTimer.Enabled = true;
                m_liveImageWindow.theAutoSnapTimer.Interval = ms;
                m_liveImageWindow.theAutoSnapTimer.Start();
            }
            else // -1 == ms, image has been snapped.
            {
                if (m_protocolParameters.ZStackEnabled)
                {
                    // Switching to the Z-stack basis makes the following names carry the "_Slice-"
                    // suffix.
                    m_protocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_ZSTACK;
                    if (!m_protocolParameters.zStackObject.zStackStarted)
                    {
                        // The starting Z is read only before the stack begins, which keeps the
                        // labware height from the first slice.
                        Globals.stageController.GetAbsoluteZPositionMillimeters(ref m_protocolParameters.zStackObject.labWareStartingZ);
                    }
                }
                // This counts each snapped image, so with a Z stack one well adds once per slice.
                m_totalWellsProcessed++;
                Trace.WriteLine(String.Format("OPMIRC.m_totalWellsProcessed = {0} ++++++++++++++++++++++", m_totalWellsProcessed));

                Trace.Assert(m_timeLapseCapture.completeWithSnapSequence()); // I think we can leave this assertion in the main path.
                m_liveImageWindow.theAutoSnapTimer.Stop();
                Trace.WriteLine("OPMIRC.nSSSWUS() line 326 has just passed autoSnapTimer.stop() for the aquired image");
                // Calculate stats for this snap sequence.
                if (m_protocolStageController.atLastWell())
                {
                    Program.Log(MessageType.PRTCL_MICRO_SCAN_END, "Just finished snapping the last well of the microplate.");
                    Trace.WriteLine("------------------- Just finished snapping the last well of the microplate!!! -------------------");
                    // Only this path returns true, which tells the caller the pass has finished.
                    snapSequenceComplete = true;
                                TimeSpan diff = DateTime.Now - m_timeOfStartOfFirstWell;
                                string msg = string.Format(
                                     "Microplate scan complete: start time = {0}, end time = {1}, run time = {2} minutes ({3} secs.), # wells snapped = {4}",
                                     m_timeOfStartOfFirstWell, DateTime.Now, diff.TotalMinutes.ToString("0.0"), diff.TotalSeconds.ToString("0.0"), m_totalWellsProcessed);
                                 Program.Log(MessageType.PRTCL_MICRO_SCAN_STATS, msg);
                                 Trace.WriteLine(msg);
                                 // The file sequence number rises only after a complete pass, so
                                 // each pass's files are numbered apart.
                                 m_fileSequenceNumber++;
                }
                else
                {
                    Trace.WriteLine("................... Start Moving to Next Well ...................");
                    Program.Log(MessageType.PRTCL_MOVING_STAGE, "Start moving to next well ...");
                    // Starting the move here makes the next nextStep() calls see the stage between
                    // wells until it reaches the next position.
                    m_protocolStageController.moveToNextPosition();
                }
            }
            return snapSequenceComplete;
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Decide whether to do a fresh auto-focus or not.
        /// </summary>
        bool focus(E_LED currentStep)
        {
            // The caller already checks this flag; the check here keeps focus() correct when
            // called alone.
            if (!m_protocolParameters.enableAutoFocus)
                return false;
            bool isAFocusStateForCurrentStage = focusOnThisLed(currentStep, m_protocolParameters);
            return isAFocusStateForCurrentStage;
        }

    }
}
