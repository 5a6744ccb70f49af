namespace SoldaDor
{
    using System.Runtime.InteropServices;
    using CalvaTro;
    using DevicesNAN;

    /// <summary>
    /// This class is for Interop callback between the .DLL and its clients.
    /// </summary>
    public class UnManagedInterop
    {
        /// <summary>
        /// Each scan from the NanRtl library will be this size: int-count-of-scans, long- start_hz, foreach (int signalstrength)
        /// This buffer is allocated here in the global scope and is primarily used in the DaqWorkerThread.
        /// However, the callback for autoscan completion also uses this buffer.
        /// </summary>
        public static long[] g_ai64RealTimeFreqsHz = new long[180000];

        /// <summary>
        /// Each scan from the NanRtl library will be this size: int-count-of-scans, long- start_hz, foreach (int signalstrength).
        /// This buffer is allocated here in the global scope and is primarily used in the DaqWorkerThread.
        /// However, the callback for autoscan completion also uses this buffer.
        /// </summary>
        public static int[] g_aiRealTimeSignalStrengthsDbm = new int[180000];

        /// <summary>
        /// This is a staging area for fetching parameters from an autoscan.
        /// </summary>
        public static int[] g_aiRealTimeParams = new int[10];

        /// <summary>
        /// This variable is the number of buckets filled in g_aiRealTimeSignalStrengthsDbm and g_ai64RealTimeFreqsHz coming from the NanRtl library.
        /// </summary>
        public static int g_iCount_RealTimeScanResults = 0;

        /// <summary>
        /// Avoid some multi-threaded annoyances
        /// </summary>
        private static bool s_bIsHandlerCurrentlyExecuting = false;

        /// <summary>
        /// Our instance of the callback.  Must be saved else gets GC'ed.
        /// </summary>
        private static UnManagedInterop.Callback mInstance;

        /// <summary>
        /// Delegate declaration to assign to the callback within NanRtl.
        /// </summary>
        /// <param name="iMsgID">An int message ID as specified in WIN32 from data.</param>
        /// <param name="iParam">An int custom parameter sent from the NanRtl library to us.</param>
        /// <returns>This is unused in practice.  The return is expected by the NanRtl library and we send "0" reliably.</returns>
        private delegate int Callback(int iMsgID, int iParam);

        /// <summary>
        /// Hook in the callback to handle events from the NanRtl library.
        /// </summary>
        /// <param name="fn">a function pointer that we get from the NanRtl library</param>
        [DllImport("nan-rtl-lib-v2.dll")]
        private static extern void nanrtl_SetCallback(Callback fn);

        /// <summary>
        /// Notify the main thread (via WIN32 message) that status has changed or scan results are available.
        /// </summary>
        /// <param name="iMsgID">The message ID requsted by NanRtl library.  Includes status messages or scan data available messages.</param>
        /// <param name="iParam">An integer value containing custom data to return to the main thread.  For status messages: we send back the total number of tunes. For scan data available messages: the number of tunes that have been retrieved.</param>
        [DllImport("nan-rtl-lib-v2.dll")]
        private static extern void nanrtl_CallbackToGUI(int iMsgID, int iParam);

        /// <summary>
        /// Constructor for class that provides the callback from NanRtl to RFExplorer_RTL.exe.
        /// </summary>
        public UnManagedInterop()
        {
            // The static field keeps the delegate alive while the native library holds its
            // pointer. Otherwise the garbage collector could free it.
            mInstance = new Callback(Handler);
            nanrtl_SetCallback(mInstance);
        }

        /// <summary>
        /// Sends a test message through the NanRtl callback.
        /// </summary>
        public void Test()
        {
            int iMsgID = 49560;
            int iParam = 90;    // 90 DATA tunes
            nanrtl_CallbackToGUI(iMsgID, iParam);
        }

        /// <summary>
        /// Provide a callback to RFExplorer_RTL from NanRtl.
        /// </summary>
        /// <param name="iMsgID">The message ID requsted by NanRtl library.  Includes status messages or scan data available messages.</param>
        /// <param name="iParam">An integer value containing custom data to return to the main thread.  For status messages: we send back the total number of tunes. For scan data available messages: the number of tunes that have been retrieved.</param>
        /// <returns>An int return - required by NanRtl library - meaningless in practice in our environment.</returns>
        private int Handler(int iMsgID, int iParam)
        {
            int r = 0;

            try
            {
                // A callback that arrives while another is running is dropped, not queued, and
                // returns 0.
                if (s_bIsHandlerCurrentlyExecuting)
                {
                    r = 0;
                    return r;
                }

                s_bIsHandlerCurrentlyExecuting = true;

                // Only RtlPlus messages are processed. Every other device type gets 0 for every
                // message ID.
                if (Device.OurDeviceType != DeviceType.RtlSdr)
                {
                    r = 0;
                    return r;
                }

                // State handler for the different callback states that the library can return.
                if (iMsgID == (int)WIN32.WM_NAN_SUBSCAN_COMPLETED)
                {
                    // Every message branch ignores callbacks once the form is closing.
                    if (DataGlobals.IsFormClosing)
                    {
                        r = 0;
                        return r;
                    }

                    if (Device.OurDeviceType == DeviceType.RtlSdr)
                    {
                        try
                        {
                            int iCountTunes = iParam;
                            int count_tunes = (int)PInvoke_NanRtlLib.nanrtl_GetTuneCount();
                            int current_tune = (int)PInvoke_NanRtlLib.nanrtl_GetCurrentTune();

                            // The library fills up to 180000 entries into the shared buffers and
                            // returns how many it wrote.
                            g_iCount_RealTimeScanResults = (int)(PInvoke_NanRtlLib.nanrtl_GetSubscanData(
                                g_ai64RealTimeFreqsHz, g_aiRealTimeSignalStrengthsDbm, 180000));

                            // Gap filling may change both arrays and the count through ref.
                            DaqWorkerThread.data_rtlsdr_FixGaps(ref g_ai64RealTimeFreqsHz, ref g_aiRealTimeSignalStrengthsDbm, ref g_iCount_RealTimeScanResults);

                            // The cap of 14000 matches the upper bound in ValidateNBuckets. The
                            // DataGlobals real-time arrays must hold at least that many for the
                            // copy below.
                            if (g_iCount_RealTimeScanResults > 14000)
                            {
                                g_iCount_RealTimeScanResults = 14000;
                            }

                            DataGlobals.RealTimeCount = g_iCount_RealTimeScanResults;

                            // A count smaller than the last one marks the start of a new sweep.
                            if (DataGlobals.RealTimeCount < DataGlobals.PreviousRealTimeCount)
                            {
                                DataGlobals.PreviousRealTimeCount = 0; // this resets the incremental buffers for a newly received contiguous spectrum
                            }

                            for (int i = 0; i < g_iCount_RealTimeScanResults; i++)
                            {
                                DataGlobals.RealTimeSignalStrengthsDbm[i] = g_aiRealTimeSignalStrengthsDbm[i];
                                DataGlobals.RealTimeFrequenciesHZ[i] = g_ai64RealTimeFreqsHz[i];
                            }

                            uint nTune = PInvoke_NanRtlLib.nanrtl_GetCurrentTune();
                            uint nTotal = (uint)count_tunes;

                            var percent_calc1 = (uint)((nTune * 100.0) / nTotal);
                            var percent_calc_direct = nTune + 1;

                            var freqsrange = DataGlobals.SpectrumTrace_EndFrequency - DataGlobals.SpectrumTrace_StartFrequency;
                            var percent_calc_freqs = (uint)((g_ai64RealTimeFreqsHz[g_iCount_RealTimeScanResults - 1] - DataGlobals.SpectrumTrace_StartFrequency) / freqsrange * 100.0f);

                            // iParam is used directly as the percentage. Values outside 0 to 100
                            // leave the progress bar unchanged.
                            int percent = iCountTunes;

                            if (percent >= 0 && percent <= 100)
                            {
                                DevicesNAN.Delegate.CrossThreadMethods_SubscanProgressBar.Invoke(percent);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            DataGlobals.DbgView_PrintFileAndLineNumber(string.Empty);
                            DataGlobals.DbgView_Exception(ex.Message.ToString());
                            System.Diagnostics.Trace.Assert(false);
                            r = 0;
                            return r;
                        }
                    }
                    else
                    {
                        System.Diagnostics.Trace.Assert(false);
                        r = 0;
                        return r;
                    }

                    r = 0;
                    return r;
                }
                else if (iMsgID == (int)WIN32.WM_NAN_DEVICEUNHEALTHY)
                {
                    if (DataGlobals.IsFormClosing)
                    {
                        r = 0;
                        return r;
                    }

                    DataGlobals.DbgView_Printf(DebugLevel.Zero, "WIN32.WM_NAN_DEVICEUNHEALTHY: Unhealthy Device Error...");
                    // A device fault requests shutdown through the cross-thread method rather than
                    // from this callback thread.
                    DevicesNAN.Delegate.CrossThreadMethods_ShutdownRFExplorer.Invoke(ShutdownType.CRITICAL_ERROR);

                    r = 0;
                    return r;
                }
                else if (iMsgID == (int)WIN32.WM_NAN_RETUNEFAILED)
                {
                    if (DataGlobals.IsFormClosing)
                    {
                        r = 0;
                        return r;
                    }

                    if (Device.OurDeviceType != DeviceType.RtlSdr)
                    {
                        System.Diagnostics.Trace.Assert(false);
                        r = 0;
                        return r;
                    }

                    r = 0;
                    return r;
                }
                else if (iMsgID == (int)WIN32.WM_NAN_NONFATALERROR)
                {
                    if (DataGlobals.IsFormClosing)
                    {
                        r = 0;
                        return r;
                    }

                    if (Device.OurDeviceType != DeviceType.RtlSdr)
                    {
                        r = 0;
                        return r;
                    }

                    r = 0;
                    return r;
                }
                else if (iMsgID == (int)WIN32.WM_NAN_SCANDATA_COMPLETED)
                {
                    if (DataGlobals.IsFormClosing)
                    {
                        r = 0;
                        return r;
                    }

                    if (Device.OurDeviceType == DeviceType.RtlSdr)
                    {
                        try
                        {
                            // Data is prepared on the callback thread. Post is asynchronous, so
                            // the library is told the GUI is ready before the charts are drawn.
                            DaqWorkerThread.PrepData(DeviceProps.PerformSingleScan);
                            DataGlobals.OurMainUiContext.Post(DaqWorkerThread.UpdateGui_DisplayCharts, null);
                            PInvoke_NanRtlLib.nanrtl_SetIsGuiReady(1);
                        }
                        catch (System.Exception ex)
                        {
                            DataGlobals.DbgView_PrintFileAndLineNumber(string.Empty);
                            DataGlobals.DbgView_Exception(ex.Message.ToString());
                            System.Diagnostics.Trace.Assert(false);
                            r = 0;
                            return r;
                        }
                    }
                    else
                    {
                        System.Diagnostics.Trace.Assert(false);
                        r = 0;
                        return r;
                    }

                    r = 0;
                    return r;
                }

                r = 0;
                return r;
            }
            catch (System.Exception)
            {
                // nop. We're calling from C#
            }
            finally
            {
                // The flag is cleared on every exit, including exceptions caught above.
                s_bIsHandlerCurrentlyExecuting = false;
            }

            // Reached only after a swallowed exception. No exception crosses back into the native
            // caller.
            return r;
        }
    }
}
