/*
 * Hosts the load, close, mode-change, slider and checkbox handlers of the intermod control. It
 * works through static settings on CtlMainIMD and DataGlobals. On load it copies the stored
 * frequency and intermod limits into the text boxes and the test flags into the checkboxes. It
 * then refreshes the transmitter grid and control states, and fixes the splitter layout last. The
 * white-space slider handler keeps the matching sliders, text boxes and the spectrum chart's
 * threshold line in step.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Calculator;
using ChartsNAN;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using GridCtrl;
using XComponent.SliderBar;

namespace TortaLix
{
    public partial class CtlMainIMD : UserControl
    {
        /// <summary>
        /// When OurAppName is "IntermodAssist", a splash screen wraps the setup, and Thread.Sleep
        /// blocks the calling thread for three seconds before any field is filled.
        /// </summary>
        public void CtlMainIMD_Load()
        {
            if (CtlMainIMD.OurAppName.Equals("IntermodAssist"))
            {
                frmSplash instance = frmSplash.Instance;
                frmSplash.ShowSplash();
                frmSplash.StatusText = "PreLoading..";
                Thread.Sleep(1000);
                frmSplash.StatusText = "Initializing Components...";
                Thread.Sleep(2000);
            }
            // START_FREQ_HZ is shown in MHz by long integer division, so the fraction is dropped:
            // 450,500,000 Hz displays as "450".
            GetNumtxtStartFreq.Text = ((CtlMainIMD.START_FREQ_HZ / 1000000L)).ToString();
            GetNumtxtEndFreq.Text = ((CtlMainIMD.END_FREQ_HZ / 1000000L)).ToString();
            // Values are scaled down by 1000 with integer division, so 12,500 displays as "12".
            GetNumtxtSignalBandwidth.Text = ((CtlMainIMD.SIGNAL_BANDWIDTH / 1000L)).ToString();
            GetNumtxt2Tx3rdIntermods.Text = ((CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT / 1000L)).ToString();
            GetNumtxt3Tx3rdIntermods.Text = ((CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT / 1000L)).ToString();
            GetNumtxt2Tx5thIntermods.Text = ((CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT / 1000L)).ToString();
            GetNumtxtMaxSep3TxFrequencies.Text = ((CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS / 1000000L)).ToString();
            GetNumtxtMaxSepAllFrequencies.Text = ((CtlMainIMD._MAX_BETWEEN_FREQS / 1000000L)).ToString();
            GetNumtxtStepSize.Text = ((CtlMainIMD.STEP_SIZE / 1000L)).ToString();
            // Each calc control's Enabled state follows its checkbox, matching what
            // chkXXXXX_CheckedChanged does later.
            chk2Tx3rdOrder.Checked = CtlMainIMD.TestFor_2TX_THIRD_ORDER_INTERMODS;
            calc2Tx3rdIntermods.Enabled = chk2Tx3rdOrder.Checked;
            chk3Tx3rdOrder.Checked = CtlMainIMD.TestFor_3TX_THIRD_ORDER_INTERMODS;
            calc3Tx3rdIntermods.Enabled = chk3Tx3rdOrder.Checked;
            chk2Tx5thOrder.Checked = CtlMainIMD.TestFor_2TX_FIFTH_ORDER_INTERMODS;
            calc2Tx5thIntermods.Enabled = chk2Tx5thOrder.Checked;
            chkMaxSep3TxFrequencies.Checked = CtlMainIMD.TestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS;
            calcMaxSep3TxFrequencies.Enabled = chkMaxSep3TxFrequencies.Checked;
            chkMaxSepAllFrequencies.Checked = CtlMainIMD.TestFor_MAX_BETWEEN_FREQS;
            calcMaxSepAllFrequencies.Enabled = chkMaxSepAllFrequencies.Checked;
            TransmittersGrid.UpdateGridIntermods(gridTransmitters);
            SetControlStates();
            // The splash closes only after the grid and control states are set, and Refresh
            // repaints the control that was hidden behind it.
            if (CtlMainIMD.OurAppName.Equals("IntermodAssist"))
            {
                frmSplash.CloseSplash();
                Refresh();
            }
            // The splitter positions are applied after all other setup.
            InitDimensions();
        }

        /// <summary>
        /// Applies fixed splitter distances in pixels; for "PAWS4400" it sets them and returns
        /// early.
        /// </summary>
        public void InitDimensions()
        {
            if (CtlMainIMD.OurAppName.Equals("PAWS4400"))
            {
                splitUpper.SplitterDistance = 786;
                splitMainIMD.SplitterDistance = 354;
                splitUpperLHS.SplitterDistance = 309;
                splitLower.SplitterDistance = 681;
                return;
            }
            splitUpper.SplitterDistance = 786;
            splitMainIMD.SplitterDistance = 354;
            splitUpperLHS.SplitterDistance = 309;
            splitLower.SplitterDistance = 681;
        }

        /// <summary>
        /// Post queues the redraw on the UI synchronization context and returns without waiting for
        /// it to run.
        /// </summary>
        public void Reports_ForceAllChartsToBeRedrawn()
        {
            try
            {
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(UpdateGui.FastRedrawEx_Pesgo), OurCharts.GetIntermodSpectrum.TheChart.m_pesgo);
            }
            catch (Exception exception)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(exception.Message.ToString());
                // Any failure is logged, and then Trace.Assert(false) raises an assertion failure,
                // as it does in DataGlobals handlers.
                Trace.Assert(false);
            }
        }

        public void CtlMainIMD_FormClosed()
        {
            // The closing flag is set before the chart is disposed.
            CtlMainIMD.IsFormClosing = true;
            OurCharts.GetIntermodSpectrum.PeDispose();
        }

        private void navWhichMode_SelectedPageChanged(object sender, EventArgs e)
        {
            // Control states are left unchanged while the generator runs.
            if (!CtlMainIMD.IsGeneratorRunning)
            {
                SetControlStates();
            }
        }

        /// <summary>
        /// Every sender sets UseLocalWhiteSpaceThreshold, even one that matches no branch below.
        /// </summary>
        private void sliderWhiteSpaceThreshold_ValueChanged(object sender, decimal value)
        {
            CtlMainIMD.UseLocalWhiteSpaceThreshold = true;
            if (sender.Equals(GetSliderWhiteSpaceThreshold_IMDA))
            {
                // A move on the IMDA slider is copied to the Smart slider and both text boxes, and
                // a move on the Smart slider is copied the other way, so the two always show one
                // threshold.
                DataGlobals.WhiteSpaceThreshold = GetSliderWhiteSpaceThreshold_IMDA.Value;
                GetTextWhiteSpaceThreshold_IMDA.Text = ((sender as MACTrackBar).Value).ToString();
                GetSliderWhiteSpaceThreshold_Smart.Value = DataGlobals.WhiteSpaceThreshold;
                GetTextWhiteSpaceThreshold_Smart.Text = ((sender as MACTrackBar).Value).ToString();
            }
            else if (sender.Equals(GetSliderWhiteSpaceThreshold_Smart))
            {
                DataGlobals.WhiteSpaceThreshold = GetSliderWhiteSpaceThreshold_Smart.Value;
                GetTextWhiteSpaceThreshold_Smart.Text = ((sender as MACTrackBar).Value).ToString();
                GetSliderWhiteSpaceThreshold_IMDA.Value = DataGlobals.WhiteSpaceThreshold;
                GetTextWhiteSpaceThreshold_IMDA.Text = ((sender as MACTrackBar).Value).ToString();
            }
            else if (sender.Equals(GetSliderWhiteSpaceThreshold_PAWS4400))
            {
                DataGlobals.WhiteSpaceThreshold = GetSliderWhiteSpaceThreshold_PAWS4400.Value;
                // Only the PAWS4400 slider also stores the threshold on OurLastSpectrumTrace.
                CtlMainIMD.OurLastSpectrumTrace.m_iWhiteSpaceThreshold = GetSliderWhiteSpaceThreshold_PAWS4400.Value;
                txtWhiteSpace_PAWS4400.Text = ((sender as MACTrackBar).Value).ToString();
            }
            // The chart line is redrawn from the shared DataGlobals value after whichever branch
            // ran.
            OurCharts.GetIntermodSpectrum.TheChart.UpdateChart_DrawWhitespaceThreshold(DataGlobals.WhiteSpaceThreshold, true);
        }

        private void chkXXXXX_CheckedChanged(object sender, EventArgs e)
        {
            // In PT2PT, FM broadcast interference and TETRA modes the calc controls keep their
            // current Enabled state whatever the checkboxes show.
            if (DataGlobals.OurCalcMode != CalcMode.CALCMODE_PT2PT && DataGlobals.OurCalcMode != CalcMode.CALCMODE_FM_BCAST_INTERFERENCE && DataGlobals.OurCalcMode != CalcMode.CALCMODE_TETRA)
            {
                calc2Tx3rdIntermods.Enabled = chk2Tx3rdOrder.Checked;
                calc3Tx3rdIntermods.Enabled = chk3Tx3rdOrder.Checked;
                calc2Tx5thIntermods.Enabled = chk2Tx5thOrder.Checked;
                calcMaxSep3TxFrequencies.Enabled = chkMaxSep3TxFrequencies.Checked;
                calcMaxSepAllFrequencies.Enabled = chkMaxSepAllFrequencies.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, and only if they
            // were created. Base cleanup always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
