// Stand-in for Gigasoft.ProEssentials (the ProEssentials chart controls Pego, Pesgo, Pe3do, Pepco,
// Pepso and their common base PEBase). A plain renderer stand-in: the controls keep what is set on
// them and paint their main title, subtitle and each subset of their Y data as a plain polyline,
// with the graph annotations as marks with their text, the line annotations as lines and the
// subset labels as a legend. No axes, grids, tables or 3-D; the only hot spots are the plotted
// points, under a left click.
// Written from the callers in this project.
// The classes are partial: stubs/ProEssentials/ChartMembers.cs adds what the chart classes set.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Gigasoft.ProEssentials.EventArg;

namespace Gigasoft.ProEssentials
{
    /// <summary>
    /// Common base of the chart controls: the property groups, the chart events and the painting.
    /// </summary>
    public partial class PEBase : Control
    {
        public delegate void CustomGridNumberEventHandler(object sender, CustomGridNumberEventArgs e);
        public delegate void GraphHotSpotEventHandler(object sender, GraphHotSpotEventArgs e);
        public delegate void ZoomInEventHandler(object sender, EventArgs e);

        // The stand-in draws no axes or zoom boxes, so these two are never raised.
        public event CustomGridNumberEventHandler PeCustomGridNumber;
        public event GraphHotSpotEventHandler PeGraphHotSpot;
        public event ZoomInEventHandler PeZoomIn;

        // Pixels around a plotted point that a click may miss it by and still hit it.
        private const int c_iHotSpotPixels = 4;

        // What the last click hit: PeFunction.GetHotSpotData reports it.
        internal Gigasoft.ProEssentials.Structs.HotSpotData LastHotSpot;

        private static int m_iLastHObject = 0;

        private const int c_iMargin = 8;

        private GraphFunctionItems m_PeFunction;
        private AnnotationItems m_PeAnnotation;
        private UserInterfaceItems m_PeUserInterface;
        private SpecialItems m_PeSpecial;
        private DataItems m_PeData;
        private StringItems m_PeString;

