using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaTro;
using DevicesNAN;
using Gigasoft.ProEssentials;
using Xunit;

namespace SoldaDor.Tests
{
    [Collection("Program")]
    public class JobsViewsTests
    {
        private readonly RunningProgram m_oProgram;

        public JobsViewsTests(RunningProgram oProgram)
        {
            m_oProgram = oProgram;
        }

        private void SelectPage(string strNavigator, string strPage)
        {
            m_oProgram.OnUi(f => m_oProgram.Field<ComponentFactory.Krypton.Navigator.KryptonNavigator>(strNavigator).SelectedPage = m_oProgram.Field<ComponentFactory.Krypton.Navigator.KryptonPage>(strPage));
        }

        private static void Raise(Control oControl, string strMethod, MouseEventArgs e)
        {
            typeof(Control).GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oControl, new object[] { e });
        }

        // Right-clicks the spectrum chart (its menu then runs Mono's menu loop) and returns the
        // item of the new menu whose text holds strItem.
        private MenuItem OpenChartMenu(Pesgo oChart, string strItem)
        {
            ContextMenu oOldMenu = AppMainForm.m_PopupMenu;
            m_oProgram.MainForm.BeginInvoke(new Action(() => Raise(oChart, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 100, 100, 0))));
            Assert.True(RunningProgram.WaitFor(() => AppMainForm.m_PopupMenu != oOldMenu, 10));
            return m_oProgram.OnUi(f => AppMainForm.m_PopupMenu.MenuItems.Cast<MenuItem>().Single(mi => mi.Text.Contains(strItem)));
        }

        // On the UI thread: closes the menu as a click on its item does, then clicks the item.
        private static void Choose(MenuItem oItem)
        {
            object oTracker = typeof(Menu).GetProperty("Tracker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppMainForm.m_PopupMenu);
            oTracker.GetType().GetMethod("Deactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oTracker, null);
            oItem.PerformClick();
        }

        private void ChartMenu(Pesgo oChart, string strItem)
        {
            MenuItem oItem = OpenChartMenu(oChart, strItem);
            m_oProgram.OnUi(f => Choose(oItem));
        }

        private static bool IsFlat(Pesgo oChart, int iSubset, int n)
        {
            return Enumerable.Range(0, n).All(i => oChart.PeData.Y[iSubset, i] == oChart.PeData.Y[iSubset, 0]);
        }

        // The main pages and lower chart pages set the page flags the chart redraws read; on the
        // Channel Timecourse page a channel box colours its line and greys the others, also after Start.
        [Fact]
        public void PagesSetSelectedPagesAndChannelBoxesPickTimecourseLines()
        {
            try
            {
                SelectPage("navMain", "pageLogging");
                Assert.True(DataGlobals.SelectedPages[20] && DataGlobals.LoggingMode);
                SelectPage("navMain", "pageNetDiscovery");
                Assert.True(DataGlobals.SelectedPages[12] && !DataGlobals.SelectedPages[20] && DataGlobals.NetDiscoveryMode);
                SelectPage("navMain", "pageSpectrumAnalysis");
                SelectPage("navLower", "pageChannelTimecourse");
                Assert.True(DataGlobals.SelectedPages[0] && DataGlobals.SelectedPages[9] && !DataGlobals.SelectedPages[1]);

                m_oProgram.OnUi(f => m_oProgram.Field<ComponentFactory.Krypton.Toolkit.KryptonCheckBox>("chkChanID_2").Checked = true);
                Pego oTimecourse = m_oProgram.Field<ZensaVo.ctlChannelTimecourse_WifiSurveyor>("ctlChannelTimecourse").TheChart;
                Assert.True(IsmBand.IsChannelIndexSelected[2]);
                Assert.NotEqual(Color.DimGray, oTimecourse.PeColor.SubsetColors[2]);
                Assert.Equal(Color.DimGray, oTimecourse.PeColor.SubsetColors[0]);
                // Start makes the chart anew; the ticked channel keeps its colour.
                m_oProgram.Call("btnStartScan_MouseUp", null, null);
                m_oProgram.Call("btnStopScan_MouseUp", null, null);
                Assert.NotEqual(Color.DimGray, oTimecourse.PeColor.SubsetColors[2]);
                Assert.Equal(Color.DimGray, oTimecourse.PeColor.SubsetColors[0]);
            }
            finally
            {
                m_oProgram.OnUi(f => m_oProgram.Field<ComponentFactory.Krypton.Toolkit.KryptonCheckBox>("chkChanID_2").Checked = false);
                SelectPage("navMain", "pageSpectrumAnalysis");
                SelectPage("navLower", "pageWaterfall");
            }
        }

        // The spectrum chart's right-click menu while scanning: Full Screen / Restore Screen, a
        // marker on a left-clicked trace point and Clear Markers, and Hide Maxima / Hide Reference
        // each flattening its own subset (2 the maxima, 3 the reference) and not the other.
        [Fact]
        public void SpectrumChartMenuFullScreenMarkersAndHidingEachTrace()
        {
            Pesgo oChart = OurCharts.GetFullSpectrum.PeObject;
            // The reference trace shows, as at start (another job's test may have hidden it).
            DataGlobals.IsReferenceTraceVisible = true;
            try
            {
                m_oProgram.Call("btnStartScan_MouseUp", null, null);
                Assert.True(RunningProgram.WaitFor(() => DataGlobals.Count_UpdateTraces_WithReference > 1, 30));

                ChartMenu(oChart, "Full Screen");
                Assert.True(m_oProgram.OnUi(f => f.IsFullScreen && !m_oProgram.Field<Control>("navLower").Visible));
                ChartMenu(oChart, "Restore Screen");
                Assert.False(m_oProgram.OnUi(f => f.IsFullScreen));

                ChartMenu(oChart, "Marker Points");
                // A click down the middle of the chart lands on the trace somewhere.
                m_oProgram.OnUi(f =>
                {
                    for (int y = 0; y < oChart.Height && oChart.PeAnnotation.Graph.X.Count == 0; y++)
                        Raise(oChart, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, oChart.Width / 2, y, 0));
                });
                Assert.Equal(1, oChart.PeAnnotation.Graph.X.Count);
                ChartMenu(oChart, "Clear Markers");
                Assert.Equal(0, oChart.PeAnnotation.Graph.X.Count);

                ChartMenu(oChart, "Hide Maxima Trace");
                int n = 0;
                Assert.True(RunningProgram.WaitFor(() => IsFlat(oChart, 2, n = DataGlobals.FullPointsPerScan) && !IsFlat(oChart, 0, n), 10));
                ChartMenu(oChart, "Show Maxima Trace");
                Assert.True(RunningProgram.WaitFor(() => !IsFlat(oChart, 2, n), 10));
                MenuItem oHideReference = OpenChartMenu(oChart, "Hide Reference Trace");
                Assert.False(m_oProgram.OnUi(f =>
                {
                    Choose(oHideReference);
                    return IsFlat(oChart, 2, n);
                }));
                Assert.True(IsFlat(oChart, 3, n) && !DataGlobals.IsReferenceTraceVisible);
                ChartMenu(oChart, "Show Reference Trace");
                Assert.True(DataGlobals.IsReferenceTraceVisible);
            }
            finally
            {
                m_oProgram.Call("btnStopScan_MouseUp", null, null);
            }
        }

        // Logging page Start after a manual RBW: Yes to "RBW Changing to Default", a CSV file in
        // the save dialog, then a row per sweep under the header of MHz columns until Stop; each
        // column's frequency is that of the sweep's reading in that column, within one step.
        [Fact]
        public void LoggingStartWritesCsvRowPerSweepUntilStop()
        {
            string strCsv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            string strChosen = strCsv;
            int iLines;
            try
            {
                m_oProgram.OnUi(f => m_oProgram.Field<RadioButton>("rdoRbw500000Hz").PerformClick());
                Assert.False(IpcDevices.UseAutoStepSize);

                m_oProgram.Answer = oForm =>
                {
                    if (oForm.Text == "RBW Changing to Default (Auto Select)")
                    {
                        oForm.Controls.OfType<Button>().Single(b => b.Text.Contains("Yes")).PerformClick();
                    }
                    else
                    {
                        RunningProgram.AnswerFileDialog(oForm, () => strChosen);
                    }
                    return oForm.Modal;
                };
                SelectPage("navMain", "pageLogging");
                m_oProgram.Call("btnStartScan4_MouseUp", null, null);
                Assert.True(IpcDevices.UseAutoStepSize);
                Assert.True(RunningProgram.WaitFor(() => File.Exists(strCsv) && File.ReadAllLines(strCsv).Count(l => l.Contains(":")) >= 2, 60));
                m_oProgram.Call("btnStopScan4_MouseUp", null, null);

                // Start again and cancel the save dialog: no scan runs and the earlier log gains no row.
                System.Threading.Thread.Sleep(1000);
                iLines = File.ReadAllLines(strCsv).Length;
                strChosen = null;
                m_oProgram.Call("btnStartScan4_MouseUp", null, null);
                System.Threading.Thread.Sleep(3000);
                Assert.False(IpcDevices.IsDaqActivated);
            }
            finally
            {
                if (IpcDevices.IsDaqActivated)
                {
                    m_oProgram.Call("btnStopScan4_MouseUp", null, null);
                }
                m_oProgram.Answer = null;
                SelectPage("navMain", "pageSpectrumAnalysis");
            }

            Assert.Equal(iLines, File.ReadAllLines(strCsv).Length);
            string[][] aastrRows = File.ReadAllLines(strCsv).Where(l => l.Trim() != "").Select(l => l.Split(',')).ToArray();
            File.Delete(strCsv);
            Assert.Equal(TraceLogging.NBucketsPerScan + 2, aastrRows[0].Length);
            Assert.Equal(DataGlobals.SpectrumTrace_StartFrequency / 1e6, double.Parse(aastrRows[0][2]));
            Assert.True(aastrRows.Length >= 3);
            Assert.All(aastrRows.Skip(1), r => Assert.Equal(aastrRows[0].Length, r.Length));
            Assert.All(aastrRows.Skip(1), r => Assert.InRange(int.Parse(r[2]), -130, 0));
            Assert.All(Enumerable.Range(0, TraceLogging.NBucketsPerScan), i => Assert.InRange(double.Parse(aastrRows[0][i + 2]) * 1e6 - DataGlobals.RealTimeFrequenciesHZ[i], -DataGlobals.StepSizeHz, DataGlobals.StepSizeHz));
        }
    }
}
