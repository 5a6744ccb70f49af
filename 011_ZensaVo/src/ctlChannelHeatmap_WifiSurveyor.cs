/*
 * Hosts a ChannelHeatmap_WifiSurveyor chart that fills a black user control, and passes five of
 * the chart's events out through public delegate fields. The constructor builds the chart in
 * InitializeComponent, which also loads its point labels, subset colors and subset labels from the
 * control's resources. It then hooks each chart event to a private forwarder, so that call has to
 * come first. Callers reach the chart through TheChart, give it titles with InitExample1, export
 * it with SaveToFile and release it with PeDispose.
 */
using System;
using System.Collections;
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
    public class ctlChannelHeatmap_WifiSurveyor : System.Windows.Forms.UserControl
    {
        #region --- delegates ---

        /// <summary>
        /// Each delegate type copies the signature of one chart event, so a method with those
        /// parameters can be stored in the matching Callback_ field.
        /// </summary>
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, EventArgs e);

        #endregion

        #region --- class variables ---

        /// <summary>
        /// These are plain delegate fields, not events: = replaces an earlier handler, += adds
        /// another, and a null field means that event is dropped.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;
        public deltype_MouseUp Callback_MouseUp;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;
        public deltype_PeZoomIn Callback_PeZoomIn;

        private System.ComponentModel.IContainer components = null;
        private ChannelHeatmap_WifiSurveyor m_Chart;

        #endregion

        #region --- localized properties ---

        public ChannelHeatmap_WifiSurveyor TheChart
        {
            get { return m_Chart; }
        }

        #endregion

        #region --- constructor ---

        public ctlChannelHeatmap_WifiSurveyor()
        {
            // This call is required by the Windows.Forms Designer.
            if (DesignMode == false)
            {
                // No site is assigned while a constructor runs, so DesignMode reads false here and
                // InitializeComponent runs; the wiring below depends on the m_Chart it creates.
                InitializeComponent();
            }

            // establish the local event handler
            TheChart.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            // Each forwarder passes the chart as sender, not this user control.
            TheChart.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            TheChart.PeCustomGridNumber += new Pesgo.CustomGridNumberEventHandler(PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Pesgo.GraphHotSpotEventHandler(PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Pesgo.ZoomInEventHandler(PEChart_PeZoomIn);
        }

        #endregion

        #region --- public methods ---

        /// <summary>
        /// Disposes only the inner chart; this control stays in place and TheChart still returns
        /// the disposed chart, so no other method here should run afterwards.
        /// </summary>
        public void PeDispose()
        {
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // The PNG size comes from DataGlobals.PdfChartWidth and PdfChartHeight rather than the
            // control's current size, so every export has the same size.
            TheChart.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            // Demonstrates creation and setting properties of chart

            InitialProperties ip = new InitialProperties();

            // Only title and subtitle are set; every other InitialProperties value keeps what its
            // constructor gave it.
            ip.PropChartTitle = strTitle;
            ip.PropChartSubtitle = strSubTitle;

            TheChart.Recreate(ip);
        }

        #endregion

        #region --- private methods ---

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The null check makes an unassigned callback ignore the event instead of throwing.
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Control.Dispose also disposes the controls in Controls, so m_Chart is released here
            // as well.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChannelHeatmap_WifiSurveyor));
            this.m_Chart = new ChartsNAN.ChannelHeatmap_WifiSurveyor();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.HeatmapSliderScalingFactor = 1F;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
            this.m_Chart.Size = new System.Drawing.Size(600, 400);
            this.m_Chart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
            this.m_Chart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
            this.m_Chart.TabIndex = 0;
            this.m_Chart.Text = "channelHeatmap_WifiSurveyor1";
            // 
            // ctlChannelHeatmap_WifiSurveyor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlChannelHeatmap_WifiSurveyor";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
