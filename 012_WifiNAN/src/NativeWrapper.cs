using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace WifiNAN
{
    /// <summary>
    /// Client of the Windows Native Wi-Fi API (wlanapi.dll): opens a client handle and lists the
    /// wireless interfaces. Init returns the Win32 error code of the calls (0 on success).
    /// </summary>
    public class NativeWrapper
    {
        #region Native Wi-Fi API

        internal const uint WLAN_CLIENT_VERSION_VISTA = 2;
        internal const uint ERROR_SUCCESS = 0;

        internal enum DOT11_BSS_TYPE
        {
            dot11_BSS_type_infrastructure = 1,
            dot11_BSS_type_independent = 2,
            dot11_BSS_type_any = 3,
        }

        internal enum DOT11_PHY_TYPE : uint
        {
            dot11_phy_type_unknown = 0,
            dot11_phy_type_fhss = 1,
            dot11_phy_type_dsss = 2,
            dot11_phy_type_irbaseband = 3,
            dot11_phy_type_ofdm = 4,
            dot11_phy_type_hrdsss = 5,
            dot11_phy_type_erp = 6,
            dot11_phy_type_ht = 7,
            dot11_phy_type_vht = 8,
            dot11_phy_type_dmg = 9,
            dot11_phy_type_he = 10,
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct WLAN_INTERFACE_INFO
        {
            public Guid InterfaceGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strInterfaceDescription;
            public int isState;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WLAN_INTERFACE_INFO_LIST_HEADER
        {
            public uint dwNumberOfItems;
            public uint dwIndex;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct DOT11_SSID
        {
            public uint uSSIDLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] ucSSID;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WLAN_RATE_SET
        {
            public uint uRateSetLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
            public ushort[] usRateSet;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WLAN_BSS_ENTRY
        {
            public DOT11_SSID dot11Ssid;
            public uint uPhyId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] dot11Bssid;
            public DOT11_BSS_TYPE dot11BssType;
            public DOT11_PHY_TYPE dot11BssPhyType;
            public int lRssi;
            public uint uLinkQuality;
            [MarshalAs(UnmanagedType.U1)]
            public bool bInRegDomain;
            public ushort usBeaconPeriod;
            public ulong ullTimestamp;
            public ulong ullHostTimestamp;
            public ushort usCapabilityInformation;
            public uint ulChCenterFrequency;   // kHz
            public WLAN_RATE_SET wlanRateSet;
            public uint ulIeOffset;
            public uint ulIeSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WLAN_BSS_LIST_HEADER
        {
            public uint dwTotalSize;
            public uint dwNumberOfItems;
        }

        [DllImport("wlanapi.dll")]
        internal static extern uint WlanOpenHandle(uint dwClientVersion, IntPtr pReserved, out uint pdwNegotiatedVersion, out IntPtr phClientHandle);

        [DllImport("wlanapi.dll")]
        internal static extern uint WlanCloseHandle(IntPtr hClientHandle, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        internal static extern uint WlanEnumInterfaces(IntPtr hClientHandle, IntPtr pReserved, out IntPtr ppInterfaceList);

        [DllImport("wlanapi.dll")]
        internal static extern uint WlanScan(IntPtr hClientHandle, [In] ref Guid pInterfaceGuid, IntPtr pDot11Ssid, IntPtr pIeData, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        internal static extern uint WlanGetNetworkBssList(IntPtr hClientHandle, [In] ref Guid pInterfaceGuid, IntPtr pDot11Ssid, DOT11_BSS_TYPE dot11BssType, bool bSecurityEnabled, IntPtr pReserved, out IntPtr ppWlanBssList);

        [DllImport("wlanapi.dll")]
        internal static extern void WlanFreeMemory(IntPtr pMemory);

        #endregion Native Wi-Fi API

        private IntPtr m_hClientHandle = IntPtr.Zero;
        private WlanInterface[] m_aoInterfaces = new WlanInterface[0];

        public NativeWrapper()
        {
        }

        ~NativeWrapper()
        {
            if (m_hClientHandle != IntPtr.Zero)
            {
                WlanCloseHandle(m_hClientHandle, IntPtr.Zero);
                m_hClientHandle = IntPtr.Zero;
            }
        }

        internal IntPtr ClientHandle
        {
            get { return m_hClientHandle; }
        }

        /// <summary>
        /// Indexing past the last interface throws, which the callers use to probe for "none".
        /// </summary>
        public WlanInterface[] Interfaces
        {
            get { return m_aoInterfaces; }
        }

        /// <summary>
        /// Opens the client handle and reads the interface list. Returns 0 or the Win32 error.
        /// </summary>
        public uint Init()
        {
            uint uiNegotiatedVersion;
            uint rc = WlanOpenHandle(WLAN_CLIENT_VERSION_VISTA, IntPtr.Zero, out uiNegotiatedVersion, out m_hClientHandle);
            if (rc != ERROR_SUCCESS)
            {
                m_hClientHandle = IntPtr.Zero;
                return rc;
            }

            IntPtr pList;
            rc = WlanEnumInterfaces(m_hClientHandle, IntPtr.Zero, out pList);
            if (rc != ERROR_SUCCESS)
            {
                return rc;
            }
            try
            {
                WLAN_INTERFACE_INFO_LIST_HEADER header = (WLAN_INTERFACE_INFO_LIST_HEADER)Marshal.PtrToStructure(pList, typeof(WLAN_INTERFACE_INFO_LIST_HEADER));
                int iSizeOfInfo = Marshal.SizeOf(typeof(WLAN_INTERFACE_INFO));
                IntPtr pItem = new IntPtr(pList.ToInt64() + Marshal.SizeOf(typeof(WLAN_INTERFACE_INFO_LIST_HEADER)));
                List<WlanInterface> aoInterfaces = new List<WlanInterface>();
                for (uint i = 0; i < header.dwNumberOfItems; i++)
                {
                    WLAN_INTERFACE_INFO info = (WLAN_INTERFACE_INFO)Marshal.PtrToStructure(pItem, typeof(WLAN_INTERFACE_INFO));
                    aoInterfaces.Add(new WlanInterface(this, info));
                    pItem = new IntPtr(pItem.ToInt64() + iSizeOfInfo);
                }
                m_aoInterfaces = aoInterfaces.ToArray();
            }
            finally
            {
                WlanFreeMemory(pList);
            }
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// One wireless interface of the client handle it came from.
        /// </summary>
        public class WlanInterface
        {
            private NativeWrapper m_oOwner;
            private WLAN_INTERFACE_INFO m_info;

            internal WlanInterface(NativeWrapper oOwner, WLAN_INTERFACE_INFO info)
            {
                m_oOwner = oOwner;
                m_info = info;
            }

            internal NativeWrapper Owner
            {
                get { return m_oOwner; }
            }

            public Guid InterfaceGuid
            {
                get { return m_info.InterfaceGuid; }
            }

            public string InterfaceDescription
            {
                get { return m_info.strInterfaceDescription; }
            }

            /// <summary>
            /// The network connection name Windows shows for the adapter (e.g. "Wi-Fi"); the
            /// description when no network interface carries this GUID.
            /// </summary>
            public string InterfaceName
            {
                get
                {
                    string strId = "{" + m_info.InterfaceGuid.ToString() + "}";
                    foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (string.Equals(ni.Id, strId, StringComparison.OrdinalIgnoreCase))
                        {
                            return ni.Name;
                        }
                    }
                    return m_info.strInterfaceDescription;
                }
            }

            /// <summary>
            /// True when the interface can report its networks (false e.g. with the radio off).
            /// </summary>
            public bool TestThisInterface()
            {
                Guid guid = m_info.InterfaceGuid;
                IntPtr pBssList;
                uint rc = WlanGetNetworkBssList(m_oOwner.ClientHandle, ref guid, IntPtr.Zero, DOT11_BSS_TYPE.dot11_BSS_type_any, false, IntPtr.Zero, out pBssList);
                if (rc != ERROR_SUCCESS)
                {
                    return false;
                }
                WlanFreeMemory(pBssList);
                return true;
            }
        }
    }
}
