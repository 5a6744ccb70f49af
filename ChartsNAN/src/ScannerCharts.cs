using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Gigasoft.ProEssentials;
using CalvaTro;
using GridNAN;

namespace ChartsNAN
{
	// The Wi-Fi scanner charts. Each UpdateData_Real takes the last scan's BSSIDs (BssidInfo
	// items) and lays them out; the caller posts the redraw.

	/// <summary>
	/// Each BSSID as a parabola over its 20 MHz channel (two channels either side), peaking at
	/// its beacon quality.
	/// </summary>
	public class Scanner_BssidParabolas : MyPesgo
	{
		private const int POINTS_PER_PARABOLA = 21;

		public void UpdateData_Real(ArrayList aoBssidInfos, SurveyGridCtrl gridWifi)
		{
			List<BssidInfo> aoShown = new List<BssidInfo>();
			foreach (object o in aoBssidInfos)
			{
				BssidInfo oInfo = o as BssidInfo;
				int iChannel;
				if (oInfo != null && !oInfo.NoSignal && Int32.TryParse(oInfo.Channel, out iChannel))
				{
					aoShown.Add(oInfo);
				}
			}
			PeData.X.Clear();
			PeData.Y.Clear();
			PeData.Subsets = aoShown.Count;
			PeData.Points = POINTS_PER_PARABOLA;
			for (int s = 0; s < aoShown.Count; s++)
			{
				int iChannel = Int32.Parse(aoShown[s].Channel);
				double dPeak = WifiChannels.Percent(aoShown[s]);
				for (int p = 0; p < POINTS_PER_PARABOLA; p++)
				{
					double dOffset = 4.0 * p / (POINTS_PER_PARABOLA - 1) - 2.0;
					PeData.X[s, p] = iChannel + dOffset;
					PeData.Y[s, p] = dPeak * (1.0 - dOffset * dOffset / 4.0);
				}
				PeString.SubsetLabels[s] = aoShown[s].Ssid;
				PeColor.SubsetColors[s] = aoShown[s].Color;
			}
		}
	}

	/// <summary>
	/// The beacon quality of each BSSID over time (X the OLE time of each scan).
	/// </summary>
	public class Scanner_BssidTimecourses : MyPesgo
	{
		private Dictionary<string, List<double[]>> m_oHistories = new Dictionary<string, List<double[]>>();

		public override void Recreate(InitialProperties ip)
		{
			m_oHistories.Clear();
			base.Recreate(ip);
		}

		public void UpdateData_Real(ArrayList aoBssidInfos, double dtNow, SurveyGridCtrl gridWifi)
		{
			AddScan(aoBssidInfos, dtNow);
		}

		protected void AddScan(ArrayList aoBssidInfos, double dtNow)
		{
			List<BssidInfo> aoInfos = new List<BssidInfo>();
			foreach (object o in aoBssidInfos)
			{
				BssidInfo oInfo = o as BssidInfo;
				if (oInfo == null)
				{
					continue;
				}
				List<double[]> aoHistory;
				if (!m_oHistories.TryGetValue(oInfo.Bssid, out aoHistory))
				{
					aoHistory = new List<double[]>();
					m_oHistories[oInfo.Bssid] = aoHistory;
				}
				aoHistory.Add(new double[] { dtNow, WifiChannels.Percent(oInfo) });
				if (aoHistory.Count > WifiChannels.MAX_HISTORY)
				{
					aoHistory.RemoveAt(0);
				}
				aoInfos.Add(oInfo);
			}
			PeData.X.Clear();
			PeData.Y.Clear();
			PeData.Subsets = aoInfos.Count;
			int nPoints = 0;
			for (int s = 0; s < aoInfos.Count; s++)
			{
				List<double[]> aoHistory = m_oHistories[aoInfos[s].Bssid];
				nPoints = Math.Max(nPoints, aoHistory.Count);
				for (int p = 0; p < aoHistory.Count; p++)
				{
					PeData.X[s, p] = aoHistory[p][0];
					PeData.Y[s, p] = aoHistory[p][1];
				}
				PeString.SubsetLabels[s] = aoInfos[s].Ssid;
				PeColor.SubsetColors[s] = aoInfos[s].Color;
			}
			PeData.Points = nPoints;
		}
	}

