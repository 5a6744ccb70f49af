using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SoldaDor
{
    /// <summary>
    /// The start-up splash: the product name, a status line and a progress bar. The main form's
    /// constructor shows it, the start-up code advances it one step per stage
    /// (IncrementProgressBar), fills it (MaxProgressBar) and closes it (CloseSplash) when the main
    /// window is shown. Each application variant has its own splash class, and so its own single
    /// instance; all of them show the running variant's title (AppMainForm.AppTitle2).
    /// </summary>
    public class frmSplashBase<TSplash> : KryptonForm where TSplash : frmSplashBase<TSplash>, new()
    {
        private const int PROGRESS_STEP = 5;

        //singleton
        private static TSplash _instance = null;

        private KryptonLabel lblProductName;
        private KryptonLabel lblStatus;
        private ProgressBar progressLoading;

        public frmSplashBase()
        {
            InitializeComponent();
            lblProductName.Values.Text = AppMainForm.AppTitle2;
        }

        public static TSplash Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TSplash();
                }
                return _instance;
            }
        }

        public static void ShowSplash()
        {
            Instance.Show();
            Instance.Update();
        }

        /// <summary>
        /// The status line under the product name. Setting it before the splash exists or after
        /// it has closed does nothing.
        /// </summary>
        public static string StatusText
        {
            get { return (_instance == null) ? "" : _instance.lblStatus.Values.Text; }
            set
            {
                if (_instance == null)
                    return;
                _instance.lblStatus.Values.Text = value;
                _instance.lblStatus.Refresh();
            }
        }

        /// <summary>
        /// One step further; the bar stops at its maximum. Calls after CloseSplash (profile
        /// changes read the profile list again) do nothing.
        /// </summary>
        public static void IncrementProgressBar()
        {
            if (_instance == null)
                return;
            _instance.progressLoading.PerformStep();
            _instance.progressLoading.Refresh();
        }

        public static void MaxProgressBar()
        {
            if (_instance == null)
                return;
            _instance.progressLoading.Value = _instance.progressLoading.Maximum;
            _instance.progressLoading.Refresh();
        }

        public static void CloseSplash()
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
            this.lblProductName = new KryptonLabel();
            this.lblStatus = new KryptonLabel();
            this.progressLoading = new ProgressBar();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new Point(24, 30);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.StateNormal.ShortText.Color1 = Color.White;
            this.lblProductName.StateNormal.ShortText.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(24, 110);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.StateNormal.ShortText.Color1 = Color.White;
            this.lblStatus.TabIndex = 1;
            // 
            // progressLoading
            // 
            this.progressLoading.Location = new Point(24, 140);
            this.progressLoading.Maximum = 100;
            this.progressLoading.Name = "progressLoading";
            this.progressLoading.Size = new Size(372, 20);
            this.progressLoading.Step = PROGRESS_STEP;
            this.progressLoading.TabIndex = 2;
            // 
            // frmSplashBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(420, 190);
            this.ControlBox = false;
            this.Controls.Add(this.progressLoading);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblProductName);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmSplash";
            this.PaletteMode = PaletteMode.Office2007Black;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class frmSplash_WifiSurveyor : frmSplashBase<frmSplash_WifiSurveyor> { }

    public class frmSplash_Touchstone : frmSplashBase<frmSplash_Touchstone> { }

    public class frmSplash_TouchstonePro : frmSplashBase<frmSplash_TouchstonePro> { }

    public class frmSplash_Clearwaves : frmSplashBase<frmSplash_Clearwaves> { }

    public class frmSplashRackPRO : frmSplashBase<frmSplashRackPRO> { }

    public class frmSplash_BlueSleuth : frmSplashBase<frmSplash_BlueSleuth> { }

    public class frmSplash_FxCharts : frmSplashBase<frmSplash_FxCharts> { }
}
