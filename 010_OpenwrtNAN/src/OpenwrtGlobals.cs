using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
using ComponentFactory.Krypton.Toolkit;

namespace OpenwrtNAN
{
    /// <summary>
    /// Defines a OpenwrtGlobals class type by instantiating all pointers to shared memory necessary.
    /// This should be the base class of our GUI design. Some variables are in "DataGlobals" class
    /// as they were of a more generic nature (So that they could be used by other classes).
    /// </summary>
    public class OpenwrtGlobals
    {
        #region Member Variables

        #region public
        // The version number of the OpenwrtNAN GUI
        public const int OPENWRTNAN_VERSION_ID = 1000;

        // Although there are 13 slots plus 13 spaces between each -99 so I calculated
        // some slack -
        public const int MAX_DAQ_DATA_SIZE = 2048;

        /// <summary>
        /// Maximum alloted Channel Array length, used to return Channel-related data
        /// </summary>
        public const int MAX_SIZE_CHANNEL_ARRAY = 200;

        /// <summary>
        /// Meaning that a Channel has a 100% packet transmit PhyRate (in BitsPerSec)
        /// </summary>
        public const int IMMI_100PERCENT_TX_BITS_PER_SEC = 1000000; // Our factory default value

        /// <summary>
        /// Delegate declaration to hold the function that will be called when mdiFrmMain has closed
        /// </summary>
        private static Delegate_FormClosed s_delfrmMain_FormClosed;
        #endregion

        #region private
        // Our client/server local/remote IP address
        private static string s_strLocalIpAddress = "10.0.0.35";

        // Our local channel which the backend server is co-located. Atomic Load/Store
        // operation better be for this variable. For now on C# var is typecasted as int
        // but can still be modified by the backend server. We  defined it volatile as it can be
        // accessed by different threads
        private static volatile int s_iCurrentChannel = 1;

        // This value contains our IMMI_100PERCENT_TX_BITS_PER_SEC after recieving
        // WM_DATAFROM_THE_MATRIX message
        private static int[] s_aiImmiChannelPercentages = new int[MAX_SIZE_CHANNEL_ARRAY];

        // This value contains the real MAC_UPLOAD bits per packet transmit after recieving
        private static int[] s_aiImmiChannelTxBitsPerSec = new int[MAX_SIZE_CHANNEL_ARRAY];

        // This int[] contains the array of one-to-one correspondence of card frequency
        // densities, through wireless nearby networks. Normally (in the USA) today they are set to
        // 11 wifi channels. (Not equal to the  11 IMMI channels !!!).
        private static int[] s_aiDensityCenters = new int[CalvaTro.DataGlobals.MAX_PROFILER24X_CHANNELS];

        /// <summary>
        /// All state in this class is static, so every OpenwrtGlobals instance shares it. The
        /// constructor sets this field to the DataGlobals singleton, and it stays publicly
        /// writable.
        /// </summary>
        public static CalvaTro.DataGlobals m_oDataGlobals = null;

        // The hwnd of the GUI CalvaTro Form to receive broadcasted messages
        private static IntPtr m_hwndGuiWndProc = IntPtr.Zero;

        // GUI in DEMO mode (to generate artificial card data, no card required)
        private static bool m_bRunInDemoMode = false;

        // Pointer to our INI file
        private static IniFile s_oIniFile = null;

        // The actual IP address of the WifiBuilder device we are talking to
        private static string s_strWifiBuilderIpAddress = "0.0.0.0";

        // Value set to > 0 when a (manual or automatic) discovery of our devices tables
        // is done. Used to periodicly update discovered "Active" tables.
        private static int s_iCount_ListOfInterfaces = 0;

        // AirHORN24X, AirHORN5X, WifiPROBE24X, WifiPROBE5X, etc.
        private static string s_strAccessPointMachineType = "Unknown";

        // The MAC address of the WifiBuilder device obtained automatically by careful discovery
        private static string s_strAccessPointMacAddr = "00:00:00:00:00:00";

        // Was extracted from the hardware. Determines if this image is from type:
        // AirHORN24X, AirHORN5X, WifiPROBE24X, WifiPROBE5X, etc.
        private static bool s_bIsValidWifiBuilderImage = false;

        // The channels we finally decide to use for the 2.4 and 5 GHz ISM/U-NII bands
        private static uint s_uiSavedInitialChannel2X = 1;

