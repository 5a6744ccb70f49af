/*
 * Embeds a ChartsNAN.Sleuth_SelectSpectrum2 spectrum chart in a WinForms user control and forwards
 * its mouse and ProEssentials events to delegate fields that callers set. The constructor always
 * runs InitializeComponent, which configures the chart and loads point labels, subset colors and
 * subset labels from the control's resources. It then subscribes the PEChart_ relays using the
 * Pesgo handler types. InitExample1 gives the chart frequency and dBm axes and a point count of
 * one full scan. SaveToFile exports a PNG at report dimensions, and PeDispose disposes the chart.
 */
namespace ZensaVo
{ 
    public class ctlSelectSpectrum_Sleuth : System.Windows.Forms.UserControl 
    {
        public delegate void deltype_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, System.EventArgs e);

        /// <summary>
        /// These are the optional listeners for the relayed events. A null value drops the event,
        /// and a new assignment replaces the old handler.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove = null;
        public deltype_MouseUp Callback_MouseUp = null;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber = null;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot = null;
        public deltype_PeZoomIn Callback_PeZoomIn = null;

        #region Properties

        /// <summary>
        /// Created in InitializeComponent and exposed read-only through TheChart.
        /// </summary>
        private ChartsNAN.Sleuth_SelectSpectrum2 m_Chart = null;

        public ChartsNAN.Sleuth_SelectSpectrum2 TheChart
        {
            get    
            { 
                return m_Chart; 
            }
        }

        #endregion


        private System.ComponentModel.IContainer components = null;


        public ctlSelectSpectrum_Sleuth()
        {
            // Runs unconditionally, so m_Chart exists before the subscriptions below use it.
            this.InitializeComponent();

            // Hook up the event handlers:
            this.TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            this.TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            // These subscriptions use the Pesgo handler types, while the forwarded args still come
            // from the shared EventArg namespace.
            this.TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            this.TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            this.TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }


        /// <summary>
        /// Disposes the chart outside the regular Dispose(bool) path.
        /// </summary>
        public void PeDispose()
        {
            this.TheChart.Dispose();
        }


        public void SaveToFile(string strPngFilename)
        {
            // The PNG size comes from DataGlobals, not from the control's on-screen size.
            TheChart.PeFunction.Image.PngToFile(CalvaTro.DataGlobals.PdfChartWidth, CalvaTro.DataGlobals.PdfChartHeight, strPngFilename);
        }


        /// <summary>
        /// Only titles, axis labels and the point count are set here, so no Y range is passed to
        /// Recreate.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            ChartsNAN.InitialProperties ip = new ChartsNAN.InitialProperties();

            ip.PropChartTitle = strTitle;
            ip.PropChartSubtitle = strSubTitle;

            ip.PropXAxisLabel = "Frequency";
            ip.PropYAxisLabel = "Signal Strength (dBm)";

            // The point count equals one full scan, DataGlobals.FullPointsPerScan.
            ip.PropNDataPoints = CalvaTro.DataGlobals.FullPointsPerScan;

            TheChart.Recreate(ip);
        }

        private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Each PEChart_ relay passes the chart's sender and args through unchanged.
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
        /// dispose its children.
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
        /// Builds the chart with a black background and white foreground, docks it to fill the
        /// control, and removes it from tab navigation. MinYCoordinate is int.MinValue, and
        /// ShadowValues starts as a 2000-element array of zeros. The list properties are loaded
        /// from the control's resources under the m_Chart keys. The control keeps its default
        /// BackColor because only the chart is painted black.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSelectSpectrum_Sleuth));
            
			this.m_Chart = new ChartsNAN.Sleuth_SelectSpectrum2();
			this.SuspendLayout();
			
			//m_Chart
			
            this.TheChart.BackColor = System.Drawing.Color.Black;
            this.TheChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TheChart.ForeColor = System.Drawing.Color.White;
            this.TheChart.IsAccessPointsVisible = true;
            this.TheChart.IsChannelLinesVisible = true;
            this.TheChart.IsMaximaTraceVisible = false;
            this.TheChart.IsShadowTraceVisible = true;

            this.TheChart.Location = new System.Drawing.Point(0, 0);
            this.TheChart.MaxXCoordinate = 0;
            this.TheChart.MaxYCoordinate = 0;
            this.TheChart.MinXCoordinate = 0;
            this.TheChart.MinYCoordinate = -2147483648;
            this.TheChart.Name = "m_Chart";
            this.TheChart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
            this.TheChart.ShadowValues = new int[2000];
            this.TheChart.Size = new System.Drawing.Size(150, 150);
            this.TheChart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
            this.TheChart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
            this.TheChart.TabIndex = 0;
            this.TheChart.TabStop = false;
            this.TheChart.Text = "SelectSpectrum";
            this.TheChart.TraceOffset = 47500;
			
			
			
			//ctlSelectSpectrum_Sleuth
			
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TheChart);
            this.Name = "ctlSelectSpectrum_Sleuth";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
