using System;

namespace WifiNAN
{
    /// <summary>
    /// One BSS (access point) of a native scan, in the text form the BSSID list shows.
    /// </summary>
    public class WirelessDetails
    {
        private string m_strSsid = "";
        private string m_strMacAddress = "";
        private int m_iChannel = -1;
        private int m_iRssiDbm = -100;
        private string m_strNetworkType = "";
        private string m_strPrivacy = "";
        private string m_strRadioType = "";
        private string m_strRates = "";

        public string Ssid
        {
            get { return m_strSsid; }
            set { m_strSsid = value; }
        }

        /// <summary>
        /// BSSID as six upper-case hex pairs joined by dashes, e.g. "00-14-BF-84-94-92".
        /// </summary>
        public string MacAddress
        {
            get { return m_strMacAddress; }
            set { m_strMacAddress = value; }
        }

        /// <summary>
        /// IEEE channel number; -1 when the centre frequency is no 2.4 / 5 GHz channel.
        /// </summary>
        public int Channel
        {
            get { return m_iChannel; }
            set { m_iChannel = value; }
        }

        public int RssiDbm
        {
            get { return m_iRssiDbm; }
            set { m_iRssiDbm = value; }
        }

        /// <summary>
        /// "Infrastructure" or "AdHoc".
        /// </summary>
        public string NetworkType
        {
            get { return m_strNetworkType; }
            set { m_strNetworkType = value; }
        }

        /// <summary>
        /// "None" for an open network, otherwise "Encrypted".
        /// </summary>
        public string Privacy
        {
            get { return m_strPrivacy; }
            set { m_strPrivacy = value; }
        }

        /// <summary>
        /// The NDIS network type names: "FrequencyHopping", "DirectSequencing", "OFDM24", "OFDM5".
        /// </summary>
        public string RadioType
        {
            get { return m_strRadioType; }
            set { m_strRadioType = value; }
        }

        /// <summary>
        /// Supported rates in Mbps, e.g. "1, 2, 5.5, 11, 6, 9, 12, 18".
        /// </summary>
        public string Rates
        {
            get { return m_strRates; }
            set { m_strRates = value; }
        }
    }
}
