/*
 * Hosts a ChannelProfiler_ChannelHeatmap chart inside a WinForms user control and relays its
 * events to the owning form. InitializeComponent creates the chart docked to fill the control,
 * with a black background and white text, and loads its point labels, subset colors and subset
 * labels from the resource set of ctlBestChannelHeatmap_Sleuth. The constructor then subscribes
 * the chart's mouse-move, mouse-up, custom-grid-number, hot-spot and zoom-in events. Each event is
 * passed to a public callback field only when one is set. InitExample1 reconfigures the chart with
 * titles and the supported channel count, and SaveToFile writes it as a PNG at the size in
 * DataGlobals.
 */
using Globals = CalvaTro.DataGlobals;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using ChartsNAN;

namespace ZensaVo
{
    public class ctlChannelHeatmap_Profiler : UserControl
    {
        /// <summary>
        /// Built in InitializeComponent with MinYCoordinate -9 and a heatmap slider scaling factor
        /// of 1; TheChart gives read-only access to it.
        /// </summary>
        private ChartsNAN.ChannelProfiler_ChannelHeatmap m_Chart;
        public delegate void deltype_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e);
        /// <summary>
        /// Like the other callback fields, this is a plain public delegate: = replaces a previous
        /// handler, and leaving it null silences the event.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;

        public delegate void deltype_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp;

        public delegate void deltype_PeCustomGridNumber(Object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        public delegate void deltype_PeGraphHotSpot(Object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;

        public delegate void deltype_PeZoomIn(Object sender, System.EventArgs e);
        public deltype_PeZoomIn Callback_PeZoomIn;

        public ChartsNAN.ChannelProfiler_ChannelHeatmap TheChart
        {
            get
            {
                return m_Chart;
            }
        }

        private System.ComponentModel.IContainer components;

        public ctlChannelHeatmap_Profiler()
        {
            if (!DesignMode)
            {
                InitializeComponent();
            }

            // The handler delegates are Pesgo's types, which match the events this chart exposes;
            // every subscription needs m_Chart from InitializeComponent.
            TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        public void PeDispose()
        {
            // This disposes the chart but not the control, so TheChart afterwards still returns
            // the disposed object.
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // The export size comes from DataGlobals, truncated to int, not from the control's
            // current size.
            TheChart.PeFunction.Image.PngToFile((int)DataGlobals.PdfChartWidth, (int)DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            // Only titles and the channel count are set here; unlike the bar and spectrogram
            // controls, no axis labels or Y range are passed to Recreate.
            InitialProperties initialProperties = new InitialProperties();
            initialProperties.PropChartTitle = strTitle;
            initialProperties.PropChartSubtitle = strSubTitle;
			// The chart is sized by PropNChannels, not by a data-point or subset count: with 14
			// supported channels, the heatmap gets 14 channels.
			initialProperties.PropNChannels = IsmBand.Instance.GetCountSupportedChannels();

            TheChart.Recreate(initialProperties);
       }


        /************************************************************************
         **       Interface with Form   -  Callbacks
         ***********************************************************************/

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwarding is skipped while the callback is null; sender and arguments reach the
            // host unchanged.
            if (Callback_MouseMove != null)
            {
                Callback_MouseMove(sender, e);
            }
        }

        private void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            {
                Callback_MouseUp(sender, e);
            }
        }

        private void PEChart_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e)
        {
            // The callback shares the CustomGridNumberEventArgs instance, so changes it makes to
            // its properties are visible to the event's raiser.
            if (Callback_PeCustomGridNumber != null)
            {
                Callback_PeCustomGridNumber(sender, e);
            }
        }

        private void PEChart_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            {
                Callback_PeGraphHotSpot(sender, e);
            }
        }

        private void PEChart_PeZoomIn(object sender, EventArgs e)
        {
            if (Callback_PeZoomIn != null)
            {
                Callback_PeZoomIn(sender, e);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only if non-null; the chart is a child in Controls and is
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBestChannelHeatmap_Sleuth));
            this.m_Chart = new ChartsNAN.ChannelProfiler_ChannelHeatmap();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.ForeColor = System.Drawing.Color.White;
            this.m_Chart.HeatmapSliderScalingFactor = 1F;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = 0D;
            this.m_Chart.MaxYCoordinate = 0D;
            this.m_Chart.MinXCoordinate = 0D;
            this.m_Chart.MinYCoordinate = -9D;
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
            this.m_Chart.Size = new System.Drawing.Size(548, 356);
            this.m_Chart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
            this.m_Chart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
            this.m_Chart.TabIndex = 0;
            this.m_Chart.TabStop = false;
            this.m_Chart.Text = "BestChannelHeatmap";
            // 
            // ctlBestChannelHeatmap_Sleuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlBestChannelHeatmap_Sleuth";
            this.Size = new System.Drawing.Size(548, 356);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
