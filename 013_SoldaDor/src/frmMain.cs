/*
 * Holds the main window's shared state and the code that wires and arranges its controls for
 * several app variants, with the variant chosen by DataGlobals.ThisApp. FixupDesigner attaches the
 * timer, report and RBW radio-button handlers, then copies references to this form's controls into
 * m_MainForm's "_copy" members so code that only holds m_MainForm can reach them. The splitter
 * methods size the window from the primary screen's working area and reset the upper/lower split,
 * while MakeVisibleFirstTime queues a redraw for each chart the running variant shows. The
 * network-discovery menu handlers toggle each other's Enabled state, lock the spectrum and logging
 * pages, and keep the static IsNetworkDiscoveryPaused flag in step with the BSSID thread.
 */
namespace SoldaDor
{
    using System;
    using ControlsNAN;
    using CalvaTro;
    using System.Diagnostics;
    using Calculator;
    using System.Windows.Forms;
    using ChartsNAN;
    using ZensaVo;
    using System.Threading;
    using Gigasoft.ProEssentials.Enums;
    using static WifiNAN.WifiInfo;
    using EvvaVel;
    using GridNAN;

    /// <summary>
    /// frmMain contains all the code for the main application.
    /// It inherits from the AppMainForm class
    /// </summary>
    public partial class frmMain : AppMainForm
    {
        #region Private Members (only our Wifi Analyzer Pro members)

        /// <summary>
        /// These four fields are static, so every instance of frmMain shares them; PanelTop and
        /// PanelMiddle read and write the first two directly.
        /// </summary>
        private static CustomPanel m_panelTop;
        private static CustomPanel m_panelMiddle;
        /// <summary>
        /// The static mode and parameter fields are not read or written by any method shown here.
        /// </summary>
        private static int m_iMode;
        private static string m_strParams;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitMain_SpectrumAnalysis;
        private ToolStripMenuItem btnFile;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem testingToolStripMenuItem;
        private ToolStripMenuItem test1ToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem btnCheckForUpdates;
        private ToolStripSeparator toolStripSeparatorCheckRtlSdrDongle;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        private Panel panelControls;
        private CustomPanel customPanel1;
        private Label lblStartFrequency;
        private Label lblEndFrequency;
        private Label label23;
        private Label label22;
        private ToolStrip tsControlPanel;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btnStopScan;
        private ToolStripSeparator toolStripSeparator8;
        private Label label1;
        private Label label4;
        private ToolStripSeparator toolStripSeparator10;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navMain;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageSpectrumAnalysis;
        private CustomPanel customPanel2;
        /// <summary>
        /// lblScanning and the other public Krypton labels are public fields, so code outside the
        /// form can update them directly.
        /// </summary>
        public ComponentFactory.Krypton.Toolkit.KryptonLabel lblScanning;
        private GroupBox grpScaleSettings;
        private Label label5;
        private Label lblWaterfallScale;
        private TextBox txtHeatmapScalingFactor;
        private Panel panel2;
        private ToolStripMenuItem mnuTools;
        private ToolStripMenuItem btnExportLastTrace;
        private CheckBox chkEnableLcdDisplay;
        private ToolStripMenuItem btnReferenceTrace;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem btnCompareTraces;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navLower;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageWaterfall;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageTopographic;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageDelta;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageThreshold;
        private CustomPanel customPanel7;
        private CustomPanel customPanel8;
        private CustomPanel customPanel5;
        private Panel panel1;
        public ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ToolStripButton btnStartScan;
        private ToolStripMenuItem btnOnlineHelp;
        private ToolStripMenuItem btnAboutWifiSurveyor;
        private ToolStripMenuItem btnExit;
        private ToolStripMenuItem btnCreateReport;
        private ToolStripMenuItem btnOpenReport;
        private XComponent.SliderBar.MACTrackBar sliderManualScaling;
        private XComponent.SliderBar.MACTrackBar sliderHeatmap;
        private XComponent.SliderBar.MACTrackBar sliderUpper;
        private XComponent.SliderBar.MACTrackBar sliderLower;
        private MenuStrip mnuMain;
        private MenuStrip mnuIntermodulation;
        private ToolStripComboBox tscboPreconfiguredProfiles;
        private CalculatorBox calcEndFreq2;
        private CalculatorBox calcStartFreq2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkUseAutoScaling;
        private CheckBox chkHideMaximaByDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoImportExisting;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoAutoGenerate;
        private System.Windows.Forms.Timer timerInitForm;
        private System.Windows.Forms.Timer timerInitDaqEngine;
        private ProgressBar progressScanning;
        private GroupBox grpScanSettings;
        private TextBox txtMaxYCoord;
        private CustomPanel panelTop;
        private ctlSpectrumTraceRFX chartFullSpectrum;
        private ctlCompareTracesRFX chartCompareTraces;
        private ctlSpectrumTraceIW chartWhiteSpectrum;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageNetDiscovery;
        private ProgressBar progressWifi;
        private SplitContainer splitWifi;
        private CustomPanel customPanel13;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navWifiScanning;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBssidTimecourses;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBssidDifferentials;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBssidChannelUsage;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBssidChannelTimecourse;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navControls;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageControls;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageScaleSettings;
        private SurveyGridCtrl gridWifi;
        private ToolStripMenuItem mnuWifiScanning;
        private ToolStripMenuItem mnuStartNetDiscovery;
        private ToolStripMenuItem mnuStopNetDiscovery;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBssidChannelHeatmap;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBssidChannelSpectrogram;
        private ChartsNAN.Scanner_BssidTimecourses chartBssidTimecourses;
        private ChartsNAN.Scanner_DifferentialBssids chartDifferentialBssids;
        private ChartsNAN.Scanner_ChannelUsage chartChannelUsage;
        private ChartsNAN.Scanner_ChannelTimecourse chartChannelTimecourse;
        private ChartsNAN.Scanner_ChannelSpectrogram chartChannelSpectrogram;
        private ChartsNAN.Scanner_ChannelHeatmap chartChannelHeatmap;

