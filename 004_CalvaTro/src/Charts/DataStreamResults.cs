/*
 * Keeps running throughput statistics for a set of data streams. Each recorded Update stores one
 * stream's current rate and snapshots the latest rate of every active stream as a row in a CircQ
 * history. It then recomputes the mean, the standard deviation and a mean ± one-deviation band for
 * each active stream from all rows in that history. Callers set the stream count, call Update as
 * rates arrive, and read Current, Lowest, Highest, Average and StandardDeviation, which return the
 * figures left by the last recorded Update. Reset clears the counters, arrays and history and
 * restarts the elapsed-time clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;



namespace CalvaTro.Charts
{
    [Serializable]
    public class DataStreamResults
    {
        const int MAX_HISTORIC_TIMEPOINTS = 1000;
        /// <summary>
        /// Static copy of DataGlobals.MAX_DATA_STREAMS that sizes every per-stream array. Update
        /// only fills and reads the first m_iNDataStreams slots, so the active count must not
        /// exceed this value.
        /// </summary>
        static Int32 MAX_DATA_STREAMS = DataGlobals.MAX_DATA_STREAMS;
        private Int32 m_iNDataStreams;
        private int[] m_aiThroughputCurrs;
        private int[] m_aiThroughputLows;
        private int[] m_aiThroughputHighs;
        private int[] m_aiThroughputAverages;
        private double[] m_adStandardDeviation;


        //Misc vars
        private int m_iTotalSamples;

        private DateTime m_StartTime;
        private TimeSpan m_ElapsedTime;
        private long m_lMinTimePoints;
        private UInt32 m_uiCounter_Update;



        //History of observations
        private CircQ m_CircQHistory;

        //Number of point to wait to achieve a smoothed reading
        public long MinTimePoints { set { m_lMinTimePoints = value; } get { return m_lMinTimePoints; } }
        public UInt32 Counter_Update { set { m_uiCounter_Update = value; } get { return m_uiCounter_Update; } }
        private CircQ CircQDataHistory { get { return m_CircQHistory; } set { m_CircQHistory = value; } }


        /// <summary>
        /// Clones an object graph by serializing it into a memory stream with BinaryFormatter and
        /// deserializing it back, so the result is a new set of objects. Every type reachable from
        /// item must be serializable, otherwise Serialize throws.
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
        }


        /// <summary>
        /// All arrays are allocated at MAX_DATA_STREAMS whatever iNDataStreams is, so
        /// NumberOfDataStreams can later be raised up to that limit without reallocating.
        /// MinTimePoints is set to 1 before Reset so that the dummy Update calls inside Reset are
        /// recorded rather than skipped. With iNDataStreams below 1, those dummy calls reach the
        /// Trace.Assert in Update.
        /// </summary>
        public DataStreamResults(int iNDataStreams)
        {
            m_iNDataStreams = iNDataStreams;
            m_aiThroughputCurrs = new int[MAX_DATA_STREAMS];
            m_aiThroughputLows = new int[MAX_DATA_STREAMS];
            m_aiThroughputHighs = new int[MAX_DATA_STREAMS];
            m_aiThroughputAverages = new int[MAX_DATA_STREAMS];
            m_adStandardDeviation = new double[MAX_DATA_STREAMS];
            m_lMinTimePoints = 1;

            if (this.CircQDataHistory == null)
            {
                CircQDataHistory = new CircQ(MAX_HISTORIC_TIMEPOINTS);
            }

            Reset();
        }

        /// <summary>
        /// Reset runs with the old MinTimePoints, so the new threshold only applies to Update calls
        /// made afterwards.
        /// </summary>
        public void Reset(Int32 iMinTimePoints)
        {
            Reset();
            MinTimePoints = iMinTimePoints;
        }

        public void Reset()
        {
            //mark the current time
            m_StartTime = System.DateTime.Now;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
            m_iTotalSamples = 0;
            Counter_Update = 0;
            // Clears every slot up to MAX_DATA_STREAMS, not just the active ones, so raising
            // NumberOfDataStreams later never exposes stale values.
            for (Int32 i = 0; i < MAX_DATA_STREAMS; i++)
            {
                m_aiThroughputCurrs[i] = 0;
                m_aiThroughputLows[i] = 0;
                m_aiThroughputHighs[i] = 0;
                m_aiThroughputAverages[i] = 0;
                m_adStandardDeviation[i] = 0.0;
            }

            //Now reset our historic data
            CircQDataHistory.Reset();

            //Now put in some dummy data so we do not crash when trying to
            //compute stdev, if we lack data to drive...
            for (Int32 i = 0; i < MAX_DATA_STREAMS; i++)
            {
                //Dummy refresh
                Update(0, i);
            }
            //Discard the dummy rows so statistics start from real data only
            CircQDataHistory.Reset();
            // Each dummy Update incremented the sample and update counters, so they are zeroed
            // again once the dummy rows are dropped.
            m_iTotalSamples = 0;
            Counter_Update = 0;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
        }

        public Int32 TotalSamples { get { return m_iTotalSamples; } }
        public Int32 MaxDataStreams { get { return MAX_DATA_STREAMS; } }
        public Int32 NumberOfDataStreams { get { return m_iNDataStreams; } set { m_iNDataStreams = value; } }
        public double ElapsedTimeSecs { get { return m_ElapsedTime.TotalSeconds; } }

        /// <summary>
        /// Counter_Update counts every call since Reset, and a call whose count is still below
        /// MinTimePoints returns early without recording anything. With MinTimePoints 3, the first
        /// two calls after Reset are dropped and the third and all later calls record, so this is a
        /// startup delay rather than decimation. A recorded call returns the new TotalSamples.
        /// </summary>
        public Int64 Update(Int32 iThroughputRate, Int32 iWhichDataStream)
        {
            Counter_Update += 1;
            if (Counter_Update < MinTimePoints)
            {
                return m_iTotalSamples;
            }
            // An empty stream set raises Trace.Assert and returns 0, after Counter_Update has
            // already been incremented.
            if (m_iNDataStreams < 1)
            {
                Trace.Assert(false);
                return 0;
            }


            // Only the named stream's rate changes, and the other streams keep their last value.
            // With two streams, Update(5,0) followed by Update(7,1) adds the rows [5,0] and [5,7].
            // An index outside the array bounds throws IndexOutOfRangeException.
            m_aiThroughputCurrs[iWhichDataStream] = iThroughputRate;
            // Rows are always MAX_DATA_STREAMS long, and slots past the active count stay 0.
            float[] adv = new float[MAX_DATA_STREAMS];
            for (Int32 i = 0; i < m_iNDataStreams; i++)
            {
                adv[i] = m_aiThroughputCurrs[i];
            }
            CircQDataHistory.Add(adv);
            CircQDataHistory.SanityCheck();//Paranoid, keep it until deprecated

            // Every active stream is recomputed from the full history on each call, so a stream
            // that was not updated still gets fresh figures as its repeated value fills more rows.
            for (Int32 i = 0; i < m_iNDataStreams; i++)
            { 
                //Get the Stdev
                Double dStdev = 0;
                Double dAverage = 0;
                // The return value is ignored. When the history holds a single row, the helper
                // sets the average to that value and the deviation to 0, so Low, High and Average
                // all equal that reading.
                StandardDeviationRaw_I(i, ref dStdev, ref dAverage);

                // The cast truncates toward zero, so 12.9 is stored as 12.
                m_aiThroughputAverages[i] = (Int32)dAverage;
                
                //We have our standard deviation, compute Low-High values
                m_adStandardDeviation[i] = dStdev;
                // The low end is floored at 0: an average of 10 with a deviation of 15 gives -5,
                // which becomes 0. The high end (25) has no cap.
                m_aiThroughputLows[i] = (Int32)(dAverage - dStdev);
                if (m_aiThroughputLows[i] < 0)
                {
                    m_aiThroughputLows[i] = 0;
                }
                m_aiThroughputHighs[i] = (Int32)(dAverage + dStdev);
            }


            m_iTotalSamples++;
            // Elapsed time only advances on recorded calls, so it measures up to the last stored
            // sample.
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
            return m_iTotalSamples;
        }


        public void DumpRaw()
        {
            for (Int32 index = 0; index < m_iNDataStreams; index++)
            {
            }//next index
        }
        public Int32 Current(Int32 iWhichDataStream)
        {
            Int32 curr = m_aiThroughputCurrs[iWhichDataStream];
            // Negative stored rates are reported as 0. The other getters return their stored
            // values unchanged and check no bounds.
            return Math.Max(m_aiThroughputCurrs[iWhichDataStream],0);
        }
        public Int32 Lowest(Int32 iWhichDataStream)
        {
            return m_aiThroughputLows[iWhichDataStream];            
        }
        public Int32 Highest(Int32 iWhichDataStream)
        {
            return m_aiThroughputHighs[iWhichDataStream];            
        }
        public Int32 Average(Int32 iWhichDataStream)
        {
            return m_aiThroughputAverages[iWhichDataStream];            
        }
        public Double StandardDeviation(Int32 iWhichDataStream)
        {
            return m_adStandardDeviation[iWhichDataStream];            
        }



        /// <summary>
        /// Takes one stream's column from each history row, in GetSamplesInOrder order, and stops
        /// at the first null row. It then asks Statistics.StandardDeviation for the mean and
        /// deviation of the collected values. It returns true only when that helper ran and
        /// returned true. With one value it returns false, after setting the average to that value
        /// and the deviation to 0. Any exception is swallowed and reported as false, and the ref
        /// values keep whatever was last assigned.
        /// </summary>
        Boolean StandardDeviationRaw_I(Int32 iWhichDataStream, ref Double dStdDev, ref Double dAverage)
        {
            try
            {
                Boolean bRet = false;
                Int32 iCount = CircQDataHistory.GetCount();
                // Sized to the queue count; index never exceeds iCount, so writes stay in bounds.
                double[] adStats = new double[iCount];
                dStdDev = 0;
                dAverage = 0.0;

                object[] otr_all = null;
                float[] adv = new float[MAX_DATA_STREAMS];

                if (iCount < 1)
                {
                    //Nothing to smooth
                    return false;
                }


                otr_all = CircQDataHistory.GetSamplesInOrder();
                if (otr_all == null || (otr_all[0]) == null)
                {
                    //No data - bail out
                    return false;
                }
                else
                {
                    ((float[])otr_all[0]).CopyTo(adv, 0);
                    CircQDataHistory.SanityCheck();

                    
                    Int32 index = 0;
                    for (Int32 i = 0; i < iCount; i++)
                    {
                        if (otr_all[i] == null)
                        {
                            break;
                        }
                        else
                        {
                            ((float[])otr_all[i]).CopyTo(adv, 0);
                            // Each row is first copied whole into a MAX_DATA_STREAMS-long buffer.
                            // A longer row throws, which lands in the catch below.
                            adStats[index] = Convert.ToDouble(adv[iWhichDataStream]);
                            ++index;
                        }
                    }

                    CircQDataHistory.SanityCheck();

                    dStdDev = 0.0;
                    // Seeded with the first value so that a single-row history still yields an
                    // average.
                    dAverage = adStats[0];
                    if (index > 1)
                    {
                        bRet = Statistics.StandardDeviation(adStats, index, ref dStdDev, ref dAverage);
                    }
                }

                CircQDataHistory.SanityCheck();

                return bRet;
            }
            catch (Exception)
            {
                return false;
            }


        }//End StandardDeviationRaw_I


    }//End class DataStreamResults
}
