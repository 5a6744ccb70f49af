/*
 * Collects the machine's wireless interfaces through NativeWrapper and records each as an
 * InterfaceInfo with description, device service path, connection name and MAC address. Instance
 * must be created before GetCount80211Devices, because the constructor creates
 * ListOfInterfaceInfos, which that method clears and refills. GetNativeWifiInterfaces_I does the
 * native enumeration and drops interfaces whose GUID cannot be read. The count method then removes
 * duplicates by service path and stores the total in Count_80211Devices.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Net.NetworkInformation;
using CalvaTro;
using Microsoft.Win32;


namespace WifiNAN
{
    /// <summary>
    /// One wireless interface's details; each field starts as an empty string, so an entry built
    /// here never holds null.
    /// </summary>
    public class InterfaceInfo
    {
        public string m_strDevMgrFriendlyName;
        public string m_strServiceName;
        public string m_strNetworkConnectionName;
        public string m_strMacAddress;

        public InterfaceInfo()
        {
            m_strDevMgrFriendlyName = "";
            m_strServiceName = "";
            m_strNetworkConnectionName = "";
            m_strMacAddress = "";
        }
    }

    public sealed class WifiManager
    {
        /// <summary>
        /// The count stored by the last GetCount80211Devices call; 0 until then.
        /// </summary>
        private static int m_iCount_80211Devices=0;
        private static ArrayList m_aoInterfaceInfos=null;
        private static ArrayList m_aoListOfNativeInterfaces = null;

        #region Properties

        // ==============================================================================
        //                           CLASS PROPERTIES
        // ==============================================================================

        public static int Count_80211Devices
        {
          get{return m_iCount_80211Devices;}
          set{m_iCount_80211Devices=value;}
        }

        public static ArrayList ListOfInterfaceInfos
        {
            get{return m_aoInterfaceInfos;}
            set{m_aoInterfaceInfos=value;}
        }

        public static ArrayList ListOfNativeInterfaces
        {
            get { return m_aoListOfNativeInterfaces; }
            set { m_aoListOfNativeInterfaces = value; }
        }


        #endregion


        #region Functions


        private static volatile WifiManager _Instance=null;
        private static object syncRoot = new Object();

        public  static WifiManager Instance
        {
            get{
                if(_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if(_Instance == null)
                            _Instance = new WifiManager();
                    }
                }

                return _Instance;
            }
        }

       
        /// <summary>
        /// Creates ListOfInterfaceInfos if nothing has assigned it yet, then empties it; exceptions
        /// from the WLAN API DLL check do not stop construction.
        /// </summary>
        WifiManager()
        {
            if (ListOfInterfaceInfos == null)
            {
                ListOfInterfaceInfos = new ArrayList();
            }
            ListOfInterfaceInfos.Clear();
            try
            {
                frmMissingWlanApiDll.CheckIfExistsWlanApiDll();
            }
            catch (Exception)
            {
            }
        }//constructor

#region ManagementFxx

        public static int GetCount80211Devices()
        {
            // Clearing rather than recreating keeps a caller's reference to ListOfInterfaceInfos
            // pointing at the refreshed list. This throws if the list was never created, which
            // only the constructor or an outside assignment does.
            ListOfInterfaceInfos.Clear();
            ListOfNativeInterfaces = new ArrayList();
            ListOfNativeInterfaces.Clear();
            if (GetNativeWifiInterfaces_I(ListOfNativeInterfaces) > 0)
            {
                foreach (NativeWrapper.WlanInterface oInterface in ListOfNativeInterfaces)
                {
                    // Guid.ToString() gives lower-case hex while stored paths are upper-case; the
                    // ignore-case comparison below makes them match.
                    string strServiceName = @"\DEVICE\" + "{" + oInterface.InterfaceGuid.ToString() + "}";
                    bool bAlreadyHasIt = false;
                    // Skips an interface whose service path is already recorded, so an interface
                    // reported twice gives one entry and one count.
                    foreach (InterfaceInfo oInterfaceInfoX in ListOfInterfaceInfos)
                    {
                        string strDevMgrServiceName = oInterfaceInfoX.m_strServiceName.ToUpper();
                        if (strServiceName.ToUpper().Equals(strDevMgrServiceName, StringComparison.OrdinalIgnoreCase))
                        {
                            bAlreadyHasIt = true;
                            break;
                        }
                    }
                    if (!bAlreadyHasIt)
                    {
                        InterfaceInfo oInterfaceInfo = new InterfaceInfo();
                        oInterfaceInfo.m_strDevMgrFriendlyName = oInterface.InterfaceDescription;
                        // Strips that suffix, so "Adapter X - Packet Scheduler Miniport" becomes
                        // "Adapter X".
                        oInterfaceInfo.m_strDevMgrFriendlyName = oInterfaceInfo.m_strDevMgrFriendlyName.Replace(" - Packet Scheduler Miniport", "");
                        oInterfaceInfo.m_strServiceName = @"\DEVICE\" + "{" + oInterface.InterfaceGuid.ToString().ToUpper() + "}";
                        oInterfaceInfo.m_strMacAddress = MachineInfo.GetMacAddress2("{" + oInterface.InterfaceGuid.ToString() + "}");
                        // Colons become hyphens, so "AA:BB:CC" becomes "AA-BB-CC".
                        oInterfaceInfo.m_strMacAddress = oInterfaceInfo.m_strMacAddress.Replace(":", "-");
                        oInterfaceInfo.m_strNetworkConnectionName = oInterface.InterfaceName;
                        ListOfInterfaceInfos.Add(oInterfaceInfo);
                    }
                }
            }
            Count_80211Devices = ListOfInterfaceInfos.Count;
            return (Count_80211Devices);
        }//efn GetCount80211Devices

        /// <summary>
        /// Returns how many native interfaces were appended; 0 when NativeWrapper.Init returns a
        /// nonzero code or when Interfaces[0] cannot be read.
        /// </summary>
        private static int GetNativeWifiInterfaces_I(ArrayList aoListOfNativeInterfaces)
        {
            int iReturn = 0;
            NativeWrapper nw = null;
            nw = new NativeWrapper();
            if (nw.Init() != 0)
            {
                nw = null;
                return (iReturn);
            }
            else
            {
                try
                {
                    // This read only tests access; any exception here is treated as no interfaces.
                    NativeWrapper.WlanInterface oFirstInterface = nw.Interfaces[0];
                }
                catch
                {
                    nw = null;
                    return (iReturn);
                }
                if (nw != null)
                {
                    foreach (NativeWrapper.WlanInterface each in nw.Interfaces)
                    {
                        try
                        {
                            // An interface whose GUID cannot be turned into a string is skipped
                            // and not counted.
                            each.InterfaceGuid.ToString();
                            aoListOfNativeInterfaces.Add(each);
                            iReturn++;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }
            }

            return (iReturn);
        }//efn GetNativeWifiInterfaces_I

#endregion

#endregion

    }//class
}//ns
