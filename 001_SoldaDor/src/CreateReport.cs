/*
 * Builds a multi-page PDF report from the application's chart images. The constructor first has
 * the main form redraw every chart and has OurCharts save them as PNG files. It then creates the
 * document, sets its metadata for the running application variant, and appends pages in a fixed
 * order. Which pages appear depends on DataGlobals.ThisApp and the FastScanOnlyMode,
 * MonitoredFrequenciesMode and MonitoredBandsMode flags. Each chart page is drawn by DrawChart
 * from a saved PNG. The finished document stays in the static m_PdfDocument and is written to disk
 * only when a file name is given.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Diagnostics;
using EvvaVel;
using GridCtrl;
using CalvaTro;

using DevicesNAN;
using TortaLix;
using ChartsNAN;
using GridNAN;

namespace SoldaDor
{
    /// <summary>
    /// Report builder: all of the work runs inside the constructor, so constructing an instance
    /// produces the report. BeginBox, EndBox and DrawTitle come from Base.
    /// </summary>
    public class CreateReport:Base
    {
        /// <summary>
        /// strFilename is the output path, and an empty string means build without saving.
        /// strTrailer is passed only to the channel assignment pages. The charts must be redrawn
        /// and written to PNG before any DrawChart call, because DrawChart reads those files by
        /// name.
        /// </summary>
        public CreateReport(string strFilename, string strTrailer)
        {
            //---------------

            // Force all charts to be redrawn.
            AppMainForm.m_MainForm.Reports_ForceAllChartsToBeRedrawn();

            // Save all charts to png files.
            OurCharts.SaveAllChartsToFile();

            // The field is static, so each new report replaces the document reference shared by
            // every instance.
            m_PdfDocument = new PdfDocument();
            // Only the metadata depends on the variant here. Two of the variants get identical
            // strings.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                    m_PdfDocument.Info.Title = "Touchstone RF Spectrum Analyzer";
                    m_PdfDocument.Info.Author = "Touchstone RF Spectrum Analyzer -- BrineTec";
                    break;

                case WhichAppIsRunning.Touchstone_PE:
                    m_PdfDocument.Info.Title = "Touchstone RF Spectrum Analyzer";
                    m_PdfDocument.Info.Author = "Touchstone RF Spectrum Analyzer -- BrineTec";
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    m_PdfDocument.Info.Title = "WifiSurveyor RF Spectrum Analyzer";
                    m_PdfDocument.Info.Author = "WifiSurveyor RF Spectrum Analyzer -- BrineTec";
                    break;
                case WhichAppIsRunning.ClearWaves:
                    m_PdfDocument.Info.Title = "Clear Waves RF Coordination";
                    m_PdfDocument.Info.Author = "Clear Waves RF Coordination -- BrineTec";
                    break;

                // An unknown variant asserts and then returns. This happens before the font is
                // created and before any page is added, so nothing is saved.
                default:
                    Trace.Assert(false);
                    return;
            }
            // Subject and keywords are set to empty strings so that no value is left over from
            // elsewhere.
            m_PdfDocument.Info.Subject = "";
            m_PdfDocument.Info.Keywords = "";

            // The font is used only for description lines in DrawChart, so it must exist before
            // the first DrawChart call.
            m_fontDefault = new XFont("Verdana", 12, XFontStyleEx.Regular);

            // One list is reused for every chart and cleared before each call. Nothing in this
            // constructor ever adds to it, so every call receives an empty list and no description
            // lines are drawn.
            ArrayList astrDescription = new ArrayList();

            // Draw the first page.
            astrDescription.Clear();
            // The spectrum trace page is always first, whatever the mode flags.
            DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameFullSpectrum, "Spectrum Trace View", astrDescription);

            // The waterfall, density and delta pages appear only in full-scan mode, meaning all
            // three mode flags are false. Each page repeats the same test, and the page order
            // follows the order of these blocks.
            if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
            {
                astrDescription.Clear();
                DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameHeatMap, "Waterfall History", astrDescription);
            }
            if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
            {
                astrDescription.Clear();
                DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameTopoMap, "Density Map", astrDescription);
            }

            if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
            {
                astrDescription.Clear();
                DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameDeltaChart, "Delta View", astrDescription);
            }

            // The threshold trace page is added only for two of the four variants, and only in
            // full-scan mode.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.WifiSurveyor:
                    if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
                    {
                        astrDescription.Clear();
                        DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameThresholdTrace, "Threshold Trace", astrDescription);
                    }
                    break;

                // A default label placed before other case labels does not change matching in C#.
                // It still runs only for values not listed.
                default:
                    Trace.Assert(false);
                    return;

                // These variants match a case label and skip this page without asserting.
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;
            }

            // In monitored-frequencies mode, two variants get one page per bar chart. For example,
            // NBarCharts = 3 yields pages from PngFilenameBarCharts[0], [1] and [2]. A count of 0
            // adds no pages.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                    if (DataGlobals.MonitoredFrequenciesMode == true)
                    {
                        int i;
                        for (i = 0; i < OurCharts.NBarCharts; i++)
                        {
                            astrDescription.Clear();
                            DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameBarCharts[i], "Monitored Frequencies", astrDescription);
                        }
                    }
                    break;

                case WhichAppIsRunning.ClearWaves:
                    if (DataGlobals.MonitoredFrequenciesMode == true)
                    {
                        int i;
                        for (i = 0; i < OurCharts.NBarCharts; i++)
                        {
                            astrDescription.Clear();
                            DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameBarCharts[i], "Monitored Frequencies", astrDescription);
                        }
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;

                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.WifiSurveyor:
                    break;
            }

            // Only one variant emits the monitored-bands pages, one page for each index below
            // NBandCharts.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                    if (DataGlobals.MonitoredBandsMode == true)
                    {
                        int i;
                        for (i = 0; i < OurCharts.NBandCharts; i++)
                        {
                            astrDescription.Clear();
                            DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameBandCharts[i], "Monitored Bands", astrDescription);
                        }
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;

                case WhichAppIsRunning.WifiSurveyor:
                case WhichAppIsRunning.ClearWaves:
                case WhichAppIsRunning.Touchstone_PE:
                    break;
            }

            // This test checks only two flags, so the white spectrum page is still produced when
            // MonitoredBandsMode is on.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.ClearWaves:
                    if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false)
                    {
                        astrDescription.Clear();
                        DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameWhiteSpectrum, "White Spaces And Intermod-Compatible Frequencies", astrDescription);
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;

                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.WifiSurveyor:
                    break;
            }

            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.ClearWaves:
                    if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false)
                    {
                        // The list is cleared, but neither of the two calls that follow uses it.
                        astrDescription.Clear();

                        // The white-space table is drawn on a freshly added page, from the regions
                        // held in DeviceProps.
                        new PdfText_WhiteSpace().DrawPage_WhiteSpaceSpans(m_PdfDocument, m_PdfDocument.AddPage(), DeviceProps.OurWhiteSpaceRegions);

                        // This call receives the whole document rather than a page. It is the only
                        // place strTrailer is used.
                        new PdfText_Intermods().DrawPage_OurFrequencySet(m_PdfDocument, DataGlobals.RegularFreqSet, "Channel Assignments", "", 0, strTrailer);
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;

                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.WifiSurveyor:
                    break;
            }

            // Network Survey charts
            switch (DataGlobals.ThisApp)
            {
                // The listed variants skip the channel waterfall page; only the remaining variant
                // draws it in full-scan mode.
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
                    {
                        astrDescription.Clear();
                        DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameChannelHeatmap, "Channel Waterfall", astrDescription);
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            switch (DataGlobals.ThisApp)
            {
                // The channel spectrogram page follows the same rule: one variant, full-scan mode
                // only.
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
                    {
                        astrDescription.Clear();
                        DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameChannelSpectrogram, "Channel Spectrogram", astrDescription);
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            //---------------
            switch (DataGlobals.ThisApp)
            {
                // The channel density page is produced for the same single variant, under the same
                // full-scan test.
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
                    {
                        astrDescription.Clear();
                        DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameTopographicChannels, "Channel Density", astrDescription);
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            switch (DataGlobals.ThisApp)
            {
                // The channel timecourse page likewise needs that variant and full-scan mode.
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    if (DataGlobals.FastScanOnlyMode == false && DataGlobals.MonitoredFrequenciesMode == false && DataGlobals.MonitoredBandsMode == false)
                    {
                        astrDescription.Clear();
                        DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameChannelTimecourse, "Channel Timecourse", astrDescription);
                    }
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            // Every known variant breaks out of this switch. Its only effect is the
            // assert-and-return for an unknown variant.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                case WhichAppIsRunning.WifiSurveyor:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }


            // This switch behaves the same way: it draws nothing and only guards against an
            // unknown variant.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                case WhichAppIsRunning.WifiSurveyor:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            // The network discovery pages depend only on the variant. Unlike the earlier pages,
            // they ignore the three mode flags.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.WifiSurveyor:
                    astrDescription.Clear();
                    DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameNSBssidSiteSurvey, "Network Discovery - AP Site Survey", astrDescription);
                    break;

                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            // The AP timecourse page is added for the same variant, with no mode test.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.WifiSurveyor:
                    astrDescription.Clear();
                    DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameNSBssidTimecourses, "Network Discovery - AP Timecourse", astrDescription);
                    break;

                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            // The AP differential page is added for the same variant, with no mode test.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.WifiSurveyor:
                    astrDescription.Clear();
                    DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameNSDifferentialBssids, "Network Discovery - AP Differential", astrDescription);
                    break;

                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }
            // The occupied channels page is added for the same variant, with no mode test.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.WifiSurveyor:
                    astrDescription.Clear();
                    DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameNSChannelUsage, "Network Discovery - Occupied Channels", astrDescription);
                    break;

                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }
            // The discovery channel timecourse page is added for the same variant, with no mode
            // test.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.WifiSurveyor:
                    astrDescription.Clear();
                    DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameNSChannelTimecourse, "Network Discovery - Channel Timecourse", astrDescription);
                    break;

                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }
            // The discovery channel waterfall page is added for the same variant, with no mode
            // test.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.WifiSurveyor:
                    astrDescription.Clear();
                    DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameNSChannelHeatmap, "Network Discovery - Channel Waterfall", astrDescription);
                    break;

                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }
            // The discovery channel spectrogram is the last page. After it, only the save remains.
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.WifiSurveyor:
                    astrDescription.Clear();
                    DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameNSChannelSpectrogram, "Network Discovery - Channel Spectrogram", astrDescription);
                    break;

                case WhichAppIsRunning.PortableRFSpectrumAnalyzer:
                case WhichAppIsRunning.Touchstone_PE:
                case WhichAppIsRunning.ClearWaves:
                    break;

                default:
                    Trace.Assert(false);
                    return;
            }

            // With an empty file name the document is built but never saved, and it stays
            // reachable through m_PdfDocument. A failed save is logged and then rethrown, so the
            // caller knows the file was not written.
            if (strFilename != "")
            {
                try
                {
                    m_PdfDocument.Save(strFilename);
                }
                catch (Exception ex)
                {
                    // The current file and line are logged first, then the exception message.
                    DataGlobals.DbgView_PrintFileAndLineNumber("");
                    DataGlobals.DbgView_Exception(ex.Message.ToString());
                    throw;
                }
            }
        }


        /// <summary>
        /// Draws onto a page the caller has already added to the document. It lays down the title,
        /// then a box holding the scaled PNG, then one line per description string.
        /// </summary>
        public void DrawChart(PdfDocument document, PdfPage page, string strPngFilename, string strTitle, ArrayList astrDescription)
        {
            // This starting value is overwritten before it is ever read.
            int nLastRow_PageHeight = 10;
            // Each description line sits 15 points below the previous one.
            int nPitch = 15;

            //---------------

            XImage image = null;
            // All drawing in this method goes through this XGraphics for the given page.
            XGraphics gfx = XGraphics.FromPdfPage(page);

            // Draw title;
            DrawTitle(document, page, gfx, strTitle);

            // Draw a box around the data.
            BeginBox(gfx, "", 0.0F, 60F, 610F, 280F);
            // The file check and load happen while holding DataGlobals.SyncThreads, so they are
            // serialized with any other code that locks that object.
            lock (DataGlobals.SyncThreads)
            {
                // With no PNG file the method returns here. The page keeps only the title and
                // whatever BeginBox drew.
                if (File.Exists(strPngFilename) == false) return;

                image = XImage.FromFile(strPngFilename);
            }

            // The drawn size comes from DataGlobals, not from the image's own dimensions, so the
            // image is scaled to fit that size.
            double dWidth = DataGlobals.PdfChartWidth;
            double dHeight = DataGlobals.PdfChartHeight;
            gfx.DrawImage(image, -10.0F, -20F, dWidth, dHeight);

            EndBox(gfx);

            // The image is released once it has been drawn and the box closed.
            image.Dispose();

            // Description text starts 110 points plus the chart height below the top. For example,
            // a height of 400 puts the first line at 510, the next at 525, then 540.
            nLastRow_PageHeight = 85 + 25 + (int)dHeight;
            foreach (string s in astrDescription)
            {
                gfx.DrawString(s, m_fontDefault, XBrushes.DarkSlateGray, 0, nLastRow_PageHeight);
                nLastRow_PageHeight += nPitch;
            }
        }

        /// <summary>
        /// This holds the document from the most recently constructed report. It is reachable
        /// within the assembly even when no file was saved.
        /// </summary>
        internal static PdfDocument m_PdfDocument;
        /// <summary>
        /// The font is set per instance in the constructor and read only by DrawChart.
        /// </summary>
        private XFont m_fontDefault;
    }
}
