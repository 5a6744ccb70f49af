// Stand-in for Gigasoft.ProEssentials property groups (PeFunction, PeAnnotation, PeUserInterface,
// PeSpecial, PeData, PeString) and the Enums, EventArg, Structs and Properties namespaces the
// project names. Plain: the groups keep what is set on them. Written from the callers.
// The classes are partial: stubs/ProEssentials/ChartMembers.cs adds what the chart classes set.
using System;
using System.Drawing;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.Properties;
using Gigasoft.ProEssentials.Structs;

namespace Gigasoft.ProEssentials
{
    /// <summary>
    /// PeFunction: what every chart can do.
    /// </summary>
    public partial class FunctionItems
    {
        protected readonly PEBase m_Owner;
        private ImageItems m_Image;

        public FunctionItems(PEBase owner)
        {
            m_Owner = owner;
            m_Image = new ImageItems(owner);
        }

        public ImageItems Image { get { return m_Image; } }

        /// <summary>
        /// Takes up what was set since the last call: the stand-in repaints.
        /// </summary>
        public void Reinitialize()
        {
            m_Owner.Invalidate();
        }

        /// <summary>
        /// The hot spot the last click hit (the stand-in's only hot spots are plotted points).
        /// </summary>
        public HotSpotData GetHotSpotData()
        {
            return m_Owner.LastHotSpot;
        }

        /// <summary>
        /// The stand-in draws no tables: it repaints what it draws.
        /// </summary>
        public void DrawTable(int iTable)
        {
            m_Owner.Invalidate();
        }
    }

    /// <summary>
    /// PeFunction of the graphs: adds the pixel/graph conversions.
    /// </summary>
    public partial class GraphFunctionItems : FunctionItems
    {
        public GraphFunctionItems(PEBase owner) : base(owner)
        {
        }

        /// <summary>
        /// Graph coordinates of the last mouse position.
        /// </summary>
        public GraphLoc GetGraphLoc()
        {
            Point pt = m_Owner.PeUserInterface.Cursor.LastMouseMove;
            GraphLoc gl = new GraphLoc();
            m_Owner.PixelToGraph(pt.X, pt.Y, out gl.X, out gl.Y);
            return gl;
        }

        /// <summary>
        /// Converts the pixel (iX, iY) to graph coordinates (dX, dY). The stand-in has one pair of
        /// axes, so iAxis is left as it is; the callers pass false for the three options and the
        /// stand-in has no other conversions.
        /// </summary>
        public void ConvPixelToGraph(ref int iAxis, ref int iX, ref int iY, ref double dX, ref double dY, bool bOption1, bool bOption2, bool bOption3)
        {
            m_Owner.PixelToGraph(iX, iY, out dX, out dY);
        }
    }

    /// <summary>
    /// PeFunction.Image: exports the chart's picture.
    /// </summary>
    public partial class ImageItems
    {
        private readonly PEBase m_Owner;

        public ImageItems(PEBase owner)
        {
            m_Owner = owner;
        }

        /// <summary>
        /// Saves the chart drawn at iWidth x iHeight pixels as a PNG file.
        /// </summary>
        public void PngToFile(int iWidth, int iHeight, string strPath)
        {
            m_Owner.SavePng(iWidth, iHeight, strPath);
        }
    }

    /// <summary>
    /// PeAnnotation: the stand-in keeps the table annotation's cells (it draws none).
    /// </summary>
    public partial class AnnotationItems
    {
        private TableAnnotationItems m_Table = new TableAnnotationItems();

        public TableAnnotationItems Table { get { return m_Table; } }
    }

    /// <summary>
    /// PeAnnotation.Table: the working table and its cells, [row, column].
    /// </summary>
    public partial class TableAnnotationItems
    {
        private PeArray2D<Color> m_Color = new PeArray2D<Color>();
        private PeArray2D<string> m_Text = new PeArray2D<string>();

        public int Working { get; set; }
        public PeArray2D<Color> Color { get { return m_Color; } }
        public PeArray2D<string> Text { get { return m_Text; } }
    }

    /// <summary>
    /// PeUserInterface.
    /// </summary>
    public partial class UserInterfaceItems
    {
        private CursorUIItems m_Cursor = new CursorUIItems();

        public CursorUIItems Cursor { get { return m_Cursor; } }
    }

    /// <summary>
    /// PeUserInterface.Cursor: where the mouse last moved over the chart, in pixels.
    /// </summary>
    public partial class CursorUIItems
    {
        public Point LastMouseMove { get; set; }
    }

