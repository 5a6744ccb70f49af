using System;
using System.Management;

namespace EvvaVel
{
    /// <summary>
    /// Remembers which adapter the application works with (connection, device, MAC address and
    /// service name), so the Wireless Zero Configuration service can be switched for that
    /// connection. RegistrationCode.PerformSecurityCheck fills it in once the adapter is known.
    /// </summary>
    public class ToggleWZCService
    {
        public static string ActiveConnectionName
        {
            get { return s_strActiveConnectionName; }
            set { s_strActiveConnectionName = value; }
        }
        public static string ActiveDeviceName
        {
            get { return s_strActiveDeviceName; }
            set { s_strActiveDeviceName = value; }
        }
        public static string ActiveMacAddress
        {
            get { return s_strActiveMacAddress; }
            set { s_strActiveMacAddress = value; }
        }
        public static string ActiveServiceName
        {
            get { return s_strActiveServiceName; }
            set { s_strActiveServiceName = value; }
        }

        /// <summary>
        /// The connection name ("Wireless Network Connection 2") of the adapter with this MAC
        /// address, or "" when no adapter with a connection name has it.
        /// </summary>
        public static string ConvertMacAddressToConnectionName(string strMacAddress)
        {
            string strConnectionName = "";
            try
            {
                if (IfxW32N55.GetConnectionNameFromMacAddress(strMacAddress, ref strConnectionName) == false)
                {
                    strConnectionName = "";
                }
            }
            catch (Exception)
            {
                strConnectionName = "";
            }
            return strConnectionName;
        }

        /// <summary>
        /// The connection name of the adapter whose GUID is this service name (the "{...}" form
        /// IfxW32N55.GetServiceNameFromMacAddress gives), or "" when none matches.
        /// </summary>
        public static string ConvertServiceNameToConnectionName(string strServiceName)
        {
            try
            {
                ManagementObjectSearcher moserch = new ManagementObjectSearcher(new ManagementScope(), new ObjectQuery("Select * From Win32_NetworkAdapter"));
                foreach (ManagementObject mo in moserch.Get())
                {
                    if (mo.Properties["GUID"].Value != null && mo.Properties["NetConnectionID"].Value != null)
                    {
                        if (strServiceName.Equals(mo.Properties["GUID"].Value.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            return mo.Properties["NetConnectionID"].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        static private string s_strActiveConnectionName = "";
        static private string s_strActiveDeviceName = "";
        static private string s_strActiveMacAddress = "";
        static private string s_strActiveServiceName = "";
    }
}
