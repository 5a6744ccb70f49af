namespace EvvaVel
{
    using CalvaTro;
    using System;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public class IpcWREngine
    {
        public byte[] StructureToByteArray(object obj)
        {
            int num = Marshal.SizeOf(obj);
            byte[] destination = new byte[num];
            IntPtr ptr = Marshal.AllocHGlobal(num);
            Marshal.StructureToPtr(obj, ptr, true);
            Marshal.Copy(ptr, destination, 0, num);
            Marshal.FreeHGlobal(ptr);
            return destination;
        }

        public static void EnableDemoMode(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emEnableDemoMode;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void EnableRecordingMode(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emEnableRecordingMode;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void EnableVerboseMode(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emEnableVerboseMode;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static bool QueryDeviceForSerialNumber(ref string strSerialNumber, ref string strProductName)
        {
            if (RegisterOpen() != 0)
            {
                return false;
            }
            StringBuilder sbValue = new StringBuilder(0x100);
            if (RegisterGetSerialNumber(ref sbValue) == 0)
            {
                strSerialNumber = sbValue.ToString();
            }
            sbValue.Clear();
            if (RegisterGetProductName(ref sbValue) == 0)
            {
                strProductName = sbValue.ToString();
            }
            return true;
        }

        public static long RegisterGetMaxFrequency()
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emRegisterGetMaxFrequency;
            DataToServer.uiNParams = 0;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
            return (long) Reponse.ui64RetValue;
        }

        public static long RegisterGetMinFrequency()
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emRegisterGetMinFrequency;
            DataToServer.uiNParams = 0;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
            return (long) Reponse.ui64RetValue;
        }

        public static int RegisterGetProductName(ref StringBuilder strProductName)
        {
            int num = 0;
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emRegisterGetProductName;
            DataToServer.uiNParams = 0;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
            strProductName.Insert(0, Reponse.strRetValue);
            return num;
        }

        public static int RegisterGetSerialNumber(ref StringBuilder strSerialNumber)
        {
            int num = 0;
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emRegisterGetSerialNumber;
            DataToServer.uiNParams = 0;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
            strSerialNumber.Insert(0, Reponse.strRetValue);
            return num;
        }

        public static int RegisterOpen()
        {
            if (s_bIsFirstTime_RegisterOpen)
            {
                s_bIsFirstTime_RegisterOpen = false;
                MyPipeClient client = new MyPipeClient(s_strNamedPipe);
                PipeData_t1 DataToServer = new PipeData_t1();
                DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                DataToServer.eEngineCmd = EngineCmds.emRegisterOpen;
                DataToServer.uiNParams = 0;
                client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
                ResponseData_t1 Reponse = client.ServerResponse_t1;
                s_iRC_RegisterOpen = (int) Reponse.uiRetValue;
            }
            return s_iRC_RegisterOpen;
        }

        public static void ResetThisSession(DaqSessionParameters oDaqSessionParameters)
        {
            SetMonitoredFrequencies(oDaqSessionParameters.MonitoredFrequencies, oDaqSessionParameters.MaxMonitoredFrequencies);
            DataGlobals.ResetMaxHoldSignalStrengths();
            DataGlobals.ResetRoiMaxHoldSignalStrengths();
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t2 DataToServer = new PipeData_t2();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
            DataToServer.eEngineCmd = EngineCmds.emResetThisSession;
            DataToServer.uiNParams = 4;
            DataToServer.strParam0 = oDaqSessionParameters.StartFrequency.ToString();
            DataToServer.strParam1 = oDaqSessionParameters.EndFrequency.ToString();
            DataToServer.strParam2 = oDaqSessionParameters.RoiStartFrequency.ToString();
            DataToServer.strParam3 = oDaqSessionParameters.RoiEndFrequency.ToString();
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void RoiSpectrumIsDisplayed(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emRoiSpectrumIsDisplayed;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static int GetNBuckets(double dSpectrumStartFrequency, double dSpectrumEndFrequency)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emGetNBuckets;
            DataToServer.uiNParams = 2;
            DataToServer.dSpectrumStartFrequencyHz = dSpectrumStartFrequency;
            DataToServer.dSpectrumEndFrequencyHz = dSpectrumEndFrequency;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
            return (int) Reponse.uiRetValue;
        }

        public static int GetScanBaselineValue()
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emGetScanBaselineValue;
            DataToServer.uiNParams = 0;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
            return (-1 * ((int)Reponse.uiRetValue));
        }

        public static void Initializer()
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emInitializer;
            DataToServer.uiNParams = 0;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static int RegisterClose()
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emRegisterClose;
            DataToServer.uiNParams = 0;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
            return (int)Reponse.uiRetValue;
        }

        public static void SendDataWMCopyData(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSendDataWMCopyData;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void SetMonitoredFrequencies(long[] aiMonitoredFrequencies, int iMAX_MONITORED_FREQUENCIES)
        {
            for (int i = 0; i < iMAX_MONITORED_FREQUENCIES; i++)
            {
                SetMonitoredFrequency(aiMonitoredFrequencies[i], i);
            }
        }

        public static void SetMonitoredFrequency(long i64MonitoredFreq, int iMonitoredFrequencyIndex)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetMonitoredFrequency;
            DataToServer.uiNParams = 2;
            DataToServer.iMonitoredFrequencyHz = i64MonitoredFreq;
            DataToServer.iMonitoredFrequencyIndex = iMonitoredFrequencyIndex;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void SetSubscanSize(int iSubscanSize)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetSubscanSize;
            DataToServer.uiNParams = 1;
            DataToServer.iParam0 = iSubscanSize;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void SetUserRegistrationCode(string strUserRegistrationCode)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t2 DataToServer = new PipeData_t2();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
            DataToServer.eEngineCmd = EngineCmds.emSetUserRegistrationCode;
            DataToServer.uiNParams = 1;
            DataToServer.strParam0 = strUserRegistrationCode.ToString();
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void StartDaqThread(long i64StartFreq, long i64EndFreq, long i64RoiStartFreq, long i64RoiEndFreq, long[] aiMonitoredFrequencies, int iMAX_MONITORED_FREQUENCIES)
        {
            for (int i = 0; i < iMAX_MONITORED_FREQUENCIES; i++)
            {
                SetMonitoredFrequency(aiMonitoredFrequencies[i], i);
            }
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t2 DataToServer = new PipeData_t2();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
            DataToServer.eEngineCmd = EngineCmds.emStartDaqThread;
            DataToServer.uiNParams = 4;
            DataToServer.strParam0 = i64StartFreq.ToString();
            DataToServer.strParam1 = i64EndFreq.ToString();
            DataToServer.strParam2 = i64RoiStartFreq.ToString();
            DataToServer.strParam3 = i64RoiEndFreq.ToString();
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void WinMain(IntPtr hwndMainForm)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t2 DataToServer = new PipeData_t2();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
            DataToServer.eEngineCmd = EngineCmds.emWinMain;
            DataToServer.uiNParams = 1;
            DataToServer.strParam0 = hwndMainForm.ToString();
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void TerminateEngine(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emTerminateEngine;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ApplyBaselineFiltering(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetBaselineFiltering;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ApplyBucketAveraging(int iNScansToAverage)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetBucketAveraging;
            DataToServer.uiNParams = 1;
            DataToServer.iParam0 = iNScansToAverage;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ApplyScanBands(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetScanBands;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ApplyBucketSmoothing(int iWindowSize)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetBucketSmoothing;
            DataToServer.uiNParams = 1;
            DataToServer.iParam0 = iWindowSize;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ApplyScanFullSpectrum(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetScanFullSpectrum;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ApplyScanMonitoredFrequencies(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetScanMonitoredFrequencies;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ApplyScanRoiSpectrum(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetScanRoiSpectrum;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void SetAttenuation(int iAttenuation)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetAttenuation;
            DataToServer.uiNParams = 1;
            DataToServer.iParam0 = iAttenuation;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void SetSensitivity(int iSensitivity)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetSensitivity;
            DataToServer.uiNParams = 1;
            DataToServer.iParam0 = iSensitivity;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void SetFFTSize(int iFFTSize)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emFFTSize;
            DataToServer.uiNParams = 1;
            DataToServer.iParam0 = iFFTSize;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void SetBandToScan(long i64StartFreq, long i64EndFreq, int iBandIndex)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emSetBandToScan;
            DataToServer.uiNParams = 3;
            DataToServer.i64StartFreq = i64StartFreq;
            DataToServer.i64EndFreq = i64EndFreq;
            DataToServer.iBandIndex = iBandIndex;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void EnablePreamp(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emEnablePreamp;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        public static void ActivateDaq(int iTrueFalse)
        {
            MyPipeClient client = new MyPipeClient(s_strNamedPipe);
            PipeData_t1 DataToServer = new PipeData_t1();
            DataToServer.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
            DataToServer.eEngineCmd = EngineCmds.emActivateDaq;
            DataToServer.uiNParams = 1;
            DataToServer.iTrueFalse = iTrueFalse;
            client.DoWork_Synch(DataToServer, DataToServer.iSizeOf);
            ResponseData_t1 Reponse = client.ServerResponse_t1;
        }

        private static string s_strNamedPipe = "IWEnginePipe";
        private static bool s_bIsFirstTime_RegisterOpen = true;
        private static int s_iRC_RegisterOpen = 0;
    }
}
