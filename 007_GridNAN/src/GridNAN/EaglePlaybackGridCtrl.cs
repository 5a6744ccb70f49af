/*
 * Shows playback scan statistics in the grid, one row per channel. UpdateDataView skips calls made
 * within a second of the time stored in the view's Tag. On the first call it also keeps a static
 * deep copy of the scan results. It then hands off to ReFillView_I, which saves each row's
 * selection, clears the table, rebuilds every row from the ScanResults and restores the selection
 * by row position. The elapsed time is static, so all instances show the same value. Exceptions
 * are swallowed, so a failure partway through leaves the grid partly filled.
 */
using System;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using CalvaTro;
using CalvaTro.Charts;

namespace GridNAN
{
	public partial class EaglePlaybackGridCtrl : EagleGridCtrl
	{
		#region Protected / Private Member(s)
		// Our list of available channels
		private static int[] s_aiAvailabelChannels_5x =  { 36, 40, 44, 48, 52, 56, 60, 64, 100, 104, 108, 112, 116, 120, 124, 128, 132, 136, 140 };
		/// <summary>
		/// It is set only in UpdateDataView, to a deep copy of the first ScanResults seen while it
		/// is null, and nothing in this class resets it.
		/// </summary>
		private static ScanResults m_oScanResults_CurrentGlacialList = null;
		private static int m_iElapsedTimeInSecs = 0;
		#endregion



		#region Constructor(s)
		public EaglePlaybackGridCtrl() : base()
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
			ConstructorHelper_I(TypesOfNANGrids.Eagle_Playback);
		}
		#endregion



		#region Our Eagle PlaybackGridCtrl-Specific Properties
		/// <summary>
		/// Being static, one value is shared by every instance and shows on every row at the next
		/// refill; for example, 42 is shown as "42 secs".
		/// </summary>
		public static int ElapsedTimeInSecs
		{
			get { return m_iElapsedTimeInSecs; }
			set { m_iElapsedTimeInSecs = value; }
		}
		#endregion



		#region Our Eagle PlaybackGridCtrl-Specific Methods
		/// <summary>
		/// The argument is a row index, not a channel number. In 5 GHz mode row 2 shows channel 44.
		/// An index out of range leaves the current selection unchanged.
		/// </summary>
		public void SetSelectedChannel(int iWhichChannel)
		{
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			DataTable g_crLocal_DataTable = this.OurDataTable;

			if ((iWhichChannel >= 0) && (iWhichChannel < g_crLocal_DataView.Rows.Count))
			{
				foreach (DataGridViewRow row in g_crLocal_DataView.Rows)
				{
					row.Selected = false;
				}

				g_crLocal_DataView.Rows[iWhichChannel].Selected = true;
				g_crLocal_DataView.Refresh();
			}
		}

		protected void ReFillView_I(ScanResults sr)
		{
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			DataTable g_crLocal_DataTable = this.OurDataTable;
			
			// ---- 1) Save the "Selected" state on a devices by devices basis
			bool[] g_bStates_Selected = new bool[IsmBand.COUNT_WIFICHANNELS_24X_5X];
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


			// ---- 3) Now, refill in data
			try
			{
				for (int iChannel = 0; iChannel < sr.NumberOfChannels; ++iChannel)
				{
					// Fill in our Channel details
					String g_sChannel = "";
					String g_sCurrent = "";
					String g_sAverage = "";
					String g_sHigh = "";
					String g_sLow = "";
					String g_sStdDev = "";
					String g_sElapsedTime = "";

					// With more than 14 channels the labels come from the 5 GHz table; otherwise
					// they are numbered from 1. For example, iChannel 3 is shown as "48" when
					// there are 19 channels and as "4" when there are 11.
					if(sr.NumberOfChannels > 14)
					{
						g_sChannel = s_aiAvailabelChannels_5x[iChannel].ToString();
					}
					else
					{
						g_sChannel = (iChannel + 1).ToString();
					} 

					g_sCurrent = sr.Current(iChannel).ToString() + "%";
					g_sAverage = sr.Average(iChannel).ToString() + "%";
					g_sHigh = sr.Highest(iChannel).ToString() + "%";
					g_sLow = sr.Lowest(iChannel).ToString() + "%";

					double g_dStdDev = sr.StandardDeviation(iChannel);
					// With the custom format "###.##", 3.14159 becomes "3.14" and 12.5 becomes
					// "12.5". A value that rounds to zero gives an empty string, which the next
					// check turns into "0.00".
					g_sStdDev = String.Format("{0:###.##}", g_dStdDev);

					if (g_sStdDev.Length < 1)
					{
						g_sStdDev = "0.00";
					}

					g_sElapsedTime = ElapsedTimeInSecs.ToString() + " secs";

					// Add a new row
					g_crLocal_DataTable.Rows.Add(
						g_sChannel, g_sCurrent, g_sAverage, g_sHigh, g_sLow, g_sStdDev, g_sElapsedTime);

					// Reset Selected value for this row
					g_crLocal_DataView.Rows[iChannel].Selected = g_bStates_Selected[iChannel];
				}
				g_crLocal_DataView.Refresh();
			}
			catch (Exception)
			{
			}
		}
		public void UpdateDataView(ScanResults sr)
		{
			if(this.IsDisposed == true)
			{
				return;
			}

			// Our main view
			KryptonDataGridView g_crLocal_DataView = this.OurDataView;
			// Our main table
			DataTable g_crLocal_DataTable = this.OurDataTable;

			// When Tag is set it must hold a DateTime; the cast sits outside any try block. For
			// example, a call 0.4 seconds after the stored time returns without redrawing.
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

			try
			{
				if (m_oScanResults_CurrentGlacialList == null)
				{	
					m_oScanResults_CurrentGlacialList = new ScanResults();
					m_oScanResults_CurrentGlacialList = (ScanResults)(ScanResults.DeepCopy<ScanResults>(sr));
				}
			}
			catch (Exception)
			{
			}

			// ------------------------------------------------------------------
			// ------------------------------------------------------------------
			// ------------------------------------------------------------------

			// Now, update our grid with new information
			try
			{
				// The refill runs even when the snapshot step above failed, because that failure
				// was caught.
				this.ReFillView_I(sr);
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
