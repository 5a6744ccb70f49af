using System.Data;
using System.Windows.Forms;
using System.Drawing;

using CalvaTro;

using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;

namespace GridNAN
{
    /// <summary>
    /// Grid ranking channels by relative quality. Its column set comes from ConstructorHelper_I
    /// with the BestChannel grid type.
    /// </summary>
    public class BestChannelGridCtrl : CommonGrid
    {

        #region === CONSTRUCTORS ====================================================================================
        public BestChannelGridCtrl()
        {
            InitializeComponent();
            // The columns looked up by name below must exist once this returns. An unknown name
            // makes the indexer return null, and setting SortMode on it throws.
            CustomInitialization_I();
            // NOTE: make the Channel and Relative Best Units columns NOT sortable...
            // When new data is put into the table for long time signal review,
            // sometimes the table get messed up because it has been sorted.
            KryptonDataGridView x = (KryptonDataGridView)OurDataView;
            DataTable dt = OurDataTable;
            
            x.Columns["Channel"].SortMode                   = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            x.Columns["Relative Best Units"].SortMode       = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            x.RowHeadersVisible = false;
        } // end of ctor
        /// <summary>
        /// Called from the constructor, so a subclass override runs before that subclass's own
        /// constructor body.
        /// </summary>
        protected virtual void CustomInitialization_I()
        {
            ConstructorHelper_I(TypesOfNANGrids.BestChannel);
            return;
        } // end of function
        #endregion

        #region === DISPOSE ========================================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        
        #region - #region InitializeComponent ----------
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        } // end of function
        #endregion


    } // end of class
} // end of NameSpace
