using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.EventArg;

namespace ZensaVo
{
    /// <summary>
    /// Summary description for ctlContourMap.
    /// </summary>
    public class ctlContourMap : System.Windows.Forms.UserControl
    {
        #region "Variables"

        /// <summary>
        /// The one chart instance, created in InitializeComponent before the constructor hooks its
        /// events, so it is never null once construction returns.
        /// </summary>
        private ContourMap m_Chart;
        #endregion

        #region "Properties"

        // Our Plot beat on this isn't pretty, lots of legacy code to repair
        public ContourMap TheChart
        {
            // Returns the same object as PeObject; both names give callers direct access to the
            // chart.
            get { return m_Chart; }
        }

        // we need to access our proessentials instance outside our class
        public ContourMap PeObject
        {
            get { return m_Chart; }
        }

        #endregion

        #region "Callback Procedures"

        // Delegate callback procedure for MouseMove
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);

        /// <summary>
        /// Public fields rather than events, so any caller can replace or clear the handler; a null
        /// field means the chart event is ignored.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;

        // Delegate callback procedure for MouseUp
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);

        public deltype_MouseUp Callback_MouseUp;

        // Delegate callback procedure for PeCustomGridNumber
        public delegate void deltype_PeCustomGridNumber(object sender,
                                                        CustomGridNumberEventArgs e);

        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        // Delegate callback procedure for PeGraphHotSpot
        public delegate void deltype_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e);

        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;

        // Delegate callback procedure for PeZoomIn
        public delegate void deltype_PeZoomIn(object sender, EventArgs e);

        public deltype_PeZoomIn Callback_PeZoomIn;

        #endregion

        #region "ProEssentials Event Procedures"

        /// <summary>
        /// Forwards the chart's sender, not this control, so handlers see the chart as the source.
        /// </summary>
        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // we use this internally fire and event to the outside world    
            if (Callback_MouseMove != null) Callback_MouseMove(sender, e);
        }

        private void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            // we use this internally fire and event to the outside world     
            if (Callback_MouseUp != null) Callback_MouseUp(sender, e);
        }

        private void PEChart_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e)
        {
            // we use this internally fire and event to the outside world        
            if (Callback_PeCustomGridNumber != null) Callback_PeCustomGridNumber(sender, e);
        }

        private void PEChart_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e)
        {
            // we use this internally fire and event to the outside world             
            if (Callback_PeGraphHotSpot != null) Callback_PeGraphHotSpot(sender, e);
        }

        private void PEChart_PeZoomIn(object sender, EventArgs e)
        {
            // we use this internally fire and event to the outside world          
            if (Callback_PeZoomIn != null) Callback_PeZoomIn(sender, e);
        }


        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates m_Chart; hooking events before it
        /// would throw on a null chart.
        /// </summary>
        public ctlContourMap()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // hook our events, our plot beat may never be pretty, we need to make these public call backs

            // mouse operation events
            TheChart.MouseMove += PEChart_MouseMove;
            TheChart.MouseUp += PEChart_MouseUp;

            // plot modification events
            TheChart.PeCustomGridNumber += PEChart_PeCustomGridNumber;
            TheChart.PeGraphHotSpot += PEChart_PeGraphHotSpot;

            // miscellaneous events
            TheChart.PeZoomIn += PEChart_PeZoomIn;
        }

        /// <summary>
        /// Disposes only the chart; the user control itself stays alive and its callbacks stay
        /// assigned.
        /// </summary>
        public void PeDispose()
        {
            // call the generic control design dispose method
            TheChart.Dispose();
        }

        /// <summary>
        /// The PNG size comes from DataGlobals, not from the on-screen size, so every saved image
        /// has the same dimensions whatever the window size.
        /// </summary>
        public void SaveToFile(string strPngFilename)
        {
            // create a new file (for the for output)
            TheChart.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        /// <summary>
        /// Builds a fresh InitialProperties each call and passes it to Recreate, so settings from a
        /// previous call do not carry over.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            // Set properties that can only be set on Startup
            InitialProperties iniStuff = new InitialProperties();
            iniStuff.PropChartTitle = strTitle;
            iniStuff.PropChartSubtitle = strSubTitle;
            iniStuff.PropXAxisLabel = "Frequency";
            iniStuff.PropYAxisLabel = "Sweep";
            // Point count is fixed to the full scan width from DataGlobals, unlike the histogram,
            // which takes it as an argument.
            iniStuff.PropNDataPoints = DataGlobals.FullPointsPerScan;

            // now display the first page
            TheChart.Recreate(iniStuff);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (ctlContourMap));
            m_Chart = new ContourMap();
            SuspendLayout();
            // 
            // m_Chart
            // 
            m_Chart.CircQData = (CircQ)resources.GetObject("m_Chart.CircQData");
            m_Chart.CountTargetCols = 100;
            m_Chart.CountTargetRows = 100;
            m_Chart.Dock = DockStyle.Fill;
            m_Chart.HeatmapSliderScalingFactor = 1F;
            m_Chart.IsChannelLinesVisible = true;
            m_Chart.Location = new Point(0, 0);
            m_Chart.MaxXCoordinate = 0D;
            m_Chart.MaxYCoordinate = 0D;
            m_Chart.MinXCoordinate = 0D;
            m_Chart.MinYCoordinate = 0D;
            m_Chart.Name = "m_Chart";
            m_Chart.PointLabels = (ArrayList)resources.GetObject("m_Chart.PointLabels");
            m_Chart.Size = new Size(150, 150);
            m_Chart.SubsetColors = (ArrayList)resources.GetObject("m_Chart.SubsetColors");
            m_Chart.SubsetLabels = (ArrayList)resources.GetObject("m_Chart.SubsetLabels");
            m_Chart.TabIndex = 0;
            m_Chart.Text = "contourMap1";
            //
            // ctlContourMap
            //
            Controls.Add(m_Chart);
            Name = "ctlContourMap";
            ResumeLayout(false);
        }

        #endregion
    }
}
