using System;
using CalvaTro;

namespace DevicesNAN
{
    /// <summary>
    /// The analyzer of demo mode (no device attached). With no RBW chosen it sweeps as the analyzer
    /// does, FreqSpectrumSteps points over the span; its bucket counts per chosen RBW cover the
    /// 100 MHz of the 2.4 GHz band. Each sweep it computes a noise floor with a few signals on it,
    /// at fixed places in the span, both with some random variation.
    /// </summary>
    public static class Simulator
    {
        public static int SIM_MAX_BUCKETS_DefaultRBW
        {
            get { return DataGlobals.FreqSpectrumSteps; }
        }
        public const int SIM_MAX_BUCKETS_RBW1MHz = 100;
        public const int SIM_MAX_BUCKETS_RBW500KHz = 200;
        public const int SIM_MAX_BUCKETS_RBW250KHz = 400;
        public const int SIM_MAX_BUCKETS_RBW100KHz = 1000;
        public const int SIM_MAX_BUCKETS_RBW50KHz = 2000;
        public const int SIM_MAX_BUCKETS_RBW25KHz = 4000;
        public const int SIM_MAX_BUCKETS_RBW10KHz = 10000;

        private const float NOISE_FLOOR_DBM = -105.0f;

        // Each signal: centre and half-width as fractions of the span, and peak level (dBm).
        private static readonly float[,] s_afSignals = { { 0.12f, 0.10f, -48.0f }, { 0.37f, 0.10f, -62.0f }, { 0.62f, 0.10f, -55.0f }, { 0.85f, 0.02f, -70.0f } };

        private static Random s_oRandom = new Random();

        /// <summary>
        /// Fills the first iNBuckets amplitudes of one sweep. The array is (re)made when it cannot
        /// hold every demo subscan the sweep is read in (whole DEFAULT_FREQ_SPECTRUM_STEPS blocks).
        /// </summary>
        public static void GetAmplitudeData_dBm(ref float[] afAmplitudes_dBm, int iNBuckets)
        {
            int iSubscan = DataGlobals.DEFAULT_FREQ_SPECTRUM_STEPS;
            int iNeeded = (iNBuckets / iSubscan + 2) * iSubscan;
            if (afAmplitudes_dBm == null || afAmplitudes_dBm.Length < iNeeded)
            {
                afAmplitudes_dBm = new float[iNeeded];
            }
            for (int i = 0; i < afAmplitudes_dBm.Length; i++)
            {
                float fPos = (iNBuckets > 1) ? (float)i / (iNBuckets - 1) : 0.0f;
                double dPower_mW = Math.Pow(10.0, (NOISE_FLOOR_DBM + 6.0 * s_oRandom.NextDouble() - 3.0) / 10.0);
                for (int s = 0; s < s_afSignals.GetLength(0); s++)
                {
                    float fOffset = (fPos - s_afSignals[s, 0]) / s_afSignals[s, 1];
                    if (Math.Abs(fOffset) < 1.0f)
                    {
                        // A rounded hump across the signal's width, its top varying by +-2 dB.
                        double dLevel_dBm = s_afSignals[s, 2] + 4.0 * s_oRandom.NextDouble() - 2.0 - 60.0 * fOffset * fOffset;
                        dPower_mW += Math.Pow(10.0, dLevel_dBm / 10.0);
                    }
                }
                afAmplitudes_dBm[i] = (float)(10.0 * Math.Log10(dPower_mW));
            }
        }
    }
}
