/*
 * Playback variant of the survey grid. The constructor sets it up as a Survey_Playback grid and
 * hides two columns. UpdateDataView_BeaconStrengths then writes one column of a 2-D array of dBm
 * readings into the grid rows. For each reading it adds the percent and quality text, and it skips
 * updates that come within a second of a timestamp held in the grid's Tag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CalvaTro;
namespace GridNAN
{
    public class SurveyPlaybackGridCtrl : SurveyGridCtrl
    {
        private System.ComponentModel.IContainer components;

        public SurveyPlaybackGridCtrl() : base()
        {
            InitializeComponent();

            // This runs before the column lookups below, which index columns by name and fail if a
            // column is absent.
            CustomInitialization_I();
            DataGridView dataViewTemp = OurDataView as DataGridView;

            DataTable dataTableTemp = this.OurDataTable;

            dataViewTemp.Columns["Beacon Strength (mWatt x 10^6)"].Visible = false;
            dataViewTemp.Columns["Active"].Visible = false;
        }

        protected override void CustomInitialization_I()
        {
            ConstructorHelper_I(TypesOfNANGrids.Survey_Playback);
        }

        /// <summary>
        /// Dimension 0 of the array lines up with the grid rows, and iWhichPt picks a dimension-1
        /// index. For example, a 5x3 array with 4 grid rows and iWhichPt 2 writes [0,2] through
        /// [3,2] into rows 0 to 3, while iWhichPt 3 or -1 leaves the grid unchanged.
        /// </summary>
        public void UpdateDataView_BeaconStrengths(int[,] aaiListOfBeaconStrengthArrays2, int iWhichPt)
        {
            if (this.IsDisposed)
                return;

            var thisControl = OurDataView;
            var dataTable = this.OurDataTable;
            {
                // Tag is read as the DateTime of a previous update. A gap under one second returns
                // without touching the grid, and a null Tag skips the check.
                if (thisControl.Tag != null)
                {
                    double elapsedTimeSinceLastUpdate = System.DateTime.Now.Subtract((DateTime)thisControl.Tag).TotalSeconds;
                    if (elapsedTimeSinceLastUpdate < 1.0)
                        return;
                }
            }

            try
            {
                int iMaxNumberOfScans = aaiListOfBeaconStrengthArrays2.GetLength(0);
                if (thisControl.Rows.Count > iMaxNumberOfScans) // Don't know why this would happen but this error was seen so am checking against this
                    return;

                int iNumberOfBssids = aaiListOfBeaconStrengthArrays2.GetLength(1);
                if (iWhichPt >= iNumberOfBssids)
                    return;
                if (iWhichPt < 0)
                    return;

                for (int j = 0; j < thisControl.Rows.Count; j++)
                {
                    DataGridViewRow dr = thisControl.Rows[j];
                    int dBm = aaiListOfBeaconStrengthArrays2[j, iWhichPt];

                    int iSignalQualityPercent = CalvaTro.BssidInfo.Convert_dBm_To_Percent(dBm);

                    dr.Cells["Beacon Strength (dBm)"].Value = dBm.ToString();
                    dr.Cells["Beacon Quality (%)"].Value = iSignalQualityPercent.ToString();
                    dr.Cells["Signal Quality"].Value = CalvaTro.BssidInfo.Convert_dBm_To_SignalQualityString(dBm);
                }
            }
            catch (Exception)
            {
                // Not worth crashing the application for this exception.
            }
            // This has its own try so the repaint is still attempted when the cell update above
            // threw. Refresh repaints at once rather than waiting for the message queue.
            try
            {
                thisControl.Invalidate();
                thisControl.Refresh();
            }
            catch (Exception)
            {
            }
            return;
        }

        /// <summary>
        /// Frees the designer container only on explicit disposal, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
