/*
 * Wraps one topographic spectrum chart in a user control and passes the chart's mouse, zoom,
 * hot-spot and custom grid-number events out through public delegate fields. The constructor must
 * build the chart first, through InitializeComponent, and only then subscribe to its events. Each
 * private handler forwards its event only when the matching delegate has been assigned.
 * InitExample1 rebuilds the chart with titles, axis labels and a point count, and SaveToFile
 * exports it as a PNG.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;

namespace ZensaVo
{
    public class ctlTopographicSpectrum_Sleuth : UserControl
    {
        #region Callback_PeGraphHotSpot

        public delegate void deltype_PeGraphHotSpot(
            object sender,
            Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);

        /// <summary>
        /// These callbacks are plain delegate fields, not events, so assigning one with = replaces
        /// any handler already set. Leaving one null means that chart event is dropped.
        /// </summary>
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;

        #endregion

        #region Callback_PeCustomGridNumber

        public delegate void deltype_PeCustomGridNumber(
            object sender,
            Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);

        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        #endregion

        #region Callback_MouseMove

        public delegate void deltype_MouseMove(
            object sender,
            System.Windows.Forms.MouseEventArgs e);

        public deltype_MouseMove Callback_MouseMove;

        #endregion

        #region Callback_MouseUp

        public delegate void deltype_MouseUp(
            object sender,
            System.Windows.Forms.MouseEventArgs e);

        public deltype_MouseUp Callback_MouseUp;

        #endregion

        #region Callback_PeZoomIn

        public delegate void deltype_PeZoomIn(
            object sender,
            EventArgs e);

        public deltype_PeZoomIn Callback_PeZoomIn;

        #endregion

        private IContainer components;

        private Sleuth_TopographicSpectrum2 m_Chart;

        public Sleuth_TopographicSpectrum2 TheChart
        {
            get { return m_Chart; }
        }

        public ctlTopographicSpectrum_Sleuth()
        {
            // TheChart returns null until this call creates m_Chart, so the event subscriptions
            // below must come after it.
            InitializeComponent();

            TheChart.MouseMove +=
                new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp +=
                new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            TheChart.PeCustomGridNumber +=
                new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot +=
                new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn +=
                new Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        /// <summary>
        /// Disposes only the inner chart and leaves this control alive, unlike Dispose(bool) below.
        /// </summary>
        public void PeDispose()
        {
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // The export size comes from the DataGlobals PDF chart width and height, not from the
            // control's size on screen, so the file keeps the same dimensions however the control
            // is resized.
            TheChart.PeFunction.Image.PngToFile(
                DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            InitialProperties initialProperties = new InitialProperties();
            initialProperties.PropChartTitle = strTitle;
            initialProperties.PropChartSubtitle = strSubTitle;
            initialProperties.PropXAxisLabel = "Frequency";
            initialProperties.PropYAxisLabel = "Signal Strength (dBm)";
            // One data point is set for each point in a full scan, and Recreate rebuilds the chart
            // from these initial properties.
            initialProperties.PropNDataPoints = DataGlobals.FullPointsPerScan;

            TheChart.Recreate(
                initialProperties);
        }

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The chart is passed on as the sender, not this control, so receivers see the inner
            // chart. The same forwarding pattern repeats in the four handlers below.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the chart docked to fill the control, with white on black colours. Its point
        /// labels, subset colours and subset labels are loaded from this control's resources, and
        /// layout stays suspended while these properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlTopographicSpectrum_Sleuth));
            m_Chart = new Sleuth_TopographicSpectrum2();
            this.SuspendLayout();

            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.ForeColor = System.Drawing.Color.White;
            this.m_Chart.IsAccessPointsVisible = true;
            this.m_Chart.IsChannelLinesVisible = true;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = 0D;
            this.m_Chart.MaxYCoordinate = 0D;
            this.m_Chart.MinXCoordinate = 0D;
            this.m_Chart.MinYCoordinate = -2147483648;
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
            this.m_Chart.Size = new System.Drawing.Size(150, 150);
            this.m_Chart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
            this.m_Chart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
            this.m_Chart.TabIndex = 0;
            this.m_Chart.TabStop = false;
            this.m_Chart.Text = "TopographicSpectrum";
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlTopographicSpectrum_Sleuth"; 
            this.ResumeLayout(false);
        }

        #endregion
    }
    }
