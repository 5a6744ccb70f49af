using System;

namespace ChartsNAN
{
	/// <summary>
	/// What a chart shows. The controls keep it as OurSpectrumType and hand it to CreateChart; the
	/// bar charts are told by it whether they show monitored frequencies or monitored bands.
	/// </summary>
	public enum SpectrumType
	{
		NONE = 0,
		ALL,
		Color,
		eCurrent,
		REALTIME,
		WATERFALL,
		FullSpectrum,
		WhiteSpace,
		IntermodTrace,
		TopographicMap,
		MonitoredFrequencies,
		MonitoredBands,
	}

	/// <summary>
	/// The kind of values a contour or topographic map is built for.
	/// </summary>
	public enum ContourData
	{
		REALTIME = 0,
		RFXSaw,
		AmpFreqTime,
		SignalStrength,
	}

	/// <summary>
	/// Indexes into DataGlobals.SelectedPages, as frmMain.UpdateSelectedPages sets them (the same
	/// numbering as CalvaTro.SelectedPage).
	/// </summary>
	public enum WhichCharts
	{
		PAGE_MAINDEVICE_SPECTRUM = 0,
		PAGE_MAINDEVICE_HEATMAP = 1,
		PAGE_MAINDEVICE_TOPOMAP = 2,
		PAGE_MAINDEVICE_DELTAS = 3,
		PAGE_MAINDEVICE_THRESHOLD = 4,
		PAGE_MAINDEVICE_HEATWHITE = 5,
		PAGE_MAINDEVICE_FLATHEAT = 6,
		PAGE_MAINDEVICE_FLATSPEC = 7,
		PAGE_MAINDEVICE_TOPOCHANNEL = 8,
		PAGE_MAINDEVICE_TIMECOURSE = 9,
		PAGE_MAINDEVICE_PIECHART = 10,
		PAGE_MAINDEVICE_GREENAGE = 11,
		PAGE_NS_TIMECOURSES = 13,
		PAGE_NS_DIFFERENTIAL = 14,
		PAGE_NS_CHANNELSBYORDER = 15,
		PAGE_NS_CHANNELSBYTIME = 16,
		PAGE_NS_CHANNELHEATMAP = 17,
		PAGE_NS_CHANNELSPECTROGRAM = 18,
		PAGE_NS_PARABOLAS = 19,
		PAGE_MAINDEVICE_LOGHEAT = 20,
	}
}
