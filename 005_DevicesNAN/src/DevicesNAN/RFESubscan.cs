/*
 * Splits a requested frequency range into consecutive subscans that the RF Explorer can sweep one
 * at a time, then stitches the returned sweeps into whole-scan amplitude, max-hold and frequency
 * buffers. CalculateRequiredSubscans runs first for each scan: it picks a step size and subscan
 * size, fills the per-subscan start and end tables and resets the buffers through
 * ResetForNextSCAN. Each incoming sweep then goes to AddSweepData. It finds the sweep's subscan
 * with FindSubscan by start frequency, copies the points in at offset subscan index × sweep steps
 * via UpdateSubscanData, merges max hold and advances IpcRFExplorer.CompletedSubscans. All state
 * is static and shared, so only one scan layout exists at a time, and outside simulation mode Init
 * must size the buffers before use.
 */
using CalvaTro;
using RFExplorerCommunicator;
using System;

namespace DevicesNAN
{
#pragma warning disable IDE1006
    public static class RFESubscan
    {
        /// <summary>
        /// Upper bound on subscans per scan; the per-subscan tables below are sized from it once,
        /// when the class is first used, so changing it later does not resize them.
        /// </summary>
        public static int MAX_SUBSCANS = 150;
        /// <summary>
        /// Length of the whole-scan buffers, one slot per point of every possible subscan, e.g. 150
        /// × 100 = 15,000 if FreqSpectrumSteps were 100; Init recomputes it from the step count it
        /// is given.
        /// </summary>
        public static int MAX_DATA = RFESubscan.MAX_SUBSCANS * DataGlobals.FreqSpectrumSteps;

        private static long s_i64SubscanSize = 0;
        private static long s_i64Required_Subscans = 1;
        private static long s_i64ScanStartHz = 1;
        private static long s_i64ScanEndHz = 1;

        /// <summary>
        /// Whole-scan buffers indexed by subscan index × sweep steps + point; null until Init, or
        /// until ResetForNextSCAN allocates 14,000 entries in simulation mode.
        /// </summary>
        public static float[] s_afAmplitudeData_EntireScan = null;
        public static float[] s_afMaxholdData_EntireScan = null;
        public static long[] s_ai64Frequencies_EntireScan = null;
        /// <summary>
        /// Per-subscan frequency bounds filled by CalculateRequiredSubscans; FindSubscan reads the
        /// starts to map a sweep back to its slot.
        /// </summary>
        private static long[] s_ai64SubscanStartsHz = new long[RFESubscan.MAX_SUBSCANS];
        private static long[] s_ai64SubscanEndsHz = new long[RFESubscan.MAX_SUBSCANS];
        /// <summary>
        /// Step size each subscan's sweep actually reported, recorded by AddSweepData; entry 0 also
        /// sets the step published to DataGlobals.
        /// </summary>
        private static long[] s_ai64StepSizesHZ = new long[RFESubscan.MAX_SUBSCANS];
        private static long s_i64StepSizeHZ = 0;
        private static long s_i64TotalSteps = 0;
        /// <summary>
        /// Default only; CalculateRequiredSubscans replaces it with the device's span limit or the
        /// simulation one.
        /// </summary>
        private static long s_i64MaxSpanHz = 100000000;    // 100MHZ.

        /// <summary>
        /// Last progress percent handled by UpdateSubscanData, used to notice a restarted scan;
        /// ResetForNextSCAN sets it back to 0.
        /// </summary>
        private static int s_iPrev_PercentTuneCount = 0;
        /// <summary>
        /// Index of the last subscan AddSweepData placed; -99 only means none yet.
        /// </summary>
        private static int s_iPrevWhichSubscan = -99;

#pragma warning restore IDE1006

        public static long SubscanSize
        {
            get { return RFESubscan.s_i64SubscanSize; }
            set { RFESubscan.s_i64SubscanSize = value; }
        }

        public static long RequiredSubscans
        {
            get { return RFESubscan.s_i64Required_Subscans; }
            set { RFESubscan.s_i64Required_Subscans = value; }
        }

        public static long ScanStartHz
        {
            get { return RFESubscan.s_i64ScanStartHz; }
            set { RFESubscan.s_i64ScanStartHz = value; }
        }

