using System;
using System.Drawing;
using System.Windows.Forms;

namespace TortaLix
{
    /// <summary>
    /// Chooses whether a generated set is ranked by its intermod collisions or only sorted by
    /// frequency (CtlMainIMD.RankFrequenciesByIntermodCollisions).
    /// </summary>
    public class frmRankSort : Form
    {
        private RadioButton optRank;
        private RadioButton optSort;

        public frmRankSort()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();
            optRank = new RadioButton();
            optSort = new RadioButton();
            optRank.Location = new Point(12, 12);
            optRank.Size = new Size(300, 20);
            optRank.Text = "Rank frequencies by intermod collisions";
            optSort.Location = new Point(12, 36);
            optSort.Size = new Size(300, 20);
            optSort.Text = "Sort frequencies in ascending order";
            optRank.Checked = CtlMainIMD.RankFrequenciesByIntermodCollisions;
            optSort.Checked = !CtlMainIMD.RankFrequenciesByIntermodCollisions;
            btnOK.Location = new Point(156, 68);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(237, 68);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(324, 104);
            this.Controls.AddRange(new Control[] { optRank, optSort, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Rank or Sort Frequencies";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CtlMainIMD.RankFrequenciesByIntermodCollisions = optRank.Checked;
        }
    }
}
