using System;
using System.Text;
using System.Runtime.InteropServices;
using CalvaTro;
using System.Management;
using System.Net.NetworkInformation;

namespace EvvaVel
{
	// IpcTemplate.cs

    public partial class IpcTemplate
    {
        public byte[] StructureToByteArray(object obj)
        {
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[len];
            IntPtr ptr = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(obj, ptr, true);
            Marshal.Copy(ptr, arr, 0, len);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        /////////////////////////////////////////////////////////////////////////
        // Initializer
        /////////////////////////////////////////////////////////////////////////
        public static void Initializer()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emInitializer;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        /////////////////////////////////////////////////////////////////////////
        // WinMain
        /////////////////////////////////////////////////////////////////////////
        public static void WinMain(IntPtr hwndMainForm)	// IntPtr is an c# integer datatype that can hold entire 32/64-bit value
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emWinMain;
                pipeData_t2.uiNParams = 1;
                pipeData_t2.strParam0 = hwndMainForm.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        // TerminateEngine
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        public static void TerminateEngine(int iTrueFalse)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emTerminateEngine;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iTrueFalse = iTrueFalse;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        /////////////////////////////////////////////////////////////////////////
        // SetMonitoredFrequency
        /////////////////////////////////////////////////////////////////////////
        public static void SetMonitoredFrequency(Int64 i64MonitoredFreq, int iMonitoredFrequencyIndex)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emSetMonitoredFrequency;
                pipeData_t1.uiNParams = 2;
                pipeData_t1.iMonitoredFrequencyHz = i64MonitoredFreq;
                pipeData_t1.iMonitoredFrequencyIndex = iMonitoredFrequencyIndex;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        static public void StartDaqThread(Int64 i64StartFreq,
            Int64 i64EndFreq,
            Int64 i64RoiStartFreq,
            Int64 i64RoiEndFreq,
            Int64 [] aiMonitoredFrequencies,
            int iMAX_MONITORED_FREQUENCIES)
        {
            for (int i = 0; i < iMAX_MONITORED_FREQUENCIES; i++)
            {
                SetMonitoredFrequency(aiMonitoredFrequencies[i], i);
            }

            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emStartDaqThread;
                pipeData_t2.uiNParams = 4;
                pipeData_t2.strParam0 = i64StartFreq.ToString();
                pipeData_t2.strParam1 = i64EndFreq.ToString();
                pipeData_t2.strParam2 = i64RoiStartFreq.ToString();
                pipeData_t2.strParam3 = i64RoiEndFreq.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        static public void SetMonitoredFrequencies(Int64[] aiMonitoredFrequencies, int iMAX_MONITORED_FREQUENCIES)
        {
            for (int i = 0; i < iMAX_MONITORED_FREQUENCIES; i++)
            {
                SetMonitoredFrequency(aiMonitoredFrequencies[i], i);
            }
        }
        //*************************************************************************
        // SetUserRegistrationCode;
        //*************************************************************************
        public static void SetUserRegistrationCode(String strUserRegistrationCode)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emSetUserRegistrationCode;
                pipeData_t2.uiNParams = 1;
                pipeData_t2.strParam0 = strUserRegistrationCode.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // ResetThisSession
        //*************************************************************************
        public static void ResetThisSession(DaqSessionParameters oDaqSessionParameters)
        {
            SetMonitoredFrequencies( oDaqSessionParameters.MonitoredFrequencies, oDaqSessionParameters.MaxMonitoredFrequencies);
            DataGlobals.ResetMaxHoldSignalStrengths();
            DataGlobals.ResetRoiMaxHoldSignalStrengths();

            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emResetThisSession;
                pipeData_t2.uiNParams = 4;
                pipeData_t2.strParam0 = oDaqSessionParameters.StartFrequency.ToString();
                pipeData_t2.strParam1 = oDaqSessionParameters.EndFrequency.ToString();
                pipeData_t2.strParam2 = oDaqSessionParameters.RoiStartFrequency.ToString();
                pipeData_t2.strParam3 = oDaqSessionParameters.RoiEndFrequency.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // EnableRecordingMode
        //*************************************************************************
        public static void EnableRecordingMode(int iTrueFalse)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emEnableRecordingMode;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iTrueFalse = iTrueFalse;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // EnableDemoMode
        //*************************************************************************
        public static void EnableDemoMode(int iTrueFalse)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emEnableDemoMode;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iTrueFalse = iTrueFalse;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // EnableVerboseMode
        //*************************************************************************
        public static void EnableVerboseMode(int iTrueFalse)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emEnableVerboseMode;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iTrueFalse = iTrueFalse;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // RoiSpectrumIsDisplayed
        //*************************************************************************
        public static void RoiSpectrumIsDisplayed(int iTrueFalse)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emRoiSpectrumIsDisplayed;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iTrueFalse = iTrueFalse;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        /////////////////////////////////////////////////////////////////////////
        // GetPointsPerScan
        /////////////////////////////////////////////////////////////////////////
        public static int GetPointsPerScan()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emGetPointsPerScan;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
        /////////////////////////////////////////////////////////////////////////
        // ActivateDaq
        /////////////////////////////////////////////////////////////////////////
        public static void ActivateDaq(int iTrueFalse)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emActivateDaq;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iTrueFalse = iTrueFalse;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // SetAttenuation
        //*************************************************************************
        public static void SetAttenuation(int iAttenuation)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emSetAttenuation;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iParam0 = iAttenuation;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // SetFFTSize
        //*************************************************************************
        public static void SetFFTSize(int iFFTSize)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emFFTSize;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iParam0 = iFFTSize;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        ////////////////////////////////////////////////////////////////////////////////////////////
        // RegisterOpen
        ////////////////////////////////////////////////////////////////////////////////////////////
        public static int RegisterOpen()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emRegisterOpen;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
        ////////////////////////////////////////////////////////////////////////////////////////////
        // RegisterClose
        ////////////////////////////////////////////////////////////////////////////////////////////
        public static int RegisterClose()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emRegisterClose;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
        //**********************************************************************************
        // RegisterGetMinFrequency
        //**********************************************************************************
        public static Int64 RegisterGetMinFrequency()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emRegisterGetMinFrequency;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (Int64)responseData_t1.ui64RetValue;
        }
        //**********************************************************************************
        // RegisterGetMaxFrequency
        //**********************************************************************************
        public static Int64 RegisterGetMaxFrequency()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emRegisterGetMaxFrequency;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (Int64)responseData_t1.ui64RetValue;
        }
        //*************************************************************************
        // QueryDeviceForSerialNumber
        //*************************************************************************
        static public bool QueryDeviceForSerialNumber(ref String strSerialNumber, ref String strProductName)
        {
            if (IpcWREngine.RegisterOpen() != 0)
                return false;

            StringBuilder strBuilderSerialNumber = new StringBuilder(256);

            // iRetStatus...
            if (IpcWREngine.RegisterGetSerialNumber(ref strBuilderSerialNumber) == 0)
            {
                strSerialNumber = strBuilderSerialNumber.ToString();
            }

			// iRetStatus...
            if(IpcWREngine.RegisterGetProductName(ref strBuilderSerialNumber) == 0)
            {
                strProductName = strBuilderSerialNumber.ToString();
            }

            return true;
        }
        //*************************************************************************
        // RegisterGetSerialNumber
        //*************************************************************************
        public static int RegisterGetSerialNumber(ref StringBuilder strSerialNumber)
        {
            int iRetStatus = 0;

            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emRegisterGetSerialNumber;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            strSerialNumber.Insert(0, responseData_t1.strRetValue);

            return iRetStatus;
        }
        //*************************************************************************
        // RegisterGetProductName
        //*************************************************************************
        public static int RegisterGetProductName(ref StringBuilder strProductName)
        {
            int iRetStatus = 0;

            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emRegisterGetProductName;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            strProductName.Insert(0, responseData_t1.strRetValue);

            return iRetStatus;
        }
        //*************************************************************************
        // GetNBuckets
        //*************************************************************************
        public static int GetNBuckets(double dSpectrumStartFrequency, double dSpectrumEndFrequency)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emGetNBuckets;
                pipeData_t1.uiNParams = 2;
                pipeData_t1.dSpectrumStartFrequencyHz = dSpectrumStartFrequency;
                pipeData_t1.dSpectrumEndFrequencyHz = dSpectrumEndFrequency;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
    }
}
