/*
 * Wraps a ProEssentials Pesgo graph in a user control and sets it up as a dBm-versus-frequency
 * spectrum trace through an IWSpectrumTrace helper. The Pesgo is created once in
 * InitializeComponent, and the constructor hooks its five events, each forwarding to an optional
 * public callback; because the hooks sit on the Pesgo, they survive every rebuild of the helper.
 * Each Init method builds a fresh IWSpectrumTrace around that same Pesgo, sets labels, point
 * count, Y range and subset colours, then calls CreateChart with the stored OurSpectrumType. So
 * OurSpectrumType must be set before an Init call, and an Init call must come before
 * CreateChart(eSpectrumType, iNBuckets).
 */
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaVo
{
    public class ctlSpectrumTraceIW : System.Windows.Forms.UserControl
    {
        #region CALLBACKS
        //  MOUSE MOVE
        public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
        public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
        public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public delegate void deltype_PeZoomIn(object sender, EventArgs e);

        public deltype_MouseMove Callback_MouseMove = null;
        public deltype_MouseUp Callback_MouseUp = null;
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber = null;
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot = null;
        public deltype_PeZoomIn Callback_PeZoomIn = null;
        #endregion CALLBACKS

        /// <summary>
        /// Stays null until one of the Init methods runs; anything that goes through TheChart
        /// before then throws NullReferenceException.
        /// </summary>
        private IWSpectrumTrace m_Chart = null;

        // Public access to Properties
        public ChartsNAN.IWSpectrumTrace TheChart
        {
            get { return m_Chart; }
            // The setter only overwrites the helper reference; the Pesgo underneath is not
            // replaced.
            set { m_Chart = value; }
        }

        /// <summary>
        /// Exposes the Pesgo itself; every IWSpectrumTrace built by the Init methods is handed this
        /// same instance.
        /// </summary>
        public Gigasoft.ProEssentials.Pesgo PeObject
        {
            get
            {
                return m_pesgo;
            }
        }


        /// <summary>
        /// Defaults to eCurrent and is read by every Init method when it calls CreateChart, so
        /// within this control a change only takes effect at the next Init call.
        /// </summary>
        private SpectrumType m_eSpectrumType = SpectrumType.eCurrent;
        public SpectrumType OurSpectrumType
        {
            get { return m_eSpectrumType; }
            set { m_eSpectrumType = value; }
        }


        private System.ComponentModel.IContainer components = null;
        private Gigasoft.ProEssentials.Pesgo m_pesgo;

        public ctlSpectrumTraceIW()
        {
            InitializeComponent();

            // Hook up the chart callback events
            PeObject.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            PeObject.MouseUp += new MouseEventHandler(PEChart_MouseUp);
            PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            // Events are attached to the Pesgo rather than to TheChart, which is still null at
            // this point.
            PeObject.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }


        // Clean everything up
        public void PeDispose()
        {
            PeObject.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // Renders whatever the Pesgo currently shows to PNG at DataGlobals.PdfChartWidth by
            // PdfChartHeight.
            PeObject.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        public void CreateChart(SpectrumType eSpectrumType, int iNBuckets)
        {
            // Builds with an explicit spectrum type and bucket count; unlike the Init methods, it
            // neither creates a new helper nor updates OurSpectrumType.
            TheChart.CreateChart(eSpectrumType, iNBuckets);
        }

        public void InitFullSpectrum(string strTitle, string strSubTitle)
        {
            // A new IWSpectrumTrace is built around the same Pesgo on every call, so every
            // property below is set again on the new helper.
            this.TheChart = new ChartsNAN.IWSpectrumTrace(this.PeObject, strTitle, strSubTitle);

            ArrayList LegendColors = new System.Collections.ArrayList();
            LegendColors.Clear();

            ArrayList LegendLabels = new System.Collections.ArrayList();
            LegendLabels.Clear();

            this.TheChart.YAxisLabel = "Signal Strength (dBm)";
            this.TheChart.XAxisLabel = "Frequency";
            this.TheChart.NSubsets = 2;
            // The point count comes from DataGlobals.FullPointsPerScan; InitRoiSpectrum uses
            // RoiPointsPerScan here instead.
            this.TheChart.NDataPoints = DataGlobals.FullPointsPerScan;
            // Every Init method fixes the Y range at -118 to -30, matching the dBm axis label.
            this.TheChart.MaxYCoordinate = -30;
            this.TheChart.MinYCoordinate = -118;
            LegendLabels.Add("Current");
            LegendLabels.Add("Maxima");
            LegendLabels.Add("Delta");
            this.TheChart.SubsetLabels = LegendLabels;

            LegendColors.Add(Color.FromArgb(0x17, 0xff, 0x0c));     // Green
            LegendColors.Add(Color.FromArgb(0xc6, 0x00, 0x00));     // Maxima
            LegendColors.Add(Color.FromArgb(0x80, 0x80, 0x80));     // Grey - Delta

            this.TheChart.SubsetColors = LegendColors;

            // Called last so the chart is created from the completed property set.
            this.TheChart.CreateChart(m_eSpectrumType);
        }

        public void InitRoiSpectrum(string strTitle, string strSubTitle)
        {
            this.TheChart = new ChartsNAN.IWSpectrumTrace(this.PeObject, strTitle, strSubTitle);

            ArrayList LegendColors = new System.Collections.ArrayList();
            LegendColors.Clear();

            ArrayList LegendLabels = new System.Collections.ArrayList();
            LegendLabels.Clear();

            this.TheChart.YAxisLabel = "Signal Strength (dBm)";
            this.TheChart.XAxisLabel = "Frequency";
            this.TheChart.NSubsets = 2;
            // The point count uses RoiPointsPerScan in place of FullPointsPerScan.
            this.TheChart.NDataPoints = DataGlobals.RoiPointsPerScan;
            this.TheChart.MaxYCoordinate = -30;
            this.TheChart.MinYCoordinate = -118;
            LegendLabels.Add("Current");
            LegendLabels.Add("Maxima");
            this.TheChart.SubsetLabels = LegendLabels;

            LegendColors.Add(Color.FromArgb(0x17, 0xff, 0x0c));     // Green
            LegendColors.Add(Color.FromArgb(0xc6, 0x00, 0x00));     // Maxima

            this.TheChart.SubsetColors = LegendColors;

            this.TheChart.CreateChart(m_eSpectrumType);
        }


        /// <summary>
        /// Same layout as InitFullSpectrum, except that the second subset is labelled Transmitters
        /// and drawn white.
        /// </summary>
        public void InitWhiteSpaceSpectrum(string strTitle, string strSubTitle)
        {
            this.TheChart = new ChartsNAN.IWSpectrumTrace(this.PeObject, strTitle, strSubTitle);

            ArrayList LegendColors = new System.Collections.ArrayList();
            LegendColors.Clear();

            ArrayList LegendLabels = new System.Collections.ArrayList();
            LegendLabels.Clear();

            this.TheChart.YAxisLabel = "Signal Strength (dBm)";
            this.TheChart.XAxisLabel = "Frequency";
            this.TheChart.NSubsets = 2;
            this.TheChart.NDataPoints = DataGlobals.FullPointsPerScan;
            this.TheChart.MaxYCoordinate = -30;
            this.TheChart.MinYCoordinate = -118;
            LegendLabels.Add("Current");
            LegendLabels.Add("Transmitters");
            this.TheChart.SubsetLabels = LegendLabels;

            LegendColors.Add(Color.FromArgb(0x17, 0xff, 0x0c));     // Green
            LegendColors.Add(Color.FromArgb(0xff, 0xff, 0xff));     // White

            this.TheChart.SubsetColors = LegendColors;

            this.TheChart.CreateChart(m_eSpectrumType);
        }


        public void InitExample4(string strTitle, string strSubTitle)
        {
            this.TheChart = new ChartsNAN.IWSpectrumTrace(this.PeObject, strTitle, strSubTitle);

            ArrayList LegendColors = new System.Collections.ArrayList();
            LegendColors.Clear();

            ArrayList LegendLabels = new System.Collections.ArrayList();
            LegendLabels.Clear();

            // Only the eRoi, eSurvey and eSensorPodScan calc modes get a Y-axis title; every other
            // mode leaves it blank.
            if ((DataGlobals.OurCalcMode == CalcMode.eRoi) || (DataGlobals.OurCalcMode == CalcMode.eSurvey) || (DataGlobals.OurCalcMode == CalcMode.eSensorPodScan))
            {
                this.TheChart.YAxisLabel = "Signal Strength (dBm)";
            }
            else
            {
                this.TheChart.YAxisLabel = "";
            }

            this.TheChart.XAxisLabel = "Frequency";
            this.TheChart.NSubsets = 2;
            this.TheChart.NDataPoints = DataGlobals.FullPointsPerScan;
            this.TheChart.MaxYCoordinate = -30;
            this.TheChart.MinYCoordinate = -118;

            // The same mode test is repeated here; keep it in step with the one above so that the
            // axis title and the legend agree.
            if ((DataGlobals.OurCalcMode == CalcMode.eRoi) || (DataGlobals.OurCalcMode == CalcMode.eSurvey) || (DataGlobals.OurCalcMode == CalcMode.eSensorPodScan))
            {
                LegendLabels.Add("Spectrum Trace");
                LegendLabels.Add("Transmitters");
                this.TheChart.SubsetLabels = LegendLabels;

                LegendColors.Add(Color.FromArgb(0x17, 0xff, 0x0c));     // Green
                LegendColors.Add(Color.FromArgb(0xff, 0xff, 0xff));     // White

                this.TheChart.SubsetColors = LegendColors;
            }
            else
            {
                // Outside those modes the first subset gets an empty label and black, the same
                // colour as the BackColor the designer gives m_pesgo, while Transmitters stays
                // white.
                LegendLabels.Add("");
                LegendLabels.Add("Transmitters");
                this.TheChart.SubsetLabels = LegendLabels;

                LegendColors.Add(Color.FromArgb(0x00, 0x00, 0x00));     // Black
                LegendColors.Add(Color.FromArgb(0xff, 0xff, 0xff));     // White

                this.TheChart.SubsetColors = LegendColors;
            }

            this.TheChart.CreateChart(m_eSpectrumType);
        }


        //  MOUSE MOVE, required for internal and external mouse handling
        private void PEChart_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Because of the null check, Pesgo events are ignored until an owner assigns the
            // matching callback.
            if (Callback_MouseMove != null)
            {
                Callback_MouseMove(sender, e);
            }
        }

        private void PEChart_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            {
                Callback_MouseUp(sender, e);
            }
        }

        private void PEChart_PeCustomGridNumber(System.Object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
            if (Callback_PeCustomGridNumber != null)
            {
                Callback_PeCustomGridNumber(sender, e);
            }
        }

        private void PEChart_PeGraphHotSpot(System.Object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            {
                Callback_PeGraphHotSpot(sender, e);
            }
        }

        private void PEChart_PeZoomIn(System.Object sender, System.EventArgs e)
        {
            if (Callback_PeZoomIn != null)
            {
                Callback_PeZoomIn(sender, e);
            }
        }



        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes child controls, which includes m_pesgo.
            base.Dispose(disposing);
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Creates m_pesgo, which the constructor hooks right afterwards, so this must run first in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pesgo = new Gigasoft.ProEssentials.Pesgo();
            this.SuspendLayout();
            // 
            // m_pesgo
            // 
            this.m_pesgo.BackColor = System.Drawing.Color.Black;
            this.m_pesgo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pesgo.ForeColor = System.Drawing.Color.White;
            this.m_pesgo.Location = new System.Drawing.Point(0, 0);
            this.m_pesgo.Name = "m_pesgo";
            this.m_pesgo.Size = new System.Drawing.Size(150, 150);
            this.m_pesgo.TabIndex = 0;
            this.m_pesgo.TabStop = false;
            this.m_pesgo.Text = "IWSpectrumTrace";
            // 
            // ctlSpectrumTraceIW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pesgo);
            this.Name = "ctlSpectrumTraceIW";
            this.ResumeLayout(false);

        }

        #endregion



    }
}
