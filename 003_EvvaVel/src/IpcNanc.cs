namespace EvvaVel
{
    using System.Text;

    public class IpcNanc
    {
        public byte[] StructureToByteArray(object obj) {
            int len = global::System.Runtime.InteropServices.Marshal.SizeOf(obj);
            byte[] arr = new byte[len];
            global::System.IntPtr ptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(len);
            global::System.Runtime.InteropServices.Marshal.StructureToPtr(obj, ptr, true);
            global::System.Runtime.InteropServices.Marshal.Copy(ptr, arr, 0, len);
            global::System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            return arr;
        }

        private static string s_strNamedPipe="NancEnginePipe";

        public static int Template_1_XXXXXX()
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTemplate_1_XXXXXX;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 0;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Template_1_XXXXXX() 

        public static int Template_2_XXXXXX(int iParamXXXXXX)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTemplate_2_XXXXXX;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iParamXXXXXX;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Template_2_XXXXXX() 

        public static int Template_3_XXXXXX(string strParamXXXXXX)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTemplate_3_XXXXXX;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = strParamXXXXXX.ToString();

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Template_3_XXXXXX() 

        public static int Template_4_XXXXXX(int iWhichString, string strParamXXXXXX)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTemplate_4_XXXXXX;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 2;
            pipeCommand.strParam0 = iWhichString.ToString();
            pipeCommand.strParam1 = strParamXXXXXX.ToString();

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Template_4_XXXXXX() 

        public static int Template_5_XXXXXX(ref StringBuilder strGetXXXXXX)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTemplate_5_XXXXXX;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 0;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            strGetXXXXXX.Insert(0, response.strRetValue);
            return (int)response.uiRetValue;

        } // Template_5_XXXXXX() 

        public static int Template_6_XXXXXX(int iWhichString, ref StringBuilder strGetXXXXXX)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTemplate_6_XXXXXX;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iWhichString;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            strGetXXXXXX.Insert(0, response.strRetValue);
            return (int)response.uiRetValue;

        } // Template_6_XXXXXX() 

        public static int Template_7_XXXXXX(int iInParam1, int iInParam2, int iInParam3)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTemplate_7_XXXXXX;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 3;
            pipeCommand.iParam0 = iInParam1;
            pipeCommand.iParam0 = iInParam2;
            pipeCommand.iParam0 = iInParam3;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Template_7_XXXXXX() 

        public static void Initializer()
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emInitializer;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 0;
            
            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // Initializer() 

        public static int WinMain(global::System.IntPtr hwndMainForm)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emWinMain;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = hwndMainForm.ToString();

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // WinMain() 

        public static void SetCurrentSplashScreen(global::System.IntPtr hwndSplashScreen)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emSetCurrentSplashScreen;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = hwndSplashScreen.ToString();

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // SetCurrentSplashScreen() 

        public static void RegisterHwndForEngineMessages(global::System.IntPtr hwndWmCopyData)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emRegisterHwndForEngineMessages;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = hwndWmCopyData.ToString();

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // RegisterHwndForEngineMessages() 

        public static void StartDaqThread()
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emStartDaqThread;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 0;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // StartDaqThread() 

        public static void TerminateEngine(int iTrueFalse)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emTerminateEngine;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iTrueFalse = iTrueFalse;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // TerminateEngine() 

        public static void EnableDebugLogFile(int iTrueFalse, string strBaseLogFilename)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emEnableDebugLogFile;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 2;
            pipeCommand.strParam0 = iTrueFalse.ToString();
            pipeCommand.strParam1 = strBaseLogFilename;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // EnableDebugLogFile() 

        public static void EnableDemoMode(int iTrueFalse)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emEnableDemoMode;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iTrueFalse = iTrueFalse;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // EnableDemoMode() 

        public static void ActivateDaq(int iTrueFalse)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emActivateDaq;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iTrueFalse = iTrueFalse;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // ActivateDaq() 

        public static int QueryEngineStatus()
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emEngineStatus;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 0;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // QueryEngineStatus() 

        public static void DeleteLogfile()
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emDeleteLogfile;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 0;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;

        } // DeleteLogfile() 

        public static int SetRadio_INI(string strWhichRadio)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emSetRadioINI;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = strWhichRadio;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetRadio_INI() 

        public static int SetHost_INI(string strHostIpAddress)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emSetHostINI;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = strHostIpAddress;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetHost_INI() 

        public static int SetLocalInterface_INI(string strLocalInterface)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emSetLocalInterfaceINI;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = strLocalInterface;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetLocalInterface_INI() 

        public static int SetPort_INI(int iPort)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emSetPortINI;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iPort;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetPort_INI() 

        public static int SetPassword_INI(string strPassword)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t2 pipeCommand = new PipeData_t2();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t2));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emSetPasswordINI;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.strParam0 = strPassword;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetPassword_INI() 

        public static int SetSSID(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetssid;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetSSID() 

        public static int QuerySSID(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnQueryssid;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // QuerySSID() 

        public static int SetNetworkType(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetnetworktype;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetNetworkType() 

        public static int QueryNetworkType(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnQuerynetworktype;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // QueryNetworkType() 

        public static int SetChannelId(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetchannelid;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetChannelId() 

        public static int SetChannelIdEx(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetchannelidex;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetChannelIdEx() 

        public static int QueryChannelId(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnQuerychannelid;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // QueryChannelId() 

        public static int SetLocale(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetlocale;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetLocale() 

        public static int TransmitStartByTime(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnTransmitstartbytime;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // TransmitStartByTime() 

        public static int TransmitStartByFrames(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnTransmitstartbyframes;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // TransmitStartByFrames() 

        public static int TransmitStop(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnTransmitstop;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // TransmitStop() 

        public static int QueryTransmitTime(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnQuerytransmittime;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // QueryTransmitTime() 

        public static int ResetStats(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnResetstats;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // ResetStats() 

        public static int StopStats(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStopstats;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StopStats() 

        public static int QueryStats(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnQuerystats;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // QueryStats() 

        public static int ResetScripts(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnResetscripts;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // ResetScripts() 

        public static int StartRecord(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStartrecord;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StartRecord() 

        public static int StopRecord(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStoprecord;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StopRecord() 

        public static int StartPlayback(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStartplayback;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StartPlayback() 

        public static int StopPlayback(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStopplayback;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StopPlayback() 

        public static int InsertLoop(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnInsertloop;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // InsertLoop() 

        public static int InsertLabel(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnInsertlabel;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // InsertLabel() 

        public static int Delay(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnDelay;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Delay() 

        public static int Command(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnCommand;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Command() 

        public static int PasswordAuthenticate(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnPasswordauthenticate;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // PasswordAuthenticate() 

        public static int System(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSystem;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // System() 

        public static int CmdTimedTransmit(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdTimedtransmit;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdTimedTransmit() 

        public static int CmdTickleChannels5x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdTickle_channels_5x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdTickleChannels5x() 

        public static int CmdTraverseChannels24x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdTraverse_channels_24x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdTraverseChannels24x() 

        public static int CmdTraverseChannels5x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdTraverse_channels_5x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdTraverseChannels5x() 

        public static int CmdAirhorn24x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdAirhorn_24x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdAirhorn24x() 

        public static int CmdAirhorn5x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdAirhorn_5x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdAirhorn5x() 

        public static int CmdProfiler24x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdProfiler_24x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdProfiler24x() 

        public static int CmdImmi24x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdImmi_24x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdImmi24x() 

        public static int CmdProfiler5x(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdProfiler_5x;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdProfiler5x() 

        public static int SetRadio(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetradio;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetRadio() 

        public static int SetHost(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSethost;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetHost() 

        public static int SetLocalInterface(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetlocalinterface;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetLocalInterface() 

        public static int SetPort(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetport;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetPort() 

        public static int SetPassword(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetpassword;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetPassword() 

        public static int ValidatePassword(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnValidatepassword;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // ValidatePassword() 

        public static int StopHttpd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStophttpd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StopHttpd() 

        public static int StartHttpd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStarthttpd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StartHttpd() 

        public static int SetDisableHttpd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetdisablehttpd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetDisableHttpd() 

        public static int SetEnableHttpd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetenablehttpd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetEnableHttpd() 

        public static int StopTelnetd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStoptelnetd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StopTelnetd() 

        public static int StartTelnetd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnStarttelnetd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // StartTelnetd() 

        public static int SetDisableTelnetd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetdisabletelnetd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetDisableTelnetd() 

        public static int SetEnableTelnetd(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetenabletelnetd;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetEnableTelnetd() 

        public static int NewPassword(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnNewpassword;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // NewPassword() 

        public static int GetConfigurationData(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnGetconfigurationdata;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // GetConfigurationData() 

        public static int SetConfigurationData(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetconfigurationdata;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetConfigurationData() 

        public static int SetConfigurationSSID(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetconfigurationssid;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetConfigurationSSID() 

        public static int SetConfigurationChannelWidths(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetconfigurationchannelwidths;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetConfigurationChannelWidths() 

        public static int GetIWConfig(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnGetiwconfig;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // GetIWConfig() 

        public static int SetIWConfig(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetiwconfig;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetIWConfig() 

        public static int SetGetCurrentSession(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetgetcurrentsession;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetGetCurrentSession() 

        public static int SetCountryCode(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnSetcountrycode;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // SetCountryCode() 

        public static int ApDown(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnApdown;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // ApDown() 

        public static int ApUp(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnApup;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // ApUp() 

        public static int Reboot(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnReboot;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // Reboot() 

        public static int CmdDeleteDebugLogFile(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emCmdDeletedebuglogfile;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // CmdDeleteDebugLogFile() 

        public static int TestThis(int iTest)
        {
            MyPipeClient pipeClient = new MyPipeClient(s_strNamedPipe);

            // Populate the cmd
            PipeData_t1 pipeCommand = new PipeData_t1();

            // Fill in the sizeof
            pipeCommand.iSizeOf = global::System.Runtime.InteropServices.Marshal.SizeOf(typeof(PipeData_t1));

            // What to do on server side
            pipeCommand.eEngineCmd = EngineCmds.emFnTestthis;
            // How many optional params - only defined by curr
            pipeCommand.uiNParams = 1;
            pipeCommand.iParam0 = iTest;

            pipeClient.DoWork_Synch(pipeCommand, pipeCommand.iSizeOf);
            ResponseData_t1 response = pipeClient.ServerResponse_t1;
            return (int)response.uiRetValue;

        } // TestThis() 

    } // class IpcNanc
}
