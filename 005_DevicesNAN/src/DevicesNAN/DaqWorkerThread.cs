/*
 * Runs the data-acquisition worker thread for the spectrum devices and turns each completed frame
 * into chart, file and upload updates. Launch_AlwaysRunningThreadProc starts one of three
 * per-device loops on a new thread, and each loop calls RunOneDaq repeatedly; RunOneDaq dispatches
 * to the demo routine, the RFExplorer subscan routine or the RtlSdr wait routine. When a full scan
 * is assembled, the demo and RFExplorer routines call PrepData, which uses GetRawData to copy
 * device data into the shared DeviceProps arrays and then hands off to DoFullSpectrum,
 * DoMonitoredFrequencies or DoMonitoredBands. The worker and the UI share state through static
 * fields here and in other classes: the abort and exit flags, the saved previous frame, and the
 * scan arrays. GUI work reaches the UI thread through DataGlobals.OurMainUiContext.Post and the
 * Delegate.CrossThreadMethods_ calls.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using ChartsNAN;
using RFExplorerCommunicator;
using ZensaVo;
using TortaLix;

namespace DevicesNAN
{
    /// <summary>
    /// All Devices
    /// </summary>
    public class DaqWorkerThread
    {
        /// <summary>
        /// Raw RtlSdr frequency points filled by nanrtl_GetScanData in GetRawData and paired index
        /// for index with g_aiSignalStrengthsDbm; 180000 is both the array length and the capacity
        /// passed to that call, and data_rtlsdr_FixGaps rewrites these frequencies in place.
        /// </summary>
        static public long[] g_ai64FreqsHz = new long[180000];
        static public int[] g_aiSignalStrengthsDbm = new int[180000];
        static public int[] g_aiParams = new int[10];
        /// <summary>
        /// Count of valid entries in the two raw arrays after the last RtlSdr read. A read of zero
        /// makes GetRawData return false; otherwise it bounds the gap-closing and condensing steps
        /// that follow.
        /// </summary>
        static public int g_iCount_ScanResults = 0;
        /// <summary>
        /// These four hold the start, end, bucket count and step that GetRawData wrote on its
        /// previous call. Its finally block saves them on every exit, and its WasStopButtonPressed
        /// branch returns them unchanged, so a stopped display redraws the same frame.
        /// </summary>
        private static long s_i64StartFreqHz_Prev = 0;
        private static long s_i64EndFreqHz_Prev = 0;
        private static long s_i64NBuckets_Prev = 0;
        private static long s_i64StepSizeHZ_Prev = 0;
        private int m_iStartIndex;
        /// <summary>
        /// Number of samples in each of the two median windows used by data_SmoothInvertedPeaks;
        /// the left window also begins this many samples farther from the dip.
        /// </summary>
        private const int SIZE_MEDIAN_ARRAYS = 5;
        public const long WINDOW_HZ = 2500000;

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public void AlwaysRunningThreadProc_RFExplorer()
        {
            // Cleared before anything inside the try can throw. Launch_AlwaysRunningThreadProc
            // starts a thread only while this flag is true, so clearing it here keeps a second
            // Launch call from starting another worker. The finally block sets it back to true.
            DAQThreadExited = false;
            try
            {
                AbortDAQThread = false;
                DAQThreadExited = false;
                IsDAQThreadRunning = true;
                // Drops queued device strings and zeroes the processed-sweep counter so the first
                // pass reads only fresh output. Setting CompletedSubscans to -1 makes
                // RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis program subscan 0 on its first
                // call.
                DeviceProps.OurRfeCommunicator.ClearReceivedStringQueue();
                RFECommunicator.Counter_ProcessedSweeps = 0;
                IpcRFExplorer.CompletedSubscans = -1;
                // There are three ways out of this loop: a return when the form is closing, a
                // break when RunOneDaq returns false, and an exception. Each of them passes
                // through the finally block below.
                while (true)
                {
                    if (DeviceProps.IsFormClosing)
                    {
                        // The return still runs the finally block, but there IsFormClosing is
                        // true, so the critical shutdown request is skipped.
                        return;
                    }
                    if (null == DeviceProps.OurRfeCommunicator)
                    {
                        // Thread should keep running since this is ok condition, when switching between devices back and forth...
                        Thread.Sleep(500);
                        continue;
                    }
                    if (!IpcRFExplorer.IsDaqActivated)
                    {
                        // We are told to throttle data acqusition back
                        Thread.Sleep(500);
                        continue;
                    }

                    // DoFullSpectrum, DoMonitoredFrequencies and DoMonitoredBands increment
                    // ScanResults after each frame they process. DoFullSpectrum treats a zero
                    // counter as the cue to reload the heat-map axes, so Reset is called here
                    // while the counter still reads zero.
                    if (0 == ScanResults.Counter)
                    {
                        ScanResults.Reset();
                    }

                    bool bLoopResult = true;

                    if (DeviceProps.PerformSingleScan)
                    {
                        // In single-scan mode, passes repeat until the completed-scan counter
                        // moves past its value at entry, or until acquisition is stopped or
                        // paused. One call may cover only one subscan.
                        int prevCompletedScans = IpcRFExplorer.Counter_CompletedScans;
                        // Worked example: if Counter_CompletedScans is 4 on entry, passes repeat
                        // until the demo routine or the RFExplorer routine raises it to 5 after
                        // assembling a whole scan. Clearing IsDaqActivated ends the loop early.
                        do
                        {
                            // Both close flags are checked on every pass because assembling one
                            // scan can take many passes.
                            if (DeviceProps.IsFormClosing || DataGlobals.IsFormClosing)
                            {
                                return;
                            }
                            // Each pass overwrites bLoopResult, so only the result of the last
                            // pass reaches the check below.
                            bLoopResult = RunOneDaq();
                        } while (IpcRFExplorer.IsDaqActivated && IpcRFExplorer.Counter_CompletedScans <= prevCompletedScans);
                    }
                    else
                    {
                        bLoopResult = RunOneDaq();
                    }

                    // A false result leaves the loop and logs an error. The finally block then
                    // stops the scan and requests a CRITICAL_ERROR shutdown unless the form is
                    // closing.
                    if (false == bLoopResult)
                    {
                        break;  // boom
                    }
                }
                // Reached only through the break above; the return and exception paths skip this
                // line.
                DataGlobals.DbgView_Printf(DebugLevel.Two, "*** ERROR: AlwaysRunningThreadProc_RFExplorer: RunOneDaq returned FALSE", false);
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            finally
            {
                //  Shutdown the app if we got here unexpectedly...
                AbortDAQThread = true;
                // The finally block runs on every exit, including the normal return on form close.
                // It marks the thread as stopped and exited so the next
                // Launch_AlwaysRunningThreadProc call can start a new worker. It stops the scan
                // through the UI delegate and asks for a critical shutdown unless the form is
                // closing.
                DAQThreadExited = true;
                IsDAQThreadRunning = false;
                Delegate.CrossThreadMethods_StopScan();
                if (!DeviceProps.IsFormClosing)
                {
                    Delegate.CrossThreadMethods_ShutdownRFExplorer(ShutdownType.CRITICAL_ERROR);
                }
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public void AlwaysRunningThreadProc_SignalHound()
        {
            // This loop has the same shape as the RFExplorer loop, but it is gated by
            // IpcDevices.IsDaqActivated. It has no communicator null check and no queue or
            // ScanResults reset, and it runs RunOneDaq exactly once per pass.
            DAQThreadExited = false;
            try
            {
                AbortDAQThread = false;
                DAQThreadExited = false;
                IsDAQThreadRunning = true;
                while (true)
                {
                    if (DeviceProps.IsFormClosing || DataGlobals.IsFormClosing)
                    {
                        return;
                    }
                    if (!IpcDevices.IsDaqActivated)
                    {
                        // We are told to throttle data acqusition back
                        Thread.Sleep(500);
                        continue;
                    }

                    bool bLoopResult = true;

                    // With DeviceType.SIGNALHOUND, RunOneDaq takes the demo routine when the
                    // communicator port is not connected. When the port is connected, the
                    // SIGNALHOUND cases only break, and the call returns true.
                    bLoopResult = RunOneDaq();

                    // After one pass in PerformSingleScan mode the thread sleeps in one-second
                    // steps until something else clears the flag. The close flags are checked
                    // again only after that.
                    if (DeviceProps.PerformSingleScan)
                    {
                        //  This device don't use Perform Single Scan.  SSA use PerformaSingleScan as continuous mode. Modeled after RTL.
                        //  Once RunOneDaq completes, we just keep idling until PSS is turned off.
                        do
                        {
                            Thread.Sleep(1000);
                        } while (DeviceProps.PerformSingleScan);
                    }

                    if (false == bLoopResult)
                    {
                        //  boom...
                        break;
                    }
                }
                DataGlobals.DbgView_Printf(DebugLevel.Two, "*** ERROR: AlwaysRunningThreadProc_SignalHound: RunOneDaq returned FALSE", false);
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            finally
            {
                //  Shutdown the app if we got here unexpectedly...
                AbortDAQThread = true;
                DAQThreadExited = true;
                IsDAQThreadRunning = false;
                Delegate.CrossThreadMethods_StopScan();
                if (!DeviceProps.IsFormClosing)
                {
                    Delegate.CrossThreadMethods_ShutdownRFExplorer(ShutdownType.CRITICAL_ERROR);
                }
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public void AlwaysRunningThreadProc_RtlSdr()
        {
            // This has the same structure as the SIGNALHOUND loop; it differs only in which
            // routine RunOneDaq picks for the device and in the logged message.
            DAQThreadExited = false;
            try
            {
                AbortDAQThread = false;
                DAQThreadExited = false;
                IsDAQThreadRunning = true;
                while (true)
                {
                    if (DeviceProps.IsFormClosing || DataGlobals.IsFormClosing)
                    {
                        return;
                    }
                    if (!IpcDevices.IsDaqActivated)
                    {
                        // We are told to throttle data acqusition back
                        Thread.Sleep(500);
                        continue;
                    }

                    bool bLoopResult = true;

                    // For RtlSdr, RunOneDaq skips the port check and calls
                    // RTLSubThreadProc_OneTimeRealMode_SpectrumAnalysis. That routine waits up to
                    // 30 seconds for the native library to report scanning and returns false on a
                    // retune error, an internal error code or a timeout, which ends this loop.
                    bLoopResult = RunOneDaq();

                    if (DeviceProps.PerformSingleScan)
                    {
                        //  This device don't use Perform Single Scan.  RTL use PerformaSingleScan as continuous mode.
                        //  Once RunOneDaq completes, we just keep idling until PSS is turned off.
                        do
                        {
                            Thread.Sleep(1000);
                        } while (DeviceProps.PerformSingleScan);
                    }

                    if (false == bLoopResult)
                    {
                        //  boom...
                        break;
                    }
                }
                DataGlobals.DbgView_Printf(DebugLevel.Two, "*** ERROR: AlwaysRunningThreadProc_RtlSdr: RunOneDaq returned FALSE", false);
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            finally
            {
                //  Shutdown the app if we got here unexpectedly...
                AbortDAQThread = true;
                DAQThreadExited = true;
                IsDAQThreadRunning = false;
                Delegate.CrossThreadMethods_StopScan();
                if (!DeviceProps.IsFormClosing)
                {
                    Delegate.CrossThreadMethods_ShutdownRFExplorer(ShutdownType.CRITICAL_ERROR);
                }
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool DisplayCharts()
        {
            // All three mode branches make the same ForceDrawCharts call. The method returns false
            // only when that call throws.
            try
            {
                if (DataGlobals.MonitoredFrequenciesMode)
                {
                    Delegate.CrossThreadMethods_ForceDrawCharts();
                }
                else if (DataGlobals.MonitoredBandsMode)
                {
                    Delegate.CrossThreadMethods_ForceDrawCharts();
                }
                else
                {
                    Delegate.CrossThreadMethods_ForceDrawCharts();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool GetRawData(ref long i64StartFreqHz,
            ref long i64EndFreqHz,
            ref long i64NBuckets,
            ref long i64StepSizeHZ)
        {
            // Fills DeviceProps.s_ai64FrequencyValuesHZ and s_aiAmplitudeValues_dBm for the
            // current device type. It reports start, end, bucket count and step through the ref
            // parameters and returns false when no usable frame exists. Bucket count and step are
            // zeroed first; start and end keep the caller's values until a device branch sets
            // them.
            try
            {
                i64NBuckets = 0;
                i64StepSizeHZ = 0;

                //  
                //  "Redo previous frame" -- Load values saved from previous ProcessRawData
                //
                if (DataGlobals.WasStopButtonPressed)
                {
                    // Returns the saved frame without reading the device. The finally block then
                    // saves the same four values again, so repeated calls while stopped keep
                    // returning that frame.
                    i64StartFreqHz = s_i64StartFreqHz_Prev;
                    i64EndFreqHz = s_i64EndFreqHz_Prev;
                    i64NBuckets = s_i64NBuckets_Prev;
                    i64StepSizeHZ = s_i64StepSizeHZ_Prev;
                    return true;
                }

                //  Containing control does a check to make sure that the device is connected and properly configured for live data...

                switch (Device.OurDeviceType)
                {
                    case DeviceType.RFExplorer:
                    case DeviceType.Simulator:
                        try
                        {
                            // The Simulator's bucket count comes from a lookup on
                            // IpcDevices.StepSizeHZ using exact double equality. -1, or any value
                            // not listed, selects SIM_MAX_BUCKETS_DefaultRBW. For example, 250e3
                            // selects SIM_MAX_BUCKETS_RBW250KHz and 10e3 selects
                            // SIM_MAX_BUCKETS_RBW10KHz.
                            if (DeviceType.Simulator == Device.OurDeviceType)
                            {
                                if (-1 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_DefaultRBW;
                                }
                                else if (1e6 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_RBW1MHz;
                                }
                                else if (500e3 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_RBW500KHz;
                                }
                                else if (250e3 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_RBW250KHz;
                                }
                                else if (100e3 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_RBW100KHz;
                                }
                                else if (50e3 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_RBW50KHz;
                                }
                                else if (25e3 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_RBW25KHz;
                                }
                                else if (10e3 == IpcDevices.StepSizeHZ)
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_RBW10KHz;
                                }
                                else
                                {
                                    i64NBuckets = Simulator.SIM_MAX_BUCKETS_DefaultRBW;
                                }
                            }
                            else
                            {
                                // For RFExplorer the bucket count is the number of leading
                                // positive entries in s_ai64Frequencies_EntireScan. Counting stops
                                // at the first zero or negative entry, or at MAX_DATA. For
                                // example, 2000 positive frequencies followed by a 0 give 2000
                                // buckets.
                                i64NBuckets = 0;
                                for (int i = 0; i < RFESubscan.MAX_DATA; i++)
                                {
                                    if (0 >= RFESubscan.s_ai64Frequencies_EntireScan[i])
                                    {
                                        break;
                                    }
                                    i64NBuckets++;
                                }
                                // A frame with fewer than 10 counted frequencies is rejected. The
                                // finally block still saves the short count as the previous frame.
                                if (i64NBuckets < 10)
                                {
                                    return false;
                                }
                            }

                            // Start and end are the first and last entries in use. The step is the
                            // span divided by the bucket count rather than by count minus one, so
                            // 10 MHz across 1000 buckets gives 10000 Hz.
                            i64StartFreqHz = RFESubscan.s_ai64Frequencies_EntireScan[0];
                            i64EndFreqHz = RFESubscan.s_ai64Frequencies_EntireScan[i64NBuckets - 1];
                            i64StepSizeHZ = (long)((i64EndFreqHz - i64StartFreqHz) / i64NBuckets);
                            if (DeviceType.Simulator == Device.OurDeviceType)
                            {
                                //  Simulator always says step size is 100 KHz so override that here...
                                i64StepSizeHZ = DataGlobals.StepSizeHz;
                            }

                            //  We need to assert that total span is <= (NumberOfPoints * StepSize) or overrun is coming before we memset to 0
                            if (i64EndFreqHz - i64StartFreqHz > (i64StepSizeHZ * (i64NBuckets + 1)))
                            {
                                // With the step computed from span divided by count, step × (N +
                                // 1) covers the span. The product can fall short when the
                                // Simulator override replaces the step: 10 MHz over 1000 buckets
                                // with a 5000 Hz override gives 5000 × 1001 = 5.005 MHz, so the
                                // frame is rejected before any array is written.
                                DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("***ERROR: ProcessMonitoredScanData_Part1: (i64EndFreqHz-i64StartFreqHz) = {0}, " + "(i64RBW*i64TotalSteps) = {1}", (i64EndFreqHz - i64StartFreqHz), (i64StepSizeHZ * (i64NBuckets))), false);
                                return false;
                            }

                            // The display arrays are reset for N buckets and then loaded from the
                            // entire-scan arrays. Each float amplitude is cast to int, which
                            // truncates toward zero, so -72.6 dBm becomes -72.
                            DeviceProps.ResetSpectrumAmplitudes((int)i64NBuckets);
                            for (int i = 0; i < i64NBuckets; i++)
                            {
                                DeviceProps.s_ai64FrequencyValuesHZ[i] = RFESubscan.s_ai64Frequencies_EntireScan[i];
                                DeviceProps.s_aiAmplitudeValues_dBm[i] = (int)RFESubscan.s_afAmplitudeData_EntireScan[i];
                                DeviceProps.s_aiMaxholdValues_dBm[i] = (int)RFESubscan.s_afMaxholdData_EntireScan[i];
                            }
                            // The step is reassigned from RFESubscan.StepSizeHZ, replacing the
                            // span-over-count value that the check above used. The Simulator then
                            // overrides it again with DataGlobals.StepSizeHz.
                            i64StepSizeHZ = (long)(RFESubscan.StepSizeHZ);
                            if (DeviceType.Simulator == Device.OurDeviceType)
                            {
                                //  Simulator always says step size is 100 KHz so override that here...
                                i64StepSizeHZ = DataGlobals.StepSizeHz;
                            }

                            // Raises every amplitude below RFETargetBaseline_dBm up to that
                            // baseline. With a baseline of -100, a sample at -110 becomes -100,
                            // and a sample at -90 is left as it is.
                            data_ApplyBaselineFilter_2(ref DeviceProps.s_aiAmplitudeValues_dBm, (int)i64NBuckets, IpcRFExplorer.RFETargetBaseline_dBm);
                        }
                        catch (Exception ex)
                        {
                            DataGlobals.DbgView_PrintFileAndLineNumber("");
                            DataGlobals.DbgView_Exception(ex.Message.ToString());
                            // Trace.Assert(false) reports a failed assertion through the Trace
                            // listeners, and then the frame is rejected.
                            Trace.Assert(false);
                            return false;
                        }
                        break;
                    case DeviceType.RtlSdr:
                        try
                        {
                            // Pulls up to 180000 points from the native library into the global
                            // raw arrays. A count of zero means there is no frame yet and returns
                            // false.
                            g_iCount_ScanResults = (int)PInvoke_NanRtlLib.nanrtl_GetScanData(g_ai64FreqsHz, g_aiSignalStrengthsDbm, 180000);
                            if (0 == g_iCount_ScanResults)
                            {
                                return false;
                            }

                            // Closes large frequency jumps in the raw data in place. The point
                            // count is left unchanged.
                            data_rtlsdr_FixGaps(ref g_ai64FreqsHz, ref g_aiSignalStrengthsDbm, ref g_iCount_ScanResults);

                            // The display arrays are reset to their fixed 14000-entry capacity,
                            // because the condensing branch below may produce any count up to that
                            // limit.
                            DeviceProps.ResetSpectrumAmplitudes(14000);
                            i64NBuckets = g_iCount_ScanResults;
                            // When there are more than 14000 raw points, CondenseRawData rebuilds
                            // the display arrays from the full raw data with a target of 14000.
                            // While its returned count is still above 14000, the target is lowered
                            // by one and condensing reruns, so the final count is at most 14000.
                            if (g_iCount_ScanResults > 14000)
                            {
                                int test_RtlSdr_Custom_BW = 14000;
                                // initial guess
                                int nCondensedSteps = Helpers.CondenseRawData(g_aiSignalStrengthsDbm, g_ai64FreqsHz, g_iCount_ScanResults, ref DeviceProps.s_aiAmplitudeValues_dBm, ref DeviceProps.s_ai64FrequencyValuesHZ, test_RtlSdr_Custom_BW);
                                while (nCondensedSteps > 14000)
                                {
                                    test_RtlSdr_Custom_BW--;
                                    nCondensedSteps = Helpers.CondenseRawData(g_aiSignalStrengthsDbm, g_ai64FreqsHz, g_iCount_ScanResults, ref DeviceProps.s_aiAmplitudeValues_dBm, ref DeviceProps.s_ai64FrequencyValuesHZ, test_RtlSdr_Custom_BW);
                                }
                                i64NBuckets = nCondensedSteps;
                                // Only this condensed branch raises the display max-hold values
                                // toward the new amplitudes. The direct-copy branch below does not
                                // touch s_aiMaxholdValues_dBm.
                                for (int i = 0; i < i64NBuckets; i++)
                                {
                                    if (DeviceProps.s_aiAmplitudeValues_dBm[i] > DeviceProps.s_aiMaxholdValues_dBm[i])
                                    {
                                        DeviceProps.s_aiMaxholdValues_dBm[i] = DeviceProps.s_aiAmplitudeValues_dBm[i];
                                    }
                                }
                            }
                            else
                            {
                                // With at most 14000 raw points, frequencies and amplitudes are
                                // copied one to one.
                                for (int i = 0; i < i64NBuckets; i++)
                                {
                                    DeviceProps.s_ai64FrequencyValuesHZ[i] = g_ai64FreqsHz[i];
                                    DeviceProps.s_aiAmplitudeValues_dBm[i] = g_aiSignalStrengthsDbm[i];
                                }
                            }

                            // Start, end and step are taken from the display arrays after any
                            // condensing, so they describe the points actually charted. The step
                            // is again the span divided by the count.
                            i64StartFreqHz = DeviceProps.s_ai64FrequencyValuesHZ[0];
                            i64EndFreqHz = DeviceProps.s_ai64FrequencyValuesHZ[i64NBuckets - 1];
                            i64StepSizeHZ = (long)((i64EndFreqHz - i64StartFreqHz) / i64NBuckets);
                        }
                        catch (Exception ex)
                        {
                            DataGlobals.DbgView_PrintFileAndLineNumber("");
                            DataGlobals.DbgView_Exception(ex.Message.ToString());
                            Trace.Assert(false);
                            return false;
                        }
                        break;
                    // SIGNALHOUND fills nothing here and returns true with bucket count and step
                    // left at zero.
                    case DeviceType.SIGNALHOUND:
                        break;
                    // Any other device type fails, and the finally block saves zero bucket count
                    // and step.
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                return false;
            }
            finally
            {
                //  Save values for next "Filling in same data" process
                s_i64StartFreqHz_Prev = i64StartFreqHz;
                // The four ref values are saved on every exit, whether the call succeeded or
                // failed. They are what the WasStopButtonPressed branch returns next time.
                s_i64EndFreqHz_Prev = i64EndFreqHz;
                s_i64NBuckets_Prev = i64NBuckets;
                s_i64StepSizeHZ_Prev = i64StepSizeHZ;
            }
            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool GetRawData_MonitoredFreqsAndBands(long i64StepSizeHz, long i64NBuckets)
        {
            try
            {
                // For each enabled monitored frequency or band, finds the strongest display
                // amplitude inside a widened window and stores it in s_afMonitoredAmplitudeData at
                // the same index. PrepData reaches this method through the DataGlobals mode flags,
                // while the switch here uses OurScanMode; if OurScanMode is neither monitored
                // mode, it returns false and PrepData skips the frame.
                ScanMode eScanMode = DeviceProps.OurScanMode;
                switch (eScanMode)
                {
                    case ScanMode.MonitoredFrequencies:
                        {
                            for (int i = 0; i < DataGlobals.MAX_MONITORED_FREQUENCIES; i++)
                            {
                                // Every slot starts at -118, so disabled entries, and entries
                                // after an early return, show that floor.
                                DeviceProps.s_afMonitoredAmplitudeData[i] = -118;
                            }
                            for (int i = 0; i < DataGlobals.MAX_MONITORED_FREQUENCIES; i++)
                            {
                                if (DataGlobals.MonitoredFrequencies[i].IsEnabled)
                                {
                                    // The window extends each side by the larger of the step and
                                    // 18750 Hz. With a 100 kHz step, a 500 MHz entry is searched
                                    // from 499.9 to 500.1 MHz; with a 10 kHz step the search runs
                                    // 18.75 kHz each side.
                                    int iBandWideningHz = (int)Math.Max(i64StepSizeHz, 18.75e3);
                                    Int64 i64StartFrequencyHz = (Int64)DataGlobals.MonitoredFrequencies[i].Frequency - iBandWideningHz;
                                    Int64 i64EndFrequencyHz = (Int64)DataGlobals.MonitoredFrequencies[i].Frequency + iBandWideningHz;
                                    // The window is clamped to the device's register minimum and
                                    // maximum. data_FindMaxSignalStrengthInFrequencyBand_dBm
                                    // clamps it again to the first and last display frequency.
                                    if (i64StartFrequencyHz < IpcDevices.RegisterGetMinFrequency())
                                    {
                                        i64StartFrequencyHz = IpcDevices.RegisterGetMinFrequency();
                                    }
                                    if (i64EndFrequencyHz > IpcDevices.RegisterGetMaxFrequency())
                                    {
                                        i64EndFrequencyHz = IpcDevices.RegisterGetMaxFrequency();
                                    }

                                    // If no bucket lies in the window, or none exceeds -118, the
                                    // result stays -118.
                                    DeviceProps.s_afMonitoredAmplitudeData[i] = data_FindMaxSignalStrengthInFrequencyBand_dBm(i64StartFrequencyHz, i64EndFrequencyHz, (int)i64NBuckets);

                                    // The per-entry max hold is raised here, and
                                    // DoMonitoredFrequencies compares against it again before
                                    // charting.
                                    if (DeviceProps.s_afMonitoredAmplitudeData[i] > DataGlobals.MonitoredFrequencies[i].m_iMaxHold)
                                    {
                                        DataGlobals.MonitoredFrequencies[i].m_iMaxHold = (int)DeviceProps.s_afMonitoredAmplitudeData[i];
                                    }
                                    // A result of exactly -1 resets the slot to -118 and rejects
                                    // the whole frame. PrepData then returns without charting, and
                                    // later entries keep the -118 set above.
                                    if (-1 == DeviceProps.s_afMonitoredAmplitudeData[i])
                                    {
                                        DeviceProps.s_afMonitoredAmplitudeData[i] = -118;
                                        return false;
                                    }
                                }
                            }
                        }
                        break;
                    case ScanMode.MonitoredBands:
                        {
                            for (int i = 0; i < DataGlobals.MAX_MONITORED_BANDS; i++)
                            {
                                DeviceProps.s_afMonitoredAmplitudeData[i] = -118;
                            }
                            for (int i = 0; i < DataGlobals.MAX_MONITORED_BANDS; i++)
                            {
                                if (DataGlobals.MonitoredBands[i].IsEnabled)
                                {
                                    // Bands use the same widening rule, applied to the band's
                                    // start and end rather than to one centre frequency. This
                                    // branch keeps no max hold.
                                    int iBandWideningHz = (int)Math.Max(i64StepSizeHz, 18.75e3);
                                    Int64 i64StartFrequencyHz = (Int64)DataGlobals.MonitoredBands[i].StartFrequency - iBandWideningHz;
                                    Int64 i64EndFrequencyHz = (Int64)DataGlobals.MonitoredBands[i].EndFrequency + iBandWideningHz;
                                    if (i64StartFrequencyHz < IpcDevices.RegisterGetMinFrequency())
                                    {
                                        i64StartFrequencyHz = IpcDevices.RegisterGetMinFrequency();
                                    }
                                    if (i64EndFrequencyHz > IpcDevices.RegisterGetMaxFrequency())
                                    {
                                        i64EndFrequencyHz = IpcDevices.RegisterGetMaxFrequency();
                                    }
                                    // For example, a band from 600 to 606 MHz with a 100 kHz step
                                    // is searched from 599.9 to 606.1 MHz after clamping.
                                    DeviceProps.s_afMonitoredAmplitudeData[i] = data_FindMaxSignalStrengthInFrequencyBand_dBm(i64StartFrequencyHz, i64EndFrequencyHz, (int)i64NBuckets);

                                    if (-1 == DeviceProps.s_afMonitoredAmplitudeData[i])
                                    {
                                        DeviceProps.s_afMonitoredAmplitudeData[i] = -118;
                                        return false;
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // Scan modes other than the two monitored ones fail.
                        return false;
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                return false;
            }
            return true;
        }

        //-----------------------------------------
        // Thread Control Members
        //-----------------------------------------
        private string m_strOptionalParamter = "";
        /// <summary>
        /// The single worker thread created by Launch_AlwaysRunningThreadProc; OurAbort joins or
        /// aborts it.
        /// </summary>
        private static Thread m_thdDAQWorker = null;
        /// <summary>
        /// The one instance whose thread procedures run on m_thdDAQWorker. The constructor stores
        /// itself here, so creating another instance replaces the one Launch uses.
        /// </summary>
        protected static DaqWorkerThread OurWorkerThread = null;
        protected static bool m_bIsDAQThreadRunning = false;
        protected static bool m_bAbortDAQThread = false;
        /// <summary>
        /// Starts true so the first Launch_AlwaysRunningThreadProc call starts a thread. The thread
        /// procedures clear it on entry and set it again in their finally blocks.
        /// </summary>
        protected static bool m_bDAQThreadExited = true;

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool IsDAQThreadRunning
        {
            get
            {
                return m_bIsDAQThreadRunning;
            }
            set
            {
                m_bIsDAQThreadRunning = value;
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool AbortDAQThread
        {
            get
            {
                return m_bAbortDAQThread;
            }
            set
            {
                m_bAbortDAQThread = value;
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool DAQThreadExited
        {
            get
            {
                return m_bDAQThreadExited;
            }
            set
            {
                m_bDAQThreadExited = value;
            }
        }
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public DaqWorkerThread(string strOptionalParameter, int iStartIndex)
        {
            // Registering here means the instance last constructed is the one
            // Launch_AlwaysRunningThreadProc uses for the next thread it starts.
            DaqWorkerThread.OurWorkerThread = this;
            m_strOptionalParamter = strOptionalParameter;
            m_iStartIndex = iStartIndex;
        }
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool Launch_AlwaysRunningThreadProc(string strOptionalParameter, int iStartIndex)
        {
            // The instance is created only once. Later calls reuse it, and the parameters they
            // pass are not stored.
            if (DaqWorkerThread.OurWorkerThread == null)
            {
                DaqWorkerThread.OurWorkerThread = new DaqWorkerThread(strOptionalParameter, iStartIndex);
            }
            // A new thread is started only after the previous worker has marked itself exited.
            // Otherwise the call does nothing and still returns true.
            if (DAQThreadExited)
            {
                AbortDAQThread = false;
                // RFExplorer and Simulator share one procedure; SIGNALHOUND and RtlSdr each have
                // their own.
                switch (Device.OurDeviceType)
                {
                    case DeviceType.RFExplorer:
                    case DeviceType.Simulator:
                        m_thdDAQWorker = new Thread(new ThreadStart(DaqWorkerThread.OurWorkerThread.AlwaysRunningThreadProc_RFExplorer));
                        break;
                    case DeviceType.SIGNALHOUND:
                        m_thdDAQWorker = new Thread(new ThreadStart(DaqWorkerThread.OurWorkerThread.AlwaysRunningThreadProc_SignalHound));
                        break;
                    case DeviceType.RtlSdr:
                        m_thdDAQWorker = new Thread(new ThreadStart(DaqWorkerThread.OurWorkerThread.AlwaysRunningThreadProc_RtlSdr));
                        break;
                    default:
                        Trace.Assert(false);
                        break;
                }
                m_thdDAQWorker.Start();
            }
            return true;
        }
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public void OurAbort()
        {
            // Raises the abort flag and waits up to 10 seconds for the worker to finish. If it has
            // not finished, Thread.Abort raises a ThreadAbortException in the worker, so its catch
            // and finally blocks run as the exception unwinds. The exited flag is set here so a
            // later Launch call can start a new worker.
            AbortDAQThread = true;
            if (m_thdDAQWorker != null)
            {
                System.TimeSpan final_timespan = new System.TimeSpan(0, 0, 10);
                if (!m_thdDAQWorker.Join(final_timespan))
                {
                    m_thdDAQWorker.Abort();
                    DAQThreadExited = true;
                }
            }
        }

        //--------------------------------------------------
        /// <summary>
        /// Based on all of user's selected monitored frequencies / monitored bands, what smallest frequency span can we use to greedily grab the signal data
        /// </summary>
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool ComputeFrequencyRange_MonitoredFrequencies(ref Int64 i64StartFreq,
            ref Int64 i64EndFreq, ref int iStepSizeHz, ref int iNBuckets)
        {
            // Finds the lowest and highest enabled monitored frequency, pads each side by 750000
            // Hz, clamps to the device range and rejects spans over 300 MHz with a message box.
            // Only RtlSdr then computes a step and bucket count; the other listed devices return
            // true with both left at 0. Every slot's amplitude and max hold is reset to -118
            // first.
            i64StartFreq = 0;
            i64EndFreq = 0;
            iStepSizeHz = 0;
            iNBuckets = 0;

            //  Initalize it in here
            for (int i = 0; i < DataGlobals.MAX_MONITORED_FREQUENCIES; i++)
            {
                DeviceProps.s_afMonitoredAmplitudeData[i] = -118;
                DataGlobals.MonitoredFrequencies[i].m_iMaxHold = -118;
            }

            for (int i = 0; i < DataGlobals.MAX_MONITORED_FREQUENCIES; i++)
            {
                if (DataGlobals.MonitoredFrequencies[i].IsEnabled)
                {
                    // Zero is the unset marker: the first enabled entry seeds both ends, and later
                    // entries only widen the range. Example: enabled entries at 470, 520 and 600
                    // MHz give 469.25 to 600.75 MHz, a span of 131.5 MHz, which passes.
                    if (0 == i64StartFreq)
                    {
                        i64StartFreq = (Int64)DataGlobals.MonitoredFrequencies[i].Frequency;
                    }
                    if (0 == i64EndFreq)
                    {
                        i64EndFreq = (Int64)DataGlobals.MonitoredFrequencies[i].Frequency;
                    }
                    if ((Int64)DataGlobals.MonitoredFrequencies[i].Frequency < i64StartFreq)
                    {
                        i64StartFreq = (Int64)DataGlobals.MonitoredFrequencies[i].Frequency;
                    }
                    if ((Int64)DataGlobals.MonitoredFrequencies[i].Frequency > i64EndFreq)
                    {
                        i64EndFreq = (Int64)DataGlobals.MonitoredFrequencies[i].Frequency;
                    }
                }
            }
            // With no enabled entries both ends stay 0. The start then clamps to the device
            // minimum, and the end becomes 750000 Hz unless that lies above the device maximum.
            i64StartFreq = i64StartFreq - 750000;
            if (i64StartFreq < IpcDevices.RegisterGetMinFrequency())
            {
                i64StartFreq = IpcDevices.RegisterGetMinFrequency();
            }
            i64EndFreq = i64EndFreq + 750000;
            if (i64EndFreq > IpcDevices.RegisterGetMaxFrequency())
            {
                i64EndFreq = IpcDevices.RegisterGetMaxFrequency();
            }

            // The span is compared as a double against 300e6 Hz. The message box is modal, so the
            // calling thread waits until it is dismissed.
            if ((i64EndFreq - i64StartFreq) > (300e6))
            {
                KryptonMessageBox.Show(String.Format("The frequency span is too large.  Please decrease the span of monitored frequencies to {0} MHz or less.", (int)300), "Invalid Scan Parameters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // IpcRtlSdr.ComputeOptimalStepSize fills the step and bucket count from the padded
            // range. Device types not listed return false.
            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    IpcRtlSdr.ComputeOptimalStepSize(i64StartFreq, i64EndFreq, ref iStepSizeHz, ref iNBuckets);
                    break;
                case DeviceType.SIGNALHOUND:
                case DeviceType.RFExplorer:
                case DeviceType.Simulator:
                    break;
                default:
                    return false;
            }
            return true;
        }

        //--------------------------------------------------
        /// <summary>
        /// Based on all of user's selected monitored frequencies / monitored bands, what smallest frequency span can we use to greedily grab the signal data
        /// </summary>
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool ComputeFrequencyRange_MonitoredBands(ref Int64 i64StartFreq,
            ref Int64 i64EndFreq, ref int iStepSizeHz, ref int iNBuckets)
        {
            // Works like the frequency version, with four differences: it uses band start and end,
            // pads by 2250000 Hz, allows spans up to 1700 MHz, and resets only the amplitude
            // slots, not any max hold.
            i64StartFreq = 0;
            i64EndFreq = 0;
            iStepSizeHz = 0;
            iNBuckets = 0;

            //  Initalize it in here
            for (int i = 0; i < DataGlobals.MAX_MONITORED_BANDS; i++)
            {
                DeviceProps.s_afMonitoredAmplitudeData[i] = -118;
            }

            for (int i = 0; i < DataGlobals.MAX_MONITORED_BANDS; i++)
            {
                if (DataGlobals.MonitoredBands[i].IsEnabled)
                {
                    // The first enabled band seeds start from its start and end from its end.
                    // Example: bands 470–480 MHz and 600–608 MHz give 467.75 to 610.25 MHz after
                    // padding.
                    if (0 == i64StartFreq)
                    {
                        i64StartFreq = (Int64)DataGlobals.MonitoredBands[i].StartFrequency;
                    }
                    if (0 == i64EndFreq)
                    {
                        i64EndFreq = (Int64)DataGlobals.MonitoredBands[i].EndFrequency;
                    }
                    if ((Int64)DataGlobals.MonitoredBands[i].StartFrequency < i64StartFreq)
                    {
                        i64StartFreq = (Int64)DataGlobals.MonitoredBands[i].StartFrequency;
                    }
                    if ((Int64)DataGlobals.MonitoredBands[i].EndFrequency > i64EndFreq)
                    {
                        i64EndFreq = (Int64)DataGlobals.MonitoredBands[i].EndFrequency;
                    }
                }
            }

            // Padding and clamping follow the same order as the frequency version: pad, then clamp
            // each end to the register limits.
            i64StartFreq = i64StartFreq - 2250000;
            if (i64StartFreq < IpcDevices.RegisterGetMinFrequency())
            {
                i64StartFreq = IpcDevices.RegisterGetMinFrequency();
            }
            i64EndFreq = i64EndFreq + 2250000;
            if (i64EndFreq > IpcDevices.RegisterGetMaxFrequency())
            {
                i64EndFreq = IpcDevices.RegisterGetMaxFrequency();
            }

            // 1.7e9 Hz matches the 1700 MHz shown in the message.
            if ((i64EndFreq - i64StartFreq) > (1.7e9))
            {
                KryptonMessageBox.Show(String.Format("The frequency span is too large.  Please decrease the span of monitored bands to {0} MHz or less.", (int)1700), "Invalid Scan Parameters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    IpcRtlSdr.ComputeOptimalStepSize(i64StartFreq, i64EndFreq, ref iStepSizeHz, ref iNBuckets);
                    break;
                case DeviceType.SIGNALHOUND:
                case DeviceType.RFExplorer:
                case DeviceType.Simulator:
                    break;
                default:
                    return false;
            }
            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static int data_ApplyBaselineFilter_1(ref int[] aiAmplitudes_dBm, int iInputLength, int iBaseline_dBm)
        {
            // The work buffer holds 14000 entries, one for each sample below the baseline.
            int[] aiWork_dBm = new int[14000];
            int iThreshold_dBm;
            int k = 0;
            // Records, for each sample below the baseline, how far below it lies; those depths
            // feed Helpers.ComputeMedian.
            for (int i = 0; i < iInputLength; i++)
            {
                if (aiAmplitudes_dBm[i] < iBaseline_dBm)
                {
                    int iValue_dBm = Math.Abs(iBaseline_dBm - aiAmplitudes_dBm[i]);
                    aiWork_dBm[k++] = iValue_dBm;
                }
            }
            int iMedianValue_dBm = Helpers.ComputeMedian(aiWork_dBm, k);
            iThreshold_dBm = 3;
            // Samples above the baseline by at most 3 dB are pulled toward it, and every sample
            // below the baseline is pulled toward it. In both cases only a quarter of the distance
            // is kept, truncated to an int.
            for (int i = 0; i < iInputLength; i++)
            {
                int iDelta = Math.Abs(aiAmplitudes_dBm[i] - iBaseline_dBm);
                if (aiAmplitudes_dBm[i] > iBaseline_dBm)
                {
                    if (iDelta <= iThreshold_dBm)
                    {
                        // Example with a baseline of -100: a sample at -98 has a delta of 2, 2/4.0
                        // = 0.5 truncates to 0, and the sample becomes -100. A sample at -96 has a
                        // delta of 4, which is above the threshold, so it stays -96.
                        aiAmplitudes_dBm[i] = iBaseline_dBm + (int)(iDelta / 4.0);
                    }
                }
                else if (aiAmplitudes_dBm[i] < iBaseline_dBm)
                {
                    // Example: a sample at -110 has a delta of 10, a quarter is 2.5, which
                    // truncates to 2, so it becomes -102. Samples exactly at the baseline are
                    // untouched.
                    aiAmplitudes_dBm[i] = iBaseline_dBm - (int)(iDelta / 4.0);
                }
            }
            return iInputLength;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static int data_ApplyBaselineFilter_2(ref int[] aiAmplitudes_dBm, int iInputLength, int iBaseline_dBm)
        {
            // Raises every sample below the baseline to the baseline and leaves the rest as they
            // are. The returned length equals the input length.
            for (int i = 0; i < iInputLength; i++)
            {
                if (aiAmplitudes_dBm[i] < iBaseline_dBm)
                {
                    aiAmplitudes_dBm[i] = iBaseline_dBm;
                }
            }
            return iInputLength;
        }

        /// <summary>
        /// Minimum run length each side of a point for it to count as a valley. It is also the
        /// margin the scan in data_ApplyBaselineFilter_3 keeps from both array ends.
        /// </summary>
        private static int s_iMIN_VALLEY_HEIGHT = 2;
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        private static int ValleyHeightRHS(int[] aiAmplitudes_dBm, int iIndex, int iLastIndex)
        {
            // Counts how many consecutive samples to the right stay at or below -85 dBm and do not
            // drop below the previous sample, stopping at iLastIndex. Example: from -100, the
            // samples -95, -90 and -80 give 2, because -80 is above -85.
            int iHeight = 0;
            for (int k = iIndex + 1, kprev = iIndex; k <= iLastIndex; k++)
            {
                // A sample below its left neighbour ends the run, as does any sample above -85.
                // Equal neighbours continue it.
                if ((aiAmplitudes_dBm[k] > -85) || (aiAmplitudes_dBm[k] < aiAmplitudes_dBm[kprev]))
                {
                    break;
                }
                iHeight++;
                kprev = k;
            }
            return iHeight;
        }
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        private static int ValleyHeightLHS(int[] aiAmplitudes_dBm, int iIndex)
        {
            // This is the mirror of ValleyHeightRHS, walking left toward index 0.
            int iHeight = 0;
            for (int k = iIndex - 1, kprev = iIndex; k >= 0; k--)
            {
                if ((aiAmplitudes_dBm[k] > -85) || (aiAmplitudes_dBm[k] < aiAmplitudes_dBm[kprev]))
                {
                    break;
                }
                iHeight++;
                kprev = k;
            }
            return iHeight;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        private static bool IsPotentialValley(int[] aiAmplitudes_dBm, int iInputLength, int iIndex, int iBaseline_dBm, ref int iHeightLHS, ref int iHeightRHS)
        {
            // A point above the baseline is never a valley. Otherwise both side runs are measured
            // and returned through the ref parameters, and each must reach s_iMIN_VALLEY_HEIGHT.
            if (aiAmplitudes_dBm[iIndex] > iBaseline_dBm) return false;
            iHeightLHS = ValleyHeightLHS(aiAmplitudes_dBm, iIndex);
            iHeightRHS = ValleyHeightRHS(aiAmplitudes_dBm, iIndex, iInputLength - 1);
            if ((iHeightLHS >= s_iMIN_VALLEY_HEIGHT) && (iHeightRHS >= s_iMIN_VALLEY_HEIGHT))
            {
                return true;
            }
            return false;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static int data_ApplyBaselineFilter_3(ref int[] aiAmplitudes_dBm, int iInputLength, int iBaseline_dBm)
        {
            int iHeightLHS = 0, iHeightRHS = 0;
            try
            {
                // The scan starts and ends s_iMIN_VALLEY_HEIGHT samples away from each edge.
                for (int i = s_iMIN_VALLEY_HEIGHT; i < iInputLength - s_iMIN_VALLEY_HEIGHT; i++)
                {
                    iHeightLHS = 0;
                    iHeightRHS = 0;
                    if (IsPotentialValley(aiAmplitudes_dBm, iInputLength, i, iBaseline_dBm, ref iHeightLHS, ref iHeightRHS))
                    {
                        // The valley is filled with the integer average of its two end samples,
                        // which truncates toward zero. Example: with LHS 2 and RHS 2, ends at -91
                        // and -88 give -179/2 = -89. Indices i-2 through i+1 take -89, and i+2
                        // keeps -88.
                        int iLocalBaseline = (aiAmplitudes_dBm[i - iHeightLHS] + aiAmplitudes_dBm[i + iHeightRHS]) / 2;
                        for (int k = i - iHeightLHS; k < i + iHeightRHS; k++)
                        {
                            aiAmplitudes_dBm[k] = iLocalBaseline;
                        }
                        // Skips past the right-hand run, so the next point tested is i +
                        // iHeightRHS + 1 and overlapping valleys are not refilled.
                        i += iHeightRHS;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and ends the scan early; the samples changed before it
                // stay changed.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            return iInputLength;
        }


        #region NoiseFloor_Hack
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        private static readonly Random Rand_Num = new Random((int)DateTime.Now.Ticks);
        /// <summary>
        /// Rand_Num is seeded once from the clock and used only inside
        /// data_rtlsdr_CreateNoiseVector. syncLock serialises that use, since System.Random is not
        /// thread-safe.
        /// </summary>
        private static readonly object syncLock = new object();
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static int Random_Dbm(int min, int max)
        {
            // Uses a fresh Random rather than the shared Rand_Num. It returns a value from min up
            // to max − 1, because Next excludes its upper bound.
            return new Random().Next(min, max);
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static void data_SmoothInvertedPeaks(Int64[] ai64FreqsHz, int[] aiSignalStrengthsDbm, int iNBuckets, int[] aiIndices_InvertedPeaks, int iNInvertedPeaks)
        {
            try
            {
                // Fewer than 50 buckets leaves the data unchanged. The first check is covered by
                // the second.
                if (iNBuckets < 1) return;
                if (iNBuckets < 50) return;

                int[] aiValues_dBm_1 = new int[SIZE_MEDIAN_ARRAYS];
                int[] aiValues_dBm_2 = new int[SIZE_MEDIAN_ARRAYS];

                // Converts bandwidths to bucket counts. dFrequency_Adjustment is the number of
                // buckets per 450 kHz, and iStepSizeAdjustment is the number per 900 kHz. Example:
                // 10000 buckets over 100 MHz give 45 and 90.
                double dBandwidth_Hz = ai64FreqsHz[iNBuckets - 1] - ai64FreqsHz[0];
                double dBandwidth_Hz_900KHz = dBandwidth_Hz / 900e3;
                double dBandwidth_Hz_450KHz = dBandwidth_Hz / 450e3;
                double dFrequency_Adjustment = (double)iNBuckets / dBandwidth_Hz_450KHz;
                double iStepSizeAdjustment = (double)iNBuckets / dBandwidth_Hz_900KHz;
                for (int iInvertedPeaksIndex = 0; iInvertedPeaksIndex < iNInvertedPeaks; iInvertedPeaksIndex++)
                {
                    int iIndex = aiIndices_InvertedPeaks[iInvertedPeaksIndex];
                    // With 45 buckets per 450 kHz, the left median window starts 50 buckets left
                    // of the dip and the right window starts 45 buckets right of it.
                    int iIndex_1 = iIndex - (int)(dFrequency_Adjustment) - SIZE_MEDIAN_ARRAYS;
                    int iIndex_2 = iIndex + (int)(dFrequency_Adjustment);
                    {
                        // Both windows must lie strictly inside the array; a dip too close to
                        // either end is skipped.
                        if (iIndex_1 > 0 && iIndex_2 + SIZE_MEDIAN_ARRAYS < iNBuckets - 1)
                        {
                            for (int j = 0; j < SIZE_MEDIAN_ARRAYS; j++)
                            {
                                aiValues_dBm_1[j] = aiSignalStrengthsDbm[iIndex_1 + j];
                                aiValues_dBm_2[j] = aiSignalStrengthsDbm[iIndex_2 + j];
                            }

                            int iMedian_1_dBm = Helpers.ComputeMedian(aiValues_dBm_1, SIZE_MEDIAN_ARRAYS);
                            int iMedian_2_dBm = Helpers.ComputeMedian(aiValues_dBm_2, SIZE_MEDIAN_ARRAYS);
                            // The lower of the two medians is the fill level, so the smoothed dip
                            // never rises above the quieter side.
                            int iMedian_dBm = Math.Min(iMedian_1_dBm, iMedian_2_dBm);

                            // Walks iStepSizeAdjustment samples from the left window start; with
                            // 90 that covers 50 before the dip to 39 after it. Only samples below
                            // the median are replaced, alternating median − 1 on even j and median
                            // + 1 on odd j. For example, with a median of -95, j = 0 gives -96 and
                            // j = 1 gives -94.
                            for (int j = 0; j < (int)iStepSizeAdjustment; j++)
                            {
                                int iValue_dBm = 0;
                                if ((j & 1) == 1)
                                {
                                    iValue_dBm = iMedian_dBm + 1;
                                }
                                else
                                {
                                    iValue_dBm = iMedian_dBm - 1;
                                }
                                // Samples at or above the fill level are kept, so real signals
                                // inside the span survive.
                                if (aiSignalStrengthsDbm[iIndex_1 + j] < iMedian_dBm)
                                {
                                    aiSignalStrengthsDbm[iIndex_1 + j] = iValue_dBm;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static int data_FindInvertedPeaks(Int64[] ai64FreqsHz, int[] aiSignalStrengthsDbm, int iNBuckets, ref int[] aiIndices_InvertedPeaks, int iMaxInvertedPeaks)
        {
            int iNInvertedPeaksFound = 0;
            try
            {
                // Slides a window one 2.5 MHz-worth of buckets wide across the trace looking for
                // dips and returns the total found. That total can exceed the number of indices
                // stored, because storing stops at iMaxInvertedPeaks − 1. Fewer than 50 buckets
                // returns 0.
                if (iNBuckets < 1) return 0;
                if (iNBuckets < 50) return 0;

                // Example: 10000 buckets over 100 MHz give 40 windows' worth of bandwidth, so the
                // window is 250 buckets wide with its middle 125 buckets in.
                double dBandwidth_Hz = (ai64FreqsHz[iNBuckets - 1] - ai64FreqsHz[0]) / (2.5e6);
                double iStepSizeAdjustment = (double)iNBuckets / dBandwidth_Hz;
                int iStartIndex = 0;
                int iEndIndex = iStartIndex + (int)(iStepSizeAdjustment);
                int iIndex_MinPoint = iStartIndex;
                int iMinPoint_dBm = 9999;
                bool bPeakFound = false;
                // The middle offset is fixed per window position, and the minimum search below
                // uses <=, so among equal minima the rightmost is taken.
                int iMidOffset = iStartIndex + (int)(iStepSizeAdjustment / 2);
                do
                {
                    for (int i = iStartIndex; i < iEndIndex; i++)
                    {
                        if (aiSignalStrengthsDbm[i] <= iMinPoint_dBm)
                        {
                            iMinPoint_dBm = aiSignalStrengthsDbm[i];
                            iIndex_MinPoint = i;
                        }
                    }

                    // A dip needs its minimum within 2 buckets of the window middle.
                    if (iIndex_MinPoint >= iMidOffset - 2 && iIndex_MinPoint <= iMidOffset + 2)
                    {
                        // The middle sample must be more than 4 dB below both the window's first
                        // sample and the sample at iEndIndex, one past the window.
                        if (aiSignalStrengthsDbm[iMidOffset] + 4 < aiSignalStrengthsDbm[iStartIndex] && aiSignalStrengthsDbm[iMidOffset] + 4 < aiSignalStrengthsDbm[iEndIndex])
                        {
                            bPeakFound = true;
                            // Indices are stored only while fewer than iMaxInvertedPeaks − 1 have
                            // been found, but the count keeps rising.
                            if (iNInvertedPeaksFound < iMaxInvertedPeaks - 1)
                            {
                                aiIndices_InvertedPeaks[iNInvertedPeaksFound] = iIndex_MinPoint;
                            }
                            iNInvertedPeaksFound++;
                        }
                    }
                    // After a hit the next window starts where this one ended, so one dip is not
                    // counted twice. Otherwise the window slides by one bucket. The loop stops
                    // once the window would pass iNBuckets.
                    if (bPeakFound)
                    {
                        iStartIndex = iEndIndex;
                    }
                    else
                    {
                        iStartIndex++;
                    }
                    iEndIndex = iStartIndex + (int)(iStepSizeAdjustment);
                    iMidOffset = iStartIndex + (int)(iStepSizeAdjustment / 2);
                    iMinPoint_dBm = 9999;
                    iIndex_MinPoint = iStartIndex;
                    bPeakFound = false;
                } while (iEndIndex <= iNBuckets);
            }
            catch (Exception)
            {
            }
            return iNInvertedPeaksFound;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static int data_FindMaxSignalStrengthInFrequencyBand_dBm(Int64 i64StartFreq,
            Int64 i64EndFreq, int iNBuckets)
        {
            // Starts at -118, so the result is never below -118, and a window with no buckets
            // returns -118.
            int iMax_dBm = -118;

            // The requested window is clamped to the first and last display frequency, using the
            // iNBuckets passed in as the frame length.
            if (i64StartFreq < DeviceProps.s_ai64FrequencyValuesHZ[0])
            {
                i64StartFreq = DeviceProps.s_ai64FrequencyValuesHZ[0];
            }

            if (i64EndFreq > DeviceProps.s_ai64FrequencyValuesHZ[iNBuckets - 1])
            {
                i64EndFreq = DeviceProps.s_ai64FrequencyValuesHZ[iNBuckets - 1];
            }

            // All buckets are scanned linearly, and any whose frequency lies inside the inclusive
            // window is compared. Example: with amplitudes -90, -70 and -80 in range, the result
            // is -70.
            for (int k = 0; k < iNBuckets; k++)
            {
                if (DeviceProps.s_ai64FrequencyValuesHZ[k] >= i64StartFreq && DeviceProps.s_ai64FrequencyValuesHZ[k] <= i64EndFreq)
                {
                    int iAmplitude_dBm = DeviceProps.s_aiAmplitudeValues_dBm[k];
                    if (iAmplitude_dBm > iMax_dBm)
                    {
                        iMax_dBm = iAmplitude_dBm;
                    }
                }
            }
            return iMax_dBm;
        }

        private static int[] s_aiNoiseSignalStrengthsDbm = null;
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        private static void data_rtlsdr_CreateNoiseVector(int min, int max)
        {
            // The vector is filled only on the first call, with 180000 values from min up to max −
            // 1. Later calls with other bounds leave it unchanged.
            if (null == s_aiNoiseSignalStrengthsDbm)
            {
                s_aiNoiseSignalStrengthsDbm = new int[180000];
                lock (syncLock)
                { // synchronize
                    for (int i = 0; i < 180000; i++)
                    {
                        s_aiNoiseSignalStrengthsDbm[i] = Rand_Num.Next(min, max);
                    }
                }
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static int data_rtlsdr_FixGaps(ref long[] ai64FreqsHz, ref int[] aiSignalStrengthsDbm, ref int iNBuckets)
        {
            // The gap threshold is four times the mean spacing. Example: 100 MHz across 800 points
            // gives 125000 Hz, times 4 is 500 kHz. The threshold is computed once, before any
            // shifting.
            long i64Step = (ai64FreqsHz[iNBuckets - 1] - ai64FreqsHz[0]) / iNBuckets;
            i64Step *= 4;   //roughly 500 kHz
            int iGaps = 0;
            for (int i = 0; i < iNBuckets - 1; i++)
            {
                long i64Delta = ai64FreqsHz[(i + 1)] - ai64FreqsHz[i];
                // A jump at least as large as the threshold counts as a gap. Example: a step from
                // 100.125 to 101.0 MHz, 875 kHz, exceeds 500 kHz.
                if (i64Delta >= i64Step)
                {
                    iGaps++;
                    // Every later frequency up to index iNBuckets − 2 is shifted down by the jump,
                    // so the point after the gap takes the frequency before it. The last point
                    // keeps its original value. Amplitudes are not moved.
                    for (int k = i + 1; k < iNBuckets - 1; k++)
                    {
                        ai64FreqsHz[k] = ai64FreqsHz[k] - i64Delta;
                    }
                }
            }
            return iNBuckets;
        }
        #endregion NoiseFloor_Hack

        #region Drop_Box_Service
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        // DropBox Service
        static public bool IsDropBoxAvailable
        {
            set
            {
                m_bIsDropBoxAvailable = value;
            }
            get
            {
                return m_bIsDropBoxAvailable;
            }
        }
        /// <summary>
        /// Stored and returned by IsDropBoxAvailable only; DoFullSpectrum does not read it.
        /// </summary>
        static private bool m_bIsDropBoxAvailable = false;
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        static public int DropBoxIntervalInSeconds
        {
            set
            {
                m_iDropBoxIntervalInSeconds = value;
            }
            get
            {
                return m_iDropBoxIntervalInSeconds;
            }
        }
        /// <summary>
        /// Minimum number of seconds between uploads in DoFullSpectrum; an upload happens only once
        /// strictly more than this has elapsed.
        /// </summary>
        static private int m_iDropBoxIntervalInSeconds = 10;
        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        static public bool EnableDropBoxUploads
        {
            set
            {
                m_bEnableDropBoxUploads = value;
            }
            get
            {
                return m_bEnableDropBoxUploads;
            }
        }
        /// <summary>
        /// Gates the upload block in DoFullSpectrum.
        /// </summary>
        static private bool m_bEnableDropBoxUploads = false;
        /// <summary>
        /// Set when the class is initialised and after each upload, so the first upload happens
        /// only once the interval has passed since class initialisation.
        /// </summary>
        static private System.DateTime s_StartTime_LastDropBoxUpload = System.DateTime.Now;
        static private System.TimeSpan s_ElapsedTime_LastDropBoxUpload = System.DateTime.Now - s_StartTime_LastDropBoxUpload;
        #endregion Drop_Box_Service

        /// <summary>
        /// Bucket count of the last frame processed while running; it is reused as the frame length
        /// when the stop button is pressed.
        /// </summary>
        static private long s_i64NBuckets_Previous = 0;

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool PrepData(bool bPerformSingleScan)
        {
            // Routes one frame by mode: monitored frequencies, monitored bands, or full spectrum.
            // Each path acquires data through GetRawData, then charts. Most failure paths return
            // true so the caller's loop keeps running; only a closing form returns false.
            long i64NBuckets = 0;
            long i64RBW = 0;
            long i64StartFreqHz = 0;
            long i64EndFreqHz = 0;

            try
            {
                // With acquisition turned off, the frame is skipped and reported as success.
                if (!IpcDevices.IsDaqActivated)
                {
                    return true;
                }
                if (DeviceProps.IsFormClosing)
                {
                    return false;
                }
                if (DataGlobals.MonitoredFrequenciesMode)
                {
                    switch (Device.OurDeviceType)
                    {
                        case DeviceType.RFExplorer:
                        case DeviceType.Simulator:
                            try
                            {
                                // A disconnected RFExplorer or Simulator shows the hardware
                                // problem and skips the frame without charting.
                                if (false == IpcDevices.IsConnected())
                                {
                                    IpcDevices.ShowHardwareProblem();
                                    return true;
                                }

                                // i64RBW receives the step size from GetRawData and is then passed
                                // on as the widening step for the monitored windows.
                                if (false == GetRawData(ref i64StartFreqHz, ref i64EndFreqHz, ref i64NBuckets, ref i64RBW))
                                {
                                    return true;
                                }

                                if (1 > i64NBuckets)
                                {
                                    return true;
                                }

                                // A failure here, including a -1 amplitude, skips
                                // DoMonitoredFrequencies for this frame.
                                if (false == GetRawData_MonitoredFreqsAndBands(i64RBW, i64NBuckets))
                                {
                                    return true;
                                }
                            }
                            catch (Exception ex)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex.Message.ToString());
                                Trace.Assert(false);
                                return true;
                            }
                            break;
                        case DeviceType.RtlSdr:
                            try
                            {
                                // The native error code uint.MaxValue marks a hardware problem.
                                // RTLSubThreadProc_OneTimeRealMode_SpectrumAnalysis sees the same
                                // code as -1 after its int cast.
                                if (uint.MaxValue == PInvoke_NanRtlLib.nanrtl_GetErrorCode())
                                {
                                    IpcDevices.ShowHardwareProblem();
                                    return true;
                                }

                                if (false == GetRawData(ref i64StartFreqHz, ref i64EndFreqHz, ref i64NBuckets, ref i64RBW))
                                {
                                    return true;
                                }

                                if (1 > i64NBuckets)
                                {
                                    return true;
                                }

                                if (false == GetRawData_MonitoredFreqsAndBands(i64RBW, i64NBuckets))
                                {
                                    return true;
                                }
                            }
                            catch (Exception ex)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex.Message.ToString());
                                Trace.Assert(false);
                                return true;
                            }
                            break;
                        // Other device types, SIGNALHOUND among them, skip acquisition but still
                        // chart whatever s_afMonitoredAmplitudeData already holds.
                        default:
                            break;
                    }
                    // The logged count is the fixed maximum number of monitored frequencies, not
                    // the bucket count.
                    DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Five, string.Format("{0}: NBuckets = {1}", "Monitored Frequencies", DataGlobals.MAX_MONITORED_FREQUENCIES), false);
                    DaqWorkerThread.DoMonitoredFrequencies();
                }
                else if (DataGlobals.MonitoredBandsMode)
                {
                    switch (Device.OurDeviceType)
                    {
                        case DeviceType.RFExplorer:
                        case DeviceType.Simulator:
                            try
                            {
                                if (false == IpcDevices.IsConnected())
                                {
                                    IpcDevices.ShowHardwareProblem();
                                    return true;
                                }

                                if (false == GetRawData(ref i64StartFreqHz, ref i64EndFreqHz, ref i64NBuckets, ref i64RBW))
                                {
                                    return true;
                                }

                                if (1 > i64NBuckets)
                                {
                                    return true;
                                }

                                if (false == GetRawData_MonitoredFreqsAndBands(i64RBW, i64NBuckets))
                                {
                                    return true;
                                }
                            }
                            catch (Exception ex)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex.Message.ToString());
                                Trace.Assert(false);
                                return true;
                            }
                            break;
                        case DeviceType.RtlSdr:
                            try
                            {
                                if (uint.MaxValue == PInvoke_NanRtlLib.nanrtl_GetErrorCode())
                                {
                                    IpcDevices.ShowHardwareProblem();
                                    return true;
                                }

                                if (false == GetRawData(ref i64StartFreqHz, ref i64EndFreqHz, ref i64NBuckets, ref i64RBW))
                                {
                                    return true;
                                }

                                if (1 > i64NBuckets)
                                {
                                    return true;
                                }

                                if (false == GetRawData_MonitoredFreqsAndBands(i64RBW, i64NBuckets))
                                {
                                    return true;
                                }
                            }
                            catch (Exception ex)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex.Message.ToString());
                                Trace.Assert(false);
                                return true;
                            }
                            break;
                        default:
                            break;
                    }
                    DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Five, string.Format("{0}: NBuckets = {1}", "Monitored Bands", DataGlobals.MAX_MONITORED_BANDS), false);
                    DaqWorkerThread.DoMonitoredBands();
                }
                else
                {
                    switch (Device.OurDeviceType)
                    {
                        case DeviceType.RFExplorer:
                        case DeviceType.Simulator:
                            try
                            {
                                if (false == IpcDevices.IsConnected())
                                {
                                    IpcDevices.ShowHardwareProblem();
                                    return true;
                                }

                                if (false == GetRawData(ref i64StartFreqHz, ref i64EndFreqHz, ref i64NBuckets, ref i64RBW))
                                {
                                    return true;
                                }

                                if (1 > i64NBuckets)
                                {
                                    return true;
                                }
                            }
                            catch (Exception ex)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex.Message.ToString());
                                Trace.Assert(false);
                                return true;
                            }
                            break;
                        case DeviceType.RtlSdr:
                            try
                            {
                                if (uint.MaxValue == PInvoke_NanRtlLib.nanrtl_GetErrorCode())
                                {
                                    IpcDevices.ShowHardwareProblem();
                                    return true;
                                }

                                if (false == GetRawData(ref i64StartFreqHz, ref i64EndFreqHz, ref i64NBuckets, ref i64RBW))
                                {
                                    return true;
                                }

                                if (1 > i64NBuckets)
                                {
                                    return true;
                                }
                            }
                            catch (Exception ex)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex.Message.ToString());
                                Trace.Assert(false);
                                return true;
                            }
                            break;
                        // For SIGNALHOUND, GetRawData is not called, so i64NBuckets and i64RBW
                        // stay 0 for the rest of this method unless the stopped branch restores
                        // the previous count.
                        case DeviceType.SIGNALHOUND:
                            break;
                        default:
                            Trace.Assert(false);
                            return true;
                    }
                    //  If we're running WWB , just do the fast scan callback and skip the rest of the data processing:
                    if (DataGlobals.ThisApp == WhichAppIsRunning.NANWWB)
                    {
                        // On this path NBucketsThisTrace, StepSizeHz and the previous count are
                        // not updated, and the communicator queue is not cleared.
                        Delegate.CrossThreadMethods_NewTraceData(DeviceProps.s_ai64FrequencyValuesHZ, DeviceProps.s_aiAmplitudeValues_dBm, (int)i64NBuckets);
                        return true;
                    }

                    // This runs before the stop check, so while stopped it records the count that
                    // GetRawData returned from its saved frame.
                    DataGlobals.NBucketsThisTrace = i64NBuckets;

                    //  Stopped mode -- fill with most recent data
                    if (false == DataGlobals.WasStopButtonPressed)
                    {
                        // Only live frames update the shared step size and the remembered count.
                        DataGlobals.StepSizeHz = i64RBW;
                        s_i64NBuckets_Previous = i64NBuckets;
                    }
                    else
                    {
                        // While stopped, the remembered live count replaces this frame's count and
                        // the progress bar is posted back to 0.
                        i64NBuckets = s_i64NBuckets_Previous;
                        DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui_SubscanProgressBar), 0);
                    }

                    DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Five, string.Format("{0}: NBuckets = {1}", "Full Scan", i64NBuckets), false);
                    // DoFullSpectrum's result is not checked; the single-scan stop and the queue
                    // clearing below run either way.
                    DaqWorkerThread.DoFullSpectrum((int)i64NBuckets, bPerformSingleScan);

                    // In single-scan mode the scan is stopped after one full-spectrum frame.
                    if (DeviceProps.PerformSingleScan)
                    {
                        Delegate.CrossThreadMethods_StopScan();
                    }
                    // The communicator's received strings and processed-sweep counter are cleared
                    // after every full-spectrum frame, for every device type, so the next sweep is
                    // read from fresh output.
                    DeviceProps.OurRfeCommunicator.ClearReceivedStringQueue();
                    RFECommunicator.Counter_ProcessedSweeps = 0;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and asserted but still reported as success, so the worker
                // loop continues.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                return true;
            }

            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool DoMonitoredFrequencies()
        {
            // Maps each monitored amplitude and its max hold onto a 2–100 display scale and
            // redraws the bar charts. ScanResults is incremented even when charting is paused, but
            // not after an exception.
            int N = DataGlobals.MAX_MONITORED_FREQUENCIES;
            try
            {
                if (DeviceProps.IsFormClosing)
                {
                    return false;
                }
                // While charting is paused, nothing is recomputed or drawn, but the frame still
                // counts.
                if (!DeviceProps.PauseCharting)
                {
                    for (int i = 0; i < N; i++)
                    {
                        int iSignalStrength_dBm = (int)DeviceProps.s_afMonitoredAmplitudeData[i];
                        if (iSignalStrength_dBm > (int)DataGlobals.MonitoredFrequencies[i].m_iMaxHold)
                        {
                            DataGlobals.MonitoredFrequencies[i].m_iMaxHold =
                                iSignalStrength_dBm;
                        }
                        int iMax_Hold = (int)DataGlobals.MonitoredFrequencies[i].m_iMaxHold;
                        // The scale is dBm + 115, clamped to 2..100. Examples: -60 gives 55, -118
                        // gives -3 and clamps to 2, and -10 gives 105 and clamps to 100.
                        int iNewSignalStrengthValue_Raw = iSignalStrength_dBm + 115;
                        if (iNewSignalStrengthValue_Raw < 2)
                        {
                            iNewSignalStrengthValue_Raw = 2;
                        }
                        else if (iNewSignalStrengthValue_Raw > 100)
                        {
                            iNewSignalStrengthValue_Raw = 100;
                        }
                        DataGlobals.MonitoredFrequenciesRawSignalStrengths[i] = iNewSignalStrengthValue_Raw;
                        // The max hold uses the same offset and clamp as the live value.
                        int iNewMaxHoldValue_Raw = iMax_Hold + 115;
                        if (iNewMaxHoldValue_Raw < 2)
                        {
                            iNewMaxHoldValue_Raw = 2;
                        }
                        else if (iNewMaxHoldValue_Raw > 100)
                        {
                            iNewMaxHoldValue_Raw = 100;
                        }
                        DataGlobals.MonitoredFrequenciesRawMaxHolds[i] = iNewMaxHoldValue_Raw;
                    }
                    for (int h = 0; h < DeviceCharts.NBarCharts; h++)
                    {
                        // Each bar chart covers 40 consecutive entries: chart 0 shows 0–39 and
                        // chart 1 shows 40–79.
                        int index_Start_Frequency = h * 40;
                        int index_End_Frequency = index_Start_Frequency + 39;
                        DeviceCharts.GetBarCharts[h].TheChart.UpdateChart(SpectrumType.MonitoredFrequencies, index_Start_Frequency, index_End_Frequency);
                        DeviceCharts.GetBarCharts[h].TheChart.UpdateAlertThresholdForMonitoredAnnotation(SpectrumType.MonitoredFrequencies);
                        DeviceCharts.GetBarCharts[h].TheChart.UpdateMaxHoldAnnotations(SpectrumType.MonitoredFrequencies, index_Start_Frequency, index_End_Frequency);
                    }
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                return false;
            }
            // Reached after a paused frame as well as after a drawn one.
            ScanResults.Increment();
            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool DoMonitoredBands()
        {
            int N = DataGlobals.MAX_MONITORED_BANDS;
            try
            {
                if (DeviceProps.IsFormClosing)
                {
                    return false;
                }
                if (!DeviceProps.PauseCharting)
                {
                    for (int i = 0; i < N; i++)
                    {
                        // Bands use the same +115 offset and 2..100 clamp as frequencies but keep
                        // no max hold.
                        int iNewSignalStrengthValue_Raw = (int)DeviceProps.s_afMonitoredAmplitudeData[i] + 115;
                        if (iNewSignalStrengthValue_Raw < 2)
                        {
                            iNewSignalStrengthValue_Raw = 2;
                        }
                        else if (iNewSignalStrengthValue_Raw > 100)
                        {
                            iNewSignalStrengthValue_Raw = 100;
                        }
                        DataGlobals.MonitoredBandsRawSignalStrengths[i] = iNewSignalStrengthValue_Raw;
                    }
                    for (int h = 0; h < DeviceCharts.NBandCharts; h++)
                    {
                        // Each band chart also covers 40 consecutive entries.
                        int index_Start_Frequency = h * 40;
                        int index_End_Frequency = index_Start_Frequency + 39;
                        DeviceCharts.GetBandCharts[h].TheChart.UpdateChart(SpectrumType.MonitoredBands, index_Start_Frequency, index_End_Frequency);
                        DeviceCharts.GetBandCharts[h].TheChart.UpdateAlertThresholdForMonitoredAnnotation(SpectrumType.MonitoredBands);
                    }
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                return false;
            }
            ScanResults.Increment();
            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool DoFullSpectrum(int iNBuckets, bool bPerformSingleScan)
        {
            try
            {
                if (DeviceProps.IsFormClosing)
                {
                    return false;
                }
                // Refreshes the shared baseline value before anything is charted.
                DataGlobals.ScanBaselineValue_dBm = IpcDevices.GetScanBaselineValue();
                // The current results are resized and reset only when the bucket count changes. A
                // count of 0 is rejected only in that case.
                if (iNBuckets != DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets)
                {
                    if (0 == iNBuckets)
                    {
                        DataGlobals.DbgView_PrintFileAndLineNumber("");
                        DataGlobals.DbgView_Exception("*** ERROR: Invalid iNBuckets");
                        return false;
                    }
                    DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets = (int)iNBuckets;
                    DataGlobals.RFExplorerBucketResults_Current.Reset();
                }

                // The max-hold results take the new count without a Reset call.
                if (iNBuckets != DataGlobals.RFExplorerBucketResults_MaxHold.NumberOfBuckets)
                {
                    DataGlobals.RFExplorerBucketResults_MaxHold.NumberOfBuckets = (int)iNBuckets;
                }

                // Both result sets are updated from the display arrays; the last argument is true
                // only for the max-hold set. Either update failing ends the frame with false and
                // no increment.
                if (false == DataGlobals.RFExplorerBucketResults_Current.Update(DeviceProps.s_ai64FrequencyValuesHZ, DeviceProps.s_aiAmplitudeValues_dBm, false))
                {
                    DataGlobals.DbgView_PrintFileAndLineNumber("");
                    DataGlobals.DbgView_Exception("*** ERROR: Invalid iNBuckets");
                    return false;
                }

                if (false == DataGlobals.RFExplorerBucketResults_MaxHold.Update(DeviceProps.s_ai64FrequencyValuesHZ, DeviceProps.s_aiAmplitudeValues_dBm, true))
                {
                    DataGlobals.DbgView_PrintFileAndLineNumber("");
                    DataGlobals.DbgView_Exception("*** ERROR: Invalid iNBuckets");
                    return false;
                }

                // A one-shot request: the flag is cleared before the snapshot is taken, so one
                // request yields one snapshot.
                if (DeviceProps.Flag_RefreshSnapshot)
                {
                    DeviceProps.Flag_RefreshSnapshot = false;
                    if (iNBuckets != DataGlobals.RFExplorerBucketResults_Snapshot.NumberOfBuckets)
                    {
                        DataGlobals.RFExplorerBucketResults_Snapshot.NumberOfBuckets = (int)iNBuckets;
                        DataGlobals.RFExplorerBucketResults_Snapshot.Reset();
                    }
                    DataGlobals.RFExplorerBucketResults_Snapshot.Update(DeviceProps.s_ai64FrequencyValuesHZ, DeviceProps.s_aiAmplitudeValues_dBm, false);
                }

                // Chart point counts follow the bucket count; which extra chart is resized depends
                // on the running app.
                DataGlobals.FullPointsPerScan = iNBuckets;
                ((BasicTracesRFX)DeviceCharts.GetFullSpectrum.TheChart).NDataPoints = iNBuckets;
                switch (DataGlobals.ThisApp)
                {
                    case WhichAppIsRunning.NANRFX:
                    case WhichAppIsRunning.WifiSurveyor:
                        ((BasicTracesRFX)DeviceCharts.GetThresholdTrace.TheChart).NDataPoints = iNBuckets;
                        break;
                    case WhichAppIsRunning.NANENV:
                        ((BasicTracesIW)DeviceCharts.GetWhiteSpectrum.TheChart).NDataPoints = iNBuckets;
                        break;
                    default:
                        break;
                }
                // This assigns the array reference, so later writes to s_aiAmplitudeValues_dBm are
                // visible through RawSignalStrengths.
                DataGlobals.RawSignalStrengths = DeviceProps.s_aiAmplitudeValues_dBm;
                for (int i = 0; i < iNBuckets; i++)
                {
                    DataGlobals.SpectrumTrace_ScannedFrequencies[i] = DeviceProps.s_ai64FrequencyValuesHZ[i];
                }
                if (DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor)
                {
                    IsmBand.Instance.UpdateChannelData(DeviceProps.s_ai64FrequencyValuesHZ, DeviceProps.s_aiAmplitudeValues_dBm, iNBuckets);
                }

                // Update the spectrum analysis to reflect our current trace data first:
                // -----------------------------------------------------------------------------------------
                double[] afFreqsHz = new double[14000];
                // Local buffers have a fixed length of 14000, matching the largest count
                // GetRawData produces for RtlSdr.
                Int64[] ai64FreqsHz = new Int64[14000];
                int[] aiSignalStrengthsDbm = new int[14000];
                int[] aiMaxHoldValues_dBm = new int[14000];

                DataGlobals.RFExplorerBucketResults_Current.FreqsHz.CopyTo(afFreqsHz, 0);
                // For the Simulator, ai64FreqsHz is shifted down 40000 Hz. afFreqsHz keeps the
                // unshifted values that the charts and IMD code below use.
                for (int i = 0; i < iNBuckets; i++)
                {
                    //  Correct for 40 KHz lowering of freq points for Simulator only.
                    if (DeviceType.Simulator == Device.OurDeviceType)
                    {
                        ai64FreqsHz[i] = (long)afFreqsHz[i] - 40000;
                    }
                    else
                    {
                        ai64FreqsHz[i] = (long)afFreqsHz[i];
                    }
                }
                // The max-hold copy also feeds DataGlobals.MaxHoldSignalStrengths for the first
                // iNBuckets entries.
                DataGlobals.RFExplorerBucketResults_Current.SignalStrengths_dBm.CopyTo(aiSignalStrengthsDbm, 0);
                DataGlobals.RFExplorerBucketResults_MaxHold.SignalStrengths_dBm.CopyTo(aiMaxHoldValues_dBm, 0);
                for (int i = 0; i < iNBuckets; i++)
                {
                    DataGlobals.MaxHoldSignalStrengths[i] = aiMaxHoldValues_dBm[i];
                }
                // This only is necessary so that we can support accurrate lockout regions if the user changes the frequency span of the 
                // spectrum from, say 900 MHz to 2400 MHz.
                DataGlobals.RawFrequencyValues = ai64FreqsHz;
                // This does it:
                DeviceCharts.GetFullSpectrum.TheChart.UpdateTraces_WithReference(
                    DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets,
                    afFreqsHz,
                    aiSignalStrengthsDbm,
                    aiMaxHoldValues_dBm,
                    TraceFiles.ReferenceTraceFrequenciesHz,
                    TraceFiles.ReferenceTraceAmplitudes_dBm,
                    TraceFiles.Count_DataPoints_ReferenceTrace);
                DeviceCharts.GetDeltaChart.TheChart.UpdateTraces(DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets, afFreqsHz, aiSignalStrengthsDbm);
                switch (DataGlobals.ThisApp)
                {
                    case WhichAppIsRunning.NANRFX:
                    case WhichAppIsRunning.WifiSurveyor:
                        DeviceCharts.GetThresholdTrace.TheChart.UpdateTraces(DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets, afFreqsHz, aiSignalStrengthsDbm);
                        break;
                    default:
                        break;
                }
                if (DeviceProps.OurScanMode == ScanMode.Logging)
                {
                    // Logging mode condenses the trace into heat-map columns and returns early,
                    // skipping the IMD, CSV and upload steps below.
                    int[] ai_S_Y = new int[iNBuckets * 3];
                    float[] af_S_Y = new float[iNBuckets * 3];
                    Int64[] ai64_X_Z = new Int64[iNBuckets * 3];

                    // The target starts at RFX_HEATMAP_NCOLS, or at twice the bucket count when
                    // there are fewer buckets. It then grows by one until CondenseRawData yields
                    // at least RFX_HEATMAP_NCOLS steps.
                    int nMaxSteps = RFXContourMap.RFX_HEATMAP_NCOLS;
                    if (iNBuckets < nMaxSteps)
                    {
                        nMaxSteps = iNBuckets * 2;
                    }
                    // The output arrays hold three times the bucket count.
                    int nSteps = Helpers.CondenseRawData(aiSignalStrengthsDbm, ai64FreqsHz, iNBuckets, ref ai_S_Y, ref ai64_X_Z, nMaxSteps);
                    while (nSteps < RFXContourMap.RFX_HEATMAP_NCOLS)
                    {
                        nMaxSteps = nMaxSteps + 1;
                        nSteps = Helpers.CondenseRawData(aiSignalStrengthsDbm, ai64FreqsHz, iNBuckets, ref ai_S_Y, ref ai64_X_Z, nMaxSteps);
                    }
                    // Array.CopyTo widens each int to float.
                    ai_S_Y.CopyTo(af_S_Y, 0);
                    // The X/Z axes are loaded only while ScanResults.Counter is zero; every frame
                    // adds a Y row.
                    if (0 == ScanResults.Counter)
                    {
                        DeviceCharts.GetLoggingHeatMap.UpdateDataXZ(RFXContourMap.RFX_HEATMAP_NCOLS, ai64_X_Z);
                    }
                    DeviceCharts.GetLoggingHeatMap.UpdateDataY(af_S_Y, RFXContourMap.RFX_HEATMAP_NCOLS);

                    // Each delegate runs only if something has assigned it.
                    if (null != Delegate.AccumulateTraces_FULL)
                    {
                        Delegate.AccumulateTraces_FULL(aiSignalStrengthsDbm, DataGlobals.FullPointsPerScan);
                    }
                    if (null != Delegate.TraceLog_Append)
                    {
                        Delegate.TraceLog_Append();
                    }

                    // The first FullPointsPerScan accumulated values are reset to -99999 after the
                    // accumulate and log delegates have run.
                    for (int k = 0; k < DataGlobals.FullPointsPerScan; k++)
                    {
                        DeviceProps.FULL_AccumulatedCurrs_dBm[k] = -99999;
                    }
                    ScanResults.Increment();
                    return true;
                }
                else
                {
                    // Outside Logging, the same condensing feeds both the heat map and the
                    // topographic map, unless only fast scans are wanted.
                    if (!DataGlobals.FastScanOnlyMode)
                    {
                        int[] ai_S_Y = new int[iNBuckets * 3];
                        float[] af_S_Y = new float[iNBuckets * 3];
                        Int64[] ai64_X_Z = new Int64[iNBuckets * 3];
                        int nMaxSteps = RFXContourMap.RFX_HEATMAP_NCOLS;
                        if (iNBuckets < nMaxSteps)
                        {
                            nMaxSteps = iNBuckets * 2;
                        }
                        int nSteps = Helpers.CondenseRawData(aiSignalStrengthsDbm, ai64FreqsHz, iNBuckets, ref ai_S_Y, ref ai64_X_Z, nMaxSteps);
                        while (nSteps < RFXContourMap.RFX_HEATMAP_NCOLS)
                        {
                            nMaxSteps = nMaxSteps + 1;
                            nSteps = Helpers.CondenseRawData(aiSignalStrengthsDbm, ai64FreqsHz, iNBuckets, ref ai_S_Y, ref ai64_X_Z, nMaxSteps);
                        }
                        ai_S_Y.CopyTo(af_S_Y, 0);
                        if (0 == ScanResults.Counter)
                        {
                            DeviceCharts.GetHeatMap.UpdateDataXZ(RFXContourMap.RFX_HEATMAP_NCOLS, ai64_X_Z);
                            DeviceCharts.GetTopographicMap.UpdateDataXZ(RFXContourMap.RFX_HEATMAP_NCOLS, ai64_X_Z);
                        }
                        DeviceCharts.GetHeatMap.UpdateDataY(af_S_Y, RFXContourMap.RFX_HEATMAP_NCOLS);
                        DeviceCharts.GetTopographicMap.UpdateDataY(af_S_Y, RFXContourMap.RFX_HEATMAP_NCOLS);
                    }
                }

                // IMD frequencies come from afFreqsHz, so they are unshifted even for the
                // Simulator.
                Int64[] performIMDCalculation_DataGlobals = new Int64[14000];
                if (DataGlobals.ThisApp == WhichAppIsRunning.NANENV)
                {
                    for (int i = 0; i < iNBuckets; i++)
                    {
                        performIMDCalculation_DataGlobals[i] = (Int64)afFreqsHz[i];
                    }
                    if (!DataGlobals.FastScanOnlyMode)
                    {
                        DeviceCharts.GetWhiteSpectrum.TheChart.UpdateChart_Current((int)DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets, afFreqsHz, aiSignalStrengthsDbm);
                        // The white-space regions are cleared, recomputed against
                        // WhiteSpaceThreshold, and then drawn on both spectrum charts together
                        // with the lockout regions.
                        DeviceProps.OurWhiteSpaceRegions.Clear();

                        CtlMainIMD.GetWhiteSpaceRegions(ref DeviceProps.m_arrWhiteSpaceRegions, aiSignalStrengthsDbm, performIMDCalculation_DataGlobals, DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets, DataGlobals.WhiteSpaceThreshold);

                        DeviceCharts.GetFullSpectrum.TheChart.UpdateWhitespaceThresholdAnnotation(false);
                        DeviceCharts.GetFullSpectrum.TheChart.UpdateWhiteSpaceSpans(DeviceProps.OurWhiteSpaceRegions);
                        DeviceCharts.GetWhiteSpectrum.TheChart.UpdateWhiteSpaceSpans(DeviceProps.OurWhiteSpaceRegions);

                        DeviceCharts.GetFullSpectrum.TheChart.UpdateChart_LockoutRegions(true);
                        DeviceCharts.GetWhiteSpectrum.TheChart.UpdateChart_LockoutRegions(true);
                    }

                }

                // Before the trace is applied, RegularFreqSet is restored from
                // DeviceProps.CopyOfRegularFreqSet, so each frame starts from the same set. This
                // is skipped in single-scan, fast-scan-only and monitored modes.
                if (DataGlobals.ThisApp == WhichAppIsRunning.NANENV && !DataGlobals.FastScanOnlyMode && !bPerformSingleScan && !DataGlobals.MonitoredFrequenciesMode && !DataGlobals.MonitoredBandsMode)
                {
                    //  No use in recalculating the IMD stuff over and over again when we are analyzing static signals (ie, if
                    //  we know the spectrum is static meaning DataGlobals.FastScanOnlyMode is false)...

                    DataGlobals.RegularFreqSet.Clear();
                    DataGlobals.RegularFreqSet.AddRange(DeviceProps.CopyOfRegularFreqSet);

                    CtlMainIMD.ApplySpectrumTraceToFrequencySet(aiSignalStrengthsDbm, performIMDCalculation_DataGlobals, iNBuckets, DataGlobals.WhiteSpaceThreshold);
                    if (DataGlobals.RegularFreqSet.Count > 0)
                    {
                        DeviceCharts.GetWhiteSpectrum.TheChart.UpdateChart_ChannelAssignments_FromFreqSet(DataGlobals.RegularFreqSet);
                    }
                    else
                    {
                        DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Two, "POSSIBLE ERROR: RegularFreqSet.Count is 0", false);
                    }
                }

                if (DataGlobals.ThisApp == WhichAppIsRunning.NANENV && !DataGlobals.FastScanOnlyMode && !DataGlobals.MonitoredFrequenciesMode && !DataGlobals.MonitoredBandsMode)
                {
                    DeviceCharts.GetWhiteSpectrum.TheChart.UpdateChart_Current(iNBuckets, afFreqsHz, aiSignalStrengthsDbm);
                }

                // The WifiSurveyor charts refresh from shared data; the pie and differential
                // charts are optional and skipped when absent.
                if (DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor)
                {
                    ((MyPego)DeviceCharts.GetChannelTimecourse.TheChart).UpdateData_Real();
                    ((MyPesgo)DeviceCharts.GetTopoChannels.TheChart).UpdateData_Real();
                    ((MyPe3do)DeviceCharts.GetChannelSpectrogram.TheChart).UpdateData_Real();
                    ((MyPesgo)DeviceCharts.GetChannelHeatmap.TheChart).UpdateData_Real();
                    if (null != DeviceCharts.GetChannelPieChart)
                    {
                        ((MyPepco)DeviceCharts.GetChannelPieChart.TheChart).UpdateData_Real();
                    }
                    if (null != DeviceCharts.GetDifferentialChannels)
                    {
                        ((MyPego)DeviceCharts.GetDifferentialChannels.TheChart).UpdateData_Real();
                    }
                }

                // Keeps a copy of the current frequencies and amplitudes as the last spectrum.
                DataGlobals.RFExplorerBucketResults_Current.FreqsHz.CopyTo(DeviceProps.LastSpectrumFrequencyValues, 0);
                DataGlobals.RFExplorerBucketResults_Current.SignalStrengths_dBm.CopyTo(DeviceProps.LastSpectrumAmplitudeValues_dBm, 0);

                switch (DataGlobals.ThisApp)
                {
                    case WhichAppIsRunning.NANDAQ:
                    case WhichAppIsRunning.NANENV:
                    case WhichAppIsRunning.NANRFX:
                    case WhichAppIsRunning.WifiSurveyor:
                        // CSV output is limited to non-logging, non-monitored frames in the four
                        // listed apps; any other app only asserts.
                        if (DeviceProps.OurScanMode != ScanMode.Logging
                            && false == DataGlobals.MonitoredFrequenciesMode
                            && false == DataGlobals.MonitoredBandsMode)
                        {
                            // Old files are deleted before writing so a failed write does not
                            // leave the previous trace behind. Failures are logged but do not end
                            // the frame.
                            if (File.Exists(DeviceProps.LastSpectrumTraceCsvFile))
                            {
                                File.Delete(DeviceProps.LastSpectrumTraceCsvFile);
                            }

                            if (File.Exists(DeviceProps.LastMaxHoldTraceCsvFile))
                            {
                                File.Delete(DeviceProps.LastMaxHoldTraceCsvFile);
                            }

                            if (false == CsvData.CsvFile_WWB6_WriteSpectrumTrace(DeviceProps.LastSpectrumTraceCsvFile, ai64FreqsHz, aiSignalStrengthsDbm, iNBuckets, ""))
                            {
                                DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Two, "*** ERROR: DoFullSpectrum: Failed to write LastSpectrum trace to csv file...", false);
                            }

                            if (false == CsvData.CsvFile_WWB6_WriteSpectrumTrace(DeviceProps.LastMaxHoldTraceCsvFile, ai64FreqsHz, aiMaxHoldValues_dBm, iNBuckets, ""))
                            {
                                DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Two, "*** ERROR: DoFullSpectrum: Failed to write MaxHold trace to csv file...", false);
                            }

                            if (DaqWorkerThread.EnableDropBoxUploads)
                            {
                                // Example: with the default 10-second interval, a frame 12 seconds
                                // after the last upload writes the .dropbox copies and uploads
                                // them, and a frame 8 seconds after does not.
                                s_ElapsedTime_LastDropBoxUpload = System.DateTime.Now - s_StartTime_LastDropBoxUpload;
                                if (s_ElapsedTime_LastDropBoxUpload.TotalSeconds > DaqWorkerThread.DropBoxIntervalInSeconds)
                                {
                                    // The .dropbox copies carry a TimeStamp row with whole seconds
                                    // since the fixed epoch in the code and the current local
                                    // time; the regular CSVs get an empty row.
                                    if (File.Exists(DeviceProps.LastSpectrumTraceCsvFile + ".dropbox"))
                                    {
                                        File.Delete(DevicesNAN.DeviceProps.LastSpectrumTraceCsvFile + ".dropbox");
                                    }
                                    if (File.Exists(DeviceProps.LastMaxHoldTraceCsvFile + ".dropbox"))
                                    {
                                        File.Delete(DevicesNAN.DeviceProps.LastMaxHoldTraceCsvFile + ".dropbox");
                                    }
                                    // Generate a time stamp column row to go in csv files that are being sent to drop box.
                                    string strTimeStamp = String.Format("TimeStamp | {0} | {1}",
                                        (int)(System.DateTime.Now.Subtract(new System.DateTime(1970, 1, 1))).TotalSeconds,
                                        System.DateTime.Now);
                                    if (false == CsvData.CsvFile_WWB6_WriteSpectrumTrace(DevicesNAN.DeviceProps.LastSpectrumTraceCsvFile + ".dropbox", ai64FreqsHz, aiSignalStrengthsDbm, iNBuckets, strTimeStamp))
                                    {
                                        DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Two, "*** ERROR: DoFullSpectrum: Failed to write LastSpectrum.dropbox trace to csv file...", false);
                                    }
                                    if (false == CsvData.CsvFile_WWB6_WriteSpectrumTrace(DevicesNAN.DeviceProps.LastMaxHoldTraceCsvFile + ".dropbox", ai64FreqsHz, aiMaxHoldValues_dBm, iNBuckets, strTimeStamp))
                                    {
                                        DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Two, "*** ERROR: DoFullSpectrum: Failed to write MaxHold.dropbox trace to csv file...", false);
                                    }
                                    // The timer restarts only after the upload call returns.
                                    NANDropBox.frmDropBoxAccessToken DropBoxWork = new NANDropBox.frmDropBoxAccessToken();
                                    DropBoxWork.UploadLastSpectrumTrace();
                                    s_StartTime_LastDropBoxUpload = System.DateTime.Now;
                                }
                            }
                        }
                        break;
                    default:
                        Trace.Assert(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                return false;
            }
            // Reached by non-logging frames; Logging increments before its early return.
            ScanResults.Increment();
            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool SubThreadProc_OneTimeDemoMode_SpectrumAnalysis(bool bPerformaSingleScan)
        {
            // Builds a simulated sweep and publishes it subscan by subscan with progress updates.
            // It then counts a completed scan, calls PrepData and posts a chart redraw. It returns
            // true on every path.
            int iNSteps_Desired = 0;
            // The progress bar is posted back to 0 before the first chunk.
            DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui_SubscanProgressBar), 0);
            try
            {
                float StartFreq_MHz = (float)(DataGlobals.SpectrumTrace_StartFrequency / 1e6);
                float EndFreq_MHz = (float)(DataGlobals.SpectrumTrace_EndFrequency / 1e6);
                // This uses the same step-size-to-bucket-count lookup as the Simulator branch of
                // GetRawData, so both agree on the frame length.
                if (-1 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_DefaultRBW;
                }
                else if (1e6 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_RBW1MHz;
                }
                else if (500e3 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_RBW500KHz;
                }
                else if (250e3 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_RBW250KHz;
                }
                else if (100e3 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_RBW100KHz;
                }
                else if (50e3 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_RBW50KHz;
                }
                else if (25e3 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_RBW25KHz;
                }
                else if (10e3 == IpcDevices.StepSizeHZ)
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_RBW10KHz;
                }
                else
                {
                    iNSteps_Desired = Simulator.SIM_MAX_BUCKETS_DefaultRBW;
                }
                // The step count is cast to ushort, so a count above 65535 would wrap.
                RFESweepData recv = new RFESweepData(StartFreq_MHz, EndFreq_MHz, (ushort)iNSteps_Desired);
                Int64 startFreq = (Int64)(recv.StartFrequencyMHZ * 1e6);
                // Example: 400 to 500 MHz with 1000 steps gives (100 / 1000) × 1e6 = 100000 Hz,
                // which is also stored as the shared step size.
                Int64 freqIncr = (Int64)(((EndFreq_MHz - StartFreq_MHz) / iNSteps_Desired * 1e6));
                CalvaTro.DataGlobals.StepSizeHz = freqIncr;
                // endFreq holds the step count, not a frequency; the real end is start + step ×
                // count.
                Int64 endFreq = recv.TotalSteps;
                Int64 iFinalSweepEndFreq = startFreq + (freqIncr * endFreq);
                Simulator.GetAmplitudeData_dBm(ref RFESubscan.s_afAmplitudeData_EntireScan, (int)endFreq);
                // The number of subscans is Statistics.RoundUp of the step count to
                // DEFAULT_FREQ_SPECTRUM_STEPS, divided by that size, plus one.
                s_iMAX_DEMO_SUBSCANS = (int)(Statistics.RoundUp(endFreq, CalvaTro.DataGlobals.DEFAULT_FREQ_SPECTRUM_STEPS) / CalvaTro.DataGlobals.DEFAULT_FREQ_SPECTRUM_STEPS);
                s_iMAX_DEMO_SUBSCANS++;
                int iSubscanHz = CalvaTro.DataGlobals.DEFAULT_FREQ_SPECTRUM_STEPS;
                for (int subscanIndex = 0; subscanIndex < s_iMAX_DEMO_SUBSCANS; subscanIndex++)
                {
                    // Turning acquisition off ends the sweep here without counting a completed
                    // scan, which also ends the single-scan loop in
                    // AlwaysRunningThreadProc_RFExplorer.
                    if (false == IpcDevices.IsDaqActivated)
                    {
                        return true;
                    }
                    // Each subscan copies one DEFAULT_FREQ_SPECTRUM_STEPS-sized chunk into the
                    // real-time arrays and the entire-scan frequency array, stopping at index
                    // endFreq.
                    int iIndexOffset = subscanIndex * iSubscanHz;
                    for (int k = 0; k < iSubscanHz && iIndexOffset + k <= endFreq; k++)
                    {
                        int iArrayIndex = iIndexOffset + k;
                        DataGlobals.RealTimeSignalStrengthsDbm[iArrayIndex] = (int)RFESubscan.s_afAmplitudeData_EntireScan[iArrayIndex];
                        DataGlobals.RealTimeFrequenciesHZ[iArrayIndex] = startFreq + (iArrayIndex * freqIncr);
                        RFESubscan.s_ai64Frequencies_EntireScan[iArrayIndex] = startFreq + (iArrayIndex * freqIncr);
                    }

                    // The count is (index + 1) × chunk size. Percent is (index + 1) × 100 /
                    // subscans, capped at 100; with 5 subscans it runs 20, 40, 60, 80, 100.
                    DataGlobals.RealTimeCount = (subscanIndex * iSubscanHz) + iSubscanHz;
                    DataGlobals.RealTimePercent = ((subscanIndex + 1) * 100) / s_iMAX_DEMO_SUBSCANS;
                    if (DataGlobals.RealTimePercent > 100)
                    {
                        DataGlobals.RealTimePercent = 100;
                    }
                    // The baseline clamp is applied to the first RealTimeCount entries of
                    // s_aiRealTimeSignalStrengthsDbm.
                    int iPercentTuneCount = DataGlobals.RealTimePercent;
                    data_ApplyBaselineFilter_2(ref DataGlobals.s_aiRealTimeSignalStrengthsDbm, DataGlobals.RealTimeCount, IpcRFExplorer.RFETargetBaseline_dBm);
                    // The posted progress never drops within a sweep. Because the previous value
                    // is static, the first chunk of a new sweep reposts the last value: after 100,
                    // a chunk at 20 posts 100, and then 40 posts 40.
                    if (iPercentTuneCount < s_iPrev_PercentTuneCount)
                    {
                        if (s_iPrev_PercentTuneCount >= 0 && s_iPrev_PercentTuneCount <= 100)
                        {
                            DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui_SubscanProgressBar), s_iPrev_PercentTuneCount);
                        }
                    }
                    else
                    {
                        if (iPercentTuneCount >= 0 && iPercentTuneCount <= 100)
                        {
                            DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui_SubscanProgressBar), iPercentTuneCount);
                        }
                    }
                    s_iPrev_PercentTuneCount = iPercentTuneCount;
                    // Each subscan is paced at 100 ms.
                    Thread.Sleep(100);
                }

                // Increment sweep count:
                IpcRFExplorer.Counter_CompletedScans++;

                // Publishes the sweep geometry to RFESubscan before PrepData, which reads the
                // entire-scan arrays through GetRawData.
                RFESubscan.ScanStartHz = startFreq;
                RFESubscan.ScanEndHz = iFinalSweepEndFreq;
                RFESubscan.StepSizeHZ = freqIncr;
                RFESubscan.TotalSteps = iNSteps_Desired;
                PrepData(DeviceProps.PerformSingleScan);
                // The redraw is posted asynchronously to the UI thread after PrepData has updated
                // the data.
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui_DisplayCharts), null);
                CrossThreadMethods.ClosePerformingSingleScan();
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                // After an exception the worker pauses 5 seconds and reports success, so the
                // thread loop retries instead of shutting down.
                Thread.Sleep(5000);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Recomputed on each demo sweep; 20 applies only before the first one.
        /// </summary>
        static private int s_iMAX_DEMO_SUBSCANS = 20;
        /// <summary>
        /// Last progress percentage posted by the demo routine, kept across calls.
        /// </summary>
        static private int s_iPrev_PercentTuneCount = 0;

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis()
        {
            // Advances the subscan state machine by one step. IpcRFExplorer.CompletedSubscans at
            // -1 means start over: program subscan 0. The method reads sweeps until enough are
            // processed, then either finishes the scan, restarts, or adds the latest max-hold
            // sweep and programs the next subscan range.
            int iCompletedSubscans = 0;
            string strReceivedString = "";
            int iNTotalSweeps = 0;
            RFECommunicator.ProcessResult processResult = RFECommunicator.ProcessResult.PROCESSING;

            DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: BEGIN"), false);
            //  Wait for a complete sweep to be received
            if (-1 == IpcRFExplorer.CompletedSubscans)
            {
                DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: Special Case: First subscan A"), false);
                // The device is reprogrammed for subscan 0 before any sweep is read, so the first
                // data received belong to that range.
                RfeConfig.UpdateRemoteConfigData(RFESubscan.SubscanStartsHz[0], RFESubscan.SubscanEndsHz[0], false);
                IpcRFExplorer.CompletedSubscans = 0;
                RFESubscan.ResetForNextSUBSCAN();
            }

            // Zeroing the counter makes the loop below wait for RequiredProcessedSweeps fresh
            // sweeps.
            RFECommunicator.Counter_ProcessedSweeps = 0;
            // The loop polls the communicator without sleeping. Form closing sets the abort flag
            // and returns, and the stop button returns at once; both leave the subscan state as it
            // is.
            while (iNTotalSweeps < RFECommunicator.RequiredProcessedSweeps)
            {
                if (DeviceProps.IsFormClosing || DataGlobals.IsFormClosing)
                {
                    DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (true == DataGlobals.IsFormClosing)"), false);
                    AbortDAQThread = true;
                    return true;
                }

                if (DataGlobals.WasStopButtonPressed)
                {
                    DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (true == DataGlobals.WasStopButtonPressed)"), false);
                    return true;
                }
                // The subscan buffers are reset before each read, so only sweeps for the current
                // range accumulate.
                RFESubscan.ResetForNextSUBSCAN();
                // Returns the number of sweeps processed so far, which drives the loop condition.
                iNTotalSweeps = DeviceProps.OurRfeCommunicator.ProcessReceivedString(false, ref strReceivedString, ref processResult, true, IpcRFExplorer.CompletedSubscans, (int)RFESubscan.RequiredSubscans);
                IpcRFExplorer.RFEReceivedString = strReceivedString;

                switch (processResult)
                {
                    case RFECommunicator.ProcessResult.DATA:
                        break;
                    case RFECommunicator.ProcessResult.COMMAND_ECHO:
                        break;
                    case RFECommunicator.ProcessResult.COMMAND_RESPONSE:
                        break;
                    case RFECommunicator.ProcessResult.INFO:
                        break;
                    case RFECommunicator.ProcessResult.ERROR:
                        break;
                    case RFECommunicator.ProcessResult.PROCESSING:
                        break;
                    default:
                        break;
                }
            }
            try
            {
                RFESweepData objData = null;
                // If no sweep was stored, nothing advances and the same subscan is read again on
                // the next call.
                if (0 == DeviceProps.OurRfeCommunicator.SweepData.Count)
                {
                    DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (0 == DeviceProps.OurRfeCommunicator.SweepData.Count)"), false);
                    return true;
                }
                // Only the newest sweep is examined; its start and end are used for the debug
                // line.
                objData = DeviceProps.OurRfeCommunicator.SweepData.GetData(DeviceProps.OurRfeCommunicator.SweepData.Count - 1);
                if (null != objData)
                {
                    DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (objData != null)"), false);
                    Int64 iTempStartFrequencyHZ = (Int64)(objData.StartFrequencyMHZ * 1e6);
                    Int64 iTempStepFrequencyHZ = (Int64)(objData.StepFrequencyMHZ * 1e6);
                    Int64 iTempTotalSteps = (Int64)(objData.TotalSteps);
                    Int64 iTempEndFrequencyHZ = iTempStartFrequencyHZ + (iTempStepFrequencyHZ * iTempTotalSteps);
                    DataGlobals.ConditionalDebugPrintf(String.Format("        ThreadProcWrapper_DAQWorker.ThreadProc: Got Data -- Start: {0} Hz, End: {1} Hz", iTempStartFrequencyHZ, iTempEndFrequencyHZ));
                    // When every required subscan is complete, the scan is counted, PrepData
                    // builds the frame, the redraw is posted, and the state returns to -1.
                    if (IpcRFExplorer.CompletedSubscans == RFESubscan.RequiredSubscans)
                    {
                        DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (IpcRFExplorer.CompletedSubscans == RFESubscan.RequiredSubscans)"), false);
                        // Increment sweep count:
                        IpcRFExplorer.Counter_CompletedScans++;

                        // The higher Counter_CompletedScans value ends the single-scan loop in
                        // AlwaysRunningThreadProc_RFExplorer.
                        PrepData(DeviceProps.PerformSingleScan);
                        DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui_DisplayCharts), null);
                        IpcRFExplorer.CompletedSubscans = -1;
                    }

                    //  Due to the way this is called with the first subscan in RFESubscan:
                    if (-1 == IpcRFExplorer.CompletedSubscans)
                    {
                        // After a completed scan, or on the first call, the device is reprogrammed
                        // for subscan 0, and this call adds no sweep.
                        DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: Special Case: First subscan B"), false);
                        RfeConfig.UpdateRemoteConfigData(RFESubscan.SubscanStartsHz[0], RFESubscan.SubscanEndsHz[0], false);
                        IpcRFExplorer.CompletedSubscans = 0;
                        RFESubscan.ResetForNextSUBSCAN();
                    }
                    else
                    {
                        // The max-hold sweep, not objData, is added to the subscan set. If there
                        // is no max-hold data, iCompletedSubscans stays 0 and subscan 0 is
                        // programmed again.
                        RFESweepData objMaxHoldData = DeviceProps.OurRfeCommunicator.SweepData.MaxHoldData;
                        if (null != objMaxHoldData)
                        {
                            DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (null != objMaxHoldData)"), false);
                            iCompletedSubscans = RFESubscan.AddSweepData(objMaxHoldData);
                        }
                        // A negative count from AddSweepData restarts the whole scan on the next
                        // call.
                        if (0 > iCompletedSubscans)
                        {
                            IpcRFExplorer.CompletedSubscans = -1;
                            DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (iCompletedSubscans < 0)"), false);
                            return true;
                        }

                        DataGlobals.DbgView_Printf(DebugLevel.Five, String.Format("__FLOW_XX: RFESubThreadProc_RealMode_SpectrumAnalysis(): iCompletedSubscans = {0}, RequiredSubscans = {1}", iCompletedSubscans, RFESubscan.RequiredSubscans), false);
                        // Programs the range of the next subscan, indexed by the number completed;
                        // once all are done no range is sent.
                        if (iCompletedSubscans >= 0 && iCompletedSubscans < RFESubscan.RequiredSubscans)
                        {
                            DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: UpdateRemoteConfigData"), false);
                            RfeConfig.UpdateRemoteConfigData(RFESubscan.SubscanStartsHz[iCompletedSubscans], RFESubscan.SubscanEndsHz[iCompletedSubscans], false);
                        }
                    }
                    DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: All OK ==> Decrement_SpectrumAnalysis"), false);
                }
                else
                {
                    DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: (objData == null)"), false);
                    DataGlobals.ConditionalDebugPrintf("            *** ThreadProc: RFESweepData objData is 'null'...");
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: EXCEPTION"), false);
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                // After an exception the worker pauses 5 seconds and reports success, so the
                // thread loop continues.
                Trace.Assert(false);
                Thread.Sleep(5000);
                return true;
            }
            DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis: DONE"), false);
            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static bool RTLSubThreadProc_OneTimeRealMode_SpectrumAnalysis()
        {
            //  Wait for RtlSdr hardware
            try
            {
                // Waits for the RtlSdr library to report that it is scanning, polling once a
                // second for up to 30 seconds. It returns true when scanning starts, when
                // acquisition is turned off, or on error code -2. It returns false on other error
                // codes or a timeout, and the thread loop then shuts down.
                DateTime wait4begin = DateTime.Now;
                TimeSpan waited = DateTime.Now - wait4begin;

                while (true)
                {
                    if (DataGlobals.IsFormClosing)
                    {
                        return true;
                    }
                    // Wait ~30 seconds...
                    Nullable<uint> iret = PInvoke_NanRtlLib.nanrtl_IsScanning();
                    // A null result from nanrtl_IsScanning compares unequal to 1, so polling
                    // continues.
                    if (1 == iret || false == IpcDevices.IsDaqActivated)
                    {
                        break;
                    }
                    // The cast to int turns uint.MaxValue into -1, the same code PrepData treats
                    // as a hardware problem.
                    switch ((int)PInvoke_NanRtlLib.nanrtl_GetErrorCode())
                    {
                        // The message boxes are modal and block this worker thread until
                        // dismissed.
                        case -1:
                            KryptonMessageBox.Show(@"The application is having difficulty communicating with the wireless USB dongle.  For normal operation it is necessary to repeatedly force the radio to retune, and that is now failing.  It may become necessary to reinstall the USB driver for the wireless dongle -- please refer to the following link for assistance:" + "\n\n" + @"http://spectrum-support.example/faq/software-installation/.", "ERROR - BAD RETUNE [Error Code: 101]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        // Code -2 returns quietly with success.
                        case -2:
                            return true;
                        default:
                            KryptonMessageBox.Show("Internal error." + " ERROR - INTERNAL [Error Code: 103]", "ERROR - INTERNAL [Error Code: 103]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        case 0:
                            break;
                    }
                    // The 30-second limit counts from the method's start, including time spent in
                    // earlier polls.
                    waited = DateTime.Now - wait4begin;
                    // Scanner failed to start, Show error message, exit
                    if (waited.TotalSeconds > 30.0)
                    {
                        // On timeout the single-scan indicator is closed, an error is shown and
                        // the scan is stopped before returning false.
                        CrossThreadMethods.ClosePerformingSingleScan();
                        KryptonMessageBox.Show("Scanner failed to start." +
                            " ERROR - SCANNER FAILED [Error Code: 104]", "ERROR - SCANNER FAILED [Error Code: 104]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Delegate.CrossThreadMethods_StopScan();
                        return false;
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                // An exception is logged and asserted, then the worker pauses 5 seconds and falls
                // through to return true.
                Thread.Sleep(5000);
            }

            return true;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public bool RunOneDaq()
        {
            // Picks one acquisition step from the device type, the communicator port state and the
            // scan mode. Only an unknown scan mode, or an error inside the routine called, returns
            // false.
            bool bResult = true;
            // For any device except RtlSdr, a communicator whose port is not connected sends every
            // scan mode except NetDiscovery to the demo routine. RtlSdr never takes the demo path.
            if ((DeviceType.RtlSdr != Device.OurDeviceType) && (false == DeviceProps.OurRfeCommunicator.PortConnected))
            {
                switch (DeviceProps.OurScanMode)
                {
                    case ScanMode.NetDiscovery:
                        break;
                    case ScanMode.SpectrumAnalysis:
                    case ScanMode.Logging:
                    case ScanMode.MonitoredFrequencies:
                    case ScanMode.MonitoredBands:
                        {
                            bResult = DaqWorkerThread.SubThreadProc_OneTimeDemoMode_SpectrumAnalysis(DeviceProps.PerformSingleScan);
                            break;
                        }
                    default:
                        Trace.Assert(false);
                        bResult = false;
                        break;
                }
            }
            else
            {
                // With a connected port, or for RtlSdr, all three data modes choose the same
                // routine per device: the subscan routine for RFExplorer and the hardware wait for
                // RtlSdr.
                switch (DeviceProps.OurScanMode)
                {
                    case ScanMode.SpectrumAnalysis:
                    case ScanMode.Logging:
                        switch (Device.OurDeviceType)
                        {
                            // SIGNALHOUND and NetDiscovery return true without acquiring anything.
                            case DeviceType.SIGNALHOUND:
                                //  Redundant code but safe...
                                break;
                            case DeviceType.RFExplorer:
                                bResult = RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis();
                                break;
                            case DeviceType.RtlSdr:
                                bResult = RTLSubThreadProc_OneTimeRealMode_SpectrumAnalysis();
                                break;
                            // An unlisted device type asserts but leaves bResult true, so the
                            // thread keeps looping.
                            default:
                                Trace.Assert(false);
                                break;
                        }
                        break;
                    case ScanMode.MonitoredFrequencies:
                        switch (Device.OurDeviceType)
                        {
                            case DeviceType.SIGNALHOUND:
                                //  Redundant code but safe...
                                break;
                            case DeviceType.RFExplorer:
                                bResult = RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis();
                                break;
                            case DeviceType.RtlSdr:
                                bResult = RTLSubThreadProc_OneTimeRealMode_SpectrumAnalysis();
                                break;
                            default:
                                Trace.Assert(false);
                                break;
                        }
                        break;
                    case ScanMode.MonitoredBands:
                        switch (Device.OurDeviceType)
                        {
                            case DeviceType.SIGNALHOUND:
                                //  Redundant code but safe...
                                break;
                            case DeviceType.RFExplorer:
                                bResult = RFESubThreadProc_OneTimeRealMode_SpectrumAnalysis();
                                break;
                            case DeviceType.RtlSdr:
                                bResult = RTLSubThreadProc_OneTimeRealMode_SpectrumAnalysis();
                                break;
                            default:
                                Trace.Assert(false);
                                break;
                        }
                        break;
                    case ScanMode.NetDiscovery:
                        break;
                    // Only an unknown scan mode sets false here, which ends the calling thread
                    // loop.
                    default:
                        Trace.Assert(false);
                        bResult = false;
                        break;
                }
            }
            return bResult;
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static void UpdateGui_SubscanProgressBar(object userData)
        {
            // Runs on the UI thread through Post. If the form is closing it raises the abort flag;
            // while stopped it forces the bar to 0 whatever the argument. A null argument changes
            // nothing, and a non-int argument throws an InvalidCastException that the catch
            // swallows.
            int iProgress = 0;
            if (DeviceProps.IsFormClosing || DataGlobals.IsFormClosing)
            {
                AbortDAQThread = true;
                return;
            }
            // While stopped the bar is forced to 0 and the argument is ignored.
            if (DataGlobals.WasStopButtonPressed)
            {
                Delegate.CrossThreadMethods_SubscanProgressBar(0);
                return;
            }
            try
            {
                if (null != userData)
                {
                    // Post(…, 0) passes a boxed int, which this cast unboxes.
                    iProgress = (int)userData;
                    Delegate.CrossThreadMethods_SubscanProgressBar(iProgress);
                }
            }
            catch
            {
                return;
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static void UpdateGui_DeviceUnhealthy(object userData)
        {
            // Requests a CRITICAL_ERROR shutdown. This is skipped when the form is closing, which
            // raises the abort flag instead, and skipped while stopped.
            if (DeviceProps.IsFormClosing || DataGlobals.IsFormClosing)
            {
                AbortDAQThread = true;
                return;
            }
            if (DataGlobals.WasStopButtonPressed)
            {
                return;
            }
            try
            {
                DataGlobals.DbgView_Printf(DebugLevel.Two, "WIN32.UpdateGui_DeviceUnhealthy: Unhealthy Device Error...", false);
                // Any exception from the shutdown request is swallowed.
                Delegate.CrossThreadMethods_ShutdownRFExplorer(ShutdownType.CRITICAL_ERROR);
            }
            catch
            {
                return;
            }
        }

        //--------------------------------------------------
        //--------------------------------------------------
        //--------------------------------------------------
        public static void UpdateGui_DisplayCharts(object userData)
        {
            // Same drawing as DisplayCharts, but guarded by the close and stop flags.
            if (DeviceProps.IsFormClosing || DataGlobals.IsFormClosing)
            {
                AbortDAQThread = true;
                return;
            }
            // While stopped, the progress bar is reset to 0 instead of redrawing, which leaves the
            // last frame displayed.
            if (DataGlobals.WasStopButtonPressed)
            {
                Delegate.CrossThreadMethods_SubscanProgressBar(0);
                return;
            }
            try
            {
                if (DataGlobals.MonitoredFrequenciesMode)
                {
                    Delegate.CrossThreadMethods_ForceDrawCharts();
                }
                else if (DataGlobals.MonitoredBandsMode)
                {
                    Delegate.CrossThreadMethods_ForceDrawCharts();
                }
                else
                {
                    Delegate.CrossThreadMethods_ForceDrawCharts();
                }
            }
            catch
            {
                return;
            }
            return;
        }
    }
}
