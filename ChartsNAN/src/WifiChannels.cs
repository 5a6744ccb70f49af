using System;
using System.Collections;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// The channel charts' side of the Wi-Fi channel plan (IsmBand: the channels of the current
	/// band, by index): the per-channel values the charts are built from, and how those values go
	/// into a chart: as bars, as a history (one subset per channel) or as a heat map (one row per
	/// update, newest first).
	/// </summary>
	internal static class WifiChannels
	{
		public const int MAX_HISTORY = 300;

		public static int Count { get { return IsmBand.Instance.GetCountSupportedChannels(); } }

		private static bool IsInCurrentBand(int iChannel)
		{
			IsmBand oIsm = IsmBand.Instance;
			return (oIsm.CurrentIsmMode == IsmMode.ISM_5X) ? oIsm.Is5xChannel(iChannel) : oIsm.Is24xChannel(iChannel);
		}

		/// <summary>
		/// The channel number at an index of the current band.
		/// </summary>
		public static int Number(int iIndex)
		{
			for (int iChannel = 1; iChannel <= 165; iChannel++)
			{
				if (IsInCurrentBand(iChannel) && IsmBand.Instance.GetChannelIndex(iChannel) == iIndex)
				{
					return iChannel;
				}
			}
			return -1;
		}

		/// <summary>
		/// Each channel's level in the last sweep, as IsmBand.UpdateChannelData left it.
		/// </summary>
		public static float[] LevelsOfLastSweep()
		{
			float[] afLevels = new float[Count];
			for (int c = 0; c < afLevels.Length; c++)
			{
				afLevels[c] = IsmBand.ChannelData_dBm[c];
			}
			return afLevels;
		}

		/// <summary>
		/// Per channel: the number of BSSIDs on it (aiCounts) and the sum of their beacon
		/// qualities in percent (returned). BSSIDs on channels of the other band are left out.
		/// </summary>
		public static float[] QualitySums(ArrayList aoBssidInfos, out int[] aiCounts)
		{
			float[] afSums = new float[Count];
			aiCounts = new int[Count];
			foreach (object o in aoBssidInfos)
			{
				BssidInfo oInfo = o as BssidInfo;
				int iChannel;
				if (oInfo == null || !Int32.TryParse(oInfo.Channel, out iChannel) || !IsInCurrentBand(iChannel))
				{
					continue;
				}
				aiCounts[IsmBand.Instance.GetChannelIndex(iChannel)]++;
				afSums[IsmBand.Instance.GetChannelIndex(iChannel)] += Percent(oInfo);
			}
			return afSums;
		}

		public static int Percent(BssidInfo oInfo)
		{
			int iPercent;
			return Int32.TryParse(oInfo.RssiPercent, out iPercent) ? iPercent : 0;
		}

		public static void PutBars(PEBase pe, int iSubset, float[] afValues)
		{
			pe.PeData.Points = Count;
			for (int c = 0; c < Count; c++)
			{
				pe.PeData.X[iSubset, c] = c;
				pe.PeData.Y[iSubset, c] = afValues[c];
				pe.PeString.PointLabels[c] = Number(c).ToString();
			}
		}

		/// <summary>
		/// Adds afValues to the history and lays it out oldest first: subset = channel, point = update.
		/// </summary>
		public static void PutHistory(PEBase pe, ChartState oState, float[] afValues)
		{
			CircQ oHistory = oState.History(MAX_HISTORY);
			oHistory.Add(afValues);
			object[] aoNewestFirst = oHistory.GetSamplesInOrder();
			int n = oHistory.GetCount();
			pe.PeData.Subsets = Count;
			pe.PeData.Points = n;
			for (int k = 0; k < n; k++)
			{
				float[] afSample = (float[])aoNewestFirst[n - 1 - k];
				for (int c = 0; c < Count; c++)
				{
					pe.PeData.X[c, k] = k;
					pe.PeData.Y[c, k] = afSample[c];
				}
			}
		}

		/// <summary>
		/// Adds afValues to the history and lays out the last iRows updates as a heat map: row 0
		/// the newest, a column per channel, Z the value lifted above fFloor by fScaling.
		/// </summary>
		public static void PutHeatmap(PEBase pe, ChartState oState, float[] afValues, int iRows, float fFloor, float fScaling)
		{
			CircQ oHistory = oState.History(iRows);
			oHistory.Add(afValues);
			object[] aoNewestFirst = oHistory.GetSamplesInOrder();
			int n = oHistory.GetCount();
			pe.PeData.Subsets = iRows;
			pe.PeData.Points = Count;
			for (int c = 0; c < Count; c++)
			{
				int iChannel = Number(c);
				for (int r = 0; r < iRows; r++)
				{
					float fValue = (r < n) ? ((float[])aoNewestFirst[r])[c] : fFloor;
					pe.PeData.X[r, c] = iChannel;
					pe.PeData.Y[r, c] = r;
					pe.PeData.Z[r, c] = fFloor + (fValue - fFloor) * fScaling;
				}
			}
		}
	}
}
