/*
 * Holds the shared runtime state for the device views as static fields: the main form, the device
 * communicator, scan mode and charting flags, the working spectrum buffers and the names of the
 * last saved trace files. The private constructor, run once through Instance, allocates the
 * fixed-size buffers, so Instance must be read before any of those arrays is used.
 * ResetSpectrumAmplitudes and ResetMonitoredData refill buffers with floor values.
 * RoundSpectrumTrace_1 reads the raw frequency and amplitude buffers and writes a coarser
 * per-interval maximum into the rounded buffers.
 */
using RFExplorerCommunicator;
using System;
using ZensaVo;
using CalvaTro;
using ComponentFactory.Krypton.Toolkit;

namespace DevicesNAN
{
    public class DeviceProps
    {
        #region REGION: Properties
        /// <summary>
        /// volatile so a flag set on the UI thread while the form closes is seen by other threads
        /// reading it.
        /// </summary>
        static volatile bool m_bIsFormClosing = false;
        public static bool IsFormClosing
        {
            get { return m_bIsFormClosing; }
            // Setting it also copies the value to DataGlobals.IsFormClosing, which keeps the two
            // flags equal as long as both are changed only through this property.
            set
            {
                m_bIsFormClosing = value;
                DataGlobals.IsFormClosing = value;
            }
        }

        static KryptonForm m_frmMain = null;
        public static KryptonForm OurMainForm
        {
            get { return m_frmMain; }
            set { m_frmMain = value; }
        }

        static bool m_bPerformSingleScan = false;
        public static bool PerformSingleScan
        {
            get { return m_bPerformSingleScan; }
            set { m_bPerformSingleScan = value; }
        }


        /// <summary>
        /// Starts true, so charting stays paused until something sets this to false.
        /// </summary>
        private static bool m_bPauseCharting = true;

        public static bool PauseCharting
        {
            get { return m_bPauseCharting; }
            set { m_bPauseCharting = value; }
        }


        private static bool s_bFlag_RefreshSnapshot = true;
        public static bool Flag_RefreshSnapshot
        {
            get { return s_bFlag_RefreshSnapshot; }
            set { s_bFlag_RefreshSnapshot = value; }
        }


        static ScanMode s_eScanMode = ScanMode.SpectrumAnalysis;
        public static ScanMode OurScanMode
        {
            get { return s_eScanMode; }
            set { s_eScanMode = value; }
        }

        static bool m_bIsPlaybackMode = false;
        public static bool IsPlaybackMode
        {
            get { return m_bIsPlaybackMode; }
            set { m_bIsPlaybackMode = value; }
        }

        #region Properties: White Space Mode

        /// <summary>
        /// Raw spectrum buffers, null until the constructor allocates 42000 slots for each. The
        /// amplitude and max-hold arrays share indexes with the frequency array, so entry k of each
        /// describes the same bucket.
        /// </summary>
        public static long[] s_ai64FrequencyValuesHZ = null;
        public static int[] s_aiAmplitudeValues_dBm = null;  //dont forget to allocate memory where appropriate

        public static int[] s_aiMaxholdValues_dBm = null;

        /// <summary>
        /// These buffers hold the output of RoundSpectrumTrace_1. Only the first count it returns
        /// are valid; later entries keep older values.
        /// </summary>
        public static long[] s_ai64RoundedFrequencyValuesHZ = null;
        public static int[] s_aiRoundedAmplitudeValues_dBm = null;
        public static System.Collections.ArrayList m_arrWhiteSpaceRegions = null;
        public static System.Collections.ArrayList OurWhiteSpaceRegions
        {
            get { return m_arrWhiteSpaceRegions; }
            set { m_arrWhiteSpaceRegions = value; }
        }

        #endregion

        //* * * * * * * * * * *

        #region Properties: Device Communicator

        private static RFExplorerCommunicator.RFECommunicator s_oRFECommunicator = null;    //This is a placeholder for the actual device being used
        /// <summary>
        /// Stored only; nothing here opens or closes the communicator, and it is null until
        /// assigned.
        /// </summary>
        public static RFECommunicator OurRfeCommunicator
        {
            get { return s_oRFECommunicator; }
            set { s_oRFECommunicator = value; }
        }

        #endregion  // Properties: Device Communicator

        #region Properties: Indoor Outdoor Data Collection

