/*
 * Writes two kinds of report pages into a PdfSharp document: a list of transmitter frequencies
 * with their channel bands that runs over as many pages as it needs, and a one-page summary of
 * settings read from the main form's controls. StartPage adds a page, stamps the title with the
 * current time, opens a box through the base class's BeginBox and prints the subtitle. EndPage
 * closes that box, so every StartPage must be followed by one EndPage on the same graphics object.
 * The frequency list calls these pairs whenever a page fills, while the settings page draws its
 * own header and box inline.
 */
using System;
using System.Collections;
using System.Diagnostics;

using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing.Layout;

using CalvaTro;

namespace TortaLix
{
    public class PdfText_Intermods : Base
    {
        /// <summary>
        /// Shared by every line on every page and created in the constructor.
        /// </summary>
        private XFont m_fontDefault;
        public PdfText_Intermods()
        {
            m_fontDefault = new XFont("Verdana", 12, XFontStyleEx.Regular);
        }

        /// <summary>
        /// Counts report lines the way DrawPage_OurFrequencySet emits them, then rounds up to whole
        /// pages. When channel bands are configured there is one line per band index of each
        /// frequency, otherwise one line per frequency. Example: 85 lines at 40 per page gives (85
        /// + 39) / 40 = 3. When bands are configured, a frequency with no band indices adds zero
        /// lines.
        /// </summary>
        private int PageCount(ArrayList OurFreqSet, int iMaxLinesPerPage)
        {
            int iCount = 0;
            foreach (SmartFreq sf in OurFreqSet)
            {
                if (DataGlobals.CountChannelBands > 0)
                {
                    iCount += sf.m_arrWhichChannelBands.Count;
                }
                else
                {
                    iCount++;
                }
            }

            return (iCount + (iMaxLinesPerPage - 1)) / iMaxLinesPerPage;
        }

        /// <summary>
        /// Seven extra lines of room are added for the header and subtitle; with the 40 lines and
        /// height 15 used by both draw methods this gives (40 + 7) * 15 = 705.
        /// </summary>
        private int ComputeBoxHeight(int iMaxLinesPerPage, int iLineHeight)
        {
            return (iMaxLinesPerPage + 7) * iLineHeight;
        }

        /// <summary>
        /// Returns the graphics object for the new page, which the caller must pass to EndPage
        /// before starting another page or finishing. The title carries the current local time in
        /// the universal sortable "u" pattern.
        /// </summary>
        private XGraphics StartPage(PdfDocument document, int iMaxLinesPerPage, int iLineHeight, string strTitle, string strSubTitle, string strTrailer)
        {
            XGraphics gfx = null;
            DateTime dt = System.DateTime.Now;
            string strDateTime = string.Format("{0:u}", dt);
            PdfPage page = null;
            int iBoxHeight = ComputeBoxHeight(iMaxLinesPerPage, iLineHeight);
            int iYPos = 0;

            page = document.AddPage();
            gfx = XGraphics.FromPdfPage(page);

            dt = System.DateTime.Now;
            strDateTime = string.Format("{0:u}", dt);
            DrawTitle(document, page, gfx, strTitle + " [" + strDateTime + "]", strTrailer);


            // Box at x 10, y 40, width 600 and the computed height; the subtitle is drawn at y 10
            // and callers start body lines at 30.
            BeginBox(gfx, strTitle, 10, 40, 600, iBoxHeight);
            iYPos = 10;

            // The subtitle is used as a format string with no arguments, so any literal braces in
            // it must be doubled or string.Format throws a FormatException.
            string strLine = string.Format(strSubTitle);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);

            return gfx;
        }

        private void EndPage(XGraphics gfx)
        {
            EndBox(gfx);
        }

