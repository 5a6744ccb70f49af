/*
 * Keeps one process-wide set of references to the chart controls as static fields with get/set
 * properties, so any code can reach the same control without passing it around. The only work done
 * in code is in the private constructor, reached through Instance, which allocates the bar-chart
 * and band-chart arrays sized by NBarCharts and NBandCharts at that moment. Each chart reference
 * starts null until something assigns it, and the two arrays stay null until Instance is first
 * read.
 */
using RFExplorerCommunicator;
using System;
using ZensaVo;
using CalvaTro;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DevicesNAN
{
    public sealed class DeviceCharts
    {

        #region REGION: Properties
        /// <summary>
        /// Each chart field below starts null and is only a stored reference; nothing in this class
        /// creates, disposes or checks the controls, so readers must handle null until a setter has
        /// run.
        /// </summary>
        static ctlSpectrumTraceRFX m_FullSpectrumChart = null;
        public static ctlSpectrumTraceRFX GetFullSpectrum
        {
            get { return m_FullSpectrumChart; }
            set { m_FullSpectrumChart = value; }
        }

        static ctlDeltaTraceRFX m_DeltaChart = null;
        public static ctlDeltaTraceRFX GetDeltaChart
        {
            get { return m_DeltaChart; }
            set { m_DeltaChart = value; }
        }

        static ctlThresholdTraceRFX m_ThresholdTrace = null;
        public static ctlThresholdTraceRFX GetThresholdTrace
        {
            get { return m_ThresholdTrace; }
            set { m_ThresholdTrace = value; }
        }

        static ctlCompareTracesRFX m_CompareTraces = null;
        public static ctlCompareTracesRFX GetCompareTraces
        {
            get { return m_CompareTraces; }
            set { m_CompareTraces = value; }
        }

        static ctlContourMapRFX m_ContourMap = null;
        public static ctlContourMapRFX GetHeatMap
        {
            get { return m_ContourMap; }
            set { m_ContourMap = value; }
        }

        /// <summary>
        /// Held apart from m_ContourMap although it has the same control type, so the logging view
        /// and the main heat map can be assigned and read independently.
        /// </summary>
        static ctlContourMapRFX m_LoggingContourMap = null;
        public static ctlContourMapRFX GetLoggingHeatMap
        {
            get { return m_LoggingContourMap; }
            set { m_LoggingContourMap = value; }
        }

        static ctlTopographicRFX m_TopographicMap = null;
        public static ctlTopographicRFX GetTopographicMap
        {
            get { return m_TopographicMap; }
            set { m_TopographicMap = value; }
        }

        static ctlSpectrumTraceIW m_WhiteSpectrumChart = null;
        public static ctlSpectrumTraceIW GetWhiteSpectrum
        {
            get { return m_WhiteSpectrumChart; }
            set { m_WhiteSpectrumChart = value; }
        }

        /// <summary>
        /// These counts are read only by the constructor. Changing NBarCharts or NBandCharts after
        /// Instance has first been read does not resize the arrays, so set them before that first
        /// read. With the default of 4, each array has indexes 0 to 3.
        /// </summary>
        static int s_iNBarCharts = 4;
        static int s_iNBandCharts = 4;
        static ctlBarChartRFX[] m_aoBarCharts = null;
        static ctlBarChartRFX[] m_aoBandCharts = null;

        public static int NBarCharts
        {
            get { return DeviceCharts.s_iNBarCharts; }
            set { DeviceCharts.s_iNBarCharts = value; }
        }

        public static int NBandCharts
        {
            get { return DeviceCharts.s_iNBandCharts; }
            set { DeviceCharts.s_iNBandCharts = value; }
        }

        /// <summary>
        /// The setter swaps the whole array, so its length can then differ from NBarCharts; loop
        /// over the array's Length rather than the count.
        /// </summary>
        public static ctlBarChartRFX[] GetBarCharts
        {
            get { return m_aoBarCharts; }
            set { m_aoBarCharts = value; }
        }
        public static ctlBarChartRFX[] GetBandCharts
        {
            get { return m_aoBandCharts; }
            set { m_aoBandCharts = value; }
        }

        static ctlChannelHeatmap_WifiSurveyor m_ChannelHeatmap = null;
        public static ctlChannelHeatmap_WifiSurveyor GetChannelHeatmap
        {
            get { return m_ChannelHeatmap; }
            set { m_ChannelHeatmap = value; }
        }

        static ctlChannelSpectrogram_WifiSurveyor m_ChannelSpectrogram = null;
        public static ctlChannelSpectrogram_WifiSurveyor GetChannelSpectrogram
        {
            get { return m_ChannelSpectrogram; }
            set { m_ChannelSpectrogram = value; }
        }

        static ctlTopoChannels_WifiSurveyor m_TopoChannels = null;
        public static ctlTopoChannels_WifiSurveyor GetTopoChannels
        {
            get { return m_TopoChannels; }
            set { m_TopoChannels = value; }
        }

        static ctlChannelTimecourse_WifiSurveyor m_ChannelTimecourse = null;
        public static ctlChannelTimecourse_WifiSurveyor GetChannelTimecourse
        {
            get { return m_ChannelTimecourse; }
            set { m_ChannelTimecourse = value; }
        }

        static ctlPieChart_WifiSurveyor m_ChannelPieChart = null;
        public static ctlPieChart_WifiSurveyor GetChannelPieChart
        {
            get { return m_ChannelPieChart; }
            set { m_ChannelPieChart = value; }
        }

        static ctlDifferentialChannels_WifiSurveyor m_DifferentialChannels = null;
        public static ctlDifferentialChannels_WifiSurveyor GetDifferentialChannels
        {
            get { return m_DifferentialChannels; }
            set { m_DifferentialChannels = value; }
        }

        #endregion

        #region REGION: Construction

        /// <summary>
        /// volatile so the unlocked null check in Instance sees an object that another thread has
        /// fully published.
        /// </summary>
        private static volatile DeviceCharts _Instance;
        private static object syncRoot = new Object();

        public static DeviceCharts Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the object exists.
                // The inner check stops two threads that both saw null from each running the
                // constructor, which would reallocate the static arrays and drop any charts
                // already stored in them.
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new DeviceCharts();
                    }
                }

                return _Instance;
            }
        }

        private DeviceCharts()
        {
            DataGlobals.DbgView_PrintFileAndLineNumber();

            // Both arrays start with every slot null; filling them is left to whoever reads
            // GetBarCharts and GetBandCharts.
            m_aoBarCharts = new ctlBarChartRFX[s_iNBarCharts];
            m_aoBandCharts = new ctlBarChartRFX[s_iNBandCharts];

            DataGlobals.DbgView_PrintFileAndLineNumber();
        }

        #endregion
    }
}
