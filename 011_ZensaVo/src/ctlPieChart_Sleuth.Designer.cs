using ChartsNAN;
using Gigasoft.ProEssentials.EventArg;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaVo
{
    public class ctlPieChart_Sleuth : UserControl
    {
        #region Call Backs

        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public deltype_MouseMove Callback_MouseMove;

        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp;

        public delegate void deltype_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        public delegate void deltype_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;

        public delegate void deltype_PeZoomIn(object sender, System.EventArgs e);
        public deltype_PeZoomIn Callback_PeZoomIn;

        #endregion

        Sleuth_Piechart2 m_Chart;
        public Sleuth_Piechart2 TheChart
        {
            get { return m_Chart; }
        }

        public ctlPieChart_Sleuth()
        {
            InitializeComponent();

            TheChart.MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            TheChart.MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
        }

        public void PeDispose()
        {
            TheChart.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            TheChart.PeFunction.Image.PngToFile(
                CalvaTro.DataGlobals.PdfChartWidth,
                CalvaTro.DataGlobals.PdfChartHeight,
                strPngFilename);
        }

        public void InitExample1(string strTitle, string strSubTitle)
        {
            InitialProperties iProp = new InitialProperties();
            iProp.PropChartTitle = strTitle;
            iProp.PropChartSubtitle = strSubTitle;
            iProp.PropNDataPoints = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;

            TheChart.Recreate(iProp);
        }

        #region Call Back Processors

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (Callback_MouseMove != null) Callback_MouseMove(sender, e);
        }

        private void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (Callback_MouseUp != null) Callback_MouseUp(sender, e);
        }

        private void PEChart_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null) Callback_PeCustomGridNumber(sender, e);
        }

        private void PEChart_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null) Callback_PeGraphHotSpot(sender, e);
        }

        private void PEChart_PeZoomIn(object sender, System.EventArgs e)
        {
            if (Callback_PeZoomIn != null) Callback_PeZoomIn(sender, e);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_Chart = new ChartsNAN.Sleuth_Piechart2();
            this.SuspendLayout();
            // 
            // m_Chart
            // 
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.Size = new System.Drawing.Size(600, 400);
            this.m_Chart.TabIndex = 0;
            this.m_Chart.Text = "sleuth_Piechart21";
            // 
            // ctlPieChart_Sleuth
            // 
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlPieChart_Sleuth";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
