namespace ZensaVo
{
    partial class ctlBarChartRFX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pego = new Gigasoft.ProEssentials.Pego();
            this.SuspendLayout();
            // 
            // m_pego
            // 
            this.m_pego.BackColor = System.Drawing.Color.Black;
            this.m_pego.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pego.ForeColor = System.Drawing.Color.White;
            this.m_pego.Location = new System.Drawing.Point(0, 0);
            this.m_pego.Name = "m_pego";
            this.m_pego.Size = new System.Drawing.Size(150, 150);
            this.m_pego.TabIndex = 0;
            this.m_pego.TabStop = false;
            this.m_pego.Text = "RFXSimpleBar";
            // 
            // ctlBarChartRFX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pego);
            this.Name = "ctlBarChartRFX";
            this.ResumeLayout(false);
        }

        #endregion

        private Gigasoft.ProEssentials.Pego m_pego;
    }
}
