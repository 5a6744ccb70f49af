using System.Collections;
using System.Linq;
using CalvaTro;
using TortaLix;
using Xunit;

namespace SoldaDor.Tests
{
    // The intermod control sets the UI context shared with the running program, so these run in
    // its collection and put the context back.
    [Collection("Program")]
    public class IntermodTests
    {
        // 470..472 MHz in 25 kHz steps at -110 dBm, one carrier at 471 MHz.
        private static void MakeTrace(out long[] ai64FreqsHz, out int[] aiSignal_dBm)
        {
            ai64FreqsHz = new long[81];
            aiSignal_dBm = new int[81];
            for (int i = 0; i < 81; i++)
            {
                ai64FreqsHz[i] = 470000000L + 25000L * i;
                aiSignal_dBm[i] = (i == 40) ? -40 : -110;
            }
        }

        // The device worker's white-space rule with the control's default 299 kHz signal
        // bandwidth: each run below the threshold keeps one bandwidth away from the carrier,
        // rounded inwards to the 25 kHz step; the run starting at the first point keeps its start.
        [Fact]
        public void WhiteSpaceRegionsKeepOneSignalBandwidthFromTheCarrier()
        {
            System.Windows.Forms.WindowsFormsSynchronizationContext oUiContext = DataGlobals.OurMainUiContext;
            new CtlMainIMD();
            DataGlobals.OurMainUiContext = oUiContext;
            long[] ai64FreqsHz;
            int[] aiSignal_dBm;
            MakeTrace(out ai64FreqsHz, out aiSignal_dBm);
            ArrayList arrRegions = new ArrayList();

            int iCount = CtlMainIMD.GetWhiteSpaceRegions(ref arrRegions, aiSignal_dBm, ai64FreqsHz, 81, -100);

            Assert.Equal(2, iCount);
            WhiteSpaceRegion r1 = (WhiteSpaceRegion)arrRegions[0];
            WhiteSpaceRegion r2 = (WhiteSpaceRegion)arrRegions[1];
            Assert.Equal(new[] { 470000000L, 470700000L }, new[] { r1.StartFreqHz, r1.EndFreqHz });
            Assert.Equal(new[] { 471325000L, 471700000L }, new[] { r2.StartFreqHz, r2.EndFreqHz });
        }

        // Assigned frequencies closer than MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK to a trace point
        // above the threshold are dropped; one exactly that far stays.
        [Fact]
        public void TraceDropsAssignmentsNearTheCarrier()
        {
            DataGlobals oData = DataGlobals.Instance;
            long[] ai64FreqsHz;
            int[] aiSignal_dBm;
            MakeTrace(out ai64FreqsHz, out aiSignal_dBm);
            CtlMainIMD.MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK = 200000;
            DataGlobals.RegularFreqSet.Clear();
            foreach (long i64FreqHz in new[] { 470300000L, 470800000L, 470900000L, 471100000L, 471500000L })
            {
                SmartFreq sf = new SmartFreq();
                sf.m_i64FreqHz = i64FreqHz;
                DataGlobals.RegularFreqSet.Add(sf);
            }

            CtlMainIMD.ApplySpectrumTraceToFrequencySet(aiSignal_dBm, ai64FreqsHz, 81, -100);

            Assert.Equal(new[] { 470300000L, 470800000L, 471500000L },
                DataGlobals.RegularFreqSet.Cast<SmartFreq>().Select(sf => sf.m_i64FreqHz).ToArray());
        }
    }
}