        /// <summary>
        /// Draws the SmartFreq items of OurFreqSet numbered from iStartCounter, adding pages as
        /// they fill. An empty set still produces one page holding the header and subtitle.
        /// </summary>
        public void DrawPage_OurFrequencySet(PdfDocument document, ArrayList OurFreqSet, string strTitle, string strSubTitle, int iStartCounter, string strTrailer)
        {
            XGraphics gfx = null;
            int iYPos = 10;
            int iLineHeight = 15;
            int iCounter = iStartCounter;
            int iMaxLinesPerPage = 40;
            int iBoxHeight = ComputeBoxHeight(iMaxLinesPerPage, iLineHeight);
            // Six slots, one per channel band index 0 to 5; indices outside that range are
            // rejected below.
            int[] arrCounterPerChannel = new int[6];
            if (DataGlobals.CountChannelBands > 0)
            {
                for (int idx = 0; idx < 6; idx++)
                {
                    arrCounterPerChannel[idx] = 0;
                }

                // First pass totals how many frequencies fall in each band, so each line can show
                // the band's total rather than a running position. Example: if three frequencies
                // list band 2, each of their band 2 lines shows that band's label followed by [3].
                foreach (SmartFreq sf in OurFreqSet)
                {
                    if (sf.m_arrWhichChannelBands.Count >= 1)
                    {
                        foreach (int idx in sf.m_arrWhichChannelBands)
                        {
                            // An out-of-range index asserts and returns before any page has been
                            // added, leaving the document unchanged.
                            if (idx < 0 || idx >= 6)
                            {
                                Trace.Assert(false);
                                return;
                            }
                            arrCounterPerChannel[idx]++;
                        }
                    }
                }
            }

            int iLinesOnThisPage = 0;
            gfx = StartPage(document, iMaxLinesPerPage, iLineHeight, strTitle, strSubTitle, strTrailer);
            iYPos = 30;

            foreach (SmartFreq sf in OurFreqSet)
            {
                // Hz to MHz, printed with five decimals: 146520000 Hz becomes 146.52000.
                double fMHzExpanded = sf.m_i64FreqHz / 1000000.0;
                // The transmitter number advances once per frequency, not once per band line, and
                // is padded to three digits.
                string strCounter = Helpers.FixedNumericStringLength(iCounter++, 3, "{0:d3}");
                string strMHzExpanded = Helpers.FixedNumericStringLength(fMHzExpanded, 7, "{0:0.00000}");
                string strWhichChannelBand = string.Format("- {0} -", "N/A");
                string strLine = "";
                // With bands configured, each band index becomes its own line: the first carries
                // number, frequency, band and description, later ones only the band, indented
                // under the band column. A frequency with an empty band list prints nothing but
                // still uses up a transmitter number.
                if (DataGlobals.CountChannelBands > 0)
                {
                    int iBandCountIdx = 0;
                    foreach (int iChannelBandIndex in sf.m_arrWhichChannelBands)
                    {
                        if (iChannelBandIndex >= 0 && iChannelBandIndex < 6)
                        {
                            strWhichChannelBand = string.Format("{0} [{1}]", DataGlobals.OurChannelBands[iChannelBandIndex].Label, arrCounterPerChannel[iChannelBandIndex]);
                        }
                        else
                        {
                            strWhichChannelBand = string.Format("- {0} -", "N/A");
                        }

                        if (iBandCountIdx == 0)
                        {
                            strLine = string.Format("    [Transmitter #{0}]    {1} MHz    {2}    {3}", strCounter, strMHzExpanded, strWhichChannelBand, sf.m_strDescription);
                        }
                        else
                        {
                            strLine = string.Format("                                                           {0}", strWhichChannelBand);
                        }
                        gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
                        iYPos += iLineHeight;
                        iLinesOnThisPage++;
                        // The break check runs after drawing: lines start at 30 and step by 15, so
                        // the 40th line takes y to 630 = 705 - 75 and closes the page, giving 40
                        // lines per page.
                        if (iYPos >= (iBoxHeight - 75))
                        {
                            EndPage(gfx);
                            iLinesOnThisPage = 0;
                            gfx = StartPage(document, iMaxLinesPerPage, iLineHeight, strTitle, strSubTitle, strTrailer);
                            // A page started after a band line resumes at 30, as the other
                            // break path does, so both paths leave the same gap under the
                            // subtitle.
                            iYPos = 30;
                        }
                        iBandCountIdx++;
                    }
                    // Skips the shared drawing below, since the band lines were already drawn and
                    // paginated in the inner loop.
                    continue;
                }
                else
                {
                    // Without bands, the band column always shows the N/A placeholder.
                    strLine = string.Format("    [Transmitter #{0}]    {1} MHz    Ch.Band {2}    {3}", strCounter, strMHzExpanded, strWhichChannelBand, sf.m_strDescription);
                }

                gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
                iYPos += iLineHeight;
                iLinesOnThisPage++;
                // Same break rule as the band path. If the last line exactly fills a page, a new
                // page holding only the header and subtitle is already open when the loop ends.
                if (iYPos >= (iBoxHeight - 75))
                {
                    EndPage(gfx);
                    iLinesOnThisPage = 0;
                    gfx = StartPage(document, iMaxLinesPerPage, iLineHeight, strTitle, strSubTitle, strTrailer);
                    iYPos = 30;
                }
            }
            // Closes whichever page is open, including the one started before the loop.
            EndPage(gfx);
        }

