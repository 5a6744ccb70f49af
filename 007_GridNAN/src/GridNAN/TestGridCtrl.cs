/*
 * Hosts a Krypton data grid that fills the control, with a cell mouse-up handler that does
 * nothing.
 */
using System.Windows.Forms;

namespace GridNAN
{
    public class TestGridCtrl : UserControl
    {
        protected System.ComponentModel.IContainer components;
        protected ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;

        public TestGridCtrl()
        {
            InitializeComponent();
        }
        protected void kryptonDataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit and SuspendLayout defer the grid's initialization and layout until every
        /// property and the handler are set.
        /// </summary>
        protected void InitializeComponent()
        {
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            this.SuspendLayout();            
            this.kryptonDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kryptonDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleOrange;
            this.kryptonDataGridView1.Size = new System.Drawing.Size(150, 150);
            this.kryptonDataGridView1.TabIndex = 0;
            this.kryptonDataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kryptonDataGridView1_CellMouseUp);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonDataGridView1);
            this.Name = "TestGridCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            this.ResumeLayout(false);
        
        }
    }
}