        public PEBase()
        {
            m_PeFunction = new GraphFunctionItems(this);
            m_PeAnnotation = new AnnotationItems();
            m_PeUserInterface = new UserInterfaceItems();
            m_PeSpecial = new SpecialItems(Interlocked.Increment(ref m_iLastHObject));
            m_PeData = new DataItems();
            m_PeString = new StringItems();

            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public GraphFunctionItems PeFunction { get { return m_PeFunction; } }
        public AnnotationItems PeAnnotation { get { return m_PeAnnotation; } }
        public UserInterfaceItems PeUserInterface { get { return m_PeUserInterface; } }
        public SpecialItems PeSpecial { get { return m_PeSpecial; } }
        public DataItems PeData { get { return m_PeData; } }
        public StringItems PeString { get { return m_PeString; } }

        /// <summary>
        /// ChartMembers.cs may pick the colour of a subset's line (e.g. from its subset colours).
        /// </summary>
        partial void OnPickSubsetColor(int iSubset, ref Color color);

        /// <summary>
        /// ChartMembers.cs may replace the data range found in the data (e.g. by manual scales).
        /// </summary>
        partial void OnAdjustRange(ref double dMinX, ref double dMaxX, ref double dMinY, ref double dMaxY);

        protected override void OnMouseMove(MouseEventArgs e)
        {
            m_PeUserInterface.Cursor.LastMouseMove = new Point(e.X, e.Y);
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A left click on a plotted point is a data-point hot spot: the chart raises
        /// PeGraphHotSpot with the click as the last mouse position. Elsewhere there is none.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            m_PeUserInterface.Cursor.LastMouseMove = new Point(e.X, e.Y);
            LastHotSpot.Type = (e.Button == MouseButtons.Left && IsOnDataPoint(e.X, e.Y)) ? Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint : Gigasoft.ProEssentials.Enums.HotSpotType.None;
            if (LastHotSpot.Type == Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint && PeGraphHotSpot != null)
            {
                PeGraphHotSpot(this, new GraphHotSpotEventArgs());
            }
            base.OnMouseClick(e);
        }

        private bool IsOnDataPoint(int iPixelX, int iPixelY)
        {
            int nSubsets, nPoints;
            GetDataSize(out nSubsets, out nPoints);
            Func<double, double> fPixelX, fPixelY;
            GetPixelMapping(GetPlotArea(), out fPixelX, out fPixelY);
            for (int s = 0; s < nSubsets; s++)
            {
                for (int p = 0; p < nPoints; p++)
                {
                    double x = fPixelX(GetX(s, p));
                    double y = fPixelY(m_PeData.Y[s, p]);
                    if (Math.Abs(x - iPixelX) <= c_iHotSpotPixels && Math.Abs(y - iPixelY) <= c_iHotSpotPixels)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RenderChart(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        /// <summary>
        /// Number of subsets and points to draw: the sizes set on PeData, else the extent of Y.
        /// </summary>
        private void GetDataSize(out int nSubsets, out int nPoints)
        {
            nSubsets = (m_PeData.Subsets > 0) ? m_PeData.Subsets : m_PeData.Y.Count0;
            nPoints = (m_PeData.Points > 0) ? m_PeData.Points : m_PeData.Y.Count1;
        }

        /// <summary>
        /// X of a point: PeData.X where X data was given, else the point's index.
        /// </summary>
        private double GetX(int iSubset, int iPoint)
        {
            if (m_PeData.X.Count0 == 0)
            {
                return (double)iPoint;
            }
            return m_PeData.X[iSubset < m_PeData.X.Count0 ? iSubset : 0, iPoint];
        }

        private void GetRange(out double dMinX, out double dMaxX, out double dMinY, out double dMaxY)
        {
            int nSubsets, nPoints;
            GetDataSize(out nSubsets, out nPoints);

            dMinX = double.MaxValue;
            dMaxX = double.MinValue;
            dMinY = double.MaxValue;
            dMaxY = double.MinValue;
            for (int s = 0; s < nSubsets; s++)
            {
                for (int p = 0; p < nPoints; p++)
                {
                    double x = GetX(s, p);
                    double y = m_PeData.Y[s, p];
                    if (x < dMinX) dMinX = x;
                    if (x > dMaxX) dMaxX = x;
                    if (y < dMinY) dMinY = y;
                    if (y > dMaxY) dMaxY = y;
                }
            }
            if (dMinX > dMaxX)
            {
                dMinX = 0.0;
                dMaxX = 1.0;
            }
            if (dMinY > dMaxY)
            {
                dMinY = 0.0;
                dMaxY = 1.0;
            }
            OnAdjustRange(ref dMinX, ref dMaxX, ref dMinY, ref dMaxY);
            if (dMaxX == dMinX)
            {
                dMinX -= 1.0;
                dMaxX += 1.0;
            }
            if (dMaxY == dMinY)
            {
                dMinY -= 1.0;
                dMaxY += 1.0;
            }
        }

        /// <summary>
        /// The main title, with the subtitle on a line of its own below it where one is set.
        /// </summary>
        private string GetTitles()
        {
            return String.IsNullOrEmpty(m_PeString.SubTitle) ? m_PeString.MainTitle : m_PeString.MainTitle + Environment.NewLine + m_PeString.SubTitle;
        }

        /// <summary>
        /// The area the polylines fill: the given bounds less a margin and the titles' lines.
        /// </summary>
        private Rectangle GetPlotArea(Graphics g, Rectangle rcBounds)
        {
            int iTop = rcBounds.Top + c_iMargin;
            string strTitles = GetTitles();
            if (!String.IsNullOrEmpty(strTitles))
            {
                iTop += (int)Math.Ceiling(g.MeasureString(strTitles, Font).Height) + c_iMargin;
            }
            return new Rectangle(rcBounds.Left + c_iMargin, iTop,
                                 Math.Max(1, rcBounds.Width - 2 * c_iMargin),
                                 Math.Max(1, rcBounds.Bottom - c_iMargin - iTop));
        }

        /// <summary>
        /// The plot area of the control's own bounds, outside a paint.
        /// </summary>
        private Rectangle GetPlotArea()
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                return GetPlotArea(g, ClientRectangle);
            }
        }

        /// <summary>
        /// The functions that place an X or a Y of the data range in the plot area, in pixels.
        /// </summary>
        private void GetPixelMapping(Rectangle rcPlot, out Func<double, double> fPixelX, out Func<double, double> fPixelY)
        {
            double dMinX, dMaxX, dMinY, dMaxY;
            GetRange(out dMinX, out dMaxX, out dMinY, out dMaxY);
            fPixelX = x => rcPlot.Left + (x - dMinX) / (dMaxX - dMinX) * rcPlot.Width;
            fPixelY = y => rcPlot.Bottom - (y - dMinY) / (dMaxY - dMinY) * rcPlot.Height;
        }

        /// <summary>
        /// Paints the titles and each subset of the data as a polyline into the bounds, then the
        /// line annotations across the plot, each graph annotation as a small mark with its text,
        /// and each subset's label in the subset's colour in the plot's top left corner.
        /// </summary>
        internal void RenderChart(Graphics g, Rectangle rcBounds)
        {
            Color[] aoDefaultColors = { Color.Lime, Color.Yellow, Color.Cyan, Color.Red, Color.Magenta, Color.Orange, Color.DodgerBlue, Color.White };

            using (SolidBrush brBack = new SolidBrush(BackColor))
            {
                g.FillRectangle(brBack, rcBounds);
            }
            string strTitles = GetTitles();
            if (!String.IsNullOrEmpty(strTitles))
            {
                using (SolidBrush brText = new SolidBrush(ForeColor))
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    RectangleF rcTitle = new RectangleF(rcBounds.Left, rcBounds.Top + c_iMargin, rcBounds.Width, rcBounds.Height);
                    g.DrawString(strTitles, Font, brText, rcTitle, sf);
                }
            }

            int nSubsets, nPoints;
            GetDataSize(out nSubsets, out nPoints);
            if (nSubsets <= 0 || nPoints < 2)
            {
                return;
            }

            Rectangle rcPlot = GetPlotArea(g, rcBounds);
            Func<double, double> fPixelX, fPixelY;
            GetPixelMapping(rcPlot, out fPixelX, out fPixelY);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF[] aPoints = new PointF[nPoints];
            Color[] aoColors = new Color[nSubsets];
            for (int s = 0; s < nSubsets; s++)
            {
                for (int p = 0; p < nPoints; p++)
                {
                    aPoints[p] = new PointF((float)fPixelX(GetX(s, p)), (float)fPixelY(m_PeData.Y[s, p]));
                }
                Color color = aoDefaultColors[s % aoDefaultColors.Length];
                OnPickSubsetColor(s, ref color);
                aoColors[s] = color;
                using (Pen pen = new Pen(color, 1.0f))
                {
                    g.DrawLines(pen, aPoints);
                }
            }

            using (Pen penLine = new Pen(ForeColor, 1.0f))
            using (SolidBrush brText = new SolidBrush(ForeColor))
            {
                g.SetClip(rcPlot);
                for (int i = 0; i < m_PeAnnotation.Line.XAxis.Count; i++)
                {
                    float x = (float)fPixelX(m_PeAnnotation.Line.XAxis[i]);
                    g.DrawLine(penLine, x, rcPlot.Top, x, rcPlot.Bottom);
                }
                for (int i = 0; i < m_PeAnnotation.Line.YAxis.Count; i++)
                {
                    float y = (float)fPixelY(m_PeAnnotation.Line.YAxis[i]);
                    g.DrawLine(penLine, rcPlot.Left, y, rcPlot.Right, y);
                }
                for (int i = 0; i < m_PeAnnotation.Graph.X.Count; i++)
                {
                    PointF pt = new PointF((float)fPixelX(m_PeAnnotation.Graph.X[i]), (float)fPixelY(m_PeAnnotation.Graph.Y[i]));
                    g.DrawRectangle(penLine, pt.X - 3, pt.Y - 3, 6, 6);
                    g.DrawString(m_PeAnnotation.Graph.Text[i] ?? "", Font, brText, pt.X + 5, pt.Y - Font.Height - 2);
                }
                g.ResetClip();
            }

            float fLegendY = rcPlot.Top;
            for (int s = 0; s < nSubsets; s++)
            {
                if (!String.IsNullOrEmpty(m_PeString.SubsetLabels[s]))
                {
                    using (SolidBrush brLabel = new SolidBrush(aoColors[s]))
                    {
                        g.DrawString(m_PeString.SubsetLabels[s], Font, brLabel, rcPlot.Left + 4, fLegendY);
                    }
                    fLegendY += Font.Height;
                }
            }
        }

        /// <summary>
        /// Converts a pixel of the control to the data coordinates the polylines are drawn in.
        /// </summary>
        internal void PixelToGraph(int iPixelX, int iPixelY, out double dX, out double dY)
        {
            double dMinX, dMaxX, dMinY, dMaxY;
            GetRange(out dMinX, out dMaxX, out dMinY, out dMaxY);
            Rectangle rcPlot = GetPlotArea();
            dX = dMinX + (double)(iPixelX - rcPlot.Left) / rcPlot.Width * (dMaxX - dMinX);
            dY = dMinY + (double)(rcPlot.Bottom - iPixelY) / rcPlot.Height * (dMaxY - dMinY);
        }

        /// <summary>
        /// Draws the chart at the asked size and saves it as a PNG file. The file is opened through
        /// System.IO, which takes the callers' Windows paths under Mono; libgdiplus would not.
        /// </summary>
        internal void SavePng(int iWidth, int iHeight, string strPath)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, iWidth), Math.Max(1, iHeight)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    RenderChart(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                using (System.IO.FileStream oStream = System.IO.File.Create(strPath))
                {
                    bmp.Save(oStream, ImageFormat.Png);
                }
            }
        }
    }

    /// <summary>Scientific graph (x/y data).</summary>
    public partial class Pesgo : PEBase
    {
    }

    /// <summary>Graph over point indexes (bars, lines).</summary>
    public partial class Pego : PEBase
    {
    }

    /// <summary>3-D scientific graph (drawn flat by the stand-in).</summary>
    public partial class Pe3do : PEBase
    {
    }

    /// <summary>Pie chart (drawn as polylines by the stand-in).</summary>
    public partial class Pepco : PEBase
    {
    }

    /// <summary>Chart type the popup menus cast to (drawn as polylines by the stand-in).</summary>
    public partial class Pepso : PEBase
    {
    }
}