        public static long ScanEndHz
        {
            get { return RFESubscan.s_i64ScanEndHz; }
            set { RFESubscan.s_i64ScanEndHz = value; }
        }

        public static long[] SubscanStartsHz
        {
            get { return RFESubscan.s_ai64SubscanStartsHz; }
            set { RFESubscan.s_ai64SubscanStartsHz = value; }
        }

        public static long[] SubscanEndsHz
        {
            get { return RFESubscan.s_ai64SubscanEndsHz; }
            set { RFESubscan.s_ai64SubscanEndsHz = value; }
        }

        public static long[] OurStepSizesHZ
        {
            get { return RFESubscan.s_ai64StepSizesHZ; }
            set { RFESubscan.s_ai64StepSizesHZ = value; }
        }


        public static long StepSizeHZ
        {
            get { return RFESubscan.s_i64StepSizeHZ; }
            set { RFESubscan.s_i64StepSizeHZ = value; }
        }


        public static long TotalSteps
        {
            get { return RFESubscan.s_i64TotalSteps; }
            set { RFESubscan.s_i64TotalSteps = value; }
        }

        public static long MaxSpanHz
        {
            get { return RFESubscan.s_i64MaxSpanHz; }
            set { RFESubscan.s_i64MaxSpanHz = value; }
        }


        /// <summary>
        /// Sizes the three whole-scan buffers for MAX_SUBSCANS subscans of iFreqSpectrumSteps
        /// points each, discarding any earlier contents. Outside simulation mode this has to run
        /// before ResetForNextSCAN or any sweep is added, since those index the buffers directly.
        /// </summary>
        public static void Init(int iFreqSpectrumSteps)
        {
            RFESubscan.MAX_DATA = (RFESubscan.MAX_SUBSCANS * iFreqSpectrumSteps);
            RFESubscan.s_afAmplitudeData_EntireScan = new float[RFESubscan.MAX_DATA];
            RFESubscan.s_afMaxholdData_EntireScan = new float[RFESubscan.MAX_DATA];
            RFESubscan.s_ai64Frequencies_EntireScan = new long[RFESubscan.MAX_DATA];
        }

