using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using CalvaTro;

using ComponentFactory.Krypton.Toolkit;
using System.Collections;
using System.ComponentModel;

namespace GridNAN
{
    /// <summary>
    /// Grid of nearby Bluetooth devices, keyed by the MAC column. Each refresh clears and refills
    /// the table, so selection and Visible state are carried across refreshes in
    /// m_aoBssidInfos_SelectedOrCheckedStates.
    /// </summary>
    public class BluetoothGridCtrl : CommonGrid 
    {
        #region ====== VARIABLES =====================================================================================
        /// <summary>
        /// Holds IsChecked and IsSelected as YES/NO strings per device, matched to rows by MAC
        /// through BLEDeviceInfo.FindBssidIndex.
        /// </summary>
        protected ArrayList m_aoBssidInfos_SelectedOrCheckedStates; // this is a working variable to keep the
                                                                    // selection & checked states of the grid members.
        protected bool m_bAllVisibleToggle;
        #endregion

        #region === CONSTRUCTORS ====================================================================================
        public BluetoothGridCtrl()
        {
            CustomInitialization_I();

            KryptonDataGridView x = (KryptonDataGridView)OurDataView;
            DataTable dt = OurDataTable;

            // Clicking the Visible and Active headers does not sort. A click on the column 0
            // header instead toggles Visible on every row.
            x.Columns["Visible"].SortMode   = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            x.Columns["Active"].SortMode    = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            x.Columns["Title"].SortMode     = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            x.Columns["MAC"].SortMode       = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            x.Columns["RSSI"].SortMode      = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // NOTE: the Bluetooth grid is different than Wi-Fi grid, In that it is almost
            //       Standalone...
            //       For the Wi-Fi grid, it's Member Scan_List has to be pointed at from the
            //       Global data struct...So that it can be updated. Then this grid sync's
            //       up with what is in the array....
            m_aoBssidInfos_SelectedOrCheckedStates = new ArrayList();
            m_aoBssidInfos_SelectedOrCheckedStates.Clear();
            // While true, a device with no saved state is added with Visible checked. A click on
            // the column 0 header flips this flag.
            m_bAllVisibleToggle = true;
            return;
        } // end of ctor
        protected virtual void CustomInitialization_I()
        {
            ConstructorHelper_I(TypesOfNANGrids.Bluetooth);
            return;
        } // end of function
        #endregion

