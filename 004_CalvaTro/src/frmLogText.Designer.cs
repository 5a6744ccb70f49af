namespace CalvaTro
{
    partial class frmLogText
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox richText;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogText));
            this.richText = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.SuspendLayout();
            // 
            // richText
            // 
            this.richText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richText.Location = new System.Drawing.Point(0, 0);
            this.richText.Margin = new System.Windows.Forms.Padding(4);
            this.richText.Name = "richText";
            this.richText.Size = new System.Drawing.Size(440, 566);
            this.richText.StateCommon.Back.Color1 = System.Drawing.Color.Silver;
            this.richText.TabIndex = 0;
            this.richText.TabStop = false;
            this.richText.Text = "";
            // 
            // kryptonManager1
            // 
            this.kryptonManager1.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black;
            // 
            // frmLogText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 566);
            this.Controls.Add(this.richText);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "frmLogText";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Debug Window";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLogText_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
