using System;
using System.Drawing;
using System.Windows.Forms;

using CalvaTro;

namespace TortaLix
{
    /// <summary>
    /// Progress window of the smart set calculation. The worker thread shows it, steps it once
    /// per collision count and closes it; showing and closing are posted to the UI thread, and a
    /// step from another thread is passed to the window's own thread.
    /// </summary>
    public class frmCalculatingSmartSet : Form
    {
        private static frmCalculatingSmartSet s_Instance = null;
        private ProgressBar progressBar;
        private Label lblText;

        public frmCalculatingSmartSet()
        {
            this.lblText = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblText.Location = new Point(12, 12);
            this.lblText.Size = new Size(360, 20);
            this.lblText.Text = "Calculating the smart frequency set...";
            this.progressBar.Location = new Point(12, 40);
            this.progressBar.Size = new Size(360, 20);
            this.progressBar.Maximum = 100;
            this.progressBar.Step = 1;
            this.ClientSize = new Size(384, 72);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = "Smart Frequency Set";
            this.ResumeLayout(false);
        }

        public static frmCalculatingSmartSet Instance
        {
            get
            {
                if (s_Instance == null || s_Instance.IsDisposed)
                {
                    s_Instance = new frmCalculatingSmartSet();
                }
                return s_Instance;
            }
        }

        public static void ShowForm()
        {
            frmCalculatingSmartSet frm = Instance;
            DataGlobals.OurMainUiContext.Post(delegate
            {
                frm.progressBar.Value = 0;
                frm.Show();
            }, null);
        }

        public static void CloseForm()
        {
            frmCalculatingSmartSet frm = s_Instance;
            s_Instance = null;
            if (frm != null)
            {
                DataGlobals.OurMainUiContext.Post(delegate { frm.Close(); }, null);
            }
        }

        /// <summary>
        /// One step; past the end the bar starts again from zero.
        /// </summary>
        public void UpdateProgressBar()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateProgressBar));
                return;
            }
            if (progressBar.Value >= progressBar.Maximum)
            {
                progressBar.Value = 0;
            }
            progressBar.PerformStep();
        }
    }
}
