using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using XComponent;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using ComponentFactory.Krypton.Toolkit;
using RFExplorerCommunicator;
using EvvaVel;
using ChartsNAN;
using CalvaTro;
using DevicesNAN;
using GridNAN;
using ZensaVo;
using ControlsNAN;

namespace SoldaDor
{
    public partial class frmMain : AppMainForm
    {
        private static bool m_bIsNetworkDiscoveryPaused = true;
        private static OurCharts m_DaqCharts = null;
        public static Globals m_oGlobals = null;
        public static XmlData m_XmlData = null;
        public static CalvaTro.IsmBand m_IsmBand = null;
        private static bool m_bHideMaximaAndDeltaTracesByDefault = false;
        private static EvvaVel.IniFile s_oIniFile = null;
        private static bool s_bIsEngineRunning = false;
        private static bool s_bIsFirstTime_frmMain_Activated = true;
        private static bool s_bFormClosedAlreadyCalled = false;

        public delegate void Delegate_StopScan();

        #region Slider events

        /// <summary>
        /// This event fires only when the user releases the mouse.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void sliderXXXX_MouseUp(object sender, MouseEventArgs e)
        {
            // Just return if we do not have a valid instance of our main form:
            if (m_MainForm == null)
                return;

            // Unlike ValueChanged, this branch does the expensive work: it rebuilds the chart and
            // restarts a running scan. Dragging the slider therefore triggers it only once, on
            // release.
            if (sender.Equals(sliderManualScaling))
            {
                // So, we return the decimal value to our actual value here:
                int iValue = sliderManualScaling.Value;

                // Set this value for the main spectrum graph:
                ((BasicTracesRFX)OurCharts.GetFullSpectrum.TheChart).MaxYCoordinate = iValue;

                ((BasicTracesRFX)OurCharts.GetFullSpectrum.TheChart).NewDaqSession = false;   // If this is true then we'll get NaN values.  NOT sure why.

                // 140219 --> Need to update the white space threshold when we change the Min/Max values
                OurCharts.GetFullSpectrum.TheChart.UpdateWhitespaceThresholdAnnotation(true);

                // The Y maximum and the whitespace annotation are updated before the chart is
                // recreated, so the new chart is built with the new scale.
                OurCharts.GetFullSpectrum.CreateChart(SpectrumType.FullSpectrum, DataGlobals.FullPointsPerScan);
                // Refresh the main chart:
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui.FastRedrawEx_Pesgo), ((BasicTracesRFX)OurCharts.GetFullSpectrum.TheChart).m_pesgo);

