using System;
using System.Collections;
using System.Collections.Generic;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// Base of the RF Explorer trace and map charts, all drawn on a Pesgo.
	/// </summary>
	public class BasicTracesRFX : BasicChart
	{
		public Pesgo	m_pesgo;
		private bool	m_bNewDaqSession = true;
		private bool	m_bRemoveRoiAnnotation = false;

		public BasicTracesRFX(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
			m_pesgo = pesgo;
		}

		/// <summary>
		/// True until the first data of a DAQ session has arrived: that data starts afresh.
		/// </summary>
		public bool NewDaqSession
		{
			get { return m_bNewDaqSession; }
			set { m_bNewDaqSession = value; }
		}

		/// <summary>
		/// True hides the region-of-interest lines (the user changed the frequencies).
		/// </summary>
		public bool RemoveRoiAnnotation
		{
			get { return m_bRemoveRoiAnnotation; }
			set
			{
				m_bRemoveRoiAnnotation = value;
				if (value)
				{
					SetVerticalLines("Region of interest", null);
				}
			}
		}

		/// <summary>
		/// A vertical line iPercent of the way across the scanned span: how far the sweep has got.
		/// </summary>
		public void CrossThreadMethod_UpdateVerticalTraceLine(int iPercent)
		{
			double dStartHz = DataGlobals.SpectrumTrace_StartFrequency;
			double dEndHz = DataGlobals.SpectrumTrace_EndFrequency;
			SetVerticalLines("Sweep", new List<double> { dStartHz + (dEndHz - dStartHz) * iPercent / 100.0 });
		}
	}

	/// <summary>
	/// Base of the white-space and intermod trace charts, drawn on a Pesgo.
	/// </summary>
	public class BasicTracesIW : BasicChart
	{
		public Pesgo m_pesgo;

		public BasicTracesIW(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
			m_pesgo = pesgo;
		}

		/// <summary>
		/// The frequencies (Hz) of a frequency set's SmartFreq items.
		/// </summary>
		protected static List<double> FrequenciesOf(ArrayList aoFreqSet)
		{
			List<double> adFreqsHz = new List<double>();
			if (aoFreqSet != null)
			{
				foreach (object o in aoFreqSet)
				{
					SmartFreq oFreq = o as SmartFreq;
					if (oFreq != null)
					{
						adFreqsHz.Add(oFreq.m_i64FreqHz);
					}
				}
			}
			return adFreqsHz;
		}
	}

	/// <summary>
	/// Base of the monitored-frequency and band bar charts, drawn on a Pego, one point per bar.
	/// </summary>
	public class BasicBarsRFX : BasicChart
	{
		public Pego m_pego;

		public BasicBarsRFX(Pego pego, string strTitle, string strSubTitle) : base(pego, strTitle, strSubTitle)
		{
			m_pego = pego;
			// The bars are on the raw 2..100 scale the DAQ thread writes.
			MinYCoordinate = 0;
			MaxYCoordinate = 100;
		}
	}

	/// <summary>
	/// Base of the heat maps. As a waterfall each subset is one sweep (row 0 the newest) with the
	/// amplitudes in Z; as a density map (topographic) each subset is one amplitude band and Z
	/// counts how often a column's amplitude fell in it. Rows are kept raw: Z shows them through
	/// HeatmapSliderScalingFactor, so RefreshData can redo Z when the factor changes.
	/// </summary>
	public class BasicHeatmapRFX : BasicTracesRFX
	{
		private int				m_iCountTargetCols;
		private int				m_iCountTargetRows;
		private bool			m_bDensity;
		private float			m_fHeatmapSliderScalingFactor = 1.0F;
		private double[,]		m_adRaw;

		public BasicHeatmapRFX(Pesgo pesgo, string strTitle, string strSubTitle, int iCols, int iRows, bool bDensity) : base(pesgo, strTitle, strSubTitle)
		{
			m_iCountTargetCols = iCols;
			m_iCountTargetRows = iRows;
			m_bDensity = bDensity;
		}

		public int CountTargetCols
		{
			get { return m_iCountTargetCols; }
			set { m_iCountTargetCols = value; }
		}

		public float HeatmapSliderScalingFactor
		{
			get { return m_fHeatmapSliderScalingFactor; }
			set { m_fHeatmapSliderScalingFactor = value; }
		}

		public void CreateChart(SpectrumType eSpectrumType, ContourData eTypeOfData)
		{
			NSubsets = m_iCountTargetRows;
			CreateChart(eSpectrumType, m_iCountTargetCols);
			m_adRaw = new double[m_iCountTargetRows, m_iCountTargetCols];
			for (int r = 0; r < m_iCountTargetRows; r++)
			{
				for (int c = 0; c < m_iCountTargetCols; c++)
				{
					m_pe.PeData.Y[r, c] = m_bDensity ? BandFloor(r) : r;
					m_adRaw[r, c] = m_bDensity ? 0 : MinYCoordinate;
				}
			}
			RefreshData(m_pesgo);
		}

		private double BandFloor(int iRow)
		{
			return MinYCoordinate + (MaxYCoordinate - MinYCoordinate) * iRow / m_iCountTargetRows;
		}

		/// <summary>
		/// Recomputes Z from the raw rows with the current scaling factor.
		/// </summary>
		public void RefreshData(Pesgo pesgo)
		{
			for (int r = 0; r < m_iCountTargetRows; r++)
			{
				for (int c = 0; c < m_iCountTargetCols; c++)
				{
					m_pe.PeData.Z[r, c] = m_bDensity ? m_adRaw[r, c] * m_fHeatmapSliderScalingFactor
													 : MinYCoordinate + (m_adRaw[r, c] - MinYCoordinate) * m_fHeatmapSliderScalingFactor;
				}
			}
		}

		/// <summary>
		/// Spreads the columns evenly from the start to the end frequency.
		/// </summary>
		public void UpdateDataXZ(Pesgo pesgo, int iNElems, long i64StartFreqHz, long i64EndFreqHz)
		{
			int n = Math.Min(iNElems, m_iCountTargetCols);
			for (int c = 0; c < n; c++)
			{
				SetColumnX(c, i64StartFreqHz + (n > 1 ? (i64EndFreqHz - i64StartFreqHz) * c / (n - 1) : 0));
			}
		}

		public void UpdateDataXZ(Pesgo pesgo, int iNElems, long[] ai64FreqsHZ)
		{
			for (int c = 0; c < Math.Min(iNElems, m_iCountTargetCols); c++)
			{
				SetColumnX(c, ai64FreqsHZ[c]);
			}
		}

		private void SetColumnX(int iCol, double dX)
		{
			for (int r = 0; r < m_iCountTargetRows; r++)
			{
				m_pe.PeData.X[r, iCol] = dX;
			}
		}

		/// <summary>
		/// Takes one sweep of iNElems amplitudes, condensed to the column count by the maximum of
		/// each column's share: a waterfall shifts it in as row 0, a density map counts it.
		/// </summary>
		public void UpdateDataY(Pesgo pesgo, float[] afOutput_dBm, int iNElems)
		{
			if (m_adRaw == null || iNElems <= 0)
			{
				return;
			}
			int nCols = m_iCountTargetCols;
			if (NewDaqSession)
			{
				NewDaqSession = false;
				for (int r = 0; r < m_iCountTargetRows; r++)
				{
					for (int c = 0; c < nCols; c++)
					{
						m_adRaw[r, c] = m_bDensity ? 0 : MinYCoordinate;
					}
				}
			}
			if (!m_bDensity)
			{
				for (int r = m_iCountTargetRows - 1; r > 0; r--)
				{
					for (int c = 0; c < nCols; c++)
					{
						m_adRaw[r, c] = m_adRaw[r - 1, c];
					}
				}
			}
			for (int c = 0; c < nCols; c++)
			{
				int iFirst = c * iNElems / nCols;
				int iLast = Math.Max(iFirst, (c + 1) * iNElems / nCols - 1);
				double dMax = afOutput_dBm[Math.Min(iFirst, iNElems - 1)];
				for (int i = iFirst + 1; i <= iLast && i < iNElems; i++)
				{
					dMax = Math.Max(dMax, afOutput_dBm[i]);
				}
				if (!m_bDensity)
				{
					m_adRaw[0, c] = dMax;
					continue;
				}
				int iBand = (int)((dMax - MinYCoordinate) * m_iCountTargetRows / (MaxYCoordinate - MinYCoordinate));
				m_adRaw[Math.Max(0, Math.Min(m_iCountTargetRows - 1, iBand)), c]++;
			}
			RefreshData(pesgo);
		}

		public void UpdateData(Pesgo pesgo, float[] afOutput_dBm, int iNElems, long i64StartFreqHz, long i64EndFreqHz)
		{
			UpdateDataXZ(pesgo, iNElems, i64StartFreqHz, i64EndFreqHz);
			UpdateDataY(pesgo, afOutput_dBm, iNElems);
		}
	}
}
