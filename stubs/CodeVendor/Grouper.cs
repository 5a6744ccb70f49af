// Stand-in for CodeVendor.Controls (the Grouper group box with gradient background, rounded
// corners, border and shadow). A working replacement over Panel that paints those settings.
// Written from the callers in this project.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CodeVendor.Controls
{
    public class Grouper : Panel
    {
        public enum GroupBoxGradientMode
        {
            ForwardDiagonal = LinearGradientMode.ForwardDiagonal
        }

        public Grouper()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackgroundColor = Color.White;
            BackgroundGradientColor = Color.White;
            BackgroundGradientMode = GroupBoxGradientMode.ForwardDiagonal;
            BorderColor = Color.Black;
            BorderThickness = 1F;
            CustomGroupBoxColor = Color.White;
            GroupTitle = "";
            ShadowColor = Color.DarkGray;
            ShadowThickness = 3;
        }

        public Color BackgroundColor { get; set; }
        public Color BackgroundGradientColor { get; set; }
        public GroupBoxGradientMode BackgroundGradientMode { get; set; }
        public Color BorderColor { get; set; }
        public float BorderThickness { get; set; }
        public Color CustomGroupBoxColor { get; set; }
        public Image GroupImage { get; set; }
        public string GroupTitle { get; set; }
        /// <summary>Whether the inside of the box is filled with CustomGroupBoxColor.</summary>
        public bool PaintGroupBox { get; set; }
        public int RoundCorners { get; set; }
        public Color ShadowColor { get; set; }
        public bool ShadowControl { get; set; }
        public int ShadowThickness { get; set; }

        private static GraphicsPath RoundedRectangle(Rectangle rc, int iRadius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(2 * Math.Max(iRadius, 0), Math.Min(rc.Width, rc.Height));
            if (d <= 0)
            {
                path.AddRectangle(rc);
                return path;
            }
            path.AddArc(rc.Left, rc.Top, d, d, 180, 90);
            path.AddArc(rc.Right - d, rc.Top, d, d, 270, 90);
            path.AddArc(rc.Right - d, rc.Bottom - d, d, d, 0, 90);
            path.AddArc(rc.Left, rc.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rcClient = ClientRectangle;
            if (rcClient.Width <= 0 || rcClient.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brBack = new LinearGradientBrush(rcClient, BackgroundColor, BackgroundGradientColor, (LinearGradientMode)BackgroundGradientMode))
            {
                g.FillRectangle(brBack, rcClient);
            }

            // The box sits half the padding inside the edge, leaving room for the shadow.
            int iInset = Math.Max(1, Math.Min(Padding.Left, Padding.Top) / 2);
            int iShadow = ShadowControl ? ShadowThickness : 0;
            Rectangle rcBox = new Rectangle(iInset, iInset, rcClient.Width - 2 * iInset - iShadow, rcClient.Height - 2 * iInset - iShadow);
            if (rcBox.Width <= 0 || rcBox.Height <= 0)
            {
                return;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (ShadowControl)
            {
                Rectangle rcShadow = rcBox;
                rcShadow.Offset(iShadow, iShadow);
                using (GraphicsPath pathShadow = RoundedRectangle(rcShadow, RoundCorners))
                using (SolidBrush brShadow = new SolidBrush(ShadowColor))
                {
                    g.FillPath(brShadow, pathShadow);
                }
            }
            using (GraphicsPath path = RoundedRectangle(rcBox, RoundCorners))
            {
                if (PaintGroupBox)
                {
                    using (SolidBrush brBox = new SolidBrush(CustomGroupBoxColor))
                    {
                        g.FillPath(brBox, path);
                    }
                }
                using (Pen pen = new Pen(BorderColor, BorderThickness))
                {
                    g.DrawPath(pen, path);
                }
            }

            int iTextLeft = rcBox.Left + Math.Max(RoundCorners, 4);
            if (GroupImage != null)
            {
                g.DrawImage(GroupImage, iTextLeft, rcBox.Top + 2, 16, 16);
                iTextLeft += 20;
            }
            if (!String.IsNullOrEmpty(GroupTitle))
            {
                using (SolidBrush brText = new SolidBrush(ForeColor))
                {
                    g.DrawString(GroupTitle, Font, brText, iTextLeft, rcBox.Top + 2);
                }
            }
            base.OnPaint(e);
        }
    }
}
