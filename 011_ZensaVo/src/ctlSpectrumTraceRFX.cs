/*
 * Wraps a ProEssentials Pesgo in a WinForms user control and builds an RFXSpectrumTrace over it,
 * with a setup that depends on the application reported by DataGlobals.ThisApp. The constructor
 * wires a different set of Pesgo events for each app. InitFullSpectrum picks the axis labels, Y
 * range, subset count, labels and colors for each app, then builds the chart with
 * DataGlobals.FullPointsPerScan buckets. InitFullSpectrum must run before ChangeSubtitle, since
 * that call goes straight to TheChart. Wired events reach the host through optional public
 * delegate fields, and events not wired for the running app never reach their callbacks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.EventArg;
using CalvaTro;
using ChartsNAN;

namespace ZensaVo
{
	public class ctlSpectrumTraceRFX : System.Windows.Forms.UserControl
	{
		private RFXSpectrumTrace	m_Chart;
		/// <summary>
		/// Read by InitFullSpectrum for the first build; CreateChart takes its own type argument
		/// and ignores this field.
		/// </summary>
		private SpectrumType		m_eSpectrumType = SpectrumType.Color;

		public delegate void						deltype_MouseMove( object sender, MouseEventArgs e);
		/// <summary>
		/// Each Callback_ field is a plain delegate: null means the event is dropped, and assigning
		/// with = replaces any handler set before.
		/// </summary>
		public deltype_MouseMove					Callback_MouseMove;

		public delegate void						deltype_MouseUp( object sender, MouseEventArgs e);
		public deltype_MouseUp						Callback_MouseUp;

		public delegate void						deltype_PeCustomGridNumber( object sender, CustomGridNumberEventArgs  e);
		public deltype_PeCustomGridNumber			Callback_PeCustomGridNumber;

		public delegate void						deltype_PeGraphHotSpot( object sender, GraphHotSpotEventArgs e);
		public deltype_PeGraphHotSpot				Callback_PeGraphHotSpot;

		public delegate void						deltype_PeZoomIn( object sender, System.EventArgs e);
		public deltype_PeZoomIn						Callback_PeZoomIn;

		public RFXSpectrumTrace TheChart
		{
			get {return m_Chart;}
			set {m_Chart = value;}
		}

		private Pesgo m_pesgo;

		public Pesgo PeObject
		{
			get {return m_pesgo;}
		}

		public SpectrumType OurSpectrumType
		{
			get { return m_eSpectrumType;  }
			set { m_eSpectrumType = value; }
		}
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Wiring reads ThisApp once, at construction, after InitializeComponent has created
		/// m_pesgo; changing ThisApp later does not rewire anything.
		/// </summary>
		public ctlSpectrumTraceRFX()
		{
			InitializeComponent();
			if (DataGlobals.ThisApp == WhichAppIsRunning.AmbientRFExplorer )
			{
				// AmbientRFExplorer gets only MouseMove, so its MouseUp, grid-number, hot-spot and
				// zoom-in callbacks never fire.
				PeObject.MouseMove  += new MouseEventHandler(this.PEChart_MouseMove);
			}
			else
			{
				PeObject.MouseMove				+= new MouseEventHandler(this.PEChart_MouseMove);
				PeObject.MouseUp				+= new MouseEventHandler(this.PEChart_MouseUp);
				PeObject.PeCustomGridNumber	    += new Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
				PeObject.PeGraphHotSpot			+= new Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
				// WidebandInterference gets every handler except zoom-in, so Callback_PeZoomIn
				// never fires there.
				if (DataGlobals.ThisApp != WhichAppIsRunning.WidebandInterference)
				{
					PeObject.PeZoomIn			    += new Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
				}
			}
		}

		/// <summary>
		/// Disposes only the Pesgo; this control stays alive but the chart can no longer be used.
		/// </summary>
		public void PeDispose( )
		{
			PeObject.Dispose();
		}

		/// <summary>
		/// The image size comes from DataGlobals' PDF settings, not from the control's on-screen
		/// size.
		/// </summary>
		public void SaveToFile( string strPngFilename )
		{
			PeObject.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
		}

		public void CreateChart(SpectrumType eSpectrumType, int iNBuckets)
		{
			// This builds for the spectrum type passed in. InitFullSpectrum must have run first,
			// or TheChart is null.
			TheChart.CreateChart(eSpectrumType, iNBuckets);
		}
		/// <summary>
		/// Passes straight through to TheChart, so InitFullSpectrum must have run first.
		/// </summary>
		public void ChangeSubtitle( string strNewSubtitle )
		{
			TheChart.ChangeSubtitle( strNewSubtitle );
		}
		public void InitFullSpectrum(string strTitle, string strSubTitle )
		{
			// Replaces any earlier TheChart; the switch below fills the label and color lists in
			// subset order.
			TheChart = new RFXSpectrumTrace( PeObject, strTitle, strSubTitle);

			ArrayList SubsetColors		 = new ArrayList();
			SubsetColors.Clear();
			ArrayList SubsetLabels		 = new ArrayList();
			SubsetLabels.Clear();
			TheChart.YAxisLabel = "Signal Strength (dBm)";
			TheChart.XAxisLabel = "Frequency";
			// These are the defaults for every app: FullPointsPerScan points and a dBm axis from
			// −118 to −30. Only AmbientRFExplorer overrides the labels and range.
			TheChart.NDataPoints = DataGlobals.FullPointsPerScan;
			TheChart.MaxYCoordinate = -30;
			TheChart.MinYCoordinate =-118;

			switch ( DataGlobals.ThisApp  )
			{
				// Three subsets and a 0 to 1 range; this case assigns labels but never assigns
				// SubsetColors.
				case WhichAppIsRunning.AmbientRFExplorer:
					TheChart.YAxisLabel = "Normalized Exchange Rate";
					TheChart.XAxisLabel = "Time";
					TheChart.MinYCoordinate = 0;
					TheChart.MaxYCoordinate = 1;
					TheChart.NSubsets	= 3;
					SubsetLabels.Add("Current");
					SubsetLabels.Add("Shadow");
					SubsetLabels.Add("Maxima");
					TheChart.SubsetLabels = SubsetLabels;
					break;

				// Three subsets whose labels and colors line up by index: Current is gray, Shadow
				// green and Maxima red.
				case WhichAppIsRunning.ThermalSurveillance:
					TheChart.NSubsets	= 3;
					SubsetLabels.Add("Current");
					SubsetLabels.Add("Shadow");
					SubsetLabels.Add("Maxima");
					TheChart.SubsetLabels = SubsetLabels;
					SubsetColors.Add(Color.FromArgb(160, 160, 160));
					SubsetColors.Add(Color.FromArgb(23, 255, 12));	// Green;
					SubsetColors.Add(Color.FromArgb(198, 0, 0));	// Red

					TheChart.SubsetColors		= SubsetColors;
					break;

				// NoiseFloorMonitor, WidebandInterference and WifiSurveyor use the same four
				// subsets, which add Reference in blue after the three used by
				// ThermalSurveillance.
				case WhichAppIsRunning.NoiseFloorMonitor:
					TheChart.NSubsets	= 4;
					SubsetLabels.Add("Current");
					SubsetLabels.Add("Shadow");
					SubsetLabels.Add("Maxima") ;
					SubsetLabels.Add("Reference") ;
					TheChart.SubsetLabels = SubsetLabels;
					SubsetColors.Add(Color.FromArgb(160, 160, 160));
					SubsetColors.Add(Color.FromArgb(23, 255, 12));	// Green;
					SubsetColors.Add(Color.FromArgb(198, 0, 0));	// Red
					SubsetColors.Add(Color.FromArgb(0, 0, 255));	// Blue
					TheChart.SubsetColors		= SubsetColors;
					break;

				case WhichAppIsRunning.WidebandInterference:
					TheChart.NSubsets	= 4;
					SubsetLabels.Add("Current");
					SubsetLabels.Add("Shadow");
					SubsetLabels.Add("Maxima") ;
					SubsetLabels.Add("Reference") ;
					TheChart.SubsetLabels = SubsetLabels;
					SubsetColors.Add(Color.FromArgb(160, 160, 160));
					SubsetColors.Add(Color.FromArgb(23, 255, 12));	// Green;
					SubsetColors.Add(Color.FromArgb(198, 0, 0));	// Red
					SubsetColors.Add(Color.FromArgb(0, 0, 255));	// Blue
					TheChart.SubsetColors		= SubsetColors;
					break;

				case WhichAppIsRunning.WifiSurveyor:
					TheChart.NSubsets	= 4;
					SubsetLabels.Add("Current");
					SubsetLabels.Add("Shadow");
					SubsetLabels.Add("Maxima") ;
					SubsetLabels.Add("Reference") ;
					TheChart.SubsetLabels = SubsetLabels;
					SubsetColors.Add(Color.FromArgb(160, 160, 160));
					SubsetColors.Add(Color.FromArgb(23, 255, 12));	// Green;
					SubsetColors.Add(Color.FromArgb(198, 0, 0));	// Red
					SubsetColors.Add(Color.FromArgb(0, 0, 255));	// Blue
					TheChart.SubsetColors		= SubsetColors;
					break;

				// Any other app fails the assertion and returns before CreateChart, so TheChart
				// exists but its chart is never built.
				default:
					Trace.Assert( false );
					return;
			}
			// The bucket count equals NDataPoints, since both come from FullPointsPerScan; the
			// stored m_eSpectrumType is used, so set OurSpectrumType before calling
			// InitFullSpectrum.
			TheChart.CreateChart(m_eSpectrumType, DataGlobals.FullPointsPerScan);
		}

		/// <summary>
		/// Each handler passes the Pesgo's sender and args on unchanged, and only when a callback
		/// is assigned.
		/// </summary>
		private void PEChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( Callback_MouseMove != null )
			{
				Callback_MouseMove(sender, e);
			}
		}

		private void PEChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( Callback_MouseUp != null )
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
		/// <summary>
		/// Zoom-in carries plain System.EventArgs, so the callback gets no zoom details in its
		/// args.
		/// </summary>
		private void PEChart_PeZoomIn(object sender, System.EventArgs e)
		{
			if (Callback_PeZoomIn != null)
			{
				Callback_PeZoomIn(sender, e);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and this guard skips
			// it; m_pesgo is in Controls and is disposed through base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
			this.m_pesgo.Text = "RFXSpectrumTrace";
			// 
			// ctlSpectrumTraceRFX
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_pesgo);
			this.Name = "ctlSpectrumTraceRFX";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
