using System;
using System.Drawing;
using System.Windows.Forms;

using CalvaTro;

namespace TortaLix
{
    /// <summary>
    /// Edits the description of one frequency of the set; OK applies the text (ApplyNewDescription).
    /// </summary>
    public class frmEnterDescription : Form
    {
        private SmartFreq m_oSmartFreq;
        private TextBox txtDescription;
        private Button btnOK;
        private Button btnCancel;

        public frmEnterDescription(SmartFreq sf)
        {
            m_oSmartFreq = sf;
            this.txtDescription = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txtDescription.Location = new Point(12, 12);
            this.txtDescription.Size = new Size(300, 20);
            this.txtDescription.Text = sf.m_strDescription;
            this.btnOK.Location = new Point(156, 44);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Location = new Point(237, 44);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(324, 80);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = string.Format("Description -- {0:0.00000} MHz", sf.m_i64FreqHz / 1000000.0);
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplyNewDescription(txtDescription.Text);
        }

        /// <summary>
        /// Stores the description in the entry. A frequency with a description (two characters
        /// or more, as CtlMainIMD.RemoveReservedsWithEmptyDescriptions keeps them) is a reserved
        /// frequency, so it is entered in, or replaced in, the reserved list; otherwise it leaves
        /// that list.
        /// </summary>
        public void ApplyNewDescription(string strDescription)
        {
            m_oSmartFreq.m_strDescription = strDescription;
            if (strDescription.Length > 1)
            {
                ReservedFreq rf = new ReservedFreq();
                rf.i64FreqHz = m_oSmartFreq.m_i64FreqHz;
                rf.decFreqMHz = m_oSmartFreq.m_i64FreqHz / 1000000m;
                rf.strDescription = strDescription;
                rf.bIsUsed = true;
                CtlMainIMD.SubstituteReserved(rf);
                m_oSmartFreq.m_bIsReservedFrequency = true;
            }
            else
            {
                CtlMainIMD.RemoveFromReserveds(m_oSmartFreq.m_i64FreqHz);
                m_oSmartFreq.m_bIsReservedFrequency = false;
            }
        }
    }
}
