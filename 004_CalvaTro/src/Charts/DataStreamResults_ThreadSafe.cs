/*
 * Keeps a list of throughput samples for each data stream and derives each stream's average and
 * standard deviation from that whole list. Only the first iNDataStreams streams get a list, and
 * Reset seeds each of them through Update with a zero sample. Each Update stores the rate as the
 * current value and appends it to the list. StandardDeviationRaw_I then recomputes the statistics,
 * and Update keeps them only when the helper reports success.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace CalvaTro.Charts
{
    using System;
    
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;

    [Serializable()]
    public class DataStreamResults_ThreadSafe
    {
        /// <summary>
        /// Read once from DataGlobals when the type initializes. Every per-stream array has this
        /// length, so stream indexes must stay below it.
        /// </summary>
        private static int MAX_DATA_STREAMS = DataGlobals.MAX_DATA_STREAMS;
    
    
        private int m_iNDataStreams;
        private int[] m_aiThroughputCurrs;
        private int[] m_aiAverages;
        private double[] m_adStandardDeviations;
          /// <summary>
          /// Holds each stream's samples as boxed doubles. Slots at or above the constructor's
          /// stream count stay null, so Reset or Update on them throws.
          /// </summary>
          private ArrayList[] m_alistStreamValues;

        
        /// <summary>
        /// Clones item by serializing it with BinaryFormatter into a memory stream and reading it
        /// back, so item and everything it references must be marked serializable.
        /// </summary>
        public static T DeepCopy<T>(T item)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, item);
            stream.Seek(0, SeekOrigin.Begin);
            T result = (T)formatter.Deserialize(stream);
            stream.Close();
            return result;
        }//end Deep Copy
        
        public int MaxDataStreams
        {
            get { return MAX_DATA_STREAMS; }
        }
        
        public int NumberOfDataStreams
        {
            get { return m_iNDataStreams; }
            set { m_iNDataStreams = value; }
        }
        public DataStreamResults_ThreadSafe(int iNDataStreams)
        {
            m_iNDataStreams = iNDataStreams;
            m_aiThroughputCurrs = new int[MAX_DATA_STREAMS];
            m_aiAverages        = new int[MAX_DATA_STREAMS];
            m_adStandardDeviations = new double[MAX_DATA_STREAMS];
            m_alistStreamValues = new ArrayList[MAX_DATA_STREAMS];
            
            for (int i = 0; (i < iNDataStreams); i++)
            {
                m_alistStreamValues[i] = new ArrayList();
                Reset(i);
            }//end for all data streams
        }//DataStreamResults_ThreadSafe

        public void Reset(int iWhichDataStream)
        {
            m_alistStreamValues[iWhichDataStream].Clear();
            m_aiThroughputCurrs[iWhichDataStream] = 0;
            // Update appends a 0 sample, so a reset stream always holds one sample. With one
            // sample the helper returns false, so the average and deviation are zeroed explicitly
            // after it.
            Update(0, iWhichDataStream);
            
            m_aiAverages[iWhichDataStream] = 0;
            m_adStandardDeviations[iWhichDataStream] = 0.0;
        }//Reset
        
        public int Average (int iWhichDataStream)
        {
            return m_aiAverages[iWhichDataStream];
        }//Average
        
        public double StandardDeviation(int iWhichDataStream)
        {
            return m_adStandardDeviations[iWhichDataStream];
        }//StandardDeviation
        
        public bool Update(int iThroughputRate, int iWhichDataStream)
        {
            // With no streams configured, the call asserts and returns false without touching any
            // array.
            if (m_iNDataStreams < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return false;
            }//end
            
            m_aiThroughputCurrs[iWhichDataStream ] = iThroughputRate;
            m_alistStreamValues[iWhichDataStream].Add((double)iThroughputRate);
            double dStandardDeviation = 0.0;
            double dAverage = 0.0;
            // On failure the previous average and deviation are kept. The average is truncated to
            // int, e.g. 12.9 becomes 12.
            if ( StandardDeviationRaw_I(iWhichDataStream, ref dStandardDeviation, ref dAverage) == true)
            {
                m_aiAverages[iWhichDataStream ] = (int)dAverage;
                m_adStandardDeviations[iWhichDataStream ] = dStandardDeviation;
            }
            return true;
        }//Update
        public void DumpRaw()
        {
            for (int iIncChannel = 0; (iIncChannel < m_iNDataStreams); iIncChannel++)
            {
            }//end for all channels
        }//end DumpRaw()
        
        public int Current (int iWhichDataStream)
        {
            // Negative rates passed to Update read back as 0.
            return System.Math.Max(m_aiThroughputCurrs[iWhichDataStream ], 0);
        }//Current
        
        private bool StandardDeviationRaw_I(int iWhichDataStream, ref double dStdDev, ref double dAverage)
        {
            try
            {
                bool bAverageCurrent = false;
                int iNDataStreamSamples = m_alistStreamValues[iWhichDataStream].Count;            
                double[] adDataStreamHistory = null;
                
                dStdDev = 0d;
                dAverage = 0d;
                
                if (iNDataStreamSamples < 1)
                {
                    return false;
                }

                adDataStreamHistory = (double[])m_alistStreamValues[iWhichDataStream].ToArray(typeof(double));
                // From the third sample on, the first two entries are overwritten by the third in
                // this copy only, e.g. [0, 10, 20, 30] is measured as [20, 20, 20, 30]. The stored
                // list is unchanged.
                if (iNDataStreamSamples >= 3)
                {
                    adDataStreamHistory[0] = adDataStreamHistory[2];
                    adDataStreamHistory[1] = adDataStreamHistory[2];
                }
                dStdDev = 0d;
                dAverage = adDataStreamHistory[0];
                if (adDataStreamHistory.Length > 1)
                {
                    // Only reached with two or more values; with a single value the result stays
                    // false and the caller keeps its old statistics.
                    bAverageCurrent = Statistics.StandardDeviation(adDataStreamHistory, adDataStreamHistory.Length, ref dStdDev, ref dAverage);
                }
                
                return bAverageCurrent;
            }
            catch (Exception)
            {
                // Any exception raised while copying or computing reports failure instead of
                // propagating.
                return false;
            }
        }//StandardDeviationRaw_I
    }//DataStreamResults_ThreadSafe
}//namespace CalvaTro.Charts