        // Note! This channel number should be what the field
        // specifies like 36, 100, etc, NOT any derived index like 3, 4, etc !
        private static uint s_uiSavedInitialChannel5X = 36;

        // A copy of the current device Tx Power setting (in DBM) for ourselves
        private static int s_iTxPowerDBM = 14;

        // A counter that gets incremented with each instance when a BackEnd GUI
        // watchdog task is being run.
        private static int s_iCounter_NantxWatchdog = 0;

        // Factory defaults of our NANs -

        private static int s_iAirHORN24X_MaxTxBitsPerSec = 5700000; // 5.7M - Maximum Phyrate

        /// <summary>
        /// These factory values stay in force until the INI file is read. GetMaxTxBitsPerSec
        /// assigns them in the order AirHORN24X, AirHORN5X, WifiPROBE24X, WifiPROBE5X. A bad value
        /// stops reading at that key, leaving it and the later keys at their current values.
        /// </summary>
        private static int s_iAirHORN5X_MaxTxBitsPerSec = 5700000; // 5.7M - Maximum Phyrate

        private static int s_iWifiPROBE24X_MaxTxBitsPerSec = 70000; // 0.07M - NAN Wifi connections

        private static int s_iWifiPROBE5X_MaxTxBitsPerSec = 700000; // 0.7M  - WAN Wifi connections
        #endregion

        #endregion Member Variables

        #region public Properties

        /// <summary>
        /// Gets the local static IP address
        /// </summary>
        public static string OurLocalStaticIpAddress
        {
            get
            {
                return s_strLocalIpAddress;
            }
        }

        /// <summary>
        /// Gets or sets the current channel
        /// </summary>
        public static int CurrentChannel
        {
            get
            {
                // volatile makes each single read and write visible across threads. A read
                // followed by a write through this property is still not one atomic step.
                return s_iCurrentChannel;
            }
            set
            {
                s_iCurrentChannel = value;
            }
        }

        /// <summary>
        /// Gets or sets the immi channel percentages
        /// </summary>
        public static int[] ImmiChannelPercentages
        {
            get
            {
                // Returns the shared array itself, not a copy, so writes through it change the
                // global data directly. It holds MAX_SIZE_CHANNEL_ARRAY (200) entries, so any
                // channel number used as an index must be below 200. 165, the highest 5 GHz
                // channel IsValidChannel accepts, fits.
                return s_aiImmiChannelPercentages;
            }
            set
            {
                // Replaces the array with no length or null check. Code holding the old reference
                // keeps seeing the old array.
                s_aiImmiChannelPercentages = value;
            }
        }

        /// <summary>
        /// Gets or sets the immi channel Tx Bits Per Sec
        /// </summary>
        public static int[] ImmiChannelTxBitsPerSec
        {
            get
            {
                return s_aiImmiChannelTxBitsPerSec;
            }
            set
            {
                // Same rules as ImmiChannelPercentages: no length or null check, and earlier
                // references keep the old array.
                s_aiImmiChannelTxBitsPerSec = value;
            }
        }

        /// <summary>
        /// Gets or sets the density centers
        /// </summary>
        public static int[] DensityCenters
        {
            get
            {
                // Sized by DataGlobals.MAX_PROFILER24X_CHANNELS, not by MAX_SIZE_CHANNEL_ARRAY.
                return s_aiDensityCenters;
            }
            set
            {
                s_aiDensityCenters = value;
            }
        }

        /// <summary>
        /// Gets or sets the handle to the associated Form window
        /// </summary>
        public static IntPtr HwndGuiWndProc
        {
            get
            {
                // WmCopyData.SendMessage(InteropDataType) always targets this handle. While it is
                // IntPtr.Zero or not a window, those messages are dropped without notice.
                return m_hwndGuiWndProc;
            }
            set
            {
                m_hwndGuiWndProc = value;
            }
        }

