using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CalvaTro;

namespace OpenwrtNAN
{
    /// <summary>
    /// Shows the program's debug log file (DebugLogger) read-only; Refresh reads it again.
    /// </summary>
    public class frmLogger : Form
    {
        private TextBox txtLog;

        public frmLogger()
        {
            Button btnRefresh = new Button();
            txtLog = new TextBox();
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Both;
            txtLog.WordWrap = false;
            txtLog.Location = new Point(12, 12);
            txtLog.Size = new Size(600, 360);
            txtLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnRefresh.Location = new Point(537, 384);
            btnRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnRefresh.Text = "Refresh";
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.ClientSize = new Size(624, 420);
            this.Controls.Add(txtLog);
            this.Controls.Add(btnRefresh);
            this.Text = "Debug Log";
            this.StartPosition = FormStartPosition.CenterParent;
            ReadLog();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ReadLog();
        }

        private void ReadLog()
        {
            string strFile = DebugLogger.GetDefaultLogFileName();
            txtLog.Text = File.Exists(strFile) ? File.ReadAllText(strFile) : "(no log file: " + strFile + ")";
        }
    }
}
