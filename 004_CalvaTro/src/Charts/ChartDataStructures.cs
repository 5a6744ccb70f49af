/*
 * Holds chart data records: settings objects for monitored frequencies and bands, a channel/score
 * pair, and BrizoBucketResults, which turns per-channel samples into running statistics. Callers
 * first set NumberOfChannels, then feed one sample set per call through Update (raw time delays
 * converted to a 1–100 percentage) or UpdatePercentThroughput (percentages already in 0–100). Each
 * accepted call pushes one row into the history queue and recomputes every channel's mean and
 * standard deviation over that history. It then derives a low/high band from them, which Current,
 * Lowest, Highest, Average and StandardDeviation read back. The radio mode comes from
 * DataGlobals.CurrentRadioMode, read at construction and again on every Update.
 */
using System;
using System.Diagnostics;

namespace CalvaTro.Charts
{
    //------------------------------------------------------------------
    public class MonitoredFrequency
    {
        public MonitoredFrequency()
        {
            m_fFrequency = 0f;
            m_strFriendlyName = "";
            m_bIsEnabled = true;
            m_iMaxHold = -118f;
        }

        /// <summary>
        /// Public and also wrapped by Frequency, so writes through either one reach the same value.
        /// </summary>
        public float m_fFrequency;
        public float Frequency { get { return m_fFrequency; } set { m_fFrequency = value; } }

        private String m_strFriendlyName;
        public String FriendlyName { get { return m_strFriendlyName; } set { m_strFriendlyName = value; } }

        private Boolean m_bIsEnabled;
        public Boolean IsEnabled { get { return m_bIsEnabled; } set { m_bIsEnabled = value; } }
        
        /// <summary>
        /// Public field with no property; it keeps -118 until a caller writes it, and nothing in
        /// this class reads it.
        /// </summary>
        public float m_iMaxHold;
    }

    //------------------------------------------------------------------
    public class MonitoredBand
    {
        public MonitoredBand()
        {
            m_fStartFrequency = 0f;
            m_fEndFrequency = 0f;
            m_strFriendlyName = "";
            m_bIsEnabled = true;
        }

        /// <summary>
        /// The class does not check that the start lies below the end, so callers must keep that
        /// order themselves.
        /// </summary>
        public float m_fStartFrequency;
        public float StartFrequency { get { return m_fStartFrequency; } set { m_fStartFrequency = value; } }

        public float m_fEndFrequency;
        public float EndFrequency { get { return m_fEndFrequency; } set { m_fEndFrequency = value; } }

        private String m_strFriendlyName;
        public String FriendlyName { get { return m_strFriendlyName; } set { m_strFriendlyName = value; } }

        private Boolean m_bIsEnabled;
        public Boolean IsEnabled { get { return m_bIsEnabled; } set { m_bIsEnabled = value; } }
    }

    //------------------------------------------------------------------
    public class BestChannelResults
    {
        /// <summary>
        /// Pairs a channel id with a score; both start at 0, so an unset result reads as channel 0
        /// with score 0.
        /// </summary>
        private int m_iChannelId;
        public int ChannelId { get { return m_iChannelId; } set { m_iChannelId = value; } }

        private int m_iRelativeScore;
        public int RelativeScore { get { return m_iRelativeScore; } set { m_iRelativeScore = value; } }

        public BestChannelResults()
        {
            m_iChannelId = 0;
            m_iRelativeScore = 0;
        }
    }

    //------------------------------------------------------------------
    [Serializable]
    public class BrizoBucketResults
    {
        //------------------------------------------------------------------
        private const int MAX_HISTORIC_TIMEPOINTS = 1000;
        /// <summary>
        /// Fixes the length of every per-channel array; NumberOfChannels must stay at or below 24,
        /// since the loops index up to it without checking.
        /// </summary>
        private const int MAX_CHANNELS = 24;
        /// <summary>
        /// Count of live channels; it is 0 after construction, and both update methods assert and
        /// return 0 until a caller sets it to at least 1.
        /// </summary>
        private int m_iNChannels;
        
