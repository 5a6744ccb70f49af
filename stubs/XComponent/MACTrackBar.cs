// Stand-in for XComponent.SliderBar (the MACTrackBar slider control). A working replacement over the
// WinForms TrackBar: the drawing colours and sizes the designers set are kept as plain properties,
// and ValueChanged reports the new value as a decimal. Written from the callers in this project.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XComponent.SliderBar
{
    public delegate void ValueChangedHandler(object sender, decimal value);

    public class MACTrackBar : TrackBar
    {
        public new event ValueChangedHandler ValueChanged;

        public MACTrackBar()
        {
            // The designers set BackColor = Color.Transparent.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            AutoSize = false;
            base.ValueChanged += new EventHandler(TrackBar_ValueChanged);
        }

        public Color BorderColor { get; set; }
        public int IndentHeight { get; set; }
        public TickStyle TextTickStyle { get; set; }
        public Color TickColor { get; set; }
        public int TickHeight { get; set; }
        public Color TrackLineColor { get; set; }
        public int TrackLineHeight { get; set; }
        public Color TrackerColor { get; set; }
        public Size TrackerSize { get; set; }

        /// <summary>
        /// The range may be set in any order; each bound moves the other when they cross.
        /// </summary>
        public new int Minimum
        {
            get { return base.Minimum; }
            set { SetRange(value, Math.Max(value, base.Maximum)); }
        }

        public new int Maximum
        {
            get { return base.Maximum; }
            set { SetRange(Math.Min(value, base.Minimum), value); }
        }

        /// <summary>
        /// A value outside Minimum..Maximum is taken as the nearest bound.
        /// </summary>
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(base.Minimum, Math.Min(base.Maximum, value)); }
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, (decimal)base.Value);
            }
        }
    }
}
