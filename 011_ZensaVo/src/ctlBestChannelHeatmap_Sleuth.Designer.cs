using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using Gigasoft.ProEssentials.Enums;
using ChartsNAN;
using CalvaTro;
using System.ComponentModel;


namespace ZensaVo
{
    /// <summary>
    /// This is a fully 100% pure .NET UserControl.
    /// </summary>
    //=============================================================================
    public class ctlBestChannelHeatmap_Sleuth : System.Windows.Forms.UserControl
    //=============================================================================
    {
        private System.ComponentModel.IContainer components = null;
        private ChartsNAN.Sleuth_BestChannelHeatmap2 m_Chart;
        public ChartsNAN.Sleuth_BestChannelHeatmap2 TheChart { get { return m_Chart; } }

        public delegate void deltype_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e);
        public deltype_MouseMove Callback_MouseMove = null;
        public delegate void deltype_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp = null;
        public delegate void deltype_PeCustomGridNumber(System.Object sender,
        Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber = null;
        public delegate void deltype_PeGraphHotSpot(System.Object sender,
        Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot = null;
        public delegate void deltype_PeZoomIn(System.Object sender,
        System.EventArgs e);
        public deltype_PeZoomIn Callback_PeZoomIn = null;

        //=============================================================================
        // Public Procedures
        //=============================================================================
        public ctlBestChannelHeatmap_Sleuth()
        //=============================================================================
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            ((Control)TheChart).MouseMove += new MouseEventHandler(this.PEChart_MouseMove);
            ((Control)TheChart).MouseUp += new MouseEventHandler(this.PEChart_MouseUp);
            ((Gigasoft.ProEssentials.Pesgo)TheChart).PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            ((Gigasoft.ProEssentials.Pesgo)TheChart).PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            ((Gigasoft.ProEssentials.Pesgo)TheChart).PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        //=============================================================================
        public void PeDispose()
        //=============================================================================
        {
            TheChart.Dispose();
        }

        //=============================================================================
        public void SaveToFile(string strPngFilename)
        //=============================================================================
        {
            TheChart.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
        }

        //=============================================================================
        public void InitExample1(string strTitle, string strSubTitle)
        //=============================================================================
        {
            InitialProperties objInitialProperties = new InitialProperties();
            objInitialProperties.PropChartTitle = strTitle;
            objInitialProperties.PropChartSubtitle = strSubTitle;

            TheChart.Recreate(objInitialProperties);
        }

        //=============================================================================
        // Private Events
        //=============================================================================
        private void PEChart_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        //=============================================================================
        {
            if (Callback_MouseMove != null) { Callback_MouseMove(sender, e); }
        }

        //=============================================================================
        private void PEChart_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        //=============================================================================
        {
            if (Callback_MouseUp != null) { Callback_MouseUp(sender, e); }
        }

        //=============================================================================
        private void PEChart_PeCustomGridNumber(System.Object sender,
        Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        //=============================================================================
        {
            if (Callback_PeCustomGridNumber != null) { Callback_PeCustomGridNumber(sender, e); }
        }

        //=============================================================================
        private void PEChart_PeGraphHotSpot(System.Object sender,
        Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        //=============================================================================
        {
            if (Callback_PeGraphHotSpot != null) { Callback_PeGraphHotSpot(sender, e); }
        }

        //=============================================================================
        private void PEChart_PeZoomIn(System.Object sender, System.EventArgs e)
        //=============================================================================
        {
            if (Callback_PeZoomIn != null) { Callback_PeZoomIn(sender, e); }
        }

        //=============================================================================
        protected override void Dispose(bool disposing)
        //=============================================================================
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        //=============================================================================
        private void InitializeComponent()
        //=============================================================================
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBestChannelHeatmap_Sleuth));
            this.m_Chart = new ChartsNAN.Sleuth_BestChannelHeatmap2();
            this.SuspendLayout();
            // 
            // PEChart
            // 
            this.m_Chart.BackColor = System.Drawing.Color.Black;
            this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Chart.ForeColor = System.Drawing.Color.White;
            this.m_Chart.HeatmapSliderScalingFactor = 1F;
            this.m_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_Chart.MaxXCoordinate = 0D;
            this.m_Chart.MaxYCoordinate = 0D;
            this.m_Chart.MinXCoordinate = 0D;
            this.m_Chart.MinYCoordinate = -9D;
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
            this.m_Chart.Size = new System.Drawing.Size(548, 356);
            this.m_Chart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
            this.m_Chart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
            this.m_Chart.TabIndex = 0;
            this.m_Chart.TabStop = false;
            this.m_Chart.Text = "BestChannelHeatmap";
            // 
            // ctlBestChannelHeatmap_Sleuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Chart);
            this.Name = "ctlBestChannelHeatmap_Sleuth";
            this.Size = new System.Drawing.Size(548, 356);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
