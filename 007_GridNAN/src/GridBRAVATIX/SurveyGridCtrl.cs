/*
 * Displays BssidInfo records in a Krypton data grid and keeps each BSSID's checked (Visible) and
 * selected state across refreshes. UpdateDataView copies the incoming list to m_aoLatestBssidInfos
 * and snapshots the grid's check and selection states into m_aoBssidInfos_SelectedOrCheckedStates.
 * It then sorts by m_eLastSortBy and calls ReFillView_I, which clears the table and rebuilds rows
 * from that snapshot. Header clicks re-sort m_aoLatestBssidInfos or toggle all check boxes, while
 * cell and row-header clicks edit the snapshot directly. The static helpers answer whether a BSSID
 * is checked, selected, inactive or without signal by scanning the grid rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;

namespace GridNAN
{
    public class SurveyGridCtrl : CommonGrid
    {
        /// <summary>
        /// Saved state per BSSID: one BssidInfo per grid row, holding only Bssid plus IsChecked and
        /// IsSelected as "YES"/"NO" strings. UpdateDataView rebuilds it from the grid and
        /// ReFillView_I reads it back, so states survive the table being cleared.
        /// </summary>
        protected ArrayList m_aoBssidInfos_SelectedOrCheckedStates;
        /// <summary>
        /// Check state given to BSSIDs with no saved entry, and the direction of the next "toggle
        /// all" header click. It starts true, so newly seen networks appear checked.
        /// </summary>
        protected bool m_bAllVisibleToggle;
        /// <summary>
        /// Copy of the most recent list passed to UpdateDataView. Header clicks sort and redisplay
        /// this list, so sorting works between updates.
        /// </summary>
        protected ArrayList m_aoLatestBssidInfos;
        /// <summary>
        /// Sort reapplied to every incoming list in UpdateDataView. Header clicks on columns 1 to 4
        /// change it; Channel is used until then.
        /// </summary>
        protected SortBy m_eLastSortBy = SortBy.Channel;
        /// <summary>
        /// None leaves the incoming order unchanged.
        /// </summary>
        public enum SortBy
        {
            Ssid=101, Bssid=102, Channel=103, Signal=104, None=105
        }

        public SurveyGridCtrl()
        {
            // Runs before the column lookups below, which index columns by name and would fail on
            // a null column if a name were absent.
            this.CustomInitialization_I();

            // Header sorting is switched off for these ten columns so the grid does not reorder
            // rows itself. Row order comes from the Helpers sorts called by UpdateDataView and the
            // column-header click handler.
            this.OurDataView.Columns["Visible"].SortMode = DataGridViewColumnSortMode.NotSortable;          
            this.OurDataView.Columns["Stations"].SortMode = DataGridViewColumnSortMode.NotSortable;  
            this.OurDataView.Columns["Security"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["Active"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["SSID"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["BSSID (MAC)"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["Channel"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["Signal (dBm)"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["Quality (%)"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OurDataView.Columns["Utilization (%)"].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The saved-state list starts empty, so on the first fill each row's check box comes
            // from m_bAllVisibleToggle.
            this.m_aoBssidInfos_SelectedOrCheckedStates = new ArrayList();
            this.m_aoBssidInfos_SelectedOrCheckedStates.Clear();

            this.m_aoLatestBssidInfos = new ArrayList();
            this.m_aoLatestBssidInfos.Clear();

            this.m_bAllVisibleToggle = true;
        }

        //Invoked the constructor, Initilize the member datatables and Views
        protected virtual void CustomInitialization_I()
        {
            ConstructorHelper_I(TypesOfNANGrids.NetSurveyor24X);
        }

        //Invoked explicitly from other objects
        public static bool IsBssidSelected(BssidInfo binfo, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = gl.OurDataView;
            DataTable dtablereference = gl.OurDataTable;
            // True if any selected row shows the BSSID, compared ignoring case, so "AA:BB" matches
            // "aa:bb".
            foreach (DataGridViewRow row in ourDataView.Rows)
            {
                if ((row.Selected) && (row.Cells["BSSID (MAC)"].Value.ToString().Equals(binfo.Bssid.ToString(), StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }

            return false;
        }

        //Invoked explicitly from other objects
        public static bool IsBssidChecked(string strBssidToMatch, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = gl.OurDataView;
            DataTable dtablereference = gl.OurDataTable;

            // Rows are scanned in display order, and a row with a matching BSSID decides as
            // follows. Active "NO" gives false and a true Visible cell gives true. A match that is
            // active with Visible false lets the scan go on to later rows.
            foreach (DataGridViewRow row in ourDataView.Rows)
            {
                // A row with a null BSSID ends the search.
                if (row.Cells["BSSID (MAC)"].Value == null)
                {
                    return false;
                }

                else if (row.Cells["BSSID (MAC)"].Value.ToString().Equals(strBssidToMatch.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // The inactive test comes before the Visible test, so an inactive row reads as
                    // unchecked even when its box is ticked.
                    if (row.Cells["Active"].Value.ToString().Equals("NO", StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }

                    else if ((bool)row.Cells["Visible"].Value)
                    {
                        return true;
                    }
                }
            }
            
                return false;
        }

        /// <summary>
        /// Overload that matches on the string form of binfo.Bssid.
        /// </summary>
        public static bool IsBssidChecked(BssidInfo binfo, SurveyGridCtrl gl)
        {
            return IsBssidChecked(binfo.Bssid.ToString(), gl);
        }

        //Invoked explicitly from other objects
        public static bool CheckedBssidInfosToSsidList(ArrayList aoBssidInfos, ref ArrayList astrCheckedSsidList, ref ArrayList aoCheckedBssidInfos, SurveyGridCtrl gl)
        {
            // Only the SSID list is cleared. aoCheckedBssidInfos is appended to, so matches add to
            // whatever it already holds.
            astrCheckedSsidList.Clear();

            foreach (BssidInfo binfo in aoBssidInfos)
            {
                // Each record triggers a full grid scan, so N records over R rows take up to N×R
                // comparisons.
                if (IsBssidChecked(binfo, gl))
                {
                    string strCheckedSsid = binfo.Ssid.ToString();
                    astrCheckedSsidList.Add(strCheckedSsid);
                    BssidInfo binfo_checked = new BssidInfo();
                    // The list receives the same object held in aoBssidInfos, not a copy.
                    binfo_checked = binfo;
                    aoCheckedBssidInfos.Add(binfo_checked);
                }
            }

            // The result is always true; the two ref lists carry the answer.
            return true;
        }

        // Invoked internal method
        protected static int FindBssidInfoInGridCtrl_NetSurveyor24X(BssidInfo bssid, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = gl.OurDataView;
            DataTable dtablereference = gl.OurDataTable;
            
            // Emptiness is judged on the bound DataTable, while the search walks the view rows.
            // The returned value is a view row index that callers use with ourDataView.Rows.
            if (gl.OurDataTable.Rows.Count < 1)
            {
                return -1;
            }

            for (int m = 0; m < ourDataView.Rows.Count; m++)
            {
                // A null BSSID cell stops the search with -1 even if a later row would match.
                if (ourDataView.Rows[m].Cells["BSSID (MAC)"].Value == null)
                {
                    return -1;
                }

                else if (ourDataView.Rows[m].Cells["BSSID (MAC)"].Value.ToString().ToString().Equals(bssid.Bssid.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    return m;
                }
            }

            return -1;
        }

        //Invoked explicitly from other objects
        public static bool IsCurrentlyChecked(BssidInfo bssid, SurveyGridCtrl gl)
        {   
            KryptonDataGridView ourDataView = gl.OurDataView;
            DataTable dtablereference = gl.OurDataTable;
            bool Ischecked = false;

            if (dtablereference.Rows.Count < 1)
            {
                return false;
            }

            int index = 0;
            index = FindBssidInfoInGridCtrl_NetSurveyor24X(bssid, gl);
            if (-1 == index)
            {
                return false;
            }

            // Unlike IsBssidChecked, the Active column is not consulted here, so a checked but
            // inactive row still returns true.
            if ((bool)ourDataView.Rows[index].Cells["Visible"].Value)
            {
                Ischecked = true;
            }

            return Ischecked;
        }

        //Invoked explicitly from other objects
        public static bool IsCurrentlyNoSignal(BssidInfo bssid, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = gl.OurDataView;

            if (gl.OurDataTable.Rows.Count < 1)
            {
                return false;
            }

            int index = 0;
            index = FindBssidInfoInGridCtrl_NetSurveyor24X(bssid, gl);
            if (-1 == index)
            {
                return false;
            }

            // Reads the cell by position 7 rather than by name and compares its text to "No
            // Signal", ignoring case. Reordering columns changes which value is tested.
            if (ourDataView.Rows[index].Cells[7].Value.ToString().Equals("No Signal", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
        //Invoked explicitly from other objects
        public static bool IsCurrentlyNotActive(BssidInfo bssid, SurveyGridCtrl gl)
        {
            KryptonDataGridView ourDataView = gl.OurDataView;

            if (gl.OurDataTable.Rows.Count < 1)
            {
                return false;
            }

            int index = 0;
            index = FindBssidInfoInGridCtrl_NetSurveyor24X(bssid, gl);
            if (-1 == index)
            {
                return false;
            }

            // True only when the found row's Active text is "NO" in any case. An empty table or an
            // unknown BSSID gives false, so an absent network is not reported as inactive.
            if (ourDataView.Rows[index].Cells["Active"].Value.ToString().Equals("NO", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            
                return false;
        }

        //Invoked internally
        protected void ReFillView_I(ArrayList aoBssidInfos)
        {
            // Rebuilds every table row from aoBssidInfos, applying the check and selection states
            // saved in m_aoBssidInfos_SelectedOrCheckedStates, and keeps the scroll position.
            // Callers refresh the saved list first, because clearing the table discards the grid's
            // own state.
            KryptonDataGridView dataview = this.OurDataView;
            DataTable datatable = this.OurDataTable;

            // Working values for one record: the ints hold parsed numbers and the strings hold the
            // displayed text, falling back to "N/A".
            Boolean bIsChecked = false;

            String strSsid = "";
            String strBssid = "";
            int iChannel = 0;
            String strSignal = "";
            int iSignal = -100;

            String strQuality = "";
            int iQuality = 0;

            String strStas = "";
            int iStas = 0;

            String strUtil = "";
            int iUtil = 0;

            String strSecurity = "";
            String strActive = "";

            //Save Scroll Position
            int scrolldex = dataview.FirstDisplayedScrollingRowIndex;

            //Clear Selection and all existing rows in the View
            try
            {
                // Selection is cleared before the table is emptied. Failures here are swallowed so
                // the refill still runs.
                dataview.ClearSelection();
                this.ClearTable();
                dataview.Invalidate();
            }
            catch (Exception e) {  }
            
            //Fill in every row in the array list into the data grid

            try
            {
                foreach (BssidInfo bssid in aoBssidInfos)
                {
                    // Every value is reset per record so a number parsed for the previous BSSID
                    // never carries into this row.
                    strSsid = "";
                    strBssid = "";
                    iChannel = 0;
                    strSignal = "";
                    iSignal = -100;

                    strQuality = "";
                    iQuality = 0;

                    strStas = "";
                    iStas = 0;

                    strUtil = "";
                    iUtil = 0;

                    strSecurity = "";
                    strActive = "";

                    //Keep the saved checked state of a known BSSID, otherwise use the "check all" toggle
                    if (-1 == BssidInfo.FindBssidIndex(this.m_aoBssidInfos_SelectedOrCheckedStates, bssid))
                    {
                        // With m_bAllVisibleToggle false after a "clear all" header click, BSSIDs
                        // first seen now arrive unchecked.
                        if (m_bAllVisibleToggle)
                            bIsChecked = true;
                        else
                            bIsChecked = false;
                    }
                    
                    else
                    {
                        bIsChecked = BssidInfo.IsCurrentlyChecked(this.m_aoBssidInfos_SelectedOrCheckedStates, bssid);
                    }

                    // An SSID rejected by Helpers.IsValidString is shown as an empty string.
                    if (Helpers.IsValidString(bssid.Ssid.ToString()))
                        strSsid = bssid.Ssid.ToString();
                    else
                        strSsid = "";

                    strBssid = bssid.Bssid.ToString();
                    // Channel must parse as an integer. A failure throws out of the loop into the
                    // outer catch, so the remaining records are not added.
                    iChannel = Convert.ToInt32(bssid.Channel.ToString());

                    // Empty or non-numeric signal text shows as "N/A": "-67" stays "-67", while
                    // "weak" becomes "N/A".
                    strSignal = "N/A";
                    if (bssid.Signal_dBm.Length > 0)
                    {
                        strSignal = bssid.Signal_dBm.ToString();
                        if (!int.TryParse(strSignal, out iSignal))
                        {
                            iSignal = -100;
                            strSignal = "N/A";
                        }
                    }

                    // Quality and station count follow the same rule: numeric text is shown as
                    // given, anything else as "N/A".
                    strQuality = "N/A";
                    if (bssid.PercentQuality.Length > 0)
                    {
                        strQuality = bssid.PercentQuality.ToString();
                        if (!int.TryParse(strQuality, out iQuality))
                        {
                            iQuality = 0;
                            strQuality = "N/A";
                        }
                    }

                    strStas = "N/A";
                    if (bssid.Stas.Length > 0)
                    {
                        strStas = bssid.Stas.ToString();
                        if (!int.TryParse(strStas, out iStas))
                        {
                            iStas = 0;
                            strStas = "N/A";
                        }
                    }

                    strUtil = "N/A";
                    if (bssid.Utilisation.Length > 0)
                    {
                        strUtil = bssid.Utilisation.ToString();
                        if (!int.TryParse(strUtil, out iUtil))
                        {
                            iUtil = 0;
                            strUtil = "N/A";
                        }
                        else
                        {
                            // The raw value is rescaled as value×100/255 with integer division:
                            // 128 gives 12800/255 = 50, and 255 gives 100.
                            iUtil = (iUtil * 100) / 255;
                            strUtil = iUtil.ToString();
                        }
                    }

                    // The Active text set here is what IsBssidChecked and IsCurrentlyNotActive
                    // compare against "NO".
                    strSecurity = bssid.EncryptionStatus.ToString();
                    strActive = bssid.IsActive.ToString();

                    //Add a row to the Gridview
                    try
                    {
                        // The array order must match the table's column order: check state, SSID,
                        // BSSID, channel, signal, quality, stations, utilization, security,
                        // active. A row the table rejects is skipped and the loop continues.
                        datatable.Rows.Add(new Object[] { bIsChecked, strSsid, strBssid, iChannel, strSignal, strQuality, strStas, strUtil, strSecurity, strActive });
                    }
                    catch (Exception e) {  }
                }

                //Need to select one or more rows in the Data View
                foreach (DataGridViewRow row in dataview.Rows)
                {
                    // Selection is restored only after all rows exist. A saved IsSelected of "YES"
                    // selects both the row and its column-1 cell.
                    string strRowBssid = row.Cells["BSSID (MAC)"].Value.ToString();
                    int iSelectedIndex = BssidInfo.FindBssidIndex(this.m_aoBssidInfos_SelectedOrCheckedStates, strRowBssid);

                    if ((-1 != iSelectedIndex) && ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iSelectedIndex]).IsSelected.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
                    {
                        row.Selected = true;
                        dataview[1, row.Index].Selected = true;
                    }
                }

                //Restore Scroll Position
                if (scrolldex >= 0)
                {
                    // FirstDisplayedScrollingRowIndex is -1 when no row was displayed, so the
                    // scroll is restored only when a real position was saved.
                    dataview.FirstDisplayedScrollingRowIndex = scrolldex;
                }
            }
            catch (Exception e) {  }
        }
        //Invoked explicitly from other objects
        public void UpdateDataView(ArrayList aoBssidInfos)
        {
            // Returns at once after disposal so the grid is not touched.
            if (this.IsDisposed) return;

            KryptonDataGridView dataview = this.OurDataView;
            DataTable datatable = this.OurDataTable;


            //Update our reference list with the incoming list.
            //Reference list will be used to find the given sort-by column headers
            this.m_aoLatestBssidInfos.Clear();
            // The latest list is copied before the throttle check, so even a skipped refresh
            // leaves header-click sorting working on the newest data.
            BssidInfo.DeepCopy(aoBssidInfos, ref this.m_aoLatestBssidInfos);

            //Prevent looping for a number of seconds if the treeview updates to frequently
            if (null != dataview.Tag)
            {
                // Tag is cast to DateTime. An update less than one second after it is dropped: 0.4
                // s elapsed returns here, while 1.2 s continues.
                TimeSpan seconds_since_last_updated = DateTime.Now.Subtract((DateTime)dataview.Tag);                
                if (seconds_since_last_updated.TotalSeconds  < 1 /*seconds */) 
                {
                    return;
                }
            }

            //Reset the "Save" list if does not exists
            try
            {
                // Recreates the saved list if it is null, so the rebuild below has a list to fill.
                if (null == this.m_aoBssidInfos_SelectedOrCheckedStates)
                {
                    this.m_aoBssidInfos_SelectedOrCheckedStates = new ArrayList();
                    this.m_aoBssidInfos_SelectedOrCheckedStates.Clear();
                }
            }
            catch (Exception e) {  }            
            
            //Update the "Save" list to match the GUI checked / selected states 
            try
            {
                // The saved list is rebuilt from the grid just before the refill, because
                // ReFillView_I reads check and selection state only from this list after clearing
                // the table.
                this.m_aoBssidInfos_SelectedOrCheckedStates.Clear();
                foreach (DataGridViewRow row in dataview.Rows)
                {
                    // A row whose BSSID text is shorter than two characters gets no saved entry,
                    // so on the next fill it falls back to m_bAllVisibleToggle.
                    if (row.Cells["BSSID (MAC)"].Value.ToString().Length >= 2)
                    {
                        BssidInfo bssid_info = new BssidInfo();
                        bssid_info.Bssid = row.Cells["BSSID (MAC)"].Value.ToString();

                        //Save Visible/Checked states
                        if ((bool)row.Cells["Visible"].Value)
                        {
                            bssid_info.IsChecked = "YES".ToString();
                        }

                        else
                        {
                            bssid_info.IsChecked = "NO".ToString();
                        }

                        //Save selected state
                        if (row.Selected)
                        {
                            bssid_info.IsSelected = "YES".ToString();
                        }
                        
                        else
                        {
                            bssid_info.IsSelected = "NO".ToString();
                        }

                        this.m_aoBssidInfos_SelectedOrCheckedStates.Add(bssid_info);
                    }
                }
            }
            catch (Exception e) {  }


            //Re-sort and update the GuiCtrl View
            try
            {
                // The last chosen sort is applied to the incoming list before display; SortBy.None
                // keeps the caller's order.
                switch (this.m_eLastSortBy)
                {
                    case SortBy.Bssid: Helpers.SortBssidInfos_Bssid(ref aoBssidInfos); break;
                    case SortBy.Channel: Helpers.SortBssidInfos_Channel(ref aoBssidInfos); break;
                    case SortBy.Signal: Helpers.SortBssidInfos_Signal(ref aoBssidInfos); break;
                    case SortBy.Ssid: Helpers.SortBssidInfos_Ssid(ref aoBssidInfos); break;

                    case SortBy.None:
                        break;
                }

                // This refill uses the incoming list, whereas header clicks redisplay
                // m_aoLatestBssidInfos.
                ReFillView_I(aoBssidInfos);

                //Refresh the view                
                dataview.Invalidate();
                // Invalidate marks the grid for repaint and Refresh repaints it immediately.
                dataview.Refresh();

            }
            catch (Exception e) {  }
        }

        //Invoked explicitly from other objects
        public override void kryptonDataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            KryptonDataGridView dataview = this.OurDataView;
            DataTable datatable = this.OurDataTable;

            //Maintain the the selection state of each of our rows
            try
            {
                // Before acting, the grid selection is rebuilt from the saved IsSelected flags so
                // it matches the saved list.
                dataview.ClearSelection();

                foreach (DataGridViewRow row in dataview.Rows)
                {
                    string strBssid = row.Cells["BSSID (MAC)"].Value.ToString();
                    int iSelectedIndex = BssidInfo.FindBssidIndex(this.m_aoBssidInfos_SelectedOrCheckedStates, strBssid);

                    if ((-1 != iSelectedIndex) && ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iSelectedIndex]).IsSelected.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
                    {
                        row.Selected = true;
                    }
                }
            }
            catch (Exception ex) {  }

            // Column 0 toggles every check box. Columns 1 to 4 set m_eLastSortBy and redisplay
            // m_aoLatestBssidInfos sorted by SSID, BSSID, channel or signal. Other columns do
            // nothing.
            switch (e.ColumnIndex)
            {
                case 0: //the visistiblity column has been selected
                    
                    if (0 == e.ColumnIndex)
                    {
                        //Select All Checkboxes/ states if they are all off
                        if (m_bAllVisibleToggle)
                        {
                            // The flag flips first, so the next header click does the opposite and
                            // BSSIDs seen later also arrive unchecked. Rows with no saved entry
                            // keep their current check box.
                            m_bAllVisibleToggle = false;
                            
                                foreach (DataGridViewRow row in dataview.Rows)
                                {
                                    string strBssid = row.Cells["BSSID (MAC)"].Value.ToString();
                                    int iSelectedSaveIndex = BssidInfo.FindBssidIndex(this.m_aoBssidInfos_SelectedOrCheckedStates, strBssid);

                                    if (-1 != iSelectedSaveIndex)
                                    {
                                        ((BssidInfo)this.m_aoBssidInfos_SelectedOrCheckedStates[iSelectedSaveIndex]).IsChecked = "NO";
                                        row.Cells["Visible"].Value = false;
                                    }
                                }
                        }

                        else
                        {
                            // The reverse pass: each row with a saved entry becomes checked in
                            // both the grid and the saved list.
                            m_bAllVisibleToggle = true;

                            foreach (DataGridViewRow row in dataview.Rows)
                            {
                                string strBssid = row.Cells["BSSID (MAC)"].Value.ToString();
                                int iSelectedSaveIndex = BssidInfo.FindBssidIndex(this.m_aoBssidInfos_SelectedOrCheckedStates, strBssid);

                                if (-1 != iSelectedSaveIndex)
                                {
                                    ((BssidInfo)this.m_aoBssidInfos_SelectedOrCheckedStates[iSelectedSaveIndex]).IsChecked = "YES";
                                    row.Cells["Visible"].Value = true;
                                }
                            }
                        }
                    }
                    
                    break;

                case 1: //the SSID column has been selected
                    try
                    {
                        // Storing the choice makes later UpdateDataView calls keep this order.
                        this.m_eLastSortBy = SortBy.Ssid;
                        Helpers.SortBssidInfos_Ssid(ref m_aoLatestBssidInfos);

                        //Do not destoy currently member arraylist to prevent exceptions from case last performed invalid
                        ReFillView_I(this.m_aoLatestBssidInfos);

                        //Refresh the view
                        dataview.Invalidate();
                        dataview.Refresh();

                    }
                    catch (Exception error) {  }
                    break;

                case 2:
                    try
                    {
                        this.m_eLastSortBy = SortBy.Bssid;
                        Helpers.SortBssidInfos_Bssid(ref m_aoLatestBssidInfos);

                        //Do not destoy currently member arraylist to prevent exceptions from case last performed invalid
                        ReFillView_I(this.m_aoLatestBssidInfos);

                        //Refresh the view
                        dataview.Invalidate();
                        dataview.Refresh();

                    }
                    catch (Exception error) {  }
                    break;

                case 3:
                    try
                    {
                        this.m_eLastSortBy = SortBy.Channel;
                        Helpers.SortBssidInfos_Channel(ref m_aoLatestBssidInfos);

                        //Do not destoy currently member arraylist to prevent exceptions from case last performed invalid
                        ReFillView_I(this.m_aoLatestBssidInfos);

                        //Refresh the view
                        dataview.Invalidate();
                        dataview.Refresh();

                    }
                    catch (Exception error) {  }
                    break;

                case 4:
                    try
                    {
                        this.m_eLastSortBy = SortBy.Signal;
                        Helpers.SortBssidInfos_Signal(ref m_aoLatestBssidInfos);

                        //Do not destoy currently member arraylist to prevent exceptions from case last performed invalid
                        ReFillView_I(this.m_aoLatestBssidInfos);

                        //Refresh the view
                        dataview.Invalidate();
                        dataview.Refresh();

                    }
                    catch (Exception error) {  }
                    break;

                // Clicks on the remaining column headers are ignored.
                case 5:
                    break;

                case 6:
                    break;

                case 7:
                    break;

                case 8:
                    break;

                case 9:
                    break;
            }
        }

        //Invoked by any parent object that includes this Grid view
        public override void kryptonDataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            KryptonDataGridView dataview = this.OurDataView;
            DataTable datatable = this.OurDataTable;

            // A click with a negative row index, such as on the column header, is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            //Clear all selections
            foreach (BssidInfo bssidinfo in m_aoBssidInfos_SelectedOrCheckedStates)
            {
                // Only one BSSID is marked selected in the saved list at a time, so the next
                // refill restores a single selection.
                bssidinfo.IsSelected = "NO";
            }

            //Mark the clicked one
            string strBssid = dataview.Rows[e.RowIndex].Cells["BSSID (MAC)"].Value.ToString();
            int iBssidIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
            // If the BSSID has no saved entry, nothing is marked and the row is not explicitly
            // selected.
            if (-1 != iBssidIndex)
            {
                ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iBssidIndex]).IsSelected = "YES";
                dataview.Rows[e.RowIndex].Selected = true;
            }

            //Perform any call backs for events registered subscribed
            if (null != this.Callback_RowHeaderMouseClick)
            {
                // The callback runs after the saved state is updated, so handlers see the new
                // selection.
                this.Callback_RowHeaderMouseClick(sender, e);
            }
        }

        //Invoked by any parent object that includes this Grid view
        public override void kryptonDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            KryptonDataGridView dataview = this.OurDataView;
            DataTable datatable = this.OurDataTable;

            // A click with a negative row index is ignored before any saved state changes.
            if (e.RowIndex < 0)
            {
                return;
            }

            //Clear all selections and Mark the clicked one
            foreach (BssidInfo bssidinfo in m_aoBssidInfos_SelectedOrCheckedStates)
            {
                bssidinfo.IsSelected = "NO";
            }

            //Mark the clicked one
            string strBssid = dataview.Rows[e.RowIndex].Cells["BSSID (MAC)"].Value.ToString();
            int iBssidIndex = BssidInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
            if (-1 != iBssidIndex)
            {
                ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iBssidIndex]).IsSelected = "YES";
                dataview.Rows[e.RowIndex].Selected = true;
            }

            //Check for toggling the "Visible" flag
            if ((0 == e.ColumnIndex) && (-1 != iBssidIndex))
            {
                // A column-0 click flips the Visible cell and the saved IsChecked together,
                // keeping them in step for the next refill. Rows without a saved entry are not
                // toggled.
                if ((bool)dataview.Rows[e.RowIndex].Cells["Visible"].Value)
                {
                    ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iBssidIndex]).IsChecked = "NO";
                    dataview.Rows[e.RowIndex].Cells["Visible"].Value = false;
                }
                else
                {
                    ((BssidInfo)m_aoBssidInfos_SelectedOrCheckedStates[iBssidIndex]).IsChecked = "YES";
                    dataview.Rows[e.RowIndex].Cells["Visible"].Value = true;
                }
            }

            //Perform any call backs for events registered subscribed
            if (null != this.Callback_CellClick)
            {
                this.Callback_CellClick(sender, e);
            }

            //Trigger an update that the user just selected a network
            DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_WifiScanCompleted, null);
        }

        //Invoked by any parent object that includes this Grid view
        public override void kryptonDataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        
        /// <summary>
        /// Wraps the data set and its tables in BeginInit/EndInit, and layout in
        /// SuspendLayout/ResumeLayout, so the property settings between them are applied as one
        /// batch.
        /// </summary>
        protected void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSurvey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSurvey_Playback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEagle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEagle_Playback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGauge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGauge_Playback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBestChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNetStress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNetSurveyor24X)).BeginInit();
            this.SuspendLayout();
            // 
            // SurveyGridCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SurveyGridCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSurvey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSurvey_Playback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEagle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEagle_Playback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGauge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGauge_Playback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBestChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNetStress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNetSurveyor24X)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
