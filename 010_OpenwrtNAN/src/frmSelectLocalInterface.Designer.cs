namespace OpenwrtNAN
{
    partial class frmSelectLocalInterface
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectLocalInterface));
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.customPanel1 = new ControlsNAN.CustomPanel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progLogin = new System.Windows.Forms.ProgressBar();
            this.btnDemoMode = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnConnect = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ctrlGrid = new GridNAN.NetStressGridCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.customPanel1);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(789, 334);
            this.kryptonPanel.TabIndex = 0;
            // 
            // customPanel1
            // 
            this.customPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customPanel1.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.customPanel1.BorderWidth = 0;
            this.customPanel1.Controls.Add(this.kryptonLabel8);
            this.customPanel1.Controls.Add(this.kryptonLabel7);
            this.customPanel1.Controls.Add(this.progLogin);
            this.customPanel1.Controls.Add(this.btnDemoMode);
            this.customPanel1.Controls.Add(this.lblPleaseWait);
            this.customPanel1.Controls.Add(this.btnCancel);
            this.customPanel1.Controls.Add(this.kryptonLabel2);
            this.customPanel1.Controls.Add(this.btnConnect);
            this.customPanel1.Controls.Add(this.ctrlGrid);
            this.customPanel1.Curvature = 20;
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Padding = new System.Windows.Forms.Padding(27, 25, 27, 25);
            this.customPanel1.Size = new System.Drawing.Size(789, 334);
            this.customPanel1.TabIndex = 1;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(125, 152);
            this.kryptonLabel8.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2013White;
            this.kryptonLabel8.Size = new System.Drawing.Size(584, 24);
            this.kryptonLabel8.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel8.TabIndex = 62;
            this.kryptonLabel8.Values.Text = "Please verify that 10.0.0.100 is reachable via ICMP -- e.g. using 'ping' from 10. 0.0.35.";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(125, 127);
            this.kryptonLabel7.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2013White;
            this.kryptonLabel7.Size = new System.Drawing.Size(582, 24);
            this.kryptonLabel7.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel7.TabIndex = 61;
            this.kryptonLabel7.Values.Text = "via ethernet adapter that has been configured to use a static IP address of 10.0.0.35.";
            // 
            // progLogin
            // 
            this.progLogin.Location = new System.Drawing.Point(73, 275);
            this.progLogin.Margin = new System.Windows.Forms.Padding(4);
            this.progLogin.Maximum = 140;
            this.progLogin.Name = "progLogin";
            this.progLogin.Size = new System.Drawing.Size(643, 28);
            this.progLogin.Step = 15;
            this.progLogin.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progLogin.TabIndex = 60;
            // 
            // btnDemoMode
            // 
            this.btnDemoMode.Location = new System.Drawing.Point(517, 206);
            this.btnDemoMode.Margin = new System.Windows.Forms.Padding(4);
            this.btnDemoMode.Name = "btnDemoMode";
            this.btnDemoMode.Size = new System.Drawing.Size(120, 31);
            this.btnDemoMode.TabIndex = 59;
            this.btnDemoMode.Values.Text = "Demo Mode";
            this.btnDemoMode.Click += new System.EventHandler(this.btnDemoMode_Click);
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPleaseWait.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblPleaseWait.Location = new System.Drawing.Point(251, 253);
            this.lblPleaseWait.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(284, 17);
            this.lblPleaseWait.TabIndex = 53;
            this.lblPleaseWait.Text = "Please wait -- connecting to diagnostic AP...";
            this.lblPleaseWait.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 206);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 31);
            this.btnCancel.TabIndex = 49;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(71, 102);
            this.kryptonLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2013White;
            this.kryptonLabel2.Size = new System.Drawing.Size(646, 24);
            this.kryptonLabel2.StateNormal.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel2.TabIndex = 36;
            this.kryptonLabel2.Values.Text = "NOTE:   The diagnostic AP uses an IP address of 10.0.0.100 and connects to your Windows PC";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(152, 206);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(120, 31);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Values.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // ctrlGrid
            // 
            this.ctrlGrid.BackColor = System.Drawing.Color.Transparent;
            this.ctrlGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlGrid.Callback_CellClick = null;
            this.ctrlGrid.Callback_CellContentClick = null;
            this.ctrlGrid.Callback_CellFormatting = null;
            this.ctrlGrid.Callback_CellMouseUp = null;
            this.ctrlGrid.Callback_CellValueChanged = null;
            this.ctrlGrid.Callback_ColumnHeaderMouseClick = null;
            this.ctrlGrid.Callback_ColumnSortModeChanged = null;
            this.ctrlGrid.Callback_RowHeaderMouseClick = null;
            this.ctrlGrid.DataSet_Eagle = null;
            this.ctrlGrid.DataSet_EaglePlayback = null;
            this.ctrlGrid.DataSet_Gauge = null;
            this.ctrlGrid.DataSet_GaugePlayback = null;
            this.ctrlGrid.DataSet_Survey = null;
            this.ctrlGrid.DataSet_SurveyPlayback = null;
            this.ctrlGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlGrid.Location = new System.Drawing.Point(27, 25);
            this.ctrlGrid.Margin = new System.Windows.Forms.Padding(5);
            this.ctrlGrid.Name = "ctrlGrid";
            this.ctrlGrid.OurGridType = GridNAN.TypesOfNANGrids.NetStress;
            this.ctrlGrid.Size = new System.Drawing.Size(735, 65);
            this.ctrlGrid.TabIndex = 6;
            this.ctrlGrid.WhichRowWasSelected = -1;
            // 
            // frmSelectLocalInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 334);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectLocalInterface";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connect To Diagnostic AP";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.Load += new System.EventHandler(this.frmSelectLocalInterface_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ControlsNAN.CustomPanel customPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnConnect;
        private GridNAN.NetStressGridCtrl ctrlGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private System.Windows.Forms.Label lblPleaseWait;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDemoMode;
        private System.Windows.Forms.ProgressBar progLogin;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
    }
}
