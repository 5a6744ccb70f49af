/*
 * A read-only grid that lists statistics columns such as Current, Average, High, Low and Std Dev
 * for each channel. The constructor runs the designer setup and then the overridable
 * CustomInitialization_I, which passes Eagle_Main to ConstructorHelper_I. Only after that does it
 * look up columns by header name to turn off sorting and hide row headers, so those named columns
 * must exist by the time these lines run.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using CalvaTro.Charts;

namespace GridNAN
{
	public partial class EagleGridCtrl : CommonGrid
	{
		#region Constructor(s)
		public EagleGridCtrl()
		{
			InitializeComponent();
			CustomInitialization_I();

			// Our main view
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			// Our main table
			DataTable g_crLocal_DataTable = this.OurDataTable;

			// =============================================================
			// == SETUP HETERO SORTING ON THIS GRID
			// =============================================================
			g_crLocal_DataView.Columns["Channel"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["Current"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["Average"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["High"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["Low"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["Std Dev"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["Elapsed Time"].SortMode = DataGridViewColumnSortMode.NotSortable;

			// =============================================================
			// == Hide Row Headers and Make Grid ReadOnly
			// =============================================================
			g_crLocal_DataView.RowHeadersVisible = false;
			g_crLocal_DataView.ReadOnly = true;
		}
		/// <summary>
		/// Because the base constructor calls this virtual method, a derived class's override runs
		/// during base construction, before the derived constructor body. In EaglePlaybackGridCtrl
		/// this means ConstructorHelper_I gets Eagle_Playback here and again from the derived
		/// constructor.
		/// </summary>
		protected virtual void CustomInitialization_I()
		{
			ConstructorHelper_I(TypesOfNANGrids.Eagle_Main);
		}
		#endregion


		#region Our GridEagleCtrl-Specific Methods

		#endregion
	}
}
