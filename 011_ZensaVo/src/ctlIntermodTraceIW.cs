/*
 * A Windows Forms control that hosts a single Gigasoft Pesgo chart and drives it through an
 * IWIntermodTrace wrapper built over that Pesgo. InitializeComponent creates the Pesgo. The
 * constructor then routes five of its events into public callback fields, so the owning form can
 * react to mouse and zoom activity without touching the Pesgo. InitExample1 builds the wrapper,
 * sets axes, subsets and colors from the global calculation mode, and draws the chart. CreateChart
 * and SaveToFile act on that wrapper or Pesgo afterwards, so InitExample1 must run first.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using Gigasoft.ProEssentials.Enums;
using ChartsNAN;
using CalvaTro;

namespace ZensaVo
{
	/// <summary>
	/// Summary description for ctlIntermodTraceIW.
	/// </summary>
	public class ctlIntermodTraceIW : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null until InitExample1 or the TheChart setter assigns it, and CreateChart
		/// dereferences it without a check.
		/// </summary>
		private IWIntermodTrace m_Chart = null;

		public IWIntermodTrace TheChart
		{
			get { return(m_Chart); }
			set { m_Chart = value; }
		}

// CALLBACKS

		public delegate void deltype_MouseMove(object sender, MouseEventArgs e);
		/// <summary>
		/// Each callback is a plain public delegate field rather than an event, so assigning one
		/// replaces any earlier handler, and while it is null the matching Pesgo event is dropped.
		/// </summary>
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

		private Gigasoft.ProEssentials.Pesgo m_pesgo;
		public Gigasoft.ProEssentials.Pesgo PeObject 
		{ 
			get { return(m_pesgo); } 
		}

		/// <summary>
		/// Passed to every CreateChart call; it starts as NONE, so callers set OurSpectrumType
		/// before InitExample1 or CreateChart if they want another type.
		/// </summary>
		private SpectrumType m_eSpectrumType = SpectrumType.NONE;

		public SpectrumType OurSpectrumType 
		{ 
			get { return(m_eSpectrumType); } 
			set { m_eSpectrumType = value; } 
		}

		public ctlIntermodTraceIW()
		{
			InitializeComponent();
			// Subscriptions can only be made after InitializeComponent, because m_pesgo does not
			// exist before it.
			PeObject.MouseMove += new MouseEventHandler( this.PEChart_MouseMove );
			PeObject.MouseUp += new MouseEventHandler( this.PEChart_MouseUp );
			PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler( this.PEChart_PeCustomGridNumber );
			PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler( this.PEChart_PeGraphHotSpot );
			PeObject.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler( this.PEChart_PeZoomIn );
		}

		/// <summary>
		/// Disposes the chart control directly, apart from the Dispose(bool) path; the control
		/// stays in Controls, so it should not be drawn or exported afterwards.
		/// </summary>
		public void PeDispose()
		{
			PeObject.Dispose();
		}

		public void SaveToFile(string strPngFilename)
		{
			// Export current PE object's image to PNG file
			PeObject.PeFunction.Image.PngToFile 
				( 
				DataGlobals.PdfChartWidth,
				DataGlobals.PdfChartHeight, 
				strPngFilename
				);
		}

		public void CreateChart()
		{
			TheChart.CreateChart( m_eSpectrumType );
		}

		public void InitExample1(string strTitle, string strSubTitle)
		{
			// Every call builds a fresh wrapper over the same Pesgo and replaces the previous one.
			TheChart = new IWIntermodTrace((Gigasoft.ProEssentials.Pesgo)PeObject, strTitle, strSubTitle);
			ArrayList colors = new ArrayList();
			colors.Clear();

			ArrayList labels = new ArrayList();
			labels.Clear();

			// This check runs before the IQInput reset below, so in IQInput mode the Y label stays
			// empty while the subsets still get the spectrum labels and colors.
			if ( DataGlobals.OurCalcMode == CalcMode.Spectrum 
				|| DataGlobals.OurCalcMode == CalcMode.Jeff
				|| DataGlobals.OurCalcMode == CalcMode.TransmittersOnly )
			{
				TheChart.YAxisLabel = "Signal Strength (dBm)";
			}
			else
			{
				TheChart.YAxisLabel = "";
			}
			TheChart.XAxisLabel = "Frequency";
			TheChart.NSubsets = 2;
			TheChart.NDataPoints = DataGlobals.FullPointsPerScan;
			// Fixes the Y range at -118 to -30, so values outside it fall off the plot.
			TheChart.MaxYCoordinate = -30;
			TheChart.MinYCoordinate = -118;

			// IQInput is not expected in this control: the assertion reports it, and then the
			// shared global mode is overwritten with Spectrum, which later readers of DataGlobals
			// also see.
			if ( DataGlobals.OurCalcMode == CalcMode.IQInput )
			{
				Trace.Assert(false);
				DataGlobals.OurCalcMode = CalcMode.Spectrum;
			}

			if ( DataGlobals.OurCalcMode == CalcMode.Spectrum 
				|| DataGlobals.OurCalcMode == CalcMode.Jeff 
				|| DataGlobals.OurCalcMode == CalcMode.TransmittersOnly )
			{
				labels.Add("Spectrum Trace");
				labels.Add("Transmitters");

				TheChart.SubsetLabels = labels;

				colors.Add(Color.FromArgb(23, 255, 12));
				colors.Add(Color.FromArgb(255, 255, 255));

				TheChart.SubsetColors = colors;
			}
			else
			{
				// In any other mode the first subset has no label and is drawn in black, the same
				// color as the Pesgo BackColor; only the white transmitter subset keeps a visible
				// color.
				labels.Add("");
				labels.Add("Transmitters");

				TheChart.SubsetLabels = labels;

				colors.Add(Color.FromArgb(0, 0, 0));
				colors.Add(Color.FromArgb(255, 255, 255));

				TheChart.SubsetColors = colors;
			}

			TheChart.CreateChart( m_eSpectrumType );
		}

		private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Forward only when a handler has been assigned; otherwise a null delegate call would
			// throw.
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
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			this.m_pesgo.TabIndex = 1;
			this.m_pesgo.TabStop = false;
			this.m_pesgo.Text = "IWIntermodTrace";
			// 
			// ctlIntermodTraceIW
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_pesgo);
			this.Name = "ctlIntermodTraceIW";
			this.ResumeLayout(false);
		}
	}
}