	/// <summary>
	/// The BLE devices' signal over time, laid out like the BSSID timecourses.
	/// </summary>
	public class Scanner_BleDevicesTimecourses : Scanner_BssidTimecourses
	{
		public void UpdateData_Real(ArrayList aoDeviceInfos, double dtNow, BluetoothGridCtrl gridBluetooth)
		{
			AddScan(aoDeviceInfos, dtNow);
		}
	}

	/// <summary>
	/// Each BSSID's beacon quality less its snapshot. While UpdateSnapshotBssidInfos is set the
	/// next update takes the snapshot (RssiSnapshotPercent) first; the difference is kept in
	/// RssiDifferentialPercent.
	/// </summary>
	public class Scanner_DifferentialBssids : MyPego
	{
		private bool m_bUpdateSnapshotBssidInfos = true;

		public bool UpdateSnapshotBssidInfos
		{
			get { return m_bUpdateSnapshotBssidInfos; }
			set { m_bUpdateSnapshotBssidInfos = value; }
		}

		public void UpdateData_Real(SurveyGridCtrl gridWifi, ArrayList aoBssidInfos)
		{
			PeData.X.Clear();
			PeData.Y.Clear();
			PeData.Subsets = 1;
			PeData.Points = aoBssidInfos.Count;
			for (int p = 0; p < aoBssidInfos.Count; p++)
			{
				BssidInfo oInfo = (BssidInfo)aoBssidInfos[p];
				int iSnapshot;
				if (m_bUpdateSnapshotBssidInfos || !Int32.TryParse(oInfo.RssiSnapshotPercent, out iSnapshot))
				{
					oInfo.RssiSnapshotPercent = oInfo.RssiPercent;
					iSnapshot = WifiChannels.Percent(oInfo);
				}
				int iDifference = WifiChannels.Percent(oInfo) - iSnapshot;
				oInfo.RssiDifferentialPercent = iDifference.ToString();
				PeData.X[0, p] = p;
				PeData.Y[0, p] = iDifference;
				PeString.PointLabels[p] = oInfo.Ssid;
			}
			m_bUpdateSnapshotBssidInfos = false;
		}
	}

	/// <summary>
	/// Per channel: subset 0 the number of BSSIDs on it, subset 1 the sum of their qualities.
	/// </summary>
	public class Scanner_ChannelUsage : MyPego
	{
		public void UpdateData_Real(SurveyGridCtrl gridWifi, ArrayList aoBssidInfos)
		{
			int[] aiCounts;
			float[] afSums = WifiChannels.QualitySums(aoBssidInfos, out aiCounts);
			PeData.Subsets = 2;
			WifiChannels.PutBars(this, 0, Array.ConvertAll(aiCounts, i => (float)i));
			WifiChannels.PutBars(this, 1, afSums);
		}
	}

	/// <summary>
	/// Per channel, the sum of its BSSIDs' qualities over time, one line per channel.
	/// </summary>
	public class Scanner_ChannelTimecourse : MyPego
	{
		public void UpdateData_Real(SurveyGridCtrl gridWifi, ArrayList aoBssidInfos)
		{
			int[] aiCounts;
			WifiChannels.PutHistory(this, m_oState, WifiChannels.QualitySums(aoBssidInfos, out aiCounts));
		}
	}

	/// <summary>
	/// Per channel, the sum of its BSSIDs' qualities as a waterfall, one row per scan.
	/// </summary>
	public class Scanner_ChannelHeatmap : BasicChannelHeatmap
	{
		public void UpdateData_Real(SurveyGridCtrl gridWifi, ArrayList aoBssidInfos)
		{
			int[] aiCounts;
			WifiChannels.PutHeatmap(this, m_oState, WifiChannels.QualitySums(aoBssidInfos, out aiCounts), HEATMAP_ROWS, 0, HeatmapSliderScalingFactor);
		}
	}

	/// <summary>
	/// Per channel, the sum of its BSSIDs' qualities over the scans, in 3-D.
	/// </summary>
	public class Scanner_ChannelSpectrogram : MyPe3do
	{
		public void UpdateData_Real(SurveyGridCtrl gridWifi, ArrayList aoBssidInfos)
		{
			int[] aiCounts;
			WifiChannels.PutHistory(this, m_oState, WifiChannels.QualitySums(aoBssidInfos, out aiCounts));
		}
	}
}
