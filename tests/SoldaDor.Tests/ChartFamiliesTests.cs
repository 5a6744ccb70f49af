using System.Collections;
using CalvaTro;
using CalvaTro.Charts;
using ChartsNAN;
using Gigasoft.ProEssentials;
using GridCtrl;
using Xunit;
using ZensaVo;

namespace SoldaDor.Tests
{
    [Collection("Program")]
    public class ChartFamiliesTests : System.IDisposable
    {
        // The trace these tests hand the charts is the running program's: it gets its own back.
        private readonly int m_iFullPointsPerScan = DataGlobals.FullPointsPerScan;
        private readonly float[] m_afScannedFrequencies = DataGlobals.SpectrumTrace_ScannedFrequencies;
        private readonly int[] m_aiRawSignalStrengths = DataGlobals.RawSignalStrengths;

        public void Dispose()
        {
            DataGlobals.FullPointsPerScan = m_iFullPointsPerScan;
            DataGlobals.SpectrumTrace_ScannedFrequencies = m_afScannedFrequencies;
            DataGlobals.RawSignalStrengths = m_aiRawSignalStrengths;
        }

        private static void SetTrace(int[] aiAmps_dBm)
        {
            DataGlobals.FullPointsPerScan = 3;
            DataGlobals.SpectrumTrace_ScannedFrequencies = new float[] { 2.412e9f, 2.437e9f, 2.462e9f };
            DataGlobals.RawSignalStrengths = aiAmps_dBm;
        }

        private static double[] Row(PEBase pe, int iSubset, bool bZ = false)
        {
            double[] ad = new double[3];
            for (int p = 0; p < 3; p++)
            {
                ad[p] = bZ ? pe.PeData.Z[iSubset, p] : pe.PeData.Y[iSubset, p];
            }
            return ad;
        }

        // Sleuth: the trace shows in dB above -100 dBm, and the maxima trace keeps each bucket's peak.
        [Fact]
        public void SleuthSpectrumShowsTheTraceAndItsMaxima()
        {
            SetTrace(new[] { -80, -40, -90 });
            using (ctlFullSpectrum_Sleuth ctl = new ctlFullSpectrum_Sleuth())
            {
                ctl.InitExample1("Full Spectrum", "");
                ctl.TheChart.IsMaximaTraceVisible = true;

                ctl.TheChart.UpdateData_Real();
                SetTrace(new[] { -60, -70, -95 });
                ctl.TheChart.UpdateData_Real();

                Assert.Equal(new double[] { 40, 30, 5 }, Row(ctl.TheChart, SleuthSpectrum.SUBSET_CURRENT));
                Assert.Equal(new double[] { 40, 60, 10 }, Row(ctl.TheChart, SleuthSpectrum.SUBSET_MAXIMA));
                Assert.Equal(2.437e9f, (float)ctl.TheChart.PeData.X[0, 1]);
            }
        }

        // Profiler: each channel's high, low and current throughput come from the scan results.
        [Fact]
        public void ProfilerHiLoCloseShowsEachChannelsThroughput()
        {
            DataGlobals.CurrentRadioMode = RadioMode.Radio24x;
            ScanResults oResults = new ScanResults();
            oResults.NumberOfChannels = 3;
            oResults.Update(new[] { 120000, 60000, 12000 }, false);
            oResults.Update(new[] { 60000, 60000, 12000 }, false);
            DataGlobals.EagleScanResults_Charts = oResults;
            using (ctlChannelHiLoClose_Profiler ctl = new ctlChannelHiLoClose_Profiler())
            {
                ctl.InitExample1("Hi-Lo", "");

                ctl.TheChart.UpdateData_Real();

                Assert.Equal(3, ctl.TheChart.PeData.Subsets);
                Assert.Equal(new double[] { 50, 50, 10 }, Row(ctl.TheChart, 2));
                Assert.Equal(new double[] { oResults.Highest(0), 50, 10 }, Row(ctl.TheChart, 0));
                Assert.Equal(new double[] { oResults.Lowest(0), 50, 10 }, Row(ctl.TheChart, 1));
            }
        }

        // Contour map: the newest sweep is the top row; frequency histogram: each sweep counts
        // one in the bin of its peak.
        [Fact]
        public void ContourMapAndHistogramTakeEachSweep()
        {
            using (ctlContourMap ctlMap = new ctlContourMap())
            using (ctlFreqHistogram ctlHistogram = new ctlFreqHistogram())
            {
                ctlMap.InitExample1("Waterfall", "");
                ctlHistogram.InitExample1("Peaks", "", 2400000000L, 2500000000L, 10);
                foreach (int[] aiAmps in new[] { new[] { -80, -40, -90 }, new[] { -60, -70, -95 } })
                {
                    SetTrace(aiAmps);
                    ctlMap.TheChart.UpdateData_Real();
                    ctlHistogram.TheChart.UpdateData_Real();
                }

                Assert.Equal(new double[] { -60, -70, -95 }, Row(ctlMap.TheChart, 0, true));
                Assert.Equal(new double[] { -80, -40, -90 }, Row(ctlMap.TheChart, 1, true));
                Assert.Equal(1, ctlHistogram.TheChart.PeData.Y[0, 1]);
                Assert.Equal(1, ctlHistogram.TheChart.PeData.Y[0, 3]);
                Assert.Equal(0, ctlHistogram.TheChart.PeData.Y[0, 2]);
            }
        }

        // The transmitters grid lists each frequency of the set in MHz with its description, and
        // appending keeps what the grid shows.
        [Fact]
        public void TransmittersGridListsTheFrequencySet()
        {
            DataGlobals.CountChannelBands = 0;
            GlacialList gl = new GlacialList();
            TransmittersGrid.Init(ref gl);
            ArrayList aoFreqSet = new ArrayList();
            foreach (long i64FreqHz in new[] { 470125000L, 512500000L })
            {
                SmartFreq sf = new SmartFreq();
                sf.m_i64FreqHz = i64FreqHz;
                sf.m_strDescription = "Stage " + aoFreqSet.Count;
                aoFreqSet.Add(sf);
            }

            TransmittersGrid.UpdateGridRegularFrequencySet(gl, aoFreqSet, false);
            TransmittersGrid.AppendLine(gl, "Not Used:");
            TransmittersGrid.UpdateGridRegularFrequencySet(gl, aoFreqSet, true);

            Assert.Equal(5, gl.Items.Count);
            Assert.Equal("#001 470.12500 MHz", gl.Items[0].SubItems[0].Text);
            Assert.Equal("Stage 1", gl.Items[1].SubItems[2].Text);
            Assert.Equal("Not Used:", gl.Items[2].SubItems[0].Text);
            Assert.Equal("#002 512.50000 MHz", gl.Items[4].SubItems[0].Text);
        }
    }
}