                // If we are in the middle of monitoring then restart
                if (!DevicesNAN.DeviceProps.PauseCharting)
                {
                    // Stop the scan:
                    StopScan();

                    // Start another scan:
                    btnStartScan_MouseUp(null, null);

                    // Update the Global so any Session Logging will contain the updated values:
                    DaqSessionParameters daqSessionParameters = new DaqSessionParameters();

                    // Parameters are read only after the scan has restarted. The session log and
                    // the device reset below then carry the values in force for the new scan.
                    ScanSettings.GetDaqSessionParameters(ref daqSessionParameters);

                    // Session logging reads this global, so it must be replaced before the ROIs
                    // and devices are reset with the same parameters.
                    Globals.DaqSessionParameters = daqSessionParameters;

                    // Reset the ROIs:
                    OurCharts.ResetRFExplorerBucketResults();

                    // 140219 --> We need to reset all of them as well:
                    DevicesNAN.IpcDevices.ResetThisSession(daqSessionParameters);
                }
            }
            else if (sender.Equals(sliderHeatmap))
            {
                // Maps the slider onto 0..2, so the midpoint gives a factor of 1. For a range of
                // 0..100, a value of 75 gives 75 / 50 = 1.5. The text box multiplies by 50, so it
                // shows 75.
                float fScalingFactor = (float)(sliderHeatmap.Value - sliderHeatmap.Minimum) / ((sliderHeatmap.Maximum - sliderHeatmap.Minimum) / 2f);

                // Set this value globally:
                ((BasicHeatmapRFX)OurCharts.GetHeatMap.TheChart).HeatmapSliderScalingFactor = fScalingFactor;
                ((BasicHeatmapRFX)OurCharts.GetLoggingHeatMap.TheChart).HeatmapSliderScalingFactor = fScalingFactor;

                // Change the displayed value in the text box:
                txtHeatmapScalingFactor.Text = (fScalingFactor * 50).ToString();

                // So we need to update the Heatmap chart as this changes the underlying chart calculations:
                OurCharts.GetHeatMap.RefreshData();
                // Both heatmaps share one scaling factor. Each is refreshed so the live and
                // logging views stay consistent.
                OurCharts.GetLoggingHeatMap.RefreshData();

                // Refresh the heatmap chart:
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui.FastRedrawEx_Pesgo), ((BasicTracesRFX)OurCharts.GetHeatMap.TheChart).m_pesgo);
                // Redraws are posted to the UI context rather than run inline, so they queue
                // behind the current event.
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui.FastRedrawEx_Pesgo), ((BasicTracesRFX)OurCharts.GetLoggingHeatMap.TheChart).m_pesgo);
            }
            else if (sender.Equals(sliderWhiteSpaceThreshold))
            {
                // 140221 --> Do nothing...  we action this on Move NOT Mouse Up...
            }
        }

        /// <summary>
        /// This event fires whenever the slider value changes which will happen when the user clicks on one location,
        /// moves the mouse (hold down), moves the mouse (let go), or uses the scroll wheel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        public void sliderXXXX_ValueChanged(object sender, decimal value)
        {
            // Just return if we do not have a valid instance of our main form:
            if (m_MainForm == null)
                return;

            // This runs on every tick while dragging, so it only updates displayed values and the
            // cheap scaling factor. The chart rebuild waits for MouseUp.
            if (sender.Equals(sliderManualScaling))
            {
                // Get the actual value from the slider:
                int iValue = sliderManualScaling.Value;

                // Update the associated text box value - for GUI display:
                txtMaxYCoord.Text = iValue.ToString();
            }
            else if (sender.Equals(sliderHeatmap))
            {
                // So, decimal vs. float conversions are irritating.  I need to calculate a new scaling factor value...
                float fScalingFactor = (float)(sliderHeatmap.Value - sliderHeatmap.Minimum) / ((sliderHeatmap.Maximum - sliderHeatmap.Minimum) / 2f);

                // Set this value globally:
                ((BasicHeatmapRFX)OurCharts.GetHeatMap.TheChart).HeatmapSliderScalingFactor = fScalingFactor;
                ((BasicHeatmapRFX)OurCharts.GetLoggingHeatMap.TheChart).HeatmapSliderScalingFactor = fScalingFactor;

                // Change the displayed value in the text box
                txtHeatmapScalingFactor.Text = (fScalingFactor * 50).ToString();
            }
            else if (sender.Equals(sliderWhiteSpaceThreshold))
            {
                // Set the threshold communicated to the Full Spectrum chart:
                DataGlobals.WhiteSpaceThreshold = sliderWhiteSpaceThreshold.Value;

                // The whitespace threshold is applied live on every value change; MouseUp
                // deliberately ignores this slider.
                txtWhiteSpaceThreshold.Text = (sender as XComponent.SliderBar.MACTrackBar).Value.ToString();

                // Redraw the main chart with the updated analysis:
                OurCharts.GetFullSpectrum.TheChart.UpdateWhitespaceThresholdAnnotation(true);
            }
        }

        #endregion
        #region ToolStrip Event Handling

        /// <summary>
        /// Scan results are reset even when the same profile is reselected, before the index
        /// comparison below.
        /// </summary>
        private void tscboPreconfiguredProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetScanResults();

            if (sender.Equals(tscboPreconfiguredProfiles))
            {
                int iCurrentSelectedIndex = ((ToolStripComboBox)sender).SelectedIndex;

                // Set the current mode:
                switch (iCurrentSelectedIndex)
                {
                    // Index 0 is the 2.4 GHz profile and index 1 is the 5 GHz profile. Any other
                    // index falls back to 2.4 GHz and returns before any profile is applied.
                    case 0:
                        IsmBand.Instance.CurrentIsmMode = IsmMode.ISM_24X;
                        break;
                    case 1:
                        IsmBand.Instance.CurrentIsmMode = IsmMode.ISM_5X;
                        break;

                    default:
                        IsmBand.Instance.CurrentIsmMode = IsmMode.ISM_24X;
                        return;
                }

                // Only take action if the profile actually changed.
                if (iCurrentSelectedIndex == PreviousSelectedProfileIndex)
                    return;

                // The selected index also indexes XmlData.PreconfiguredProfiles, so the combo box
                // order must match the profile list order.
                ProfileSettings.ApplyProfileSettings((ScanProfile)XmlData.PreconfiguredProfiles[iCurrentSelectedIndex], false);

                // This is recorded only after a successful apply, so reselecting the same profile
                // does not reapply it or rebuild the charts.
                PreviousSelectedProfileIndex = iCurrentSelectedIndex;

                // Recreate the charts and update ROI:
                OurCharts.ResetWifiCharts();

                // Update the selected channels according to the mode:
                SetSelectedChannelLabels();

                // Update the GUI to reflect these settings, as some of them like scanning trace line visibility need to be changed
                // This was be done in the Panel's constructor but not when the settings are loaded from XML file
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(DaqWorkerThread.UpdateGui_DisplayCharts), null);
            }
        }

        #endregion
        #region Channel Events

        /// <summary>
        /// All selections are cleared first and then rebuilt from the 13 check boxes, so a box that
        /// is unchecked leaves its channel cleared. Indexes from 13 up to COUNT_WIFICHANNELS_24X_5X
        /// are always left false.
        /// </summary>
        private void chkChanID_XXXX_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < IsmBand.COUNT_WIFICHANNELS_24X_5X; i++)
                IsmBand.IsChannelIndexSelected[i] = false;

            if (chkChanID_0.Checked) IsmBand.IsChannelIndexSelected[0] = true;
            if (chkChanID_1.Checked) IsmBand.IsChannelIndexSelected[1] = true;
            if (chkChanID_2.Checked) IsmBand.IsChannelIndexSelected[2] = true;
            if (chkChanID_3.Checked) IsmBand.IsChannelIndexSelected[3] = true;
            if (chkChanID_4.Checked) IsmBand.IsChannelIndexSelected[4] = true;
            if (chkChanID_5.Checked) IsmBand.IsChannelIndexSelected[5] = true;
            if (chkChanID_6.Checked) IsmBand.IsChannelIndexSelected[6] = true;
            if (chkChanID_7.Checked) IsmBand.IsChannelIndexSelected[7] = true;
            if (chkChanID_8.Checked) IsmBand.IsChannelIndexSelected[8] = true;
            if (chkChanID_9.Checked) IsmBand.IsChannelIndexSelected[9] = true;
            if (chkChanID_10.Checked) IsmBand.IsChannelIndexSelected[10] = true;
            if (chkChanID_11.Checked) IsmBand.IsChannelIndexSelected[11] = true;
            if (chkChanID_12.Checked) IsmBand.IsChannelIndexSelected[12] = true;

            // Line styles are recomputed only when the timecourse chart is visible.
            if (OurCharts.GetChannelTimecourse.Visible)
            {
                OurCharts.GetChannelTimecourse.TheChart.UpdateLineStyles();
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui.FastRedrawEx_Pego), OurCharts.GetChannelTimecourse.TheChart);
            }
        }
        #endregion
        #region RBW Events

        private void ResetScanResults()
        {
            ScanResults.Reset();

            if (m_MainForm.lblScanRate_copy != null)
            {
                m_MainForm.lblScanRate_copy.Text = ScanResults.ScansPerMinute().ToString() + " / min";
                m_MainForm.lblScanRate_copy.Refresh();
            }
            if (m_MainForm.lblScanRate4_copy != null)
            {
                m_MainForm.lblScanRate4_copy.Text = ScanResults.ScansPerMinute().ToString() + " / min";
                m_MainForm.lblScanRate4_copy.Refresh();
            }
        }

        /// <summary>
        /// Turns auto step size back on and sets the combo box and radio button to default. When
        /// bSimulateChange is false, the CheckedChanged handler is not run, which avoids
        /// re-entering it from inside that handler.
        /// </summary>
        public void ResetRbwToDefaultValue(bool bSimulateChange)
        {
            IpcDevices.UseAutoStepSize = true;
            int iStepSizeHz = IpcDevices.GetDefaultStepSizeHZ();

            cboUserSelectedRBW.SelectedIndex = 0;
            IpcDevices.StepSizeHZ = iStepSizeHz;

            rdoRbwDefault.Checked = true;

            if (bSimulateChange)
                rdoRbwXXXX_CheckedChanged(null, null);
        }

        /// <summary>
        /// Snaps a requested RBW to the nearest preset when it is within the tolerance passed to
        /// Helpers.IsWithinRange. Any other value selects Default, and the method always returns
        /// true.
        /// </summary>
        bool RBW_AdjustSelectedIndex(int iRequestedRbwHZ)
        {
            int iTolerance = 10;

            if (Helpers.IsWithinRange(iRequestedRbwHZ, 10000, iTolerance))
            {
                // 10kHz
                rdoRbw10000Hz.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }
            else if (Helpers.IsWithinRange(iRequestedRbwHZ, 25000, iTolerance))
            {
                // 25kHz
                rdoRbw25000Hz.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }
            else if (Helpers.IsWithinRange(iRequestedRbwHZ, 50000, iTolerance))
            {
                // 50kHz
                rdoRbw50000Hz.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }
            else if (Helpers.IsWithinRange(iRequestedRbwHZ, 100000, iTolerance))
            {
                // 100kHz
                rdoRbw100000Hz.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }
            else if (Helpers.IsWithinRange(iRequestedRbwHZ, 250000, iTolerance))
            {
                // 250kHz
                rdoRbw250000Hz.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }
            else if (Helpers.IsWithinRange(iRequestedRbwHZ, 500000, iTolerance))
            {
                // 500kHz
                rdoRbw500000Hz.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }
            else if (Helpers.IsWithinRange(iRequestedRbwHZ, 1000000, iTolerance))
            {
                // 1000kHz
                rdoRbw1000000Hz.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }
            else
            {
                // going with defaults...
                rdoRbwDefault.Checked = true;
                rdoRbwXXXX_CheckedChanged(null, null);
            }

            return true;
        }

        /// <summary>
        /// The GUI index order runs Default=0, 1 MHz=1, and then down to 10 kHz=7. This order is
        /// not the same as the device step-size index; see the shift in rdoRbwXXXX_CheckedChanged.
        /// </summary>
        int RBW_GetSelectedIndex()
        {
            int iSelectedRbwHZIndex = 0;  // 0 = corresponds to default.

            // This function has all radio buttons related to RBW - I just added one event handler for all
            // so that if anyone clicks on any control then the RBW will be found correctly.  
            if (rdoRbwDefault.Checked)
                iSelectedRbwHZIndex = 0;
            else if (rdoRbw1000000Hz.Checked)
                iSelectedRbwHZIndex = 1;
            else if (rdoRbw500000Hz.Checked)
                iSelectedRbwHZIndex = 2;
            else if (rdoRbw250000Hz.Checked)
                iSelectedRbwHZIndex = 3;
            else if (rdoRbw100000Hz.Checked)
                iSelectedRbwHZIndex = 4;
            else if (rdoRbw50000Hz.Checked)
                iSelectedRbwHZIndex = 5;
            else if (rdoRbw25000Hz.Checked)
                iSelectedRbwHZIndex = 6;
            else if (rdoRbw10000Hz.Checked)
                iSelectedRbwHZIndex = 7;

            return (iSelectedRbwHZIndex);
        }

        /// <summary>
        /// This single handler serves every RBW radio button, and it is also called directly with
        /// null arguments. It only acts for RF Explorer and NRELINK device types and returns early
        /// for any other.
        /// </summary>
        private void rdoRbwXXXX_CheckedChanged(object sender, EventArgs e)
        {
            int iIndex = RBW_GetSelectedIndex();
            int iStepSizeHz = 1000000;

            // Reset scan results every time when RBW changes
            ResetScanResults();

            // Everything related to RBW is in this one function
            switch (DevicesNAN.Device.OurDeviceType)
            {
                case DeviceType.NRELINK:
                case DeviceType.RFExplorer:
                case DeviceType.TWO_RF_EXPLORER:
                    try
                    {
                        if (iIndex == 0)
                        {
                            IpcDevices.UseAutoStepSize = true;
                            iStepSizeHz = IpcDevices.GetDefaultStepSizeHZ();
                            IpcDevices.StepSizeHZ = iStepSizeHz;
                        }
                        else
                        {
                            IpcDevices.UseAutoStepSize = false;

                            // The Step Size index for HZ is not the same value as the GUI.  Both using 0 as default, but the GUI also
                            // has 1MHz (which is really the least smallest RBW step size) at index 1.  Therefore, we need to correct
                            // the GUI RBW selected index value to the underlying Step Size index value.  Therefore, since the underlying
                            // index does not have 1MHz, everything after iIndex 1 in the GUI choice needs to be shifted back by -1
                            if (iIndex < 1)
                                iIndex = 1;

                            // Convert the 'index' to actual RBW value...
                            iStepSizeHz = IpcDevices.GetStepSizeHzFromIndex(iIndex - 1);

                            // The selected RBW must give at least as many steps over the current frequency span
                            // as the device's frequency spectrum steps, otherwise it is too large.
                            int iDefaultFreqSpectrumSteps = DevicesNAN.DeviceProps.OurRfeCommunicator.FreqSpectrumSteps;
                            // Example: an 80 MHz span with a 1 MHz step gives 80 steps. If the
                            // device's FreqSpectrumSteps is larger than that, the RBW is rejected
                            // and reset to the default. The cast applies after the subtraction,
                            // not to the quotient.
                            if ((int)(CalvaTro.DataGlobals.SpectrumTrace_EndFrequency - CalvaTro.DataGlobals.SpectrumTrace_StartFrequency) / iStepSizeHz < iDefaultFreqSpectrumSteps)
                            {
                                KryptonMessageBox.Show("The RBW is too large for the current frequency span.  Try a smaller RBW or increase the frequency span.", "Invalid RBW", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // The default is restored here, and the default step size is the
                                // one written on the following line.
                                ResetRbwToDefaultValue(false);
                                iStepSizeHz = IpcDevices.GetDefaultStepSizeHZ();
                            }

                            // Set the STEP SIZE value so that it can flow through the RF Explorer hardware side...
                            IpcDevices.StepSizeHZ = (int)iStepSizeHz;
                        }
                    }
                    catch (Exception) { }
                    // Any exception from the device calls is swallowed. The max-hold resets below
                    // still run.
                    break;
                default:
                    return;
            }

            // Max-hold values gathered at the old step size are not comparable with the new one,
            // so they are cleared.
            DataGlobals.ResetMaxHoldSignalStrengths();
            DataGlobals.ResetRoiMaxHoldSignalStrengths();

            DevicesNAN.DeviceProps.Flag_RefreshSnapshot = true; // Force the snapshot to refresh now

            string sRBW;
            sRBW = "";

            sRBW = IpcDevices.StepSizeHZ.ToString();

            switch (DevicesNAN.Device.OurDeviceType)
            {
                case DeviceType.NRELINK:
                case DeviceType.RFExplorer:
                case DeviceType.TWO_RF_EXPLORER:
                    OurCharts.GetFullSpectrum.ChangeSubtitle("Step Size: " + sRBW + " Hz");
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Click, unlike CheckedChanged, fires only on user action. Charts and the reference trace
        /// count are reset only then.
        /// </summary>
        private void rdoRbwXXXX_Click(object sender, EventArgs e)
        {
            // Thlis is where we can actually update the user-visible settings that might change.

            DevicesNAN.TraceFiles.Count_DataPoints_ReferenceTrace = 0;

            OurCharts.ResetAllCharts();

            ScanSettings.UpdateResolutionRelatedSettings();

            // Required to refresh the notes overlays:
            this.Refresh();
        }
        #endregion

        /// <summary>
        /// Logging requires auto step size. The user must confirm before a manual RBW is discarded,
        /// and answering No aborts the start.
        /// </summary>
        private void btnStartScan4_MouseUp(object sender, MouseEventArgs e)
        {
            int iIndex = RBW_GetSelectedIndex();

            if (IpcDevices.UseAutoStepSize == false)
            {
                if (KryptonMessageBox.Show("The Resolution Bandwidth is changed to 'Default (Auto Select)' when Logging is enabled.  Do you wish to continue?", "RBW Changing to Default (Auto Select)", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    return;
                }
            }

            ResetRbwToDefaultValue(true);


            // Logging is initialised after the RBW reset, so it picks up the default StepSizeHZ
            // rather than the user's manual one.
            // A cancelled save dialog aborts the start, as the No answer above does.
            if (!TraceLogging.Init((long)DataGlobals.SpectrumTrace_StartFrequency, (long)DataGlobals.SpectrumTrace_EndFrequency, (int)IpcDevices.StepSizeHZ, TraceLogging.NBucketsPerScan))
            {
                return;
            }
            // Now start the scan
            btnStartScan_MouseUp(sender, e);
        }

        private void btnStopScan4_MouseUp(object sender, MouseEventArgs e)
        {
            btnStopScan_MouseUp(sender, e);
        }
    }
}
