/*
 * Hosts a ProEssentials bar chart control and drives it through an IWSimpleBar wrapper built by
 * the Init methods. A caller runs InitExample1 or InitExample2 first. Each one wraps PeObject,
 * sets axis labels, subset and point data, and then creates the chart. CreateChart depends on that
 * wrapper already existing. Mouse-up and custom grid number events from the inner control are
 * passed on to whichever delegates the parent has assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ChartsNAN;
using Gigasoft.ProEssentials;
using CalvaTro;

namespace ZensaVo
{
    public partial class ctlBarChartIW : UserControl
    {
        //Member variables
        IWSimpleBar m_Chart;

        //Get/set      
        public IWSimpleBar TheChart { get { return m_Chart; } set { m_Chart = value; } }
        /// <summary>
        /// Exposes the designer-created inner chart control; the same instance is handed to the
        /// wrapper in each Init method.
        /// </summary>
        public Pego PeObject { get { return this.m_pego; } }

        //Callbacks for the user
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        /// <summary>
        /// A public delegate field rather than an event, so assigning it with = replaces any
        /// handler the parent set before.
        /// </summary>
        public deltype_MouseUp Callback_MouseUp;

        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        /// <summary>
        /// InitializeComponent must run first because it creates m_pego, which the event hookups
        /// reach through PeObject; TheChart stays null until an Init method runs.
        /// </summary>
        public ctlBarChartIW()
        {
            InitializeComponent();

            //To pass events onto the parent container
            this.PeObject.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            this.PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pego.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
        }

        /// <summary>
        /// Disposes only the inner chart control, not this UserControl.
        /// </summary>
        public void PeDispose()
        {
            this.PeObject.Dispose();
        }

        /// <summary>
        /// Writes a PNG at the DataGlobals PDF dimensions, so the image size does not follow the
        /// control's on-screen size.
        /// </summary>
        public  void SaveToFile(string strPngFilename)
        {
            PeObject.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        /// <summary>
        /// Rebuilds through the wrapper, so an Init method must have set TheChart first or this
        /// throws NullReferenceException.
        /// </summary>
        public void CreateChart()
        {
            this.TheChart.CreateChart();
        }

        /// <summary>
        /// Each call replaces the wrapper with a new one over the same inner control. Bars are
        /// labelled from DataGlobals.MonitoredFrequencies, which must have entries at indices 0 to
        /// 159 for the label loop.
        /// </summary>
        public void InitExample1(string strTitle, string strSubTitle)
        {
            //Need original call to instatiate pointer
            this.TheChart = new IWSimpleBar(PeObject, strTitle, strSubTitle);

            //Prepare data for initial GUI load, these values are loaded on the fly
            System.Collections.ArrayList subsetColor = new System.Collections.ArrayList();
            subsetColor.Clear();
            System.Collections.ArrayList subsetLabel = new System.Collections.ArrayList();
            subsetLabel.Clear();
            System.Collections.ArrayList pointLabel = new System.Collections.ArrayList();
            pointLabel.Clear();

            this.TheChart.YAxisLabel = "Signal Strength (dBm)";
            this.TheChart.XAxisLabel = "Descriptions";

            //Load with the data
            this.TheChart.NSubsets = 1;

            //Always, since we drop any data not relating to the monitored frequencies
            this.TheChart.NDataPoints = 160;


            subsetLabel.Add("Monitored Frequencies");

            this.TheChart.SubsetLabels = subsetLabel;


            subsetColor.Add(Color.FromArgb(138, 138, 138));
            subsetColor.Add(Color.FromArgb(0, 100, 100));
            subsetColor.Add(Color.FromArgb(198, 198, 0));
            subsetColor.Add(Color.FromArgb(0, 198, 0));

            this.TheChart.SubsetColors = subsetColor;

            // Adds each entry's FriendlyName in index order, 0 through 159.
            for (int y = 0; y < 160; y++)
            {
                pointLabel.Add(DataGlobals.MonitoredFrequencies[y].FriendlyName);
            }
            this.TheChart.PointLabels = pointLabel;

            //Now create it
            this.TheChart.CreateChart();
        }

        /// <summary>
        /// Same construction as InitExample1, but with a single White Spaces subset and fixed
        /// labels Freq #1 to Freq #10 instead of names read from DataGlobals.
        /// </summary>
        public void InitExample2(string strTitle, string strSubTitle)
        {
            //Need original call to instatiate pointer
            this.TheChart = new IWSimpleBar(PeObject, strTitle, strSubTitle);

            //Prepare data for initial GUI load, these values are loaded on the fly
            System.Collections.ArrayList subsetColor = new System.Collections.ArrayList();
            subsetColor.Clear();
            System.Collections.ArrayList subsetLabel = new System.Collections.ArrayList();
            subsetLabel.Clear();
            System.Collections.ArrayList pointLabel = new System.Collections.ArrayList();
            pointLabel.Clear();

            this.TheChart.YAxisLabel = "Span (Hz)";
            this.TheChart.XAxisLabel = "White Space Frequencies (Hz)";

            //Load with the data
            this.TheChart.NSubsets = 1;

            //Always, since we drop any data not relating to the monitored frequencies
            this.TheChart.NDataPoints = 160;


            subsetLabel.Add("White Spaces");

            this.TheChart.SubsetLabels = subsetLabel;

            subsetColor.Add(Color.FromArgb(128, 128, 255));  //light blue
            subsetColor.Add(Color.FromArgb(0, 100, 100));
            subsetColor.Add(Color.FromArgb(198, 198, 0));
            subsetColor.Add(Color.FromArgb(0, 198, 0));

            this.TheChart.SubsetColors = subsetColor;

            //Only handling up to 10
            pointLabel.Add("Freq #1");
            pointLabel.Add("Freq #2");
            pointLabel.Add("Freq #3");
            pointLabel.Add("Freq #4");
            pointLabel.Add("Freq #5");
            pointLabel.Add("Freq #6");
            pointLabel.Add("Freq #7");
            pointLabel.Add("Freq #8");
            pointLabel.Add("Freq #9");
            pointLabel.Add("Freq #10");

            this.TheChart.PointLabels = pointLabel;

            //Now create it
            this.TheChart.CreateChart();
        }

        #region CallBacksToPassEventsOnToTheParent

        /// <summary>
        /// Relays only when a parent handler is assigned; otherwise the event is dropped. The
        /// sender passed on is the inner chart control, not this UserControl.
        /// </summary>
        private void PEChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            { Callback_MouseUp(sender, e); }
        }

        /// <summary>
        /// Same null-checked relay, passing the event arguments object on unchanged.
        /// </summary>
        private void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null)
            { Callback_PeCustomGridNumber(sender, e); }
        }
        #endregion
    }
}
