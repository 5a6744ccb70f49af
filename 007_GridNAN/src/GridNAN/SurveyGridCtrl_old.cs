/*
 * A WinForms survey grid that lists BssidInfo entries as rows with a "Visible" checkbox and
 * remembers each BSSID's checked and selected state across reloads. UpdateDataView first copies
 * the current rows' checkbox and selection state into m_aoBssidInfos_SelectedOrCheckedStates, then
 * ReFillView_I clears the table, rebuilds it from the new BssidInfo list and reapplies those saved
 * states. The click handlers keep the saved list and the visible cells in step, so the next reload
 * shows what the user last set. Static helpers look up a BSSID in a given grid's rows and read its
 * selected, checked, signal or active cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;

namespace GridNAN
{
    /// <summary>
    /// Builds on CommonGrid, which supplies OurDataView, OurDataTable, ClearTable,
    /// ConstructorHelper_I and the Callback_* delegates used below.
    /// </summary>
    public class SurveyGridCtrl_old : CommonGrid
    {
        #region Variables and Constructors
        //The states of each bssid with respect to checkbox and selected status
        // this will allow us to continue to represent it's state even while the data itself is getting updated and reloaded
        protected ArrayList m_aoBssidInfos_SelectedOrCheckedStates;
        /// <summary>
        /// Gives the checkbox value for any BSSID that has no saved entry yet, and is flipped each
        /// time the column 0 header is clicked.
        /// </summary>
        protected bool m_bAllVisibleToggle;
        protected IContainer components;
        public SurveyGridCtrl_old()
        {
            // Runs first so the base grid and its named columns exist before the sort modes below
            // look them up by name.
            CustomInitialization_I();

            DataGridView ourDataView = (DataGridView)this.OurDataView;
            DataTable ourDataTable = base.OurDataTable;

            // Checkbox, derived quality, type, encryption and active columns cannot be sorted,
            // while SSID, BSSID, channel and dBm sort automatically on a header click.
            ourDataView.Columns["Visible"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ourDataView.Columns["Beacon Quality (%)"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ourDataView.Columns["Beacon Strength (mWatt x 10^6)"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ourDataView.Columns["Signal Quality"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ourDataView.Columns["Radio Type"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ourDataView.Columns["Encryption"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ourDataView.Columns["Active"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ourDataView.Columns["SSID"].SortMode = DataGridViewColumnSortMode.Automatic;
            ourDataView.Columns["BSSID (MAC)"].SortMode = DataGridViewColumnSortMode.Automatic;
            ourDataView.Columns["Channel"].SortMode = DataGridViewColumnSortMode.Automatic;
            ourDataView.Columns["Beacon Strength (dBm)"].SortMode = DataGridViewColumnSortMode.Automatic;

            m_aoBssidInfos_SelectedOrCheckedStates = new ArrayList();
            m_aoBssidInfos_SelectedOrCheckedStates.Clear();
            // Starting as true means that on the first fill every new BSSID shows up checked.
            m_bAllVisibleToggle = true;
        }
        /// <summary>
        /// Virtual so a subclass can build a different grid type; here the grid is built as the
        /// main survey grid.
        /// </summary>
        protected virtual void CustomInitialization_I()
        {
            ConstructorHelper_I(TypesOfNANGrids.Survey_Main);
        }
        #endregion

        //static definitions
        #region
        public static bool IsBssidSelected(BssidInfo binfo, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = (KryptonDataGridView)gl.OurDataView;
            DataTable ourDataTable = gl.OurDataTable;

            // Compares against the BSSID text without regard to case, so "AA:BB" matches "aa:bb";
            // a matching row that is not selected is passed over.
            foreach (DataGridViewRow r in ourDataView.Rows)
            {
                if (r.Selected)
                {
                    if (r.Cells["BSSID (MAC)"].Value.ToString().Equals(binfo.Bssid.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        public static bool IsBssidChecked(string strBssidToMatch, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = (KryptonDataGridView)gl.OurDataView;
            DataTable ourDataTable = gl.OurDataTable;

            bool bChecked = false;

            foreach (DataGridViewRow r in ourDataView.Rows)
            {
                // Tests row 0 on every pass rather than the current row, so the result is false
                // for the whole grid as soon as the first row has no BSSID value.
                if (ourDataView.Rows[0].Cells["BSSID (MAC)"].Value == null)
                    return false;

                if (r.Cells["BSSID (MAC)"].Value.ToString().Equals(strBssidToMatch.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Cell 10 is the same cell IsCurrentlyNotActive reads; a matching row holding
                    // "NO" there counts as unchecked whatever its checkbox shows.
                    if (r.Cells[10].Value.ToString().Equals("NO", StringComparison.OrdinalIgnoreCase))
                        return false;

                    // A matching row whose checkbox is false does not end the loop, so a later row
                    // with the same BSSID can still return true; with no match the result stays
                    // false.
                    if ((bool)r.Cells["Visible"].Value == true)
                        return true;
                }
            }
            return bChecked;
        }
        public static bool IsBssidChecked(BssidInfo binfo, SurveyGridCtrl gl)
        {
            return IsBssidChecked(binfo.Bssid.ToString(), gl);
        }
        
        /// <summary>
        /// Clears the SSID list but only appends to aoCheckedBssidInfos, so callers that reuse that
        /// list get entries added after its old ones; the result is always true.
        /// </summary>
        public static bool CheckedBssidInfosToSsidList(ArrayList aoBssidInfos, ref ArrayList astrCheckedSsidList, ref ArrayList aoCheckedBssidInfos, SurveyGridCtrl gl)
        {
            astrCheckedSsidList.Clear();

            foreach (BssidInfo b in aoBssidInfos)
            {
                if (IsBssidChecked(b, gl))
                {
                    string s = b.Ssid.ToString();

                    astrCheckedSsidList.Add(s);

                    BssidInfo bNew = new BssidInfo();
                    // The freshly made BssidInfo is replaced by b, so the list receives the same
                    // object held in aoBssidInfos.
                    bNew = b;
                    aoCheckedBssidInfos.Add(bNew);
                }

            }

            return true;
        }
        /// <summary>
        /// Returns the index in the view's current display order, which after a sort need not equal
        /// the row's position in OurDataTable.
        /// </summary>
        protected static int FindBssidInfoInSurveyGridCtrl(BssidInfo bssid, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = (KryptonDataGridView)gl.OurDataView;
            DataTable ourDataTable = gl.OurDataTable;

            if (ourDataTable.Rows.Count < 1)
                return -1;

            int iCount = 0;

            for (iCount = 0; iCount < ourDataView.Rows.Count; iCount++)
            {
                // A row whose BSSID cell is null ends the search with -1 at once, even if a later
                // row would match.
                if (ourDataView.Rows[iCount].Cells["BSSID (MAC)"].Value == null)
                    return -1;

                string searchString = ourDataView.Rows[iCount].Cells["BSSID (MAC)"].Value.ToString().ToString();

                if (searchString.Equals(bssid.Bssid.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    return iCount;
                }
            }
            return -1;
        }
        /// <summary>
        /// A BSSID not present in the grid, or an empty table, reads as unchecked.
        /// </summary>
        public static bool IsCurrentlyChecked(BssidInfo bssid, SurveyGridCtrl gl)
        {
            DataGridView ourDataView = (DataGridView)gl.OurDataView;
            DataTable ourDataTable = gl.OurDataTable;

            bool bChecked = false;

            if (ourDataTable.Rows.Count < 1)
                return false;

            int iRowIndex = 0;
            iRowIndex = FindBssidInfoInSurveyGridCtrl(bssid, gl);
            if (-1 == iRowIndex)
                return false;

            if ((bool)ourDataView.Rows[iRowIndex].Cells["Visible"].Value == true)
            {
                bChecked = true;
            }

            return bChecked;
        }
        public static bool IsCurrentlyNoSignal(BssidInfo bssid, SurveyGridCtrl gl)
        {
            DataGridView ourDataView = (DataGridView)gl.OurDataView;
            DataTable ourDataTable = gl.OurDataTable;

            if (ourDataTable.Rows.Count < 1)
                return false;

            int iRowIndex = 0;
            iRowIndex = FindBssidInfoInSurveyGridCtrl(bssid, gl);

            if (-1 == iRowIndex)
                return false;

            // Cell 7 is the column the refill fills with the FriendlyQuality text, so this
            // compares that text to "No Signal" without regard to case.
            if (ourDataView.Rows[iRowIndex].Cells[7].Value.ToString().Equals("No Signal", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
        public static bool IsCurrentlyNotActive(BssidInfo bssid, SurveyGridCtrl gl)
        {
            DataGridView ourDataView = (DataGridView)gl.OurDataView;
            DataTable ourDataTable = gl.OurDataTable;

            if (ourDataTable.Rows.Count < 1)
                return false;

            int iRowIndex = 0;
            iRowIndex = FindBssidInfoInSurveyGridCtrl(bssid, gl);

            if (-1 == iRowIndex)
                return false;

            // Unlike IsBssidChecked, this reads only the cell 10 value and ignores the checkbox.
            if (ourDataView.Rows[iRowIndex].Cells[10].Value.ToString().Equals("NO", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Rebuilds every row from aoBssidInfos, taking checkbox and selection from the saved state
        /// list, so it must run after that list is refreshed from the old rows, as UpdateDataView
        /// does.
        /// </summary>
        protected void ReFillView_I(ArrayList aoBssidInfos)
        {
            DataGridView ourDataView = (DataGridView)this.OurDataView;
            DataTable ourDataTable = base.OurDataTable;

            bool bFilled = false;

            string strSsid = "";
            string strBssid = "";
            int iChannel = -0;
            int iStrength_dBm = -0;
            string strStrength_mWatt = "";
            string strStrength_Qual = "";
            string strFriendlyQual = "";
            string strNetworkType = "";
            string strEncryption = "";
            string strActive = "";
            // Captured before the table is cleared so the user's scroll position can be restored
            // after the rows come back.
            int iFirstDisplayedScrollingRowIndex = ourDataView.FirstDisplayedScrollingRowIndex;

            // Failures while clearing are ignored so the refill below still runs.
            try
            {
                ourDataView.ClearSelection();
                this.ClearTable();
                ourDataView.Invalidate();
            }
            catch (Exception oe)
            {

            }
            try
            {
                foreach (BssidInfo b in aoBssidInfos)
                {
                    strSsid = "";
                    strBssid = "";
                    iChannel = 0;
                    iStrength_dBm = 0;
                    strStrength_mWatt = "";
                    strStrength_Qual = "";
                    strFriendlyQual = "";
                    strNetworkType = "";
                    strEncryption = "";
                    strActive = "";

                    // Example: saved list holds BSSID A with IsChecked "NO" and the toggle is
                    // true; a scan with A and a new B gives A unchecked and B checked.
                    if (-1 == BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, b))
                    {
                        if (m_bAllVisibleToggle)
                        {
                            bFilled = true;
                        }
                        else
                        {
                            bFilled = false;
                        }
                    }
                    else
                    {
                        bFilled = BssidInfo.IsCurrentlyChecked(m_aoBssidInfos_SelectedOrCheckedStates, b);
                    }

                    // SSIDs that Helpers.IsValidString rejects are left as an empty string in the
                    // row.
                    if (Helpers.IsValidString(b.Ssid.ToString()))
                    {
                        strSsid = b.Ssid.ToString();
                    }
                    strBssid = b.Bssid.ToString();
                    // This conversion and the dBm ones sit outside the per-row try, so a
                    // non-numeric channel or dBm throws to the outer catch and stops all remaining
                    // rows from being added.
                    iChannel = Convert.ToInt32(b.Channel.ToString());
                    // An empty dBm string leaves strength at 0 and the quality percent empty
                    // rather than converting.
                    if (b.Signal_dBm.Length > 0)
                    {
                        iStrength_dBm = Convert.ToInt32(b.Signal_dBm.ToString());
                    }
                    if (b.Signal_milliWatts.Length > 0)
                    {
                        strStrength_mWatt = b.Signal_milliWatts.ToString();
                    }
                    if (b.Signal_dBm.Length > 0)
                    {

                        int iPercent = BssidInfo.Convert_dBm_To_Percent(Convert.ToInt32(b.Signal_dBm.ToString()));
                        strStrength_Qual = iPercent.ToString();

                    }
                    if (b.FriendlyQuality.Length > 0)
                    {
                        strFriendlyQual = b.FriendlyQuality.ToString();
                    }
                    strNetworkType = b.NetworkType.ToString();
                    strEncryption = b.EncryptionStatus.ToString();
                    strActive = b.IsActive.ToString();
                    
                    try
                    {
                        // The order of these eleven values must match the table's column order; a
                        // row the table rejects is dropped and the loop goes on with the next
                        // BssidInfo.
                        ourDataTable.Rows.Add(new object[] { bFilled, strSsid, strBssid, iChannel, iStrength_dBm, strStrength_mWatt, strStrength_Qual, strFriendlyQual, strNetworkType, strEncryption, strActive});
                    }
                    catch (Exception e)
                    {
                    }

                }

                // Selection is reapplied after every row is added, so only BSSIDs saved with
                // IsSelected "YES" come back selected.
                foreach (DataGridViewRow r in ourDataView.Rows)
                {
                    string strBssid2 = r.Cells["BSSID (MAC)"].Value.ToString();
                    int iIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid2);
                    if ((-1 != iIndex) && ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsSelected.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
                    {
                        r.Selected = true;
                        // Also selects the cell in column 1 of that row.
                        ourDataView[1, r.Index].Selected = true;
                    }
                }

                // FirstDisplayedScrollingRowIndex is -1 when the grid had no visible rows, and
                // that value is not written back.
                if (iFirstDisplayedScrollingRowIndex>=0)
                    ourDataView.FirstDisplayedScrollingRowIndex = iFirstDisplayedScrollingRowIndex;
            }
            catch (Exception e)
            {
            }


        }
        /// <summary>
        /// Public entry point for new scan data; it snapshots the user's state, refills the grid
        /// and repaints.
        /// </summary>
        public void UpdateDataView(ArrayList aoBssidInfos)
        {
            if (this.IsDisposed)
                return;

            DataGridView ourDataView = (DataGridView)this.OurDataView;
            DataTable ourDataTable = base.OurDataTable;

            // When Tag holds a DateTime less than a second old the whole update is skipped, e.g. a
            // Tag set 0.4 s ago means the new data is dropped, not queued.
            if (null!=ourDataView.Tag)
            {
                double sec = DateTime.Now.Subtract((DateTime)ourDataView.Tag).TotalSeconds;
                if (sec<1) 
                {
                    return;
                } 
            }
            
            try
            {

                if (null == m_aoBssidInfos_SelectedOrCheckedStates)
                {
                    m_aoBssidInfos_SelectedOrCheckedStates = new ArrayList();
                    m_aoBssidInfos_SelectedOrCheckedStates.Clear();
                }
            }
            catch (Exception e)
            {

            }

            // move these states to the new data structures
            try
            {
                // The saved list is rebuilt only from rows now on screen, so a BSSID that dropped
                // out of the grid loses its state and later falls back to m_bAllVisibleToggle.
                m_aoBssidInfos_SelectedOrCheckedStates.Clear();

                foreach (DataGridViewRow r in ourDataView.Rows)
                {
                    // Rows whose BSSID text is shorter than two characters are not saved; a null
                    // BSSID value throws, and the catch then stops saving the rows after it.
                    if (r.Cells["BSSID (MAC)"].Value.ToString().Length >= 2)
                    {
                        BssidInfo b = new BssidInfo();
                        b.Bssid = r.Cells["BSSID (MAC)"].Value.ToString();
                        if ((bool)r.Cells["Visible"].Value == true)
                        {
                            b.IsChecked = "YES".ToString();
                        }
                        else
                        {
                            b.IsChecked = "NO".ToString();
                        }
                        if (r.Selected)
                        {
                            b.IsSelected = "YES".ToString();
                        }
                        else
                        {
                            b.IsSelected = "NO".ToString();
                        }

                        m_aoBssidInfos_SelectedOrCheckedStates.Add(b);

                    }
                }
            }
            catch (Exception e)
            {

            }
            try
            {
                // Must follow the snapshot above, because ReFillView_I clears the table that the
                // snapshot reads.
                ReFillView_I(aoBssidInfos);

                ourDataView.Invalidate();
                ourDataView.Refresh();
            }
            catch (Exception e)
            {

            }

        }
        #region
        /// <summary>
        /// Reapplies the saved selection to the rows whatever their order; clicking the column 0
        /// header also checks or unchecks all rows at once.
        /// </summary>
        public override void kryptonDataGridView1_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView ourDataView = (DataGridView)this.OurDataView;
            DataTable ourDataTable = base.OurDataTable;

            try
            {
                ourDataView.ClearSelection();
                foreach (DataGridViewRow r in ourDataView.Rows)
                {
                    string strBssid = r.Cells["BSSID (MAC)"].Value.ToString();
                    int iIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
                    if ((-1 != iIndex) && ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsSelected.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
                    {
                        r.Selected = true;
                    }

                }
            }
            catch (Exception o)
            {

            }

            if (e.ColumnIndex == 0)
            {
                // Example: toggle true, header clicked, all saved rows become unchecked and the
                // toggle turns false; the next click checks them all again.
                if (m_bAllVisibleToggle)
                {
                    m_bAllVisibleToggle = false;

                    //Uncheck all the visible checkboxes
                    foreach (DataGridViewRow r in ourDataView.Rows)
                    {
                        string strBssid = r.Cells["BSSID (MAC)"].Value.ToString();
                        int iIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
                        // Rows with no saved entry keep their checkbox, since only rows found in
                        // the saved list are changed.
                        if ((-1 != iIndex))
                        {
                            ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsChecked = "NO";
                            r.Cells["Visible"].Value = false;
                        }
                    }

                }
                else
                {
                    m_bAllVisibleToggle = true;

                    //Measure ALL
                    foreach (DataGridViewRow r in ourDataView.Rows)
                    {
                        string strBssid = r.Cells["BSSID (MAC)"].Value.ToString();
                        int iIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
                        if ((-1 != iIndex))
                        {
                            ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsChecked = "YES";
                            r.Cells["Visible"].Value = true;
                        }

                    }

                }

            }

            // The caller's own handler runs after the grid and the saved list are updated.
            if (null != Callback_ColumnHeaderMouseClick)
            {

                this.Callback_ColumnHeaderMouseClick(sender, e);
            }

        }
        public override void kryptonDataGridView1_RowHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {

            DataGridView ourDataView = (DataGridView)this.OurDataView;
            DataTable ourDataTable = base.OurDataTable;

            // A negative row index means the column header row, which has no BSSID to select.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Every saved entry is reset first, so at most one BSSID is remembered as selected
            // after a row header click.
            foreach (BssidInfo b in m_aoBssidInfos_SelectedOrCheckedStates)
            {
                b.IsSelected = "NO";
            }

            string strBssid = ourDataView.Rows[e.RowIndex].Cells["BSSID (MAC)"].Value.ToString();
            int iIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
            // If the clicked BSSID has no saved entry, no saved entry is marked and the row is not
            // selected here.
            if (-1 != iIndex)
            {
                ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsSelected = "YES";
                ourDataView.Rows[e.RowIndex].Selected = true;
            }
            if (null != Callback_RowHeaderMouseClick)
            {
                this.Callback_RowHeaderMouseClick(sender, e);
            }

        }
        /// <summary>
        /// Records a single selected BSSID like the row header handler, and a click in column 0
        /// also flips that row's checkbox in the cell and in the saved list.
        /// </summary>
        public override void kryptonDataGridView1_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            DataGridView ourDataView = (DataGridView)this.OurDataView;
            DataTable ourDataTable = base.OurDataTable;

            if (e.RowIndex < 0)
            {
                return;
            }

            foreach (BssidInfo b in m_aoBssidInfos_SelectedOrCheckedStates)
            {
                b.IsSelected = "NO";
            }

            string strBssid = ourDataView.Rows[e.RowIndex].Cells["BSSID (MAC)"].Value.ToString();
            int iIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
            if (-1 != iIndex)
            {
                ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsSelected = "YES";
                ourDataView.Rows[e.RowIndex].Selected = true;
            }


            // Example: a saved row whose Visible is true, clicked in column 0, becomes false with
            // IsChecked "NO"; a row with no saved entry is not toggled.
            if (e.ColumnIndex == 0 && -1 != iIndex)
            {
                if ((bool)ourDataView.Rows[e.RowIndex].Cells["Visible"].Value == true)
                {
                    ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsChecked = "NO";
                    ourDataView.Rows[e.RowIndex].Cells["Visible"].Value = false;
                }
                else
                {
                    ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iIndex]).IsChecked = "YES";
                    ourDataView.Rows[e.RowIndex].Cells["Visible"].Value = true;
                }

            }
            if (null != Callback_CellClick)
            {

                this.Callback_CellClick(sender, e);
            }
            // Posted to the main UI SynchronizationContext so UpdateGui_WifiScanCompleted runs
            // later on that thread, after this handler and the callback return.
            DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_WifiScanCompleted, null);
        }
        /// <summary>
        /// Overrides the base handler with an empty body, so mouse-up on a cell does nothing in
        /// this grid.
        /// </summary>
        public override void kryptonDataGridView1_CellMouseUp(Object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        #endregion

        protected override void Dispose(bool disposing)
        {           
            // Only managed child components are released on an explicit dispose; the base class
            // then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets font-based auto scaling at 6 by 13 and names the control "SurveyGridCtrl".
        /// </summary>
        protected void InitializeComponent() 
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SurveyGridCtrl";
            this.ResumeLayout(false);
        }
    }
}
