using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace CheckDotNet
{
    /// <summary>
    /// Tells the user that the program needs the .NET Framework 4.7.2 (or later). Program.Main
    /// shows it modally and exits when AxWorker finds an older framework.
    /// </summary>
    public class frmDotNet472 : KryptonForm
    {
        private KryptonLabel lblMessage;
        private KryptonButton btnOK;

        public frmDotNet472()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(360, 60);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Values.Text = "This application requires Microsoft's .NET Framework 4.7.2 (or greater).\n\nPlease install it, then start the application again.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(300, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmDotNet472
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 140);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDotNet472";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ERROR -- .NET Framework 4.7.2 Required";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
