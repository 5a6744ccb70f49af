using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// Shared part of the wrapper charts. A wrapper does not own its ProEssentials object: the
	/// ZensaVo control does, and hands it in. Titles, labels, colours and the Y range go straight
	/// into the object; CreateChart sizes its data and fills it with the bottom of the Y range.
	/// The Update methods only move data; the caller posts the redraw (UpdateGui).
	/// </summary>
	public class BasicChart
	{
		protected PEBase		m_pe;
		protected SpectrumType	m_eSpectrumType = SpectrumType.NONE;

		private int				m_iNSubsets = 1;
		private ArrayList		m_alSubsetLabels = new ArrayList();
		private double			m_dMinYCoordinate = -118;
		private double			m_dMaxYCoordinate = -30;
		private bool			m_bTracesUseAutoScaling = false;
		private bool			m_bMarkerHotspots = false;

		// Annotation lines by what they mark, rebuilt into PeAnnotation.Line on every change.
		private SortedDictionary<string, List<double>> m_oVerticalLines = new SortedDictionary<string, List<double>>();
		private SortedDictionary<string, List<double>> m_oHorizontalLines = new SortedDictionary<string, List<double>>();

		public BasicChart(PEBase pe, string strTitle, string strSubTitle)
		{
			m_pe = pe;
			m_pe.PeString.MainTitle = strTitle;
			m_pe.PeString.SubTitle = strSubTitle;
			RescaleYAxis();
		}

		public int NSubsets
		{
			get { return m_iNSubsets; }
			set { m_iNSubsets = value; }
		}

		public int NDataPoints
		{
			get { return m_pe.PeData.Points; }
			set { m_pe.PeData.Points = value; }
		}

		public string XAxisLabel
		{
			get { return m_pe.PeString.XAxisLabel; }
			set { m_pe.PeString.XAxisLabel = value; }
		}

		public string YAxisLabel
		{
			get { return m_pe.PeString.YAxisLabel; }
			set { m_pe.PeString.YAxisLabel = value; }
		}

		public ArrayList SubsetLabels
		{
			get { return m_alSubsetLabels; }
			set
			{
				m_alSubsetLabels = value;
				m_pe.PeString.SubsetLabels.Clear();
				for (int i = 0; i < value.Count; i++)
				{
					m_pe.PeString.SubsetLabels[i] = Convert.ToString(value[i]);
				}
			}
		}

		public ArrayList SubsetColors
		{
			set
			{
				m_pe.PeColor.SubsetColors.Clear();
				for (int i = 0; i < value.Count; i++)
				{
					m_pe.PeColor.SubsetColors[i] = (Color)value[i];
				}
			}
		}

		public ArrayList PointLabels
		{
			set
			{
				m_pe.PeString.PointLabels.Clear();
				for (int i = 0; i < value.Count; i++)
				{
					m_pe.PeString.PointLabels[i] = Convert.ToString(value[i]);
				}
			}
		}

		public double MinYCoordinate
		{
			get { return m_dMinYCoordinate; }
			set { m_dMinYCoordinate = value; RescaleYAxis(); }
		}

		public double MaxYCoordinate
		{
			get { return m_dMaxYCoordinate; }
			set { m_dMaxYCoordinate = value; RescaleYAxis(); }
		}

		/// <summary>
		/// True lets the Y axis follow the data; false holds it at Min/MaxYCoordinate.
		/// </summary>
		public bool TracesUseAutoScaling
		{
			get { return m_bTracesUseAutoScaling; }
			set { m_bTracesUseAutoScaling = value; RescaleYAxis(); }
		}

		public void RescaleYAxis()
		{
			m_pe.PeGrid.Configure.ManualScaleControlY = !m_bTracesUseAutoScaling;
			m_pe.PeGrid.Configure.ManualMinY = m_dMinYCoordinate;
			m_pe.PeGrid.Configure.ManualMaxY = m_dMaxYCoordinate;
		}

		public void CreateChart()
		{
			CreateChart(m_eSpectrumType, 0);
		}

		public void CreateChart(SpectrumType eSpectrumType)
		{
			CreateChart(eSpectrumType, 0);
		}

		/// <summary>
		/// Sizes the data to NSubsets x NDataPoints (iNBuckets points when given), with X the
		/// point index and Y the bottom of the range, and drops every marker and line.
		/// </summary>
		public virtual void CreateChart(SpectrumType eSpectrumType, int iNBuckets)
		{
			m_eSpectrumType = eSpectrumType;
			if (iNBuckets > 0)
			{
				NDataPoints = iNBuckets;
			}
			m_pe.PeData.Subsets = m_iNSubsets;
			m_pe.PeData.X.Clear();
			m_pe.PeData.Y.Clear();
			m_pe.PeData.Z.Clear();
			for (int s = 0; s < m_iNSubsets; s++)
			{
				for (int p = 0; p < NDataPoints; p++)
				{
					m_pe.PeData.X[s, p] = p;
					m_pe.PeData.Y[s, p] = m_dMinYCoordinate;
				}
			}
			RemoveAllAnnotations();
			m_pe.PeFunction.Reinitialize();
		}

		public void EnableMarkerHotspots(bool bEnable)
		{
			m_bMarkerHotspots = bEnable;
		}

		/// <summary>
		/// Marks the clicked point (graph coordinates) while marker hot spots are on.
		/// </summary>
		public void AddHotspotMarker(double dX, double dY)
		{
			if (!m_bMarkerHotspots)
			{
				return;
			}
			int i = m_pe.PeAnnotation.Graph.X.Count;
			m_pe.PeAnnotation.Graph.X[i] = dX;
			m_pe.PeAnnotation.Graph.Y[i] = dY;
			m_pe.PeAnnotation.Graph.Text[i] = String.Format("{0:0.000} MHz, {1:0} dBm", dX / 1e6, dY);
		}

		public void RemoveAllHotspotMarkers()
		{
			m_pe.PeAnnotation.Graph.X.Clear();
			m_pe.PeAnnotation.Graph.Y.Clear();
			m_pe.PeAnnotation.Graph.Text.Clear();
		}

		/// <summary>
		/// Replaces the graph annotations of one kind (those with the text strWhat) by n new ones.
		/// </summary>
		protected void SetGraphMarks(string strWhat, int n, double[] adX, double[] adY)
		{
			GraphAnnotationItems oGraph = m_pe.PeAnnotation.Graph;
			List<int> aiKeep = new List<int>();
			for (int i = 0; i < oGraph.X.Count; i++)
			{
				if (oGraph.Text[i] != strWhat)
				{
					aiKeep.Add(i);
				}
			}
			double[] adKeepX = aiKeep.ConvertAll(i => oGraph.X[i]).ToArray();
			double[] adKeepY = aiKeep.ConvertAll(i => oGraph.Y[i]).ToArray();
			string[] astrKeep = aiKeep.ConvertAll(i => oGraph.Text[i]).ToArray();
			RemoveAllHotspotMarkers();
			for (int i = 0; i < adKeepX.Length + n; i++)
			{
				bool bKept = i < adKeepX.Length;
				oGraph.X[i] = bKept ? adKeepX[i] : adX[i - adKeepX.Length];
				oGraph.Y[i] = bKept ? adKeepY[i] : adY[i - adKeepX.Length];
				oGraph.Text[i] = bKept ? astrKeep[i] : strWhat;
			}
		}

		/// <summary>
		/// Drops every line and graph annotation the chart shows.
		/// </summary>
		protected void RemoveAllAnnotations()
		{
			RemoveAllHotspotMarkers();
			m_oVerticalLines.Clear();
			m_oHorizontalLines.Clear();
			RebuildLines();
		}

		/// <summary>
		/// Puts n values into one subset, with the given X values (frequencies) when there are some.
		/// </summary>
		protected void PutSubset(int iSubset, int n, double[] adX, int[] aiY)
		{
			for (int i = 0; i < n; i++)
			{
				m_pe.PeData.X[iSubset, i] = (adX != null) ? adX[i] : i;
				m_pe.PeData.Y[iSubset, i] = aiY[i];
			}
		}

		protected void FillSubset(int iSubset, int n, double dValue)
		{
			for (int i = 0; i < n; i++)
			{
				m_pe.PeData.Y[iSubset, i] = dValue;
			}
		}

		/// <summary>
		/// Sets (or, with null, removes) the vertical lines of one kind, at the given X values.
		/// </summary>
		protected void SetVerticalLines(string strWhat, List<double> adX)
		{
			m_oVerticalLines.Remove(strWhat);
			if (adX != null)
			{
				m_oVerticalLines[strWhat] = adX;
			}
			RebuildLines();
		}

		protected void SetHorizontalLine(string strWhat, double? dY)
		{
			m_oHorizontalLines.Remove(strWhat);
			if (dY.HasValue)
			{
				m_oHorizontalLines[strWhat] = new List<double> { dY.Value };
			}
			RebuildLines();
		}

		private void RebuildLines()
		{
			LineAnnotationItems oLines = m_pe.PeAnnotation.Line;
			oLines.XAxis.Clear();
			oLines.XAxisText.Clear();
			oLines.YAxis.Clear();
			oLines.YAxisText.Clear();
			foreach (KeyValuePair<string, List<double>> kv in m_oVerticalLines)
			{
				foreach (double d in kv.Value)
				{
					oLines.XAxisText[oLines.XAxis.Count] = kv.Key;
					oLines.XAxis[oLines.XAxis.Count] = d;
				}
			}
			foreach (KeyValuePair<string, List<double>> kv in m_oHorizontalLines)
			{
				oLines.YAxisText[oLines.YAxis.Count] = kv.Key;
				oLines.YAxis[oLines.YAxis.Count] = kv.Value[0];
			}
		}
			/// <summary>
		/// Shows (or hides) the lockout ranges of the profile as vertical lines at their edges.
		/// </summary>
		public void UpdateChart_LockoutRegions(bool bShow)
		{
			List<double> adX = null;
			if (bShow && DataGlobals.LockoutRanges != null)
			{
				adX = new List<double>();
				foreach (object o in DataGlobals.LockoutRanges)
				{
					LockoutRange r = o as LockoutRange;
					if (r != null)
					{
						adX.Add((double)r.StartFreqMHz * 1e6);
						adX.Add((double)r.EndFreqMHz * 1e6);
					}
				}
			}
			SetVerticalLines("Lockout", adX);
		}

		/// <summary>
		/// Marks the edges of the white-space regions (WhiteSpaceRegion items) found in the trace.
		/// </summary>
		public void UpdateWhiteSpaceSpans(ArrayList aoWhiteSpaceRegions)
		{
			List<double> adX = new List<double>();
			foreach (object o in aoWhiteSpaceRegions)
			{
				WhiteSpaceRegion r = o as WhiteSpaceRegion;
				if (r != null)
				{
					adX.Add(r.StartFreqHz);
					adX.Add(r.EndFreqHz);
				}
			}
			SetVerticalLines("White space", adX);
		}

		/// <summary>
		/// Moves the threshold line to DataGlobals.WhiteSpaceThreshold. The UI thread passes true
		/// to redraw at once; the DAQ thread passes false and posts its redraw later.
		/// </summary>
		public void UpdateWhitespaceThresholdAnnotation(bool bRedrawNow)
		{
			SetHorizontalLine("White space threshold", DataGlobals.WhiteSpaceThreshold);
			if (bRedrawNow)
			{
				m_pe.PeFunction.Reinitialize();
			}
		}
	}
}
