using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WifiNAN
{
    /// <summary>
    /// Lets the user pick one of several Wi-Fi adapters. Prepare fills the list, ShowDialog asks,
    /// GetResult hands back the adapter chosen (false when the dialog was cancelled).
    /// </summary>
    public class frmSelectAdapter : Form
    {
        private ArrayList m_aoInterfaces = null;
        private NativeWrapper.WlanInterface m_oSelected = null;
        private Label lblPrompt;
        private ListBox lstAdapters;
        private Button btnOK;
        private Button btnCancel;

        public frmSelectAdapter()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.lstAdapters = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new Point(12, 12);
            this.lblPrompt.Size = new Size(440, 20);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Text = "Select the Wi-Fi adapter to scan with:";
            // 
            // lstAdapters
            // 
            this.lstAdapters.Location = new Point(12, 36);
            this.lstAdapters.Size = new Size(440, 120);
            this.lstAdapters.Name = "lstAdapters";
            this.lstAdapters.DoubleClick += new EventHandler(this.lstAdapters_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(270, 166);
            this.btnOK.Size = new Size(88, 28);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(364, 166);
            this.btnCancel.Size = new Size(88, 28);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            // 
            // frmSelectAdapter
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(464, 206);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lstAdapters);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmSelectAdapter";
            this.Text = "Select Wi-Fi Adapter";
            this.FormClosed += new FormClosedEventHandler(this.frmSelectAdapter_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// aoInterfaces holds NativeWrapper.WlanInterface objects; the first one starts selected.
        /// </summary>
        public void Prepare(ArrayList aoInterfaces)
        {
            m_aoInterfaces = aoInterfaces;
            m_oSelected = null;
            lstAdapters.Items.Clear();
            foreach (NativeWrapper.WlanInterface oInterface in aoInterfaces)
            {
                lstAdapters.Items.Add(oInterface.InterfaceDescription + "  (" + oInterface.InterfaceName + ")");
            }
            if (lstAdapters.Items.Count > 0)
            {
                lstAdapters.SelectedIndex = 0;
            }
        }

        public bool GetResult(ref NativeWrapper.WlanInterface oInterface)
        {
            if (m_oSelected == null)
            {
                return false;
            }
            oInterface = m_oSelected;
            return true;
        }

        private void lstAdapters_DoubleClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void frmSelectAdapter_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_oSelected = null;
            if (this.DialogResult == DialogResult.OK && m_aoInterfaces != null && lstAdapters.SelectedIndex >= 0)
            {
                m_oSelected = (NativeWrapper.WlanInterface)m_aoInterfaces[lstAdapters.SelectedIndex];
            }
        }
    }
}
