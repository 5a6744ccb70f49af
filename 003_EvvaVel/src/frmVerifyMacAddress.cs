namespace EvvaVel
{
    using ComponentFactory.Krypton.Toolkit;
    using ControlsNAN;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmVerifyMacAddress : KryptonForm
    {
        private string m_strSerialNumber;
        private IContainer components;
        private PictureBox pictureBox1;
        private Label label4;
        private Label label1;
        private CustomPanel customPanel1;
        private Button btnOK;
        private Label label2;
        private Label lblSerialNumber;
        private Label label5;
        private PictureBox pictureBox2;

        public frmVerifyMacAddress(string strSerialNumber)
        {
            this.m_strSerialNumber = strSerialNumber;
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.Hide();
            base.Close();
        }

        private void frmVerifyMacAddress_Load(object sender, EventArgs e)
        {
            this.lblSerialNumber.Text = this.m_strSerialNumber;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmVerifyMacAddress));
            this.label4 = new Label();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.customPanel1 = new CustomPanel();
            this.btnOK = new Button();
            this.label2 = new Label();
            this.lblSerialNumber = new Label();
            this.label5 = new Label();
            this.pictureBox2 = new PictureBox();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.customPanel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            base.SuspendLayout();
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(150, 0x6d);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xb5, 0x10);
            this.label4.TabIndex = 0x2c;
            this.label4.Text = "The application will now exit...";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(150, 0x22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xba, 0x10);
            this.label1.TabIndex = 0x29;
            this.label1.Text = "Could not verify serial number:";
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = (Image) manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x17, 0x17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x6f, 0x71);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            this.customPanel1.BackColor = Color.Gainsboro;
            this.customPanel1.Controls.Add(this.btnOK);
            this.customPanel1.Controls.Add(this.label2);
            this.customPanel1.Controls.Add(this.lblSerialNumber);
            this.customPanel1.Controls.Add(this.label5);
            this.customPanel1.Controls.Add(this.pictureBox2);
            this.customPanel1.Curvature = 40;
            this.customPanel1.Dock = DockStyle.Fill;
            this.customPanel1.Location = new Point(10, 10);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Padding = new Padding(10);
            this.customPanel1.Size = new Size(390, 0xcc);
            this.customPanel1.TabIndex = 0;
            this.btnOK.Location = new Point(0x9e, 0x9c);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 0x30;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0xa3, 0x6c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xb5, 0x10);
            this.label2.TabIndex = 0x2f;
            this.label2.Text = "The application will now exit...";
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSerialNumber.Location = new Point(0xc4, 0x3e);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new Size(0x70, 0x10);
            this.lblSerialNumber.TabIndex = 0x2e;
            this.lblSerialNumber.Text = "00-00-00-00-00-00";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(0xa3, 0x21);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xba, 0x10);
            this.label5.TabIndex = 0x2d;
            this.label5.Text = "Could not verify serial number:";
            this.pictureBox2.Image = (Image) manager.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(13, 0x17);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x6f, 0x71);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            base.BackColor = Color.DarkGray;
            base.ClientSize = new Size(410, 0xe0);
            base.Controls.Add(this.customPanel1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmVerifyMacAddress";
            base.Padding = new Padding(10);
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Error :: Could Not Verify Serial Number";
            base.TopMost = true;
            base.Load += new EventHandler(this.frmVerifyMacAddress_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            base.ResumeLayout(false);
        }
    }
}
