/*
 * Runs the main window's lifecycle and its menu, navigator and keyboard events for a spectrum and
 * Wi-Fi survey tool. The constructor wires shared globals, singletons and a set of Delegate entry
 * points back to this form, reads span and debug defaults from the INI file, builds the charts,
 * and leaves the window minimized and transparent behind a splash screen. Load then sends the
 * first scan and RBW settings to the device layer and fills the RBW combo according to the device
 * type. FormClosed runs its body once: it saves the last state, stops scanning, releases the
 * hardware port and disposes each chart. The other handlers toggle menu items, swap chart
 * visibility and set the scan-mode flags in DataGlobals.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using RFExplorerCommunicator;
using WifiNAN;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using EvvaVel;
using DevicesNAN;

namespace SoldaDor
{
    /// <summary>
    /// Defines our main form, default form for the app.
    /// You should not modify the class name or delete this code,
    /// unless you know what you are doing.
    /// </summary>
    public partial class frmMain : AppMainForm
    {
        /// <summary>
        /// frmMain class constructor.
        /// </summary>
        /// <param name="iMode">One of the AppMainForm.eMode constants, compatible with command line input parameter.
        /// This determines how the windows is shown: i.e. AppMainForm.MODE_DESKTOP</param>
        /// <param name="strParams">Optional parameters, to be parsed by the application.</param>
        public frmMain(int iMode, string strParams)
            : base()
        {
            // The mode and parameter string are only stored here; this constructor does not act on
            // them.
            m_iMode = iMode;
            m_strParams = strParams;

            //Set our DesignMode global immediately:
            if (base.DesignMode == true)
            {
                // IsDesignMode is only ever set to true here, and only when the base reports
                // design mode; otherwise the global keeps its prior value.
                DataGlobals.IsDesignMode = true;
            }

            DataGlobals.MainForm = this;

            // The singletons are fetched first so that the ISM band mode is fixed at ISM_24X
            // before any chart or device code further down reads it.
            m_oGlobals = Globals.Instance;
            m_IsmBand = IsmBand.Instance;
            CalvaTro.IsmBand.Instance.CurrentIsmMode = CalvaTro.IsmMode.ISM_24X;

            frmSplash_WifiSurveyor frmSplash = frmSplash_WifiSurveyor.Instance;

            // The splash is shown and pinned topmost before the slow initialization, so its status
            // text and progress bar stay visible while the main window is still hidden.
            frmSplash_WifiSurveyor.ShowSplash();
            frmSplash_WifiSurveyor.StatusText = "Initializing Components...";
            frmSplash_WifiSurveyor.Instance.TopMost = true;
            frmSplash_WifiSurveyor.IncrementProgressBar();

            // Three separate result holders back the live trace, the max-hold trace and the
            // snapshot, and they exist before the charts are built by OurCharts further down.
            DataGlobals.RFExplorerBucketResults_Current = new CalvaTro.Charts.SimpleBucketResults();
            DataGlobals.RFExplorerBucketResults_MaxHold = new CalvaTro.Charts.SimpleBucketResults();
            DataGlobals.RFExplorerBucketResults_Snapshot = new CalvaTro.Charts.SimpleBucketResults();
            DataGlobals.DbgView_PrintFileAndLineNumber("");

            // m_MainForm must hold this instance before the delegate block, because most delegates
            // below cast AppMainForm.m_MainForm back to frmMain; if this line moved below them,
            // the casts would read whatever form was stored there earlier.
            AppMainForm.m_MainForm = this;
            DataGlobals.MainForm = this;

            //Initiate our static MainForm object
            DeviceProps.OurMainForm = this;

            DevicesNAN.IpcDevices.RegisterWindowMessages();
            //Initialize all delegates
            Delegate.MainSplitter_MinimizeLower = new Delegate.delMainSplitter_MinimizeLower(((frmMain)AppMainForm.m_MainForm).MainSplitter_MinimizeLower);
            Delegate.MainSplitter_RestoreLower = new Delegate.delMainSplitter_RestoreLower(((frmMain)AppMainForm.m_MainForm).MainSplitter_RestoreLower);
            // TraceLog_Init, StopScan, ImportFrequencySet and ApplyNewFrequencySet are bound
            // without the m_MainForm cast, while the others go through it. Code that only sees the
            // Delegate class can reach these form methods through this table.
            Delegate.TraceLog_Init = new Delegate.delTraceLog_Init(DevicesNAN.TraceLogging.Init);
            Delegate.btnStartScan_MouseUp = new Delegate.delbtnStartScan_MouseUp(((frmMain)AppMainForm.m_MainForm).btnStartScan_MouseUp);
            Delegate.StopScan = new Delegate.delStopScan(StopScan);
            Delegate.ResetRbwToDefaultValue = new Delegate.delResetRbwToDefaultValue(((frmMain)AppMainForm.m_MainForm).ResetRbwToDefaultValue);
            Delegate.sliderXXXX_MouseUp = new Delegate.delsliderXXXX_MouseUp(((frmMain)AppMainForm.m_MainForm).sliderXXXX_MouseUp);
            Delegate.sliderXXXX_ValueChanged = new Delegate.delsliderXXXX_ValueChanged(((frmMain)AppMainForm.m_MainForm).sliderXXXX_ValueChanged);
            Delegate.Main_ButtonClick = new Delegate.delMain_ButtonClick(((frmMain)AppMainForm.m_MainForm).Main_ButtonClick);
            Delegate.ImportFrequencySet = new Delegate.delImportFrequencySet(ImportFrequencySet);
            Delegate.ApplyNewFrequencySet = new Delegate.delApplyNewFrequencySet(ApplyNewFrequencySet);
            Delegate.frmMain_FormClosed = new Delegate.delfrmMain_FormClosed(((frmMain)AppMainForm.m_MainForm).frmMain_FormClosed);
            Delegate.ControlPanel_Init = new Delegate.delControlPanel_Init(((frmMain)AppMainForm.m_MainForm).ControlPanel_Init);
            Delegate.MakeVisibleFirstTime = new Delegate.delMakeVisibleFirstTime(((frmMain)AppMainForm.m_MainForm).MakeVisibleFirstTime);

            //Main form initialization
            InitializeComponent();
            // FixupDesigner works on the controls that InitializeComponent has just created, so it
            // must stay after that call.
            FixupDesigner();
            DataGlobals.DbgView_PrintFileAndLineNumber("");

            //Data files
            DeviceProps.LastSpectrumTraceCsvFile = Application.StartupPath + @"\DataFiles\Last-Spectrum-Trace.csv";
            // The three trace CSV paths sit in a DataFiles folder under the startup folder and are
            // only named here. mnuTools_DropDownOpening later checks whether the spectrum trace
            // file exists.
            DeviceProps.LastMaxHoldTraceCsvFile = Application.StartupPath + @"\DataFiles\Last-MaxHold-Trace.csv";
            DeviceProps.LastRoundedSpectrumTraceCsvFile = Application.StartupPath + @"\DataFiles\Last-Rounded-Spectrum-Trace.csv";

            DataGlobals.DbgView_PrintFileAndLineNumber("");
            // If the INI file is missing, an error box is shown and every span and debug default
            // keeps its built-in value. Startup continues in both cases.
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + AppMainForm.IniFilename))
            {
                try
                {
                    //Extract defaults
                    OurIniFile = new EvvaVel.IniFile(AppMainForm.IniFilename);
                    // Each key is optional. An empty value skips the key, and a value that
                    // int.TryParse rejects leaves the global untouched, because the starting
                    // iValue is overwritten by TryParse and is only used when parsing succeeds.
                    String MinSpan = OurIniFile.IniReadValue("Defaults", "MinSpanMHZ");
                    if (MinSpan.Length > 0)
                    {
                        int iValue = 10;
                        if (int.TryParse(MinSpan, out iValue) == true)
                        {
                            // The file holds MHz and the global holds Hz, for example
                            // MinSpanMHZ=10 gives 10 * 1000000 = 10,000,000.
                            DataGlobals.MIN_FREQ_SPAN = iValue * 1000000;
                        }
                    }
                    String MaxSpan = OurIniFile.IniReadValue("Defaults", "MaxSpanMHZ");
                    if (MaxSpan.Length > 0)
                    {
                        int iValue = 300;
                        if (int.TryParse(MaxSpan, out iValue) == true)
                        {
                            // MaxSpanMHZ sets FREQ_SPAN_THRESHOLD the same way, so 300 becomes
                            // 300,000,000.
                            DataGlobals.FREQ_SPAN_THRESHOLD = iValue * 1000000;
                        }
                    }
                    String Debug = OurIniFile.IniReadValue("Defaults", "DebugLevel");
                    if (Debug.Length > 0)
                    {
                        int iValue = 0;
                        if (int.TryParse(Debug, out iValue) == true)
                        {
                            // The INI level only applies while the current level is still Zero, so
                            // a non-zero level set before this point is kept.
                            if (DataGlobals.OurDebugLevel == DebugLevel.Zero)
                            {
                                if (iValue != 0)
                                {
                                    // Only the values 1 to 5 map to a level. Any other number,
                                    // including negatives and values above 5, leaves the level at
                                    // Zero.
                                    switch (iValue)
                                    {
                                        case 1:
                                            DataGlobals.OurDebugLevel = DebugLevel.One;
                                            break;
                                        case 2:
                                            DataGlobals.OurDebugLevel = DebugLevel.Two;
                                            break;
                                        case 3:
                                            DataGlobals.OurDebugLevel = DebugLevel.Three;
                                            break;
                                        case 4:
                                            DataGlobals.OurDebugLevel = DebugLevel.Four;
                                            break;
                                        case 5:
                                            DataGlobals.OurDebugLevel = DebugLevel.Five;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception during the read shows a single error box. Settings that were
                    // applied before the failing read stay in effect.
                    KryptonMessageBox.Show("Error accessing " + AppMainForm.IniFilename + " file...", "INI File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                KryptonMessageBox.Show("Could not find " + AppMainForm.IniFilename + " file...", "Missing INI File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DataGlobals.DbgView_PrintFileAndLineNumber("");
            // Charts are created and initialized after the INI read, so any span limits from the
            // file are already in DataGlobals when OurCharts.Init runs.
            DaqCharts = new OurCharts();
            DaqCharts.Init();
            DataGlobals.DbgView_PrintFileAndLineNumber("");

            //Initialize online updates detection
            CalvaTro.Online.DefaultUrlOnlineHelpFile = "http://www.vendor.example/docs/wifi-surveyor/";
            CalvaTro.Online.DefaultUrlXmlVersionFile = "https://downloads.vendor.example/WifiSurveyor-Version.xml";
            CalvaTro.Online.DefaultUrlInstallationFile = "https://downloads.vendor.example/WifiSurveyor_Setup.exe";

            // The version comes from the executing assembly's metadata. It is kept as a Version
            // for the online update check and as a string in DataGlobals.
            CalvaTro.Online.CurrentVersionExe = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            DataGlobals.AppVersionString = CalvaTro.Online.CurrentVersionExe.ToString();
            DataGlobals.DbgView_PrintFileAndLineNumber("");

            //We need to cache these panels once - they are control initializers
            PanelTop = panelTop;

            // m_XmlData keeps a reference to the singleton, and the static Init is called right
            // after it is fetched.
            m_XmlData = XmlData.Instance;
            XmlData.Init();
            DataGlobals.DbgView_PrintFileAndLineNumber("");
            IsFullScreen = false;

            //Show initial default screen
            navMain.SelectedPage = pageSpectrumAnalysis;
            // UpdateSelectedPages is called after the main page is chosen, so it works from the
            // page selection as it now stands. The controls navigator is set to pageControls after
            // that.
            UpdateSelectedPages();
            navControls.SelectedPage = pageControls;

            //Initialize the windows location and size
            InitMainFormDimensions();

            //Initialize adjustable splitter distances
            InitSplitterDistances();

            DataGlobals.DbgView_PrintFileAndLineNumber("");
            // IsFormClosing is cleared only after all setup is done. frmMain_FormClosed sets it
            // back to true during shutdown.
            DeviceProps.IsFormClosing = false;

            // The form starts minimized and fully transparent, and this constructor never undoes
            // either setting. The window therefore stays invisible behind the splash until
            // WindowState and Opacity are changed elsewhere.
            WindowState = FormWindowState.Minimized;
            Opacity = 0;
        }

        /// <summary>
        /// frmMain class Shown event handler
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            DataGlobals.DbgView_PrintFileAndLineNumber("");
            PerformNeedPaint(true);
        }


        /// <summary>
        /// Read/restore persisted user settings here.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            DataGlobals.DbgView_PrintFileAndLineNumber("");

            // Whenever the main form is activated while the splash is still visible, the splash is
            // raised above it again, so activation never hides it.
            frmSplash_WifiSurveyor splashTemp = frmSplash_WifiSurveyor.Instance;
            if (splashTemp.Visible == true)
            {
                splashTemp.BringToFront();
            }

            // On the first activation this only clears the flag; later activations skip the block.
            if (s_bIsFirstTime_frmMain_Activated)
            {
                s_bIsFirstTime_frmMain_Activated = false;
            }
        }


        /// <summary>
        /// Handler for main form load event.  This is called on startup AFTER the constructor
        /// is comopleted, but prior to it being shown
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Load moves the window to the top-left screen corner, makes every lower page visible
            // and selects the waterfall page before refreshing the page flags.
            Left = 0;
            Top = 0;

            DataGlobals.DbgView_PrintFileAndLineNumber("");

            splitMain_SpectrumAnalysis.BorderStyle = BorderStyle.None;

            DataGlobals.IsReferenceTraceVisible = true;

            pageWaterfall.Visible = true;
            pageTopographic.Visible = true;
            pageDelta.Visible = true;
            pageThreshold.Visible = true;
            pageLogging.Visible = true;
            navLower.SelectedPage = pageWaterfall;
            UpdateSelectedPages();

            // The compare chart starts hidden and the full spectrum chart takes its place.
            // btnCompareTraces_Click swaps the two, and Escape or Backspace in frmMain_KeyUp swaps
            // them back.
            OurCharts.GetFullSpectrum.Visible = true;
            OurCharts.GetCompareTraces.Visible = false;
            OurCharts.GetHeatMap.Visible = true;
            OurCharts.GetLoggingHeatMap.Visible = true;
            OurCharts.GetTopographicMap.Visible = true;
            OurCharts.GetDeltaChart.Visible = true;
            OurCharts.GetThresholdTrace.Visible = true;
            DataGlobals.DbgView_PrintFileAndLineNumber("");

            //From now on only timers are handling charts, including old native Tracking CSV files
            timerInitForm.Interval = 1000;
            // From here on the init timer fires every 1000 ms.
            timerInitForm.Enabled = true;


            // These device calls come before the RBW setup below, which reads
            // IpcDevices.AvailableRBW_Hz or AvailableStepSizes_Hz to fill the combo.
            IpcDevices.ScanFullSpectrum(1);
            IpcDevices.ScanRoiSpectrum(1);
            IpcDevices.SetDefaultParams();

            DataGlobals.DbgView_PrintFileAndLineNumber("");
            //IMPORTANT - this call needs to be executed AFTER IpcDevices Instance CREATION above
            ResetRbwToDefaultValue(true);

            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    {
                        //Manipulate the combo to have the string value for no RBW mode by default
                        cboUserSelectedRBW.Items.Clear();
                        // Item 0 is the auto-select text, so combo index i+1 holds
                        // AvailableRBW_Hz[i]; three RBW values give four items. For RTL-SDR the
                        // combo is then locked at index 0, disabled and hidden, and anti-alias
                        // smoothing is turned on.
                        cboUserSelectedRBW.Items.Add("Default (Auto Select)");
                        for (int i = 0; i < IpcDevices.AvailableRBW_Hz.Length; i++)
                        {
                            cboUserSelectedRBW.Items.Add(IpcDevices.AvailableRBW_Hz[i].ToString());
                        }
                        cboUserSelectedRBW.Enabled = false;
                        cboUserSelectedRBW.SelectedIndex = 0;
                        cboUserSelectedRBW.Visible = false;
                        IpcDevices.EnableAntiAliasingFilterSmoothing = true;       //By default
                    }
                    break;
                case DeviceType.DEVICE_RFEXPLORER_SP_3G_V2:
                case DeviceType.RFExplorer:
                    {
                        //Manipulate the combo to have the string value for no RBW mode by default
                        cboUserSelectedRBW.Items.Clear();
                        // RF Explorer devices use the same layout, but with step sizes instead of
                        // RBW values. The combo stays enabled but hidden, and smoothing is turned
                        // off.
                        cboUserSelectedRBW.Items.Add("Default (Auto Select)");
                        for (int i = 0; i < IpcDevices.AvailableStepSizes_Hz.Length; i++)
                        {
                            cboUserSelectedRBW.Items.Add(IpcDevices.AvailableStepSizes_Hz[i].ToString());
                        }
                        cboUserSelectedRBW.Enabled = true;
                        cboUserSelectedRBW.Visible = false;
                        // Items.Clear resets the combo's selection to none, so the default RBW is
                        // applied again to the rebuilt list.
                        ResetRbwToDefaultValue(true);

                        IpcDevices.EnableAntiAliasingFilterSmoothing = false;   //By default

                        // When the communicator reports active model 10, both frequency
                        // calculators allow the WSUB1GPLUS KHz setting. Other models leave the
                        // calculators unchanged.
                        if (10 == DeviceProps.OurRfeCommunicator.GetActiveModel())
                        {
                            calcStartFreq2.Supports_WSUB1GPLUS_KHz = true;
                            calcEndFreq2.Supports_WSUB1GPLUS_KHz = true;
                        }
                    }
                    break;
                // WSUB1G and Wi-Fi scanner devices leave the RBW combo exactly as the designer
                // created it.
                case DeviceType.DEVICE_RFEXPLORER_WSUB1G:
                    break;
                case DeviceType.DEVICE_WIFISCANNER:
                    break;
            }

            // The full and region-of-interest max-hold values are reset before the first scan, and
            // the full spectrum trace is drawn hidden at the scan baseline level in dBm.
            DataGlobals.ResetMaxHoldSignalStrengths();
            DataGlobals.ResetRoiMaxHoldSignalStrengths();
            OurCharts.GetFullSpectrum.TheChart.UpdateChart_HideTrace(DataGlobals.FullPointsPerScan, 1, (float)DataGlobals.ScanBaselineValue_dBm);
            DeviceProps.Flag_RefreshSnapshot = true;

            DataGlobals.DbgView_PrintFileAndLineNumber("");

            //Send initial configuration to device
            IpcDevices.SetBucketAveraging(10);
            // Bucket averaging of 10, baseline filtering of 1 and the active preamp are each sent
            // to the device once, during load.
            IpcDevices.SetBaselineFiltering(1);
            DataGlobals.DbgView_PrintFileAndLineNumber("");

            //Preamp is always active during spectrum analysis
            IpcDevices.EnablePreamp(1);

            // At startup discovery can be started but not stopped, and the Wi-Fi scanning menu is
            // hidden.
            mnuStartNetDiscovery.Enabled = true;
            mnuStopNetDiscovery.Enabled = false;

            mnuWifiScanning.Visible = false;

            // The model is read from the communicator whatever Device.OurDeviceType is.
            // MODEL_2400, MODEL_WSUB3G and MODEL_6G disable the preconfigured profiles combo, and
            // every other model leaves its enabled state as it was.
            RFECommunicator.eModel eDebugCurrentModel = (RFECommunicator.eModel)DeviceProps.OurRfeCommunicator.GetActiveModel();
            switch (eDebugCurrentModel)
            {
                case RFECommunicator.eModel.MODEL_2400:
                case RFECommunicator.eModel.MODEL_WSUB3G:
                    tscboPreconfiguredProfiles.Enabled = false;
                    break;
                case RFECommunicator.eModel.MODEL_6G:
                    tscboPreconfiguredProfiles.Enabled = false;
                    break;
            }
            DataGlobals.DbgView_PrintFileAndLineNumber("");
        }

        /// <summary>
        /// This event handler is called when the app is shutting down.
        /// </summary>
        public void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The static flag makes the body run only once. A second call, whether through the
            // Delegate entry or the FormClosed raised by the Close() at the end, returns
            // immediately.
            if (s_bFormClosedAlreadyCalled)
            {
                return;
            }
            s_bFormClosedAlreadyCalled = true;

            // The BSSID thread is stopped for every device type, before the device switch.
            WifiInfo.Instance.TerminateBssidThread();

            //Immediately tell all spectrum analysis tasks that we are shutting down, so no more hardware access.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RFEXPLORER_SP_3G_V2:
                    // The MHz value is cast to long before it is multiplied, so large spans fit;
                    // 6000 MHz gives 6,000,000,000 Hz, which is beyond int range. The current
                    // range is stored only when it is strictly narrower than the device maximum,
                    // so a sweep of the full width is not stored.
                    long lMaxSpan_Hz = (long)DeviceProps.OurRfeCommunicator.GetMaxSpan_MHZ() * 1000000L;
                    long lStart_Hz = (long)DataGlobals.SpectrumTrace_StartFrequency;
                    long lEnd_Hz = (long)DataGlobals.SpectrumTrace_EndFrequency;

                    if (lEnd_Hz - lStart_Hz < lMaxSpan_Hz)
                    {
                        RfeConfig.UpdateRemoteConfigData(lStart_Hz, lEnd_Hz, true);   // forced to store current ISM range
                    }
                    // The goto makes an SP_3G_V2 device continue into the same shutdown sequence
                    // as RFExplorer.
                    goto case DeviceType.RFExplorer;
                // For WSUB1G, and for any device type that matches no case (such as the Wi-Fi
                // scanner), shutdown ends after the BSSID thread is stopped.
                case DeviceType.DEVICE_RFEXPLORER_WSUB1G:
                    break;
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                    try
                    {
                        // A failure while saving the last state as a profile is swallowed, so the
                        // rest of the shutdown still runs.
                        ProfileSettings.SaveLastStateAsProfile();
                    }
                    catch (Exception)
                    {
                    }

                    if (AppMainForm.IsAppInitted == true)
                    {   //Terminate main thread here and not on the Closing event, since all init code references here and initlizers are initting!
                        // The scan is stopped only if the app finished initializing, and null is
                        // passed for both sender and event args.
                        btnStopScan_MouseUp(null, null);
                    }

                    // The engine is terminated and the hardware port closed before PauseCharting
                    // and IsFormClosing are set.
                    IpcDevices.TerminateEngine(1);

                    DeviceProps.OurRfeCommunicator.Close();     //Disconnect from hardware port

                    DeviceProps.PauseCharting = true;
                    DeviceProps.IsFormClosing = true;

                    //Force to dispose our Charts objects ASAP to avoid paint messages arriving after the main form handler is disposed.
                    //Also, this should avoid the GigaSoft exception from PEBase.OnClientDisposed
                    if (OurCharts.GetFullSpectrum != null)
                    {
                        // Every chart is checked for null first, so any chart that was never
                        // created is skipped.
                        OurCharts.GetFullSpectrum.PeDispose();
                    }
                    if (OurCharts.GetHeatMap != null)
                    {
                        OurCharts.GetHeatMap.PeDispose();
                    }
                    if (OurCharts.GetLoggingHeatMap != null)
                    {
                        OurCharts.GetLoggingHeatMap.PeDispose();
                    }
                    if (OurCharts.GetTopographicMap != null)
                    {
                        OurCharts.GetTopographicMap.PeDispose();
                    }
                    if (OurCharts.GetDeltaChart != null)
                    {
                        OurCharts.GetDeltaChart.PeDispose();
                    }
                    if (OurCharts.GetThresholdTrace != null)
                    {
                        OurCharts.GetThresholdTrace.PeDispose();
                    }
                    if (OurCharts.GetCompareTraces != null)
                    {
                        OurCharts.GetCompareTraces.PeDispose();
                    }

                    // The loops dispose indices 0 to NBarCharts-1 and 0 to NBandCharts-1 of their
                    // arrays, skipping null entries.
                    for (int i = 0; i < OurCharts.NBarCharts; i++)
                    {
                        if (OurCharts.GetBarCharts[i] != null)
                        {
                            OurCharts.GetBarCharts[i].PeDispose();
                        }
                    }
                    for (int i = 0; i < OurCharts.NBandCharts; i++)
                    {
                        if (OurCharts.GetBandCharts[i] != null)
                        {
                            OurCharts.GetBandCharts[i].PeDispose();
                        }
                    }

                    if (OurCharts.GetChannelHeatmap != null)
                    {
                        OurCharts.GetChannelHeatmap.PeDispose();
                    }
                    if (OurCharts.GetChannelSpectrogram != null)
                    {
                        OurCharts.GetChannelSpectrogram.PeDispose();
                    }
                    if (OurCharts.GetChannelTimecourse != null)
                    {
                        OurCharts.GetChannelTimecourse.PeDispose();
                    }
                    if (OurCharts.GetDifferentialChannels != null)
                    {
                        OurCharts.GetDifferentialChannels.PeDispose();
                    }
                    if (OurCharts.GetChannelPiechart != null)
                    {
                        OurCharts.GetChannelPiechart.PeDispose();
                    }
                    if (OurCharts.GetTopographicChannels != null)
                    {
                        OurCharts.GetTopographicChannels.PeDispose();
                    }

                    if (OurCharts.NSGetChannelTimecourse != null)
                    {
                        // The NS chart objects are released with Dispose instead of PeDispose.
                        OurCharts.NSGetChannelTimecourse.Dispose();
                    }
                    if (OurCharts.NSGetChannelUsage != null)
                    {
                        OurCharts.NSGetChannelUsage.Dispose();
                    }

                    if (OurCharts.NSGetBssidTimecourses != null)
                    {
                        OurCharts.NSGetBssidTimecourses.Dispose();
                    }
                    if (OurCharts.NSGetDifferentialBssids != null)
                    {
                        OurCharts.NSGetDifferentialBssids.Dispose();
                    }

                    if (OurCharts.NSGetChannelHeatmap != null)
                    {
                        OurCharts.NSGetChannelHeatmap.Dispose();
                    }
                    if (OurCharts.NSGetChannelSpectrogram != null)
                    {
                        OurCharts.NSGetChannelSpectrogram.Dispose();
                    }

                    // The window is hidden and then closed only on this path, after all charts are
                    // released.
                    this.Hide();
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Shows the main form in the corresponding mode
        /// </summary>
        /// <param name="sender">Source object for the event</param>
        /// <param name="e">Event parameter objects</param>
        private void btnXXXX_Click(object sender, EventArgs e)
        {
            // Each of the four buttons forwards to the base handler. Any other sender does
            // nothing.
            if (sender.Equals(btnOnlineHelp) == true)
            {
                base.Main_ButtonClick(sender, e);
            }
            else if (sender.Equals(btnAboutWifiSurveyor) == true)
            {
                base.Main_ButtonClick(sender, e);
            }
            else if (sender.Equals(test1ToolStripMenuItem) == true)
            {
                base.Main_ButtonClick(sender, e);
            }
            else if (sender.Equals(btnExit) == true)
            {
                base.Main_ButtonClick(sender, e);
            }
        }

        /// <summary>
        /// This method is triggered by the File top level menu drop-down, so we can enable or disable child options as required.
        /// Typically used to disable options when scanning is already in place.
        /// </summary>
        private void btnFile_DropDownOpening(object sender, EventArgs e)
        {
            // Report and reference-trace items are enabled only when charting and network
            // discovery are both paused.
            if (DeviceProps.PauseCharting == true && IsNetworkDiscoveryPaused == true)
            {
                btnCreateReport.Enabled = true;
                btnOpenReport.Enabled = true;
                btnReferenceTrace.Enabled = true;
            }
            else
            {
                //Otherwise, current scan may affect the file we want to open
                btnCreateReport.Enabled = false;
                btnOpenReport.Enabled = false;
                btnReferenceTrace.Enabled = false;
            }
        }

        /// <summary>
        /// This method is triggered by the Tools top level menu drop-down, so we can enable or disable child options as required.
        /// Typically used to disable options when scanning is already in place.
        /// </summary>
        private void mnuTools_DropDownOpening(object sender, EventArgs e)
        {
            if (DeviceProps.PauseCharting == true && IsNetworkDiscoveryPaused == true)
            {
                // Export needs both an existing last-trace file and at least one completed update;
                // a file that exists while Counter_Update is 0 still leaves the item disabled.
                if (File.Exists(DeviceProps.LastSpectrumTraceCsvFile))
                {
                    btnExportLastTrace.Enabled = true;
                }
                else
                {
                    btnExportLastTrace.Enabled = false;
                }

                if (DataGlobals.RFExplorerBucketResults_Current.Counter_Update < 1)
                {
                    btnExportLastTrace.Enabled = false;
                }

                // Compare Traces is enabled whenever both activities are paused, whether or not
                // any trace files exist.
                btnCompareTraces.Enabled = true;
            }
            else
            {
                btnExportLastTrace.Enabled = false;
                btnCompareTraces.Enabled = false;
            }
        }



        /// <summary>
        /// File Menu - Reference Trace
        /// </summary>
        private void btnReferenceTrace_Click(object sender, System.EventArgs e)
        {
            // HZ_TO_MHZ holds 1,000,000.
            const int HZ_TO_MHZ = (int)1e6;
            try
            {
                string sFileName = "";
                bool bLoaded = TraceFiles.LoadAndExtractReferenceTrace(ref sFileName);

                //Allow again the display of the reference trace
                if (bLoaded == true)
                {
                    long ulStepSize;
                    long ulStartFrequency_Hz;
                    long ulEndFrequency_Hz;

                    //Extract scan parameters converting to MHZ
                    ulStartFrequency_Hz = TraceFiles.ReferenceTraceStartFreqHZ / HZ_TO_MHZ;
                    // Integer division followed by the later multiplication rounds both limits
                    // down to whole MHz; a start of 2,412,500,000 Hz becomes 2412, and 2412 *
                    // 1,000,000 = 2,412,000,000 is what gets applied.
                    ulEndFrequency_Hz = TraceFiles.ReferenceTraceEndFreqHZ / HZ_TO_MHZ;
                    ulStepSize = TraceFiles.ReferenceTraceStepSizeHZ;

                    // The profile combo is set back to its first entry before the frequencies
                    // change, but only if it has any entries.
                    if (GetCboPreconfiguredProfiles.Items.Count > 0)
                    {
                        GetCboPreconfiguredProfiles.SelectedIndex = 0;
                    }

                    //Change start setup
                    m_eFreqParamChanged = FreqParam.Start;
                    // m_eFreqParamChanged is set before each call, first to Start and then to End,
                    // so each adjustment knows which limit it changes.
                    ScanSettings.AdjustFrequencyParameters(m_eFreqParamChanged, Convert.ToDecimal(ulStartFrequency_Hz) * HZ_TO_MHZ);

                    //Change end setup
                    m_eFreqParamChanged = FreqParam.End;
                    ScanSettings.AdjustFrequencyParameters(m_eFreqParamChanged, Convert.ToDecimal(ulEndFrequency_Hz) * HZ_TO_MHZ);

                    // The reference file's step size in Hz is cast to int and used to pick the RBW
                    // combo index.
                    RBW_AdjustSelectedIndex((int)ulStepSize);

                    //This reset will NOT erase FlagSpectrumTraceLoadedFromFile, so it sends the trace from file as reference
                    OurCharts.ResetAllCharts();

                    ScanSettings.UpdateResolutionRelatedSettings();

                    // The reference trace is drawn after the chart reset and the resolution
                    // update, so the reset cannot clear it.
                    DeviceCharts.GetFullSpectrum.TheChart.InitialReferenceTrace(TraceFiles.ReferenceTraceFrequenciesHz, TraceFiles.ReferenceTraceAmplitudes_dBm, TraceFiles.Count_DataPoints_ReferenceTrace);
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                // The exception message is logged and Trace.Assert(false) fires. The handler then
                // returns without rethrowing.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
            }
        }

        /// <summary>
        /// File Menu - Compare Traces
        /// </summary>
		private void btnCompareTraces_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The dialog is modal. If its result is anything other than OK, nothing changes
                // except that the main form is brought to the front.
                frmCompareTraces CompareDialog = new frmCompareTraces();
                
                if (CompareDialog.ShowDialog() == DialogResult.OK)
                {
                    ArrayList oFilenames = new ArrayList();
                    oFilenames.Clear();

                    //Pass the minimum info to the chart for rendering
                    ChartsNAN.RFXCompareTraces.TraceFrequenciesHz_1 = TraceFiles.TraceFrequenciesHz_1;
                    // Both traces are copied from TraceFiles into static fields of
                    // RFXCompareTraces: frequencies, amplitudes in dBm and point counts.
                    ChartsNAN.RFXCompareTraces.TraceAmplitudes_dBm_1 = TraceFiles.TraceAmplitudes_dBm_1;
                    ChartsNAN.RFXCompareTraces.Count_DataPoints_Trace1 = TraceFiles.Count_DataPoints_Trace1;

                    ChartsNAN.RFXCompareTraces.TraceFrequenciesHz_2 = TraceFiles.TraceFrequenciesHz_2;
                    ChartsNAN.RFXCompareTraces.TraceAmplitudes_dBm_2 = TraceFiles.TraceAmplitudes_dBm_2;
                    ChartsNAN.RFXCompareTraces.Count_DataPoints_Trace2 = TraceFiles.Count_DataPoints_Trace2;

                    // Filename 1 and filename 2 are added in the same order as traces 1 and 2, so
                    // each label matches its subset.
                    oFilenames.Add(TraceFiles.TraceFilename1);
                    oFilenames.Add(TraceFiles.TraceFilename2);

                    //Assign new labels with compared data trace names
                    ((ChartsNAN.BasicTracesRFX)OurCharts.GetCompareTraces.TheChart).SubsetLabels = oFilenames;

                    //Force chart reset even when the chart was already created
                    OurCharts.GetCompareTraces.CreateChart();

                    //Display traces
                    OurCharts.GetCompareTraces.TheChart.UpdateTraces();
                    // The redraw is posted to the UI synchronization context, so it is queued to
                    // run later on that thread, not inside this call.
                    DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, ((ChartsNAN.BasicTracesRFX)OurCharts.GetCompareTraces.TheChart).m_pesgo);

                    // The compare chart now takes the place of the full spectrum chart.
                    OurCharts.GetCompareTraces.Visible = true;
                    OurCharts.GetFullSpectrum.Visible = false;
                }
                // This runs whether the dialog was accepted or cancelled.
                m_MainForm.BringToFront();
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
            }
        }


        /// <summary>
        /// Updates file helper
        /// </summary>
        private void btnCheckForUpdates_Click(System.Object sender, System.EventArgs e)
		{
			//Find out if we need to update
			base.CheckForNewerVersion(false, Color.DimGray);
		}

        /// <summary>
        /// Launch RTL-SDR dongle helper window
        /// </summary>
        private void btnCheckRtlSdrDongle_Click(System.Object sender, System.EventArgs e)
        {
            // The dongle check window is shown modally, so this handler blocks until it closes.
            frmCheckRtlDongle oFrm = new frmCheckRtlDongle();
            oFrm.ShowDialog();
        }

        /// <summary>
        /// Hide maxima and delta traces by default in all charts:
        /// </summary>
        private void chkHideMaxAndDeltaByDefault_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox value is copied into Globals and into the form's own field. The four
            // FULL and ROI maxima and delta visibility flags are then set to its inverse.
            Globals.HideMaximaAndDeltaTracesByDefault = chkHideMaximaByDefault.Checked;
            m_bHideMaximaAndDeltaTracesByDefault = Globals.HideMaximaAndDeltaTracesByDefault;
            if (Globals.HideMaximaAndDeltaTracesByDefault == true)
            {
                //Hide trace references
                DataGlobals.FULL_IsMaximaTraceVisible = false;
                DataGlobals.FULL_IsDeltaTraceVisible = false;
                DataGlobals.ROI_IsMaximaTraceVisible = false;
                DataGlobals.ROI_IsDeltaTraceVisible = false;
            }
            else
            {
                //Show trace references
                DataGlobals.FULL_IsMaximaTraceVisible = true;
                DataGlobals.FULL_IsDeltaTraceVisible = true;
                DataGlobals.ROI_IsMaximaTraceVisible = true;
                DataGlobals.ROI_IsDeltaTraceVisible = true;
            }
        }

        /// <summary>
        /// Enable/Disable the device LCD screen.
        /// </summary>
        private void chkEnableLcdDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableLcdDisplay.Checked == true)
            {
                // The checkbox state is passed straight through to the device.
                IpcDevices.EnableLcdScreen(true);
            }
            else
            {
                IpcDevices.EnableLcdScreen(false);
            }
        }

        /// <summary>
        /// Open Export Trace panel
        /// </summary>
        private void btnExportLastTrace_Click(object sender, EventArgs e)
        {
            try
            {
                // The export dialog is modal. Any exception is logged and followed by a failed
                // Trace assertion.
                frmExportLastTrace frmEx = new frmExportLastTrace();
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
            }
        }

        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape only sets a flag that is checked after the switch. Backspace swaps the charts
            // inside the switch, and Return and other keys do nothing. Both Escape and Backspace
            // end with the full spectrum shown again if the compare chart was visible.
            bool bMatchCode = false;
            
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    bMatchCode = true;
                    break;
                case Keys.Back:
                    if (OurCharts.GetCompareTraces.Visible == true)
                    {
                        OurCharts.GetFullSpectrum.Visible = true;
                        OurCharts.GetCompareTraces.Visible = false;
                    }
                    break;
                case Keys.Return:
                    break;
            }
            if (bMatchCode && OurCharts.GetCompareTraces.Visible == true)
            {
                OurCharts.GetFullSpectrum.Visible = true;
                OurCharts.GetCompareTraces.Visible = false;
            }
        }

        /// <summary>
        /// This event handler reacts to the close button on the lower panel, therefore minimizing it,
        /// regardless of which tab page was open.
        /// </summary>
        private void navLower_CloseAction(object sender, ComponentFactory.Krypton.Navigator.CloseActionEventArgs e)
        {
            //Simply collapse the lower panel
            MainSplitter_MinimizeLower();
        }

        /// <summary>
        /// A new lower chart page (or Wi-Fi chart page) is recorded in the selected page flags,
        /// and the charts are redrawn.
        /// </summary>
        private void navLower_SelectedPageChanged(object sender, EventArgs e)
        {
            // Any change of lower page only refreshes the selected page flags.
            UpdateSelectedPages();
        }

        private void navWifiScanning_SelectedPageChanged(object sender, EventArgs e)
        {
            // Pages of the Wi-Fi scanning navigator use the same refresh.
            UpdateSelectedPages();
        }

        private void navMain_SelectedPageChanged(object sender, EventArgs e)
        {
            // All three known pages clear both monitored modes, and at most one of
            // NetDiscoveryMode and LoggingMode ends up true.
            if (navMain.SelectedPage == pageSpectrumAnalysis)
            {
                DeviceProps.OurScanMode = ScanMode.SpectrumAnalysis;
                DataGlobals.MonitoredFrequenciesMode = false;
                DataGlobals.MonitoredBandsMode = false;
                DataGlobals.NetDiscoveryMode = false;
                DataGlobals.LoggingMode = false;
            }
            else if (navMain.SelectedPage == pageNetDiscovery)
            {
                DeviceProps.OurScanMode = ScanMode.NetDiscovery;
                DataGlobals.MonitoredFrequenciesMode = false;
                DataGlobals.MonitoredBandsMode = false;
                DataGlobals.NetDiscoveryMode = true;
                DataGlobals.LoggingMode = false;
            }
            else if (navMain.SelectedPage == pageLogging)
            {
                DeviceProps.OurScanMode = ScanMode.Logging;
                DataGlobals.MonitoredFrequenciesMode = false;
                DataGlobals.MonitoredBandsMode = false;
                DataGlobals.NetDiscoveryMode = false;
                DataGlobals.LoggingMode = true;
            }
            // Any other page keeps the scan mode and flags as they were, but page flags and
            // control states are still refreshed using the current OurScanMode.
            UpdateSelectedPages();
            SetControlStates_ScanMode(DeviceProps.OurScanMode);
        }
    }
}