        #region === METHODS =========================================================================================
        #region - UpdateDataView ---------------------------
        /// <summary>
        /// True only when a currently selected row's MAC equals binfo.Bssid, ignoring case. A null
        /// MAC cell throws.
        /// </summary>
        public static bool IsBssidSelected(BLEDeviceInfo binfo, BluetoothGridCtrl gl)
        {
            KryptonDataGridView dg = gl.OurDataView;
            DataTable dt = gl.OurDataTable;
            bool bSelectState = false;

            foreach (DataGridViewRow row in dg.Rows)
            {
                if ((row.Selected == true) && (String.Equals(row.Cells["MAC"].Value.ToString(), binfo.Bssid.ToString(), StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        } // end of function
        /// <summary>
        /// Reads the live grid rather than the snapshot. A matching row whose Active cell
        /// reads NO counts as unchecked whatever its Visible value. Returns false when no row
        /// matches.
        /// </summary>
        public static bool IsBssidChecked(string strBssidToMatch, BluetoothGridCtrl gl)
        {
            KryptonDataGridView dg = gl.OurDataView;
            DataTable dt = gl.OurDataTable;
            bool bCheckState = false;
            foreach (DataGridViewRow row in dg.Rows)
            {
                if (row.Cells["MAC"].Value == null)
                {
                    return false;
                }
                if (String.Equals(row.Cells["MAC"].Value.ToString(), strBssidToMatch.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if (String.Equals(row.Cells["Active"].Value.ToString(), CONST_YES_OR_NO.NO, StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                    // The cast assumes the Visible cell holds a bool; DBNull there throws
                    // InvalidCastException.
                    if ((bool)row.Cells["Visible"].Value == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        } // end of function
        public static bool IsBssidChecked(BLEDeviceInfo binfo, BluetoothGridCtrl gl)
        {
            return BluetoothGridCtrl.IsBssidChecked(binfo.Bssid.ToString(), gl);
        } // end of function
        /// <summary>
        /// Clears astrCheckedSsidList but only appends to aoCheckedBssidInfos, so the caller must
        /// empty that list first. A device with no matching row counts as unchecked. Always returns
        /// true.
        /// </summary>
        public static bool CheckedBssidInfosToSsidList(ArrayList aoBssidInfos, ref ArrayList astrCheckedSsidList, ref ArrayList aoCheckedBssidInfos, BluetoothGridCtrl gl)
        {
            // This function must make sure the active flags are set correctly, and also make
            // the new bssid list match the form..and also return a list of SSID's to send
            // to the SSID pruning function... and a list of checked bssid's for the new pruning
            // function....
            astrCheckedSsidList.Clear();
            foreach (BLEDeviceInfo binfo in aoBssidInfos)
            {
                bool bIsChecked = false;
                bIsChecked = BluetoothGridCtrl.IsBssidChecked(binfo, gl);
                if (bIsChecked == true)
                {
                    // and a list of checked bssid's for the new pruning function
                    string strThisSSID = binfo.Ssid.ToString();
                    astrCheckedSsidList.Add(strThisSSID);
                    BLEDeviceInfo binfoA = new BLEDeviceInfo();
                    // binfoA now refers to the caller's object, so the output list holds the same
                    // instances, not copies.
                    binfoA = binfo;
                    aoCheckedBssidInfos.Add(binfoA);
                } // end of if-checked...
            } // end of for-each
            return true;
        } // end of function
        /// <summary>
        /// Returns the view row index of the first row whose MAC matches, ignoring case, or -1. It
        /// stops with -1 at the first row whose MAC cell is null. The index is into the view, whose
        /// order can differ from the DataTable's after sorting.
        /// </summary>
        protected static int FindBssidInfoInBluetoothGridCtrl(BLEDeviceInfo bssid, BluetoothGridCtrl gl)
        {
            KryptonDataGridView x = gl.OurDataView;

            if (gl.OurDataTable.Rows.Count < 1)
            {
                // nothing is connected yet, cant find it
                return -1;
            }

            for (int i = 0; i < x.Rows.Count; i++)
            {
                if (x.Rows[i].Cells["MAC"].Value == null)
                {
                    return -1;
                }
                if (x.Rows[i].Cells["MAC"].Value.ToString().ToString().Equals(bssid.Bssid.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        } // end os function
        /// <summary>
        /// True when the device's row has Visible set. Returns false with an empty table or no
        /// matching row.
        /// </summary>
        public static bool IsCurrentlyChecked(BLEDeviceInfo bssid, BluetoothGridCtrl gl)
        {
            KryptonDataGridView x = gl.OurDataView;
            DataTable dt = gl.OurDataTable;
            bool bChecked = false;
            if (dt.Rows.Count < 1)
            {
                // there is no data to check against...just return false...
                return false;
            }
            int nIndexOfChecked = 0;
            nIndexOfChecked = FindBssidInfoInBluetoothGridCtrl(bssid, gl);
            if (-1 == nIndexOfChecked)
            {
                return false;
            }
            if ((bool)x.Rows[nIndexOfChecked].Cells["Visible"].Value == true)
            {
                bChecked = true;
            }
            return bChecked;
        } // end of function
        public static bool IsCurrentlyNoSignal(BLEDeviceInfo bssid, BluetoothGridCtrl gl)
        {
            KryptonDataGridView x = gl.OurDataView;
            DataTable dt = gl.OurDataTable;
            if (dt.Rows.Count < 1)
            {
                // there is no data to check against...just return false...
                return false;
            }
            int nIndexOfChecked = 0;
            nIndexOfChecked = FindBssidInfoInBluetoothGridCtrl(bssid, gl);
            if (-1 == nIndexOfChecked)
            {
                return false;
            }
            // Compares the cell at index 7 with the literal "No Signal", ignoring case.
            if (String.Equals(x.Rows[nIndexOfChecked].Cells[7].Value.ToString(), "No Signal", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        } // end of function
        public static bool IsCurrentlyNotActive(BLEDeviceInfo bssid, BluetoothGridCtrl gl)
        {
            KryptonDataGridView x = gl.OurDataView;
            if (gl.OurDataTable.Rows.Count < 1)
            {
                // there is no data to check against...just return false...
                return false;
            }
            int nIndexOfChecked = 0;
            nIndexOfChecked = FindBssidInfoInBluetoothGridCtrl(bssid, gl);
            // NOTE: this is a valid condition, as we are still w8ing for a RSSI value
            //       to be entered...so DONT assert...
            if (-1 == nIndexOfChecked)
            {
                return false;
            }
            if (String.Equals(x.Rows[nIndexOfChecked].Cells["Active"].Value.ToString(), CONST_YES_OR_NO.NO, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        } // end of function
        /// <summary>
        /// Rebuilds the table from aoBssidInfos. Each row's Visible value comes from the saved
        /// snapshot, or from m_bAllVisibleToggle for a device with no saved entry. Saved selections
        /// and the scroll position are then re-applied.
        /// </summary>
        protected void ReFillView_I(ArrayList aoBssidInfos)
        {
            KryptonDataGridView x = OurDataView;
            DataTable dt          = OurDataTable;

            bool bChecked = false;
            string strSsid_F = "";
            string strBssid_F = "";
            int nDbm_F = 0;
            string strIsActive = "";

            // Read before ClearTable, because emptying the table resets the scroll position.
            int mybIndex = x.FirstDisplayedScrollingRowIndex;
            try
            {
                x.ClearSelection();
                ClearTable();
                x.Invalidate();
            }
            catch (Exception exc)
            {}

            try
            {
                foreach (BLEDeviceInfo bssid in aoBssidInfos)
                {
                    strSsid_F = "";
                    strBssid_F = "";
                    nDbm_F = 0;
                    strIsActive = "";
                    if (-1 == BLEDeviceInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, bssid))
                    {
                        // bssid not found
                        if (m_bAllVisibleToggle == true)
                        {
                            bChecked = true;
                        }
                        else
                        {
                            bChecked = false;
                        }
                    }
                    else
                    {
                        bChecked = BLEDeviceInfo.IsCurrentlyChecked(m_aoBssidInfos_SelectedOrCheckedStates, bssid);
                    }
                    if (Helpers.IsValidString(bssid.Ssid.ToString()))
                    {
                        strSsid_F = bssid.Ssid.ToString();
                    }
                    strBssid_F = bssid.Bssid.ToString();
                    if (bssid.Signal_dBm.Length > 0)
                    {
                        // Non-numeric dBm text makes Convert.ToInt32 throw, and the outer catch
                        // then ends the refill with the remaining devices not added.
                        nDbm_F = Convert.ToInt32(bssid.Signal_dBm.ToString());
                    }
                    if (bssid.Signal_milliWatts.Length > 0)
                    {
                        string strmw = bssid.Signal_milliWatts.ToString();
                    }
                    if (bssid.Signal_dBm.Length > 0)
                    {
                        int nPercent = BLEDeviceInfo.Convert_dBm_To_Percent(Convert.ToInt32(bssid.Signal_dBm.ToString()));
                        string strPercent = nPercent.ToString();
                    }
                    strIsActive = bssid.IsActive.ToString();
                    try
                    {
                        // Values are passed by position (Visible, SSID, MAC, dBm, IsActive), so
                        // this order must match the table's column order. A row the table rejects
                        // is skipped and the loop goes on with the next device.
                        dt.Rows.Add(bChecked, strSsid_F, strBssid_F, nDbm_F, strIsActive);
                    }
                    catch (Exception exc)
                    {}
                } // end of for-each
                // now go through the krypton-4 grid and restore the selected ones...
                foreach (DataGridViewRow row in x.Rows)
                {
                    // Runs only after every row exists, so saved selections map onto the new rows.
                    // x[1, row.Index] also selects the cell in column 1.
                    string strBssid = row.Cells["MAC"].Value.ToString();
                    int nIndex = BLEDeviceInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
                    if (-1 != nIndex)
                    {
                        if (String.Equals(((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsSelected.ToString(), CONST_YES_OR_NO.YES, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            row.Selected = true;
                            x[1, row.Index].Selected = true;
                        }
                    }
                } // end of for-each
                // now restore the grids memory to its previous state...
                if (mybIndex >= 0)
                {
                    // An index past the new row count throws ArgumentOutOfRangeException, which
                    // the outer catch absorbs, leaving the scroll position at the top.
                    x.FirstDisplayedScrollingRowIndex = mybIndex;
                }
            }
            catch (Exception)
            {
                //...Handle exception....
            }
            return;
        } // end of function
        
        /// <summary>
        /// This is the refresh entry point. The order is required: the grid's Visible and selection
        /// states are snapshotted first, then ReFillView_I clears and rebuilds the table. Reversing
        /// the steps would lose every user choice.
        /// </summary>
        public void UpdateDataView(ArrayList aoBssidInfos)
        {
            if (this.IsDisposed)
            {
                return;
            }
            KryptonDataGridView x = OurDataView;
            DataTable dt          = OurDataTable;

            // This throttle reads a DateTime from x.Tag, but this class never writes Tag, so it
            // only throttles if other code sets Tag. For example, a stamp 0.4 s old skips the
            // refresh and one 1.2 s old lets it run. A Tag holding anything but a DateTime throws
            // here, outside any try.
            if (x.Tag != null)
            {
                if (DateTime.Now.Subtract((DateTime)x.Tag).TotalSeconds < 1)
                {
                    // dont update too often
                    return;
                }
            }
            try
            {
                // if the state of the checked and selected members exist, then
                // we have to restore after the Update dataview...
                // --- First make sure the state variables are instantiated...
                if (m_aoBssidInfos_SelectedOrCheckedStates == null)
                {
                    m_aoBssidInfos_SelectedOrCheckedStates = new ArrayList();
                    m_aoBssidInfos_SelectedOrCheckedStates.Clear();
                }
            }
            catch (Exception)
            {
                //...Handle exception....
            }
            try
            {
                // Save off the current state...
                // Clear the current array
                m_aoBssidInfos_SelectedOrCheckedStates.Clear();
                // Go throug the table and save the data...
                foreach (DataGridViewRow rowO in x.Rows)
                {
                    // Rows whose MAC text is shorter than 2 characters are not saved. A null MAC
                    // cell throws and ends the snapshot at that row.
                    if (rowO.Cells["MAC"].Value.ToString().Length >= 2)
                    {
                        // make sure we got a valid SSID token... 
                        BLEDeviceInfo binfo = new BLEDeviceInfo();
                        binfo.Bssid = ((string)rowO.Cells["MAC"].Value.ToString());
                        if ((bool)rowO.Cells["Visible"].Value == true)
                        {
                            binfo.IsChecked = CONST_YES_OR_NO.YES.ToString();
                        }
                        else
                        {
                            binfo.IsChecked = CONST_YES_OR_NO.NO.ToString();
                        }
                        if (rowO.Selected == true)
                        {
                            binfo.IsSelected = CONST_YES_OR_NO.YES.ToString();
                        }
                        else
                        {
                            binfo.IsSelected = CONST_YES_OR_NO.NO.ToString();
                        }
                        m_aoBssidInfos_SelectedOrCheckedStates.Add(binfo);
                    } // end of if-find valid SSID...
                } // end of for-each
            } // end of try;
            catch (Exception acx)
            {
            }
            try
            {
                ReFillView_I(aoBssidInfos);
                x.Invalidate();
                x.Refresh();
            }
            catch (Exception refillException)
            {
                //...Handle exception....
            }
        } // end of function
        /// <summary>
        /// Re-applies the saved selection before anything else, because a header click that sorts
        /// would otherwise leave the grid's selection out of step with the snapshot. A click on the
        /// column 0 header flips m_bAllVisibleToggle and sets every row to the new state, so
        /// devices added later follow it too. Only rows with a saved entry change. The external
        /// callback always runs last.
        /// </summary>
        public override void kryptonDataGridView1_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            KryptonDataGridView x = OurDataView;
            DataTable dt          = OurDataTable;
            try
            {
                // NOTE: tell the grid to forget the selection the system base class selection
                //       the System class has no clue of the call backs...Thats why the
                //       base class ConnectionStates_OurConnectedScanningBssid
                //       There is no way to implement it this way..so force all the
                //       opertions to know the Grid class...
                x.ClearSelection();
                // Now restore the selection...
                foreach (DataGridViewRow row in x.Rows)
                {
                    string strBssid = row.Cells["MAC"].Value.ToString();
                    int nIndex = BLEDeviceInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
                    if (-1 != nIndex)
                    {
                        if (String.Equals(((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsSelected.ToString(), CONST_YES_OR_NO.YES, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            row.Selected = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {}
            if (e.ColumnIndex == 0)
            {
                
                // if you reverse the mark toggle, you must also re-mark the group...
                if (m_bAllVisibleToggle == true)
                {
                    m_bAllVisibleToggle = false;
                    foreach (DataGridViewRow row in x.Rows)
                    {
                        // NOTE: don't change the active states...Only the views....
                        string strBssid = row.Cells["MAC"].Value.ToString();
                        int nIndex = BLEDeviceInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
                        if (-1 != nIndex)
                        {
                            ((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsChecked = CONST_YES_OR_NO.NO;
                            row.Cells["Visible"].Value = false;
                        }
                    } // end of for-each row
                } // end of if-be-one
                else
                {
                    m_bAllVisibleToggle = true;
                    foreach (DataGridViewRow row in x.Rows)
                    {
                        // NOTE: don't change the active states...Only the visible states...
                        string strBssid = row.Cells["MAC"].Value.ToString();
                        int nIndex = BLEDeviceInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
                        if (-1 != nIndex)
                        {
                            ((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsChecked = CONST_YES_OR_NO.YES;
                            row.Cells["Visible"].Value = true; // Wi-Fi
                        }
                    } // end of for each...
                } // end och else-toggle...
            } // end of if-visible column...
            if (this.Callback_ColumnHeaderMouseClick != null)
            {
                this.Callback_ColumnHeaderMouseClick(sender, e);
            }
        } // end of func
        /// <summary>
        /// Makes the clicked device the only one marked selected in the saved state. Visible states
        /// are left untouched. If the clicked row has no saved entry, every saved entry ends up
        /// unselected.
        /// </summary>
        public override void kryptonDataGridView1_RowHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            KryptonDataGridView x    = OurDataView;
            DataTable dt            = OurDataTable;
            int nRow                = e.RowIndex;
            if (nRow < 0)
            {
                return;
            }
            // Only clear the selected states..don't change visible states...
            // NOTE: DONT change the visible states...Only the selected states....
            // NOTE: only clear the state of the scan list based on a column header
            //       mouse click... 
            //       Don't need to clear the PROFILE list...Just the offscreeen...
            // NOTE: its multi select, we don't need to do this..especially because
            // the grid control knows how to hab=ndle this and then the below process
            // will REMOVE all other selections...
            foreach (var i in m_aoBssidInfos_SelectedOrCheckedStates)
            {
                ((BLEDeviceInfo)i).IsSelected = CONST_YES_OR_NO.NO;
            } // end of for-each
            string strBssid = x.Rows[e.RowIndex].Cells["MAC"].Value.ToString();
            int nIndex = BLEDeviceInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
            if (-1 != nIndex)
            {
                ((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsSelected = CONST_YES_OR_NO.YES;
                x.Rows[e.RowIndex].Selected = true;
            }
            if (this.Callback_RowHeaderMouseClick != null)
            {
                this.Callback_RowHeaderMouseClick(sender, e);
            }
            return;
        } // end of function
        /// <summary>
        /// Applies the same single-selection rule as a row header click. On column 0 it also flips
        /// Visible for this row and its saved entry. A device added since the last snapshot has no
        /// entry, so its box does not toggle.
        /// </summary>
        public override void kryptonDataGridView1_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            KryptonDataGridView x   = OurDataView;
            DataTable dt            = OurDataTable;
            int nRow = e.RowIndex;
            if (nRow < 0)
            {
                return;
            }
            // NOTE: only clear the state of the scan list based on a column header
            //       mouse click... 
            //       Don't need to clear the PROFILE list...Just the offscreeen...
            // NOTE: its multi select, we don't need to do this..especially because
            // the grid control knows how to hab=ndle this and then the below process
            // will REMOVE all other selections...
            foreach (var i in m_aoBssidInfos_SelectedOrCheckedStates)
            {
                ((BLEDeviceInfo)i).IsSelected = CONST_YES_OR_NO.NO;
            } // end of for-each
            string strBssid = x.Rows[e.RowIndex].Cells["MAC"].Value.ToString();
            int nIndex = BLEDeviceInfo.FindBssidIndex(m_aoBssidInfos_SelectedOrCheckedStates, strBssid);
            if (-1 != nIndex)
            {
                ((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsSelected = CONST_YES_OR_NO.YES;
                x.Rows[e.RowIndex].Selected = true;
            } // end of if-found...
            // Check the cell...
            if (e.ColumnIndex == 0)
            {
                if (nIndex != -1)
                {
                    if ((bool)x.Rows[e.RowIndex].Cells["Visible"].Value == true)
                    {
                        // DONT change the active states...Only the view states...
                        ((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsChecked = CONST_YES_OR_NO.NO;
                        x.Rows[e.RowIndex].Cells["Visible"].Value = false; // Wi-Fi
                    }
                    else
                    {
                        // DONT change the active states...Only the view states...
                        ((BLEDeviceInfo)m_aoBssidInfos_SelectedOrCheckedStates[nIndex]).IsChecked = CONST_YES_OR_NO.YES;
                        x.Rows[e.RowIndex].Cells["Visible"].Value = true; // Wi-Fi
                    }
                }
            } // end of if-visible
            if (this.Callback_CellClick != null)
            {
                this.Callback_CellClick(sender, e);
            }

            // NOTE: don't make the scan happen here, because this single even gets fired before the
            // changes are actually 'committed' to the grid...(clicked) So trying to use the
            // values from the grid here is stale...Instead, use the call back mechanism...
            DataGlobals.OurMainUiContext.Post(DataGlobals.UpdateGui_BluetoothScanCompleted, null);

            return;
        } // end of function
        /// <summary>
        /// Overrides the base handler without calling it, so a mouse-up does nothing in this grid.
        /// </summary>
        public override void kryptonDataGridView1_CellMouseUp(Object sender, DataGridViewCellMouseEventArgs e)
        {
            return;

        } // end of function
        #endregion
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

        #region - InitializeComponent ----------
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        } // end of function
        #endregion
    } // end of class
} // end of NameSpace
