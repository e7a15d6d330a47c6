/*
 * Keeps a running average over the most recent samples, up to the capacity given at construction.
 * Insert overwrites the oldest slot in a circular array and adjusts a running total, so Average
 * divides that total by the count of samples held without rescanning the array.
 */
namespace LumaView
    {
    class MovingAverageClass
        {
        int     m_s32LastIX;
        int     m_s32ValuesInArray;
        float   m_sfpTotal;
        float   []m_asfpSamples;

        public MovingAverageClass( int s32Size )
            {
            m_asfpSamples = new float[s32Size];
            }

        public void Reset()
            {
            m_s32LastIX = 0;
            m_s32ValuesInArray = 0;
            m_sfpTotal = 0;
            for ( int s32IX = 0; s32IX < m_asfpSamples.Length; s32IX++ )
                {
                m_asfpSamples[s32IX] = 0;
                }
            }

        public void Insert( float sfpValue )
            {
            // Subtract the oldest sample
            m_sfpTotal -= m_asfpSamples[m_s32LastIX];

            // Add in the new sample.
            m_asfpSamples[m_s32LastIX++] = sfpValue;
            m_sfpTotal += sfpValue;

            // monitor end of array
            if ( m_s32LastIX >= m_asfpSamples.Length ) { m_s32LastIX = 0; }
            // The count stops at capacity; e.g. with size 3, inserting 2, 4, 6, 8 leaves a total
            // of 18 over 3 samples, giving 6.
            if ( m_s32ValuesInArray < m_asfpSamples.Length ) { m_s32ValuesInArray++; }
            }


        public float Average
            {
            get
                {
                if ( m_s32ValuesInArray == 0 )
                    {
                    return 0;
                    }
                else
                    {
                    return ( m_sfpTotal / m_s32ValuesInArray );
                    }
                }
            }


        }
    }
