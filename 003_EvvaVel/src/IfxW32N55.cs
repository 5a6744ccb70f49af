/*
 * Wraps a native adapter-enumeration library and the Rawether NDIS driver classes so callers can
 * list network adapters, pick one by friendly-name pattern, MAC address or 802.11 status, read its
 * MAC addresses, and set connection names. The enumeration methods first call IsInitted. IsInitted
 * caches the shared MyRawEther instance and reruns EnumInfo_Init; only then do the methods read
 * EnumInfo_Count and query each index from 0 to count minus one. Connection names come from a WMI
 * query matched on MAC address, not from the native library. Results go back through ref strings,
 * caller-owned ArrayLists of MyAdapterInfo, or DataGlobals, and the first fully constructed
 * instance is kept in a static.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;     // Dll marshaling
using System.Diagnostics;
using System.Management;

using System.ComponentModel;

using CalvaTro;

namespace EvvaVel {
    /// <summary>
    /// Being a Component lets an instance sit in a designer container; only the first instance to
    /// pass the constructor checks is stored in ThisInstance, and later instances exist without a
    /// components container.
    /// </summary>
    public class IfxW32N55 : System.ComponentModel.Component {
        /// <summary>
        /// Every import below resolves against this one library name, so it must be loadable when
        /// the first of them is called.
        /// </summary>
        private const string c_strW32N55ifxDLL = "W32N55ifx.dll";

        //-----------------------------------------------------------------
        // INTERNAL GLOBALS
        //-----------------------------------------------------------------
        private static IfxW32N55 m_ThisInstance = null;

        //-----------------------------------------------------------------
        // INTERNAL FORWARD REFERENCES
        //-----------------------------------------------------------------
        private static MyRawEther m_oMyRawEther = null;

        /// <summary>
        /// Created by InitializeComponent only for the instance that becomes ThisInstance; it stays
        /// null for any other instance.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //-----------------------------------------------------------------
        // Imported w32n55ifx.dll
        //-----------------------------------------------------------------
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_Init();
        /// <summary>
        /// Bounds the per-index queries below; callers read it only after IsInitted has run
        /// EnumInfo_Init.
        /// </summary>
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_Count();
        /// <summary>
        /// The per-index getters fill a caller-supplied StringBuilder; every caller in this class
        /// passes one with capacity 256.
        /// </summary>
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_FriendlyName ( int iWhichAdapter,
                                                         StringBuilder strFriendlyName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_LocalIpAddress ( int iWhichAdapter,
                                                           StringBuilder strLocalIpAddress );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_NdisName ( int iWhichAdapter,
                                                     StringBuilder strNdisName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_MacAddress ( int iWhichAdapter,
                                                       StringBuilder strMacAddress );
        /// <summary>
        /// Keyed by a MAC address string rather than an adapter index; GetServiceNameFromMacAddress
        /// treats a return of exactly 1 as found.
        /// </summary>
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_ServiceName( string strWhichMacAddress,
                                                       StringBuilder strServiceName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern void w32n55ifx_EnableDebugLogFile( int iTrueFalse,
                                                                string acBaseLogFilename );

        /// <summary>
        /// Takes an NDIS name; GetMacAddr80211Device treats any nonzero result as an 802.11 device,
        /// while the connection-name pass and the Vista fallback require exactly 1.
        /// </summary>
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_Is80211Device( string strNdisName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_Is80211DeviceAndIsAssociated( string strNdisName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_IsWZCServiceStarted();
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_StartWZCService( int iYesNo );
        /// <summary>
        /// Sets the connection name by adapter index, the same index space as EnumInfo_Count.
        /// </summary>
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_SetConnectionName( int iWhichAdapter,
                                                             string pcConnectionName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_GetConnectionName( int iWhichAdapter,
                                                             string pcConnectionName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_DeviceName( int iWhichAdapter,
                                                      StringBuilder strDeviceName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int EnumInfo_80211DeviceName( int iWhich80211Adapter,
                                                           StringBuilder strDeviceName );
        [DllImport (c_strW32N55ifxDLL, CharSet=CharSet.Ansi)]
        public static extern int NativeWifi_SetWlanAutoconfig( string pcServiceNameToMatch,
                                                               int iEnable );

        //-----------------------------------------------------------------
        // Public properties
        //-----------------------------------------------------------------
        static public IfxW32N55 ThisInstance {
            get {
                return m_ThisInstance;
            }
            set {
                m_ThisInstance = value;
            }
        }
        /// <summary>
        /// Filled lazily by IsInitted; if a caller sets it first, IsInitted keeps that value as
        /// long as it is non-null.
        /// </summary>
        static public CalvaTro.MyRawEther _MyRawEther {
            get {
                return m_oMyRawEther;
            }
            set {
                m_oMyRawEther = value;
            }
        }

        //-----------------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------------
        public IfxW32N55() {
            // Every exception from the body is swallowed, so construction never fails, and the
            // finally logs the End line even after the early returns.
            try {
                // Without an assembly instance the constructor asserts and returns before touching
                // ThisInstance, leaving this object unregistered and without components.
                if (ThisAssembly.Instance == null) {
                    Trace.Assert(false);
                    return;
                }

                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "Begin: IfxW32N55 contructor");

                // A second instance returns here: ThisInstance keeps pointing at the first one,
                // and this one never calls InitializeComponent.
                if( ThisInstance != null ) {
                    return;
                }
                ThisInstance = this;

                InitializeComponent();

            } catch (Exception) {
            } finally {
                CalvaTro.DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "End: IfxW32N55 contructor");
            }
        }

        /// <summary>
        /// Runs the same checks as the parameterless constructor; only the instance that becomes
        /// ThisInstance is added to the container.
        /// </summary>
        public IfxW32N55(System.ComponentModel.IContainer container) {
            // Required for Windows.Forms Class Composition Designer support
            try {
                if (ThisAssembly.Instance == null) {
                    Trace.Assert(false);
                    return;
                }

                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "Begin: IfxW32N55 contructor");

                if( ThisInstance != null ) {
                    return;
                }
                ThisInstance = this;

                // A null container throws here and is swallowed, which skips InitializeComponent
                // even though ThisInstance has already been set to this object.
                container.Add(this);
                InitializeComponent();

            } catch (Exception) {
            } finally {
                CalvaTro.DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "End: IfxW32N55 contructor");
            }
        }

        //---------------------------------------------------------
        // IsInitted()
        //      Make sure ethernet dlls are present and loaded
        //      before calling unmanaged functions
        //---------------------------------------------------------
        static private bool IsInitted() {
            // Fetched once and then reused; if MyRawEther.Instance yields null, the next call
            // tries again.
            if (_MyRawEther == null) {
                _MyRawEther = CalvaTro.MyRawEther.Instance;
            }

            // EnumInfo_Init runs on every successful check, not just the first, right before the
            // caller reads EnumInfo_Count; callers must not touch the count or the per-index
            // getters when this returns false.
            if (_MyRawEther != null && CalvaTro.MyRawEther.IsAllOkay) {
                EnumInfo_Init();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the MAC address of the first adapter, in index order, whose upper-cased friendly
        /// name begins with HOMERF; the ref argument is left untouched when nothing matches or
        /// IsInitted fails.
        /// </summary>
        public bool EnumInfo_GetMacAddrHomeRFDevice( ref string strMacAddrHomeRFDevice) {
            // These buffers are reused for every index, so each one is read right after the calls
            // for that index.
            StringBuilder pcFriendlyName        = new StringBuilder(256);
            StringBuilder pcNdisName            = new StringBuilder(256);
            StringBuilder pcMacAddress          = new StringBuilder(256);

            if (!IsInitted()) {
                return false;
            }

            // A count of 0 or less skips the loop, and the method returns false.
            int iCountAdapters = EnumInfo_Count();
            for (int i = 0; i < iCountAdapters; i++) {
                EnumInfo_FriendlyName(i, pcFriendlyName);
                EnumInfo_NdisName  (i, pcNdisName);
                EnumInfo_MacAddress(i, pcMacAddress);

                string str1 = pcFriendlyName.ToString();
                // Example: the friendly name "HomeRF Adapter" upper-cases to "HOMERF ADAPTER" and
                // matches, but "My HomeRF" does not, because the test is a prefix match.
                if( str1.ToUpper().StartsWith("HOMERF", StringComparison.Ordinal) ) {
                    strMacAddrHomeRFDevice = pcMacAddress.ToString();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only if some adapter's friendly name starts with HOMERF and also contains
        /// one of two fixed substrings; both tests use the upper-cased name, so the substrings must
        /// be written in upper case.
        /// </summary>
        public bool EnumInfo_IsVersion2HomeRFDevice() {
            StringBuilder pcFriendlyName        = new StringBuilder(256);
            StringBuilder pcNdisName            = new StringBuilder(256);
            StringBuilder pcMacAddress          = new StringBuilder(256);

            if( !IsInitted() ) {
                return false;
            }

            int iCountAdapters = EnumInfo_Count();
            for( int i = 0;  i < iCountAdapters;  i++ ) {
                EnumInfo_FriendlyName( i, pcFriendlyName );
                EnumInfo_NdisName    ( i, pcNdisName );
                EnumInfo_MacAddress  ( i, pcMacAddress );
                string str1 = pcFriendlyName.ToString();
                string str2 = pcFriendlyName.ToString().ToUpper();
                if( str1.ToUpper().StartsWith( "HOMERF", StringComparison.Ordinal )) {
                    bool b1 = str2.Contains( "WIRELESS_10_MBPS_FH-PC_CARD-0DB0" );
                    bool b2 = str2.Contains( "VID_08C4&PID_1702" );
                    if( b1 || b2 ) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the MAC address of the first adapter whose upper-cased friendly name contains
        /// either of two fixed substrings anywhere in the name, not just as a prefix; the ref
        /// argument is untouched when nothing matches.
        /// </summary>
        public bool EnumInfo_GetMacAddrZydasDevice( ref string strMacAddrZydasDevice ) {
            StringBuilder pcFriendlyName        = new StringBuilder(256);
            StringBuilder pcNdisName            = new StringBuilder(256);
            StringBuilder pcMacAddress          = new StringBuilder(256);

            if (!IsInitted()) {
                return false;
            }

            int iCountAdapters = EnumInfo_Count();
            for (int i = 0; i < iCountAdapters; i++) {
                EnumInfo_FriendlyName(i, pcFriendlyName);
                EnumInfo_NdisName    (i, pcNdisName);
                EnumInfo_MacAddress  (i, pcMacAddress);

                string str1 = pcFriendlyName.ToString();
                if( str1.ToUpper().Contains( "ZD1211" ) ) {
                    strMacAddrZydasDevice = pcMacAddress.ToString();
                    return true;
                }

                if( str1.ToUpper().Contains( "1211B_DUALBAND" )) {
                    strMacAddrZydasDevice = pcMacAddress.ToString();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the first adapter that the native library classifies as 802.11 from its NDIS name
        /// and returns its MAC address.
        /// </summary>
        public bool EnumInfo_GetMacAddr80211Device( ref string strMacAddr80211Device ) {
            int  iIs80211Device                 = 0;
            StringBuilder pcFriendlyName        = new StringBuilder(256);
            StringBuilder pcNdisName            = new StringBuilder(256);
            StringBuilder pcMacAddress          = new StringBuilder(256);
            if (!IsInitted()) {
                return false;
            }

            int iCountAdapters = EnumInfo_Count();
            for (int i = 0; i < iCountAdapters; i++) {
                EnumInfo_FriendlyName(i, pcFriendlyName);
                EnumInfo_NdisName(i, pcNdisName);
                EnumInfo_MacAddress(i, pcMacAddress);

                iIs80211Device = EnumInfo_Is80211Device( pcNdisName.ToString() );
                // Any nonzero result counts as 802.11 here.
                if (iIs80211Device != 0) {
                    strMacAddr80211Device = pcMacAddress.ToString();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reverse lookup: given a MAC string, returns the friendly name of the first adapter whose
        /// MAC equals it, ignoring case. Separators are compared as they are, so "aa-bb" matches
        /// "AA-BB" but not "AA:BB". A null argument throws once at least one adapter exists,
        /// because the argument is upper-cased inside the loop.
        /// </summary>
        public bool EnumInfo_GetDeviceNameAirHORNDevice( string   strMacAddrAirHORNDevice,
                                                         ref string strDeviceNameAirHORNDevice ) {

            StringBuilder strFriendlyName   = new StringBuilder(256);
            StringBuilder strNdisName       = new StringBuilder(256);
            StringBuilder strMacAddress     = new StringBuilder(256);

            if( !IsInitted() ) {
                return false;
            }

            int iCountAdapters = EnumInfo_Count();
            for (int i = 0; i < iCountAdapters; i++) {
                EnumInfo_FriendlyName(i, strFriendlyName);
                EnumInfo_NdisName( i, strNdisName );
                EnumInfo_MacAddress( i, strMacAddress );

                if( strMacAddress.ToString().ToUpper().Equals( strMacAddrAirHORNDevice.ToUpper() ) ) {
                    strDeviceNameAirHORNDevice = strFriendlyName.ToString();
                    return true;
                }
            }
            return false;
        }

        public bool EnumInfo_GetMacAddrProfilerDevice( ref string strMacAddrProfilerDevice ) {
            return false;
        }

        public bool EnumInfo_GetMacAddrScopeDevice( ref string strMacAddrScopeDevice ) {
            return false;
        }

        //-----------------------------------------------------------------
        // EnumInfo_Dump()
        //-----------------------------------------------------------------
        public int EnumInfo_Dump() {
            StringBuilder pcFriendlyName        = new StringBuilder(256);
            StringBuilder pcNdisName            = new StringBuilder(256);
            StringBuilder pcMacAddress          = new StringBuilder(256);
            StringBuilder pcLocalIpAddress      = new StringBuilder(256);

            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "W32N55IFX::EnumInfo_Dump:");

            // Returns 0 both when IsInitted fails and when there are no adapters, so callers
            // cannot tell the two cases apart from the result.
            if( !IsInitted() ) {
                return 0; // Error
            }

            int iCountAdapters = EnumInfo_Count();
            for (int i = 0; i < iCountAdapters; i++) {
                EnumInfo_FriendlyName  (i, pcFriendlyName);
                EnumInfo_NdisName      (i, pcNdisName);
                EnumInfo_MacAddress    (i, pcMacAddress);
                EnumInfo_LocalIpAddress(i, pcLocalIpAddress);
                // Labels are 1-based: index 0 is logged as "Adapter #1:".
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "Adapter #" + (i+1).ToString() + ":");
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    Friendly Name: " + pcFriendlyName.ToString());
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    NDIS Name:     " + pcNdisName.ToString());
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    MAC Address:   " + pcMacAddress.ToString());
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    IP Address:    " + pcLocalIpAddress.ToString());
            }
            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "");
            return iCountAdapters;
        }

        //-----------------------------------------------------------------
        // EnumInfo_SetConnectionNamesOf80211Adapters()
        //-----------------------------------------------------------------
        public int EnumInfo_SetConnectionNamesOf80211Adapters() {
            // Reused across adapters; GetConnectionNameFromMacAddress resets it to Unknown on
            // every call, so an adapter with no WMI match gets Unknown rather than the previous
            // adapter's name.
            string strConnectionName         = "Unknown";
            StringBuilder pcNdisName         = new StringBuilder(256);
            int iRetValue1                   = 0;
            StringBuilder pcMacAddress       = new StringBuilder(256);

            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "W32N55IFX::EnumInfo_SetConnectionNamesOf80211Adapters:");

            if (!IsInitted()) {
                return 0; // Error
            }

            int iCountAdapters = EnumInfo_Count();
            // Reset before the loop so the global array is refilled from slot 0; afterwards it
            // holds the number of 802.11 adapters named, while the method itself returns the total
            // adapter count.
            DataGlobals.Count_80211Adapters = 0;
            for (int i = 0; i < iCountAdapters; i++) {
                EnumInfo_NdisName(i, pcNdisName);
                iRetValue1 = EnumInfo_Is80211Device(pcNdisName.ToString());
                // Only an exact 1 counts as 802.11 in this pass.
                if (iRetValue1 == 1) {
                    EnumInfo_MacAddress(i, pcMacAddress);

                    GetConnectionNameFromMacAddress(pcMacAddress.ToString(), ref strConnectionName);
                    // The name is pushed back to the native side by adapter index, then stored in
                    // the global array, which must already have a slot for every 802.11 adapter
                    // found.
                    EnumInfo_SetConnectionName(i, strConnectionName);
                    DataGlobals.ConnectionNamesOf80211Adapters[DataGlobals.Count_80211Adapters++] = strConnectionName.ToString();
                }
            }
            return iCountAdapters;
        }

        //-----------------------------------------------------------------
        // EnumInfo_MacAddresses()
        //-----------------------------------------------------------------
        public int EnumInfo_MacAddresses(ref ArrayList astrListOfMacAddresses) {
            int iRetValue0 = 0;
            StringBuilder szMacAddress = new StringBuilder(256);

            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "W32N55IFX::EnumInfo_MacAddresses:");

            if( !IsInitted()) {
                return 0; // Error
            }

            // Appends to the caller's list without clearing it, one entry per index in order, so
            // calling twice with the same list duplicates every MAC address.
            int iCountAdapters = EnumInfo_Count();
            for (int i = 0; i < iCountAdapters; i++) {
                iRetValue0 = EnumInfo_MacAddress(i, szMacAddress);
                astrListOfMacAddresses.Add(szMacAddress.ToString());
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    MAC Address:   " + szMacAddress.ToString());
            }
            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "");
            return iCountAdapters;
        }

        //---------------------------------------------------------
        // GetServiceNameFromMacAddress
        //---------------------------------------------------------
        static public bool GetServiceNameFromMacAddress( string strMacAddress, ref string strServiceName ) {
            // Unlike the enumeration methods, this one does not call IsInitted or EnumInfo_Init
            // before the native call.
            StringBuilder szServiceName = new StringBuilder(256);
            int iRetValue               = 0;

            iRetValue = EnumInfo_ServiceName(strMacAddress, szServiceName);
            // Only a return of exactly 1 counts as found; for any other value strServiceName is
            // left untouched.
            if( iRetValue == 1 ) {
                string strDeviceServiceName = szServiceName.ToString();
                // The first eight characters of the native name are dropped. A native name shorter
                // than eight characters makes Remove throw ArgumentOutOfRangeException, which is
                // not caught here.
                strServiceName = strDeviceServiceName.Remove(0, 8);
                return true;
            }

            return false;
        }

        //---------------------------------------------------------
        // GetConnectionNameFromMacAddress
        //---------------------------------------------------------
        static public bool GetConnectionNameFromMacAddress (string strMacAddress, ref string strConnectionName ) {
            // Set first, so callers get Unknown when no adapter matches or when the match has no
            // NetConnectionID.
            strConnectionName = "Unknown";

            // Assume monitoring local computer
            ManagementScope mscope = new ManagementScope();            // All WQL queries to WMI are directed through ManagementScope object.

            // Create object that defines query engine and specific query
            ObjectQuery oquery = new ObjectQuery("Select * From Win32_NetworkAdapter");
            // Fetches every Win32_NetworkAdapter on the local machine through WMI on each call;
            // WMI exceptions are not caught here.
            ManagementObjectSearcher moserch = new ManagementObjectSearcher(mscope, oquery);
            ManagementObjectCollection colQueryCollection = moserch.Get();

            foreach (ManagementObject mo in colQueryCollection) {
                if (mo.Properties["MACAddress"].Value != null) {
                    // Both sides are normalised to colon separators before comparing, so "00-11"
                    // and "00:11" compare equal. Writing the normalised value back only changes
                    // this in-memory WMI object, because Put is never called.
                    strMacAddress = strMacAddress.Replace('-', ':');
                    mo.Properties["MACAddress"].Value = mo.Properties["MACAddress"].Value.ToString().Replace('-', ':');
                    // The comparison ignores case. A matching adapter without a NetConnectionID
                    // does not end the search, so a later adapter with the same MAC can still
                    // supply the name.
                    if (strMacAddress.ToUpper().Equals(mo.Properties["MACAddress"].Value.ToString().ToUpper(), StringComparison.OrdinalIgnoreCase)) {
                        if (mo.Properties["NetConnectionID"].Value != null){
                            strConnectionName = mo.Properties["NetConnectionID"].Value.ToString();
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        //-----------------------------------------------------------------
        // EnumTest_NANSP50SYS()
        //-----------------------------------------------------------------
        static public int EnumTest_NANSP50SYS(ArrayList aoAdapterList, ref string strErrorMessage) {
            // Builds one MyAdapterInfo per native-library index from the DLL getters, including
            // the service name looked up by MAC, and appends each to the caller's list; no adapter
            // is opened, yet OpenResult is set to SUCCESSFUL for every entry.
            StringBuilder pcFriendlyName    = new StringBuilder(256);
            StringBuilder pcNdisName        = new StringBuilder(256);
            StringBuilder pcServiceName     = new StringBuilder(256);
            StringBuilder pcMacAddress      = new StringBuilder(256);
            int iCountAdapters              = 0;
            try {
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "W32N55IFX::EnumTest_NANSP50SYS:");

                if( !IsInitted() ) {
                    return 0;
                }

                iCountAdapters = EnumInfo_Count();
                for (int i = 0; i < iCountAdapters; i++) {
                    EnumInfo_FriendlyName(i, pcFriendlyName);
                    EnumInfo_NdisName(i, pcNdisName);
                    EnumInfo_MacAddress(i, pcMacAddress);
                    EnumInfo_ServiceName(pcMacAddress.ToString(), pcServiceName);

                    MyAdapterInfo oMyAdapterInfo = new MyAdapterInfo();
                    oMyAdapterInfo.FriendlyName = pcFriendlyName.ToString();
                    oMyAdapterInfo.NdisName = pcNdisName.ToString();

                    oMyAdapterInfo.CurrentMacAddress = pcMacAddress.ToString();
                    // Stores the raw native service name, without the eight-character trim that
                    // GetServiceNameFromMacAddress applies.
                    oMyAdapterInfo.ServiceName = pcServiceName.ToString();
                    oMyAdapterInfo.OpenResult = "SUCCESSFUL";

                    DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    MAC Address:   " + oMyAdapterInfo.CurrentMacAddress.ToString());

                    aoAdapterList.Add(oMyAdapterInfo);
                }
            } catch (Exception ex) {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                // On an exception the message goes to strErrorMessage and 0 is returned, but any
                // entries already added stay in the caller's list.
                strErrorMessage = ex.Message.ToString();
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "");
                return 0;
            }
            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "");
            return iCountAdapters;
        }

        //-----------------------------------------------------------------
        // EnumTest_NANMP50SYS()
        //-----------------------------------------------------------------
        static public int EnumTest_NANMP50SYS(ArrayList aoAdapterList, ref string strErrorMessage) {

            // Walks the Rawether driver's binding list instead of the native DLL indices, opening
            // each adapter to read its current and permanent MAC addresses through NDIS OID
            // queries; returns how many adapters were opened and added.
            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "W32N55IFX::EnumTest_NANMP50SYS:");

            if (aoAdapterList == null) {
                Trace.Assert(false);
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "*** ERROR: EnumTest_NANMP50SYS: aoAdapterList is null");
                return 0; // Error
            }

            if( !IsInitted() ) {
                return 0; // Error
            }

            // IsInitted already returns false when IsAllOkay is false, so this message box appears
            // only if the flag changes between the two reads.
            if (!MyRawEther.IsAllOkay) {
                Helpers.InternalErrorMB("INTERNAL_ERROR: NDIS protocol drivers not present...");
                return 0;
            }

            VellaTra.Rawether.Adapters.AdapterCollection adaptercol = MyRawEther.NdisDriver.GetAdapterCollection();

            int iCountAdapters  = 0;
            // Adapters that fail to open are skipped and not counted, so the return value can be
            // lower than the size of the collection.
            foreach (VellaTra.Rawether.BindingName bn in adaptercol) {
                MyAdapterInfo oMyAdapterInfo = new MyAdapterInfo();

                oMyAdapterInfo.FriendlyName = bn.InstanceName.ToString();
                oMyAdapterInfo.NdisName = bn.DeviceName.ToString();

                VellaTra.Rawether.Adapters.AdapterObject adapobj;
                try {
                    adapobj = MyRawEther.NdisDriver.OpenAdapter(bn);
                    // Note: if OpenAdapterFailedException, goto "top of foreach loop"
                } catch (VellaTra.Rawether.Exceptions.OpenAdapterFailedException) {
                    continue;
                }
                // OpenResult is set only after a successful open, so every entry this method
                // returns says SUCCESSFUL.
                oMyAdapterInfo.OpenResult = "SUCCESSFUL";
                // ServiceName comes from the opened adapter's device name here, not from
                // EnumInfo_ServiceName as in EnumTest_NANSP50SYS.
                oMyAdapterInfo.ServiceName = adapobj.DeviceName.ToString();

                // One address object serves both queries; each result is turned into a string
                // before the next query overwrites it.
                VellaTra.Ndis.NDIS_802_3_ADDRESS addr = new VellaTra.Ndis.NDIS_802_3_ADDRESS();

                adapobj.QueryInformation(VellaTra.Ndis.Oid.OID_802_3_CURRENT_ADDRESS, addr);
                oMyAdapterInfo.CurrentMacAddress = ((object)addr).ToString();
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    Current MAC Address:   " + oMyAdapterInfo.CurrentMacAddress.ToString());

                adapobj.QueryInformation(VellaTra.Ndis.Oid.OID_802_3_PERMANENT_ADDRESS, addr);
                oMyAdapterInfo.PermanentMacAddress = ((object)addr).ToString();
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    Permanent MAC Address:   " + oMyAdapterInfo.PermanentMacAddress.ToString());

                // Only OpenAdapterFailedException is caught, so an exception from the queries
                // skips CloseAdapter and propagates to the caller.
                adapobj.CloseAdapter();

                aoAdapterList.Add(oMyAdapterInfo);
                iCountAdapters++;
            }

            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "");
            return iCountAdapters;
        }

        //-----------------------------------------------------------------
        // EnumTest_NANMP50SYS_80211()
        //-----------------------------------------------------------------
        static public int EnumTest_NANMP50SYS_80211(ArrayList aoAdapterList, ref string strErrorMessage) {
            // Follows the same walk as EnumTest_NANMP50SYS but keeps only adapters that answer the
            // 802.11 supported-rates query, plus the Vista fallback cases below.
            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "W32N55IFX::EnumTest_NANMP50SYS:");

            if (aoAdapterList == null) {
                Trace.Assert(false);
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "EnumTest_NANMP50SYS: EnumTest_NANMP50SYS_80211: aoAdapterList is null");
                return 0; // Error
            }

            if (!IsInitted()) {
                return 0; // Error
            }

            if (!MyRawEther.IsAllOkay) {
                Helpers.InternalErrorMB("INTERNAL_ERROR: NDIS protocol drivers not present...");
                return 0;
            }

            VellaTra.Rawether.Adapters.AdapterCollection adaptercol = MyRawEther.NdisDriver.GetAdapterCollection();

            int iCountAdapters = 0;
            foreach (VellaTra.Rawether.BindingName bn in adaptercol) {
                MyAdapterInfo oMyAdapterInfo = new MyAdapterInfo();

                oMyAdapterInfo.FriendlyName = bn.InstanceName.ToString();
                oMyAdapterInfo.NdisName = bn.DeviceName.ToString();

                VellaTra.Rawether.Adapters.AdapterObject adapobj;
                try {
                    adapobj = MyRawEther.NdisDriver.OpenAdapter(bn);
                    // Note: if OpenAdapterFailedException, goto "top of foreach loop"
                } catch (VellaTra.Rawether.Exceptions.OpenAdapterFailedException) {
                    continue;
                }

                // Try to get "supported rates"
                VellaTra.Ndis.NDIS_802_11_SUPPORTED_RATES oNDIS_802_11_SUPPORTED_RATES = new VellaTra.Ndis.NDIS_802_11_SUPPORTED_RATES();
                uint uiRetCode = adapobj.QueryInformation(oNDIS_802_11_SUPPORTED_RATES);
                // A return code of 0 is treated as success; any other code goes to the fallback.
                if (uiRetCode == 0) {
                    oMyAdapterInfo.SupportedRates = ((object)oNDIS_802_11_SUPPORTED_RATES).ToString();
                    DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    Supported Rates: " + ((object)oNDIS_802_11_SUPPORTED_RATES).ToString() + " Mbps");
                } else {
                    // Example: a wired adapter fails the rates query and, since the native library
                    // does not report it as 802.11, is closed and skipped. On Vista, an adapter
                    // the library reports as exactly 1 is still listed, with SupportedRates set to
                    // an empty string.
                    if (CalvaTro.WhichOS.IsThisVista() &&
                        1 == EnumInfo_Is80211Device(oMyAdapterInfo.NdisName) ) {
                        oMyAdapterInfo.SupportedRates = "";
                        DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    Supported Rates:  Mbps");
                    } else {
                       // Other protocol or other OS...can't get the rates
                       adapobj.CloseAdapter();
                       continue;
                    }
                }

                oMyAdapterInfo.OpenResult = "SUCCESSFUL";
                oMyAdapterInfo.ServiceName = adapobj.DeviceName.ToString();

                VellaTra.Ndis.NDIS_802_3_ADDRESS addr = new VellaTra.Ndis.NDIS_802_3_ADDRESS();

                adapobj.QueryInformation(VellaTra.Ndis.Oid.OID_802_3_CURRENT_ADDRESS, addr);
                oMyAdapterInfo.CurrentMacAddress = ((object)addr).ToString();
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    Current MAC Address:   " + oMyAdapterInfo.CurrentMacAddress.ToString());

                adapobj.QueryInformation(VellaTra.Ndis.Oid.OID_802_3_PERMANENT_ADDRESS, addr);
                oMyAdapterInfo.PermanentMacAddress = ((object)addr).ToString();
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "    Permanent MAC Address:   " + oMyAdapterInfo.PermanentMacAddress.ToString());

                adapobj.CloseAdapter();

                aoAdapterList.Add(oMyAdapterInfo);
                iCountAdapters++;
            }

            DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "");
            return iCountAdapters;
        }

        //-----------------------------------------------------------------
        // Clean up any resources being used.
        //-----------------------------------------------------------------
        protected override void Dispose( bool disposing ) {
            // The null check matters because components stays null for any instance that did not
            // become ThisInstance.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Called only from a constructor, after this instance has been stored as ThisInstance.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion

    } // Class IfxW32N55
} // Namespace EvvaVel
