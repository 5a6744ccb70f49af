/*
 * Holds per-bucket frequencies and signal levels in arrays fixed at 14000 slots, plus one IntCircQ
 * per bucket that receives each stored level. NumberOfBuckets must be set to at least 1 before
 * Update. Update copies or max-holds the caller's values, clamps them to -118..-30 dBm, feeds them
 * to the IntCircQ objects, then advances the counter and elapsed time. Reset puts the levels back
 * to -118, resets each IntCircQ, restarts the clock and zeroes the counter; the constructor calls
 * it.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Diagnostics;

using CalvaTro;

namespace CalvaTro.Charts
{
    [Serializable]
    public class SimpleBucketResults
    {
        private int[] m_aiSignalStrengths_dBm;
        private double[] m_adFreqsHz;
        private int m_iNBuckets;
        private uint m_uiCounter_Update;
        private DateTime m_StartTime;
        private TimeSpan m_ElapsedTime;
        private IntCircQ[] m_CircQs;
        public int[] SignalStrengths_dBm { get { return m_aiSignalStrengths_dBm; } }
        public double[] FreqsHz { get { return m_adFreqsHz; } }
        public uint Counter_Update { get { return m_uiCounter_Update; } set { m_uiCounter_Update = value; } }
        private IntCircQ[] OurCircQs { get { return m_CircQs; } set { m_CircQs = value; } }

        /// <summary>
        /// Clones an object graph by writing it with BinaryFormatter into memory and reading it
        /// back; T must be serializable or Serialize throws.
        /// </summary>
        public static T DeepCopy<T>(T item)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, item);
            // Serialize leaves the position at the end of the stream, so without rewinding
            // Deserialize would find no data to read.
            stream.Seek(0, SeekOrigin.Begin);
            T result = (T)formatter.Deserialize(stream);
            stream.Close();
            return result;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so every IntCircQ built below gets 3
        /// as its first argument.
        /// </summary>
        int m_iRequestedHistorySize = 3;
        public SimpleBucketResults()
        {
            // With zero buckets Update asserts and returns false, so callers must set
            // NumberOfBuckets first.
            m_iNBuckets = 0;
            m_adFreqsHz = new double[14000];
            m_aiSignalStrengths_dBm = new int[14000];
            try
            {
                if (OurCircQs == null)
                {
                    OurCircQs = new IntCircQ[14000];
                    for (int i = 0; i < 14000; i++)
                    {
                        OurCircQs[i] = new IntCircQ(m_iRequestedHistorySize, -118);
                    }
                }
            }
            catch (Exception)
            {
            }
            Reset();
        }

        public void Reset()
        {
            try
            {
                m_StartTime = System.DateTime.Now;
                m_ElapsedTime = System.DateTime.Now - m_StartTime;

                for (int i = 0; i < 14000; i++)
                {
                    m_aiSignalStrengths_dBm[i] = -118;
                    OurCircQs[i].Reset();
                }
            }
            catch (Exception)
            {
            }

            // This sits outside the try, so the counter is zeroed even if the loop above throws.
            Counter_Update = 0;
        }

        public int MaxBuckets { get { return 14000; } }
        /// <summary>
        /// Not checked against MaxBuckets. Update indexes the 14000-slot arrays and the caller's
        /// arrays up to this count, so a larger value throws IndexOutOfRangeException.
        /// </summary>
        public int NumberOfBuckets { get { return m_iNBuckets; } set { m_iNBuckets = value; } }
        public double ElapsedTimeSecs { get { return m_ElapsedTime.TotalSeconds; } }

         /// <summary>
        /// Performs a copy operation to update the current data from scanning into this object
        /// </summary>
        public bool Update(long[] ai64FreqsHz, int[] aiSignalStrengthsDbm, bool bIsMaxHold)
        {
            if (m_iNBuckets < 1)
            {
                Trace.Assert(false);
                return false;
            }
            for (int i = 0; i < m_iNBuckets; i++)
            {
                m_adFreqsHz[i] = ai64FreqsHz[i];
                // Max hold keeps the higher level: stored -90 and incoming -80 gives -80, while
                // incoming -95 leaves -90.
                if (bIsMaxHold)
                {
                    if (aiSignalStrengthsDbm[i] > m_aiSignalStrengths_dBm[i])
                    {
                        m_aiSignalStrengths_dBm[i] = aiSignalStrengthsDbm[i];
                    }
                }
                else
                {
                    m_aiSignalStrengths_dBm[i] = aiSignalStrengthsDbm[i];
                }
                // Clamping runs after either branch: -20 becomes -30 and -130 becomes -118. The
                // IntCircQ therefore only receives values in that range.
                if (m_aiSignalStrengths_dBm[i] > -30) { m_aiSignalStrengths_dBm[i] = -30; }
                if (m_aiSignalStrengths_dBm[i] < -118) { m_aiSignalStrengths_dBm[i] = -118; }
                OurCircQs[i].Add(m_aiSignalStrengths_dBm[i]);
            }

            // Measured from the last Reset, not from the previous Update.
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
            m_uiCounter_Update++;

            return true;
        }
    }
}
