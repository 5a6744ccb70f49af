using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;

namespace SoldaDor
{
    /// <summary>
    /// Help > About: the running variant's title (AppMainForm.AppTitle2), the program version
    /// and the serial number AppMainForm passes in. Each application variant has its own About
    /// class; AppMainForm.Main_ButtonClick picks it by DataGlobals.ThisApp.
    /// </summary>
    public class frmAboutBase : KryptonForm
    {
        private KryptonLabel lblProductName;
        private KryptonLabel lblVersion;
        private KryptonLabel lblSerialNumber;
        private KryptonButton btnOK;

        public frmAboutBase(string strSerialNumber)
        {
            InitializeComponent();
            this.Text = "About " + AppMainForm.AppTitle2;
            lblProductName.Values.Text = AppMainForm.AppTitle2;
            lblVersion.Values.Text = "Version: " + DataGlobals.AppVersionString;
            lblSerialNumber.Values.Text = "Serial Number: " + strSerialNumber;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblProductName = new KryptonLabel();
            this.lblVersion = new KryptonLabel();
            this.lblSerialNumber = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new Point(20, 20);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.StateNormal.ShortText.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(20, 60);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 1;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new Point(20, 85);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(260, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmAboutBase
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 160);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProductName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class frmAbout_WifiSurveyor : frmAboutBase
    {
        public frmAbout_WifiSurveyor(string strSerialNumber) : base(strSerialNumber) { }
    }

    public class frmAbout_Touchstone : frmAboutBase
    {
        public frmAbout_Touchstone(string strSerialNumber) : base(strSerialNumber) { }
    }

    public class frmAbout_TouchstonePro : frmAboutBase
    {
        public frmAbout_TouchstonePro(string strSerialNumber) : base(strSerialNumber) { }
    }

    public class frmAbout_Clearwaves : frmAboutBase
    {
        public frmAbout_Clearwaves(string strSerialNumber) : base(strSerialNumber) { }
    }

    public class frmAbout_BlueSleuth : frmAboutBase
    {
        public frmAbout_BlueSleuth(string strSerialNumber) : base(strSerialNumber) { }
    }

    /// <summary>
    /// The RackPro build of ClearWaves is opened without a serial number; it shows the stored one.
    /// </summary>
    public class frmAboutRackPRO : frmAboutBase
    {
        public frmAboutRackPRO() : base(AppMainForm.SerialNumber) { }
    }
}