        /// <summary>
        /// m_aiChannelCurrs_Percent keeps the latest unsmoothed value per channel, while
        /// m_aiChannelCurrsSmoothed_Percent holds the value after smoothing; only the smoothed one
        /// is stored in history and returned by Current.
        /// </summary>
        private int[] m_aiChannelCurrs_Percent;
        private int[] m_aiChannelCurrsSmoothed_Percent;
        private int[] m_aiChannelLows_Percent;
        private int[] m_aiChannelHighs_Percent;
        private int[] m_aiChannelAverages_Percent;
        private double[] m_adStandardDeviation;
        /// <summary>
        /// Counts accepted sample sets since the last Reset; calls dropped by the MinTimePoints
        /// gate or rejected by validation leave it unchanged.
        /// </summary>
        private int m_iTotalSamples;
        private DateTime m_StartTime;
        private TimeSpan m_ElapsedTime;
        /// <summary>
        /// Calls numbered below this, counting from the last Reset, are dropped; at 1 nothing is
        /// dropped.
        /// </summary>
        private long m_lMinTimePoints;
        private uint m_uiCounter_Update;

        /// <summary>
        /// Update averages the smoothing queue only once it holds exactly this many rows; at 1, the
        /// average of a single row equals the current value, so smoothing leaves values unchanged.
        /// </summary>
        private static int CIRCQ_SMOOTHING_WINDOW_SIZE = 1;

        /// <summary>
        /// History of smoothed rows, one Single[MAX_CHANNELS] per accepted call; all statistics are
        /// computed over whatever it currently holds.
        /// </summary>
        private CircQ m_CircQHistory;
        private CircQ m_CircQSmoothing;
        private UInt32 m_uiTimeDelayLowerBoundary;
        private UInt32 m_uiTimeDelayUpperBoundary;

        //------------------------------------------------------------------
        public long MinTimePoints { get { return m_lMinTimePoints; } set { m_lMinTimePoints = value; } }

        //------------------------------------------------------------------
        public uint Counter_Update { get { return m_uiCounter_Update; } set { m_uiCounter_Update = value; } }

        //------------------------------------------------------------------
        private CircQ CircQDataHistory
        {
          get { return m_CircQHistory; }
          set { m_CircQHistory = value; }
        }

        //------------------------------------------------------------------
        public CircQ CircQDataSmoothing
        {
          get { return m_CircQSmoothing; }
          set { m_CircQSmoothing = value; }
        }


        //------------------------------------------------------------------
        public int SizeOfSmoothingWindow
        {
            get { return m_iSizeOfSmoothingWindow; }
            set { m_iSizeOfSmoothingWindow = value; }
        }

        //------------------------------------------------------------------
        public static T DeepCopy<T>(T item)
        {
            // Clones by serializing the whole object graph to memory and reading it back, so T and
            // everything it references must be serializable or Serialize throws;
            // BrizoBucketResults is marked [Serializable] for this.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            formatter.Serialize(stream, item);
            // Rewinds the stream so Deserialize starts from the first byte written.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            T result = (T)formatter.Deserialize(stream);
            stream.Close();
            return result;
        }

        /// <summary>
        /// Setting SizeOfSmoothingWindow changes only this field, because the smoothing queue's
        /// size and Update's window check both use the static CIRCQ_SMOOTHING_WINDOW_SIZE.
        /// </summary>
        private int m_iSizeOfSmoothingWindow = CIRCQ_SMOOTHING_WINDOW_SIZE;

        //------------------------------------------------------------------
        public BrizoBucketResults()
        {
            m_iNChannels = 0;
            m_aiChannelCurrs_Percent = new int[MAX_CHANNELS];
            m_aiChannelCurrsSmoothed_Percent = new int[MAX_CHANNELS];
            m_aiChannelLows_Percent = new int[MAX_CHANNELS];
            m_aiChannelHighs_Percent = new int[MAX_CHANNELS];
            m_aiChannelAverages_Percent = new int[MAX_CHANNELS];
            m_adStandardDeviation = new double[MAX_CHANNELS];

            // Picks the delay boundaries for the radio mode in force at construction; any mode
            // other than Radio24x or Radio5x fails the assert and leaves both at 0.
            switch (DataGlobals.CurrentRadioMode)
            {
                case RadioMode.Radio24x:
                    m_uiTimeDelayLowerBoundary = DataGlobals.BaselineTimeDelay_24X;
                    m_uiTimeDelayUpperBoundary = DataGlobals.WorstTimeDelay_24X;
                    break;

                case RadioMode.Radio5x:
                    m_uiTimeDelayLowerBoundary = DataGlobals.BaselineTimeDelay_5X;
                    m_uiTimeDelayUpperBoundary = DataGlobals.WorstTimeDelay_5X;
                    break;

                default:
                    System.Diagnostics.Trace.Assert(false);
                    break;
            }

            // With a minimum of 1 the very first update is already processed, because the counter
            // is incremented before the comparison.
            m_lMinTimePoints = 1;

            if ( CircQDataHistory == null )
            {
              CircQDataHistory = new CircQ( MAX_HISTORIC_TIMEPOINTS );
            }

            if ( CircQDataSmoothing == null )
            {
                CircQDataSmoothing = new CircQ( CIRCQ_SMOOTHING_WINDOW_SIZE );
            }

            // Reset calls Reset on both queues, so it must come after they are created.
            Reset();
        }

