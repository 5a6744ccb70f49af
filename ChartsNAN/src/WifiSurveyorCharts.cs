using System;
using System.Collections.Generic;
using System.Drawing;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// Base of the channel heat maps: HeatmapSliderScalingFactor lifts the shown values.
	/// </summary>
	public class BasicChannelHeatmap : MyPesgo
	{
		public const int HEATMAP_ROWS = 60;

		private float m_fHeatmapSliderScalingFactor = 1.0F;

		public float HeatmapSliderScalingFactor
		{
			get { return m_fHeatmapSliderScalingFactor; }
			set { m_fHeatmapSliderScalingFactor = value; }
		}
	}

	// The WifiSurveyor channel charts. Each UpdateData_Real takes the channel levels of the last
	// sweep (IsmBand, updated by the DAQ thread just before) and the caller posts the redraw.

	/// <summary>
	/// Waterfall of the channel levels: a row per sweep, a column per channel.
	/// </summary>
	public class ChannelHeatmap_WifiSurveyor : BasicChannelHeatmap
	{
		public override void UpdateData_Real()
		{
			WifiChannels.PutHeatmap(this, m_oState, WifiChannels.LevelsOfLastSweep(), HEATMAP_ROWS, IsmBand.NO_SIGNAL_DBM, HeatmapSliderScalingFactor);
		}
	}

	/// <summary>
	/// The channel levels over the sweeps, one subset per channel, in 3-D.
	/// </summary>
	public class ChannelSpectrogram_WifiSurveyor : MyPe3do
	{
		public override void UpdateData_Real()
		{
			WifiChannels.PutHistory(this, m_oState, WifiChannels.LevelsOfLastSweep());
		}
	}

	/// <summary>
	/// The channel levels over time, one line per channel, as their height above "no signal"
	/// (the control's 0-100 signal strength scale); UpdateLineStyles greys out the channels not
	/// selected (IsmBand.IsChannelIndexSelected) and keeps the colours as the chart's own, so
	/// that the chart made anew at Start shows them again.
	/// </summary>
	public class ChannelTimecourse_WifiSurveyor : MyPego
	{
		private static readonly Color[] s_aoChannelColors = { Color.Lime, Color.Yellow, Color.Cyan, Color.Red, Color.Magenta, Color.Orange, Color.DodgerBlue };

		private Queue<string> m_astrTimes = new Queue<string>();

		public override void UpdateData_Real()
		{
			float[] afLevels = WifiChannels.LevelsOfLastSweep();
			for (int c = 0; c < afLevels.Length; c++)
			{
				afLevels[c] -= IsmBand.NO_SIGNAL_DBM;
			}
			WifiChannels.PutHistory(this, m_oState, afLevels);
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

		public void UpdateLineStyles()
		{
			bool[] abSelected = IsmBand.IsChannelIndexSelected;
			SubsetColors = new System.Collections.ArrayList();
			for (int c = 0; c < WifiChannels.Count; c++)
			{
				bool bSelected = abSelected != null && c < abSelected.Length && abSelected[c];
				PeColor.SubsetColors[c] = bSelected ? s_aoChannelColors[c % s_aoChannelColors.Length] : Color.DimGray;
				SubsetColors.Add(PeColor.SubsetColors[c]);
			}
		}
	}

	/// <summary>
	/// The spectrum trace against channel numbers (X = the channel a bucket's frequency falls on).
	/// </summary>
	public class TopographicChannels_WifiSurveyor : MyPesgo
	{
		public override void UpdateData_Real()
		{
			float[] afFreqsHz = DataGlobals.SpectrumTrace_ScannedFrequencies;
			int[] aiAmps_dBm = DataGlobals.RawSignalStrengths;
			int n = Math.Min(DataGlobals.FullPointsPerScan, Math.Min(afFreqsHz.Length, aiAmps_dBm.Length));
			PeData.Subsets = 1;
			PeData.Points = n;
			for (int i = 0; i < n; i++)
			{
				double dMHz = afFreqsHz[i] / 1e6;
				PeData.X[0, i] = (dMHz < 3000) ? (dMHz - 2407) / 5 : (dMHz - 5000) / 5;
				PeData.Y[0, i] = aiAmps_dBm[i];
			}
		}
	}

	/// <summary>
	/// Each channel's share: its level above "no signal", one slice per channel.
	/// </summary>
	public class Piechart_WifiSurveyor : MyPepco
	{
		public override void UpdateData_Real()
		{
			float[] afLevels = WifiChannels.LevelsOfLastSweep();
			for (int c = 0; c < afLevels.Length; c++)
			{
				afLevels[c] -= IsmBand.NO_SIGNAL_DBM;
			}
			PeData.Subsets = 1;
			WifiChannels.PutBars(this, 0, afLevels);
		}
	}

	/// <summary>
	/// Each channel's level less its level at the first update after Recreate.
	/// </summary>
	public class DifferentialChannels_WifiSurveyor : MyPego
	{
		private float[] m_afFirstLevels = null;

		public override void Recreate(InitialProperties ip)
		{
			m_afFirstLevels = null;
			base.Recreate(ip);
		}

		public override void UpdateData_Real()
		{
			float[] afLevels = WifiChannels.LevelsOfLastSweep();
			if (m_afFirstLevels == null)
			{
				m_afFirstLevels = (float[])afLevels.Clone();
			}
			for (int c = 0; c < afLevels.Length; c++)
			{
				afLevels[c] -= m_afFirstLevels[c];
			}
			PeData.Subsets = 1;
			WifiChannels.PutBars(this, 0, afLevels);
		}
	}
}
