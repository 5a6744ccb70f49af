namespace ZensaVo
{
    partial class ctlThresholdTraceRFX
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
            this.m_pesgo = new Gigasoft.ProEssentials.Pesgo();
            this.SuspendLayout();
            this.m_pesgo.BackColor = System.Drawing.Color.Black;
            this.m_pesgo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pesgo.ForeColor = System.Drawing.Color.White;
            this.m_pesgo.Location = new System.Drawing.Point(0, 0);
            this.m_pesgo.Name = "m_pesgo";
            this.m_pesgo.Size = new System.Drawing.Size(150, 150);
            this.m_pesgo.TabIndex = 0;
            this.m_pesgo.TabStop = false;
            this.m_pesgo.Text = "RFXThresholdTrace";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pesgo);
            this.Name = "ctlThresholdTraceRFX";
            this.ResumeLayout(false);
        }

        #endregion

        private Gigasoft.ProEssentials.Pesgo m_pesgo;
    }
}
