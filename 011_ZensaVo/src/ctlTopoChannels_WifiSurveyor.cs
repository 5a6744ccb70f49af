/*
 * Hosts a TopographicChannels_WifiSurveyor chart that fills the user control, and relays its
 * mouse-move, mouse-up, custom-grid-number, graph-hot-spot and zoom-in events to optional public
 * callbacks. The chart is created in InitializeComponent and reached through two read-only
 * properties, TheChart and PeObject, which return the same instance. InitExample1 rebuilds the
 * chart from an InitialProperties object that carries titles and axis labels. SaveToFile writes
 * the chart to PNG at the global PDF chart size.
 */
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaVo
{
    public class ctlTopoChannels_WifiSurveyor : System.Windows.Forms.UserControl
    {
        #region CALLBACKS
        //  MOUSE MOVE
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, EventArgs e);

        public deltype_MouseMove Callback_MouseMove = null;
        /// <summary>
        /// Callbacks are fields, so assigning one replaces the previous handler rather than adding
        /// to it.
        /// </summary>
        public deltype_MouseUp Callback_MouseUp = null;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber = null;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot = null;
        public deltype_PeZoomIn Callback_PeZoomIn = null;
        #endregion CALLBACKS

        private System.ComponentModel.IContainer components = null;
        private ChartsNAN.TopographicChannels_WifiSurveyor m_Chart;

        // Public access to Properties
        public TopographicChannels_WifiSurveyor TheChart
        {
            get { return m_Chart; }
        }

        /// <summary>
        /// Returns the same object as TheChart, giving this control the same PeObject property that
        /// ctlSpectrumTraceIW has.
        /// </summary>
        public TopographicChannels_WifiSurveyor PeObject
        {
            get
            {
                return m_Chart;
            }
        }

        public ctlTopoChannels_WifiSurveyor()
        {
            // The event hooks below need m_Chart, and only InitializeComponent creates it.
            if (!this.DesignMode)
            {
                // Required for Windows.Forms Class Support
                InitializeComponent();
            }

            // Hook up the chart callback events
            TheChart.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            TheChart.PeCustomGridNumber += new Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }


        // Clean everything up
        public void PeDispose()
        {
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            TheChart.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            InitialProperties OurInitialProperties = new InitialProperties();

            OurInitialProperties.PropChartTitle = strTitle;
            OurInitialProperties.PropChartSubtitle = strSubTitle;
            OurInitialProperties.PropXAxisLabel = "Channel";
            OurInitialProperties.PropYAxisLabel = "Signal Strength";

            // Recreate runs after all four properties are set, so the chart is rebuilt once with
            // the full set; no data-point count is given here.
            TheChart.Recreate(OurInitialProperties);
        }

        //  MOUSE MOVE, required for internal and external mouse handling
        private void PEChart_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Does nothing when no owner has assigned a callback.
            if (Callback_MouseMove != null)
            {
                Callback_MouseMove(sender, e);
            }
        }

        private void PEChart_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            {
                Callback_MouseUp(sender, e);
            }
        }

        private void PEChart_PeCustomGridNumber(System.Object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null)
            {
                Callback_PeCustomGridNumber(sender, e);
            }
        }

        private void PEChart_PeGraphHotSpot(System.Object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            {
                Callback_PeGraphHotSpot(sender, e);
            }
        }

        private void PEChart_PeZoomIn(System.Object sender, System.EventArgs e)
        {
            if (Callback_PeZoomIn != null)
            {
                Callback_PeZoomIn(sender, e);
            }
        }



        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose disposes child controls too, which includes m_Chart.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates m_Chart, which the constructor subscribes to right after, so this must run
        /// before those hooks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlTopoChannels_WifiSurveyor));
            this.m_Chart = new ChartsNAN.TopographicChannels_WifiSurveyor();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = DockStyle.Fill;
            this.m_Chart.Location = new Point(0, 0);
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.Size = new Size(600, 400);
            this.m_Chart.TabIndex = 0;
            this.m_Chart.Text = "topographicChannels_WifiSurveyor1";
            // 
            // ctlTopoChannels_WifiSurveyor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlTopoChannels_WifiSurveyor";
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
