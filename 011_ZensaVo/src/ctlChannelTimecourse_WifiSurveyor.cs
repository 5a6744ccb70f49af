/*
 * Hosts a ChannelTimecourse_WifiSurveyor chart that fills a black user control, and forwards five
 * of its events to public Callback_ delegate fields. Unlike a DesignMode check, the constructor
 * tests LicenseManager.UsageMode, so at design time it builds no chart and wires no events,
 * leaving TheChart null there. At run time InitializeComponent creates the chart and sets its
 * coordinate limits, after which the forwarders are subscribed. InitExample1 sets titles, axis
 * labels and the subset count, SaveToFile writes a PNG and PeDispose releases the chart.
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
    public class ctlChannelTimecourse_WifiSurveyor : System.Windows.Forms.UserControl
    {
        #region --- delegates ---

        /// <summary>
        /// Each delegate type matches the signature of the chart event it forwards.
        /// </summary>
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, EventArgs e);

        #endregion

        #region --- class variables ---

        /// <summary>
        /// Plain delegate fields: = replaces the stored handler and null turns that event off.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;
        public deltype_MouseUp Callback_MouseUp;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;
        public deltype_PeZoomIn Callback_PeZoomIn;

        private System.ComponentModel.IContainer components = null;
        private ChannelTimecourse_WifiSurveyor m_Chart;

        #endregion

        #region --- localized properties ---

        /// <summary>
        /// Gives callers the inner chart itself; it is null when the control was built at design
        /// time.
        /// </summary>
        public ChannelTimecourse_WifiSurveyor TheChart
        {
            get { return m_Chart; }
        }

        #endregion

        #region --- constructor ---

        public ctlChannelTimecourse_WifiSurveyor()
        {
            // This call is required by the Windows.Forms Designer.
            bool bIamInDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
            // LicenseManager.UsageMode already reports design time inside a constructor, where
            // DesignMode would still be false.
            if (bIamInDesignMode == false)
            {
                InitializeComponent();
            }

            // establish the local event handler
            if (bIamInDesignMode == false)
            {
                // Wiring is skipped at design time too, since m_Chart is not created then and
                // subscribing would throw.
                TheChart.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
                TheChart.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
                // The handler types here come from Pego, which sets the signatures of these chart
                // events.
                TheChart.PeCustomGridNumber += new Pego.CustomGridNumberEventHandler(PEChart_PeCustomGridNumber);
                TheChart.PeGraphHotSpot += new Pego.GraphHotSpotEventHandler(PEChart_PeGraphHotSpot);
                TheChart.PeZoomIn += new Pego.ZoomInEventHandler(PEChart_PeZoomIn);
            }
        }

        #endregion

        #region --- public methods ---

        /// <summary>
        /// Only the inner chart is disposed; this control remains and TheChart still returns the
        /// disposed chart.
        /// </summary>
        public void PeDispose()
        {
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // The image is written at DataGlobals.PdfChartWidth by PdfChartHeight, whatever size
            // the control has on screen.
            TheChart.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            // Demonstrates creation and setting properties of chart

            InitialProperties ip = new InitialProperties();

            ip.PropChartTitle = strTitle;
            ip.PropChartSubtitle = strSubTitle;

            ip.PropXAxisLabel = "Real-Time (Hour:Min:Sec)";
            ip.PropYAxisLabel = "Signal Strength";

            // The number of subsets comes from IsmBand.COUNT_WIFICHANNELS_24X_5X, so the chart's
            // subset count follows that constant.
            ip.PropNSubsets = IsmBand.COUNT_WIFICHANNELS_24X_5X;

            // All properties are gathered in ip first and handed to Recreate in one call.
            TheChart.Recreate(ip);
        }

        #endregion

        #region --- private methods ---

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The null check lets the event pass unhandled when no callback is assigned.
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
            // Managed components are released only when disposing is true, meaning a Dispose()
            // call rather than a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Control.Dispose also disposes child controls, so m_Chart goes with it.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Chart = new ChannelTimecourse_WifiSurveyor();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = 0;
            this.m_Chart.MaxYCoordinate = 100;
            this.m_Chart.MinXCoordinate = 0;
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.Size = new System.Drawing.Size(600, 400);
            this.m_Chart.TabIndex = 0;
            this.m_Chart.Text = "channelTimecourse_WifiSurveyor1";
            // 
            // ctlChannelTimecourse_WifiSurveyor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlChannelTimecourse_WifiSurveyor";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
