using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;

namespace SoldaDor
{
    /// <summary>
    /// Edits the monitored frequencies (DataGlobals.MonitoredFrequencies: enabled, MHz, name) and
    /// their alert threshold in dBm. OK writes the rows and the threshold back; Cancel keeps them.
    /// The threshold is also what new profiles take (ScanProfile, MasterElem) and what
    /// ProfileSettings sets when a profile is applied.
    /// </summary>
    public class frmMonitoredFrequencies : KryptonForm
    {
        private static int s_iAlertThresholdForMonitoredFrequencies_dBm = (int)Helpers.SignalStrength_RawToDbm_IW1800(DataGlobals.AlertThresholdForMonitoredFrequencies);
        public static int AlertThresholdForMonitoredFrequencies_dBm
        {
            get { return s_iAlertThresholdForMonitoredFrequencies_dBm; }
            set { s_iAlertThresholdForMonitoredFrequencies_dBm = value; }
        }

        private DataGridView gridFrequencies;
        private NumericUpDown numAlertThreshold;
        private KryptonLabel lblAlertThreshold;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        public frmMonitoredFrequencies()
        {
            InitializeComponent();

            numAlertThreshold.Value = Math.Max(numAlertThreshold.Minimum, Math.Min(numAlertThreshold.Maximum, AlertThresholdForMonitoredFrequencies_dBm));
            foreach (CalvaTro.Charts.MonitoredFrequency oFreq in DataGlobals.MonitoredFrequencies)
            {
                gridFrequencies.Rows.Add(oFreq.IsEnabled, oFreq.Frequency, oFreq.FriendlyName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridFrequencies.Rows.Count && i < DataGlobals.MonitoredFrequencies.Length; i++)
            {
                DataGridViewRow oRow = gridFrequencies.Rows[i];
                float fFrequency = 0f;
                float.TryParse(Convert.ToString(oRow.Cells[1].Value), out fFrequency);

                DataGlobals.MonitoredFrequencies[i].IsEnabled = Convert.ToBoolean(oRow.Cells[0].Value);
                DataGlobals.MonitoredFrequencies[i].Frequency = fFrequency;
                DataGlobals.MonitoredFrequencies[i].FriendlyName = Convert.ToString(oRow.Cells[2].Value);
            }
            AlertThresholdForMonitoredFrequencies_dBm = (int)numAlertThreshold.Value;
            DataGlobals.AlertThresholdForMonitoredFrequencies = Helpers.SignalStrength_DbmToRaw_IW1800(AlertThresholdForMonitoredFrequencies_dBm);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.gridFrequencies = new DataGridView();
            this.numAlertThreshold = new NumericUpDown();
            this.lblAlertThreshold = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // gridFrequencies
            // 
            this.gridFrequencies.AllowUserToAddRows = false;
            this.gridFrequencies.AllowUserToDeleteRows = false;
            this.gridFrequencies.Columns.Add(new DataGridViewCheckBoxColumn() { HeaderText = "Enabled", Width = 60 });
            this.gridFrequencies.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = "Frequency (MHz)", Width = 120 });
            this.gridFrequencies.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = "Name", Width = 200 });
            this.gridFrequencies.Location = new Point(12, 12);
            this.gridFrequencies.Name = "gridFrequencies";
            this.gridFrequencies.Size = new Size(430, 300);
            this.gridFrequencies.TabIndex = 0;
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
            // frmMonitoredFrequencies
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(454, 393);
            this.Controls.Add(this.gridFrequencies);
            this.Controls.Add(this.lblAlertThreshold);
            this.Controls.Add(this.numAlertThreshold);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMonitoredFrequencies";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Monitored Frequencies";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
