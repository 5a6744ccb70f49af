/*
 * Finds a usable Wi-Fi interface through NativeWrapper, then runs a background thread that
 * repeatedly scans for nearby access points and keeps a shared static list of BssidInfo records
 * current for the UI. WifiInfo is a lazily created singleton: InitWifi picks the adapter (unless
 * simulation mode is on), wraps it in the static MyNativeInterface and starts the worker if none
 * is running. ThreadProcWrapper_GetBssidInformation drives each cycle: it requests a scan, waits
 * while posting progress to the UI context, marks existing entries as lost, then merges fresh
 * results filtered by the current ISM band. Stopping goes through IsScanningEnabled and
 * TerminateBssidThread, which joins the worker and aborts it after eight seconds.
 * BssidInfo_Simulator holds fake access point values whose signal can be jittered randomly.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;


namespace WifiNAN
{
   
    public sealed class WifiInfo
    {
         private bool m_b80211_Initialization_Completed = false;
       
        /// <summary>
        /// Rebuilt on every SelectWifiAdapter call and holds only the interfaces that passed the
        /// device GUID check and TestThisInterface.
        /// </summary>
        private ArrayList m_aoNativeBindingNames = null; // list of NativeWrapper.WlanInterface objects

      

        /// <summary>
        /// The interface chosen by SelectWifiAdapter, either the single candidate or the one picked
        /// in the selection dialog; InitWifi wraps it in MyNativeInterface.
        /// </summary>
        private NativeWrapper.WlanInterface m_oWhichNativeBindingName = null; // NativeWrapper.WlanInterface

        


       

        /// <summary>
        /// Static scan result list shared with callers through BssidInfos. It is created by the
        /// private constructor, so it stays null until Instance is first read, and
        /// RetrieveBssidScan updates it in place on the scan thread.
        /// </summary>
        private static ArrayList m_aoBssidInfos_NetInfo = null;

       
      

     
       

        /// <summary>
        /// Lock object for the second null check in Instance, so concurrent first reads create only
        /// one WifiInfo.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Volatile so the unlocked first null check in Instance sees a fully published instance.
        /// </summary>
        private static volatile WifiInfo _Instance;

        /// <summary>
        /// Non-null means a worker has been launched; LaunchWifiThread checks it to avoid starting
        /// a second thread, and TerminateBssidThread clears it.
        /// </summary>
        private static ThreadProcWrapper_GetBssidInformation m_threadWrapper = null;

        /// <summary>
        /// Public because ThreadProcWrapper_GetBssidInformation.Abort joins and, if needed, aborts
        /// this thread.
        /// </summary>
        public static Thread m_thdGetBssidInformation = null;
        /// <summary>
        /// ThreadProc sets this to true on start; setting it to false ends the scan loop and makes
        /// RetrieveBssidScan return false early.
        /// </summary>
        private static bool s_bIsScanningEnabled = false;

        /// <summary>
        /// Set by InitWifi in native mode and read by the worker thread on every cycle; in
        /// simulation mode it is not assigned here.
        /// </summary>
        public static MyNativeInterface m_oOurNativeAdapter = null;
               

        public static bool IsScanningEnabled
        {
            set
            {
                s_bIsScanningEnabled = value;

            }
            get
            {
                return s_bIsScanningEnabled;
            }
        }


        /// <summary>
        /// Starts the scan worker only when no wrapper exists, so repeated calls start no extra
        /// threads. The worker reads the static m_oOurNativeAdapter, so that field must be assigned
        /// before this call in native mode.
        /// </summary>
        public static bool LaunchWifiThread(MyNativeInterface oOurNativeAdapter)
        {

            if (m_threadWrapper == null)
            {
                m_threadWrapper = new ThreadProcWrapper_GetBssidInformation(new object[] { "none" });
                m_thdGetBssidInformation = new Thread(m_threadWrapper.ThreadProc);
                m_thdGetBssidInformation.Start();
            }

            return true;

        }

        /// <summary>
        /// Signals the wrapper to stop, waits up to eight seconds for the worker, aborts it if it
        /// has not exited, and then clears the statics so LaunchWifiThread can start a new worker.
        /// Exceptions from any step are caught and discarded.
        /// </summary>
        public void TerminateBssidThread()
        {
            try
            {
                if (m_threadWrapper != null)
                {
                    m_threadWrapper.Abort();
                }
                m_threadWrapper = null;
                m_thdGetBssidInformation = null;
                WifiInfo.IsScanningEnabled = false;
            }
            catch (Exception)
            {

            }
        }
       


        public bool Is80211InitCompleted
        {
            get { return m_b80211_Initialization_Completed; }
            set { m_b80211_Initialization_Completed = value; }
        }

   

        /// <summary>
        /// Returns 0 before SelectWifiAdapter has run, and otherwise the number of interfaces that
        /// passed filtering.
        /// </summary>
        public int TotalCountBindingNames
        {
            get
            {
                int iReturn = 0;
                if (m_aoNativeBindingNames != null)
                {
                    iReturn = m_aoNativeBindingNames.Count;
                }
                return iReturn;
            }
        }





        /// <summary>
        /// Builds the candidate interface list and chooses one. With zero candidates it shows an
        /// error box and returns false; with one it picks it directly; with several it shows
        /// frmSelectAdapter and exits the process if no valid choice comes back. An exception
        /// inside the outer try blocks is caught, and the method then returns true.
        /// </summary>
        private bool SelectWifiAdapter()
        {
            UInt32 rc = 0;

            NativeWrapper ourNativeWrappobj = null;
            
            try
            {
                // Mode flags are cleared first, so a failed run leaves native mode off rather than
                // keeping values from an earlier call.
                BssidInfo.UseNativeWlanApiMode = false;
                BssidInfo.IsDetect80211Adapter = false;
                m_oWhichNativeBindingName = null;
                m_aoNativeBindingNames = new ArrayList(); // list of NativeWrapper.WlanInterface objects
                m_aoNativeBindingNames.Clear();

                ourNativeWrappobj = new NativeWrapper();
                // A nonzero return code means the native API could not be opened; the wrapper is
                // dropped and no interfaces are collected.
                rc = ourNativeWrappobj.Init();
               
                if (rc != 0x0)
                {
                    ourNativeWrappobj = null;
                }
                else
                {
                    try
                    {
                        NativeWrapper.WlanInterface iface;
                        // Reading index 0 is a probe: if no interface exists the access throws and
                        // the wrapper is dropped, skipping the loop below.
                        iface = ourNativeWrappobj.Interfaces[0];
                    }
                    catch(Exception)
                    {
                        ourNativeWrappobj = null;
                    }
                }



              

                if (ourNativeWrappobj != null)
                {
                   

                    // For each interface, one that matches the device GUID stored in DataGlobals
                    // (case-insensitive substring test) is skipped, as is one that fails
                    // TestThisInterface or throws while being read.
                    foreach (NativeWrapper.WlanInterface iface in ourNativeWrappobj.Interfaces)
                    {
                        String bindingName;
                       

                        try 
                        {
                            try 
                            {
                                bindingName = iface.InterfaceGuid.ToString();

                                // if this is used by wifieagle, then skip it
                                if (DataGlobals.DeviceGuidUsedByWifiEagle.ToString().ToUpper().Contains(bindingName.ToUpper()))
                                {
                                    // skip this one that uses the WifiEagle Driver and has the driver's GUID
                                    continue;  // skip back to the top of the loop
                                }

                                if (iface.TestThisInterface() == false)
                                {
                                    continue; // skip back to the top of the loop
                                }

                                m_aoNativeBindingNames.Add(iface);
                            }
                            catch (Exception)
                            {
                                continue; // skip back to the top of the loop
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                   
                }

               

                try
                {
                    BssidInfo.IsDetect80211Adapter = false;
                    

                    // Any surviving interface switches the BssidInfo flags to native API mode;
                    // InitWifi later depends on UseNativeWlanApiMode being true.
                    if (m_aoNativeBindingNames.Count >= 1)
                    {
                        // Validate the adapter
                        BssidInfo.UseNdisMode = false;
                        BssidInfo.UseNativeWlanApiMode = true;
                        BssidInfo.IsDetect80211Adapter = true;
                    }
                    else
                    {
                        BssidInfo.UseNdisMode = false;
                        BssidInfo.UseNativeWlanApiMode = false;
                        BssidInfo.IsDetect80211Adapter = false;
                    }
                       
                    if (BssidInfo.IsDetect80211Adapter == false)
                    {
                        KryptonMessageBox.Show(
                            "Sorry -- the application failed to detect a Wi-Fi adapter.  Please verify that a Wi-Fi adapter is installed, enabled, and properly configured.\n"
                            , "ERROR -- No Wi-Fi Adapter"
                            , System.Windows.Forms.MessageBoxButtons.OK
                            , System.Windows.Forms.MessageBoxIcon.Error);


                        return false;
                    }

                    if (m_aoNativeBindingNames.Count == 1)
                    {
                        m_oWhichNativeBindingName = (NativeWrapper.WlanInterface)m_aoNativeBindingNames[0];

                    }
                    else if (m_aoNativeBindingNames.Count > 1)
                    {
                        frmSelectAdapter frmSelectAdpt = new frmSelectAdapter();
                        frmSelectAdpt.Prepare(m_aoNativeBindingNames);
                        frmSelectAdpt.ShowDialog();
                        // GetResult writes the chosen interface into m_oWhichNativeBindingName
                        // through ref; a false result ends the process with exit code 1.
                        if (frmSelectAdpt.GetResult(ref m_oWhichNativeBindingName) == false)
                        {
                            Helpers.InternalErrorMB("Failed to select a valid BindingName");
                            System.Environment.Exit(1);
                            return false;
                        }
                    }
                    else
                    {
                        Helpers.InternalErrorMB("*** ERROR: Internal Error -- Failed to select a valid BindingName");
                        System.Environment.Exit(1);
                        return false;
                    }


                }
                catch (Exception)
                {

                }
            }
            catch (Exception)
            {

            }

            return true;
        }


        /// <summary>
        /// Appends every interface that reports a GUID to the caller's list, without the filtering
        /// done by SelectWifiAdapter, and returns how many were added. Example: with two interfaces
        /// and a list that already holds one entry, the list ends with three and the method returns
        /// 2. It returns 0 if Init fails or no interface exists.
        /// </summary>
        public static int GetNativeWifiInterfaces(ArrayList aoListOfNativeInterfaces)
        {
            uint rc = 0;
            NativeWrapper ourNativeWrappobj = null;
            String bindingName;

            ourNativeWrappobj = new NativeWrapper();
            rc = ourNativeWrappobj.Init();
            int iNoOfAdapters = 0;

            if (rc != 0x0)
            {
                ourNativeWrappobj = null;
                return iNoOfAdapters;
            }
            else
            {
                try
                {
                    NativeWrapper.WlanInterface iface;
                    iface = ourNativeWrappobj.Interfaces[0];
                }
                catch
                {
                    ourNativeWrappobj = null;
                    return iNoOfAdapters;
                }
            }

            if (ourNativeWrappobj != null)
            {
                foreach (NativeWrapper.WlanInterface iface in ourNativeWrappobj.Interfaces)
                {
                    

                    try 
                    {
                        try
                        {
                            // The GUID is read only so that an interface that throws here is
                            // skipped before being added and counted.
                            bindingName = iface.InterfaceGuid.ToString();
                            aoListOfNativeInterfaces.Add(iface);
                            iNoOfAdapters++;
                        }
                        catch (Exception)
                        {
                            continue; // skip back to the top of the loop
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            return iNoOfAdapters;
        }


      
       

        public static System.Collections.ArrayList BssidInfos
        {
            get {return m_aoBssidInfos_NetInfo;}
        }


        private static bool m_bUseSimulationMode = false;
        static public bool UseSimulationMode
        {
            get { return m_bUseSimulationMode; }
            set { m_bUseSimulationMode = value; }
        }

        /// <summary>
        /// Lazily creates the singleton with a double-checked lock; the first read also creates the
        /// static BssidInfos list.
        /// </summary>
        public static WifiInfo Instance
        {
            get {
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new WifiInfo();
                    }
                }

                return _Instance;
            }
        }

        private WifiInfo()
        {

            try
            {

                // create the SSID list

                m_aoBssidInfos_NetInfo = new ArrayList();
                m_aoBssidInfos_NetInfo.Clear();

                m_b80211_Initialization_Completed = false;

              


            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// In simulation mode adapter selection is skipped and m_oOurNativeAdapter is left as it
        /// was. Otherwise a failed selection returns false before any thread starts. In both modes
        /// it ends by launching the worker.
        /// </summary>
        public bool InitWifi()
        {
            bool bSuccess = true;


           
           

            if (UseSimulationMode == false)
            {
                bSuccess = SelectWifiAdapter();

                if(bSuccess == false)
                {
                    return false;
                }

                // SelectWifiAdapter sets this flag only when at least one interface survived
                // filtering.
                if (BssidInfo.UseNativeWlanApiMode == true)
                {
                    m_oOurNativeAdapter = new MyNativeInterface(m_oWhichNativeBindingName);
                }
                else
                {
                    Helpers.InternalErrorMB("*** ERROR: Internal Error -- Neither NDIS nor Native WiFi is available");                   
                    return false;
                }
            }


            LaunchWifiThread(m_oOurNativeAdapter); // always run the Wifi thread. ok to run simulated only as well.
            return bSuccess;

        }


        /// <summary>
        /// Simulation mode returns true at once. Otherwise it reads the current details and then
        /// forces a fresh network scan; any exception shows an error box and ends the process with
        /// exit code 1.
        /// </summary>
        public static bool InitiateBssidScan(MyNativeInterface oOurNativeAdapter)
        {
            try 
            {
                if (UseSimulationMode == true)
                {
                    return true;
                }

                oOurNativeAdapter.GetWirelessDetails();
                oOurNativeAdapter.ForceNetworkScan();

            }
            catch (Exception)
            {
                KryptonMessageBox.Show(
                    "Could not initiate BSSID list scan."
                    , "ERROR"
                    , System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Error);
                System.Environment.Exit(1);
                return false;
            }
            return true;
        }

        public static bool RetrieveBssidScan(MyNativeInterface oOurNativeAdapter)
        { 
            // Loop index runs from 1 to 9, posting progress 10 through 90 and sleeping 500 ms each
            // step, about 4.5 seconds in all. This gives the forced scan time to finish before
            // results are read. A cleared IsScanningEnabled ends the wait early with false.
            BssidInfo.TimeIntervalPerScan = 5000;
            int iProgress = 0;
            for (int index = 1; index < 10; index++)
            {
                // check if I should force exit
                if (IsScanningEnabled == false)
                {
                    return false;
                }
                iProgress = index * 10;

                if (iProgress > 100)
                {
                    iProgress = 100;
                }

                DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_WifiScanProgressBar, iProgress);
                Thread.Sleep(500);
            }
           

            // 1) Clear out the old list
            foreach (BssidInfo oBssidInfo1 in m_aoBssidInfos_NetInfo)
            {
                // Each existing entry is first marked inactive at -100 dBm. Entries the new scan
                // reports are replaced below with fresh objects, so only access points missing
                // from this scan keep these values.
                oBssidInfo1.IsActive = "NO";
                oBssidInfo1.Signal_dBm = "-100"; // this adapater has just gone off line -the ndis driver doesn't know it - so track it here.
                oBssidInfo1.FriendlyQuality = "No Signal";

            }

            try 
            {
                // 4) Get the list
                if (UseSimulationMode)
                {
                    // The simulator list is refreshed before being merged into the shared list by
                    // reference.
                    WLANInfo_Simulator.Instance.RepopulateSimulatorList();
                    WLANInfo_Simulator.RetrieveBssidScan(ref m_aoBssidInfos_NetInfo);
                    
                }
                else
                {
                    FillBssidInfoListFromNativeList(oOurNativeAdapter.GetWirelessDetails(), ref m_aoBssidInfos_NetInfo);
                }
            }
            catch(Exception )
            {
                // Any failure while reading results shows the no-adapter error and ends the
                // process with exit code 1.
                KryptonMessageBox.Show(
                    "Sorry -- the application failed to detect a Wi-Fi adapter.  Please verify that a Wi-Fi adapter is installed, enabled, and properly configured.\n"
                    , "ERROR -- No Wi-Fi Adapter"
                    , System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Error);

                System.Environment.Exit(1);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Converts native scan results into BssidInfo records and merges them into the list in
        /// place. A matching entry found by FindIndex is replaced at the same index, so list order
        /// stays stable; any other record is appended. Does nothing unless native API mode is on.
        /// </summary>
        private static void FillBssidInfoListFromNativeList(List<WirelessDetails> detailList, ref ArrayList aoBssidInfoList)
        {
            int iChannel = -1;
            
            if (BssidInfo.UseNativeWlanApiMode == false)
            {
                return;
            }

            foreach (WirelessDetails wifiInfo in detailList)
            {
                // A channel that does not parse as an integer leaves the record out without any
                // message.
                if (int.TryParse(wifiInfo.Channel.ToString(), out iChannel))
                {
                    // skip any junk adapters  -- based on the user preference setting of 2.4 ghz or 5.0 ghz wifi environment
                    switch (IsmBand.Instance.CurrentIsmMode)
                    {
                        // In this switch, continue moves on to the next scan result and break
                        // falls through to build the record. Example: in ISM_24X mode a result
                        // whose channel fails Is24xChannel is skipped.
                        case IsmMode.ISM_24X:
                            {
                                // check for valid 2.4xGhz channel
                                if (IsmBand.Instance.Is24xChannel(iChannel) == false)
                                {
                                    continue;
                                }
                                break;
                            }
                        case IsmMode.ISM_5X:
                            {
                                // check for valid 5.xGhz channel
                                if (IsmBand.Instance.Is5xChannel(iChannel) == false)
                                {
                                    continue;
                                }
                                break;
                            }
                        // Any other ISM mode returns at once, so no further results from this scan
                        // are added.
                        default:
                            {
                                return ;
                            }
                    }

                    // now that I have a channel that agrees with the presently selected ISM band we can accept this into our list

                    BssidInfo bssidInfo_new;
                    bssidInfo_new = new BssidInfo();
                    
                    bssidInfo_new.IsActive = "YES";

                    // it moved to a slightly diff location, but that's okay -- collecting this key info is all we need
                    bssidInfo_new.Bssid = wifiInfo.MacAddress.ToString();



                    // sometimes the SSID is blank -- that is legal
                    // can contain non-english characters
                    // we are having some exceptions in string comparing -- apparently UTF-8 strings can cause exceptions on pattern matching string functions
                    bssidInfo_new.Ssid = wifiInfo.Ssid;
                    // An empty SSID, a single NUL character, or a string Validation.IsSneakyString
                    // flags is stored as "UNKNOWN".
                    if (wifiInfo.Ssid.ToString().Length < 1)
                    {
                        bssidInfo_new.Ssid = "UNKNOWN";
                    }
                    else if (wifiInfo.Ssid.ToString() == "\0")
                    {
                        bssidInfo_new.Ssid = "UNKNOWN";
                    }
                    else if (Validation.IsSneakyString(wifiInfo.Ssid.ToString()))
                    {
                        bssidInfo_new.Ssid = "UNKNOWN";
                    }

                    bssidInfo_new.EncryptionStatus = wifiInfo.Privacy.ToString();

                    // Privacy text "None" in any letter case is kept as is, and any other value
                    // becomes "YES".
                    if (bssidInfo_new.EncryptionStatus.ToString().Equals("None", StringComparison.OrdinalIgnoreCase) == false)
                    {
                        bssidInfo_new.EncryptionStatus = "YES";
                    }

                    // Percent and friendly quality are both derived by BssidInfo from the same
                    // RSSI value in dBm.
                    int iQuality = BssidInfo.Convert_dBm_To_Percent(wifiInfo.RssiDbm);
                    bssidInfo_new.PercentQuality = iQuality.ToString();
                    string strFriendlyQuality = BssidInfo.Convert_dBm_To_SignalQualityString(wifiInfo.RssiDbm);

                    bssidInfo_new.Signal_dBm = wifiInfo.RssiDbm.ToString();

                    bssidInfo_new.FriendlyQuality = strFriendlyQuality;

                    // NetworkType takes the radio type and InfrastructureMode takes the native
                    // network type.
                    bssidInfo_new.NetworkType = wifiInfo.RadioType.ToString();
                    bssidInfo_new.InfrastructureMode = wifiInfo.NetworkType.ToString();

                    bssidInfo_new.SupportedRates = wifiInfo.Rates.ToString();
                    bssidInfo_new.Channel = wifiInfo.Channel.ToString();
                    bssidInfo_new.OleDateTime = DateTime.Now.ToOADate();
                    // Parts are not zero-padded, so 09:05:03 is stored as "9:5:3"; each part reads
                    // DateTime.Now separately.
                    bssidInfo_new.CurrentTime = DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();

                    int iIndex = BssidInfo.FindIndex(aoBssidInfoList, bssidInfo_new);
                    if (iIndex >= 0)
                    {
                        // In both branches the BSSID is registered in the color table before its
                        // color is fetched, so the lookup has an entry to read.
                        BssidInfo.AddBssidToColorTable(bssidInfo_new);
                        bssidInfo_new.Color = BssidInfo.GetColorAssociatedWithBssid(bssidInfo_new);
                        aoBssidInfoList.RemoveAt(iIndex);
                        aoBssidInfoList.Insert(iIndex, bssidInfo_new);
                    }
                    else
                    {
                        BssidInfo.AddBssidToColorTable(bssidInfo_new);
                        bssidInfo_new.Color = BssidInfo.GetColorAssociatedWithBssid(bssidInfo_new);
                        aoBssidInfoList.Add(bssidInfo_new);
                    }
                }
            }
            return;
        }


    }//--end of class WifiInfo


    /// <summary>
    /// Runs the scan loop on the worker thread and lets another thread stop it through Abort.
    /// </summary>
    public class ThreadProcWrapper_GetBssidInformation
    {
        private bool m_bAbort = false;
        // The constructor obtains the state information.
        public ThreadProcWrapper_GetBssidInformation(Object lParams)
        {
            // The argument must be an object array, or the cast throws.
            Object[] array = (Object[])lParams;
            m_bAbort = false;
        }
        /// <summary>
        /// Sets the stop flag, then blocks the calling thread for up to eight seconds waiting for
        /// the worker. If it has not exited by then, Thread.Abort is used. The flag is checked only
        /// at the top of each cycle, and one cycle takes over 5.5 seconds.
        /// </summary>
        public void Abort()
        {
            m_bAbort = true;
            if (WifiInfo.m_thdGetBssidInformation != null)
            {
                // wait up to eight seconds for the thread to exit before forcibly terminating it.
                TimeSpan tsWaitTime = new TimeSpan(0, 0, 8);
                if (WifiInfo.m_thdGetBssidInformation.Join(tsWaitTime) == false)
                {
                    WifiInfo.m_thdGetBssidInformation.Abort();
                }
            }
        }

        // The thread procedure performs the independent task.
        public void ThreadProc()
        {
            int iProgress = 0;
            // Scanning is enabled as the thread starts, so an IsScanningEnabled value set to false
            // before launch is overwritten.
            WifiInfo.IsScanningEnabled = true;

            // Each cycle resets progress, starts a scan, waits and merges results, tells the UI
            // the scan completed, shows 100 percent for one second, then repeats. A cycle in which
            // RetrieveBssidScan returned false still posts completion before the loop checks the
            // flag and exits.
            while (m_bAbort == false)
            {
                // check if I should force exit
                if (WifiInfo.IsScanningEnabled == false)
                {
                    break;
                }
                
                iProgress = 0;
                DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_WifiScanProgressBar, iProgress);
                WifiInfo.InitiateBssidScan(WifiInfo.m_oOurNativeAdapter);
                WifiInfo.RetrieveBssidScan(WifiInfo.m_oOurNativeAdapter);
                DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_WifiScanCompleted, null);

                iProgress = 100;
                DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_WifiScanProgressBar, iProgress);
                Thread.Sleep(1000);  // give the user some time to see the screen updated before we reset it.
            }
            // The progress bar is reset to zero when the loop ends, by either route.
            iProgress = 0;
            DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_WifiScanProgressBar, iProgress);


        }
    }


    /// <summary>
    /// Holds one simulated access point as strings; the signal value is a negative dBm number in
    /// text form.
    /// </summary>
    public class BssidInfo_Simulator // a little hacking for the simulator to work
    {
        private static Random Rand_Num;

        public string m_strSsid = "";
        public string m_strBssid = "";
        public string m_strSignal_dBm = "";

        public string m_strNetworkType = "";
        public string m_strEncryptionStatus = "";
        public string m_strChannel = "";

        public BssidInfo_Simulator(string strSsid, string strBssid, string strSignal_dBm,  string strNetworkType, string strEncryptionStatus, string strChannel  )
        {
            m_strSsid = strSsid;
            m_strBssid = strBssid;
            m_strSignal_dBm = strSignal_dBm;

            m_strNetworkType = strNetworkType;
            m_strEncryptionStatus = strEncryptionStatus;
            m_strChannel = strChannel;

            // Each construction replaces the shared static generator with a new one seeded from
            // the current tick count.
            Rand_Num = new Random(unchecked((int)DateTime.Now.Ticks));
        }

        private bool IsEven(int integer)
        {
            return ((integer % 2) == 0);
        }

        /// <summary>
        /// Converts the dBm text to a positive magnitude, picks a random step below one twentieth
        /// of it, and adds or subtracts it depending on whether a second random number is even or
        /// odd. The magnitude is clamped to 0–100 and then negated back. Example: "-60" gives a
        /// magnitude of 60, a step in 0–2, and a result between -62 and -58.
        /// </summary>
        public void UpdateSignal_dBm()
        {
            int iVal=0;
            int iSignQuality=0;

            int iValue = Convert.ToInt32(m_strSignal_dBm) * -1;

            iVal = Rand_Num.Next(0, 100) % (iValue/20);
            iSignQuality = Rand_Num.Next(1, 100) % 100;

            if(IsEven(iSignQuality) == false)
            {
                iValue -= iVal;
            }    
            else
            {
                iValue += iVal;
            }

            if(iValue < 0)
            {
                iValue =0;
            }
            else if(iValue > 100)
            {
                iValue = 100;
            }

            iValue *= -1;
            m_strSignal_dBm = iValue.ToString();
        }



        /// <summary>
        /// Thresholds are strict greater-than tests on the dBm value. Example: -60 gives "Very
        /// Good", and -71 fails the "Good" test and gives "Low".
        /// </summary>
        public string FriendlyQuality
        {
            get 
            {
                int iSignal_quality = Convert.ToInt32(m_strSignal_dBm);

                // (-dBm)
                // what a custom (e.g., Cisco) would have been like
                if (iSignal_quality > -57) { return "Excellent"; }
                else if (iSignal_quality > -67) { return "Very Good"; }
                else if (iSignal_quality > -71) { return "Good"; }
                else if (iSignal_quality > -81) { return "Low"; }
                else if (iSignal_quality > -90) { return "Very Low"; }
                else { return "Poor"; }
            }
            
        }
        /// <summary>
        /// Channel text "1" to "14" maps to a MHz string rising 5 MHz per channel from 2412, so "6"
        /// gives "2437". Any other text, including 5 GHz channels or padded numbers, gives
        /// "Unknown".
        /// </summary>
        public string Frequency
        {
            get
            {
                switch (m_strChannel)
                {
                    case "1": { return "2412"; } 
                    case "2": { return "2417"; }
                    case "3": { return "2422"; }
                    case "4": { return "2427"; }
                    case "5": { return "2432"; }
                    case "6": { return "2437"; }
                    case "7": { return "2442"; }
                    case "8": { return "2447"; }
                    case "9": { return "2452"; }
                    case "10": { return "2457"; }
                    case "11": { return "2462"; }
                    case "12": { return "2467"; }
                    case "13": { return "2472"; }
                    case "14": { return "2477"; }
                   default:
                        {
                            return "Unknown";
                        }
                }
            }
        }
    }//--end of the class BssidInfo_Simulator--


}