        #region Properties: Data Logging
        /// <summary>
        /// Full filenames for the last Spectrum Trace (*.csv) that was saved
        /// </summary>
        private static string m_strLastSpectrumTraceCsvlFile = "";
        public static string LastSpectrumTraceCsvFile
        {
            get { return m_strLastSpectrumTraceCsvlFile; }
            set { m_strLastSpectrumTraceCsvlFile = value; }
        }

        /// <summary>
        /// Full filenames for the last Max Hold Trace (*.csv) that was saved
        /// </summary>
        private static string m_strLastMaxHoldTraceCsvFile = "";
        public static string LastMaxHoldTraceCsvFile
        {
            get { return m_strLastMaxHoldTraceCsvFile; }
            set { m_strLastMaxHoldTraceCsvFile = value; }
        }

        /// <summary>
        /// Full filenames for the last Rounded Spectrum Trace (*.csv) that was saved
        /// </summary>
        private static string m_strLastRoundedSpectrumTraceCsvFile = "";
        public static string LastRoundedSpectrumTraceCsvFile
        {
            get { return m_strLastRoundedSpectrumTraceCsvFile; }
            set { m_strLastRoundedSpectrumTraceCsvFile = value; }
        }

        /// <summary>
        /// Copy of the frequencies for the last spectrum trace
        /// </summary>
        public static double[] s_ad64LastSpectrumFrequencyValues = null;
        public static double[] LastSpectrumFrequencyValues
        {
            get { return s_ad64LastSpectrumFrequencyValues; }
            set { s_ad64LastSpectrumFrequencyValues = value; }
        }

        public static int[] s_aiLastSpectrumAmplitudeValues_dBm = null;
        public static int[] LastSpectrumAmplitudeValues_dBm
        {
            get { return s_aiLastSpectrumAmplitudeValues_dBm; }
            set { s_aiLastSpectrumAmplitudeValues_dBm = value; }
        }

        #endregion

        #region Properties: FullSpectrum Accumulation

        public static System.Collections.ArrayList m_arrCopyOfRegularFreqSet = null;    //Make a copy of this when starting to accumulate
        public static System.Collections.ArrayList CopyOfRegularFreqSet
        {
            get { return m_arrCopyOfRegularFreqSet; }
            set { m_arrCopyOfRegularFreqSet = value; }
        }

        //Control how many traces to accumulate for fast FullSpectrum trace waveform
        public static int s_iMAX_ACCUMULATED_TRACES = 1;
        public static int MAX_ACCUMULATED_TRACES
        {
            get { return s_iMAX_ACCUMULATED_TRACES; }
            set { s_iMAX_ACCUMULATED_TRACES = value; }
        }

        private static int[] s_aiFULL_AccumulatedCurrs_dBm = null;
        public static int[] FULL_AccumulatedCurrs_dBm
        {
            get { return s_aiFULL_AccumulatedCurrs_dBm; }
            set { s_aiFULL_AccumulatedCurrs_dBm = value; }
        }

        /// <summary>
        /// Allocated with 160 entries. ResetMonitoredData replaces it with a fresh array rather
        /// than clearing it in place, so references taken before a reset keep the old data.
        /// </summary>
        public static float[] s_afMonitoredAmplitudeData = null;

        #endregion

        #endregion  //  Properties: Indoor Outdoor Data Collection

        #endregion

        //* * * * * * * * * * *

        #region REGION: Construction

        private static volatile DeviceProps _Instance;
        private static object syncRoot = new Object();

