/*
 * Three color tables for Windows Forms tool strips and menu strips, applied when a table is handed
 * to a professional renderer. Any color a table doesn't override falls back to the base table's
 * system-derived value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalvaTro
{

    /// <summary>
    /// A multicolor theme: tool strips shade from BlueViolet through CadetBlue to CornflowerBlue,
    /// and menu strips shade from Salmon to OrangeRed. The border and separators keep their base
    /// colors.
    /// </summary>
    class CustomProfessionalColors : ProfessionalColorTable
    {
        // Utilize Custom colors for a .NET v3.5 Windows Forms Application
        public override Color ToolStripGradientBegin
        {
            get { return Color.BlueViolet; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return Color.CadetBlue; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return Color.CornflowerBlue; }
        }

        public override Color MenuStripGradientBegin
        {
            get { return Color.Salmon; }
        }

        public override Color MenuStripGradientEnd
        {
            get { return Color.OrangeRed; }
        }
    }

    /// <summary>
    /// Every gradient stop is LightSteelBlue, so the gradients become flat fills. The border uses
    /// the same color and blends into the strip.
    /// </summary>
    class CustomProfessionalColors_Normal : ProfessionalColorTable
    {
        // Utilize Custom colors for a .NET v3.5 Windows Forms Application
        public override Color ToolStripGradientBegin
        {
            get { return Color.LightSteelBlue; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return Color.LightSteelBlue; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return Color.LightSteelBlue; }
        }

        public override Color ToolStripBorder
        {
            get { return Color.LightSteelBlue; }
        }

        public override Color MenuStripGradientBegin
        {
            get { return Color.LightSteelBlue; }
        }

        public override Color MenuStripGradientEnd
        {
            get { return Color.LightSteelBlue; }
        }

        /// <summary>
        /// Transparent separator colors make separator items draw nothing visible, though they
        /// still take up their layout space.
        /// </summary>
        public override Color SeparatorDark
        {
            get { return Color.Transparent; }
        }

        public override Color SeparatorLight
        {
            get { return Color.Transparent; }
        }
    }

    /// <summary>
    /// Same members as the normal table but all black, giving dark strips whose border can't be
    /// told apart from the fill and whose separators don't show.
    /// </summary>
    class CustomProfessionalColors_Dark : ProfessionalColorTable
    {
        // Utilize Custom colors for a .NET v3.5 Windows Forms Application
        public override Color ToolStripGradientBegin
        {
            get { return Color.Black; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return Color.Black; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return Color.Black; }
        }

        public override Color ToolStripBorder
        {
            get { return Color.Black; }
        }

        public override Color MenuStripGradientBegin
        {
            get { return Color.Black; }
        }

        public override Color MenuStripGradientEnd
        {
            get { return Color.Black; }
        }

        public override Color SeparatorDark
        {
            get { return Color.Transparent; }
        }

        public override Color SeparatorLight
        {
            get { return Color.Transparent; }
        }
    }
}
