// Stand-in for the motorised XY/Z stage controller library (namespace LandezaStage), which is
// outside this project. No hardware: each axis keeps its position in millimetres and travels at a
// fixed speed, so a move completes after a time proportional to its distance.
using System;
using System.Diagnostics;
using System.IO;

namespace LandezaStage
{
    public class StageController
    {
        public const float MicroStepsPerMillimeter = 3200f;
        public const float XYMillimetersPerSecond = 40f, ZMillimetersPerSecond = 4f;
        public const float ZMaximumMillimeters = 11f;   // Z travel is 0 to 11 mm

        private static readonly Stopwatch m_clock = Stopwatch.StartNew();
        readonly Axis m_x = new Axis(XYMillimetersPerSecond), m_y = new Axis(XYMillimetersPerSecond), m_z = new Axis(ZMillimetersPerSecond);
        StreamWriter m_log, m_errorLog;
        bool m_initialized, m_homed;
        double m_homingStart;
        public const double HomingSeconds = 0.5;

        /// <summary>One axis: a move from m_from to m_to that started at m_start and lasts m_seconds.</summary>
        sealed class Axis
        {
            readonly float m_speed;
            float m_from, m_to;
            double m_start, m_seconds;

            public Axis(float speed)
            {
                m_speed = speed;
            }

            double Fraction
            {
                get
                {
                    if (m_seconds <= 0)
                    {
                        return 1;
                    }
                    return Math.Min(1, (m_clock.Elapsed.TotalSeconds - m_start) / m_seconds);
                }
            }

            public float Target
            {
                get
                {
                    lock (this)
                    {
                        return m_to;
                    }
                }
            }

            public bool Done
            {
                get
                {
                    lock (this)
                    {
                        return Fraction >= 1;
                    }
                }
            }

            public float Position
            {
                get
                {
                    lock (this)
                    {
                        return (float)(m_from + (m_to - m_from) * Fraction);
                    }
                }
            }

            public void MoveTo(float to)
            {
                lock (this)
                {
                    m_from = Position;
                    m_to = to;
                    m_start = m_clock.Elapsed.TotalSeconds;
                    m_seconds = Math.Abs(to - m_from) / m_speed;
                }
            }

            public void Stop()
            {
                lock (this)
                {
                    m_from = m_to = Position;
                    m_seconds = 0;
                }
            }
        }

        public bool DisableLogging { get; set; }
        /// <summary>The well-calibration offsets the program hands on; it adds them to its targets itself, so moves don't.</summary>
        public float CalibrationOffsetX { get; set; }
        public float CalibrationOffsetY { get; set; }

        public float XMillimeters
        {
            get
            {
                return m_x.Position;
            }
        }

        public float YMillimeters
        {
            get
            {
                return m_y.Position;
            }
        }

        public float ZMillimeters
        {
            get
            {
                return m_z.Position;
            }
        }

        public void StartLogger(string path)
        {
            m_log = Open(path);
        }

        public void StartErrorLogger(string path)
        {
            m_errorLog = Open(path);
        }

        static StreamWriter Open(string path)
        {
            try
            {
                StreamWriter writer = new StreamWriter(path, true);
                writer.AutoFlush = true;
                return writer;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Stage log " + path + " not opened: " + e.Message);
                return null;
            }
        }

        void Write(StreamWriter w, string msg)
        {
            if (w == null || (w == m_log && DisableLogging))
            {
                return;
            }
            lock (w)
            {
                w.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, msg);
            }
        }

        /// <summary>Homes all axes to 0 mm; complete once they arrive.</summary>
        public bool OneStepInitialization(out string msg)
        {
            m_x.MoveTo(0);
            m_y.MoveTo(0);
            m_z.MoveTo(0);
            m_initialized = true;
            m_homed = false;
            m_homingStart = m_clock.Elapsed.TotalSeconds;
            msg = "Stage initialization started: homing X, Y and Z to 0 mm.";
            Write(m_log, msg);
            return true;
        }

        /// <summary>True from the end of homing (which takes at least HomingSeconds) on, whatever moves follow.</summary>
        public bool OneStepInitializationComplete()
        {
            if (!m_homed)
            {
                m_homed = m_initialized && m_x.Done && m_y.Done && m_z.Done &&
                          m_clock.Elapsed.TotalSeconds - m_homingStart >= HomingSeconds;
            }
            return m_homed;
        }

        bool Move(Axis axis, string name, float mm)
        {
            if (float.IsNaN(mm) || float.IsInfinity(mm) || (axis == m_z && (mm < 0 || ZMaximumMillimeters < mm)))
            {
                Write(m_errorLog, string.Format("Move {0} to {1} mm refused: outside the axis travel.", name, mm));
                return false;
            }
            axis.MoveTo(mm);
            Write(m_log, string.Format("Move {0} to {1:F4} mm", name, mm));
            return true;
        }

        /// <summary>Position relative to the microplate home, in mm, as the program computed it (offsets included).</summary>
        public bool MoveXStageRelativeToMicroplateHomeMillimeters(float mm)
        {
            return Move(m_x, "X", mm);
        }

        public bool MoveYStageRelativeToMicroplateHomeMillimeters(float mm)
        {
            return Move(m_y, "Y", mm);
        }

        /// <summary>Position in the viewable-area (stage) frame, in mm.</summary>
        public bool MoveXRelativeToViewableArea(float mm)
        {
            return Move(m_x, "X", mm);
        }

        public bool MoveYRelativeToViewableArea(float mm)
        {
            return Move(m_y, "Y", mm);
        }

        public bool MoveZStageToAbsolutePositionMillimeters(float mm)
        {
            return Move(m_z, "Z", mm);
        }

        /// <summary>Relative to the last commanded Z.</summary>
        public bool MoveZStageToRelativePositionMilliMeters(float mm)
        {
            return Move(m_z, "Z", m_z.Target + mm);
        }

        public bool GetAbsoluteZPositionMillimeters(ref float mm)
        {
            mm = m_z.Position;
            return true;
        }

        public bool GetAbsoluteXPositionMicroSteps(ref int steps)
        {
            steps = (int)Math.Round(m_x.Position * MicroStepsPerMillimeter);
            return true;
        }

        public bool GetAbsoluteYPositionMicroSteps(ref int steps)
        {
            steps = (int)Math.Round(m_y.Position * MicroStepsPerMillimeter);
            return true;
        }

        public bool xReachedCommandedPosition()
        {
            return m_x.Done;
        }

        public bool yReachedCommandedPosition()
        {
            return m_y.Done;
        }

        public bool zReachedCommandedPosition()
        {
            return m_z.Done;
        }

        public bool IsZStageMoving()
        {
            return !m_z.Done;
        }

        public void abortStageMovement()
        {
            m_x.Stop();
            m_y.Stop();
            m_z.Stop();
            Write(m_log, string.Format("Abort: stopped at X {0:F4}, Y {1:F4}, Z {2:F4} mm", m_x.Position, m_y.Position, m_z.Position));
        }
    }
}
