using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DevicesNAN;

namespace SoldaDor
{
    /// <summary>
    /// RTL-SDR dongle helper: asks the nan-rtl library whether a dongle is attached and can be
    /// opened, and shows what it reports about it (vendor, product, serial number, name).
    /// </summary>
    public class frmCheckRtlDongle : KryptonForm
    {
        private const int MAX_DEVICE_STRING = 256;

        private KryptonLabel lblResult;
        private KryptonButton btnCheck;
        private KryptonButton btnClose;

        public frmCheckRtlDongle()
        {
            InitializeComponent();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                PInvoke_NanRtlLib.nanrtl_CheckDongle();
                uint uiCount = PInvoke_NanRtlLib.nanrtl_GetDeviceCount();
                if (0 == uiCount)
                {
                    lblResult.Values.Text = "No RTL-SDR dongle was found.";
                    return;
                }

                StringBuilder sbVendor = new StringBuilder(MAX_DEVICE_STRING);
                StringBuilder sbProduct = new StringBuilder(MAX_DEVICE_STRING);
                StringBuilder sbSerialNumber = new StringBuilder(MAX_DEVICE_STRING);
                StringBuilder sbDeviceName = new StringBuilder(MAX_DEVICE_STRING);
                PInvoke_NanRtlLib.nanrtl_GetVendor(sbVendor);
                PInvoke_NanRtlLib.nanrtl_GetProduct(sbProduct);
                PInvoke_NanRtlLib.nanrtl_GetSerialNumber(sbSerialNumber);
                PInvoke_NanRtlLib.nanrtl_GetDeviceName(sbDeviceName);

                lblResult.Values.Text = string.Format("Dongles found: {0}\nName: {1}\nVendor: {2}\nProduct: {3}\nSerial Number: {4}\nCan be opened: {5}",
                    uiCount, sbDeviceName, sbVendor, sbProduct, sbSerialNumber,
                    (0 != PInvoke_NanRtlLib.nanrtl_GetCanBeOpened()) ? "Yes" : "No");
            }
            catch (Exception ex)
            {
                // A missing or older library ends here: no dongle can be checked.
                CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
                CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
                lblResult.Values.Text = "The RTL-SDR library could not be used: " + ex.Message;
            }
        }

        private void InitializeComponent()
        {
            this.lblResult = new KryptonLabel();
            this.btnCheck = new KryptonButton();
            this.btnClose = new KryptonButton();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.Location = new Point(12, 12);
            this.lblResult.Name = "lblResult";
            this.lblResult.TabIndex = 0;
            this.lblResult.Values.Text = "Attach the RTL-SDR dongle, then press Check.";
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new Point(196, 136);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(80, 25);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = "Check";
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(282, 136);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            // 
            // frmCheckRtlDongle
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(374, 173);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckRtlDongle";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Check RTL-SDR Dongle";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
