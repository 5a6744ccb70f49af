/*
 * Declares the integer-backed enumerations used across the program, including the InteropDataType
 * tag carried by the data delegates and the scanner callback interface. Every member has an
 * explicit value, so inserting or reordering members leaves existing numbers unchanged. Casting an
 * int that is not listed still yields an unnamed value. Only DebugLevel, EventHandlerCode and
 * SelectedPage have a member equal to 0. In every other enum a default-initialized field holds 0,
 * which matches no member, so Enum.IsDefined returns false and ToString gives the digit 0. Enums
 * that share member names use different numbers, so converting between them must go by name.
 */
namespace CalvaTro
{
    /// <summary>
    /// Values run without gaps from 101 to 197, and none repeats. Unknown is 112, not the largest
    /// value, so a range test such as value &lt;= Unknown excludes every member from ANALYSIS_ONLY
    /// on. Numbers inside names do not match values: CM108_FIXED_FREQ_SET is 124, while casting 108
    /// yields GenerateProgrammatically_SmartSet.
    /// </summary>
    public enum CalcMode
    {
        CandidatesFromSpectrumTrace = 101,
        CandidatesFromPAWS4400XmlFile = 102,
        CandidatesFromSmartImport = 103,
        GenerateFromXmlFile = 104,
        GenerateProgrammatically = 105,
        GenerateFromSpectrumTrace = 106,
        GenerateFromInternally = 107,
        GenerateProgrammatically_SmartSet = 108,
        GenerateFromSpectrumTraceAndXmlFile = 109,
        GenerateFromSmartSpectrumTrace = 110,
        GenerateFromSmartImport = 111,
        Unknown = 112,
        // Names used by callers for members not listed above; numbered after the last existing value.
        ANALYSIS_ONLY = 113,
        ANALYTICS = 114,
        ANALYTICS_ONLY = 115,
        AddToExistingFromList = 116,
        AddToExistingFromRange = 117,
        Automatic = 118,
        Automatic_LockedInUHF = 119,
        Automatic_LockedInVHF = 120,
        CALCMODE_FM_BCAST_INTERFERENCE = 121,
        CALCMODE_PT2PT = 122,
        CALCMODE_TETRA = 123,
        CM108_FIXED_FREQ_SET = 124,
        CM109_ASSIGN_FIXED_FREQ = 125,
        CM110_SMART_FREQ_SET = 126,
        CM111_SMART_FREQ_SET_UHF = 127,
        COG_ANALYSIS = 128,
        CalculateWhiteSpaces = 129,
        CheckExistingFrequencies = 130,
        CheckWithFixed = 131,
        Example1_FrequencySetXml = 132,
        Example1_RegularSpectrum = 133,
        Example2_CompleteSpectrum = 134,
        Example3_SmartSpectrum_Sep29 = 135,
        Example4_SmartSpectrum_Oct6 = 136,
        FOREX = 137,
        FREQ_VALIDATION = 138,
        GENERATE_ONLY = 139,
        GENERATE_WITH_TRACE = 140,
        GENERATE_WITH_TRACE_PAWS4400 = 141,
        GenerateIntermodSpectrumTrace = 142,
        IQInput = 143,
        Jeff = 144,
        LOAD_AND_VALIDATE = 145,
        ListWithExclusions = 146,
        LiveMonitorIW1800DMA = 147,
        LiveMonitorIW1800DMA_STOP = 148,
        MODE_1_VALIDATE_SMARTSET = 149,
        MODE_2_SUGGEST_FREQUENCIES = 150,
        MODE_5_GENERATE_WITH_SMARTSET = 151,
        MODE_6_GENERATE_WITH_STARTEND_AND_SMARTSET = 152,
        MODE_RECON = 153,
        MODE_TEST2 = 154,
        MODE_TEST2_SMARTSET = 155,
        MODE_TEST4 = 156,
        MODE_TEST4_SMARTSET = 157,
        MODE_TEST8 = 158,
        MODE_TEST8_SMARTSET = 159,
        NewFromListWithFixed = 160,
        NewFromRangeWithFixed = 161,
        PROFILE_ANALYSIS = 162,
        PROFILE_SWEEP = 163,
        RangeWithExclusions = 164,
        RealTime_IntermodSpectrumTrace = 165,
        RxLookForIntermods_Gateway = 166,
        SMART_GENERATE = 167,
        SMART_IMPORT = 168,
        SMART_TRACE_GENERATE = 169,
        STANDARD = 170,
        Smart = 171,
        SmartFull = 172,
        SmartQuick = 173,
        SmartSetPromotionD = 174,
        SmartSetPromotionE = 175,
        SmartSetPromotionF = 176,
        SmartSetPromotionG = 177,
        SmartSetPromotionH = 178,
        SmartSetPromotionI = 179,
        SmartSetPromotionK = 180,
        SmartSetPromotionL = 181,
        Spectrum = 182,
        TransmittersOnly = 183,
        TxIntermodFinder_Gateway = 184,
        TxIntermodFinder_Gateway_AsymmetricalSpacing = 185,
        VALIDATE_INTERNAL_FREQUENCY_SET = 186,
        eCalcMode_FromListOfIMDCompatibleFrequencies = 187,
        eCalcMode_FromSpectrumTraceXML = 188,
        eCalcMode_PureListing = 189,
        eCalcMode_Pure_FromPAWSXML = 190,
        eCalcMode_Pure_HitTest = 191,
        eCalcMode_SmartSet_Class_Pass_Thru = 192,
        eCalcMode_SmartSet_FromSpectrumTraceXML = 193,
        eCalcMode_SmartSet_Pure_FromPAWSXML = 194,
        eRoi = 195,
        eSensorPodScan = 196,
        eSurvey = 197,
    }

