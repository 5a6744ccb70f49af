/*
 * Smooths a spectrum of frequency buckets over time. Each recorded Update copies the frequency and
 * the dBm reading, clamped to [-118, -30], for the first NumberOfBuckets buckets, and adds the
 * clamped readings as a row to a CircQ history. It then sets each bucket's output value to the
 * median or the mean of that bucket's column across the history. The smoothing mode and history
 * size are static and shared by all instances, while each instance owns its queue, counters and
 * arrays. NumberOfBuckets must be set above zero before Update, and SetSmoothingParams rebuilds
 * the queue and then resets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary; 

namespace CalvaTro.Charts
{
    [Serializable]
    public class RFExplorerBucketResults_NOT_USED_2014_08_07
    {
        /// <summary>
        /// Fixed size of every per-bucket array. A NumberOfBuckets above 14000 makes Update throw
        /// IndexOutOfRangeException.
        /// </summary>
        const int MAX_BUCKETS = 14000;

        private int[] m_aiBucketCurrs_dBm;
        private int[] m_aiBucketValues_dBm;
        private double[] m_adBucketFreqsHz;
        private int m_iNBuckets;
        private int m_iTotalSamples;
        private DateTime m_StartTime;
        private TimeSpan m_ElapsedTime;
        private long m_lMinTimePoints;
        private UInt32 m_uiCounter_Update;

        //History of observations
        private CircQ m_CircQHistory;

        /// <summary>
        /// These getters return the internal arrays themselves. Callers see later updates in place,
        /// and anything a caller writes into them changes this object. Update only refreshes the
        /// first NumberOfBuckets entries.
        /// </summary>
        public int[] BucketCurrs_dBm { get { return m_aiBucketCurrs_dBm; } }
        public int[] BucketValues_dBm { get { return m_aiBucketValues_dBm; } }
        public double[] BucketFreqsHz { get { return m_adBucketFreqsHz; } }

        //Number of point to wait to achieve a smoothed reading
        public long MinTimePoints { set { m_lMinTimePoints = value; } get { return m_lMinTimePoints; } }
        public UInt32 Counter_Update { set { m_uiCounter_Update = value; } get { return m_uiCounter_Update; } }

        //Now parameters to tweak smoothing
        public static Int32 MaxHistoricTimepoints { set { m_iMaxHistoricTimepoints = value; } get { return m_iMaxHistoricTimepoints; } }
        /// <summary>
        /// This default of 1 is what the constructor passes to CircQ unless the size was changed
        /// before construction.
        /// </summary>
        static Int32 m_iMaxHistoricTimepoints = 1;
        static Boolean m_bUseMedianValues = true;
        static Boolean m_bUseAverageValues = false;
        public static Boolean UseMedianValues { set { m_bUseMedianValues = value; } get { return m_bUseMedianValues; } }
        public static Boolean UseAverageValues { set { m_bUseAverageValues = value; } get { return m_bUseAverageValues; } }
        private CircQ CircQDataHistory { get { return m_CircQHistory; } set { m_CircQHistory = value; } }

        /// <summary>
        /// The flag selects exactly one of the two static modes, so they stay mutually exclusive;
        /// false selects the mean.
        /// </summary>
        public void SetSmoothingParams(Int32 iMaxHistoricTimepoints, Boolean bUseMedianValues)
        {
            MaxHistoricTimepoints = iMaxHistoricTimepoints;
            if (bUseMedianValues)
            {
                UseMedianValues = true;
                UseAverageValues = false;
            }
            else
            {
                UseMedianValues = false;
                UseAverageValues = true;
            }
            // The queue is replaced before Reset so that Reset clears the new one. Any history
            // collected so far is discarded.
            CircQDataHistory = new CircQ(MaxHistoricTimepoints);
            Reset();
        }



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
        /// The bucket count starts at 0, so Update asserts and returns 0 until NumberOfBuckets is
        /// set.
        /// </summary>
        public RFExplorerBucketResults_NOT_USED_2014_08_07()
        {
            m_iNBuckets = 0;
            m_adBucketFreqsHz = new double[MAX_BUCKETS];
            m_aiBucketCurrs_dBm = new int[MAX_BUCKETS];
            m_aiBucketValues_dBm = new int[MAX_BUCKETS];
            m_lMinTimePoints = 1;

            if (this.CircQDataHistory == null)
            {
                CircQDataHistory = new CircQ(MaxHistoricTimepoints);
            }

            Reset();
        }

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
            for (Int32 i = 0; i < MAX_BUCKETS; i++)
            {
                // -118 is the same floor that Update clamps to, so buckets not yet filled read as
                // the lowest level.
                m_aiBucketCurrs_dBm[i] = -118;
                m_aiBucketValues_dBm[i] = -118;
            }

            //Now reset our historic data
            CircQDataHistory.Reset();
        }

        public Int32 TotalSamples { get { return m_iTotalSamples; } }
        public Int32 MaxBuckets { get { return MAX_BUCKETS; } }
        public Int32 NumberOfBuckets { get { return m_iNBuckets; } set { m_iNBuckets = value; } }
        public double ElapsedTimeSecs { get { return m_ElapsedTime.TotalSeconds; } }
        
        /// <summary>
        /// Both arrays must hold at least NumberOfBuckets entries. Frequencies are copied as given,
        /// with no rescaling.
        /// </summary>
        public Int64 Update(Int64[] ai64FreqsHz, Int32[] aiSignalStrengthsDbm)
        {

            Counter_Update += 1;
            // Calls made before the counter reaches MinTimePoints return without touching buckets
            // or history. With MinTimePoints 5, the first four calls after Reset are dropped.
            if (Counter_Update < MinTimePoints)
            {
                return m_iTotalSamples;
            }
            if (m_iNBuckets < 1)
            {
                Trace.Assert(false);
                return 0;
            }

            for (Int32 i = 0; i < m_iNBuckets; i++)
            {
                //Get the next set of (frequency,signal power) data
                m_adBucketFreqsHz[i] = ai64FreqsHz[i];

                //Process them, N.B., this are all physical values
                m_aiBucketCurrs_dBm[i] = aiSignalStrengthsDbm[i];
                // Clamp to [-118, -30]: -20 becomes -30, -125 becomes -118, and -75 is kept.
                if (m_aiBucketCurrs_dBm[i] > -30)
                {
                    m_aiBucketCurrs_dBm[i] = -30;
                }
                if (m_aiBucketCurrs_dBm[i] < -118)
                {
                    m_aiBucketCurrs_dBm[i] = -118;
                }
                // The output starts as the raw clamped reading. The smoothing below overwrites it,
                // so it stays raw only when neither mode flag is set.
                m_aiBucketValues_dBm[i] = m_aiBucketCurrs_dBm[i];
            }



            // Every history row is MAX_BUCKETS long, and entries past NumberOfBuckets stay 0.
            float[] adv = new float[MAX_BUCKETS];
            for (Int32 i = 0; i < m_iNBuckets; i++)
            {
                adv[i] = m_aiBucketCurrs_dBm[i];
            }

            //Insert into our smoothing window
            //#######################################################################
            CircQDataHistory.Add(adv);


            // Median is checked first, so if both static setters were set to true, median wins.
            // With both false, the assert fires and the outputs keep their raw readings.
            if (UseMedianValues)
            {
                //Recompute the output STATS over the smoothing window
                //over the frequencies
                for (Int32 i = 0; i < m_iNBuckets; i++)
                {
                    //New - replace masking with median - least neighthborhood effect
                    Double dSmoothed = -118;


                    // The out value is used only on success; on failure the bucket reads -118.
                    if (Median_I(i, out dSmoothed))
                    {
                        //We are just here to try to remove some + tail effects
                        m_aiBucketValues_dBm[i] = (Int32)dSmoothed;
                    }
                    else
                    {
                        m_aiBucketValues_dBm[i] = -118;
                    }
                }
            }
            else if (UseAverageValues)
            {
                //Recompute the output STATS over the smoothing window
                //over the frequencies
                for (Int32 i = 0; i < m_iNBuckets; i++)
                {
                    Double dSmoothed = -118;


                    if (Average_I(i, out dSmoothed))
                    {
                        //We are just here to try to remove some + tail effects
                        m_aiBucketValues_dBm[i] = (Int32)dSmoothed;
                    }
                    else
                    {
                        m_aiBucketValues_dBm[i] = -118;
                    }
                }
            }
            else
            {
                Trace.Assert(false);
            }

            // TotalSamples and elapsed time only advance on recorded updates.
            m_iTotalSamples++;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
            return m_iTotalSamples;
        }

        /// <summary>
        /// Collects this bucket's value from each history row, in GetSamplesInOrder order, until
        /// the first null row. With at most three values it returns the first collected value
        /// rather than a median. From four values on, it uses Helpers.ComputeMedian over them. It
        /// returns false only when the queue is empty or its first sample is null, and the caller
        /// then uses -118.
        /// </summary>
        Boolean Median_I(Int32 iWhichBucket, out Double dMedian)
        {
            Int32 iCount = CircQDataHistory.GetCount();
            Double[] adSMA = new Double[iCount];

            //Initial condition
            dMedian = -118;

            object[] otr_all = null;
            float[] adv = new float[MAX_BUCKETS];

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
                        // Each row is copied whole into a MAX_BUCKETS buffer, so rows must be no
                        // longer than that. Rows built by Update are exactly that length.
                        adSMA[index++] = Convert.ToDouble(adv[iWhichBucket]);
                    }
                }

                // For example, collected values -80, -70, -60 return -80. Once a fourth value
                // exists, the median helper decides the result.
                if (index <= 3)
                {
                    //Not much data, basically output Raw curr - we are just in startup
                    dMedian = adSMA[0];
                }
                else
                {
                    dMedian = Helpers.ComputeMedian(adSMA, index);
                }
            }

            return true;
        }//End Median_I

        /// <summary>
        /// Mirrors Median_I step for step, including the rule that three or fewer values return the
        /// first one. It differs only in using Helpers.ComputeAverage once there are four or more
        /// values.
        /// </summary>
        Boolean Average_I(Int32 iWhichBucket, out Double dAverage)
        {
            Int32 iCount = CircQDataHistory.GetCount();
            Double[] adSMA = new Double[iCount];

            //Initial condition
            dAverage = -118;

            object[] otr_all = null;
            float[] adv = new float[MAX_BUCKETS];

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
                        adSMA[index++] = Convert.ToDouble(adv[iWhichBucket]);
                    }
                }

                // With three or fewer values the output is the first value, so a change in this
                // threshold alters early readings in both modes only if both helpers are edited.
                if (index <= 3)
                {
                    //Not much data, basically output Raw curr - we are just in startup
                    dAverage = adSMA[0];
                }
                else
                {
                    dAverage = Helpers.ComputeAverage(adSMA, index);
                }
            }

            return true;
        }//End Average_I


    }//End class RFExplorerBucketResults_NOT_USED_2014_08_07
}
