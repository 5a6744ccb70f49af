/*
 * Hosts a Sleuth_SpectrumHeatmap2 chart, which is created in InitializeComponent with its labels
 * and colors loaded from resources. The chart raises the same five events as the Pesgo-based
 * controls, and the constructor forwards each one to a public callback field. InitExample1 fills
 * an InitialProperties with titles, axis labels and the scan point count, then calls the chart's
 * Recreate with it. SaveToFile exports the chart as PNG at the global PDF size.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using Gigasoft.ProEssentials.Enums;
using ChartsNAN;
using CalvaTro;

namespace ZensaVo
{
	/// <summary>
	/// Summary description for ctlSpectrumHeatmap_Sleuth.
	/// </summary>
	public class ctlSpectrumHeatmap_Sleuth : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Created in InitializeComponent rather than in InitExample1, so the chart exists from
		/// construction onward; no setter is provided.
		/// </summary>
		private Sleuth_SpectrumHeatmap2 m_Chart;
		public Sleuth_SpectrumHeatmap2 TheChart 
		{
			get { return(m_Chart); }
		}

// CALLBACKS

		public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
		public deltype_MouseMove Callback_MouseMove = null;	

		public delegate void deltype_MouseUp(object sender, MouseEventArgs e);
		public deltype_MouseUp Callback_MouseUp = null;	

		public delegate void deltype_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
		public deltype_PeCustomGridNumber Callback_PeCustomGridNumber = null;	
	
		public delegate void deltype_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
		public deltype_PeGraphHotSpot Callback_PeGraphHotSpot = null;	

		public delegate void deltype_PeZoomIn(object sender, EventArgs e);
		public deltype_PeZoomIn Callback_PeZoomIn = null;	

		private System.ComponentModel.IContainer components = null;

		public ctlSpectrumHeatmap_Sleuth()
		{
			InitializeComponent();

			// These events are raised by the chart object itself; it does not go through a
			// separate Pesgo.
			TheChart.MouseMove += new MouseEventHandler( this.PEChart_MouseMove );
			TheChart.MouseUp += new MouseEventHandler( this.PEChart_MouseUp );
			TheChart.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler( this.PEChart_PeCustomGridNumber );
			TheChart.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler( this.PEChart_PeGraphHotSpot );
			TheChart.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler( this.PEChart_PeZoomIn );

		}

		/// <summary>
		/// Disposes the chart directly and leaves it in Controls; Dispose(bool) below handles only
		/// the components container and the base class.
		/// </summary>
		public void PeDispose()
		{
			TheChart.Dispose();
		}

		public void SaveToFile(string strPngFilename)
		{
			// Export current PE object's image to PNG file
			TheChart.PeFunction.Image.PngToFile 
				( 
				DataGlobals.PdfChartWidth,
				DataGlobals.PdfChartHeight, 
				strPngFilename
				);
		}

		public void InitExample1(string strTitle, string strSubTitle)
		{
			// Only these five properties are set; anything else Recreate reads keeps its
			// InitialProperties default.
			InitialProperties props = new InitialProperties();

			props.PropChartTitle = strTitle;
			props.PropChartSubtitle = strSubTitle;
			props.PropXAxisLabel = "Frequency";
			props.PropYAxisLabel = "Sweep";

			// Uses the same FullPointsPerScan count as the intermod trace, so each heatmap row has
			// one cell per scan point.
			props.PropNDataPoints = DataGlobals.FullPointsPerScan;
			TheChart.Recreate( props );

		}

		private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (Callback_MouseMove != null)
			{
				Callback_MouseMove(sender, e);
			}
		}

		private void PEChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (Callback_MouseUp != null)
			{
				Callback_MouseUp(sender, e);
			}
		}

		private void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
		{
			if (Callback_PeCustomGridNumber != null)
			{
				Callback_PeCustomGridNumber(sender, e);
			}
		}
	
		private void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
		{
			if (Callback_PeGraphHotSpot != null)
			{
				Callback_PeGraphHotSpot(sender, e);
			}
		}

		private void PEChart_PeZoomIn(object sender, EventArgs e)
		{
			if (Callback_PeZoomIn != null)
			{
				Callback_PeZoomIn(sender, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned here, so in practice only base.Dispose runs, and
			// WinForms disposes child controls such as m_Chart from there.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSpectrumHeatmap_Sleuth));
			this.m_Chart = new ChartsNAN.Sleuth_SpectrumHeatmap2();
			this.SuspendLayout();
			// 
			// m_Chart
			// 
			this.m_Chart.BackColor = System.Drawing.Color.Black;
			this.m_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_Chart.ForeColor = System.Drawing.Color.White;
			this.m_Chart.HeatmapSliderScalingFactor = 1.44F;
			this.m_Chart.Location = new System.Drawing.Point(0, 0);
			this.m_Chart.MaxXCoordinate = 0D;
			this.m_Chart.MaxYCoordinate = 0D;
			this.m_Chart.MinXCoordinate = 0D;
			this.m_Chart.MinYCoordinate = 0D;
			this.m_Chart.Name = "m_Chart";
			this.m_Chart.PointLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.PointLabels")));
			this.m_Chart.Size = new System.Drawing.Size(150, 150);
			this.m_Chart.SubsetColors = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetColors")));
			this.m_Chart.SubsetLabels = ((System.Collections.ArrayList)(resources.GetObject("m_Chart.SubsetLabels")));
			this.m_Chart.TabIndex = 0;
			this.m_Chart.TabStop = false;
			this.m_Chart.Text = "SpectrumHeatmap";
			// 
			// ctlSpectrumHeatmap_Sleuth
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_Chart);
			this.Name = "ctlSpectrumHeatmap_Sleuth";
			this.ResumeLayout(false);
		}
	}
}
