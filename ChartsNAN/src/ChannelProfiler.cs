using System;
using Gigasoft.ProEssentials;
using CalvaTro;
using CalvaTro.Charts;

namespace ChartsNAN
{
    // The Channel Profiler charts: each channel's available throughput in percent, from the scan
    // results kept for the charts (DataGlobals.EagleScanResults_Charts), one value per channel of
    // the current ISM band. Each UpdateData_Real takes the latest results; the caller posts the
    // redraw. Without results there is nothing to show and the chart is left as it is.

    internal static class Profiler
    {
        public const int PERCENT_BANDS = 10;

        /// <summary>
        /// The number of channels shown: those of the current band the results cover.
        /// </summary>
        public static int CountChannels(ScanResults oResults)
        {
            return Math.Min(IsmBand.Instance.GetCountSupportedChannels(), oResults.NumberOfChannels);
        }

        /// <summary>
        /// One value per channel (e.g. oResults.Current), or null without results.
        /// </summary>
        public static float[] Values(Func<ScanResults, int, int> fnValue)
        {
            ScanResults oResults = DataGlobals.EagleScanResults_Charts;
            if (oResults == null)
            {
                return null;
            }
            float[] afValues = new float[CountChannels(oResults)];
            for (int c = 0; c < afValues.Length; c++)
            {
                afValues[c] = fnValue(oResults, c);
            }
            return afValues;
        }

        /// <summary>
        /// X positions of the channels: their indexes, labelled with the channel numbers.
        /// </summary>
        public static double[] ChannelX(PEBase pe, int nChannels, bool bChannelNumbers)
        {
            bool b5x = IsmBand.Instance.CurrentIsmMode == IsmMode.ISM_5X;
            double[] adX = new double[nChannels];
            int iChannel = 0;
            for (int c = 0; c < nChannels; c++)
            {
                do
                {
                    iChannel++;
                }
                while (iChannel < 165 && !(b5x ? IsmBand.Instance.Is5xChannel(iChannel) : IsmBand.Instance.Is24xChannel(iChannel)));
                adX[c] = bChannelNumbers ? iChannel : c;
                pe.PeString.PointLabels[c] = iChannel.ToString();
            }
            return adX;
        }

        public static void PutBars(PEBase pe, params float[][] aafSubsets)
        {
            pe.PeData.Subsets = aafSubsets.Length;
            for (int s = 0; s < aafSubsets.Length; s++)
            {
                ChartLayout.PutLine(pe, s, ChannelX(pe, aafSubsets[s].Length, false), aafSubsets[s]);
            }
        }
    }

    /// <summary>
    /// Each channel's current throughput as a bar.
    /// </summary>
    public class ChannelProfiler_Bars : MyPego
    {
        public override void UpdateData_Real()
        {
            float[] afCurrent = Profiler.Values((r, c) => r.Current(c));
            if (afCurrent != null)
            {
                Profiler.PutBars(this, afCurrent);
            }
        }
    }

    /// <summary>
    /// Per channel: the highest, the lowest and the current throughput.
    /// </summary>
    public class ChannelProfiler_HiLoClose : MyPego
    {
        public override void UpdateData_Real()
        {
            float[] afCurrent = Profiler.Values((r, c) => r.Current(c));
            if (afCurrent != null)
            {
                Profiler.PutBars(this, Profiler.Values((r, c) => r.Highest(c)), Profiler.Values((r, c) => r.Lowest(c)), afCurrent);
            }
        }
    }

    /// <summary>
    /// Each channel's throughput less its throughput at the first update after Recreate.
    /// </summary>
    public class ChannelProfiler_DifferentialChannels2 : MyPego
    {
        private float[] m_afFirst = null;

        public override void Recreate(InitialProperties ip)
        {
            m_afFirst = null;
            base.Recreate(ip);
        }

        public override void UpdateData_Real()
        {
            float[] afCurrent = Profiler.Values((r, c) => r.Current(c));
            if (afCurrent == null)
            {
                return;
            }
            if (m_afFirst == null || m_afFirst.Length != afCurrent.Length)
            {
                m_afFirst = (float[])afCurrent.Clone();
            }
            for (int c = 0; c < afCurrent.Length; c++)
            {
                afCurrent[c] -= m_afFirst[c];
            }
            Profiler.PutBars(this, afCurrent);
        }
    }

    /// <summary>
    /// The channels' throughput over the updates, one line per channel.
    /// </summary>
    public class ChannelProfiler_ChannelTimecourse2 : MyPego
    {
        public override void UpdateData_Real()
        {
            float[] afCurrent = Profiler.Values((r, c) => r.Current(c));
            if (afCurrent != null)
            {
                CircQ oHistory = m_oState.History(WifiChannels.MAX_HISTORY);
                oHistory.Add(afCurrent);
                ChartLayout.PutHistory(this, oHistory, afCurrent.Length);
            }
        }
    }

    /// <summary>
    /// The channels' throughput over the updates, one subset per channel, in 3-D.
    /// </summary>
    public class ChannelProfiler_ChannelSpectrogram2 : MyPe3do
    {
        public override void UpdateData_Real()
        {
            float[] afCurrent = Profiler.Values((r, c) => r.Current(c));
            if (afCurrent != null)
            {
                CircQ oHistory = m_oState.History(WifiChannels.MAX_HISTORY);
                oHistory.Add(afCurrent);
                ChartLayout.PutHistory(this, oHistory, afCurrent.Length);
            }
        }
    }

    /// <summary>
    /// Waterfall of the channels' throughput: a row per update (newest first), a column per channel.
    /// </summary>
    public class ChannelProfiler_ChannelHeatmap : BasicChannelHeatmap
    {
        public override void UpdateData_Real()
        {
            float[] afCurrent = Profiler.Values((r, c) => r.Current(c));
            if (afCurrent != null)
            {
                CircQ oHistory = m_oState.History(HEATMAP_ROWS);
                oHistory.Add(afCurrent);
                double[] adX = Profiler.ChannelX(this, afCurrent.Length, true);
                ChartLayout.PutWaterfall(this, oHistory, adX, Math.Min(HEATMAP_ROWS, oHistory.MaxSamples), 0, HeatmapSliderScalingFactor);
            }
        }
    }

    /// <summary>
    /// Topographic map of the channels' throughput: how often, over the last updates, each
    /// channel's throughput fell in each tenth of 0-100 %.
    /// </summary>
    public class ChannelProfiler_TopographicChannels2 : MyPesgo
    {
        private float m_fHeatmapSliderScalingFactor = 1.0F;

        public float HeatmapSliderScalingFactor
        {
            get { return m_fHeatmapSliderScalingFactor; }
            set { m_fHeatmapSliderScalingFactor = value; }
        }

        public override void UpdateData_Real()
        {
            float[] afCurrent = Profiler.Values((r, c) => r.Current(c));
            if (afCurrent != null)
            {
                CircQ oHistory = m_oState.History(WifiChannels.MAX_HISTORY);
                oHistory.Add(afCurrent);
                double[] adX = Profiler.ChannelX(this, afCurrent.Length, true);
                ChartLayout.PutDensity(this, oHistory, adX, Profiler.PERCENT_BANDS, 0, 100, m_fHeatmapSliderScalingFactor);
            }
        }
    }
}
