using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DevicesNAN;

namespace SoldaDor
{
    /// <summary>
    /// File > Compare Traces: the user picks two saved traces (XML or CSV). Each is loaded and its
    /// values extracted into TraceFiles (trace 1 and trace 2); OK is possible once both are in,
    /// and frmMain then hands them to the compare chart.
    /// </summary>
    public class frmCompareTraces : KryptonForm
    {
        private KryptonButton btnLoadTrace1;
        private KryptonButton btnLoadTrace2;
        private KryptonLabel lblTrace1;
        private KryptonLabel lblTrace2;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        private bool m_bIsTrace1Loaded = false;
        private bool m_bIsTrace2Loaded = false;

        public frmCompareTraces()
        {
            InitializeComponent();
        }

        private void btnLoadTrace1_Click(object sender, EventArgs e)
        {
            string strTraceBasefilename = "";
            m_bIsTrace1Loaded = TraceFiles.LoadTrace1(ref strTraceBasefilename) && TraceFiles.ExtractTrace1();
            lblTrace1.Values.Text = m_bIsTrace1Loaded ? strTraceBasefilename : "(no trace)";
            btnOK.Enabled = m_bIsTrace1Loaded && m_bIsTrace2Loaded;
        }

        private void btnLoadTrace2_Click(object sender, EventArgs e)
        {
            string strTraceBasefilename = "";
            m_bIsTrace2Loaded = TraceFiles.LoadTrace2(ref strTraceBasefilename) && TraceFiles.ExtractTrace2();
            lblTrace2.Values.Text = m_bIsTrace2Loaded ? strTraceBasefilename : "(no trace)";
            btnOK.Enabled = m_bIsTrace1Loaded && m_bIsTrace2Loaded;
        }

        private void InitializeComponent()
        {
            this.btnLoadTrace1 = new KryptonButton();
            this.btnLoadTrace2 = new KryptonButton();
            this.lblTrace1 = new KryptonLabel();
            this.lblTrace2 = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // btnLoadTrace1
            // 
            this.btnLoadTrace1.Location = new Point(12, 16);
            this.btnLoadTrace1.Name = "btnLoadTrace1";
            this.btnLoadTrace1.Size = new Size(120, 25);
            this.btnLoadTrace1.TabIndex = 0;
            this.btnLoadTrace1.Text = "Trace 1...";
            this.btnLoadTrace1.Click += new EventHandler(this.btnLoadTrace1_Click);
            // 
            // lblTrace1
            // 
            this.lblTrace1.Location = new Point(144, 20);
            this.lblTrace1.Name = "lblTrace1";
            this.lblTrace1.TabIndex = 1;
            this.lblTrace1.Values.Text = "(no trace)";
            // 
            // btnLoadTrace2
            // 
            this.btnLoadTrace2.Location = new Point(12, 52);
            this.btnLoadTrace2.Name = "btnLoadTrace2";
            this.btnLoadTrace2.Size = new Size(120, 25);
            this.btnLoadTrace2.TabIndex = 2;
            this.btnLoadTrace2.Text = "Trace 2...";
            this.btnLoadTrace2.Click += new EventHandler(this.btnLoadTrace2_Click);
            // 
            // lblTrace2
            // 
            this.lblTrace2.Location = new Point(144, 56);
            this.lblTrace2.Name = "lblTrace2";
            this.lblTrace2.TabIndex = 3;
            this.lblTrace2.Values.Text = "(no trace)";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(236, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(322, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // frmCompareTraces
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(414, 133);
            this.Controls.Add(this.btnLoadTrace1);
            this.Controls.Add(this.lblTrace1);
            this.Controls.Add(this.btnLoadTrace2);
            this.Controls.Add(this.lblTrace2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompareTraces";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Compare Traces";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
