/*
 * Wraps one spectrum analyzer, reached through RFECommunicator, behind static calls the rest of
 * the program uses. RegisterOpen runs once. It builds the communicator stored in DeviceProps,
 * hooks its events to RFESupport and calls QueryConfigData, which connects the first CP2101 port
 * at 500000 baud, requests configuration and polls up to 10 seconds for a reply. On success the
 * device's step count and frequency range are copied into DataGlobals, the heat map and
 * RFESubscan; on failure the program switches to simulation mode with a fixed range per
 * application. Later calls read either the live device or those stored values, depending on
 * RunInSimulationMode.
 */
using System;
using System.Text;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using RFExplorerCommunicator;
using EvvaVel;
using ChartsNAN;
using CalvaTro;
using MyEncryption;

namespace DevicesNAN
{
    /// <summary>
    /// All working members are static, so every caller shares one set of values; creating an
    /// instance only records it in m_OurIpcRFExplorer.
    /// </summary>
    public class IpcRFExplorer
    {
        /// <summary>
        /// Holds the most recently constructed instance, set by the constructor; it stays null
        /// until one is created.
        /// </summary>
        public static IpcRFExplorer m_OurIpcRFExplorer = null;

        /// <summary>
        /// Starts at -115 and is only stored here; GetScanBaselineValue returns its own fixed -115
        /// and does not read this value.
        /// </summary>
        private static int s_iRFETargetBaseline_dBm = -115;
        public static int RFETargetBaseline_dBm
        {
            get { return s_iRFETargetBaseline_dBm; }
            set { s_iRFETargetBaseline_dBm = value; }
        }

        /// <summary>
        /// Set by QueryConfigData: cleared before the config request and then filled with whatever
        /// text the receive loop left in its buffer, even after a timeout.
        /// </summary>
        private static string s_strRFEReceivedString = "";
        public static string RFEReceivedString
        {
            get { return s_strRFEReceivedString; }
            set { s_strRFEReceivedString = value; }
        }

        /// <summary>
        /// QueryConfigData sets this to null first, so a failed query leaves it null rather than
        /// holding ports from an earlier call.
        /// </summary>
        private static string[] s_astrValidCP2101Ports = null;
        public static string[] ValidCP2101Ports
        {
            get { return s_astrValidCP2101Ports; }
            set { s_astrValidCP2101Ports = value; }
        }

        /// <summary>
        /// Plain static storage with no checks; nothing in this class reads the zoom flag or the
        /// two stored frequencies.
        /// </summary>
        private static bool s_bIsZoomed = false;
        public static bool IsZoomed
        {
            get { return s_bIsZoomed; }
            set { s_bIsZoomed = value; }
        }

        private static long s_i64PrezoomStartFreqHz = 0;
        public static long PrezoomStartFreqHz
        {
            get { return s_i64PrezoomStartFreqHz; }
            set { s_i64PrezoomStartFreqHz = value; }
        }

        private static long s_i64PrezoomEndFreqHz = 0;
        public static long PrezoomEndFreqHz
        {
            get { return s_i64PrezoomEndFreqHz; }
            set { s_i64PrezoomEndFreqHz = value; }
        }

        /// <summary>
        /// -1 is the starting value and the value IsDaqActivated writes back each time acquisition
        /// is switched on.
        /// </summary>
        private static int s_iCompletedSubscans = (-1);
        public static int CompletedSubscans
        {
            get { return s_iCompletedSubscans; }
            set { s_iCompletedSubscans = value; }
        }

        /// <summary>
        /// The backing field is volatile, so a read on one thread sees the latest value written by
        /// another; reads and writes through the property still happen one at a time.
        /// </summary>
        private static volatile int s_iCounter_CompletedScans = 0;
        public static int Counter_CompletedScans
        {
            get { return s_iCounter_CompletedScans; }
            set { s_iCounter_CompletedScans = value; }
        }

        /// <summary>
        /// Also volatile; defaults to 250 and is only stored and returned here.
        /// </summary>
        private static volatile int s_iInitialSubscanDelayMS = 250;
        public static int InitialSubscanDelayMS
        {
            get { return s_iInitialSubscanDelayMS; }
            set { s_iInitialSubscanDelayMS = value; }
        }

