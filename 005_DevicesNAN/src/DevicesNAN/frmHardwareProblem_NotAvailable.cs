using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;

namespace DevicesNAN
{
    /// <summary>
    /// Tells the user that the analyzer is not available (IpcDevices.IsConnected failed during a
    /// sweep). The acquisition thread asks for it, so it is shown through the main UI context;
    /// one notice stays up however often it is asked for, until the user closes it.
    /// </summary>
    public class frmHardwareProblem_NotAvailable : KryptonForm
    {
        //singleton
        private static frmHardwareProblem_NotAvailable _instance;

        private KryptonLabel kryptonLabel1;
        private KryptonButton btnOK;

        public frmHardwareProblem_NotAvailable()
        {
            InitializeComponent();
        }

        public static frmHardwareProblem_NotAvailable Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmHardwareProblem_NotAvailable();
                }
                return _instance;
            }
        }

        public static void ShowHardwareProblem()
        {
            if (DataGlobals.OurMainUiContext != null)
            {
                DataGlobals.OurMainUiContext.Post(new SendOrPostCallback(ShowHardwareProblem_I), null);
            }
            else
            {
                ShowHardwareProblem_I(null);
            }
        }

        private static void ShowHardwareProblem_I(object oState)
        {
            Instance.Show();
            Instance.BringToFront();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
            _instance = null;
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(20, 20);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "The RF analyzer is not available.\n\nPlease check that it is connected, then start the scan again.";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(240, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmHardwareProblem_NotAvailable
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 140);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.kryptonLabel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHardwareProblem_NotAvailable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Hardware Problem";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
