using System.Drawing;
using System.Windows.Forms;

namespace ZensaVo
{
    public partial class ctlBarChartRFX : UserControl
    {
        /// <summary>
        /// This stays null until an InitExample method runs. Each of those methods replaces it with
        /// a new RFXSimpleBar built over the same PeObject.
        /// </summary>
        private ChartsNAN.RFXSimpleBar m_Chart = null;
        public ChartsNAN.RFXSimpleBar TheChart { get { return m_Chart; } set { m_Chart = value; } }
        /// <summary>
        /// This is the designer-created Pego. The handlers are wired to it rather than to TheChart,
        /// so they keep firing after an InitExample call replaces TheChart.
        /// </summary>
        public Gigasoft.ProEssentials.Pego PeObject { get { return m_pego; } }

        public ctlBarChartRFX()
        {
            InitializeComponent();

            // Wire event handler after control has been created.
            this.PeObject.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            this.PeObject.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pego.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            // No zoom event is wired, so this control forwards mouse, grid-number and hotspot
            // events only.
            PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pego.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
        }

        /// <summary>
        /// Perform cleanup and internal destruction of objects.
        /// </summary>
        public void PeDispose()
        {
            // This disposes the Pego that every RFXSimpleBar here is built on.
            this.PeObject.Dispose();
        }

        /// <summary>
        /// Save the chart to a *.png file.
        /// Supported formats: EMF, WMF, BMP, GIF, JPEG, PNG, 
        /// TIFF, Binary, TEXT, HTML, EPS, PostScript, PCL5, JPEG2000
        /// </summary>
        public void SaveToFile(string strPngFilename)
        {
            // Save to PNG format.
            this.PeObject.PeFunction.Image.PngToFile(CalvaTro.DataGlobals.PdfChartWidth, CalvaTro.DataGlobals.PdfChartHeight, strPngFilename);
        }

        // Recreate certain charts.
        public void CreateChart()
        {
            // This throws NullReferenceException if no InitExample method has run yet, because
            // TheChart starts null.
            this.TheChart.CreateChart();
        }

        // Perform some sample startup initializations and create the user interface.
        public void InitExample_MonitoredFrequencies(string strTitle, string strSubTitle, int iStartFreqID, int iEndFreqID)
        {
            // Create the chart.
            this.TheChart = new ChartsNAN.RFXSimpleBar(PeObject, strTitle, strSubTitle);

            System.Collections.ArrayList colors = new System.Collections.ArrayList();
            colors.Clear();
            System.Collections.ArrayList plabels = new System.Collections.ArrayList();
            plabels.Clear();
            System.Collections.ArrayList slabels = new System.Collections.ArrayList();
            slabels.Clear();

            // Set values that are specific to the chart.
            TheChart.YAxisLabel = "Signal Strength (dBm)";
            TheChart.XAxisLabel = "Frequency ID";

            // Set the number of subsets.
            TheChart.NSubsets = 1;

            // Set the number of datapoints per subset.
            TheChart.NDataPoints = 40;

            // Set subset names.
            slabels.Add("Monitored Frequencies");
            TheChart.SubsetLabels = slabels;

            // Set subset colors.
            colors.Add(Color.FromArgb(138, 138, 138));
            colors.Add(Color.FromArgb(0, 100, 100));
            colors.Add(Color.FromArgb(198, 198, 0));
            colors.Add(Color.FromArgb(0, 198, 0));
            TheChart.SubsetColors = colors;

            // Set point labels.
            for (int loop = iStartFreqID; loop <= iEndFreqID; loop++)
            {
                // This adds one label per ID from start to end inclusive. A range of 1 to 40 gives
                // 40 labels, and an end below the start gives none.
                plabels.Add(loop.ToString());
            }

            // NDataPoints stays 40 whatever the ID range, so the label count and the point count
            // match only for a range of 40 IDs.
            TheChart.PointLabels = plabels;

            // Run my starting evaluation.
            TheChart.CreateChart();
        }

        // Perform some sample startup initializations and create the user interface.
        public void InitExample_MonitoredBands(string strTitle, string strSubTitle, int iStartBandID, int iEndBandID)
        {
            // Create the chart.
            this.TheChart = new ChartsNAN.RFXSimpleBar(PeObject, strTitle, strSubTitle);

            System.Collections.ArrayList colors = new System.Collections.ArrayList();
            colors.Clear();
            System.Collections.ArrayList plabels = new System.Collections.ArrayList();
            plabels.Clear();
            System.Collections.ArrayList slabels = new System.Collections.ArrayList();
            slabels.Clear();

            // Set values that are specific to the chart.
            TheChart.YAxisLabel = "Signal Strength (dBm)";
            TheChart.XAxisLabel = "Band ID";

            // Set the number of subsets.
            TheChart.NSubsets = 1;

            // Set the number of datapoints per subset.
            TheChart.NDataPoints = 40;

            // Set subset names.
            slabels.Add("Monitored Bands");
            TheChart.SubsetLabels = slabels;

            // Set subset colors.
            colors.Add(Color.FromArgb(138, 138, 138));
            colors.Add(Color.FromArgb(0, 100, 100));
            colors.Add(Color.FromArgb(198, 198, 0));
            colors.Add(Color.FromArgb(0, 198, 0));
            TheChart.SubsetColors = colors;

            // Set point labels.
            for (int loop = iStartBandID; loop <= iEndBandID; loop++)
            {
                // This adds one label per band ID from start to end inclusive. An end below the
                // start leaves the list empty, while NDataPoints is still 40.
                plabels.Add(loop.ToString());
            }

            TheChart.PointLabels = plabels;

            // Run my starting evaluation.
            TheChart.CreateChart();
        }

        // Create some custom events that the user has hooked onto.

        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        /// <summary>
        /// This is a public delegate field that a host assigns. While it is null the chart event is
        /// dropped. The sender passed on is the Pego, not this control.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;
        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (Callback_MouseMove != null)
            {
                Callback_MouseMove(sender, e);
            }
        }

        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp;
        private void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            {
                Callback_MouseUp(sender, e);
            }
        }

        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;
        private void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null)
            {
                Callback_PeCustomGridNumber(sender, e);
            }
        }
      
        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;
        private void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            {
                Callback_PeGraphHotSpot(sender, e);
            }
        }
    }
}
