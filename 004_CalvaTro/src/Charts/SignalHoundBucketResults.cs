/*
 * Holds a spectrum of up to 14000 frequency buckets and smooths each bucket's dBm reading over a
 * CircQ history. One Update overload takes an interleaved integer array of frequency/strength
 * pairs and rescales them. The other takes separate frequency and dBm arrays. Both clamp readings
 * to [-118, -30], add the clamped row to the history, and set each bucket's output to the median
 * or mean of its column, chosen by per-instance flags. Callers must set NumberOfBuckets above zero
 * and turn on UseMedianValues or UseAverageValues before updating.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CalvaTro.Charts
{
    [Serializable]
    public class SignalHoundBucketResults
    {
        /// <summary>
        /// The only value passed to this instance's CircQ constructor; no member replaces the queue
        /// afterwards.
        /// </summary>
        const int MAX_HISTORIC_TIMEPOINTS = 1;
        /// <summary>
        /// Fixed size of every per-bucket array. A NumberOfBuckets above this makes Update throw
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
        //Metrics to use on the window - mutually exclusive
        bool m_bUseMedianValues;
        /// <summary>
        /// Both flags default to false. With neither set, Update fires its assert and leaves the
        /// outputs at the raw clamped readings.
        /// </summary>
        bool m_bUseAverageValues;
        /// <summary>
        /// These getters return the internal arrays, not copies. Caller writes change this object,
        /// and only the first NumberOfBuckets entries are refreshed.
        /// </summary>
        public int[] BucketCurrs_dBm { get { return m_aiBucketCurrs_dBm; } }
        public int[] BucketValues_dBm { get { return m_aiBucketValues_dBm; } }
        public double[] BucketFreqsHz { get { return m_adBucketFreqsHz; } }

        //Number of point to wait to achieve a smoothed reading
        public long MinTimePoints { set { m_lMinTimePoints = value; } get { return m_lMinTimePoints; } }
        public UInt32 Counter_Update { set { m_uiCounter_Update = value; } get { return m_uiCounter_Update; } }
        private CircQ CircQDataHistory { get { return m_CircQHistory; } set { m_CircQHistory = value; } }


        public bool UseMedianValues {set{ m_bUseMedianValues = value; } get{ return m_bUseMedianValues; } }
        public bool UseAverageValues { set { m_bUseAverageValues = value; }get{ return m_bUseAverageValues; } }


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
        /// The bucket count starts at 0, so both Update overloads assert and return 0 until
        /// NumberOfBuckets is set.
        /// </summary>
        public SignalHoundBucketResults()
        {
            m_iNBuckets = 0;
            m_adBucketFreqsHz = new double[MAX_BUCKETS];
            m_aiBucketCurrs_dBm = new int[MAX_BUCKETS];
            m_aiBucketValues_dBm = new int[MAX_BUCKETS];
            m_lMinTimePoints = 1;

            if (this.CircQDataHistory == null)
            {
                CircQDataHistory = new CircQ(MAX_HISTORIC_TIMEPOINTS);
            }

            Reset();
        }

        /// <summary>
        /// Reset runs with the old MinTimePoints; the new value takes effect from the next Update.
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
            for (Int32 i = 0; i < MAX_BUCKETS; i++)
            {
                // -118 matches the clamp floor, so unfilled buckets read as the lowest level.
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
        /// The input holds NumberOfBuckets pairs: an even index is a frequency and the following
        /// odd index is a strength. Frequencies are multiplied by 1000 and strengths are negated.
        /// The pair [2400000, 75] gives 2.4e9 Hz and -75 dBm. The array needs at least twice
        /// NumberOfBuckets entries.
        /// </summary>
        public Int64 Update(Int32[] aiSpectrumValuePairs)
        {

            Counter_Update += 1;
            // Calls before the counter reaches MinTimePoints return without touching buckets or
            // history.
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
                //Get the next set of (frequency,signal power) data
                m_adBucketFreqsHz[i] = aiSpectrumValuePairs[indx++] * 1.0e3;
                // Negation flips the sign: an input of 75 becomes -75, while an input of -10
                // becomes 10 and is then clamped to -30.
                m_aiBucketCurrs_dBm[i] = aiSpectrumValuePairs[indx++] * -1;

                // Clamp to [-118, -30]: -20 becomes -30, -130 becomes -118.
                if (m_aiBucketCurrs_dBm[i] > -30)
                {
                    m_aiBucketCurrs_dBm[i] = -30;
                }
                if (m_aiBucketCurrs_dBm[i] < -118)
                {
                    m_aiBucketCurrs_dBm[i] = -118;
                }

                //Initialize out smoothing components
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


            // Median is tested first, so if both flags are true the median is used. With neither
            // set, the assert fires.
            if (UseMedianValues)
            {
                //Recompute the output STATS over the smoothing window
                //over the frequencies
                for (Int32 i = 0; i < m_iNBuckets; i++)
                {
                    //New - replace masking with median - least neighthborhood effect
                    Double dSmoothed = -118;


                    // On failure the bucket falls back to -118 instead of its raw reading.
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
            else if(UseAverageValues)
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
        /// Takes frequencies and dBm values as separate arrays, each at least NumberOfBuckets long,
        /// with no rescaling or negation. Clamping, history insertion and smoothing repeat the
        /// interleaved overload line for line, so a change to those steps has to be made in both
        /// overloads.
        /// </summary>
        public Int64 Update(Int64[] ai64FreqsHz, Int32[] aiSignalStrengthsDbm)
        {

            Counter_Update += 1;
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
                // Same clamp: readings above -30 become -30 and readings below -118 become -118.
                if (m_aiBucketCurrs_dBm[i] > -30)
                {
                    m_aiBucketCurrs_dBm[i] = -30;
                }
                if (m_aiBucketCurrs_dBm[i] < -118)
                {
                    m_aiBucketCurrs_dBm[i] = -118;
                }
                m_aiBucketValues_dBm[i] = m_aiBucketCurrs_dBm[i];
            }



            // Builds the same MAX_BUCKETS-long row of clamped readings as the other overload.
            float[] adv = new float[MAX_BUCKETS];
            for (Int32 i = 0; i < m_iNBuckets; i++)
            {
                adv[i] = m_aiBucketCurrs_dBm[i];
            }

            //Insert into our smoothing window
            //#######################################################################
            CircQDataHistory.Add(adv);


            // Same mode selection as the other overload: median first, then average, else assert.
            if (UseMedianValues)
            {
                //Recompute the output STATS over the smoothing window
                //over the frequencies
                for (Int32 i = 0; i < m_iNBuckets; i++)
                {
                    //New - replace masking with median - least neighthborhood effect
                    Double dSmoothed = -118;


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


                    // The cast below truncates toward zero, so -70.4 is stored as -70.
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

            // Both overloads count toward the same TotalSamples and share one history.
            m_iTotalSamples++;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
            return m_iTotalSamples;
        }





        /// <summary>
        /// Gathers this bucket's column from each history row, in GetSamplesInOrder order, stopping
        /// at the first null row. With three or fewer values it returns the first one. With more,
        /// it returns Helpers.ComputeMedian over the gathered values. It returns false only for an
        /// empty queue or a null first sample.
        /// </summary>
        Boolean Median_I(Int32 iWhichBucket, out Double dMedian)
        {
            Int32 iCount = CircQDataHistory.GetCount();
            // Sized to the queue count, which bounds the index below.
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
                        // The row is copied whole into a MAX_BUCKETS buffer before one column is
                        // read, so rows longer than that would throw.
                        adSMA[index++] = Convert.ToDouble(adv[iWhichBucket]);
                    }
                }

                // For example, values -80, -70, -60 give -80, the first value in GetSamplesInOrder
                // order.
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
        /// Same collection as Median_I, finishing with Helpers.ComputeAverage once more than three
        /// values exist.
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

                // With three or fewer values the first one is returned unchanged, so the startup
                // output matches Median_I.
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



    }//End class SignalHoundBucketResults
}
