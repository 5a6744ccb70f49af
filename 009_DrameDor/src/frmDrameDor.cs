using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrameDor
{
    /// <summary>
    /// The licence activation dialog. The user enters the e-mail address and licence key of the
    /// purchase; Activate hands them to LicenseMgr.ActivateLicenseKey, which checks the key with
    /// the licence server and stores the licence on this computer. The dialog closes on success
    /// or when the user presses Close.
    /// </summary>
    public class frmDrameDor : Form
    {
        public static string OurWhichApp { get { return s_strOurWhichApp; } set { s_strOurWhichApp = value; } }

        /// <summary>
        /// Shows the dialog and returns the result of the last activation tried: SUCCESS only when
        /// a key was activated, USER_PRESSED_CLOSE_BUTTON when the dialog was closed untried.
        /// </summary>
        public static LicenseResult DoLicenseKeyActivation(string strWhichApp)
        {
            OurWhichApp = strWhichApp;
            Licensor.WhichApp = strWhichApp;

            frmDrameDor frm = new frmDrameDor();
            frm.ShowDialog();
            LicenseResult eResult = frm.m_eLicenseResult;
            frm.Dispose();
            return eResult;
        }

        public frmDrameDor()
        {
            InitializeComponent();
            this.Text = OurWhichApp + " - License Activation";
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string strEmail = txtEmail.Text.Trim();
            string strLicenseKey = txtLicenseKey.Text.Trim();

            if (strEmail.Length < 1)
            {
                ShowFailure(LicenseResult.EMPTY_EMAIL, "Please enter the e-mail address the license key was sent to.");
                return;
            }
            if (strLicenseKey.Length < 1)
            {
                ShowFailure(LicenseResult.EMPTY_LICENSE_KEY, "Please enter your license key.");
                return;
            }

            LicenseResult eResult;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                eResult = LicenseMgr.ActivateLicenseKey(OurWhichApp, strEmail, strLicenseKey);
            }
            catch (Exception)
            {
                eResult = LicenseResult.INTERNAL_ERROR_APP_EXCEPTION;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (eResult == LicenseResult.SUCCESS)
            {
                m_eLicenseResult = LicenseResult.SUCCESS;
                NSAlert alert = new NSAlert();
                alert.TitleText = "SUCCESS";
                alert.ContentText = string.Format("{0} is now activated on this computer.", OurWhichApp);
                alert.AlertStyle = MessageBoxIcon.Information;
                alert.RunModal();
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            ShowFailure(eResult, DescribeResult(eResult));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ShowFailure(LicenseResult eResult, string strText)
        {
            m_eLicenseResult = eResult;
            lblStatus.Text = string.Format("Error {0}: {1}", (int)eResult, strText);

            NSAlert alert = new NSAlert();
            alert.TitleText = "LICENSE ACTIVATION FAILED";
            alert.ContentText = strText;
            alert.AlertStyle = MessageBoxIcon.Error;
            alert.RunModal();
        }

        private static string DescribeResult(LicenseResult eResult)
        {
            switch (eResult)
            {
                case LicenseResult.ERROR_401_NO_INTERNET:
                    return "This computer is not connected to the internet. An internet connection is needed to activate the license key.";
                case LicenseResult.ERROR_402_AMAZON_S3_NOT_AVAILABLE:
                    return "The license server cannot be reached. Please try again later.";
                case LicenseResult.ERROR_403_LICENSE_KEY_NOT_FOUND:
                    return "This license key was not found. Please check the key and try again.";
                case LicenseResult.ERROR_406_MAX_ACTIVATIONS_EXCEEDED:
                    return "This license key has been activated the maximum number of times.";
                case LicenseResult.ERROR_408_DEACTIVATED_LICENSE_KEY:
                    return "This license key has been deactivated and is no longer valid.";
                case LicenseResult.ERROR_409_FAILED_PERSISTENT_KEY:
                    return "The license could not be stored on this computer.";
                default:
                    return "The license key could not be activated.";
            }
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblPrompt
            //
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(400, 34);
            this.lblPrompt.Text = "Enter the e-mail address and the license key you received with your purchase, then press Activate.";
            //
            // lblEmail
            //
            this.lblEmail.Location = new System.Drawing.Point(12, 56);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(90, 20);
            this.lblEmail.Text = "E-mail:";
            //
            // txtEmail
            //
            this.txtEmail.Location = new System.Drawing.Point(108, 53);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(304, 20);
            this.txtEmail.TabIndex = 0;
            //
            // lblLicenseKey
            //
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 86);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(90, 20);
            this.lblLicenseKey.Text = "License key:";
            //
            // txtLicenseKey
            //
            this.txtLicenseKey.Location = new System.Drawing.Point(108, 83);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(304, 20);
            this.txtLicenseKey.TabIndex = 1;
            //
            // lblStatus
            //
            this.lblStatus.ForeColor = System.Drawing.Color.DarkRed;
            this.lblStatus.Location = new System.Drawing.Point(12, 114);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(400, 34);
            //
            // btnActivate
            //
            this.btnActivate.Location = new System.Drawing.Point(236, 154);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(85, 26);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(327, 154);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // frmDrameDor
            //
            this.AcceptButton = this.btnActivate;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 192);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDrameDor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static string s_strOurWhichApp = "";
        private LicenseResult m_eLicenseResult = LicenseResult.USER_PRESSED_CLOSE_BUTTON;

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnClose;
    }
}
