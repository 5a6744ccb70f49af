using System;

namespace CalvaTro
{
    /// <summary>
    /// Fixed-size ring of int readings (one bucket's history). A new ring, or one after Reset,
    /// holds the fill value in every slot; Add overwrites the oldest reading.
    /// </summary>
    [Serializable]
    public class IntCircQ
    {
        private int[] m_aiSamples;
        private int m_iNextPos;
        private int m_iFill;

        public IntCircQ(int iSize, int iFill = -118)
        {
            m_aiSamples = new int[iSize];
            m_iFill = iFill;
            Reset();
        }

        public void Reset()
        {
            for (int i = 0; i < m_aiSamples.Length; i++)
            {
                m_aiSamples[i] = m_iFill;
            }
            m_iNextPos = 0;
        }

        public void Add(int iValue)
        {
            m_aiSamples[m_iNextPos] = iValue;
            m_iNextPos = (m_iNextPos + 1) % m_aiSamples.Length;
        }
    }
}
