using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Win32;
using ComponentFactory.Krypton.Toolkit;

namespace CalvaTro
{
    /// <summary>
    /// Static helpers that read machine identity values through the registry, WMI and the IP Helper
    /// API.
    /// </summary>
    public class MachineInfo
    {
        /// <summary>
        /// Managed layout of the native adapter-address record; field order and sizes must match
        /// it, or PtrToStructure reads the wrong offsets. Only the leading fields up to FirstPrefix
        /// are declared.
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
            public IntPtr FirstMulticastAddress;
            public IntPtr FirstDnsServerAddress;
            public IntPtr DnsSuffix;
            public IntPtr Description;
            public IntPtr FriendlyName;
            /// <summary>
            /// Fixed at 8 bytes; only the first 6 are read below.
            /// </summary>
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

        [DllImport("Iphlpapi.dll")]
        public static extern uint GetAdaptersAddresses(uint Family, uint flags, IntPtr Reserved, IntPtr PAdaptersAddresses, ref uint pOutBufLen);

        /// <summary>
        /// Returns true only when a non-empty MachineGuid is read; returns false when the key is
        /// missing or on an exception. A missing value makes Length throw, and that lands in the
        /// catch.
        /// </summary>
        public static bool GetMachineGuidFromRegistry(ref string strResult)
        {
            RegistryKey rk = null;

            try
            {
                // Opened read-only; the key is not disposed here.
                rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography", false);
                if (rk != null)
                {
                    strResult = (string)rk.GetValue("MachineGuid");
                    if (strResult.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());

            }

            return false;
        }

        // Each Win7, Vista, XP (either 32-bit or 64-bit version) machine has a unique "UUID"
        // (This is not the same as the MachineGuid.)
        // Output from command "wmic csproduct get uuid" is the same UUID we retrieve programmatically here in C#
        // We need Administrator privileges to access the UUID at this time.
        // The UUID is stored in the BIOS at manufacture time (by Dell, HP, or others)
        // IBM called this UUID "UID"
        // Comp.USA termed this UUID as "GUID"
        public static bool GetMachineUuidUsingWMI(ref string strResult)
        {
            try
            {
                strResult = "";
                ManagementScope ms_UUID = new ManagementScope();
                ObjectQuery oq_UUID = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                ManagementObjectSearcher query1_UUID = new ManagementObjectSearcher();
                query1_UUID.Scope = ms_UUID;
                query1_UUID.Query = oq_UUID;

                // Whenever several rows come back, the last one wins.
                foreach (ManagementObject mo1 in query1_UUID.Get())      // Will only execute once
                {
                    strResult = mo1["UUID"].ToString();            // MachineGuid() and this UUID will typically be different on the same machine [if running in ADMINISTRATOR mode]
                }
            }
            catch (System.Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());
                return false;
            }

            if (strResult.Length > 0)
            {
                return true;
            }
            return false;
        }

        // Each Win7, Vista, or XP (32- or 64-bit version) has a logical OS Serial Number.
        public static bool GetWindowsSerialNumber(ref string strResult)
        {
            try
            {
                strResult = "";
                ManagementScope ms_SerialNumber = new ManagementScope();
                ObjectQuery oq_SerialNumber = new ObjectQuery("SELECT SerialNumber FROM Win32_OperatingSystem");
                ManagementObjectSearcher query1_SerialNumber = new ManagementObjectSearcher();
                query1_SerialNumber.Scope = ms_SerialNumber;
                query1_SerialNumber.Query = oq_SerialNumber;

                foreach (ManagementObject mo1 in query1_SerialNumber.Get())
                {
                    strResult = mo1["SerialNumber"].ToString();
                }
            }
            catch (System.Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());
                return false;
            }
            if (strResult.Length > 0)
            {
                return true;
            }
            return false;
        }

        // This method will basically follow this command:
        // wmic logicaldisk where DeviceID="C:" get VolumeSerialNumber
        // This command was typed as such at the WINDOWS CMD.EXE console
        // Of course, we will be getting this information programmatically
        public static string GetVolumeSerial(string strDriveLetter)
        {
            if (strDriveLetter == "" || strDriveLetter == null)
            {
                strDriveLetter = "C";
            }
            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDriveLetter + @":""");
            disk.Get();

