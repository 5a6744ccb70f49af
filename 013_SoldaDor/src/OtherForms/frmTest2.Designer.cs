namespace SoldaDor.OtherForms
{
    partial class frmTest2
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.spectrumTraceRFX1 = new ZensaVo.ctlSpectrumTraceRFX();
            this.SuspendLayout();
            // 
            // spectrumTraceRFX1
            // 
            this.spectrumTraceRFX1.Location = new System.Drawing.Point(12, 12);
            this.spectrumTraceRFX1.Name = "spectrumTraceRFX1";
            this.spectrumTraceRFX1.Size = new System.Drawing.Size(190, 135);
            this.spectrumTraceRFX1.TabIndex = 0;
            // 
            // frmTest2
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.spectrumTraceRFX1);
            this.Name = "frmTest2";
            this.ResumeLayout(false);

        }

        #endregion

        private ZensaVo.ctlSpectrumTraceRFX spectrumTraceRFX1;
    }
}
