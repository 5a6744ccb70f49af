/*
 * A read-only grid with one row per device and columns for name, channel, SSID, RSSI and
 * statistics. It is set up the same way as the Eagle grid: designer setup, then
 * ConstructorHelper_I with Gauge_Main through the overridable hook, then column sort modes found
 * by header name. Row-header and cell clicks are overridden so that the clicked row is selected
 * first and the optional callback is invoked afterwards.
 */
using System.ComponentModel;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using CalvaTro;

namespace GridNAN
{
	public partial class GaugeGridCtrl : CommonGrid
	{
		#region Constructor(s)
		public GaugeGridCtrl()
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
			g_crLocal_DataView.Columns["Device"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["Name"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["Channel"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["SSID"].SortMode = DataGridViewColumnSortMode.NotSortable;
			g_crLocal_DataView.Columns["RSSI (dBm)"].SortMode = DataGridViewColumnSortMode.NotSortable;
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
		/// GaugePlaybackGridCtrl overrides this hook, so when that class is built the base
		/// constructor passes Gauge_Playback here.
		/// </summary>
		protected virtual void CustomInitialization_I()
		{
			ConstructorHelper_I(TypesOfNANGrids.Gauge_Main);
		}
		#endregion


		#region Our Public Methods
		public override void kryptonDataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Our main view
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			// Our main table
			DataTable g_crLocal_DataTable = this.OurDataTable;

			// A negative RowIndex does nothing at all; the row is not selected and the callback is
			// not called.
			if (e.RowIndex >= 0)
			{
				// Setting Selected here does not clear other rows, so an existing selection is
				// kept unless the view itself clears it.
				g_crLocal_DataView.Rows[e.RowIndex].Selected = true;

				if (Callback_RowHeaderMouseClick != null)
				{
					Callback_RowHeaderMouseClick(sender, e);
				}
			}
		}

		public override void kryptonDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Our main view
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			// Our main table
			DataTable g_crLocal_DataTable = this.OurDataTable;

			// Clicks on the column header row come with RowIndex -1, so they neither select a row
			// nor reach Callback_CellClick.
			if (e.RowIndex >= 0)
			{
				g_crLocal_DataView.Rows[e.RowIndex].Selected = true;

				if (Callback_CellClick != null)
				{
					Callback_CellClick(sender, e);
				}
			}
		}
		#endregion
	}
}
