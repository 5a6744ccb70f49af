// Stand-in for MenuControls (the FlatPopupMenu / FlatMenuItem / GradientColor flat popup menu
// library). A working replacement over ContextMenuStrip and ToolStripMenuItem that paints with the
// colours and gradients set on it. Written from the callers in this project.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MenuControls
{
    /// <summary>
    /// A fill of one colour, or a gradient from one colour to another.
    /// </summary>
    public class GradientColor
    {
        public GradientColor(Color color) : this(color, color, LinearGradientMode.Vertical)
        {
        }

        public GradientColor(Color colorStart, Color colorEnd, LinearGradientMode mode)
        {
            StartColor = colorStart;
            EndColor = colorEnd;
            GradientMode = mode;
        }

        public Color StartColor { get; private set; }
        public Color EndColor { get; private set; }
        public LinearGradientMode GradientMode { get; private set; }

        internal void Fill(Graphics g, Rectangle rc)
        {
            if (rc.Width <= 0 || rc.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush br = new LinearGradientBrush(rc, StartColor, EndColor, GradientMode))
            {
                g.FillRectangle(br, rc);
            }
        }
    }

    /// <summary>
    /// The items of a menu or of a submenu.
    /// </summary>
    public class FlatMenuItemCollection
    {
        private readonly ToolStripItemCollection m_Items;

        internal FlatMenuItemCollection(ToolStripItemCollection items)
        {
            m_Items = items;
        }

        public int Count { get { return m_Items.Count; } }

        public void Add(FlatMenuItem menuItem)
        {
            m_Items.Add(menuItem);
        }

        public void AddSeparator()
        {
            m_Items.Add(new ToolStripSeparator());
        }
    }

    /// <summary>
    /// A menu item; Sender carries the object the menu was opened for.
    /// </summary>
    public class FlatMenuItem : ToolStripMenuItem
    {
        private FlatMenuItemCollection m_MenuItems;

        public FlatMenuItem()
        {
            m_MenuItems = new FlatMenuItemCollection(DropDownItems);
        }

        public object Sender { get; set; }

        public FlatMenuItemCollection MenuItems { get { return m_MenuItems; } }
    }

    /// <summary>
    /// A popup menu painted flat with gradient backgrounds.
    /// </summary>
    public class FlatPopupMenu : ContextMenuStrip
    {
        private FlatMenuItemCollection m_MenuItems;

        public FlatPopupMenu()
        {
            m_MenuItems = new FlatMenuItemCollection(Items);
            BackGradientColor = new GradientColor(SystemColors.Menu);
            HoverBackGradientColor = new GradientColor(SystemColors.Highlight);
            BorderColor = SystemColors.ControlDark;
            TextColor = SystemColors.MenuText;
            HoverTextColor = SystemColors.HighlightText;
            HoverBorderColor = SystemColors.Highlight;
            EnableBorderDrawing = true;
            EnableHoverBackDrawing = true;
            Renderer = new FlatRenderer(this);
        }

        public FlatMenuItemCollection MenuItems { get { return m_MenuItems; } }

        public GradientColor BackGradientColor { get; set; }
        public GradientColor HoverBackGradientColor { get; set; }
        public Color BorderColor { get; set; }
        public Color TextColor { get; set; }
        public Color HoverTextColor { get; set; }
        public Color HoverBorderColor { get; set; }
        public bool EnableBorderDrawing { get; set; }
        public bool EnableHoverBackDrawing { get; set; }

        /// <summary>
        /// Opens the menu at (x, y) in the parent's client coordinates.
        /// </summary>
        public void TrackPopupMenu(Control parent, int x, int y)
        {
            Show(parent, new Point(x, y));
        }

        /// <summary>
        /// Paints the menu and its submenus with the owner's colours.
        /// </summary>
        private class FlatRenderer : ToolStripProfessionalRenderer
        {
            private readonly FlatPopupMenu m_Owner;

            public FlatRenderer(FlatPopupMenu owner)
            {
                m_Owner = owner;
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                m_Owner.BackGradientColor.Fill(e.Graphics, e.AffectedBounds);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                if (m_Owner.EnableBorderDrawing)
                {
                    using (Pen pen = new Pen(m_Owner.BorderColor))
                    {
                        Rectangle rc = e.AffectedBounds;
                        e.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                    }
                }
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                if (!e.Item.Selected)
                {
                    return;
                }
                Rectangle rc = new Rectangle(Point.Empty, e.Item.Size);
                if (m_Owner.EnableHoverBackDrawing)
                {
                    m_Owner.HoverBackGradientColor.Fill(e.Graphics, rc);
                }
                if (m_Owner.EnableBorderDrawing)
                {
                    using (Pen pen = new Pen(m_Owner.HoverBorderColor))
                    {
                        e.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                    }
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                e.TextColor = e.Item.Selected ? m_Owner.HoverTextColor : m_Owner.TextColor;
                base.OnRenderItemText(e);
            }
        }
    }
}
