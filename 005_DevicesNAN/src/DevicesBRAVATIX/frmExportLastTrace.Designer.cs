namespace DevicesNAN
{
	partial class frmExportLastTrace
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.grpLastTrace = new System.Windows.Forms.GroupBox();
			this.rdoUseMaxTrace = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.rdoUseCurrentTrace = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.grpExportFormat = new System.Windows.Forms.GroupBox();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.rdoCsvFormat2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.sliderAlertThreshold = new XComponent.SliderBar.MACTrackBar();
			this.chkSetAmplitudes = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.txtAlertThreshold = new System.Windows.Forms.TextBox();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cboFreqBoundaries = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.rdoCsvFormat1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.simpleLine1 = new ControlsNAN.SimpleLine();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
			this.kryptonPanel.SuspendLayout();
			this.grpLastTrace.SuspendLayout();
			this.grpExportFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboFreqBoundaries)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonManager
			// 
			this.kryptonManager.GlobalAllowFormChrome = false;
			this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
			// 
			// kryptonPanel
			// 
			this.kryptonPanel.Controls.Add(this.grpLastTrace);
			this.kryptonPanel.Controls.Add(this.grpExportFormat);
			this.kryptonPanel.Controls.Add(this.btnCancel);
			this.kryptonPanel.Controls.Add(this.btnOK);
			this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.Size = new System.Drawing.Size(401, 522);
			this.kryptonPanel.TabIndex = 0;
			// 
			// grpLastTrace
			// 
			this.grpLastTrace.BackColor = System.Drawing.Color.Transparent;
			this.grpLastTrace.Controls.Add(this.rdoUseMaxTrace);
			this.grpLastTrace.Controls.Add(this.rdoUseCurrentTrace);
			this.grpLastTrace.ForeColor = System.Drawing.Color.White;
			this.grpLastTrace.Location = new System.Drawing.Point(12, 8);
			this.grpLastTrace.Name = "grpLastTrace";
			this.grpLastTrace.Size = new System.Drawing.Size(374, 86);
			this.grpLastTrace.TabIndex = 3;
			this.grpLastTrace.TabStop = false;
			this.grpLastTrace.Text = "Use Current or Max Trace";
			// 
			// rdoUseMaxTrace
			// 
			this.rdoUseMaxTrace.Location = new System.Drawing.Point(34, 51);
			this.rdoUseMaxTrace.Name = "rdoUseMaxTrace";
			this.rdoUseMaxTrace.Size = new System.Drawing.Size(102, 20);
			this.rdoUseMaxTrace.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.rdoUseMaxTrace.TabIndex = 1;
			this.rdoUseMaxTrace.Values.Text = "Use Max Trace";
			// 
			// rdoUseCurrentTrace
			// 
			this.rdoUseCurrentTrace.Checked = true;
			this.rdoUseCurrentTrace.Location = new System.Drawing.Point(34, 24);
			this.rdoUseCurrentTrace.Name = "rdoUseCurrentTrace";
			this.rdoUseCurrentTrace.Size = new System.Drawing.Size(120, 20);
			this.rdoUseCurrentTrace.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.rdoUseCurrentTrace.TabIndex = 0;
			this.rdoUseCurrentTrace.Values.Text = "Use Current Trace";
			// 
			// grpExportFormat
			// 
			this.grpExportFormat.BackColor = System.Drawing.Color.Transparent;
			this.grpExportFormat.Controls.Add(this.simpleLine1);
			this.grpExportFormat.Controls.Add(this.kryptonLabel4);
			this.grpExportFormat.Controls.Add(this.rdoCsvFormat2);
			this.grpExportFormat.Controls.Add(this.sliderAlertThreshold);
			this.grpExportFormat.Controls.Add(this.chkSetAmplitudes);
			this.grpExportFormat.Controls.Add(this.txtAlertThreshold);
			this.grpExportFormat.Controls.Add(this.kryptonLabel5);
			this.grpExportFormat.Controls.Add(this.cboFreqBoundaries);
			this.grpExportFormat.Controls.Add(this.kryptonLabel3);
			this.grpExportFormat.Controls.Add(this.kryptonLabel1);
			this.grpExportFormat.Controls.Add(this.rdoCsvFormat1);
			this.grpExportFormat.ForeColor = System.Drawing.Color.White;
			this.grpExportFormat.Location = new System.Drawing.Point(12, 106);
			this.grpExportFormat.Name = "grpExportFormat";
			this.grpExportFormat.Size = new System.Drawing.Size(374, 344);
			this.grpExportFormat.TabIndex = 0;
			this.grpExportFormat.TabStop = false;
			this.grpExportFormat.Text = "Data Format";
			// 
			// kryptonLabel4
			// 
			this.kryptonLabel4.Location = new System.Drawing.Point(40, 110);
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Size = new System.Drawing.Size(259, 20);
			this.kryptonLabel4.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel4.TabIndex = 93;
			this.kryptonLabel4.Values.Text = "(e.g. for use in Shure's Wireless Workbench 6)";
			// 
			// rdoCsvFormat2
			// 
			this.rdoCsvFormat2.Location = new System.Drawing.Point(28, 85);
			this.rdoCsvFormat2.Name = "rdoCsvFormat2";
			this.rdoCsvFormat2.Size = new System.Drawing.Size(104, 20);
			this.rdoCsvFormat2.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.rdoCsvFormat2.TabIndex = 92;
			this.rdoCsvFormat2.Values.Text = "CSV Format #2";
			// 
			// sliderAlertThreshold
			// 
			this.sliderAlertThreshold.BackColor = System.Drawing.Color.Transparent;
			this.sliderAlertThreshold.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.sliderAlertThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sliderAlertThreshold.ForeColor = System.Drawing.Color.White;
			this.sliderAlertThreshold.IndentHeight = 6;
			this.sliderAlertThreshold.Location = new System.Drawing.Point(34, 271);
			this.sliderAlertThreshold.Maximum = -30;
			this.sliderAlertThreshold.Minimum = -118;
			this.sliderAlertThreshold.Name = "sliderAlertThreshold";
			this.sliderAlertThreshold.Size = new System.Drawing.Size(248, 61);
			this.sliderAlertThreshold.TabIndex = 91;
			this.sliderAlertThreshold.TextTickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderAlertThreshold.TickColor = System.Drawing.Color.Black;
			this.sliderAlertThreshold.TickFrequency = 20;
			this.sliderAlertThreshold.TickHeight = 4;
			this.sliderAlertThreshold.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderAlertThreshold.TrackerColor = System.Drawing.Color.DarkGreen;
			this.sliderAlertThreshold.TrackerSize = new System.Drawing.Size(10, 30);
			this.sliderAlertThreshold.TrackLineColor = System.Drawing.Color.DarkGray;
			this.sliderAlertThreshold.TrackLineHeight = 10;
			this.sliderAlertThreshold.Value = -75;
			this.sliderAlertThreshold.ValueChanged += new XComponent.SliderBar.ValueChangedHandler(this.sliderAlertThreshold_ValueChanged);
			// 
			// chkSetAmplitudes
			// 
			this.chkSetAmplitudes.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.chkSetAmplitudes.Location = new System.Drawing.Point(28, 224);
			this.chkSetAmplitudes.Name = "chkSetAmplitudes";
			this.chkSetAmplitudes.Size = new System.Drawing.Size(313, 20);
			this.chkSetAmplitudes.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.chkSetAmplitudes.TabIndex = 8;
			this.chkSetAmplitudes.Text = "Set amplitudes above specified threshold to -30 dbm";
			this.chkSetAmplitudes.Values.Text = "Set amplitudes above specified threshold to -30 dbm";
			// 
			// txtAlertThreshold
			// 
			this.txtAlertThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAlertThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAlertThreshold.ForeColor = System.Drawing.Color.White;
			this.txtAlertThreshold.Location = new System.Drawing.Point(297, 298);
			this.txtAlertThreshold.Name = "txtAlertThreshold";
			this.txtAlertThreshold.ReadOnly = true;
			this.txtAlertThreshold.Size = new System.Drawing.Size(44, 22);
			this.txtAlertThreshold.TabIndex = 90;
			this.txtAlertThreshold.TabStop = false;
			this.txtAlertThreshold.Text = "-75";
			// 
			// kryptonLabel5
			// 
			this.kryptonLabel5.Location = new System.Drawing.Point(41, 244);
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.Size = new System.Drawing.Size(175, 20);
			this.kryptonLabel5.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel5.TabIndex = 7;
			this.kryptonLabel5.Values.Text = "and those below to -118 dBm.";
			// 
			// cboFreqBoundaries
			// 
			this.cboFreqBoundaries.DropDownWidth = 121;
			this.cboFreqBoundaries.Items.AddRange(new object[] {
			"Natural Intervals",
			"25 KHz Intervals",
			"50 KHz Intervals",
			"100 KHz Intervals"});
			this.cboFreqBoundaries.Location = new System.Drawing.Point(199, 183);
			this.cboFreqBoundaries.Name = "cboFreqBoundaries";
			this.cboFreqBoundaries.Size = new System.Drawing.Size(121, 21);
			this.cboFreqBoundaries.TabIndex = 5;
			// 
			// kryptonLabel3
			// 
			this.kryptonLabel3.Location = new System.Drawing.Point(24, 183);
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.Size = new System.Drawing.Size(169, 20);
			this.kryptonLabel3.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel3.TabIndex = 4;
			this.kryptonLabel3.Values.Text = "Apply Frequency Boundaries:";
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.Location = new System.Drawing.Point(41, 48);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(283, 20);
			this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel1.TabIndex = 1;
			this.kryptonLabel1.Values.Text = "(e.g. for use in Professional Wireless' IAS software)";
			// 
			// rdoCsvFormat1
			// 
			this.rdoCsvFormat1.Checked = true;
			this.rdoCsvFormat1.Location = new System.Drawing.Point(28, 23);
			this.rdoCsvFormat1.Name = "rdoCsvFormat1";
			this.rdoCsvFormat1.Size = new System.Drawing.Size(104, 20);
			this.rdoCsvFormat1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.rdoCsvFormat1.TabIndex = 0;
			this.rdoCsvFormat1.Values.Text = "CSV Format #1";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(232, 473);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Values.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(79, 473);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Values.Text = "Export";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// simpleLine1
			// 
			this.simpleLine1.Appearance = ControlsNAN.SimpleLine.LineType.Horizontal;
			this.simpleLine1.BackColor = System.Drawing.Color.Transparent;
			this.simpleLine1.LineColor = System.Drawing.Color.White;
			this.simpleLine1.LineWidth = 2F;
			this.simpleLine1.Location = new System.Drawing.Point(76, 157);
			this.simpleLine1.Name = "simpleLine1";
			this.simpleLine1.Size = new System.Drawing.Size(185, 2);
			this.simpleLine1.TabIndex = 94;
			this.simpleLine1.Text = "simpleLine1";
			// 
			// frmExportLastTrace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 522);
			this.Controls.Add(this.kryptonPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExportLastTrace";
			this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Black;
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Export Last Trace";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExportLastTrace_FormClosing);
			this.Load += new System.EventHandler(this.frmExportLastTrace_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			this.grpLastTrace.ResumeLayout(false);
			this.grpLastTrace.PerformLayout();
			this.grpExportFormat.ResumeLayout(false);
			this.grpExportFormat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboFreqBoundaries)).EndInit();
			this.ResumeLayout(false);
		}

		private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
		private System.Windows.Forms.GroupBox grpExportFormat;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoCsvFormat1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboFreqBoundaries;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSetAmplitudes;
		private XComponent.SliderBar.MACTrackBar sliderAlertThreshold;
		private System.Windows.Forms.TextBox txtAlertThreshold;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoCsvFormat2;
		private System.Windows.Forms.GroupBox grpLastTrace;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoUseMaxTrace;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoUseCurrentTrace;
		private ControlsNAN.SimpleLine simpleLine1;
	}
}
