/*
 * Runs a stepped Z-axis focus search through Globals.stageController, with FocusHistory recording
 * each sampled position and its focus quality. start() records the settings, clears the history
 * and moves the stage to the bottom of the search window. After that, the caller passes a quality
 * value to process() once per sample. Each call records the sample and moves one step up. At the
 * top of the window, the window is narrowed around the best sample so far, the step shrinks, and
 * the sweep restarts from the new bottom. The search ends at the minimum step size, on timeout, or
 * through stop(), and leaves the final result in autoFocusStatistics.
 */
using System;
using System.Linq;

namespace BriroTra
{
    /// <summary>
    /// Holds the state of one search at a time. The state is kept between the caller's repeated
    /// process() calls, so start() must run before any sampling.
    /// </summary>
    public class AutoFocusController
    {
        /// <summary>
        /// This default only lasts until start() runs, because start() always overwrites it with
        /// the caller's minimum step size.
        /// </summary>
        float m_minimumStepSizeMillimeters = 0.0002f;
        #region private properties
        bool m_enabled;
        int m_maxFocusTimeMilliseconds;
        /// <summary>
        /// Sweep direction, +1 for up and -1 for down. start() and every window restart set it to
        /// +1.
        /// </summary>
        int m_direction;
        float m_stepSizeMillimeters;
        /// <summary>
        /// Deadline checked in process(). It is first set in start() and is set again once the
        /// stage is first read inside the starting window.
        /// </summary>
        DateTime m_endTime;
        /// <summary>
        /// Not cleared when the window is narrowed, so the best point is chosen from the samples of
        /// every pass so far.
        /// </summary>
        FocusHistory m_focusHistory;
        /// <summary>
        /// The current search window's lower bound. It is narrowed after each completed pass.
        /// </summary>
        float m_minimumZPositionMillimeters;
        float m_maximumZPositionMillimeters;
        AutoFocusStatistics m_autoFocusStatistics;
        /// <summary>
        /// DateTime.MinValue means the timeout clock has not been restarted yet. process() checks
        /// for this value to start timing once the stage is inside the window.
        /// </summary>
        DateTime m_startingTime;
        float m_nextPositionMillimeters;
        AutoFocusInitialConditions m_autoFocusInitialConditions;
        #endregion

        public AutoFocusController()
        {
            m_focusHistory = new FocusHistory();
        }

        public bool enabled { get { return m_enabled; } }

        public AutoFocusStatistics autoFocusStatistics
        {
            get { return m_autoFocusStatistics; }
        }

        /// <summary>
        /// Returns true only when no search is running and the stage reports that Z has reached its
        /// commanded position. In other words, the final best-position move has finished.
        /// </summary>
        public bool atFinalTargetPosition()
        {
            if (m_enabled)
                return false;

            return atTargetPosition();
        }

        public bool atTargetPosition()
        {
            return Globals.stageController.zReachedCommandedPosition();
        }


