/*
 * Hosts a ChannelSpectrogram_WifiSurveyor chart that fills a black user control, and relays its
 * mouse move, mouse up, custom grid number, hot spot and zoom-in events to whichever Callback_
 * delegates the host has set. The constructor first builds the chart in InitializeComponent and
 * only then subscribes the forwarders, because subscribing needs m_Chart to exist. InitExample1
 * gives the chart a title and names for three axes, SaveToFile writes it as a PNG and PeDispose
 * releases it.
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
    public class ctlChannelSpectrogram_WifiSurveyor : System.Windows.Forms.UserControl
    {
        #region --- delegates ---

        /// <summary>
        /// One delegate type per forwarded event, each with that event's parameter list.
        /// </summary>
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, EventArgs e);

        #endregion

        #region --- class variables ---

        /// <summary>
        /// Assigning a field with = replaces any handler already stored; leaving it null drops that
        /// event.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;
        public deltype_MouseUp Callback_MouseUp;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;
        public deltype_PeZoomIn Callback_PeZoomIn;

        private System.ComponentModel.IContainer components = null;
        private ChannelSpectrogram_WifiSurveyor m_Chart;

        #endregion

        #region --- localized properties ---

        /// <summary>
        /// Returns the inner chart itself, so callers load data and change settings directly on it.
        /// </summary>
        public ChannelSpectrogram_WifiSurveyor TheChart
        {
            get { return m_Chart; }
        }

        #endregion

        #region --- constructor ---

        public ctlChannelSpectrogram_WifiSurveyor()
        {
            // This call is required by the Windows.Forms Designer.
            if (DesignMode == false)
            {
                // DesignMode is still false inside a constructor because no site is set yet, so
                // this call runs and TheChart is usable below.
                InitializeComponent();
            }

            // establish the local event handler
            TheChart.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            // The grid-number handler type comes from Pe3do; the next two lines subscribe by
            // method group conversion to each event's delegate type.
            TheChart.PeCustomGridNumber += new Pe3do.CustomGridNumberEventHandler(PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += PEChart_PeGraphHotSpot;
            TheChart.PeZoomIn += PEChart_PeZoomIn;
        }

        #endregion

        #region --- public methods ---

        /// <summary>
        /// Releases the inner chart but not this control; TheChart keeps returning the disposed
        /// object.
        /// </summary>
        public void PeDispose()
        {
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // Export size is fixed by DataGlobals.PdfChartWidth and PdfChartHeight, independent of
            // how large the control is on screen.
            TheChart.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            // Demonstrates creation and setting properties of chart

            InitialProperties ip = new InitialProperties();

            ip.PropChartTitle = strTitle;
            ip.PropChartSubtitle = strSubTitle;

            // Besides X and Y, a Z axis label is set for this chart.
            ip.PropXAxisLabel = "Sweep";
            ip.PropYAxisLabel = "Signal Strength";
            ip.PropZAxisLabel = "Channel";

            TheChart.Recreate(ip);
        }

        #endregion

        #region --- private methods ---

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // With no callback assigned the event is simply ignored.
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
            // Managed components are released only when disposing is true, that is on a Dispose()
            // call rather than from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Control.Dispose also disposes child controls, which includes m_Chart.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChannelSpectrogram_WifiSurveyor));
            this.m_Chart = new ChartsNAN.ChannelSpectrogram_WifiSurveyor();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.Size = new System.Drawing.Size(600, 400);
            this.m_Chart.TabIndex = 0;
            this.m_Chart.Text = "channelSpectrogram_WifiSurveyor1";
            // 
            // ctlChannelSpectrogram_WifiSurveyor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlChannelSpectrogram_WifiSurveyor";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