        #endregion

        private CustomPanel customPanel6;
        private ctlContourMapRFX chartHeatmap;
        private CustomPanel customPanel3;
        private ctlTopographicRFX chartTopographic;
        private CustomPanel customPanel4;
        private CustomPanel customPanel9;
        private CustomPanel customPanel10;
        private ctlThresholdTraceRFX chartThresholdTrace;
        private ctlDeltaTraceRFX chartDelta;
        private CustomPanel customPanel12;
        private CustomPanel customPanel11;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageChannelHeatmap;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageChannelSpectrogram;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageChannelDensity;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageChannelTimecourse;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageChannelPiechart;
        private CustomPanel customPanel14;
        private CustomPanel customPanel15;
        private CustomPanel customPanel16;
        private CustomPanel customPanel17;
        private CustomPanel customPanel18;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageChannelDeltas;
        private CustomPanel customPanel19;
        public ctlChannelTimecourse_WifiSurveyor ctlChannelTimecourse;
        public ctlPieChart_WifiSurveyor ctlPieChart;
        public ctlDifferentialChannels_WifiSurveyor ctlDifferentialChannels;
        private CustomPanel customPanel20;
        private ctlChannelHeatmap_WifiSurveyor ctlChannelHeatmap;
        private ctlChannelSpectrogram_WifiSurveyor ctlChannelSpectrogram;
        private ctlTopoChannels_WifiSurveyor ctlTopoChannels;
        private SplitContainer splitChannelTimecourse;
        /// <summary>
        /// Thirteen channel checkboxes, suffixed 0 through 12; no method shown here reads them or
        /// hooks their events.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_12;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_11;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_10;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_9;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_8;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_6;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChanID_0;

        
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private CustomPanel customPanel21;
        private Panel panel3;
        private Label label7;
        private Label label6;
        private Scanner_BssidParabolas chartBssidParabolas;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBssidParabolas;
        private CustomPanel customPanel22;
        private System.Windows.Forms.Timer timerShowFormFirstTime;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageLogging;


