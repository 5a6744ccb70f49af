// Stand-in for GridCtrl (the GlacialList list control with GLColumn / GLItem). A working replacement
// over the WinForms ListView in Details view: columns, rows of sub-item texts with a back colour,
// the row under the last mouse press, and a click event naming the clicked row. The look-only
// designer settings are kept as plain properties. Written from the callers in this project.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GridCtrl
{
    public enum GLActivatedEmbeddedTypes
    {
        None
    }

    public enum SortTypes
    {
        None
    }

    public enum GLGridTypes
    {
        gridOnExists
    }

    public enum GLGridLineStyles
    {
        gridSolid
    }

    public enum GLControlStyles
    {
        SuperFlat
    }

    public enum GLGridLines
    {
        gridBoth,
        gridHorizontal
    }

    /// <summary>
    /// Names the row (and column) a click landed on.
    /// </summary>
    public class ClickEventArgs : EventArgs
    {
        public ClickEventArgs(int iItemIndex, int iColumnIndex)
        {
            ItemIndex = iItemIndex;
            ColumnIndex = iColumnIndex;
        }

        public int ItemIndex { get; private set; }
        public int ColumnIndex { get; private set; }
    }

    public class GLColumn : ColumnHeader
    {
        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }
        public bool CheckBoxes { get; set; }
        public bool NumericSort { get; set; }

        public ContentAlignment TextAlignment
        {
            get
            {
                switch (TextAlign)
                {
                    case HorizontalAlignment.Center: return ContentAlignment.MiddleCenter;
                    case HorizontalAlignment.Right: return ContentAlignment.MiddleRight;
                    default: return ContentAlignment.MiddleLeft;
                }
            }
            set
            {
                if (value == ContentAlignment.TopCenter || value == ContentAlignment.MiddleCenter || value == ContentAlignment.BottomCenter)
                {
                    TextAlign = HorizontalAlignment.Center;
                }
                else if (value == ContentAlignment.TopRight || value == ContentAlignment.MiddleRight || value == ContentAlignment.BottomRight)
                {
                    TextAlign = HorizontalAlignment.Right;
                }
                else
                {
                    TextAlign = HorizontalAlignment.Left;
                }
            }
        }
    }

    /// <summary>
    /// The cells of a row: reading or writing a cell past the last one adds empty cells up to it.
    /// </summary>
    public class GLSubItemCollection
    {
        private readonly ListViewItem m_Item;

        internal GLSubItemCollection(ListViewItem item)
        {
            m_Item = item;
        }

        public int Count { get { return m_Item.SubItems.Count; } }

        public ListViewItem.ListViewSubItem this[int iIndex]
        {
            get
            {
                while (m_Item.SubItems.Count <= iIndex)
                {
                    m_Item.SubItems.Add("");
                }
                return m_Item.SubItems[iIndex];
            }
        }
    }

    /// <summary>
    /// A row; SubItems[0] is the first column's cell.
    /// </summary>
    public class GLItem : ListViewItem
    {
        private GLSubItemCollection m_SubItems;

        public GLItem()
        {
            m_SubItems = new GLSubItemCollection(this);
        }

        public new GLSubItemCollection SubItems { get { return m_SubItems; } }
    }

    /// <summary>
    /// The rows of a GlacialList.
    /// </summary>
    public class GLItemCollection
    {
        private readonly GlacialList m_List;

        internal GLItemCollection(GlacialList list)
        {
            m_List = list;
        }

        public int Count { get { return m_List.BaseItems.Count; } }

        public GLItem this[int iIndex] { get { return (GLItem)m_List.BaseItems[iIndex]; } }

        public GLItem Add(GLItem item)
        {
            if (m_List.AlternatingColors && (m_List.BaseItems.Count % 2) == 1)
            {
                item.BackColor = m_List.AlternateBackground;
            }
            m_List.BaseItems.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a row whose first cell holds strText.
        /// </summary>
        public GLItem Add(string strText)
        {
            GLItem item = new GLItem();
            item.SubItems[0].Text = strText;
            return Add(item);
        }

        public void Clear()
        {
            m_List.BaseItems.Clear();
        }
    }

    public class GlacialList : ListView
    {
        public delegate void ClickedEventHandler(object source, ClickEventArgs e);

        /// <summary>
        /// Raised when a row is clicked with the left button.
        /// </summary>
        public new event ClickedEventHandler SelectedIndexChanged;

        private GLItemCollection m_Items;
        private GLGridLines m_eGridLines = GLGridLines.gridBoth;
        private bool m_bSelectable = true;

        public GlacialList()
        {
            m_Items = new GLItemCollection(this);
            View = View.Details;
            MultiSelect = false;
            HideSelection = true;
            MouseSelectedIndex = -1;
        }

        internal ListViewItemCollection BaseItems { get { return base.Items; } }

        public new GLItemCollection Items { get { return m_Items; } }

        /// <summary>
        /// The row under the last mouse press, -1 when it was below the rows.
        /// </summary>
        public int MouseSelectedIndex { get; set; }

        /// <summary>
        /// Whether a clicked row shows as selected; clicks are reported either way.
        /// </summary>
        public bool Selectable
        {
            get { return m_bSelectable; }
            set
            {
                m_bSelectable = value;
                if (!value)
                {
                    SelectedIndices.Clear();
                }
            }
        }

        /// <summary>
        /// The ListView draws lines both ways for either setting (it has no horizontal-only lines).
        /// </summary>
        public new GLGridLines GridLines
        {
            get { return m_eGridLines; }
            set
            {
                m_eGridLines = value;
                base.GridLines = true;
            }
        }

        public bool HeaderVisible
        {
            get { return HeaderStyle != ColumnHeaderStyle.None; }
            set { HeaderStyle = value ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None; }
        }

        public bool ShowBorder
        {
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public bool AlternatingColors { get; set; }
        public Color AlternateBackground { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool AllowMultiselect { get; set; }
        public bool AutoHeight { get; set; }
        public bool BackgroundStretchToFit { get; set; }
        public GLControlStyles ControlStyle { get; set; }
        public Color GridColor { get; set; }
        public GLGridLineStyles GridLineStyle { get; set; }
        public GLGridTypes GridTypes { get; set; }
        public int HeaderHeight { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool HotColumnTracking { get; set; }
        public bool HotItemTracking { get; set; }
        public Color HotTrackingColor { get; set; }
        public bool HoverEvents { get; set; }
        public int HoverTime { get; set; }
        public ImageList ImageList { get; set; }
        public int ItemHeight { get; set; }
        public bool ItemWordWrap { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color SelectionColor { get; set; }
        public bool ShowFocusRect { get; set; }
        public SortTypes SortType { get; set; }
        public Color SuperFlatHeaderColor { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ListViewHitTestInfo hit = HitTest(e.X, e.Y);
            MouseSelectedIndex = (hit.Item != null) ? hit.Item.Index : -1;
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && hit.Item != null && SelectedIndexChanged != null)
            {
                int iColumn = (hit.SubItem != null) ? hit.Item.SubItems.IndexOf(hit.SubItem) : 0;
                SelectedIndexChanged(this, new ClickEventArgs(hit.Item.Index, iColumn));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!m_bSelectable && SelectedIndices.Count > 0)
            {
                SelectedIndices.Clear();
                return;
            }
            base.OnSelectedIndexChanged(e);
        }
    }
}
