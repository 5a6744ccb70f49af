/*
 * Logs swept spectrum traces to a CSV file the user chooses: one header row of bucket frequencies,
 * then one timestamped row of amplitudes per sweep. Init must run first; it asks for the file
 * name, stores the sweep layout in static fields and writes the header. For each sweep,
 * AccumulateTraces_FULL folds the new trace into the shared max-hold array
 * DeviceProps.FULL_AccumulatedCurrs_dBm, and Append writes that array, or a condensed copy for one
 * device type, as the next row. Init and Append share the static IsInUse flag, so a call made
 * while the other runs returns false without touching the file.
 */
using ChartsNAN;
using CalvaTro;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevicesNAN
{
    public sealed class TraceLogging
    {
        // singleton
        // THREAD-SAFE
        // =========================
        private static volatile TraceLogging _Instance = null;
        /// <summary>
        /// Filled through the ref argument of SelectCsvFilename, and only when the user picks a
        /// name.
        /// </summary>
        static String m_strCsvFile = "";
        static int m_iTotalScanCount = 0;
        static Int64 m_i64StartFreqHZ = 0;
        static Int64 m_i64EndFreqHZ = 0;
        /// <summary>
        /// Once Init or Append sets it, every exit path of that method clears it, including the
        /// exception paths.
        /// </summary>
        static bool m_bIsInUse = false; // semaphore indicating is TRACE_LOGGING is in use or not
        static int m_iStepSizeHZ = 0;
        /// <summary>
        /// Starts at the heatmap column count and is replaced by the value passed to Init.
        /// </summary>
        static int m_iNBucketsPerScan = RFXContourMap.RFX_HEATMAP_NCOLS;

        /// <summary>
        /// File For Logging Operation (Full Path Name)
        /// </summary>
        public static String CsvFile
        {
            get
            {
                return TraceLogging.m_strCsvFile;
            }

            set
            {
                TraceLogging.m_strCsvFile = value;
            }
        }

        /// <summary>
        /// Times Sampling Scans Were Reseted
        /// </summary>
        public static int TotalScanCount
        {
            get
            {
                return TraceLogging.m_iTotalScanCount;
            }

            set
            {
                TraceLogging.m_iTotalScanCount = value;
            }
        }

        /// <summary>
        /// Sampling Start Frequency
        /// </summary>
        public static Int64 StartFreqHZ
        {
            get
            {
                return TraceLogging.m_i64StartFreqHZ;
            }

            set
            {
                TraceLogging.m_i64StartFreqHZ = value;
            }
        }

        /// <summary>
        /// Sampling End Frequency (Hz)
        /// </summary>
        public static Int64 EndFreqHZ
        {
            get
            {
                return TraceLogging.m_i64EndFreqHZ;
            }

            set
            {
                TraceLogging.m_i64EndFreqHZ = value;
            }
        }

        /// <summary>
        /// True if Trace Loggin Operation Is In Use - False otherwise
        /// </summary>
        public static bool IsInUse
        {
            get
            {
                return TraceLogging.m_bIsInUse;
            }

            set
            {
                TraceLogging.m_bIsInUse = value;
            }
        }

        /// <summary>
        /// Frequency Step (Hz)
        /// </summary>
        public static int StepSizeHZ
        {
            get
            {
                return TraceLogging.m_iStepSizeHZ;
            }

            set
            {
                TraceLogging.m_iStepSizeHZ = value;
            }
        }

        /// <summary>
        /// Number of Buckets per Scan
        /// </summary>
        public static int NBucketsPerScan
        {
            get
            {
                return TraceLogging.m_iNBucketsPerScan;
            }

            set
            {
                TraceLogging.m_iNBucketsPerScan = value;
            }
        }

        static object syncRoot = new object();
        /// <summary>
        /// Double-checked locking on syncRoot with a volatile field creates at most one instance.
        /// The instance carries no state, since every member shown is static.
        /// </summary>
        public static TraceLogging Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new TraceLogging();
                        }
                    }
                }

                return _Instance;
            }
        }
        // =========================


        private TraceLogging()
        {            
        }
        // =============================================================
        // =============================================================
        // =========================

        public static decimal ConvertHzToMHz(Int64 i64FreqInHz)
        {
            // Decimal keeps the header frequencies exact. For example, 2401000000 Hz gives 2401
            // and prints as "2401.000".
            return (Convert.ToDecimal(i64FreqInHz) / 1000000m);
        }

        /// <summary>
        /// Initialize Static Log File
        /// </summary>
        /// <param name="i64FULL_StartFrequencyHZ">Start Frequency (Hz)</param>
        /// <param name="i64FULL_EndFrequencyHZ">Stop Frequency (Hz)</param>
        /// <param name="iStepSizeHZ">Step Size (Hz)</param>
        /// <remarks>The Query Is Done Just Before Calling This</remarks>
        public static bool Init(Int64 i64FULL_StartFrequencyHZ, Int64 i64FULL_EndFrequencyHZ, int iStepSizeHZ, int iNBucketsPerScan)
        {
            try
            {
                // Checked before the file dialog, so a busy logger never prompts the user.
                if (TraceLogging.IsInUse == true)
                {
                    return false;
                }

                // If the dialog is cancelled, this returns false with IsInUse never set and
                // CsvFile unchanged.
                if (TraceLogging.SelectCsvFilename(ref TraceLogging.m_strCsvFile) == false)
                {
                    return false;
                }

                TraceLogging.IsInUse = true;
                TraceLogging.StartFreqHZ = i64FULL_StartFrequencyHZ;
                TraceLogging.EndFreqHZ = i64FULL_EndFrequencyHZ;
                TraceLogging.StepSizeHZ = iStepSizeHZ;
                TraceLogging.NBucketsPerScan = iNBucketsPerScan;
                // Any existing file at the chosen path is replaced rather than extended.
                if (File.Exists(TraceLogging.CsvFile))
                {
                    File.Delete(TraceLogging.CsvFile);
                }

                String str1 = "";
                String str2 = "";
                // Three blank lines come before the frequency row.
                str1 += Environment.NewLine;
                str1 += Environment.NewLine;
                str1 += Environment.NewLine;

                // Each bucket frequency is start + index × step. For start 2401000000, step
                // 1000000 and three buckets, the row is "  ,  ,2401.000 ,2402.000 ,2403.000". The
                // two empty leading cells line up with the timestamp and blank cells that Append
                // writes.
                for (int ii = 0; ii < iNBucketsPerScan; ii++)
                {
                    decimal decFreqMHz = TraceLogging.ConvertHzToMHz(i64FULL_StartFrequencyHZ + ((ii) * iStepSizeHZ));
                    if (0 == ii)
                    {
                        str2 += "  ,  ,";
                        str2 += (decFreqMHz.ToString("F3"));
                    }
                    else
                    {
                        str2 += (" ," + decFreqMHz.ToString("F3"));
                    }
                }
                str1 += str2;
                str1 += Environment.NewLine;
                System.Text.StringBuilder theStringBuilder = new System.Text.StringBuilder();
                // str1 already ends with a newline, so AppendLine leaves a blank line after the
                // header.
                theStringBuilder.AppendLine(str1);
                File.WriteAllText(TraceLogging.CsvFile, theStringBuilder.ToString());
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                TraceLogging.IsInUse = false;
                return false;
            }
            TraceLogging.IsInUse = false;
            return true;
        }

        /// <summary>
        /// Append One More Lines After a SWEEP END
        /// </summary>        
        public static bool Append()
        {
            // The timestamp uses the current culture's month and weekday abbreviations, with
            // 24-hour time.
            DateTime localDate = DateTime.Now;
            String strFormat = @"MMM ddd d HH:mm:ss yyyy";
            String strTimeStamp = localDate.ToString(strFormat);
            String strMyLine = "";
            try
            {
                if (TraceLogging.IsInUse == true)
                {
                    return false;
                }

                // A missing file means Init has not succeeded, so no row is written.
                if (File.Exists(TraceLogging.CsvFile) == false)
                {
                    return false;
                }

                TraceLogging.IsInUse = true;
                // The branch depends on the global device type, not on the layout given to Init.
                DeviceType iDevUnit = Device.OurDeviceType;
                switch (iDevUnit)
                {
                    case (DeviceType.DEV_WIFIANALYZER):   // whereas Global current device type could be different...
                    case (DeviceType.RFExplorer):
                        strMyLine = strTimeStamp + ",  , ";
                        // Writes NBucketsPerScan values from the max-hold array, so that array
                        // must hold at least that many entries.
                        for (int ii = 0; ii < TraceLogging.NBucketsPerScan; ii++)
                        {
                            int iAmp = DeviceProps.FULL_AccumulatedCurrs_dBm[ii];
                            if (0 == ii)
                            {
                                strMyLine += iAmp.ToString();
                            }
                            else
                            {
                                strMyLine = strMyLine + ", " + iAmp.ToString();
                            }
                        }
                        break;

                    case (DeviceType.DEV_ANALYSIS_RFeSA):
                        //-----------------------------------------------
                        // CLAMP CHANNELS
                        //-----------------------------------------------
                        int[] aiAvgCntr_2 = new int[RFXContourMap.RFX_HEATMAP_NCOLS * 3];
                        // Condenses the current trace's buckets into RFX_HEATMAP_NCOLS averaged
                        // columns. The buffer is sized at three times that width, and the returned
                        // count is checked next.
                        int iActualCont_2 = CalvaTro.Helpers.SmartCondense(DeviceProps.FULL_AccumulatedCurrs_dBm, (int)DataGlobals.NBucketsThisTrace, ref aiAvgCntr_2, RFXContourMap.RFX_HEATMAP_NCOLS);
                        // Fewer condensed columns than the heatmap width means a partial row, so
                        // nothing is written.
                        if (iActualCont_2 < RFXContourMap.RFX_HEATMAP_NCOLS)
                        {
                            // IsInUse is cleared before this early return.
                            TraceLogging.IsInUse = false;
                            return false;
                        }

                        strMyLine = strTimeStamp + ",  , ";
                        for (int ii = 0; ii < RFXContourMap.RFX_HEATMAP_NCOLS; ii++)
                        {
                            int iAmp = aiAvgCntr_2[ii];
                            if (0 == ii)
                            {
                                strMyLine += iAmp.ToString();
                            }
                            else
                            {
                                // This branch joins with " ," and the one above with ", ". Both
                                // are still comma-separated cells.
                                strMyLine = strMyLine + " ," + iAmp.ToString();
                            }
                        }
                        break;

                    default: // NO OP:
                        // For other device types nothing is written, and IsInUse is cleared
                        // before this return.
                        TraceLogging.IsInUse = false;
                        return false;
                }

                System.Text.StringBuilder theStringBuilder = new System.Text.StringBuilder();
                theStringBuilder.AppendLine(strMyLine);
                // Each call adds exactly one line to the end of the file.
                File.AppendAllText(TraceLogging.CsvFile, theStringBuilder.ToString());
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                TraceLogging.IsInUse = false;
                return false;
            }

            TraceLogging.IsInUse = false;
            return true;
        }

        /// <summary>
        /// Accumulate Trace By Comparing result / maximing between incoming and accumulated values
        /// </summary>
        public static void AccumulateTraces_FULL(int[] aiCurrs_dBm, int iPointsPerTrace)
        {
            // Max-hold: each point keeps the larger of the accumulated and incoming values. For
            // example, an accumulated -90 with an incoming -85 becomes -85, while an incoming -95
            // leaves it at -90. Both arrays must have at least iPointsPerTrace entries. Append
            // reads the result, so this runs before Append for each sweep.
            for (int ii = 0; ii < iPointsPerTrace; ii++)
            {
                if (aiCurrs_dBm[ii] > DeviceProps.FULL_AccumulatedCurrs_dBm[ii])
                {
                    DeviceProps.FULL_AccumulatedCurrs_dBm[ii] = aiCurrs_dBm[ii];
                }
            }
        }

        public static bool SelectCsvFilename(ref String strCsvFilename)
        {
            SaveFileDialog dlg = new SaveFileDialog
            {
                Filter = "Trace Logging File |*.csv",
                Title = "Save Traces To CSV Log File (*.csv)"
            };
            // The dialog result is not checked; a cancel is detected below by an empty FileName.
            dlg.ShowDialog();
            String strFilename = dlg.FileName;
            // Only a non-empty name is copied out, so on cancel the caller's string keeps its
            // previous value.
            if (strFilename != "")
            {
                strCsvFilename = strFilename;
                return true;
            }
            return false;
        }
    }
}
