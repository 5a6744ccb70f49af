using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;

namespace NANDropBox
{
    /// <summary>
    /// Dropbox uploads of the last traces. The form takes the user's Dropbox access token;
    /// UploadLastSpectrumTrace sends the ".dropbox" copies of the last spectrum and max-hold CSV
    /// files (written by DaqWorkerThread.DoFullSpectrum) to the Dropbox folder of that token.
    /// Without a token nothing is sent.
    /// </summary>
    public class frmDropBoxAccessToken : KryptonForm
    {
        private const string DROPBOX_UPLOAD_URL = "https://content.dropboxapi.com/2/files/upload";

        private static string s_strAccessToken = "";
        public static string AccessToken
        {
            get { return s_strAccessToken; }
            set { s_strAccessToken = value; }
        }

        private KryptonLabel lblAccessToken;
        private KryptonTextBox txtAccessToken;
        private KryptonButton btnOK;

        public frmDropBoxAccessToken()
        {
            InitializeComponent();
            txtAccessToken.Text = AccessToken;
        }

        /// <summary>
        /// Returns true when both files were sent.
        /// </summary>
        public bool UploadLastSpectrumTrace()
        {
            if (AccessToken.Length < 1)
            {
                DataGlobals.DbgView_Printf(DebugLevel.Two, "DropBox: no access token, nothing uploaded", false);
                return false;
            }

            return UploadFile_I(DevicesNAN.DeviceProps.LastSpectrumTraceCsvFile + ".dropbox")
                && UploadFile_I(DevicesNAN.DeviceProps.LastMaxHoldTraceCsvFile + ".dropbox");
        }

        private static bool UploadFile_I(string strFilename)
        {
            try
            {
                using (WebClient oClient = new WebClient())
                {
                    oClient.Headers.Add("Authorization", "Bearer " + AccessToken);
                    oClient.Headers.Add("Dropbox-API-Arg", "{\"path\": \"/" + Path.GetFileName(strFilename) + "\", \"mode\": \"overwrite\"}");
                    oClient.Headers.Add("Content-Type", "application/octet-stream");
                    oClient.UploadData(DROPBOX_UPLOAD_URL, File.ReadAllBytes(strFilename));
                }
                return true;
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                return false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            AccessToken = txtAccessToken.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblAccessToken = new KryptonLabel();
            this.txtAccessToken = new KryptonTextBox();
            this.btnOK = new KryptonButton();
            this.SuspendLayout();
            // 
            // lblAccessToken
            // 
            this.lblAccessToken.Location = new Point(12, 16);
            this.lblAccessToken.Name = "lblAccessToken";
            this.lblAccessToken.TabIndex = 0;
            this.lblAccessToken.Values.Text = "Dropbox access token:";
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Location = new Point(12, 40);
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.Size = new Size(380, 20);
            this.txtAccessToken.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(312, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmDropBoxAccessToken
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(404, 109);
            this.Controls.Add(this.lblAccessToken);
            this.Controls.Add(this.txtAccessToken);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDropBoxAccessToken";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DropBox Access Token";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
