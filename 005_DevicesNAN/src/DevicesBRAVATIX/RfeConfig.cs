using ChartsNAN;
using CalvaTro;
using RFExplorerCommunicator;
using System;
using System.Diagnostics;
using System.Threading;
using static RFExplorerCommunicator.RFECommunicator;

namespace DevicesNAN
{
    /// <summary>
    /// <c>RfeConfig</c> Class Implementation
    /// </summary>
    public class RfeConfig
    {
        #region Variables

        /// <summary>
        /// Defaults of 2401 to 2483 MHz stay in use until UpdateRemoteConfigData replaces them.
        /// </summary>
        static double             s_dAppliedStartFreqMHz = 2401d;    // Default Start
        static double             s_dAppliedEndFreqMHz   = 2483d;    // Default End;
        static int                s_iMaxAttempts         = 5;

        #endregion


        #region Properties

        public static double AppliedStartFreqMHz
        {
            get => s_dAppliedStartFreqMHz;
            set => s_dAppliedStartFreqMHz = value;
        }

        public static double AppliedEndFreqMHz
        {
            get => s_dAppliedEndFreqMHz;
            set => s_dAppliedEndFreqMHz = value;
        }

        public static int MaxAttempts
        {
            get
            {
                return s_iMaxAttempts;
            }

            set
            {
                s_iMaxAttempts = value;
            }
        }

        #endregion


        #region Constructor
        public RfeConfig()
        {
        }

        #endregion


        #region Methods

        /// <summary>
        /// RfeConfig.CheckUpdate
        /// </summary>
        public static bool CheckUpdate()
        {
            String str = "";
            ProcessResult res = ProcessResult.RECEIVED_CONFIGDATA;

            // Processes the pending received data first so that SweepData includes any sweep
            // produced after the command.
            DeviceProps.OurRfeCommunicator.ProcessReceivedString(true, ref str, ref res, false, 0, 0);
            IpcRFExplorer.RFEReceivedString = str;

            // Ensure buffer is not empty
            if (DeviceProps.OurRfeCommunicator.SweepData.Count < 1)
            {
                // An empty sweep buffer means no sweep has arrived yet, so the check fails and the
                // retry loop keeps waiting.
                return false;
            }

            // Retrieve data for last available sweep data
            RFESweepData s = DeviceProps.OurRfeCommunicator.SweepData.GetData(DeviceProps.OurRfeCommunicator.SweepData.Count - 1);
            if (null == s)
            {
                return false;
            }

            double dStartFreqMHz = (double)s.StartFrequencyMHZ;
            // Converts the step to whole Hz, truncated, e.g. 0.1 MHz becomes 100000.
            Int64 i64StepFreqHz = (Int64)(s.StepFrequencyMHZ * 1000000d);

            //Cannot compare MHz directly due to precision issues, compare Hz
            if ((Math.Abs(dStartFreqMHz - AppliedStartFreqMHz) * 1000000) < i64StepFreqHz)
            {
                return true;
            }

            // ERROR CONDITION
            return false;
        }

        /// <summary>
        /// Sends the start/end frequency configuration to the device and waits for it to be applied
        /// </summary>
        /// <remarks>
        /// THIS IS THE LOWEST LEVEL - Assuming data has already been validated [ (FreqStart,FreqEnd) Pair ]
        /// https://github.com/RFExplorer/RFExplorer-for-.NET/issues/37
        /// Normally the frequency start/stop is the center frequency of the first/last bucket within the scan, 
        /// but in this case the start is calculated based on numbers not multiple of step (12 for start bucket)
        /// This generates additional drift during the frequency setup process, resulting in additional buckets 
        /// outside the edge of the true band. So result from this scan would be start + 12 x step.
        /// </remarks>
        public static void UpdateRemoteConfigData(Int64 i64StartFreqHz, Int64 i64EndFreqHz, bool bIsAppExiting)
        {
            // ****************************
            // ****************************
            // PRECONDITIONS
            // ****************************
            // ****************************
            try
            {
                DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("UpdateRemoteConfigData: BEGIN"), false);
                DeviceProps.OurRfeCommunicator.ClearReceivedStringQueue();
                // The counter and buffer are cleared before sending, so CheckUpdate can only see
                // sweeps that arrive after this command.
                Counter_ProcessedSweeps = 0;
                DeviceProps.OurRfeCommunicator.SweepData.CleanAll();

                //Protection against fencepost errors
                if (i64EndFreqHz > DataGlobals.PAWS4400_MAX_FREQ - RFESubscan.StepSizeHZ)
                {
                    i64EndFreqHz = DataGlobals.PAWS4400_MAX_FREQ - RFESubscan.StepSizeHZ;
                }

                // Checked after clamping, because the clamp itself can pull the end below a valid
                // start.
                if (i64StartFreqHz >= i64EndFreqHz)
                {
                    DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("UpdateRemoteConfigData: (i64StartFreqHz >= i64EndFreqHz)"), false);
                    // Somehow, in Wifi mode, after a sweep cycle, issueing a successive freq update from UI, freq start/end are switched,
                    // instead of getting say 2400 --> 2483, somehow with a ZigBee sweep, I finally end up with // 2483 --> 2400
                    Trace.Assert(false);
                    return;
                }

