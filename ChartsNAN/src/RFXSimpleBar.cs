using System;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// Forty monitored frequencies (or bands) as bars, on the raw 2..100 scale the DAQ thread
	/// writes to DataGlobals; the alert threshold is a line on the same scale.
	/// </summary>
	public class RFXSimpleBar : BasicBarsRFX
	{
		public RFXSimpleBar(Pego pego, string strTitle, string strSubTitle) : base(pego, strTitle, strSubTitle)
		{
		}

		private static bool IsBands(SpectrumType eSpectrumType)
		{
			return eSpectrumType == SpectrumType.MonitoredBands;
		}

		/// <summary>
		/// Bars iStart..iEnd of the monitored list become this chart's points 0..
		/// </summary>
		public void UpdateChart(SpectrumType eSpectrumType, int iStart, int iEnd)
		{
			int[] aiRaw = IsBands(eSpectrumType) ? DataGlobals.MonitoredBandsRawSignalStrengths : DataGlobals.MonitoredFrequenciesRawSignalStrengths;
			for (int i = iStart; i <= iEnd && i < aiRaw.Length; i++)
			{
				m_pego.PeData.X[0, i - iStart] = i - iStart;
				m_pego.PeData.Y[0, i - iStart] = aiRaw[i];
			}
		}

		public void UpdateMaxHoldAnnotations(SpectrumType eSpectrumType, int iStart, int iEnd)
		{
			int n = Math.Max(0, Math.Min(iEnd, DataGlobals.MonitoredFrequenciesRawMaxHolds.Length - 1) - iStart + 1);
			double[] adX = new double[n];
			double[] adY = new double[n];
			for (int i = 0; i < n; i++)
			{
				adX[i] = i;
				adY[i] = DataGlobals.MonitoredFrequenciesRawMaxHolds[iStart + i];
			}
			SetGraphMarks("Max hold", n, adX, adY);
		}

		public void ClearMaxHoldMarkers(SpectrumType eSpectrumType)
		{
			SetGraphMarks("Max hold", 0, null, null);
		}

		public void UpdateAlertThresholdForMonitoredAnnotation(SpectrumType eSpectrumType)
		{
			SetHorizontalLine("Alert threshold", IsBands(eSpectrumType) ? DataGlobals.AlertThresholdForMonitoredBands : DataGlobals.AlertThresholdForMonitoredFrequencies);
		}
	}
}
