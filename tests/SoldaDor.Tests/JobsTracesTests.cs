using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaTro;
using DevicesNAN;
using Xunit;

namespace SoldaDor.Tests
{
    // The trace files: Tools > Export Last Trace writes the last demo sweep, File > Add Reference
    // Trace loads it back over the spectrum chart, Tools > Compare Traces sets it beside the max
    // hold trace. The file dialogs are Mono's: their file name box is filled and confirmed.
    [Collection("Program")]
    public class JobsTracesTests
    {
        private readonly RunningProgram m_oProgram;
        private readonly HashSet<Form> m_aoAnswered = new HashSet<Form>();
        private readonly Queue<string> m_astrFiles = new Queue<string>();
        private readonly List<string> m_astrBoxes = new List<string>();

        public JobsTracesTests(RunningProgram oProgram)
        {
            m_oProgram = oProgram;
        }

        // Answers Mono's open/save dialog with the next queued file (Cancel for null), a program box by recording it;
        // other forms by a click sequence posted once (so the dialogs it opens are answered too).
        private Func<Form, bool> Answering(Func<Form, Action> fSteps)
        {
            return oForm =>
            {
                if (!m_aoAnswered.Add(oForm))
                {
                    return true;
                }
                if (RunningProgram.AnswerFileDialog(oForm, m_astrFiles.Dequeue))
                {
                    return true;
                }
                Action fClicks = fSteps(oForm);
                if (fClicks == null)
                {
                    m_astrBoxes.Add(oForm.Text);
                    oForm.Close();
                    return true;
                }
                oForm.BeginInvoke(fClicks);
                return true;
            };
        }

        private static T Find<T>(Form oForm, string strName) where T : Control
        {
            return (T)oForm.Controls.Find(strName, true)[0];
        }

        private static string[][] CsvRows(string strFile)
        {
            return File.ReadAllLines(strFile).Select(l => l.Split(',')).ToArray();
        }

        // As the chart's Hide Reference Trace does; then the range and RBW a test found.
        private void HideReferenceAndRestore(float fStartHz, float fEndHz, long i64StepHz)
        {
            m_oProgram.OnUi(f =>
            {
                DataGlobals.IsReferenceTraceVisible = false;
                OurCharts.GetCompareTraces.Visible = false;
                OurCharts.GetFullSpectrum.Visible = true;
                ScanSettings.AdjustFrequencyParameters(FreqParam.Start, (decimal)fStartHz);
                ScanSettings.AdjustFrequencyParameters(FreqParam.End, (decimal)fEndHz);
            });
            m_oProgram.Call("RBW_AdjustSelectedIndex", (int)i64StepHz);
        }

