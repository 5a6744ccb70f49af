/*
 * A Windows Forms control that wraps one Pesgo chart in an IWTopographicMap drawing helper. It
 * forwards four Pesgo events (mouse move, mouse up, custom grid number and hot spot) to public
 * callback fields; unlike the intermod control, zoom is not forwarded. InitExample1 builds the
 * helper, sizes the Pesgo point count from the suggested target column count, and draws a
 * signal-strength contour. CreateChart and UpdateData then redraw or feed rows through that
 * helper, so InitExample1 must run before them.
 */
using System.Windows.Forms;
using System.Drawing;
using Gigasoft.ProEssentials.Enums;
using CalvaTro;
using ChartsNAN;

namespace ZensaVo
{
	/// <summary>
	/// Summary description for ctlTopographicIW.
	/// </summary>
	public class ctlTopographicIW : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Null until InitExample1 or the setter assigns it; CreateChart and UpdateData use it
		/// without a check.
		/// </summary>
		private IWTopographicMap m_Chart = null;

		public IWTopographicMap TheChart
		{
			get { return(m_Chart); }
			set { m_Chart = value; }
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

		private System.ComponentModel.IContainer components = null;

		private Gigasoft.ProEssentials.Pesgo m_pesgo;
		public Gigasoft.ProEssentials.Pesgo PeObject 
		{ 
			get { return(m_pesgo); } 
		}

		/// <summary>
		/// Defaults to TopographicMap, so unlike the intermod control it is usable without setting
		/// OurSpectrumType first.
		/// </summary>
		private SpectrumType m_eSpectrumType = SpectrumType.TopographicMap;

		public SpectrumType OurSpectrumType 
		{ 
			get { return(m_eSpectrumType); } 
			set { m_eSpectrumType = value; } 
		}

		public ctlTopographicIW()
		{
			InitializeComponent();
			PeObject.MouseMove += new MouseEventHandler( this.PEChart_MouseMove );
			PeObject.MouseUp += new MouseEventHandler( this.PEChart_MouseUp );
			PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler( this.PEChart_PeCustomGridNumber );
			PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler( this.PEChart_PeGraphHotSpot );
		}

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

		/// <summary>
		/// The caller chooses which contour quantity to draw; the stored spectrum type is supplied
		/// automatically.
		/// </summary>
		public void CreateChart(ContourData eTypeOfData)
		{
			TheChart.CreateChart( m_eSpectrumType, eTypeOfData );
		}

		/// <summary>
		/// Hands one row of raw samples, with its element count, to the helper together with the
		/// Pesgo it draws on.
		/// </summary>
		public void UpdateData(float[] afRowOfRawData, int iNElems)
		{
			m_Chart.UpdateData( (Gigasoft.ProEssentials.Pesgo)m_pesgo, afRowOfRawData, iNElems );
		}

		public void InitExample1(string strTitle, string strSubTitle)
		{
			TheChart = new IWTopographicMap( (Gigasoft.ProEssentials.Pesgo)PeObject, strTitle, strSubTitle, 100, 100);

			TheChart.YAxisLabel = "Signal Strength (dBm)";
			TheChart.XAxisLabel = "Frequency";

			// iValue starts at zero and is passed by reference; its value after the call is not
			// used here.
			int iValue = new int();
			TheChart.CountTargetCols = CalvaTro.Helpers.SuggestedCountTargetCols(ref iValue);
			// Keeps the Pesgo point count equal to the helper's target column count, so rows
			// passed to UpdateData line up with the chart's columns.
			PeObject.PeData.Points = TheChart.CountTargetCols;

			// The first drawing always shows signal strength; call CreateChart afterwards for
			// another ContourData.
			TheChart.CreateChart( m_eSpectrumType, ContourData.SignalStrength );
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
			// Forward only when a handler is set, since calling a null delegate would throw.
			if (Callback_PeGraphHotSpot != null)
			{
				Callback_PeGraphHotSpot(sender, e);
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

		/// <summary>
		/// The Pesgo fills the control and starts with a black background and white foreground
		/// before the helper applies any chart settings.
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
			this.m_pesgo.Text = "IWTopographicMap";
			// 
			// ctlTopographicIW
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_pesgo);
			this.Name = "ctlTopographicIW";
			this.ResumeLayout(false);
		}
	}
}
