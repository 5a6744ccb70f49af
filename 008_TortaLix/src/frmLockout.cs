using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using CalvaTro;

namespace TortaLix
{
    /// <summary>
    /// Edits the lockout ranges (DataGlobals.LockoutRanges), one "start end" pair in MHz a line;
    /// lines that do not hold two numbers are dropped on OK.
    /// </summary>
    public class frmLockout : Form
    {
        private TextBox txtRanges;

        public frmLockout()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();
            txtRanges = new TextBox();
            txtRanges.Multiline = true;
            txtRanges.ScrollBars = ScrollBars.Vertical;
            txtRanges.Location = new Point(12, 12);
            txtRanges.Size = new Size(300, 240);
            foreach (LockoutRange r in DataGlobals.LockoutRanges)
            {
                txtRanges.AppendText(r.StartFreqMHz.ToString(CultureInfo.InvariantCulture) + " " + r.EndFreqMHz.ToString(CultureInfo.InvariantCulture) + Environment.NewLine);
            }
            btnOK.Location = new Point(156, 264);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(237, 264);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(324, 300);
            this.Controls.AddRange(new Control[] { txtRanges, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lockout Frequencies (start end, MHz)";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataGlobals.LockoutRanges.Clear();
            foreach (string strLine in txtRanges.Lines)
            {
                string[] astrParts = strLine.Split(new char[] { ' ', '\t', '-' }, StringSplitOptions.RemoveEmptyEntries);
                decimal decStart, decEnd;
                if (astrParts.Length == 2 &&
                    decimal.TryParse(astrParts[0], NumberStyles.Number, CultureInfo.InvariantCulture, out decStart) &&
                    decimal.TryParse(astrParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out decEnd))
                {
                    LockoutRange r = new LockoutRange();
                    r.StartFreqMHz = decStart;
                    r.EndFreqMHz = decEnd;
                    DataGlobals.LockoutRanges.Add(r);
                }
            }
        }
    }
}