                // Pending documentation issue:
                // https://github.com/RFExplorer/RFExplorer-for-.NET/issues/37
                //     Solution: RfeConfig.CheckUpdate()
                // Scenario rationale:
                //    i64StartFreqHz   = Frequency - StepHz/2
                //    i64EndFreqHz     = Endfrequency + StepHz/2
                // Scenario difference: Multiple Out Of Band Buckets At Start
                AppliedStartFreqMHz = ((double)i64StartFreqHz) / 1000000d;
                AppliedEndFreqMHz = ((double)i64EndFreqHz) / 1000000d;

                // ****************************
                // ****************************
                // PROCESS
                // ****************************
                // ****************************
                DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("__FLOW_XX: UpdateRemoteConfigData(): AppliedStartFreqMHz = {0}, AppliedEndFreqMHz = {1}", AppliedStartFreqMHz, AppliedEndFreqMHz), false);
                // The cast truncates to kHz, e.g. 2401.2345 MHz becomes 2401234; "D7" then pads it
                // to seven digits, 2401234.
                UInt32 iStartFrequency = (UInt32)(AppliedStartFreqMHz * 1000);  // Round off because C2F command requires MHz in 1KHz resolution units (6 digits)
                UInt32 iEndFrequency = (UInt32)(AppliedEndFreqMHz * 1000);
                Int16 iAmpTop = -30;     //irrelevant at the moment
                Int16 iAmpBottom = -118;   //irrelevant at the moment
                // Result, e.g. "C2-F:2401000,2483000,-030,-118". The amplitude fields are sent as
                // fixed values.
                String strCmd = "C2-F:" + iStartFrequency.ToString("D7") + "," + iEndFrequency.ToString("D7") + "," + iAmpTop.ToString("D3") + "," + iAmpBottom.ToString("D3");

                DataGlobals.ConditionalDebugPrintf(String.Format("UpdateRemoteConfigData: Start: {0} Hz, End: {1} Hz", i64StartFreqHz, i64EndFreqHz));
                for (int iAttempt = 0; iAttempt < MaxAttempts; iAttempt++)
                {
                    DeviceProps.OurRfeCommunicator.SendCommand(strCmd);
                    // While the app is exiting, the command is sent once and no confirmation is
                    // waited for.
                    if (true == bIsAppExiting)
                    {
                        DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("UpdateRemoteConfigData: (true == bIsAppExiting)"), false);
                        return;
                    }

                    if (CheckUpdate() == true)
                    {
                        DataGlobals.DbgView_Printf(DebugLevel.Five, string.Format("UpdateRemoteConfigData: (true == CheckUpdate())"), false);
                        //if SPECTRUM_ANALYZER_MODIFY_CONFIG echo received, all good
                        //no need to process the rest
                        return;
                    }
                    else
                    {
                        // With the default 5 attempts and 50 ms sleeps, a failed update gives up
                        // after roughly a quarter second plus the time spent sending.
                        Thread.Sleep(50);
                    }
                }
                // Running out of attempts only logs an error; the caller is not told, because the
                // method returns void.
                DataGlobals.DbgView_Printf(DebugLevel.Two, string.Format("*** ERROR: RfeConfig.CheckUpdate FAILED"), false);
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                return;
            }
        }
        #endregion
    }
}
