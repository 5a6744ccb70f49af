/*
 * Sets up the single intermodulation spectrum chart, which is taken from the main form, and
 * manages a PNG snapshot of it on disk. The constructor publishes the instance through a static
 * field. Init must run before the static members, because they reach the chart through
 * GetIntermodSpectrum and the PNG path, and both stay null until Init sets them. ResetAllCharts
 * rebuilds the chart and asks the UI thread to redraw it. Deleting and saving the snapshot both
 * hold the DataGlobals.SyncThreads lock.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ChartsNAN;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.Properties;
using ZensaVo;

namespace TortaLix
{
    public class OurCharts
    {
        // Static reference to the single instance, i.e. m_OurCharts = this
        public static OurCharts m_OurCharts;
        /// <summary>
        /// Static, so all instances and the static methods share one chart reference.
        /// </summary>
        static ctlIntermodTraceIW m_IntermodSpectrumChart = null;

        public static ctlIntermodTraceIW GetIntermodSpectrum
        {
            get
            {
                return m_IntermodSpectrumChart;
            }
            set
            {
                m_IntermodSpectrumChart = value;
            }
        }

        public OurCharts()
        {
            m_OurCharts = this;
        } // End constructor

        public bool Init()
        {
            try
            {
                // Recon mode is swapped for analytics-only before the chart is set up.
                if(DataGlobals.OurCalcMode == CalcMode.MODE_RECON)
                {
                    DataGlobals.OurCalcMode = CalcMode.ANALYTICS_ONLY;
                }

                GetIntermodSpectrum = CtlMainIMD.m_MainForm.chartWhiteSpectrum; 
                // Fixes the bucket count on the current results before the chart is initialised.
                DataGlobals.SignalHoundBucketResults_Current.NumberOfBuckets = 14000;

                GetIntermodSpectrum.OurSpectrumType = SpectrumType.WhiteSpace;

                GetIntermodSpectrum.InitExample1("Intermodulation-Compatible Frequencies (Frequency Set)", "");

                GetIntermodSpectrum.Dock = DockStyle.Fill;
                GetIntermodSpectrum.TabStop = false;
                // Reinitialize runs after the title, docking and tab settings, so the chart is
                // rebuilt with them applied.
                GetIntermodSpectrum.PeObject.PeFunction.Reinitialize();
                GetIntermodSpectrum.BringToFront();

                // The handlers for when the mouse is moved, clicked, etc from the perspective of the Spectrum Analyzer
                GetIntermodSpectrum.Callback_MouseMove = new ctlIntermodTraceIW.deltype_MouseMove(CtlMainIMD.m_MainForm.PEChart_MouseMove);
                GetIntermodSpectrum.Callback_MouseUp = new ctlIntermodTraceIW.deltype_MouseUp(CtlMainIMD.m_MainForm.PEChart_MouseUp);
                GetIntermodSpectrum.Callback_PeCustomGridNumber = new ctlIntermodTraceIW.deltype_PeCustomGridNumber(CtlMainIMD.m_MainForm.PEChart_PeCustomGridNumber);
                GetIntermodSpectrum.Callback_PeGraphHotSpot = new ctlIntermodTraceIW.deltype_PeGraphHotSpot(CtlMainIMD.m_MainForm.PEChart_PeGraphHotSpot);
                // No zoom-in handler is forwarded to the main form.
                GetIntermodSpectrum.Callback_PeZoomIn = null;

                // On the first call the PNG path is still null, so File.Exists returns false and
                // nothing is deleted. On a later call, the file named by the previous path is
                // removed before the path is set again.
                DeleteAllCharts();
                InitChartsToFile();
            }
            catch (Exception exc)
            {
                // Exceptions are written to the debug log rather than rethrown, and the method
                // still returns true.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(exc.Message.ToString());
            }
            return true;
        }

        public static void ResetAllCharts()
        {
            // Hides the earlier annotations before the chart is recreated.
            GetIntermodSpectrum.TheChart.UpdateChart_HidePreviousAnnotations();

            // For many modes, there is no input file
            // For analysis-only mode, the frequency sets come from file
            if (DataGlobals.OurCalcMode != CalcMode.ANALYSIS_ONLY)
            {
                // In analysis-only mode the frequency sets come from file, so they are kept. In
                // every other mode all six collections are emptied.
                DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();
                DataGlobals.RegularFreqSet.Clear();
                DataGlobals.SmartFreqSet_ClassA.Clear();
                DataGlobals.SmartFreqSet_ClassB.Clear();
                DataGlobals.SmartFreqSet_ClassC.Clear();
                DataGlobals.SmartFreqSet_ClassD.Clear();
            }

            GetIntermodSpectrum.CreateChart();

            // Only these four modes show the white-space threshold. The slider, the text box and
            // the chart line all take the same DataGlobals value.
            if (DataGlobals.OurCalcMode == CalcMode.ANALYTICS ||
                DataGlobals.OurCalcMode == CalcMode.COG_ANALYSIS ||
                DataGlobals.OurCalcMode == CalcMode.PROFILE_ANALYSIS ||
                DataGlobals.OurCalcMode == CalcMode.PROFILE_SWEEP)
            {
                // Indicate the WhiteSpace Threshold on the chart
                CtlMainIMD.m_MainForm.GetSliderWhiteSpaceThreshold_IMDA.Value = DataGlobals.WhiteSpaceThreshold;
                CtlMainIMD.m_MainForm.GetTextWhiteSpaceThreshold_IMDA.Text = DataGlobals.WhiteSpaceThreshold.ToString();
                GetIntermodSpectrum.TheChart.UpdateChart_DrawWhitespaceThreshold(DataGlobals.WhiteSpaceThreshold, false);
            }

            // Tells the main window to refresh its white-space display.
            ThreadProcWrapper_Worker.CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType.WM_UPDATE_WHITESPACE);

            // Post queues the redraw on the UI context without waiting, so this method can be
            // called from a worker thread.
            DataGlobals.OurMainUiContext.Post(UpdateGui.FastRedrawEx_Pesgo, GetIntermodSpectrum.TheChart.m_pesgo);
        }

        public void ResetScanData(int iMinTimePoints)
        {
            // Delegates to the current bucket results, passing the minimum number of time points.
            DataGlobals.SignalHoundBucketResults_Current.Reset(iMinTimePoints);
        }


        // Charts to save to file..
        static string m_strPngFilename_IntermodSpectrum;
        public static string PngFilenameIntermodSpectrum
        {
            get
            {
                return m_strPngFilename_IntermodSpectrum;
            }
            set
            {
                m_strPngFilename_IntermodSpectrum = value;
            }
        }


        public void InitChartsToFile()
        {
            // The snapshot is stored under the DataFiles folder next to the executable.
            PngFilenameIntermodSpectrum = System.Windows.Forms.Application.StartupPath + @"\DataFiles\WhiteSpectrum.INTERNAL_USE_ONLY.PNG";
     
        }

        public static void DeleteAllCharts()
        {
            // Shares the lock with SaveAllChartsToFile, so deleting and saving the snapshot cannot
            // overlap.
            lock (DataGlobals.SyncThreads)
            {
                if (File.Exists(PngFilenameIntermodSpectrum))
                {
                    File.Delete(PngFilenameIntermodSpectrum);
                }
            }
        }


        public static void SaveAllChartsToFile()
        {
            lock (DataGlobals.SyncThreads)
            {
                // C# locks are re-entrant, so calling DeleteAllCharts while holding the same lock
                // does not deadlock.
                DeleteAllCharts();
                // Reads the backing field directly, which holds the same value as
                // PngFilenameIntermodSpectrum.
                GetIntermodSpectrum.SaveToFile(m_strPngFilename_IntermodSpectrum);
            }
        }
    } // End Class






} // End namespace