        private Panel panel5;
        private CustomPanel customPanel23;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navLogging;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageLoggingWaterfall;
        private ctlContourMapRFX chartLoggingHeatmap;
        private ToolStrip toolStrip1;
        private ToolStripButton btnStartScan4;
        private ToolStripButton btnStopScan4;
        private GroupBox groupBox4;
        private Label lblScanRate4;
        private GroupBox grpLogStats;
        private Label lblLoggingScanCount;
        private Label lblLoggingElapsedTime;
        private Label label10;
        private Label label12;
        private GroupBox grpRbw;
        /// <summary>
        /// FixupDesigner attaches the same two handlers to all eight RBW radio buttons, so a new
        /// RBW option must also be added to that array or its clicks go unhandled.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbwDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw10000Hz;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw1000000Hz;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw25000Hz;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw500000Hz;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw50000Hz;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw250000Hz;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw100000Hz;
        private GroupBox grpThresholdTrace;
        /// <summary>
        /// FixupDesigner copies this slider to m_MainForm together with the manual-scaling,
        /// heatmap, upper and lower sliders.
        /// </summary>
        private XComponent.SliderBar.MACTrackBar sliderWhiteSpaceThreshold;
        private Label label11;
        private TextBox txtWhiteSpaceThreshold;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboUserSelectedRBW;
        private GroupBox grpScanRate;
        private Label lblScanRate;
        private CustomPanel customPanel24;
        private CustomPanel customPanel25;
        private ProgressBar progressScanning4;
        public ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;

        private CustomPanel customPanel26;

        /// <summary>
        /// Call this function to set a new frequency range. In the process all associated GUI elements will be updated
        /// </summary>
        /// <param name="strPAWS4400XmlFile">The file name of the XML descriptor file exported by PAWS4400</param>
        /// <returns></returns>
        public static bool ImportFrequencySet(string strPAWS4400XmlFile)
        {
            // this code no longer applies
            return true;
        }

        /// <summary>
        /// Get/Set flag that tells whether network discovery is paused or not
        /// </summary>
        public static bool IsNetworkDiscoveryPaused
        {
            get
            {
                // A plain static flag with no locking; the start and stop menu handlers are the
                // only code shown that sets it.
                return m_bIsNetworkDiscoveryPaused;
            }
            set
            {
                m_bIsNetworkDiscoveryPaused = value;
            }
        }

        public static bool ApplyNewFrequencySet(Int64 i64StartFreq, Int64 i64EndFreq, string strDescription)
        {
            return true;
        }

        /// <summary>
        /// Handle "click" event on start button
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void mnuStartNetDiscovery_Click(object sender, EventArgs e)
        {
            // Wi-Fi is initialized before any menu or page state changes, so if InitWifi throws,
            // the Start item stays enabled and the pages stay usable.
            WifiNAN.WifiInfo.Instance.InitWifi();

            // Start and Stop are toggled as a pair, so only one of them can be clicked at a time
            // and discovery cannot be started twice from the menu.
            mnuStartNetDiscovery.Enabled = false;
            mnuStopNetDiscovery.Enabled = true;
            // The spectrum-analysis and logging pages stay disabled while discovery runs; the Stop
            // handler turns them back on.
            pageSpectrumAnalysis.Enabled = false;
            pageLogging.Enabled = false;

            // Clearing the pause flag comes last, after Wifi is initialized and the UI is locked.
            IsNetworkDiscoveryPaused = false;

        }

        /// <summary>
        /// Handle "click" on Stop button
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void mnuStopNetDiscovery_Click(object sender, EventArgs e)
        {
            // These steps undo the Start handler in reverse: the menu items swap back first, then
            // the two pages are enabled again.
            mnuStartNetDiscovery.Enabled = true;
            mnuStopNetDiscovery.Enabled = false;

            pageSpectrumAnalysis.Enabled = true;
            pageLogging.Enabled = true;


            // The BSSID worker thread is terminated before the progress bar is reset, so a late
            // update from the thread is less likely to overwrite the zero.
            WifiNAN.WifiInfo.Instance.TerminateBssidThread();

            // The reset goes through CrossThreadMethods rather than setting progressWifi directly.
            CrossThreadMethods.WifiProgressBar(0);
            // Setting the flag to true here makes the pause state match the terminated thread.
            IsNetworkDiscoveryPaused = true;


        }