        [Fact]
        public void DemoTraceExportedOnQuarterMhzClampedLoadsAsReferenceAndComparesWithMaxHold()
        {
            string strExport = Path.Combine(Path.GetTempPath(), "jobtraces-" + Guid.NewGuid().ToString("N") + ".csv");
            float fStartHz = DataGlobals.SpectrumTrace_StartFrequency;
            float fEndHz = DataGlobals.SpectrumTrace_EndFrequency;
            long i64StepHz = IpcDevices.StepSizeHZ;
            ToolStripMenuItem btnExportLastTrace = m_oProgram.Field<ToolStripMenuItem>("btnExportLastTrace");
            ToolStripMenuItem btnCompareTraces = m_oProgram.Field<ToolStripMenuItem>("btnCompareTraces");
            try
            {
                // A short demo scan at the 100 kHz RBW: Start, a few sweeps, Stop.
                m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbw100000Hz").PerformClick());
                m_oProgram.Call("btnStartScan_MouseUp", null, null);
                Assert.True(RunningProgram.WaitFor(() => DataGlobals.RFExplorerBucketResults_Current.Counter_Update >= 2, 60));
                m_oProgram.Call("btnStopScan_MouseUp", null, null);
                m_oProgram.Call("mnuTools_DropDownOpening", null, EventArgs.Empty);
                Assert.True(m_oProgram.OnUi(f => btnExportLastTrace.Enabled && btnCompareTraces.Enabled));
                string[][] aastrLast = CsvRows(DeviceProps.LastSpectrumTraceCsvFile);

                // Export Last Trace: current trace, CSV #1 (IAS), 25 kHz boundaries, -30/-118 at -75 dBm.
                m_astrFiles.Enqueue(strExport);
                m_oProgram.Answer = Answering(oForm => oForm is frmExportLastTrace ? () =>
                {
                    Find<ComboBox>(oForm, "cboFreqBoundaries").SelectedIndex = 1;
                    Find<CheckBox>(oForm, "chkSetAmplitudes").Checked = true;
                    Find<Button>(oForm, "btnOK").PerformClick();
                } : (Action)null);
                m_oProgram.Call("btnExportLastTrace_Click", null, EventArgs.Empty);
                string[][] aastrExport = CsvRows(strExport);
                // 100 kHz buckets each make their own 25 kHz run, the last one (the end frequency) too.
                Assert.Equal(aastrLast.Select(r => decimal.Parse(r[0])), aastrExport.Select(r => decimal.Parse(r[0])));
                Assert.Equal(2500m, decimal.Parse(aastrExport.Last()[0]));
                Assert.Equal(aastrLast.Select(r => (int)decimal.Parse(r[1]) >= -75 ? "-30" : "-118"), aastrExport.Select(r => r[1]));
                Assert.Contains(aastrExport, r => r[1] == "-30");

                // Add Reference Trace from the exported file: range and RBW from it, the reference subset its values.
                m_astrFiles.Enqueue(strExport);
                m_oProgram.Call("btnReferenceTrace_Click", null, EventArgs.Empty);
                Assert.Equal(Path.GetFileName(strExport), TraceFiles.ReferenceTraceFilename);
                decimal decLastMHz = decimal.Parse(aastrExport.Last()[0]);
                // Start rounded down and end up to 25 kHz, then both cut to whole MHz.
                Assert.Equal(Math.Floor(decimal.Parse(aastrExport[0][0])), Math.Round((decimal)DataGlobals.SpectrumTrace_StartFrequency / 1e6m, 3));
                Assert.Equal(Math.Floor(Math.Ceiling(decLastMHz * 40) / 40), Math.Round((decimal)DataGlobals.SpectrumTrace_EndFrequency / 1e6m, 3));
                Assert.True(m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbw100000Hz").Checked));
                var pesgo = OurCharts.GetFullSpectrum.TheChart.m_pesgo;
                Assert.Equal(aastrExport.Length, m_oProgram.OnUi(f => pesgo.PeData.Points));
                Assert.Equal(aastrExport.Select(r => (double)(decimal.Parse(r[0]) * 1e6m)), m_oProgram.OnUi(f => Enumerable.Range(0, aastrExport.Length).Select(i => pesgo.PeData.X[3, i]).ToArray()));
                Assert.Equal(aastrExport.Select(r => double.Parse(r[1])), m_oProgram.OnUi(f => Enumerable.Range(0, aastrExport.Length).Select(i => pesgo.PeData.Y[3, i]).ToArray()));

                // Compare Traces: the exported file as trace 1, the program's own max hold trace as trace 2; Esc returns.
                string[][] aastrMax = CsvRows(DeviceProps.LastMaxHoldTraceCsvFile);
                m_astrFiles.Enqueue(strExport);
                m_astrFiles.Enqueue(DeviceProps.LastMaxHoldTraceCsvFile);
                m_oProgram.Answer = Answering(oForm => oForm is frmCompareTraces ? () =>
                {
                    Find<Button>(oForm, "btnLoadTrace1").PerformClick();
                    Find<Button>(oForm, "btnLoadTrace2").PerformClick();
                    Find<Button>(oForm, "btnOK").PerformClick();
                } : (Action)null);
                m_oProgram.Call("btnCompareTraces_Click", null, EventArgs.Empty);
                var pesgoCompare = ((ChartsNAN.BasicTracesRFX)OurCharts.GetCompareTraces.TheChart).m_pesgo;
                Assert.True(m_oProgram.OnUi(f => OurCharts.GetCompareTraces.Visible && !OurCharts.GetFullSpectrum.Visible));
                Assert.Equal(new[] { Path.GetFileName(strExport), "Last-MaxHold-Trace.csv" }, m_oProgram.OnUi(f => new[] { pesgoCompare.PeString.SubsetLabels[0], pesgoCompare.PeString.SubsetLabels[1] }));
                Assert.Equal(aastrExport.Select(r => double.Parse(r[1])), m_oProgram.OnUi(f => Enumerable.Range(0, aastrExport.Length).Select(i => pesgoCompare.PeData.Y[0, i]).ToArray()));
                Assert.Equal(aastrMax.Select(r => (double)(int)decimal.Parse(r[1])), m_oProgram.OnUi(f => Enumerable.Range(0, aastrMax.Length).Select(i => pesgoCompare.PeData.Y[1, i]).ToArray()));
                m_oProgram.Call("frmMain_KeyUp", null, new KeyEventArgs(Keys.Escape));
                Assert.True(m_oProgram.OnUi(f => !OurCharts.GetCompareTraces.Visible && OurCharts.GetFullSpectrum.Visible));
                Assert.Empty(m_astrBoxes);
            }
            finally
            {
                m_oProgram.Answer = null;
                if (IpcDevices.IsDaqActivated)
                {
                    m_oProgram.Call("btnStopScan_MouseUp", null, null);
                }
                HideReferenceAndRestore(fStartHz, fEndHz, i64StepHz);
                File.Delete(strExport);
            }
        }

        // After a good reference trace (10 kHz readings over 2420-2430 MHz), a cancelled file
        // dialog, a CSV of five readings and an XML trace with a strength that is not an integer
        // (the program's own invalid-CSV and invalid-XML boxes) leave the range, the RBW and the
        // reference as they were.
        [Fact]
        public void ReferenceCancelledOrInvalidLeavesEarlierReference()
        {
            string strGood = Path.Combine(Path.GetTempPath(), "jobtraces-" + Guid.NewGuid().ToString("N") + ".csv");
            string strBad = Path.Combine(Path.GetTempPath(), "jobtraces-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(strGood, Enumerable.Range(0, 1001).Select(i => string.Format("{0}.{1:D2}0,{2}", 2420 + i / 100, i % 100, -60 - i % 30)));
            File.WriteAllLines(strBad, Enumerable.Range(0, 5).Select(i => string.Format("{0}.5,-80", 2410 + i)));
            string strBadXml = Path.ChangeExtension(strBad, ".xml");
            File.WriteAllText(strBadXml, string.Format("<spectrum-trace startfreqhz=\"2440000000\" endfreqhz=\"2450000000\" stepsizehz=\"10000\" pointspertrace=\"1001\" freqs-mhz=\"{0}\" signal-strengths-dbm=\"-70.5,{1}\" />",
                string.Join(",", Enumerable.Range(0, 1001).Select(i => string.Format("{0}.{1:D2}0", 2440 + i / 100, i % 100))), string.Join(",", Enumerable.Repeat("-70", 1000))));
            float fStartHz = DataGlobals.SpectrumTrace_StartFrequency;
            float fEndHz = DataGlobals.SpectrumTrace_EndFrequency;
            long i64StepHz = IpcDevices.StepSizeHZ;
            var pesgo = OurCharts.GetFullSpectrum.TheChart.m_pesgo;
            Func<double[]> fReference = () => m_oProgram.OnUi(f => Enumerable.Range(0, pesgo.PeData.Points).Select(i => pesgo.PeData.Y[3, i]).ToArray());
            try
            {
                m_oProgram.Answer = Answering(oForm => null);
                m_astrFiles.Enqueue(strGood);
                m_oProgram.Call("btnReferenceTrace_Click", null, EventArgs.Empty);
                float fLoadedStartHz = DataGlobals.SpectrumTrace_StartFrequency;
                float fLoadedEndHz = DataGlobals.SpectrumTrace_EndFrequency;
                Assert.Equal(new[] { 2420.0, 2430.0 }, new[] { Math.Round(fLoadedStartHz / 1e6), Math.Round(fLoadedEndHz / 1e6) });
                double[] adReference = fReference();
                Assert.Contains(-60.0, adReference);

                m_astrFiles.Enqueue(null);
                m_oProgram.Call("btnReferenceTrace_Click", null, EventArgs.Empty);
                m_astrFiles.Enqueue(strBad);
                m_oProgram.Call("btnReferenceTrace_Click", null, EventArgs.Empty);
                m_astrFiles.Enqueue(strBadXml);
                m_oProgram.Call("btnReferenceTrace_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "ERROR -- Invalid Spectrum Trace CSV File", "ERROR -- Invalid Spectrum Trace XML File" }, m_astrBoxes);
                Assert.Equal(new[] { fLoadedStartHz, fLoadedEndHz }, new[] { DataGlobals.SpectrumTrace_StartFrequency, DataGlobals.SpectrumTrace_EndFrequency });
                Assert.True(m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbw10000Hz").Checked));
                Assert.Equal(adReference, fReference());
                Assert.True(DataGlobals.IsReferenceTraceVisible);
                // The next sweeps still get the earlier reference.
                Assert.Equal(Path.GetFileName(strGood), TraceFiles.ReferenceTraceFilename);
                Assert.Equal(1001, TraceFiles.Count_DataPoints_ReferenceTrace);
            }
            finally
            {
                m_oProgram.Answer = null;
                HideReferenceAndRestore(fStartHz, fEndHz, i64StepHz);
                File.Delete(strGood);
                File.Delete(strBad);
                File.Delete(strBadXml);
            }
        }
    }
}
