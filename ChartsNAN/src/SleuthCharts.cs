using System;
using System.Collections.Generic;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
    // The Sleuth charts. The spectrum ones show the last trace in Sleuth units, dB above
    // Helpers.MinimumSignalStrength (0 to Helpers.MaximumRssi); the channel ones are the
    // WifiSurveyor channel charts under the names the Sleuth controls and PopupMenus use. Each
    // UpdateData_Real takes the trace the DAQ thread left in DataGlobals; the caller posts the redraw.

    internal static class Sleuth
    {
        public static float Level(int iAmp_dBm)
        {
            return Helpers.SignalStrength_DbmToRaw_Sleuth(iAmp_dBm);
        }

        public static float Floor
        {
            get { return Helpers.SignalStrength_DbmToRaw_Sleuth(Helpers.MinimumSignalStrength); }
        }
    }

    /// <summary>
    /// Spectrum trace: subset 0 the current trace, 1 its maxima since Recreate, 2 the shadow trace
    /// (ShadowValues, in Sleuth units). A hidden trace lies on the floor.
    /// </summary>
    public class SleuthSpectrum : MyPesgo
    {
        public const int SUBSET_CURRENT = 0;
        public const int SUBSET_MAXIMA = 1;
        public const int SUBSET_SHADOW = 2;

        private float[] m_afMaxima = null;

        /// <summary>
        /// Kept for the designer: this variant has no access-point list to mark on the trace.
        /// </summary>
        public bool IsAccessPointsVisible { get; set; }
        public bool IsChannelLinesVisible { get; set; }
        public bool IsMaximaTraceVisible { get; set; }
        public bool IsShadowTraceVisible { get; set; }
        public int[] ShadowValues { get; set; }

        /// <summary>
        /// Kept for the designer; no drawing reads it.
        /// </summary>
        public int TraceOffset { get; set; }

        protected virtual bool UseRoi { get { return false; } }

        /// <summary>
        /// The designer's int.MinValue minimum means no range given: the Sleuth range is used.
        /// </summary>
        public override void Recreate(InitialProperties ip)
        {
            m_afMaxima = null;
            base.Recreate(ip);
            if (MinYCoordinate <= Int32.MinValue)
            {
                MinYCoordinate = Sleuth.Floor;
                MaxYCoordinate = Helpers.MaximumRssi;
                CommitProperties();
            }
        }

        public override void UpdateData_Real()
        {
            float[] afFreqsHz;
            int[] aiAmps_dBm;
            int n = LastTrace.Get(UseRoi, out afFreqsHz, out aiAmps_dBm);
            if (n < 1)
            {
                return;
            }
            double[] adX = new double[n];
            float[] afCurrent = new float[n];
            for (int i = 0; i < n; i++)
            {
                adX[i] = afFreqsHz[i];
                afCurrent[i] = Sleuth.Level(aiAmps_dBm[i]);
            }
            PutTraces(adX, afCurrent);
            ChartLayout.SetChannelLines(this, IsChannelLinesVisible, afFreqsHz[0], afFreqsHz[n - 1], false);
        }

        protected virtual void PutTraces(double[] adX, float[] afCurrent)
        {
            int n = afCurrent.Length;
            if (m_afMaxima == null || m_afMaxima.Length != n)
            {
                m_afMaxima = (float[])afCurrent.Clone();
            }
            float[] afMaxima = new float[n];
            float[] afShadow = new float[n];
            for (int i = 0; i < n; i++)
            {
                m_afMaxima[i] = Math.Max(m_afMaxima[i], afCurrent[i]);
                afMaxima[i] = IsMaximaTraceVisible ? m_afMaxima[i] : Sleuth.Floor;
                bool bShadow = IsShadowTraceVisible && ShadowValues != null && i < ShadowValues.Length;
                afShadow[i] = bShadow ? ShadowValues[i] : Sleuth.Floor;
            }
            PeData.Subsets = 3;
            ChartLayout.PutLine(this, SUBSET_CURRENT, adX, afCurrent);
            ChartLayout.PutLine(this, SUBSET_MAXIMA, adX, afMaxima);
            ChartLayout.PutLine(this, SUBSET_SHADOW, adX, afShadow);
        }
    }

    /// <summary>
    /// The full scanned spectrum.
    /// </summary>
    public class Sleuth_FullSpectrum2 : SleuthSpectrum
    {
    }

    /// <summary>
    /// The selected region of interest of the spectrum.
    /// </summary>
    public class Sleuth_SelectSpectrum2 : SleuthSpectrum
    {
        protected override bool UseRoi { get { return true; } }
    }

    /// <summary>
    /// The trace less the first trace after Recreate, one subset.
    /// </summary>
    public class Sleuth_DifferentialSpectrum2 : SleuthSpectrum
    {
        private float[] m_afFirst = null;

        public override void Recreate(InitialProperties ip)
        {
            m_afFirst = null;
            base.Recreate(ip);
        }

        protected override void PutTraces(double[] adX, float[] afCurrent)
        {
            if (m_afFirst == null || m_afFirst.Length != afCurrent.Length)
            {
                m_afFirst = (float[])afCurrent.Clone();
            }
            float[] afDelta = new float[afCurrent.Length];
            for (int i = 0; i < afCurrent.Length; i++)
            {
                afDelta[i] = afCurrent[i] - m_afFirst[i];
            }
            PeData.Subsets = 1;
            ChartLayout.PutLine(this, 0, adX, afDelta);
        }
    }

    /// <summary>
    /// The Sleuth spectrum maps: levels in Sleuth units, over the Sleuth range unless the
    /// designer gave one.
    /// </summary>
    public class SleuthSpectrumMap : SpectrumMap
    {
        public SleuthSpectrumMap(bool bDensity) : base(bDensity)
        {
        }

        protected override float Level(int iAmp_dBm)
        {
            return Sleuth.Level(iAmp_dBm);
        }

        protected override void GetLevelRange(out double dMin, out double dMax)
        {
            bool bGiven = MaxYCoordinate > MinYCoordinate && MinYCoordinate > Int32.MinValue;
            dMin = bGiven ? MinYCoordinate : Sleuth.Floor;
            dMax = bGiven ? MaxYCoordinate : Helpers.MaximumRssi;
        }
    }

    /// <summary>
    /// Waterfall of the spectrum sweeps.
    /// </summary>
    public class Sleuth_SpectrumHeatmap2 : SleuthSpectrumMap
    {
        public Sleuth_SpectrumHeatmap2() : base(false)
        {
        }
    }

    /// <summary>
    /// Topographic (density) map of the spectrum.
    /// </summary>
    public class Sleuth_TopographicSpectrum2 : SleuthSpectrumMap
    {
        public Sleuth_TopographicSpectrum2() : base(true)
        {
        }

        /// <summary>
        /// Kept for the designer: this variant has no access-point list to mark on the map.
        /// </summary>
        public bool IsAccessPointsVisible { get; set; }
    }

    /// <summary>
    /// The total RF power of each sweep (the buckets' powers summed) over time.
    /// </summary>
    public class Sleuth_CollectiveRfSingleTimecourse2 : MyPego
    {
        private Queue<string> m_astrTimes = new Queue<string>();

        public override void Recreate(InitialProperties ip)
        {
            m_astrTimes.Clear();
            base.Recreate(ip);
        }

        public override void UpdateData_Real()
        {
            float[] afFreqsHz;
            int[] aiAmps_dBm;
            int n = LastTrace.Get(false, out afFreqsHz, out aiAmps_dBm);
            if (n < 1)
            {
                return;
            }
            double dSum_mW = 0;
            for (int i = 0; i < n; i++)
            {
                dSum_mW += Math.Pow(10.0, aiAmps_dBm[i] / 10.0);
            }
            CircQ oHistory = m_oState.History(WifiChannels.MAX_HISTORY);
            oHistory.Add(new float[] { Sleuth.Level((int)Math.Round(10.0 * Math.Log10(dSum_mW))) });
            ChartLayout.PutHistory(this, oHistory, 1);

            m_astrTimes.Enqueue(DateTime.Now.ToString("H:mm:ss"));
            while (m_astrTimes.Count > PeData.Points)
            {
                m_astrTimes.Dequeue();
            }
            int k = 0;
            foreach (string strTime in m_astrTimes)
            {
                PeString.PointLabels[k++] = strTime;
            }
        }
    }

    /// <summary>
    /// Waterfall of the channel levels (low levels mark the best channels).
    /// </summary>
    public class Sleuth_BestChannelHeatmap2 : ChannelHeatmap_WifiSurveyor
    {
    }

    public class Sleuth_ChannelTimecourse2 : ChannelTimecourse_WifiSurveyor
    {
    }

    public class Sleuth_DifferentialChannels2 : DifferentialChannels_WifiSurveyor
    {
    }

    public class Sleuth_ChannelSpectrogram2 : ChannelSpectrogram_WifiSurveyor
    {
    }

    public class Sleuth_Piechart2 : Piechart_WifiSurveyor
    {
    }

    /// <summary>
    /// The trace against channel numbers, with lines at the channels when asked.
    /// </summary>
    public class Sleuth_TopographicChannels2 : TopographicChannels_WifiSurveyor
    {
        /// <summary>
        /// Kept for the designer: this variant has no access-point list to mark on the chart.
        /// </summary>
        public bool IsAccessPointsVisible { get; set; }
        public bool IsChannelLinesVisible { get; set; }

        public override void UpdateData_Real()
        {
            base.UpdateData_Real();
            float[] afFreqsHz;
            int[] aiAmps_dBm;
            int n = LastTrace.Get(false, out afFreqsHz, out aiAmps_dBm);
            if (n > 0)
            {
                ChartLayout.SetChannelLines(this, IsChannelLinesVisible, afFreqsHz[0], afFreqsHz[n - 1], true);
            }
        }
    }
}
