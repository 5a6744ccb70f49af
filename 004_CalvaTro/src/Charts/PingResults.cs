/*
 * Tracks up to 24 connections: status fields are set by the UpdateConnection methods, and a
 * throughput rate is fed to Update at each time point. Update converts each rate to a 0–100
 * percent of DataGlobals.OptimalPingRateBytesPerSec and records both the percent row and the raw
 * row in two CircQ histories. It then recomputes each connection's average, standard deviation and
 * average ± deviation band from those histories. NumberOfConnections must be set to at least 1
 * before any update, since the constructor leaves it at 0 and every update method asserts and
 * returns early otherwise.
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
    public class PingResults
    {
        /// <summary>
        /// Passed as the size to both history queues; the statistics are computed over whatever
        /// those queues hold.
        /// </summary>
        private const int MAX_HISTORIC_TIMEPOINTS = 1000;
        /// <summary>
        /// Fixed length of every per-connection array; NumberOfConnections must not exceed this,
        /// since the update loops index up to it.
        /// </summary>
        private const int MAX_CONNECTIONS = 24;
        /// <summary>
        /// Number of leading slots the update and getter loops work on; it starts at 0 and changes
        /// only through NumberOfConnections.
        /// </summary>
        private int m_iNConnections;
        /// <summary>
        /// Latest percent per connection, 0–100 once Update has clamped it; the _Raw twin holds the
        /// rate exactly as the caller passed it.
        /// </summary>
        private int[] m_aiConnectionCurrs_Percent;
        private int[] m_aiConnectionCurrs_Raw;
        
        private int[] m_aiConnectionDrops;
        private int[] m_aiConnectionStatuses;
        private int[] m_aiConnectionDevices;
        private int[] m_aiConnectionRssis;
        private string[] m_astrConnectionSsids;
        
        /// <summary>
        /// Band and statistics per connection, recomputed from the whole history on each processed
        /// Update. The _Percent values are clamped to 0–100, while of the _Raw values only the low
        /// is floored at 0.
        /// </summary>
        private int[] m_aiConnectionLows_Percent;
        private int[] m_aiConnectionLows_Raw;
        private int[] m_aiConnectionHighs_Percent;
        private int[] m_aiConnectionHighs_Raw;
        private int[] m_aiConnectionAverages_Percent;
        private int[] m_aiConnectionAverages_Raw;
        private double[] m_adStandardDeviation_Percent;
        private double[] m_adStandardDeviation_Raw;
        /// <summary>
        /// Counts time points actually processed by Update, as opposed to calls, which
        /// m_uiCounter_Update counts.
        /// </summary>
        private int m_iTotalSamples;
        private DateTime m_StartTime;
        private TimeSpan m_ElapsedTime;
        /// <summary>
        /// Update ignores calls until Counter_Update reaches this value; it starts at 1, so by
        /// default every call is processed.
        /// </summary>
        private Int64 m_lMinTimePoints;
        private UInt32 m_uiCounter_Update;
        /// <summary>
        /// Each entry is a float row of MAX_CONNECTIONS percents for one processed time point;
        /// slots past the connection count hold 0.
        /// </summary>
        private CircQ m_CircQHistory_Percent;
        /// <summary>
        /// Same layout as the percent history but holding the unclamped raw rates.
        /// </summary>
        private CircQ m_CircQHistory_Raw;
        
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
        
        private CircQ CircQDataHistory_Percent
        {
            get
            {
                return m_CircQHistory_Percent;
            }
            set
            {
                m_CircQHistory_Percent = value;
            }
        }//CircQDataHistory_Percent
        
        private CircQ CircQDataHistory_Raw
        {
            get
            {
                return m_CircQHistory_Raw;
            }
            set
            {
                m_CircQHistory_Raw = value;
            }
        }//CircQDataHistory_Raw
        
        /// <summary>
        /// Clones through in-memory binary serialization; for a PingResults this needs every field
        /// type, CircQ included, to be serializable.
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

            /// <summary>
            /// Both queues are created before Reset runs because Reset calls Reset on each of them.
            /// </summary>
            public PingResults()
        {
            m_iNConnections = 0;
            m_aiConnectionDrops = new int[MAX_CONNECTIONS];
            m_aiConnectionStatuses = new int[MAX_CONNECTIONS];
            m_aiConnectionDevices = new int[MAX_CONNECTIONS];
            m_aiConnectionRssis = new int[MAX_CONNECTIONS];
            m_astrConnectionSsids = new string[MAX_CONNECTIONS];
            
            m_aiConnectionCurrs_Percent = new int[MAX_CONNECTIONS];
            m_aiConnectionCurrs_Raw = new int[MAX_CONNECTIONS];
            m_aiConnectionLows_Percent = new int[MAX_CONNECTIONS];
            m_aiConnectionLows_Raw = new int[MAX_CONNECTIONS];
            m_aiConnectionHighs_Percent = new int[MAX_CONNECTIONS];
            m_aiConnectionHighs_Raw = new int[MAX_CONNECTIONS];
            m_aiConnectionAverages_Percent = new int[MAX_CONNECTIONS];
            m_aiConnectionAverages_Raw = new int[MAX_CONNECTIONS];
            m_adStandardDeviation_Percent = new double[MAX_CONNECTIONS];
            m_adStandardDeviation_Raw = new double[MAX_CONNECTIONS];
            
            m_lMinTimePoints = 1;            
            
            if (CircQDataHistory_Percent == null)
            {
                CircQDataHistory_Percent = new CircQ(MAX_HISTORIC_TIMEPOINTS);
            }
            
            if (CircQDataHistory_Raw == null)
            {
                CircQDataHistory_Raw = new CircQ(MAX_HISTORIC_TIMEPOINTS);
            }
            
            Reset();
        }

        /// <summary>
        /// MinTimePoints is set after the full reset, which zeroes Counter_Update, so the new
        /// threshold counts from the next call.
        /// </summary>
        public void Reset(int iMinTimePoints)
        {
            Reset();
            MinTimePoints = iMinTimePoints;

        }
        /// <summary>
        /// Leaves NumberOfConnections and MinTimePoints as they were. Elapsed time restarts from
        /// now, so ElapsedTimeSecs is about 0 until the next processed Update.
        /// </summary>
        public void Reset()
        {
            m_StartTime = DateTime.Now;
            m_ElapsedTime = DateTime.Now - m_StartTime;
            m_iTotalSamples = 0;
            Counter_Update = 0;
            for (int iIncChannel = 0; (iIncChannel < MAX_CONNECTIONS); iIncChannel++)
            {
                m_aiConnectionDrops[iIncChannel] = 0;
                m_aiConnectionStatuses[iIncChannel] = 0;
                m_aiConnectionDevices[iIncChannel] = 0;
                // RSSI slots start at -100 instead of 0, and SSIDs start as an empty string rather
                // than null.
                m_aiConnectionRssis[iIncChannel] = -100;
                m_astrConnectionSsids[iIncChannel] = "";
                
                m_aiConnectionCurrs_Percent[iIncChannel] = 0;
                m_aiConnectionCurrs_Raw[iIncChannel] = 0;
                m_aiConnectionLows_Percent[iIncChannel] = 0;
                m_aiConnectionLows_Raw[iIncChannel] = 0;
                m_aiConnectionHighs_Percent[iIncChannel] = 0;
                m_aiConnectionHighs_Raw[iIncChannel] = 0;
                m_aiConnectionAverages_Percent[iIncChannel] = 0;
                m_aiConnectionAverages_Raw[iIncChannel] = 0;
                m_adStandardDeviation_Percent[iIncChannel] = 0.0;
                m_adStandardDeviation_Raw[iIncChannel] = 0.0;
            }//end for all channels
            CircQDataHistory_Percent.Reset();
            CircQDataHistory_Raw.Reset();
        }//Reset


        public int TotalSamples
        {
            get { return m_iTotalSamples; }
        }

        public int MaxConnections
        {
            get { return MAX_CONNECTIONS; }
        }
        
        public int NumberOfConnections
        {
            get { return m_iNConnections; }
            set { m_iNConnections = value; }
        }
        
        public double ElapsedTimeSecs
        {
            get { return m_ElapsedTime.TotalSeconds; }
        }
        
        /// <summary>
        /// Copies the first NumberOfConnections entries, so the argument must be at least that
        /// long. With no connections it asserts and leaves the stored values unchanged. The status,
        /// device, RSSI and SSID updates below follow the same pattern for their own arrays.
        /// </summary>
        public void UpdateConnectionDrops(int[] aiConnectionDropData)
        {
            if (m_iNConnections < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return;
            }

            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                m_aiConnectionDrops[iIncConnection] = aiConnectionDropData[iIncConnection];
            }//end for all kept channels
        
        }//UpdateConnectionDrops
        
        /// <summary>
        /// Statuses stored here also change Current_Raw: a positive status lifts a raw reading of 0
        /// or below to 1.
        /// </summary>
        public void UpdateConnectionStatuses (int[] aiConnectionStatusData)
        {
            if (m_iNConnections < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return;
            }

            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                m_aiConnectionStatuses[iIncConnection] = aiConnectionStatusData[iIncConnection];
            }//end for all kept channels
        
        }//UpdateConnectionStatuses
        
        public void UpdateConnectionDevices(int[] aiConnectionConnectionIdData)
        {
            if (m_iNConnections < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return;
            }

            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                m_aiConnectionDevices[iIncConnection] = aiConnectionConnectionIdData[iIncConnection];
            }//end for all kept channels
        
        }//UpdateConnectionDevices
        
        public void UpdateConnectionRssis(int[] aiConnectionRssiData)
        {
            if (m_iNConnections < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return;
            }

            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                m_aiConnectionRssis[iIncConnection] = aiConnectionRssiData[iIncConnection];
            }//end for all kept channels
        
        }//UpdateConnectionRssis
        
        public void UpdateConnectionSsids(string[] astrConnectionSsidData)
        {
            if (m_iNConnections < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return;
            }

            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                m_astrConnectionSsids[iIncConnection] = astrConnectionSsidData[iIncConnection];
            }//end for all kept channels
        
        }//UpdateConnectionSsids
        
        /// <summary>
        /// Processes one time point and returns the count of processed points; calls below the
        /// MinTimePoints threshold return the unchanged count. aiConnectionRates_Raw must hold at
        /// least NumberOfConnections entries.
        /// </summary>
        public Int64 Update(int[] aiConnectionRates_Raw)
        {
            int iConnectionPercent = 0;
            // The counter is incremented before the check and never cleared here. With
            // MinTimePoints 3, the first two calls are skipped and every call from the third on is
            // processed.
            Counter_Update++;
            if (Counter_Update < MinTimePoints)
            {
                return m_iTotalSamples;
            }
            // Checked after the counter moves, so a call with no connections still counts toward
            // the threshold but returns 0.
            if (m_iNConnections < 1)
            {
                System.Diagnostics.Trace.Assert(false);
                return 0;
            }

            float[] adConnectionCurrsPercent;
            float[] adConnectionCurrsRaw;
            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                iConnectionPercent = 0;
                int iConnectionRate = aiConnectionRates_Raw[iIncConnection];
                // Clamping to the range 0 to the optimum keeps the percent within 0–100 and keeps
                // the uint cast below from seeing a negative rate.
                if (iConnectionRate > DataGlobals.OptimalPingRateBytesPerSec)
                {
                    iConnectionRate = (int)DataGlobals.OptimalPingRateBytesPerSec;
                }
                else if (iConnectionRate < 0)
                {
                    iConnectionRate = 0;
                }
                // The result is truncated: with an optimum of 2000, a rate of 1999 gives 199900 /
                // 2000 = 99.
                iConnectionPercent = (int)(((uint)iConnectionRate * 100) / DataGlobals.OptimalPingRateBytesPerSec);
            
                iConnectionPercent = Math.Max(iConnectionPercent, 0);
                iConnectionPercent = Math.Min(iConnectionPercent, 100);
                m_aiConnectionCurrs_Percent[iIncConnection] = iConnectionPercent;
                // The raw array keeps the caller's value from before clamping, so raw readings can
                // exceed the optimum or be negative.
                m_aiConnectionCurrs_Raw[iIncConnection] = aiConnectionRates_Raw[iIncConnection];
            }//end for all connections
            // New full-length rows are built for each time point; slots beyond NumberOfConnections
            // stay 0.
            adConnectionCurrsPercent = new float[MAX_CONNECTIONS];
            adConnectionCurrsRaw = new float[MAX_CONNECTIONS];
            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                adConnectionCurrsPercent[iIncConnection] = m_aiConnectionCurrs_Percent[iIncConnection];
                adConnectionCurrsRaw[iIncConnection] = m_aiConnectionCurrs_Raw[iIncConnection];
            }//end for all connections
            
            CircQDataHistory_Percent.Add(adConnectionCurrsPercent);
            CircQDataHistory_Raw.Add(adConnectionCurrsRaw);
            
            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                double dStandardDeviation = 0.0;
                double dAverage = 0.0;
                
                // The success flag is ignored. With a single history row the helper leaves the
                // average at that row's value and the deviation at 0, and those are stored.
                StandardDeviationPercent_I(iIncConnection, ref dStandardDeviation, ref dAverage);
            
                //cast
                m_aiConnectionAverages_Percent[iIncConnection] = (int)dAverage;
                // The average, deviation, low and high percents are each truncated to int and
                // clamped to 0–100.
                m_aiConnectionAverages_Percent[iIncConnection] = Math.Max(m_aiConnectionAverages_Percent[iIncConnection], 0);
                m_aiConnectionAverages_Percent[iIncConnection] = Math.Min(m_aiConnectionAverages_Percent[iIncConnection], 100);
            
                m_adStandardDeviation_Percent[iIncConnection] = dStandardDeviation;
                m_adStandardDeviation_Percent[iIncConnection] = Math.Max(m_adStandardDeviation_Percent[iIncConnection], 0.0);
                m_adStandardDeviation_Percent[iIncConnection] = Math.Min(m_adStandardDeviation_Percent[iIncConnection], 100.0);
                
                m_aiConnectionLows_Percent[iIncConnection] = (int)(dAverage - dStandardDeviation);
                m_aiConnectionLows_Percent[iIncConnection] = Math.Max(m_aiConnectionLows_Percent[iIncConnection], 0);
                m_aiConnectionLows_Percent[iIncConnection] = Math.Min(m_aiConnectionLows_Percent[iIncConnection], 100);
                
                // Example: average 90.4 and deviation 15.2 give a high of (int)105.6 = 105,
                // clamped to 100, and a low of (int)75.2 = 75.
                m_aiConnectionHighs_Percent[iIncConnection] = (int)(dAverage + dStandardDeviation);
                m_aiConnectionHighs_Percent[iIncConnection] = Math.Max(m_aiConnectionHighs_Percent[iIncConnection], 0);
                m_aiConnectionHighs_Percent[iIncConnection] = Math.Min(m_aiConnectionHighs_Percent[iIncConnection], 100);                
            }//end for all update channels
            for (int iIncConnection = 0; (iIncConnection < m_iNConnections); iIncConnection++)
            {
                double dStandardDeviation = 0.0;
                double dAverage = 0.0;
                
                // Raw statistics come from the raw history the same way, but only the low value is
                // floored at 0. The average and high have no upper bound.
                StandardDeviationRaw_I(iIncConnection, ref dStandardDeviation, ref dAverage);
            
                //cast
                m_aiConnectionAverages_Raw[iIncConnection] = (int)dAverage;
                m_adStandardDeviation_Raw[iIncConnection] = dStandardDeviation;
                m_aiConnectionLows_Raw[iIncConnection] = (int)(dAverage - dStandardDeviation);
                if (m_aiConnectionLows_Raw[iIncConnection] < 0)
                {
                    m_aiConnectionLows_Raw[iIncConnection] = 0;
                }
                m_aiConnectionHighs_Raw[iIncConnection] = (int)(dAverage + dStandardDeviation);
            }//end for all update channels
            // Counted only when the whole time point was processed; elapsed time is measured from
            // the last Reset.
            m_iTotalSamples++;
            m_ElapsedTime = DateTime.Now - m_StartTime;
            
            return m_iTotalSamples;
        }
        
        public void DumpCurrentPercents()
        {
            for (int iIncChannel = 0; (iIncChannel < m_iNConnections); iIncChannel++)
            {
            }//end for all channels
        }//end DumpCurrentPercents()
        
        public void DumpRaw()
        {
            for (int iIncChannel = 0; (iIncChannel < m_iNConnections); iIncChannel++)
            {
            }//end for all channels
        }//end DumpRaw()
        
        public int Current_ConnectionDrops (int iWhichConnection)
        {
            return m_aiConnectionDrops[iWhichConnection];
        }//Current_ConnectionDrops
        
        public int Current_ConnectionStatuses(int iWhichConnection)
        {
            return m_aiConnectionStatuses[iWhichConnection];
        }//Current_ConnectionStatuses
        
        public int Current_ConnectionDevices(int iWhichConnection)
        {
            return m_aiConnectionDevices[iWhichConnection];
        }//Current_ConnectionDevices
        
        public int Current_ConnectionRssis(int iWhichConnection)
        {
            return m_aiConnectionRssis[iWhichConnection];
        }//Current_ConnectionRssis
        
        public string Current_ConnectionSsids(int iWhichConnection)
        {
            return m_astrConnectionSsids[iWhichConnection];
        }//Current_ConnectionSsids
        
        public int Current_Percent (int iWhichConnection)
        {
            return m_aiConnectionCurrs_Percent[iWhichConnection ];
        }//Current_Percent
        
        public int Current_Raw (int iWhichConnection)
        {
            int iConnectionCurrsRaw = m_aiConnectionCurrs_Raw[iWhichConnection ];
            // A positive status lifts a raw reading of 0 or below to 1, e.g. status 2 with raw 0
            // returns 1. With status 0 or below the stored raw value is returned as is, even if
            // negative.
            if (m_aiConnectionStatuses [iWhichConnection]  > 0)
            {
                iConnectionCurrsRaw = Math.Max(m_aiConnectionCurrs_Raw[iWhichConnection ], 1);
            }
            return iConnectionCurrsRaw;
        }//Current_Raw
        
        public int Lowest_Percent (int iWhichConnection)
        {
            return m_aiConnectionLows_Percent[iWhichConnection ];
        }//Lowest_Percent

        public int Lowest_Raw(int iWhichConnection)
        {
            return m_aiConnectionLows_Raw[iWhichConnection ];
        }//Lowest_Raw
        
        public int Highest_Percent(int iWhichConnection)
        {
            return m_aiConnectionHighs_Percent[iWhichConnection ];
        }//Highest_Percent

        public int Highest_Raw(int iWhichConnection)
        {
            return m_aiConnectionHighs_Raw[iWhichConnection ];
        }//Highest_Raw
        
        public int Average_Percent(int iWhichConnection)
        {
            return m_aiConnectionAverages_Percent[iWhichConnection ];
        }//Average_Percent
        
        public int Average_Raw(int iWhichConnection)
        {
            return m_aiConnectionAverages_Raw[iWhichConnection ];
        }//Average_Raw
        
        public double StandardDeviation_Percent(int iWhichConnection)
        {
            return m_adStandardDeviation_Percent[iWhichConnection ];
        }//StandardDeviation_Percent

        public double StandardDeviation_Raw(int iWhichConnection)
        {
            return m_adStandardDeviation_Raw[iWhichConnection ];
        }//StandardDeviation_Raw

        /// <summary>
        /// Builds the selected connection's column from the percent history and passes it to
        /// Statistics.StandardDeviation. Returns false when the queue is empty or the first sample
        /// is null, leaving both outputs at 0, and also when fewer than two values were collected.
        /// </summary>
        private bool StandardDeviationPercent_I(int iWhichConnection, ref double dStdDev, ref double dAverage)
        {
            bool bAverageCurrent = false;
            int iCircQHistoryCount = CircQDataHistory_Percent.GetCount();
            double[] adConnectionsHistory = new double[iCircQHistoryCount];
            dStdDev = 0.0;
            dAverage = 0.0;
            object[] aoSamples = null;
            // Each queued row is copied into this scratch row before the connection's value is
            // read from it.
            float[] adSample = new float[MAX_CONNECTIONS];
            if (iCircQHistoryCount < 1)
            {
                return false;
            }
            aoSamples = CircQDataHistory_Percent.GetSamplesInOrder();
            if ((aoSamples == null)
                ||(aoSamples[0] == null))
            {
                return false;
            }
            ((float[])aoSamples[0]).CopyTo(adSample, 0);
            int iPos = 0;
            // Collection stops at the first null entry, so iPos counts only the leading non-null
            // rows.
            for (int iIncSample = 0; (iIncSample < iCircQHistoryCount); iIncSample++)
            {
                if (aoSamples[iIncSample] == null)
                {
                    break;
                }
                else
                {
                    ((float[])aoSamples[iIncSample]).CopyTo(adSample, 0);
                    adConnectionsHistory[iPos++] = Convert.ToDouble(adSample[iWhichConnection]);
                }//end if we have non-null samples
            }//end for all samples
            dStdDev = 0.0;
            // Preset to the first value so that a single-row history reports that value as the
            // average. With two or more rows, both outputs are passed by ref to
            // Statistics.StandardDeviation.
            dAverage = adConnectionsHistory[0];
            if (iPos > 1)
            {
                bAverageCurrent = Statistics.StandardDeviation(adConnectionsHistory, iPos, ref dStdDev, ref dAverage);
            }
            return bAverageCurrent;
        }//StandardDeviationPercent_I
        
        /// <summary>
        /// Same steps as StandardDeviationPercent_I, but over the raw history.
        /// </summary>
        private bool StandardDeviationRaw_I(int iWhichConnection, ref double dStdDev, ref double dAverage)
        {
            bool bAverageCurrent = false;
            int iCircQHistoryCount = CircQDataHistory_Raw.GetCount();
            double[] adConnectionsHistory = new double[iCircQHistoryCount];
            dStdDev = 0.0;
            dAverage = 0.0;
            object[] aoSamples = null;
            float[] adSample = new float[MAX_CONNECTIONS];
            if (iCircQHistoryCount < 1)
            {
                return false;
            }
            aoSamples = CircQDataHistory_Raw.GetSamplesInOrder();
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
                    adConnectionsHistory[iPos++] = Convert.ToDouble(adSample[iWhichConnection]);
                }//end if we have non-null samples
            }//end for all samples
            dStdDev = 0.0;
            dAverage = adConnectionsHistory[0];
            if (iPos > 1)
            {
                bAverageCurrent = Statistics.StandardDeviation(adConnectionsHistory, iPos, ref dStdDev, ref dAverage);
            }
            return bAverageCurrent;
        }//StandardDeviationRaw_I


    }//end PingResults
}//end namespace
