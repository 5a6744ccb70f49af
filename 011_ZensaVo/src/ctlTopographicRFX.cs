/*
 * Hosts a ProEssentials scientific graph control as a topographic map, driven by an
 * RFXTopographicMap wrapper created in InitExample1. After that, parents feed data through the
 * update methods, each of which hands the inner control to the wrapper. UpdateDataXZ loads the
 * frequency axis from a start and end frequency or from an explicit array. UpdateDataY loads dBm
 * values, and UpdateData takes a whole row with its frequency bounds. CreateChart reads the stored
 * spectrum type at call time. Four inner-control events are relayed to parent-assigned delegates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;

namespace ZensaVo
{
    public partial class ctlTopographicRFX : UserControl
    {
        //Member variables
        RFXTopographicMap m_Chart;

        private SpectrumType m_eSpectrumType = SpectrumType.FullSpectrum;

        //Get/set      
        public RFXTopographicMap TheChart { get { return m_Chart; } set { m_Chart = value; } }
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

        /// <summary>
        /// InitializeComponent first, since it creates m_pesgo. TheChart stays null until
        /// InitExample1 runs, so every update and CreateChart call needs that to happen first.
        /// </summary>
        public ctlTopographicRFX()
        {
            InitializeComponent();

            //To pass events onto the parent container
            this.PeObject.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);

            this.PeObject.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);

            this.PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);

            this.PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
        }

        public void PeDispose()
        {
            this.PeObject.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            PeObject.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void CreateChart(ContourData eTypeOfData)
        {
            this.TheChart.CreateChart(this.m_eSpectrumType, eTypeOfData);
        }

        /// <summary>
        /// Range form: the wrapper receives only the count and the two end frequencies in Hz.
        /// </summary>
        public void UpdateDataXZ(int iNElems, Int64 ai64StartFreqHz, Int64 ai64EndFreqHz)
        {
            this.TheChart.UpdateDataXZ(m_pesgo, iNElems, ai64StartFreqHz, ai64EndFreqHz);
        }

        //Load in the X (Z) axis
        public void UpdateDataXZ(int iNElems, Int64[] ai64FreqsHZ)
        {
            this.TheChart.UpdateDataXZ(m_pesgo, iNElems, ai64FreqsHZ);
        }

        //update the Y axis
        public void UpdateDataY(float[] afOutput_dBm, int iNElems)
        {
            // Here the array comes before the count, unlike the other update methods.
            this.TheChart.UpdateDataY(m_pesgo, afOutput_dBm, iNElems);
        }

        public void UpdateData(float[] afRowOfRawData, int iNElems, Int64 ai64StartFreqHz, Int64 ai64EndFreqHz)
        {
            // Uses the m_Chart field directly, the same object that TheChart returns.
            this.m_Chart.UpdateData(m_pesgo, afRowOfRawData, iNElems, ai64StartFreqHz, ai64EndFreqHz);
        }

        /// <summary>
        /// Same setup as the contour control: a new wrapper, axis labels, and the helper's
        /// suggested column count applied to both the wrapper and the inner control before
        /// CreateChart.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            //Need original call to instantiate pointer
            this.TheChart = new RFXTopographicMap(PeObject, strTitle, strSubTitle, 100, 100);

            //For this example, load the scan using 100 for Pts
            this.TheChart.YAxisLabel = "Signal Strength (dBm)";
            this.TheChart.XAxisLabel = "Frequency";
            // Passed by ref starting at 0; any value the helper writes back is discarded.
            int iArbitraryLength = 0;
            this.TheChart.CountTargetCols = CalvaTro.Helpers.SuggestedCountTargetCols(ref iArbitraryLength);
            //The applied count
            this.PeObject.PeData.Points = this.TheChart.CountTargetCols;

            //Now create it
            this.TheChart.CreateChart(this.m_eSpectrumType, ContourData.RFXSaw);
        }        

        #region CallBacksToPassEventsOnToTheParent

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
        /// Relays hot-spot arguments only when a parent handler is assigned.
        /// </summary>
        private void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            { Callback_PeGraphHotSpot(sender, e); }
        }
        #endregion
    }
}