        /// <summary>
        /// Call this method to start an auto-focus process
        /// </summary>
        /// <param name="autoFocusInitialConditions"></param>
        public void start(AutoFocusInitialConditions autoFocusInitialConditions)
        {
            // Enabling first means a process() call made while the stage is still travelling to
            // the window bottom is already treated as part of the search.
            m_enabled = true;
            m_autoFocusInitialConditions = autoFocusInitialConditions;
            m_stepSizeMillimeters = autoFocusInitialConditions.stepSizeMillimeters;
            m_minimumStepSizeMillimeters = autoFocusInitialConditions.minimumStepSizeMillimeters;
            // Converts seconds to milliseconds for the TimeSpan, so 30 s becomes 30000 ms.
            m_maxFocusTimeMilliseconds = autoFocusInitialConditions.maxFocusTimeSeconds * 1000;
            TimeSpan T = new TimeSpan(0, 0, 0, 0, m_maxFocusTimeMilliseconds);
            // Provisional deadline that also covers the first move into the window. process()
            // replaces it when sampling starts inside the window.
            m_endTime = DateTime.Now + T;
            System.Diagnostics.Trace.WriteLine(String.Format("AFC.start() line 185 [{0}] Starting focus.", DateTime.Now.ToString("HH:mm:ss.fff")));

            // Keeps the lower bound at 0 or above. The upper bound below is capped at 11000.
            m_minimumZPositionMillimeters = Math.Max(0, autoFocusInitialConditions.minimumZPositionMillimeters); 
            System.Diagnostics.Trace.WriteLine(String.Format("AFC.start() line 188 autoFocusInitialConditions.minimumZPositionMillimeters = {0:F4}", autoFocusInitialConditions.minimumZPositionMillimeters));
            System.Diagnostics.Trace.WriteLine(String.Format("AFC.start() line 189 autoFocusInitialConditions.maximumZPositionMillimeters = {0:F4}", autoFocusInitialConditions.maximumZPositionMillimeters));

            m_maximumZPositionMillimeters = Math.Min(autoFocusInitialConditions.maximumZPositionMillimeters, 11000);
            m_autoFocusStatistics.startingStepSizeMillimeters = autoFocusInitialConditions.stepSizeMillimeters;
            m_autoFocusStatistics.minimumStepSizeMillimeters = autoFocusInitialConditions.minimumStepSizeMillimeters;
            // The statistics keep the unclamped caller limits. process() compares the stage
            // position against these to decide when the timeout clock starts.
            m_autoFocusStatistics.lowerZStartingPositionMillimeters = autoFocusInitialConditions.minimumZPositionMillimeters;
            m_autoFocusStatistics.upperZStartingPositionMillimeters = autoFocusInitialConditions.maximumZPositionMillimeters;
            // -1 means no focus position has been found yet. A finished search overwrites it.
            m_autoFocusStatistics.focusPositionMillimeters = -1;
            Program.Log(4001, autoFocusInitialConditions.ToString());
            System.Diagnostics.Trace.WriteLine("AFC.start() line 210: " + autoFocusInitialConditions.ToString());
            m_startingTime = DateTime.MinValue;
            // Clearing here keeps samples from an earlier search out of this search's maximum.
            m_focusHistory.clear();
            float zCurrentAbsolutePositionMillimeters = 0.0f;
            Globals.stageController.GetAbsoluteZPositionMillimeters(ref zCurrentAbsolutePositionMillimeters);
           float windowStartingPositionMillimeters = 0;
           // The sweep starts at the clamped lower bound. For example, a requested minimum of -0.5
           // mm starts at 0 mm.
           windowStartingPositionMillimeters = m_minimumZPositionMillimeters;
           System.Diagnostics.Trace.WriteLine(String.Format("AFC.start() line 245 ZParam check: windowStartingPositionMillimeters = {0:F3} m_minimumZPositionMillimeters = {1:F3}"
                , windowStartingPositionMillimeters, m_minimumZPositionMillimeters));

            //always start at the bottom and go up
           m_direction = 1;
           System.Diagnostics.Trace.WriteLine(String.Format("AFC.start() line 248 [{0}] z-axis starting target: {1:F3} mm.", DateTime.Now.ToString("HH:mm:ss.fff"), windowStartingPositionMillimeters));

            //Move the Z stage to one of the window limits
           Globals.stageController.MoveZStageToAbsolutePositionMillimeters(windowStartingPositionMillimeters);

            // Stores the same start position in micrometers, so 1.5 mm becomes 1500.
            Globals.zAxisBookmarkPositionMicrometers = windowStartingPositionMillimeters * 1000;
            m_nextPositionMillimeters = windowStartingPositionMillimeters;

        }

        public void stop()
        {
            // Only disables the search and records ABORTED. The stage is not moved, and the
            // history is kept so it can still be written to a file.
            m_enabled = false;
            TimeSpan t = DateTime.Now - m_startingTime;
            m_autoFocusStatistics.runTimeSeconds = (int)t.TotalSeconds;
            m_autoFocusStatistics.terminationReason = AutoFocusTerminationReason.ABORTED;
        }
        

        public void writeHistoryToFile(string filePath)
        {
            m_focusHistory.writeHistoryToFile(filePath, m_autoFocusInitialConditions);
        }