    /// <summary>
    /// Values run from 100 to 109, with Unknown last. Members that share a name with
    /// WhichAppIsRunning carry other numbers there, for example 102 here against 107 in
    /// WhichAppIsRunning. Casting one enum's int to the other therefore picks a different member.
    /// </summary>
    public enum ChartingMode
    {
        NetSurveyor = 100,
        AirSleuth = 101,
        WifiEagle = 102,
        WifiGauge = 103,
        WifiProfiler = 104,
        WifiScope = 105,
        Scout = 106,
        WifiPROBE24X = 107,
        WifiSurveyor = 108,
        Unknown = 109,
    }

    /// <summary>
    /// Each value equals the number in its name, so (int)level is the level itself and comparisons
    /// such as level &gt;= DebugLevel.Three follow that order. The default value is Zero.
    /// </summary>
    public enum DebugLevel
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
    }

    /// <summary>
    /// The first block uses 101, 103, 104, 106 to 115 and 120, so casting 102, 105 or 116 to 119
    /// gives an unnamed value. None is 120, not 0, so an uninitialized field is not None. Appended
    /// members run from 121 to 155. A name also found in WhichAppIsRunning has a different number
    /// there, such as 108 here against 137 there.
    /// </summary>
    public enum DeviceType
    {
        RFExplorer = 101,
        Simulator = 103,
        RtlSdr = 104,
        Openwrt = 106,
        BlueSleuth = 107,
        FxCharts = 108,
        IntermodAssist = 109,
        MT4Tracker = 110,
        PortfolioMaker = 111,
        PortfolioLauncher = 112,
        MT4Sidekick = 113,
        PortfolioXmlModifier = 114,
        StrategyCustomizer = 115,
        None = 120,
        // Names used by callers for members not listed above; numbered after the last existing value.
        DEVICE_AIRSHARK = 121,
        DEVICE_BLUETOOTH_SENSOR = 122,
        DEVICE_FROM_FILE = 123,
        DEVICE_GPS = 124,
        DEVICE_NETWORKANALYZER = 125,
        DEVICE_REMOTE_RF_SENSOR = 126,
        DEVICE_RFEGEN = 127,
        DEVICE_RFEXPLORER_SP_3G_V2 = 128,
        DEVICE_RFEXPLORER_WSUB1G = 129,
        DEVICE_RF_EXPLORER_MINI = 130,
        DEVICE_RSA306B = 131,
        DEVICE_SWEPT = 132,
        DEVICE_USB_SPECTRUM_ANALYZER = 133,
        DEVICE_WIFISCANNER = 134,
        DEV_ANALYSIS_RFeSA = 135,
        DEV_WIFIANALYZER = 136,
        DR3021X3 = 137,
        DR3030X2 = 138,
        DR4021X3 = 139,
        DR4030X2 = 140,
        DR4035X2 = 141,
        DeviceTypeBasic = 142,
        DeviceTypeLite = 143,
        DeviceTypeRsa = 144,
        DeviceTypeRtlBasic = 145,
        NRELINK = 146,
        POWERSTEERER = 147,
        PRODUCT_HOST_RF_SENSOR = 148,
        RFExplorer_3G = 149,
        RF_EXPLORER_2GPLUS = 150,
        RF_EXPLORER_PLUS_NO_TG = 151,
        RF_EXPLORER_RF2_STEALTH_W_TG = 152,
        SIGNALHOUND = 153,
        TWO_RF_EXPLORER = 154,
        RFExplorer_6GEN1 = 155,
    }

    /// <summary>
    /// None is 101 rather than 0, so a default-initialized field is neither None nor the other
    /// member.
    /// </summary>
    public enum DownConverterMode
    {
        None = 101,
        DC3500_1800x3500 = 102,
    }

    /// <summary>
    /// Has two members, at 100 and 101; 0 is not a member.
    /// </summary>
    public enum EagleDisplayMode
    {
        PercentOptimalPerformance = 100,
        Interference = 101,
    }

    /// <summary>
    /// Values run from 0 to 13 without gaps. Because HideSplashOnInitializationError is 0, a
    /// default-initialized code means that action rather than Undefined, which is 13 and the
    /// largest value.
    /// </summary>
    public enum EventHandlerCode
    {
        HideSplashOnInitializationError = 0,
        UpdateSplash = 1,
        FailedToInitializeDevice = 2,
        CloseSplash = 3,
        SetGlobalPaletteMode_Office2007Black = 4,
        SetGlobalPaletteMode_Office2007Blue = 5,
        SetGlobalPaletteMode_Office2007Silver = 6,
        frmMain_FormClosed = 7,
        RecreateCharts = 8,
        ForceAllChartsToBeRedrawn = 9,
        UpdateData_Real = 10,
        ResetProgressBar = 11,
        UpdateProgressBar = 12,
        Undefined = 13,
    }

    /// <summary>
    /// Values rise from 101 to 107 in the listed order from Strictest to Weakest, so an ordinal
    /// comparison follows that order. Unknown (108) and the TEST_FOR members (109 to 115) sit above
    /// Weakest, so a test such as value &gt;= Weak is also true for them.
    /// </summary>
    public enum IntermodStrictness
    {
        Strictest = 101,
        Strict = 102,
        Moderate = 103,
        Lenient = 104,
        Weak = 105,
        Weaker = 106,
        Weakest = 107,
        Unknown = 108,
        // Names used by callers for members not listed above; numbered after the last existing value.
        TEST_FOR_2TX3RD = 109,
        TEST_FOR_2TX3RD_AND_2TX5TH = 110,
        TEST_FOR_2TX3RD_AND_3TX3RD = 111,
        TEST_FOR_2TX5TH = 112,
        TEST_FOR_3TX3RD = 113,
        TEST_FOR_3TX3RD_AND_2TX5TH = 114,
        TEST_FOR_ALL = 115,
    }

    /// <summary>
    /// Values are grouped by hundreds with gaps between blocks, so casting an unlisted int such as
    /// 106 or 300 gives an unnamed value. DataType_Last, at 1002, is the greatest value, and
    /// DataType_TcpError, at 1001, is the only other member above 965.
    /// </summary>
    public enum InteropDataType
    {
        DataType_BestRawSignalStrengths = 101,
        DataType_RawSignalStrengths = 102,
        DataType_MaxHoldSignalStrengths = 103,
        DataType_ScannedFrequencies = 104,
        DataType_RealtimeTrackingLine = 105,
        /// <summary>
        /// Each Roi member in this block is its full-range counterpart plus 100; for example,
        /// DataType_RawSignalStrengths at 102 pairs with DataType_RoiRawSignalStrengths at 202.
        /// </summary>
        DataType_RoiBestRawSignalStrengths = 201,
        DataType_RoiRawSignalStrengths = 202,
        DataType_RoiMaxHoldSignalStrengths = 203,
        DataType_RoiScannedFrequencies = 204,
        DataType_RoiRealtimeTrackingLine = 205,
        DataType_MonitoredFrequencies_RadioBuckets = 301,
        DataType_MonitoredFrequencies_ScannedFrequencies = 302,
        DataType_MonitoredFrequencies_Pairs = 303,
        DataType_MonitoredBands_SignalStrengths_Dbm = 304,
        /// <summary>
        /// Full-range and Roi point members alternate: 401 and 402, then 403 and 404. The same
        /// alternation recurs from 707 to 710.
        /// </summary>
        DataType_RealtimePoint = 401,
        DataType_RoiRealtimePoint = 402,
        DataType_SingleRealtimePoint = 403,
        DataType_RoiSingleRealtimePoint = 404,
        DataType_ScanOfficiallyBegins = 501,
        DataType_ScanOfficiallyEnds = 502,
        DataType_BeginRealtimeScan = 503,
        DataType_BeginRoiRealtimeScan = 504,
        DataType_EndRealtimeScan = 505,
        DataType_EndRoiRealtimeScan = 506,
        DataType_FhssRawSmoothed = 601,
        DataType_FhssAveraged = 602,
        DataType_FhssMaxima = 603,
        DataType_FhssDeltaTraces = 604,
        DataType_FhssSnapshotTraces = 605,
        DataType_RssiAveragedChannels = 606,
        DataType_FhssIntegralSum = 607,
        /// <summary>
        /// DataType_ScanCompleted (608) is a separate value from DataType_ScanOfficiallyEnds (502),
        /// DataType_AIRHORN_SCAN_COMPLETED (753) and DataType_ScanData_Completed (953). A switch
        /// that matches one does not catch the others.
        /// </summary>
        DataType_ScanCompleted = 608,
        DataType_ScanBegun = 609,
        DataType_BestChannelResults = 610,
        DataType_BestChannelElapsedTime = 611,
        DataType_DeviceNotResponding = 612,
        DataType_ForceShutdown = 613,
        DataType_BucketsPerScan = 614,
        DataType_FullSpectrum = 701,
        DataType_RoiSpectrum = 702,
        DataType_GetRBW = 703,
        DataType_Initialize = 704,
        DataType_SetAttenuator = 705,
        DataType_Configure = 706,
        DataType_FullGetFastSweep = 707,
        DataType_RoiGetFastSweep = 708,
        DataType_FullGetFastSweepCount = 709,
        DataType_RoiGetFastSweepCount = 710,
        DataType_CyclePort = 711,
        DataType_DeviceUnhealthy = 712,
        DataType_NonFatalError = 713,
        DataType_UpdateScanningProgressBar = 714,
        DataType_SmartFrequencySet = 715,
        DataType_BucketMgrWasReset = 716,
        DataType_AIRHORN_SCAN_RESULTS = 750,
        DataType_AIRHORN_UPDATE_PROGRESSBAR = 751,
        DataType_AIRHORN_SCAN_BEGUN = 752,
        DataType_AIRHORN_SCAN_COMPLETED = 753,
        DataType_NEW_PING_DATA_IS_READY = 754,
        DataType_NEW_BLAST_DATA_IS_READY = 755,
        /// <summary>
        /// These upper-case members resemble other member names but have their own values:
        /// DataType_FORCE_SHUTDOWN is 760, while DataType_ForceShutdown is 613.
        /// </summary>
        DataType_HIDE_SPLASH_ON_INITIALIZATION_ERROR = 756,
        DataType_UPDATE_SPLASH = 757,
        DataType_INITIALIZATION_COMPLETED_SUCCESSFULLY = 758,
        DataType_FAILED_TO_INITIALIZE_DEVICE = 759,
        DataType_FORCE_SHUTDOWN = 760,
        DataType_CHANGE_NETWORK_TYPE = 761,
        DataType_GetAdapterPingData = 762,
        DataType_GetAdapterConnectionDropData = 763,
        DataType_GetAdapterConnectionStatusData = 764,
        DataType_GetAdapterConnectionChannelIdData = 765,
        DataType_GetAdapterConnectionRssiData = 766,
        DataType_GetChannelBlastData = 767,
        DataType_NotifyClient_ExitApp = 768,
        DataType_StopLogging = 769,
        DataType_CLOSE_SPLASH = 770,
        DataType_HIDE_SPLASH = 771,
        DataType_ChannelID = 800,
        DataType_ProgressBar = 801,
        DataType_Values = 802,
        DataType_Error = 803,
        DataType_IsValidPassword = 804,
        DataType_IntegralSum = 901,
        DataType_RescannedPeaks = 902,
        Resource_ScannedBands = 911,
        Resource_SpectrumTrace = 912,
        Resource_MonitoredFrequencies = 913,
        Resource_None = 940,
        DataType_RealTimeData_Completed = 951,
        DataType_RealTimeData_RetuneFailed = 952,
        DataType_ScanData_Completed = 953,
        // Names used by callers for members not listed above; kept below DataType_Last.
        IDT501_NO_UPDATE = 960,
        IDT502_UPDATE_GRID_REGULAR_FREQ_SET = 961,
        IDT802_UPDATE_CHART_INTERMODS = 962,
        WM_UPDATE_WHITESPACE = 963,
        eInteropData_EnterWaitCursor = 964,
        eInteropData_ExitWaitCursor = 965,
        DataType_TcpError = 1001,
        DataType_Last = 1002,
    }

    /// <summary>
    /// ISM_UNKNOWN, at 103, sits between the two band members and the appended members at 104 and
    /// 105, so it is not the largest value.
    /// </summary>
    public enum IsmMode
    {
        ISM_24X = 101,
        ISM_5X = 102,
        ISM_UNKNOWN = 103,
        // Names used by callers for members not listed above; numbered after the last existing value.
        ISM_BAND_DESIGNER_MODE = 104,
        ISM_BAND_DUALBAND_MODE = 105,
    }

    /// <summary>
    /// Values start at 300 and do not line up with IsmMode: ISM_24X is 101 and Radio24x is 300.
    /// Converting between the two therefore needs an explicit mapping, not a cast.
    /// </summary>
    public enum RadioMode
    {
        Radio24x = 300,
        Radio5x = 301,
    }

    /// <summary>
    /// Values are dense from 0 to 21, with Unknown last, so (int)page fits as an index into a
    /// 22-element array. A default-initialized field is FullSpectrum, not Unknown.
    /// </summary>
    public enum SelectedPage
    {
        FullSpectrum = 0,
        HeatmapTrace = 1,
        DensityTrace = 2,
        DeltaTrace = 3,
        ThresholdTrace = 4,
        WhiteSpectrumTrace = 5,
        ChannelHeatmap = 6,
        ChannelSpectrogram = 7,
        ChannelDensity = 8,
        ChannelTimecourse = 9,
        ChannelPiechart = 10,
        ChannelDelta = 11,
        BssidApGrid = 12,
        BssidApTimecourse = 13,
        BssidApDifferential = 14,
        BssidChannelUsage = 15,
        BssidChannelTimecourse = 16,
        BssidChannelHeatmap = 17,
        BssidChannelSpectrogram = 18,
        BssidParabolas = 19,
        LoggingHeatmapTrace = 20,
        Unknown = 21,
    }

    /// <summary>
    /// Each base member precedes its lettered variants, so the base values are 101, 104 and 108 and
    /// their variants follow consecutively. IMD_Unknown, at 111, is the largest value.
    /// </summary>
    public enum TypeOfIntermod
    {
        IMD_2Tx3rd = 101,
        IMD_2Tx3rd_A = 102,
        IMD_2Tx3rd_B = 103,
        IMD_3Tx3rd = 104,
        IMD_3Tx3rd_A = 105,
        IMD_3Tx3rd_B = 106,
        IMD_3Tx3rd_C = 107,
        IMD_2Tx5th = 108,
        IMD_2Tx5th_A = 109,
        IMD_2Tx5th_B = 110,
        IMD_Unknown = 111,
    }

    /// <summary>
    /// Values run from 101 to 105, with Unknown the largest; 0 is not a member.
    /// </summary>
    public enum TypeOfWirelessDevice
    {
        V1HomeRF_USB_or_PCMCIA_Device = 101,
        V2HomeRF_USB_or_PCMCIA_Device = 102,
        WiNRADiO_G305e = 103,
        Zydas_80211b_USB_Device = 104,
        Unknown = 105,
    }

    /// <summary>
    /// The only enum here that starts below 100: values run without gaps from 98 to 197. Unknown is
    /// 146 and sits mid-range. Members that share a name with DeviceType or ChartingMode have
    /// different numbers here.
    /// </summary>
    public enum WhichAppIsRunning
    {
        NetPlayer = 98,
        DataPlayer = 99,
        InvisibleWaves = 100,
        AirSleuthLite = 101,
        WifiSleuth = 102,
        AirSleuthPro = 103,
        NetSurveyor = 104,
        WifiExplorer = 105,
        AirHORN = 106,
        WifiEagle = 107,
        WifiCopper = 108,
        AirHornDbx = 109,
        GetAdapterInfo = 110,
        IMMITest = 111,
        AirQT = 112,
        WifiGauge = 113,
        GenericApp = 114,
        PacCapTransmitter = 115,
        WifiProfiler = 116,
        WifiScope = 117,
        NetStress = 118,
        Profiler24x = 119,
        VeraLink = 120,
        AirHORNCtrlDriver = 121,
        PAWS4400 = 122,
        Touchstone = 123,
        Scout = 124,
        AirHORN24X = 125,
        AirHORN5X = 126,
        WifiPROBE24X = 127,
        WifiPROBE5X = 128,
        PolicyWizard = 129,
        WifiViewer = 130,
        TouchstonePro = 131,
        ClearWaves = 132,
        TestRFExplorer = 133,
        WifiSurveyor = 134,
        NetSurveyor24X = 135,
        BlueSleuth = 136,
        FxCharts = 137,
        IntermodAssist = 138,
        MT4Tracker = 139,
        PortfolioMaker = 140,
        DataSynthesizer = 141,
        PortfolioLauncher = 142,
        MT4Sidekick = 143,
        PortfolioXmlModifier = 144,
        StrategyCustomizer = 145,
        Unknown = 146,
        // Names used by callers for members not listed above; numbered after the last existing value.
        APP_BLE_VENDORSETS = 147,
        APP_FOREX = 148,
        APP_RFEXPLORER = 149,
        APP_WHITESPACES = 150,
        APP_WIFISCANNER_2_4_5_0 = 151,
        AmbientRFExplorer = 152,
        AnalyzerConfigNan = 153,
        AnalyzerNANMainForm = 154,
        AppTVWhiteSpace = 155,
        AppWitnessTheFans = 156,
        AutomatedTestingMain = 157,
        BLEMAGICDRAG = 158,
        BSSIDCALCULATOR = 159,
        ChartsNan = 160,
        Comparator = 161,
        ConfigDeviceNan = 162,
        DR3030X2 = 163,
        Interferometer = 164,
        IqPostProcessingMain = 165,
        IsClearWaves4400 = 166,
        IsClearWaves4G = 167,
        IsClearWavesPro = 168,
        IsVspectrum = 169,
        MTI03036 = 170,
        MsaManager = 171,
        NANDAQ = 172,
        NANENV = 173,
        NANRFX = 174,
        NANWWB = 175,
        NRPZSPEAK = 176,
        NoiseFloorMonitor = 177,
        PacCapReceiverMain = 178,
        PortableRFSpectrumAnalyzer = 179,
        PostProcessingMain = 180,
        RFExplorer_classic = 181,
        RiverCameraMain = 182,
        RtlSdrSpecAn = 183,
        SpectrumAnalyzerNan = 184,
        SpectrumAnalyzerPRO = 185,
        SpectrumSurveyorPro = 186,
        ThermalSurveillance = 187,
        Touchstone_PE = 188,
        TrackingGeneratorNan = 189,
        TrainingMain = 190,
        TsgMainForm = 191,
        WhichApp_ProfessionalSweepAnalyzer = 192,
        WhichApp_SweepAnalyzer = 193,
        WhichApp_SweepAnalyzerPro = 194,
        WidebandInterference = 195,
        WifiExplorerPro = 196,
        Wifi_Explorer_classic = 197,
    }

    /// <summary>
    /// eClassA to eClassD take 101 to 104, so the value minus 100 gives the letter's position
    /// (eClassC: 103 - 100 = 3). eUnknown is 105.
    /// </summary>
    public enum WhichClass
    {
        eClassA = 101,
        eClassB = 102,
        eClassC = 103,
        eClassD = 104,
        eUnknown = 105,
    }
}
