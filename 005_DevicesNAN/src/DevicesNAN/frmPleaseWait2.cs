using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DevicesNAN
{
    /// <summary>
    /// A "please wait" notice shown while the device layer is busy. IpcDevices shows it;
    /// CrossThreadMethods.ClosePleaseWait closes it on the thread that created it.
    /// </summary>
    public class frmPleaseWait2 : KryptonForm
    {
        //singleton
        private static frmPleaseWait2 _instance;

        private KryptonLabel kryptonLabel1;

        public frmPleaseWait2()
        {
            InitializeComponent();
        }

        public static frmPleaseWait2 Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmPleaseWait2();
                }
                return _instance;
            }
        }

        public static void ShowPleaseWait()
        {
            Instance.Show();
            Instance.Update();
            Instance.BringToFront();
        }

        public static void ClosePleaseWait()
        {
            if (_instance == null)
                return;
            _instance.Close();
            _instance.Dispose();
            // A disposed form cannot be shown again, so the next Instance access builds a new one.
            _instance = null;
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(40, 37);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.StateNormal.ShortText.Color1 = Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Please wait...";
            // 
            // frmPleaseWait2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(333, 100);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonLabel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPleaseWait2";
            this.PaletteMode = PaletteMode.Office2007Black;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please Wait";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
