/*
 * Hosts a ChartsNAN.ChannelProfiler_ChannelTimecourse2 chart in a black WinForms user control and
 * relays its mouse and ProEssentials events to delegate fields that callers set. The constructor
 * creates the chart through InitializeComponent and then subscribes the private PEChart_ handlers.
 * Each handler forwards to its Callback_ field only when that field is set. InitExample1 sets up a
 * real-time X axis, a 0 to 100 Y range and one subset per supported channel, and passes these to
 * the chart's Recreate. SaveToFile writes the chart to a PNG at fixed report dimensions, and
 * PeDispose disposes the chart on request.
 */
namespace ZensaVo
{
    public class ctlChannelTimecourse_Profiler : System.Windows.Forms.UserControl
    {
        public delegate void deltype_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, System.EventArgs e);

        /// <summary>
        /// These are the callback slots for the forwarded events. When a slot is null its event is
        /// dropped, and assigning a slot overwrites the previous handler.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove = null;
        public deltype_MouseUp Callback_MouseUp = null;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber = null;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot = null;
        public deltype_PeZoomIn Callback_PeZoomIn = null;

        #region Properties

        /// <summary>
        /// Assigned only in InitializeComponent. Callers reach it through the read-only TheChart
        /// property.
        /// </summary>
        private ChartsNAN.ChannelProfiler_ChannelTimecourse2 m_Chart = null;

        public ChartsNAN.ChannelProfiler_ChannelTimecourse2 TheChart
        {
            get    
            { 
                return m_Chart; 
            }
        }

        #endregion


        private System.ComponentModel.IContainer components = null;


        public ctlChannelTimecourse_Profiler()
        {
            // The event wiring below dereferences TheChart, which InitializeComponent creates.
            if (!DesignMode)
            {
                this.InitializeComponent();
            }

            // Hook up the event handlers:
            this.TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            this.TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            this.TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pego.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            this.TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pego.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            this.TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pego.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }


        /// <summary>
        /// Releases the chart itself, apart from the normal Dispose(bool) path.
        /// </summary>
        public void PeDispose()
        {
            this.TheChart.Dispose();
        }


        public void SaveToFile(string strPngFilename)
        {
            // The output dimensions come from DataGlobals, not from the control's current size.
            TheChart.PeFunction.Image.PngToFile(CalvaTro.DataGlobals.PdfChartWidth, CalvaTro.DataGlobals.PdfChartHeight, strPngFilename);
        }


        /// <summary>
        /// Fills a new InitialProperties with the caller's titles and fixed axis settings, then
        /// hands it to TheChart.Recreate.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            ChartsNAN.InitialProperties ip = new ChartsNAN.InitialProperties();

            ip.PropChartTitle = strTitle;
            ip.PropChartSubtitle = strSubTitle; 

            // The X axis here is time, not channel, so each channel becomes a series over time
            // rather than a single point.
            ip.PropXAxisLabel = "Real-Time (Hour:Min:Sec)";
            ip.PropYAxisLabel = "% Available Throughput";

            // This Y range matches the percentage scale in the Y label.
            ip.PropMinYCoordinate = 0; 
            ip.PropMaxYCoordinate = 100;

            // Sets the subset count rather than the point count, giving one subset per supported
            // channel. For example, 11 supported channels give 11 subsets.
            ip.PropNSubsets = CalvaTro.IsmBand.Instance.GetCountSupportedChannels();

            TheChart.Recreate(ip);
        }
  
        private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Each PEChart_ handler forwards the chart's sender and args unchanged.
            if (this.Callback_MouseMove != null)
            {
                this.Callback_MouseMove(sender, e);
            }
        }
        

        private void PEChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.Callback_MouseUp != null)
            {
                this.Callback_MouseUp(sender, e);
            }
        }


        private void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if (this.Callback_PeCustomGridNumber != null)
            {
                this.Callback_PeCustomGridNumber(sender, e);
            }
        }


        private void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if (this.Callback_PeGraphHotSpot != null)
            {
                this.Callback_PeGraphHotSpot(sender, e);
            }
        }


        private void PEChart_PeZoomIn(object sender, System.EventArgs e)
        {
            if (this.Callback_PeZoomIn != null)
            {
                this.Callback_PeZoomIn(sender, e);
            }
        }


        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base UserControl
        /// dispose its child controls.
        /// </summary>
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
        /// Creates the chart, docks it to fill the control and adds it as the only child, with
        /// layout suspended while the changes are made. The designer Y limit of 100 matches the
        /// range that InitExample1 later passes to Recreate.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Chart = new ChartsNAN.ChannelProfiler_ChannelTimecourse2();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.TheChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TheChart.Location = new System.Drawing.Point(0, 0);
            this.TheChart.MaxXCoordinate = 0;
            this.TheChart.MaxYCoordinate = 100;
            this.TheChart.MinXCoordinate = 0;
            this.TheChart.Name = "m_Chart";
            this.TheChart.Size = new System.Drawing.Size(288, 253);
            this.TheChart.TabIndex = 0;
            this.TheChart.Text = "profiler24x_ChannelTimecourse21";
            // 
            // ctlChannelTimecourse_Profiler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.TheChart);
            this.Name = "ctlChannelTimecourse_Profiler";
            this.Size = new System.Drawing.Size(288, 253);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
