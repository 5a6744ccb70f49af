// Stand-in for the ComponentFactory Krypton Toolkit controls, form, manager and message box.
// Each Krypton control is the matching WinForms control plus the Krypton members the code sets
// (Values, StateNormal/StateCommon, PaletteMode, ...). Written from the callers only.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }

        // Asks for a repaint, and a new layout first when bNeedLayout is true.
        protected void PerformNeedPaint(bool bNeedLayout)
        {
            if (bNeedLayout)
                PerformLayout();
            Invalidate();
        }
    }

    public class KryptonManager : Component
    {
        public KryptonManager()
        {
        }

        public KryptonManager(IContainer oContainer)
        {
            if (oContainer != null)
                oContainer.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }

        public bool GlobalAllowFormChrome { get; set; } = true;
    }

    public class KryptonCheckSet : Component, ISupportInitialize
    {
        public KryptonCheckSet()
        {
        }

        public KryptonCheckSet(IContainer oContainer)
        {
            if (oContainer != null)
                oContainer.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string strText)
        {
            return MessageBox.Show(strText);
        }

        public static DialogResult Show(string strText, string strCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon)
        {
            return MessageBox.Show(strText, strCaption, eButtons, eIcon);
        }

        public static DialogResult Show(IWin32Window oOwner, string strText, string strCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon)
        {
            return MessageBox.Show(oOwner, strText, strCaption, eButtons, eIcon);
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this);
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public ContentValues Values { get; private set; }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonCheckButton : CheckBox
    {
        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Values = new ContentValues(this);
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public ContentValues Values { get; private set; }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new ContentValues(this);
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public ContentValues Values { get; private set; }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public LabelStyle LabelStyle { get; set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            AutoSize = true;
            Values = new ContentValues(this);
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public ContentValues Values { get; private set; }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new ContentValues(this);
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public ContentValues Values { get; private set; }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel()
        {
            AutoSize = true;
            Values = new ContentValues(this);
            StateNormal = new PaletteState(c => LinkColor = c, f => Font = f, c => BackColor = c);
            StateCommon = new PaletteState(c => LinkColor = c, f => Font = f, c => BackColor = c);
            OverrideNotVisited = new PaletteState(c => LinkColor = c, f => Font = f, c => BackColor = c);
        }

        public ContentValues Values { get; private set; }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteState OverrideNotVisited { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        /// <summary>
        /// Krypton raises LinkClicked as a plain EventHandler.
        /// </summary>
        public new event System.EventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            LinkClicked?.Invoke(this, e);
        }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonRichTextBox : RichTextBox
    {
        public KryptonRichTextBox()
        {
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox()
        {
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonListBox : ListBox
    {
        public KryptonListBox()
        {
            StateNormal = new PaletteState(this);
            StateCommon = new PaletteState(this);
        }

        public PaletteState StateNormal { get; private set; }

        public PaletteState StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonTrackBar : TrackBar
    {
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel()
        {
            StateNormal = new PaletteBack(c => BackColor = c);
            StateCommon = new PaletteBack(c => BackColor = c);
        }

        public PaletteBack StateNormal { get; private set; }

        public PaletteBack StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Panel1/Panel2 of a KryptonSplitContainer: a panel filling the WinForms splitter panel.
    /// </summary>
    public class KryptonSplitterPanel : Panel, ISupportInitialize
    {
        public KryptonSplitterPanel()
        {
            Dock = DockStyle.Fill;
            StateNormal = new PaletteBack(c => BackColor = c);
            StateCommon = new PaletteBack(c => BackColor = c);
        }

        public PaletteBack StateNormal { get; private set; }

        public PaletteBack StateCommon { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonSplitContainer : SplitContainer
    {
        private readonly KryptonSplitterPanel m_oPanel1 = new KryptonSplitterPanel();
        private readonly KryptonSplitterPanel m_oPanel2 = new KryptonSplitterPanel();

        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(m_oPanel1);
            base.Panel2.Controls.Add(m_oPanel2);
        }

        public new KryptonSplitterPanel Panel1
        {
            get { return m_oPanel1; }
        }

        public new KryptonSplitterPanel Panel2
        {
            get { return m_oPanel2; }
        }

        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>
    /// Grid style settings of a KryptonDataGridView (kept as set).
    /// </summary>
    public class GridStyles
    {
        public DataGridViewStyle Style { get; set; }

        public PaletteBackStyle StyleBackground { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            GridStyles = new GridStyles();
        }

        public GridStyles GridStyles { get; private set; }

        public PaletteMode PaletteMode { get; set; }
    }
}
