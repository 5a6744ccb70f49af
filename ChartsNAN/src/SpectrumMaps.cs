using System;
using System.Collections.Generic;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
    /// <summary>
    /// The last spectrum trace the DAQ thread left in DataGlobals: the full scan, or the region of
    /// interest (the "select" spectrum).
    /// </summary>
    internal static class LastTrace
    {
        /// <summary>
        /// Returns the number of buckets (0 when there is no trace yet).
        /// </summary>
        public static int Get(bool bRoi, out float[] afFreqsHz, out int[] aiAmps_dBm)
        {
            afFreqsHz = bRoi ? DataGlobals.SpectrumTrace_RoiScannedFrequencies : DataGlobals.SpectrumTrace_ScannedFrequencies;
            aiAmps_dBm = bRoi ? DataGlobals.RoiRawSignalStrengths : DataGlobals.RawSignalStrengths;
            int iPoints = bRoi ? DataGlobals.RoiPointsPerScan : DataGlobals.FullPointsPerScan;
            if (afFreqsHz == null || aiAmps_dBm == null)
            {
                return 0;
            }
            return Math.Max(0, Math.Min(iPoints, Math.Min(afFreqsHz.Length, aiAmps_dBm.Length)));
        }
    }

    /// <summary>
    /// How the charts of this file and of the Sleuth and Profiler files lay their values out in
    /// their ProEssentials object. A history is a CircQ of float[] samples, newest first.
    /// </summary>
    internal static class ChartLayout
    {
        /// <summary>
        /// One subset: a point per value, at the given X values.
        /// </summary>
        public static void PutLine(PEBase pe, int iSubset, double[] adX, float[] afValues)
        {
            pe.PeData.Points = afValues.Length;
            for (int i = 0; i < afValues.Length; i++)
            {
                pe.PeData.X[iSubset, i] = adX[i];
                pe.PeData.Y[iSubset, i] = afValues[i];
            }
        }

        /// <summary>
        /// Series over time, oldest first: subset = series, point = sample.
        /// </summary>
        public static void PutHistory(PEBase pe, CircQ oHistory, int nSeries)
        {
            object[] aoNewestFirst = oHistory.GetSamplesInOrder();
            int n = oHistory.GetCount();
            pe.PeData.Subsets = nSeries;
            pe.PeData.Points = n;
            for (int k = 0; k < n; k++)
            {
                float[] afSample = (float[])aoNewestFirst[n - 1 - k];
                for (int s = 0; s < nSeries; s++)
                {
                    pe.PeData.X[s, k] = k;
                    pe.PeData.Y[s, k] = afSample[s];
                }
            }
        }

        /// <summary>
        /// Waterfall: row 0 the newest sample, column c at adX[c], Y the row, Z the value lifted
        /// above dFloor by fScaling. Rows not yet filled show the floor.
        /// </summary>
        public static void PutWaterfall(PEBase pe, CircQ oHistory, double[] adX, int iRows, double dFloor, float fScaling)
        {
            object[] aoNewestFirst = oHistory.GetSamplesInOrder();
            int n = oHistory.GetCount();
            pe.PeData.Subsets = iRows;
            pe.PeData.Points = adX.Length;
            for (int r = 0; r < iRows; r++)
            {
                for (int c = 0; c < adX.Length; c++)
                {
                    double dValue = (r < n) ? ((float[])aoNewestFirst[r])[c] : dFloor;
                    pe.PeData.X[r, c] = adX[c];
                    pe.PeData.Y[r, c] = r;
                    pe.PeData.Z[r, c] = dFloor + (dValue - dFloor) * fScaling;
                }
            }
        }

        /// <summary>
        /// Density map: row r is the r-th of iRows equal bands of [dMin, dMax] (Y its floor), Z how
        /// many samples of the history fell in the band at that column, times fScaling.
        /// </summary>
        public static void PutDensity(PEBase pe, CircQ oHistory, double[] adX, int iRows, double dMin, double dMax, float fScaling)
        {
            object[] aoSamples = oHistory.GetSamplesInOrder();
            int n = oHistory.GetCount();
            int[,] aiCounts = new int[iRows, adX.Length];
            for (int k = 0; k < n; k++)
            {
                float[] afSample = (float[])aoSamples[k];
                for (int c = 0; c < adX.Length; c++)
                {
                    int iBand = (int)((afSample[c] - dMin) * iRows / (dMax - dMin));
                    aiCounts[Math.Max(0, Math.Min(iRows - 1, iBand)), c]++;
                }
            }
            pe.PeData.Subsets = iRows;
            pe.PeData.Points = adX.Length;
            for (int r = 0; r < iRows; r++)
            {
                for (int c = 0; c < adX.Length; c++)
                {
                    pe.PeData.X[r, c] = adX[c];
                    pe.PeData.Y[r, c] = dMin + (dMax - dMin) * r / iRows;
                    pe.PeData.Z[r, c] = aiCounts[r, c] * fScaling;
                }
            }
        }

        /// <summary>
        /// Condenses n values to iCols columns, each the highest of its share.
        /// </summary>
        public static float[] Condense(float[] afValues, int n, int iCols)
        {
            float[] afCols = new float[iCols];
            for (int c = 0; c < iCols; c++)
            {
                int iFirst = Math.Min(c * n / iCols, n - 1);
                int iLast = Math.Max(iFirst, (c + 1) * n / iCols - 1);
                afCols[c] = afValues[iFirst];
                for (int i = iFirst + 1; i <= iLast && i < n; i++)
                {
                    afCols[c] = Math.Max(afCols[c], afValues[i]);
                }
            }
            return afCols;
        }

        /// <summary>
        /// Vertical lines at the Wi-Fi channel centres between dFromHz and dToHz, or none. With
        /// bChannelUnits the lines sit at the channel numbers instead of the frequencies.
        /// </summary>
        public static void SetChannelLines(PEBase pe, bool bShow, double dFromHz, double dToHz, bool bChannelUnits)
        {
            pe.PeAnnotation.Line.XAxis.Clear();
            pe.PeAnnotation.Line.XAxisText.Clear();
            if (!bShow)
            {
                return;
            }
            int i = 0;
            for (int iChannel = 1; iChannel <= 165; iChannel++)
            {
                double dCenterHz = IsmBand.GetChannelCenterFrequencyHz(iChannel);
                bool bChannel = IsmBand.Instance.Is24xChannel(iChannel) || IsmBand.Instance.Is5xChannel(iChannel);
                if (bChannel && dCenterHz >= dFromHz && dCenterHz <= dToHz)
                {
                    pe.PeAnnotation.Line.XAxis[i] = bChannelUnits ? iChannel : dCenterHz;
                    pe.PeAnnotation.Line.XAxisText[i++] = iChannel.ToString();
                }
            }
        }

        /// <summary>
        /// X of a frequency in channel numbers (fractional between channels).
        /// </summary>
        public static double ChannelUnits(double dFreqHz)
        {
            double dMHz = dFreqHz / 1e6;
            return (dMHz < 3000) ? (dMHz - 2407) / 5 : (dMHz - 5000) / 5;
        }
    }

    /// <summary>
    /// Base of the spectrum maps. Each UpdateData_Real condenses the last trace to CountTargetCols
    /// columns and adds it to the history (CircQData, CountTargetRows sweeps); a waterfall then
    /// shows the sweeps, newest row first, a density (topographic) map how often each column's
    /// level fell in each of CountTargetRows level bands.
    /// </summary>
    public class SpectrumMap : MyPesgo
    {
        private int m_iCountTargetCols = 100;
        private int m_iCountTargetRows = 100;
        private float m_fHeatmapSliderScalingFactor = 1.0F;
        private bool m_bIsChannelLinesVisible = false;
        private readonly bool m_bDensity;

        public SpectrumMap(bool bDensity)
        {
            m_bDensity = bDensity;
        }

        public int CountTargetCols
        {
            get { return m_iCountTargetCols; }
            set { m_iCountTargetCols = value; }
        }

        public int CountTargetRows
        {
            get { return m_iCountTargetRows; }
            set { m_iCountTargetRows = value; }
        }

        public float HeatmapSliderScalingFactor
        {
            get { return m_fHeatmapSliderScalingFactor; }
            set { m_fHeatmapSliderScalingFactor = value; }
        }

        public bool IsChannelLinesVisible
        {
            get { return m_bIsChannelLinesVisible; }
            set { m_bIsChannelLinesVisible = value; }
        }

        protected virtual bool UseRoi { get { return false; } }

        protected virtual bool UseChannelUnits { get { return false; } }

        /// <summary>
        /// The level a bucket is shown with (dBm here; the Sleuth maps shift it).
        /// </summary>
        protected virtual float Level(int iAmp_dBm)
        {
            return iAmp_dBm;
        }

        /// <summary>
        /// The level range of the bands and the waterfall floor: Min/MaxYCoordinate when the
        /// designer gave a range, else the scan baseline to 0 dBm.
        /// </summary>
        protected virtual void GetLevelRange(out double dMin, out double dMax)
        {
            bool bGiven = MaxYCoordinate > MinYCoordinate && MinYCoordinate > Int32.MinValue;
            dMin = bGiven ? MinYCoordinate : DataGlobals.ScanBaselineValue_dBm;
            dMax = bGiven ? MaxYCoordinate : 0;
        }

        public override void Recreate(InitialProperties ip)
        {
            base.Recreate(ip);
            if (MinYCoordinate <= Int32.MinValue)
            {
                // The designer's int.MinValue means no range given: Y follows the data.
                PeGrid.Configure.ManualScaleControlY = false;
            }
        }

        public override void UpdateData_Real()
        {
            float[] afFreqsHz;
            int[] aiAmps_dBm;
            int n = LastTrace.Get(UseRoi, out afFreqsHz, out aiAmps_dBm);
            if (n < 1 || m_iCountTargetCols < 1 || m_iCountTargetRows < 1)
            {
                return;
            }
            float[] afLevels = new float[n];
            for (int i = 0; i < n; i++)
            {
                afLevels[i] = Level(aiAmps_dBm[i]);
            }
            int iCols = Math.Min(m_iCountTargetCols, n);
            double[] adX = new double[iCols];
            for (int c = 0; c < iCols; c++)
            {
                double dHz = afFreqsHz[Math.Min(n - 1, (2 * c + 1) * n / (2 * iCols))];
                adX[c] = UseChannelUnits ? ChartLayout.ChannelUnits(dHz) : dHz;
            }
            CircQ oHistory = m_oState.History(m_iCountTargetRows);
            oHistory.Add(ChartLayout.Condense(afLevels, n, iCols));

            double dMin, dMax;
            GetLevelRange(out dMin, out dMax);
            if (m_bDensity)
            {
                ChartLayout.PutDensity(this, oHistory, adX, m_iCountTargetRows, dMin, dMax, m_fHeatmapSliderScalingFactor);
            }
            else
            {
                ChartLayout.PutWaterfall(this, oHistory, adX, Math.Min(m_iCountTargetRows, oHistory.MaxSamples), dMin, m_fHeatmapSliderScalingFactor);
            }
            ChartLayout.SetChannelLines(this, m_bIsChannelLinesVisible, afFreqsHz[0], afFreqsHz[n - 1], UseChannelUnits);
        }
    }

    /// <summary>
    /// Waterfall of the spectrum sweeps.
    /// </summary>
    public class ContourMap : SpectrumMap
    {
        public ContourMap() : base(false)
        {
        }
    }

    /// <summary>
    /// Topographic (density) map of the spectrum.
    /// </summary>
    public class TopoSpectrum : SpectrumMap
    {
        public TopoSpectrum() : base(true)
        {
        }
    }

    /// <summary>
    /// Topographic (density) map of the spectrum against channel numbers.
    /// </summary>
    public class TopoChannels : SpectrumMap
    {
        public TopoChannels() : base(true)
        {
        }

        protected override bool UseChannelUnits { get { return true; } }
    }

    /// <summary>
    /// Where the strongest signal of each sweep lies: the band from PropStartFrequency to
    /// PropEndFrequency is cut into PropNDataPoints bins, and each sweep counts one for the bin of
    /// its peak.
    /// </summary>
    public class FreqHistogram : MyPesgo
    {
        private HistogramOfFrequencies m_oHistogram = null;

        public override void Recreate(InitialProperties ip)
        {
            base.Recreate(ip);
            m_oHistogram = null;
            int iBins = Math.Max(1, ip.PropNDataPoints);
            long i64StepHz = (ip.PropEndFrequency - ip.PropStartFrequency) / iBins;
            if (i64StepHz > 0)
            {
                m_oHistogram = new HistogramOfFrequencies(ip.PropStartFrequency, ip.PropStartFrequency + i64StepHz * (iBins - 1), i64StepHz);
            }
        }

        public override void UpdateData_Real()
        {
            float[] afFreqsHz;
            int[] aiAmps_dBm;
            int n = LastTrace.Get(false, out afFreqsHz, out aiAmps_dBm);
            if (m_oHistogram == null || n < 1)
            {
                return;
            }
            int iPeak = 0;
            for (int i = 1; i < n; i++)
            {
                if (aiAmps_dBm[i] > aiAmps_dBm[iPeak])
                {
                    iPeak = i;
                }
            }
            m_oHistogram.Increment((long)afFreqsHz[iPeak]);

            int[] aiBins = m_oHistogram.m_aiBuckets;
            float[] afCounts = new float[aiBins.Length];
            double[] adX = new double[aiBins.Length];
            for (int b = 0; b < aiBins.Length; b++)
            {
                afCounts[b] = aiBins[b];
                adX[b] = b;
            }
            PeData.Subsets = 1;
            ChartLayout.PutLine(this, 0, adX, afCounts);
        }
    }
}
