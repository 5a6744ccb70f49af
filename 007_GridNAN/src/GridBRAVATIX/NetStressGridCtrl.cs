/*
 * Configures a CommonGrid as the NetStress grid. The constructor builds the designer container,
 * passes TypesOfNANGrids.NetStress to ConstructorHelper_I, then turns off header-click sorting on
 * four named columns and hides the row headers.
 */
using System.Windows.Forms;
using CalvaTro;
using System.ComponentModel;

namespace GridNAN
{
    public class NetStressGridCtrl : CommonGrid
    {
        private System.ComponentModel.IContainer components;

        public NetStressGridCtrl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // Runs after InitializeComponent and before the column lookups below. Columns[name]
            // yields null for a missing name, so the SortMode assignments would throw if the named
            // columns did not exist yet.
            this.CustomInitialization_I();

            this.OurDataView.Columns["Adapter Name"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["Description"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["Physical Address (MAC)"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["IP Address"].SortMode = DataGridViewColumnSortMode.NotSortable;

            this.OurDataView.RowHeadersVisible = false;
        }
        
        //Invoked the constructor, Initilize the member datatables and Views
        protected virtual void CustomInitialization_I()
        {
            this.ConstructorHelper_I(TypesOfNANGrids.NetStress);
        }


        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base class
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
