using System;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

namespace MyEncryption {
	/// <summary>
	/// Registration code entry, opened by the registration prompts once they have put the serial
	/// number (MAC address) and the list of serial numbers into Authorizor. Register checks the
	/// code with Authorizor.AuthorizeSerialNumber_AES and sets Authorizor.Value to Success when
	/// it matches; Cancel leaves Value as it was.
	/// </summary>
	public class frmRegister : KryptonForm {

		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.TextBox txtRegistrationCode;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnCancel;

		public frmRegister() {
			InitializeComponent();
		} // frmRegister constructor.

		private void btnRegister_Click(object sender, System.EventArgs e) {

			string strComputedRegistrationCodeWithHyphens = "";
			bool bAuthorized = false;
			try {
				bAuthorized = Authorizor.AuthorizeSerialNumber_AES(txtRegistrationCode.Text, ref strComputedRegistrationCodeWithHyphens);
			} // try
			catch (Exception) {
				// No code can be computed (no pass phrase, no serial number): not authorized.
				bAuthorized = false;
			} // catch

			if (bAuthorized) {
				Authorizor.Value = AuthorizationResult.Success;
				DialogResult = DialogResult.OK;
				Close();
				return;
			} // if

			Authorizor.Value = AuthorizationResult.Failed;
			KryptonMessageBox.Show("This Registration Code is not valid for this computer.", "Invalid Registration Code", MessageBoxButtons.OK, MessageBoxIcon.Error);

		} // btnRegister_Click event.

		private void InitializeComponent() {
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtRegistrationCode = new System.Windows.Forms.TextBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// lblPrompt
			//
			this.lblPrompt.Location = new System.Drawing.Point(12, 12);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(330, 20);
			this.lblPrompt.Text = "Registration Code (XXXX-XXXX-XXXX-XXXX-XXXX):";
			//
			// txtRegistrationCode
			//
			this.txtRegistrationCode.Location = new System.Drawing.Point(12, 36);
			this.txtRegistrationCode.Name = "txtRegistrationCode";
			this.txtRegistrationCode.Size = new System.Drawing.Size(330, 20);
			this.txtRegistrationCode.TabIndex = 0;
			//
			// btnRegister
			//
			this.btnRegister.Location = new System.Drawing.Point(166, 68);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(85, 26);
			this.btnRegister.TabIndex = 1;
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(257, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 26);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			//
			// frmRegister
			//
			this.AcceptButton = this.btnRegister;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(354, 106);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.txtRegistrationCode);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Enter Registration Code";
			this.ResumeLayout(false);
			this.PerformLayout();
		} // InitializeComponent method.

	} // frmRegister class.

} // namespace MyEncryption
