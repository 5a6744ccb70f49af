using System;
using System.Collections;

using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace TortaLix
{
    /// <summary>
    /// Base of the PDF report pages (CreateReport, PdfText_Intermods, and through SoldaDor.Base
    /// the SoldaDor report pages): a page title with an optional trailer line at the foot, and
    /// boxes with a caption. Between BeginBox and EndBox the origin is moved inside the box (10
    /// points in from its left edge, 20 down from its top), so a page draws its lines from (0, y).
    /// </summary>
    public class Base
    {
        protected XFont m_fontTitle;
        protected XFont m_fontBoxTitle;
        protected XFont m_fontTrailer;

        /// <summary>
        /// One saved state per open box, restored by EndBox.
        /// </summary>
        private Stack m_stkBoxStates = new Stack();

        /// <summary>
        /// The font resolver is set once, before the first report font is made.
        /// </summary>
        static Base()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new ReportFontResolver();
            }
        }

        public Base()
        {
            m_fontTitle = new XFont("Verdana", 14, XFontStyleEx.Bold);
            m_fontBoxTitle = new XFont("Verdana", 10, XFontStyleEx.Bold);
            m_fontTrailer = new XFont("Verdana", 8, XFontStyleEx.Regular);
        }

        public void DrawTitle(PdfDocument document, PdfPage page, XGraphics gfx, string strTitle)
        {
            DrawTitle(document, page, gfx, strTitle, "");
        }

        /// <summary>
        /// Title centred at the top; the foot carries the trailer on the left and the page number
        /// (the document's page count, so the page just added) on the right.
        /// </summary>
        public void DrawTitle(PdfDocument document, PdfPage page, XGraphics gfx, string strTitle, string strTrailer)
        {
            XRect rect = new XRect(new XPoint(), gfx.PageSize);
            rect.Inflate(-10, -15);
            gfx.DrawString(strTitle, m_fontTitle, XBrushes.MidnightBlue, rect, XStringFormats.TopCenter);

            rect.Offset(0, 5);
            if (!string.IsNullOrEmpty(strTrailer))
            {
                gfx.DrawString(strTrailer, m_fontTrailer, XBrushes.DarkGray, rect, XStringFormats.BottomLeft);
            }
            gfx.DrawString(string.Format("Page {0}", document.PageCount), m_fontTrailer, XBrushes.DarkGray, rect, XStringFormats.BottomRight);
        }

        /// <summary>
        /// Draws a rounded frame at (x, y) of the given size with its caption just above it, then
        /// moves the origin inside the frame until EndBox.
        /// </summary>
        public void BeginBox(XGraphics gfx, string strTitle, double x, double y, double dblWidth, double dblHeight)
        {
            XRect rect = new XRect(x, y, dblWidth, dblHeight);
            gfx.DrawRoundedRectangle(new XPen(XColors.SteelBlue, 1), XBrushes.White, rect, new XSize(10, 10));
            if (!string.IsNullOrEmpty(strTitle))
            {
                gfx.DrawString(strTitle, m_fontBoxTitle, XBrushes.SteelBlue, x + 5, y - 4);
            }

            m_stkBoxStates.Push(gfx.Save());
            gfx.TranslateTransform(x + 10, y + 20);
        }

        public void EndBox(XGraphics gfx)
        {
            if (m_stkBoxStates.Count > 0)
            {
                gfx.Restore((XGraphicsState)m_stkBoxStates.Pop());
            }
        }
    }
}
