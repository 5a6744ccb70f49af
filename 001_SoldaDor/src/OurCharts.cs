/*
 * Keeps one process-wide set of chart controls and their PNG export paths. It sets them up for
 * whichever application variant is running, and it resets, exports or deletes their images on
 * request. Init copies the main form's chart controls into static fields here and into
 * DevicesNAN.DeviceCharts, then titles, docks and wires each chart according to
 * DataGlobals.ThisApp and builds the PNG names through InitChartsToFile. The constructor must run
 * before Init, because it allocates the bar and band arrays that Init fills. InitChartsToFile must
 * run before DeleteAllCharts or SaveAllChartsToFile, which read those paths and index their arrays
 * up to NBarCharts and NBandCharts.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using DevicesNAN;
using WifiNAN;
using ChartsNAN;
using ZensaVo;
using GridNAN;
using TortaLix;


namespace SoldaDor
{
	/// <summary>
	/// All chart state lives in static members, so every instance and every caller shares one set
	/// of controls. An instance is still needed, because the constructor allocates the chart arrays
	/// and InitChartsToFile is an instance method.
	/// </summary>
	public class OurCharts
	{
		/// <summary>
		/// Each static chart field stays null until Init copies in the matching control from the
		/// main form, and it stays null if the form has none. That is why much of the later code
		/// tests these fields before touching them.
		/// </summary>
		private	static ZensaVo.ctlSpectrumTraceRFX	m_FullSpectrumChart	=	null;
		private	static ZensaVo.ctlDeltaTraceRFX		m_DeltaChart		=	null;
		private	static ZensaVo.ctlContourMapRFX		m_ContourMap			=	null;
		private	static ZensaVo.ctlContourMapRFX		m_LoggingContourMap	=	null;
		private	static ZensaVo.ctlTopographicRFX		m_TopographicMap		=	null;
		private	static ZensaVo.ctlThresholdTraceRFX	m_ThresholdTrace		=	null;
		private	static ZensaVo.ctlCompareTracesRFX	m_CompareTraces		=	null;

		/// <summary>
		/// The white-space spectrum chart gets its own type, its own SpectrumType.WhiteSpace and
		/// its own title in Init, separate from the full spectrum trace.
		/// </summary>
		private	static ZensaVo.ctlSpectrumTraceIW		m_WhiteSpectrumChart	=	null;

		/// <summary>
		/// The default of 4 bar charts matches the four fixed ID ranges (1–40 up to 121–160) that
		/// Init assigns. Init sets this to 0 for the WiFi surveyor, BLE vendor-set and FOREX
		/// variants, and that skips every bar-chart loop.
		/// </summary>
		static private	int	s_iNBarCharts	=	4;
		/// <summary>
		/// Allocated once in the constructor with the count in force at that moment. A later change
		/// to NBarCharts does not resize it; the change only bounds the loops that walk it.
		/// </summary>
		static private	ZensaVo.ctlBarChartRFX[]	m_aoBarCharts	=	null;
		/// <summary>
		/// Works like the bar-chart count: 4 by default, 0 for the variants that Init clears, and
		/// used as the loop bound for the band charts and their PNG names.
		/// </summary>
		static private	int	s_iNBandCharts	=	4;
		static private	ZensaVo.ctlBarChartRFX[]	m_aoBandCharts	=	null;

		/// <summary>
		/// Despite the Get prefix, each of these chart properties both reads and writes its static
		/// field. Init uses the setters to install controls taken from the main form.
		/// </summary>
		public	static	ZensaVo.ctlSpectrumTraceRFX	GetFullSpectrum
		{
			get { return m_FullSpectrumChart; }
			set { m_FullSpectrumChart = value; }
		}

		public	static	ZensaVo.ctlDeltaTraceRFX	GetDeltaChart
		{
			get { return m_DeltaChart; }
			set { m_DeltaChart = value; }
		}

		public	static	ZensaVo.ctlContourMapRFX	GetHeatMap
		{
			get { return m_ContourMap; }
			set { m_ContourMap = value; }
		}

		public	static	ZensaVo.ctlContourMapRFX	GetLoggingHeatMap
		{
			get { return m_LoggingContourMap; }
			set { m_LoggingContourMap = value; }
		}

		public	static	ZensaVo.ctlTopographicRFX	GetTopographicMap
		{
			get { return m_TopographicMap; }
			set { m_TopographicMap = value; }
		}

		public	static	ZensaVo.ctlThresholdTraceRFX	GetThresholdTrace
		{
			get { return m_ThresholdTrace; }
			set { m_ThresholdTrace = value; }
		}

		public	static	ZensaVo.ctlCompareTracesRFX	GetCompareTraces
		{
			get { return m_CompareTraces; }
			set { m_CompareTraces = value; }
		}

		public	static	ZensaVo.ctlSpectrumTraceIW	GetWhiteSpectrum
		{
			get { return m_WhiteSpectrumChart; }
			set { m_WhiteSpectrumChart = value; }
		}

		/// <summary>
		/// Only the stored count changes. GetBarCharts and PngFilenameBarCharts keep their current
		/// lengths, so raising this above the allocated size makes the loops in Init,
		/// ResetAllCharts, DeleteAllCharts and SaveAllChartsToFile index past the end of those
		/// arrays.
		/// </summary>
		public static	int	NBarCharts
		{
			get { return s_iNBarCharts; }
			set { s_iNBarCharts = value; }
		}

		/// <summary>
		/// The array itself comes from the constructor. Init stores controls into slots 0 to 3, and
		/// the other methods read slots 0 to NBarCharts − 1.
		/// </summary>
		public	static	ZensaVo.ctlBarChartRFX[]	GetBarCharts
		{
			get { return m_aoBarCharts; }
			set { m_aoBarCharts = value; }
		}

		/// <summary>
		/// The same rules as NBarCharts apply: it bounds the band-chart loops and the length of
		/// PngFilenameBandCharts built in InitChartsToFile, but it does not resize the band-chart
		/// array.
		/// </summary>
		public static	int	NBandCharts
		{
			get { return s_iNBandCharts; }
			set { s_iNBandCharts = value; }
		}

		public	static	ZensaVo.ctlBarChartRFX[]	GetBandCharts
		{
			get { return m_aoBandCharts; }
			set { m_aoBandCharts = value; }
		}

		/// <summary>
		/// The Bluetooth grid is stored by Init when the main form provides it. Nothing else in
		/// this class reads it back.
		/// </summary>
		public	static	GridNAN.BluetoothGridCtrl	GetBluetoothGridCtrl
		{
			get { return m_BluetoothGridCtrl; }
			set { m_BluetoothGridCtrl = value; }
		}

		private	static	GridNAN.BluetoothGridCtrl	m_BluetoothGridCtrl	=	null;

		public	static	ChartsNAN.Scanner_BleDevicesTimecourses	GetBleDevicesTimecourses
		{
			get { return m_BleDevicesTimecourses; }
			set { m_BleDevicesTimecourses = value; }
		}

		private	static	ChartsNAN.Scanner_BleDevicesTimecourses	m_BleDevicesTimecourses	=	null;

		/// <summary>
		/// The NS-prefixed members hold the WiFi survey grid and the scanner charts. Init and the
		/// reset methods use them for both the WiFi surveyor and the 2.4/5.0 WiFi scanner variants.
		/// </summary>
		public	static	GridNAN.SurveyGridCtrl	NSGetSurveyGridCtrl
		{
			get { return m_SurveyGridCtrl; }
			set { m_SurveyGridCtrl = value; }
		}

		private	static	GridNAN.SurveyGridCtrl	m_SurveyGridCtrl		=	null;

		public	static	ChartsNAN.Scanner_BssidParabolas	NSGetBssidParabolas
		{
			get { return m_NSBssidParabolas; }
			set { m_NSBssidParabolas = value; }
		}

		private	static	ChartsNAN.Scanner_BssidParabolas	m_NSBssidParabolas	=	null;

		public	static	ChartsNAN.Scanner_BssidTimecourses	NSGetBssidTimecourses
		{
			get { return m_NSBssidTimecourses; }
			set { m_NSBssidTimecourses = value; }
		}

		private	static	ChartsNAN.Scanner_BssidTimecourses	m_NSBssidTimecourses	=	null;

		public	static	ChartsNAN.Scanner_DifferentialBssids	NSGetDifferentialBssids
		{
			get { return m_NSDifferentialBssids; }
			set { m_NSDifferentialBssids = value; }
		}

		private	static	ChartsNAN.Scanner_DifferentialBssids	m_NSDifferentialBssids	=	null;

		public	static	ChartsNAN.Scanner_ChannelUsage	NSGetChannelUsage
		{
			get { return m_NSChannelUsage; }
			set { m_NSChannelUsage = value; }
		}

		private	static	ChartsNAN.Scanner_ChannelUsage	m_NSChannelUsage	=	null;

		public	static	ChartsNAN.Scanner_ChannelTimecourse	NSGetChannelTimecourse
		{
			get { return m_NSChannelTimecourse; }
			set { m_NSChannelTimecourse = value; }
		}

		private	static	ChartsNAN.Scanner_ChannelTimecourse	m_NSChannelTimecourse	=	null;

		public	static	ChartsNAN.Scanner_ChannelHeatmap	NSGetChannelHeatmap
		{
			get { return m_NSChannelHeatmap; }
			set { m_NSChannelHeatmap = value; }
		}

		private	static	ChartsNAN.Scanner_ChannelHeatmap	m_NSChannelHeatmap	=	null;

		public	static	ChartsNAN.Scanner_ChannelSpectrogram	NSGetChannelSpectrogram
		{
			get { return m_NSChannelSpectrogram; }
			set { m_NSChannelSpectrogram = value; }
		}

		private	static	ChartsNAN.Scanner_ChannelSpectrogram	m_NSChannelSpectrogram	=	null;

		/// <summary>
		/// The WifiSurveyor-only channel charts start here. Init sets them up only when ThisApp is
		/// WifiSurveyor, and SaveAllChartsToFile exports whichever of them are non-null.
		/// </summary>
		public	static	ZensaVo.ctlChannelHeatmap_WifiSurveyor	GetChannelHeatmap
		{
			get { return m_ChannelHeatmap; }
			set { m_ChannelHeatmap = value; }
		}

		private	static	ZensaVo.ctlChannelHeatmap_WifiSurveyor	m_ChannelHeatmap	=	null;

		public	static	ZensaVo.ctlChannelSpectrogram_WifiSurveyor	GetChannelSpectrogram
		{
			get { return m_ChannelSpectrogram; }
			set { m_ChannelSpectrogram = value; }
		}

		private	static	ZensaVo.ctlChannelSpectrogram_WifiSurveyor	m_ChannelSpectrogram	=	null;

		public	static	ZensaVo.ctlChannelTimecourse_WifiSurveyor	GetChannelTimecourse
		{
			get { return m_ChannelTimecourse; }
			set { m_ChannelTimecourse = value; }
		}

		private	static	ZensaVo.ctlChannelTimecourse_WifiSurveyor	m_ChannelTimecourse	=	null;

		public	static	ZensaVo.ctlDifferentialChannels_WifiSurveyor	GetDifferentialChannels
		{
			get { return m_DifferentialChannels; }
			set { m_DifferentialChannels = value; }
		}

		private	static	ZensaVo.ctlDifferentialChannels_WifiSurveyor	m_DifferentialChannels	=	null;

		public	static	ZensaVo.ctlTopoChannels_WifiSurveyor	GetTopographicChannels
		{
			get { return m_TopoChannels; }
			set { m_TopoChannels = value; }
		}

		private	static	ZensaVo.ctlTopoChannels_WifiSurveyor	m_TopoChannels		=	null;

		public	static	ZensaVo.ctlPieChart_WifiSurveyor	GetChannelPiechart
		{
			get { return m_ChannelPiechart; }
			set { m_ChannelPiechart = value; }
		}

		private	static	ZensaVo.ctlPieChart_WifiSurveyor	m_ChannelPiechart	=	null;

		/// <summary>
		/// Every PNG path stays null until InitChartsToFile assigns it. DeleteAllCharts tolerates
		/// null because File.Exists returns false for a null path.
		/// </summary>
		private	static string m_strPngFilename_FullSpectrum;
		private	static string m_strPngFilename_HeatMap;
		private	static string m_strPngFilename_TopoMap;
		private	static string m_strPngFilename_DeltaChart;
		private	static string m_strPngFilename_ThresholdTrace;
		private	static string[] m_astrPngFilename_BarCharts					=	null;
		private	static string[] m_astrPngFilename_BandCharts					=	null;
		private	static string m_strPngFilename_WhiteSpectrum;
		private	static string m_strPngFilename_ChannelSpectrogram;
		private	static string m_strPngFilename_TopographicChannels;
		private	static string m_strPngFilename_ChannelPieChart;
		private	static string m_strPngFilename_DifferentialChannels;
		private	static string m_strPngFilename_ChannelTimecourse;
		private	static string m_strPngFilename_ChannelHeatmap;
		private	static string m_strPngFilename_NSBssidSiteSurvey;
		private	static string m_strPngFilename_NSBssidTimecourses;
		private	static string m_strPngFilename_NSDifferentialBssids;
		private	static string m_strPngFilename_NSChannelUsage;
		private	static string m_strPngFilename_NSChannelTimecourse;
		private	static string m_strPngFilename_NSChannelHeatmap;
		private	static string m_strPngFilename_NSChannelSpectrogram;

		/// <summary>
		/// Records this instance in m_OurCharts and sizes both chart arrays from the current
		/// counts, normally 4 each. Create the instance before calling Init, which writes into
		/// these arrays.
		/// </summary>
		public OurCharts()
		{
			// Each construction replaces the shared reference, so m_OurCharts always points at the
			// most recently built instance.
			m_OurCharts	=	this;
			m_aoBarCharts	=	new ZensaVo.ctlBarChartRFX[ s_iNBarCharts ];
			m_aoBandCharts	=	new ZensaVo.ctlBarChartRFX[ s_iNBandCharts ];
		}

		/// <summary>
		/// Prepares every chart for the running variant in a fixed order. It adjusts the counts and
		/// calc mode, copies the controls from the main form, builds the PNG paths, sizes the
		/// bucket results, configures and titles the charts, wires the mouse and grid callbacks,
		/// and deletes old chart images. It returns false only for an unrecognised variant.
		/// </summary>
		public	bool	Init()
		{
			try
			{
				// Each listed variant either clears the bar and band counts, fixes the calc mode,
				// or changes nothing. Any variant not listed is treated as a setup error.
				switch ( CalvaTro.DataGlobals.ThisApp )
				{
				case WhichAppIsRunning.WifiSurveyor:
				case WhichAppIsRunning.APP_BLE_VENDORSETS:
				case WhichAppIsRunning.APP_FOREX:
					// These variants get no bar or band charts, so every later loop over
					// GetBarCharts and GetBandCharts, and the PNG name arrays built in
					// InitChartsToFile, end up with zero iterations and zero length.
					NBarCharts = 0;
					NBandCharts = 0;
					break;

				case WhichAppIsRunning.APP_WHITESPACES:
					// The white-space variant cannot run with the FOREX calc mode, so a FOREX
					// setting is reset to STANDARD. Any other mode is left as it was.
					if ( CalvaTro.DataGlobals.OurCalcMode == CalcMode.FOREX )
						CalvaTro.DataGlobals.OurCalcMode = CalcMode.STANDARD;
					break;

				case WhichAppIsRunning.APP_RFEXPLORER:
				case WhichAppIsRunning.IntermodAssist:
				case WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0:
					break;

				default:
					// An unknown variant raises an assertion failure in debug builds and makes
					// Init return false before any chart is touched.
					Trace.Assert( false );
					return	false;
				}

				// Generic charts are reused across apps
				if ( AppMainForm.m_MainForm.chartFullSpectrum_copy != null )
					GetFullSpectrum = AppMainForm.m_MainForm.chartFullSpectrum_copy;
				if ( AppMainForm.m_MainForm.chartHeatmap_copy != null )
					GetHeatMap = AppMainForm.m_MainForm.chartHeatmap_copy;
				if ( AppMainForm.m_MainForm.chartLoggingHeatmap_copy != null )
					GetLoggingHeatMap = AppMainForm.m_MainForm.chartLoggingHeatmap_copy;
				if ( AppMainForm.m_MainForm.chartTopographic_copy != null )
					GetTopographicMap = AppMainForm.m_MainForm.chartTopographic_copy;
				if ( AppMainForm.m_MainForm.chartDelta_copy != null )
					GetDeltaChart = AppMainForm.m_MainForm.chartDelta_copy;
				if ( AppMainForm.m_MainForm.chartThresholdTrace_copy != null )
					GetThresholdTrace = AppMainForm.m_MainForm.chartThresholdTrace_copy;
				if ( AppMainForm.m_MainForm.chartCompareTraces_copy != null )
					GetCompareTraces = AppMainForm.m_MainForm.chartCompareTraces_copy;
				if ( AppMainForm.m_MainForm.chartWhiteSpectrum_copy != null )
					GetWhiteSpectrum = AppMainForm.m_MainForm.chartWhiteSpectrum_copy;
				// Slots 0 to 3 are filled whenever the form has the control, even for variants
				// that set NBarCharts to 0. The array length comes from the constructor, not from
				// the count set above.
				if ( AppMainForm.m_MainForm.chartBars1_copy != null )
					GetBarCharts[ 0 ] = AppMainForm.m_MainForm.chartBars1_copy;
				if ( AppMainForm.m_MainForm.chartBars2_copy != null )
					GetBarCharts[ 1 ] = AppMainForm.m_MainForm.chartBars2_copy;
				if ( AppMainForm.m_MainForm.chartBars3_copy != null )
					GetBarCharts[ 2 ] = AppMainForm.m_MainForm.chartBars3_copy;
				if ( AppMainForm.m_MainForm.chartBars4_copy != null )
					GetBarCharts[ 3 ] = AppMainForm.m_MainForm.chartBars4_copy;
				if ( AppMainForm.m_MainForm.chartBands1_copy != null )
					GetBandCharts[ 0 ] = AppMainForm.m_MainForm.chartBands1_copy;
				if ( AppMainForm.m_MainForm.chartBands2_copy != null )
					GetBandCharts[ 1 ] = AppMainForm.m_MainForm.chartBands2_copy;
				if ( AppMainForm.m_MainForm.chartBands3_copy != null )
					GetBandCharts[ 2 ] = AppMainForm.m_MainForm.chartBands3_copy;
				if ( AppMainForm.m_MainForm.chartBands4_copy != null )
					GetBandCharts[ 3 ] = AppMainForm.m_MainForm.chartBands4_copy;

				// WiFi-analyzer specific
				if ( AppMainForm.m_MainForm.chartChannelHeatmap_copy != null )
					OurCharts.GetChannelHeatmap				=	AppMainForm.m_MainForm.chartChannelHeatmap_copy;
				if ( AppMainForm.m_MainForm.chartChannelSpectrogram_copy != null )
					OurCharts.GetChannelSpectrogram			=	AppMainForm.m_MainForm.chartChannelSpectrogram_copy;
				if ( AppMainForm.m_MainForm.chartChannelTimecourse_copy != null )
					OurCharts.GetChannelTimecourse			=	AppMainForm.m_MainForm.chartChannelTimecourse_copy;
				if ( AppMainForm.m_MainForm.chartDifferentialChannels_copy != null )
					OurCharts.GetDifferentialChannels	=	AppMainForm.m_MainForm.chartDifferentialChannels_copy;
				if ( AppMainForm.m_MainForm.chartTopographicChannels_copy != null )
					OurCharts.GetTopographicChannels		=	AppMainForm.m_MainForm.chartTopographicChannels_copy;
				if ( AppMainForm.m_MainForm.chartPieChart_copy != null )
					OurCharts.GetChannelPiechart			=	AppMainForm.m_MainForm.chartPieChart_copy;

				// BLE scan apps
				if ( AppMainForm.m_MainForm.gridBluetooth_copy != null )
					OurCharts.GetBluetoothGridCtrl			=	AppMainForm.m_MainForm.gridBluetooth_copy;
				if ( AppMainForm.m_MainForm.chartBleDevicesTimecourses_copy != null )
					OurCharts.GetBleDevicesTimecourses		=	AppMainForm.m_MainForm.chartBleDevicesTimecourses_copy;

				// Wifi scan apps
				if ( AppMainForm.m_MainForm.gridWifi_copy != null )
					OurCharts.NSGetSurveyGridCtrl			=	AppMainForm.m_MainForm.gridWifi_copy;
				if ( AppMainForm.m_MainForm.chartNSBssidParabolas_copy != null )
					OurCharts.NSGetBssidParabolas			=	AppMainForm.m_MainForm.chartNSBssidParabolas_copy;
				if ( AppMainForm.m_MainForm.chartNSBssidTimecourses_copy != null )
					OurCharts.NSGetBssidTimecourses		=	AppMainForm.m_MainForm.chartNSBssidTimecourses_copy;
				if ( AppMainForm.m_MainForm.chartNSDifferentialBssids_copy != null )
					OurCharts.NSGetDifferentialBssids		=	AppMainForm.m_MainForm.chartNSDifferentialBssids_copy;
				if ( AppMainForm.m_MainForm.chartNSChannelUsage_copy != null )
					OurCharts.NSGetChannelUsage			=	AppMainForm.m_MainForm.chartNSChannelUsage_copy;
				if ( AppMainForm.m_MainForm.chartNSChannelTimecourse_copy != null )
					OurCharts.NSGetChannelTimecourse		=	AppMainForm.m_MainForm.chartNSChannelTimecourse_copy;
				if ( AppMainForm.m_MainForm.chartNSChannelHeatmap_copy != null )
					OurCharts.NSGetChannelHeatmap			=	AppMainForm.m_MainForm.chartNSChannelHeatmap_copy;
				if ( AppMainForm.m_MainForm.chartNSChannelSpectrogram_copy != null )
					OurCharts.NSGetChannelSpectrogram		=	AppMainForm.m_MainForm.chartNSChannelSpectrogram_copy;

				// The same control objects are also registered with DevicesNAN.DeviceCharts. Both
				// registries then refer to one set of charts, and a null control leaves the
				// DeviceCharts entry as it was.
				if ( AppMainForm.m_MainForm.chartFullSpectrum_copy != null )
					DevicesNAN.DeviceCharts.GetFullSpectrum	=	AppMainForm.m_MainForm.chartFullSpectrum_copy;
				if ( AppMainForm.m_MainForm.chartHeatmap_copy != null )
					DevicesNAN.DeviceCharts.GetHeatMap			=	AppMainForm.m_MainForm.chartHeatmap_copy;
				if ( AppMainForm.m_MainForm.chartLoggingHeatmap_copy != null )
					DevicesNAN.DeviceCharts.GetLoggingHeatMap	=	AppMainForm.m_MainForm.chartLoggingHeatmap_copy;
				if ( AppMainForm.m_MainForm.chartTopographic_copy != null )
					DevicesNAN.DeviceCharts.GetTopographicMap	=	AppMainForm.m_MainForm.chartTopographic_copy;
				if ( AppMainForm.m_MainForm.chartDelta_copy != null )
					DevicesNAN.DeviceCharts.GetDeltaChart		=	AppMainForm.m_MainForm.chartDelta_copy;
				if ( AppMainForm.m_MainForm.chartThresholdTrace_copy != null )
					DevicesNAN.DeviceCharts.GetThresholdTrace		=	AppMainForm.m_MainForm.chartThresholdTrace_copy;
				if ( AppMainForm.m_MainForm.chartCompareTraces_copy != null )
					DevicesNAN.DeviceCharts.GetCompareTraces		=	AppMainForm.m_MainForm.chartCompareTraces_copy;
				if ( AppMainForm.m_MainForm.chartWhiteSpectrum_copy != null )
					DevicesNAN.DeviceCharts.GetWhiteSpectrum	=	AppMainForm.m_MainForm.chartWhiteSpectrum_copy;
				if ( AppMainForm.m_MainForm.chartBars1_copy != null )
					DevicesNAN.DeviceCharts.GetBarCharts[ 0 ]	=	AppMainForm.m_MainForm.chartBars1_copy;
				if ( AppMainForm.m_MainForm.chartBars2_copy != null )
					DevicesNAN.DeviceCharts.GetBarCharts[ 1 ]	=	AppMainForm.m_MainForm.chartBars2_copy;
				if ( AppMainForm.m_MainForm.chartBars3_copy != null )
					DevicesNAN.DeviceCharts.GetBarCharts[ 2 ]	=	AppMainForm.m_MainForm.chartBars3_copy;
				if ( AppMainForm.m_MainForm.chartBars4_copy != null )
					DevicesNAN.DeviceCharts.GetBarCharts[ 3 ]	=	AppMainForm.m_MainForm.chartBars4_copy;
				if ( AppMainForm.m_MainForm.chartBands1_copy != null )
					DevicesNAN.DeviceCharts.GetBandCharts[ 0 ]	=	AppMainForm.m_MainForm.chartBands1_copy;
				if ( AppMainForm.m_MainForm.chartBands2_copy != null )
					DevicesNAN.DeviceCharts.GetBandCharts[ 1 ]	=	AppMainForm.m_MainForm.chartBands2_copy;
				if ( AppMainForm.m_MainForm.chartBands3_copy != null )
					DevicesNAN.DeviceCharts.GetBandCharts[ 2 ]	=	AppMainForm.m_MainForm.chartBands3_copy;
				if ( AppMainForm.m_MainForm.chartBands4_copy != null )
					DevicesNAN.DeviceCharts.GetBandCharts[ 3 ]	=	AppMainForm.m_MainForm.chartBands4_copy;
				if ( AppMainForm.m_MainForm.chartChannelHeatmap_copy != null )
					DevicesNAN.DeviceCharts.GetChannelHeatmap	=	AppMainForm.m_MainForm.chartChannelHeatmap_copy;
				if ( AppMainForm.m_MainForm.chartChannelSpectrogram_copy != null )
					DevicesNAN.DeviceCharts.GetChannelSpectrogram	=	AppMainForm.m_MainForm.chartChannelSpectrogram_copy;
				if ( AppMainForm.m_MainForm.chartTopographicChannels_copy != null )
					DevicesNAN.DeviceCharts.GetTopoChannels			=	AppMainForm.m_MainForm.chartTopographicChannels_copy;
				if ( AppMainForm.m_MainForm.chartChannelTimecourse_copy != null )
					DevicesNAN.DeviceCharts.GetChannelTimecourse		=	AppMainForm.m_MainForm.chartChannelTimecourse_copy;
				if ( AppMainForm.m_MainForm.chartPieChart_copy != null )
					DevicesNAN.DeviceCharts.GetChannelPieChart		=	AppMainForm.m_MainForm.chartPieChart_copy;
				if ( AppMainForm.m_MainForm.chartDifferentialChannels_copy != null )
					DevicesNAN.DeviceCharts.GetDifferentialChannels	=	AppMainForm.m_MainForm.chartDifferentialChannels_copy;

				// Must run after the switch above, because it sizes the PNG name arrays from
				// NBarCharts and NBandCharts as they now stand. A variant with zero counts gets
				// empty arrays.
				InitChartsToFile();

				// Set up BucketResults
				CalvaTro.DataGlobals.RFExplorerBucketResults_Current.NumberOfBuckets = 14000;
				// The current, max-hold and snapshot bucket sets are all sized alike, to 14000
				// buckets, so ResetRFExplorerBucketResults later resets three sets of equal size.
				CalvaTro.DataGlobals.RFExplorerBucketResults_MaxHold.NumberOfBuckets = 14000;
				CalvaTro.DataGlobals.RFExplorerBucketResults_Snapshot.NumberOfBuckets = 14000;

				// The 2.4/5.0 WiFi scanner has no spectrum, heat-map or monitored charts to
				// configure, so this whole block is skipped for it.
				if ( CalvaTro.DataGlobals.ThisApp != WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 )
				{

					// Spectrum
					if ( GetFullSpectrum != null )
						GetFullSpectrum.OurSpectrumType = SpectrumType.REALTIME;

					// The heat map, logging heat map and density map all get the WATERFALL type,
					// while the traces above and below get REALTIME.
					if ( GetHeatMap != null )
						GetHeatMap.OurSpectrumType = SpectrumType.WATERFALL;
					if ( GetLoggingHeatMap != null )
						GetLoggingHeatMap.OurSpectrumType = SpectrumType.WATERFALL;
					if ( GetTopographicMap != null )
						GetTopographicMap.OurSpectrumType = SpectrumType.WATERFALL;

					if ( GetDeltaChart != null )
						GetDeltaChart.OurSpectrumType = SpectrumType.REALTIME;

					if ( GetThresholdTrace != null )
						GetThresholdTrace.OurSpectrumType = SpectrumType.REALTIME;

					if ( GetCompareTraces != null )
						GetCompareTraces.OurSpectrumType = SpectrumType.REALTIME;

					if ( GetWhiteSpectrum != null )
						GetWhiteSpectrum.OurSpectrumType = SpectrumType.WhiteSpace;

					// Full Spectrum
					if ( GetFullSpectrum != null )
					{
						// The FOREX variant reuses the spectrum trace control with a different
						// title. Every other variant uses the spectrum view title.
						if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.APP_FOREX )
							GetFullSpectrum.InitFullSpectrum( "FOREX Data Analysis", "" );
						else
							GetFullSpectrum.InitFullSpectrum( "Spectrum Trace View","" );
						GetFullSpectrum.Dock = DockStyle.Fill;
						GetFullSpectrum.TabStop = false;
						// Reinitialize runs after each chart's title, docking and tab-stop
						// settings are applied, so the chart is rebuilt with those settings in
						// place.
						GetFullSpectrum.PeObject.PeFunction.Reinitialize();
					}

					// Heat Map
					if ( GetHeatMap != null )
					{
						GetHeatMap.InitExample1( "Waterfall History","" );
						GetHeatMap.Dock = DockStyle.Fill;
						GetHeatMap.TabStop = false;
						GetHeatMap.PeObject.PeFunction.Reinitialize();
					}
					if ( GetLoggingHeatMap != null )
					{
						GetLoggingHeatMap.InitExample1( "Waterfall History","" );
						GetLoggingHeatMap.Dock = DockStyle.Fill;
						GetLoggingHeatMap.TabStop = false;
						GetLoggingHeatMap.PeObject.PeFunction.Reinitialize();
					}
					if ( GetTopographicMap != null )
					{
						GetTopographicMap.InitExample1( "Density Map","" );
						GetTopographicMap.Dock = DockStyle.Fill;
						GetTopographicMap.TabStop = false;
						GetTopographicMap.PeObject.PeFunction.Reinitialize();
					}

					// Threshold Trace
					if ( GetThresholdTrace != null )
					{
						GetThresholdTrace.InitFullSpectrum( "Threshold Trace","" );
						GetThresholdTrace.Dock = DockStyle.Fill;
						GetThresholdTrace.TabStop = false;
						GetThresholdTrace.PeObject.PeFunction.Reinitialize();
					}

					// Compare Traces
					if ( GetCompareTraces != null )
					{
						GetCompareTraces.InitFullSpectrum( "Compare Traces","" );
						GetCompareTraces.Dock = DockStyle.Fill;
						GetCompareTraces.TabStop = false;
						GetCompareTraces.PeObject.PeFunction.Reinitialize();
					}

					// Delta Chart
					if ( GetDeltaChart != null )
					{
						GetDeltaChart.InitDeltaSpectrum( "Delta View","" );
						GetDeltaChart.Dock = DockStyle.Fill;
						GetDeltaChart.TabStop = false;
						GetDeltaChart.PeObject.PeFunction.Reinitialize();
					}

					// WhiteSpectrum
					if ( GetWhiteSpectrum != null )
					{
						GetWhiteSpectrum.InitWhiteSpaceSpectrum( "White Spaces And Intermod-Compatible Frequencies","" );
						GetWhiteSpectrum.Dock = DockStyle.Fill;
						GetWhiteSpectrum.TabStop = false;
						GetWhiteSpectrum.PeObject.PeFunction.Reinitialize();
					}

					// MonitoredFrequencies
					for ( int i = 0; i < NBarCharts; i++ )
					{
						// Each index maps to a block of 40 frequency IDs. For example, i = 2 gets
						// IDs 81 through 120, and four charts cover IDs 1 to 160. An index of 4 or
						// more falls to default and keeps no ID range, but it is still docked and
						// reinitialized below.
						switch ( i )
						{
						case 0:
							GetBarCharts[ i ].InitExample_MonitoredFrequencies( "Monitored Frequencies", "Frequency IDs 1 Through 40", 1, 40 );
							break;

						case 1:
							GetBarCharts[ i ].InitExample_MonitoredFrequencies( "Monitored Frequencies", "Frequency IDs 41 Through 80", 41, 80 );
							break;

						case 2:
							GetBarCharts[ i ].InitExample_MonitoredFrequencies( "Monitored Frequencies","Frequency IDs 81 Through 120", 81, 120 );
							break;

						case 3:
							GetBarCharts[ i ].InitExample_MonitoredFrequencies( "Monitored Frequencies","Frequency IDs 121 Through 160", 121, 160 );
							break;

						default:
							break;
						}
						// These three steps run for every index the loop reaches, whichever case
						// above matched.
						GetBarCharts[ i ].Dock = DockStyle.Fill;
						GetBarCharts[ i ].TabStop = false;
						GetBarCharts[ i ].PeObject.PeFunction.Reinitialize();
					}

					// MonitoredBands
					for ( int j = 0; j < NBandCharts; j++ )
					{
						// Band charts follow the same 40-ID blocks as the frequency charts; j = 3,
						// for example, gets band IDs 121 through 160.
						switch ( j )
						{
						case 0:
							GetBandCharts[ j ].InitExample_MonitoredBands( "Monitored Bands", "Band IDs 1 Through 40", 1, 40 );
							break;

						case 1:
							GetBandCharts[ j ].InitExample_MonitoredBands( "Monitored Bands", "Band IDs 41 Through 80", 41, 80 );
							break;

						case 2:
							GetBandCharts[ j ].InitExample_MonitoredBands( "Monitored Bands", "Band IDs 81 Through 120", 81, 120 );
							break;

						case 3:
							GetBandCharts[ j ].InitExample_MonitoredBands( "Monitored Bands", "Band IDs 121 Through 160", 121, 160 );
							break;

						default:
							break;
						}
						GetBandCharts[ j ].Dock = DockStyle.Fill;
						GetBandCharts[ j ].TabStop = false;
						GetBandCharts[ j ].PeObject.PeFunction.Reinitialize();
					}
				}

				// WiFi-Analyzer Specialized Charts
				if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor )
				{
					// For WifiSurveyor the channel heat map, spectrogram, timecourse and
					// topographic charts are used without null checks, so the main form must have
					// supplied all four. The pie chart and differential chart are optional.
					GetChannelHeatmap.InitExample1( "Channel Waterfall Timecourse","" );
					GetChannelHeatmap.Dock = DockStyle.Fill;
					GetChannelHeatmap.TabStop = false;
					// These channel charts commit their properties through
					// TheChart.CommitProperties, not through the PeObject.PeFunction.Reinitialize
					// call that the spectrum charts use.
					GetChannelHeatmap.TheChart.CommitProperties();

					GetChannelSpectrogram.InitExample1( "Channel Spectrogram View","" );
					GetChannelSpectrogram.Dock = DockStyle.Fill;
					GetChannelSpectrogram.TabStop = false;
					GetChannelSpectrogram.TheChart.CommitProperties();

					GetChannelTimecourse.InitExample1( "Channel Timecourse","" );
					GetChannelTimecourse.Dock = DockStyle.Fill;
					GetChannelTimecourse.TabStop = false;
					GetChannelTimecourse.TheChart.CommitProperties();

					GetTopographicChannels.InitExample1( "Topographic Channel View","" );
					GetTopographicChannels.Dock = DockStyle.Fill;
					GetTopographicChannels.TabStop = false;
					GetTopographicChannels.TheChart.CommitProperties();

					if ( GetChannelPiechart != null )
					{
						GetChannelPiechart.InitExample1( "Channel Piechart View","" );
						GetChannelPiechart.Dock = DockStyle.Fill;
						GetChannelPiechart.TabStop = false;
						GetChannelPiechart.TheChart.CommitProperties();
					}
					if ( GetDifferentialChannels != null )
					{
						GetDifferentialChannels.InitExample1( "Differential Channels","" );
						GetDifferentialChannels.Dock = DockStyle.Fill;
						GetDifferentialChannels.TabStop = false;
						GetDifferentialChannels.TheChart.CommitProperties();
					}
				}

				// WifiAnalyzer, WifiScanner
				if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor || CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 )
				{
					// The seven scanner charts are titled, shown and docked, and then a redraw for
					// each is queued on the main UI context instead of being drawn right away.
					NSGetBssidParabolas.Text = "AP Site Survey";
					NSGetBssidParabolas.Visible = true;
					NSGetBssidParabolas.Dock = DockStyle.Fill;
					NSGetBssidParabolas.TabStop = false;
					// Each chart is posted with its own redraw helper. The parabolas, BSSID
					// timecourses and channel heat map use the Pesgo variant.
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, NSGetBssidParabolas );

					NSGetBssidTimecourses.Text = "Timecourse of Beacon Qualities by SSID";
					NSGetBssidTimecourses.Visible = true;
					NSGetBssidTimecourses.Dock = DockStyle.Fill;
					NSGetBssidTimecourses.TabStop = false;
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, NSGetBssidTimecourses );

					NSGetDifferentialBssids.Text = "Differential Beacon Qualities by SSID";
					NSGetDifferentialBssids.Visible = true;
					NSGetDifferentialBssids.Dock = DockStyle.Fill;
					NSGetDifferentialBssids.TabStop = false;
					// The differential BSSID chart, channel usage chart and channel timecourse
					// chart are posted with the Pego redraw variant.
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pego, NSGetDifferentialBssids );

					NSGetChannelUsage.Text = "Occupied Channels";
					NSGetChannelUsage.Visible = true;
					NSGetChannelUsage.Dock = DockStyle.Fill;
					NSGetChannelUsage.TabStop = false;
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pego, NSGetChannelUsage );

					NSGetChannelTimecourse.Text = "Timecourse of Occupied Channels";
					NSGetChannelTimecourse.Visible = true;
					NSGetChannelTimecourse.Dock = DockStyle.Fill;
					NSGetChannelTimecourse.TabStop = false;
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pego, NSGetChannelTimecourse );

					NSGetChannelHeatmap.Text = "Heatmap of Occupied Channels";
					NSGetChannelHeatmap.Visible = true;
					NSGetChannelHeatmap.Dock = DockStyle.Fill;
					NSGetChannelHeatmap.TabStop = false;
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, NSGetChannelHeatmap );

					NSGetChannelSpectrogram.Text = "Spectrogram of Occupied Channels";
					NSGetChannelSpectrogram.Visible = true;
					NSGetChannelSpectrogram.Dock = DockStyle.Fill;
					NSGetChannelSpectrogram.TabStop = false;
					// The channel spectrogram is the only scanner chart posted with the Pe3do
					// redraw variant.
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pe3do, NSGetChannelSpectrogram );
				}

				// Wifi Scanner
				if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 )
				{
					// The scanner variant opens on the BSSID timecourse chart. Every other variant
					// opens on the full spectrum chart when it exists.
					NSGetBssidTimecourses.BringToFront();
				}
				else if ( GetFullSpectrum != null )
				{
					GetFullSpectrum.BringToFront();
				}

				// Mouse, grid-number and hotspot callbacks are wired only for variants other than
				// the WiFi scanner and BLE vendor sets. All of them route to the same main-form
				// handlers.
				if ( ( CalvaTro.DataGlobals.ThisApp != WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 ) &&
				     ( CalvaTro.DataGlobals.ThisApp != WhichAppIsRunning.APP_BLE_VENDORSETS ) )
				{
					// Callbacks: Generic charts are reused across apps

					GetFullSpectrum.Callback_MouseMove = new ctlSpectrumTraceRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
					GetFullSpectrum.Callback_MouseUp = new ctlSpectrumTraceRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
					GetFullSpectrum.Callback_PeCustomGridNumber = new ctlSpectrumTraceRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					GetFullSpectrum.Callback_PeGraphHotSpot = new ctlSpectrumTraceRFX.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );
					// The zoom-in callback is cleared explicitly on the full spectrum chart, and
					// later on the white spectrum chart, so neither forwards zoom events.
					GetFullSpectrum.Callback_PeZoomIn = null;

					GetHeatMap.Callback_MouseMove = new ctlContourMapRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
					GetHeatMap.Callback_MouseUp = new ctlContourMapRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
					GetHeatMap.Callback_PeCustomGridNumber = new ctlContourMapRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					// The logging heat map is optional, so its callbacks are wired only when the
					// form supplied it.
					if ( GetLoggingHeatMap != null )
					{
						GetLoggingHeatMap.Callback_MouseMove = new ctlContourMapRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
						GetLoggingHeatMap.Callback_MouseUp = new ctlContourMapRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
						GetLoggingHeatMap.Callback_PeCustomGridNumber = new ctlContourMapRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					}
					GetTopographicMap.Callback_MouseMove = new ctlTopographicRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
					GetTopographicMap.Callback_MouseUp = new ctlTopographicRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
					GetTopographicMap.Callback_PeCustomGridNumber = new ctlTopographicRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					GetTopographicMap.Callback_PeGraphHotSpot = new ctlTopographicRFX.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );

					GetDeltaChart.Callback_MouseMove = new ctlDeltaTraceRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
					GetDeltaChart.Callback_MouseUp = new ctlDeltaTraceRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
					GetDeltaChart.Callback_PeCustomGridNumber = new ctlDeltaTraceRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					GetDeltaChart.Callback_PeGraphHotSpot = new ctlDeltaTraceRFX.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );

					GetWhiteSpectrum.Callback_MouseMove = new ctlSpectrumTraceIW.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
					GetWhiteSpectrum.Callback_MouseUp = new ctlSpectrumTraceIW.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
					GetWhiteSpectrum.Callback_PeCustomGridNumber = new ctlSpectrumTraceIW.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					GetWhiteSpectrum.Callback_PeGraphHotSpot = new ctlSpectrumTraceIW.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );
					GetWhiteSpectrum.Callback_PeZoomIn = null;

					GetThresholdTrace.Callback_MouseMove = new ctlThresholdTraceRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
					GetThresholdTrace.Callback_MouseUp = new ctlThresholdTraceRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
					GetThresholdTrace.Callback_PeCustomGridNumber = new ctlThresholdTraceRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					GetThresholdTrace.Callback_PeGraphHotSpot = new ctlThresholdTraceRFX.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );

					GetCompareTraces.Callback_MouseMove = new ctlCompareTracesRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
					GetCompareTraces.Callback_MouseUp = new ctlCompareTracesRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
					GetCompareTraces.Callback_PeCustomGridNumber = new ctlCompareTracesRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					GetCompareTraces.Callback_PeGraphHotSpot = new ctlCompareTracesRFX.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );

					// For variants with counts of zero, these loops do nothing. Otherwise every
					// bar and band chart gets the same four callbacks as the single charts above.
					for ( int i = 0; i < NBarCharts; i++ )
					{
						GetBarCharts[ i ].Callback_MouseMove = new ctlBarChartRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
						GetBarCharts[ i ].Callback_MouseUp = new ctlBarChartRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
						GetBarCharts[ i ].Callback_PeCustomGridNumber = new ctlBarChartRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
						GetBarCharts[ i ].Callback_PeGraphHotSpot = new ctlBarChartRFX.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );
					}
					for ( int i = 0; i < NBandCharts; i++ )
					{
						GetBandCharts[ i ].Callback_MouseMove = new ctlBarChartRFX.deltype_MouseMove( AppMainForm.m_MainForm.PEChart_MouseMove );
						GetBandCharts[ i ].Callback_MouseUp = new ctlBarChartRFX.deltype_MouseUp( AppMainForm.m_MainForm.PEChart_MouseUp );
						GetBandCharts[ i ].Callback_PeCustomGridNumber = new ctlBarChartRFX.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
						GetBandCharts[ i ].Callback_PeGraphHotSpot = new ctlBarChartRFX.deltype_PeGraphHotSpot( AppMainForm.m_MainForm.PEChart_PeGraphHotSpot );
					}
					// Marker hotspots are enabled on every bar and band chart after their
					// callbacks are set, which lets the PeGraphHotSpot handler receive marker
					// hits.
					for ( int i = 0; i < NBarCharts; i++ )
					{
						GetBarCharts[ i ].TheChart.EnableMarkerHotspots( true );
					}
					for ( int i = 0; i < NBandCharts; i++ )
					{
						GetBandCharts[ i ].TheChart.EnableMarkerHotspots( true );
					}

					// The auto-scaling checkbox on the main form sets the same value on both the
					// full spectrum and white spectrum traces.
					if ( AppMainForm.m_MainForm.GetCheckUseAutoScaling.Checked )
					{
						GetFullSpectrum.TheChart.TracesUseAutoScaling = true;
						GetWhiteSpectrum.TheChart.TracesUseAutoScaling = true;
					}
					else
					{
						GetFullSpectrum.TheChart.TracesUseAutoScaling = false;
						GetWhiteSpectrum.TheChart.TracesUseAutoScaling = false;
					}

					// WiFi-Analyzer Specialized Charts
					if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor )
					{
						// Only the grid-number callback is wired for the WifiSurveyor channel
						// charts. The differential chart gets it only if that chart exists.
						GetTopographicChannels.Callback_PeCustomGridNumber = new ctlTopoChannels_WifiSurveyor.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
						if ( GetDifferentialChannels != null )
							GetDifferentialChannels.Callback_PeCustomGridNumber = new ctlDifferentialChannels_WifiSurveyor.deltype_PeCustomGridNumber( AppMainForm.m_MainForm.PEChart_PeCustomGridNumber );
					}
				}

				// Removes any chart PNGs left from an earlier run, using the paths just built by
				// InitChartsToFile.
				DeleteAllCharts();

			}
			catch ( Exception ex )
			{
				// Any exception inside the set-up is logged with its message, and Init still goes
				// on to return true.
				DataGlobals.DbgView_PrintFileAndLineNumber( "");
				DataGlobals.DbgView_Exception( ex.Message.ToString() );
			}
			return	true;
		}

		/// <summary>
		/// Clears the stored measurement state, then rebuilds each chart for the running variant,
		/// with the same variant split as Init. The spectrum and monitored charts are rebuilt
		/// outside the WiFi scanner and BLE vendor-set variants, the channel charts for
		/// WifiSurveyor, and the scanner charts for both WiFi variants.
		/// </summary>
		public static void ResetAllCharts()
		{
			// The snapshot refresh flag is raised first, and the bucket, real-time, max-hold, ROI
			// max-hold and threshold stores are all cleared before any chart is rebuilt from them.
			DevicesNAN.DeviceProps.Flag_RefreshSnapshot = true;
			ResetRFExplorerBucketResults();
			DataGlobals.ResetRealTime();
			DataGlobals.ResetMaxHoldSignalStrengths();
			DataGlobals.ResetRoiMaxHoldSignalStrengths();
			DataGlobals.ResetThresholdTraceSignalStrengths();

			// This branch uses the generic charts without null checks, apart from the logging heat
			// map, so it relies on Init having installed them.
			if ( ( CalvaTro.DataGlobals.ThisApp != WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 ) &&
			     ( CalvaTro.DataGlobals.ThisApp != WhichAppIsRunning.APP_BLE_VENDORSETS ) )
			{

				// The spectrum traces are recreated with DataGlobals.FullPointsPerScan points. A
				// redraw for each is then posted to the UI context instead of being drawn here.
				GetFullSpectrum.CreateChart( SpectrumType.REALTIME, DataGlobals.FullPointsPerScan );
				GetFullSpectrum.TheChart.ClearSpectrumDensityDots();
				CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, GetFullSpectrum.TheChart.m_pesgo );
				// After the full spectrum's density dots are cleared, its white-space threshold
				// annotation is updated with true as the argument.
				GetFullSpectrum.TheChart.UpdateWhitespaceThresholdAnnotation( true );

				GetThresholdTrace.CreateChart( SpectrumType.REALTIME, DataGlobals.FullPointsPerScan );
				CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, GetThresholdTrace.TheChart.m_pesgo );

				GetWhiteSpectrum.CreateChart( SpectrumType.WhiteSpace, DataGlobals.FullPointsPerScan );
				CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, GetWhiteSpectrum.TheChart.m_pesgo );

				// The same iRemainder variable is passed by reference to both
				// SuggestedCountTargetCols calls, so whatever the first call leaves in it is what
				// the second call receives.
				int iRemainder = 0;
				GetHeatMap.TheChart.CountTargetCols = CalvaTro.Helpers.SuggestedCountTargetCols( ref iRemainder );
				if ( GetLoggingHeatMap != null )
					GetLoggingHeatMap.TheChart.CountTargetCols = CalvaTro.Helpers.SuggestedCountTargetCols( ref iRemainder );
				// The column counts are assigned before CreateChart runs on both heat maps. The
				// density map is rebuilt here as well but gets no column count.
				GetHeatMap.CreateChart( ContourData.REALTIME );
				if ( GetLoggingHeatMap != null )
					GetLoggingHeatMap.CreateChart( ContourData.REALTIME );
				GetTopographicMap.CreateChart( ContourData.REALTIME );
				CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, GetHeatMap.TheChart.m_pesgo );
				if ( GetLoggingHeatMap != null )
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, GetLoggingHeatMap.TheChart.m_pesgo );
				CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, GetTopographicMap.TheChart.m_pesgo );

				GetDeltaChart.CreateChart( SpectrumType.REALTIME );
				CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, GetDeltaChart.TheChart.m_pesgo );

				// Bar charts refresh their alert-threshold annotation and also clear their
				// max-hold markers. Band charts below only refresh the annotation.
				for ( int i = 0; i < NBarCharts; i++ )
				{
					GetBarCharts[ i ].TheChart.UpdateAlertThresholdForMonitoredAnnotation( SpectrumType.MonitoredFrequencies );
					GetBarCharts[ i ].TheChart.ClearMaxHoldMarkers( SpectrumType.MonitoredFrequencies );
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pego, GetBarCharts[ i ].TheChart.m_pego );
				}
				for ( int i = 0; i < NBandCharts; i++ )
				{
					GetBandCharts[ i ].TheChart.UpdateAlertThresholdForMonitoredAnnotation( SpectrumType.MonitoredBands );
					CalvaTro.DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pego, GetBandCharts[ i ].TheChart.m_pego );
				}

			}

			// WiFi-Analyzer Specialized Charts
			if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor )
			{
				// One InitialProperties object is reused for every channel chart, and Clear is
				// called before each use so that one chart's labels or counts do not carry into
				// the next.
				InitialProperties opirCh = new InitialProperties();

				opirCh.Clear();
				opirCh.PropChartTitle = "Channel Waterfall Timecourse";
				opirCh.PropChartSubtitle = "" ;
				// The channel heat map is recreated with just a title and an empty subtitle; all
				// its other properties are left as Clear left them.
				GetChannelHeatmap.TheChart.Recreate( opirCh );

				opirCh.Clear();
				opirCh.PropChartTitle = "Channel Spectrogram View";
				opirCh.PropChartSubtitle = "" ;
				opirCh.PropXAxisLabel = "Sweep";
				opirCh.PropYAxisLabel = "RSSI (dBm)";
				opirCh.PropZAxisLabel = "Channel";
				// The spectrogram and timecourse get one subset per WiFi channel in the combined
				// 2.4 and 5 GHz list, while the topographic view uses FullPointsPerScan as its
				// point count.
				opirCh.PropNSubsets = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				GetChannelSpectrogram.TheChart.Recreate( opirCh );

				opirCh.Clear();
				opirCh.PropChartTitle = "Channel Timecourse View";
				opirCh.PropChartSubtitle = "" ;
				opirCh.PropXAxisLabel = "Real-Time (Hour:Min:Sec)";
				opirCh.PropYAxisLabel = "Signal Strength (dBm)";
				opirCh.PropNSubsets = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				GetChannelTimecourse.TheChart.Recreate( opirCh );

				opirCh.Clear();
				opirCh.PropChartTitle = "Channel Density View";
				opirCh.PropChartSubtitle = "" ;
				opirCh.PropXAxisLabel = "Channel";
				opirCh.PropYAxisLabel = "Signal Strength (dBm)";
				opirCh.PropNDataPoints = CalvaTro.DataGlobals.FullPointsPerScan;
				GetTopographicChannels.TheChart.Recreate( opirCh );

				if ( GetChannelPiechart != null )
				{
					opirCh.Clear();
					opirCh.PropChartTitle = "Channel Piechart View";
					opirCh.PropChartSubtitle = "" ;
					// The pie chart and differential chart each get one data point per WiFi
					// channel, and each is recreated only if it exists.
					opirCh.PropNDataPoints = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
					GetChannelPiechart.TheChart.Recreate( opirCh );
				}

				if ( GetDifferentialChannels != null )
				{
					opirCh.Clear();
					opirCh.PropChartTitle = "Delta Channels View";
					opirCh.PropChartSubtitle = "" ;
					opirCh.PropXAxisLabel = "";
					opirCh.PropYAxisLabel = "Delta Signal Strength (dBm)";
					opirCh.PropNDataPoints = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
					GetDifferentialChannels.TheChart.Recreate( opirCh );
				}
			}

			// WifiAnalyzer, WifiScanner
			if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor || CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 )
			{
				// The last-known-good BSSID list on the main form is created on first use and then
				// emptied, so scanner charts rebuilt below start with no earlier BSSIDs.
				if ( AppMainForm.m_aoBssidInfos_LKG == null )
					AppMainForm.m_aoBssidInfos_LKG = new ArrayList();
				AppMainForm.m_aoBssidInfos_LKG.Clear();

				// The survey grid is dereferenced without a check, so both WiFi variants need it
				// from the main form.
				NSGetSurveyGridCtrl.ClearTable();

				// Charts
				InitialProperties opirCh = new InitialProperties();
				// From here on, each scanner chart gets a freshly constructed InitialProperties,
				// not a cleared shared one, so no property set for one chart reaches the next.
				opirCh.PropChartTitle = "AP Site Survey";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Channel";
				opirCh.PropYAxisLabel = "Beacon Quality (%)";
				// The parabola, BSSID timecourse and channel usage charts are recreated with two
				// subsets each.
				opirCh.PropNSubsets = 2;
				NSGetBssidParabolas.Recreate( opirCh );
				NSGetBssidParabolas.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Timecourse of Beacon Qualities by SSID";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Current-Time (Hour:Min:Sec)";
				opirCh.PropYAxisLabel = "Beacon Quality (%)";
				opirCh.PropNSubsets = 2;
				NSGetBssidTimecourses.Recreate( opirCh );
				NSGetBssidTimecourses.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Differential Beacon Qualities by SSID";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "";
				opirCh.PropYAxisLabel = "Beacon Quality (%)";
				// The flag is set before Recreate so the rebuilt differential chart takes a new
				// snapshot of BSSID infos as its baseline.
				NSGetDifferentialBssids.UpdateSnapshotBssidInfos = true;
				NSGetDifferentialBssids.Recreate( opirCh );
				NSGetDifferentialBssids.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Usage of 802.11 Channels";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "";
				opirCh.PropYAxisLabel = "Sum of Beacon Quality Percentages";
				opirCh.PropNSubsets = 2;
				opirCh.PropNDataPoints = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				NSGetChannelUsage.Recreate( opirCh );
				NSGetChannelUsage.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Timecourse of Occupied Channels";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Real-Time (Hour:Min:Sec)";
				opirCh.PropYAxisLabel = "Sum of Beacon Quality Percentages";
				opirCh.PropNSubsets = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				NSGetChannelTimecourse.Recreate( opirCh );
				NSGetChannelTimecourse.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Heatmap of Occupied Channels";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Channel";
				opirCh.PropYAxisLabel = "Sweep";
				// The channel heat map is given only title and axis labels, with no subset or
				// point count.
				NSGetChannelHeatmap.Recreate( opirCh );
				NSGetChannelHeatmap.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Spectrogram of Occupied Channels";
				opirCh.PropChartSubtitle = "Sum of Beacon Quality Percentages";
				opirCh.PropXAxisLabel = "Sweep";
				opirCh.PropYAxisLabel = "Beacon Sums";
				opirCh.PropZAxisLabel = "Channel";
				opirCh.PropNSubsets = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				NSGetChannelSpectrogram.Recreate( opirCh );
				NSGetChannelSpectrogram.Visible = true;
			}

		}

		/// <summary>
		/// Runs only the WiFi part of ResetAllCharts, with the same charts and property values, and
		/// leaves the spectrum data and other charts untouched. Any change to the scanner chart
		/// set-up has to be made in both places to keep them matching.
		/// </summary>
		public static void ResetWifiCharts()
		{
			// WifiAnalyzer, WifiScanner
			if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor || CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 )
			{
				// The last-known-good BSSID list is created on first use and emptied, as in
				// ResetAllCharts.
				if ( AppMainForm.m_aoBssidInfos_LKG == null )
					AppMainForm.m_aoBssidInfos_LKG = new ArrayList();
				AppMainForm.m_aoBssidInfos_LKG.Clear();

				// The survey grid is cleared and then each scanner chart is recreated from its own
				// new InitialProperties.
				NSGetSurveyGridCtrl.ClearTable();

				// Charts
				InitialProperties opirCh = new InitialProperties();
				opirCh.PropChartTitle = "AP Site Survey";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Channel";
				opirCh.PropYAxisLabel = "Beacon Quality (%)";
				opirCh.PropNSubsets = 2;
				NSGetBssidParabolas.Recreate( opirCh );
				NSGetBssidParabolas.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Timecourse of Beacon Qualities by SSID";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Current-Time (Hour:Min:Sec)";
				opirCh.PropYAxisLabel = "Beacon Quality (%)";
				opirCh.PropNSubsets = 2;
				NSGetBssidTimecourses.Recreate( opirCh );
				NSGetBssidTimecourses.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Differential Beacon Qualities by SSID";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "";
				opirCh.PropYAxisLabel = "Beacon Quality (%)";
				// As in ResetAllCharts, the snapshot flag is set before Recreate so the
				// differential chart rebuilds its baseline.
				NSGetDifferentialBssids.UpdateSnapshotBssidInfos = true;
				NSGetDifferentialBssids.Recreate( opirCh );
				NSGetDifferentialBssids.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Usage of 802.11 Channels";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "";
				opirCh.PropYAxisLabel = "Sum of Beacon Quality Percentages";
				opirCh.PropNSubsets = 2;
				opirCh.PropNDataPoints = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				NSGetChannelUsage.Recreate( opirCh );
				NSGetChannelUsage.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Timecourse of Occupied Channels";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Real-Time (Hour:Min:Sec)";
				opirCh.PropYAxisLabel = "Sum of Beacon Quality Percentages";
				opirCh.PropNSubsets = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				NSGetChannelTimecourse.Recreate( opirCh );
				NSGetChannelTimecourse.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Heatmap of Occupied Channels";
				opirCh.PropChartSubtitle = "";
				opirCh.PropXAxisLabel = "Channel";
				opirCh.PropYAxisLabel = "Sweep";
				NSGetChannelHeatmap.Recreate( opirCh );
				NSGetChannelHeatmap.Visible = true;

				opirCh = new InitialProperties();
				opirCh.PropChartTitle = "Spectrogram of Occupied Channels";
				opirCh.PropChartSubtitle = "Sum of Beacon Quality Percentages";
				opirCh.PropXAxisLabel = "Sweep";
				opirCh.PropYAxisLabel = "Beacon Sums";
				opirCh.PropZAxisLabel = "Channel";
				opirCh.PropNSubsets = CalvaTro.IsmBand.COUNT_WIFICHANNELS_24X_5X;
				NSGetChannelSpectrogram.Recreate( opirCh );
				NSGetChannelSpectrogram.Visible = true;
			}
		}

		/// <summary>
		/// Resets the current, max-hold and snapshot bucket sets together. Init sized all three to
		/// 14000 buckets.
		/// </summary>
		public static void ResetRFExplorerBucketResults()
		{
			DataGlobals.RFExplorerBucketResults_Current.Reset();
			DataGlobals.RFExplorerBucketResults_MaxHold.Reset();
			DataGlobals.RFExplorerBucketResults_Snapshot.Reset();
		}

		/// <summary>
		/// Each PNG path property reads or writes its static field and does no checking. The values
		/// come from InitChartsToFile.
		/// </summary>
		public static string PngFilenameFullSpectrum
		{
			get { return m_strPngFilename_FullSpectrum; }
			set { m_strPngFilename_FullSpectrum = value; }
		}

		public static string PngFilenameHeatMap
		{
			get { return m_strPngFilename_HeatMap; }
			set { m_strPngFilename_HeatMap = value; }
		}

		public static string PngFilenameTopoMap
		{
			get { return m_strPngFilename_TopoMap; }
			set { m_strPngFilename_TopoMap = value; }
		}

		public static string PngFilenameDeltaChart
		{
			get { return m_strPngFilename_DeltaChart; }
			set { m_strPngFilename_DeltaChart = value; }
		}

		public static string PngFilenameThresholdTrace
		{
			get { return m_strPngFilename_ThresholdTrace; }
			set { m_strPngFilename_ThresholdTrace = value; }
		}

		/// <summary>
		/// The array length equals NBarCharts at the time InitChartsToFile ran, and DeleteAllCharts
		/// and SaveAllChartsToFile index it up to that count.
		/// </summary>
		public static string[] PngFilenameBarCharts
		{
			get { return m_astrPngFilename_BarCharts; }
			set { m_astrPngFilename_BarCharts = value; }
		}

		public static string[] PngFilenameBandCharts
		{
			get { return m_astrPngFilename_BandCharts; }
			set { m_astrPngFilename_BandCharts = value; }
		}

		public static string PngFilenameWhiteSpectrum
		{
			get { return m_strPngFilename_WhiteSpectrum; }
			set { m_strPngFilename_WhiteSpectrum = value; }
		}

		public static string PngFilenameChannelSpectrogram
		{
			get { return m_strPngFilename_ChannelSpectrogram; }
			set { m_strPngFilename_ChannelSpectrogram = value; }
		}

		public static string PngFilenameTopographicChannels
		{
			get { return m_strPngFilename_TopographicChannels; }
			set { m_strPngFilename_TopographicChannels = value; }
		}

		public static string PngFilenameChannelPieChart
		{
			get { return m_strPngFilename_ChannelPieChart; }
			set { m_strPngFilename_ChannelPieChart = value; }
		}

		public static string PngFilenameDifferentialChannels
		{
			get { return m_strPngFilename_DifferentialChannels; }
			set { m_strPngFilename_DifferentialChannels = value; }
		}

		public static string PngFilenameChannelTimecourse
		{
			get { return m_strPngFilename_ChannelTimecourse; }
			set { m_strPngFilename_ChannelTimecourse = value; }
		}

		public static string PngFilenameChannelHeatmap
		{
			get { return m_strPngFilename_ChannelHeatmap; }
			set { m_strPngFilename_ChannelHeatmap = value; }
		}

		public static string PngFilenameNSBssidSiteSurvey
		{
			get { return m_strPngFilename_NSBssidSiteSurvey; }
			set { m_strPngFilename_NSBssidSiteSurvey = value; }
		}

		public static string PngFilenameNSBssidTimecourses
		{
			get { return m_strPngFilename_NSBssidTimecourses; }
			set { m_strPngFilename_NSBssidTimecourses = value; }
		}

		public static string PngFilenameNSDifferentialBssids
		{
			get { return m_strPngFilename_NSDifferentialBssids; }
			set { m_strPngFilename_NSDifferentialBssids = value; }
		}

		public static string PngFilenameNSChannelUsage
		{
			get { return m_strPngFilename_NSChannelUsage; }
			set { m_strPngFilename_NSChannelUsage = value; }
		}

		public static string PngFilenameNSChannelTimecourse
		{
			get { return m_strPngFilename_NSChannelTimecourse; }
			set { m_strPngFilename_NSChannelTimecourse = value; }
		}

		public static string PngFilenameNSChannelHeatmap
		{
			get { return m_strPngFilename_NSChannelHeatmap; }
			set { m_strPngFilename_NSChannelHeatmap = value; }
		}

		public static string PngFilenameNSChannelSpectrogram
		{
			get { return m_strPngFilename_NSChannelSpectrogram; }
			set { m_strPngFilename_NSChannelSpectrogram = value; }
		}

		/// <summary>
		/// Refers to the most recently constructed instance, as set by the constructor.
		/// </summary>
		public	static	OurCharts	m_OurCharts	=	null;

		/// <summary>
		/// Builds every PNG path as Application.StartupPath plus a fixed name under DataFiles. For
		/// example, a startup path P gives P + "\DataFiles\HeatMap.INTERNAL_USE_ONLY.PNG" for the
		/// heat map. It must run again after any change to the bar or band counts.
		/// </summary>
		public void InitChartsToFile()
		{
			// Both name arrays are sized from the current counts, so after Init sets the counts to
			// 0 they are empty and the bar and band loops elsewhere skip them.
			m_astrPngFilename_BarCharts		=	new string[ NBarCharts ];
			m_astrPngFilename_BandCharts	=	new string[ NBandCharts ];

			PngFilenameFullSpectrum				=	Application.StartupPath + "\\DataFiles\\SpectrumTrace.INTERNAL_USE_ONLY.PNG";
			PngFilenameHeatMap						=	Application.StartupPath + "\\DataFiles\\HeatMap.INTERNAL_USE_ONLY.PNG";
			PngFilenameTopoMap						=	Application.StartupPath + "\\DataFiles\\TopoMap.INTERNAL_USE_ONLY.PNG";
			PngFilenameDeltaChart					=	Application.StartupPath + "\\DataFiles\\DeltaChart.INTERNAL_USE_ONLY.PNG";
			PngFilenameThresholdTrace				=	Application.StartupPath + "\\DataFiles\\ThresholdTrace.INTERNAL_USE_ONLY.PNG";

			PngFilenameWhiteSpectrum				=	Application.StartupPath + "\\DataFiles\\WhiteSpectrum.INTERNAL_USE_ONLY.PNG";

			// Bar-chart names are filled only when there are exactly four charts. Any other
			// nonzero count leaves every entry null, and a null entry is simply skipped by
			// File.Exists in DeleteAllCharts.
			if ( 4 == NBarCharts )
			{
				m_astrPngFilename_BarCharts[ 0 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBars0.INTERNAL_USE_ONLY.PNG";
				m_astrPngFilename_BarCharts[ 1 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBars1.INTERNAL_USE_ONLY.PNG";
				m_astrPngFilename_BarCharts[ 2 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBars2.INTERNAL_USE_ONLY.PNG";
				m_astrPngFilename_BarCharts[ 3 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBars3.INTERNAL_USE_ONLY.PNG";
			}

			// Band-chart names follow the same exactly-four rule, with indices 0 to 3 in the file
			// names.
			if ( 4 == NBandCharts )
			{
				m_astrPngFilename_BandCharts[ 0 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBands0.INTERNAL_USE_ONLY.PNG";
				m_astrPngFilename_BandCharts[ 1 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBands1.INTERNAL_USE_ONLY.PNG";
				m_astrPngFilename_BandCharts[ 2 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBands2.INTERNAL_USE_ONLY.PNG";
				m_astrPngFilename_BandCharts[ 3 ]	=	Application.StartupPath + "\\DataFiles\\MonitoredBands3.INTERNAL_USE_ONLY.PNG";
			}

			// WiFi-analyzer specific
			PngFilenameChannelSpectrogram = Application.StartupPath + "\\DataFiles\\ChannelSpectrogram.INTERNAL_USE_ONLY.PNG";
			PngFilenameTopographicChannels = Application.StartupPath + "\\DataFiles\\TopographicChannels.INTERNAL_USE_ONLY.PNG";
			PngFilenameChannelPieChart = Application.StartupPath + "\\DataFiles\\ChannelPieChart.INTERNAL_USE_ONLY.PNG";
			PngFilenameDifferentialChannels = Application.StartupPath + "\\DataFiles\\DifferentialChannels.INTERNAL_USE_ONLY.PNG";
			PngFilenameChannelTimecourse = Application.StartupPath + "\\DataFiles\\ChannelTimecourse.INTERNAL_USE_ONLY.PNG";
			PngFilenameChannelHeatmap = Application.StartupPath + "\\DataFiles\\ChannelHeatmap.INTERNAL_USE_ONLY.PNG";

			// The scanner chart paths are built for every variant, whether or not the scanner
			// charts exist.
			PngFilenameNSBssidSiteSurvey = Application.StartupPath + "\\DataFiles\\NSBssidSiteSurvey.INTERNAL_USE_ONLY.PNG";
			PngFilenameNSBssidTimecourses = Application.StartupPath + "\\DataFiles\\NSBssidTimecourses.INTERNAL_USE_ONLY.PNG";
			PngFilenameNSDifferentialBssids = Application.StartupPath + "\\DataFiles\\NSDifferentialBssids.INTERNAL_USE_ONLY.PNG";
			PngFilenameNSChannelUsage = Application.StartupPath + "\\DataFiles\\NSChannelUsage.INTERNAL_USE_ONLY.PNG";
			PngFilenameNSChannelTimecourse = Application.StartupPath + "\\DataFiles\\NSChannelTimecourse.INTERNAL_USE_ONLY.PNG";
			PngFilenameNSChannelHeatmap = Application.StartupPath + "\\DataFiles\\NSChannelHeatmap.INTERNAL_USE_ONLY.PNG";
			PngFilenameNSChannelSpectrogram = Application.StartupPath + "\\DataFiles\\NSChannelSpectrogram.INTERNAL_USE_ONLY.PNG";
		}

		/// <summary>
		/// Deletes each chart PNG that is present on disk. Paths that are missing, or null because
		/// InitChartsToFile did not set them, are skipped.
		/// </summary>
		public static void DeleteAllCharts()
		{
			// Holding DataGlobals.SyncThreads keeps these deletes from overlapping other code that
			// locks the same object.
			lock ( CalvaTro.DataGlobals.SyncThreads )
			{
				if ( System.IO.File.Exists( PngFilenameFullSpectrum ) )
					System.IO.File.Delete( PngFilenameFullSpectrum );

				if ( System.IO.File.Exists( PngFilenameHeatMap ) )
					System.IO.File.Delete( PngFilenameHeatMap );

				if ( System.IO.File.Exists( PngFilenameTopoMap ) )
					System.IO.File.Delete( PngFilenameTopoMap );

				if ( System.IO.File.Exists( PngFilenameDeltaChart ) )
					System.IO.File.Delete( PngFilenameDeltaChart );

				if ( System.IO.File.Exists( PngFilenameThresholdTrace ) )
					System.IO.File.Delete( PngFilenameThresholdTrace );

				// The loops run to NBarCharts and NBandCharts and index the name arrays directly,
				// so each array must be at least as long as its count.
				for ( int i = 0; i < NBarCharts; i++ )
				{
					if ( System.IO.File.Exists( PngFilenameBarCharts[ i ] ) )
						System.IO.File.Delete( PngFilenameBarCharts[ i ] );
				}

				for ( int i = 0; i < NBandCharts; i++ )
				{
					if ( System.IO.File.Exists( PngFilenameBandCharts[ i ] ) )
						System.IO.File.Delete( PngFilenameBandCharts[ i ] );
				}

				if ( System.IO.File.Exists( PngFilenameWhiteSpectrum ) )
					System.IO.File.Delete( PngFilenameWhiteSpectrum );

				// WiFi-analyzer specific
				if ( File.Exists( PngFilenameChannelSpectrogram ) )
					File.Delete( PngFilenameChannelSpectrogram );
				if ( File.Exists( PngFilenameTopographicChannels ) )
					File.Delete( PngFilenameTopographicChannels );
				if ( File.Exists( PngFilenameChannelPieChart ) )
					File.Delete( PngFilenameChannelPieChart );
				if ( File.Exists( PngFilenameDifferentialChannels ) )
					File.Delete( PngFilenameDifferentialChannels );
				if ( File.Exists( PngFilenameChannelTimecourse ) )
					File.Delete( PngFilenameChannelTimecourse );
				if ( File.Exists( PngFilenameChannelHeatmap ) )
					File.Delete( PngFilenameChannelHeatmap );

				if ( File.Exists( PngFilenameNSBssidSiteSurvey ) )
					File.Delete( PngFilenameNSBssidSiteSurvey );
				if ( File.Exists( PngFilenameNSBssidTimecourses ) )
					File.Delete( PngFilenameNSBssidTimecourses );
				if ( File.Exists( PngFilenameNSDifferentialBssids ) )
					File.Delete( PngFilenameNSDifferentialBssids );
				if ( File.Exists( PngFilenameNSChannelUsage ) )
					File.Delete( PngFilenameNSChannelUsage );
				if ( File.Exists( PngFilenameNSChannelTimecourse ) )
					File.Delete( PngFilenameNSChannelTimecourse );
				if ( File.Exists( PngFilenameNSChannelHeatmap ) )
					File.Delete( PngFilenameNSChannelHeatmap );
				if ( File.Exists( PngFilenameNSChannelSpectrogram ) )
					File.Delete( PngFilenameNSChannelSpectrogram );
			}
		}

		/// <summary>
		/// Writes the current chart images to their PNG paths. Which charts are written depends on
		/// the mode flags in DataGlobals: monitored-frequency mode, monitored-band mode, and
		/// fast-scan-only mode.
		/// </summary>
		public static void SaveAllChartsToFile()
		{
			// The nested DeleteAllCharts call takes the same lock again on this thread. C# lock is
			// re-entrant, so this does not deadlock.
			lock ( CalvaTro.DataGlobals.SyncThreads )
			{
				// Every old image is deleted before any new one is written, so the folder ends up
				// holding only the files from this save and none left from an earlier mode.
				DeleteAllCharts();

				// The full spectrum is always written, and it is written before any mode check,
				// with no null check.
				GetFullSpectrum.SaveToFile( PngFilenameFullSpectrum );

				// In monitored-frequency mode only the bar charts are added. With four bar charts
				// that gives five files: the spectrum trace plus MonitoredBars0 through
				// MonitoredBars3.
				if ( DataGlobals.MonitoredFrequenciesMode )
				{
					for ( int i = 0; i < NBarCharts; i++ )
					{
						GetBarCharts[ i ].SaveToFile( PngFilenameBarCharts[ i ] );
					}
					// Returning inside the lock still releases it, and every later chart is
					// skipped in this mode.
					return;
				}

				// Band mode is checked only when frequency mode is off. It writes the spectrum
				// trace plus each band chart and then returns.
				if ( DataGlobals.MonitoredBandsMode )
				{
					for ( int i = 0; i < NBandCharts; i++ )
					{
						GetBandCharts[ i ].SaveToFile( PngFilenameBandCharts[ i ] );
					}
					return;
				}

				// In fast-scan-only mode no further images are written, so only the spectrum trace
				// is saved. Otherwise each remaining chart is written if it exists.
				if ( !DataGlobals.FastScanOnlyMode )
				{
					if ( GetHeatMap != null )
						GetHeatMap.SaveToFile( PngFilenameHeatMap );
					if ( GetTopographicMap != null )
						GetTopographicMap.SaveToFile( PngFilenameTopoMap );
					if ( GetDeltaChart != null )
						GetDeltaChart.SaveToFile( PngFilenameDeltaChart );
					if ( GetWhiteSpectrum != null )
						GetWhiteSpectrum.SaveToFile( PngFilenameWhiteSpectrum );
					if ( GetThresholdTrace != null )
						GetThresholdTrace.SaveToFile( PngFilenameThresholdTrace );

					// WiFi-analyzer specific charts
					if ( GetChannelSpectrogram != null )
						GetChannelSpectrogram.SaveToFile( PngFilenameChannelSpectrogram );
					if ( GetTopographicChannels != null )
						GetTopographicChannels.SaveToFile( PngFilenameTopographicChannels );
					if ( GetChannelPiechart != null )
						GetChannelPiechart.SaveToFile( PngFilenameChannelPieChart );
					if ( GetDifferentialChannels != null )
						GetDifferentialChannels.SaveToFile( PngFilenameDifferentialChannels );
					if ( GetChannelTimecourse != null )
						GetChannelTimecourse.SaveToFile( PngFilenameChannelTimecourse );
					if ( GetChannelHeatmap != null )
						GetChannelHeatmap.SaveToFile( PngFilenameChannelHeatmap );

					// WiFi and BLE Scanner Charts
					if ( CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.WifiSurveyor || CalvaTro.DataGlobals.ThisApp == WhichAppIsRunning.APP_WIFISCANNER_2_4_5_0 )
					{
						// The scanner charts are written through their own image export at the
						// shared PDF chart width and height, instead of the SaveToFile call used
						// by the other charts, and without null checks.
						NSGetBssidParabolas.PeFunction.Image.PngToFile( DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, PngFilenameNSBssidSiteSurvey );
						NSGetBssidTimecourses.PeFunction.Image.PngToFile( DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, PngFilenameNSBssidTimecourses );
						NSGetDifferentialBssids.PeFunction.Image.PngToFile( DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, PngFilenameNSDifferentialBssids );
						NSGetChannelUsage.PeFunction.Image.PngToFile( DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, PngFilenameNSChannelUsage );
						NSGetChannelTimecourse.PeFunction.Image.PngToFile( DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, PngFilenameNSChannelTimecourse );
						NSGetChannelHeatmap.PeFunction.Image.PngToFile( DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, PngFilenameNSChannelHeatmap );
						NSGetChannelSpectrogram.PeFunction.Image.PngToFile( DataGlobals.PdfChartWidth, DataGlobals.PdfChartHeight, PngFilenameNSChannelSpectrogram );
					}
				}
			}

		}

	}
}
