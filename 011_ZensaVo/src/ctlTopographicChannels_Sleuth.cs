/*
 * Places a channel-based topographic chart, showing access points and channel lines, in a docked
 * user control. Five chart events are re-raised through public callback fields. InitExample1
 * labels the axes and sets the point count to DataGlobals.FullPointsPerScan before calling
 * Recreate. SaveToFile exports a PNG at the global PDF size. The constructor depends on
 * InitializeComponent having created the chart before it subscribes to the Pesgo events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;

using CalvaTro;
using ChartsNAN;

namespace ZensaVo
{
    public class ctlTopographicChannels_Sleuth : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each field holds the single callback for its event; the host sets it directly, and null
        /// means the event is not forwarded.
        /// </summary>
        public delegate void deltype_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e);
        public deltype_MouseMove Callback_MouseMove = null;

        public delegate void deltype_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp = null;

        public delegate void deltype_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber = null;

        public delegate void deltype_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot = null;

        public delegate void deltype_PeZoomIn(object sender, System.EventArgs e);
        public deltype_PeZoomIn Callback_PeZoomIn = null;

        private ChartsNAN.Sleuth_TopographicChannels2 m_Chart;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Gives hosts the chart itself; it is valid only after the constructor's
        /// InitializeComponent call.
        /// </summary>
        public ChartsNAN.Sleuth_TopographicChannels2 TheChart { get { return (m_Chart); } }

        public ctlTopographicChannels_Sleuth()
        {
            // The subscriptions below read m_Chart through TheChart, so it must already exist when
            // they run.
            InitializeComponent();
            //
            // setup delegates
            // 
            TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            // The handler types are from Pesgo to match this chart's events; changing the chart
            // type could require matching handler types.
            TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        /// <summary>
        /// Releases the chart's resources on request, separately from disposing this control.
        /// </summary>
        public void PeDispose()
        {
            this.TheChart.Dispose();
        }

        /// <summary>
        /// The output size is fixed by DataGlobals and independent of the on-screen layout; the
        /// file name is passed to PngToFile unchanged.
        /// </summary>
        public void SaveToFile(string strPngFilename)
        {
            Size myNewSize = new Size();
            myNewSize.Width = DataGlobals.PdfChartWidth;
            myNewSize.Height = DataGlobals.PdfChartHeight;
            this.TheChart.PeFunction.Image.PngToFile((int)myNewSize.Width, (int)myNewSize.Height, strPngFilename);
        }

        /// <summary>
        /// Although the X axis is labelled Channel, the point count is FullPointsPerScan, the same
        /// as the spectrum control, not the channel count that ctlDifferentialChannels_Sleuth uses.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            ChartsNAN.InitialProperties myInitial = new ChartsNAN.InitialProperties();
            myInitial.PropChartTitle = strTitle;
            myInitial.PropChartSubtitle = strSubTitle;
            myInitial.PropXAxisLabel = "Channel";
            myInitial.PropYAxisLabel = "Signal Strength (dBm)";
            myInitial.PropNDataPoints = DataGlobals.FullPointsPerScan;
            this.TheChart.Recreate(myInitial);
        }

        /// <summary>
        /// The chart is passed on as sender unchanged, so callbacks see the inner chart, not this
        /// user control.
        /// </summary>
        private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.Callback_MouseMove != null) { Callback_MouseMove(sender, e); }
        }

        private void PEChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.Callback_MouseUp != null) { Callback_MouseUp(sender, e); }
        }

        private void PEChart_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e)
        {
            if (this.Callback_PeCustomGridNumber != null) { Callback_PeCustomGridNumber(sender, e); }
        }

        private void PEChart_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e)
        {
            if (this.Callback_PeGraphHotSpot != null) { Callback_PeGraphHotSpot(sender, e); }
        }

        private void PEChart_PeZoomIn(object sender, System.EventArgs e)
        {
            if (this.Callback_PeZoomIn != null) { Callback_PeZoomIn(sender, e); }
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose; base.Dispose handles child controls,
        /// including the chart.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the Y coordinate range to -12 through 255 and loads point labels, subset colours
        /// and subset labels from resources as ArrayLists, with layout suspended until the chart is
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlTopographicChannels_Sleuth));
            this.m_Chart = new ChartsNAN.Sleuth_TopographicChannels2();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.ForeColor = System.Drawing.Color.White;
            this.m_Chart.IsAccessPointsVisible = true;
            this.m_Chart.IsChannelLinesVisible = true;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = ((double)(0));
            this.m_Chart.MaxYCoordinate = ((double)(255));
            this.m_Chart.MinXCoordinate = ((double)(0));
            this.m_Chart.MinYCoordinate = ((double)(-12));
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
            this.m_Chart.Size = new System.Drawing.Size(150, 150);
            this.m_Chart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
            this.m_Chart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
            this.m_Chart.TabIndex = 0;
            this.m_Chart.TabStop = false;
            this.m_Chart.Text = "TopographicChannels";
            // 
            // ctlTopographicChannels_Sleuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlTopographicChannels_Sleuth";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
