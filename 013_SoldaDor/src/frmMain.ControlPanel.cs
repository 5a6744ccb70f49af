/*
 * Connects the main form's control panel to the scanning engine. ControlPanel_Init sets the slider
 * defaults, writes them to globals and chart annotations, and then calls ControlPanel_Load, which
 * fills the profile list and picks a profile from the attached analyzer model.
 * btnStartScan_MouseUp sets the step size, checks the subscan count, resets results and charts,
 * and then activates the DAQ. btnStopScan_MouseUp releases the DAQ and restores the stopped UI.
 * SetControlStates is shared by init, start, stop and mode changes to lock or unlock controls.
 * UpdateSelectedPages records which chart pages are showing in DataGlobals.SelectedPages before
 * posting a chart redraw.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;                           // WinForms graphics classes.  Does not include System.Drawing.
using ComponentFactory.Krypton.Toolkit;               // Used for KryptonMessageBox
using System.Threading;
namespace SoldaDor
{
    using ChartsNAN;
    using CalvaTro;
    using DevicesNAN;
    using ZensaVo;

    public partial class frmMain : AppMainForm
    {
        /// <summary>
        /// Publishes the start and stop buttons through static AppMainForm fields and pauses
        /// charting. It puts the controls in their stopped state and seeds the scaling, whitespace
        /// and heatmap sliders, pushing their values into globals and annotations.
        /// ControlPanel_Load runs last, so the profile it applies overrides these defaults. The
        /// splash progress bar is advanced between stages.
        /// </summary>
        public void ControlPanel_Init()
        {
            AppMainForm.m_btnStartScan = btnStartScan;
            AppMainForm.m_btnStopScan = btnStopScan;
            DeviceProps.PauseCharting = true;                   // Stop GUI updates while initializing
            SetControlStates(false);
            frmSplash_WifiSurveyor.IncrementProgressBar();
            // Manual scaling starts at the slider maximum, and the text box is filled from the
            // slider so the two agree.
            sliderManualScaling.Value = sliderManualScaling.Maximum;
            txtMaxYCoord.Text = sliderManualScaling.Value.ToString();
            sliderManualScaling.Enabled = true;
            sliderManualScaling.BackColor = System.Drawing.Color.Transparent;
            txtMaxYCoord.Enabled = true;
            txtMaxYCoord.BackColor = System.Drawing.SystemColors.Control;
            frmSplash_WifiSurveyor.IncrementProgressBar();
            sliderWhiteSpaceThreshold.Value = -80;       // Init the whitespace to the default value (-80) 
            CalvaTro.DataGlobals.WhiteSpaceThreshold = sliderWhiteSpaceThreshold.Value;          // Write this whitespace global based on the UI before the first scan occurs
            txtWhiteSpaceThreshold.Text = sliderWhiteSpaceThreshold.Value.ToString();

            // This runs after DataGlobals.WhiteSpaceThreshold has been written, so the annotation
            // is drawn at the -80 default.
            OurCharts.GetFullSpectrum.TheChart.UpdateWhitespaceThresholdAnnotation(true);
            
            // Set the alert threshold on the bar and band charts, so we are aligned from the beginning
            for (int idxBars = 0; idxBars < OurCharts.NBarCharts; idxBars++)
                OurCharts.GetBarCharts[idxBars].TheChart.UpdateAlertThresholdForMonitoredAnnotation(SpectrumType.MonitoredFrequencies);

            // Band charts get the same treatment as bar charts but use
            // SpectrumType.MonitoredBands, so both chart families start on the current alert
            // threshold.
            for (int idxBarChart = 0; idxBarChart < OurCharts.NBandCharts; idxBarChart++)
                OurCharts.GetBandCharts[idxBarChart].TheChart.UpdateAlertThresholdForMonitoredAnnotation(SpectrumType.MonitoredBands);

            // Initialize heatmap
            float L_HeatmapDisplayBias = (sliderHeatmap.Value - sliderHeatmap.Minimum) / ((sliderHeatmap.Maximum - sliderHeatmap.Minimum) / 2.0F);
            // The bias above maps the slider position linearly onto 0 to 2, with the midpoint at
            // 1. For example, with Minimum 0 and Maximum 100, a value of 50 gives 50 / 50.0 = 1.0
            // and a value of 100 gives 2.0. The live heatmap and the logging heatmap receive the
            // same factor.
            OurCharts.GetHeatMap.TheChart.HeatmapSliderScalingFactor = L_HeatmapDisplayBias;
            OurCharts.GetLoggingHeatMap.TheChart.HeatmapSliderScalingFactor = L_HeatmapDisplayBias;
            frmSplash_WifiSurveyor.IncrementProgressBar();

            DeviceProps.PauseCharting = true;                       // Gui updating is normally paused in SetControlsStart() but we do it here to override that
            // Clears any pending start or end frequency edit, so later profile and RBW code does
            // not treat the loaded range as a single-edge change.
            m_eFreqParamChanged = FreqParam.None;
            AppMainForm.HasUserChangedFrequencies = true; // Consider Start Frequency to be user-specified.  This prevents a popup dialog from redundantly asking the user to confirm overriding their start frequency.
            if ((null != OurCharts.GetFullSpectrum))
            {
                // Asks the full spectrum chart to drop its ROI annotation before the profile is
                // loaded.
                OurCharts.GetFullSpectrum.TheChart.RemoveRoiAnnotation = true;
            }
            // Called last so the profile selection and settings it applies sit on top of the
            // defaults set above.
            ControlPanel_Load();
            frmSplash_WifiSurveyor.IncrementProgressBar();
        }
        /// <summary>
        /// Fills the bottom toolstrip combobox from XmlData.PreconfiguredProfiles and chooses a
        /// profile index. In simulation mode it uses index 0; otherwise it picks by the analyzer
        /// model reported by the RF Explorer communicator. It then applies that profile, refreshes
        /// the resolution settings and RBW UI, and initialises DaqCharts. For an unsupported model
        /// it shows an error, requests application exit and returns before anything is applied.
        /// </summary>
        private void ControlPanel_Load()
        {
            int nProfileIndexSelected = 0;
            frmSplash_WifiSurveyor.IncrementProgressBar();
            // Load all preconfigured profiles from the XML file into the bottom toolstrip combobox
            foreach (ScanProfile L_preconfiguredProfile in XmlData.PreconfiguredProfiles)
            {
                // Descriptions are added in list order, so a combobox index equals the index into
                // PreconfiguredProfiles used when the profile is applied below.
                tscboPreconfiguredProfiles.Items.Add(L_preconfiguredProfile.m_strDescription);
            }
            frmSplash_WifiSurveyor.IncrementProgressBar();

            // Simulation mode never queries the attached device, so the model switch below is
            // skipped.
            if (DataGlobals.RunInSimulationMode == true)
            {
                nProfileIndexSelected = 0;     // Preconfigured profile index position
            }
            else
            {
                // Select based on attached device type
                switch ((RFExplorerCommunicator.RFECommunicator.eModel)DeviceProps.OurRfeCommunicator.GetActiveModel())
                {
                    // These three models share profile index 0, the same choice as simulation
                    // mode.
                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_2G4_PLUS:
                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_2G7_PLUS:
                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_4G_PLUS:
                        nProfileIndexSelected = 0;  // Preconfigured profile index position
                        break;

                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_6G_PLUS:
                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_WSUB1G_PLUS:
                        // Select the 37-932 profile
                        nProfileIndexSelected = 1; // Preconfigured profile index position
                        break;

                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_WSUB1G:
                        // Select the ISM_900 profile
                        nProfileIndexSelected = 3; // Preconfigured profile index position (Wikipedia lists 903-927 as US ISM frequency range, and FCC Part 15.247 is 902-928.  So we apply a bit of buffer to that.)
                        break;

                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_24G:
                        nProfileIndexSelected = 2;       // Preconfigured profile index position
                        break;

                    // MODEL_INVALID and any model not listed above end up here. Application.Exit
                    // asks the message loops to finish rather than stopping this thread, so the
                    // return is what prevents the profile from being applied.
                    case RFExplorerCommunicator.RFECommunicator.eModel.MODEL_INVALID:
                    default:
                        KryptonMessageBox.Show("The analyzer device attached to this PC is not supported by WifiSurveyor.", "ERROR -- Invalid Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                }
            }
            tscboPreconfiguredProfiles.SelectedIndex = nProfileIndexSelected;
            // The chosen index is also stored as the previous selection in AppMainForm.
            AppMainForm.PreviousSelectedProfileIndex = nProfileIndexSelected;
            frmSplash_WifiSurveyor.IncrementProgressBar();

            ProfileSettings.ApplyProfileSettings((ScanProfile)XmlData.PreconfiguredProfiles[nProfileIndexSelected], false);
            // The selection is set again after the profile is applied, so the combobox ends on the
            // chosen index whatever ApplyProfileSettings did to it.
            tscboPreconfiguredProfiles.SelectedIndex = nProfileIndexSelected;
            frmSplash_WifiSurveyor.IncrementProgressBar();
            // Recomputed only after the profile's settings are in place, so it works from the
            // loaded range.
            ScanSettings.UpdateResolutionRelatedSettings();

            frmSplash_WifiSurveyor.IncrementProgressBar();
            // The RBW handler is called directly with null sender and args to bring the RBW
            // controls in line with the current radio buttons. The handler must therefore tolerate
            // nulls.
            rdoRbwXXXX_CheckedChanged(null, null);
            DaqCharts.Init();
        }
        /// <summary>
        /// Rebuilds DataGlobals.SelectedPages from the current navigator pages. Flags are laid out
        /// as follows: 0 is spectrum analysis, 1-4 and 6-11 are its lower pages, 12 is network
        /// discovery, 13-19 are its sub-pages and 20 is logging. Index 5 is not set here. Selecting
        /// logging stops both the spectrum scan and network discovery; spectrum analysis stops
        /// network discovery; network discovery stops the spectrum scan. A chart redraw is then
        /// posted.
        /// </summary>
        public void UpdateSelectedPages()
        {
            // SelectedPages must hold at least 50 entries. All of them are cleared first so that
            // only the pages showing now end up true.
            for (int idx = 0; idx < 50; idx++)
            {
                DataGlobals.SelectedPages[idx] = false;
            }

            if (navMain.SelectedPage == pageLogging)
            {
                // Logging : shutsdown all others
                btnStopScan_MouseUp(null, null);
                // The stop handlers are called directly with null arguments, the same as a user
                // click, before the logging flag is raised.
                mnuStopNetDiscovery_Click(null, null);
                DataGlobals.SelectedPages[20] = true;
            }
            else if (navMain.SelectedPage == pageSpectrumAnalysis)
            {
                // Entering spectrum analysis stops network discovery but leaves a running spectrum
                // scan alone.
                mnuStopNetDiscovery_Click(null, null);
                DataGlobals.SelectedPages[0] = true;
                if (navLower.SelectedPage == pageWaterfall)
                {
                    DataGlobals.SelectedPages[1] = true;
                }
                else if (navLower.SelectedPage == pageTopographic)
                {
                    DataGlobals.SelectedPages[2] = true;
                }
                else if (navLower.SelectedPage == pageDelta)
                {
                    DataGlobals.SelectedPages[3] = true;
                }
                else if (navLower.SelectedPage == pageThreshold)
                {
                    DataGlobals.SelectedPages[4] = true;
                }
                else if (navLower.SelectedPage == pageChannelHeatmap)
                {
                    DataGlobals.SelectedPages[6] = true;
                }
                else if (navLower.SelectedPage == pageChannelSpectrogram)
                {
                    DataGlobals.SelectedPages[7] = true;
                }
                else if (navLower.SelectedPage == pageChannelDensity)
                {
                    DataGlobals.SelectedPages[8] = true;
                }
                else if (navLower.SelectedPage == pageChannelTimecourse)
                {
                    DataGlobals.SelectedPages[9] = true;
                }
                else if (navLower.SelectedPage == pageChannelPiechart)
                {
                    DataGlobals.SelectedPages[10] = true;
                }
                else if (navLower.SelectedPage == pageChannelDeltas)
                {
                    DataGlobals.SelectedPages[11] = true;
                }                
            }

            // This is a separate if rather than else-if, but navMain has only one selected page,
            // so at most one of the three main branches sets flags.
            if (navMain.SelectedPage == pageNetDiscovery)
            {
                // Network discovery and the spectrum scan do not run together, so the scan is
                // stopped before flag 12 is raised.
                btnStopScan_MouseUp(null, null);
                DataGlobals.SelectedPages[12] = true;
                if (navWifiScanning.SelectedPage == pageBssidTimecourses)
                {
                    DataGlobals.SelectedPages[13] = true;
                }
                else if (navWifiScanning.SelectedPage == pageBssidDifferentials)
                {
                    DataGlobals.SelectedPages[14] = true;
                }
                else if (navWifiScanning.SelectedPage == pageBssidChannelUsage)
                {
                    DataGlobals.SelectedPages[15] = true;
                }
                else if (navWifiScanning.SelectedPage == pageBssidChannelTimecourse)
                {
                    DataGlobals.SelectedPages[16] = true;
                }
                else if (navWifiScanning.SelectedPage == pageBssidChannelHeatmap)
                {
                    DataGlobals.SelectedPages[17] = true;
                }
                else if (navWifiScanning.SelectedPage == pageBssidChannelSpectrogram)
                {
                    DataGlobals.SelectedPages[18] = true;
                }
                else if (navWifiScanning.SelectedPage == pageBssidParabolas)
                {
                    DataGlobals.SelectedPages[19] = true;
                }                
            }
            // Post queues the redraw on the UI synchronization context, so it runs after this
            // method returns and sees the flags that were just written.
            DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(DaqWorkerThread.UpdateGui_DisplayCharts), null);
        }
        /// <summary>
        /// Switches the UI to a scan mode. In every listed mode all three main tabs are made
        /// visible and navMain is moved to the mode's tab. Only SpectrumAnalysis refreshes the
        /// selected-page flags and selects the Controls page, and it enables only the export
        /// button, leaving the report and trace buttons as they were. The other two modes disable
        /// the export, report and trace buttons. An unlisted mode updates only the start and stop
        /// states. Suspend and Resume batch the layout work.
        /// </summary>
        public void SetControlStates_ScanMode(ScanMode eScanMode)
        {
            this.SuspendLayout();
            // Start and stop enabling follows IpcDevices.IsDaqActivated, so a mode switch during
            // an active DAQ keeps the settings locked.
            SetControlStates(IpcDevices.IsDaqActivated);            // Update display start/stop button controls
            switch (eScanMode)
            {
                case ScanMode.SpectrumAnalysis:
                    // Set all main tabs visible
                    pageSpectrumAnalysis.Visible = true;
                    pageNetDiscovery.Visible = true;
                    pageLogging.Visible = true;

                    // Go to the spectrum analysis tab
                    navMain.SelectedPage = pageSpectrumAnalysis;
                    // With spectrum analysis selected, this stops network discovery and flags page
                    // 0 plus whichever lower page is showing.
                    UpdateSelectedPages();

                    // Select Controls
                    navControls.SelectedPage = pageControls;

                    mnuWifiScanning.Visible = false;
                    btnExportLastTrace.Enabled = true;

                    break;

                case ScanMode.NetDiscovery:
                    // Set all main tabs visible
                    pageSpectrumAnalysis.Visible = true;
                    pageNetDiscovery.Visible = true;
                    pageLogging.Visible = true;

                    // Go to the network discovery tab
                    navMain.SelectedPage = pageNetDiscovery;

                    // The Wi-Fi scanning menu is shown only in NetDiscovery mode; the other two
                    // modes hide it.
                    mnuWifiScanning.Visible = true;
                    btnExportLastTrace.Enabled = false;
                    btnCreateReport.Enabled = false;
                    btnOpenReport.Enabled = false;
                    btnReferenceTrace.Enabled = false;
                    btnCompareTraces.Enabled = false;

                    break;

                case ScanMode.Logging:
                    // Set all main tabs visible
                    pageSpectrumAnalysis.Visible = true;
                    pageNetDiscovery.Visible = true;
                    pageLogging.Visible = true;

                    // Go to the logging tab
                    navMain.SelectedPage = pageLogging;

                    mnuWifiScanning.Visible = false;
                    btnExportLastTrace.Enabled = false;
                    btnCreateReport.Enabled = false;
                    btnOpenReport.Enabled = false;
                    btnReferenceTrace.Enabled = false;
                    btnCompareTraces.Enabled = false;

                    break;
            }
            this.ResumeLayout();
        }
        /// <summary>
        /// Labels the 13 channel checkboxes from IsmBand's current mode. ISM_24X gives channels 1
        /// to 13; ISM_5X gives 36 to 64 in steps of 4 and then 149 to 165 in steps of 4.
        /// </summary>
        public void SetSelectedChannelLabels()
        {
            // Apply the selected external calculator values to the UI form 
            switch (IsmBand.Instance.CurrentIsmMode)
            {
                case IsmMode.ISM_24X:
                    chkChanID_0.Text = "Channel 1";
                    chkChanID_1.Text = "Channel 2";
                    chkChanID_2.Text = "Channel 3";
                    chkChanID_3.Text = "Channel 4";
                    chkChanID_4.Text = "Channel 5";
                    chkChanID_5.Text = "Channel 6";
                    chkChanID_6.Text = "Channel 7";
                    chkChanID_7.Text = "Channel 8";
                    chkChanID_8.Text = "Channel 9";
                    chkChanID_9.Text = "Channel 10";
                    chkChanID_10.Text = "Channel 11";
                    chkChanID_11.Text = "Channel 12";
                    chkChanID_12.Text = "Channel 13";
                    break;
                case IsmMode.ISM_5X:
                    chkChanID_0.Text = "Channel 36";
                    chkChanID_1.Text = "Channel 40";
                    chkChanID_2.Text = "Channel 44";
                    chkChanID_3.Text = "Channel 48";
                    chkChanID_4.Text = "Channel 52";
                    chkChanID_5.Text = "Channel 56";
                    chkChanID_6.Text = "Channel 60";
                    chkChanID_7.Text = "Channel 64";
                    chkChanID_8.Text = "Channel 149";
                    chkChanID_9.Text = "Channel 153";
                    chkChanID_10.Text = "Channel 157";
                    chkChanID_11.Text = "Channel 161";
                    chkChanID_12.Text = "Channel 165";
                    break;
                // Any other mode is forced to ISM_24X in the shared IsmBand instance, so calling
                // this method can change global band state as well as the labels.
                default:
                    IsmBand.Instance.CurrentIsmMode = IsmMode.ISM_24X;
                    chkChanID_0.Text = "Channel 1";
                    chkChanID_1.Text = "Channel 2";
                    chkChanID_2.Text = "Channel 3";
                    chkChanID_3.Text = "Channel 4";
                    chkChanID_4.Text = "Channel 5";
                    chkChanID_5.Text = "Channel 6";
                    chkChanID_6.Text = "Channel 7";
                    chkChanID_7.Text = "Channel 8";
                    chkChanID_8.Text = "Channel 9";
                    chkChanID_9.Text = "Channel 10";
                    chkChanID_10.Text = "Channel 11";
                    chkChanID_11.Text = "Channel 12";
                    chkChanID_12.Text = "Channel 13";
                    break;
            }
        }
        /// <summary>
        /// Locks or unlocks the control panel for the scanning or stopped state. It returns
        /// immediately while the form is closing. When scanning, the settings groups, profile
        /// picker and start buttons are disabled and the stop buttons are enabled. When stopped,
        /// the start and stop buttons swap back, RBW access depends on the device type, and the
        /// scan progress display is cleared. Any exception is logged and shown, and it leaves
        /// whatever controls were already changed in their new state.
        /// </summary>
        public void SetControlStates(bool bIsScanning)
        {
            if (DeviceProps.IsFormClosing)
            {
                return;
            }

            try
            {
                if (bIsScanning)
                {
                    cboUserSelectedRBW.Enabled = false;
                    grpRbw.Enabled = false;
                    grpScanSettings.Enabled = false;
                    grpScaleSettings.Enabled = false;
                    btnStartScan.Enabled = false;
                    btnStartScan4.Enabled = false;
                    btnStopScan.Enabled = true;
                    btnStopScan4.Enabled = true;
                    tscboPreconfiguredProfiles.Enabled = false;
                    // While scanning, network discovery is disabled whichever page is showing. The
                    // branches below also disable the pages that sit beside the spectrum or
                    // logging page.
                    pageNetDiscovery.Enabled = false;
                    if (navMain.SelectedPage == pageSpectrumAnalysis)
                    {
                        pageNetDiscovery.Enabled = false;
                        pageLogging.Enabled = false;
                    }
                    else if (navMain.SelectedPage == pageLogging)
                    {
                        pageSpectrumAnalysis.Enabled = false;
                        pageNetDiscovery.Enabled = false;
                    }
                    OurCharts.GetFullSpectrum.Visible = true;
                    OurCharts.GetCompareTraces.Visible = false;
                }
                else  // Stopped
                {
                    // RtlSdr keeps the RBW combobox disabled after a stop. DEVICE_SWEPT and
                    // DEVICE_NETWORKANALYZER leave both RBW controls as they were, so only
                    // RFExplorer and DEVICE_RFEGEN get grpRbw back.
                    switch (Device.OurDeviceType)
                    {
                        case DeviceType.RtlSdr:
                            cboUserSelectedRBW.Enabled = false;
                            break;
                        case DeviceType.RFExplorer:
                        case DeviceType.DEVICE_RFEGEN:
                            cboUserSelectedRBW.Enabled = true;
                            grpRbw.Enabled = true;
                            break;
                        case DeviceType.DEVICE_SWEPT:
                            break;
                        case DeviceType.DEVICE_NETWORKANALYZER:
                            break;
                    }
                    btnStartScan.Enabled = true;
                    btnStartScan4.Enabled = true;
                    btnStopScan.Enabled = false;
                    btnStopScan4.Enabled = false;
                    if (navMain.SelectedPage == pageSpectrumAnalysis)
                    {
                        pageNetDiscovery.Enabled = true;
                        pageLogging.Enabled = true;
                    }
                    else if (navMain.SelectedPage == pageNetDiscovery)
                    {
                        pageSpectrumAnalysis.Enabled = true;
                        pageLogging.Enabled = true;
                    }
                    else if (navMain.SelectedPage == pageLogging)
                    {
                        pageSpectrumAnalysis.Enabled = true;
                        pageNetDiscovery.Enabled = true;
                    }
                    // In monitored frequencies or monitored bands mode, the scan and scale
                    // settings and the profile picker stay disabled even after a stop.
                    if ((!DataGlobals.MonitoredFrequenciesMode) && (!DataGlobals.MonitoredBandsMode))
                    {
                        grpScanSettings.Enabled = true;
                        grpScaleSettings.Enabled = true;
                        tscboPreconfiguredProfiles.Enabled = true;
                    }

                    // Redraws the whitespace threshold annotation on the full spectrum chart once
                    // the scan has stopped.
                    OurCharts.GetFullSpectrum.TheChart.UpdateWhitespaceThresholdAnnotation(true);

                    // Now wipe out the scanning and scan rate info
                    lblScanning.Text = "Scanning:";
                    // Refresh repaints the label and progress bars immediately instead of waiting
                    // for the next paint message.
                    lblScanning.Refresh();
                    progressScanning.Value = 0;
                    progressScanning.Refresh();
                    progressScanning4.Value = 0;
                    progressScanning4.Refresh();
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                KryptonMessageBox.Show("Exception: Probably caused by exiting app while DAQ is still running...\n" + ex.Message, "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// Handles an accept from the start or end frequency calculator. The start value is rounded
        /// down and the end value rounded up, so the range can only widen; for example, 2400.7 to
        /// 2483.2 becomes 2400 to 2484. The rounded value times BYTE_ALLIGNED (1000000) goes to
        /// ScanSettings.AdjustFrequencyParameters. If that is rejected or the matching text box is
        /// empty, the calculator is restored and the method returns. On success, the text boxes,
        /// RBW, charts and resolution settings are refreshed.
        /// </summary>
        private void calcXXXXX_AcceptOccured(object sender)
        {
            const int BYTE_ALLIGNED = 1000000;
            bool bValid = false;

            try
            {
                btnStartScan.Enabled = false;
                if (sender.Equals(calcStartFreq2))
                {
                    AppMainForm.HasUserChangedFrequencies = true; //e.Sender. "DeviceCalculatorBox" gives a false positive, because it is always invoked on boot.
                    calcStartFreq2.Value = Math.Floor(calcStartFreq2.Value);
                    // Index 0 is selected only when the profile combobox has items, because an
                    // empty combobox would throw on assignment.
                    if (GetCboPreconfiguredProfiles.Items.Count > 0)    // Test to see if the combobox is populated, because it may not be populated yet if the user is on the Logging page
                    {
                        GetCboPreconfiguredProfiles.SelectedIndex = 0;
                    }
                    m_eFreqParamChanged = FreqParam.Start;
                    // For example, a start value of 2400 is passed as 2400 * 1000000 = 2400000000.
                    bValid = ScanSettings.AdjustFrequencyParameters(m_eFreqParamChanged, Convert.ToDecimal(calcStartFreq2.Value) * BYTE_ALLIGNED);
                    if (!bValid || GetNumtxtStartFreq.Text.Length == 0)
                    {
                        calcStartFreq2.RestorePreviousValue();
                        GetNumtxtStartFreq.Text = calcStartFreq2.OurPreviousValue.ToString();    // Warning.   If the AdjustFrequencyParameters code CHANGES the value, this will be incorrect.  See SetFrequencies() as evidence of this.
                        return;
                    }
                }
                else if (sender.Equals(calcEndFreq2))
                {
                    AppMainForm.HasUserChangedFrequencies = true; //e.Sender. "DeviceCalculatorBox" gives a false positive, because it is always invoked on boot.
                    calcEndFreq2.Value = Math.Ceiling(calcEndFreq2.Value);
                    if (GetCboPreconfiguredProfiles.Items.Count > 0)    // Test to see if the combobox is populated, because it may not be populated yet if the user is on the Logging page
                    {
                        GetCboPreconfiguredProfiles.SelectedIndex = 0;
                    }
                    m_eFreqParamChanged = FreqParam.End;
                    bValid = ScanSettings.AdjustFrequencyParameters(m_eFreqParamChanged, Convert.ToDecimal(calcEndFreq2.Value) * BYTE_ALLIGNED);
                    if (!bValid || GetNumtxtEndFreq.Text.Length == 0)
                    {
                        calcEndFreq2.RestorePreviousValue();
                        GetNumtxtEndFreq.Text = calcEndFreq2.OurPreviousValue.ToString();    // Warning.   If the AdjustFrequencyParameters code CHANGES the value, this will be incorrect.  See SetFrequencies() as an evidence of this.
                        return;
                    }
                }
                else
                {
                    // Any other sender fails the assert. bValid stays false and the check below
                    // does not match, so only the finally block runs.
                    Trace.Assert(false);
                }
                if ((sender.Equals(calcStartFreq2)) || (sender.Equals(calcEndFreq2)))
                {
                    if (bValid)
                    {
                        // Both text boxes are rewritten from the m_decNew fields, even when only
                        // one edge was edited.
                        GetNumtxtStartFreq.Text = m_decNewStartFreq.ToString();
                        GetNumtxtEndFreq.Text = m_decNewEndFreq.ToString();
                    }

                    // The order is RBW reset, then chart clearing, then resolution recalculation
                    // for the new range, then a repaint.
                    ResetRbwToDefaultValue(true);
                    OurCharts.ResetAllCharts();
                    ScanSettings.UpdateResolutionRelatedSettings();
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            finally
            {
                // This runs on every path, including the early returns and a caught exception, so
                // the start button is re-enabled and the reference trace point count is zeroed
                // each time.
                btnStartScan.Enabled = true;
                TraceFiles.Count_DataPoints_ReferenceTrace = 0;
            }
        }
        /// <summary>
        /// Starts a scan. It checks the connection once more after 4 seconds, then sets the step
        /// size from the RBW controls. Only RFExplorer and DEVICE_RFEGEN get past the first device
        /// switch. It reads the trace range, checks it against the RBW through the subscan count,
        /// and builds and publishes the session parameters. It then clears the accumulators,
        /// charts, bucket results and channel data, unpauses charting and locks the controls.
        /// Activating the DAQ with DEVICE_LOCK comes last.
        /// </summary>
        public void btnStartScan_MouseUp(object sender, MouseEventArgs e)
        {
            Int64 nStartFreqHZ = 0;
            Int64 nEndFreqHZ = 0;
            int nFirstStepFreqKHZ = 0;
            int nFinalStepFreqKHZ = 0;
            int nStepSizeHZ = 0;

            // The RBW index is read before the connection check and is used only in the
            // non-default RBW branch.
            int nIndex = RBW_GetSelectedIndex();
            
            if (IpcDevices.IsConnected() == false)
            {
                // This runs on the UI thread, so the form does not respond during the 4 second
                // wait.
                Thread.Sleep(4000);                           // Give the DAQ thread time to connect before issuing error messages
                if (IpcDevices.IsConnected() == false)
                {
                    Trace.WriteLine(String.Format("Error: {0} -- NOT_CONNECTED", 100 ));
                    CrossThreadMethods.ShutdownRFExplorer(ShutdownType.NOT_CONNECTED_100);
                    return;
                }
            }
            switch (Device.OurDeviceType)
            {
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RFEGEN:

                    if (rdoRbwDefault.Checked)
                    {
                        IpcDevices.UseAutoStepSize = true;
                        IpcDevices.StepSizeHZ = IpcDevices.GetDefaultStepSizeHZ();
                    }
                    else
                    {
                        IpcDevices.UseAutoStepSize = false;		// Step size will be obtained from the combo box.

                        // The combobox index is shifted down by one for the step size table, and
                        // anything below 1 is clamped to 1. For example, index 3 reads entry 2,
                        // while index 0 or -1 reads entry 0.
                        if (nIndex < 1)
                        {
                            nIndex = 1;
                        }
                        IpcDevices.StepSizeHZ = IpcDevices.GetStepSizeHzFromIndex(nIndex - 1);
                    }
                    break;
                    
                default:
                // All other devices are immediately not supported
                return;
            }

            // Results are cleared before ScansPerMinute is shown below and again once the session
            // parameters are built.
            ScanResults.Reset();

            switch (DeviceProps.OurScanMode)
            {
                case ScanMode.SpectrumAnalysis:
                case ScanMode.Logging:
                    nStartFreqHZ = (Int64)DataGlobals.SpectrumTrace_StartFrequency;
                    nEndFreqHZ = (Int64)DataGlobals.SpectrumTrace_EndFrequency;

                    // Failing here aborts the start. The step size and the results reset above
                    // stay in effect.
                    if (!AdjustStepSize())
                    {
                        return;
                    }

                    if (DeviceProps.OurScanMode == ScanMode.Logging)
                    {
                        // Logging mode writes the rate to the lblScanRate4_copy label and spectrum
                        // analysis to lblScanRate_copy. Each label is updated only when it is not
                        // null.
                        if (null != m_MainForm.lblScanRate4_copy)
                        {
                            m_MainForm.lblScanRate4_copy.Text = ScanResults.ScansPerMinute().ToString() + " / min";
                            m_MainForm.lblScanRate4_copy.Refresh();
                        }
                    }
                    else
                    {
                        if (null != m_MainForm.lblScanRate_copy)
                        {
                            m_MainForm.lblScanRate_copy.Text = ScanResults.ScansPerMinute().ToString() + " / min";
                            m_MainForm.lblScanRate_copy.Refresh();
                        }
                    }
                    break;

                // NetDiscovery fails the assert and, unlike the default case, breaks instead of
                // returning.
                case ScanMode.NetDiscovery:
                Trace.Assert(false);
                break;

                default:
                    Trace.Assert(false);
                    return;
            }

            switch (Device.OurDeviceType)
            {
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RFEGEN:

                    // A result of -1 means the range is too large for the step size, 0 means it is
                    // too small, and any positive count lets the start continue.
                    int nRequiredSubscans = RFESubscan.CalculateRequiredSubscans(nStartFreqHZ, nEndFreqHZ, IpcDevices.StepSizeHZ);

                    if (nRequiredSubscans != -1)
                    {
                        if (nRequiredSubscans == 0)
                        {
                            KryptonMessageBox.Show("The frequency range is too small compared to the resolution bandwidth (RBW).  Please increase the frequency range or decrease the RBW.", "Invalid Scan Parameters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        KryptonMessageBox.Show("The frequency range is too large relative to the resolution bandwidth (RBW).  Please decrease the frequency range or increase the RBW.", "Invalid Scan Parameters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
            }

            // The parameters are filled by reference from ScanSettings and published in Globals.
            // The same object is later passed to ResetThisSession.
            EvvaVel.DaqSessionParameters daqSessionParameters = new EvvaVel.DaqSessionParameters();
            ScanSettings.GetDaqSessionParameters( ref daqSessionParameters);
            Globals.DaqSessionParameters = daqSessionParameters;
            ScanResults.Reset();
            // FULL_AccumulatedCurrs_dBm must hold at least 14000 entries, and each one is reset to
            // the same low value before the session starts.
            for (int i = 0; i < 14000; i++)
            {
                DeviceProps.FULL_AccumulatedCurrs_dBm[i] = -99999;
            }

            CrossThreadMethods.StartTimestamp("");
            CrossThreadMethods.EndTimestamp("");
            CrossThreadMethods.CurrentTimestamp("");            
            OurCharts.ResetAllCharts();
            // Charting is unpaused only after the results and charts are cleared, so the first
            // redraw of the session starts from empty charts.
            DeviceProps.PauseCharting = false;                      // Start charting again now that the scan is prepared

            SetControlStates(true);
            this.Refresh();
            // All three charts are marked as starting a new DAQ session before acquisition is
            // activated.
            OurCharts.GetFullSpectrum.TheChart.NewDaqSession = true;
            OurCharts.GetHeatMap.TheChart.NewDaqSession = true;
            OurCharts.GetLoggingHeatMap.TheChart.NewDaqSession = true;

            DataGlobals.HasScanOfficiallyBegun = false;             // The latency timer doesn't officially start until after the bucket sorting runs once
            OurCharts.ResetRFExplorerBucketResults();             // Reset our bucket results so we can accumulate new values
            IsmBand.ResetChannelData();
            
            switch (Device.OurDeviceType)
            {                    
                case DeviceType.RtlSdr:
                    IpcDevices.StepSizeHZ = -1;                         // This -1 will cause the UI thread to obtain the dynamic step size based on the current Start/Stop frequency from the GUI so that 2436 steps are used consistently (in digital acquisition mode)
                    // Integer division by 1000000 truncates. For example, 2400000000 becomes 2400.
                    // The step size passed to nanrtl_StartDaqThread is the -1 assigned just above.
                    nFirstStepFreqKHZ = (int)(nStartFreqHZ / 1000000);
                    nFinalStepFreqKHZ = (int)(nEndFreqHZ / 1000000);
                    nStepSizeHZ = (int)(IpcDevices.StepSizeHZ);

                    switch (DeviceProps.OurScanMode)
                    {
                        case ScanMode.SpectrumAnalysis:
                        case ScanMode.Logging:
                                PInvoke_NanRtlLib.nanrtl_StartDaqThread(0, nFirstStepFreqKHZ, nFinalStepFreqKHZ, nStepSizeHZ, 40, 2, 0);
                            break;
                    }
                    break;

                case DeviceType.DEVICE_RFEGEN:
                case DeviceType.RFExplorer:
                    break;

                default:
                    return;
            }
                        
            // The session is reset with the parameters built above before DAQ activation is
            // requested. IsDaqActivated is set only after the request.
            IpcDevices.ResetThisSession(daqSessionParameters);
            IpcDevices.ActivateDaq(StateChangeRequest.DEVICE_LOCK);
            IpcDevices.IsDaqActivated = true;
        }

        /// <summary>
        /// Static entry point for stopping a scan from any thread. Off the UI thread, it queues
        /// itself with BeginInvoke and returns without waiting. On the UI thread, it runs the stop
        /// button handler on the main form instance, logging any exception and failing an assert.
        /// </summary>
        public static void StopScan()
        {
            if (DataGlobals.MainForm.InvokeRequired)
            {
                DataGlobals.MainForm.BeginInvoke(new Delegate_StopScan(StopScan), new object[] { });
                return;
            }
            try
            {
                ((frmMain) AppMainForm.m_MainForm).btnStopScan_MouseUp(null, null);
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
            }
        }
        /// <summary>
        /// Stops the active scan. It releases the DAQ lock and clears the activation flag first.
        /// For RtlSdr it tells the native library to stop and waits until scanning reports 0. It
        /// then prepares the final data with WasStopButtonPressed raised, posts progress and chart
        /// updates, pauses charting and restores the stopped control states.
        /// </summary>
        private void btnStopScan_MouseUp(object sender, MouseEventArgs e)
        {
            IpcDevices.ActivateDaq(StateChangeRequest.DEVICE_UNLOCKED);
            IpcDevices.IsDaqActivated = false;
            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    // Notify the native code through the PInvoke wrapper that the DAQ thread must stop.
                    PInvoke_NanRtlLib.nanrtl_StopDaqThread();

                    // Wait until the native scan has actually stopped
                    uint nState;
                    // Each poll sleeps one second first, so the wait is at least one second. The
                    // loop has no upper limit, and the UI thread is blocked until
                    // nanrtl_IsScanning returns 0.
                    do
                    {
                        Thread.Sleep(1000);
                        nState = PInvoke_NanRtlLib.nanrtl_IsScanning();
                    }
                    while(nState != 0);
                    break;
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RFEGEN:
                case DeviceType.DEVICE_SWEPT:
                case DeviceType.DEVICE_NETWORKANALYZER:
                    // Do nothing
                    break;
            }
            // Posts a progress bar reset with state 0; it runs on the UI context after this
            // handler returns.
            DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(DaqWorkerThread.UpdateGui_SubscanProgressBar), 0);
            // The flag is true only while PrepData runs here. The callbacks posted above and below
            // run later, after it has been set back to false.
            DataGlobals.WasStopButtonPressed = true;
            DaqWorkerThread.PrepData(DeviceProps.PerformSingleScan);
            DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(DaqWorkerThread.UpdateGui_DisplayCharts), null);
            DeviceProps.PauseCharting = true;
            // Called after charting is paused, so the controls are restored for the stopped state
            // of this scan.
            SetControlStates(false);
            DataGlobals.WasStopButtonPressed = false;
            this.Refresh();
        }
    }
}
