using System;
using System.Runtime.InteropServices;

namespace EvvaVel
{
    // The structures below cross the named pipe as raw bytes: MyPipeClient.DoWork_Synch copies
    // them with Marshal.StructureToPtr, and the reply is read back with Marshal.PtrToStructure
    // only when exactly Marshal.SizeOf(typeof(ResponseData_t1)) bytes arrive. So each one is a
    // sequential struct with its strings held inline (ByValTStr): the bytes sent are the whole
    // command, with no pointers in them, and StructureToPtr(..., true) has nothing to free.

    /// <summary>
    /// A command with numeric parameters. iSizeOf is set by every caller to
    /// Marshal.SizeOf(typeof(PipeData_t1)) and is also the byte count written to the pipe.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PipeData_t1
    {
        public int iSizeOf;
        public EngineCmds eEngineCmd;
        public uint uiNParams;                      // how many of the parameters below the engine reads
        public int iParam0;
        public int iTrueFalse;
        public int iBandIndex;
        public Int64 i64StartFreq;
        public Int64 i64EndFreq;
        public double dSpectrumStartFrequencyHz;
        public double dSpectrumEndFrequencyHz;
        public Int64 iMonitoredFrequencyHz;
        public int iMonitoredFrequencyIndex;
    }

    /// <summary>
    /// A command with up to four string parameters. A string longer than
    /// PIPEDATA_MAX_STRING - 1 characters is cut to fit when the structure is marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PipeData_t2
    {
        public const int PIPEDATA_MAX_STRING = 256;

        public int iSizeOf;
        public EngineCmds eEngineCmd;
        public uint uiNParams;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PIPEDATA_MAX_STRING)]
        public string strParam0;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PIPEDATA_MAX_STRING)]
        public string strParam1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PIPEDATA_MAX_STRING)]
        public string strParam2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PIPEDATA_MAX_STRING)]
        public string strParam3;
    }

    /// <summary>
    /// The engine's reply to every command. It must fit in one read of MyPipeClient.BufferSize
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ResponseData_t1
    {
        public uint uiRetValue;
        public UInt64 ui64RetValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PipeData_t2.PIPEDATA_MAX_STRING)]
        public string strRetValue;
    }

    /// <summary>
    /// What the engine on the other end of the pipe is asked to do. Marshalled as a 32-bit int.
    /// </summary>
    public enum EngineCmds
    {
        // Engine start-up and state
        emInitializer,
        emWinMain,
        emSetCurrentSplashScreen,
        emRegisterHwndForEngineMessages,
        emStartDaqThread,
        emTerminateEngine,
        emActivateDaq,
        emIsDaqNowRunning,
        emEngineStatus,
        emResetThisSession,
        emResetButtonWasPressed,
        emResetBestChannel,
        emWifiCard_ThreadStub_LoopCounter,
        emSendDataWMCopyData,

        // Modes and logging
        emEnableDemoMode,
        emEnableRecordingMode,
        emEnableVerboseMode,
        emEnableDebugLogFile,
        emDeleteLogfile,

        // Registration
        emVerifyPhysicalMacAddress,
        emSetActiveServiceName,
        emSetComputedEncryptedCipher,
        emSetUserRegistrationCode,

        // Device registers
        emRegisterOpen,
        emRegisterClose,
        emRegisterGetMaxFrequency,
        emRegisterGetMinFrequency,
        emRegisterGetProductName,
        emRegisterGetSerialNumber,

        // Acquisition settings
        emSetPointsPerScan,
        emGetPointsPerScan,
        emGetMaxPlottedPoints,
        emGetNBuckets,
        emGetScanBaselineValue,
        emSetCalibStartFreqMHz,
        emSetCalibEndFreqMHz,
        emSetMonitoredFrequency,
        emSetBandToScan,
        emSetScanBands,
        emSetScanFullSpectrum,
        emSetScanMonitoredFrequencies,
        emSetScanRoiSpectrum,
        emRoiSpectrumIsDisplayed,
        emSetSubscanSize,
        emSetBucketAveraging,
        emSetBucketSmoothing,
        emSetBaselineFiltering,
        emSetAttenuation,
        emSetSensitivity,
        emFFTSize,
        emEnablePreamp,

        // Router (INI) settings
        emSetHostINI,
        emSetPortINI,
        emSetPasswordINI,
        emSetRadioINI,
        emSetLocalInterfaceINI,

        // Router commands
        emCmdAirhorn_24x,
        emCmdAirhorn_5x,
        emCmdDeletedebuglogfile,
        emCmdImmi_24x,
        emCmdProfiler_24x,
        emCmdProfiler_5x,
        emCmdTickle_channels_5x,
        emCmdTimedtransmit,
        emCmdTraverse_channels_24x,
        emCmdTraverse_channels_5x,

        // Router functions
        emFnApdown,
        emFnApup,
        emFnCommand,
        emFnDelay,
        emFnGetconfigurationdata,
        emFnGetiwconfig,
        emFnInsertlabel,
        emFnInsertloop,
        emFnNewpassword,
        emFnPasswordauthenticate,
        emFnQuerychannelid,
        emFnQuerynetworktype,
        emFnQueryssid,
        emFnQuerystats,
        emFnQuerytransmittime,
        emFnReboot,
        emFnResetscripts,
        emFnResetstats,
        emFnSetchannelid,
        emFnSetchannelidex,
        emFnSetconfigurationchannelwidths,
        emFnSetconfigurationdata,
        emFnSetconfigurationssid,
        emFnSetcountrycode,
        emFnSetdisablehttpd,
        emFnSetdisabletelnetd,
        emFnSetenablehttpd,
        emFnSetenabletelnetd,
        emFnSetgetcurrentsession,
        emFnSethost,
        emFnSetiwconfig,
        emFnSetlocale,
        emFnSetlocalinterface,
        emFnSetnetworktype,
        emFnSetpassword,
        emFnSetport,
        emFnSetradio,
        emFnSetssid,
        emFnStarthttpd,
        emFnStartplayback,
        emFnStartrecord,
        emFnStarttelnetd,
        emFnStophttpd,
        emFnStopplayback,
        emFnStoprecord,
        emFnStopstats,
        emFnStoptelnetd,
        emFnSystem,
        emFnTestthis,
        emFnTransmitstartbyframes,
        emFnTransmitstartbytime,
        emFnTransmitstop,
        emFnValidatepassword,

        // IpcNanc templates
        emTemplate_1_XXXXXX,
        emTemplate_2_XXXXXX,
        emTemplate_3_XXXXXX,
        emTemplate_4_XXXXXX,
        emTemplate_5_XXXXXX,
        emTemplate_6_XXXXXX,
        emTemplate_7_XXXXXX
    }
}
