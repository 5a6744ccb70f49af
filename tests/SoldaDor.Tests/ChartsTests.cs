using System;
using System.Collections;
using CalvaTro;
using ChartsNAN;
using Gigasoft.ProEssentials;
using Xunit;

namespace SoldaDor.Tests
{
    [Collection("Program")]
    public class ChartsTests
    {
        // Spectrum Analysis: each sweep's current, max-hold and reference traces land in the full
        // spectrum chart's data, the reference taken at the nearest reference frequency.
        [Fact]
        public void SpectrumTraceUpdatePutsCurrentMaxHoldAndReferenceIntoTheChart()
        {
            Pesgo pesgo = new Pesgo();
            RFXSpectrumTrace chart = new RFXSpectrumTrace(pesgo, "Spectrum", "");
            chart.NSubsets = 4;
            chart.CreateChart(SpectrumType.FullSpectrum, 3);
            DataGlobals.IsReferenceTraceVisible = true;

            chart.UpdateTraces_WithReference(3, new double[] { 2.40e9, 2.44e9, 2.50e9 }, new[] { -90, -50, -80 }, new[] { -85, -45, -70 },
                                             new long[] { 2400000000, 2500000000 }, new[] { -100, -60 }, 2);

            Assert.Equal(2.44e9, pesgo.PeData.X[0, 1]);
            Assert.Equal(new double[] { -90, -50, -80 }, new[] { pesgo.PeData.Y[0, 0], pesgo.PeData.Y[0, 1], pesgo.PeData.Y[0, 2] });
            Assert.Equal(new double[] { -85, -45, -70 }, new[] { pesgo.PeData.Y[2, 0], pesgo.PeData.Y[2, 1], pesgo.PeData.Y[2, 2] });
            Assert.Equal(new double[] { -100, -100, -60 }, new[] { pesgo.PeData.Y[3, 0], pesgo.PeData.Y[3, 1], pesgo.PeData.Y[3, 2] });
        }

        // Waterfall: every sweep becomes the top row and the earlier ones move down a row.
        [Fact]
        public void ContourMapShiftsEachNewSweepInAtTheTop()
        {
            Pesgo pesgo = new Pesgo();
            RFXContourMap chart = new RFXContourMap(pesgo, "Waterfall", "", 3, 4);
            chart.CreateChart(SpectrumType.WATERFALL, ContourData.AmpFreqTime);

            chart.UpdateDataY(pesgo, new float[] { -90, -80, -70 }, 3);
            chart.UpdateDataY(pesgo, new float[] { -60, -50, -40 }, 3);

            Assert.Equal(new double[] { -60, -50, -40 }, new[] { pesgo.PeData.Z[0, 0], pesgo.PeData.Z[0, 1], pesgo.PeData.Z[0, 2] });
            Assert.Equal(new double[] { -90, -80, -70 }, new[] { pesgo.PeData.Z[1, 0], pesgo.PeData.Z[1, 1], pesgo.PeData.Z[1, 2] });
            Assert.Equal(chart.MinYCoordinate, pesgo.PeData.Z[2, 0]);
        }

        // Occupied Channels: the chart counts the BSSIDs of the scan on each channel of the band.
        [Fact]
        public void ChannelUsageCountsTheBssidsOnEachChannel()
        {
            IsmBand.Instance.CurrentIsmMode = IsmMode.ISM_24X;
            ArrayList aoBssidInfos = new ArrayList();
            foreach (string strChannel in new[] { "6", "11", "6", "40" })
            {
                BssidInfo oInfo = new BssidInfo();
                oInfo.Channel = strChannel;
                oInfo.Signal_dBm = "-60";
                aoBssidInfos.Add(oInfo);
            }
            Scanner_ChannelUsage chart = new Scanner_ChannelUsage();

            chart.UpdateData_Real(null, aoBssidInfos);

            Assert.Equal(2, CountOnChannel(chart, "6"));
            Assert.Equal(1, CountOnChannel(chart, "11"));
            Assert.Equal(0, CountOnChannel(chart, "1"));
        }

        private static double CountOnChannel(PEBase chart, string strChannel)
        {
            for (int p = 0; p < chart.PeData.Points; p++)
            {
                if (chart.PeString.PointLabels[p] == strChannel)
                {
                    return chart.PeData.Y[0, p];
                }
            }
            throw new ArgumentException("no point for channel " + strChannel);
        }
    }
}
