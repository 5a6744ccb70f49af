using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using CalvaTro;

namespace TortaLix
{
    /// <summary>
    /// Edits the channel bands (DataGlobals.OurChannelBands, CountChannelBands), one "start end
    /// label" line per band in MHz, at most as many as the band table holds. With bands defined,
    /// the spectrum between START_FREQ_HZ and END_FREQ_HZ that lies in no band is locked out
    /// (CreateChannelBandLockoutRanges).
    /// </summary>
    public class frmChannelBands : Form
    {
        private TextBox txtBands;

        public frmChannelBands()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();
            txtBands = new TextBox();
            txtBands.Multiline = true;
            txtBands.Location = new Point(12, 12);
            txtBands.Size = new Size(300, 120);
            for (int n = 0; n < DataGlobals.CountChannelBands; n++)
            {
                ChannelBand b = DataGlobals.OurChannelBands[n];
                txtBands.AppendText(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}{3}",
                    b.StartFreqHz / 1000000m, b.EndFreqHz / 1000000m, b.Label, Environment.NewLine));
            }
            btnOK.Location = new Point(156, 144);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(237, 144);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(324, 180);
            this.Controls.AddRange(new Control[] { txtBands, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Channel Bands (start end label, MHz)";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int iCount = 0;
            foreach (string strLine in txtBands.Lines)
            {
                string[] astrParts = strLine.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                decimal decStart, decEnd;
                if (iCount < DataGlobals.OurChannelBands.Length && astrParts.Length >= 2 &&
                    decimal.TryParse(astrParts[0], NumberStyles.Number, CultureInfo.InvariantCulture, out decStart) &&
                    decimal.TryParse(astrParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out decEnd))
                {
                    DataGlobals.OurChannelBands[iCount].StartFreqHz = Helpers.ConvertDecimalToLongUsingScalingFactor(decStart, 1000000);
                    DataGlobals.OurChannelBands[iCount].EndFreqHz = Helpers.ConvertDecimalToLongUsingScalingFactor(decEnd, 1000000);
                    DataGlobals.OurChannelBands[iCount].Label = astrParts.Length > 2 ? astrParts[2] : "";
                    iCount++;
                }
            }
            DataGlobals.CountChannelBands = iCount;
            CreateChannelBandLockoutRanges();
        }

        /// <summary>
        /// Rebuilds CtlMainIMD.ChannelBandLockoutRanges: every stretch of START_FREQ_HZ ..
        /// END_FREQ_HZ that no channel band covers becomes a lockout range (ends inclusive, so a
        /// range stops 1 Hz short of the next band). No bands, no ranges.
        /// </summary>
        public static void CreateChannelBandLockoutRanges()
        {
            ArrayList arrRanges = new ArrayList();
            ArrayList arrBands = new ArrayList();
            for (int n = 0; n < DataGlobals.CountChannelBands; n++)
            {
                arrBands.Add(DataGlobals.OurChannelBands[n]);
            }
            arrBands.Sort(new ChannelBandStartComparer());

            long i64FromHz = CtlMainIMD.START_FREQ_HZ;
            foreach (ChannelBand b in arrBands)
            {
                if (b.StartFreqHz > i64FromHz)
                {
                    AddRange(arrRanges, i64FromHz, Math.Min(b.StartFreqHz - 1, CtlMainIMD.END_FREQ_HZ));
                }
                i64FromHz = Math.Max(i64FromHz, b.EndFreqHz + 1);
            }
            if (arrBands.Count > 0 && i64FromHz <= CtlMainIMD.END_FREQ_HZ)
            {
                AddRange(arrRanges, i64FromHz, CtlMainIMD.END_FREQ_HZ);
            }
            CtlMainIMD.ChannelBandLockoutRanges = arrRanges;
        }

        private static void AddRange(ArrayList arrRanges, long i64StartHz, long i64EndHz)
        {
            if (i64EndHz < i64StartHz)
            {
                return;
            }
            LockoutRange r = new LockoutRange();
            r.StartFreqMHz = i64StartHz / 1000000m;
            r.EndFreqMHz = i64EndHz / 1000000m;
            arrRanges.Add(r);
        }

        private class ChannelBandStartComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return ((ChannelBand)x).StartFreqHz.CompareTo(((ChannelBand)y).StartFreqHz);
            }
        }
    }
}