        //------------------------------------------------------------------
        public void Reset(int iMinTimePoints)
        {
            // Reset leaves MinTimePoints untouched, so this overload is the one to use when the
            // gate must change along with the clear.
            Reset();
            MinTimePoints = iMinTimePoints;
        }

        //------------------------------------------------------------------
        public void Reset()
        {
            // Restarts the clock, so ElapsedTimeSecs measures from this call and stays near zero
            // until the next accepted update refreshes it.
            m_StartTime = System.DateTime.Now;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;
            m_iTotalSamples = 0;
            // Zeroing the counter reopens the MinTimePoints gate, so the next MinTimePoints - 1
            // calls are dropped again.
            Counter_Update = 0;

            // Clears all 24 slots, not only the active channels, so a channel added later starts
            // from 0.
            for (int i = 0; i < MAX_CHANNELS; i++)
            {
                m_aiChannelCurrs_Percent[i] = 0;
                m_aiChannelCurrsSmoothed_Percent[i] = 0;
                m_aiChannelLows_Percent[i] = 0;
                m_aiChannelHighs_Percent[i] = 0;
                m_aiChannelAverages_Percent[i] = 0;
                m_adStandardDeviation[i] = 0;
            }

            // Emptying both queues means the next statistics use only samples added after this
            // call.
            CircQDataHistory.Reset();
            CircQDataSmoothing.Reset();
        }

        //------------------------------------------------------------------
        public int TotalSamples { get { return m_iTotalSamples; } }

        //------------------------------------------------------------------
        public int MaxChannels { get { return MAX_CHANNELS; } }

        //------------------------------------------------------------------
        public int NumberOfChannels { get { return m_iNChannels; } set { m_iNChannels = value; } }

        //------------------------------------------------------------------
        public double ElapsedTimeSecs { get { return m_ElapsedTime.TotalSeconds; } }

        // --------------------------------------------------
        public Int64 UpdatePercentThroughput( Int32 [] aiPercentThroughput )
        {
            // Counts every call, even ones rejected below; with MinTimePoints 3, calls 1 and 2
            // return the unchanged total and call 3 is the first processed.
            Counter_Update = Counter_Update + 1;

            if ( Counter_Update < MinTimePoints )
            {
                return m_iTotalSamples;
            }

            if ( this.m_iNChannels < 1 )
            {
                System.Diagnostics.Trace.Assert(false);
                return 0;
            }

            // Each value must lie in 0–100; at the first one that does not, the method asserts and
            // returns 0, leaving earlier channels with their new current values but adding nothing
            // to history and leaving TotalSamples unchanged.
            for ( int iChan = 0; iChan < this.m_iNChannels; iChan++ )
            {
                if ( aiPercentThroughput[iChan] < 0 )
                {
                    System.Diagnostics.Trace.Assert(false);
                    return 0;
                }
                if ( aiPercentThroughput[iChan] > 100 )
                {
                    System.Diagnostics.Trace.Assert(false);
                    return 0;
                }

                m_aiChannelCurrs_Percent[iChan] = aiPercentThroughput[iChan];
                // This path has no smoothing queue: the input is copied straight into the smoothed
                // slot, which is the value recorded in history.
                m_aiChannelCurrsSmoothed_Percent[iChan] = aiPercentThroughput[iChan];
            }

            {
                // Slots at or above NumberOfChannels stay 0 in the recorded row.
                Single[] afSamples = new Single[MAX_CHANNELS];

                for (int i = 0; i < m_iNChannels; i++)
                {
                    afSamples[i] = this.m_aiChannelCurrsSmoothed_Percent[i];
                }
                CircQDataHistory.Add(afSamples);
            }

            // Recomputes each channel's statistics over the full history. Example: an average of
            // 60 with deviation 15 gives a band of 45 to 75, while an average of 95 with deviation
            // 10 gives 105, capped to 100.
            for ( int iChan = 0; iChan < this.m_iNChannels; iChan++ )
            {
                double dStdDev = 0; 
                double dAverage = 0; 
                this.StandardDeviation_I( iChan, ref dStdDev, ref dAverage );

                m_aiChannelAverages_Percent[iChan] = (int) dAverage;
                m_adStandardDeviation[iChan] = dStdDev;

                m_aiChannelLows_Percent[iChan] = (int) (dAverage - dStdDev); 
                if ( m_aiChannelLows_Percent[iChan] < 0 ) m_aiChannelLows_Percent[iChan] = 0; 
                
                m_aiChannelHighs_Percent[iChan] = (int)(dAverage + dStdDev); 
                if ( m_aiChannelHighs_Percent[iChan] > 100 ) m_aiChannelHighs_Percent[iChan] = 100; 
            }

            this.m_iTotalSamples++;
            this.m_ElapsedTime = System.DateTime.Now - m_StartTime;

            return m_iTotalSamples;
        }

