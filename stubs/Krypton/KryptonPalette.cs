// Stand-in for the ComponentFactory Krypton Toolkit (palette side): the enums, the palette/state
// objects (StateNormal, StateCommon, ShortText, Back, Border, Page, Panel), Values, TypedCollection<T>
// and VisualControlBase. Written from the callers only. A colour or font set on a palette object is
// applied to the matching WinForms property of the owning control (ForeColor, Font, BackColor).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode
    {
        Office2007Silver,
        Office2007Black,
        Office2010Silver,
        Office2010Black,
        Office2013White,
        SparkleBlue,
        SparkleOrange
    }

    public enum PaletteModeManager
    {
        Office2007Black,
        Office2010Black
    }

    public enum LabelStyle
    {
        NormalControl
    }

    [Flags]
    public enum PaletteDrawBorders
    {
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }

    public enum TabBorderStyle
    {
        SlantEqualBoth,
        SmoothEqual
    }

    public enum TabStyle
    {
        StandardProfile,
        OneNote
    }

    public enum PaletteBackStyle
    {
        ControlAlternate,
        GridBackgroundSheet
    }

    public enum PaletteBorderStyle
    {
        HeaderSecondary
    }

    public enum RelativePositionAlign
    {
        Center
    }

    public enum DataGridViewStyle
    {
        Mixed
    }

    /// <summary>
    /// Text settings of a palette state; Color1 and Font go to the owner's fore colour and font.
    /// </summary>
    public class PaletteText
    {
        private Color m_clrColor1 = Color.Empty;
        private Font m_oFont = null;
        private readonly Action<Color> m_oApplyColor;
        private readonly Action<Font> m_oApplyFont;

        public PaletteText(Action<Color> oApplyColor, Action<Font> oApplyFont)
        {
            m_oApplyColor = oApplyColor;
            m_oApplyFont = oApplyFont;
        }

        public Color Color1
        {
            get { return m_clrColor1; }
            set
            {
                m_clrColor1 = value;
                if (m_oApplyColor != null)
                    m_oApplyColor(value);
            }
        }

        public Font Font
        {
            get { return m_oFont; }
            set
            {
                m_oFont = value;
                if ((m_oApplyFont != null) && (value != null))
                    m_oApplyFont(value);
            }
        }
    }

    /// <summary>
    /// Background settings of a palette state; Color1 goes to the owner's back colour.
    /// </summary>
    public class PaletteBack
    {
        private Color m_clrColor1 = Color.Empty;
        private readonly Action<Color> m_oApplyColor;

        public PaletteBack(Action<Color> oApplyColor)
        {
            m_oApplyColor = oApplyColor;
        }

        public Color Color1
        {
            get { return m_clrColor1; }
            set
            {
                m_clrColor1 = value;
                if (m_oApplyColor != null)
                    m_oApplyColor(value);
            }
        }
    }

    /// <summary>
    /// Border settings of a palette state (kept; WinForms has no rounded borders to apply them to).
    /// </summary>
    public class PaletteBorder
    {
        public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;

        public int Rounding { get; set; }
    }

    /// <summary>
    /// One palette state (StateNormal, StateCommon, OverrideNotVisited) of a Krypton control.
    /// </summary>
    public class PaletteState
    {
        public PaletteState(Control oOwner)
            : this(c => oOwner.ForeColor = c, f => oOwner.Font = f, c => oOwner.BackColor = c)
        {
        }

        public PaletteState(Action<Color> oApplyFore, Action<Font> oApplyFont, Action<Color> oApplyBack)
        {
            ShortText = new PaletteText(oApplyFore, oApplyFont);
            Back = new PaletteBack(oApplyBack);
            Page = new PaletteBack(oApplyBack);
            Panel = new PaletteBack(oApplyBack);
            Border = new PaletteBorder();
        }

        public PaletteText ShortText { get; private set; }

        public PaletteBack Back { get; private set; }

        public PaletteBorder Border { get; private set; }

        public PaletteBack Page { get; private set; }

        public PaletteBack Panel { get; private set; }
    }

    /// <summary>
    /// The Values of a Krypton content control; Text is the control's Text.
    /// </summary>
    public class ContentValues
    {
        private readonly Control m_oOwner;

        public ContentValues(Control oOwner)
        {
            m_oOwner = oOwner;
        }

        public string Text
        {
            get { return m_oOwner.Text; }
            set { m_oOwner.Text = value; }
        }
    }

    /// <summary>
    /// A typed list with AddRange; the navigator's page collection derives from it.
    /// </summary>
    public class TypedCollection<T> : Collection<T>
    {
        public void AddRange(T[] aoItems)
        {
            foreach (T oItem in aoItems)
                Add(oItem);
        }
    }

    /// <summary>
    /// Base of the Krypton visual controls that are not a WinForms control themselves (the navigator).
    /// </summary>
    public class VisualControlBase : Control
    {
        public PaletteMode PaletteMode { get; set; }
    }
}
