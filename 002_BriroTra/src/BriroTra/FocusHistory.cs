/*
 * Stores every (Z position, focus quality) sample from a focus search in the order the samples
 * were taken. It can find the position with the highest quality, and it can write the settings,
 * the best point and all samples as a tab-separated text file. The caller clears the list at the
 * start of each search.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BriroTra
{
    class FocusHistory 
    {
        /// <summary>
        /// Keeps insertion order, which is also the order rows are written to the file.
        /// </summary>
        List<FocusPair> m_pairCollection;

        public FocusHistory()
        {
            m_pairCollection = new List<FocusPair>();
        }


        public int count { get { return m_pairCollection.Count; } }


        public void clear()
        {
            m_pairCollection.Clear();
        }


        public void addPair(float zAbsolutePositionMillimeters, Int64 focusQualityValue)
        {
            FocusPair P = new FocusPair();
            P.position = zAbsolutePositionMillimeters;
            P.focusQuality = focusQualityValue;
            m_pairCollection.Add(P);
        }


        /// <summary>
        /// Because of the strict comparison, the first of several equal maxima wins. If the history
        /// is empty, or no quality is above zero, the results stay at position 0 and quality 0.
        /// </summary>
        public void getMaximumPoint(ref float positionOfMaximumQValue, ref Int64 maxQValue)
        {
            positionOfMaximumQValue = 0.0f;
            maxQValue = 0;

            foreach (FocusPair item in m_pairCollection)
            {
                if (maxQValue < item.focusQuality)
                {
                    positionOfMaximumQValue = item.position;
                    maxQValue = item.focusQuality;
                }
            }
        }


        public void writeHistoryToFile(string filePath, AutoFocusInitialConditions autoFocusInitialConditions)
        {
            // The StreamWriter constructor without an append flag replaces any existing file at
            // filePath. The using block flushes and closes the file.
            using (StreamWriter sw = new StreamWriter(filePath))
            {
                float zMaxPos = 0.0f;
                Int64 QMax = 0;
                getMaximumPoint(ref zMaxPos, ref QMax);
                sw.WriteLine(String.Format("Upper z limit: {0} mm", autoFocusInitialConditions.maximumZPositionMillimeters));
                sw.WriteLine(String.Format("Lower z limit: {0} mm", autoFocusInitialConditions.minimumZPositionMillimeters));
                sw.WriteLine(String.Format("Starting step size: {0} mm", autoFocusInitialConditions.stepSizeMillimeters));
                sw.WriteLine(String.Format("Min. step size: {0} mm", autoFocusInitialConditions.minimumStepSizeMillimeters));
                sw.WriteLine(String.Format("Timeout = {0} seconds", autoFocusInitialConditions.maxFocusTimeSeconds));
                sw.WriteLine(String.Format("Maximum: {0} mm", zMaxPos));
                // The embedded "\n\n" plus the newline from WriteLine leaves blank lines between
                // the summary and the table.
                sw.WriteLine(String.Format("Max. focus quality: {0}.\n\n", QMax));
                sw.WriteLine(String.Format("{0}\t{1}", "Z-Axis Position", "Focus Quality"));
                // One tab-separated row per sample, in the order the samples were added.
                foreach (FocusPair item in m_pairCollection)
                {
                    sw.WriteLine(String.Format("{0}\t{1}", item.position, item.focusQuality));
                }
            }
        }
    }


    public class FocusPair : IComparable<FocusPair>
    {
        public float position { get; set; }
        public Int64 focusQuality { get; set; }

        /// <summary>
        /// Orders pairs by position only. Focus quality has no effect on the comparison.
        /// </summary>
        public int CompareTo(FocusPair other)
        {
            return position.CompareTo(other.position);
        }
        public FocusPair()
        {
        }
    }
}
