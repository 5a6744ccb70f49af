/*
 * Static helpers that read machine details on Windows. WMI queries supply a drive's volume serial
 * and free space and the first CPU's ProcessorId. MAC addresses come either from WMI or from
 * GetAdaptersAddresses in Iphlpapi.dll, whose adapter list is walked node by node. Another helper
 * checks whether a process with a given name is running. InternalErrorMB shows a Krypton message
 * box and then ends the process, and GetFreeSpace calls it when its WMI query throws.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using CalvaTro;
using System.Runtime.InteropServices;
using System.Management;

namespace EvvaVel
{
    public class MachineInfo : Component
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The buffer is passed as a raw pointer, and pOutBufLen is in/out: it carries the buffer
        /// size in and, when that is too small, the required size out.
        /// </summary>
        [DllImport("Iphlpapi.dll", EntryPoint = "GetAdaptersAddresses")]
        static public extern System.UInt32 GetAdaptersAddresses(
            System.UInt32 Family,
            System.UInt32 flags,
            System.IntPtr Reserved,
            System.IntPtr PAdaptersAddresses,
            ref System.UInt32 pOutBufLen);

        public MachineInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers this instance with the given container before creating its own components, so
        /// disposing the container disposes this object too.
        /// </summary>
        public MachineInfo(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }


        /// <summary>
        /// Both empty and null select drive C. The letter goes into a WMI object path, so "D" gives
        /// win32_logicaldisk.deviceid="D:", and Get() loads that instance before VolumeSerialNumber
        /// is read; exceptions are not caught here.
        /// </summary>
        public static String GetVolumeSerial(string strDriveLetter)
        {
            if (strDriveLetter == "" || strDriveLetter == null)
                strDriveLetter = "C";

            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDriveLetter + @":""");
            disk.Get();
            return disk["VolumeSerialNumber"].ToString();
        }

        /// <summary>
        /// Returns the FreeSpace value in bytes. Any exception is logged and passed to
        /// InternalErrorMB, which exits the process, so the trailing return of 0 only gives the
        /// method a value on that path.
        /// </summary>
        public static ulong GetFreeSpace(String strDriveLetter)
        {
            try
            {
                if (strDriveLetter == "" || strDriveLetter == null)
                    strDriveLetter = "C";

                ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDriveLetter + @":""");
                disk.Get();
                return Convert.ToUInt64(disk["FreeSpace"]);
            }
            catch (System.Exception excep)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(excep.Message.ToString());
                MachineInfo.InternalErrorMB("Error retrieving available disk space on drive " + strDriveLetter + ":");
            }
            return 0;
        }

        /// <summary>
        /// Every adapter configuration is enumerated and disposed, but only the MacAddress of the
        /// first IP-enabled one is kept. Colons are stripped, so 00:1A:2B:3C:4D:5E becomes
        /// 001A2B3C4D5E, and the result is empty when no adapter is IP-enabled.
        /// </summary>
        public static string GetMACAddress()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            String MACAddress = String.Empty;
            foreach (ManagementObject mo in moc)
            {
                if (MACAddress == String.Empty)  // only return MAC Address from first card
                {
                    if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            MACAddress = MACAddress.Replace(":", "");
            return MACAddress;
        }

        /// <summary>
        /// Keeps the ProcessorId of the first Win32_Processor instance and ignores the rest; the
        /// result is empty if there are none.
        /// </summary>
        public static string GetCPUId()
        {
            // get CPU ID

            string cpuID = string.Empty;

            ManagementClass mc = new ManagementClass("Win32_Processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (cpuID == string.Empty)
                {
                    // only return cpuInfo from first CPU
                    cpuID = mo.Properties["ProcessorId"].Value.ToString();
                }
            }

            return cpuID;

        }
        /// <summary>
        /// After the user closes the box, the process ends with exit code 1, so callers never
        /// continue past this call.
        /// </summary>
        public static void InternalErrorMB(string strErrMsg)
        {
            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("*** ERROR: " + strErrMsg, "Internal Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            Environment.Exit(1);   // Internal Error - we can't allow this to continue!
        }

        /// <summary>
        /// Finds one adapter by AdapterName, ignoring case, and formats its first six hardware
        /// address bytes as colon-separated hex pairs, for example 00:1A:2B:3C:4D:5E. Returns
        /// "Unknown" if the native call fails or no name matches.
        /// </summary>
        public static String GetMacAddress2(String strWhichAdapter)
        {
            IntPtr pBuffer;
            pBuffer = new IntPtr();
            // The first call uses a 100-byte buffer; on overflow that buffer is replaced by one of
            // the reported size and the call is repeated once.
            uint BufferSize = 100;
            pBuffer = Marshal.AllocHGlobal(100);  // Allocate a buffer to recieve the IP Adapter adresses

            // pBuffer is used for input and output.  If GetAdaptersAddresses returns BUFFER OVERFLOW, pBuffer will be updated
            // with the correct number of bytes required to receive all the IP Adapter addresses.
            uint uiResult = GetAdaptersAddresses(0, 0, IntPtr.Zero, pBuffer, ref BufferSize);
            if (uiResult == (uint)0x6F /*_ERROR_BUFFER_OVERFLOW - pBuffer is not big enough*/)
            {
                Marshal.FreeHGlobal(pBuffer);  // Deallocate the original buffer 
                pBuffer = Marshal.AllocHGlobal((int)BufferSize);   // Allocate the required size based on what GetAdaptersAddresses() returned
                uiResult = GetAdaptersAddresses(0, 0, IntPtr.Zero, pBuffer, ref BufferSize);
            }
            // Any nonzero result after the possible retry frees the buffer and gives up.
            if (uiResult != 0)
            {
                Marshal.FreeHGlobal(pBuffer);
                return "Unknown";
            }

            // At this point, pBuffer is pointing to a receving a linked list of Adapter Addresses.  Transverse this linked 
            // list to find the desired Adapter (which one do we display?)

            IP_Adapter_Addresses pAdapterAddress = new IP_Adapter_Addresses();
            IntPtr pRealAdapter;
            pRealAdapter = pBuffer;

            // Each node is copied into the managed object, and its Next pointer gives the
            // following node; a zero pointer ends the list.
            while (pRealAdapter != IntPtr.Zero)
            {
                // First, "billet" pAdapterAddress using our structure.
                Marshal.PtrToStructure(pRealAdapter, pAdapterAddress);
                String strFriendlyName;
                strFriendlyName = Marshal.PtrToStringAuto(pAdapterAddress.FriendlyName);
                String strAdapterName;
                strAdapterName = Marshal.PtrToStringAnsi(pAdapterAddress.AdapterName);
                String strMacAddress = String.Empty;

                if (strAdapterName.ToUpper().Equals(strWhichAdapter.ToUpper(), StringComparison.OrdinalIgnoreCase))
                {
                    for (int i = 0; i < 6; i++)
                    {
                        strMacAddress += String.Format("{0:X2}", pAdapterAddress.PhysicalAddress[i]);
                        if (i < 5)
                            strMacAddress += ":";
                    }
                    return strMacAddress;
                }
                
                pRealAdapter = pAdapterAddress.Next;
            }
            return "Unknown";   // We're here, so it means the return early didn't happen
        }


        /// <summary>
        /// The sequential field order sets the offset of each value read from a native node, so
        /// fields must not be reordered. PhysicalAddress is an inline 8-byte array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class IP_Adapter_Addresses    // Define the layout of the IP_Adapter_Addresses structure.
        {
            public UInt32 Length;
            public UInt32 IfIndex;
            public IntPtr Next;
            public IntPtr AdapterName;
            public IntPtr FirstUnicastAddress;
            public IntPtr FirstAnycastAddress;
            public IntPtr FirstMulticastAddress;
            public IntPtr FirstDnsServerAddress;
            public IntPtr DnsSuffix;
            public IntPtr Description;
            public IntPtr FriendlyName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] PhysicalAddress;
            public UInt32 PhysicalAddressLength;
            public UInt32 flags;
            public UInt32 Mtu;
            public UInt32 IfType;
            public UInt32 OperStatus;
            public UInt32 Ipv6IfIndex;
            public UInt32 ZoneIndices;
            public IntPtr FirstPrefix;
        }


        /// <summary>
        /// Compares every running process name without regard to case; pass the name as
        /// Process.ProcessName reports it, without the .exe extension.
        /// </summary>
        public static Boolean IsProcessRunning(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                if (clsProcess.ProcessName.Equals(name, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call, not from a
        /// finalizer; Component then releases itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
