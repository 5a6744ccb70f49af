using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaTro
{
    /// <summary>
    /// Compares the running version with the one in the version XML file on the website
    /// (Online.DefaultUrlXmlVersionFile). A newer version offers its download
    /// (Online.DefaultUrlInstallationFile); without a connection it says the server could not be
    /// reached.
    /// </summary>
    public class frmCheckForNewVersion : Form
    {
        private string m_strAppTitle;
        private Version m_oCurrentVersion;
        private Version m_oLatestVersion = null;
        private Label lblStatus;
        private Button btnDownload;
        private Button btnOK;

        public frmCheckForNewVersion(string strAppTitle, Version oCurrentVersion, Color backColor)
        {
            m_strAppTitle = strAppTitle;
            m_oCurrentVersion = oCurrentVersion;
            InitializeComponent();
            this.BackColor = backColor;
            this.Text = strAppTitle + " -- Check for a Newer Version";
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.btnDownload = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(16, 16);
            this.lblStatus.Size = new Size(448, 96);
            this.lblStatus.ForeColor = Color.White;
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 10F);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Checking for a newer version...";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new Point(248, 124);
            this.btnDownload.Size = new Size(120, 28);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Text = "Download";
            this.btnDownload.BackColor = SystemColors.Control;
            this.btnDownload.Visible = false;
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(376, 124);
            this.btnOK.Size = new Size(88, 28);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.BackColor = SystemColors.Control;
            this.btnOK.DialogResult = DialogResult.OK;
            // 
            // frmCheckForNewVersion
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(480, 168);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmCheckForNewVersion";
            this.Shown += new EventHandler(this.frmCheckForNewVersion_Shown);
            this.ResumeLayout(false);
        }

        private void frmCheckForNewVersion_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            Cursor.Current = Cursors.WaitCursor;
            bool bFound = Online.GetLatestProductVersionFromWebsite(Online.DefaultUrlXmlVersionFile, ref m_oLatestVersion);
            Cursor.Current = Cursors.Default;

            if (bFound == false)
            {
                lblStatus.Text = "We're sorry -- the application could not connect to the online server in order to check for a newer version.\n\nPlease verify your Internet connection.\n";
                return;
            }

            if (m_oCurrentVersion == null || m_oCurrentVersion.CompareTo(m_oLatestVersion) < 0)
            {
                lblStatus.Text = "A newer version of " + m_strAppTitle + " is available: " + m_oLatestVersion.ToString()
                    + "\n\nYou are running version " + (m_oCurrentVersion == null ? "?" : m_oCurrentVersion.ToString()) + ".";
                btnDownload.Visible = true;
            }
            else
            {
                lblStatus.Text = "You are running the latest version of " + m_strAppTitle + " (" + m_oCurrentVersion.ToString() + ").";
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                new Process
                {
                    StartInfo = { FileName = Online.DefaultUrlInstallationFile },
                }.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "...\n\n" + Online.DefaultUrlInstallationFile, "ERROR :: Internet Browser", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
