using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaTro;
using DevicesNAN;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Properties;
using XComponent.SliderBar;
using Xunit;

namespace SoldaDor.Tests
{
    // The spectrum scan of demo mode: Start/Stop, the profile combo, the RBW choice and the
    // Scale Settings sliders, each through the handler the designer wires.
    [Collection("Program")]
    public class JobsScanTests
    {
        private readonly RunningProgram m_oProgram;

        public JobsScanTests(RunningProgram oProgram)
        {
            m_oProgram = oProgram;
        }

        private static readonly MouseEventArgs s_oClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        private static double Sum(PeArray2D<double> a)
        {
            double d = 0;
            for (int i = 0; i < a.Count0; i++)
                for (int j = 0; j < a.Count1; j++)
                    d += a[i, j];
            return d;
        }

        // The data of every chart the scan feeds: spectrum, waterfall, density, delta, threshold,
        // channel waterfall, channel spectrogram, channel density and channel timecourse.
        private static double[] ChartData()
        {
            PEBase[] aoCharts =
            {
                OurCharts.GetFullSpectrum.TheChart.m_pesgo, OurCharts.GetHeatMap.TheChart.m_pesgo, OurCharts.GetTopographicMap.TheChart.m_pesgo,
                OurCharts.GetDeltaChart.TheChart.m_pesgo, OurCharts.GetThresholdTrace.TheChart.m_pesgo, OurCharts.GetChannelHeatmap.TheChart,
                OurCharts.GetChannelSpectrogram.TheChart, OurCharts.GetTopographicChannels.TheChart, OurCharts.GetChannelTimecourse.TheChart,
            };
            return aoCharts.Select(pe => Sum(pe.PeData.Y) + 3 * Sum(pe.PeData.Z)).ToArray();
        }

        private void StopScan()
        {
            m_oProgram.Call("btnStopScan_MouseUp", null, s_oClick);
        }

        // Start runs the demo acquisition: every chart gets data, the progress bar moves, the scan
        // rate shows, the settings are locked and the last traces land in DataFiles; Stop unlocks.
        [Fact]
        public void StartScanFeedsEveryChartAndLastTraceFilesAndStopUnlocksSettings()
        {
            File.Delete(DeviceProps.LastSpectrumTraceCsvFile);
            File.Delete(DeviceProps.LastMaxHoldTraceCsvFile);
            ProgressBar oProgress = m_oProgram.Field<ProgressBar>("progressScanning");
            double[] adBefore = null;
            int iMaxProgress = 0;
            try
            {
                adBefore = m_oProgram.OnUi(f => { f.btnStartScan_MouseUp(null, s_oClick); return ChartData(); });
                Assert.True(m_oProgram.OnUi(f => !m_oProgram.Field<GroupBox>("grpRbw").Enabled && !m_oProgram.Field<ToolStripComboBox>("tscboPreconfiguredProfiles").Enabled
                                                  && !m_oProgram.Field<ToolStripButton>("btnStartScan").Enabled));
                Assert.True(RunningProgram.WaitFor(() => (iMaxProgress = Math.Max(iMaxProgress, m_oProgram.OnUi(f => oProgress.Value))) > 0 && DevicesNAN.ScanResults.Counter >= 3, 60));
            }
            finally
            {
                StopScan();
            }
            double[] adAfter = ChartData();
            for (int i = 0; i < adAfter.Length; i++)
                Assert.True(adBefore[i] != adAfter[i], "chart " + i + " got no data");
            Assert.True(iMaxProgress > 0);
            Assert.NotEqual("0 / min", m_oProgram.OnUi(f => m_oProgram.Field<Label>("lblScanRate").Text));
            Assert.True(m_oProgram.OnUi(f => m_oProgram.Field<GroupBox>("grpRbw").Enabled && m_oProgram.Field<ToolStripComboBox>("tscboPreconfiguredProfiles").Enabled));
            string[] astrLines = File.ReadAllLines(DeviceProps.LastSpectrumTraceCsvFile);
            Assert.StartsWith("2400.000,", astrLines[0]);
            Assert.Equal(astrLines.Length, File.ReadAllLines(DeviceProps.LastMaxHoldTraceCsvFile).Length);
        }

