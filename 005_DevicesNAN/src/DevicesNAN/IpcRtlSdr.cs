/*
 * Holds process-wide RTL-SDR acquisition settings in private static fields behind static
 * properties, so every caller shares one zoom flag, one pair of pre-zoom start and end
 * frequencies, one minimum bucket count and one acquisition-active flag. Each new instance stores
 * itself in m_OurIpcRtlSdr. Static helpers clear the session traces kept in DataGlobals, report
 * the RTL2832U frequency limits, return a fixed scan baseline and split a frequency span into
 * fixed 25 kHz steps.
 */
using CalvaTro;
using EvvaVel;

namespace DevicesNAN
{
    public class IpcRtlSdr
    {
        #region Public --> Constants

        /// <summary>
        /// A separate constant from PInvoke_NanRtlLib.MAX_SCAN_RESULTS (72000), which sizes the
        /// native read buffers.
        /// </summary>
        public const int MAX_SCAN_RESULTS = 180000;

        static public bool IsZoomed
        {
            get { return (bool)(s_bIsZoomed); }
            set { s_bIsZoomed = value; }
        }

        static public long PrezoomStartFreqHz
        {
            get { return (long)(s_i64PrezoomStartFreqHz); }
            set { s_i64PrezoomStartFreqHz = value; }
        }

        static public long PrezoomEndFreqHz
        {
            get { return (long)(s_i64PrezoomEndFreqHz); }
            set { s_i64PrezoomEndFreqHz = value; }
        }


        static public int MinBuckets
        {
            get { return (int)(s_iMinBuckets); }
            set { s_iMinBuckets = value; }
        }
        #endregion

        #region Public --> Variables

        /// <summary>
        /// Points at the most recently constructed instance, because the constructor overwrites it
        /// each time.
        /// </summary>
        public static IpcRtlSdr m_OurIpcRtlSdr = null;
        #endregion

        #region Private --> Variables

        private static bool s_bIsZoomed = false;

        private static long s_i64PrezoomStartFreqHz = 0;

        private static long s_i64PrezoomEndFreqHz = 0;

        private static int s_iMinBuckets = 100;

        private static bool s_bIsDaqActivated = false;

        #endregion

        public IpcRtlSdr()
        {
            m_OurIpcRtlSdr = this;
        }

        #region Properties

        static public bool IsDaqActivated
        {
            get { return (bool)(s_bIsDaqActivated); }
            set { s_bIsDaqActivated = value; }
        }
        #endregion

        /// <summary>
        /// Clears the max-hold, ROI max-hold and threshold traces in DataGlobals; the session
        /// parameters are not read.
        /// </summary>
        static public void ResetThisSession(DaqSessionParameters oDaqSessionParameters)
        {
            //---> Checkpoint.
            DataGlobals.ResetMaxHoldSignalStrengths();
            DataGlobals.ResetRoiMaxHoldSignalStrengths();
            DataGlobals.ResetThresholdTraceSignalStrengths();
        }

        static public long RegisterGetMinFrequency()
        {
            // Gives DataGlobals.RTL2832U_MIN_FREQ whether or not simulation mode is on.
            long i64MinFreq = DataGlobals.RTL2832U_MIN_FREQ;

            if (false == DataGlobals.RunInSimulationMode)
            {
                i64MinFreq = DataGlobals.RTL2832U_MIN_FREQ;
            }
            return (long)i64MinFreq;
        }

        static public long RegisterGetMaxFrequency()
        {
            long i64MaxFreq = DataGlobals.RTL2832U_MAX_FREQ;

            if (false == DataGlobals.RunInSimulationMode)
            {
                i64MaxFreq = DataGlobals.RTL2832U_MAX_FREQ;
            }
            return (long)i64MaxFreq;
        }

        static public void TerminateEngine(int iTrueFalse)
        {

        }

        static public int GetScanBaselineValue()
        {
            int iBaselineValue = (int)(-115);

            return (int)(iBaselineValue);
        }

        // Compute optimal values for the Engine.
        static public int ComputeOptimalStepSize(long lStartFrequency,
                                                 long lEndFrequency,
                                                 ref int  iStepSizeHz,
                                                 ref int iNBuckets)
        {
            // The span is divided by a fixed 25000 Hz step with integer division, so any remainder
            // is dropped. For example, 88,000,000 to 108,000,000 Hz gives 800 buckets, and a
            // 30,010,000 Hz span gives 1200. If the end frequency is below the start, the bucket
            // count is negative. The method returns the step size, not the bucket count.
            long lSpan = lEndFrequency - lStartFrequency;
            long lStepSizeHz = (long)(25000);

            long lNBuckets = lSpan / lStepSizeHz;
            iStepSizeHz = (int)(lStepSizeHz);
            iNBuckets = (int)(lNBuckets);

            return (int)(iStepSizeHz);
        }
    }
}
