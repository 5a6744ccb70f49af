/*
 * Hosts one CtlMainIMD control that fills a Krypton form with no menu. The constructor puts the
 * shared app-name string on CtlMainIMD before it builds the control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TortaLix
{
    public class frmMain2 : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private CtlMainIMD ctlMainIMD1;

        public frmMain2()
        {
            // This runs before InitializeComponent, so the static name is already set when the
            // CtlMainIMD instance is constructed.
            CtlMainIMD.OurAppName = "PAWS4400";
            InitializeComponent();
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlMainIMD1 = new CtlMainIMD();
            this.SuspendLayout();
            // 
            // ctlMainIMD1
            // 
            this.ctlMainIMD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlMainIMD1.Location = new System.Drawing.Point(0, 0);
            this.ctlMainIMD1.Name = "ctlMainIMD1";
            this.ctlMainIMD1.Size = new System.Drawing.Size(1026, 743);
            this.ctlMainIMD1.TabIndex = 0;
            // 
            // frmMain2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 743);
            this.Controls.Add(this.ctlMainIMD1);
            this.Name = "frmMain2";
            this.Text = "frmMain2";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
