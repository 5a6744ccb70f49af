using System;
using System.Collections;
using System.Drawing;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ChartsNAN
{
	/// <summary>
	/// What the control charts keep besides their ProEssentials object: ranges, labels, colours
	/// and the history queue. Commit writes them into the object; Recreate rebuilds it from an
	/// InitialProperties. A Y range with Max not above Min (the designer's -1) leaves Y automatic.
	/// </summary>
	internal class ChartState
	{
		private PEBase		m_pe;
		public double		MinX, MaxX, MinY, MaxY;
		public ArrayList	PointLabels = new ArrayList();
		public ArrayList	SubsetLabels = new ArrayList();
		public ArrayList	SubsetColors = new ArrayList();
		public CircQ		CircQData;

		public ChartState(PEBase pe)
		{
			m_pe = pe;
		}

		public void Commit()
		{
			m_pe.PeString.PointLabels.Clear();
			for (int i = 0; PointLabels != null && i < PointLabels.Count; i++)
			{
				m_pe.PeString.PointLabels[i] = Convert.ToString(PointLabels[i]);
			}
			m_pe.PeString.SubsetLabels.Clear();
			for (int i = 0; SubsetLabels != null && i < SubsetLabels.Count; i++)
			{
				m_pe.PeString.SubsetLabels[i] = Convert.ToString(SubsetLabels[i]);
			}
			m_pe.PeColor.SubsetColors.Clear();
			for (int i = 0; SubsetColors != null && i < SubsetColors.Count; i++)
			{
				m_pe.PeColor.SubsetColors[i] = (Color)SubsetColors[i];
			}
			m_pe.PeGrid.Configure.ManualScaleControlY = MaxY > MinY;
			m_pe.PeGrid.Configure.ManualMinY = MinY;
			m_pe.PeGrid.Configure.ManualMaxY = MaxY;
		}

		public void Recreate(InitialProperties ip)
		{
			m_pe.PeString.MainTitle = ip.PropChartTitle;
			m_pe.PeString.SubTitle = ip.PropChartSubtitle;
			m_pe.PeString.XAxisLabel = ip.PropXAxisLabel;
			m_pe.PeString.YAxisLabel = ip.PropYAxisLabel;
			m_pe.PeString.ZAxisLabel = ip.PropZAxisLabel;
			m_pe.PeData.Subsets = ip.PropNSubsets;
			m_pe.PeData.Points = ip.PropNDataPoints;
			if (ip.PropMaxYCoordinate > ip.PropMinYCoordinate)
			{
				MinY = ip.PropMinYCoordinate;
				MaxY = ip.PropMaxYCoordinate;
			}
			m_pe.PeData.X.Clear();
			m_pe.PeData.Y.Clear();
			m_pe.PeData.Z.Clear();
			if (CircQData != null)
			{
				CircQData.Reset();
			}
			Commit();
			m_pe.PeFunction.Reinitialize();
		}

		/// <summary>
		/// The history queue, made on first use when the designer gave none.
		/// </summary>
		public CircQ History(int iMaxSamples)
		{
			if (CircQData == null)
			{
				CircQData = new CircQ(iMaxSamples);
			}
			return CircQData;
		}
	}

	/// <summary>
	/// Base of the scientific-graph control charts.
	/// </summary>
	public class MyPesgo : Pesgo
	{
		internal ChartState m_oState;

		public MyPesgo()
		{
			m_oState = new ChartState(this);
		}

		public double MinXCoordinate { get { return m_oState.MinX; } set { m_oState.MinX = value; } }
		public double MaxXCoordinate { get { return m_oState.MaxX; } set { m_oState.MaxX = value; } }
		public double MinYCoordinate { get { return m_oState.MinY; } set { m_oState.MinY = value; } }
		public double MaxYCoordinate { get { return m_oState.MaxY; } set { m_oState.MaxY = value; } }
		public ArrayList PointLabels { get { return m_oState.PointLabels; } set { m_oState.PointLabels = value; } }
		public ArrayList SubsetLabels { get { return m_oState.SubsetLabels; } set { m_oState.SubsetLabels = value; } }
		public ArrayList SubsetColors { get { return m_oState.SubsetColors; } set { m_oState.SubsetColors = value; } }
		public CircQ CircQData { get { return m_oState.CircQData; } set { m_oState.CircQData = value; } }

		public void CommitProperties() { m_oState.Commit(); }
		public virtual void Recreate(InitialProperties ip) { m_oState.Recreate(ip); }
		public virtual void UpdateData_Real() { }
	}

	/// <summary>
	/// Base of the point-index graph (line and bar) control charts.
	/// </summary>
	public class MyPego : Pego
	{
		internal ChartState m_oState;

		public MyPego()
		{
			m_oState = new ChartState(this);
		}

		public double MinXCoordinate { get { return m_oState.MinX; } set { m_oState.MinX = value; } }
		public double MaxXCoordinate { get { return m_oState.MaxX; } set { m_oState.MaxX = value; } }
		public double MinYCoordinate { get { return m_oState.MinY; } set { m_oState.MinY = value; } }
		public double MaxYCoordinate { get { return m_oState.MaxY; } set { m_oState.MaxY = value; } }
		public ArrayList PointLabels { get { return m_oState.PointLabels; } set { m_oState.PointLabels = value; } }
		public ArrayList SubsetLabels { get { return m_oState.SubsetLabels; } set { m_oState.SubsetLabels = value; } }
		public ArrayList SubsetColors { get { return m_oState.SubsetColors; } set { m_oState.SubsetColors = value; } }

		public void CommitProperties() { m_oState.Commit(); }
		public virtual void Recreate(InitialProperties ip) { m_oState.Recreate(ip); }
		public virtual void UpdateData_Real() { }
	}

	/// <summary>
	/// Base of the 3-D control charts.
	/// </summary>
	public class MyPe3do : Pe3do
	{
		internal ChartState m_oState;

		public MyPe3do()
		{
			m_oState = new ChartState(this);
		}

		public double MinXCoordinate { get { return m_oState.MinX; } set { m_oState.MinX = value; } }
		public double MaxXCoordinate { get { return m_oState.MaxX; } set { m_oState.MaxX = value; } }
		public double MinYCoordinate { get { return m_oState.MinY; } set { m_oState.MinY = value; } }
		public double MaxYCoordinate { get { return m_oState.MaxY; } set { m_oState.MaxY = value; } }
		public CircQ CircQData { get { return m_oState.CircQData; } set { m_oState.CircQData = value; } }

		public void CommitProperties() { m_oState.Commit(); }
		public virtual void Recreate(InitialProperties ip) { m_oState.Recreate(ip); }
		public virtual void UpdateData_Real() { }
	}

	/// <summary>
	/// Base of the pie control charts.
	/// </summary>
	public class MyPepco : Pepco
	{
		internal ChartState m_oState;

		public MyPepco()
		{
			m_oState = new ChartState(this);
		}

		public ArrayList PointLabels { get { return m_oState.PointLabels; } set { m_oState.PointLabels = value; } }

		public void CommitProperties() { m_oState.Commit(); }
		public virtual void Recreate(InitialProperties ip) { m_oState.Recreate(ip); }
		public virtual void UpdateData_Real() { }
	}
}
