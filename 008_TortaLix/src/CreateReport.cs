/*
 * Builds a PDF report of the most recent channel assignment run and optionally saves it to disk.
 * The constructor first has the main form redraw every chart and has each chart write itself to a
 * PNG file, then creates the document. It adds a chart page through DrawChart and then
 * frequency-list and settings pages through PdfText_Intermods. Which pages follow depends on
 * CtlMainIMD.MostRecentCalcMode. The finished document is kept in the static m_PdfDocument field,
 * so it stays reachable after the constructor returns.
 */
using System;
using System.IO;
using System.Collections;

using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace TortaLix
{
    /// <summary>
    /// Report builder whose constructor does all the work; DrawChart is public and can also add a
    /// chart page to any document.
    /// </summary>
    public class CreateReport : Base
    {
        #region Class variables 

        /// <summary>
        /// Our document where the PDF will be created and loaded into
        /// </summary>
        internal static PdfDocument m_PdfDocument;

        /// <summary>
        /// Default font
        /// </summary>
        XFont m_fontDefault;

        #endregion

        #region Constructor

        /// <summary>
        /// Redrawing and exporting the charts must come before DrawChart, because DrawChart reads
        /// the exported PNG files.
        /// </summary>
        public CreateReport(string strFilename, string strTitle, string strAuthor, string strTrailer)
        {
            //-------------------------------------------------------------------
            // First make sure that all the charts are updated with the
            // data that is being plotted
            //-------------------------------------------------------------------
            CtlMainIMD.m_MainForm.Reports_ForceAllChartsToBeRedrawn();

            //-------------------------------------------------------------------
            // Have all the charts capture and save the graph to the file
            //-------------------------------------------------------------------
            OurCharts.SaveAllChartsToFile();

            //-------------------------------------------------------------------
            // Create document
            //-------------------------------------------------------------------
            m_PdfDocument = new PdfDocument();
            // Subject and Keywords are set to empty strings, so only Title and Author carry
            // values.
            m_PdfDocument.Info.Title = strTitle;
            m_PdfDocument.Info.Author = strAuthor;
            m_PdfDocument.Info.Subject = "";
            m_PdfDocument.Info.Keywords = "";

            //-------------------------------------------------------------------
            // default fonts
            //-------------------------------------------------------------------
            m_fontDefault = new XFont("Verdana", 12, XFontStyleEx.Regular);

            //-------------------------------------------------------------------
            // Create the first page: Intermod Spectrum
            //-------------------------------------------------------------------
            ArrayList arText = new ArrayList();
            arText.Clear();
            // The description list is empty here, so this first page gets only its title and chart
            // image.
            DrawChart(m_PdfDocument, m_PdfDocument.AddPage(), OurCharts.PngFilenameIntermodSpectrum, 
                "Optimal Channel Assignments", arText, strTrailer);

            //-------------------------------------------------------------------
            // Setup for the lines on the second page.
            //-------------------------------------------------------------------
            arText.Clear();

            // iChunk is the starting value given to each frequency-set page: 1 plus the sizes of
            // the sets printed before it.
            int iChunk = 1;
            //-------------------------------------------------------------------
            switch (CtlMainIMD.MostRecentCalcMode)
            //-------------------------------------------------------------------
            {
                //---------------------------------------------------------------
                case (CalvaTro.CalcMode.Smart):
                // All three smart modes share one layout: three class pages from strictest to most
                // lenient, then unused frequencies, then settings.
                case (CalvaTro.CalcMode.SmartQuick):
                case (CalvaTro.CalcMode.SmartFull):
                //---------------------------------------------------------------
                    iChunk = 1;
                    PdfText_Intermods r = new PdfText_Intermods();
                    r.DrawPage_OurFrequencySet(m_PdfDocument, CalvaTro.DataGlobals.SmartFreqSet_ClassA, "Smart Frequency Set (MHz)", "Strictest -- 2Tx3rd, 2Tx5th & 3Tx3rd Compatible Frequencies", iChunk, strTrailer);
                    //-----------------------------------------------------------
                    iChunk = CalvaTro.DataGlobals.SmartFreqSet_ClassA.Count + 1;
                    // For example, with 5 frequencies in ClassA, this page starts at 6.
                    r.DrawPage_OurFrequencySet(m_PdfDocument, CalvaTro.DataGlobals.SmartFreqSet_ClassC, "Smart Frequency Set (MHz)", "Moderate -- 2Tx3rd & 2Tx5th Compatible Frequencies", iChunk, strTrailer);
                    //-----------------------------------------------------------
                    iChunk = CalvaTro.DataGlobals.SmartFreqSet_ClassA.Count + CalvaTro.DataGlobals.SmartFreqSet_ClassC.Count + 1;
                    // Continuing the example, with 3 frequencies in ClassC, this page starts at 5
                    // + 3 + 1 = 9.
                    r.DrawPage_OurFrequencySet(m_PdfDocument, CalvaTro.DataGlobals.SmartFreqSet_ClassD, "Smart Frequency Set (MHz)", "Lenient -- 2Tx3rd Compatible Frequencies", iChunk, strTrailer);
                    //-----------------------------------------------------------
                    r.DrawPage_OurFrequencySet(m_PdfDocument, CtlMainIMD.NotusedFreqSet, "Unused Reserved Frequencies", "", iChunk, strTrailer);
                    //-------------------------------------------------------------------
                    r.DrawPage_OurSettings(m_PdfDocument, "Intermodulation Analysis -- Settings", "", strTrailer);
                //---------------------------------------------------------------
                    break;
                //---------------------------------------------------------------
                default:
                //---------------------------------------------------------------
                    iChunk = 1;
                    // Non-smart modes print the single regular set, starting at 1.
                    new PdfText_Intermods().DrawPage_OurFrequencySet(m_PdfDocument, CalvaTro.DataGlobals.RegularFreqSet, "Channel Assignments", "", iChunk, strTrailer);
                    //-------------------------------------------------------------------
                    if (CtlMainIMD.OurAppName.Equals("IntermodAssist"))
                    {
                        // The unused-frequency page is added in this branch only when the
                        // application name is exactly "IntermodAssist".
                        new PdfText_Intermods().DrawPage_OurFrequencySet(m_PdfDocument, CtlMainIMD.NotusedFreqSet, "Unused Reserved Frequencies", "", iChunk, strTrailer);
                    }
                    //-------------------------------------------------------------------
                    new PdfText_Intermods().DrawPage_OurSettings(m_PdfDocument, "Intermodulation Analysis -- Settings", "", strTrailer);
                    break;
            }
            //-------------------------------------------------------------------
            // Save the document...
            //-------------------------------------------------------------------
            if (strFilename != "")
            {
                // Save failures are logged and then rethrown, so the caller knows the file was not
                // written.
                try
                {
                    // An empty file name skips saving; the built document is still left in
                    // m_PdfDocument.
                    m_PdfDocument.Save(strFilename);
                }
                 catch (Exception e)
                {
                    CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber(string.Empty);
                    CalvaTro.DataGlobals.DbgView_Exception(e.Message.ToString());
                    // A bare throw rethrows the same exception with its original stack trace.
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Draws the page title, the chart image from strPngFilename inside a box, and then one
        /// line per description string below the chart.
        /// </summary>
        public void DrawChart(PdfDocument document, PdfPage page,
            string strPngFilename, string strTitle, ArrayList astrDescription, string strTrailer)
        {
            // Vertical offset added to the description block's start.
            const int START_OF_CHART_DESCRIPTION_Y_PIXEL = 10;

            // Vertical distance between description lines, in points.
            const int LINE_SPACING = 15;

            int iYPixel_ChartDescription = START_OF_CHART_DESCRIPTION_Y_PIXEL;

            //-------------------------------------------------------------------
            // The image png file that GigaSoft creates
            //-------------------------------------------------------------------
            XImage image = null;

            
            // All drawing on this page goes through this one XGraphics object.
            XGraphics gfx = XGraphics.FromPdfPage(page);

            DrawTitle(document, page, gfx, strTitle, strTrailer);

            // Opens the chart frame at 0,60, size 610 by 280; EndBox closes it after the image is
            // drawn.
            BeginBox(gfx, "", 0, 60, 610, 280);

            // The existence check and the load run inside one SyncThreads lock, so other code
            // holding that lock cannot run between them.
            lock (CalvaTro.DataGlobals.SyncThreads)
            {
                //-----------------------------------------------------------
                // Does the chart export file exist?
                //-----------------------------------------------------------
                if (File.Exists(strPngFilename) == false)
                {
                    // A missing PNG ends the method here; the page keeps only its title and the
                    // opened box, with no image or description lines.
                    return;
                }
                image = XImage.FromFile(strPngFilename);
            }

            // The drawn chart size comes from global settings, not from the PNG's own pixel size.
            double dblWidth = CalvaTro.DataGlobals.PdfChartWidth;
            double dblHeight = CalvaTro.DataGlobals.PdfChartHeight;
            
            gfx.DrawImage(image, -10, -20, dblWidth, dblHeight);

            EndBox(gfx);

            image.Dispose();

            // Descriptions start below the chart; for example, a chart height of 300 gives 10 +
            // 100 + 300 = 410.
            iYPixel_ChartDescription = START_OF_CHART_DESCRIPTION_Y_PIXEL + 100 + (int)dblHeight;

            foreach (string strDescription in astrDescription)
            {
                // Each string is drawn at x = 0 in the default 12 pt font.
                gfx.DrawString(strDescription, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPixel_ChartDescription);
                iYPixel_ChartDescription += LINE_SPACING;
            }
            return;
        }
    }
}
