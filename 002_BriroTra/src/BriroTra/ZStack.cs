/*
 * Builds an evenly spaced list of Z slice positions centered on a starting Z and hands them out
 * one at a time. MakeZStack fills sliceList from thickness, numberOfSlices and startingZPosition,
 * and HasNext and GetNextSliceZ then walk it with sliceIndex. SetStartingZPosition sets the
 * center, either from a value or from the stage's current Z, and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriroTra
{
    public class ZStack
    {


        public List<float> sliceList = new List<float>();
        public float thickness;
        public float thicknessConverted;
        public int numberOfSlices;
        public float startingZPosition;
        public int sliceIndex;
        public float zStepSize;
        public decimal stepsize;
        public bool zStackStarted;
        public float labWareStartingZ;


        /// <summary>
        /// Spans thickness / 1000 with numberOfSlices points, starting at center − span/2 and
        /// stepping by span/(numberOfSlices − 1). Thickness 20, 5 slices and start 3.0 give a span
        /// of 0.02, a step of 0.005 and slices 2.99, 2.995, 3.0, 3.005, 3.01. With one slice, the
        /// float division by zero does not throw, and only the first slice is added.
        /// </summary>
        public bool MakeZStack()
        {
            try
            {
                sliceList.Clear();

                System.Diagnostics.Trace.WriteLine("Thickness before: " + thickness); 
                thicknessConverted = (thickness / 1000);
                System.Diagnostics.Trace.WriteLine("Thickness after: " + thickness);

                zStepSize = thicknessConverted / (numberOfSlices - 1);
                float firstSlicePosition = startingZPosition - (thicknessConverted / 2);
                sliceList.Add(firstSlicePosition);
                System.Diagnostics.Trace.WriteLine("Starting POSITION: " + startingZPosition);
                System.Diagnostics.Trace.WriteLine("Slice 1: " + firstSlicePosition);
                float newSlicePosition = firstSlicePosition;

                for (sliceIndex = 1; sliceIndex < numberOfSlices; ++sliceIndex)
                {
                    newSlicePosition = newSlicePosition + zStepSize;
                    System.Diagnostics.Trace.WriteLine("Slice "+sliceIndex+": " + newSlicePosition);
                    sliceList.Add(newSlicePosition);
                }

                // sliceIndex doubled as the loop counter, so it is reset here for GetNextSliceZ to
                // start at the first slice.
                sliceIndex = 0;

                return true;
            }
            catch (Exception)
            {
                sliceIndex = 0;
                return false;
            }
        }

        /// <summary>
        /// Compares against numberOfSlices, not the list size.
        /// </summary>
        public bool HasNext()
        {
                    if (sliceIndex < numberOfSlices)
                    {
                        return true;
                    }
                    return false;
        }

        /// <summary>
        /// Returns the slice at sliceIndex and advances. Once the slices run out it returns 0.00,
        /// which cannot be told apart from a real slice at 0, so check HasNext first.
        /// </summary>
        public float GetNextSliceZ()
        {
            if (HasNext())
            {
                sliceIndex++;
                return sliceList.ElementAt(sliceIndex-1);
            }

            return 0.00f;
        }

        public int listSize()
        {
            return sliceList.Count;
        }

        /// <summary>
        /// Setting this does not rebuild the list, unlike SetStartingZPosition.
        /// </summary>
        public float StartingZPosition
        {
            get { return startingZPosition; }
            set { startingZPosition = value; }
        }

        public void SetStartingZPosition( float zPos)
        {
            startingZPosition = zPos;
            MakeZStack();
        }

        public void SetStartingZPosition()
        {
            // Reads the stage's absolute Z straight into the field.
            Globals.stageController.GetAbsoluteZPositionMillimeters(ref startingZPosition);
            sliceIndex = 0;
            MakeZStack();
        }

        /// <summary>
        /// Leaves numberOfSlices set, so HasNext can be true on the empty list; run MakeZStack
        /// before GetNextSliceZ.
        /// </summary>
        public void resetZStack()
        {
            sliceList.Clear();
            sliceIndex = 0;
            zStackStarted = false;
        }
    }
}
