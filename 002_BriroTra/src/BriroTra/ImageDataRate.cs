/*
 * Keeps two separate sliding windows of recent samples, one for frame rates and one for bytes per
 * second, and returns the mean of each. Each Add call appends a sample and drops the oldest once
 * the window holds more than the constructor's size. Reset empties both windows.
 */
namespace BriroTra
{
    using System.Collections.Generic;

    class ImageDataRate
    {
        private Queue<float> m_frameRateQueue;
        private Queue<ulong> m_bytesPerSecondQueue;
        private int m_maxQueueSize = 10;

        /// <summary>
        /// windowSize is the most samples each queue keeps; at zero or below every sample is
        /// dropped at once, so both averages stay 0.
        /// </summary>
        public ImageDataRate(int windowSize)
        {
            m_maxQueueSize = windowSize;
            m_bytesPerSecondQueue = new Queue<ulong>();
            m_frameRateQueue = new Queue<float>();
        }

        public void Reset()
        {
            m_frameRateQueue.Clear();
            m_bytesPerSecondQueue.Clear();
        }

        public void AddFrameRateSample(float frameRateSample)
        {
            m_frameRateQueue.Enqueue(frameRateSample);
            // The check runs after enqueueing: with window 3, samples 1, 2, 3, 4 leave 2, 3, 4.
            if (m_maxQueueSize < m_frameRateQueue.Count)
            {
                m_frameRateQueue.Dequeue();
            }
        }

        public void AddBytesPerSecondSample(ulong bytesPerSecondSample)
        {
            m_bytesPerSecondQueue.Enqueue(bytesPerSecondSample);
            if (m_maxQueueSize < m_bytesPerSecondQueue.Count)
            {
                m_bytesPerSecondQueue.Dequeue();
            }
        }

        public float GetAverageFrameRate()
        {
            float averageFrameRate = 0.0f;
            // An empty window returns 0 instead of dividing by zero.
            if (0 < m_frameRateQueue.Count)
            {
                float[] frameRates = m_frameRateQueue.ToArray();
                float frameRateSum = 0;
                foreach (float frameRate in frameRates)
                {
                    frameRateSum += frameRate;
                }
                averageFrameRate = frameRateSum / frameRates.Length;
            }
            return averageFrameRate;
        }

        public ulong GetAverageBytesPerSecond()
        {
            ulong averageBytesPerSecond = 0;
            if (0 < m_bytesPerSecondQueue.Count)
            {
                ulong[] bytesPerSecond = m_bytesPerSecondQueue.ToArray();
                ulong totalBytesPerSecond = 0;
                foreach (ulong bps in bytesPerSecond)
                {
                    totalBytesPerSecond += bps;
                }
                // Integer division truncates: samples 10 and 11 average to 10.
                averageBytesPerSecond = totalBytesPerSecond / (ulong)bytesPerSecond.Length;
            }
            return averageBytesPerSecond;
        }
    }
}
