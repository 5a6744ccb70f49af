using System;
using System.Collections.Generic;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// The live spectrum: subset 0 the current trace, 1 the shadow (the trace before it), 2 the
	/// maxima (max hold) and, where the control made four subsets, 3 the reference trace.
	/// </summary>
	public class RFXSpectrumTrace : BasicTracesRFX
	{
		private const int SUBSET_CURRENT = 0;
		private const int SUBSET_SHADOW = 1;
		private const int SUBSET_MAXIMA = 2;
		private const int SUBSET_REFERENCE = 3;

		private bool m_bHideMaxima = false;

		public RFXSpectrumTrace(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
		}

		public void ChangeSubtitle(string strNewSubtitle)
		{
			m_pesgo.PeString.SubTitle = strNewSubtitle;
		}

		/// <summary>
		/// This chart draws its traces as lines and keeps no density dots; markers stay.
		/// </summary>
		public void ClearSpectrumDensityDots()
		{
		}

		public void HideMaximaTrace(bool bHide)
		{
			m_bHideMaxima = bHide;
			if (bHide && NSubsets > SUBSET_MAXIMA)
			{
				FillSubset(SUBSET_MAXIMA, NDataPoints, MinYCoordinate);
			}
		}

		/// <summary>
		/// Flattens one subset to fValue (the scan baseline), which hides it below the traces.
		/// </summary>
		public void UpdateChart_HideTrace(int iNPoints, int iSubset, float fValue)
		{
			FillSubset(iSubset, iNPoints, fValue);
		}

		public void RemoveRegionOfInterest()
		{
			RemoveRoiAnnotation = true;
		}

		/// <summary>
		/// Called on a chart just reset, whose points hold no frequencies yet: until the first
		/// sweep the points take the reference's own frequencies, the traces lying on the floor.
		/// </summary>
		public void InitialReferenceTrace(long[] ai64RefFreqsHz, int[] aiRefAmps_dBm, int iNRef)
		{
			NDataPoints = iNRef;
			for (int s = 0; s < NSubsets; s++)
			{
				for (int i = 0; i < iNRef; i++)
				{
					m_pesgo.PeData.X[s, i] = ai64RefFreqsHz[i];
					m_pesgo.PeData.Y[s, i] = MinYCoordinate;
				}
			}
			PutReference(ai64RefFreqsHz, aiRefAmps_dBm, iNRef);
		}

		public void UpdateTraces_WithReference(int iNBuckets, double[] adFreqsHz, int[] aiCurrent_dBm, int[] aiMaxHold_dBm,
											   long[] ai64RefFreqsHz, int[] aiRefAmps_dBm, int iNRef)
		{
			NDataPoints = iNBuckets;
			if (NSubsets > SUBSET_SHADOW)
			{
				for (int i = 0; i < iNBuckets; i++)
				{
					m_pesgo.PeData.X[SUBSET_SHADOW, i] = adFreqsHz[i];
					m_pesgo.PeData.Y[SUBSET_SHADOW, i] = NewDaqSession ? aiCurrent_dBm[i] : m_pesgo.PeData.Y[SUBSET_CURRENT, i];
				}
			}
			PutSubset(SUBSET_CURRENT, iNBuckets, adFreqsHz, aiCurrent_dBm);
			if (NSubsets > SUBSET_MAXIMA)
			{
				PutSubset(SUBSET_MAXIMA, iNBuckets, adFreqsHz, aiMaxHold_dBm);
				if (m_bHideMaxima)
				{
					FillSubset(SUBSET_MAXIMA, iNBuckets, MinYCoordinate);
				}
			}
			PutReference(ai64RefFreqsHz, aiRefAmps_dBm, iNRef);
			NewDaqSession = false;
			DataGlobals.Count_UpdateTraces_WithReference++;

			double dRoiStartHz = DataGlobals.SpectrumTrace_RoiStartFrequency;
			double dRoiEndHz = DataGlobals.SpectrumTrace_RoiEndFrequency;
			if (!RemoveRoiAnnotation && dRoiEndHz > dRoiStartHz && dRoiStartHz > 0)
			{
				SetVerticalLines("Region of interest", new List<double> { dRoiStartHz, dRoiEndHz });
			}
		}

		/// <summary>
		/// Puts the reference trace on the current trace's frequencies: each point takes the
		/// amplitude of the nearest reference frequency. Hidden or missing, it lies on the floor.
		/// </summary>
		private void PutReference(long[] ai64RefFreqsHz, int[] aiRefAmps_dBm, int iNRef)
		{
			if (NSubsets <= SUBSET_REFERENCE)
			{
				return;
			}
			bool bShow = DataGlobals.IsReferenceTraceVisible && ai64RefFreqsHz != null && aiRefAmps_dBm != null && iNRef > 0;
			int j = 0;
			for (int i = 0; i < NDataPoints; i++)
			{
				double dFreqHz = m_pesgo.PeData.X[SUBSET_CURRENT, i];
				m_pesgo.PeData.X[SUBSET_REFERENCE, i] = dFreqHz;
				if (!bShow)
				{
					m_pesgo.PeData.Y[SUBSET_REFERENCE, i] = MinYCoordinate;
					continue;
				}
				while (j < iNRef - 1 && Math.Abs(ai64RefFreqsHz[j + 1] - dFreqHz) <= Math.Abs(ai64RefFreqsHz[j] - dFreqHz))
				{
					j++;
				}
				m_pesgo.PeData.Y[SUBSET_REFERENCE, i] = aiRefAmps_dBm[j];
			}
		}
	}

	/// <summary>
	/// The current trace less the snapshot taken at the start of the session (or, without a
	/// snapshot, less the first trace the chart was given).
	/// </summary>
	public class RFXDeltaTrace : BasicTracesRFX
	{
		private int[] m_aiFirstTrace_dBm = null;

		public RFXDeltaTrace(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
		}

		public void UpdateTraces(int iNBuckets, double[] adFreqsHz, int[] aiCurrent_dBm)
		{
			int[] aiBase_dBm = (DataGlobals.RFExplorerBucketResults_Snapshot != null) ? DataGlobals.RFExplorerBucketResults_Snapshot.SignalStrengths_dBm : null;
			if (aiBase_dBm == null)
			{
				if (m_aiFirstTrace_dBm == null)
				{
					m_aiFirstTrace_dBm = (int[])aiCurrent_dBm.Clone();
				}
				aiBase_dBm = m_aiFirstTrace_dBm;
			}
			int[] aiDelta = new int[iNBuckets];
			for (int i = 0; i < iNBuckets; i++)
			{
				aiDelta[i] = aiCurrent_dBm[i] - (i < aiBase_dBm.Length ? aiBase_dBm[i] : 0);
			}
			NDataPoints = iNBuckets;
			PutSubset(0, iNBuckets, adFreqsHz, aiDelta);
		}
	}

	/// <summary>
	/// Subset 0 the current trace, subset 1 the threshold: the highest level each bucket has
	/// reached this session (DataGlobals.ThresholdTraceSignalStrengths, reset at each session).
	/// </summary>
	public class RFXThresholdTrace : BasicTracesRFX
	{
		public RFXThresholdTrace(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
		}

		public void UpdateTraces(int iNBuckets, double[] adFreqsHz, int[] aiCurrent_dBm)
		{
			int[] aiThreshold = DataGlobals.ThresholdTraceSignalStrengths;
			for (int i = 0; i < iNBuckets; i++)
			{
				aiThreshold[i] = Math.Max(aiThreshold[i], aiCurrent_dBm[i]);
			}
			NDataPoints = iNBuckets;
			PutSubset(0, iNBuckets, adFreqsHz, aiCurrent_dBm);
			if (NSubsets > 1)
			{
				PutSubset(1, iNBuckets, adFreqsHz, aiThreshold);
			}
		}
	}

	/// <summary>
	/// Two saved traces side by side; the caller sets the statics (from TraceFiles) first.
	/// </summary>
	public class RFXCompareTraces : BasicTracesRFX
	{
		public static long[]	TraceFrequenciesHz_1;
		public static int[]		TraceAmplitudes_dBm_1;
		public static int		Count_DataPoints_Trace1;
		public static long[]	TraceFrequenciesHz_2;
		public static int[]		TraceAmplitudes_dBm_2;
		public static int		Count_DataPoints_Trace2;

		public RFXCompareTraces(Pesgo pesgo, string strTitle, string strSubTitle) : base(pesgo, strTitle, strSubTitle)
		{
		}

		/// <summary>
		/// Trace 1 into subset 0 and trace 2 into subset 1; the shorter one repeats its last value.
		/// </summary>
		public void UpdateTraces()
		{
			int n = Math.Max(Count_DataPoints_Trace1, Count_DataPoints_Trace2);
			NDataPoints = n;
			PutTrace(0, n, TraceFrequenciesHz_1, TraceAmplitudes_dBm_1, Count_DataPoints_Trace1);
			PutTrace(1, n, TraceFrequenciesHz_2, TraceAmplitudes_dBm_2, Count_DataPoints_Trace2);
		}

		private void PutTrace(int iSubset, int n, long[] ai64FreqsHz, int[] aiAmps_dBm, int iCount)
		{
			for (int i = 0; i < n && iCount > 0; i++)
			{
				int k = Math.Min(i, iCount - 1);
				m_pesgo.PeData.X[iSubset, i] = ai64FreqsHz[k];
				m_pesgo.PeData.Y[iSubset, i] = aiAmps_dBm[k];
			}
		}
	}
}