        /// <summary>
        /// Plans the next scan and returns its subscan count, or -1 when the plan would exceed
        /// 14,000 points. Example with FreqSpectrumSteps 100, auto step, a 1,000,000,000 Hz span
        /// and a 100 MHz limit: the step of 10,000,000 Hz gives a subscan of 1,000,000,000 Hz,
        /// which is over the limit. The step then becomes 100,000,000 / 101 = 990,099 and the
        /// subscan 99,009,900, so 11 subscans are needed and TotalSteps ends at 1,100.
        /// </summary>
        public static int CalculateRequiredSubscans(long i64StartFreqHz, long i64EndFreqHz, long i64StepSizeHZ)
        {
            long i64Span = i64EndFreqHz - i64StartFreqHz;

            ScanStartHz = i64StartFreqHz;
            ScanEndHz = i64EndFreqHz;

            RequiredSubscans = 1;

            // Clears the buffers and max hold first, so a new plan never mixes with data from the
            // previous scan.
            ResetForNextSCAN(true);

            // Converted from MHz to Hz; it caps how wide one device sweep may be.
            MaxSpanHz = ((long)DeviceProps.OurRfeCommunicator.GetMaxSpan_MHZ()) * 1000000;
            // With no device (demo mode) the span limit is the INI's MaxSpanMHZ, as the frequency
            // limits are the preset ones (RegisterGetMaxFrequency).
            if (DataGlobals.RunInSimulationMode)
                MaxSpanHz = DataGlobals.FREQ_SPAN_THRESHOLD;

            if (IpcDevices.UseAutoStepSize)
            {
                // Spreads the span evenly over one sweep's points, rounding down, e.g.
                // 1,000,000,000 / 100 = 10,000,000 Hz.
                i64StepSizeHZ = (long)Math.Floor(((double)i64Span) / ((double)DataGlobals.FreqSpectrumSteps));
            }

            StepSizeHZ = i64StepSizeHZ;


            SubscanSize = (long)Math.Ceiling(i64StepSizeHZ * (DataGlobals.FreqSpectrumSteps + 1.0)); // We need xxx extra Hz for the last data point.
            // A single subscan never needs to exceed the whole span.
            SubscanSize = Math.Min(SubscanSize, i64Span);

            // Check 1st-time subscansize vs. MaxSpanHz.

            if (SubscanSize > MaxSpanHz)
            {
                // Shrinks the step so FreqSpectrumSteps + 1 points fit within the device's span
                // limit, with integer division rounding down; the subscan size recomputed below
                // uses FreqSpectrumSteps points, not +1.
                i64StepSizeHZ = MaxSpanHz / (DataGlobals.FreqSpectrumSteps + 1);
                StepSizeHZ = i64StepSizeHZ;

                SubscanSize = (long)Math.Ceiling(((double)i64StepSizeHZ) * DataGlobals.FreqSpectrumSteps);
            }

            // Make sure the StepSizeHZ is valid to deal with the MAX_POINTS limitation.
            TotalSteps = ((ScanEndHz - ScanStartHz) / StepSizeHZ);

            // Lowers a caller-given step 1 Hz at a time until the scan holds at least one sweep's
            // worth of points. With auto step this already holds, because floor(span / steps) ×
            // steps never exceeds the span.
            while (TotalSteps < DataGlobals.FreqSpectrumSteps)
            {
                i64StepSizeHZ--;
                StepSizeHZ = i64StepSizeHZ;
                TotalSteps = ((ScanEndHz - ScanStartHz) / StepSizeHZ);

                SubscanSize = (long)Math.Ceiling(((double)i64StepSizeHZ) * DataGlobals.FreqSpectrumSteps);
            }

            // Restarts completion counting; AddSweepData raises it again as subscans arrive.
            IpcRFExplorer.CompletedSubscans = 0;

            // Check2: Make sure the SubscanSize is picked properly so that the final SUBSCAN doesn't leave out a chunk of freq spectrum at the end.
            if (SubscanSize >= ((ScanEndHz - ScanStartHz) - StepSizeHZ))
            {
                RequiredSubscans = 1;
                SubscanSize = ScanEndHz - ScanStartHz;
                SubscanStartsHz[0] = ScanStartHz;
                SubscanEndsHz[0] = ScanEndHz;

                TotalSteps = ((ScanEndHz - ScanStartHz)) / StepSizeHZ;

                // 14,000 is also the buffer length ResetForNextSCAN uses in simulation mode.
                if (TotalSteps > 14000)
                {
                    return (-1);
                }

                return (int)RequiredSubscans;
            }
            else
            {
                // Rounds up so the last subscan reaches the end, e.g. 1,000,000,000 / 99,009,900 =
                // 10.1 becomes 11; capped at MAX_SUBSCANS so the tables cannot overflow.
                RequiredSubscans = (int)Math.Ceiling((((double)((double)ScanEndHz - ScanStartHz)) / SubscanSize));
                if (RequiredSubscans > RFESubscan.MAX_SUBSCANS)
                {
                    RequiredSubscans = RFESubscan.MAX_SUBSCANS;
                }

                // Moves the scan end to a whole number of subscans past the start; in the example
                // it lands 89,108,900 Hz beyond the requested end.
                ScanEndHz = (ScanStartHz + ((RequiredSubscans) * SubscanSize));

                while ((ScanStartHz + ((RequiredSubscans) * SubscanSize)) < ScanEndHz)
                {
                    RequiredSubscans++;
                }

                if (RequiredSubscans > RFESubscan.MAX_SUBSCANS)
                {
                    RequiredSubscans = RFESubscan.MAX_SUBSCANS;
                }

                // TotalSteps is recounted over the adjusted range, e.g. 1,089,108,900 / 990,099 =
                // 1,100 points.
                ScanEndHz = ScanStartHz + ((RequiredSubscans) * SubscanSize);
                TotalSteps = ((ScanEndHz - ScanStartHz) / StepSizeHZ);
                if (TotalSteps > 14000)
                {
                    return (-1);
                }


                // Lays the subscans end to end from ScanStartHz, then clamps each to the device's
                // minimum and maximum frequency. A start raised to the minimum keeps its full
                // width, so its end moves up too.
                for (int iSub = 0; iSub < RequiredSubscans; iSub++)
                {
                    SubscanStartsHz[iSub] = ScanStartHz + iSub * (long)SubscanSize;                                     // WARNING: Either calc this as a long, or check for negative.
                    if (SubscanStartsHz[iSub] < IpcRFExplorer.RegisterGetMinFrequency())
                    {
                        SubscanStartsHz[iSub] = IpcRFExplorer.RegisterGetMinFrequency();
                    }
                    SubscanEndsHz[iSub] = SubscanStartsHz[iSub] + SubscanSize;
                    if (SubscanEndsHz[iSub] > IpcRFExplorer.RegisterGetMaxFrequency())
                    {
                        SubscanEndsHz[iSub] = IpcRFExplorer.RegisterGetMaxFrequency();
                    }


                    // Once clamping leaves less than one step in a subscan, it and all later ones
                    // are dropped by cutting RequiredSubscans to its index; ScanEndHz and
                    // TotalSteps still describe the uncut plan.
                    if ((SubscanEndsHz[iSub] - SubscanStartsHz[iSub]) < StepSizeHZ)
                    {
                        DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("*** ATTENTION: RFESubscan.CalculateRequiredSubscans: Delta(End,Start) is too small..."), false);
                        RequiredSubscans = iSub;
                        break;
                    }
                }
            }


            DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("RFESubscan.CalculateRequiredSubscans: ScanStartHz = {0}, ScanEndHz = {1}, SubscanSize = {2}, RequiredSubscans = {3}, TotalSteps = {4}", ScanStartHz, ScanEndHz, SubscanSize, RequiredSubscans, TotalSteps), false);
            return (int)RequiredSubscans;
        }

        /// <summary>
        /// Returns the highest subscan whose start is at or below the given frequency, or -1 if it
        /// lies below the first. The comparison is in whole MHz after integer division, so a sweep
        /// starting at 199,000,000 Hz matches a subscan starting at 199,009,900 Hz. It uses the
        /// table and count from the last CalculateRequiredSubscans.
        /// </summary>
        public static int FindSubscan(long i64StartFreqHz)
        {
            int iWhichSubscan = -1;

            for (int iSub = (int)RequiredSubscans - 1; iSub >= 0; iSub--)
            {
                if ((i64StartFreqHz / 1000000) >= (SubscanStartsHz[iSub] / 1000000))
                {
                    iWhichSubscan = iSub;
                    return iWhichSubscan;
                }
            }

            return iWhichSubscan;
        }

        /// <summary>
        /// Clears the communicator's received-string queue and sweep data between subscans; any
        /// exception is ignored.
        /// </summary>
        public static void ResetForNextSUBSCAN()
        {
            try
            {
                DeviceProps.OurRfeCommunicator.ClearReceivedStringQueue();
                DeviceProps.OurRfeCommunicator.SweepData.CleanAll();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets every slot to -115 dBm and frequency 0, the floor shown until new sweeps land. Max
        /// hold is kept when bResetMaxHold is false, so it accumulates across scans. In simulation
        /// mode the 14,000-entry buffers are allocated lazily instead of by Init. Any exception
        /// silently skips the remaining steps, including the queue clearing.
        /// </summary>
        public static void ResetForNextSCAN(bool bResetMaxHold)
        {
            try
            {
                int iSize = RFESubscan.MAX_DATA;

                if (DataGlobals.RunInSimulationMode)
                {
                    iSize = 14000;
                    if(s_afAmplitudeData_EntireScan==null)
                    {
                        s_afAmplitudeData_EntireScan = new float[iSize];
                    }
                    if (s_ai64Frequencies_EntireScan == null)
                    {
                        s_ai64Frequencies_EntireScan = new long[iSize];
                    }
                    if (s_afMaxholdData_EntireScan == null)
                    {
                        s_afMaxholdData_EntireScan = new float[iSize];
                    }
                }

                for (int iData = 0; iData < iSize; iData++)
                {
                    s_afAmplitudeData_EntireScan[iData] = -115.0f;
                    s_ai64Frequencies_EntireScan[iData] = 0;
                    if (bResetMaxHold == true)
                    {
                        s_afMaxholdData_EntireScan[iData] = -115.0f;
                    }
                }

                DeviceProps.OurRfeCommunicator.ClearReceivedStringQueue();
                DeviceProps.OurRfeCommunicator.SweepData.CleanAll();
                // Lets progress reporting for the next scan start from zero.
                s_iPrev_PercentTuneCount = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies one sweep into the caller's arrays at offset iWhichSubscan × TotalSteps, e.g.
        /// subscan 2 of a 100-point sweep fills indexes 200 to 299; the arrays must be long enough
        /// for that range.
        /// </summary>
        public static void GetCurrentData(RFESweepData objData, int iWhichSubscan, ref float[] afCurrentData, ref long[] ai64CurrentFreqsHZ)
        {
            if (null == objData)
            {
                return;
            }

            // Start and step are converted from MHz to Hz; each point's frequency is start + index
            // × step.
            long i64StartMHZ = (long)(objData.StartFrequencyMHZ * 1000000.0);
            long i64StepSizeMHZ = (long)(objData.StepFrequencyMHZ * 1000000.0);
            int iStepsTotal = objData.TotalSteps;


            int iCountForGraphing = 0;
            for (int iData = (iWhichSubscan * iStepsTotal); iData < (iWhichSubscan * iStepsTotal) + iStepsTotal; iData++)
            {
                afCurrentData[iData] = (float)objData.m_arrAmplitude[iCountForGraphing];
                ai64CurrentFreqsHZ[iData] = i64StartMHZ + ((int)iCountForGraphing * i64StepSizeMHZ);

                iCountForGraphing++;
            }

        }

        /// <summary>
        /// Writes one subscan into both the real-time globals and the whole-scan buffers, then
        /// publishes progress. Afterwards ScanStartHz, ScanEndHz, StepSizeHZ and TotalSteps
        /// describe only this sweep, replacing the values CalculateRequiredSubscans set.
        /// </summary>
        public static void UpdateSubscanData(RFESweepData objData, int iWhichSubscan, int iRequiredSubscans)
        {
            try
            {
                if (null == objData)
                {
                    return;
                }

                long i64StartMHZ = (long)(objData.StartFrequencyMHZ * 1000000.0);
                long i64StepSizeMHZ = (long)(objData.StepFrequencyMHZ * 1000000.0);
                int iStepsTotal = objData.TotalSteps;


                int iCountForGraphing = 0;
                int iData = iWhichSubscan * iStepsTotal;
                for (iData = iWhichSubscan * iStepsTotal; iData < (iWhichSubscan * iStepsTotal) + iStepsTotal; iData++)
                {
                    DataGlobals.RealTimeSignalStrengthsDbm[iData] = (int)objData.m_arrAmplitude[iCountForGraphing];  // This copy may not be used.
                    // The int cast drops the fractional part of each dBm value before it is stored
                    // as float.
                    RFESubscan.s_afAmplitudeData_EntireScan[iData] = (int)objData.m_arrAmplitude[iCountForGraphing];
                  
                    DataGlobals.RealTimeFrequenciesHZ[iData] = i64StartMHZ + ((int)iCountForGraphing * i64StepSizeMHZ);
                    RFESubscan.s_ai64Frequencies_EntireScan[iData] = i64StartMHZ + ((int)iCountForGraphing * i64StepSizeMHZ);

                    iCountForGraphing++;
                }

                RFESubscan.ScanStartHz = i64StartMHZ;
                RFESubscan.ScanEndHz = i64StartMHZ + ((iStepsTotal - 1) * i64StepSizeMHZ);
                RFESubscan.StepSizeHZ = i64StepSizeMHZ;
                RFESubscan.TotalSteps = iStepsTotal;

                // Points filled so far, (subscan + 1) × steps; a value lower than before means a
                // new scan has started, so the previous count is reset.
                DataGlobals.RealTimeCount = iWhichSubscan * iStepsTotal + iStepsTotal;
                if (DataGlobals.RealTimeCount < DataGlobals.PreviousRealTimeCount)
                {
                    DataGlobals.PreviousRealTimeCount = 0;
                }

                
                // Integer percent of subscans done, e.g. subscan index 2 of 11 gives 300 / 11 =
                // 27.
                DataGlobals.RealTimePercent = ((iWhichSubscan + 1) * 100 / iRequiredSubscans);
                if (DataGlobals.RealTimePercent > 100)
                {
                    DataGlobals.RealTimePercent = 100;
                }

                CalvaTro.DeviceType OurDeviceType = Device.OurDeviceType;
                if (OurDeviceType == CalvaTro.DeviceType.RFExplorer_6GEN1 ||
                    OurDeviceType == CalvaTro.DeviceType.RFExplorer_3G)
                {
                    int iPercenter = DataGlobals.RealTimePercent;
                    // Runs the baseline filter over the RealTimeCount points filled so far, using
                    // IpcRFExplorer's target baseline.
                    DaqWorkerThread.data_ApplyBaselineFilter_2(ref DataGlobals.s_aiRealTimeSignalStrengthsDbm, DataGlobals.RealTimeCount, IpcRFExplorer.RFETargetBaseline_dBm);
                    // A falling percent means a new scan has begun, so the last value reached is
                    // posted once more unless it was already 100; otherwise the current value is
                    // posted. Post queues the update to the UI synchronization context rather than
                    // running it here.
                    if ((iPercenter < s_iPrev_PercentTuneCount) && (100 != s_iPrev_PercentTuneCount))
                    {
                        if (s_iPrev_PercentTuneCount >= 0 && s_iPrev_PercentTuneCount <= 100)
                        {
                            DataGlobals.OurMainUiContext.Post(DaqWorkerThread.UpdateGui_SubscanProgressBar, s_iPrev_PercentTuneCount);
                        }
                    }
                    else
                    {
                        if (iPercenter >= 0 && iPercenter <= 100)
                        {
                            DataGlobals.OurMainUiContext.Post(DaqWorkerThread.UpdateGui_SubscanProgressBar, iPercenter);
                        }
                    }

                    if (s_iPrev_PercentTuneCount != iPercenter)
                    {
                        s_iPrev_PercentTuneCount = iPercenter;
                    }
                }
                else
                {
                    // Only the two RF Explorer types report progress; any other type fails an
                    // assertion after its data was already stored.
                    System.Diagnostics.Trace.Assert(false);
                    return;
                }
            }
            catch (Exception x)
            {
                // Failures are logged and raise an assertion instead of reaching the caller.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(x.Message.ToString());
                System.Diagnostics.Trace.Assert(false);
            }
        }


        /// <summary>
        /// Merges the device's max-hold sweep into afMaxHoldData at the same subscan offset,
        /// keeping the higher value per point, so peaks persist until ResetForNextSCAN(true). Only
        /// the point count comes from objMaxHoldData; amplitudes are read from the communicator's
        /// SweepData.MaxHoldData.
        /// </summary>
        public static void GetMaxHoldData(RFESweepData objMaxHoldData, int iWhichSubscan, ref float[] afMaxHoldData)
        {
            if (null == objMaxHoldData)
            {
                return;
            }

            long i64StartMHZ = (long)(objMaxHoldData.StartFrequencyMHZ * 1000000.0);
            long i64StepSizeMHZ = (long)(objMaxHoldData.StepFrequencyMHZ * 1000000.0);
            int iStepsTotal = objMaxHoldData.TotalSteps;


            int iCountForGraphing = 0;
            int iData = iWhichSubscan * iStepsTotal;
            for (iData = iWhichSubscan * iStepsTotal; iData < (iWhichSubscan * iStepsTotal) + iStepsTotal; iData++)
            {
                if (DeviceProps.OurRfeCommunicator.SweepData.MaxHoldData.m_arrAmplitude[iCountForGraphing] > afMaxHoldData[iData])
                {
                    afMaxHoldData[iData] = DeviceProps.OurRfeCommunicator.SweepData.MaxHoldData.m_arrAmplitude[iCountForGraphing];
                }

                iCountForGraphing++;
            }

        }

        public static int PrevWhichSubscan
        {
            get { return RFESubscan.s_iPrevWhichSubscan; }
            set { RFESubscan.s_iPrevWhichSubscan = value; }
        }

        /// <summary>
        /// Handles each sweep received during a scan and returns the completed subscan count. The
        /// count comes back unchanged when the step is 0, and -1 is returned when no subscan
        /// matches the start frequency. objData is read without a null check.
        /// </summary>
        public static int AddSweepData(RFESweepData objData)
        {
            int iRetNumSubscans = IpcRFExplorer.CompletedSubscans;

            long i64StartMHZ = (long)(objData.StartFrequencyMHZ * 1000000.0);
            long i64StepSizeMHZ = (long)(objData.StepFrequencyMHZ * 1000000.0);
            int iStepsTotal = objData.TotalSteps;

            if (0 == i64StepSizeMHZ)
            {
                return iRetNumSubscans;
            }

            int iWhichSubscan = FindSubscan(i64StartMHZ);
            if (-1 == iWhichSubscan)
            {
                DataGlobals.DbgView_Printf(DebugLevel.Two, "***ERROR: AddSweepData: Device disconnected...", false);
                return -1;
            }
            // A non-zero subscan that does not advance past the previous one is only logged; its
            // data is still stored.
            if (0 != iWhichSubscan)
            {
                if (iWhichSubscan <= RFESubscan.PrevWhichSubscan)
                {
                    DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("*** ERROR: AddSweepData: (iWhichSubscan <= PrevWhichSubscan)"), false);
                }
            }
            RFESubscan.PrevWhichSubscan = iWhichSubscan;


            RFESubscan.OurStepSizesHZ[iWhichSubscan] = (long)(objData.StepFrequencyMHZ * 1000000.0);   // Just part1.  A bit costly, but safe for uniformity.

            // Subscan 0's step is seeded from the first sweep seen, and the published step always
            // comes from it so the whole scan reports one step size; UpdateSubscanData below still
            // sets StepSizeHZ to this sweep's own step.
            if (0 == RFESubscan.OurStepSizesHZ[0])
            {
                RFESubscan.OurStepSizesHZ[0] = RFESubscan.OurStepSizesHZ[iWhichSubscan];
            }

            RFESubscan.StepSizeHZ = RFESubscan.OurStepSizesHZ[0];              // Just part 2.
            DataGlobals.StepSizeHz = RFESubscan.OurStepSizesHZ[0];  

            DataGlobals.ConditionalDebugPrintf("            RFESubscan.AddSweepData: StepSizeHz = " + RFESubscan.OurStepSizesHZ[iWhichSubscan].ToString() + ", RequestedRBW = " + RFESubscan.StepSizeHZ);


            UpdateSubscanData(objData, iWhichSubscan, (int)RFESubscan.RequiredSubscans);

            RFESweepData objMaxHold = DeviceProps.OurRfeCommunicator.SweepData.MaxHoldData;
            if (null != objMaxHold)
            {
                GetMaxHoldData(objMaxHold, iWhichSubscan, ref RFESubscan.s_afMaxholdData_EntireScan);
            }

            // Completion is set from the subscan index, not incremented, so it follows whichever
            // subscan arrived last.
            IpcRFExplorer.CompletedSubscans = iWhichSubscan + 1;
            iRetNumSubscans = IpcRFExplorer.CompletedSubscans;
            return iRetNumSubscans;
        }

        /// <summary>
        /// Stores the strongest point of one sweep at iWhichFreq, floored at -118 dBm, so an empty
        /// sweep or one with every point at or below -118 stores -118.
        /// </summary>
        public static void AddMonitoredData(RFESweepData objData, int iWhichFreq, ref float[] afAmplitudes_dBm)
        {
            if (null == objData)
            {
                return;
            }

            int iStepsTotal = objData.TotalSteps;


            float dbHighest = -118.0f;
            for (int iData = 0; iData < iStepsTotal; iData++)
            {
                if (objData.m_arrAmplitude[iData] > dbHighest)
                {
                    dbHighest = objData.m_arrAmplitude[iData];
                }
            }

            afAmplitudes_dBm[iWhichFreq] = dbHighest;
        }
    }
}