        public static DeviceProps Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new DeviceProps();
                    }
                }

                return _Instance;
            }
        }

        private DeviceProps()
        {
            // Sizes are fixed here and nothing grows them. Indexes into the raw and rounded
            // buffers must stay below 42000, and indexes into the last-trace and accumulation
            // buffers must stay below 14000.
            s_ai64FrequencyValuesHZ = new long[42000];
            s_aiAmplitudeValues_dBm = new int[42000];
            s_aiMaxholdValues_dBm = new int[42000];

            s_ai64RoundedFrequencyValuesHZ = new long[42000];
            s_aiRoundedAmplitudeValues_dBm = new int[42000];


            s_ad64LastSpectrumFrequencyValues = new double[14000];
            s_aiLastSpectrumAmplitudeValues_dBm = new int[14000];

            s_aiFULL_AccumulatedCurrs_dBm = new int[14000];

            s_afMonitoredAmplitudeData = new float[160];
        }
        /// <summary>
        /// Replaces the monitored buffer with 160 entries, all at -118 dBm. It has no failing path
        /// and always returns true.
        /// </summary>
        public static bool ResetMonitoredData()
        {
            s_afMonitoredAmplitudeData = new float[160];
            for (int i = 0; i < 160; i++)
                s_afMonitoredAmplitudeData[i] = -118;  //dBm

            return true;
        }

        /// <summary>
        /// Sets the first iNBuckets entries of both the current and max-hold amplitude buffers to
        /// -115 dBm and leaves later entries as they were. iNBuckets must not exceed 42000, and the
        /// constructor must have run. Zero or a negative value does nothing.
        /// </summary>
        public static void ResetSpectrumAmplitudes(int iNBuckets)
        {
            for (int i = 0; i < iNBuckets; i++)
            {
                s_aiAmplitudeValues_dBm[i] = -115;    //dBm
                s_aiMaxholdValues_dBm[i] = -115;
            }
        }

        /// <summary>
        /// Rounds the spectrum trace.  This function is meant to handle cases where the i64StartFreq/i64End freq are rounded to the nearest iInterval
        /// </summary>
        /// <param name="iMaxSize">Maximum allowable size of arrray s_ai64RoundedFrequencyValuesHZ</param>
        public static int RoundSpectrumTrace_1(long i64StartFreq, long i64EndFreq, int iNBuckets, int iInterval, int iMaxSize)
        {
            // The rounded ends are used only for the size check; the loop below rounds each stored
            // frequency itself.
            i64StartFreq = Statistics.RoundOff(i64StartFreq, iInterval);
            i64EndFreq = Statistics.RoundOff(i64EndFreq, iInterval);

            //Perform a clean check against the iMaxSize
            int iXXXRoundedBuckets = (int)((i64EndFreq - i64StartFreq) / iInterval);
            // Returns 0 without touching the rounded buffers when the rounded span holds more
            // intervals than iMaxSize. Example: ends rounding to 100,000,000 and 110,000,000 with
            // iInterval 25,000 give 400 intervals, which pass when iMaxSize is 400 or more.
            if (iXXXRoundedBuckets > iMaxSize)
                return 0;

            long i64RoundedFrequency, i64PreviousRoundedFrequency = 0;
            // -999 sits below the -115 floor the buffers are reset to, so the first bucket of each
            // group replaces it and the group keeps its own maximum.
            int iMaxDbm = -999;
            int iRoundedBuckets = 0;    //index into new arrays

            //Bracket each bucket into a round interval value
            for (int k = 0; k < iNBuckets; k++)
            {
                // Consecutive buckets whose frequencies round to the same value are merged, and a
                // change in rounded value closes the current group. Example: rounded values A, A,
                // B with amplitudes -80, -70, -90 produce (A, -70) then (B, -90) and a return of
                // 2. Only adjacent buckets merge, so each rounded value appears once only if the
                // input is in frequency order.
                i64RoundedFrequency = Statistics.RoundOff(s_ai64FrequencyValuesHZ[k], iInterval);
                if (k != 0)
                {
                    // A bucket is written when the rounded frequency changes; the last bucket is
                    // written after the loop.
                    if (i64RoundedFrequency != i64PreviousRoundedFrequency)
                    {
                        //Save previous
                        s_ai64RoundedFrequencyValuesHZ[iRoundedBuckets] = i64PreviousRoundedFrequency;
                        s_aiRoundedAmplitudeValues_dBm[iRoundedBuckets] = iMaxDbm;

                        //Start a new rounded bucket
                        iRoundedBuckets++;
                        iMaxDbm = -999;
                    }
                }
                if (s_aiAmplitudeValues_dBm[k] > iMaxDbm)
                    iMaxDbm = s_aiAmplitudeValues_dBm[k];
                i64PreviousRoundedFrequency = i64RoundedFrequency;
            }

            // The last group is never closed inside the loop, so it is written here. With
            // iNBuckets at 0, nothing is written and 0 is returned.
            if (iNBuckets > 0)
            {
                s_ai64RoundedFrequencyValuesHZ[iRoundedBuckets] = i64PreviousRoundedFrequency;
                s_aiRoundedAmplitudeValues_dBm[iRoundedBuckets] = iMaxDbm;
                iRoundedBuckets++;
            }

            return iRoundedBuckets;
        }

        #endregion
    }

}
