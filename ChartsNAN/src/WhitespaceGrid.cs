using System;
using System.Collections;
using CalvaTro;
using GridCtrl;

namespace ChartsNAN
{
    /// <summary>
    /// Fills the white-space grid (columns: start, end and span in MHz) from WhiteSpaceRegion items.
    /// </summary>
    public static class WhitespaceGrid
    {
        private static readonly string[] m_astrColumns = { "White Spaces: Start Frequency (MHz)", "End Frequency (MHz)", "Span (MHz)" };

        /// <summary>
        /// Empties the grid; a grid without columns (not made by a designer) gets the three.
        /// </summary>
        public static void Init(ref GlacialList gl)
        {
            if (gl.Columns.Count == 0)
            {
                foreach (string strColumn in m_astrColumns)
                {
                    GLColumn col = new GLColumn();
                    col.Text = strColumn;
                    col.Width = 150;
                    gl.Columns.Add(col);
                }
            }
            gl.Items.Clear();
            gl.Refresh();
        }

        /// <summary>
        /// One line per region, as the white-space report prints them: a zero or inverted span
        /// shows as 0.001 MHz.
        /// </summary>
        public static void UpdateGridWhiteSpaces(GlacialList gl, ArrayList aoWhiteSpaceRegions)
        {
            gl.Items.Clear();
            if (aoWhiteSpaceRegions != null)
            {
                foreach (WhiteSpaceRegion ws in aoWhiteSpaceRegions)
                {
                    decimal decSpanMhz = Convert.ToDecimal(ws.EndFreqHz - ws.StartFreqHz) / 1000000m;
                    if (decSpanMhz <= 0)
                    {
                        decSpanMhz = 0.001m;
                    }
                    GLItem item = new GLItem();
                    item.SubItems[0].Text = String.Format("{0:0.000}", Convert.ToDecimal(ws.StartFreqHz) / 1000000m);
                    item.SubItems[1].Text = String.Format("{0:0.000}", Convert.ToDecimal(ws.EndFreqHz) / 1000000m);
                    item.SubItems[2].Text = String.Format("{0:0.000}", decSpanMhz);
                    gl.Items.Add(item);
                }
            }
            gl.Refresh();
        }
    }
}
