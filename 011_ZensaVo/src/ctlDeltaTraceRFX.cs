/*
 * Hosts a ProEssentials Pesgo chart inside a WinForms user control and builds an RFXDeltaTrace
 * around it for a single "Delta" trace. InitDeltaSpectrum must run before CreateChart. It creates
 * TheChart over the same Pesgo and sets one subset with its label and gray color. It also sets the
 * point count from DataGlobals.FullPointsPerScan and a Y range from −60 to +60, then builds the
 * chart with the stored spectrum type. Five Pesgo events (mouse move, mouse up, custom grid
 * number, hot spot and zoom in) are passed on to optional public delegate fields so the host form
 * can handle them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.EventArg;
using System.Collections;
using CalvaTro;
using ChartsNAN;

namespace ZensaVo
{
	public class ctlDeltaTraceRFX : System.Windows.Forms.UserControl
	{
		private RFXDeltaTrace m_Chart;
		/// <summary>
		/// Read only by InitDeltaSpectrum; CreateChart takes its own type argument and ignores this
		/// field.
		/// </summary>
		private SpectrumType m_eSpectrumType = SpectrumType.Color;
		private System.ComponentModel.IContainer components;

		public delegate void					deltype_MouseMove( object sender, MouseEventArgs e);
		/// <summary>
		/// Each Callback_ field is a plain delegate: assigning with = replaces any handler set
		/// before, and null means the event is dropped.
		/// </summary>
		public deltype_MouseMove				Callback_MouseMove;

		public delegate void					deltype_MouseUp( object sender, MouseEventArgs e);
		public deltype_MouseUp					Callback_MouseUp;

		public delegate void					deltype_PeCustomGridNumber( object sender, CustomGridNumberEventArgs  e);
		public deltype_PeCustomGridNumber		Callback_PeCustomGridNumber;

		public delegate void					deltype_PeGraphHotSpot( object sender, GraphHotSpotEventArgs e);
		public deltype_PeGraphHotSpot			Callback_PeGraphHotSpot;

		public delegate void					deltype_PeZoomIn( object sender, System.EventArgs e);
		public deltype_PeZoomIn					Callback_PeZoomIn;

		public RFXDeltaTrace TheChart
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

		/// <summary>
		/// Wiring runs after InitializeComponent, where m_pesgo is created; all five events are
		/// wired with no condition.
		/// </summary>
		public ctlDeltaTraceRFX()
		{
			InitializeComponent();
			PeObject.MouseMove				+= new MouseEventHandler(this.PEChart_MouseMove);
			PeObject.MouseUp				+= new MouseEventHandler(this.PEChart_MouseUp);
			PeObject.PeCustomGridNumber	    += new Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
			PeObject.PeGraphHotSpot			+= new Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
			PeObject.PeZoomIn			    += new Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
		}

		/// <summary>
		/// Disposes the Pesgo alone; this control stays alive but the chart can no longer be used.
		/// </summary>
		public void PeDispose( )
		{
			PeObject.Dispose();
		}

		/// <summary>
		/// The image size comes from DataGlobals' PDF settings, independent of the control's
		/// on-screen size.
		/// </summary>
		public void SaveToFile( string strPngFilename )
		{
			PeObject.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
		}

		/// <summary>
		/// Needs TheChart set by InitDeltaSpectrum, or the call throws a NullReferenceException.
		/// </summary>
		public void CreateChart( SpectrumType eSpectrumType )
		{
			// This builds for the spectrum type passed in.
			TheChart.CreateChart(eSpectrumType);
		}

		public void InitDeltaSpectrum(string strTitle, string strSubTitle)
		{
			// Replaces any earlier TheChart; the label and color lists below line up by index,
			// with one entry each to match NSubsets = 1.
			TheChart = new RFXDeltaTrace( PeObject, strTitle, strSubTitle);

			ArrayList SubsetColors		 = new ArrayList();
			SubsetColors.Clear();
			ArrayList SubsetLabels		 = new ArrayList();
			SubsetLabels.Clear();
			TheChart.YAxisLabel = "Signal Strength (dBm)";
			TheChart.XAxisLabel = "Frequency";
			TheChart.NSubsets	= 1;
			TheChart.NDataPoints = DataGlobals.FullPointsPerScan;
			TheChart.MaxYCoordinate = +60;
			TheChart.MinYCoordinate = -60;
			SubsetLabels.Add("Delta");
			TheChart.SubsetLabels = SubsetLabels;
			SubsetColors.Add(Color.FromArgb(128,128,128));
			TheChart.SubsetColors		= SubsetColors;
			// Uses m_eSpectrumType, so OurSpectrumType must be set before InitDeltaSpectrum to
			// affect this first build.
			TheChart.CreateChart( m_eSpectrumType );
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
			this.m_pesgo.Text = "RFXDeltaTrace";
			// 
			// ctlDeltaTraceRFX
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_pesgo);
			this.Name = "ctlDeltaTraceRFX";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
