/*
 * Makes up a fixed set of access points with random signal strengths and merges them into a
 * caller's scan list as if a real scan had run. The singleton's constructor fills m_SimulatorList
 * for the current band mode. RetrieveBssidScan marks every entry already in the caller's list
 * inactive, turns each simulated entry into an active BssidInfo, and then either replaces the
 * matching entry in place or appends it. The static scan method needs Instance to exist first,
 * because only the constructor or RepopulateSimulatorList fills m_SimulatorList.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using CalvaTro;

namespace WifiNAN
{
    // Safe singleton that ensures only one WLANInfo_Simulator instance gets deployed
    public sealed class WLANInfo_Simulator
    {
        /// <summary>
        /// The caller's list from the last RetrieveBssidScan; FindIndex searches it, so it is null
        /// until the first scan.
        /// </summary>
        private static ArrayList m_aoBssidInfos_Simulator = null;
        /// <summary>
        /// Simulated access points that RetrieveBssidScan walks through; null until Instance is
        /// first created.
        /// </summary>
        private static ArrayList m_SimulatorList = null;
        /// <summary>
        /// Recreated on each repopulation and seeded from the low 32 bits of the current tick
        /// count, so two repopulations in the same tick draw the same signal values.
        /// </summary>
        private static System.Random Rand_Num = null;
        private static volatile WLANInfo_Simulator _Instance=null;
        private static object syncRoot = new Object();

        public static WLANInfo_Simulator Instance
        {
            get
            {
                // Double-checked locking: the inner test stops a thread that waited on the lock
                // from building a second instance.
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new WLANInfo_Simulator();
                    }
                }

                return _Instance;
            }
        }

        /// <summary>
        /// Only this private constructor runs on first use of Instance; RepopulateSimulatorList can
        /// be called again later to rebuild the list for the band mode in force then.
        /// </summary>
        WLANInfo_Simulator()
        {
            RepopulateSimulatorList();
        }

        /// <summary>
        /// Rebuilds the list from scratch with the same 24 networks in each supported mode:
        /// channels 1 to 13 in designer mode and 36 to 165 in dual-band mode.
        /// </summary>
        public void RepopulateSimulatorList()
        {
            Rand_Num = new Random((int)DateTime.Now.Ticks);
            m_SimulatorList = new ArrayList();
            m_SimulatorList.Clear();
            int nBuffer = Rand_Num.Next(35,100)*-1;
            // The mode is read once here, so changing it later has no effect until this method
            // runs again.
            switch (IsmBand.Instance.CurrentIsmMode)
            {
                case IsmMode.ISM_BAND_DESIGNER_MODE:
                    // Next(35, 100) returns 35 to 99, so each signal string runs from "-35" to
                    // "-99"; a draw of 62 gives "-62". Each entry below takes a fresh draw.
                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-14-BF-84-94-92
                    m_SimulatorList.Add(new BssidInfo_Simulator("linksys", "00-14-BF-84-94-92", nBuffer.ToString(), "OFDM24", "WEP", "6"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-18-39-03-0D-7B
                    m_SimulatorList.Add(new BssidInfo_Simulator("dlink", "00-18-39-03-0D-7B", nBuffer.ToString(), "OFDM24", "WEP", "6"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-14-6C-DA-8F-A8
                    m_SimulatorList.Add(new BssidInfo_Simulator("netgear", "00-14-6C-DA-8F-A8", nBuffer.ToString(), "OFDM24", "None", "1"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-0C-41-14-E1-D5
                    m_SimulatorList.Add(new BssidInfo_Simulator("tc-com", "00-0C-41-14-E1-D5", nBuffer.ToString(), "DirectSequencing", "None", "8"));

                    // BSSID 00-0C-41-14-E1-D5
                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // Uses the same BSSID string as the entry above it, so two simulated networks
                    // share one BSSID and differ in SSID, network type and channel.
                    m_SimulatorList.Add(new BssidInfo_Simulator("eur-net", "00-0C-41-14-E1-D5", nBuffer.ToString(), "OFDM24", "WEP", "12"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-0D-42-15-E2-D6
                    m_SimulatorList.Add(new BssidInfo_Simulator("eur-com", "00-0D-42-15-E2-D6", nBuffer.ToString(), "OFDM24", "WEP", "13"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-18-F8-36-CD-43
                    m_SimulatorList.Add(new BssidInfo_Simulator("weaklink", "00-18-F8-36-CD-43", nBuffer.ToString(), "OFDM24", "WEP", "8"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-00-0c-60-8b-41
                    m_SimulatorList.Add(new BssidInfo_Simulator("dino", "00-00-0c-60-8b-41", nBuffer.ToString(), "OFDM24", "WEP", "1"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-60-97-4b-bf-4c
                    m_SimulatorList.Add(new BssidInfo_Simulator("openair", "00-60-97-4b-bf-4c", nBuffer.ToString(), "OFDM24", "WEP", "3"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-10-4b-49-94-e1
                    m_SimulatorList.Add(new BssidInfo_Simulator("rangenet", "00-10-4b-49-94-e1", nBuffer.ToString(), "OFDM24", "WEP", "1"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-80-5f-d8-a4-8b
                    m_SimulatorList.Add(new BssidInfo_Simulator("tsunami", "00-80-5f-d8-a4-8b", nBuffer.ToString(), "OFDM24", "WEP", "6"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-a0-d1-02-a4-cf
                    m_SimulatorList.Add(new BssidInfo_Simulator("tightrope", "00-a0-d1-02-a4-cf", nBuffer.ToString(), "OFDM24", "None", "9"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-60-08-75-0d-7a
                    m_SimulatorList.Add(new BssidInfo_Simulator("woody", "00-60-08-75-0d-7a", nBuffer.ToString(), "OFDM24", "WEP", "3"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-0F-44-16-E4-D8
                    m_SimulatorList.Add(new BssidInfo_Simulator("eur-gear", "00-0F-44-16-E4-D8", nBuffer.ToString(), "OFDM24", "WEP", "12"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-10-45-17-E5-D9
                    m_SimulatorList.Add(new BssidInfo_Simulator("eur-sys", "00-10-45-17-E5-D9", nBuffer.ToString(), "OFDM24", "WEP", "13"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-10-4b-44-e4-73
                    m_SimulatorList.Add(new BssidInfo_Simulator("linksys01", "00-10-4b-44-e4-73", nBuffer.ToString(), "OFDM24", "WEP", "1"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-10-4b-44-d6-33
                    m_SimulatorList.Add(new BssidInfo_Simulator("pharlink", "00-10-4b-44-d6-33", nBuffer.ToString(), "OFDM24", "WEP", "11"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-10-4b-4e-67-6a
                    m_SimulatorList.Add(new BssidInfo_Simulator("guest", "00-10-4b-4e-67-6a", nBuffer.ToString(), "DirectSequencing", "None", "8"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-60-97-4b-c4-53
                    m_SimulatorList.Add(new BssidInfo_Simulator("buffalo", "00-60-97-4b-c4-53", nBuffer.ToString(), "OFDM24", "WEP", "11"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-10-4b-44-eb-ae
                    m_SimulatorList.Add(new BssidInfo_Simulator("cisco2", "00-10-4b-44-eb-ae", nBuffer.ToString(), "OFDM24", "WEP", "11"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-10-4b-49-7b-f7
                    m_SimulatorList.Add(new BssidInfo_Simulator("4testing", "00-10-4b-49-7b-f7", nBuffer.ToString(), "OFDM24", "WEP", "1"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-00-f8-21-7a-7f
                    m_SimulatorList.Add(new BssidInfo_Simulator("catch22", "00-00-f8-21-7a-7f", nBuffer.ToString(), "OFDM24", "WEP", "1"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 08-00-20-88-82-57
                    m_SimulatorList.Add(new BssidInfo_Simulator("mynet", "08-00-20-88-82-57", nBuffer.ToString(), "OFDM24", "WEP", "6"));

                    nBuffer = Rand_Num.Next(35, 100) * -1;
                    // BSSID 00-80-5f-88-d0-55
                    m_SimulatorList.Add(new BssidInfo_Simulator("test_mimo", "00-80-5f-88-d0-55", nBuffer.ToString(), "DirectSequencing", "None", "8"));

                    break;
                case IsmMode.ISM_BAND_DUALBAND_MODE:
                    {
                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-14-BF-84-94-92
                        m_SimulatorList.Add(new BssidInfo_Simulator("linksys", "00-14-BF-84-94-92", nBuffer.ToString(), "OFDM24", "WEP", "40"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-18-39-03-0D-7B
                        m_SimulatorList.Add(new BssidInfo_Simulator("dlink", "00-18-39-03-0D-7B", nBuffer.ToString(), "OFDM24", "WEP", "40"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-14-6C-DA-8F-A8
                        m_SimulatorList.Add(new BssidInfo_Simulator("netgear", "00-14-6C-DA-8F-A8", nBuffer.ToString(), "OFDM24", "None", "36"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-0C-41-14-E1-D5
                        m_SimulatorList.Add(new BssidInfo_Simulator("tc-com", "00-0C-41-14-E1-D5", nBuffer.ToString(), "DirectSequencing", "None", "48"));

                        // BSSID 00-0C-41-14-E1-D5
                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        m_SimulatorList.Add(new BssidInfo_Simulator("eur-net", "00-0C-41-14-E1-D5", nBuffer.ToString(), "OFDM24", "WEP", "161"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-0D-42-15-E2-D6
                        m_SimulatorList.Add(new BssidInfo_Simulator("eur-com", "00-0D-42-15-E2-D6", nBuffer.ToString(), "OFDM24", "WEP", "157"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-18-F8-36-CD-43
                        m_SimulatorList.Add(new BssidInfo_Simulator("weaklink", "00-18-F8-36-CD-43", nBuffer.ToString(), "OFDM24", "WEP", "48"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-00-0c-60-8b-41
                        m_SimulatorList.Add(new BssidInfo_Simulator("dino", "00-00-0c-60-8b-41", nBuffer.ToString(), "OFDM24", "WEP", "36"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-60-97-4b-bf-4c
                        m_SimulatorList.Add(new BssidInfo_Simulator("openair", "00-60-97-4b-bf-4c", nBuffer.ToString(), "OFDM24", "WEP", "44"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-10-4b-49-94-e1
                        m_SimulatorList.Add(new BssidInfo_Simulator("rangenet", "00-10-4b-49-94-e1", nBuffer.ToString(), "OFDM24", "WEP", "36"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-80-5f-d8-a4-8b
                        m_SimulatorList.Add(new BssidInfo_Simulator("tsunami", "00-80-5f-d8-a4-8b", nBuffer.ToString(), "OFDM24", "WEP", "40"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-a0-d1-02-a4-cf
                        m_SimulatorList.Add(new BssidInfo_Simulator("tightrope", "00-a0-d1-02-a4-cf", nBuffer.ToString(), "OFDM24", "None", "44"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-60-08-75-0d-7a
                        m_SimulatorList.Add(new BssidInfo_Simulator("woody", "00-60-08-75-0d-7a", nBuffer.ToString(), "OFDM24", "WEP", "44"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-0F-44-16-E4-D8
                        m_SimulatorList.Add(new BssidInfo_Simulator("eur-gear", "00-0F-44-16-E4-D8", nBuffer.ToString(), "OFDM24", "WEP", "161"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-10-45-17-E5-D9
                        m_SimulatorList.Add(new BssidInfo_Simulator("eur-sys", "00-10-45-17-E5-D9", nBuffer.ToString(), "OFDM24", "WEP", "157"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-10-4b-44-e4-73
                        m_SimulatorList.Add(new BssidInfo_Simulator("linksys01", "00-10-4b-44-e4-73", nBuffer.ToString(), "OFDM24", "WEP", "36"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-10-4b-44-d6-33
                        m_SimulatorList.Add(new BssidInfo_Simulator("pharlink", "00-10-4b-44-d6-33", nBuffer.ToString(), "OFDM24", "WEP", "165"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-10-4b-4e-67-6a
                        m_SimulatorList.Add(new BssidInfo_Simulator("guest", "00-10-4b-4e-67-6a", nBuffer.ToString(), "DirectSequencing", "None", "48"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-60-97-4b-c4-53
                        m_SimulatorList.Add(new BssidInfo_Simulator("buffalo", "00-60-97-4b-c4-53", nBuffer.ToString(), "OFDM24", "WEP", "165"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-10-4b-44-eb-ae
                        m_SimulatorList.Add(new BssidInfo_Simulator("cisco2", "00-10-4b-44-eb-ae", nBuffer.ToString(), "OFDM24", "WEP", "165"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-10-4b-49-7b-f7
                        m_SimulatorList.Add(new BssidInfo_Simulator("4testing", "00-10-4b-49-7b-f7", nBuffer.ToString(), "OFDM24", "WEP", "36"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-00-f8-21-7a-7f
                        m_SimulatorList.Add(new BssidInfo_Simulator("catch22", "00-00-f8-21-7a-7f", nBuffer.ToString(), "OFDM24", "WEP", "36"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 08-00-20-88-82-57
                        m_SimulatorList.Add(new BssidInfo_Simulator("mynet", "08-00-20-88-82-57", nBuffer.ToString(), "OFDM24", "WEP", "40"));

                        nBuffer = Rand_Num.Next(35, 100) * -1;
                        // BSSID 00-80-5f-88-d0-55
                        m_SimulatorList.Add(new BssidInfo_Simulator("test_mimo", "00-80-5f-88-d0-55", nBuffer.ToString(), "DirectSequencing", "None", "48"));
                    }
                    // IsmMode values with no case leave the list empty, so a later scan adds
                    // nothing and marks every known network "NO".
                    break;
            }//switch
        }//RepopulateSimulatorList()

        /// <summary>
        /// Linear search of the last scan list for the first entry whose SSID and channel both
        /// equal those of oBssidInfo, returning its index or -1. BSSID is not compared, so two
        /// access points with one SSID on one channel match the same slot. RetrieveBssidScan must
        /// have stored a list first.
        /// </summary>
        static int FindIndex(BssidInfo oBssidInfo)
        {
            for (int iIndex = 0; iIndex < m_aoBssidInfos_Simulator.Count;iIndex++ )
            {
                BssidInfo oBssidInfoT = (BssidInfo)m_aoBssidInfos_Simulator[iIndex];
                // Both sides are compared as strings with ordinal, case-sensitive equality.
                if (oBssidInfo.Ssid.ToString().Equals(oBssidInfoT.Ssid.ToString()) && oBssidInfo.Channel.ToString().Equals(oBssidInfoT.Channel.ToString()))		
                {
                    return (iIndex);
                }
            }
            return (-1);
        }

        /// <summary>
        /// Changes the caller's list object in place and keeps the same reference in
        /// m_aoBssidInfos_Simulator; the ref parameter is never reassigned. Returns true whenever
        /// it returns normally.
        /// </summary>
        public static bool RetrieveBssidScan(ref ArrayList aoBssidInfoList)
        {
            m_aoBssidInfos_Simulator = aoBssidInfoList;
            // Each element must be a BssidInfo or the cast throws. Entries that no simulated
            // network matches below still read "NO" after the pass.
            foreach (BssidInfo oBssidInfo in m_aoBssidInfos_Simulator)
            {
                oBssidInfo.IsActive = "NO".ToString();
            }

            int iCount = 0;
            // Throws if m_SimulatorList is still null, so Instance must be created before the
            // first call.
            foreach (BssidInfo_Simulator oBssidInfoSimulator in m_SimulatorList)
            {
                // Runs before the copy, so the signal copied below is the value after the update.
                oBssidInfoSimulator.UpdateSignal_dBm();
                // A new object is built on each pass rather than updating the matched one, so a
                // replaced entry loses any state that is not set here.
                BssidInfo oBssidInfoFilled = new BssidInfo();
                oBssidInfoFilled.IsActive = "YES".ToString();
                //Info that will be retrieved
                oBssidInfoFilled.Bssid = oBssidInfoSimulator.m_strBssid.ToString(); 
                oBssidInfoFilled.Ssid = oBssidInfoSimulator.m_strSsid;
                oBssidInfoFilled.EncryptionStatus = oBssidInfoSimulator.m_strEncryptionStatus;
                oBssidInfoFilled.Signal_dBm =  oBssidInfoSimulator.m_strSignal_dBm;
                oBssidInfoFilled.FriendlyQuality = oBssidInfoSimulator.FriendlyQuality.ToString();
                oBssidInfoFilled.NetworkType = oBssidInfoSimulator.m_strNetworkType;
                // The simulator holds no such fields, so they get fixed values: infrastructure
                // mode, a fixed rate list and a beacon period of 100.
                oBssidInfoFilled.InfrastructureMode = "Infrastructure";//Either infrastructure or ad hoc    
                oBssidInfoFilled.SupportedRates = "1, 2, 5.5, 11, 6, 9, 12, 18";         
                oBssidInfoFilled.BeaconPeriod = "100";
                oBssidInfoFilled.Channel = oBssidInfoSimulator.m_strChannel;
                oBssidInfoFilled.Frequency = oBssidInfoSimulator.Frequency.ToString();
                oBssidInfoFilled.BeaconPeriod = "100";

                int iExists = Helpers.FindIndex(m_aoBssidInfos_Simulator, oBssidInfoFilled);
                // A match replaces the old entry at the same index (RemoveAt then Insert), so
                // positions stay stable between scans; an unmatched network is appended at the
                // end.
                if (iExists >= 0)
                {
                    // In both branches the BSSID is entered in the color table before its color is
                    // looked up.
                    Helpers.AddBssidToColorTable(oBssidInfoFilled);
                    oBssidInfoFilled.Color = Helpers.GetColorAssociatedWithBssid(oBssidInfoFilled);
                    m_aoBssidInfos_Simulator.RemoveAt(iExists);
                    m_aoBssidInfos_Simulator.Insert(iExists, oBssidInfoFilled);
                }
                else
                {
                    Helpers.AddBssidToColorTable(oBssidInfoFilled);
                    oBssidInfoFilled.Color = Helpers.GetColorAssociatedWithBssid(oBssidInfoFilled);
                    m_aoBssidInfos_Simulator.Add(oBssidInfoFilled);
                }
                iCount++;
            }

            return (true);
        }//RetrieveBssidScan

    }//class

}//ns
