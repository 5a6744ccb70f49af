/*
 * Hosts a DifferentialChannels_WifiSurveyor chart that fills a black user control, and passes five
 * chart events on to public delegate fields. The constructor creates the chart and its coordinate
 * limits in InitializeComponent, then subscribes private forwarders that call the matching
 * Callback_ field when one is set. InitExample1 sets titles, axis labels and the number of data
 * points before recreating the chart; SaveToFile exports it as a PNG and PeDispose releases it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials.EventArg;
using Gigasoft.ProEssentials.Enums;


namespace ZensaVo
{
    public class ctlDifferentialChannels_WifiSurveyor : System.Windows.Forms.UserControl
    {
        #region --- delegates ---

        /// <summary>
        /// Each delegate type repeats one chart event's parameter list, so host methods with that
        /// shape fit the matching field.
        /// </summary>
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, EventArgs e);

        #endregion

        #region --- class variables ---

        /// <summary>
        /// Plain delegate fields rather than events; = overwrites the stored handler and null means
        /// the event is dropped.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;
        public deltype_MouseUp Callback_MouseUp;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;
        public deltype_PeZoomIn Callback_PeZoomIn;

        private System.ComponentModel.IContainer components = null;
        private DifferentialChannels_WifiSurveyor m_Chart;

        #endregion

        #region --- localized properties ---

        /// <summary>
        /// Exposes the inner chart so callers can feed data and settings to it directly.
        /// </summary>
        public DifferentialChannels_WifiSurveyor TheChart
        {
            get { return m_Chart; }
        }

        #endregion

        #region --- constructor ---

        public ctlDifferentialChannels_WifiSurveyor()
        {
            // This call is required by the Windows.Forms Designer.
            if (DesignMode == false)
            {
                // DesignMode reads false during construction because no site exists yet, so the
                // chart is always created before the wiring below.
                InitializeComponent();
            }

            // establish the local event handler
            TheChart.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            // These handler types come from Pego, which fixes the signatures of the chart events.
            TheChart.PeCustomGridNumber += new Pego.CustomGridNumberEventHandler(PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Pego.GraphHotSpotEventHandler(PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Pego.ZoomInEventHandler(PEChart_PeZoomIn);
        }

        #endregion

        #region --- public methods ---

        /// <summary>
        /// Releases only the inner chart; afterwards TheChart returns a disposed object, so other
        /// methods here should not be called.
        /// </summary>
        public void PeDispose()
        {
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // Width and height come from DataGlobals.PdfChartWidth and PdfChartHeight, so exported
            // images do not depend on the control's size.
            TheChart.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            // Demonstrates creation and setting properties of chart

            InitialProperties ip = new InitialProperties();

            ip.PropChartTitle = strTitle;
            ip.PropChartSubtitle = strSubTitle;

            ip.PropXAxisLabel = "Channel";
            ip.PropYAxisLabel = "Signal Strength";

            // The data point count comes from IsmBand.COUNT_WIFICHANNELS_24X_5X, matching the X
            // axis labelled by channel.
            ip.PropNDataPoints = IsmBand.COUNT_WIFICHANNELS_24X_5X;

            TheChart.Recreate(ip);
        }

        #endregion

        #region --- private methods ---

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // When no callback is assigned the event is ignored rather than causing a null call.
            if (Callback_MouseMove != null)
                Callback_MouseMove(sender, e);
        }

        private void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
                Callback_MouseUp(sender, e);
        }

        private void PEChart_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null)
                Callback_PeCustomGridNumber(sender, e);
        }

        private void PEChart_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
                Callback_PeGraphHotSpot(sender, e);
        }

        private void PEChart_PeZoomIn(object sender, EventArgs e)
        {
            if (Callback_PeZoomIn != null)
                Callback_PeZoomIn(sender, e);
        }

        #endregion

        #region --- auto-generated ---

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on a Dispose() call, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Control.Dispose also disposes child controls, so m_Chart is released here too.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Chart = new ChartsNAN.DifferentialChannels_WifiSurveyor();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = 0;
            this.m_Chart.MaxYCoordinate = -1;
            this.m_Chart.MinXCoordinate = 0;
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.Size = new System.Drawing.Size(600, 400);
            this.m_Chart.TabIndex = 0;
            this.m_Chart.Text = "differentialChannels_WifiSurveyor1";
            // 
            // ctlDifferentialChannels_WifiSurveyor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlDifferentialChannels_WifiSurveyor";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
