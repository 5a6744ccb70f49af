using ChartsNAN;

namespace ZensaVo
{
    public class ctlTopoSpectrum : System.Windows.Forms.UserControl
    {
        public delegate void deltype_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, System.EventArgs e);

        public deltype_MouseMove Callback_MouseMove;
        public deltype_MouseUp Callback_MouseUp;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;
        public deltype_PeZoomIn Callback_PeZoomIn;
        private TopoSpectrum m_Chart;

        public ChartsNAN.TopoSpectrum TheChart
        {
            get { return m_Chart; }
        }

        public TopoSpectrum PeObject
        {
            get { return m_Chart; }
        }

        public ctlTopoSpectrum()
        {
            InitializeComponent();
            this.TheChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            this.TheChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            this.TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            this.TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            this.TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        public void PeDispose()
        {
            this.TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            this.TheChart.PeFunction.Image.PngToFile(CalvaTro.DataGlobals.PdfChartWidth, CalvaTro.DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            InitialProperties props = new InitialProperties();
            props.PropChartTitle = strTitle;
            props.PropChartSubtitle = strSubTitle;
            props.PropXAxisLabel = "Frequency";
            props.PropYAxisLabel = "Signal Strength (dBm)";
            props.PropNDataPoints = CalvaTro.DataGlobals.FullPointsPerScan;
            TheChart.Recreate(props);
        }

        private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (Callback_MouseMove != null) {
                Callback_MouseMove(sender, e);
            }
        }

        private void PEChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (Callback_MouseUp != null) {
                Callback_MouseUp(sender, e);
            }
        }

        private void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if(Callback_PeCustomGridNumber != null) {
                Callback_PeCustomGridNumber(sender, e);
            }
        }

        private void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if(Callback_PeGraphHotSpot != null) {
                Callback_PeGraphHotSpot(sender, e);
            }
        }

        private void PEChart_PeZoomIn(object sender, System.EventArgs e) {
            if(Callback_PeZoomIn != null) {
                Callback_PeZoomIn(sender, e);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlTopoSpectrum));
            m_Chart = new ChartsNAN.TopoSpectrum();
            SuspendLayout();
            //
            // m_Chart
            //
            m_Chart.CircQData = (CalvaTro.CircQ)resources.GetObject("m_Chart.CircQData");
            m_Chart.CountTargetCols = 100;
            m_Chart.CountTargetRows = 100;
            m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            m_Chart.HeatmapSliderScalingFactor = 1F;
            m_Chart.IsChannelLinesVisible = true;
            m_Chart.Location = new System.Drawing.Point(0, 0);
            m_Chart.MaxXCoordinate = 0;
            m_Chart.MaxYCoordinate = 0;
            m_Chart.MinXCoordinate = 0;
            m_Chart.MinYCoordinate = 0;
            m_Chart.Name = "m_Chart";
            m_Chart.PointLabels = (System.Collections.ArrayList)resources.GetObject("m_Chart.PointLabels");
            m_Chart.Size = new System.Drawing.Size(150, 150);
            m_Chart.SubsetColors = (System.Collections.ArrayList)resources.GetObject("m_Chart.SubsetColors");
            m_Chart.SubsetLabels = (System.Collections.ArrayList)resources.GetObject("m_Chart.SubsetLabels");
            m_Chart.TabIndex = 0;
            m_Chart.Text = "topoSpectrum1";
            //
            // ctlTopoSpectrum
            //
            Controls.Add(m_Chart);
            Name = "ctlTopoSpectrum";
            ResumeLayout(false);
        }
    }
}
