/*
 * Moves user-interface work from scanning and device threads onto the main form's thread. That
 * work covers progress bars, chart redraws, timestamp and playback labels, playback button states,
 * shutdown messages and two combo-box index lookups. Each method checks whether a thread switch is
 * needed and queues or invokes itself on AppMainForm.m_MainForm, or on one label. On the UI thread
 * it reads global state such as Device.OurDeviceType, DataGlobals.ThisApp, the scan-mode flags and
 * SelectedPages to decide which controls and charts to touch. Labels and progress bars are set and
 * refreshed directly, while most chart redraws are handed to DataGlobals.OurMainUiContext.Post.
 * Exception handling differs per method: some log through DataGlobals, the lookups swallow errors,
 * and the label, playback and shutdown methods have no handler.
 */
using ChartsNAN;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using DevicesNAN;
using GridNAN;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using static CalvaTro.DataGlobals;

#pragma warning disable IDE0017,375

namespace SoldaDor
{
    /// <summary>
    /// Every public method here can be called from any thread. If it is not on the UI thread, it
    /// re-queues itself with BeginInvoke and returns at once, and the real work runs later on the
    /// UI thread. The two index lookups use Invoke instead, so they can return their result.
    /// </summary>
    public class CrossThreadMethods
    {
        /// <summary>
        /// Lock used only by ForceDrawCharts. It is held both while a background call queues the
        /// redraw and while the redraw runs on the UI thread, so queuing and drawing never run at
        /// the same time on different threads. C# locks are re-entrant for the owning thread, so a
        /// queued ForceDrawCharts pumped by Application.DoEvents inside the redraw can enter again
        /// on the UI thread without blocking.
        /// </summary>
        private static object s_lockObj = new object();
        #region UPDATE_SUBSCAN_PROGRESS_BAR_METHODS

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Stop the current scan
        /// </summary>
        public delegate void Delegate_StopScan();

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Reset the value of RBW
        /// </summary>
        public delegate void Delegate_ResetRbwToDefaultValue(bool bSimulateChange);

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Force the charts to redraw
        /// </summary>
        public delegate void Delegate_ForceDrawCharts();

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Find an index from a step size value (Hz)
        /// </summary>
        /// <param name="iStepSizeHz"></param>
        /// <param name="iIndex"></param>
        public delegate void Delegate_GetCboIndexFromStepSize(int iStepSizeHz, ref int iIndex);
        /// <summary>
        /// Maps a step size in Hz to a position in cboUserSelectedRBW_copy. Off the UI thread it
        /// blocks in Invoke until the UI thread has run this same method, then copies the result
        /// back. On the UI thread it scans the combo items for device types DR3021X3, DR3030X2 and
        /// DR4021X3. No match, another device type and a swallowed exception all yield 0, so the
        /// result is never -1. Example: if item 2 reads "300000" and iStepSizeHz is 300000, iIndex
        /// becomes 2.
        /// </summary>
        public static void GetCboIndexFromStepSize(int iStepSizeHz, ref int iIndex)
        {
            // Both paths start from "not found". The lookup on the UI thread replaces -1 with 0.
            iIndex = -1;

            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                // Invoke waits for the UI thread, and the ref result comes back in the argument
                // array.
                Object[] args = new Object[] { iStepSizeHz, iIndex };
                // Control.Invoke passes the array to the delegate by reflection, which writes the
                // ref parameter's final value back into args[1]. The local iIndex is not touched
                // by that call, so reading it instead would still give the -1 set above.
                AppMainForm.m_MainForm.Invoke(new Delegate_GetCboIndexFromStepSize(CrossThreadMethods.GetCboIndexFromStepSize), args);
                // The UI-thread run has already applied the 0 fallback, so the value copied here
                // is 0 or a found index.
                iIndex = (int)args[1];
            }
            else
            {
                //We're already in the UI thread, lets execute the code....

                try
                {
                    // Look up the index depending on device type
                    switch (Device.OurDeviceType)
                    {
                        case DeviceType.DR3021X3:
                        case DeviceType.DR3030X2:
                        case DeviceType.DR4021X3:
                            {
                                // -1 stands for the AUTO choice and maps straight to entry 0
                                // without scanning. This break leaves the whole switch, and the
                                // fallback below leaves 0 as it is.
                                if (iStepSizeHz == -1) // AUTO
                                {
                                    iIndex = 0;
                                    break;
                                }

                                // The scan starts at 1 because entry 0 is the one AUTO maps to.
                                // The first item whose text parses to iStepSizeHz wins, so
                                // repeated values resolve to the lowest index.
                                for (int iCbo = 1; iCbo < AppMainForm.m_MainForm.cboUserSelectedRBW_copy.Items.Count; iCbo++)
                                {
                                    string strStep = AppMainForm.m_MainForm.cboUserSelectedRBW_copy.Items[iCbo].ToString();
                                    int iStepValue = 58000;
                                    // TryParse sets iStepValue to 0 when the item text is not a
                                    // whole number, so such an item can match only a request of 0
                                    // Hz.
                                    int.TryParse(strStep, out iStepValue);

                                    if (iStepValue == iStepSizeHz)
                                    {
                                        iIndex = iCbo;
                                        break;
                                    }
                                }
                                break;
                            }
                        // No list is searched for this device type, so iIndex stays -1 and the
                        // fallback below turns it into 0.
                        case DeviceType.DR4035X2:
                            {
                                break;
                            }
                        // Device types not listed trip the assertion and then also fall back to 0.
                        default:
                            {
                                Trace.Assert(false);
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }

                // Shared fallback for every case above, including an exception swallowed by the
                // empty catch. Callers on this path always get a usable index, with 0 meaning the
                // first combo entry.
                if (-1 == iIndex)
                {
                    iIndex = 0;
                }
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Find an index from an IF gain value (dB)
        /// </summary>
        /// <param name="iIFGainIndex"></param>
        /// <param name="iIndex"></param>
        public delegate void Delegate_GetCboIndexFromIFGain(int iIFGainIndex, ref int iIndex);
        /// <summary>
        /// Follows the same pattern as GetCboIndexFromStepSize, but for cboUserSelectedIFGain_copy.
        /// The value to find arrives in iIFGainIndex and is compared with each item's text parsed
        /// as an integer. There is no AUTO value, and the scan starts at entry 0. No match, the
        /// DR4035X2 type, an unknown type and an exception all leave 0. Example: items "0", "8",
        /// "16" with iIFGainIndex 16 give iIndex 2, and with 5 they give 0.
        /// </summary>
        public static void GetCboIndexFromIFGain(int iIFGainIndex, ref int iIndex)
        {
            iIndex = -1;

            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                // Boxes both arguments. After Invoke returns, args[1] holds the index chosen on
                // the UI thread.
                Object[] args = new Object[] { iIFGainIndex, iIndex };
                AppMainForm.m_MainForm.Invoke(new Delegate_GetCboIndexFromIFGain(CrossThreadMethods.GetCboIndexFromIFGain), args);
                iIndex = (int)args[1];
            }
            else
            {
                //We're already in the UI thread, lets execute the code....
                try
                {
                    // Look up the index depending on device type
                    switch (Device.OurDeviceType)
                    {
                        case DeviceType.DR3021X3:
                        case DeviceType.DR3030X2:
                        case DeviceType.DR4021X3:
                            {
                                // Scans every item from 0. An item that does not parse counts as
                                // 0, so a request of 0 can match it. When values repeat, the first
                                // match wins.
                                for (int iCbo = 0; iCbo < AppMainForm.m_MainForm.cboUserSelectedIFGain_copy.Items.Count; iCbo++)
                                {
                                    string strIFGain = AppMainForm.m_MainForm.cboUserSelectedIFGain_copy.Items[iCbo].ToString();
                                    int iIFGainValue = 0;
                                    int.TryParse(strIFGain, out iIFGainValue);

                                    if (iIFGainValue == iIFGainIndex)
                                    {
                                        iIndex = iCbo;
                                        break;
                                    }
                                }
                                break;
                            }
                        case DeviceType.DR4035X2:
                            {
                                break;
                            }
                        default:
                            {
                                Trace.Assert(false);
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }

                // Turns not-found into the first entry so the caller never sees -1.
                if (-1 == iIndex)
                {
                    iIndex = 0;
                }
            }
        }

        #endregion//PROGRESS_BAR

        #region UPDATE_SUBSCAN_PROGRESS_BAR_METHODS

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION
        /// called by m_OurFullScanProcessor.DataReady
        /// Update the progress bar for scanning
        /// </summary>
        /// <param name="iPercent"></param>
        public delegate void Delegate_SubscanProgressBar(int iPercent);
        /// <summary>
        /// Pushes a 0–100 scan percentage to DataGlobals.Percent_ProgressScanning, to the scanning
        /// progress bar, to the extra bars some apps use and to the vertical progress line of the
        /// full-spectrum chart. Off the UI thread the call is queued and returns before any check.
        /// An out-of-range value is therefore dropped only later, on the UI thread, and the caller
        /// never learns of it.
        /// </summary>
        public static void SubscanProgressBar(int iPercent)
        {
            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                // BeginInvoke boxes iPercent as the single argument of the queued call, and the
                // caller does not wait for the bars to change.
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_SubscanProgressBar(CrossThreadMethods.SubscanProgressBar), iPercent);
            }
            else
            {
                // Every UI step below shares this one try, so a failure part-way leaves the
                // earlier updates in place and skips the later ones.
                try
                {
                    //We're already in the UI thread, lets execute the code....
                    if (iPercent < 0 || iPercent > 100)
                    {
                        // Values outside 0..100 are dropped without a log, leaving the global, the
                        // bars and the chart line as they were.
                        return;
                    }

                    // When IpcDevices.IsDaqActivated is false, every accepted value becomes 0. A
                    // call with 75 then stores 0 in the global, the bars and the chart line.
                    if (!DevicesNAN.IpcDevices.IsDaqActivated)
                    {
                        iPercent = 0;   // Avoid lag after sound beep has finished in Pass/Fail
                    }

                    // The global is written before any control, so it still updates when
                    // progressScanning_copy is null.
                    CalvaTro.DataGlobals.Percent_ProgressScanning = iPercent;
                    // Logged at DebugLevel.Four with the value after the DAQ adjustment.
                    CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Four, $"ProgressBar = {iPercent}%", false);

                    if (AppMainForm.m_MainForm.progressScanning_copy != null)
                    {
                        AppMainForm.m_MainForm.progressScanning_copy.Value = iPercent;
                        // The main bar is set to iPercent and then to one less. So 40 leaves it at
                        // 39, 100 leaves it at 99, and 0 leaves it at 0. The extra bars below get
                        // the unreduced value.
                        if (null != AppMainForm.m_MainForm.progressScanning_copy && 0 < iPercent) // Avoids double refresh if ==0 now, and in already in Refresh_Charts
                        {
                            AppMainForm.m_MainForm.progressScanning_copy.Value = iPercent - 1;
                        }

                        // Refresh paints right away instead of waiting for the next paint message.
                        AppMainForm.m_MainForm.progressScanning_copy.Refresh();

                        //Update progress bar in Transient VSWR if in that page
                        switch (ThisApp)
                        {
                            // ThisApp comes from the static import of DataGlobals. DR3030X2 and
                            // BSSIDCALCULATOR use only the main bar. MTI03036 also drives bars 2,
                            // 3 and 4, WifiSurveyor drives bar 4 and NRPZSPEAK drives bar 2.
                            case WhichAppIsRunning.DR3030X2:
                                break;
                            case WhichAppIsRunning.BSSIDCALCULATOR:
                                break;
                            case WhichAppIsRunning.MTI03036:
                                // These extra bars are written without a null check, so they must
                                // exist whenever this app is running.
                                AppMainForm.m_MainForm.progressScanning2_copy.Value = iPercent;
                                AppMainForm.m_MainForm.progressScanning2_copy.Refresh();
                                AppMainForm.m_MainForm.progressScanning3_copy.Value = iPercent;
                                AppMainForm.m_MainForm.progressScanning3_copy.Refresh();
                                AppMainForm.m_MainForm.progressScanning4_copy.Value = iPercent;
                                AppMainForm.m_MainForm.progressScanning4_copy.Refresh();
                                break;
                            case WhichAppIsRunning.WifiSurveyor:
                                AppMainForm.m_MainForm.progressScanning4_copy.Value = iPercent;
                                AppMainForm.m_MainForm.progressScanning4_copy.Refresh();
                                break;
                            case WhichAppIsRunning.NRPZSPEAK:
                                AppMainForm.m_MainForm.progressScanning2_copy.Value = iPercent;
                                AppMainForm.m_MainForm.progressScanning2_copy.Refresh();
                                break;
                            // An app not listed asserts and returns, which also skips the chart
                            // line update below.
                            default:
                                {
                                    Trace.Assert(false);
                                    return;
                                }
                        }
                    }

                    //Also update the position of the vertical progress line in the charts, if any
                    switch (Device.OurDeviceType)
                    {
                        // The spectrum chart line moves only for these three device types.
                        // DR4030X2 and DR4035X2 skip it, and other types assert. The chart is cast
                        // to BasicTracesRFX, so any other chart type there throws into the catch
                        // below.
                        case DeviceType.DR3021X3:
                        case DeviceType.DR3030X2:
                        case DeviceType.DR4021X3:
                            ((BasicTracesRFX)OurCharts.GetFullSpectrum.TheChart).CrossThreadMethod_UpdateVerticalTraceLine(iPercent);
                            break;
                        case DeviceType.DR4030X2:
                        case DeviceType.DR4035X2:
                            break;
                        default:
                            Trace.Assert(false);
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // Logs the location and the message, then asserts. The exception is not
                    // rethrown, and because the call was queued, the original caller has already
                    // returned.
                    DataGlobals.DbgView_PrintFileAndLineNumber();
                    DataGlobals.DbgView_Exception(exc.Message.ToString());
                    Trace.Assert(false);
                }
            }
        }

        #endregion//UPDATE_SUBSCAN_PROGRESS_BAR_METHODS

        #region UPDATE_WIFI_PROGRESS_BAR_METHODS

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION
        /// Update the progress bar for Wifi scanning
        /// </summary>
        /// <param name="iPercent"></param>
        public delegate void Delegate_WifiProgressBar(int iPercent);
        /// <summary>
        /// Sets progressWifi_copy to a 0–100 percentage, queuing itself when called off the UI
        /// thread. Values outside the range are ignored on the UI thread, and any exception is
        /// logged and asserted instead of rethrown.
        /// </summary>
        public static void WifiProgressBar(int iPercent)
        {
            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                // The caller does not wait for the bar to change.
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_WifiProgressBar(CrossThreadMethods.WifiProgressBar), iPercent);
            }
            else
            {
                try
                {
                    //We're already in the UI thread, lets execute the code....
                    if (iPercent < 0 || iPercent > 100)
                    {
                        // Values are dropped, not clamped: 101 leaves the bar where it was.
                        return;
                    }

                    CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Four, $"WiFi ProgressBar = {iPercent}%", false);
                    AppMainForm.m_MainForm.progressWifi_copy.Value = iPercent;
                    // Refresh paints the new level at once rather than on the next paint cycle.
                    AppMainForm.m_MainForm.progressWifi_copy.Refresh();
                }
                catch (Exception exc)
                {
                    DataGlobals.DbgView_PrintFileAndLineNumber();
                    DataGlobals.DbgView_Exception(exc.Message.ToString());
                    Trace.Assert(false);
                }
            }
        }