        /// <summary>
        /// Sets the window size to 90% of the local window
        /// </summary>
        public void InitMainFormDimensions()
        {
            // The working area leaves out the taskbar, so the 90% is taken of usable space and not
            // the full screen bounds.
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;

            // The int cast truncates, e.g. a 1366 x 728 working area gives 1229 x 655, since
            // 1229.4 and 655.2 lose their fractions.
            this.Width = (int)(width * 0.9);
            this.Height = (int)(height * 0.9);
        }


        /// <summary>
        /// Resets the main form and splitters to default arrangement
        /// </summary>
        public void MainSplitter_Initial()
        {
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;

            splitMain_SpectrumAnalysis.Visible = true;
            // The split uses the form's current client height, so a 900-pixel-high client area
            // puts the splitter at 450 and gives the upper and lower panels equal height.
            splitMain_SpectrumAnalysis.SplitterDistance = (int)(ClientRectangle.Height * 0.5f);

            // navLower is shown again because MainSplitter_MinimizeLower hides it; this is how a
            // restore brings the lower region back.
            navLower.SelectedPage = pageWaterfall;
            navLower.Show();

            // UpdateSelectedPages runs after the lower navigator has been reset to the waterfall
            // page.
            UpdateSelectedPages();

            // Resetting to the parabolas page means a restore also discards whatever Wi-Fi page
            // the user had selected.
            navWifiScanning.SelectedPage = pageBssidParabolas;

            // The channel-timecourse split is pinned at 140 pixels, and IsSplitterFixed stops the
            // user from dragging it.
            splitChannelTimecourse.SplitterDistance = 140;
            splitChannelTimecourse.IsSplitterFixed = true;

            // IsFullScreen is cleared here and set in MainSplitter_MinimizeLower, so it records
            // which of the two layouts is active.
            IsFullScreen = false;

        }

        /// <summary>
        /// Minimizes the lower region and displays all available space to the full spectrum
        /// </summary>
        public void MainSplitter_MinimizeLower()
        {
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;

            splitMain_SpectrumAnalysis.Visible = true;
            // The splitter is pushed to the full client height so the upper panel takes the whole
            // area.
            splitMain_SpectrumAnalysis.SplitterDistance = (int)(ClientRectangle.Height * 1f);
            // Hiding navLower, not just shrinking it, keeps the lower charts out of view;
            // MainSplitter_Initial shows it again.
            navLower.Hide();
            IsFullScreen = true;
        }

        /// <summary>
        /// Restores the main lower region after a minimized state
        /// </summary>
        public void MainSplitter_RestoreLower()
        {
            // Restoring calls the full initial layout, so it also resets the selected pages and
            // the channel-timecourse splitter, not only the lower region.
            MainSplitter_Initial();
        }

        /// <summary>
        /// Initializes the splitter distances after loading the main window
        /// </summary>
        public void InitSplitterDistances()
        {
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;

            // The form is resized before MainSplitter_Initial runs, so the 50% split is worked out
            // from the new client height and not the size the designer gave.
            this.Width = (int)(width * 0.9);
            this.Height = (int)(height * 0.9);

            // After the resize the default layout runs, which also selects the waterfall and
            // parabolas pages and clears IsFullScreen.
            MainSplitter_Initial();
        }