        // --------------------------------------------------
        public Int64 Update( Int32[] aiTimeDelays_Raw, bool bApplyCorrectionFor2WayCommunication )
        {
            // Same MinTimePoints gate as UpdatePercentThroughput; dropped calls return the current
            // total without touching any other state.
            Counter_Update = Counter_Update + 1;

            if ( Counter_Update < MinTimePoints )
            {
                return m_iTotalSamples;
            }

            if ( this.m_iNChannels < 1 )
            {
                System.Diagnostics.Trace.Assert(false);
                return 0;
            }

            for ( int iChan = 0; iChan < this.m_iNChannels; iChan++ ) 
            {
                double dBinZeroToOne = 0;
                Int32 iPercentFullThroughput = 0;

                // The mode is read anew for every channel, so a mode set after construction
                // changes how delays are converted.
                switch ( DataGlobals.CurrentRadioMode )
                {
                    case RadioMode.Radio24x:
                    {
                        // Clamps the delay into the 24X baseline–worst range and writes it back
                        // into the caller's array; a negative delay counts as the worst case, and
                        // the unsigned casts come only after that case is handled.
                        if ( aiTimeDelays_Raw[iChan] < 0 ) 
                            aiTimeDelays_Raw[iChan] = (Int32)DataGlobals.WorstTimeDelay_24X;
                        else if ( (UInt32)aiTimeDelays_Raw[iChan] < DataGlobals.BaselineTimeDelay_24X ) 
                            aiTimeDelays_Raw[iChan] = (Int32) DataGlobals.BaselineTimeDelay_24X;
                        else if ( (UInt32) aiTimeDelays_Raw[iChan] > DataGlobals.WorstTimeDelay_24X ) 
                            aiTimeDelays_Raw[iChan] = (Int32) DataGlobals.WorstTimeDelay_24X;

                        // The percentage lost is the delay above baseline as a share of the worst
                        // delay, truncated. Example with baseline 200 and worst 1000: a delay of
                        // 600 gives (600-200)*100/1000 = 40, so 60 percent; a delay at baseline
                        // gives 100 percent.
                        dBinZeroToOne = (aiTimeDelays_Raw[iChan] - (Int64)DataGlobals.BaselineTimeDelay_24X) * 100.0 / DataGlobals.WorstTimeDelay_24X;
                        iPercentFullThroughput = 100 - (Int32)dBinZeroToOne;
                        break;
                    }
                    
                    case RadioMode.Radio5x:
                    {
                        // Same clamp as the 24X case, against the 5X boundaries.
                        if ( aiTimeDelays_Raw[iChan] < 0 ) 
                            aiTimeDelays_Raw[iChan] = (Int32) DataGlobals.WorstTimeDelay_5X;
                        else if ( (UInt32) aiTimeDelays_Raw[iChan] < DataGlobals.BaselineTimeDelay_5X ) 
                            aiTimeDelays_Raw[iChan] = (Int32) DataGlobals.BaselineTimeDelay_5X;
                        else if ( (UInt32) aiTimeDelays_Raw[iChan] > DataGlobals.WorstTimeDelay_5X ) 
                            aiTimeDelays_Raw[iChan] = (Int32) DataGlobals.WorstTimeDelay_5X;

                        dBinZeroToOne = (aiTimeDelays_Raw[iChan] - (Int64)DataGlobals.BaselineTimeDelay_5X) * 100.0 / DataGlobals.WorstTimeDelay_5X;
                        iPercentFullThroughput = 100 - (Int32)dBinZeroToOne;
                        break;
                    }

                    default:
                        // In any other mode the percentage stays 0 and, after the clamp below, is
                        // recorded as 1.
                        System.Diagnostics.Trace.Assert(false);
                        break;
                }

                // Squares the fraction: 80 percent becomes 80*80/100 = 64, 50 becomes 25, and 5
                // becomes 0 before the clamp lifts it to 1.
                if (bApplyCorrectionFor2WayCommunication)
                {
                    iPercentFullThroughput = (Int32) ( (iPercentFullThroughput * iPercentFullThroughput) / 100.0 );
                }

                // Keeps every recorded value in 1–100, so a channel never shows 0 through this
                // path.
                iPercentFullThroughput = Math.Max(iPercentFullThroughput,  1);
                iPercentFullThroughput = Math.Min(iPercentFullThroughput, 100);

                m_aiChannelCurrs_Percent[iChan] = iPercentFullThroughput;
                m_aiChannelCurrsSmoothed_Percent[iChan] = iPercentFullThroughput;
            }

            {
                // Queues the unsmoothed values; the smoothing block below reads them back.
                Single[] afSamples = new Single[MAX_CHANNELS];

                for (int i = 0; i < m_iNChannels; i++)
                {
                    afSamples[i] = this.m_aiChannelCurrs_Percent[i];
                }
                CircQDataSmoothing.Add(afSamples);
            }

            // Get the averages of the data in the smoothing window, then put those values 
            // into log for smoothing.
            //-----------------------------------------------------------------------------
            {
                double[] aiPercentThroughputAvg_Smoothed = new double[MAX_CHANNELS];

                // Averages only when the queue holds exactly CIRCQ_SMOOTHING_WINDOW_SIZE rows;
                // with fewer, the smoothed value stays equal to the current one, and more than
                // that fails the assert.
                if (CircQDataSmoothing.GetCount() == (Int32)CIRCQ_SMOOTHING_WINDOW_SIZE)
                {
                    Single[] afSamples = new Single[MAX_CHANNELS];
					object[] oSamples = null;
					
                    oSamples = CircQDataSmoothing.GetSamplesInOrder();

                    // A null sample list or null first row ends the call with 0 before history,
                    // statistics or TotalSamples are updated.
                    if (oSamples == null)
                        return 0;

                    if ( oSamples[0] == null )
                        return 0;
                    ((Single[])oSamples[0]).CopyTo(afSamples, 0);

                    // Sums each channel over the window and stops at the first null row, yet the
                    // divisor below is still the full window size.
                    for (int iSample = 0; iSample < CIRCQ_SMOOTHING_WINDOW_SIZE; iSample++)
                    {
						if (oSamples[iSample] == null)
							break;

                        ((Single[])oSamples[iSample]).CopyTo(afSamples, 0);

                        for (int iCh = 0; iCh < m_iNChannels; iCh++)
                        {
                            aiPercentThroughputAvg_Smoothed[iCh] += afSamples[iCh];
                        }
                    }

                    for (int iCh = 0; iCh < m_iNChannels; iCh++)
                    {
                        aiPercentThroughputAvg_Smoothed[iCh] /= CIRCQ_SMOOTHING_WINDOW_SIZE;
                        m_aiChannelCurrsSmoothed_Percent[iCh] = (Int32)aiPercentThroughputAvg_Smoothed[iCh];
                    }
                }
                else if (CircQDataSmoothing.GetCount() > (Int32)CIRCQ_SMOOTHING_WINDOW_SIZE)
                {
                    System.Diagnostics.Trace.Assert(false);
                }
            }

            {
                // Records the smoothed value, not the raw one, so all statistics describe the
                // smoothed series.
                Single[] afSamples = new Single[MAX_CHANNELS];

                for (int i = 0; i < m_iNChannels; i++)
                {
                    afSamples[i] = this.m_aiChannelCurrsSmoothed_Percent[i];
                }
                CircQDataHistory.Add(afSamples);
            }

            // Same statistics and clamped 0–100 band as in UpdatePercentThroughput, computed over
            // a history that now includes this row.
            for ( int iChan = 0; iChan < this.m_iNChannels; iChan++ )
            {
                double dStdDev = 0; 
                double dAverage = 0; 
                this.StandardDeviation_I( iChan, ref dStdDev, ref dAverage );

                m_aiChannelAverages_Percent[iChan] = (int) dAverage;
                m_adStandardDeviation[iChan] = dStdDev;

                m_aiChannelLows_Percent[iChan] = (int) (dAverage - dStdDev); 
                if ( m_aiChannelLows_Percent[iChan] < 0 ) m_aiChannelLows_Percent[iChan] = 0; 
                
                m_aiChannelHighs_Percent[iChan] = (int)(dAverage + dStdDev); 
                if ( m_aiChannelHighs_Percent[iChan] > 100 ) m_aiChannelHighs_Percent[iChan] = 100; 
            }

            m_iTotalSamples++;
            m_ElapsedTime = System.DateTime.Now - m_StartTime;

            return m_iTotalSamples;
        }

