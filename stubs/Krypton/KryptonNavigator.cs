// Stand-in for the ComponentFactory Krypton Navigator: KryptonNavigator shows its KryptonPages as the
// tabs of a hosted TabControl. A page hidden with Visible = false loses its tab and gets it back when
// shown; SelectedPageChanged fires whenever the selected page changes (by the user or by code, not
// while the designer code is between BeginInit and EndInit). The close button raises CloseAction.
// Written from the callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum ButtonDisplay
    {
        Hide,
        ShowEnabled
    }

    public enum ButtonDisplayLogic
    {
        None
    }

    public enum CloseButtonAction
    {
        None
    }

    public enum BarMultiline
    {
        Singleline,
        Multiline
    }

    public class CloseActionEventArgs : EventArgs
    {
        public CloseActionEventArgs(KryptonPage oItem, CloseButtonAction eAction)
        {
            Item = oItem;
            Action = eAction;
        }

        public KryptonPage Item { get; private set; }

        public CloseButtonAction Action { get; set; }
    }

    /// <summary>
    /// Tab bar settings; BarMultiline is applied to the tab strip, the others are kept as set.
    /// </summary>
    public class NavigatorBar
    {
        private readonly KryptonNavigator m_oOwner;
        private BarMultiline m_eBarMultiline = BarMultiline.Singleline;

        public NavigatorBar(KryptonNavigator oOwner)
        {
            m_oOwner = oOwner;
        }

        public TabBorderStyle TabBorderStyle { get; set; }

        public TabStyle TabStyle { get; set; }

        public RelativePositionAlign ItemAlignment { get; set; }

        public BarMultiline BarMultiline
        {
            get { return m_eBarMultiline; }
            set
            {
                m_eBarMultiline = value;
                m_oOwner.SetMultiline(value == BarMultiline.Multiline);
            }
        }
    }

    /// <summary>
    /// Button settings; CloseButtonDisplay shows or hides the close button, the others are kept as set.
    /// </summary>
    public class NavigatorButton
    {
        private readonly KryptonNavigator m_oOwner;
        private ButtonDisplay m_eCloseButtonDisplay = ButtonDisplay.Hide;

        public NavigatorButton(KryptonNavigator oOwner)
        {
            m_oOwner = oOwner;
        }

        public ButtonDisplay CloseButtonDisplay
        {
            get { return m_eCloseButtonDisplay; }
            set
            {
                m_eCloseButtonDisplay = value;
                m_oOwner.SetCloseButton(value == ButtonDisplay.ShowEnabled);
            }
        }

        public ButtonDisplay ContextButtonDisplay { get; set; }

        public ButtonDisplay NextButtonDisplay { get; set; }

        public ButtonDisplay PreviousButtonDisplay { get; set; }

        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }

        public CloseButtonAction CloseButtonAction { get; set; }
    }

    public class NavigatorGroup
    {
        public PaletteBorderStyle GroupBorderStyle { get; set; }
    }

    public class NavigatorPanel
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
    }

    /// <summary>
    /// The navigator's pages; adding or removing a page adds or removes its tab.
    /// </summary>
    public class KryptonPageCollection : TypedCollection<KryptonPage>
    {
        private readonly KryptonNavigator m_oOwner;

        public KryptonPageCollection(KryptonNavigator oOwner)
        {
            m_oOwner = oOwner;
        }

        protected override void InsertItem(int index, KryptonPage item)
        {
            base.InsertItem(index, item);
            m_oOwner.PageAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            KryptonPage oPage = this[index];
            base.RemoveItem(index);
            m_oOwner.PageRemoved(oPage);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }
    }

    /// <summary>
    /// One navigator page: a panel shown inside its own tab.
    /// </summary>
    public class KryptonPage : Panel, ISupportInitialize
    {
        internal readonly TabPage m_oTab = new TabPage();
        internal KryptonNavigator m_oNavigator = null;
        internal bool m_bShown = true;

        public KryptonPage()
        {
            Dock = DockStyle.Fill;
            m_oTab.Padding = Padding.Empty;
            m_oTab.UseVisualStyleBackColor = false;
            m_oTab.Tag = this;
            m_oTab.Controls.Add(this);
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
            LastVisibleSet = true;
        }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public string UniqueName { get; set; }

        public int Flags { get; set; }

        public bool LastVisibleSet { get; set; }

        public string ToolTipTitle { get; set; }

        public Size AutoHiddenSlideSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            m_oTab.Text = Text;
            base.OnTextChanged(e);
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            LastVisibleSet = value;
            if (m_bShown != value)
            {
                m_bShown = value;
                if (m_oNavigator != null)
                    m_oNavigator.PageVisibleChanged(this);
            }
        }
    }

    public class KryptonNavigator : VisualControlBase, ISupportInitialize
    {
        private readonly TabControl m_oTabs = new TabControl();
        private readonly Button m_oCloseButton = new Button();
        private readonly KryptonPageCollection m_oPages;
        private KryptonPage m_oLastSelected = null;
        private bool m_bInitializing = false;

        public KryptonNavigator()
        {
            m_oPages = new KryptonPageCollection(this);
            Bar = new NavigatorBar(this);
            Button = new NavigatorButton(this);
            Group = new NavigatorGroup();
            Panel = new NavigatorPanel();
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);

            m_oTabs.Dock = DockStyle.Fill;
            m_oTabs.SelectedIndexChanged += (sender, e) => CheckSelection();
            m_oCloseButton.Text = "X";
            m_oCloseButton.FlatStyle = FlatStyle.Flat;
            m_oCloseButton.BackColor = SystemColors.Control;
            m_oCloseButton.Font = new Font(DefaultFont.FontFamily, 7f, FontStyle.Bold);
            m_oCloseButton.Padding = Padding.Empty;
            m_oCloseButton.Size = new Size(20, 20);
            m_oCloseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_oCloseButton.Location = new Point(Width - m_oCloseButton.Width - 2, 0);
            m_oCloseButton.Visible = false;
            m_oCloseButton.Click += (sender, e) => OnCloseAction(new CloseActionEventArgs(SelectedPage, Button.CloseButtonAction));
            Controls.Add(m_oCloseButton);
            Controls.Add(m_oTabs);
        }

        public event EventHandler SelectedPageChanged;

        public event EventHandler<CloseActionEventArgs> CloseAction;

        public KryptonPageCollection Pages
        {
            get { return m_oPages; }
        }

        public NavigatorBar Bar { get; private set; }

        public NavigatorButton Button { get; private set; }

        public NavigatorGroup Group { get; private set; }

        public NavigatorPanel Panel { get; private set; }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        /// <summary>
        /// The page whose tab is selected, or null. Setting a hidden page is ignored.
        /// </summary>
        public KryptonPage SelectedPage
        {
            get
            {
                TabPage oTab = m_oTabs.SelectedTab;
                return (oTab != null) ? (KryptonPage)oTab.Tag : null;
            }
            set
            {
                if ((value != null) && (value.m_oNavigator == this) && value.m_bShown)
                    m_oTabs.SelectedTab = value.m_oTab;
                CheckSelection();
            }
        }

        /// <summary>
        /// Index of the selected page in Pages.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_oPages.IndexOf(SelectedPage); }
            set
            {
                if ((value >= 0) && (value < m_oPages.Count))
                    SelectedPage = m_oPages[value];
            }
        }

        public void BeginInit()
        {
            m_bInitializing = true;
        }

        public void EndInit()
        {
            m_bInitializing = false;
            m_oLastSelected = SelectedPage;
        }

        protected virtual void OnSelectedPageChanged(EventArgs e)
        {
            SelectedPageChanged?.Invoke(this, e);
        }

        protected virtual void OnCloseAction(CloseActionEventArgs e)
        {
            CloseAction?.Invoke(this, e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (KryptonPage oPage in m_oPages)
                oPage.m_oTab.BackColor = BackColor;
        }

        internal void SetMultiline(bool bMultiline)
        {
            m_oTabs.Multiline = bMultiline;
        }

        internal void SetCloseButton(bool bShow)
        {
            m_oCloseButton.Visible = bShow;
            if (bShow)
                m_oCloseButton.BringToFront();
        }

        internal void PageAdded(KryptonPage oPage)
        {
            oPage.m_oNavigator = this;
            oPage.m_oTab.BackColor = BackColor;
            if (oPage.m_bShown)
                ShowTab(oPage);
        }

        internal void PageRemoved(KryptonPage oPage)
        {
            m_oTabs.TabPages.Remove(oPage.m_oTab);
            oPage.m_oNavigator = null;
            EnsureSelection();
        }

        internal void PageVisibleChanged(KryptonPage oPage)
        {
            if (oPage.m_bShown)
                ShowTab(oPage);
            else
            {
                m_oTabs.TabPages.Remove(oPage.m_oTab);
                EnsureSelection();
            }
        }

        /// <summary>
        /// Puts the page's tab back among the shown tabs, in the order of Pages.
        /// </summary>
        private void ShowTab(KryptonPage oPage)
        {
            if (m_oTabs.TabPages.Contains(oPage.m_oTab))
                return;
            int iPos = 0;
            foreach (KryptonPage oOther in m_oPages)
            {
                if (oOther == oPage)
                    break;
                if (m_oTabs.TabPages.Contains(oOther.m_oTab))
                    iPos++;
            }
            m_oTabs.TabPages.Insert(iPos, oPage.m_oTab);
            EnsureSelection();
        }

        private void EnsureSelection()
        {
            if ((m_oTabs.SelectedTab == null) && (m_oTabs.TabPages.Count > 0))
                m_oTabs.SelectedIndex = 0;
            CheckSelection();
        }

        private void CheckSelection()
        {
            KryptonPage oPage = SelectedPage;
            if (oPage == m_oLastSelected)
                return;
            m_oLastSelected = oPage;
            if (!m_bInitializing)
                OnSelectedPageChanged(EventArgs.Empty);
        }
    }
}
