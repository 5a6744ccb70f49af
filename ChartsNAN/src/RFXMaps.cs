using System;
using Gigasoft.ProEssentials;

namespace ChartsNAN
{
	/// <summary>
	/// The waterfall: one row per sweep, newest on top, RFX_HEATMAP_NCOLS columns across the span.
	/// </summary>
	public class RFXContourMap : BasicHeatmapRFX
	{
		// The column count follows the analyzer's points per sweep (IpcRFExplorer sets it).
		private static int s_iRFX_HEATMAP_NCOLS = 112;

		public static int RFX_HEATMAP_NCOLS
		{
			get { return s_iRFX_HEATMAP_NCOLS; }
			set { s_iRFX_HEATMAP_NCOLS = value; }
		}

		public RFXContourMap(Pesgo pesgo, string strTitle, string strSubTitle, int iCols, int iRows)
			: base(pesgo, strTitle, strSubTitle, iCols, iRows, false)
		{
		}
	}

	/// <summary>
	/// The density map: how often each column's level fell in each of the amplitude bands.
	/// </summary>
	public class RFXTopographicMap : BasicHeatmapRFX
	{
		public RFXTopographicMap(Pesgo pesgo, string strTitle, string strSubTitle, int iCols, int iRows)
			: base(pesgo, strTitle, strSubTitle, iCols, iRows, true)
		{
		}
	}
}
