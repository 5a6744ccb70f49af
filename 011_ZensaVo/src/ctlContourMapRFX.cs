/*
 * Wraps a ProEssentials Pesgo chart in a WinForms user control and drives it through an
 * RFXContourMap that is given the same Pesgo. InitExample1 must run first. It builds TheChart,
 * sets the axis labels and column count, and creates the chart. After that, RefreshData and the
 * UpdateData overloads pass m_pesgo back into TheChart to load values. Mouse and grid-number
 * events raised by the Pesgo are passed on to optional public delegate fields, so a host form can
 * react without handling the Pesgo directly.
 */
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.EventArg;
using System.Diagnostics;
using CalvaTro;
using ChartsNAN;

namespace ZensaVo
{
	public class ctlContourMapRFX : System.Windows.Forms.UserControl
	{
		private RFXContourMap m_Chart;
		/// <summary>
		/// Read by CreateChart and InitExample1, so OurSpectrumType must be set before those calls
		/// to take effect.
		/// </summary>
		private SpectrumType m_eSpectrumType = SpectrumType.Color;
		private System.ComponentModel.IContainer components;

		public delegate void					deltype_MouseMove( object sender, MouseEventArgs e);
		/// <summary>
		/// Each Callback_ field is a plain delegate rather than an event: assigning with = replaces
		/// any handler set before, and null means the event is dropped.
		/// </summary>
		public deltype_MouseMove				Callback_MouseMove;

		public delegate void					deltype_MouseUp( object sender, MouseEventArgs e);
		public deltype_MouseUp					Callback_MouseUp;

		public delegate void					deltype_PeCustomGridNumber( object sender, CustomGridNumberEventArgs  e);
		public deltype_PeCustomGridNumber		Callback_PeCustomGridNumber;

		public RFXContourMap TheChart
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
		/// Handlers are hooked after InitializeComponent because that is where m_pesgo is created.
		/// </summary>
		public ctlContourMapRFX()
		{
			InitializeComponent();
			PeObject.MouseMove			+= new MouseEventHandler(this.PEChart_MouseMove);
			PeObject.MouseUp			+= new MouseEventHandler(this.PEChart_MouseUp);
			PeObject.PeCustomGridNumber += new Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
		}

		/// <summary>
		/// Disposes only the Pesgo and leaves this control alive, but the chart cannot be used
		/// afterwards.
		/// </summary>
		public void PeDispose( )
		{
			PeObject.Dispose();
		}

		/// <summary>
		/// The image size comes from DataGlobals' PDF width and height, not from the control's
		/// on-screen size.
		/// </summary>
		public void SaveToFile( string strPngFilename )
		{
			PeObject.PeFunction.Image.PngToFile(DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, strPngFilename);
		}

		/// <summary>
		/// Needs TheChart set by InitExample1; without it the call throws a NullReferenceException.
		/// </summary>
		public void CreateChart(ContourData eTypeOfData)
		{
			TheChart.CreateChart(m_eSpectrumType, eTypeOfData);
		}

		public void RefreshData( )
		{
			TheChart.RefreshData(m_pesgo);
		}
		/// <summary>
		/// Both UpdateDataXZ overloads hand m_pesgo to the chart, with either a start and end
		/// frequency in Hz or an array of frequencies.
		/// </summary>
		public void UpdateDataXZ(int iNElems, long ai64StartFreqHz, long ai64EndFreqHz )
		{
			TheChart.UpdateDataXZ(m_pesgo, iNElems, ai64StartFreqHz, ai64EndFreqHz );
		}
		public void UpdateDataXZ(int iNElems, long [] ai64FreqsHZ )
		{
			TheChart.UpdateDataXZ(m_pesgo, iNElems, ai64FreqsHZ );
		}
		public void UpdateDataY(float[] afOutput_dBm, int iNElems)
		{
			TheChart.UpdateDataY(m_pesgo, afOutput_dBm, iNElems);
		}
		public void UpdateData(float[] afOutput_dBm, int iNElems, long ai64StartFreqHz, long ai64EndFreqHz)
		{
			Trace.Assert( false );
			TheChart.UpdateData(m_pesgo, afOutput_dBm, iNElems, ai64StartFreqHz, ai64EndFreqHz);
		}
		public void InitExample1(string strTitle, string strSubTitle)
		{
			// Replaces any earlier TheChart; RFX_HEATMAP_NCOLS goes to both the constructor and
			// CountTargetCols, and PeData.Points is then set from CountTargetCols so the Pesgo's
			// point count matches it.
			TheChart = new RFXContourMap( PeObject, strTitle, strSubTitle, RFXContourMap.RFX_HEATMAP_NCOLS, 60);
			TheChart.YAxisLabel			=  "Sweep";
			TheChart.XAxisLabel			=  "Frequency";
			TheChart.CountTargetCols	= RFXContourMap.RFX_HEATMAP_NCOLS;
			PeObject.PeData.Points		= TheChart.CountTargetCols ;
			TheChart.CreateChart( m_eSpectrumType, ContourData.AmpFreqTime );
		}

		/// <summary>
		/// Passes the Pesgo's sender and args on unchanged; with no callback assigned, the event is
		/// ignored.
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

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and this guard skips
			// it; m_pesgo sits in Controls and is disposed through base.Dispose.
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
			this.m_pesgo.Text = "RFXContourMap";
			// 
			// ctlContourMapRFX
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_pesgo);
			this.Name = "ctlContourMapRFX";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
