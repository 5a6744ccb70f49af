/*
 * Small dialog for two calculation options, shuffled channel indices and self-hits. When opened,
 * it loads both checkboxes from static properties on CtlMainIMD. Only the OK button writes them
 * back, so closing the window any other way leaves the settings unchanged.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using CalvaTro;

namespace TortaLix
{
	public class frmHidden : KryptonForm
	{
		
		private System.ComponentModel.IContainer components;
        private ControlsNAN.CustomPanel customPanel1;
        private KryptonCheckButton btnOK;
        private KryptonLabel lblTheSpan;
        private KryptonCheckBox chkUseShuffledIndices;
        private KryptonCheckSet kryptonCheckSet1;
        private KryptonLabel kryptonLabel5;
        private KryptonCheckBox chkAllowSuicideHits;
        private ControlsNAN.SimpleLine simpleLine1;
        private KryptonLabel kryptonLabel6;
        
        public frmHidden()
		{
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // These assignments replace the Checked = true defaults set in InitializeComponent.
            chkUseShuffledIndices.Checked = CtlMainIMD.UseShuffledIndices;

            chkAllowSuicideHits.Checked = CtlMainIMD.AllowSuicideHits;

            lblTheSpan.Text = "the span.";
            // Replaces the placeholder text with the main form's start and end frequency text as
            // typed; for example, start "450.0" and end "470.0" give "the span -- i.e. 450.0 MHz
            // through 470.0 MHz."
            lblTheSpan.Text = string.Format("the span -- i.e. {0} MHz through {1} MHz.", CtlMainIMD.m_MainForm.GetNumtxtStartFreq.Text, CtlMainIMD.m_MainForm.GetNumtxtEndFreq.Text);
        }

        #region OK/Cancel
        private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The checkbox states are copied to the shared settings only at this point.
			CtlMainIMD.UseShuffledIndices = chkUseShuffledIndices.Checked;

            CtlMainIMD.AllowSuicideHits = chkAllowSuicideHits.Checked;

            Hide();
            // Close follows Hide, so the form is closed and released rather than only hidden.
            Close();
		}
		#endregion		


		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose call, and only when
			// InitializeComponent created it.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.customPanel1 = new ControlsNAN.CustomPanel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkAllowSuicideHits = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.simpleLine1 = new ControlsNAN.SimpleLine();
            this.lblTheSpan = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkUseShuffledIndices = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.customPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // customPanel1
            // 
            this.customPanel1.BackColor = System.Drawing.Color.Gray;
            this.customPanel1.Controls.Add(this.kryptonLabel6);
            this.customPanel1.Controls.Add(this.kryptonLabel5);
            this.customPanel1.Controls.Add(this.chkAllowSuicideHits);
            this.customPanel1.Controls.Add(this.simpleLine1);
            this.customPanel1.Controls.Add(this.lblTheSpan);
            this.customPanel1.Controls.Add(this.chkUseShuffledIndices);
            this.customPanel1.Controls.Add(this.btnOK);
            this.customPanel1.Curvature = 20;
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.customPanel1.Size = new System.Drawing.Size(408, 225);
            this.customPanel1.TabIndex = 0;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(28, 102);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(343, 19);
            this.kryptonLabel6.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel6.TabIndex = 20;
            this.kryptonLabel6.Values.Text = "collides with one of the frequencies used to compute that product.";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(28, 83);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(323, 19);
            this.kryptonLabel5.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel5.TabIndex = 19;
            this.kryptonLabel5.Values.Text = "A \"suicide-\" or self-hit occurs when an intermodulaion product";
            // 
            // chkAllowSuicideHits
            // 
            this.chkAllowSuicideHits.Checked = true;
            this.chkAllowSuicideHits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowSuicideHits.Location = new System.Drawing.Point(32, 128);
            this.chkAllowSuicideHits.Name = "chkAllowSuicideHits";
            this.chkAllowSuicideHits.Size = new System.Drawing.Size(93, 19);
            this.chkAllowSuicideHits.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.chkAllowSuicideHits.TabIndex = 17;
            this.chkAllowSuicideHits.Values.Text = "Allow self-hits";
            // 
            // simpleLine1
            // 
            this.simpleLine1.Appearance = ControlsNAN.SimpleLine.LineType.WindowsLine;
            this.simpleLine1.BackColor = System.Drawing.Color.Transparent;
            this.simpleLine1.LineColor = System.Drawing.Color.White;
            this.simpleLine1.LineWidth = 1F;
            this.simpleLine1.Location = new System.Drawing.Point(11, 71);
            this.simpleLine1.Name = "simpleLine1";
            this.simpleLine1.Size = new System.Drawing.Size(371, 1);
            this.simpleLine1.TabIndex = 16;
            this.simpleLine1.Text = "simpleLine1";
            // 
            // lblTheSpan
            // 
            this.lblTheSpan.Location = new System.Drawing.Point(47, 41);
            this.lblTheSpan.Name = "lblTheSpan";
            this.lblTheSpan.Size = new System.Drawing.Size(56, 19);
            this.lblTheSpan.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTheSpan.TabIndex = 15;
            this.lblTheSpan.Values.Text = "the span.";
            // 
            // chkUseShuffledIndices
            // 
            this.chkUseShuffledIndices.Checked = true;
            this.chkUseShuffledIndices.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseShuffledIndices.Location = new System.Drawing.Point(34, 21);
            this.chkUseShuffledIndices.Name = "chkUseShuffledIndices";
            this.chkUseShuffledIndices.Size = new System.Drawing.Size(305, 19);
            this.chkUseShuffledIndices.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.chkUseShuffledIndices.TabIndex = 14;
            this.chkUseShuffledIndices.Values.Text = "Attempt to distribute channel assignments evenly across";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(159, 171);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmHidden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(408, 225);
            this.Controls.Add(this.customPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHidden";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hidden Options";
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