        // Choosing "5 GHz Wi-Fi Band" sets the range (within the demo limits), the title and the
        // channel labels, puts the RBW combo on its stored Native (Default) entry and clears the
        // Wi-Fi charts; choosing 2.4 GHz again sets them back.
        [Fact]
        public void FiveGigahertzProfileSetsRangeTitleAndChannelLabels()
        {
            ToolStripComboBox oCombo = m_oProgram.Field<ToolStripComboBox>("tscboPreconfiguredProfiles");
            try
            {
                m_oProgram.OnUi(f => oCombo.SelectedIndex = 1);
                Assert.Equal(5150, Math.Round(DataGlobals.SpectrumTrace_StartFrequency / 1e6));
                Assert.Equal(5850, Math.Round(DataGlobals.SpectrumTrace_EndFrequency / 1e6));
                Assert.EndsWith("[5 GHz Wi-Fi Band]", m_oProgram.OnUi(f => f.Text));
                Assert.Equal("Channel 36", m_oProgram.OnUi(f => m_oProgram.Field<Control>("chkChanID_0").Text));
                Assert.Equal(0, m_oProgram.OnUi(f => m_oProgram.Field<ComboBox>("cboUserSelectedRBW").SelectedIndex));
                Assert.Equal(0, m_oProgram.OnUi(f => OurCharts.NSGetSurveyGridCtrl.OurDataTable.Rows.Count));
                Assert.Empty(m_oProgram.UnexpectedBoxes);
            }
            finally
            {
                m_oProgram.OnUi(f => oCombo.SelectedIndex = 0);
            }
            Assert.Equal(2400, Math.Round(DataGlobals.SpectrumTrace_StartFrequency / 1e6));
            Assert.Equal("Channel 1", m_oProgram.OnUi(f => m_oProgram.Field<Control>("chkChanID_0").Text));
        }

        private void Slide(string strSlider, int iValue)
        {
            MACTrackBar oSlider = m_oProgram.Field<MACTrackBar>(strSlider);
            m_oProgram.OnUi(f =>
            {
                oSlider.Value = iValue;
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oSlider, new object[] { s_oClick });
            });
        }

        // A click on 1 MHz over the 100 MHz span gets the program's "Invalid RBW" box and goes back
        // to Default; a click on 250 kHz shows its step size in the subtitle and gives the next
        // scan that step (the demo's bucket count for it); then the vertical-scale, waterfall and
        // white-space-threshold sliders change their charts.
        [Fact]
        public void RbwSetsNextScanStepAndScaleSlidersChangeTheirCharts()
        {
            Pesgo oSpectrum = OurCharts.GetFullSpectrum.TheChart.m_pesgo;
            Pesgo oWaterfall = OurCharts.GetHeatMap.TheChart.m_pesgo;
            try
            {
                string strBox = null;
                m_oProgram.Answer = oForm => { strBox = oForm.Text; oForm.Close(); return true; };
                m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbw1000000Hz").PerformClick());
                m_oProgram.Answer = null;
                Assert.Equal("Invalid RBW", strBox);
                Assert.True(m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbwDefault").Checked) && IpcDevices.UseAutoStepSize);

                m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbw250000Hz").PerformClick());
                Assert.Equal("Step Size: 250000 Hz", oSpectrum.PeString.SubTitle);
                Assert.False(IpcDevices.UseAutoStepSize);
                try
                {
                    m_oProgram.OnUi(f => f.btnStartScan_MouseUp(null, s_oClick));
                    Assert.Equal(250000, IpcDevices.StepSizeHZ);
                    Assert.True(RunningProgram.WaitFor(() => DevicesNAN.ScanResults.Counter >= 2, 60));
                }
                finally
                {
                    StopScan();
                }
                Assert.Equal(250000, DataGlobals.StepSizeHz);

                Slide("sliderManualScaling", -50);
                Assert.Equal(-50, oSpectrum.PeGrid.Configure.ManualMaxY);
                Assert.Equal("-50", m_oProgram.OnUi(f => m_oProgram.Field<TextBox>("txtMaxYCoord").Text));

                double dWaterfall = Sum(oWaterfall.PeData.Z);
                Slide("sliderHeatmap", 75);
                Assert.NotEqual(dWaterfall, Sum(oWaterfall.PeData.Z));
                Assert.Equal(1.5f, OurCharts.GetHeatMap.TheChart.HeatmapSliderScalingFactor);

                Slide("sliderWhiteSpaceThreshold", -70);
                Assert.Equal(-70, DataGlobals.WhiteSpaceThreshold);
                Assert.Equal(-70, oSpectrum.PeAnnotation.Line.YAxis[0]);
            }
            finally
            {
                m_oProgram.Answer = null;
                m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbwDefault").Checked = true);
                Slide("sliderManualScaling", -30);
                Slide("sliderHeatmap", 50);
                Slide("sliderWhiteSpaceThreshold", -80);
            }
        }
    }
}