        /// <summary>
        /// Set to true by QueryConfigData when the device answers no config request within the wait
        /// limit; this class never clears it.
        /// </summary>
        private static bool s_bIsCriticalError_ExitApplication = false;
        public static bool IsCriticalError_ExitApplication
        {
            get { return s_bIsCriticalError_ExitApplication; }
            set { s_bIsCriticalError_ExitApplication = value; }
        }

        //
        // Constructor
        //
        public IpcRFExplorer()
        {
            // Every construction overwrites the shared reference, so it always points at the last
            // instance made.
            m_OurIpcRFExplorer = this;
        }

        /// <summary>
        /// Sends "L1" for true and "L0" for false, but only after GetConnectedPorts reports true;
        /// otherwise nothing is sent. RegisterOpen calls this with false after a successful query.
        /// </summary>
        public static void EnableLcdScreen(bool bTrueFalse)
        {
            if (DeviceProps.OurRfeCommunicator.GetConnectedPorts() == true)
            {
                if (bTrueFalse == true)
                {
                    DeviceProps.OurRfeCommunicator.SendCommand("L1");
                }
                else
                {
                    DeviceProps.OurRfeCommunicator.SendCommand("L0");
                }
            }
        }

        /// <summary>
        /// The checks run in order so that each property is read only once the object holding it is
        /// known to exist.
        /// </summary>
        public static bool IsConnected()
        {
            // In simulation mode the device is treated as connected without touching the
            // communicator at all.
            if (DataGlobals.RunInSimulationMode == true)
            {
                return true;
            }

            if (DeviceProps.OurRfeCommunicator == null)
            {
                return false;
            }

            if (DeviceProps.OurRfeCommunicator.ValidCP2101Ports == null)
            {
                return false;
            }

            if (DeviceProps.OurRfeCommunicator.PortConnected == false)
            {
                return false;
            }

            // On a live connection this check also sends "L0", the same command
            // EnableLcdScreen(false) sends, before reporting true.
            DeviceProps.OurRfeCommunicator.SendCommand("L0");

            return true;
        }

        //
        // Get the RFE model (returns RFExplorerCommunicator.RFECommunicator.*)
        //
        public static int GetModel()
        {
            // Stays -1 when IsConnected reports false, so callers must treat -1 as "no model".
            int iModel = -1;

            if (IsConnected() == false)
            {
                return iModel;
            }

            iModel = DeviceProps.OurRfeCommunicator.GetMainBoardModel();

            return iModel;
        }

