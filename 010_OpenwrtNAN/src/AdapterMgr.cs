/*
 * Lists the machine's network adapters as AdapterInfo records (friendly name, colon-separated MAC,
 * one IPv4 address, description) by appending them to a caller-supplied ArrayList. It has two
 * independent ways to do this. Version2 uses the managed NetworkInterface API and keeps only
 * Ethernet and Wi-Fi interfaces. Version1 calls GetAdaptersAddresses directly, walks the unmanaged
 * adapter list, and reads each adapter's IPv4 address from its Tcpip registry key. The static
 * IsFoundAdapterWithMatchingIpAddress builds a fresh list with Version2 and checks whether any
 * adapter's recorded IP equals a given string.
 */
using System;
using System.IO.Ports;
using System.Collections;

using System.Runtime.InteropServices;

using Microsoft.Win32;

using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace OpenwrtNAN
{
    /// <summary>
    /// Plain value holder filled by both listing methods; every field is text, with the MAC stored
    /// as "XX:XX:XX:XX:XX:XX" and the IP as dotted text.
    /// </summary>
    public class AdapterInfo
    {
        private string m_strFriendlyName;
        public string FriendlyName
        {
            get { return m_strFriendlyName; }
            set { m_strFriendlyName = value; }
        }

        private string m_strPhysicalAddress;
        public string PhysicalAddress
        {
            get { return m_strPhysicalAddress; }
            set { m_strPhysicalAddress = value; }
        }

        private string m_strIPAddress;
        public string IPAddress
        {
            get { return m_strIPAddress; }
            set { m_strIPAddress = value; }
        }

        private string m_strDescription;
        public string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }
    }


    public class AdapterMgr
    {
        /// <summary>
        /// Managed mirror of the head of the native adapter record, read in place with
        /// Marshal.PtrToStructure; field order and sizes must match the native layout.
        /// PhysicalAddress is an inline 8-byte array, of which only the first 6 bytes are
        /// formatted.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class IP_Adapter_Addresses
        {
            public uint Length;
            public uint IfIndex;
            public IntPtr Next;
            public IntPtr AdapterName;
            public IntPtr FirstUnicastAddress;
            public IntPtr FirstAnycastAddress;
            public IntPtr FirstBroadcastAddress;
            public IntPtr FirstDnsServerAddress;
            public IntPtr DnsSuffix;
            public IntPtr Description;
            public IntPtr FriendlyName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] PhysicalAddress;
            public uint PhysicalAddressLength;
            public uint flags;
            public uint Mtu;
            public uint IfType;
            public uint OperStatus;
            public uint Ipv6IfIndex;
            public uint ZoneIndices;
            public IntPtr FirstPrefix;
        }

        /// <summary>
        /// Returns 0 on success; pOutBufLen carries the buffer size in and can carry a required
        /// size back out, which Version1 relies on for its retry.
        /// </summary>
        [DllImport("Iphlpapi.dll", EntryPoint = "GetAdaptersAddresses")]
        public static extern uint GetAdaptersAddresses(
            uint Family,
            uint flags,
            IntPtr Reserved,
            IntPtr PAdaptersAddresses,
            ref uint pOutBufLen);

        /// <summary>
        /// Appends to the list without clearing it and returns the list's total count, so entries
        /// already in the list are counted too; if no network is available nothing is added.
        /// </summary>
        public int GetListOfLocalAdapters_Version2(ArrayList aoListOfAdapters)
        {
            System.Net.NetworkInformation.IPInterfaceProperties oProp = null;
            System.Net.NetworkInformation.IPv4InterfaceProperties oIpV4 = null;

            if (NetworkInterface.GetIsNetworkAvailable() == true)
            {
                foreach (NetworkInterface oNetIface in
                NetworkInterface.GetAllNetworkInterfaces())
                {
                    try
                    {
                        // Interfaces that throw while reading IP properties, or that have no IPv4
                        // properties, are skipped entirely rather than listed with empty fields.
                        oProp = oNetIface.GetIPProperties();
                        oIpV4 = oProp.GetIPv4Properties();

                        if (oIpV4 == null)
                        {
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    switch (oNetIface.NetworkInterfaceType)
                    {
                        case NetworkInterfaceType.Ethernet:
                        case NetworkInterfaceType.Wireless80211:
                            PhysicalAddress oMAC = oNetIface.GetPhysicalAddress();
                            byte[] bytes = oMAC.GetAddressBytes();

                            string MAC_Address = string.Empty;

                            // Formats the first six bytes as uppercase two-digit hex joined by
                            // colons, with no trailing colon, e.g. bytes 00 1A 2B 3C 4D 5E give
                            // "00:1A:2B:3C:4D:5E".
                            for (int i = 0; i < 6; i++)
                            {
                                MAC_Address += String.Format("{0:X2}", bytes[i]);
                                if (i < 5)
                                {
                                    MAC_Address += ":";
                                }
                            }

                            AdapterInfo cNewAdapter = new AdapterInfo();

                            cNewAdapter.FriendlyName = oNetIface.Name.ToString();
                            cNewAdapter.IPAddress = "0.0.0.0";

                            if (oProp.UnicastAddresses.Count > 0)
                            {
                                foreach (System.Net.NetworkInformation.IPAddressInformation unicast in
                                oProp.UnicastAddresses)
                                {
                                    IPAddress oUniAdd = IPAddress.Parse(unicast.Address.ToString());

                                    if (oUniAdd.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                    {
                                        cNewAdapter.IPAddress = unicast.Address.ToString();
                                        break;
                                    }
                                }
                            }

                            cNewAdapter.PhysicalAddress = MAC_Address.ToString();
                            cNewAdapter.Description = oNetIface.Description.ToString();

                            aoListOfAdapters.Add(cNewAdapter);
                            break;
                        default:
                            break;
                    }
                }
            }

            return aoListOfAdapters.Count;
        }

        /// <summary>
        /// Same contract as Version2 (appends, returns total count), but an adapter is added only
        /// if its registry key has a DhcpIPAddress value or a non-empty IPAddress array.
        /// </summary>
        public int GetListOfLocalAdapters_Version1(ArrayList aoListOfAdapters)
        {
            IntPtr AdapterAddrList = new IntPtr();
            uint size = 100;

            AdapterAddrList = Marshal.AllocHGlobal(100);
            

            // First call uses a 100-byte buffer; on result 111 the buffer is freed and reallocated
            // to the size the call wrote back through ref size, then the call is repeated. Any
            // other nonzero result frees the buffer and adds nothing.
            uint uiResult = GetAdaptersAddresses(0, 0, IntPtr.Zero, AdapterAddrList, ref size);
            if (uiResult == 111)
            {
                Marshal.FreeHGlobal(AdapterAddrList);
                AdapterAddrList = Marshal.AllocHGlobal((int)size);

                uiResult = GetAdaptersAddresses(0, 0, IntPtr.Zero, AdapterAddrList, ref size);
            }
            if (uiResult != 0)
            {
                Marshal.FreeHGlobal(AdapterAddrList);
                return aoListOfAdapters.Count;
            }

            // One managed instance is reused for every node; each PtrToStructure call overwrites
            // its fields.
            IP_Adapter_Addresses p = new IP_Adapter_Addresses();
            IntPtr start = AdapterAddrList;

            while (start != IntPtr.Zero)
            {
                Marshal.PtrToStructure(start, p);

                string adapter_name = Marshal.PtrToStringAnsi(p.AdapterName);
                string friendly_name = Marshal.PtrToStringAuto(p.FriendlyName);
                string description = Marshal.PtrToStringAuto(p.Description);
                string physical_address = string.Empty;

                for (int i = 0; i < 6; i++)
                {
                    physical_address += String.Format("{0:X2}", p.PhysicalAddress[i]);
                    if (i < 5)
                    {
                        physical_address += ":";
                    }
                }

                // Per-adapter Tcpip settings are keyed by the adapter name read from the native
                // record. A DHCP address takes priority; otherwise the first entry of the static
                // IPAddress list is used.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces").OpenSubKey(adapter_name);
                
                if (key != null)
                {
                    AdapterInfo cNewAdapter = new AdapterInfo();

                    if ((string)key.GetValue("DhcpIPAddress") != null)
                    {
                        string tmpValue1 = (string)key.GetValue("DhcpIPAddress", key);

                        cNewAdapter.FriendlyName = friendly_name.ToString();
                        cNewAdapter.IPAddress = tmpValue1.ToString();
                        cNewAdapter.PhysicalAddress = physical_address.ToString();
                        cNewAdapter.Description = description.ToString();

                        aoListOfAdapters.Add(cNewAdapter);
                    }
                    else if ((string[])key.GetValue("IPAddress") != null)
                    {
                        string[] tmpValue2 = (string[])key.GetValue("IPAddress", key);

                        if (tmpValue2 != null)
                        {
                            if (tmpValue2.Length > 0)
                            {
                                cNewAdapter.FriendlyName = friendly_name.ToString();
                                cNewAdapter.IPAddress = tmpValue2[0].ToString();
                                cNewAdapter.PhysicalAddress = physical_address.ToString();
                                cNewAdapter.Description = description.ToString();
                                aoListOfAdapters.Add(cNewAdapter);
                            }
                        }
                    }
                }
                // Next points to the following record inside the same unmanaged buffer, so the
                // buffer must stay allocated until the walk reaches a zero pointer.
                start = p.Next;
            }

            Marshal.FreeHGlobal(AdapterAddrList);

            return aoListOfAdapters.Count;
        }


        /// <summary>
        /// Comparison is exact string equality against the single IPv4 address Version2 records per
        /// adapter, so an adapter's second IPv4 address never matches.
        /// </summary>
        public static bool IsFoundAdapterWithMatchingIpAddress(string strIpAddrToMatch)
        {
            ArrayList aoListOfAdapters = new ArrayList();

            aoListOfAdapters.Clear();

            AdapterMgr oAdapterMgr = new AdapterMgr();
            oAdapterMgr.GetListOfLocalAdapters_Version2(aoListOfAdapters);
             
            foreach (AdapterInfo oAdapterInfo in aoListOfAdapters)
            {
                if (oAdapterInfo.IPAddress == strIpAddrToMatch)
                {
                    return true;
                }
            }

            return false;
        }

    }

}