            return disk["VolumeSerialNumber"].ToString();
        }

        // This method will basically follow this command:
        // wmic logicaldisk where DeviceID="C:" get FreeSpace
        // This command was typed as such at the WINDOWS CMD.EXE console
        // Of course, we will be getting this information programmatically
        // Each GB = 1024*1024*1024 Bytes
        public static ulong GetFreeSpace(string strDriveLetter)
        {
            try
            {
                if (strDriveLetter == "" || strDriveLetter == null)
                {
                    strDriveLetter = "C";
                }
                ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDriveLetter + @":""");
                disk.Get();

                return Convert.ToUInt64(disk["FreeSpace"]);
            }
            catch (System.Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());

                // Could not retrieve available disk space
                InternalErrorMB("Error retrieving available disk space on drive " + strDriveLetter + ":");
            }

            return 0;
        }

        // The MAC address PROBABLY is OK if the end-user installs TWO network adapters
        // one is RTL8111D-CG Gigabit Ethernet driver for Realtek RTL8168D/8111D...
        // the other is ...
        // Both adapters have unique MAC addresses...
        // So this software may think the 2nd adapter may NOT be installed because it looks at the
        // 1st MAC address found on the system
        // The Validation should probably not fail in this case
        // =================================================
        public static string GetMACAddress()     // [STA only]
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string strMACAddress = String.Empty;
            foreach (ManagementObject mo in moc)
            {
                if (strMACAddress == String.Empty)  // only return MAC Address from first card
                {
                    // The MacAddress value is assumed non-null whenever IPEnabled is true.
                    if ((bool)mo["IPEnabled"] == true) strMACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            strMACAddress = strMACAddress.Replace(":", "");

            return strMACAddress;
        }

        /// <summary>
        /// Returns the ProcessorId of the first processor instance; a null ProcessorId throws.
        /// </summary>
        public static string GetCPUId()     // [STA only]  This method will not get called more than once, but it's OK
        {
            string cpuInfo = String.Empty;
            string temp = String.Empty;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (cpuInfo == String.Empty)    // only return cpuInfo from FIRST host (obviously for single-host systems)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
            }
            return cpuInfo;
        }

        /// <summary>
        /// Shows a modal error, then ends the process with exit code 1; callers do not continue.
        /// </summary>
        public static void InternalErrorMB(string strErrMsg)
        {
            KryptonMessageBox.Show(
                "*** ERROR: " + strErrMsg, "Internal Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            Environment.Exit(1);
        }

        /// <summary>
        /// Returns the colon-separated MAC, such as "00:1A:2B:3C:4D:5E", of the adapter whose name
        /// matches case-insensitively, or "Unknown" when none matches.
        /// </summary>
        public static string GetMacAddress2(string strWhichAdapter)
        {
            // Adapter Name will come in as something like: {71986883-AAF2-454D-A34E-E4147A36F57A} which you get by executing NETSH WLAN SHOW INTERFACES

            IntPtr buffer = IntPtr.Zero;
            // The first call uses a 100-byte guess. Status 111 makes outBufferLength the size
            // actually needed, and the call is repeated with that size.
            uint outBufferLength = 100;

            buffer = Marshal.AllocHGlobal(100);
            // If allocation of 100 is too small, we'll get a resizing error and call again with sufficient buffer from the resulting outBufferLength
            uint uiResult = GetAdaptersAddresses(0, 0, IntPtr.Zero, buffer, ref outBufferLength);
            if (uiResult == 111) // 111 is a resizing error
            {
                Marshal.FreeHGlobal(buffer);
                buffer = Marshal.AllocHGlobal((int)outBufferLength);
                uiResult = GetAdaptersAddresses(0, 0, IntPtr.Zero, buffer, ref outBufferLength);
            }
            if (uiResult != 0)
            {
                Marshal.FreeHGlobal(buffer);
                return "Unknown";
            }

            // One managed instance is reused and overwritten for every node in the linked list.
            IP_Adapter_Addresses addresses = new IP_Adapter_Addresses();
            IntPtr IParseIndex = buffer;

            while (IParseIndex != IntPtr.Zero)
            {
                // Marshal the LPSTR and LPWSTR into managed structure instances
                Marshal.PtrToStructure(IParseIndex, addresses);
                string strAdapterName = Marshal.PtrToStringAnsi(addresses.AdapterName);
                string strFriendlyName = Marshal.PtrToStringAuto(addresses.FriendlyName);

                // Assemble the MAC address string according to this algorithm unique to this machine (each machine will vary)
                string strBytes = string.Empty;
                if (strAdapterName.Equals(strWhichAdapter, StringComparison.OrdinalIgnoreCase))
                {
                    // Six bytes only, whatever PhysicalAddressLength says.
                    for (int i = 0; i <= 5; i++)
                    {
                        strBytes += string.Format("{0:X2}", addresses.PhysicalAddress[i]);
                        if (i < 5) strBytes += ":";
                    }
                    return strBytes;
                }

                IParseIndex = addresses.Next;
            }
            return "Unknown";
        }

        /// <summary>
        /// Compare against the name without extension, as ProcessName reports it.
        /// </summary>
        public static bool IsProcessRunning(string name)
        {
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
