/*
 * Holds the program's shared state as static fields behind static get/set properties, so any class
 * can read or replace settings, device limits, trace buffers and chart result holders without
 * passing an instance around. Scalar settings take their defaults from field initializers, but
 * most trace buffers, the monitored-item tables, the DTV edge tables, the live result holders and
 * the frequency lists are only built when the private constructor runs. That happens the first
 * time Instance is read, so code that touches those arrays, or locks on SyncThreads, must read
 * Instance first. The Reset methods refill trace buffers with the -118 dBm chart baseline between
 * scans. IsDebugLevelEnabled and the DbgView_ methods filter Trace output by OurDebugLevel and
 * prefix it with an app name chosen from ThisApp and kept in one shared static string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Text.RegularExpressions;

using CalvaTro;
using ComponentFactory.Krypton.Toolkit;

namespace CalvaTro
{
    // ################################################################################################################
    // This class provides a single list of "global" data that can be set and accessed from anywhere within the BeaconAgnostics program.
    // This class is a multi-thread-safe class which follows the "singleton" design pattern by using a standard Lazy-Loaded
    //   singleton: 
    //   ref: http://stackoverflow.com/questions/20301603/what-is-one-c-sharp-nuance-if-any-to-jon-skeets-singleton-pattern
    // ################################################################################################################
    public sealed class DataGlobals
    {
        /// <summary>
        /// Upper bound for every monitored-frequency table. The constructor sizes the strengths
        /// array, the raw max-hold array and the MonitoredFrequency array to this count. The
        /// MonitoredFrequencies setter and ResetMaxHoldSignalStrengths each loop over exactly this
        /// many entries, so changing the value re-bounds all of them together.
        /// </summary>
        public const int MAX_MONITORED_FREQUENCIES = 160;
        public const int MAX_MONITORED_FREQUENCIES_PER_CHART = 40; // 4 CHARTS * 40 = 160

        // Monitored Frequency Bandpass Filter
        public const int MONITORED_FREQ_WIDTH = 75000;

        /// <summary>
        /// Converts between hertz and megahertz. For example, the default trace start of 470000000
        /// divided by HZ_PER_MHZ gives 470. The DTV edge tables built in the constructor hold whole
        /// megahertz, so comparing them with hertz values needs a multiply by this constant first.
        /// </summary>
        public const int HZ_PER_MHZ = 1000000;
        public const string cASSERT_CASE_STATEMENT_NO_MATCH = "No case statement matched";

        /// <summary>
        /// Has the same 160 limit as the frequency tables, but governs the monitored-band arrays.
        /// The constructor allocates the MonitoredBand array and the band-strength array at this
        /// size, and the MonitoredBands setter copies exactly this many entries.
        /// </summary>
        public const int MAX_MONITORED_BANDS = 160;
        public const int MAX_MONITORED_BANDS_PER_CHART = 40; // 4 CHARTS * 40 = 160

        /// <summary>
        /// Both span limits are held as int. 300000000 and 1700000000 fit below int.MaxValue
        /// (2147483647), whereas device limits further down, such as 4400000000, do not and are
        /// therefore declared long.
        /// </summary>
        public const int RTLSDR_MAX_MONITORED_FREQUENCIES_SPAN = 300000000;
        public const int RTLSDR_MAX_MONITORED_BANDS_SPAN = 1700000000;
        /// <summary>
        /// Sizes both DTV edge tables that the constructor allocates; only indexes 0 to 69 are
        /// written and the remaining 30 stay 0. The constructor also assigns this value to
        /// LastScanHeatMap.
        /// </summary>
        public const int MAX_WHITESPACE_SPANS = 100;
        public const int MAX_TRANSMITTERS = 24;

        // ************************************************************
        // Window messages
        // ************************************************************
        public const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Base of the private window-message range; the custom messages below are offsets from it.
        /// WM_RELOAD_TOPTEN is 0x0401 (1025) and WM_SLEUTHENGINE_TERMINATING is 0x0402 (1026), so
        /// another custom message needs the next unused offset to keep these values distinct.
        /// </summary>
        public const int WM_USER = 0x0400;
        public const int WM_RELOAD_TOPTEN = (WM_USER + 1);
        public const int WM_SLEUTHENGINE_TERMINATING = (WM_USER + 2);

        // ************************************************************
        // Some things are page specific, while others may be shared...
        // ************************************************************
        public const int COUNT_SELECTED_PAGES = 50;

        /// <summary>
        /// Stays null until CurrentApplicationVersion is assigned, because the constructor never
        /// sets it. It is independent of AppVersionString, which starts from a fixed literal.
        /// </summary>
        static System.Version    m_oCurrentApplicationVersion            = null;

        /// <summary>
        /// Length of the ChannelBand array that the constructor creates when OurChannelBands is
        /// null. CountChannelBands is reset to 0 in the same step.
        /// </summary>
        public const int MAX_CHANNEL_BANDS = 6;

        // ************************************************************
        // Real-time, max-hold and trace data
        // ************************************************************
        private static long[] s_ai64RealTimeFrequenciesHZ;
        /// <summary>
        /// This public field is the same storage that RealTimeSignalStrengthsDbm exposes, so a
        /// write through either name is seen through the other. ResetRealTime allocates it at
        /// MAX_RADIO_BUCKETS entries when it is null and fills every slot with -118.
        /// </summary>
        public static int[] s_aiRealTimeSignalStrengthsDbm;
        /// <summary>
        /// ResetRealTime sets this count to 0 together with the previous count, the suggested
        /// bucket count and the percent. The real-time arrays themselves keep their full
        /// 14000-entry length.
        /// </summary>
        private static int s_iRealTimeCount;
        private static int s_iRealTimePercent;
        private static int s_iPreviousRealTimeCount;
        private static int s_iRealTimeSuggestedNBuckets;
        /// <summary>
        /// This public field is the storage behind MaxHoldSignalStrengths. The constructor
        /// allocates it at 14000 entries when it is null, and ResetMaxHoldSignalStrengths writes
        /// -118 into every one of them.
        /// </summary>
        public static int[] s_aiMaxHoldSignalStrengths;
        /// <summary>
        /// Allocated at 14000 entries by the constructor, but none of the Reset methods writes into
        /// it, so its values persist across resets.
        /// </summary>
        private static long[] s_ai64MaxHoldFreqsHZ;

        /// <summary>
        /// These per-bucket trace arrays start null, and the constructor creates each one at
        /// MAX_RADIO_BUCKETS entries when it is still null. The exception is
        /// m_aiRoiBestRawSignalStrengths, which no code here allocates, so
        /// RoiBestRawSignalStrengths returns null until a caller assigns an array.
        /// </summary>
        private static int[] m_aiRawSignalStrengths;
        private static int[] m_aiBestRawSignalStrengths;
        private static int[] m_aiRoiRawSignalStrengths;
        private static int[] m_aiRoiBestRawSignalStrengths;
        private static int[] m_aiRoiMaxHoldSignalStrengths;
        private static int[] m_aiDeltaSignalStrengths;
        private static int[] m_aiSnapshotSignalStrengths;
        private static int[] m_aiThresholdTraceSignalStrengths;

        /// <summary>
        /// The ping holders follow a live/snapshot/charts pattern. The constructor creates only the
        /// live object and sets the snapshot and charts slots to null, so readers of the latter two
        /// must expect null until something assigns them.
        /// </summary>
        private static CalvaTro.Charts.PingResults m_oGaugePingResults;
        private static CalvaTro.Charts.PingResults m_oGaugePingResults_Snapshot;
        private static CalvaTro.Charts.PingResults m_oGaugePingResults_Charts;
        /// <summary>
        /// The scan holders use the same pattern as the ping trio. EagleScanResults has only a
        /// getter, so its object can be changed in place but never replaced; the snapshot and
        /// charts slots start null.
        /// </summary>
        private static CalvaTro.Charts.ScanResults m_oEagleScanResults;
        private static CalvaTro.Charts.ScanResults m_oEagleScanResults_Snapshot;
        private static CalvaTro.Charts.ScanResults m_oEagleScanResults_Charts;
        /// <summary>
        /// Unlike the other result groups, all six holders of this bucket-results type, including
        /// the three region-of-interest ones, get their own new object in the constructor. None of
        /// them is null after construction.
        /// </summary>
        private static CalvaTro.Charts.SignalHoundBucketResults m_oSignalHoundBucketResults_Current;
        private static CalvaTro.Charts.SignalHoundBucketResults m_oSignalHoundBucketResults_Snapshot;
        private static CalvaTro.Charts.SignalHoundBucketResults m_oSignalHoundBucketResults_Charts;
        private static CalvaTro.Charts.SignalHoundBucketResults m_oSignalHoundBucketResults_RoiCurrent;
        private static CalvaTro.Charts.SignalHoundBucketResults m_oSignalHoundBucketResults_RoiSnapshot;
        private static CalvaTro.Charts.SignalHoundBucketResults m_oSignalHoundBucketResults_RoiCharts;

        public const int RELATIVE_EXCHANGE_RATE_MIN = 0;
        public const int RELATIVE_EXCHANGE_RATE_MAX = 1;
        /// <summary>
        /// Each _PDBM constant is the positive magnitude of the _DBM value next to it: -115 and
        /// 115, -30 and 30, -118 and 118. Changing one member of a pair without the other leaves
        /// the pair inconsistent.
        /// </summary>
        public const int TARGET_BASELINE_DBM = -115;
        public const int TARGET_BASELINE_PDBM = 115;
        public const int TOUCHSTONE_CHARTS_MAX_DBM = -30;
        public const int TOUCHSTONE_CHARTS_MAX_PDBM = 30;
        /// <summary>
        /// This -118 value is the fill value used throughout the class. The constructor writes it
        /// into every monitored frequency and band strength, and ResetRealTime and the three
        /// Reset...SignalStrengths methods write it into every trace slot, so a freshly reset trace
        /// reads -118 everywhere rather than 0.
        /// </summary>
        public const int TOUCHSTONE_CHARTS_BASELINE_DBM = -118;
        public const int TOUCHSTONE_CHARTS_BASELINE_PDBM = 118;
        public const int RTLSDR_TARGET_BASELINE_DBM = -95;

        /// <summary>
        /// The three simple-bucket holders are never touched by the constructor, so they read null
        /// until a caller assigns them. This differs from the bucket holders of the next two types,
        /// which the constructor builds.
        /// </summary>
        private static CalvaTro.Charts.SimpleBucketResults m_oRFExplorerBucketResults_Current;
        private static CalvaTro.Charts.SimpleBucketResults m_oRFExplorerBucketResults_MaxHold;
        private static CalvaTro.Charts.SimpleBucketResults m_oRFExplorerBucketResults_Snapshot;
        /// <summary>
        /// The constructor creates the Current holder, while the Snapshot and Charts holders stay
        /// null until assigned. The comment above the matching properties describes the role of
        /// each slot.
        /// </summary>
        private static CalvaTro.Charts.BrizoBucketResults m_oBrizoBucketResults_Current;
        private static CalvaTro.Charts.BrizoBucketResults m_oBrizoBucketResults_Snapshot;
        private static CalvaTro.Charts.BrizoBucketResults m_oBrizoBucketResults_Charts;
        /// <summary>
        /// Each direction (client or server) and split (total, TCP, UDP) pairs a live holder with a
        /// _Charts slot. The constructor builds every live holder with capacity MAX_DATA_STREAMS
        /// (8) and sets every _Charts slot to null.
        /// </summary>
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oClientTotalDataStreamResults;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oClientTotalDataStreamResults_Charts;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oClientTCPDataStreamResults;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oClientTCPDataStreamResults_Charts;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oClientUDPDataStreamResults;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oClientUDPDataStreamResults_Charts;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oServerTotalDataStreamResults;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oServerTotalDataStreamResults_Charts;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oServerTCPDataStreamResults;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oServerTCPDataStreamResults_Charts;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oServerUDPDataStreamResults;
        private static CalvaTro.Charts.DataStreamResults_ThreadSafe m_oServerUDPDataStreamResults_Charts;

        /// <summary>
        /// Public fields with no initializer and no assignment anywhere in this class, so they are
        /// null until some caller creates them.
        /// </summary>
        public static Hashtable m_HashTable_BssidColors;
        public static Color[] m_aoAvailableColors;

        public static bool IsDesignMode
        {
            get { return s_bIsDesignMode; }
            set { s_bIsDesignMode = value; }
        }

        /// <summary>
        /// DemoMode and RealMode are two separate flags, and nothing here keeps them mutually
        /// exclusive. Both default to false, so either, neither or both may end up set.
        /// </summary>
        public static bool DoesCmdLineSpecifyDemoMode
        {
            get { return m_bDoesCmdLineSpecifyDemoMode; }
            set { m_bDoesCmdLineSpecifyDemoMode = value; }
        }

        public static bool DoesCmdLineSpecifyRealMode
        {
            get { return m_bDoesCmdLineSpecifyRealMode; }
            set { m_bDoesCmdLineSpecifyRealMode = value; }
        }

        // Minimum threshold value to apply when doing a baseline subtraction
        public static int MinimumBaselineThreshold
        {
            // The setter writes the public field MIN_BASELINE_THRESHOLD directly.
            // BaselineThreshold copied that field's value (7) only once, when the type was
            // initialized, so changing the minimum later does not move BaselineThreshold.
            set { MIN_BASELINE_THRESHOLD = value; }
            get { return MIN_BASELINE_THRESHOLD; }
        }

        // Minimum threshold value to apply when doing a baseline subtraction
        public static int MinimumBaselineThreshold_dBm
        {
            // Works like MinimumBaselineThreshold. The -129 default was copied once into
            // BaselineThreshold_dBm's backing field at type initialization, and later writes here
            // do not propagate to it.
            set { MIN_BASELINE_THRESHOLD_DBM = value; }
            get { return MIN_BASELINE_THRESHOLD_DBM; }
        }

        public static DebugLevel OurDebugLevel
        {
            // The value returned here drives IsDebugLevelEnabled and the early exit in
            // DbgView_PrintFileAndLineNumber. Its backing field s_eDebugLevel is also public, so
            // writes through either name reach the same value.
            get { return s_eDebugLevel; }
            set { s_eDebugLevel = value; }
        }

        public static bool DebugLogFile
        {
            get { return m_bDebugLogFile; }
            set { m_bDebugLogFile = value; }
        }

        public static Object SyncThreads
        {
            // The constructor creates this lock object as its very first step. Before Instance has
            // been read it is null, and lock(SyncThreads) on a null reference throws
            // ArgumentNullException.
            get { return m_syncThreads;  }
        }

        // ************************************************************
        // THIS SECTION REPRESENTS DATA THAT IS USED TO SYNC UP OBJECTS, BOTH CREATED AND UPDATED OBJECTS
        // ************************************************************

        // Device type
        public static DeviceType OurDeviceType
        {
            set { s_oDeviceType = value; }
            get { return s_oDeviceType; }
        }

        // Selected pages
        public static bool [] SelectedPages
        {
            set 
            { 
                // The setter replaces the whole array. The constructor then writes false to
                // indexes 0 to 49 through the getter, so an array shorter than
                // COUNT_SELECTED_PAGES assigned before Instance is first read would make that loop
                // throw IndexOutOfRangeException.
                s_aeSelectedPages = value; 
            }
            get 
            { 
                return s_aeSelectedPages; 
            }
        }

        // Which app is running
        public static WhichAppIsRunning ThisApp
        {
            // The DbgView_ methods read this value on every call to choose the name prefix they
            // write into the shared s_strAppName. A change therefore takes effect on the next log
            // line.
            get { return m_eWhichAppIsRunning; }
            set { m_eWhichAppIsRunning = value; }
        }

        // Current App version #, used to update start page
        public static string AppVersionString
        {
            // Starts from a fixed literal in its initializer and is not derived from
            // CurrentApplicationVersion; setting one never updates the other.
            set { m_strAppVersionString = value; }
            get { return m_strAppVersionString; }
        }

        static public System.Version CurrentApplicationVersion
        {
            set { m_oCurrentApplicationVersion = value; }
            get { return m_oCurrentApplicationVersion; }
        }

        // The current profiles directory
        public static string OurProfilesDirectory
        {
            // Both the field initializer and the constructor set this to the Profiles folder under
            // Application.StartupPath. A value assigned before Instance is first read is therefore
            // overwritten, unless the constructor returned early.
            set { m_strProfilesDirectory = value; }
            get { return m_strProfilesDirectory; }
        }

        // The current data directory
        public static string OurDataDirectory
        {
            // Follows the same overwrite rule as OurProfilesDirectory. The constructor also
            // creates this DataFiles folder on disk as its last setup step.
            set { m_strDataDirectory = value; }
            get { return m_strDataDirectory; }
        }

        public static DownConverterMode ThisDownConverterMode
        {
            set { m_eDownConverterMode = value; }
            get { return m_eDownConverterMode; }
        }

        // Number of channel bands
        public static int CountChannelBands
        {
            // The constructor resets this count to 0 whether or not OurChannelBands already
            // existed.
            set { m_iCountChannelBands = value; }
            get { return m_iCountChannelBands; }
        }

        // List of Channel Bands
        public static ChannelBand[] OurChannelBands
        {
            // The constructor builds six ChannelBand objects only when this array is null. An
            // array assigned beforehand is kept as it is, whatever its length.
            set { m_aChannelBands = value; }
            get { return m_aChannelBands; }
        }

        public static string ImportedPAWS4400XmlFile
        {
            set { m_strImportedPAWS4400XmlFile = value; }
            get { return m_strImportedPAWS4400XmlFile; }
        }

        public static MyIntDictionary GrowingListOfIMDCompatibleFrequencies
        {
            // The constructor creates the dictionary when it is null and then clears it. After
            // construction it is always empty, but it is the same object if one was assigned
            // earlier.
            set { m_oGrowingListOfIMDCompatibleFrequencies = value; }
            get { return m_oGrowingListOfIMDCompatibleFrequencies; }
        }

        public static CalcMode OurCalcMode
        {
            set { m_eCalcMode = value; }
            get { return m_eCalcMode; }
        }

        public static IntermodStrictness OurIMDStrictness
        {
            set { m_eIMDStrictness = value; }
            get { return m_eIMDStrictness; }
        }

        public static ArrayList ReservedFrequencies
        {
            // The backing fields of this list and the list properties below are public, so the
            // property and its m_arr... field are two names for one reference. The constructor
            // creates any list that is null and then clears it.
            set { m_arrReservedFrequencies = value; }
            get { return m_arrReservedFrequencies; }
        }

        public static ArrayList LockoutRanges
        {
            set { m_arrLockoutRanges = value; }
            get { return m_arrLockoutRanges; }
        }

        public static ArrayList DTVLockoutChannels
        {
            set { m_arrDTVLockoutChannels = value; }
            get { return m_arrDTVLockoutChannels; }
        }

        public static ArrayList RegularFreqSet
        {
            set { m_arrRegularFreqSet = value; }
            get { return m_arrRegularFreqSet; }
        }

        public static ArrayList SmartFreqSet_ClassA
        {
            set { m_arrSmartFreqSet_ClassA = value; }
            get { return m_arrSmartFreqSet_ClassA; }
        }

        public static ArrayList SmartFreqSet_ClassB
        {
            set { m_arrSmartFreqSet_ClassB = value; }
            get { return m_arrSmartFreqSet_ClassB; }
        }

        public static ArrayList SmartFreqSet_ClassC
        {
            set { m_arrSmartFreqSet_ClassC = value; }
            get { return m_arrSmartFreqSet_ClassC; }
        }

        public static ArrayList SmartFreqSet_ClassD
        {
            set { m_arrSmartFreqSet_ClassD = value; }
            get { return m_arrSmartFreqSet_ClassD; }
        }

        public static bool DoWeHaveAFrequencySetToWorkWith
        {
            set { s_bDoWeHaveAFrequencySetToWorkWith = value; }
            get { return s_bDoWeHaveAFrequencySetToWorkWith; }
        }

        // The frequencies of the last full trace, kept for the lockout regions when the span changes.
        public static long[] RawFrequencyValues { get; set; }

        public static long   [] RealTimeFrequenciesHZ
        {
            // ResetRealTime allocates and zeroes this array, not the constructor directly. The
            // reset loop always runs 14000 times and only allocates when the field is null, so an
            // assigned replacement shorter than MAX_RADIO_BUCKETS makes the next ResetRealTime
            // throw IndexOutOfRangeException.
            set { s_ai64RealTimeFrequenciesHZ = value; }
            get { return s_ai64RealTimeFrequenciesHZ; }
        }
        public static int [] RealTimeSignalStrengthsDbm
        {
            set 
            { 
                // Replacing the array here also changes what the public field
                // s_aiRealTimeSignalStrengthsDbm refers to, because both are the same field. The
                // ResetRealTime length rule applies to the new array.
                s_aiRealTimeSignalStrengthsDbm = value; 
            }
            get 
            { 
                return s_aiRealTimeSignalStrengthsDbm; 
            }
        }
        public static int RealTimeCount
        {
            set { s_iRealTimeCount = value; }
            get { return s_iRealTimeCount; }
        }
        public static int RealTimePercent
        {
            set { s_iRealTimePercent = value; }
            get { return s_iRealTimePercent; }
        }
        public static int PreviousRealTimeCount
        {
            set { s_iPreviousRealTimeCount = value; }
            get { return s_iPreviousRealTimeCount; }
        }
        public static int RealTimeSuggestedNBuckets
        {
            set { s_iRealTimeSuggestedNBuckets = value; }
            get { return s_iRealTimeSuggestedNBuckets; }
        }

        // Maximum-Hold Graphing
        public static int [] MaxHoldSignalStrengths
        {
            set 
            { 
                // A replacement array must hold at least MAX_RADIO_BUCKETS entries, because
                // ResetMaxHoldSignalStrengths writes all 14000 indexes through this property.
                s_aiMaxHoldSignalStrengths = value; 
            }
            get 
            { 
                return s_aiMaxHoldSignalStrengths; 
            }
        }
        public static long[] MaxHoldFreqsHZ
        {
            set { s_ai64MaxHoldFreqsHZ = value; }
            get { return s_ai64MaxHoldFreqsHZ; }
        }

        public static long [] DTVChannels_LowEdgeMHz
        {
            // The constructor rebuilds this table with 100 slots and whole-megahertz lower edges;
            // only indexes 0 to 69 are set. For example, index 14 holds 470 and index 69 holds
            // 800.
            set { m_ai64LowEdgeMHz = value; }
            get { return m_ai64LowEdgeMHz; }
        }

        public static long[] DTVChannels_UpperEdgeMHz
        {
            // Each entry from index 2 onward is its lower edge plus 6. For example, index 14 gives
            // 470 + 6 = 476 and index 69 gives 806, while indexes 0 and 1 hold 0 in both tables.
            set { m_ai64UpperEdgeMHz = value; }
            get { return m_ai64UpperEdgeMHz; }
        }

        public static string OurStartupPath
        {
            set { m_strOurStartupPath = value;}
            get { return m_strOurStartupPath;}
        }

        public static string OurDatafilesPath
        {
            set { m_strOurDatafilesPath = value; }
            get { return m_strOurDatafilesPath; }
        }

        public static bool RunInSimulationMode
        {
            set { m_bRunInSimulationMode = value; }
            get { return m_bRunInSimulationMode; }
        }

        public static bool WasStopButtonPressed
        {
            set { m_bWasStopButtonPressed = value; }
            get { return m_bWasStopButtonPressed; }
        }

        public static bool IsClearWavesForRackPro
        {
            set { m_bIsClearWavesForRackPro = value; }
            get { return m_bIsClearWavesForRackPro; }
        }

        public static int DEFAULT_FREQ_SPECTRUM_STEPS = 111;
        public static int FreqSpectrumSteps
        {
            get { return m_iFreqSpectrumSteps; }
            set { m_iFreqSpectrumSteps = value; }
        }

        public static long RTL2832U_MIN_FREQ
        {
            set { m_iRTL2832U_MIN_FREQ = value; }
            get { return m_iRTL2832U_MIN_FREQ; }
        }

        public static long RTL2832U_MAX_FREQ
        {
            set { m_iRTL2832U_MAX_FREQ = value; }
            get { return m_iRTL2832U_MAX_FREQ; }
        }

        public static long PAWS4400_MIN_FREQ
        {
            // 4400000000 exceeds int.MaxValue (2147483647), which is why these frequency limits
            // are long; an int would not hold this default.
            set { m_iPAWS4400_MIN_FREQ = value; }
            get { return m_iPAWS4400_MIN_FREQ; }
        }

        public static long PAWS4400_MAX_FREQ
        {
            set { m_iPAWS4400_MAX_FREQ = value; }
            get { return m_iPAWS4400_MAX_FREQ; }
        }

        public static float SpectrumTrace_StartFrequency
        {
            // Stored as float, whose spacing near 470000000 is 32. The default 470000000 is exact,
            // but a value such as 470000010 is stored as 470000000, so close frequencies can
            // collapse to one stored value.
            set { m_fSpectrumTrace_StartFrequency = value; }
            get { return m_fSpectrumTrace_StartFrequency; }
        }

        public static float SpectrumTrace_EndFrequency
        {
            // The default 700000000 is exactly representable, since float spacing between 2^29 and
            // 2^30 is 64 and 700000000 / 64 = 10937500. With the default start this gives a
            // 230000000 span.
            set { m_fSpectrumTrace_EndFrequency = value; }
            get { return m_fSpectrumTrace_EndFrequency; }
        }

        public static long NBucketsThisTrace
        {
            set { m_i64NBucketsThisTrace = value; }
            get { return m_i64NBucketsThisTrace; }
        }

        public static float SpectrumTrace_RoiStartFrequency
        {
            // Both ROI edges default to 0, so the region of interest is empty until start and end
            // are set; the constructor comment notes that it must lie within the scan range.
            set { m_fSpectrumTrace_RoiStartFrequency = value; }
            get { return m_fSpectrumTrace_RoiStartFrequency; }
        }

        public static float SpectrumTrace_RoiEndFrequency
        {
            set { m_fSpectrumTrace_RoiEndFrequency = value; }
            get { return m_fSpectrumTrace_RoiEndFrequency; }
        }

        public const int MAX_RADIO_BUCKETS = 14000; // When we test saving and loading from the using the CW spectrum sweep profile, we see
                                                    // default values used by RTL-SDRs and PAWS are coming to about 13.15k buckets, so 14.00k buckets declared
        public const int MIN_RADIO_BUCKETS = 50;
        /// <summary>
        /// Both scanned-frequency buffers start null and are allocated at 14000 floats only when
        /// the constructor finds them still null. An array assigned before Instance is first read
        /// is kept, and the float spacing noted for SpectrumTrace_StartFrequency applies to each
        /// entry.
        /// </summary>
        static float[] m_afSpectrumTrace_ScannedFrequencies = null;
        static float[] m_afSpectrumTrace_RoiScannedFrequencies = null;

        public static float[] SpectrumTrace_ScannedFrequencies
        {
            set { m_afSpectrumTrace_ScannedFrequencies = value; }
            get { return m_afSpectrumTrace_ScannedFrequencies; }
        }

        public static float[] SpectrumTrace_RoiScannedFrequencies
        {
            set { m_afSpectrumTrace_RoiScannedFrequencies = value; }
            get { return m_afSpectrumTrace_RoiScannedFrequencies; }
        }

        // ################################################################################################################
        // ############################################ START DYNAMIC PROPERTIES DECLARATIONS  ############################
        // ################################################################################################################

        public static int FullPointsPerScan
        {
            get { return m_iFullPointsPerScan; }
            set { m_iFullPointsPerScan = value; }
        }

        public static long StepSizeHz
        {
            set { m_i64StepSizeHz = value; }
            get { return m_i64StepSizeHz; }
        }

        public static int RoiPointsPerScan
        {
            get { return m_iRoiPointsPerScan; }
            set { m_iRoiPointsPerScan = value; }
        }

        public static int BaselineThreshold
        {
            // Starts at 7, copied once from MIN_BASELINE_THRESHOLD at type initialization. The two
            // values then vary independently.
            get { return m_iBaselineThreshold; }
            set { m_iBaselineThreshold = value; }
        }

        public static int BaselineThreshold_dBm
        {
            // Starts at -129, copied once from MIN_BASELINE_THRESHOLD_DBM at type initialization,
            // and is not re-synchronised when MinimumBaselineThreshold_dBm changes.
            get { return m_iBaselineThreshold_dBm; }
            set { m_iBaselineThreshold_dBm = value; }
        }

        public static bool SubtractBaselineThreshold
        {
            get { return m_bSubtractBaselineThreshold; }
            set { m_bSubtractBaselineThreshold = value; }
        }

        // For running averages calculations
        public static int ScansToAverage
        {
            set { m_iScansToAverage = value; }
            get { return m_iScansToAverage; }
        }

        // White space threshold value.
        public static int WhiteSpaceThreshold
        {
            set { m_iWhiteSpaceThreshold = value; }
            get { return m_iWhiteSpaceThreshold; }
        }

        // Show whitespaces true/false
        public static bool ShowWhiteSpaces
        {
            set { m_bShowWhiteSpaces = value; }
            get { return m_bShowWhiteSpaces; }
        }

        // History tracker - value
        public static int HistoryTracker
        {
            set { m_iHistoryTracker = value; }
            get { return m_iHistoryTracker; }
        }

        public static bool HasScanOfficiallyBegun
        {
            set { m_bHasScanOfficiallyBegun = value; }
            get { return m_bHasScanOfficiallyBegun; }
        }

        public static int AttenuationSetting
        {
            set { m_iAttenuationSetting = value; }
            get { return m_iAttenuationSetting; }
        }

        public static bool NoTextHotSpot
        {
            set { m_bNoTextHotSpot = value; }
            get { return m_bNoTextHotSpot; }
        }

        public static bool NoChartLabels
        {
            set { m_bNoChartLabels = value; }
            get { return m_bNoChartLabels; }
        }

        public static int ScanBaselineValue_dBm
        {
            set { m_iScanBaselineValue_dBm = value; }
            get { return m_iScanBaselineValue_dBm; }
        }

        public static bool FastScanOnlyMode
        {
            set { s_bFastScanOnlyMode = value; }
            get { return s_bFastScanOnlyMode; }
        }

        public static bool MonitoredFrequenciesMode
        {
            set { s_bMonitoredFrequenciesMode = value; }
            get { return s_bMonitoredFrequenciesMode; }
        }

        public static bool MonitoredBandsMode
        {
            set { s_bMonitoredBandsMode = value; }
            get { return s_bMonitoredBandsMode; }
        }

        public static bool NetDiscoveryMode
        {
            set { s_bNetDiscoveryMode = value; }
            get { return s_bNetDiscoveryMode; }
        }

        // Logging-mode variables
        public static bool LoggingMode
        {
            set { s_bLoggingMode = value; }
            get { return s_bLoggingMode; }
        }

        public static int Percent_ProgressScanning
        {
            // The backing field is volatile, so a value written by a worker thread is visible to
            // the UI thread on its next read without a lock. A read-modify-write through this
            // property is still two separate steps.
            set { m_iPercent_ProgressScanning = value; }
            get { return m_iPercent_ProgressScanning; }
        }

        public static int Count_UpdateTraces_WithReference
        {
            set { s_iCount_UpdateTraces_WithReference = value; }
            get { return s_iCount_UpdateTraces_WithReference; }
        }

        public static int [] RawSignalStrengths
        {
            set { m_aiRawSignalStrengths = value; }
            get { return m_aiRawSignalStrengths; }
        }

        public static int [] BestRawSignalStrengths
        {
            set { m_aiBestRawSignalStrengths = value; }
            get { return m_aiBestRawSignalStrengths; }
        }

        /// <summary>
        /// The constructor allocates this array at 14000 entries. Its sibling
        /// RoiBestRawSignalStrengths gets no allocation, so callers of that property must expect
        /// null.
        /// </summary>
        public static int [] RoiRawSignalStrengths
        {
            set { m_aiRoiRawSignalStrengths = value; }
            get { return m_aiRoiRawSignalStrengths; }
        }

        public static int [] RoiBestRawSignalStrengths
        {
            set { m_aiRoiBestRawSignalStrengths = value; }
            get { return m_aiRoiBestRawSignalStrengths; }
        }

        public static int [] RoiMaxHoldSignalStrengths
        {
            set 
            { 
                // A replacement array must hold at least MAX_RADIO_BUCKETS entries, because
                // ResetRoiMaxHoldSignalStrengths writes all 14000 indexes.
                m_aiRoiMaxHoldSignalStrengths = value; 
            }
            get 
            { 
                return m_aiRoiMaxHoldSignalStrengths; 
            }
        }

        public static int[] DeltaSignalStrengths
        {
            set 
            { 
                // The constructor allocates this delta array at 14000 entries, but no Reset method
                // refills it, so it keeps its last contents across resets.
                m_aiDeltaSignalStrengths = value; 
            }
            get 
            { 
                return m_aiDeltaSignalStrengths; 
            }
        }

        public static int [] SnapshotSignalStrengths
        {
            set 
            { 
                m_aiSnapshotSignalStrengths = value; 
            }
            get 
            { 
                return m_aiSnapshotSignalStrengths; 
            }
        }

        public static int [] ThresholdTraceSignalStrengths
        {
            set 
            { 
                // ResetThresholdTraceSignalStrengths writes -118 into all 14000 indexes through
                // this property, so any replacement needs at least that many entries.
                m_aiThresholdTraceSignalStrengths = value; 
            }
            get 
            { 
                return m_aiThresholdTraceSignalStrengths; 
            }
        }

        /// <summary>
        /// Unlike the trace buffers, these monitored-frequency arrays are recreated by the
        /// constructor without a null check. Anything assigned before Instance is first read is
        /// discarded.
        /// </summary>
        static int [] m_aiMonitoredFrequenciesRawSignalStrengths = null;
        static int [] m_aiMonitoredFrequenciesRawMaxHolds = null;
        static CalvaTro.Charts.MonitoredFrequency [] m_aoMonitoredFrequencies = null;

        public static CalvaTro.Charts.MonitoredFrequency [] MonitoredFrequencies
        {
            set 
            { 
                // The setter copies each of the 160 element references into the existing array
                // rather than swapping the array. The caller's array must therefore have at least
                // MAX_MONITORED_FREQUENCIES entries, and references held to the original array
                // keep seeing the new elements.
                for (int i = 0; i < MAX_MONITORED_FREQUENCIES; i++)
                {
                    m_aoMonitoredFrequencies[i] = value[i];
                }
            }
            // Returns the live shared array, so changing an element's fields through it changes
            // the global state directly.
            get { return m_aoMonitoredFrequencies; }
        }

        public static int [] MonitoredFrequenciesRawSignalStrengths
        {
            set { m_aiMonitoredFrequenciesRawSignalStrengths = value; }
            get { return m_aiMonitoredFrequenciesRawSignalStrengths; }
        }

        public static int [] MonitoredFrequenciesRawMaxHolds
        {
            // Filled with -118 by the constructor. ResetMaxHoldSignalStrengths resets each
            // MonitoredFrequency object's m_iMaxHold instead of this array, so the two can
            // diverge.
            set { m_aiMonitoredFrequenciesRawMaxHolds = value; }
            get { return m_aiMonitoredFrequenciesRawMaxHolds; }
        }

        public static int AlertThresholdForMonitoredFrequencies
        {
            // Defaults to 128, the same value as AlertThresholdForMonitoredBands, but the two are
            // separate fields and changing one leaves the other as it was.
            set { m_iAlertThresholdForMonitoredFrequencies = value; }
            get { return m_iAlertThresholdForMonitoredFrequencies; }
        }

        static int [] m_aiMonitoredBandsRawSignalStrengths = null;
        /// <summary>
        /// The constructor recreates the bands array unconditionally, giving each of the 160 slots
        /// a new object with 0 start and end frequencies, an empty name and IsEnabled false.
        /// </summary>
        static CalvaTro.Charts.MonitoredBand [] m_aoMonitoredBands = null;

        public static CalvaTro.Charts.MonitoredBand [] MonitoredBands
        {
            set 
            { 
                // The setter copies 160 element references in place, as the MonitoredFrequencies
                // setter does, so the supplied array needs at least MAX_MONITORED_BANDS entries.
                for (int i = 0; i < MAX_MONITORED_BANDS; i++)
                {
                    m_aoMonitoredBands[i] = value[i];
                }
            }
            get { return m_aoMonitoredBands; }
        }

        public static int [] MonitoredBandsRawSignalStrengths
        {
            set { m_aiMonitoredBandsRawSignalStrengths = value; }
            get { return m_aiMonitoredBandsRawSignalStrengths; }
        }

        public static int AlertThresholdForMonitoredBands
        {
            set { m_iAlertThresholdForMonitoredBands = value; }
            get { return m_iAlertThresholdForMonitoredBands; }
        }

        public static bool ROI_IsMaximaTraceVisible
        {
            // All five trace-visibility flags default to true, and each is an independent field
            // with no coupling between ROI and full-span traces.
            set { m_bROI_IsMaximaTraceVisible = value; }
            get { return m_bROI_IsMaximaTraceVisible; }
        }

        public static bool ROI_IsDeltaTraceVisible
        {
            set { m_bROI_IsDeltaTraceVisible = value; }
            get { return m_bROI_IsDeltaTraceVisible; }
        }

        public static bool FULL_IsMaximaTraceVisible
        {
            set { m_bFULL_IsMaximaTraceVisible = value; }
            get { return m_bFULL_IsMaximaTraceVisible; }
        }

        public static bool FULL_IsDeltaTraceVisible
        {
            set { m_bFULL_IsDeltaTraceVisible = value; }
            get { return m_bFULL_IsDeltaTraceVisible; }
        }

        public static bool IsReferenceTraceVisible
        {
            set { m_bIsReferenceTraceVisible = value; }
            get { return m_bIsReferenceTraceVisible; }
        }


        public static int Count_SpectrumFrequencies
        {
            set { m_iCount_SpectrumFrequencies = value; }
            get { return m_iCount_SpectrumFrequencies; }
        }

        public static int Resolution
        {
            // Resolution and RoiResolution both default to 350000 but are separate fields; nothing
            // here keeps them equal.
            get { return m_iResolution; }
            set { m_iResolution = value; }
        }

        public static int RoiResolution
        {
            get { return m_iRoiResolution; }
            set { m_iRoiResolution = value; }
        }

        public static int NBuckets
        {
            get { return m_iNBuckets; }
            set { m_iNBuckets = value; }
        }

        public static CalvaTro.Charts.BestChannelResults [] BestChannelResults
        {
            // The array comes from a field initializer sized IsmBand.COUNT_WIFICHANNELS_24X_5X,
            // and the constructor fills every slot using that same count, so indexes line up. The
            // setter replaces the whole array.
            set { m_aoBestChannelResults = value; }
            get { return m_aoBestChannelResults; }
        }

        public static uint BestChannelElapsedTimeMSecs
        {
            set { m_uiBestChannelElapsedTimeMsecs = value; }
            get { return m_uiBestChannelElapsedTimeMsecs; }
        }

        public static bool [] CheckedChannels
        {
            // Getter only: callers can change entries in place but cannot replace the array. The
            // constructor sets every entry to true over the same IsmBand count that sized it.
            get { return m_abCheckedChannels; }
        }

        public static long CalibStartFreq
        {
            set { m_iCalibStartFreq = value; }
            get { return m_iCalibStartFreq; }
        }

        public static long CalibEndFreq
        {
            set { m_iCalibEndFreq = value; }
            get { return m_iCalibEndFreq; }
        }

        public static TypeOfWirelessDevice TypeOfHomeRFDevice
        {
            set { m_eTypeOfHomeRFDevice = value; }
            get { return m_eTypeOfHomeRFDevice; }
        }

        public static CalvaTro.Charts.PingResults GaugePingResults
        {
            // Getter only, backed by an object created in the constructor. It is null before
            // Instance is first read and cannot be replaced afterwards, only mutated.
            get { return m_oGaugePingResults; }
        }

        public static CalvaTro.Charts.PingResults GaugePingResults_Snapshot
        {
            set { m_oGaugePingResults_Snapshot = value; }
            get { return m_oGaugePingResults_Snapshot; }
        }

        public static CalvaTro.Charts.PingResults GaugePingResults_Charts
        {
            set { m_oGaugePingResults_Charts = value; }
            get { return m_oGaugePingResults_Charts; }
        }

        public static uint OptimalPingRateBytesPerSec
        {
            set { m_OPTIMAL_PING_RATE_BYTESPERSEC = value; }
            // MaxYScaleMbps was computed from this field's initial value only once: 250000 * 8 /
            // 1000000 = 2. Later writes here do not update it.
            get { return m_OPTIMAL_PING_RATE_BYTESPERSEC; }
        }

        public static uint OptimalPingRateMBPS
        {
            set { m_OPTIMAL_PING_RATE_MBPS = value; }
            get { return m_OPTIMAL_PING_RATE_MBPS; }
        }

        public static uint MaxYScaleMbps
        {
            set { m_uiMaxYScaleMbps = value; }
            get { return m_uiMaxYScaleMbps; }
        }

        public static string[] ConnectionNamesOf80211Adapters
        {
            set
            { 
                // The backing array is created with MAX_WIFI_CONNECTIONS (13) entries, and the
                // constructor writes an empty string into each of those 13 through the getter. A
                // shorter replacement assigned earlier would make that loop throw.
                m_astrConnectionNamesOf80211Adapters = value;
            }
            get
            {
                return m_astrConnectionNamesOf80211Adapters;
            }
        }
        public static uint Count_80211Adapters
        {
            set { m_uiCount_80211Adapters = value; }
            get { return m_uiCount_80211Adapters; }
        }

        /// <summary>
        /// This option controls the packet size used for sending ping packets and for receiving 
        /// replies from ping targets. It is set to 32k.
        /// </summary>
        public static uint PacketSizePerIteration
        {
            set { m_uiPacketSizePerIteration = value; }
            get { return m_uiPacketSizePerIteration; }
        }

        /// <summary>
        /// This option controls how many ping packets are sent per iteration.
        /// It is set to 1 meaning one cycle per sample.
        /// </summary>
        public static uint LoopsPerIteration
        {
            set { m_uiLoopsPerIteration = value; }
            get { return m_uiLoopsPerIteration; }
        }

        /// <summary>
        /// This option controls the amount of time to wait before moving onto the 
        /// next ping packet that is sent or before giving up on waiting for a 
        /// reply from that packet. It is set to 1000 meaning 1 second. 
        /// </summary>
        public static uint MaxPingDelayMsec
        {
            set { m_uiMaxPingDelayMsec = value; }
            get { return m_uiMaxPingDelayMsec; }
        }

        static string m_strWhatToDoWithWZCService = "stop";
        public static string WhatToDoWithWZCService
        {
            set { m_strWhatToDoWithWZCService = value; }
            get { return m_strWhatToDoWithWZCService; }
        }

        // Charting Eagle Data
        public static CalvaTro.Charts.ScanResults EagleScanResults
        {
            // Getter only; the constructor creates this scan-results object, so it is null until
            // Instance is read and stays the same object after that.
            get { return m_oEagleScanResults; }
        }

        public static CalvaTro.Charts.ScanResults EagleScanResults_Snapshot
        {
            set { m_oEagleScanResults_Snapshot = value; }
            get { return m_oEagleScanResults_Snapshot; }
        }

        public static CalvaTro.Charts.ScanResults EagleScanResults_Charts
        {
            set { m_oEagleScanResults_Charts = value; }
            get { return m_oEagleScanResults_Charts; }
        }

        public static uint BaselineTransmissionRate_24X
        {
            // Default rates are 120000 for 2.4x and 720000 for 5x, a factor of six. Each can be
            // set independently.
            set { m_BASELINE_TRANSMISSION_RATE_24X = value; }
            get { return m_BASELINE_TRANSMISSION_RATE_24X; }
        }

        public static uint BaselineTransmissionRate_5X
        {
            set { m_BASELINE_TRANSMISSION_RATE_5X = value; }
            get { return m_BASELINE_TRANSMISSION_RATE_5X; }
        }
        public static RadioMode CurrentRadioMode
        {
            set { m_eCurrentRadioMode = value; }
            get { return m_eCurrentRadioMode; }
        }

        public static string MacAddressUsedByWifiEagle
        {
            set { m_strMacAddressUsedByWifiEagle = value; }
            get { return m_strMacAddressUsedByWifiEagle; }
        }

        public static string DeviceGuidUsedByWifiEagle
        {
            set { m_strDeviceGuidUsedByWifiEagle = value; }
            get { return m_strDeviceGuidUsedByWifiEagle; }
        }

        public static string MacAddressUsedByWifiProfiler
        {
            set { m_strMacAddressUsedByWifiProfiler = value; }
            get { return m_strMacAddressUsedByWifiProfiler; }
        }

        public static string DeviceGuidUsedByWifiProfiler
        {
            set { m_strDeviceGuidUsedByWifiProfiler = value; }
            get { return m_strDeviceGuidUsedByWifiProfiler; }
        }

        public static string MacAddressUsedByWifiScope
        {
            set { m_strMacAddressUsedByWifiScope = value; }
            get { return m_strMacAddressUsedByWifiScope; }
        }

        public static string DeviceGuidUsedByWifiScope
        {
            set { m_strDeviceGuidUsedByWifiScope = value; }
            get { return m_strDeviceGuidUsedByWifiScope; }
        }

        public static bool IsTestOnlyLicenseKey
        {
            set { s_bIsTestOnlyLicenseKey = value; }
            get { return s_bIsTestOnlyLicenseKey; }
        }

        public static bool UsingSignalHoundDevice
        {
            // The two device flags are separate, both default to false, and nothing here prevents
            // both being set.
            set { s_bUsingSignalHoundDevice = value; }
            get { return s_bUsingSignalHoundDevice; }
        }

        public static bool UsingRtlSdrDevice
        {
            set { s_bUsingRtlSdrDevice = value; }
            get { return s_bUsingRtlSdrDevice; }
        }

        public static CalvaTro.Charts.SignalHoundBucketResults SignalHoundBucketResults_Current
        {
            // The constructor gives all six holders in this group their own new objects, so unlike
            // the other Snapshot and Charts slots these are not null after construction.
            set { m_oSignalHoundBucketResults_Current = value; }
            get { return m_oSignalHoundBucketResults_Current; }
        }

        public static CalvaTro.Charts.SignalHoundBucketResults SignalHoundBucketResults_Snapshot
        {
            set { m_oSignalHoundBucketResults_Snapshot = value; }
            get { return m_oSignalHoundBucketResults_Snapshot; }
        }

        public static CalvaTro.Charts.SignalHoundBucketResults SignalHoundBucketResults_Charts
        {
            set { m_oSignalHoundBucketResults_Charts = value; }
            get { return m_oSignalHoundBucketResults_Charts; }
        }

        public static CalvaTro.Charts.SignalHoundBucketResults SignalHoundBucketResults_RoiCurrent
        {
            set { m_oSignalHoundBucketResults_RoiCurrent = value; }
            get { return m_oSignalHoundBucketResults_RoiCurrent; }
        }

        public static CalvaTro.Charts.SignalHoundBucketResults SignalHoundBucketResults_RoiSnapshot
        {
            set { m_oSignalHoundBucketResults_RoiSnapshot = value; }
            get { return m_oSignalHoundBucketResults_RoiSnapshot; }
        }

        public static CalvaTro.Charts.SignalHoundBucketResults SignalHoundBucketResults_RoiCharts
        {
            set { m_oSignalHoundBucketResults_RoiCharts = value; }
            get { return m_oSignalHoundBucketResults_RoiCharts; }
        }

        // Charting RFExplorer Data
        public static CalvaTro.Charts.SimpleBucketResults RFExplorerBucketResults_Current
        {
            // The constructor never assigns these three holders, so they are null until set by a
            // caller.
            set { m_oRFExplorerBucketResults_Current = value; }
            get { return m_oRFExplorerBucketResults_Current; }
        }

        public static CalvaTro.Charts.SimpleBucketResults RFExplorerBucketResults_MaxHold
        {
            set { m_oRFExplorerBucketResults_MaxHold = value; }
            get { return m_oRFExplorerBucketResults_MaxHold; }
        }

        public static CalvaTro.Charts.SimpleBucketResults RFExplorerBucketResults_Snapshot
        {
            set { m_oRFExplorerBucketResults_Snapshot = value; }
            get { return m_oRFExplorerBucketResults_Snapshot; }
        }

        public static KryptonForm MainForm
        {
            // Null until a caller stores the main form.
            set { s_oMainForm = value; }
            get { return s_oMainForm; }
        }

        // ##############################################################################################################
        // #################### BEGIN Brizo Code Add
        // ##############################################################################################################
        public static int MAX_BRIZO_BUCKETS = 100;

        // 'Current' is where all our up to data data goes in, and it's the data the program currently looks at
        // 'Shapshot' is where you put static data and it's what the program shows w/o changing in real time
        // 'Charts' is where you put derived values geared specifically for plotting -- or this value may be a cumulative sum (of sorts)
        public static CalvaTro.Charts.BrizoBucketResults BrizoBucketResults_Current
        {
            // The constructor creates the Current holder and leaves Snapshot and Charts null, so
            // readers of those two must handle null.
            set { m_oBrizoBucketResults_Current = value; }
            get { return m_oBrizoBucketResults_Current; }
        }

        public static CalvaTro.Charts.BrizoBucketResults BrizoBucketResults_Snapshot
        {
            set { m_oBrizoBucketResults_Snapshot = value; }
            get { return m_oBrizoBucketResults_Snapshot; }
        }

        public static CalvaTro.Charts.BrizoBucketResults BrizoBucketResults_Charts
        {
            set { m_oBrizoBucketResults_Charts = value; }
            get { return m_oBrizoBucketResults_Charts; }
        }
        // ##############################################################################################################
        // #################### END Brizo Code Add
        // ##############################################################################################################

        public static uint BaselineTimeDelay_24X
        {
            // Default delays are 15 and 200 for 2.4x and 20 and 320 for 5x, so the worst-case
            // values are about 13 times and exactly 16 times their baselines.
            set { m_BASELINE_TIME_DELAY_24X = value; }
            get { return m_BASELINE_TIME_DELAY_24X; }
        }

        public static uint WorstTimeDelay_24X
        {
            set { m_WORST_TIME_DELAY_24X = value; }
            get { return m_WORST_TIME_DELAY_24X; }
        }

        public static uint BaselineTimeDelay_5X
        {
            set { m_BASELINE_TIME_DELAY_5X = value; }
            get { return m_BASELINE_TIME_DELAY_5X; }
        }

        public static uint WorstTimeDelay_5X
        {
            set { m_WORST_TIME_DELAY_5X = value; }
            get { return m_WORST_TIME_DELAY_5X; }
        }

        // Max # of data streams supported
        public static int MAX_DATA_STREAMS = 8;

        //--- START WifiAdapterGauge declarations
        public static int MAX_WIFIGAUGE_DEVICES = 5;
        //--- END WifiAdapterGauge declarations

        //--- START Veralink declarations
        public static int MAX_VERALINK_DEVICES = 1;
        //--- END Veralink declarations

        //--- START WifiProfiler declarations
        public static int MAX_PROFILER24X_CHANNELS = 13;
        public static int MAX_PROFILER5X_CHANNELS = 9;
        //--- END WifiProfiler declarations

        //--- START WifiEagle declarations
        public static int MAX_EAGLE24x_CHANNELS = 13;
        public static int MAX_EAGLE5x_CHANNELS = 19;
        public static int MAX_EAGLE_DBX_CHANNELS = 36;
        /// <summary>
        /// Sizes the connection-name array in its initializer and bounds the constructor loop that
        /// fills it. Because static initializers run in textual order, this field is set before
        /// that array is created further down.
        /// </summary>
        public static int MAX_WIFI_CONNECTIONS = 13;
        public static int MAX_SCANNED_BANDS = 13;
        //--- END WifiEagle declarations

        // Client data streaming results
        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ClientTotalDataStreamResults
        {
            // The constructor creates this holder with MAX_DATA_STREAMS (8) capacity, while its
            // _Charts partner stays null until assigned.
            set { m_oClientTotalDataStreamResults = value; }
            get { return m_oClientTotalDataStreamResults; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ClientTotalDataStreamResults_Charts
        {
            set { m_oClientTotalDataStreamResults_Charts = value; }
            get { return m_oClientTotalDataStreamResults_Charts; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ClientTCPDataStreamResults
        {
            set { m_oClientTCPDataStreamResults = value; }
            get { return m_oClientTCPDataStreamResults; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ClientTCPDataStreamResults_Charts
        {
            set { m_oClientTCPDataStreamResults_Charts = value; }
            get { return m_oClientTCPDataStreamResults_Charts; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ClientUDPDataStreamResults
        {
            set { m_oClientUDPDataStreamResults = value; }
            get { return m_oClientUDPDataStreamResults; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ClientUDPDataStreamResults_Charts
        {
            set { m_oClientUDPDataStreamResults_Charts = value; }
            get { return m_oClientUDPDataStreamResults_Charts; }
        }

        // Server data streaming results
        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ServerTotalDataStreamResults
        {
            set { m_oServerTotalDataStreamResults = value; }
            get { return m_oServerTotalDataStreamResults; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ServerTotalDataStreamResults_Charts
        {
            set { m_oServerTotalDataStreamResults_Charts = value; }
            get { return m_oServerTotalDataStreamResults_Charts; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ServerTCPDataStreamResults
        {
            set { m_oServerTCPDataStreamResults = value; }
            get { return m_oServerTCPDataStreamResults; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ServerTCPDataStreamResults_Charts
        {
            set { m_oServerTCPDataStreamResults_Charts = value; }
            get { return m_oServerTCPDataStreamResults_Charts; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ServerUDPDataStreamResults
        {
            set { m_oServerUDPDataStreamResults = value; }
            get { return m_oServerUDPDataStreamResults; }
        }

        public static CalvaTro.Charts.DataStreamResults_ThreadSafe ServerUDPDataStreamResults_Charts
        {
            set { m_oServerUDPDataStreamResults_Charts = value; }
            get { return m_oServerUDPDataStreamResults_Charts; }
        }

        public static int PdfChartWidth
        {
            set { m_iPdfChartWidth = value; }
            get { return m_iPdfChartWidth; }
        }

        public static int PdfChartHeight
        {
            set { m_iPdfChartHeight = value; }
            get { return m_iPdfChartHeight; }
        }
        /// <summary>
        /// These initializers appear after the properties that use them, but static initialization
        /// completes before any property is read, so both start at 580 by 240.
        /// </summary>
        static int m_iPdfChartWidth = 580;
        static int m_iPdfChartHeight = 240;

        // Properties for ListOfCurrentScansForHeatmap
        public static ArrayList ListOfCurrentScansForHeatmap
        {
            // The constructor replaces this list with a new, empty ArrayList without checking for
            // null. A list assigned before Instance is first read is discarded.
            set { m_aoListOfCurrentScansForHeatmap = value; }
            get { return m_aoListOfCurrentScansForHeatmap; }
        }

        // NOTE: Populated by DiorForm.cs - For future release, a user may enter a start & end offset
        public static int FirstScanHeatMap
        {
            // Defaults to 0. LastScanHeatMap is set to MAX_WHITESPACE_SPANS (100) by the
            // constructor, so the default range is 0 to 100.
            set { m_iFirstScanHeatMap = value; }
            get { return m_iFirstScanHeatMap; }
        }

        // NOTE: Populated by DiorForm.cs - For future release, a user may enter a start & end offset
        public static int LastScanHeatMap
        {
            set { m_iLastScanHeatMap = value; }
            get { return m_iLastScanHeatMap; }
        }

        // Current splash form pointer
        public static System.Windows.Forms.Form CurrentSplashForm
        {
            set { m_frmSplash = value; }
            get { return m_frmSplash; }
        }

        // Current display mode
        public static EagleDisplayMode CurrentEagleDisplayMode
        {
            set { m_eEagleDisplayMode = value; }
            get { return m_eEagleDisplayMode; }
        }

        // Default # of points per channel displayed in Eagle
        public static int DEFAULT_POINTS_PER_CHANNEL
        {
            set { m_iDefaultPointsPerChannel = value; }
            // Despite its constant-style name, this is a settable property whose backing field
            // defaults to 10.
            get { return m_iDefaultPointsPerChannel; }
        }

        // Current selected channel on Eagle
        public static int CurrentEagleSelectedChannel
        {
            set { m_iEagleSelectedChannel = value; }
            // Starts at -1, which is not a valid array index, so code that indexes with this value
            // has to check it first.
            get { return m_iEagleSelectedChannel; }
        }

        // File format ID if loading data via 'Playback'
        public static string CurrentPlaybackFormatID
        {
            set { m_strCurrentPlaybackFormatID = value; }
            get { return m_strCurrentPlaybackFormatID; }
        }

        // Charting Mode
        public static ChartingMode GlobalChartingMode
        {
            set { m_eChartingMode = value; }
            get { return m_eChartingMode; }
        }


        // Form is closing
        public static bool IsFormClosing
        {
            set { m_bIsFormClosing = value; }
            get { return m_bIsFormClosing; }
        }

        // Define IPC scope
        public static bool UsingNamedPipesIPC
        {
            set { m_bUsingNamedPipesIPC = value; }
            get { return m_bUsingNamedPipesIPC; }
        }

        // We have this property since CommandWindow.cs gets launched in one thread and BestWhitespacesForm
        // and remaining UI pages need to updated via main-UI thread

        public static KryptonRichTextBox LogText
        {
            set { m_richLogText = value; }
            // Holds a control reference. Windows Forms controls must be updated on the thread that
            // created them, which is why OurMainUiContext is kept alongside it.
            get { return m_richLogText; }
        }

        // This is what is used internally
        public static System.Windows.Forms.WindowsFormsSynchronizationContext OurMainUiContext
        {
            set { s_oMainUiContext = value; }
            // Posting one of the UpdateGui_ callbacks through this context's Post runs it on the
            // UI thread that created the context. The context is null until assigned, so callers
            // must set it before posting.
            get { return s_oMainUiContext; }
        }

        // This is a 'lazy' version of the canonical singleton -- is it possibly OK to 'lock' instance here since our constructor returns nearly immediately??
        static volatile DataGlobals _Instance;  // Only single static instance of DataGlobals lives the singleton instance property below:
        /// <summary>
        /// Used only as the lock target inside Instance; it is created by its initializer, so it
        /// exists before the first Instance read.
        /// </summary>
        static Object syncRoot = new Object();

        public static DataGlobals Instance
        {
            get 
            {
                // The unlocked first check keeps every read after creation lock-free. The volatile
                // field makes a fully published reference visible to other threads.
                if (_Instance == null) 
                {
                    lock (syncRoot) 
                    {
                        // The second check inside the lock stops two threads that both saw null
                        // from each running the constructor.
                        if (_Instance == null)
                        {
                           // The constructor is private, so this is the only place that creates
                           // the instance. Creating it also runs all the static setup below, once
                           // per process.
                           _Instance = new DataGlobals();
                        }
                    }
                }

                return _Instance;
            }
        }

        /// <summary>
        /// This constructor initializes all the global variables.
        /// </summary>
        private DataGlobals()
        {
            // Created before the try block, so SyncThreads is available even when the rest of the
            // setup returns early or throws.
            m_syncThreads = new Object();

            try
            {
                // At the default DebugLevel.Zero this call returns immediately; only at Five, or a
                // level outside Zero to Four, does it write the file and line.
                DbgView_PrintFileAndLineNumber("");

                if (null == ThisAssembly.Instance)
                {
                    // The assertion fires, and the return then skips all later setup, leaving
                    // every constructor-built array and holder null. The finally block still logs
                    // the end of the constructor.
                    Trace.Assert(false);
                    return;  // Do this only once...if we can't instantiate then weirdsville...time to just die  :(
                }
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "Begin: DataGlobals contructor");

                // Writes through the SelectedPages getter, so the array must have at least
                // COUNT_SELECTED_PAGES (50) entries.
                for (int i = 0; i < COUNT_SELECTED_PAGES; i++)
                {
                    SelectedPages[i] = false;
                }

                // Used to check/save profiles
                OurProfilesDirectory = Application.StartupPath + @"\Profiles";
                // Overwrites any data directory assigned before Instance was read.
                OurDataDirectory     = Application.StartupPath + @"\DataFiles";

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                // START - LIST OF FREQUENCIES (i.e. THE VISIBLE SPECTRUM IN TRACE)
                // ##################################
                if (null == m_afSpectrumTrace_ScannedFrequencies)
                    m_afSpectrumTrace_ScannedFrequencies = new float[MAX_RADIO_BUCKETS];

                DbgView_PrintFileAndLineNumber("");

                // Allocated at 14000 floats only if still null, keeping any array assigned
                // earlier.
                if (null == m_afSpectrumTrace_RoiScannedFrequencies)
                    m_afSpectrumTrace_RoiScannedFrequencies = new float[MAX_RADIO_BUCKETS];

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                // START - Monitored Frequencies
                // ##################################
                m_aiMonitoredFrequenciesRawSignalStrengths = new int[MAX_MONITORED_FREQUENCIES];
                m_aiMonitoredFrequenciesRawMaxHolds        = new int[MAX_MONITORED_FREQUENCIES];
                m_aoMonitoredFrequencies = new CalvaTro.Charts.MonitoredFrequency[MAX_MONITORED_FREQUENCIES];

                // Gives each of the 160 slots a new object with frequency 0, an empty name and
                // IsEnabled false. Both strength arrays get -118, so charts start at the baseline
                // rather than 0.
                for (int i = 0; i < MAX_MONITORED_FREQUENCIES; i++)
                {
                    m_aoMonitoredFrequencies[i] = new CalvaTro.Charts.MonitoredFrequency();
                    m_aoMonitoredFrequencies[i].Frequency = 0f;
                    m_aoMonitoredFrequencies[i].FriendlyName = "";
                    m_aoMonitoredFrequencies[i].IsEnabled = false;
                    m_aiMonitoredFrequenciesRawSignalStrengths[i] = TOUCHSTONE_CHARTS_BASELINE_DBM;
                    m_aiMonitoredFrequenciesRawMaxHolds[i]        = TOUCHSTONE_CHARTS_BASELINE_DBM;
                }

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                // START - MONITORED BANDS
                // ##################################
                m_aiMonitoredBandsRawSignalStrengths = new int[MAX_MONITORED_BANDS];
                m_aoMonitoredBands = new CalvaTro.Charts.MonitoredBand[MAX_MONITORED_BANDS];
                // Builds all 160 band slots the same way, with zero edges, an empty name, disabled
                // state and a -118 strength.
                for (int i = 0; i < MAX_MONITORED_BANDS; i++)
                {
                    m_aoMonitoredBands[i] = new CalvaTro.Charts.MonitoredBand();
                    m_aoMonitoredBands[i].StartFrequency = 0;
                    m_aoMonitoredBands[i].EndFrequency = 0;
                    m_aoMonitoredBands[i].FriendlyName = "";
                    m_aoMonitoredBands[i].IsEnabled = false;
                    m_aiMonitoredBandsRawSignalStrengths[i] = TOUCHSTONE_CHARTS_BASELINE_DBM;
                }

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                if (null == m_aiRawSignalStrengths)
                    m_aiRawSignalStrengths = new int[MAX_RADIO_BUCKETS];

                // Allocated only when null, so a max-hold array assigned before construction is
                // kept as it is.
                if (null == s_aiMaxHoldSignalStrengths)
                    s_aiMaxHoldSignalStrengths = new int[MAX_RADIO_BUCKETS];

                // ##################################
                // START - MAX HOLD SUPPORT INSERTION
                // ##################################
                if (null == s_ai64MaxHoldFreqsHZ)
                    s_ai64MaxHoldFreqsHZ = new long[MAX_RADIO_BUCKETS];

                if (null == m_aiBestRawSignalStrengths)
                    m_aiBestRawSignalStrengths = new int[MAX_RADIO_BUCKETS];

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                // START - Region of Interest (NOTE: Region of Interest must fall WITHIN Scan Range)
                // ##################################
                if (null == m_aiRoiRawSignalStrengths)
                    m_aiRoiRawSignalStrengths = new int[MAX_RADIO_BUCKETS];

                // Allocated only when null. No matching allocation exists for the ROI best-raw
                // array.
                if (null == m_aiRoiMaxHoldSignalStrengths)
                    m_aiRoiMaxHoldSignalStrengths = new int[MAX_RADIO_BUCKETS];

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                // START - Delta Trace and Snapshot Trace support insertion
                // ##################################
                if (null == m_aiDeltaSignalStrengths)
                    m_aiDeltaSignalStrengths = new int[MAX_RADIO_BUCKETS];

                if (null == m_aiSnapshotSignalStrengths)
                    m_aiSnapshotSignalStrengths = new int[MAX_RADIO_BUCKETS];

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                // START - WHITE SPACES - THRESHOLD SUPPORT INSERTION
                // ##################################
                if (null == m_aiThresholdTraceSignalStrengths)
                    m_aiThresholdTraceSignalStrengths = new int[MAX_RADIO_BUCKETS];

                DbgView_PrintFileAndLineNumber("");

                // ##################################
                // START - Wifi white space selection
                // ##################################
                for (int i = 0; i < IsmBand.COUNT_WIFICHANNELS_24X_5X; i++)
                {
                    // Fills every slot of the array sized by the field initializer. Both use
                    // IsmBand.COUNT_WIFICHANNELS_24X_5X, so this loop stays in range.
                    m_aoBestChannelResults[i] = new CalvaTro.Charts.BestChannelResults();
                }
                m_uiBestChannelElapsedTimeMsecs = 0u;

                DbgView_PrintFileAndLineNumber("");

                for (int i = 0; i < IsmBand.COUNT_WIFICHANNELS_24X_5X; i++)
                {
                    // Every channel starts checked; callers clear entries in place through
                    // CheckedChannels.
                    m_abCheckedChannels [i] = true;
                }

                DbgView_PrintFileAndLineNumber("");

                // Allocates the two real-time arrays if they are null, fills them with 0 and -118,
                // and zeroes the four real-time counters.
                ResetRealTime();

                DbgView_PrintFileAndLineNumber("");

                // *****************************************************************
                // IMD frequency support
                // *****************************************************************
                if (null == GrowingListOfIMDCompatibleFrequencies)
                    GrowingListOfIMDCompatibleFrequencies = new MyIntDictionary();
                // Leaves the dictionary empty whether it was just created or already existed.
                GrowingListOfIMDCompatibleFrequencies.Clear();

                DbgView_PrintFileAndLineNumber("");

                // *****************************************************************
                // Channel bands
                // *****************************************************************
                if (null == OurChannelBands)
                {
                    // Only runs when no array exists, creating MAX_CHANNEL_BANDS (6) new
                    // ChannelBand objects.
                    OurChannelBands = new ChannelBand[MAX_CHANNEL_BANDS];
                    for (int i = 0; i < MAX_CHANNEL_BANDS; i++)
                    {
                        OurChannelBands[i] = new ChannelBand();
                    }
                }
                CountChannelBands = 0;

                DbgView_PrintFileAndLineNumber("");

                // *****************************************************************
                // CUSTOM FREQUENCIES
                // *****************************************************************

                if (null == ReservedFrequencies)
                    ReservedFrequencies = new ArrayList();
                // Each list block creates the list when it is null and then clears it, so after
                // construction every list is empty but keeps any object identity set earlier.
                ReservedFrequencies.Clear();

                DbgView_PrintFileAndLineNumber("");

                if (null == LockoutRanges)
                    LockoutRanges = new ArrayList();
                LockoutRanges.Clear();

                if (null == DTVLockoutChannels)
                    DTVLockoutChannels = new ArrayList();
                DTVLockoutChannels.Clear();

                DbgView_PrintFileAndLineNumber("");

                if (null == RegularFreqSet)
                    RegularFreqSet = new ArrayList();
                RegularFreqSet.Clear();

                RegularFreqSet.Clear();

                if (null == SmartFreqSet_ClassA)
                    SmartFreqSet_ClassA = new ArrayList();
                SmartFreqSet_ClassA.Clear();

                if (null == SmartFreqSet_ClassB)
                    SmartFreqSet_ClassB = new ArrayList();
                SmartFreqSet_ClassB.Clear();

                if (null == SmartFreqSet_ClassC)
                    SmartFreqSet_ClassC = new ArrayList();
                SmartFreqSet_ClassC.Clear();

                if (null == SmartFreqSet_ClassD)
                    SmartFreqSet_ClassD = new ArrayList();
                SmartFreqSet_ClassD.Clear();

                DbgView_PrintFileAndLineNumber("");

                // Both tables are replaced without a null check. Any edge tables assigned before
                // construction are discarded.
                m_ai64LowEdgeMHz = new long[MAX_WHITESPACE_SPANS];
                m_ai64UpperEdgeMHz = new long[MAX_WHITESPACE_SPANS];

                // ***************************************
                // START - Lower DTV Channel Edges in MHz
                // ***************************************
                m_ai64LowEdgeMHz[0]  = 0;
                // Indexes 0 and 1 hold 0, so they describe no channel; the table is indexed so
                // that real entries start at 2.
                m_ai64LowEdgeMHz[1]  = 0;
                // Indexes 2 to 4 rise in steps of 6 (54, 60, 66), then index 5 jumps to 76, so the
                // lower edges are not evenly spaced across the whole table.
                m_ai64LowEdgeMHz[2]  = 54;
                m_ai64LowEdgeMHz[3]  = 60;
                m_ai64LowEdgeMHz[4]  = 66;
                m_ai64LowEdgeMHz[5]  = 76;
                m_ai64LowEdgeMHz[6]  = 82;
                // Indexes 7 to 13 follow 174 + 6 × (i − 7); for example, index 10 gives 174 + 18 =
                // 192.
                m_ai64LowEdgeMHz[7]  = 174;
                m_ai64LowEdgeMHz[8]  = 180;
                m_ai64LowEdgeMHz[9]  = 186;
                m_ai64LowEdgeMHz[10] = 192;
                m_ai64LowEdgeMHz[11] = 198;
                m_ai64LowEdgeMHz[12] = 204;
                m_ai64LowEdgeMHz[13] = 210;
                // Indexes 14 to 69 follow 470 + 6 × (i − 14); for example, index 37 gives 470 +
                // 138 = 608 and index 69 gives 800.
                m_ai64LowEdgeMHz[14] = 470;
                m_ai64LowEdgeMHz[15] = 476;
                m_ai64LowEdgeMHz[16] = 482;
                m_ai64LowEdgeMHz[17] = 488;
                m_ai64LowEdgeMHz[18] = 494;
                m_ai64LowEdgeMHz[19] = 500;
                m_ai64LowEdgeMHz[20] = 506;
                m_ai64LowEdgeMHz[21] = 512;
                m_ai64LowEdgeMHz[22] = 518;
                m_ai64LowEdgeMHz[23] = 524;
                m_ai64LowEdgeMHz[24] = 530;
                m_ai64LowEdgeMHz[25] = 536;
                m_ai64LowEdgeMHz[26] = 542;
                m_ai64LowEdgeMHz[27] = 548;
                m_ai64LowEdgeMHz[28] = 554;
                m_ai64LowEdgeMHz[29] = 560;
                m_ai64LowEdgeMHz[30] = 566;
                m_ai64LowEdgeMHz[31] = 572;
                m_ai64LowEdgeMHz[32] = 578;
                m_ai64LowEdgeMHz[33] = 584;
                m_ai64LowEdgeMHz[34] = 590;
                m_ai64LowEdgeMHz[35] = 596;
                m_ai64LowEdgeMHz[36] = 602;
                m_ai64LowEdgeMHz[37] = 608;
                m_ai64LowEdgeMHz[38] = 614;
                m_ai64LowEdgeMHz[39] = 620;
                m_ai64LowEdgeMHz[40] = 626;
                m_ai64LowEdgeMHz[41] = 632;
                m_ai64LowEdgeMHz[42] = 638;
                m_ai64LowEdgeMHz[43] = 644;
                m_ai64LowEdgeMHz[44] = 650;
                m_ai64LowEdgeMHz[45] = 656;
                m_ai64LowEdgeMHz[46] = 662;
                m_ai64LowEdgeMHz[47] = 668;
                m_ai64LowEdgeMHz[48] = 674;
                m_ai64LowEdgeMHz[49] = 680;
                m_ai64LowEdgeMHz[50] = 686;
                m_ai64LowEdgeMHz[51] = 692;
                m_ai64LowEdgeMHz[52] = 698;
                m_ai64LowEdgeMHz[53] = 704;
                m_ai64LowEdgeMHz[54] = 710;
                m_ai64LowEdgeMHz[55] = 716;
                m_ai64LowEdgeMHz[56] = 722;
                m_ai64LowEdgeMHz[57] = 728;
                m_ai64LowEdgeMHz[58] = 734;
                m_ai64LowEdgeMHz[59] = 740;
                m_ai64LowEdgeMHz[60] = 746;
                m_ai64LowEdgeMHz[61] = 752;
                m_ai64LowEdgeMHz[62] = 758;
                m_ai64LowEdgeMHz[63] = 764;
                m_ai64LowEdgeMHz[64] = 770;
                m_ai64LowEdgeMHz[65] = 776;
                m_ai64LowEdgeMHz[66] = 782;
                m_ai64LowEdgeMHz[67] = 788;
                m_ai64LowEdgeMHz[68] = 794;
                m_ai64LowEdgeMHz[69] = 800;
                // ***************************************
                // END - Lower DTV Channel Edges in MHz
                // ***************************************

                // ***************************************
                // START - Higher DTV Channel Edges in MHz
                // ***************************************
                m_ai64UpperEdgeMHz[0]  = 0;
                // The zero upper edges at indexes 0 and 1 match the zero lower edges, giving those
                // two slots zero width.
                m_ai64UpperEdgeMHz[1]  = 0;
                // Each upper edge is its lower edge plus 6. Index 4 ends at 72 while index 5
                // starts at 76, so 72 to 76 lies in no entry; likewise index 6 ends at 88 and
                // index 7 starts at 174.
                m_ai64UpperEdgeMHz[2]  = m_ai64LowEdgeMHz[2]+6;
                m_ai64UpperEdgeMHz[3]  = m_ai64LowEdgeMHz[3]+6;
                m_ai64UpperEdgeMHz[4]  = m_ai64LowEdgeMHz[4]+6;
                m_ai64UpperEdgeMHz[5]  = m_ai64LowEdgeMHz[5]+6;
                m_ai64UpperEdgeMHz[6]  = m_ai64LowEdgeMHz[6]+6;
                m_ai64UpperEdgeMHz[7]  = m_ai64LowEdgeMHz[7]+6;
                m_ai64UpperEdgeMHz[8]  = m_ai64LowEdgeMHz[8]+6;
                m_ai64UpperEdgeMHz[9]  = m_ai64LowEdgeMHz[9]+6;
                m_ai64UpperEdgeMHz[10] = m_ai64LowEdgeMHz[10]+6;
                m_ai64UpperEdgeMHz[11] = m_ai64LowEdgeMHz[11]+6;
                m_ai64UpperEdgeMHz[12] = m_ai64LowEdgeMHz[12]+6;
                m_ai64UpperEdgeMHz[13] = m_ai64LowEdgeMHz[13]+6;
                m_ai64UpperEdgeMHz[14] = m_ai64LowEdgeMHz[14]+6;
                m_ai64UpperEdgeMHz[15] = m_ai64LowEdgeMHz[15]+6;
                m_ai64UpperEdgeMHz[16] = m_ai64LowEdgeMHz[16]+6;
                m_ai64UpperEdgeMHz[17] = m_ai64LowEdgeMHz[17]+6;
                m_ai64UpperEdgeMHz[18] = m_ai64LowEdgeMHz[18]+6;
                m_ai64UpperEdgeMHz[19] = m_ai64LowEdgeMHz[19]+6;
                m_ai64UpperEdgeMHz[20] = m_ai64LowEdgeMHz[20]+6;
                m_ai64UpperEdgeMHz[21] = m_ai64LowEdgeMHz[21]+6;
                m_ai64UpperEdgeMHz[22] = m_ai64LowEdgeMHz[22]+6;
                m_ai64UpperEdgeMHz[23] = m_ai64LowEdgeMHz[23]+6;
                m_ai64UpperEdgeMHz[24] = m_ai64LowEdgeMHz[24]+6;
                m_ai64UpperEdgeMHz[25] = m_ai64LowEdgeMHz[25]+6;
                m_ai64UpperEdgeMHz[26] = m_ai64LowEdgeMHz[26]+6;
                m_ai64UpperEdgeMHz[27] = m_ai64LowEdgeMHz[27]+6;
                m_ai64UpperEdgeMHz[28] = m_ai64LowEdgeMHz[28]+6;
                m_ai64UpperEdgeMHz[29] = m_ai64LowEdgeMHz[29]+6;
                m_ai64UpperEdgeMHz[30] = m_ai64LowEdgeMHz[30]+6;
                m_ai64UpperEdgeMHz[31] = m_ai64LowEdgeMHz[31]+6;
                m_ai64UpperEdgeMHz[32] = m_ai64LowEdgeMHz[32]+6;
                m_ai64UpperEdgeMHz[33] = m_ai64LowEdgeMHz[33]+6;
                m_ai64UpperEdgeMHz[34] = m_ai64LowEdgeMHz[34]+6;
                m_ai64UpperEdgeMHz[35] = m_ai64LowEdgeMHz[35]+6;
                m_ai64UpperEdgeMHz[36] = m_ai64LowEdgeMHz[36]+6;
                m_ai64UpperEdgeMHz[37] = m_ai64LowEdgeMHz[37]+6;
                m_ai64UpperEdgeMHz[38] = m_ai64LowEdgeMHz[38]+6;
                m_ai64UpperEdgeMHz[39] = m_ai64LowEdgeMHz[39]+6;
                m_ai64UpperEdgeMHz[40] = m_ai64LowEdgeMHz[40]+6;
                m_ai64UpperEdgeMHz[41] = m_ai64LowEdgeMHz[41]+6;
                m_ai64UpperEdgeMHz[42] = m_ai64LowEdgeMHz[42]+6;
                m_ai64UpperEdgeMHz[43] = m_ai64LowEdgeMHz[43]+6;
                m_ai64UpperEdgeMHz[44] = m_ai64LowEdgeMHz[44]+6;
                m_ai64UpperEdgeMHz[45] = m_ai64LowEdgeMHz[45]+6;
                m_ai64UpperEdgeMHz[46] = m_ai64LowEdgeMHz[46]+6;
                m_ai64UpperEdgeMHz[47] = m_ai64LowEdgeMHz[47]+6;
                m_ai64UpperEdgeMHz[48] = m_ai64LowEdgeMHz[48]+6;
                m_ai64UpperEdgeMHz[49] = m_ai64LowEdgeMHz[49]+6;
                m_ai64UpperEdgeMHz[50] = m_ai64LowEdgeMHz[50]+6;
                m_ai64UpperEdgeMHz[51] = m_ai64LowEdgeMHz[51]+6;
                m_ai64UpperEdgeMHz[52] = m_ai64LowEdgeMHz[52]+6;
                m_ai64UpperEdgeMHz[53] = m_ai64LowEdgeMHz[53]+6;
                m_ai64UpperEdgeMHz[54] = m_ai64LowEdgeMHz[54]+6;
                m_ai64UpperEdgeMHz[55] = m_ai64LowEdgeMHz[55]+6;
                m_ai64UpperEdgeMHz[56] = m_ai64LowEdgeMHz[56]+6;
                m_ai64UpperEdgeMHz[57] = m_ai64LowEdgeMHz[57]+6;
                m_ai64UpperEdgeMHz[58] = m_ai64LowEdgeMHz[58]+6;
                m_ai64UpperEdgeMHz[59] = m_ai64LowEdgeMHz[59]+6;
                m_ai64UpperEdgeMHz[60] = m_ai64LowEdgeMHz[60]+6;
                m_ai64UpperEdgeMHz[61] = m_ai64LowEdgeMHz[61]+6;
                m_ai64UpperEdgeMHz[62] = m_ai64LowEdgeMHz[62]+6;
                m_ai64UpperEdgeMHz[63] = m_ai64LowEdgeMHz[63]+6;
                m_ai64UpperEdgeMHz[64] = m_ai64LowEdgeMHz[64]+6;
                m_ai64UpperEdgeMHz[65] = m_ai64LowEdgeMHz[65]+6;
                m_ai64UpperEdgeMHz[66] = m_ai64LowEdgeMHz[66]+6;
                m_ai64UpperEdgeMHz[67] = m_ai64LowEdgeMHz[67]+6;
                m_ai64UpperEdgeMHz[68] = m_ai64LowEdgeMHz[68]+6;
                m_ai64UpperEdgeMHz[69] = m_ai64LowEdgeMHz[69]+6;
                // ***************************************
                // END - Higher DTV Channel Edges in MHz
                // ***************************************

                DbgView_PrintFileAndLineNumber("");

                // ***************************************
                // START - CHARTING EAGLE DATA INITIALIZATION
                // ***************************************

                m_oEagleScanResults = new CalvaTro.Charts.ScanResults();
                // Only the live scan holder is created; the snapshot and charts slots are set to
                // null.
                m_oEagleScanResults_Snapshot = null;
                m_oEagleScanResults_Charts = null;

                DbgView_PrintFileAndLineNumber("");

                // ***************************************
                // START - BRIZO DATA INITIALIZATION
                // ***************************************
                BrizoBucketResults_Current = new CalvaTro.Charts.BrizoBucketResults();
                // Assigned through the properties, with the same live-only pattern: Current is
                // new, while Snapshot and Charts are null.
                BrizoBucketResults_Snapshot = null;
                BrizoBucketResults_Charts = null;

                DbgView_PrintFileAndLineNumber("");

                // ***************************************
                // START - SIGNAL HOUND DATA INITIALIZATION
                // ***************************************
                SignalHoundBucketResults_Current = new CalvaTro.Charts.SignalHoundBucketResults();
                // All three full-span holders of this type get separate new objects, so none of
                // them is null afterwards.
                SignalHoundBucketResults_Snapshot = new CalvaTro.Charts.SignalHoundBucketResults();
                SignalHoundBucketResults_Charts = new CalvaTro.Charts.SignalHoundBucketResults();

                // The three region-of-interest holders also get separate new objects, independent
                // of the full-span ones.
                SignalHoundBucketResults_RoiCurrent = new CalvaTro.Charts.SignalHoundBucketResults();
                SignalHoundBucketResults_RoiSnapshot = new CalvaTro.Charts.SignalHoundBucketResults();
                SignalHoundBucketResults_RoiCharts = new CalvaTro.Charts.SignalHoundBucketResults();

                DbgView_PrintFileAndLineNumber("");

                // ***************************************
                // START - PING DATA INITIALIZATION
                // ***************************************
                m_oGaugePingResults = new CalvaTro.Charts.PingResults();
                // The live ping holder is new here; the snapshot and charts slots stay null.
                m_oGaugePingResults_Snapshot = null;
                m_oGaugePingResults_Charts = null;

                // Default connection names
                for (int i = 0; i < MAX_WIFI_CONNECTIONS; i++)
                {
                    // Writes an empty string into each of the 13 slots through the property
                    // getter.
                    ConnectionNamesOf80211Adapters[i] = "";
                }

                DbgView_PrintFileAndLineNumber("");

                // ***************************************
                // START - DATA STREAM RESULTS INITIALIZATION
                // ***************************************
                m_oClientTotalDataStreamResults = new CalvaTro.Charts.DataStreamResults_ThreadSafe(DataGlobals.MAX_DATA_STREAMS);
                // Each of the six live data-stream holders gets capacity MAX_DATA_STREAMS; the
                // matching _Charts slots are nulled.
                m_oClientTotalDataStreamResults_Charts = null;

                m_oClientTCPDataStreamResults = new CalvaTro.Charts.DataStreamResults_ThreadSafe(DataGlobals.MAX_DATA_STREAMS);
                m_oClientTCPDataStreamResults_Charts = null;

                m_oClientUDPDataStreamResults = new CalvaTro.Charts.DataStreamResults_ThreadSafe(DataGlobals.MAX_DATA_STREAMS);
                m_oClientUDPDataStreamResults_Charts = null;

                m_oServerTotalDataStreamResults = new CalvaTro.Charts.DataStreamResults_ThreadSafe(DataGlobals.MAX_DATA_STREAMS);
                m_oServerTotalDataStreamResults_Charts = null;

                m_oServerTCPDataStreamResults = new CalvaTro.Charts.DataStreamResults_ThreadSafe(DataGlobals.MAX_DATA_STREAMS);
                m_oServerTCPDataStreamResults_Charts = null;

                m_oServerUDPDataStreamResults = new CalvaTro.Charts.DataStreamResults_ThreadSafe(DataGlobals.MAX_DATA_STREAMS);
                m_oServerUDPDataStreamResults_Charts = null;

                DbgView_PrintFileAndLineNumber("");

                // ***************************************
                // START - LIST OF SCANS FOR HEATMAP DIOR PAGE
                // ***************************************
                m_aoListOfCurrentScansForHeatmap = new ArrayList();
                // The list was created on the previous line, so it is empty at this point.
                m_aoListOfCurrentScansForHeatmap.Clear();

                m_iFirstScanHeatMap = 0;
                // Sets the heat-map upper bound to 100 from MAX_WHITESPACE_SPANS, the same value
                // as the field initializer.
                m_iLastScanHeatMap = DataGlobals.MAX_WHITESPACE_SPANS;

                // The directory creation after this point does nothing if DataFiles already
                // exists. A failure there, such as denied access, reaches the catch block after
                // every other setup step has finished.
                DbgView_PrintFileAndLineNumber("");

                // ***************************************
                // START - MAKE DATADIRECTORY
                // ***************************************
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\DataFiles");

            }
            catch (System.Exception ex)
            {
                DbgView_PrintFileAndLineNumber("");
                // DbgView_Exception logs at DebugLevel.Zero, so the message passes the level
                // filter at every level from Zero to Five. It only appears if an app name has been
                // set.
                DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                // Returning here leaves every step after the one that threw undone. Instance still
                // stores and returns the partly initialized object.
                return;
            }
            finally
            {
                DbgView_PrintFileAndLineNumber("");

                // Runs after a normal finish, the early return, or the catch block alike.
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "End: DataGlobals contructor");
            }
        }  // end - constructor

        /// <summary>
        /// This function initializes all variables related to real-time traces
        /// </summary>
        public static void ResetRealTime()
        {
            // Allocation is lazy and the method is static, so it works even before Instance is
            // created. It does not replace arrays that are already present.
            if (null == s_ai64RealTimeFrequenciesHZ)
                s_ai64RealTimeFrequenciesHZ = new long[MAX_RADIO_BUCKETS];
            if (null == s_aiRealTimeSignalStrengthsDbm)
                s_aiRealTimeSignalStrengthsDbm = new int[MAX_RADIO_BUCKETS];

            // Always writes all 14000 indexes, which fixes the minimum length of both real-time
            // arrays.
            for (int i = 0; i < MAX_RADIO_BUCKETS; i++)
            {
                s_ai64RealTimeFrequenciesHZ[i] = 0;
                s_aiRealTimeSignalStrengthsDbm[i] = TOUCHSTONE_CHARTS_BASELINE_DBM;
            }
            // Clears the current and previous counts, the suggested bucket count and the percent,
            // so the next trace starts from zero.
            s_iRealTimeCount = 0;
            s_iPreviousRealTimeCount = 0;
            s_iRealTimeSuggestedNBuckets = 0;
            s_iRealTimePercent = 0;

        } // End - ResetRealTime()

        /// <summary>
        /// This function initializes all max-hold variables to the baseline dBm value
        /// </summary>
        public static void ResetMaxHoldSignalStrengths()
        {
            // Requires the constructor to have run, or arrays to have been assigned, because it
            // reads both arrays without null checks. The max-hold array must hold at least 14000
            // entries.
            for (int i = 0; i < MAX_RADIO_BUCKETS; i++)
            {
                MaxHoldSignalStrengths[i] = TOUCHSTONE_CHARTS_BASELINE_DBM;
            }

            for (int i = 0; i < DataGlobals.MAX_MONITORED_FREQUENCIES; i++)
            {
                // Resets the m_iMaxHold field on each of the 160 MonitoredFrequency objects. The
                // separate MonitoredFrequenciesRawMaxHolds array is left as it is.
                MonitoredFrequencies[i].m_iMaxHold = TOUCHSTONE_CHARTS_BASELINE_DBM;
            }
        }

        /// <summary>
        /// This function initializes all threshold trace variables to the baseline dBm value
        /// </summary>
        public static void ResetThresholdTraceSignalStrengths()
        {
            for (int i = 0; i < MAX_RADIO_BUCKETS; i++)
            {
                // Fills all 14000 threshold-trace slots with -118; the array must already exist
                // and be at least that long.
                ThresholdTraceSignalStrengths[i] = TOUCHSTONE_CHARTS_BASELINE_DBM;
            }
        } // End - ResetThresholdTraceSignalStrengths

        /// <summary>
        /// This function initializes all Region of Interest max-hold variables to the baseline dBm value
        /// </summary>
        public static void ResetRoiMaxHoldSignalStrengths()
        {
            for (int i = 0; i < MAX_RADIO_BUCKETS; i++)
            {
                // Fills all 14000 ROI max-hold slots with -118, with the same existence and length
                // requirement as the other Reset methods.
                RoiMaxHoldSignalStrengths[i] = TOUCHSTONE_CHARTS_BASELINE_DBM;
            }
        }

        /// <summary>
        /// A flag to tell our 3rd-party USB driver code banks whether to printf text or not
        /// </summary>
        public static bool EnableConditionalDebugPrintf
        {
            set { m_bEnableConditionalDebugPrintf = value; }
            get { return m_bEnableConditionalDebugPrintf; }
        }
        static bool m_bEnableConditionalDebugPrintf = false;
        public static void ConditionalDebugPrintf(string strDebugMsgString)
        {
            if (DataGlobals.EnableConditionalDebugPrintf == true)
            {
            }
        }

        /// <summary>
        /// This function removes all non-numeric chars entered by user.
        /// </summary>
        /// <param name="oldString"></param>
        /// <returns>Numeric only string.</returns>
        public static string RemoveNonNumericChars(string oldString)
        {
            // Keeps only digits and dots: "12.5 MHz" becomes "12.5", "-3" becomes "3" because the
            // minus is removed, and "1.2.3" stays "1.2.3". A null input makes Regex.Replace throw
            // ArgumentNullException.
            return Regex.Replace(oldString, "[^.0-9]", "");
        }

        /// <summary>
        /// This function determines if this type of debug level message should be printed.
        /// </summary>
        /// <param name="eUseDebugLevel"></param>
        /// <returns>true/false</returns>
        public static bool IsDebugLevelEnabled(DebugLevel eUseDebugLevel)
        {
            // Returns true when the requested level is at or below the configured level. For
            // example, with OurDebugLevel at Two, a request for One passes and a request for Three
            // fails. Zero passes at every configured level from Zero to Five.
            switch(OurDebugLevel)
            {
                // Only print most important message
                case DebugLevel.Zero:
                    switch(eUseDebugLevel)
                    {
                        case DebugLevel.Zero:
                            return true;
                        default:
                            return false;
                    }

                // Print most important messages AND less important messages
                case DebugLevel.One:
                    switch(eUseDebugLevel)
                    {
                        case DebugLevel.Zero:
                        case DebugLevel.One:
                            return true;
                        default:
                            return false;
                    }
            
                case DebugLevel.Two:
                    switch(eUseDebugLevel)
                    {
                        case DebugLevel.Zero:
                        case DebugLevel.One:
                        case DebugLevel.Two:
                            return true;
                        default:
                            return false;
                    }
                
                case DebugLevel.Three:
                    switch(eUseDebugLevel)
                    {
                        case DebugLevel.Zero:
                        case DebugLevel.One:
                        case DebugLevel.Two:
                        case DebugLevel.Three:
                            return true;
                        default:
                            return false;
                    }
                
                case DebugLevel.Four:
                    switch(eUseDebugLevel)
                    {
                        case DebugLevel.Zero:
                        case DebugLevel.One:
                        case DebugLevel.Two:
                        case DebugLevel.Three:
                        case DebugLevel.Four:
                            return true;
                        default:
                            return false;
                    }
                
                // Print all text
                case DebugLevel.Five:
                    switch(eUseDebugLevel)
                    {
                        case DebugLevel.Zero:
                        case DebugLevel.One:
                        case DebugLevel.Two:
                        case DebugLevel.Three:
                        case DebugLevel.Four:
                        case DebugLevel.Five:
                            return true;
                        default:
                            return false;
                    }

                // A configured level outside Zero to Five turns every message off.
                default:
                    return false;
            }
        } // End - IsDebugLevelEnabled

        /// <summary>
        /// This function prepends appname to debug string and prints the caller's file and line #
        /// </summary>
        /// <param name="strAppName"></param>
        public static void DbgView_PrintFileAndLineNumber(String strAppName = "")
        {

            // Levels Zero to Four return at once, so file and line output only happens at Five or
            // at a value outside the listed members.
            switch (OurDebugLevel)
            {
                case DebugLevel.Zero:
                case DebugLevel.One:
                case DebugLevel.Two:
                case DebugLevel.Three:
                case DebugLevel.Four:
                    return;

                default:
                    break;
            }

            // Stores the prefix for the running app in the shared s_strAppName, overwriting
            // whatever the previous call left there.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.Touchstone:
                    s_strAppName = "Touchstone";
                    break;

                case WhichAppIsRunning.TouchstonePro:
                    s_strAppName = "Touchstone-Pro";
                    break;

                case WhichAppIsRunning.ClearWaves:
                    s_strAppName = "ClearWaves";
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    s_strAppName = "WifiSurveyor";
                    break;

                default:
                    // For apps not listed above, a non-empty argument becomes the prefix. An empty
                    // or null argument keeps the previous prefix, which is "" until some call sets
                    // it.
                    if (strAppName != null && strAppName.Length > 0)
                    {
                        s_strAppName = strAppName;
                    }
                    break;
            }

            try
            {
                // Frame 1 is the method that called this one. Without debug symbols, GetFileName
                // returns null and the line is 0, so the output reads "File: , Line: 0".
                StackFrame stackframe = new StackFrame(1, true);

                string strFileName = stackframe.GetFileName();
                int iFileLineNumber = stackframe.GetFileLineNumber();

                // Prints file name and line number
                if (s_strAppName.Length > 0)
                {
                    // Nothing is written while the prefix is empty, so an unlisted app that never
                    // passes a name produces no output here.
                    Trace.WriteLine(String.Format("{0}: File: {1}, Line: {2}", s_strAppName, strFileName, iFileLineNumber));
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is reported through DbgView_Exception, which does not call back into
                // this method.
                Trace.Assert(false);
                DbgView_Exception(ex.Message.ToString());
            }
        } // End - DbgView_PrintFileAndLineNumber

        /// <summary>
        /// This function prepends appname to debug string, and also shows onto DbgView
        /// </summary>
        /// <param name="strLogMessage"></param>
        public static void DbgView_Exception(string strLogMessage)
        {
            // Unlike the other two printers, this file and line output is not filtered by debug
            // level; it only needs a non-empty prefix.
            StackFrame stackframe = new StackFrame(1, true);
            string strFileName = stackframe.GetFileName();
            int iFileLineNumber = stackframe.GetFileLineNumber();

            // Prints file name and line number
            if (s_strAppName.Length > 0)
            {
                Trace.WriteLine(String.Format("{0}: File: {1}, Line: {2}", s_strAppName, strFileName, iFileLineNumber));
            }

            // Passing Zero means the message clears IsDebugLevelEnabled at every level from Zero
            // to Five. Within DbgView_Printf, frame 1 is this method, but the file-and-line flag
            // is false so it is not printed.
            DbgView_Printf(DebugLevel.Zero, "*** ERROR: " + strLogMessage, false);
        } // End - DbgView_Exception

        /// <summary>
        /// This function prepends appname to debug string, and also shows onto DbgView.  It may or may not
        /// show the file and line # of the caller.
        /// </summary>
        /// <param name="eUseDebugLevel"></param>
        public static void DbgView_Printf(DebugLevel eUseDebugLevel, string strLogMessage, bool bShowFileAndLineNo = false)
        {
            // Do not print message if our debug level would not show it
            if (true != IsDebugLevelEnabled(eUseDebugLevel))
                return;

            // This switch lists two more app members than the one in
            // DbgView_PrintFileAndLineNumber and has no default branch. For any other app it keeps
            // the prefix a previous call left.
            switch (ThisApp)
            {
                case WhichAppIsRunning.Touchstone:
                    s_strAppName = "Touchstone";
                    break;

                case WhichAppIsRunning.TouchstonePro:
                    s_strAppName = "Touchstone-Pro";
                    break;

                case WhichAppIsRunning.ClearWaves:
                    s_strAppName = "ClearWaves";
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    s_strAppName = "WifiSurveyor";
                    break;

                case WhichAppIsRunning.MT4Tracker:
                    s_strAppName = "MT4 Tracker";
                    break;

                case WhichAppIsRunning.MT4Sidekick:
                    s_strAppName = "MT4 Sidekick";
                    break;
            }

            try
            {
                // Frame 1 is the direct caller. When DbgView_Exception calls this method, that
                // frame is DbgView_Exception itself, not the code that failed.
                StackFrame stackframe = new StackFrame(1, true);

                string strFileName = stackframe.GetFileName();
                int iFileLineNumber = stackframe.GetFileLineNumber();

                // Prints file name and line number
                if (s_strAppName.Length > 0)
                {
                    // File and line are written only on request, and the message line follows in
                    // either case as long as the prefix is non-empty.
                    if (bShowFileAndLineNo)
                    {
                        Trace.WriteLine(String.Format("{0}: File: {1}, Line: {2}", s_strAppName, strFileName, iFileLineNumber));
                    }

                    // Prints text
                    Trace.WriteLine(String.Format("{0}: {1}", s_strAppName, strLogMessage));
                }
            }
            catch (System.Exception ex)
            {
                // Reports its own failure at level Zero through DbgView_Exception, which calls
                // back here; that nested call catches and reports any further failure in the same
                // way.
                Trace.Assert(false);
                DbgView_Exception(ex.Message.ToString());
            }

        } // End - DbgView_Printf

        // ************************************************************
        // Backing fields and defaults
        // ************************************************************
        private static bool s_bIsDesignMode = false;
        private static bool m_bDoesCmdLineSpecifyDemoMode = false;
        private static bool m_bDoesCmdLineSpecifyRealMode = false;
        public static bool ENABLE_SPECTRUM_DENSITY_DOTS = false;
        public static int SPECTRUM_DENSITY_MAX_ROWS = 100;
        public static int SPECTRUM_DENSITY_MAX_COLS = 100;
        /// <summary>
        /// Static initializers run in textual order, so this evaluates to 100 × 100 = 10000 once.
        /// Later changes to the row or column counts do not recompute it.
        /// </summary>
        public static int SPECTRUM_DENSITY_MAX_DOTS = SPECTRUM_DENSITY_MAX_ROWS * SPECTRUM_DENSITY_MAX_COLS;
        public static int MIN_FREQ_SPAN = 2000000;
        public static int FREQ_SPAN_THRESHOLD = 300000000;
        public static int FIXED_RBW_CLEARWAVES_HZ = 50000;
        /// <summary>
        /// Public and mutable. It seeds m_iBaselineThreshold below, and that seeding only works
        /// because this field is declared first.
        /// </summary>
        public static int MIN_BASELINE_THRESHOLD = 7;
        public static int MIN_BASELINE_THRESHOLD_DBM = -129;
        /// <summary>
        /// Public field behind OurDebugLevel. Zero keeps DbgView_PrintFileAndLineNumber silent and
        /// lets only level-Zero messages through DbgView_Printf.
        /// </summary>
        public static DebugLevel s_eDebugLevel = DebugLevel.Zero;
        private static bool m_bDebugLogFile = false;
        /// <summary>
        /// Stays null until the constructor runs; SyncThreads returns this field.
        /// </summary>
        private static Object m_syncThreads = null;
        private static DeviceType s_oDeviceType = DeviceType.None;
        /// <summary>
        /// Created with 50 entries at type initialization, before the constructor's loop writes
        /// false into each one.
        /// </summary>
        private static bool[] s_aeSelectedPages = new bool[COUNT_SELECTED_PAGES];
        private static WhichAppIsRunning m_eWhichAppIsRunning = WhichAppIsRunning.TouchstonePro;
        private static string m_strAppVersionString = "1.0.21117.0";
        /// <summary>
        /// The constructor assigns this same path again, so the initializer only matters before
        /// Instance is read or after an early return.
        /// </summary>
        private static string m_strProfilesDirectory = Application.StartupPath + @"\Profiles";
        private static string m_strDataDirectory = Application.StartupPath + @"\DataFiles";
        private static DownConverterMode m_eDownConverterMode = DownConverterMode.None;
        private static int m_iCountChannelBands = 0;
        private static ChannelBand[] m_aChannelBands = null;
        private static string m_strImportedPAWS4400XmlFile = "";
        private static MyIntDictionary m_oGrowingListOfIMDCompatibleFrequencies = null;
        private static CalcMode m_eCalcMode = CalcMode.Unknown;
        private static IntermodStrictness m_eIMDStrictness = IntermodStrictness.Unknown;
        public static ArrayList m_arrReservedFrequencies = null;
        public static ArrayList m_arrLockoutRanges = null;
        public static ArrayList m_arrDTVLockoutChannels = null;
        public static ArrayList m_arrRegularFreqSet = null;
        public static ArrayList m_arrSmartFreqSet_ClassA = null;
        public static ArrayList m_arrSmartFreqSet_ClassB = null;
        public static ArrayList m_arrSmartFreqSet_ClassC = null;
        public static ArrayList m_arrSmartFreqSet_ClassD = null;
        private static bool s_bDoWeHaveAFrequencySetToWorkWith = false;
        private static long[] m_ai64LowEdgeMHz = null;
        private static long[] m_ai64UpperEdgeMHz = null;
        private static string m_strOurStartupPath = Application.StartupPath + @"\DataFiles";
        private static string m_strOurDatafilesPath = Application.StartupPath + @"\DataFiles";
        private static bool m_bRunInSimulationMode = false;
        private static bool m_bWasStopButtonPressed = false;
        private static bool m_bIsClearWavesForRackPro = false;
        private static int m_iFreqSpectrumSteps = 112;
        private static long m_iRTL2832U_MIN_FREQ = 24000000L;
        private static long m_iRTL2832U_MAX_FREQ = 1766000000L;
        private static long m_iPAWS4400_MIN_FREQ = 500000L;
        /// <summary>
        /// Needs long: 4400000000 exceeds int.MaxValue (2147483647).
        /// </summary>
        private static long m_iPAWS4400_MAX_FREQ = 4400000000L;
        private static float m_fSpectrumTrace_StartFrequency = 470000000f;
        private static float m_fSpectrumTrace_EndFrequency = 700000000f;
        private static long m_i64NBucketsThisTrace = 0L;
        private static float m_fSpectrumTrace_RoiStartFrequency = 0f;
        private static float m_fSpectrumTrace_RoiEndFrequency = 0f;
        private static int m_iFullPointsPerScan = 100;
        private static long m_i64StepSizeHz = 25000L;
        private static int m_iRoiPointsPerScan = 100;
        /// <summary>
        /// Copies 7 from MIN_BASELINE_THRESHOLD at type initialization; it relies on that field
        /// being declared above this line.
        /// </summary>
        private static int m_iBaselineThreshold = MIN_BASELINE_THRESHOLD;
        private static int m_iBaselineThreshold_dBm = MIN_BASELINE_THRESHOLD_DBM;
        private static bool m_bSubtractBaselineThreshold = false;
        private static int m_iScansToAverage = 0;
        private static int m_iWhiteSpaceThreshold = 0;
        private static bool m_bShowWhiteSpaces = true;
        private static int m_iHistoryTracker = 10;
        private static bool m_bHasScanOfficiallyBegun = false;
        private static int m_iAttenuationSetting = 0;
        private static bool m_bNoTextHotSpot = false;
        private static bool m_bNoChartLabels = false;
        private static int m_iScanBaselineValue_dBm = -115;
        private static bool s_bFastScanOnlyMode = false;
        private static bool s_bMonitoredFrequenciesMode = false;
        private static bool s_bMonitoredBandsMode = false;
        private static bool s_bNetDiscoveryMode = false;
        private static bool s_bLoggingMode = false;
        /// <summary>
        /// Volatile so that cross-thread reads of scan progress see the latest write.
        /// </summary>
        private static volatile int m_iPercent_ProgressScanning = 0;
        private static int s_iCount_UpdateTraces_WithReference = 0;
        private static int m_iAlertThresholdForMonitoredFrequencies = 128;
        private static int m_iAlertThresholdForMonitoredBands = 128;
        private static bool m_bROI_IsMaximaTraceVisible = true;
        private static bool m_bROI_IsDeltaTraceVisible = true;
        private static bool m_bFULL_IsMaximaTraceVisible = true;
        private static bool m_bFULL_IsDeltaTraceVisible = true;
        private static bool m_bIsReferenceTraceVisible = true;
        private static int m_iCount_SpectrumFrequencies = 0;
        private static int m_iResolution = 350000;
        private static int m_iRoiResolution = 350000;
        private static int m_iNBuckets = 100;
        /// <summary>
        /// The constructor fills this array with new objects using the same IsmBand count, so every
        /// slot is non-null after construction.
        /// </summary>
        private static CalvaTro.Charts.BestChannelResults[] m_aoBestChannelResults = new CalvaTro.Charts.BestChannelResults[IsmBand.COUNT_WIFICHANNELS_24X_5X];
        private static uint m_uiBestChannelElapsedTimeMsecs = 0u;
        private static bool[] m_abCheckedChannels = new bool[IsmBand.COUNT_WIFICHANNELS_24X_5X];
        private static long m_iCalibStartFreq = 2400000000L;
        private static long m_iCalibEndFreq = 2499000000L;
        private static TypeOfWirelessDevice m_eTypeOfHomeRFDevice = TypeOfWirelessDevice.Unknown;
        private static uint m_OPTIMAL_PING_RATE_BYTESPERSEC = 250000u;
        private static uint m_OPTIMAL_PING_RATE_MBPS = 3u;
        /// <summary>
        /// Computed once from the field declared just above, giving 250000 * 8 / 1000000 = 2. If it
        /// were moved above that field, it would read 0 and produce 0.
        /// </summary>
        private static uint m_uiMaxYScaleMbps = m_OPTIMAL_PING_RATE_BYTESPERSEC * 8u / 1000000u;
        /// <summary>
        /// Sized by MAX_WIFI_CONNECTIONS (13), which is declared earlier in the class and so is
        /// already set when this initializer runs.
        /// </summary>
        private static string[] m_astrConnectionNamesOf80211Adapters = new string[MAX_WIFI_CONNECTIONS];
        private static uint m_uiCount_80211Adapters = 0u;
        private static uint m_uiPacketSizePerIteration = 32768u;
        private static uint m_uiLoopsPerIteration = 1u;
        private static uint m_uiMaxPingDelayMsec = 1000u;
        private static uint m_BASELINE_TRANSMISSION_RATE_24X = 120000u;
        private static uint m_BASELINE_TRANSMISSION_RATE_5X = 720000u;
        private static RadioMode m_eCurrentRadioMode = RadioMode.Radio24x;
        private static string m_strMacAddressUsedByWifiEagle = "00-00-00-00-00-00";
        private static string m_strDeviceGuidUsedByWifiEagle = "{00000000-0000-0000-0000-000000000000}";
        private static string m_strMacAddressUsedByWifiProfiler = "00-00-00-00-00-00";
        private static string m_strDeviceGuidUsedByWifiProfiler = "{00000000-0000-0000-0000-000000000000}";
        private static string m_strMacAddressUsedByWifiScope = "00-00-00-00-00-00";
        private static string m_strDeviceGuidUsedByWifiScope = "{00000000-0000-0000-0000-000000000000}";
        private static bool s_bIsTestOnlyLicenseKey = false;
        private static bool s_bUsingSignalHoundDevice = false;
        private static bool s_bUsingRtlSdrDevice = false;
        private static KryptonForm s_oMainForm = null;
        private static uint m_BASELINE_TIME_DELAY_24X = 15u;
        private static uint m_WORST_TIME_DELAY_24X = 200u;
        private static uint m_BASELINE_TIME_DELAY_5X = 20u;
        private static uint m_WORST_TIME_DELAY_5X = 320u;
        private static ArrayList m_aoListOfCurrentScansForHeatmap = null;
        private static int m_iFirstScanHeatMap = 0;
        /// <summary>
        /// The constructor overwrites this with MAX_WHITESPACE_SPANS, which is also 100.
        /// </summary>
        private static int m_iLastScanHeatMap = 100;
        private static System.Windows.Forms.Form m_frmSplash = null;
        private static EagleDisplayMode m_eEagleDisplayMode = EagleDisplayMode.PercentOptimalPerformance;
        private static int m_iDefaultPointsPerChannel = 10;
        /// <summary>
        /// -1 is the "no selection" starting value, outside every valid index.
        /// </summary>
        private static int m_iEagleSelectedChannel = -1;
        private static string m_strCurrentPlaybackFormatID = "Unknown";
        private static ChartingMode m_eChartingMode = ChartingMode.Unknown;
        private static bool m_bIsFormClosing = false;
        private static bool m_bUsingNamedPipesIPC = false;
        private static KryptonRichTextBox m_richLogText = null;
        private static System.Windows.Forms.WindowsFormsSynchronizationContext s_oMainUiContext = null;

        // UI update callbacks posted to the main UI context
        public static SendOrPostCallback UpdateGui_FromWorkerThread = null;
        /// <summary>
        /// These callbacks, including the one declared just above, stay null until assigned. Code
        /// that posts them through OurMainUiContext or invokes them has to check for null first.
        /// </summary>
        public static SendOrPostCallback UpdateGui_WifiScanCompleted = null;
        public static SendOrPostCallback UpdateGui_WifiScanProgressBar = null;
        public static SendOrPostCallback UpdateGui_BluetoothScanCompleted = null;
        public static SendOrPostCallback UpdateGui_BluetoothScanProgressBar = null;

        /// <summary>
        /// One shared prefix for all three DbgView_ methods. Each call may overwrite it based on
        /// ThisApp, so concurrent callers can see a prefix another thread just set.
        /// </summary>
        private static string s_strAppName = "";
    } // End - class DataGlobals
} // End - namespace CalvaTro