    /// <summary>
    /// PeSpecial: HObject is the chart's own object number (unique per chart).
    /// </summary>
    public partial class SpecialItems
    {
        private readonly int m_iHObject;

        public SpecialItems(int iHObject)
        {
            m_iHObject = iHObject;
        }

        public int HObject { get { return m_iHObject; } }
    }

    /// <summary>
    /// PeData: sizes and values, X[subset, point] and Y[subset, point].
    /// </summary>
    public partial class DataItems
    {
        private PeArray2D<double> m_X = new PeArray2D<double>();
        private PeArray2D<double> m_Y = new PeArray2D<double>();

        public int Subsets { get; set; }
        public int Points { get; set; }
        public PeArray2D<double> X { get { return m_X; } }
        public PeArray2D<double> Y { get { return m_Y; } }
    }

    /// <summary>
    /// PeString: the chart's texts; the main title is painted.
    /// </summary>
    public partial class StringItems
    {
        public string MainTitle { get; set; }
    }
}

namespace Gigasoft.ProEssentials.Properties
{
    /// <summary>
    /// A two-index value list of a property group (X[s, p], Table.Text[r, c], ...): reading
    /// outside what was set gives the default value, setting grows it.
    /// </summary>
    public partial class PeArray2D<T>
    {
        private T[,] m_aValues = new T[0, 0];
        private int m_iCount0;
        private int m_iCount1;

        /// <summary>One more than the highest first index set.</summary>
        public int Count0 { get { lock (this) { return m_iCount0; } } }

        /// <summary>One more than the highest second index set.</summary>
        public int Count1 { get { lock (this) { return m_iCount1; } } }

        public T this[int i0, int i1]
        {
            get
            {
                lock (this)
                {
                    if (i0 < 0 || i1 < 0 || i0 >= m_iCount0 || i1 >= m_iCount1)
                    {
                        return default(T);
                    }
                    return m_aValues[i0, i1];
                }
            }
            set
            {
                if (i0 < 0 || i1 < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                lock (this)
                {
                    if (i0 >= m_aValues.GetLength(0) || i1 >= m_aValues.GetLength(1))
                    {
                        T[,] aNew = new T[Math.Max(i0 + 1, m_aValues.GetLength(0) * 2), Math.Max(i1 + 1, m_aValues.GetLength(1) * 2)];
                        for (int a = 0; a < m_iCount0; a++)
                        {
                            for (int b = 0; b < m_iCount1; b++)
                            {
                                aNew[a, b] = m_aValues[a, b];
                            }
                        }
                        m_aValues = aNew;
                    }
                    m_aValues[i0, i1] = value;
                    m_iCount0 = Math.Max(m_iCount0, i0 + 1);
                    m_iCount1 = Math.Max(m_iCount1, i1 + 1);
                }
            }
        }

        /// <summary>
        /// Forgets every value.
        /// </summary>
        public void Clear()
        {
            lock (this)
            {
                m_aValues = new T[0, 0];
                m_iCount0 = 0;
                m_iCount1 = 0;
            }
        }
    }
}

namespace Gigasoft.ProEssentials.Enums
{
    public enum HotSpotType
    {
        None,
        DataPoint
    }

    /// <summary>
    /// Axis numbers as CustomGridNumberEventArgs.AxisType gives them (0 is the Y axis, 2 the X axis).
    /// </summary>
    public enum Axis
    {
        Y = 0,
        X = 2,
        Z = 3
    }
}

namespace Gigasoft.ProEssentials.EventArg
{
    /// <summary>
    /// Asks the handler for the text of one grid number: NumberString starts as the chart's own text.
    /// </summary>
    public class CustomGridNumberEventArgs : EventArgs
    {
        public CustomGridNumberEventArgs(int iAxisType, double dNumberValue, string strNumberString)
        {
            AxisType = iAxisType;
            NumberValue = dNumberValue;
            NumberString = strNumberString;
        }

        public int AxisType { get; private set; }
        public double NumberValue { get; private set; }
        public string NumberString { get; set; }
    }

    public class GraphHotSpotEventArgs : EventArgs
    {
    }
}

namespace Gigasoft.ProEssentials.Structs
{
    public struct GraphLoc
    {
        public double X;
        public double Y;
    }

    public struct HotSpotData
    {
        public HotSpotType Type;
    }
}