        // --------------------------------------------------
        public void DumpCurrentPercents()
        {
            for (int iChan = 0; iChan < m_iNChannels; iChan++)
            {
            }
        }
        // --------------------------------------------------
        public int Current( int iWhichChannel )
        {
            // Returns the smoothed value; an index from NumberOfChannels up to 23 returns 0, and
            // any index past 23 throws.
            return m_aiChannelCurrsSmoothed_Percent[iWhichChannel];
        }

        // --------------------------------------------------
        public int Lowest(int iWhichChannel)
        {
            // Average minus one standard deviation, truncated and floored at 0.
            return m_aiChannelLows_Percent[iWhichChannel];
        }

        // --------------------------------------------------
        public int Highest(int iWhichChannel)
        {
            // Average plus one standard deviation, truncated and capped at 100.
            return m_aiChannelHighs_Percent[iWhichChannel];
        }

        // --------------------------------------------------
        public int Average(int iWhichChannel)
        {
            return m_aiChannelAverages_Percent[iWhichChannel];
        }

        // --------------------------------------------------
        public double StandardDeviation( int iWhichChannel )
        {
            return m_adStandardDeviation[iWhichChannel];
        }

        // --------------------------------------------------
        private Boolean StandardDeviation_I( int iWhichChannel, ref double dStdDev, ref double dAverage )
        {
            // Returns true only when Statistics.StandardDeviation succeeds on two or more samples;
            // with one sample the outputs are set but the result is false, and both update methods
            // ignore the result either way.
            Boolean bSuccess = false;
            Int32 iNCircQItems = CircQDataHistory.GetCount();
            // Sized to the queue count; rows are read until a null one, so j may end below that
            // count, and only the first j entries are used.
            double[] adData = new double[iNCircQItems];
            dStdDev = 0;
            dAverage = 0;

            Single[]	 afSamples = new Single[MAX_CHANNELS];
            object[] oSamples = null;

            // An empty history leaves both outputs at 0.
            if ( iNCircQItems < 1 ) 
                return bSuccess;

            oSamples = CircQDataHistory.GetSamplesInOrder();

            if (oSamples == null)
                return false;

            if ( oSamples[0] == null )
                return false;
            ((Single[])oSamples[0]).CopyTo(afSamples, 0);

            Int32 j = 0;
            for (Int32 i = 0; i < iNCircQItems; i++)
            {
				if (oSamples[i] == null)
					break;

                ((Single[])oSamples[i]).CopyTo(afSamples, 0);

                adData[j] = Convert.ToDouble(afSamples[iWhichChannel]);
                j = j + 1;
            }

            // A single sample is its own average with zero deviation; for example, one row of 70
            // gives average 70 and a band of 70 to 70.
            if ( j == 1 )
            {
                dStdDev = 0;
                dAverage  = adData[0];
            }

            if ( j > 1 )
            {
                bSuccess = Statistics.StandardDeviation(adData, j, ref dStdDev, ref dAverage);
            }

            return bSuccess;
        }
    }
}
