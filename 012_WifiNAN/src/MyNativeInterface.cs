using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using CalvaTro;

namespace WifiNAN
{
    /// <summary>
    /// Scans with one native Wi-Fi interface and turns its BSS list into WirelessDetails.
    /// </summary>
    public class MyNativeInterface
    {
        // Bit 4 of the 802.11 capability information: the BSS requires encryption
        private const ushort CAPABILITY_PRIVACY = 0x0010;

        private NativeWrapper.WlanInterface m_oInterface;

        public MyNativeInterface(NativeWrapper.WlanInterface oInterface)
        {
            m_oInterface = oInterface;
        }

        /// <summary>
        /// Asks the adapter for a fresh scan; Windows completes it within about four seconds.
        /// </summary>
        public void ForceNetworkScan()
        {
            Guid guid = m_oInterface.InterfaceGuid;
            uint rc = NativeWrapper.WlanScan(m_oInterface.Owner.ClientHandle, ref guid, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            if (rc != NativeWrapper.ERROR_SUCCESS)
            {
                throw new Win32Exception((int)rc);
            }
        }

        /// <summary>
        /// The BSS entries the adapter currently knows, one per access point.
        /// </summary>
        public List<WirelessDetails> GetWirelessDetails()
        {
            List<WirelessDetails> aoDetails = new List<WirelessDetails>();
            Guid guid = m_oInterface.InterfaceGuid;
            IntPtr pBssList;
            uint rc = NativeWrapper.WlanGetNetworkBssList(m_oInterface.Owner.ClientHandle, ref guid, IntPtr.Zero, NativeWrapper.DOT11_BSS_TYPE.dot11_BSS_type_any, false, IntPtr.Zero, out pBssList);
            if (rc != NativeWrapper.ERROR_SUCCESS)
            {
                throw new Win32Exception((int)rc);
            }
            try
            {
                NativeWrapper.WLAN_BSS_LIST_HEADER header = (NativeWrapper.WLAN_BSS_LIST_HEADER)Marshal.PtrToStructure(pBssList, typeof(NativeWrapper.WLAN_BSS_LIST_HEADER));
                int iSizeOfEntry = Marshal.SizeOf(typeof(NativeWrapper.WLAN_BSS_ENTRY));
                IntPtr pEntry = new IntPtr(pBssList.ToInt64() + Marshal.SizeOf(typeof(NativeWrapper.WLAN_BSS_LIST_HEADER)));
                for (uint i = 0; i < header.dwNumberOfItems; i++)
                {
                    NativeWrapper.WLAN_BSS_ENTRY entry = (NativeWrapper.WLAN_BSS_ENTRY)Marshal.PtrToStructure(pEntry, typeof(NativeWrapper.WLAN_BSS_ENTRY));
                    aoDetails.Add(ConvertBssEntry_I(entry));
                    pEntry = new IntPtr(pEntry.ToInt64() + iSizeOfEntry);
                }
            }
            finally
            {
                NativeWrapper.WlanFreeMemory(pBssList);
            }
            return aoDetails;
        }

        private static WirelessDetails ConvertBssEntry_I(NativeWrapper.WLAN_BSS_ENTRY entry)
        {
            WirelessDetails details = new WirelessDetails();

            int iSsidLength = (int)Math.Min(entry.dot11Ssid.uSSIDLength, 32);
            details.Ssid = Encoding.UTF8.GetString(entry.dot11Ssid.ucSSID, 0, iSsidLength);
            details.MacAddress = BitConverter.ToString(entry.dot11Bssid);
            details.RssiDbm = entry.lRssi;

            long i64FrequencyHz = (long)entry.ulChCenterFrequency * 1000L;
            details.Channel = IsmBand.Instance.GetChannelNumber(i64FrequencyHz);

            details.NetworkType = (entry.dot11BssType == NativeWrapper.DOT11_BSS_TYPE.dot11_BSS_type_independent) ? "AdHoc" : "Infrastructure";
            details.Privacy = ((entry.usCapabilityInformation & CAPABILITY_PRIVACY) != 0) ? "Encrypted" : "None";

            switch (entry.dot11BssPhyType)
            {
                case NativeWrapper.DOT11_PHY_TYPE.dot11_phy_type_fhss:
                    details.RadioType = "FrequencyHopping";
                    break;
                case NativeWrapper.DOT11_PHY_TYPE.dot11_phy_type_dsss:
                case NativeWrapper.DOT11_PHY_TYPE.dot11_phy_type_hrdsss:
                    details.RadioType = "DirectSequencing";
                    break;
                default:
                    details.RadioType = (i64FrequencyHz < 3000000000L) ? "OFDM24" : "OFDM5";
                    break;
            }

            // Rates come in units of 500 kbps; the top bit marks a basic rate
            StringBuilder sbRates = new StringBuilder();
            uint uCount = Math.Min(entry.wlanRateSet.uRateSetLength / 2, 126);
            for (int i = 0; i < uCount; i++)
            {
                double dMbps = (entry.wlanRateSet.usRateSet[i] & 0x7FFF) * 0.5;
                if (sbRates.Length > 0)
                {
                    sbRates.Append(", ");
                }
                sbRates.Append(dMbps.ToString(CultureInfo.InvariantCulture));
            }
            details.Rates = sbRates.ToString();

            return details;
        }
    }
}
