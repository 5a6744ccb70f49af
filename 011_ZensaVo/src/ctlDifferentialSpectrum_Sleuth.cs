/*
 * Embeds a frequency spectrum chart, with channel lines shown, in a user control that docks it to
 * fill the control. Five chart events are relayed to public callback fields when a host sets them.
 * InitExample1 sizes the chart to DataGlobals.FullPointsPerScan points, one per point of a full
 * scan, and SaveToFile writes a PNG at the global PDF size. The handler types come from the Pesgo
 * namespace, so the chart type must expose those events.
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
    public class ctlDifferentialSpectrum_Sleuth : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Every delegate here copies the signature of one chart event; its field is null by
        /// default, which the forwarders treat as having no listener.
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

        private ChartsNAN.Sleuth_DifferentialSpectrum2 m_Chart;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Exposes the chart created in InitializeComponent; before that runs, the property yields
        /// null.
        /// </summary>
        public ChartsNAN.Sleuth_DifferentialSpectrum2 TheChart { get { return (m_Chart); } }

        public ctlDifferentialSpectrum_Sleuth()
        {
            // The chart has to exist before the event hookup below; reversing the order would fail
            // on a null chart.
            InitializeComponent();
            //
            // setup delegates
            // 
            TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            // These handler types come from the Pesgo namespace rather than Pego, matching the
            // chart type used here; a Pego handler type would not compile against these events.
            TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        /// <summary>
        /// Disposes the chart directly while this control stays usable as a container.
        /// </summary>
        public void PeDispose()
        {
            this.TheChart.Dispose();
        }

        /// <summary>
        /// Width and height are read from DataGlobals at call time, so changes to those globals
        /// affect later saves.
        /// </summary>
        public void SaveToFile(string strPngFilename)
        {
            Size myNewSize = new Size();
            myNewSize.Width = DataGlobals.PdfChartWidth;
            myNewSize.Height = DataGlobals.PdfChartHeight;
            this.TheChart.PeFunction.Image.PngToFile((int)myNewSize.Width, (int)myNewSize.Height, strPngFilename);
        }

        /// <summary>
        /// Sets the point count to DataGlobals.FullPointsPerScan, so the chart holds as many points
        /// as one full scan; the labels are fixed text and only the titles come from the caller.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            ChartsNAN.InitialProperties myInitial = new ChartsNAN.InitialProperties();
            myInitial.PropChartTitle = strTitle;
            myInitial.PropChartSubtitle = strSubTitle;
            myInitial.PropXAxisLabel = "Frequency";
            myInitial.PropYAxisLabel = "Signal Strength (dBm)";
            myInitial.PropNDataPoints = DataGlobals.FullPointsPerScan;
            this.TheChart.Recreate(myInitial);
        }

        /// <summary>
        /// Invokes the host's callback only when one is assigned; otherwise the event has no effect
        /// here.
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
        /// base.Dispose(true) also disposes the chart, because the chart is in Controls; components
        /// is touched only when disposing.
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
        /// PointLabels, SubsetColors and SubsetLabels are loaded as ArrayLists from this control's
        /// resource file, so the resources must hold objects of that type under those keys, or the
        /// casts throw.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlDifferentialSpectrum_Sleuth));
            this.m_Chart = new ChartsNAN.Sleuth_DifferentialSpectrum2();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.ForeColor = System.Drawing.Color.White;
            this.m_Chart.IsChannelLinesVisible = true;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = ((double)(0));
            this.m_Chart.MaxYCoordinate = ((double)(0));
            this.m_Chart.MinXCoordinate = ((double)(0));
            this.m_Chart.MinYCoordinate = ((double)(0));
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
            this.m_Chart.Size = new System.Drawing.Size(150, 150);
            this.m_Chart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
            this.m_Chart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
            this.m_Chart.TabIndex = 0;
            this.m_Chart.TabStop = false;
            this.m_Chart.Text = "DifferentialSpectrum";
            // 
            // ctlDifferentialSpectrum_Sleuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlDifferentialSpectrum_Sleuth";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
