using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Calculator
{
    /// <summary>
    /// The drop-down button beside a calculator text box. It carries no text; it paints the
    /// down arrow of a combo box in its fore colour.
    /// </summary>
    public class ComboButton : Button
    {
        public ComboButton()
        {
        }

        public ComboButton(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Triangle 7 wide and 4 high, centred in the client area.
            int iX = (this.ClientSize.Width - 7) / 2;
            int iY = (this.ClientSize.Height - 4) / 2;
            Point[] arrow = { new Point(iX, iY), new Point(iX + 7, iY), new Point(iX + 3, iY + 4) };
            using (SolidBrush brush = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
