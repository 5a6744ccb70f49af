using System;
using System.Collections;
using System.Collections.Generic;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// The white-space spectrum: subset 0 the current trace, subset 1 its maxima; channel
	/// assignments, white-space spans and lockout regions are vertical lines.
	/// </summary>
	public class IWSpectrumTrace : BasicTracesIW
	{
		public IWSpectrumTrace(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
		}

		public void UpdateChart_Current(int iNBuckets, double[] adFreqsHz, int[] aiCurrent_dBm)
		{
			NDataPoints = iNBuckets;
			PutSubset(0, iNBuckets, adFreqsHz, aiCurrent_dBm);
			if (NSubsets > 1)
			{
				for (int i = 0; i < iNBuckets; i++)
				{
					m_pesgo.PeData.X[1, i] = adFreqsHz[i];
					m_pesgo.PeData.Y[1, i] = Math.Max(m_pesgo.PeData.Y[1, i], aiCurrent_dBm[i]);
				}
			}
		}

		public void UpdateChart_ChannelAssignments_FromFreqSet(ArrayList aoFreqSet)
		{
			SetVerticalLines("Assigned", FrequenciesOf(aoFreqSet));
		}
	}

	public class IWDeltaTrace : BasicTracesIW
	{
		public IWDeltaTrace(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
		}
	}

	/// <summary>
	/// The intermod view: the spectrum trace with the white-space threshold, the transmitters
	/// (regular frequency set) and the smart frequency sets A to D as lines.
	/// </summary>
	public class IWIntermodTrace : BasicTracesIW
	{
		public IWIntermodTrace(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
		}

		public void UpdateChart_SpectrumTrace(long[] ai64FreqsHz, int[] aiSignalStrengths_dBm, int iWhiteSpaceThreshold)
		{
			int n = Math.Min(Math.Min(ai64FreqsHz.Length, aiSignalStrengths_dBm.Length), NDataPoints);
			for (int i = 0; i < n; i++)
			{
				m_pesgo.PeData.X[0, i] = ai64FreqsHz[i];
				m_pesgo.PeData.Y[0, i] = aiSignalStrengths_dBm[i];
			}
			UpdateChart_DrawWhitespaceThreshold(iWhiteSpaceThreshold, false);
		}

		public void UpdateChart_DrawWhitespaceThreshold(int iThreshold_dBm, bool bRedrawNow)
		{
			SetHorizontalLine("White space threshold", iThreshold_dBm);
			if (bRedrawNow)
			{
				m_pesgo.PeFunction.Reinitialize();
			}
		}

		public void UpdateChart_HidePreviousAnnotations()
		{
			RemoveAllAnnotations();
		}

		public void UpdateChart_Transmitters()
		{
			SetVerticalLines("Transmitter", FrequenciesOf(DataGlobals.RegularFreqSet));
		}

		public void UpdateChart_SmartFrequencySet()
		{
			SetVerticalLines("Class A", FrequenciesOf(DataGlobals.SmartFreqSet_ClassA));
			SetVerticalLines("Class B", FrequenciesOf(DataGlobals.SmartFreqSet_ClassB));
			SetVerticalLines("Class C", FrequenciesOf(DataGlobals.SmartFreqSet_ClassC));
			SetVerticalLines("Class D", FrequenciesOf(DataGlobals.SmartFreqSet_ClassD));
		}
	}

	/// <summary>
	/// Bars of the white-space application (same bars as the RF Explorer ones).
	/// </summary>
	public class IWSimpleBar : BasicBarsRFX
	{
		public IWSimpleBar(Pego pego, string strTitle, string strSubTitle) : base(pego, strTitle, strSubTitle)
		{
		}
	}

	/// <summary>
	/// Waterfall of the last traces (DataGlobals.RawSignalStrengths), one row per update.
	/// </summary>
	public class IWContourMap : BasicHeatmapRFX
	{
		public IWContourMap(Pesgo pesgo, string strTitle, string strSubTitle, int iCols, int iRows)
			: base(pesgo, strTitle, strSubTitle, iCols, iRows, false)
		{
		}

		public void UpdateData(Pesgo pesgo, int iNElems, ContourData eContourData)
		{
			int[] aiRaw = DataGlobals.RawSignalStrengths;
			int n = Math.Min(iNElems, aiRaw.Length);
			float[] afRow = new float[n];
			for (int i = 0; i < n; i++)
			{
				afRow[i] = aiRaw[i];
			}
			UpdateDataY(pesgo, afRow, n);
		}
	}

	public class IWTopographicMap : BasicHeatmapRFX
	{
		public IWTopographicMap(Pesgo pesgo, string strTitle, string strSubTitle, int iCols, int iRows)
			: base(pesgo, strTitle, strSubTitle, iCols, iRows, true)
		{
		}

		public void UpdateData(Pesgo pesgo, float[] afRow_dBm, int iNElems)
		{
			UpdateDataY(pesgo, afRow_dBm, iNElems);
		}
	}
}
