namespace ZensaVo
{
    partial class ctlBarChartIW
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_pego = new Gigasoft.ProEssentials.Pego();
            this.SuspendLayout();
            this.m_pego.BackColor = System.Drawing.Color.Black;
            this.m_pego.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pego.ForeColor = System.Drawing.Color.White;
            this.m_pego.Location = new System.Drawing.Point(0, 0);
            this.m_pego.Name = "m_pego";
            this.m_pego.Size = new System.Drawing.Size(150, 150);
            this.m_pego.TabIndex = 0;
            this.m_pego.TabStop = false;
            this.m_pego.Text = "IWSimpleBar";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pego);
            this.Name = "ctlBarChartIW";
            this.ResumeLayout(false);
        }

        #endregion

        private Gigasoft.ProEssentials.Pego m_pego;
    }
}