        /// <summary>
        /// Makes MAIN visible for the first time from a SHOWN even
        /// </summary>
        public void MakeVisibleFirstTime()
        {
            // Update all PlotPesGo GUI components
            DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetFullSpectrum.TheChart.m_pesgo);
            // These five full-spectrum and heatmap redraws are queued for every variant; Post only
            // enqueues work on the UI context, so this method returns before any chart has
            // repainted.
            DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetHeatMap.TheChart.m_pesgo);
            DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetLoggingHeatMap.TheChart.m_pesgo);
            DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetTopographicMap.TheChart.m_pesgo);
            DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetDeltaChart.TheChart.m_pesgo);

            // Each variant redraws only the charts it shows, in addition to the five above.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.SpectrumAnalyzerPRO: 
                    

                    // The bar charts are redrawn with the Pego redraw and not the Pesgo one
                    // because they expose m_pego, not m_pesgo.
                    for (int i = 0; i < OurCharts.NBarCharts; i++)
                    {
                        DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.GetBarCharts[i].TheChart.m_pego);
                    }
                    
                    // The band charts are redrawn only for SpectrumAnalyzerPRO; WifiSurveyor
                    // redraws the bar charts but not these.
                    for (int i = 0; i < OurCharts.NBandCharts; i++)
                    {
                        DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.GetBandCharts[i].TheChart.m_pego);
                    }

                    // SpectrumSurveyorPro queues the same threshold and compare redraws but no bar
                    // or band charts.
                    DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetThresholdTrace.TheChart.m_pesgo);
                    DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetCompareTraces.TheChart.m_pesgo);
                    break;
                case WhichAppIsRunning.SpectrumSurveyorPro:
                    DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetThresholdTrace.TheChart.m_pesgo);
                    DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetCompareTraces.TheChart.m_pesgo);
                    break;
                // WifiSurveyor redraws the white-spectrum chart where the other variants redraw
                // the threshold trace.
                case WhichAppIsRunning.WifiSurveyor:
                    

                    for (int i = 0; i < OurCharts.NBarCharts; i++)
                    {
                        DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.GetBarCharts[i].TheChart.m_pego);
                    }

                    DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetWhiteSpectrum.TheChart.m_pesgo);
                    DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetCompareTraces.TheChart.m_pesgo);
                    break;
                // WifiExplorerPro adds no redraws beyond the five common charts.
                case WhichAppIsRunning.WifiExplorerPro:
                    break;
                default:
                    // Any ThisApp value not listed above fails this assertion with the shared
                    // no-match message, and nothing more is redrawn.
                    Trace.Assert(false, DataGlobals.cASSERT_CASE_STATEMENT_NO_MATCH);
                    break;
            }
        }
        #region Static properties

        /// <summary>
        /// Stores an instance of all app chart components to be shared by all the Forms where they are displayed
        /// </summary>
        public static OurCharts DaqCharts
        {
            get
            {
                // The chart set is static, so one OurCharts instance serves every form that reads
                // this property until it is set again.
                return m_DaqCharts;
            }
            set
            {
                // The setter replaces the shared chart set outright; any form still holding the
                // old one keeps it.
                m_DaqCharts = value;
            }
        }


        /// <summary>
        /// Get/Set PanelTop
        /// </summary>
        public static CustomPanel PanelTop
        {
            get
            {
                // PanelTop and PanelMiddle are static, so the last form to set them wins.
                return m_panelTop;
            }
            set
            {
                m_panelTop = value;
            }
        }

        /// <summary>
        /// Get/Set PanelMiddle
        /// </summary>
        public static CustomPanel PanelMiddle
        {
            get
            {
                return m_panelMiddle;
            }
            set
            {
                m_panelMiddle = value;
            }
        }


        /// <summary>
        /// Get/Set our IniFile running object
        /// </summary>
        public static EvvaVel.IniFile OurIniFile
        {
            get
            {
                // The IniFile object is static and shared, with no copy made on get or set.
                return s_oIniFile;
            }
            set
            {
                s_oIniFile = value;
            }
        }

        /// <summary>
        /// Get/Set flag that tells whether our DaqEngine object has been created or not
        /// </summary>
        public static bool IsEngineRunning
        {
            get
            {
                // This flag only reports what was last assigned; nothing here checks it against
                // the real engine state.
                return s_bIsEngineRunning;
            }
            set
            {
                s_bIsEngineRunning = value;
            }
        }
        #endregion

        /// <summary>
        /// Must run after the designer has created the controls: a null timer or button field makes
        /// the += below throw a NullReferenceException. Running it twice adds each handler a second
        /// time, so every event would then fire twice.
        /// </summary>
        protected void FixupDesigner()
        {
            // All three timers share this setup; each Tick handler is attached here and not in the
            // designer.
            timerInitForm.Tick += new EventHandler(timerInitForm_Tick);
            timerInitDaqEngine.Tick += new EventHandler(timerInitDaqEngine_Tick);
            timerShowFormFirstTime.Tick += new EventHandler(timerShowFormFirstTime_Tick);

            // The report menu items get their Click handlers here alongside the timers.
            btnCreateReport.Click += new EventHandler(btnCreateReport_Click);
            btnOpenReport.Click += new EventHandler(btnOpenReport_Click);

            // The array lists the eight RBW buttons explicitly; one leaving it would lose both its
            // CheckedChanged and Click handlers.
            foreach (ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoRbw in new ComponentFactory.Krypton.Toolkit.KryptonRadioButton[] { rdoRbwDefault, rdoRbw1000000Hz, rdoRbw500000Hz, rdoRbw250000Hz, rdoRbw100000Hz, rdoRbw50000Hz, rdoRbw25000Hz, rdoRbw10000Hz })
            {
                // Both events go to shared handlers, so those handlers have to work out from
                // sender which RBW button fired.
                rdoRbw.CheckedChanged += new EventHandler(rdoRbwXXXX_CheckedChanged);
                rdoRbw.Click += new EventHandler(rdoRbwXXXX_Click);
            }



            // init for dock components
            m_MainForm.btnStartScan_copy = btnStartScan;
            m_MainForm.btnOnlineHelp_copy = btnOnlineHelp;
            // Members set to null stand for controls this form does not have, such as the local
            // help button; code reading them through m_MainForm has to check for null.
            m_MainForm.btnLocalHelp_copy = null;
            m_MainForm.btnAboutBox_copy = btnAboutWifiSurveyor;
            m_MainForm.btnExit_copy = btnExit;

            m_MainForm.sliderManualScaling_copy = sliderManualScaling;
            m_MainForm.sliderHeatmap_copy = sliderHeatmap;
            m_MainForm.sliderWhiteSpaceThreshold_copy = sliderWhiteSpaceThreshold;
            m_MainForm.sliderUpper_copy = sliderUpper;
            m_MainForm.sliderLower_copy = sliderLower;

            m_MainForm.mnuMain_copy = this.mnuMain;
            m_MainForm.mnuIntermodulation_copy = mnuIntermodulation;

            m_MainForm.tscboPreconfiguredProfiles_copy = tscboPreconfiguredProfiles;
            // Span and center frequency are null here, so only start and end frequency reach
            // m_MainForm.
            m_MainForm.calcSpanFreq2_copy = null;
            m_MainForm.calcCenterFreq2_copy = null;
            m_MainForm.calcEndFreq2_copy = calcEndFreq2;
            m_MainForm.calcStartFreq2_copy = calcStartFreq2;

            m_MainForm.chkUseAutoScaling_copy = chkUseAutoScaling;
            m_MainForm.chkFastScanOnly_copy = null;
            m_MainForm.chkHideMaxAndDeltaByDefault_copy = null;
            m_MainForm.chkHideMaximaByDefault_copy = chkHideMaximaByDefault;

            m_MainForm.rdoImportExisting_copy = rdoImportExisting;
            m_MainForm.rdoAutoGenerate_copy = rdoAutoGenerate;

            // The timers are copied only after their Tick handlers are attached above, so the
            // copies already carry those handlers.
            m_MainForm.timerInitForm_copy = timerInitForm;
            m_MainForm.timerInitDaqEngine_copy = timerInitDaqEngine;
            m_MainForm.timerShowFormFirstTime_copy = timerShowFormFirstTime;

            m_MainForm.progressScanning_copy = this.progressScanning;

            m_MainForm.progressScanning4_copy = this.progressScanning4;
            m_MainForm.progressWifi_copy = this.progressWifi;

            m_MainForm.lblScanRate_copy = this.lblScanRate;
            m_MainForm.lblScanRate4_copy = this.lblScanRate4;
            m_MainForm.lblLoggingElapsedTime_copy = this.lblLoggingElapsedTime;
            m_MainForm.lblLoggingScanCount_copy = this.lblLoggingScanCount;
            m_MainForm.grpScanSettings_copy = this.grpScanSettings;
            m_MainForm.lblStartTimestamp_copy = null;
            m_MainForm.lblEndTimestamp_copy = null;
            m_MainForm.lblCurrentTimestamp_copy = null;
            m_MainForm.lblPlaybackLocation_copy = null;
            // grpScanSettings_copy is assigned the same control a second time; the second
            // assignment leaves it unchanged.
            m_MainForm.grpScanSettings_copy = this.grpScanSettings;
            m_MainForm.sliderPlayRecording_copy = null;
            m_MainForm.btnStartPlayback_copy = null;
            m_MainForm.btnStopPlayback_copy = null;
            m_MainForm.btnOpenRecording_copy = null;
            m_MainForm.btnCloseRecording_copy = null;
            m_MainForm.btnSaveRecording_copy = null;

            m_MainForm.txtMaxYCoord_copy = txtMaxYCoord;
            m_MainForm.cboHiddenHz_copy = null;
            m_MainForm.panelTop_copy = this.panelTop;

            m_MainForm.chartFullSpectrum_copy = this.chartFullSpectrum;
            m_MainForm.chartTopographic_copy = this.chartTopographic;
            m_MainForm.chartHeatmap_copy = this.chartHeatmap;
            m_MainForm.chartLoggingHeatmap_copy = this.chartLoggingHeatmap;
            m_MainForm.chartDelta_copy = this.chartDelta;
            m_MainForm.chartThresholdTrace_copy = this.chartThresholdTrace;
            m_MainForm.chartCompareTraces_copy = this.chartCompareTraces;
            m_MainForm.chartWhiteSpectrum_copy = this.chartWhiteSpectrum;
            m_MainForm.cboUserSelectedRBW_copy = this.cboUserSelectedRBW;
            m_MainForm.cboUserSelectedIFGain_copy = null;

            m_MainForm.chkEnableAntiAliasingSmoothingFilter_copy = null;

            // The channel heatmap, spectrogram, topographic and timecourse controls are copied,
            // while the pie chart and differential channels are passed as null even though the
            // form declares them.
            m_MainForm.chartChannelHeatmap_copy = this.ctlChannelHeatmap;
            m_MainForm.chartChannelSpectrogram_copy = this.ctlChannelSpectrogram;
            m_MainForm.chartTopographicChannels_copy = this.ctlTopoChannels;
            m_MainForm.chartChannelTimecourse_copy = this.ctlChannelTimecourse;
            m_MainForm.chartPieChart_copy = null;
            m_MainForm.chartDifferentialChannels_copy = null;


            m_MainForm.progressWifi_copy = this.progressWifi;
            m_MainForm.gridWifi_copy = this.gridWifi;

            // The Scanner_* Wi-Fi charts go into the chartNS members, separate from the channel
            // controls copied above.
            m_MainForm.chartNSBssidParabolas_copy = this.chartBssidParabolas;
            m_MainForm.chartNSBssidTimecourses_copy = this.chartBssidTimecourses;
            m_MainForm.chartNSDifferentialBssids_copy = this.chartDifferentialBssids;
            m_MainForm.chartNSChannelUsage_copy = this.chartChannelUsage;
            m_MainForm.chartNSChannelTimecourse_copy = this.chartChannelTimecourse;
            m_MainForm.chartNSChannelHeatmap_copy = this.chartChannelHeatmap;
            m_MainForm.chartNSChannelSpectrogram_copy = this.chartChannelSpectrogram;

        }
    }
}