        /// <summary>
        /// Records one sample taken at the stage's current Z and sets currentPositionMillimeters to
        /// that reading. Returns true only on the call that finishes the search (timeout or minimum
        /// step reached), after the best-focus move has been commanded. Returns false while the
        /// search continues, and also when no search is running, in which case the ref argument is
        /// left unchanged.
        /// </summary>
        public bool process(Int64 focusQualityValue, ref float currentPositionMillimeters)
        {
            if (!m_enabled)
                return false;
            float zAbsolutePositionMillimeters = 0.0f;
            Globals.stageController.GetAbsoluteZPositionMillimeters(ref zAbsolutePositionMillimeters);
            currentPositionMillimeters = zAbsolutePositionMillimeters;
            System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 312: z position at start is {0} mm", currentPositionMillimeters));
            System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 317: m_startingTime = {0}", m_startingTime));

            // The timeout clock restarts only once, on the first call where the stage reads inside
            // the requested window. The 0.001 mm tolerance on the lower limit allows for readback
            // just below the commanded bottom.
            if (DateTime.MinValue == m_startingTime)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("AFC.process line 320: lowerZStartingPositionMillimeters = {0} zAbsolutePositionMillimeters = {1} upperZStartingPositionMillimeters = {2}", m_autoFocusStatistics.lowerZStartingPositionMillimeters, zAbsolutePositionMillimeters, m_autoFocusStatistics.upperZStartingPositionMillimeters));
                if (m_autoFocusStatistics.lowerZStartingPositionMillimeters <= zAbsolutePositionMillimeters + 0.001f && zAbsolutePositionMillimeters <= m_autoFocusStatistics.upperZStartingPositionMillimeters)
                {
                    m_startingTime = DateTime.Now;
                    TimeSpan T = new TimeSpan(0, 0, 0, 0, m_maxFocusTimeMilliseconds);
                    m_endTime = DateTime.Now + T;
                    System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 327 in z range conditional endtime = {0}", m_endTime));
                }
            }

