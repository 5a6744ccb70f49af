using System;
using System.Runtime.InteropServices;

namespace EvvaVel
{
    /// <summary>
    /// Named-pipe client of the Eagle engine (EagleEngine.dll, started through
    /// IfxEagle.export_LaunchNamedPipeServer). Same calls as IpcSleuth, over the Eagle pipe.
    /// </summary>
    public class IpcEagle
    {
        static private string s_strNamedPipe = "EagleEnginePipe";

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
    }
}
