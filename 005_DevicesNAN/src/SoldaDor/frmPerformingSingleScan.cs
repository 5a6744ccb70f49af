/*
 * Shows a borderless progress window while a single scan runs and closes it when told to. Static
 * methods manage one lazily created form. ShowForm resets the percentage, shows the form and
 * starts a worker thread that reads DataGlobals.Percent_ProgressScanning every 200 ms. The worker
 * passes each value to the UI thread through BeginInvoke. CloseForm sets the percentage to 100,
 * which stops the worker loop, then closes and disposes the form.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;


namespace SoldaDor
{
    public class frmPerformingSingleScan : KryptonForm
    {
        //singleton
        private static frmPerformingSingleScan _instance;
        /// <summary>
        /// ShowForm replaces this with a new thread on each call.
        /// </summary>
        private static Thread s_thrdWorker = null;
        /// <summary>
        /// Shared by the worker and CloseForm; 100 is the value that ends the polling loop.
        /// </summary>
        private static int s_iPercent = 0;

        private IContainer components = null;
        private KryptonLabel kryptonLabel1;
        private ProgressBar progressScanning;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmPerformingSingleScan()
        {
            InitializeComponent();
        }

        public static frmPerformingSingleScan Instance
        {
            get
            {
                // This is null on first use and again after CloseForm, so a fresh form is built
                // then.
                if (_instance == null)
                {
                    _instance = new frmPerformingSingleScan();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Shows this form and starts the thread that updates the scan progress
        /// </summary>
        public static void ShowForm()
        {
            s_iPercent = 0;

            Instance.Show();
            Instance.Update();
            Instance.BringToFront();

            //Start/restart periodic update
            s_thrdWorker = new Thread(new ThreadStart(frmPerformingSingleScan.ThreadProcSafe));
            s_thrdWorker.Start();
        }


        /// <summary>
        /// Closes this form
        /// </summary>
        public static void CloseForm()
        {
            // Setting 100 fills the bar and makes the worker's loop condition false.
            s_iPercent = 100;
            Instance.progressScanning.Value = s_iPercent;

            Instance.progressScanning.Refresh();
            // Blocks the calling thread for one second so the full bar stays visible.
            System.Threading.Thread.Sleep(1000);
            
            Instance.Close();
            Instance.Update();
            Instance.Dispose();
            // A disposed form cannot be shown again, so the next Instance access creates a new
            // one.
            _instance = null;
        }     
       

        /// <summary>
        /// Worker thread method that polls the scan progress until it is complete
        /// </summary>
        private static void ThreadProcSafe()
        {
            do
            {
                // Once the value is 100, it is no longer overwritten by the global.
                if(s_iPercent < 100)
                    s_iPercent = DataGlobals.Percent_ProgressScanning;

                SetProgressBar(s_iPercent);
                Thread.Sleep(200);

            }while(s_iPercent < 100);
        }


        private delegate void Delegate_SetProgressBar(int iPercent);
        private static void SetProgressBar(int iPercent)
        {
            if (Instance.progressScanning.InvokeRequired)
            {
                // Posts this same method to the UI thread without waiting; that second call takes
                // the else branch.
                Instance.progressScanning.BeginInvoke(new Delegate_SetProgressBar(SetProgressBar), iPercent);
            }
            else
            {
                try
                {
                    // A value outside the bar's range of 0 to 100 throws, which is logged below.
                    Instance.progressScanning.Value = iPercent;
                    Instance.progressScanning.Refresh();
                }
                catch (Exception e)
                {
                    CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
                    CalvaTro.DataGlobals.DbgView_Exception(e.Message.ToString());

                    Trace.Assert(false);
                }
            }            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.progressScanning = new ProgressBar();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(40, 37);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(252, 19);
            this.kryptonLabel1.StateNormal.ShortText.Color1 = Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Performing a single scan -- please wait...";
            // 
            // progressScanning
            // 
            this.progressScanning.Location = new Point(17, 84);
            this.progressScanning.Name = "progressScanning";
            this.progressScanning.Size = new Size(298, 23);
            this.progressScanning.TabIndex = 1;
            // 
            // frmPerformingSingleScan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(333, 141);
            this.ControlBox = false;
            this.Controls.Add(this.progressScanning);
            this.Controls.Add(this.kryptonLabel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPerformingSingleScan";
            this.PaletteMode = PaletteMode.Office2007Black;
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Spectrum Trace";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
