/*
 * Wraps a timecourse chart in a user control that fills its area and re-raises five of the chart's
 * events through public callback fields. It can also rebuild the chart with titles and fixed axis
 * labels, or save it as a PNG. InitializeComponent must create the chart before the constructor
 * subscribes to its events, and InitExample1 then configures it through Recreate.
 */
using System;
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
    public class ctlCollectiveRfSingleTimecourse_Sleuth : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each delegate type matches the signature of the chart event it forwards, and its field
        /// stays null until a host assigns a target.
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

        private ChartsNAN.Sleuth_CollectiveRfSingleTimecourse2 m_Chart;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Read-only access to the embedded chart; it returns null until InitializeComponent has
        /// run inside the constructor.
        /// </summary>
        public ChartsNAN.Sleuth_CollectiveRfSingleTimecourse2 TheChart { get { return (m_Chart); } }

        public ctlCollectiveRfSingleTimecourse_Sleuth()
        {
            // This call must come first: TheChart returns m_Chart, which InitializeComponent
            // creates, so subscribing before it would throw a NullReferenceException.
            InitializeComponent();
            //
            // setup delegates
            // 
            TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pego.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pego.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pego.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        /// <summary>
        /// Disposes only the chart and leaves this control alive, so TheChart then returns a
        /// disposed object.
        /// </summary>
        public void PeDispose()
        {
            this.TheChart.Dispose();
        }

        /// <summary>
        /// The image is rendered at DataGlobals.PdfChartWidth by PdfChartHeight, not at the
        /// control's current size, so a small window still yields a full-size image.
        /// </summary>
        public void SaveToFile(string strPngFilename)
        {
            Size myNewSize = new Size();
            myNewSize.Width = DataGlobals.PdfChartWidth;
            myNewSize.Height = DataGlobals.PdfChartHeight;
            this.TheChart.PeFunction.Image.PngToFile((int)myNewSize.Width, (int)myNewSize.Height, strPngFilename);
        }

        /// <summary>
        /// Builds a fresh InitialProperties and hands it to Recreate. No point count is set, so
        /// Recreate gets whatever count InitialProperties starts with.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            ChartsNAN.InitialProperties myInitial = new ChartsNAN.InitialProperties();
            myInitial.PropChartTitle = strTitle;
            myInitial.PropChartSubtitle = strSubTitle;
            myInitial.PropXAxisLabel = "Real-Time (Hour:Min:Sec)";
            myInitial.PropYAxisLabel = "Signal Strength (dBm)";
            this.TheChart.Recreate(myInitial);
        }

        /// <summary>
        /// The null check lets the chart raise events before any host has assigned a callback; the
        /// other forwarders follow the same pattern.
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
        /// base.Dispose also disposes child controls, including the chart; components is disposed
        /// only on the explicit path, never from a finalizer.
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
        /// Because the chart is docked to fill, the 150 by 150 size is only a starting value that
        /// the parent's size replaces.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlCollectiveRfSingleTimecourse_Sleuth));
            this.m_Chart = new ChartsNAN.Sleuth_CollectiveRfSingleTimecourse2();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.ForeColor = System.Drawing.Color.White;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = ((double)(0));
            this.m_Chart.MaxYCoordinate = ((double)(-1));
            this.m_Chart.MinXCoordinate = ((double)(0));
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.Size = new System.Drawing.Size(150, 150);
            this.m_Chart.TabIndex = 0;
            this.m_Chart.TabStop = false;
            this.m_Chart.Text = "CollectiveRfSingleTimecourse";
            // 
            // ctlCollectiveRfSingleTimecourse_Sleuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlCollectiveRfSingleTimecourse_Sleuth";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