        #endregion//UPDATE_WIFI_PROGRESS_BAR_METHODS

        #region UPDATE_BLUETOOTH_PROGRESS_BAR_METHODS

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION
        /// Update the progress bar for Bluetooth radio scanning
        /// </summary>
        /// <param name="iPercent"></param>
        public delegate void Delegate_BluetoothProgressBar(int iPercent);
        /// <summary>
        /// Does the same steps as WifiProgressBar for progressBluetooth_copy: queue if needed,
        /// ignore values outside 0..100, log at DebugLevel.Four, set and refresh, and log and
        /// assert on failure.
        /// </summary>
        public static void BluetoothProgressBar(int iPercent)
        {
            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_BluetoothProgressBar(CrossThreadMethods.BluetoothProgressBar), iPercent);
            }
            else
            {
                try
                {
                    //We're already in the UI thread, lets execute the code....
                    if (iPercent < 0 || iPercent > 100)
                    {
                        // A value of -1 or 150 returns here without logging.
                        return;
                    }

                    CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Four, $"Bluetooth ProgressBar = {iPercent}%", false);
                    AppMainForm.m_MainForm.progressBluetooth_copy.Value = iPercent;
                    AppMainForm.m_MainForm.progressBluetooth_copy.Refresh();
                }
                catch (Exception exc)
                {
                    DataGlobals.DbgView_PrintFileAndLineNumber();
                    DataGlobals.DbgView_Exception(exc.Message.ToString());
                    Trace.Assert(false);
                }
            }
        }

        #endregion//UPDATE_BLUETOOTH_PROGRESS_BAR_METHODS

        /// <summary>
        /// Forwards a stop request to Delegate.StopScan on the UI thread. From another thread the
        /// request is only queued, so the stop has not happened yet when this returns.
        /// </summary>
        public static void StopScan()
        {
            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_StopScan(CrossThreadMethods.StopScan));
            }
            else
            {
                try
                {
                    // Any exception from the stop is logged and asserted here rather than passed
                    // back to the caller.
                    Delegate.StopScan();
                }
                catch (Exception exc)
                {
                    DataGlobals.DbgView_PrintFileAndLineNumber();
                    DataGlobals.DbgView_Exception(exc.Message.ToString());
                    Trace.Assert(false);
                }
            }
        }

        /// <summary>
        /// Queues or runs Delegate.ResetRbwToDefaultValue, passing bSimulateChange through
        /// unchanged. A failure is logged and asserted on the UI thread.
        /// </summary>
        public static void ResetRbwToDefaultValue(bool bSimulateChange)
        {
            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_ResetRbwToDefaultValue(CrossThreadMethods.ResetRbwToDefaultValue), bSimulateChange);
            }
            else
            {
                try
                {
                    Delegate.ResetRbwToDefaultValue(bSimulateChange);
                }
                catch (Exception exc)
                {
                    DataGlobals.DbgView_PrintFileAndLineNumber();
                    DataGlobals.DbgView_Exception(exc.Message.ToString());
                    Trace.Assert(false);
                }
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION
        /// Force the charts to redraw
        /// </summary>
        public static void ForceDrawCharts()
        {
            // The thread check and the whole redraw sit in one try, so an exception anywhere is
            // only logged. Unlike the progress and scan methods, this handler raises no assertion.
            try
            {
                // The flag is tested on the calling thread and again when the queued call runs. A
                // redraw queued just before closing began therefore still does nothing.
                if (CalvaTro.DataGlobals.IsFormClosing) // Exit immediatelly if form is being unloaded to unsubscribe from this event
                {
                    return;
                }
                if (AppMainForm.m_MainForm.InvokeRequired)
                {
                    // Queues itself and returns. The lock covers only the BeginInvoke, not the
                    // redraw that runs later.
                    lock (s_lockObj)
                    {
                        // If in another thread, execute this method in the main UI thread only
                        AppMainForm.m_MainForm.BeginInvoke(new Delegate_ForceDrawCharts(CrossThreadMethods.ForceDrawCharts));
                        return;
                    }
                }

                lock (s_lockObj)
                {
                    // Picks one of four branches in this order. Either monitored mode goes to the
                    // bar-chart branch at the end. Otherwise Logging scan mode is checked, then
                    // the BLEMAGICDRAG app, then the general chart pages. Logging therefore wins
                    // over the app check.
                    if (!CalvaTro.DataGlobals.MonitoredFrequenciesMode && !CalvaTro.DataGlobals.MonitoredBandsMode)
                    {
                        if (DevicesNAN.DeviceProps.OurScanMode == ScanMode.Logging)
                        {
                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_LOGHEAT])
                            {
                                // A chart is posted through OurMainUiContext rather than drawn
                                // here, and only when its page is selected in SelectedPages,
                                // indexed by the WhichCharts value.
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, ((BasicTracesRFX)OurCharts.GetLoggingHeatMap.TheChart).m_pesgo);
                            }

                            if (AppMainForm.m_MainForm.lblScanRate4_copy != null)
                            {
                                // The label shows the ScansPerMinute result followed by " / min",
                                // so 12 gives "12 / min".
                                AppMainForm.m_MainForm.lblScanRate4_copy.Text = ScanResults.ScansPerMinute() + " / min";
                                AppMainForm.m_MainForm.lblScanRate4_copy.Refresh();
                            }

                            if (AppMainForm.m_MainForm.lblLoggingElapsedTime_copy != null)
                            {
                                // TimeSpan.Hours excludes whole days, so an elapsed 26 hours, 5
                                // minutes and 9 seconds reads "2 hrs, 5 mins, 9 secs".
                                TimeSpan elapsedTime = ScanResults.GetElapsedTime();
                                string str = $"{elapsedTime.Hours} hrs, {elapsedTime.Minutes} mins, {elapsedTime.Seconds} secs";
                                AppMainForm.m_MainForm.lblLoggingElapsedTime_copy.Text = str;
                                AppMainForm.m_MainForm.lblLoggingElapsedTime_copy.Refresh();
                            }

                            if (AppMainForm.m_MainForm.lblLoggingScanCount_copy != null)
                            {
                                // The raw scan counter is shown as text.
                                AppMainForm.m_MainForm.lblLoggingScanCount_copy.Text = ScanResults.Counter.ToString();
                                AppMainForm.m_MainForm.lblLoggingScanCount_copy.Refresh();
                            }
                        }
                        else if (CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.BLEMAGICDRAG)
                        {
                            // This chart is posted directly, with no SelectedPages check and no
                            // cast.
                            CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetBleDevicesTimecourses);
                            // Pumps pending window messages so queued work can run before the
                            // method returns. Because this happens inside the lock, anything it
                            // dispatches runs nested in this call.
                            Application.DoEvents();
                        }
                        else
                        {
                            // Pumps messages before the labels and charts are updated in this
                            // branch.
                            Application.DoEvents();

                            //Update other scan rate field
                            if (AppMainForm.m_MainForm.lblScanRate_copy != null)
                            {
                                AppMainForm.m_MainForm.lblScanRate_copy.Text = ScanResults.ScansPerMinute() + " / min";
                                AppMainForm.m_MainForm.lblScanRate_copy.Refresh();
                            }

                            // Each selected page gets one post. The FastRedrawEx_ variant and the
                            // argument differ per page: some pages pass m_pesgo after a cast,
                            // others pass TheChart as is. A new page needs both chosen to match
                            // its chart.
                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_SPECTRUM])
                            {

                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, ((BasicTracesRFX)OurCharts.GetFullSpectrum.TheChart).m_pesgo);
                            }
                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_HEATMAP])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, ((BasicTracesRFX)OurCharts.GetHeatMap.TheChart).m_pesgo);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_TOPOMAP])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, ((BasicTracesRFX)OurCharts.GetTopographicMap.TheChart).m_pesgo);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_DELTAS])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, ((BasicTracesRFX)OurCharts.GetDeltaChart.TheChart).m_pesgo);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_THRESHOLD])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, ((BasicTracesRFX)OurCharts.GetThresholdTrace.TheChart).m_pesgo);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_FLATHEAT])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetChannelHeatmap.TheChart);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_FLATSPEC])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pe3do, OurCharts.GetChannelSpectrogram.TheChart);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_TOPOCHANNEL])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetTopographicChannels.TheChart);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_TIMECOURSE])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.GetChannelTimecourse.TheChart);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_PIECHART])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pepco, OurCharts.GetChannelPiechart.TheChart);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_GREENAGE])
                            {
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.GetDifferentialChannels.TheChart);
                            }

                            if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_MAINDEVICE_HEATWHITE])
                            {
                                // This page casts to BasicTracesIW rather than BasicTracesRFX. A
                                // mismatched cast throws into the outer catch and skips every
                                // later page and the NS charts.
                                CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, ((BasicTracesIW)OurCharts.GetWhiteSpectrum.TheChart).m_pesgo);
                            }

                            // Repaint and allow others to process messages
                            Application.DoEvents();

                            // Update NetStumbler Charts if any
                            switch (CalvaTro.DataGlobals.ThisApp)
                            {
                                // Both apps share the NS pages, and other apps skip them. The NS
                                // charts are posted straight from OurCharts without a cast.
                                case WhichAppIsRunning.WifiSurveyor:
                                case WhichAppIsRunning.BSSIDCALCULATOR:
                                    if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_NS_TIMECOURSES])
                                    {
                                        CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.NSGetBssidTimecourses);
                                    }

                                    if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_NS_DIFFERENTIAL])
                                    {
                                        CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetDifferentialBssids);
                                    }

                                    if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_NS_CHANNELSBYORDER])
                                    {
                                        CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetChannelUsage);
                                    }

                                    if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_NS_CHANNELSBYTIME])
                                    {
                                        CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetChannelTimecourse);
                                    }

                                    if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_NS_CHANNELHEATMAP])
                                    {
                                        CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.NSGetChannelHeatmap);
                                    }

                                    if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_NS_CHANNELSPECTROGRAM])
                                    {
                                        CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pe3do, OurCharts.NSGetChannelSpectrogram);
                                    }

                                    if (CalvaTro.DataGlobals.SelectedPages[(int)WhichCharts.PAGE_NS_PARABOLAS])
                                    {
                                        CalvaTro.DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, OurCharts.NSGetBssidParabolas);
                                    }
                                    break;
                                default:
                                    break;
                            }

                            // Repaint and allow others to process messages
                            Application.DoEvents();
                        }
                    }
                    else //monitor mode: simple bar charts
                    {
                        // Repaint and allow others to process messages
                        Application.DoEvents();

                        // Update other counters
                        if (AppMainForm.m_MainForm.lblScanRate2_copy != null)
                        {
                            // Both monitor-mode rate labels show the same ScansPerMinute text, and
                            // each is null-checked on its own.
                            AppMainForm.m_MainForm.lblScanRate2_copy.Text = ScanResults.ScansPerMinute() + " / min";
                            AppMainForm.m_MainForm.lblScanRate2_copy.Refresh();
                        }

                        if (AppMainForm.m_MainForm.lblScanRate3_copy != null)
                        {
                            AppMainForm.m_MainForm.lblScanRate3_copy.Text = ScanResults.ScansPerMinute() + " / min";
                            AppMainForm.m_MainForm.lblScanRate3_copy.Refresh();
                        }

                        // Update bar charts
                        for (int iCh = 0; iCh < OurCharts.NBarCharts; iCh++)
                        {
                            // Monitor-mode charts are refreshed synchronously instead of posted.
                            // NBarCharts and NBandCharts give how many array entries are used, and
                            // a count of 0 skips the loop.
                            OurCharts.GetBarCharts[iCh].Refresh();
                        }

                        // Update band charts
                        for (int iCh = 0; iCh < OurCharts.NBandCharts; iCh++)
                        {
                            OurCharts.GetBandCharts[iCh].Refresh();
                        }

                        // Repaint and allow others to process messages
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception exc)
            {
                // Logs the location and message only. The redraw is not retried, and the next call
                // starts fresh.
                CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
                CalvaTro.DataGlobals.DbgView_Exception(exc.Message.ToString());
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Update the start timestamp
        /// </summary>
        /// <param name="strStartTimestamp"></param>
        public delegate void Delegate_StartTimestamp(string strStartTimestamp);
        /// <summary>
        /// A null label returns at once on any thread, so nothing is queued. Marshalling goes
        /// through the label's own InvokeRequired and BeginInvoke instead of the form's. On the UI
        /// thread the text is set and refreshed immediately.
        /// </summary>
        public static void StartTimestamp(string strStartTimestamp)
        {
            if (AppMainForm.m_MainForm.lblStartTimestamp_copy == null)
            {
                return;
            }

            if (AppMainForm.m_MainForm.lblStartTimestamp_copy.InvokeRequired)
            {
                AppMainForm.m_MainForm.lblStartTimestamp_copy.BeginInvoke(new Delegate_StartTimestamp(CrossThreadMethods.StartTimestamp), strStartTimestamp);
            }
            else
            {
                AppMainForm.m_MainForm.lblStartTimestamp_copy.Text = strStartTimestamp;
                AppMainForm.m_MainForm.lblStartTimestamp_copy.Refresh();
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Update the end timestamp
        /// </summary>
        /// <param name="strEndTimestamp"></param>
        public delegate void Delegate_EndTimestamp(string strEndTimestamp);
        /// <summary>
        /// Works like StartTimestamp but for lblEndTimestamp_copy: null returns early, and other
        /// threads queue through the label.
        /// </summary>
        public static void EndTimestamp(string strEndTimestamp)
        {
            if (AppMainForm.m_MainForm.lblEndTimestamp_copy == null)
            {
                return;
            }

            if (AppMainForm.m_MainForm.lblEndTimestamp_copy.InvokeRequired)
            {
                AppMainForm.m_MainForm.lblEndTimestamp_copy.BeginInvoke(new Delegate_EndTimestamp(CrossThreadMethods.EndTimestamp), strEndTimestamp);
            }
            else
            {
                AppMainForm.m_MainForm.lblEndTimestamp_copy.Text = strEndTimestamp;
                AppMainForm.m_MainForm.lblEndTimestamp_copy.Refresh();
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Update the current timestamp
        /// </summary>
        /// <param name="strCurrentTimestamp"></param>
        public delegate void Delegate_CurrentTimestamp(string strCurrentTimestamp);
        /// <summary>
        /// Works like StartTimestamp but for lblCurrentTimestamp_copy: null returns early, and
        /// other threads queue through the label.
        /// </summary>
        public static void CurrentTimestamp(string strCurrentTimestamp)
        {
            if (AppMainForm.m_MainForm.lblCurrentTimestamp_copy == null)
            {
                return;
            }

            if (AppMainForm.m_MainForm.lblCurrentTimestamp_copy.InvokeRequired)
            {
                AppMainForm.m_MainForm.lblCurrentTimestamp_copy.BeginInvoke(new Delegate_CurrentTimestamp(CrossThreadMethods.CurrentTimestamp), strCurrentTimestamp);
            }
            else
            {
                AppMainForm.m_MainForm.lblCurrentTimestamp_copy.Text = strCurrentTimestamp;
                AppMainForm.m_MainForm.lblCurrentTimestamp_copy.Refresh();
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Update the playback progress/location
        /// </summary>
        /// <param name="iPercentComplete"></param>
        public delegate void Delegate_PlaybackLocation(int iPercentComplete);
        /// <summary>
        /// Shows a playback percentage both as label text and as the slider position. The null test
        /// runs on the calling thread before any queuing, and marshalling goes through the form.
        /// </summary>
        public static void PlaybackLocation(int iPercentComplete)
        {
            if (AppMainForm.m_MainForm.lblCurrentTimestamp_copy == null)
            {
                return;
            }

            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_PlaybackLocation(CrossThreadMethods.PlaybackLocation), iPercentComplete);
            }
            else
            {
                // For example, 37 gives the text "37 %".
                AppMainForm.m_MainForm.lblPlaybackLocation_copy.Text = iPercentComplete + " %";
                AppMainForm.m_MainForm.lblPlaybackLocation_copy.Refresh();

                KryptonTrackBar ctl = AppMainForm.m_MainForm.sliderPlayRecording_copy;
                // Scales the percent to the slider range and caps it at Maximum. With Maximum 200,
                // 37 gives 74 and 120 gives 240, which is capped to 200.
                ctl.Value = Math.Min(ctl.Maximum, (int)((((double)iPercentComplete) / 100) * ctl.Maximum));
                ctl.Refresh();
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Show the reason and shut the application down
        /// </summary>
        /// <param name="eShutdownType"></param>
        /// 
        public delegate void Delegate_ShutdownRFExplorer(DevicesNAN.ShutdownType eShutdownType);
        /// <summary>
        /// Shows an error message matching eShutdownType on the UI thread, then calls
        /// Delegate.frmMain_FormClosed. The message box is modal, so the close runs only after the
        /// user dismisses it. From another thread the call is just queued and the caller carries
        /// on.
        /// </summary>
        public static void ShutdownRFExplorer(DevicesNAN.ShutdownType eShutdownType)
        {
            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_ShutdownRFExplorer(CrossThreadMethods.ShutdownRFExplorer), eShutdownType);
            }
            else
            {
                switch (eShutdownType)
                {
                    // The five NOT_CONNECTED cases share the same text and differ only in the
                    // number shown in the caption.
                    case DevicesNAN.ShutdownType.NOT_CONNECTED_100:
                        KryptonMessageBox.Show("The RF Explorer device is no longer connected.  The application will now exit...", "Error: 100 -- NOT_CONNECTED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case DevicesNAN.ShutdownType.NOT_CONNECTED_200:
                        KryptonMessageBox.Show("The RF Explorer device is no longer connected.  The application will now exit...", "Error: 200 -- NOT_CONNECTED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case DevicesNAN.ShutdownType.NOT_CONNECTED_300:
                        KryptonMessageBox.Show("The RF Explorer device is no longer connected.  The application will now exit...", "Error: 300 -- NOT_CONNECTED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case DevicesNAN.ShutdownType.NOT_CONNECTED_400:
                        KryptonMessageBox.Show("The RF Explorer device is no longer connected.  The application will now exit...", "Error: 400 -- NOT_CONNECTED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case DevicesNAN.ShutdownType.NOT_CONNECTED_500:
                        KryptonMessageBox.Show("The RF Explorer device is no longer connected.  The application will now exit...", "Error: 500 -- NOT_CONNECTED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case DevicesNAN.ShutdownType.CRITICAL_ERROR:
                        KryptonMessageBox.Show("A critical error has occurred -- the application can no longer access the hardware.  The application will now exit...", "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case DevicesNAN.ShutdownType.SCAN_DELAY:
                        KryptonMessageBox.Show("The scan delay has exceeded the maximimum value.  The application will now exit...", "Scan Delay", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case DevicesNAN.ShutdownType.INTERNAL_ERROR:
                        KryptonMessageBox.Show("Internal error -- the application will now exit...", "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // A type not listed gets the same message and caption as INTERNAL_ERROR.
                    default:
                        KryptonMessageBox.Show("Internal error -- the application will now exit...", "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Reached for every shutdown type once the box closes, with null passed as sender
                // and event args.
                Delegate.frmMain_FormClosed(null, null);
            }
        }

        /// ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// CROSS-THREAD FUNCTION -- called by m_objSpecan_Cop1.xxx
        /// Update playback button state
        /// </summary>
        public delegate void Delegate_PlaybackButtonStates(PlaybackState ePlaybackState);
        /// <summary>
        /// Sets which scan and playback controls are enabled. Outside playback mode the state
        /// argument is ignored and the live-scan layout is applied, with each control null-checked.
        /// In playback mode the live controls are disabled, and the playback layout depends first
        /// on IsPlaybackPlaying and then on ePlaybackState.
        /// </summary>
        public static void PlaybackButtonStates(PlaybackState ePlaybackState)
        {
            //If we're running on different thread, re-execute this on the UI thread
            if (AppMainForm.m_MainForm.InvokeRequired)
            {
                AppMainForm.m_MainForm.BeginInvoke(new Delegate_PlaybackButtonStates(CrossThreadMethods.PlaybackButtonStates), ePlaybackState);
            }
            else
            {
                // Live layout: Start Scan, Fast Scan and the scan settings turn on, and Fast Scan
                // is also unchecked. Playback controls turn off except Open. btnSaveRecording_copy
                // is not touched on this path.
                if (!DeviceProps.IsPlaybackMode)
                {
                    if (AppMainForm.m_MainForm.btnStartScan_copy != null)
                    {
                        AppMainForm.m_MainForm.btnStartScan_copy.Enabled = true;
                    }

                    if (AppMainForm.m_MainForm.chkFastScanOnly_copy != null)
                    {
                        AppMainForm.m_MainForm.chkFastScanOnly_copy.Enabled = true;
                    }

                    if (AppMainForm.m_MainForm.chkFastScanOnly_copy != null)
                    {
                        AppMainForm.m_MainForm.chkFastScanOnly_copy.Checked = false;
                    }

                    if (AppMainForm.m_MainForm.grpScanSettings_copy != null)
                    {
                        AppMainForm.m_MainForm.grpScanSettings_copy.Enabled = true;
                    }

                    if (AppMainForm.m_MainForm.btnStartPlayback_copy != null)
                    {
                        AppMainForm.m_MainForm.btnStartPlayback_copy.Enabled = false;
                    }

                    if (AppMainForm.m_MainForm.btnStopPlayback_copy != null)
                    {
                        AppMainForm.m_MainForm.btnStopPlayback_copy.Enabled = false;
                    }

                    if (AppMainForm.m_MainForm.sliderPlayRecording_copy != null)
                    {
                        AppMainForm.m_MainForm.sliderPlayRecording_copy.Enabled = false;
                    }

                    if (AppMainForm.m_MainForm.btnOpenRecording_copy != null)
                    {
                        AppMainForm.m_MainForm.btnOpenRecording_copy.Enabled = true;
                    }

                    if (AppMainForm.m_MainForm.btnCloseRecording_copy != null)
                    {
                        AppMainForm.m_MainForm.btnCloseRecording_copy.Enabled = false;
                    }
                }
                else
                {
                    //Playback Mode -- disable the live scanning options
                    AppMainForm.m_MainForm.btnStartScan_copy.Enabled = false;
                    // Controls in playback mode are used without null checks, so this branch needs
                    // them all to exist.
                    AppMainForm.m_MainForm.chkFastScanOnly_copy.Enabled = false;
                    AppMainForm.m_MainForm.chkFastScanOnly_copy.Checked = false;
                    AppMainForm.m_MainForm.grpScanSettings_copy.Enabled = false;

                    // While playing, only Stop stays on. An OnStop state then re-enables Close,
                    // Start and the slider and turns Stop off. OnOpen, OnClose and OnStart keep
                    // the playing layout.
                    if (AppMainForm.IsPlaybackPlaying)
                    {
                        AppMainForm.m_MainForm.btnStartPlayback_copy.Enabled = false;
                        AppMainForm.m_MainForm.btnStopPlayback_copy.Enabled = true;
                        AppMainForm.m_MainForm.sliderPlayRecording_copy.Enabled = false;
                        AppMainForm.m_MainForm.btnOpenRecording_copy.Enabled = false;
                        AppMainForm.m_MainForm.btnCloseRecording_copy.Enabled = false;
                        AppMainForm.m_MainForm.btnSaveRecording_copy.Enabled = false;

                        switch (ePlaybackState)
                        {
                            case PlaybackState.OnOpen:
                            case PlaybackState.OnClose:
                            case PlaybackState.OnStart:
                                break;
                            case PlaybackState.OnStop:
                                AppMainForm.m_MainForm.btnCloseRecording_copy.Enabled = true;
                                AppMainForm.m_MainForm.btnStartPlayback_copy.Enabled = true;
                                AppMainForm.m_MainForm.btnStopPlayback_copy.Enabled = false;
                                AppMainForm.m_MainForm.sliderPlayRecording_copy.Enabled = true;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        //Playback stopped
                        AppMainForm.m_MainForm.btnStartPlayback_copy.Enabled = true;
                        AppMainForm.m_MainForm.btnStopPlayback_copy.Enabled = false;
                        AppMainForm.m_MainForm.sliderPlayRecording_copy.Enabled = true;
                        AppMainForm.m_MainForm.btnOpenRecording_copy.Enabled = true;
                        AppMainForm.m_MainForm.btnCloseRecording_copy.Enabled = false;
                        AppMainForm.m_MainForm.btnSaveRecording_copy.Enabled = false;

                        // Starts from the stopped layout set just above (Start, slider and Open
                        // on; Stop, Close and Save off) and adjusts it per state. A state not
                        // listed keeps that layout.
                        switch (ePlaybackState)
                        {
                            // After a recording opens, Close becomes available and the slider
                            // returns to 0.
                            case PlaybackState.OnOpen:
                                AppMainForm.m_MainForm.btnCloseRecording_copy.Enabled = true;
                                AppMainForm.m_MainForm.sliderPlayRecording_copy.Value = 0;
                                AppMainForm.m_MainForm.sliderPlayRecording_copy.Refresh();
                                break;
                            case PlaybackState.OnClose:
                                //Prepare for the next load -- the default is No markers loaded, ready for Automatic or Manual selection
                                AppMainForm.m_MainForm.btnCloseRecording_copy.Enabled = false;
                                // Close turns off again and the slider goes back to the start.
                                AppMainForm.m_MainForm.sliderPlayRecording_copy.Value = 0;
                                AppMainForm.m_MainForm.sliderPlayRecording_copy.Refresh();
                                break;
                            // Start turns off and Stop on, matching the playing layout.
                            case PlaybackState.OnStart:
                                AppMainForm.m_MainForm.btnStartPlayback_copy.Enabled = false;
                                AppMainForm.m_MainForm.btnStopPlayback_copy.Enabled = true;
                                break;
                            // Gives the same Close, Start and Stop result as OnStop in the playing
                            // branch, with the slider left on from the layout above.
                            case PlaybackState.OnStop:
                                AppMainForm.m_MainForm.btnCloseRecording_copy.Enabled = true;
                                AppMainForm.m_MainForm.btnStartPlayback_copy.Enabled = true;
                                AppMainForm.m_MainForm.btnStopPlayback_copy.Enabled = false;
                                break;
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore IDE0017,375
