/*
 * Hosts a ProEssentials scientific graph control and drives it through an IWContourMap wrapper
 * that InitExample1 builds. The spectrum type held here is FullSpectrum unless a parent sets
 * OurSpectrumType. It is read each time CreateChart runs, so a change takes effect only at the
 * next CreateChart. UpdateData hands the inner control to the wrapper along with the new element
 * count. Mouse move, mouse up and custom grid number events are relayed to parent-assigned
 * delegates.
 */
using System.Drawing;
using System.Windows.Forms;
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;

namespace ZensaVo
{
    public partial class ctlContourMapIW : UserControl
    {
        //Member variables
        IWContourMap                 m_Chart;

        private SpectrumType m_eSpectrumType = SpectrumType.FullSpectrum;

        //Get/set      
        public IWContourMap TheChart { get { return m_Chart; } set { m_Chart = value; } }
        public Pesgo PeObject { get { return this.m_pesgo; } }
        public SpectrumType OurSpectrumType { get { return this.m_eSpectrumType; } set { this.m_eSpectrumType = value; } }

        //Callbacks for the user
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public deltype_MouseMove Callback_MouseMove;

        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp;

        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        /// <summary>
        /// InitializeComponent must come first because it creates m_pesgo, which the event hookups
        /// reach through PeObject.
        /// </summary>
        public ctlContourMapIW()
        {
            InitializeComponent();

            //To pass events onto the parent container
            this.PeObject.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);

            this.PeObject.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);

            this.PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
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
        /// Needs TheChart from InitExample1; without it this throws NullReferenceException.
        /// </summary>
        public void CreateChart(ContourData eTypeOfData)
        {
            this.TheChart.CreateChart(this.m_eSpectrumType, eTypeOfData);
        }

        public void UpdateData(int iNElems, ContourData eContourData)
        {
            this.TheChart.UpdateData(m_pesgo, iNElems, eContourData);
        }

        /// <summary>
        /// Replaces any existing wrapper with a new one over the same inner control. It then sizes
        /// the data to the helper's suggested column count.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            //Need original call to instatiate pointer
            this.TheChart = new IWContourMap(PeObject, strTitle, strSubTitle, 100, 100);

            //For this example, load the scan using 100 for Pts
            this.TheChart.YAxisLabel = "Sweep";
            this.TheChart.XAxisLabel = "Frequency";
            // Starts at 0 and is passed by ref; whatever the helper writes back is not used after
            // this call.
            int iArbitraryLength = 0;
            // The same count is then written to the inner control's Points, so wrapper and control
            // agree before CreateChart.
            this.TheChart.CountTargetCols = CalvaTro.Helpers.SuggestedCountTargetCols(ref iArbitraryLength);
            //The applied count
            this.PeObject.PeData.Points = this.TheChart.CountTargetCols;

            //Now create it
            this.TheChart.CreateChart(this.m_eSpectrumType, ContourData.RFXSaw);
        }        

        #region CallBacksToPassEventsOnToTheParent

        /// <summary>
        /// Relays only if a parent handler is assigned; the sender is the inner chart control.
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
        #endregion
    }
}
