/*
 * Smooths a spectrum in two stages. Update decodes interleaved integer frequency/strength pairs
 * into dBm readings clamped to [-118, -30], and keeps each reading as a 0–88 offset from the -118
 * floor. Each raw row goes into a smoothing CircQ whose size comes from the constructor, and all
 * rows in that queue are averaged per bucket into the smoothed dBm array. The smoothed row is then
 * appended to a second CircQ created with MAX_HISTORIC_TIMEPOINTS. NumberOfBuckets must be set
 * above zero before Update.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace CalvaTro.Charts
{
    [Serializable]
    public class SignalHoundBucketResults_v0
    {
        /// <summary>
        /// Passed to the CircQ constructor for the second-stage history queue.
        /// </summary>
        const int MAX_HISTORIC_TIMEPOINTS = 1000;
        const int MAX_BUCKETS = 14000;

        private int[] m_aiBucketCurrsSmoothed_dBm;
        private double[] m_adBucketFreqsHz;
        private int m_iNBuckets;

        //Misc vars
        private int[] m_aiBucketCurrs_dBm;
        private int[] m_aiBucketCurrs_Percent;
        private int[] m_aiBucketCurrsSmoothed_Percent;
        private int m_iTotalSamples;
        private DateTime m_StartTime;
        private TimeSpan m_ElapsedTime;
        private long m_lMinTimePoints;
        private UInt32 m_uiCounter_Update;

        //History of observations
        private CircQ m_CircQHistory;
        private CircQ m_CircQSmoothing;

        public int[] BucketCurrsSmoothed_dBm { get { return m_aiBucketCurrsSmoothed_dBm; } }
        public double[] BucketFreqsHz { get { return m_adBucketFreqsHz; } }

        //Number of point to wait to achieve a smoothed reading
        public long MinTimePoints { set { m_lMinTimePoints = value; } get { return m_lMinTimePoints; } }
        public UInt32 Counter_Update { set { m_uiCounter_Update = value; } get { return m_uiCounter_Update; } }
        private CircQ CircQDataHistory { get { return m_CircQHistory; } set { m_CircQHistory = value; } }
        /// <summary>
        /// Public with a setter, so a caller can swap the smoothing queue. Set to null, it makes
        /// Reset and Update throw NullReferenceException.
        /// </summary>
        public CircQ CircQDataSmoothing { get { return m_CircQSmoothing; } set { m_CircQSmoothing = value; } }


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
        /// The initializer runs first, and the constructor overwrites it with its argument before
        /// building the smoothing queue.
        /// </summary>
        Int32 m_CIRCQ_SMOOTHING_WINDOW_SIZE = 1;

        /// <summary>
        /// The bucket count starts at 0, so Update asserts and returns 0 until NumberOfBuckets is
        /// set.
        /// </summary>
        public SignalHoundBucketResults_v0(Int32 iCirqSmoothingWindowSize)
        {
            m_iNBuckets = 0;
            m_CIRCQ_SMOOTHING_WINDOW_SIZE = iCirqSmoothingWindowSize;

            m_adBucketFreqsHz = new double[MAX_BUCKETS];
            m_aiBucketCurrs_dBm = new int[MAX_BUCKETS];
            m_aiBucketCurrsSmoothed_dBm = new int[MAX_BUCKETS];
            m_aiBucketCurrs_Percent = new int[MAX_BUCKETS];
            m_aiBucketCurrsSmoothed_Percent = new int[MAX_BUCKETS];
            m_lMinTimePoints = 1;

            if (this.CircQDataHistory == null)
            {
                CircQDataHistory = new CircQ(MAX_HISTORIC_TIMEPOINTS);
            }
            if (this.CircQDataSmoothing == null)
            {
                CircQDataSmoothing = new CircQ(m_CIRCQ_SMOOTHING_WINDOW_SIZE);
            }

            Reset();
        }

        public void Reset(Int32 iMinTimePoints)
        {
            Reset();
            MinTimePoints = iMinTimePoints;
        }

        /// <summary>
        /// Clears both queues, so the smoothing window restarts empty.
        /// </summary>
        public void Reset()
        {
            //mark the current time
            m_StartTime = System.DateTime.Now;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
            m_iTotalSamples = 0;
            Counter_Update = 0;
            for (Int32 i = 0; i < MAX_BUCKETS; i++)
            {
                m_aiBucketCurrs_Percent[i] = 0;
                m_aiBucketCurrsSmoothed_Percent[i] = 0;
                m_aiBucketCurrs_dBm[i] = -118;
                m_aiBucketCurrsSmoothed_dBm[i] = -118;
            }

            //Now reset our historic data
            CircQDataHistory.Reset();
            CircQDataSmoothing.Reset();
        }

        public Int32 TotalSamples { get { return m_iTotalSamples; } }
        public Int32 MaxBuckets { get { return MAX_BUCKETS; } }
        public Int32 NumberOfBuckets { get { return m_iNBuckets; } set { m_iNBuckets = value; } }
        public double ElapsedTimeSecs { get { return m_ElapsedTime.TotalSeconds; } }
        
        /// <summary>
        /// Take as input the most recently acquired data, smooth it, and
        /// then store the result in a circular queue.
        /// </summary>
        /// <param name="aiSpectrumValuePairs"></param>
        /// <returns></returns>
        public Int64 Update(Int32[] aiSpectrumValuePairs)
        {
            //Update our current frequency plot
            Counter_Update += 1;
            // Calls before the counter reaches MinTimePoints return without touching any state
            // other than the counter.
            if (Counter_Update < MinTimePoints)
            {
                return m_iTotalSamples;
            }
            if (m_iNBuckets < 1)
            {
                Trace.Assert(false);
                return 0;
            }

            Int32 indx = 0;
            for (Int32 i = 0; i < m_iNBuckets; i++)
            {
                //This is super confusing, but signal hound gives us data in MHz and the scale factors by -1, ugh
                m_adBucketFreqsHz[i] = aiSpectrumValuePairs[indx++] * 1.0e3; //indx 0 and 2..etc
                m_aiBucketCurrs_dBm[i] = aiSpectrumValuePairs[indx++] * -1;    //indx 1 and 3 and so forth

                // Clamp to [-118, -30] before the offset below, which keeps that offset in range.
                if (m_aiBucketCurrs_dBm[i] > -30)
                {
                    m_aiBucketCurrs_dBm[i] = -30;
                }
                if (m_aiBucketCurrs_dBm[i] < -118)
                {
                    m_aiBucketCurrs_dBm[i] = -118;
                }

                //#####Now IMPORTANT - add the current value and smooth to use as next stage of pipeline####
                m_aiBucketCurrs_Percent[i] = m_aiBucketCurrs_dBm[i] + 118;
                // Seeded with the raw offset; it is overwritten with the smoothed offset further
                // down.
                m_aiBucketCurrsSmoothed_Percent[i] = m_aiBucketCurrs_Percent[i];

            }



            // The smoothing queue receives raw clamped readings; the second-stage queue receives
            // the smoothed ones.
            float[] adv = new float[MAX_BUCKETS];
            for (Int32 i = 0; i < m_iNBuckets; i++)
            {
                adv[i] = m_aiBucketCurrs_dBm[i];
            }

            //Insert into our smoothing window
            //#######################################################################
            CircQDataSmoothing.Add(adv);

            // Starts at zero on every call, so the sums never carry over between updates.
            double[] adSMA = new double[MAX_BUCKETS];

            //Recompute the output STATS over the smoothing window
            //over the frequencies
            if (CircQDataSmoothing.GetCount() >= 1)
            {
                float[] otr_safe = new float[MAX_BUCKETS];

                Int32 index;
                object[] otr_all = null;

                float[] adv_local = new float[MAX_BUCKETS];

                otr_all = CircQDataSmoothing.GetSamplesInOrder();
                // Bails out returning 0, without advancing TotalSamples or the history queue.
                if (otr_all == null || (otr_all[0]) == null)
                {
                    //No data - bail out
                    return 0;
                }
                else
                {
                    ((float[])otr_all[0]).CopyTo(adv_local, 0);
                    // The loop bound re-reads GetCount on each pass.
                    for (index = 0; index < CircQDataSmoothing.GetCount(); index++)
                    {
                        if (otr_all[index] == null)
                        {
                            break;
                        }
                        else
                        {
                            ((float[])otr_all[index]).CopyTo(adv_local, 0);
                            for (Int32 iwf = 0; iwf < m_iNBuckets; iwf++)
                            {
                                // Adds up each bucket's value across all rows in the window.
                                adSMA[iwf] += adv_local[iwf];
                            }
                        }
                    }
                }
                
                for (Int32 iwf = 0; iwf < m_iNBuckets; iwf++)
                {
                    //We are basically dealing with arrays of averaergaes of lengths M_CIRCQ_SMOOTHING_WINDOW_SIZE
                    adSMA[iwf] /= CircQDataSmoothing.GetCount();
                    m_aiBucketCurrsSmoothed_dBm[iwf] = (Int32)adSMA[iwf];
                }
            }
            else if (CircQDataSmoothing.GetCount() > m_CIRCQ_SMOOTHING_WINDOW_SIZE)
            {
                //Check out window is getting full
                Trace.Assert(false);
            }
            else
            {
                //Just ignore...
            }

            // The second-stage row holds smoothed values, not raw readings.
            float[] adv2 = new float[MAX_BUCKETS];
            for (Int32 i = 0; i < m_iNBuckets; i++)
            {
                adv2[i] = m_aiBucketCurrsSmoothed_dBm[i];
            }

            //Insert into circq for next stage of pipeline to use window of many smoothings
            CircQDataHistory.Add(adv2);
            for (Int32 iwf = 0; iwf < m_iNBuckets; iwf++)
            {
                // Replaces the raw offset with the smoothed one, using the same +118 shift.
                m_aiBucketCurrsSmoothed_Percent[iwf] = m_aiBucketCurrsSmoothed_dBm[iwf] + 118;
            }

            // TotalSamples and elapsed time advance only when both stages ran.
            m_iTotalSamples++;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;

            return m_iTotalSamples;
            
        }

        //Bad test function to see if we had correct data
        public void DumpCurrentPercents()
        {
            for (Int32 i = 0; i < m_iNBuckets; i++)
            {
            }
        }


    }//End class SignalHoundBucketResults
}