        /// <summary>
        /// Always fits on one page: after the subtitle at 20 the body starts at 50, and the nine
        /// setting lines run from y 50 to 170. It repeats StartPage's header steps inline rather
        /// than calling it, and reads every value from controls on CtlMainIMD.m_MainForm at the
        /// moment of the call.
        /// </summary>
        public void DrawPage_OurSettings(PdfDocument document, string strTitle, string strSubTitle, string strTrailer)
        {
            int iYPos = 10;
            int iLineHeight = 15;
            XGraphics gfx = null;
            DateTime dt = System.DateTime.Now;
            string strDateTime = string.Format("{0:u}", dt);
            PdfPage page = null;
            int iMaxLinesPerPage = 40;
            int iBoxHeight = ComputeBoxHeight(iMaxLinesPerPage, iLineHeight);

            page = document.AddPage();
            gfx = XGraphics.FromPdfPage(page);

            dt = System.DateTime.Now;
            strDateTime = string.Format("{0:u}", dt);
            DrawTitle(document, page, gfx, strTitle + " [" + strDateTime + "]", strTrailer);

            BeginBox(gfx, strTitle, 10, 40, 600, iBoxHeight);
            iYPos = 20;

            string strLine = string.Format(strSubTitle);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);

            iYPos += 30;

            // ------------------------------------------------------
            strLine = "";

            // Define properties to be reported

            string strStartFreqMHz = "";
            string strEndFreqMHz = "";

            string str2Tx3rdOrder = "NO";
            // The three gateway modes take their range from the first pair of start and end
            // fields; every other mode uses the pair whose names end in 3.
            if (CtlMainIMD.MostRecentCalcMode == CalcMode.RxLookForIntermods_Gateway ||
                CtlMainIMD.MostRecentCalcMode == CalcMode.TxIntermodFinder_Gateway ||
                CtlMainIMD.MostRecentCalcMode == CalcMode.TxIntermodFinder_Gateway_AsymmetricalSpacing)
            {
                strStartFreqMHz = CtlMainIMD.m_MainForm.GetNumtxtStartFreq.Value.ToString();
                strEndFreqMHz = CtlMainIMD.m_MainForm.GetNumtxtEndFreq.Value.ToString();
            }
            else
            {
                strStartFreqMHz = CtlMainIMD.m_MainForm.GetNumtxtStartFreq3.Value.ToString();
                strEndFreqMHz = CtlMainIMD.m_MainForm.GetNumtxtEndFreq3.Value.ToString();
            }
            
            string str3Tx3rdOrder = "NO";
            string str5thOrder = "NO";
            string strStepSizeKHz = "";
            string strSignalBandwidthKHz = "";

            // These NO defaults stand unless the matching checkbox is found checked below.
            string str3Tx3rdOrderRestricted = "NO";
            string str3Tx3rdOrderMaxMHz = "";
            string strAllRestricted = "NO";
            string strAllMaxMHz = "";

            // Collect properties we want to report

            if (CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked)
            {
                str2Tx3rdOrder = "YES";
            }
            if (CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked)
            {
                str3Tx3rdOrder = "YES";
            }
            if (CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked)
            {
                str5thOrder = "YES";
            }

            // Numeric control values are printed through their default ToString with no unit
            // conversion; the labels supply KHz or MHz.
            strStepSizeKHz = CtlMainIMD.m_MainForm.GetNumtxtStepSize.Value.ToString(); 
            strSignalBandwidthKHz = CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value.ToString();

            if (CtlMainIMD.m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked)
            {
                str3Tx3rdOrderRestricted = "YES";
            }

            // The maximum separation is read even when its restriction checkbox is off, and is
            // printed on the same line as the YES or NO flag.
            str3Tx3rdOrderMaxMHz = CtlMainIMD.m_MainForm.GetNumtxtMaxSep3TxFrequencies.Value.ToString();

            if (CtlMainIMD.m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked)
            {
                strAllRestricted = "YES";
            }

            strAllMaxMHz = CtlMainIMD.m_MainForm.GetNumtxtMaxSepAllFrequencies.Value.ToString(); 

            // ------------------------------------------------------

            strLine = string.Format("Start Frequency: {0} MHz", strStartFreqMHz);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("End Frequency: {0} MHz", strEndFreqMHz);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("Test For 2Tx3rd-order Products: {0}", str2Tx3rdOrder);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("Test For 3Tx3rd-order Products: {0}", str3Tx3rdOrder);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("Test For 2Tx5th-order Products: {0}", str5thOrder);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("Step Size: {0} KHz", strStepSizeKHz);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("Signal Bandwidth: {0} KHz", strSignalBandwidthKHz);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("Ignore 3Tx3rd-order Products Exceeding {0} MHz: {1}", str3Tx3rdOrderMaxMHz, str3Tx3rdOrderRestricted);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            strLine = string.Format("Ignore All Products Exceeding {0} MHz: {1}", strAllMaxMHz, strAllRestricted);
            gfx.DrawString(strLine, m_fontDefault, XBrushes.DarkSlateGray, 0, iYPos);
            iYPos += iLineHeight;

            // Closes the box opened above; EndPage is not used here because StartPage was not
            // called.
            EndBox(gfx);
        }
    }
}
