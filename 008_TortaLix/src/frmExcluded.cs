using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using CalvaTro;

namespace TortaLix
{
    /// <summary>
    /// Edits the excluded frequencies (CtlMainIMD.ExcludedFrequencies), one MHz value a line;
    /// lines that are not numbers are dropped on OK. IsMember tells the generator whether a
    /// frequency is excluded.
    /// </summary>
    public class frmExcluded : Form
    {
        private TextBox txtFrequencies;

        public frmExcluded()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();
            txtFrequencies = new TextBox();
            txtFrequencies.Multiline = true;
            txtFrequencies.ScrollBars = ScrollBars.Vertical;
            txtFrequencies.Location = new Point(12, 12);
            txtFrequencies.Size = new Size(300, 240);
            foreach (ExcludedFreq ef in CtlMainIMD.ExcludedFrequencies)
            {
                txtFrequencies.AppendText(ef.decFreqMHz.ToString(CultureInfo.InvariantCulture) + Environment.NewLine);
            }
            btnOK.Location = new Point(156, 264);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(237, 264);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(324, 300);
            this.Controls.AddRange(new Control[] { txtFrequencies, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Excluded Frequencies (MHz)";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CtlMainIMD.ExcludedFrequencies.Clear();
            foreach (string strLine in txtFrequencies.Lines)
            {
                decimal decMHz;
                if (decimal.TryParse(strLine.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decMHz))
                {
                    ExcludedFreq ef = new ExcludedFreq();
                    ef.decFreqMHz = decMHz;
                    ef.i64FreqHz = Helpers.ConvertDecimalToLongUsingScalingFactor(decMHz, 1000000);
                    CtlMainIMD.ExcludedFrequencies.Add(ef);
                }
            }
        }

        public static bool IsMember(long i64FreqHz)
        {
            foreach (ExcludedFreq ef in CtlMainIMD.ExcludedFrequencies)
            {
                if (ef.i64FreqHz == i64FreqHz)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
