using System.Diagnostics;


namespace CalvaTro
{
    /// <summary>
    /// Counts hits per frequency bucket across [start, end] inclusive. With the nominal 2412100 to
    /// 2484100 at step 2100 this gives (72000/2100)+1 = 35 buckets, since integer division drops
    /// the remainder.
    /// </summary>
    public class HistogramOfFrequencies
    {
        public long m_i64StartFreq;
        public long m_i64EndFreq;
        public long m_i64StepSize;
        public int m_iMaxAttempts;
        public int[] m_aiBuckets;

        public HistogramOfFrequencies(long i64StartFreq, long i64EndFreq, long i64StepSize)   // Nominal: 2412100, 2484100, 2100)
        {
            m_i64StartFreq = i64StartFreq;
            m_i64EndFreq = i64EndFreq;
            m_i64StepSize = i64StepSize;
            // A zero step size throws DivideByZeroException.
            m_iMaxAttempts = (int)((m_i64EndFreq - m_i64StartFreq) / m_i64StepSize) + 1;
            m_aiBuckets = new int[m_iMaxAttempts];
        }

        /// <summary>
        /// Returns -1 outside the range. Values between steps truncate down, so 2414000 maps to
        /// bucket 0.
        /// </summary>
        private int Lookup(long i64Freq)
        {
            int iIndex;

            if (i64Freq < m_i64StartFreq)
            {
                return -1;
            }
            if (i64Freq > m_i64EndFreq)
            {
                return -1;
            }

            iIndex = (int)((i64Freq - m_i64StartFreq) / m_i64StepSize);

            return iIndex;
        }

        /// <summary>
        /// Returns the new count, or 0 when the frequency is out of range.
        /// </summary>
        public int Increment(long i64Freq)
        {
            int iIndex = Lookup(i64Freq);

            if (iIndex < 0)    // Not found
            {
                return 0;
            }

            if (iIndex > (m_iMaxAttempts - 1))  // We are not expecting this to happen -- but it's possible due to coding error
            {
                Trace.Assert(false);
                return 0;
            }

            // Else, we found it.
            m_aiBuckets[iIndex]++;
            return m_aiBuckets[iIndex];
        }

        public int GetCount(long i64Freq)
        {
            int iIndex = Lookup(i64Freq);

            if (iIndex < 0)    // Not found
            {
                return 0;
            }

            if (iIndex > (m_iMaxAttempts - 1))  // We are not expecting this to happen -- but it's possible due to coding error
            {
                Trace.Assert(false);
                return 0;
            }

            // Else, we found it.
            return m_aiBuckets[iIndex];
        }

        /// <summary>
        /// Sums, not maximum, the buckets within iNStepSizes on each side, clamped to the array.
        /// With iNStepSizes 2 at bucket 0, buckets 0 to 2 are summed.
        /// </summary>
        public int GetNeighborCount(long i64Freq, int iNStepSizes)
        {
            int iMaxValue = 0;
            int iIndex = Lookup(i64Freq);

            if (iIndex < 0)    // Not found
            {
                return 0;
            }

            if (iIndex > (m_iMaxAttempts - 1))  // We are not expecting this to happen -- but it's possible due to coding error
            {
                Trace.Assert(false);
                return 0;
            }

            // Else, we found it.
            int iIndex_Lo = iIndex - iNStepSizes; if (iIndex_Lo < 0) iIndex_Lo = 0;
            int iIndex_Hi = iIndex + iNStepSizes; if (iIndex_Hi > (m_iMaxAttempts - 1)) iIndex_Hi = m_iMaxAttempts - 1;

            for (int i = iIndex_Lo; i <= iIndex_Hi; i++)
            {
                iMaxValue += m_aiBuckets[i];
            }

            return iMaxValue;
        }

    }
}
