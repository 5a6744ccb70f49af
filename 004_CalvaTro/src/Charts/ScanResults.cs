/*
 * Turns per-channel raw rates into 1–100 percents against the baseline transmission rate of the
 * current radio mode, then smooths them over the last three time points. A longer history keeps
 * the smoothed values, and each channel's average, standard deviation and average ± deviation band
 * are recomputed from it on every processed Update. Update runs the steps in a fixed order: clamp
 * and convert, optional squaring correction, smoothing queue, history queue, statistics.
 * NumberOfChannels must be set to a value from 1 to 24 before Update, and Current returns the
 * smoothed percent, not the latest one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace CalvaTro.Charts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Runtime.Serialization.Formatters.Binary;
    
    [Serializable()]
    public class ScanResults
    {
        private const int MAX_HISTORIC_TIMEPOINTS = 1000;
        private const int MAX_CHANNELS = 24;
        /// <summary>
        /// Capacity of the smoothing queue and divisor of the smoothed mean; smoothing only starts
        /// once this many rows are queued.
        /// </summary>
        private const int CIRCQ_SMOOTHING_WINDOW_SIZE = 3;
        private int m_iNChannels;
        private int[] m_aiChannelCurrs_Percent;
        private int[] m_aiChannelCurrsSmoothed_Percent;
        private int[] m_aiChannelLows_Percent;
        private int[] m_aiChannelHighs_Percent;
        private int[] m_aiChannelAverages_Percent;
        private double[] m_adStandardDeviation;
        private int m_iTotalSamples;
        private DateTime m_StartTime;
        private TimeSpan m_ElapsedTime;
        private Int64 m_lMinTimePoints;
        private UInt32 m_uiCounter_Update;
        /// <summary>
        /// Queue of smoothed percent rows, one float row of MAX_CHANNELS per processed time point,
        /// sized by MAX_HISTORIC_TIMEPOINTS.
        /// </summary>
        private CircQ m_CircQHistory;
        /// <summary>
        /// Holds the latest unsmoothed percent rows used to compute the moving average.
        /// </summary>
        private CircQ m_CircQSmoothing;
        public Int64 MinTimePoints
        {
            get
            {
                return m_lMinTimePoints;
            }
            set
            {
                m_lMinTimePoints = value;
            }
        }//MinTimePoints
        
        public UInt32 Counter_Update
        {
            get
            {
                return m_uiCounter_Update;
            }
            set
            {
                m_uiCounter_Update = value;
            }
        }//Counter_Update
        
        private CircQ CircQDataHistory
        {
            get
            {
                return m_CircQHistory;
            }
            set
            {
                m_CircQHistory = value;
            }
        }//CircQDataHistory
        
        public CircQ CircQDataSmoothing
        {
            get
            {
                return m_CircQSmoothing;
            }
            set
            {
                m_CircQSmoothing = value;
            }
        }//CircQDataSmoothing
        private int m_iSizeOfSmoothingWindow = CIRCQ_SMOOTHING_WINDOW_SIZE;
        public int SizeOfSmoothingWindow
        {
            get
            {
                return m_iSizeOfSmoothingWindow;
            }
            set
            {
                m_iSizeOfSmoothingWindow = value;
            }
        }//SizeOfSmoothingWindow
        
        /// <summary>
        /// Clones through in-memory binary serialization, so every field type, CircQ included, must
        /// be serializable for a ScanResults.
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

            public ScanResults()
        {
            m_iNChannels = 0;
            m_aiChannelCurrs_Percent = new int[MAX_CHANNELS];
            m_aiChannelCurrsSmoothed_Percent = new int[MAX_CHANNELS ];
            m_aiChannelLows_Percent = new int[MAX_CHANNELS ];
            m_aiChannelHighs_Percent = new int[MAX_CHANNELS ];
            m_aiChannelAverages_Percent = new int[MAX_CHANNELS ];
            m_adStandardDeviation = new double[MAX_CHANNELS ];
            m_lMinTimePoints = 1;
            
            
            // Queues are created before Reset because Reset calls Reset on each of them.
            if (CircQDataHistory == null)
            {
                CircQDataHistory = new CircQ(MAX_HISTORIC_TIMEPOINTS);
            }
            if (CircQDataSmoothing == null)
            {
                CircQDataSmoothing = new CircQ(CIRCQ_SMOOTHING_WINDOW_SIZE);
            }
            
            Reset();
        }

        public void Reset(int iMinTimePoints)
        {
            Reset();
            MinTimePoints = iMinTimePoints;

        }
        /// <summary>
        /// Zeroes all per-channel values, both counters and both queues, but keeps NumberOfChannels
        /// and MinTimePoints. The smoothing window refills from empty, so the first two processed
        /// updates report unsmoothed percents.
        /// </summary>
        public void Reset()
        {
            m_StartTime = DateTime.Now;
            m_ElapsedTime = DateTime.Now - m_StartTime;
            m_iTotalSamples = 0;
            Counter_Update = 0;
            for (int iIncChannel = 0; (iIncChannel < MAX_CHANNELS); iIncChannel++)
            {
                m_aiChannelCurrs_Percent[iIncChannel] = 0;
                m_aiChannelCurrsSmoothed_Percent[iIncChannel] = 0;
                m_aiChannelLows_Percent[iIncChannel] = 0;
                m_aiChannelHighs_Percent[iIncChannel] = 0;
                m_aiChannelAverages_Percent[iIncChannel] = 0;
                m_adStandardDeviation[iIncChannel] = 0.0;
            }//end for all channels
            CircQDataHistory.Reset();
            CircQDataSmoothing.Reset();
        }//Reset


        public int TotalSamples
        {
            get { return m_iTotalSamples; }
        }

        public int MaxChannels
        {
            get { return MAX_CHANNELS; }
        }
        
        public int NumberOfChannels
        {
            get { return m_iNChannels; }
            set { m_iNChannels = value; }
        }
        
        public double ElapsedTimeSecs
        {
            get { return m_ElapsedTime.TotalSeconds; }
        }

        /// <summary>
        /// Processes one time point and returns the processed count. Calls below MinTimePoints
        /// return the count unchanged, and a null smoothing sample returns 0 early.
        /// aiChannelRates_Raw needs at least NumberOfChannels entries and is modified in place.
        /// </summary>
        public Int64 Update(int[] aiChannelRates_Raw, bool bApplyCorrectionFor2WayCommunication)
        {
            int iChannelPercent = 0;
            // Incremented before the check and never cleared here. With MinTimePoints 4, calls one
            // to three are skipped and every later call is processed.
            Counter_Update++;
            if (Counter_Update < MinTimePoints)
            {
                return m_iTotalSamples;
            }
            if (m_iNChannels < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return 0;
            }

            float[] adChannelCurrsPercent;
            double[] adSmoothingWindow;
            
            for (int iIncChannel = 0; (iIncChannel < m_iNChannels); iIncChannel++)
            {
                iChannelPercent = 0;
            
                switch (DataGlobals.CurrentRadioMode)
                {
                    case RadioMode.Radio24x:
                        if (aiChannelRates_Raw[iIncChannel] > DataGlobals.BaselineTransmissionRate_24X)
                        {
                            // The clamped rate is written back into the caller's array, so
                            // afterwards the caller sees values between 0 and the baseline.
                            aiChannelRates_Raw[iIncChannel] = (int)DataGlobals.BaselineTransmissionRate_24X;
                        }
                        else if (aiChannelRates_Raw[iIncChannel] < 0)
                        {
                            aiChannelRates_Raw[iIncChannel] = 0;
                        }
                        
                        // The result is truncated: with a baseline of 200 and a rate of 150, 15000
                        // / 200 = 75.
                        iChannelPercent = (int)(((uint)aiChannelRates_Raw[iIncChannel] * 100) / DataGlobals.BaselineTransmissionRate_24X);
                        break;
                    case RadioMode.Radio5x:
                        if (aiChannelRates_Raw[iIncChannel] > DataGlobals.BaselineTransmissionRate_5X)
                        {
                            aiChannelRates_Raw[iIncChannel] = (int)DataGlobals.BaselineTransmissionRate_5X;
                        }
                        else if (aiChannelRates_Raw[iIncChannel] < 0)
                        {
                            aiChannelRates_Raw[iIncChannel] = 0;
                        }
                        
                        iChannelPercent = (int)(((uint)aiChannelRates_Raw[iIncChannel] * 100) / DataGlobals.BaselineTransmissionRate_5X);
                        break;
                    default:
                        // An unknown radio mode asserts and leaves the percent at 0, which the
                        // floor below raises to 1.
                        System.Diagnostics.Trace.Assert(false);
                        break;
                }//end switch
                if (bApplyCorrectionFor2WayCommunication)
                {
                    // Squares the fraction of 100: 50 becomes 50 * 50 / 100 = 25, 10 becomes 1,
                    // and 100 stays 100.
                    iChannelPercent = (int)((double)iChannelPercent * (double)iChannelPercent / 100.0);
                }
                // Percents are kept within 1–100, so a channel never reports 0; e.g. a corrected 0
                // becomes 1.
                iChannelPercent = Math.Max(iChannelPercent, 1);
                iChannelPercent = Math.Min(iChannelPercent, 100);
                m_aiChannelCurrs_Percent[iIncChannel] = iChannelPercent;
                // Until the smoothing window is full, the smoothed value equals the current
                // percent.
                m_aiChannelCurrsSmoothed_Percent[iIncChannel] = iChannelPercent; 
            }//end for all channels
            adChannelCurrsPercent = new float[MAX_CHANNELS];
            for (int iIncChannel = 0; (iIncChannel < m_iNChannels); iIncChannel++)
            {
                adChannelCurrsPercent[iIncChannel] = m_aiChannelCurrs_Percent[iIncChannel];
            }//end for all channels
            
            CircQDataSmoothing.Add(adChannelCurrsPercent);
            adSmoothingWindow = new double[MAX_CHANNELS];
            // Example: queued rows of 30, 40 and 50 for a channel sum to 120, and 120 / 3 = 40.
            // Rows of 31, 40 and 50 give 40.33, which is truncated to 40.
            if (CircQDataSmoothing.GetCount() == CIRCQ_SMOOTHING_WINDOW_SIZE)
            {
                float[] adSample = new float[MAX_CHANNELS];
                object[] aoSamples = null;

                aoSamples = CircQDataSmoothing.GetSamplesInOrder();
                if ((aoSamples == null)
                    || (aoSamples[0] == null))
                {
                    // Returning here skips the history, the statistics and the sample count, after
                    // the current percents were already updated.
                    return 0;
                }
                ((float[])aoSamples[0]).CopyTo(adSample, 0);
                
                for (int i = 0; (i < CIRCQ_SMOOTHING_WINDOW_SIZE); i++)
                {
                    if (aoSamples[i] == null)
                    {
                        break;
                    }
                    else
                    {
                        ((float[])aoSamples[i]).CopyTo(adSample, 0);
                        for (int j = 0; (j < m_iNChannels); j++)
                        {
                            adSmoothingWindow[j] += (double)adSample[j];
                        }//end for all channels
                    }//end if we have non-null samples
                }//end for all samples
                for (int i = 0; (i < m_iNChannels); i++)
                {
                    adSmoothingWindow[i] /= CIRCQ_SMOOTHING_WINDOW_SIZE;
                    m_aiChannelCurrsSmoothed_Percent[i] = (int)adSmoothingWindow[i];
                }//end for all channels
            }
            else if (CircQDataSmoothing.GetCount() > CIRCQ_SMOOTHING_WINDOW_SIZE)
            {
                // When the queue holds more rows than the window, this asserts and the smoothed
                // values stay equal to the current percents.
                System.Diagnostics.Trace.Assert(false);
            }
            float[] adChannelCurrsSmoothedPercent = new float[MAX_CHANNELS];
            for (int iIncChannel = 0; (iIncChannel < m_iNChannels); iIncChannel++)
            {
                adChannelCurrsSmoothedPercent[iIncChannel] = m_aiChannelCurrsSmoothed_Percent[iIncChannel];
            }//end for all channels
            
            // The history stores smoothed rather than unsmoothed percents, so averages and bands
            // are taken over smoothed values.
            CircQDataHistory.Add(adChannelCurrsSmoothedPercent);
            for (int iIncChannel = 0; (iIncChannel < m_iNChannels); iIncChannel++)
            {
                double dStdDev = 0.0;
                double dAvg = 0.0;
                
                // The returned flag is ignored; the outputs are used either way.
                StandardDeviation_I(iIncChannel, ref dStdDev, ref dAvg);
            
                //cast
                m_aiChannelAverages_Percent[iIncChannel] = (int)dAvg;
                m_adStandardDeviation[iIncChannel] = dStdDev;
                // The low is floored at 0 and the high capped at 100. E.g. average 95.3 with
                // deviation 8.1 gives a low of 87 and a high of (int)103.4 = 103, capped to 100.
                m_aiChannelLows_Percent[iIncChannel] = (int)(dAvg - dStdDev);
                if (m_aiChannelLows_Percent[iIncChannel] < 0)
                {
                    m_aiChannelLows_Percent[iIncChannel] = 0;
                }
                m_aiChannelHighs_Percent[iIncChannel] = (int)(dAvg + dStdDev);
                if (m_aiChannelHighs_Percent[iIncChannel] > 100)
                {
                    m_aiChannelHighs_Percent[iIncChannel] = 100;
                }
            }//end for all update channels
            m_iTotalSamples++;
            m_ElapsedTime = DateTime.Now - m_StartTime;
            
            return m_iTotalSamples;
        }
        
        public void DumpCurrentPercents()
        {
            for (int iIncChannel = 0; (iIncChannel < m_iNChannels); iIncChannel++)
            {
            }//end for all channels
        }//end DumpCurrentPercents()
        
        /// <summary>
        /// Reports the three-point moving average once the window has filled, otherwise the latest
        /// percent.
        /// </summary>
        public int Current(int iWhichChannel)
        {
            return m_aiChannelCurrsSmoothed_Percent[iWhichChannel ];
        }//Current
        
        public int Lowest(int iWhichChannel)
        {
            return m_aiChannelLows_Percent[iWhichChannel ];
        }//Lowest

        public int Highest(int iWhichChannel)
        {
            return m_aiChannelHighs_Percent[iWhichChannel ];
        }//Highest

        public int Average(int iWhichChannel)
        {
            return m_aiChannelAverages_Percent[iWhichChannel ];
        }//Average
        
        public double StandardDeviation(int iWhichChannel)
        {
            return m_adStandardDeviation[iWhichChannel ];
        }//StandardDeviation
        
        /// <summary>
        /// Collects the channel's values from the smoothed history, stopping at the first null row.
        /// An empty queue or a null first row returns false with both outputs at 0. A single value
        /// becomes the average with deviation 0 and returns false. Two or more values go to
        /// Statistics.StandardDeviation, whose result is returned.
        /// </summary>
        private bool StandardDeviation_I(int iWhichChannel, ref double dStdDev, ref double dAverage)
        {
            bool bAverageCurrent = false;
            int iCircQHistoryCount = CircQDataHistory.GetCount();
            double[] adChannelsHistory = new double[iCircQHistoryCount];
            dStdDev = 0.0;
            dAverage = 0.0;
            object[] aoSamples = null;
            // Each queued row is copied into this scratch row before the channel's value is read
            // from it.
            float[] adSample = new float[MAX_CHANNELS];
            if (iCircQHistoryCount < 1)
            {
                return false;
            }
            aoSamples = CircQDataHistory.GetSamplesInOrder();
            if ((aoSamples == null)
                ||(aoSamples[0] == null))
            {
                return false;
            }
            ((float[])aoSamples[0]).CopyTo(adSample, 0);
            int iPos = 0;
            for (int iIncSample = 0; (iIncSample < iCircQHistoryCount); iIncSample++)
            {
                if (aoSamples[iIncSample] == null)
                {
                    break;
                }
                else
                {
                    ((float[])aoSamples[iIncSample]).CopyTo(adSample, 0);
                    adChannelsHistory[iPos++] = Convert.ToDouble(adSample[iWhichChannel]);
                }//end if we have non-null samples
            }//end for all samples
            if (iPos == 1)
            {
                dStdDev = 0.0;
                dAverage = adChannelsHistory[0];
            }
            else if (iPos > 1)
            {
                bAverageCurrent = Statistics.StandardDeviation(adChannelsHistory, iPos, ref dStdDev, ref dAverage);
            }
            return bAverageCurrent;
        }


    }//end class
}//end namespace
