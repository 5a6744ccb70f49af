/*
 * Hosts a ProEssentials scientific graph control that shows a trace chart, driven by an
 * RFXThresholdTrace wrapper created in InitFullSpectrum. InitFullSpectrum sets labels, a fixed Y
 * range, the point count and colors. It then creates the chart with the stored spectrum type. The
 * public CreateChart instead takes the spectrum type and bucket count as arguments and ignores the
 * stored type. Five inner-control events, including hot-spot and zoom-in, are relayed to
 * parent-assigned delegates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;

namespace ZensaVo
{
    public partial class ctlThresholdTraceRFX : UserControl
    {
        //Member variables
        RFXThresholdTrace            m_Chart;

        /// <summary>
        /// Defaults to FullSpectrum. Only InitFullSpectrum reads it; CreateChart does not.
        /// </summary>
        private SpectrumType m_eSpectrumType = SpectrumType.FullSpectrum;

        //Get/set      
        public RFXThresholdTrace TheChart { get { return m_Chart; } set { m_Chart = value; } }
        public Pesgo PeObject { get { return this.m_pesgo; } }
        public SpectrumType OurSpectrumType { get { return this.m_eSpectrumType; } set { this.m_eSpectrumType = value; } }

        //Callbacks for the user
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public deltype_MouseMove Callback_MouseMove;

        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp;

        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;

        public delegate void deltype_PeZoomIn(object sender, EventArgs e);
        /// <summary>
        /// Zoom-in carries plain EventArgs, so the parent gets no zoom details through this
        /// delegate.
        /// </summary>
        public deltype_PeZoomIn Callback_PeZoomIn;

        /// <summary>
        /// InitializeComponent must come first because it creates m_pesgo, which all five event
        /// hookups reach through PeObject.
        /// </summary>
        public ctlThresholdTraceRFX()
        {
            InitializeComponent();

            //To pass events onto the parent container
            this.PeObject.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);

            this.PeObject.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);

            this.PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);

            this.PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);

            this.PeObject.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        public void PeDispose()
        {
            this.PeObject.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            PeObject.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        /// <summary>
        /// Requires TheChart from InitFullSpectrum. The spectrum type comes from the argument, so a
        /// parent can rebuild for another type without setting OurSpectrumType.
        /// </summary>
        public void CreateChart(SpectrumType eSpectrumType, int iNBuckets)
        {
            this.TheChart.CreateChart(eSpectrumType, iNBuckets);
        }

        /// <summary>
        /// Each call replaces the wrapper with a new one over the same inner control.
        /// </summary>
        public void InitFullSpectrum(string strTitle, string strSubTitle)
        {
            //Need original call to instatiate pointer
            this.TheChart = new RFXThresholdTrace(PeObject, strTitle, strSubTitle);

            //Prepare data for initial GUI load, these values are loaded on the fly
            System.Collections.ArrayList subsetColor = new System.Collections.ArrayList();
            subsetColor.Clear();
            System.Collections.ArrayList subsetLabel = new System.Collections.ArrayList();
            subsetLabel.Clear();

            //it's initially loaded for full spectrum
            this.TheChart.YAxisLabel = "Signal Strength (dBm)";
            this.TheChart.XAxisLabel = "Frequency";
            
            this.TheChart.NSubsets = 2;

            // The point count is taken from DataGlobals.FullPointsPerScan, matching the
            // full-spectrum initial load.
            this.TheChart.NDataPoints = DataGlobals.FullPointsPerScan;

            //exaggerate to fill
            this.TheChart.MaxYCoordinate = -30.0f;
            // Together with the maximum of -30, this fixes the Y span at -30 - (-118) = 88 dB.
            this.TheChart.MinYCoordinate = -118.0f;

            subsetLabel.Add("Current");
            subsetLabel.Add("Threshold");
            subsetLabel.Add("Delta");
            this.TheChart.SubsetLabels = subsetLabel;


            subsetColor.Add(Color.FromArgb(23, 255, 12));  //light green
            subsetColor.Add(Color.FromArgb(255, 255, 0));
            subsetColor.Add(Color.FromArgb(128, 128, 128));

            this.TheChart.SubsetColors = subsetColor;

            //Now create it
            this.TheChart.CreateChart(this.m_eSpectrumType);
        }

        #region CallBacksToPassEventsOnToTheParent

        /// <summary>
        /// Relays only when assigned; the sender is the inner control.
        /// </summary>
        private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Callback_MouseMove != null)
            { Callback_MouseMove(sender, e); }
        }

        private void PEChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            { Callback_MouseUp(sender, e); }
        }

        private void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null)
            { Callback_PeCustomGridNumber(sender, e); }
        }

        /// <summary>
        /// Passes hot-spot arguments straight to the parent when a handler is assigned; otherwise
        /// nothing happens.
        /// </summary>
        private void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            { Callback_PeGraphHotSpot(sender, e); }
        }

        /// <summary>
        /// Same null-checked relay for zoom-in.
        /// </summary>
        private void PEChart_PeZoomIn(object sender, EventArgs e)
        {
            if (Callback_PeZoomIn != null)
            { Callback_PeZoomIn(sender, e); }
        }
        #endregion
    }
}