        /// <summary>
        /// Gets or sets if this GUI should run in Demo or non-Demo mode
        /// </summary>
        public static bool RunInDemoMode
        {
            get
            {
                return m_bRunInDemoMode;
            }
            set
            {
                m_bRunInDemoMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the callback function to be called after closing frmMain
        /// </summary>
        public static Delegate_FormClosed Callback_frmMain_FormClosed
        {
            get
            {
                return s_delfrmMain_FormClosed;
            }
            set
            {
                s_delfrmMain_FormClosed = value;
            }
        }

        /// <summary>
        /// Get or set the open file name
        /// </summary>
        public static IniFile OurIniFile
        {
            get
            {
                return s_oIniFile;
            }
            set
            {
                s_oIniFile = value;
            }
        }

        /// <summary>
        /// Gets or sets the network connection IpAddress to the WifiBuilder board (see also <seealso cref="OpenwrtGlobals.OurLocalStaticIpAddress"/>).
        /// </summary>
        public static string WifiBuilderIpAddress
        {
            get
            {
                return s_strWifiBuilderIpAddress;
            }
            set
            {
                s_strWifiBuilderIpAddress = value;
            }
        }

        /// <summary>
        /// Gets/Sets the current verified active count of inferfaces discovered in Winden
        /// </summary>
        public static int Count_ListOfInterfaces
        {
            get
            {
                return s_iCount_ListOfInterfaces;
            }
            set
            {
                s_iCount_ListOfInterfaces = value;
            }
        }

        /// <summary>
        /// Gets or sets the "Access Point" machine type (as read from ifconfig MAC address)
        /// </summary>
        public static string AccessPointMachineType
        {
            get
            {
                return s_strAccessPointMachineType;
            }
            set
            {
                s_strAccessPointMachineType = value;
            }
        }

        /// <summary>
        /// Gets or sets the "Access Point" mac address
        /// </summary>
        public static string AccessPointMacAddr
        {
            get
            {
                return s_strAccessPointMacAddr;
            }
            set
            {
                s_strAccessPointMacAddr = value;
            }
        }

        /// <summary>
        /// Gets or sets the flag that indicates if this is a valid WifiBuilder/OpenWrt image,
        /// e.g. AirHORN24X, AirHORN5X, WifiPROBE24X, WifiPROBE5X, etc.
        /// </summary>
        public static bool IsValidWifiBuilderImage
        {
            get
            {
                return s_bIsValidWifiBuilderImage;
            }
            set
            {
                s_bIsValidWifiBuilderImage = value;
            }
        }

        /// <summary>
        /// Gets or sets the default 2X channel to use
        /// </summary>
        public static uint SavedInitialChannel2X
        {
            get
            {
                // Holds the 2.4 GHz channel number, which IsValidChannel accepts from 1 to 13. It
                // needs a cast to int before it can be tested there.
                return s_uiSavedInitialChannel2X;
            }
            set
            {
                s_uiSavedInitialChannel2X = value;
            }
        }

        /// <summary>
        /// Gets or sets the default 5X channel to use
        /// </summary>
        public static uint SavedInitialChannel5X
        {
            get
            {
                // IsValidChannel tests against these field numbers, so 36 passes and an index such
                // as 3 does not.
                return s_uiSavedInitialChannel5X;
            }
            set
            {
                s_uiSavedInitialChannel5X = value;
            }
        }

        /// <summary>
        /// Gets or sets the device Tx Power in DBM
        /// </summary>
        public static int OurTxPowerDBM
        {
            get
            {
                return s_iTxPowerDBM;
            }
            set
            {
                s_iTxPowerDBM = value;
            }
        }

        /// <summary>
        /// Gets or sets how many instances we have launched the GUI WatchDog Task!
        /// </summary>
        public static int Counter_NantxWatchdog
        {
            get
            {
                // A plain field, so incrementing through get and set is not atomic if several
                // threads run the watchdog.
                return s_iCounter_NantxWatchdog;
            }
            set
            {
                s_iCounter_NantxWatchdog = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxTxBitsPerSec for an AirHORN24X/NAN type device
        /// </summary>
        public static Int32 AirHORN24X_MaxTxBitsPerSec
        {
            get
            {
                return s_iAirHORN24X_MaxTxBitsPerSec;
            }
            set
            {
                s_iAirHORN24X_MaxTxBitsPerSec = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxTxBitsPerSec for an AirHORN5X/NAN type device
        /// </summary>
        public static Int32 AirHORN5X_MaxTxBitsPerSec
        {
            get
            {
                return s_iAirHORN5X_MaxTxBitsPerSec;
            }
            set
            {
                s_iAirHORN5X_MaxTxBitsPerSec = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxTxBitsPerSec for an WifiPROBE24X/WLAN type device
        /// </summary>
        public static Int32 WifiPROBE24X_MaxTxBitsPerSec
        {
            get
            {
                return s_iWifiPROBE24X_MaxTxBitsPerSec;
            }
            set
            {
                s_iWifiPROBE24X_MaxTxBitsPerSec = value;
            }
        }

        /// <summary>
        /// Gets or sets the MaxTxBitsPerSec for an WifiPROBE5X/WLAN type device
        /// </summary>
        public static Int32 WifiPROBE5X_MaxTxBitsPerSec
        {
            get
            {
                return s_iWifiPROBE5X_MaxTxBitsPerSec;
            }
            set
            {
                s_iWifiPROBE5X_MaxTxBitsPerSec = value;
            }
        }

        #endregion public Properties

        #region HELPER METHODS

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="hwndGuiWndProc">GUI hwnd pointer to application mdiFrmMain Window</param>
        /// <param name="strIniFilename">The name of our INI file to open</param>
        public OpenwrtGlobals(IntPtr hwndGuiWndProc, string strIniFilename)
        {
            // Set before the INI handling, so the handle is in place whatever happens with the
            // file.
            HwndGuiWndProc = hwndGuiWndProc;
            m_oDataGlobals = CalvaTro.DataGlobals.Instance;

            // ===================================================================================
            // Open the INI file. Our .ini file must be in the application's directory!
            // ===================================================================================
            string strOurIniFilename = strIniFilename;
            // Existence is tested on a path built from the executable's folder, and IniFile builds
            // the same path from the same argument. The argument must therefore be a bare file
            // name, not a full path.
            string strFilename_FQ = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + strOurIniFilename;

            // Check for the existence of our INI file
            if (File.Exists(strFilename_FQ))
            {
                try
                {
                    // OurIniFile must be assigned before GetMaxTxBitsPerSec runs, because that
                    // method checks OpenwrtGlobals.OurIniFile.path rather than its own instance.
                    // Its false result for a missing or unparsable value is ignored; only an
                    // exception shows the message box.
                    s_oIniFile = new IniFile(strOurIniFilename);

                    // Opening references for WifiBuilder defaults
                    s_oIniFile.GetMaxTxBitsPerSec();

                } catch (Exception)
                {
                    KryptonMessageBox.Show("Error accessing " + strOurIniFilename + " file...", "INI File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // A missing file leaves OurIniFile null and the rate defaults unchanged, and the
                // constructor still completes.
                KryptonMessageBox.Show("Error accessing " + strOurIniFilename + " file...", "INI File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static void LaunchDebugServer()
        {
        }

        public static void ShutdownDebugServer()
        {
        }

        /// <summary>
        /// Checks if running as administrator
        /// </summary>
        /// <returns>True if running as administrator. Otherwise, false.</returns>
        public static bool IsRunningAsAdministrator()
        {
            WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(WindowsIdentity.GetCurrent());
            // Tests the current process token. Under UAC, an administrator account running without
            // elevation is reported as false.
            if (true != principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Return true if this channel number is actually a valid channel
        /// </summary>
        /// <param name="iWhichChannel">The channel to be tested</param>
        public static bool IsValidChannel(int iWhichChannel)
        {
            // Validity depends on the band mode held by the IsmBand singleton, so the same number
            // can pass in one mode and fail in the other. Any other mode rejects every channel.
            switch (CalvaTro.IsmBand.Instance.CurrentIsmMode)
            {
                case CalvaTro.IsmMode.ISM_24X: // 2.4G Hz Wifi IEEE 802.11 b/g/n
                    // 2.4 GHz accepts 1 to 13 only; 14, 0 and negatives are rejected.
                    if (iWhichChannel >= 1 && iWhichChannel <= 13)
                        return true;
                    break;

                case CalvaTro.IsmMode.ISM_5X: // 5.0G Hz Wifi IEEE 802.11 a
                    // Only real channel numbers pass, not indices into this list: 36 is valid, 3
                    // is not.
                    switch (iWhichChannel)
                    {
                        // Ignoring REGULATED dynamic channels !!!

                        case 36:
                        case 40:
                        case 44:
                        case 48:
                        case 52:
                        case 56:
                        case 60:
                        case 64:
                        case 149:
                        case 153:
                        case 157:
                        case 161:
                        case 165:
                            // 13 channels in total: 36 to 64 and 149 to 165, in steps of 4.
                            return true;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
            return false; // Failure ...
        }
        #endregion HELPER METHODS
    }
}
