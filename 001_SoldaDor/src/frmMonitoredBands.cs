using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;

namespace SoldaDor
{
    /// <summary>
    /// Edits the monitored bands (DataGlobals.MonitoredBands: enabled, start and end MHz, name) and
    /// their alert threshold in dBm. OK writes the rows and the threshold back; Cancel keeps them.
    /// The threshold is also what new profiles take (ScanProfile, MasterElem) and what
    /// ProfileSettings sets when a profile is applied.
    /// </summary>
    public class frmMonitoredBands : KryptonForm
    {
        private static int s_iAlertThresholdForMonitoredBands_dBm = (int)Helpers.SignalStrength_RawToDbm_IW1800(DataGlobals.AlertThresholdForMonitoredBands);
        public static int AlertThresholdForMonitoredBands_dBm
        {
            get { return s_iAlertThresholdForMonitoredBands_dBm; }
            set { s_iAlertThresholdForMonitoredBands_dBm = value; }
        }

        private DataGridView gridBands;
        private NumericUpDown numAlertThreshold;
        private KryptonLabel lblAlertThreshold;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        public frmMonitoredBands()
        {
            InitializeComponent();

            numAlertThreshold.Value = Math.Max(numAlertThreshold.Minimum, Math.Min(numAlertThreshold.Maximum, AlertThresholdForMonitoredBands_dBm));
            foreach (CalvaTro.Charts.MonitoredBand oBand in DataGlobals.MonitoredBands)
            {
                gridBands.Rows.Add(oBand.IsEnabled, oBand.StartFrequency, oBand.EndFrequency, oBand.FriendlyName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridBands.Rows.Count && i < DataGlobals.MonitoredBands.Length; i++)
            {
                DataGridViewRow oRow = gridBands.Rows[i];
                float fStartFrequency = 0f;
                float fEndFrequency = 0f;
                float.TryParse(Convert.ToString(oRow.Cells[1].Value), out fStartFrequency);
                float.TryParse(Convert.ToString(oRow.Cells[2].Value), out fEndFrequency);

                DataGlobals.MonitoredBands[i].IsEnabled = Convert.ToBoolean(oRow.Cells[0].Value);
                DataGlobals.MonitoredBands[i].StartFrequency = fStartFrequency;
                DataGlobals.MonitoredBands[i].EndFrequency = fEndFrequency;
                DataGlobals.MonitoredBands[i].FriendlyName = Convert.ToString(oRow.Cells[3].Value);
            }
            AlertThresholdForMonitoredBands_dBm = (int)numAlertThreshold.Value;
            DataGlobals.AlertThresholdForMonitoredBands = Helpers.SignalStrength_DbmToRaw_IW1800(AlertThresholdForMonitoredBands_dBm);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.gridBands = new DataGridView();
            this.numAlertThreshold = new NumericUpDown();
            this.lblAlertThreshold = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // gridBands
            // 
            this.gridBands.AllowUserToAddRows = false;
            this.gridBands.AllowUserToDeleteRows = false;
            this.gridBands.Columns.Add(new DataGridViewCheckBoxColumn() { HeaderText = "Enabled", Width = 60 });
            this.gridBands.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = "Start (MHz)", Width = 90 });
            this.gridBands.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = "End (MHz)", Width = 90 });
            this.gridBands.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = "Name", Width = 140 });
            this.gridBands.Location = new Point(12, 12);
            this.gridBands.Name = "gridBands";
            this.gridBands.Size = new Size(430, 300);
            this.gridBands.TabIndex = 0;
            // 
            // lblAlertThreshold
            // 
            this.lblAlertThreshold.Location = new Point(12, 324);
            this.lblAlertThreshold.Name = "lblAlertThreshold";
            this.lblAlertThreshold.TabIndex = 1;
            this.lblAlertThreshold.Values.Text = "Alert Threshold (dBm):";
            // 
            // numAlertThreshold
            // 
            this.numAlertThreshold.Location = new Point(160, 322);
            this.numAlertThreshold.Maximum = 0;
            this.numAlertThreshold.Minimum = Helpers.IW1800_FLOOR_DBM;
            this.numAlertThreshold.Name = "numAlertThreshold";
            this.numAlertThreshold.Size = new Size(70, 20);
            this.numAlertThreshold.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(276, 356);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(362, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // frmMonitoredBands
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(454, 393);
            this.Controls.Add(this.gridBands);
            this.Controls.Add(this.lblAlertThreshold);
            this.Controls.Add(this.numAlertThreshold);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMonitoredBands";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Monitored Bands";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
