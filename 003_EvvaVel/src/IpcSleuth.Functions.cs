using System;
using System.Runtime.InteropServices;
using CalvaTro;
using System.Management;
using System.Net.NetworkInformation;

namespace EvvaVel
{
	// IpcSleuth.cs

    public partial class IpcSleuth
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
        public static void WinMain(IntPtr hwndMainForm)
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
        /////////////////////////////////////////////////////////////////////////
        // SetCurrentSplashScreen
        /////////////////////////////////////////////////////////////////////////
        public static void SetCurrentSplashScreen(IntPtr hwndSplashScreen)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emSetCurrentSplashScreen;
                pipeData_t2.uiNParams = 1;
                pipeData_t2.strParam0 = hwndSplashScreen.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        /////////////////////////////////////////////////////////////////////////
        // StartDaqThread
        /////////////////////////////////////////////////////////////////////////
        public static void StartDaqThread()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emStartDaqThread;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        /////////////////////////////////////////////////////////////////////////
        // TerminateEngine
        /////////////////////////////////////////////////////////////////////////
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
        // SetPointsPerScan
        /////////////////////////////////////////////////////////////////////////
        public static void SetPointsPerScan(int iPointsPerScan)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emSetPointsPerScan;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iParam0 = iPointsPerScan;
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
        // VerifyPhysicalMacAddress
        //*************************************************************************
        public static int VerifyPhysicalMacAddress(String strMACAddress)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emVerifyPhysicalMacAddress;
                pipeData_t2.uiNParams = 1;
                pipeData_t2.strParam0 = strMACAddress.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
        //*************************************************************************
        // SetActiveServiceName
        //*************************************************************************
        public static void SetActiveServiceName(String strServiceName)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emSetActiveServiceName;
                pipeData_t2.uiNParams = 1;
                pipeData_t2.strParam0 = strServiceName.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // SetComputedEncryptedCipher
        //*************************************************************************
        public static void SetComputedEncryptedCipher(String strComputedEncryptedCipher)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t2 pipeData_t2 = new PipeData_t2();

            {
                pipeData_t2.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
                pipeData_t2.eEngineCmd = EngineCmds.emSetComputedEncryptedCipher;
                pipeData_t2.uiNParams = 1;
                pipeData_t2.strParam0 = strComputedEncryptedCipher.ToString();
            }

            myPipeClient.DoWork_Synch(pipeData_t2, pipeData_t2.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // SetUserRegistrationCode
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
        // SetCalibStartFreqMHz
        //*************************************************************************
        public static void SetCalibStartFreqMHz(int iCalibStartFreqMHz)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emSetCalibStartFreqMHz;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iParam0 = iCalibStartFreqMHz;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // SetCalibEndFreqMHz
        //*************************************************************************
        public static void SetCalibEndFreqMHz(int iCalibEndFreqMHz)
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emSetCalibEndFreqMHz;
                pipeData_t1.uiNParams = 1;
                pipeData_t1.iParam0 = iCalibEndFreqMHz;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // ResetButtonWasPressed
        //*************************************************************************
        public static void ResetButtonWasPressed()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emResetButtonWasPressed;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        //*************************************************************************
        // ResetBestChannel
        //*************************************************************************
        public static void ResetBestChannel()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emResetBestChannel;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;
        }
        /////////////////////////////////////////////////////////////////////////
        // GetMaxPlottedPoints
        /////////////////////////////////////////////////////////////////////////
        public static int GetMaxPlottedPoints()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emGetMaxPlottedPoints;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
        /////////////////////////////////////////////////////////////////////////
        // IsDaqNowRunning
        /////////////////////////////////////////////////////////////////////////
        public static int IsDaqNowRunning()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emIsDaqNowRunning;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
        /////////////////////////////////////////////////////////////////////////
        // WifiCard_ThreadStub_LoopCounter
        /////////////////////////////////////////////////////////////////////////
        public static int WifiCard_ThreadStub_LoopCounter()
        {
            MyPipeClient myPipeClient = new MyPipeClient(s_strNamedPipe);

            PipeData_t1 pipeData_t1 = new PipeData_t1();

            {
                pipeData_t1.iSizeOf = Marshal.SizeOf(typeof(PipeData_t1));
                pipeData_t1.eEngineCmd = EngineCmds.emWifiCard_ThreadStub_LoopCounter;
                pipeData_t1.uiNParams = 0;
            }

            myPipeClient.DoWork_Synch(pipeData_t1, pipeData_t1.iSizeOf);

            ResponseData_t1 responseData_t1 = myPipeClient.ServerResponse_t1;

            return (int)responseData_t1.uiRetValue;
        }
    }
}
