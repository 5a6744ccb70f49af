/*
 * Shows the registration prompt and records the user's choice in the static Authorizor state,
 * which the calling code reads once the form hides. The demo and exit buttons set Authorizor.Value
 * and hide the form. The unlock button first copies this form's serial number and address list
 * into Authorizor, then opens frmRegister modally. The purchase button opens a web page in the
 * default browser.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using ComponentFactory.Krypton.Toolkit;

namespace MyEncryption {
	public class frmMain_Touchstone : KryptonForm {

		public static frmMain_Touchstone m_MainForm; // so that any child form can access/affect me, etc.
		public string m_strSerialNumber = "";
		public ArrayList m_astrListOfSerialNumbers = new ArrayList(); // Used when checking multiple mac addresses, may include the "Real" one, too.
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.Button exitbutton;
		internal System.Windows.Forms.Button buybutton;
		internal System.Windows.Forms.Button unlockbutton;
		internal System.Windows.Forms.Button unregbutton;
		internal System.Windows.Forms.PictureBox PictureBox1;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Timer Timer1;
		internal System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnAbout;

		public frmMain_Touchstone() {

			// Assigned before InitializeComponent so MainForm already returns this form while the
			// constructor runs; a later instance replaces it.
			m_MainForm = this;
			m_strSerialNumber = "";
			m_astrListOfSerialNumbers = new ArrayList();
			m_astrListOfSerialNumbers.Clear(); 
			InitializeComponent();
		} // frmMain_Touchstone constructor.

		public static System.Windows.Forms.Form MainForm {
			get {
				return(m_MainForm);
			}
		} // MainForm property.

		public string SerialNumber {
			get {
				return(m_strSerialNumber);
			}
			set {
				m_strSerialNumber = value;
			}
		} // SerialNumber property.

		public ArrayList ListOfSerialNumbers {
			get {
				return(m_astrListOfSerialNumbers);
			}
			set {
				m_astrListOfSerialNumbers = value;
			}
		} // ListOfSerialNumbers property.

		private void unregbutton_Click(object sender, System.EventArgs e) {

			// Hide leaves the form undisposed, so the caller can continue once it is hidden and
			// read this result.
			Authorizor.Value = AuthorizationResult.RunDemoMode;
			Hide();
		
		} // unreg_btn_Click event.

		private void unlockbutton_Click(object sender, System.EventArgs e) {

			// Hiding first leaves only the register dialog visible, and ShowDialog blocks until
			// that dialog closes.
			Hide();
			frmRegister frmTemp = new frmRegister();
			Authorizor.SerialNumber = m_strSerialNumber;
			// The list is passed by reference; when it is non-empty, AuthorizeSerialNumber_AES
			// checks every product name against every address in it instead of only SerialNumber.
			Authorizor.ListOfSerialNumbers = m_astrListOfSerialNumbers;
			frmTemp.ShowDialog();
		
		} // unlockbutton_Click event.

		private void buybutton_Click(object sender, System.EventArgs e) {
			string command;

			command = "http://www.software-shop.example"; 
			try	{
				// Opening a web address depends on the system's browser association; any exception
				// is reported in a warning box instead of being thrown.
				Process.Start(command);
			} // try

			catch (Exception ex) {
				KryptonMessageBox.Show(ex.Message.ToString() + "...\n\n" + 
				                       "No application is associated with the specified file for this operation (" + command + ").", "ERROR :: Internet Browser", 
				                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} // catch

		}

		private void exitbutton_Click(object sender, System.EventArgs e) {

			Authorizor.Value = AuthorizationResult.ExitApplication;
			Hide();
		
		} // exitbutton_Click event.

		protected override void Dispose(bool disposing) {

			if (disposing) {
				if (components != null) {
					components.Dispose();
				} // if
			} // if

			base.Dispose( disposing );
		} // Dispose method.

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain_Touchstone));
			this.exitbutton = new System.Windows.Forms.Button();
			this.buybutton = new System.Windows.Forms.Button();
			this.unlockbutton = new System.Windows.Forms.Button();
			this.unregbutton = new System.Windows.Forms.Button();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnAbout = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// exitbutton
			// 
			this.exitbutton.BackColor = System.Drawing.Color.Transparent;
			this.exitbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.exitbutton.ForeColor = System.Drawing.Color.Black;
			this.exitbutton.Image = ((System.Drawing.Image)(resources.GetObject("exitbutton.Image")));
			this.exitbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.exitbutton.Location = new System.Drawing.Point(571, 205);
			this.exitbutton.Name = "exitbutton";
			this.exitbutton.Size = new System.Drawing.Size(60, 56);
			this.exitbutton.TabIndex = 20;
			this.exitbutton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.exitbutton.UseVisualStyleBackColor = false;
			this.exitbutton.Click += new System.EventHandler(this.exitbutton_Click);
			// 
			// buybutton
			// 
			this.buybutton.BackColor = System.Drawing.Color.Transparent;
			this.buybutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buybutton.ForeColor = System.Drawing.Color.Black;
			this.buybutton.Image = ((System.Drawing.Image)(resources.GetObject("buybutton.Image")));
			this.buybutton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buybutton.Location = new System.Drawing.Point(371, 205);
			this.buybutton.Name = "buybutton";
			this.buybutton.Size = new System.Drawing.Size(184, 56);
			this.buybutton.TabIndex = 19;
			this.buybutton.Text = "Purchase Product";
			this.buybutton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buybutton.UseVisualStyleBackColor = false;
			this.buybutton.Click += new System.EventHandler(this.buybutton_Click);
			// 
			// unlockbutton
			// 
			this.unlockbutton.BackColor = System.Drawing.Color.Transparent;
			this.unlockbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.unlockbutton.ForeColor = System.Drawing.Color.Black;
			this.unlockbutton.Image = ((System.Drawing.Image)(resources.GetObject("unlockbutton.Image")));
			this.unlockbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.unlockbutton.Location = new System.Drawing.Point(179, 205);
			this.unlockbutton.Name = "unlockbutton";
			this.unlockbutton.Size = new System.Drawing.Size(184, 56);
			this.unlockbutton.TabIndex = 18;
			this.unlockbutton.Text = "Enter Registration Code";
			this.unlockbutton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.unlockbutton.UseVisualStyleBackColor = false;
			this.unlockbutton.Click += new System.EventHandler(this.unlockbutton_Click);
			// 
			// unregbutton
			// 
			this.unregbutton.BackColor = System.Drawing.Color.Transparent;
			this.unregbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.unregbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.unregbutton.ForeColor = System.Drawing.Color.Black;
			this.unregbutton.Image = ((System.Drawing.Image)(resources.GetObject("unregbutton.Image")));
			this.unregbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.unregbutton.Location = new System.Drawing.Point(3, 205);
			this.unregbutton.Name = "unregbutton";
			this.unregbutton.Size = new System.Drawing.Size(168, 56);
			this.unregbutton.TabIndex = 17;
			this.unregbutton.Text = "Run in \'Demo\' Mode";
			this.unregbutton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.unregbutton.UseVisualStyleBackColor = false;
			this.unregbutton.Click += new System.EventHandler(this.unregbutton_Click);
			// 
			// PictureBox1
			// 
			this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
			this.PictureBox1.Location = new System.Drawing.Point(3, 11);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(96, 96);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 16;
			this.PictureBox1.TabStop = false;
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			this.Label1.ForeColor = System.Drawing.Color.Black;
			this.Label1.Location = new System.Drawing.Point(117, 121);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(480, 16);
			this.Label1.TabIndex = 13;
			this.Label1.Text = "In order to use this program a Registration Code is required.";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Timer1
			// 
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 1;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(117, 142);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(480, 16);
			this.label2.TabIndex = 22;
			this.label2.Text = "Otherwise, the program can be run in \'Demo\' mode.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Garamond", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(112, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(476, 43);
			this.label3.TabIndex = 24;
			this.label3.Text = "Please Register This Program...";
			// 
			// btnAbout
			// 
			this.btnAbout.BackColor = System.Drawing.Color.Transparent;
			this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAbout.Image = ((System.Drawing.Image)(resources.GetObject("btnAbout.Image")));
			this.btnAbout.Location = new System.Drawing.Point(571, 3);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(60, 56);
			this.btnAbout.TabIndex = 23;
			this.btnAbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAbout.UseVisualStyleBackColor = false;
			this.btnAbout.Visible = false;
			// 
			// frmMain_Touchstone
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(638, 288);
			this.ControlBox = false;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.exitbutton);
			this.Controls.Add(this.buybutton);
			this.Controls.Add(this.unlockbutton);
			this.Controls.Add(this.unregbutton);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.Label1);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMain_Touchstone";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Program Registration";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		} // InitializeComponent method.

	} // frmMain_Touchstone class.

} // namespace MyEncryption.