        //
        // Query config data from an RFE device
        //
        public static bool QueryConfigData(bool bClosePortAfterTesting)
        {
            int iReturnCode = (-1);
            int iMainModel = (-1);
            int iExpansionModel = (-1);
            int iActiveModel = (-1);
            string strTemp = "";
            RFECommunicator.ProcessResult eProcessResult = RFECommunicator.ProcessResult.ErrorUnknown;

            ValidCP2101Ports = null;

            // GetConnectedPorts is expected to fill the communicator's ValidCP2101Ports, which is
            // copied just below.
            if (DeviceProps.OurRfeCommunicator.GetConnectedPorts() == false)
            {
                DebugLogger.Update("*** ERROR: QueryConfigData: GetConnectedPorts(): " + "false");
                return false;
            }

            DebugLogger.Update("QueryConfigData: GetConnectedPorts(): " + "true");

            ValidCP2101Ports = DeviceProps.OurRfeCommunicator.ValidCP2101Ports;
            if (ValidCP2101Ports.Length == 0)
            {
                DebugLogger.Update("*** ERROR: QueryConfigData: ValidCP2101Ports(): " + "none");
                return false;
            }

            DebugLogger.Update("QueryConfigData: ValidCP2101Ports: " + ValidCP2101Ports.Length);

            // The rate is held as text and converted to an int for ConnectPort; only the first
            // valid port, index 0, is ever tried.
            string strSpeedBaud = "500000";
            try
            {
                DeviceProps.OurRfeCommunicator.ConnectPort(ValidCP2101Ports[0], Convert.ToInt32(strSpeedBaud), false, false);
                if (DeviceProps.OurRfeCommunicator.PortConnected == false)
                {
                    KryptonMessageBox.Show("Connection with serial port failed.  This could be due to:\n" +
                        "(a)A bad USB port on your PC.\n" +
                        "(b)A bad USB cable.\n" +
                        "(c)A problem with the USB connector on the RF Explorer device.\n\n" +
                        "Please contact support@vendor.example and include a screen shot of the error.\n",
                        "Device Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Clearing both the received text and the flag before sending the request means a
                // reply from an earlier query cannot end the wait loop early.
                RFEReceivedString = "";
                RFESupport.ReceivedConfigDataFlag = false;
                DeviceProps.OurRfeCommunicator.SendCommand_RequestConfigData();

                DateTime StartTime = DateTime.Now;

                TimeSpan Elapsed = (DateTime.Now - StartTime);

                // With a 100 ms sleep per pass, the loop polls roughly 100 times before a 10000 ms
                // timeout, for example ending after about 10.1 s of elapsed time.
                int iMaxWaitMS = 10000;

                for (;;)
                {
                    // Each pass lets the communicator process pending input into strTemp; the flag
                    // is tested before the timeout so a reply seen on the last pass still counts.
                    DeviceProps.OurRfeCommunicator.ProcessReceivedString(true, ref
                        strTemp, ref eProcessResult, false, 0, 0);
                    if (RFESupport.ReceivedConfigDataFlag == true)
                    {
                        break;
                    }

                    Elapsed = (DateTime.Now - StartTime);
                    if ((int)(Elapsed.TotalMilliseconds) > iMaxWaitMS)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(100);
                }

                RFEReceivedString = strTemp;

                // A missing reply is treated as fatal. The port is closed if open and
                // IsCriticalError_ExitApplication is raised, unlike the plain false returned for a
                // failed connection.
                if (RFESupport.ReceivedConfigDataFlag == false)
                {
                    KryptonMessageBox.Show("The RF Explorer device is not responding to commands.  Please check the device to ensure it is actively scanning and NOT in " +
                        "'Menu' mode.  Also, the baud rate on the device should be set to 500 Kbps (and NOT 2.4 Kbps).", "ERROR -- Command Not Processed", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (DeviceProps.OurRfeCommunicator.PortConnected == true)
                    {
                        DeviceProps.OurRfeCommunicator.ClosePort(true);
                    }
                    IsCriticalError_ExitApplication = true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                DebugLogger.Update("*** ERROR: QueryConfigData: Exception: " + ex.Message.ToString());

                KryptonMessageBox.Show("Connection with serial port failed.  This could be due to:\n" +
                    "(a)A bad USB port on your PC.\n" +
                    "(b)A bad USB cable.\n" +
                    "(c)A problem with the USB connector on the RF Explorer device.\n\n" +
                    "Please contact support@vendor.example and include a screen shot of the error.\n",
                    "Device Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            DataGlobals.DbgView_Printf(DebugLevel.Five, "Connected to CP2101 port...");

            iMainModel = DeviceProps.OurRfeCommunicator.GetMainBoardModel();

            // The value logged and checked is the static RFECommunicator.TrueMainBoardModel, which
            // replaces what GetMainBoardModel returned on the line above.
            iMainModel = RFECommunicator.TrueMainBoardModel;
            DebugLogger.Update("QueryConfigData: Main Board Model: " + iMainModel);

            // These switches only log a readable board name. Any value outside the listed models
            // reaches default, which logs and shows a dialog but does not stop the method.
            switch ((RFECommunicator.Model)iMainModel)
            {
                case RFECommunicator.Model.RF_433M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 433M");
                    break;
                case RFECommunicator.Model.RF_868M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 868M");
                    break;
                case RFECommunicator.Model.RF_915M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 915M");
                    break;
                case RFECommunicator.Model.RF_WSUB1G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: WSUB1G");
                    break;
                case RFECommunicator.Model.RF_2_4G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 2.4G");
                    break;
                case RFECommunicator.Model.RF_WSUB3G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: WSUB3G");
                    break;
                case RFECommunicator.Model.RF_6G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 6G");
                    break;
                case RFECommunicator.Model.RF_WSUB1G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: WSUB1G+");
                    break;
                case RFECommunicator.Model.RF_AUDIOPRO:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: AudioPro");
                    break;
                case RFECommunicator.Model.RF_2400_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 2400+");
                    break;
                case RFECommunicator.Model.RF_4G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 4G+");
                    break;
                case RFECommunicator.Model.RF_6G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Main Board: 6G+");
                    break;
                default:
                    DebugLogger.Update("*** ERROR: QueryConfigData: Invalid Main Board Model: " + iMainModel);

                    KryptonMessageBox.Show("The Main Board Number (" + iMainModel + ") is not recognized.",
                        "ERROR -- Invalid Main Board", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            iExpansionModel = DeviceProps.OurRfeCommunicator.GetExpansionBoardModel();
            DebugLogger.Update("QueryConfigData: Expansion Board Model: " + iExpansionModel);
            // Unlike the main board and active model switches, this one lists RF_NONE, so a
            // missing expansion board is logged rather than reported as unrecognised.
            switch ((RFECommunicator.Model)iExpansionModel)
            {
                case RFECommunicator.Model.RF_433M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 433M");
                    break;
                case RFECommunicator.Model.RF_868M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 868M");
                    break;
                case RFECommunicator.Model.RF_915M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 915M");
                    break;
                case RFECommunicator.Model.RF_WSUB1G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: WSUB1G");
                    break;
                case RFECommunicator.Model.RF_2_4G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 2.4G");
                    break;
                case RFECommunicator.Model.RF_WSUB3G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: WSUB3G");
                    break;
                case RFECommunicator.Model.RF_6G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 6G");
                    break;
                case RFECommunicator.Model.RF_WSUB1G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: WSUB1G+");
                    break;
                case RFECommunicator.Model.RF_AUDIOPRO:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: AudioPro");
                    break;
                case RFECommunicator.Model.RF_2400_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 2400+");
                    break;
                case RFECommunicator.Model.RF_4G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 4G+");
                    break;
                case RFECommunicator.Model.RF_6G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: 6G+");
                    break;
                case RFECommunicator.Model.RF_NONE:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Expansion Board: " + "NONE");
                    break;
                default:
                    DebugLogger.Update("*** ERROR: QueryConfigData: Invalid Expansion Board Model: " + iExpansionModel);

                    KryptonMessageBox.Show("The Expansion Board Number (" + iExpansionModel + ") is not recognized.",
                        "ERROR -- Invalid Expansion Board", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            iActiveModel = DeviceProps.OurRfeCommunicator.GetActiveModel();
            DebugLogger.Update("QueryConfigData: Active Model: " + iActiveModel);
            switch ((RFECommunicator.Model)iActiveModel)
            {
                case RFECommunicator.Model.RF_433M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 433M");
                    break;
                case RFECommunicator.Model.RF_868M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 868M");
                    break;
                case RFECommunicator.Model.RF_915M:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 915M");
                    break;
                case RFECommunicator.Model.RF_WSUB1G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: WSUB1G");
                    break;
                case RFECommunicator.Model.RF_2_4G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 2.4G");
                    break;
                case RFECommunicator.Model.RF_WSUB3G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: WSUB3G");
                    break;
                case RFECommunicator.Model.RF_6G:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 6G");
                    break;
                case RFECommunicator.Model.RF_WSUB1G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: WSUB1G+");
                    break;
                case RFECommunicator.Model.RF_AUDIOPRO:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: AudioPro");
                    break;
                case RFECommunicator.Model.RF_2400_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 2400+");
                    break;
                case RFECommunicator.Model.RF_4G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 4G+");
                    break;
                case RFECommunicator.Model.RF_6G_PLUS:
                    DataGlobals.DbgView_Printf(DebugLevel.Five, "Active Model: 6G+");
                    break;
                default:
                    DebugLogger.Update("*** ERROR: QueryConfigData: Invalid Active Model: " + iActiveModel);

                    KryptonMessageBox.Show("The Active Model (" + iActiveModel + ") is not recognized.",
                        "ERROR -- Invalid Active Model", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }//switch

            // These lines only write diagnostics; the frequency range is read again from the
            // device by RegisterOpen and the RegisterGet methods.
            DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("Min Freq MHz: {0:0.00}", (double)DeviceProps.OurRfeCommunicator.GetMinFreq_MHZ()));
            DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("Max Freq MHz: {0:0.00}", (double)DeviceProps.OurRfeCommunicator.GetMaxFreq_MHZ()));
            DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("Firmware Version: v{0}", DeviceProps.OurRfeCommunicator.GetFirmwareVersion()));
            DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("Certified Firmware Version: v{0}", DeviceProps.OurRfeCommunicator.GetCertifiedFirmwareVersion()));

            return true;
        }//QueryConfigData

        //
        // RegisterOpen
        //
        private static bool s_bIsFirstTime_RegisterOpen = true;
        private static bool s_bRegisterOpen_RetVal = false;
        public static bool RegisterOpen(bool bClosePortAfterTesting)
        {
            bool bReturn = false;

            // Execute only one time
            //
            if (s_bIsFirstTime_RegisterOpen == false)
            {
                // Later calls return the stored result and ignore bClosePortAfterTesting.
                return s_bRegisterOpen_RetVal;
            }
            // The flag is cleared before any work, so even a thrown exception below leaves later
            // calls returning the stored false.
            s_bIsFirstTime_RegisterOpen = false;

            // The communicator is created and its events are wired to RFESupport before
            // QueryConfigData runs, so events raised during the query reach those handlers.
            DeviceProps.OurRfeCommunicator = new RFECommunicator(true, false);
            DeviceProps.OurRfeCommunicator.PortClosedEvent += new EventHandler(RFESupport.OnAnalyzerPortClosed);
            DeviceProps.OurRfeCommunicator.ReportInfoAddedEvent += new EventHandler(RFESupport.OnAnalyzerReportLog);
            DeviceProps.OurRfeCommunicator.ReceivedConfigurationDataEvent += new EventHandler(RFESupport.OnAnalyzerReceivedConfigData);
            DeviceProps.OurRfeCommunicator.UpdateDataEvent += new EventHandler(RFESupport.OnAnalyzerUpdateData);

            // An exception escaping QueryConfigData returns false directly, skipping the switch to
            // simulation mode below.
            try
            {
                bReturn = QueryConfigData(bClosePortAfterTesting);
            }
            catch (Exception)
            {
                return false;
            }

            if (bReturn == true)
            {
                // The device's step count sets the column count of the contour heat map and the
                // RFESubscan size, so all three share one width.
                DataGlobals.FreqSpectrumSteps = (int)DeviceProps.OurRfeCommunicator.FreqSpectrumSteps;
                ChartsNAN.RFXContourMap.RFX_HEATMAP_NCOLS = DataGlobals.FreqSpectrumSteps;

                // When IsClearWavesForRackPro is set, any count other than 224 shows an error
                // dialog, but setup continues with the device's value.
                if ((DataGlobals.IsClearWavesForRackPro == true) && (224 != DataGlobals.FreqSpectrumSteps))
                {
                    KryptonMessageBox.Show("Invalid FreqSpectrumSteps: " + DataGlobals.FreqSpectrumSteps,
                                              "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                RFESubscan.Init(DataGlobals.FreqSpectrumSteps);

                // The device reports MHz; multiplying by 1000000.0 and truncating to long gives
                // Hz, for example 15.0 MHz becomes 15000000.
                DataGlobals.PAWS4400_MIN_FREQ = (long)(DeviceProps.OurRfeCommunicator.GetMinFreq_MHZ() * 1000000.0);
                DataGlobals.PAWS4400_MAX_FREQ = (long)(DeviceProps.OurRfeCommunicator.GetMaxFreq_MHZ() * 1000000.0);

                DataGlobals.DbgView_Printf(DebugLevel.Four, "IsClearWavesForRackPro: " + DataGlobals.IsClearWavesForRackPro);
                DataGlobals.DbgView_Printf(DebugLevel.Four, "FreqSpectrumSteps: " + DataGlobals.FreqSpectrumSteps);

                DataGlobals.DbgView_Printf(DebugLevel.Four, "MinFreqMHz: " + DataGlobals.PAWS4400_MIN_FREQ);
                DataGlobals.DbgView_Printf(DebugLevel.Four, "MaxFreqMHz: " + DataGlobals.PAWS4400_MAX_FREQ);

                EnableLcdScreen(false);

                // Cached so later calls to RegisterOpen return true without touching the device
                // again.
                s_bRegisterOpen_RetVal = true;

                return true;
            }

            // Test Sim
            //
            DataGlobals.RunInSimulationMode = true;
            // Fixed ranges stand in for device limits: 15000000 to 2700000000 Hz for the first
            // three apps, and 2400000000 to 6000000000 Hz for the other two. Those values exceed
            // int.MaxValue (2147483647), so they are long literals.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.IsClearWavesPro:
                case WhichAppIsRunning.IsClearWaves4400:
                case WhichAppIsRunning.IsVspectrum:
                    DataGlobals.PAWS4400_MIN_FREQ = 15000000;
                    DataGlobals.PAWS4400_MAX_FREQ = 2700000000;
                    break;
                case WhichAppIsRunning.IsClearWaves4G:
                case WhichAppIsRunning.WifiSurveyor:
                    DataGlobals.PAWS4400_MIN_FREQ = 2400000000;
                    DataGlobals.PAWS4400_MAX_FREQ = 6000000000;
                    break;
                default:
                    // Any other app value fails the assertion and returns false with simulation
                    // mode already switched on.
                    System.Diagnostics.Trace.Assert(false);
                    return false;
            }
            s_bRegisterOpen_RetVal = false;

            return false;
        }//RegisterOpen

        /// <summary>
        /// Closes the port whenever a communicator exists; the argument is not read.
        /// </summary>
        public static void TerminateEngine(int iTrueFalse)
        {
            if (DeviceProps.OurRfeCommunicator != null)
            {
                DeviceProps.OurRfeCommunicator.ClosePort(true);
            }
        }

        /// <summary>
        /// Clears three sets of stored signal strengths held in DataGlobals; the session parameters
        /// are not read.
        /// </summary>
        public static void ResetThisSession(DaqSessionParameters oDaqSessionParameters)
        {
            DataGlobals.ResetMaxHoldSignalStrengths();
            DataGlobals.ResetRoiMaxHoldSignalStrengths();
            DataGlobals.ResetThresholdTraceSignalStrengths();
        }

        /// <summary>
        /// Inserts the looked-up product name at index 0, so any text already in the builder ends
        /// up after it. The return value is always 0.
        /// </summary>
        public static int RegisterGetProductName(string strProductID, ref StringBuilder strProductName)
        {
            int iReturn = 0;

            strProductName.Insert(0, Authorizor.GetProductNameFromID(strProductID).ToString());

            return iReturn;
        }

        //
        // Results contained in these variables after a successful call:
        //	strProductName is a string containing the product name
        //
        public static bool QueryDeviceForSerialNumber(string strProductId, ref string strSerialNumber, ref string strProductName)
        {
            StringBuilder strSerialNumber1 = new StringBuilder(256);
            StringBuilder strProductName1 = new StringBuilder(256);

            int iRetVal = RegisterGetProductName(strProductId, ref strProductName1);
            if (iRetVal == 0)
            {
                strProductName = strProductName1.ToString();
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// In simulation mode this returns the stored range set by RegisterOpen. Otherwise it reads
        /// the device and converts MHz to Hz, so 2400.0 MHz gives 2400000000.
        /// </summary>
        public static long RegisterGetMinFrequency()
        {
            long lMinFrequency = DataGlobals.PAWS4400_MIN_FREQ;
            if (DataGlobals.RunInSimulationMode == false)
            {
                lMinFrequency = (long)(DeviceProps.OurRfeCommunicator.GetMinFreq_MHZ() * 1000000.0);
            }
            return lMinFrequency;
        }

        /// <summary>
        /// Same pattern as RegisterGetMinFrequency. For example, a device maximum of 6000.0 MHz
        /// yields 6000000000 after the truncating long cast.
        /// </summary>
        public static long RegisterGetMaxFrequency()
        {
            long lMaxFrequency = DataGlobals.PAWS4400_MAX_FREQ;
            if (DataGlobals.RunInSimulationMode == false)
            {
                lMaxFrequency = (long)(DeviceProps.OurRfeCommunicator.GetMaxFreq_MHZ() * 1000000.0);
            }
            return lMaxFrequency;
        }

        /// <summary>
        /// Returns the step count RegisterOpen copied from the device; before that succeeds it is
        /// whatever DataGlobals holds.
        /// </summary>
        public static int GetNBuckets()
        {
            return DataGlobals.FreqSpectrumSteps;
        }

        private static bool s_bIsDaqActivated = false;
        public static bool IsDaqActivated
        {
            get { return s_bIsDaqActivated; }
            // Switching acquisition on resets CompletedSubscans to -1, while switching it off
            // leaves the count as it was.
            set
            {
                s_bIsDaqActivated = value;
                if (value == true)
                {
                    CompletedSubscans = (-1);
                }
            }
        }

        /// <summary>
        /// Always returns the fixed -115, whatever RFETargetBaseline_dBm holds.
        /// </summary>
        public static int GetScanBaselineValue()
        {
            return -115;
        }

        //
        // End class IpcRFExplorer
        //
    }
}
