using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ControlsNAN
{
    /// <summary>
    /// A panel drawn with rounded corners (Curvature is the corner radius in pixels), filled with
    /// a vertical gradient from BackColor to BackColor2 and outlined with BorderColor /
    /// BorderWidth unless BorderStyle is None.
    /// </summary>
    public class CustomPanel : Panel
    {
        private int m_iCurvature = 0;
        private Color m_BorderColor = SystemColors.ActiveBorder;
        private BorderStyle m_eBorderStyle = BorderStyle.FixedSingle;
        private int m_iBorderWidth = 1;
        private Color m_BackColor2 = SystemColors.Control;

        public CustomPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.Padding = new Padding(1);
        }

        [DefaultValue(0)]
        public int Curvature
        {
            get { return m_iCurvature; }
            set { m_iCurvature = Math.Max(0, value); Invalidate(); }
        }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; Invalidate(); }
        }

        [DefaultValue(BorderStyle.FixedSingle)]
        public new BorderStyle BorderStyle
        {
            get { return m_eBorderStyle; }
            set { m_eBorderStyle = value; Invalidate(); }
        }

        [DefaultValue(1)]
        public int BorderWidth
        {
            get { return m_iBorderWidth; }
            set { m_iBorderWidth = Math.Max(0, value); Invalidate(); }
        }

        public Color BackColor2
        {
            get { return m_BackColor2; }
            set { m_BackColor2 = value; Invalidate(); }
        }

        private GraphicsPath GetRoundedPath_I(Rectangle rect, int iRadius)
        {
            GraphicsPath path = new GraphicsPath();
            int iDiameter = Math.Min(iRadius * 2, Math.Min(rect.Width, rect.Height));
            if (iDiameter < 2)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.Left, rect.Top, iDiameter, iDiameter, 180, 90);
            path.AddArc(rect.Right - iDiameter, rect.Top, iDiameter, iDiameter, 270, 90);
            path.AddArc(rect.Right - iDiameter, rect.Bottom - iDiameter, iDiameter, iDiameter, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - iDiameter, iDiameter, iDiameter, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The corners outside the rounded shape show the parent's colour
            Color parentColor = (this.Parent != null) ? this.Parent.BackColor : SystemColors.Control;
            using (SolidBrush brushParent = new SolidBrush(parentColor))
            {
                e.Graphics.FillRectangle(brushParent, this.ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Width < 2 || this.Height < 2)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            using (GraphicsPath path = GetRoundedPath_I(rect, m_iCurvature))
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), this.BackColor, m_BackColor2, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillPath(brush, path);
                }
                if (m_eBorderStyle != BorderStyle.None && m_iBorderWidth > 0)
                {
                    using (Pen pen = new Pen(m_BorderColor, m_iBorderWidth))
                    {
                        pen.Alignment = PenAlignment.Inset;
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }
            base.OnPaint(e);
        }
    }
}
