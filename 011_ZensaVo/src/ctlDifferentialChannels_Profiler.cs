/*
 * Hosts a ChannelProfiler_DifferentialChannels2 chart, created by the designer to fill the
 * control, and exposes it through the read-only TheChart. InitExample1 fills an InitialProperties
 * set and passes it to the chart's Recreate. The chart's mouse, grid-number, hotspot and zoom
 * events are forwarded to optional public callback fields. SaveToFile writes a PNG at the size
 * held in CalvaTro.DataGlobals.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaVo
{
    public partial class ctlDifferentialChannels_Profiler : UserControl
    {
        public ctlDifferentialChannels_Profiler()
        {
            // During construction the control has no Site yet, so DesignMode reads false and
            // InitializeComponent runs. The event wiring below needs the m_Chart it creates.
            if (!DesignMode)
            {
                InitializeComponent();
            }

            // Wire event handler after control has been created.
            this.TheChart.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            this.TheChart.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            this.TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pego.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            this.TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pego.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            // The event handler types come from Pego, so the chart type raises the same events as
            // the bar-chart control's Pego.
            this.TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pego.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        // Provide a custom property to access the chart on this user control.
        public ChartsNAN.ChannelProfiler_DifferentialChannels2 TheChart
        {
            get
            {
                // There is no setter; the chart instance is fixed for the life of the control.
                return this.m_Chart;
            }
        }

        /// <summary>
        /// Perform cleanup and internal destruction of objects.
        /// </summary>
        public void PeDispose()
        {
            // Disposes the chart control; later use of TheChart, including SaveToFile, operates on
            // a disposed object.
            this.TheChart.Dispose();
        }

        /// <summary>
        /// Save the chart to a *.png file.
        /// Supported formats: EMF, WMF, BMP, GIF, JPEG, PNG, 
        /// TIFF, Binary, TEXT, HTML, EPS, PostScript, PCL5, JPEG2000
        /// </summary>
        public void SaveToFile(string strPngFilename)
        {
            // Save to PNG format.
            this.TheChart.PeFunction.Image.PngToFile(CalvaTro.DataGlobals.PdfChartWidth, CalvaTro.DataGlobals.PdfChartHeight, strPngFilename);
        }

        // Perform some sample startup initializations and create the user interface.
        public void InitExample1(string strTitle, string strSubTitle)
        {
            ChartsNAN.InitialProperties initialProperties = new ChartsNAN.InitialProperties();
            // Set chart specific properties
            initialProperties.PropChartTitle = strTitle;
            initialProperties.PropChartSubtitle = strSubTitle;
            initialProperties.PropXAxisLabel = "Channel";
            initialProperties.PropYAxisLabel = "% Available Throughput";
            // The Y axis is fixed to 0–100 to suit a percentage scale.
            initialProperties.PropMinYCoordinate = 0;
            initialProperties.PropMaxYCoordinate = 100;
            // There is one data point for each supported channel, as counted by the IsmBand
            // singleton when this runs; if that count changes later, InitExample1 must run again.
            initialProperties.PropNDataPoints = CalvaTro.IsmBand.Instance.GetCountSupportedChannels();

            // Every chart setting goes through Recreate in one call instead of through separate
            // property setters.
            this.TheChart.Recreate(initialProperties);
        }

        // Create some custom events that the user has hooked onto.

        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        /// <summary>
        /// A public delegate field: assigning with = replaces the previous handler, and a null
        /// field means the event is dropped.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;
        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (Callback_MouseMove != null)
            {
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
                // The sender and the ProEssentials event args reach the callback unchanged, so any
                // change the callback makes to e is returned to the chart.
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
                // Raised after the user zooms; the callback receives only a plain EventArgs and
                // must query TheChart for the new range.
                Callback_PeZoomIn(sender, e);
            }
        }
    }
}
