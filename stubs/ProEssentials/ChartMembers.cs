// Stand-in for Gigasoft.ProEssentials: the further members the ChartsNAN chart classes set on the
// ProEssentials controls (titles, axis labels, subset and point labels, subset colours, manual Y
// range, Z data, line and graph annotations). Plain: the members keep what is set on them; the
// subset colours and the manual Y range feed the polylines PEBase already paints.
using System;
using System.Drawing;
using Gigasoft.ProEssentials.Properties;

namespace Gigasoft.ProEssentials
{
    public partial class PEBase
    {
        private ColorItems m_PeColor = new ColorItems();
        private GridItems m_PeGrid = new GridItems();

        public ColorItems PeColor { get { return m_PeColor; } }
        public GridItems PeGrid { get { return m_PeGrid; } }

        partial void OnPickSubsetColor(int iSubset, ref Color color)
        {
            if (iSubset < m_PeColor.SubsetColors.Count)
            {
                color = m_PeColor.SubsetColors[iSubset];
            }
        }

        partial void OnAdjustRange(ref double dMinX, ref double dMaxX, ref double dMinY, ref double dMaxY)
        {
            if (m_PeGrid.Configure.ManualScaleControlY)
            {
                dMinY = m_PeGrid.Configure.ManualMinY;
                dMaxY = m_PeGrid.Configure.ManualMaxY;
            }
        }
    }

    /// <summary>
    /// PeString: the texts besides the main title.
    /// </summary>
    public partial class StringItems
    {
        private PeArray1D<string> m_SubsetLabels = new PeArray1D<string>();
        private PeArray1D<string> m_PointLabels = new PeArray1D<string>();

        public string SubTitle { get; set; }
        public string XAxisLabel { get; set; }
        public string YAxisLabel { get; set; }
        public string ZAxisLabel { get; set; }
        public PeArray1D<string> SubsetLabels { get { return m_SubsetLabels; } }
        public PeArray1D<string> PointLabels { get { return m_PointLabels; } }
    }

    /// <summary>
    /// PeData.Z[subset, point]: the third value of contour and 3-D data.
    /// </summary>
    public partial class DataItems
    {
        private PeArray2D<double> m_Z = new PeArray2D<double>();

        public PeArray2D<double> Z { get { return m_Z; } }
    }

    /// <summary>
    /// PeColor: the colour of each subset's line.
    /// </summary>
    public partial class ColorItems
    {
        private PeArray1D<Color> m_SubsetColors = new PeArray1D<Color>();

        public PeArray1D<Color> SubsetColors { get { return m_SubsetColors; } }
    }

    /// <summary>
    /// PeGrid: the axis scales.
    /// </summary>
    public partial class GridItems
    {
        private GridConfigureItems m_Configure = new GridConfigureItems();

        public GridConfigureItems Configure { get { return m_Configure; } }
    }

    /// <summary>
    /// PeGrid.Configure: a manual Y range replaces the range found in the data.
    /// </summary>
    public partial class GridConfigureItems
    {
        public bool ManualScaleControlY { get; set; }
        public double ManualMinY { get; set; }
        public double ManualMaxY { get; set; }
    }

    /// <summary>
    /// PeAnnotation: graph annotations (points with a text) and lines across the X or Y axis.
    /// </summary>
    public partial class AnnotationItems
    {
        private GraphAnnotationItems m_Graph = new GraphAnnotationItems();
        private LineAnnotationItems m_Line = new LineAnnotationItems();

        public GraphAnnotationItems Graph { get { return m_Graph; } }
        public LineAnnotationItems Line { get { return m_Line; } }
    }

    public partial class GraphAnnotationItems
    {
        private PeArray1D<double> m_X = new PeArray1D<double>();
        private PeArray1D<double> m_Y = new PeArray1D<double>();
        private PeArray1D<string> m_Text = new PeArray1D<string>();

        public PeArray1D<double> X { get { return m_X; } }
        public PeArray1D<double> Y { get { return m_Y; } }
        public PeArray1D<string> Text { get { return m_Text; } }
    }

    /// <summary>
    /// XAxis holds the X of each vertical line, YAxis the Y of each horizontal line.
    /// </summary>
    public partial class LineAnnotationItems
    {
        private PeArray1D<double> m_XAxis = new PeArray1D<double>();
        private PeArray1D<string> m_XAxisText = new PeArray1D<string>();
        private PeArray1D<double> m_YAxis = new PeArray1D<double>();
        private PeArray1D<string> m_YAxisText = new PeArray1D<string>();

        public PeArray1D<double> XAxis { get { return m_XAxis; } }
        public PeArray1D<string> XAxisText { get { return m_XAxisText; } }
        public PeArray1D<double> YAxis { get { return m_YAxis; } }
        public PeArray1D<string> YAxisText { get { return m_YAxisText; } }
    }
}

namespace Gigasoft.ProEssentials.Properties
{
    /// <summary>
    /// A one-index value list of a property group (SubsetLabels[i], SubsetColors[i], ...): reading
    /// outside what was set gives the default value, setting grows it.
    /// </summary>
    public partial class PeArray1D<T>
    {
        private T[] m_aValues = new T[0];
        private int m_iCount;

        public int Count { get { lock (this) { return m_iCount; } } }

        public T this[int i]
        {
            get
            {
                lock (this)
                {
                    return (i >= 0 && i < m_iCount) ? m_aValues[i] : default(T);
                }
            }
            set
            {
                if (i < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                lock (this)
                {
                    if (i >= m_aValues.Length)
                    {
                        Array.Resize(ref m_aValues, Math.Max(i + 1, m_aValues.Length * 2));
                    }
                    m_aValues[i] = value;
                    m_iCount = Math.Max(m_iCount, i + 1);
                }
            }
        }

        public void Clear()
        {
            lock (this)
            {
                m_aValues = new T[0];
                m_iCount = 0;
            }
        }
    }
}
