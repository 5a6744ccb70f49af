/*
 * Hosts a ProEssentials scientific graph (Pesgo) that fills the control and wraps it in an
 * RFXCompareTraces chart object set up for two overlaid traces. Call order matters:
 * InitFullSpectrum creates TheChart and sets its labels, Y range and colours, and CreateChart then
 * asks that object to build the chart. Mouse, grid-number, hotspot and zoom events raised by the
 * Pesgo are handed on to optional public callback fields. SaveToFile and PeDispose work directly
 * on the Pesgo.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaVo
{
    public partial class ctlCompareTracesRFX : UserControl
    {
        /// <summary>
        /// Stays null until InitFullSpectrum runs, so CreateChart and any use of TheChart before
        /// that throw a NullReferenceException.
        /// </summary>
        private ChartsNAN.RFXCompareTraces m_Chart = null;
        public ChartsNAN.RFXCompareTraces TheChart { get { return m_Chart; } set { m_Chart = value; } }
        /// <summary>
        /// Read-only access to the designer-created Pesgo, which is the object every
        /// RFXCompareTraces built here is given.
        /// </summary>
        public Gigasoft.ProEssentials.Pesgo PeObject { get { return m_pesgo; } }


        /// <summary>
        /// The default is NONE. This file only stores and returns the value and never reads it.
        /// </summary>
        public ChartsNAN.SpectrumType OurSpectrumType { get { return m_eSpectrumType; } set { m_eSpectrumType = value; } }
        private ChartsNAN.SpectrumType m_eSpectrumType = ChartsNAN.SpectrumType.NONE;


        public ctlCompareTracesRFX()
        {
            InitializeComponent();

            // Wire event handler after control has been created.
            this.PeObject.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            this.PeObject.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            // Only the handlers are attached here. Whether anything reaches the caller depends on
            // the Callback_ fields assigned later.
            PeObject.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        /// <summary>
        /// Perform cleanup and internal destruction of objects.
        /// </summary>
        public void PeDispose()
        {
            // Disposes only the Pesgo; m_Chart still points to a wrapper around the disposed
            // graph, so no chart call should follow.
            this.PeObject.Dispose();
        }

        /// <summary>
        /// Save the chart to a *.png file.
        /// Supported formats: EMF, WMF, BMP, GIF, JPEG, PNG, 
        /// TIFF, Binary, TEXT, HTML, EPS, PostScript, PCL5, JPEG2000
        /// </summary>
        public void SaveToFile(string strPngFilename)
        {
            // Save to PNG format.
            this.PeObject.PeFunction.Image.PngToFile(CalvaTro.DataGlobals.PdfChartWidth, CalvaTro.DataGlobals.PdfChartHeight, strPngFilename);
        }

        // Recreate certain charts.
        public void CreateChart()
        {
            // Applies whatever TheChart holds at this moment, so property changes made after
            // InitFullSpectrum take effect only through this call.
            this.TheChart.CreateChart();
        }

        // Perform some sample startup initializations and create the user interface.
        public void InitFullSpectrum(string strTitle, string strSubTitle)
        {
            // Create the chart.
            this.TheChart = new ChartsNAN.RFXCompareTraces(PeObject, strTitle, strSubTitle);

            // Subset colours for the two traces, one entry for each subset.
            System.Collections.ArrayList colors = new System.Collections.ArrayList();
            colors.Clear();
            System.Collections.ArrayList plabels = new System.Collections.ArrayList();
            plabels.Clear();

            // Set values that are specific to the chart.
            TheChart.YAxisLabel = "Signal Strength (dBm)";
            TheChart.XAxisLabel = "Frequency";

            // Set the number of subsets.
            TheChart.NSubsets = 2;

            // Set the Y axis range.
            TheChart.MaxYCoordinate = -30;   // -30 dBm
            // The fixed Y range spans 88 dB, from -118 dBm at the bottom to -30 dBm at the top.
            TheChart.MinYCoordinate = -118;  // -118 dBm

            // Set subset names.
            plabels.Add("Trace #1");
            plabels.Add("Trace #2");

            // Two labels match NSubsets = 2. If the subset count changes, the label and colour
            // lists need the same number of entries.
            TheChart.SubsetLabels = plabels;

            // Set subset colors.
            colors.Add(Color.FromArgb(23, 255, 12));
            colors.Add(Color.FromArgb(255, 255, 0));

            // This method does not call TheChart.CreateChart. The settings take effect when this
            // control's CreateChart is called.
            TheChart.SubsetColors = colors;
        }

        // Create some custom events that the user has hooked onto.

        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        /// <summary>
        /// A plain public delegate field, not an event: assigning with = replaces any earlier
        /// subscriber, and leaving it null means mouse moves are ignored.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;
        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (Callback_MouseMove != null)
            {
                // The sender passed on is the Pesgo that raised the event, not this user control.
                Callback_MouseMove(sender, e);
            }
        }

        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp;
        private void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            {
                Callback_MouseUp(sender, e);
            }
        }

        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;
        private void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null)
            {
                Callback_PeCustomGridNumber(sender, e);
            }
        }
      
        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;
        private void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            {
                Callback_PeGraphHotSpot(sender, e);
            }
        }

        public delegate void deltype_PeZoomIn(object sender, EventArgs e);
        public deltype_PeZoomIn Callback_PeZoomIn;
        private void PEChart_PeZoomIn(object sender, EventArgs e)
        {
            if (Callback_PeZoomIn != null)
            {
                // The zoom event is passed on with only a plain EventArgs; the caller must read
                // the new zoom extents from the chart itself.
                Callback_PeZoomIn(sender, e);
            }
        }
    }
}
