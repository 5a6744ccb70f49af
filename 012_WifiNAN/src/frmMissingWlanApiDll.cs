using System;
using System.Drawing;
using System.Windows.Forms;

namespace WifiNAN
{
    /// <summary>
    /// Tells the user that Windows lacks the Native Wi-Fi API (wlanapi.dll, part of Windows Vista
    /// and later; Windows XP needs the Wireless LAN API update), without which no adapter can be
    /// scanned.
    /// </summary>
    public class frmMissingWlanApiDll : Form
    {
        private Label lblMessage;
        private Button btnOK;

        public frmMissingWlanApiDll()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();

            this.lblMessage.Location = new Point(16, 16);
            this.lblMessage.Size = new Size(420, 80);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "The Windows Native Wi-Fi API (wlanapi.dll) is not installed on this PC, so Wi-Fi networks can not be scanned.\n\n"
                + "On Windows XP, please install the Wireless LAN API update from Microsoft and restart the application.";

            this.btnOK.Location = new Point(348, 104);
            this.btnOK.Size = new Size(88, 28);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(452, 144);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmMissingWlanApiDll";
            this.Text = "ERROR -- Missing WLANAPI.DLL";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens and closes a Native Wi-Fi client handle; when the DLL or its entry points are
        /// missing the user is told. Returns whether the API is there.
        /// </summary>
        public static bool CheckIfExistsWlanApiDll()
        {
            try
            {
                uint uiNegotiatedVersion;
                IntPtr hClient;
                if (NativeWrapper.WlanOpenHandle(NativeWrapper.WLAN_CLIENT_VERSION_VISTA, IntPtr.Zero, out uiNegotiatedVersion, out hClient) == NativeWrapper.ERROR_SUCCESS)
                {
                    NativeWrapper.WlanCloseHandle(hClient, IntPtr.Zero);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                {
                    using (frmMissingWlanApiDll frm = new frmMissingWlanApiDll())
                    {
                        frm.ShowDialog();
                    }
                    return false;
                }
                throw;
            }
        }
    }
}
