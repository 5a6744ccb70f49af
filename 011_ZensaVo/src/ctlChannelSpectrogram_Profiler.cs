/*
 * Places a ChannelProfiler_ChannelSpectrogram2 chart in a WinForms user control, docked to fill
 * it, with a black background and white text. After InitializeComponent builds the chart, the
 * constructor attaches Pe3do-typed handlers for mouse-move, mouse-up, custom-grid-number, hot-spot
 * and zoom-in. Each handler hands its event to a public callback field only when the host has set
 * one. InitExample1 defines a sweep axis, a 0 to 100 percent axis and a channel axis with one
 * subset per supported channel, then rebuilds the chart through Recreate. SaveToFile exports the
 * current image as a PNG at DataGlobals' chart width and height.
 */
using Globals = CalvaTro.DataGlobals;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using ChartsNAN;

namespace ZensaVo
{
    public class ctlChannelSpectrogram_Profiler : UserControl
    {
        /// <summary>
        /// Created in InitializeComponent at 150 by 150 and docked so it follows the control's
        /// size; TheChart only reads it.
        /// </summary>
        private ChartsNAN.ChannelProfiler_ChannelSpectrogram2 m_Chart;
        public delegate void deltype_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e);
        /// <summary>
        /// A public delegate field: assigning replaces, += chains, and a null value means the mouse
        /// event goes nowhere.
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

        public ChartsNAN.ChannelProfiler_ChannelSpectrogram2 TheChart
        {
            get
            {
                return m_Chart;
            }
        }

        private System.ComponentModel.IContainer components;

        public ctlChannelSpectrogram_Profiler()
        {
            if (!DesignMode)
            {
                InitializeComponent();
            }
            // The handler types belong to Pe3do, matching this chart's event signatures; the
            // subscriptions depend on m_Chart having been created just above.
            TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pe3do.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pe3do.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pe3do.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        public void PeDispose()
        {
            // Only the chart is disposed; the control stays alive and still returns the disposed
            // chart from TheChart.
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // The PNG is always rendered at the DataGlobals width and height, cast to int,
            // regardless of how large the control is on screen.
            TheChart.PeFunction.Image.PngToFile((int)DataGlobals.PdfChartWidth, (int)DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            // A new InitialProperties is built on every call, so Recreate receives the complete
            // settings each time rather than only the changes.
            InitialProperties initialProperties = new InitialProperties();
            initialProperties.PropChartTitle = strTitle;
            initialProperties.PropChartSubtitle = strSubTitle;
            // The three axis labels put sweeps on X, the percentage value on Y and channels on Z.
            initialProperties.PropXAxisLabel = "Sweep";
            initialProperties.PropYAxisLabel = "% Available Throughput";
            initialProperties.PropZAxisLabel = "Channel";
            // Y is pinned to 0 to 100 to match the percentage label.
            initialProperties.PropMinYCoordinate = 0;
            initialProperties.PropMaxYCoordinate = 100;
			// Each supported channel becomes its own subset: with 14 channels from IsmBand, the
			// spectrogram is built with 14 subsets along the channel axis.
			initialProperties.PropNSubsets = IsmBand.Instance.GetCountSupportedChannels();
            
            TheChart.Recreate(initialProperties);
       }


        /************************************************************************
         **       Interface with Form   -  Callbacks
         ***********************************************************************/

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The null check makes forwarding optional; sender is passed on exactly as the chart
            // supplied it.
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
            // The args object is shared with the callback, so edits it makes to the properties are
            // seen by the code that raised the event.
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
            // A null components is skipped; the chart, as a child control, is disposed by
            // base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChannelSpectrogram_Profiler));
            this.m_Chart = new ChartsNAN.ChannelProfiler_ChannelSpectrogram2();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.ForeColor = System.Drawing.Color.White;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = 0D;
            this.m_Chart.MaxYCoordinate = 0D;
            this.m_Chart.MinXCoordinate = 0D;
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.Size = new System.Drawing.Size(150, 150);
            this.m_Chart.TabIndex = 0;
            this.m_Chart.TabStop = false;
            this.m_Chart.Text = "ChannelSpectrogram";
            // 
            // ctlChannelSpectrogram_Profiler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlChannelSpectrogram_Profiler";
            this.ResumeLayout(false);

        }
        #endregion
    }

}
