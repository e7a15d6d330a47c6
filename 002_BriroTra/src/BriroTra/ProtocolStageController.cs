/*
 * Drives the microscope stage through a list of wells, well tiles or stored ROI positions, and
 * tells the live image window each time a move has settled. start loads the labware geometry and
 * the checked wells. It then either starts the well-to-well monitoring thread and issues the first
 * move, or begins one-step stage initialization with a second thread that reports when it
 * completes. Each move method records its targets, advances the shared index and sets
 * m_statusEvent. The monitoring thread wakes on that event, polls the axes every 100 ms until they
 * reach the commanded position, waits the slosh delay and posts StageCompletedMoving to the
 * window's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using MicroPlateView;
using System.Windows.Forms;

namespace BriroTra
{
    public class ProtocolStageController
    {
        #region Stage status data member variables

        /// <summary>
        /// Stored only when start runs with the stage enabled; the move methods read tilesPerWell,
        /// the imaging basis and the ROI positions from it.
        /// </summary>
        private ProtocolParameters m_protocolParameters;
        /// <summary>
        /// Written by the move methods and by the monitoring thread, read by atFirstWell, and
        /// copied out field by field in status.
        /// </summary>
        private StageStatus m_stageStatus;
        /// <summary>
        /// Holds one entry per checked well, or, when tilesPerWell is not 1, one entry per checked
        /// well and checked tile. The order follows checkedWells first, then checkedTiles.
        /// </summary>
        private List<WellAnalysis> m_wellsToAnalyze = new List<WellAnalysis>();
        /// <summary>
        /// Index of the next entry to visit. Each move increments it, and when it reaches the list
        /// count the next move wraps it to 0.
        /// </summary>
        int m_currentIndex;
        /// <summary>
        /// Counts full passes over the list; it increases each time the index wraps.
        /// </summary>
        int m_cycleCount;
        int m_zStackIndex;

        private MicroPlateParameters m_currentMicroPlateConfig;
        /// <summary>
        /// Loop flags for the two monitoring threads; a thread leaves its loop once its flag is
        /// cleared.
        /// </summary>
        private bool m_runWellToWellMonitoringThread;
        private bool m_runStageInitializationMonitoringThread;
        /// <summary>
        /// Set after every move command and by stop. Because it is an AutoResetEvent, one Set
        /// releases one wait, and several Sets made before a wait count as one.
        /// </summary>
        private AutoResetEvent m_statusEvent;
        /// <summary>
        /// Released once by start when initialization has been launched, and again by stop so that
        /// a waiting init thread can exit.
        /// </summary>
        private AutoResetEvent m_initEvent;
        /// <summary>
        /// Written on every poll by the monitoring thread: true when that poll found the target
        /// reached.
        /// </summary>
        public bool stageStopped = false;
        /// <summary>
        /// Copied into the status Z position on arrival; it starts at -1.
        /// </summary>
        float m_targetZAxis = -1;
        /// <summary>
        /// The target column and row are recorded by the move methods and copied into the status on
        /// arrival; both are -1 until the first move.
        /// </summary>
        int m_targetColumn = -1;
        int m_targetRow = -1;
        /// <summary>
        /// The tile of the entry being moved to; it is copied into the status when the move
        /// completes.
        /// </summary>
        TileElement m_currentTile = new TileElement(-1, -1); 

        //variables to hold the computed stage absolute target positions in mm (includes various offsets)
        private float m_xAbsoluteTargetMillimeters;
        /// <summary>
        /// Holds the values returned by the move methods; the X and Y values are the positions that
        /// were sent to the stage.
        /// </summary>
        private float m_yAbsoluteTargetMillimeters;
        private float m_zAbsoluteTargetMillimeters;
        #endregion
        
        private LiveImageWindow m_liveImageWindow;
        /// <summary>
        /// The calibration offsets are added into the labware X and Y targets only; ROI moves do
        /// not use them.
        /// </summary>
        private float m_xWellCalibrationOffsetMillimeters;
        private float m_yWellCalibrationOffsetMillimeters;
        /// <summary>
        /// Width of one camera field in mm, which is also the step between neighbouring tiles.
        /// </summary>
        private float m_fieldOfViewInMillimeters;
        

        public ProtocolStageController(LiveImageWindow liveImageWindow)
        {
            // Both events start unsignaled, so each thread blocks until the first move or until
            // initialization is launched.
            m_statusEvent = new AutoResetEvent(false);
            m_initEvent = new AutoResetEvent(false);
            m_liveImageWindow = liveImageWindow;
            // Creates the status tile here so that start can reset its column and row in place.
            m_stageStatus.currentTile = new TileElement();

            //get the current field of view based on the objectives selected and current settings
            ObjectiveLensItem objectiveLensItem = new ObjectiveLensItem(Globals.selectedObjective);
            // The objective's field of view is scaled by the live image size relative to the
            // objective's image size. For example, 2 mm at 1000 of 2000 pixels gives 1 mm.
            m_fieldOfViewInMillimeters = objectiveLensItem.objectiveFieldOfView * liveImageWindow.imageSizeInPixels / objectiveLensItem.objectiveImageSize;
            Program.Log(4004, string.Format("Field-Of-View = {0} mm.",m_fieldOfViewInMillimeters));
        }

        public void start(ProtocolParameters protocolParameters, float xWellCalibrationOffsetMillimeters, float yWellCalibrationOffsetMillimeters)
        {
            // With the stage disabled, nothing happens: the parameters are not even stored.
            if (protocolParameters.stageEnabled)
            {
                m_protocolParameters = protocolParameters;

                m_xWellCalibrationOffsetMillimeters = xWellCalibrationOffsetMillimeters;
                m_yWellCalibrationOffsetMillimeters = yWellCalibrationOffsetMillimeters;

                // Resets the status so that nothing reports a well or a tile from an earlier run.
                m_stageStatus.cycleCount = 0;
                m_stageStatus.stageMoving = false;
                m_stageStatus.xCurrentWell = -1;
                m_stageStatus.yCurrentWell = -1;
                m_stageStatus.currentTile.tileColumn = -1;
                m_stageStatus.currentTile.tileRow = -1;

                m_currentMicroPlateConfig = new MicroPlateParameters();
                // The labware file supplies the row and column offsets and the well pitch used by
                // the labware moves.
                m_currentMicroPlateConfig.LoadFromFile(m_protocolParameters.labwareFilePath);

                m_currentIndex = 0;
                m_cycleCount = 0;

                string checkedWells = m_protocolParameters.checkedWells;
                loadSelectedWells(checkedWells);
                Trace.WriteLine(String.Format("PSC.start line 192 after loadSelectedWells selectedWells = {0}",m_protocolParameters.checkedWells));
                // An empty list returns here, so no thread is started and no move is made.
                if (m_wellsToAnalyze.Count == 0)
                {
                    return;
                }
                
                // If the stage is already initialized, the monitor starts first so it is waiting
                // when the first move sets the status event.
                if(Globals.stageController.OneStepInitializationComplete())
                {
                    startWellToWellMonitoringThread();
                    moveToNextPosition();
                }
                else
                {
                    string msg = "";
                    // Launches initialization. On success, the init thread is released to poll for
                    // completion; on failure, no thread is started and the message is shown.
                    if(Globals.stageController.OneStepInitialization(out msg))
                    {
                        Trace.WriteLine(msg);
                        startStageInitializationMonitoringThread();
                        startWellToWellMonitoringThread();
                        // No move is issued in this branch; the init thread only posts
                        // StageInitializationComplete to the window once the stage is ready.
                        m_initEvent.Set();
                    }
                    else
                    {
                        MessageBox.Show(msg,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }

                Trace.WriteLine(String.Format("psc.start() at termination: oneStepInitComplete = {0}",Globals.stageController.OneStepInitializationComplete()));
            }
        }

        /// <summary>
        /// Threads made with new Thread are foreground by default, so this one runs until it sees
        /// its flag cleared.
        /// </summary>
        private void startStageInitializationMonitoringThread()
        {
            m_stageStatus.stageMoving = false;
            m_runStageInitializationMonitoringThread = true;
            Thread monitoringThread = new Thread(new ThreadStart(stageInitializationMonitoringThreadFunction));
            monitoringThread.Start();
        }

        private void startWellToWellMonitoringThread()
        {
            m_stageStatus.stageMoving = false;
            m_runWellToWellMonitoringThread = true;
            Thread monitoringThread = new Thread(new ThreadStart(wellToWellMonitoringThreadFunction));
            monitoringThread.Start();
        }

        public void stop()
        {
            // The flags are cleared before the events are set, so each woken thread sees false and
            // exits instead of polling again.
            m_runWellToWellMonitoringThread = false;
            m_runStageInitializationMonitoringThread = false;
            m_statusEvent.Set();
            m_initEvent.Set();
            Globals.stageController.abortStageMovement();
        }

        /// <summary>
        /// Parses a comma-separated list of "column:row" pairs, for example "0:0,2:1". Any parse
        /// failure, such as a missing colon or a non-number, is caught below and shown in a message
        /// box. Entries already added stay in the list. An empty string splits into one empty item,
        /// which fails to parse, so the list stays empty.
        /// </summary>
        private void loadSelectedWells(string selectedWells)
        {
            m_wellsToAnalyze.Clear();

            try
            {
                string[] checkedWellArray = selectedWells.Split(',');
                string msg = "In PSC.loadSelectedWell line 270 checkedWellArray = {0}";
                // Passing the array as object[] makes String.Format treat it as the argument list,
                // so only the first element fills {0}.
                object[] s1 = checkedWellArray;
                Trace.WriteLine(String.Format(msg, s1));

                if (checkedWellArray.Length != 0)
                {
                    foreach (string column_row in checkedWellArray)
                    {
                        string[] columnRowArray = column_row.Split(':');

                        int well_column = Int32.Parse(columnRowArray[0]);
                        int well_row = Int32.Parse(columnRowArray[1]);

                        // With one tile per well, the entry gets a default tile. Otherwise every
                        // checked tile is added for this well, so 3 wells with 4 tiles give 12
                        // entries.
                        if (1 == m_protocolParameters.tilesPerWell)
                        {
                            WellAnalysis thisWell = new WellAnalysis();
                            thisWell.column = well_column;
                            thisWell.row = well_row;
                            thisWell.tileElement = new TileElement();
                            thisWell.toAnalyze = true;
                            m_wellsToAnalyze.Add(thisWell);

                            Trace.WriteLine(string.Format(" in psc.loadSelectedWells() line 292: column = {0} row = {1} for pair {2} with {3}",thisWell.column,thisWell.row,column_row,checkedWellArray.Length));
                        }
                        else
                        {
                            foreach (string tile in m_protocolParameters.checkedTiles)
                            {
                                try
                                {
                                    TileElement tileElement = new TileElement();    //created default with invalid tile
                                    tileElement.alphaNumericDescription = tile;     //assigns alpha numeric and tileRow, Column                                  

                                    WellAnalysis thisWell = new WellAnalysis();
                                    thisWell.column = well_column;
                                    thisWell.row = well_row;
                                    thisWell.tileElement = tileElement;
                                    thisWell.toAnalyze = true;
                                    m_wellsToAnalyze.Add(thisWell);
                                    Trace.WriteLine(String.Format("PSC.lSW line 312 m_currentTile = {0}",tile));

                                }
                                catch(ArgumentException ex)
                                {
                                    Trace.WriteLine(String.Format("PSC.loadSelectedWells() ArgumentException: {0}", ex.Message));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("There was a problem reading the selected wells from the stage configuration file.{0}Exception: {1}", Environment.NewLine, e.ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public int selectedWellCount()
        {
            return m_wellsToAnalyze.Count;
        }

        /// <summary>
        /// Spins until the monitoring thread clears stageMoving, then compares the well last
        /// reached with the first entry's column and row.
        /// </summary>
        public bool atFirstWell()
        {
            bool isStageAtFirstWell = false;

            while (m_stageStatus.stageMoving == true) { isStageAtFirstWell = false;}
            if (m_stageStatus.xCurrentWell == m_wellsToAnalyze[0].column && m_stageStatus.yCurrentWell == m_wellsToAnalyze[0].row)
            {
                isStageAtFirstWell = true;
            }
            return isStageAtFirstWell;
        }

        /// <summary>
        /// Returns true once the index has passed the last entry; for example, with 3 entries the
        /// index is 3 after the third move. With a z-stack enabled, the stack must also have no
        /// slices left.
        /// </summary>
        public bool atLastWell()
        {
            if (m_protocolParameters.ZStackEnabled)
            {
                if (m_wellsToAnalyze.Count <= m_currentIndex && !m_protocolParameters.zStackObject.HasNext())
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (m_wellsToAnalyze.Count > m_currentIndex)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The ZSTACK case of moveToNextPosition does not update previousImagingPositionBasis, so
        /// the basis recorded at the last well or ROI move decides where the stage goes when the
        /// stack ends.
        /// </summary>
        private void moveToNextZStack()
        {
            // ***This is the first time in this ZStack, no need to step first time in.***
            #region Initialize the slice count, the Z stack th Hash Table mark as started, and move Z stage to the start position.
            if (!m_protocolParameters.zStackObject.zStackStarted)
            {
                // On the first slice, the stack's start is set from the ROI position, or from the
                // labware starting Z, which start sets to 0.
                if(m_protocolParameters.UseROIZPosition)
                {
                    m_protocolParameters.zStackObject.SetStartingZPosition();
                }
                else
                {
                    m_protocolParameters.zStackObject.SetStartingZPosition(m_protocolParameters.zStackObject.labWareStartingZ);
                }

                m_protocolParameters.zStackObject.zStackStarted = true;
            }
            #endregion
            #region Move Z stage to next position (step)
            // ***No steps left, prepare for the next well.***
            if (!m_protocolParameters.zStackObject.HasNext())
            {
                // When no slice is left, the basis is restored and the stack reset before the next
                // XY move, so the following moveToNextPosition call takes the normal well or ROI
                // path.
                if(m_protocolParameters.previousImagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ)
                {
                    m_protocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
                    m_protocolParameters.zStackObject.resetZStack();
                    moveToNextXYZPosition();
                }
                else
                {
                    m_protocolParameters.imagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
                    m_protocolParameters.zStackObject.resetZStack();
                    // In the labware case, Z is returned to the labware starting Z before moving
                    // on to the next well or tile.
                    Globals.stageController.MoveZStageToAbsolutePositionMillimeters(m_protocolParameters.zStackObject.labWareStartingZ);
                    moveToNextWellTile();
                }
            }
            // ***Still left over steps, move down as usual.***
            else if (m_protocolParameters.zStackObject.HasNext())
            {
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(m_protocolParameters.zStackObject.GetNextSliceZ());
            }
            #endregion

            //signal monitor to check quickly
            m_statusEvent.Set();
        }

        private void moveToNextXYZPosition()
        {
            // Wraps to the start of the list and counts a cycle; for example, with 4 entries,
            // index 4 becomes 0 and the cycle count goes up by 1.
            if (m_wellsToAnalyze.Count <= m_currentIndex)
            {
                m_currentIndex = 0;
                m_cycleCount++;
                m_stageStatus.cycleCount = m_cycleCount;
                Trace.WriteLine(String.Format("PSC.moveToNextXYZPosition line 429 m_wellsToAnalyze.Count = {0} m_currentIndex = {1} cycleCount = {2}",m_wellsToAnalyze.Count,m_currentIndex,m_cycleCount));
            }
            WellAnalysis wellAnalysis = m_wellsToAnalyze[m_currentIndex];
            m_currentTile = wellAnalysis.tileElement;

            // In this basis the entry's column is the index into ROIPositions for X, Y and Z
            // alike.
            m_xAbsoluteTargetMillimeters = moveXStageToROIPosition(wellAnalysis.column, wellAnalysis.tileElement);   //column
            m_yAbsoluteTargetMillimeters = moveYStageToROIPosition(wellAnalysis.column, wellAnalysis.tileElement);   //row
            // Z is moved only when ROI Z positions are in use; otherwise the current Z is left as
            // it is.
            if (m_protocolParameters.UseROIZPosition)
            {
                m_zAbsoluteTargetMillimeters = moveZStageToROIPosition(wellAnalysis.column);
                Trace.WriteLine(String.Format("psc.mTNXYZP() line 445 in useROIZPos condition: wellAnalysis.column = {0} to z-positioner Z = {1} mm", wellAnalysis.column, m_zAbsoluteTargetMillimeters));
            }

            string msg = string.Format("psc.mTNXYZP() line 442:  Move to location {0}{1}.", wellAnalysis.alphaNumericDescription, wellAnalysis.tileElement.isValidTile() ? ("T" + wellAnalysis.tileElement.alphaNumericDescription) : "");
            Program.Log(4003, msg);

            // The index is advanced after the move command, so atLastWell sees this entry as
            // visited.
            m_currentIndex++;

            m_statusEvent.Set();
        }

        public void moveToNextPosition()
        {
            // The LABWARE and XYZ cases record themselves as the previous basis, which is what
            // moveToNextZStack returns to. Any other value does nothing.
            switch (m_protocolParameters.imagingPositionBasis)
            {
                case ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE:
                    m_protocolParameters.previousImagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE;
                    moveToNextWellTile();
                    break;
                case ImagingPositionBasis.IMAGING_POS_BASIS_XYZ:
                    m_protocolParameters.previousImagingPositionBasis = ImagingPositionBasis.IMAGING_POS_BASIS_XYZ;
                    moveToNextXYZPosition();
                    break;
                case ImagingPositionBasis.IMAGING_POS_BASIS_ZSTACK:
                    moveToNextZStack();
                    break;
                default:
                    break;
            }
        }

        //we want to keep the selected wells, sorted by column for all movements, including when tilesPerWell > 1
        private void moveToNextWellTile()
        {
            // Wraps to the first entry and counts a new cycle in the same way as the XYZ move.
            if (m_wellsToAnalyze.Count <= m_currentIndex)
            {
                Trace.WriteLine(String.Format("Hit terminating condition in PSC.mTNWT(): m_wellsToAnalyze.Count = {0} and m_currentIndex = {1}",m_wellsToAnalyze.Count,m_currentIndex));
                m_currentIndex = 0;
                m_cycleCount++;
                m_stageStatus.cycleCount = m_cycleCount;
            }
            WellAnalysis wellAnalysis = m_wellsToAnalyze[m_currentIndex];
            m_currentTile = wellAnalysis.tileElement;

            m_xAbsoluteTargetMillimeters = moveXStageToPositionWithinWell(wellAnalysis.column, wellAnalysis.tileElement);      //column
            m_yAbsoluteTargetMillimeters = moveYStageToPositionWithinWell(wellAnalysis.row, wellAnalysis.tileElement);         //row

            // Marked as moving before the monitor is signalled, so atFirstWell waits for this move
            // to finish.
            m_stageStatus.stageMoving = true;

            string msg = string.Format("PSC.moveToNextWellTile(): Have sent move control to well {0}{1}.", wellAnalysis.alphaNumericDescription, wellAnalysis.tileElement.isValidTile() ? ("T" + wellAnalysis.tileElement.alphaNumericDescription) : "");
            Program.Log(4003, msg);
            m_currentIndex++;
            Trace.WriteLine(String.Format("PSC.moveToNextWellTile() line 521: Now m_currentIndex = {0}",m_currentIndex));
            m_statusEvent.Set();
        }

        /// <summary>
        /// Returns the X target relative to microplate home. Example with one tile: column offset
        /// 10, calibration 0.5, column 2, pitch 9 gives -(10 + 0.5 + 18) = -28.5 mm.
        /// </summary>
        private float moveXStageToPositionWithinWell(int column, TileElement tileElement)
        {
            m_targetColumn = column;

            float wellTileOffset = 0.0f;
            if (1 != m_protocolParameters.tilesPerWell)
            {
              // Assumes a square tile grid; the square root is truncated, so 6 tiles per well
              // gives 2 tiles per edge.
              int tilesPerEdge = (int)Math.Sqrt(m_protocolParameters.tilesPerWell);
              float tileCenterColumn = m_fieldOfViewInMillimeters * tileElement.tileColumn + m_fieldOfViewInMillimeters * 0.5f;
              // Centres the tile grid on the well. With 2 tiles per edge and a 1 mm field, tile
              // column 0 gives 0.5 - 1 = -0.5 mm and column 1 gives +0.5 mm.
              wellTileOffset = tileCenterColumn - m_fieldOfViewInMillimeters * tilesPerEdge / 2.0f;
            }

            //calculate target position
            float gotoPositionMillimetersX = -1.0f * (m_currentMicroPlateConfig.columnOffsetMillimeters + m_xWellCalibrationOffsetMillimeters + wellTileOffset + (m_currentMicroPlateConfig.distanceBetweenWellsMillimeters * column));
            bool rc = Globals.stageController.MoveXStageRelativeToMicroplateHomeMillimeters(gotoPositionMillimetersX);

            string msg = string.Format("ProtocolStageController.moveXStageToPositionWithinWell(): column = {0},  {1} mm, tile = {2}, result = {3}.", column, gotoPositionMillimetersX,
                                                                                                                    (tileElement.isValidTile() ? tileElement.alphaNumericDescription : "none"), rc);
            Trace.WriteLine(msg);
            Program.Log(2684, msg);

            return gotoPositionMillimetersX;
        }

        /// <summary>
        /// Returns the X target relative to the viewable area rather than microplate home, taken
        /// from the ROI list with no calibration offset.
        /// </summary>
        private float moveXStageToROIPosition(int roiIndex, TileElement tileElement)
        {
            m_targetColumn = roiIndex;
            float gotoPositionMillimetersX = 0.0f;

            if (1 != m_protocolParameters.tilesPerWell)
            {
                int tilesPerEdge = (int)Math.Sqrt(m_protocolParameters.tilesPerWell);
                // Places the upper-left tile so the grid is centred on the ROI. With 3 tiles per
                // edge and a 1 mm field, tiles land at x-1, x and x+1.
                double upperLeftTileCellCenterXMillimeters = m_protocolParameters.ROIPositions.List[roiIndex].x + m_fieldOfViewInMillimeters * (0.5 - (tilesPerEdge / 2.0));
                gotoPositionMillimetersX = (float)(upperLeftTileCellCenterXMillimeters + tileElement.tileColumn * m_fieldOfViewInMillimeters);
            }
            else
            {
                gotoPositionMillimetersX = (float)m_protocolParameters.ROIPositions.List[roiIndex].x;
            }

            //move stage to ROI..
            bool rc = Globals.stageController.MoveXRelativeToViewableArea(gotoPositionMillimetersX);

            string msg = string.Format("ProtocolStageController.moveXStageToROIPosition(): index = {0},  {1} mm, tile = {2}, result = {3}.", roiIndex, gotoPositionMillimetersX,
                                                                                                                    (tileElement.isValidTile() ? tileElement.alphaNumericDescription : "none"), rc);
            Trace.WriteLine(msg);
            Program.Log(2684, msg);

            return gotoPositionMillimetersX;
        }

        /// <summary>
        /// Works like the X version, using the row offset and tileRow.
        /// </summary>
        private float moveYStageToPositionWithinWell(int row, TileElement tileElement)
        {
            m_targetRow = row;

            float wellTileOffset = 0.0f;
            if (1 != m_protocolParameters.tilesPerWell)
            {
              int tilesPerEdge = (int)Math.Sqrt(m_protocolParameters.tilesPerWell);
              float tileCenterRow = m_fieldOfViewInMillimeters * tileElement.tileRow + m_fieldOfViewInMillimeters * 0.5f;
              wellTileOffset = tileCenterRow - m_fieldOfViewInMillimeters * tilesPerEdge / 2.0f;
            }

            //calculate target position
            float gotoPositionMillimetersY = -1.0f * (m_currentMicroPlateConfig.rowOffsetMillimeters + m_yWellCalibrationOffsetMillimeters + wellTileOffset + (m_currentMicroPlateConfig.distanceBetweenWellsMillimeters * row));
            // The two negations cancel, so the Y target is the positive sum. Example: row offset
            // 10, calibration 0, row 1, pitch 9 gives +19 mm, while X targets are negative.
            gotoPositionMillimetersY = gotoPositionMillimetersY * (-1);
            bool rc = Globals.stageController.MoveYStageRelativeToMicroplateHomeMillimeters(gotoPositionMillimetersY);

            string msg = string.Format("ProtocolStageController.moveYStageToPositionWithinWell(): row = {0},  {1} mm,  tile = {2}, result = {3}.", row, gotoPositionMillimetersY,
                                                                                                                        (tileElement.isValidTile() ? tileElement.alphaNumericDescription : "none"),rc);
            Trace.WriteLine(msg);
            Program.Log(2685, msg);

            return gotoPositionMillimetersY;
        }

        /// <summary>
        /// Same centring as the ROI X move, using the ROI's y value and tileRow.
        /// </summary>
        private float moveYStageToROIPosition(int roiIndex, TileElement tileElement)
        {
            m_targetRow = roiIndex;
            float gotoPositionMillimetersY = 0.0f;

            if (1 != m_protocolParameters.tilesPerWell)
            {
                int tilesPerEdge = (int)Math.Sqrt(m_protocolParameters.tilesPerWell);
                double upperLeftTileCellCenterYMillimeters = m_protocolParameters.ROIPositions.List[roiIndex].y + m_fieldOfViewInMillimeters * (0.5 - (tilesPerEdge / 2.0));
                gotoPositionMillimetersY = (float)(upperLeftTileCellCenterYMillimeters + tileElement.tileRow * m_fieldOfViewInMillimeters);
            }
            else
            {
                gotoPositionMillimetersY = (float)m_protocolParameters.ROIPositions.List[roiIndex].y;
            }

            //move stage to ROI..
            bool rc = Globals.stageController.MoveYRelativeToViewableArea(gotoPositionMillimetersY);

            string msg = string.Format("ProtocolStageController.moveYStageToROIPosition(): row = {0},  {1} mm,  tile = {2}, result = {3}.", roiIndex, gotoPositionMillimetersY,
                                                                                                                        (tileElement.isValidTile() ? tileElement.alphaNumericDescription : "none"),rc);
            Trace.WriteLine(msg);
            Program.Log(2685, msg);

            return gotoPositionMillimetersY;
        }

        /// <summary>
        /// Moves Z to the ROI's stored z in absolute mm.
        /// </summary>
        private float moveZStageToROIPosition(int roiIndex)
        {
            m_targetRow = roiIndex;

            float gotoPositionMillimetersZ = 0.0f;

            gotoPositionMillimetersZ = (float)m_protocolParameters.ROIPositions.List[roiIndex].z;
            // With autofocus on, a stored z of exactly 0 is replaced by 1.0 mm.
            if (m_protocolParameters.enableAutoFocus && (float)m_protocolParameters.ROIPositions.List[roiIndex].z == 0)
            {
                gotoPositionMillimetersZ = 1.0f;
            }
            //move stage to ROI.
            bool rc = Globals.stageController.MoveZStageToAbsolutePositionMillimeters(gotoPositionMillimetersZ); 

            string msg = string.Format("ProtocolStageController.moveZStageToROIPosition(): ROI index = {0},  z = {1:F4} mm, result = {2}.", roiIndex, gotoPositionMillimetersZ, rc);
            Trace.WriteLine(msg);
            Program.Log(2685, msg);

            return gotoPositionMillimetersZ;
        }

        /// <summary>
        /// Waits for the init event, then polls every 100 ms until initialization is reported
        /// complete. It then posts StageInitializationComplete to the window's thread and clears
        /// its own flag to exit. If stop clears the flag first, it exits without posting.
        /// </summary>
        private void stageInitializationMonitoringThreadFunction()
        {
            while (m_runStageInitializationMonitoringThread)
            {
                bool receivedEvent = m_initEvent.WaitOne();

                if (m_runStageInitializationMonitoringThread)
                {
                    while (m_runStageInitializationMonitoringThread)
                    {
                        if (Globals.stageController.OneStepInitializationComplete())
                        {
                            LiveImageWindow.StageCompletedMovingDelegate Example = new LiveImageWindow.StageCompletedMovingDelegate(m_liveImageWindow.StageInitializationComplete);
                            m_liveImageWindow.BeginInvoke(Example);
                            m_runStageInitializationMonitoringThread = false;
                        }
                        Thread.Sleep(100);
                    }
                }
            }
            Trace.WriteLine("----- ENDING stageInitializationMonitoringThreadFunction() -----");
        }

        /// <summary>
        /// Runs for the whole protocol, handling one move per signal. Any exception ends the thread
        /// and its message is posted to the window's StageThreadException handler.
        /// </summary>
        private void wellToWellMonitoringThreadFunction()
        {
            try
            {
                while (m_runWellToWellMonitoringThread)
                {
                    //await a signal that we have issued a new stage move command
                    bool receivedEvent = m_statusEvent.WaitOne();

                    // Rechecked after waking, because stop sets the event only to end this thread.
                    if (!m_runWellToWellMonitoringThread) break;

                    // If initialization is not complete, the signal is consumed without polling,
                    // and the thread waits for the next one.
                    if (Globals.stageController.OneStepInitializationComplete())
                    {
                        bool stageMovementDone = true;
                        bool stopAndSnapCondition = false;
                        int xMicroSteps = -1;
                        int yMicroSteps = -1;
                        int xTargetMicroSteps = -1;
                        int yTargetMicroSteps = -1;

                        // Polls until an arrival clears stageMovementDone or the run flag is
                        // cleared.
                        while (stageMovementDone && m_runWellToWellMonitoringThread)
                        {
                            stopAndSnapCondition = false;
                            Globals.stageController.GetAbsoluteXPositionMicroSteps(ref xMicroSteps);
                            Globals.stageController.GetAbsoluteYPositionMicroSteps(ref yMicroSteps);

                            // This condition is for LABWARE Imaging
                            if( (m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_LABWARE ) &&
                                (Globals.stageController.xReachedCommandedPosition() && Globals.stageController.yReachedCommandedPosition()) )
                            {
                                stopAndSnapCondition = true;
                            }

                            // condition for the XYZ Imaging without Auto Focus
                            if (m_protocolParameters.imagingPositionBasis == ImagingPositionBasis.IMAGING_POS_BASIS_XYZ && !m_protocolParameters.enableAutoFocus)
                            {
                                if (Globals.stageController.xReachedCommandedPosition() && Globals.stageController.yReachedCommandedPosition()) //No Z for ROI
                                {
                                    stopAndSnapCondition = true;
                                }
                            }
                            else
                            {
                                do
                                {
                                }while (!Globals.stageController.zReachedCommandedPosition());
                                //at this moment z reached the last commanded position.
                                if (Globals.stageController.xReachedCommandedPosition() && Globals.stageController.yReachedCommandedPosition() && Globals.stageController.zReachedCommandedPosition())
                                {
                                    stopAndSnapCondition = true;
                                }
                            }

                            if (stopAndSnapCondition)
                            {
                                // On arrival the targets become the reported position, so
                                // atFirstWell and status see the well just reached.
                                m_stageStatus.stageMoving = false;
                                m_stageStatus.zCurrentPosition = m_targetZAxis;
                                m_stageStatus.xCurrentWell = m_targetColumn;
                                m_stageStatus.yCurrentWell = m_targetRow;
                                m_stageStatus.currentTile = m_currentTile;
                                stageMovementDone = false;

                                // Waits the slosh stabilization delay before telling the window.
                                // BeginInvoke runs StageCompletedMoving on the window's thread and
                                // does not wait for it to finish.
                                Thread.Sleep(m_protocolParameters.sloshStabilizationDelayMilliseconds);

                                LiveImageWindow.StageCompletedMovingDelegate Example = new LiveImageWindow.StageCompletedMovingDelegate(m_liveImageWindow.StageCompletedMoving);
                                Trace.WriteLine(String.Format("PSC.w2WMTF() line 868 astt state = {0} runThread = {1} del = {2}",m_liveImageWindow.theAutoSnapTimer.Enabled,m_runWellToWellMonitoringThread,Example));
                                m_liveImageWindow.BeginInvoke(Example);
                                Trace.WriteLine(String.Format("PSC.w2WMTF(): after delegate invocation autoSnapTimer state = {0} at " + DateTime.Now.ToString("HH:mm:ss.fff"),m_liveImageWindow.theAutoSnapTimer.Enabled));
                            }
                            else
                            {
                                Trace.WriteLine("The axes are still moving");
                                // Still moving: the flag is kept true, and the loop polls again
                                // after 100 ms.
                                m_stageStatus.stageMoving = true;
                            }
                            stageStopped = stopAndSnapCondition;
                            Thread.Sleep(100);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LiveImageWindow.StageThreadExceptionDelegate stageThreadExceptionDelegate = new LiveImageWindow.StageThreadExceptionDelegate(m_liveImageWindow.StageThreadException);
                m_liveImageWindow.BeginInvoke(stageThreadExceptionDelegate, exception.Message);
            }
            Trace.WriteLine("----- ENDING wellToWellMonitoringThreadFunction() -----");
        }

        /// <summary>
        /// Copies each status field separately; the tile is assigned from the stored status as it
        /// stands.
        /// </summary>
        public void status(out StageStatus stageStatus)
        {
            stageStatus.stageMoving = m_stageStatus.stageMoving;
            stageStatus.zCurrentPosition = m_stageStatus.zCurrentPosition;
            stageStatus.xCurrentWell = m_stageStatus.xCurrentWell;
            stageStatus.yCurrentWell = m_stageStatus.yCurrentWell;
            stageStatus.cycleCount = m_stageStatus.cycleCount;
            stageStatus.currentTile = m_stageStatus.currentTile;
        }
    }
}
