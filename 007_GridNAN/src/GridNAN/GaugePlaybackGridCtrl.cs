using System;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using CalvaTro;

namespace GridNAN
{
	public partial class GaugePlaybackGridCtrl : GaugeGridCtrl
	{
		#region Protected / Private Member(s)
		/// <summary>
		/// Static and shared by all gauge playback grids. It is separate from
		/// EaglePlaybackGridCtrl's counter of the same name.
		/// </summary>
		private static int m_iElapsedTimeInSecs = 0;
		#endregion



		#region Constructor(s)
		public GaugePlaybackGridCtrl()
		{
			InitializeComponent();
			CustomInitialization_I();

			// Our main view
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			// Our main table
			DataTable g_crLocal_DataTable = this.OurDataTable;
		}
		protected override void CustomInitialization_I()
		{
			ConstructorHelper_I(TypesOfNANGrids.Gauge_Playback);
		}
		#endregion



		#region Our Gauge PlaybackGridCtrl-Specific Properties
		public static int ElapsedTimeInSecs
		{
			get { return m_iElapsedTimeInSecs; }
			set { m_iElapsedTimeInSecs = value; }
		}
		#endregion



		#region Our Gauge PlaybackGridCtrl-Specific Methods
		/// <summary>
		/// Selects only row iWhichAdapter. An index outside 0 to Rows.Count - 1 leaves the current
		/// selection as it is.
		/// </summary>
		public void SetSelectedAdapter(int iWhichAdapter)
		{
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			DataTable g_crLocal_DataTable = this.OurDataTable;

			if ((iWhichAdapter >= 0) && (iWhichAdapter < g_crLocal_DataView.Rows.Count))
			{
				foreach (DataGridViewRow row in g_crLocal_DataView.Rows)
				{
					row.Selected = false;
				}

				g_crLocal_DataView.Rows[iWhichAdapter].Selected = true;
				g_crLocal_DataView.Refresh();
			}
		}

		/// <summary>
		/// Rebuilds iNumberOfDevices rows. Only Device gets a value, counting from 1; every other
		/// column is written empty.
		/// </summary>
		protected void ReFillView_I(int iNumberOfDevices, int iHistoryTrackerPosition)
		{
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			DataTable g_crLocal_DataTable = this.OurDataTable;
			
			// ---- 1) Save the "Selected" state on a devices by devices basis
			bool[] g_bStates_Selected = new bool[DataGlobals.MAX_WIFIGAUGE_DEVICES];
			// Selection is saved by row position, for at most DataGlobals.MAX_WIFIGAUGE_DEVICES
			// rows, and restored by position once the table is rebuilt.
			foreach (DataGridViewRow g_cr_row in g_crLocal_DataView.Rows)
			{
				g_bStates_Selected[g_cr_row.Index] = g_cr_row.Selected;
			}

			// ---- 2) Now, clear our DataView/DataTable entries
			try
			{
				// Now, clean up both our DataView and DataTable
				g_crLocal_DataView.ClearSelection();
				this.ClearTable();
				g_crLocal_DataView.Invalidate();
			}
			catch (Exception)
			{
			}

			try
			{
				for (int iCt = 0; iCt < iNumberOfDevices; ++iCt)
				{
					// Each row has its own try, so a failure on one device skips that row and the
					// loop goes on to the next.
					try
					{
						// Fill in our channel details
						String g_sDevice = "";
						String g_sName = "";

						String g_sChannel = "";
						String g_sSSID = "";

						String g_sRSSI = "";
						String g_sCurrent = "";
						String g_sAverage = "";
						String g_sHigh = "";
						String g_sLow = "";
						String g_sStdDev = "";
						String g_sElapsedTime = "";

						// Fill these
						g_sDevice = (iCt + 1).ToString();
						g_sName = "";
						g_sChannel = "";
						g_sSSID = "";
						g_sRSSI = "";
						g_sCurrent = "";
						g_sAverage = "";
						g_sHigh = "";
						g_sLow = "";
						g_sStdDev = "";
						g_sElapsedTime = "";

						// Add a new row
						g_crLocal_DataTable.Rows.Add(
							g_sDevice, g_sName, g_sChannel, g_sSSID, g_sRSSI, g_sCurrent, 
							g_sAverage, g_sHigh, g_sLow, g_sStdDev, g_sElapsedTime);

						// Reset Selected value for this row
						g_crLocal_DataView.Rows[iCt].Selected = g_bStates_Selected[iCt];
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Called by clients to update the dataview of this control.
		/// </summary>
		public void UpdateDataView(int iNumberOfDevices, int iHistoryTrackerPosition)
		{
			if(this.IsDisposed == true)
			{
				return;
			}

			// Our main view
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			// Our main table
			DataTable g_crLocal_DataTable = this.OurDataTable;

			// A non-null Tag must hold a DateTime or the cast throws. Calls within one second of
			// that time are dropped, not queued.
			if (g_crLocal_DataView.Tag != null)
			{
				DateTime crLastTimeViewWasUpdated = new DateTime();
				DateTime crNow = new DateTime();

				// The Tag contains what time the grid was last updated ...
				crLastTimeViewWasUpdated = (DateTime)g_crLocal_DataView.Tag;
				crNow = DateTime.Now;
				TimeSpan crTimeSince = crNow.Subtract(crLastTimeViewWasUpdated);

				// ... and don't update it unless at least one second has passed
				if (crTimeSince.TotalSeconds < 1)
				{
					return;
				}
			}				 

			// ------------------------------------------------------------------
			// ------------------------------------------------------------------
			// ------------------------------------------------------------------

			// Now, update our grid with new information
			try
			{
				this.ReFillView_I(iNumberOfDevices, iHistoryTrackerPosition);
				g_crLocal_DataView.Invalidate();
				g_crLocal_DataView.Refresh();
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
}
