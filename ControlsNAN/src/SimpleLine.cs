using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlsNAN
{
    /// <summary>
    /// A separator line across the middle of the control: Horizontal draws one LineColor line of
    /// LineWidth, WindowsLine the etched look of a Windows dialog (a dark line over a light one).
    /// </summary>
    public class SimpleLine : Control
    {
        public enum LineType
        {
            Horizontal,
            WindowsLine,
        }

        private LineType m_eAppearance = LineType.Horizontal;
        private Color m_LineColor = SystemColors.ControlDark;
        private float m_fLineWidth = 1F;

        public SimpleLine()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.TabStop = false;
        }

        public LineType Appearance
        {
            get { return m_eAppearance; }
            set { m_eAppearance = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; Invalidate(); }
        }

        public float LineWidth
        {
            get { return m_fLineWidth; }
            set { m_fLineWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float fMidY = this.Height / 2F;
            switch (m_eAppearance)
            {
                case LineType.WindowsLine:
                    e.Graphics.DrawLine(SystemPens.ControlDark, 0, fMidY - 1, this.Width, fMidY - 1);
                    e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, fMidY, this.Width, fMidY);
                    break;
                default:
                    using (Pen pen = new Pen(m_LineColor, m_fLineWidth))
                    {
                        e.Graphics.DrawLine(pen, 0, fMidY, this.Width, fMidY);
                    }
                    break;
            }
        }
    }
}