            // On timeout the stage goes to the best sample recorded so far. This check runs before
            // the current sample is added, so the reading from this call is not considered.
            if (m_endTime < DateTime.Now)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 333 [{0}] Reached maximum focus time!", DateTime.Now.ToString("HH:mm:ss.fff")));
                float positionOfMaximumQValue = 0.0f;
                Int64 maxQValue = 0;
                m_focusHistory.getMaximumPoint(ref positionOfMaximumQValue, ref maxQValue);
                System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 332 Best focus position = {0:F3} mm, focus Q = {1:N0}.", positionOfMaximumQValue, maxQValue));
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(positionOfMaximumQValue);
                m_nextPositionMillimeters = positionOfMaximumQValue;
                TimeSpan T = DateTime.Now - m_startingTime;
                m_autoFocusStatistics.runTimeSeconds = (int)T.TotalSeconds;
                m_autoFocusStatistics.terminationReason = AutoFocusTerminationReason.TIMEOUT;
                m_autoFocusStatistics.focusPositionMillimeters = positionOfMaximumQValue;
                Program.Log(4002, String.Format("Auto-focus time = {0} seconds, reason = {1}, best z-pos = {2:F3} mm",
                    m_autoFocusStatistics.runTimeSeconds,
                    m_autoFocusStatistics.terminationReason.ToString(),
                    positionOfMaximumQValue));
                m_enabled = false;
                return true;
            }

            System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 364 before AddPair() [{0}] abs z-axis position: {1}, focus Q: {2:N0}.", DateTime.Now.ToString("HH:mm:ss.fff"), zAbsolutePositionMillimeters, focusQualityValue));
            // The sample is stored before the next step is computed, so the best-point search at
            // the end of the pass includes the last position reached.
            m_focusHistory.addPair(zAbsolutePositionMillimeters, focusQualityValue);
            // For example, at 1.200 mm with a step of 0.010 mm going up, the next target is 1.210
            // mm.
            m_nextPositionMillimeters = zAbsolutePositionMillimeters + (m_direction * m_stepSizeMillimeters);

            // A pass ends when the next step would reach or pass the window's upper bound while
            // going up, or its lower bound while going down.
            if (m_maximumZPositionMillimeters <= m_nextPositionMillimeters && 1 == m_direction    ||
                m_nextPositionMillimeters <= m_minimumZPositionMillimeters && -1 == m_direction)
            {
                float positionOfMaximumQValue = 0.0f;
                Int64 maxQValue = 0;
                m_focusHistory.getMaximumPoint(ref positionOfMaximumQValue, ref maxQValue);
                System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 366 Best focus position = {0:F3} mm, focus Q: {1:N0}.", positionOfMaximumQValue, maxQValue));

                // The search stops only at the end of a pass whose step is already at or below the
                // minimum, and then it moves to the best recorded position.
                if (m_stepSizeMillimeters <= m_minimumStepSizeMillimeters)
                {
                    Globals.stageController.MoveZStageToAbsolutePositionMillimeters(positionOfMaximumQValue);
                    m_nextPositionMillimeters = positionOfMaximumQValue;
                    TimeSpan T = DateTime.Now - m_startingTime;
                    m_autoFocusStatistics.runTimeSeconds = (int)T.TotalSeconds;
                    m_autoFocusStatistics.terminationReason = AutoFocusTerminationReason.REACHED_MIN_RESOLUTION;
                    m_autoFocusStatistics.focusPositionMillimeters = positionOfMaximumQValue;
                    Program.Log(4002, String.Format("Auto-focus time = {0} seconds, reason = {1}, best z-pos = {2:F3}.",
                        m_autoFocusStatistics.runTimeSeconds,
                        m_autoFocusStatistics.terminationReason.ToString(),
                        positionOfMaximumQValue));
                    m_enabled = false;
                    System.Diagnostics.Trace.WriteLine("################ DONE WITH FOCUS ###################");
                    return true;
                }

                // Divides the step by three but never goes below the minimum. For example, 0.003
                // mm becomes 0.001 mm, while 0.0003 with a minimum of 0.0002 gives 0.0002. Because
                // of this clamp, the next completed pass ends the search.
                m_stepSizeMillimeters /= 3.0f;
                m_stepSizeMillimeters = Math.Max(m_stepSizeMillimeters, m_minimumStepSizeMillimeters);
                // The new window spans 20% of the old width on each side of the best point. For
                // example, a 1.0 to 2.0 mm window with its best point at 1.4 becomes 1.2 to 1.6
                // mm.
                float zRes = Math.Abs(m_maximumZPositionMillimeters - m_minimumZPositionMillimeters) * 0.2f;
                m_maximumZPositionMillimeters = positionOfMaximumQValue + zRes;
                m_minimumZPositionMillimeters = positionOfMaximumQValue - zRes;
                
                System.Diagnostics.Trace.WriteLine(String.Format("AFC.process() line 408 ##### New step size = {0:F3} mm, Best focus position = {1:F3} mm, range: {2:F3} mm to {3:F3} mm ##########",
                    m_stepSizeMillimeters, positionOfMaximumQValue, m_minimumZPositionMillimeters, m_maximumZPositionMillimeters));

                // Each refined pass restarts at the new lower bound and sweeps upward.
                m_nextPositionMillimeters = m_minimumZPositionMillimeters;
                m_direction = 1;  //always going up
                System.Diagnostics.Trace.WriteLine(String.Format("afc.process() line 434 [{0}] New window move: abs z-axis target: {1:F3} mm.", DateTime.Now.ToString("HH:mm:ss.fff"), m_nextPositionMillimeters));
                System.Diagnostics.Trace.Assert(m_minimumZPositionMillimeters <= m_nextPositionMillimeters && m_nextPositionMillimeters <= m_maximumZPositionMillimeters);
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(m_nextPositionMillimeters);
                return false;
            }

            else
            {
                bool isTargetPositionInWindow = (m_minimumZPositionMillimeters <= m_nextPositionMillimeters && m_nextPositionMillimeters <= m_maximumZPositionMillimeters);
                System.Diagnostics.Trace.WriteLine(String.Format("afc.process() line 443 [{0}] next win. posn: {1:F3} mm.", DateTime.Now.ToString("HH:mm:ss.fff"), m_nextPositionMillimeters));
                // Mid-pass, the stage simply moves one step. The next process() call samples the
                // quality at that position.
                Globals.stageController.MoveZStageToAbsolutePositionMillimeters(m_nextPositionMillimeters);
                return false;
            }
        }
    }


    /// <summary>
    /// Search settings passed to AutoFocusController.start(): sizes and limits in millimeters,
    /// timeout in whole seconds.
    /// </summary>
    public struct AutoFocusInitialConditions
    {
        public float stepSizeMillimeters;
        public float minimumStepSizeMillimeters;
        public int maxFocusTimeSeconds;
        public float minimumZPositionMillimeters;
        public float maximumZPositionMillimeters;

        public override string ToString()
        {
            // Step sizes are shown in micrometers, so 0.0002 mm prints as 0.2 μm. Z limits stay in
            // millimeters.
            string msg = String.Format("Auto-Focus settings: stepSize = {0:F1} μm, minStepSize = {1:F1} μm, max t = {2} s, min z = {3:F3} mm, max z = {4:F3} mm",
                stepSizeMillimeters * 1000,
                minimumStepSizeMillimeters * 1000,
                maxFocusTimeSeconds,
                minimumZPositionMillimeters,
                maximumZPositionMillimeters);
            return msg;
        }
    }
}
