using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalvaTro
{
    /// <summary>
    /// Static helpers shared by the charts, the grids and the acquisition code: statistics,
    /// condensing of sweeps, signal strength units, BSSID sorting and the BSSID colour table.
    /// </summary>
    public class Helpers
    {
        #region Statistics

        /// <summary>
        /// Median of the first iCount values; the input is not reordered. An even count gives the
        /// mean of the two middle values (truncated for ints); no values gives 0.
        /// </summary>
        public static int ComputeMedian(int[] aiValues, int iCount)
        {
            if (iCount < 1)
            {
                return 0;
            }
            int[] aiWork = new int[iCount];
            Array.Copy(aiValues, aiWork, iCount);
            Array.Sort(aiWork);

            int iMiddle = iCount / 2;
            if ((iCount % 2) == 1)
            {
                return aiWork[iMiddle];
            }
            return (aiWork[iMiddle - 1] + aiWork[iMiddle]) / 2;
        }

        public static double ComputeMedian(double[] adValues, int iCount)
        {
            if (iCount < 1)
            {
                return 0.0;
            }
            double[] adWork = new double[iCount];
            Array.Copy(adValues, adWork, iCount);
            Array.Sort(adWork);

            int iMiddle = iCount / 2;
            if ((iCount % 2) == 1)
            {
                return adWork[iMiddle];
            }
            return (adWork[iMiddle - 1] + adWork[iMiddle]) / 2.0;
        }

        /// <summary>
        /// Mean of the first iCount values; no values gives 0.
        /// </summary>
        public static double ComputeAverage(double[] adValues, int iCount)
        {
            if (iCount < 1)
            {
                return 0.0;
            }
            double dSum = 0.0;
            for (int i = 0; i < iCount; i++)
            {
                dSum += adValues[i];
            }
            return dSum / iCount;
        }

        #endregion Statistics

        #region Condensing

        /// <summary>
        /// Condenses (or stretches) a sweep of iNBuckets points by a whole-number ratio near
        /// nMaxSteps. Longer sweeps are cut into groups of iNBuckets / nMaxSteps buckets: each
        /// group keeps its peak level and the frequency of its first bucket, so a narrow carrier
        /// never disappears. Shorter sweeps repeat every point nMaxSteps / iNBuckets times.
        /// Because the ratio is whole, the count returned can be above or below nMaxSteps; the
        /// callers step nMaxSteps until the count suits them. The output arrays are grown when too
        /// small.
        /// </summary>
        public static int CondenseRawData(int[] aiSignalStrengthsDbm, long[] ai64FreqsHz, int iNBuckets, ref int[] aiCondensedDbm, ref long[] ai64CondensedFreqsHz, int nMaxSteps)
        {
            if (iNBuckets < 1 || nMaxSteps < 1)
            {
                return 0;
            }

            int nSteps = 0;
            if (nMaxSteps >= iNBuckets)
            {
                // Stretch: each point is repeated iRepeat times
                int iRepeat = nMaxSteps / iNBuckets;
                nSteps = iNBuckets * iRepeat;
                GrowArrays_I(ref aiCondensedDbm, ref ai64CondensedFreqsHz, nSteps);
                int k = 0;
                for (int i = 0; i < iNBuckets; i++)
                {
                    for (int j = 0; j < iRepeat; j++)
                    {
                        aiCondensedDbm[k] = aiSignalStrengthsDbm[i];
                        ai64CondensedFreqsHz[k] = ai64FreqsHz[i];
                        k++;
                    }
                }
                return nSteps;
            }

            // Condense: groups of iGroup buckets, the last group may be shorter
            int iGroup = iNBuckets / nMaxSteps;
            nSteps = (iNBuckets + iGroup - 1) / iGroup;
            GrowArrays_I(ref aiCondensedDbm, ref ai64CondensedFreqsHz, nSteps);
            for (int iStep = 0; iStep < nSteps; iStep++)
            {
                int iFirst = iStep * iGroup;
                int iLast = Math.Min(iFirst + iGroup, iNBuckets);
                int iPeak = aiSignalStrengthsDbm[iFirst];
                for (int i = iFirst + 1; i < iLast; i++)
                {
                    if (aiSignalStrengthsDbm[i] > iPeak)
                    {
                        iPeak = aiSignalStrengthsDbm[i];
                    }
                }
                aiCondensedDbm[iStep] = iPeak;
                ai64CondensedFreqsHz[iStep] = ai64FreqsHz[iFirst];
            }
            return nSteps;
        }

        private static void GrowArrays_I(ref int[] aiValues, ref long[] ai64Values, int iSize)
        {
            if (aiValues == null || aiValues.Length < iSize)
            {
                Array.Resize(ref aiValues, iSize);
            }
            if (ai64Values == null || ai64Values.Length < iSize)
            {
                Array.Resize(ref ai64Values, iSize);
            }
        }

        /// <summary>
        /// Averages iNInput values into exactly iNTarget columns: column c covers the buckets from
        /// c * iNInput / iNTarget up to (c + 1) * iNInput / iNTarget. With fewer inputs than
        /// columns nothing is averaged and the inputs are copied, so the count returned is less
        /// than iNTarget.
        /// </summary>
        public static int SmartCondense(int[] aiInput, int iNInput, ref int[] aiOutput, int iNTarget)
        {
            if (iNInput < 1 || iNTarget < 1)
            {
                return 0;
            }

            if (iNInput <= iNTarget)
            {
                if (aiOutput == null || aiOutput.Length < iNInput)
                {
                    Array.Resize(ref aiOutput, iNInput);
                }
                Array.Copy(aiInput, aiOutput, iNInput);
                return iNInput;
            }

            if (aiOutput == null || aiOutput.Length < iNTarget)
            {
                Array.Resize(ref aiOutput, iNTarget);
            }
            for (int iCol = 0; iCol < iNTarget; iCol++)
            {
                int iFirst = (int)((long)iCol * iNInput / iNTarget);
                int iLast = (int)((long)(iCol + 1) * iNInput / iNTarget);
                long i64Sum = 0;
                for (int i = iFirst; i < iLast; i++)
                {
                    i64Sum += aiInput[i];
                }
                aiOutput[iCol] = (int)(i64Sum / (iLast - iFirst));
            }
            return iNTarget;
        }

        /// <summary>
        /// The heat maps get one column per condensed step of a sweep (FreqSpectrumSteps, which
        /// is also RFX_HEATMAP_NCOLS). iRemainder receives the buckets of the current sweep left
        /// over when they are shared out evenly among those columns.
        /// </summary>
        public static int SuggestedCountTargetCols(ref int iRemainder)
        {
            int iCols = DataGlobals.FreqSpectrumSteps;
            if (iCols < 1)
            {
                iCols = DataGlobals.DEFAULT_FREQ_SPECTRUM_STEPS;
            }
            iRemainder = 0;
            if (DataGlobals.FullPointsPerScan > iCols)
            {
                iRemainder = DataGlobals.FullPointsPerScan % iCols;
            }
            return iCols;
        }

        #endregion Condensing

        #region Signal Strength

        /// <summary>
        /// Raw IW1800 units count dB above the -118 dBm floor, so the floor is raw 0 and -30 dBm
        /// is raw 88.
        /// </summary>
        public const int IW1800_FLOOR_DBM = -118;

        public static float SignalStrength_RawToDbm_IW1800(float fRaw)
        {
            return fRaw + IW1800_FLOOR_DBM;
        }

        public static int SignalStrength_DbmToRaw_IW1800(int iDbm)
        {
            return iDbm - IW1800_FLOOR_DBM;
        }

        /// <summary>
        /// The Sleuth charts plot RSSI as dB above MinimumSignalStrength (-100 dBm), up to
        /// MaximumRssi (0 dBm).
        /// </summary>
        public static int MinimumSignalStrength
        {
            get { return -100; }
        }

        public static int MaximumRssi
        {
            get { return SignalStrength_DbmToRaw_Sleuth(0); }
        }

        public static int SignalStrength_DbmToRaw_Sleuth(int iDbm)
        {
            return iDbm - MinimumSignalStrength;
        }

        #endregion Signal Strength

        #region Numbers and Strings

        /// <summary>
        /// Hz per unit of the frequency units combo: Hz, KHz, MHz, GHz by index. With no combo or
        /// no selection the unit is MHz.
        /// </summary>
        public static long GetScaleFactor(ComboBox cboHz)
        {
            if (cboHz == null)
            {
                return 1000000;
            }
            switch (cboHz.SelectedIndex)
            {
                case 0: return 1;
                case 1: return 1000;
                case 3: return 1000000000;
                default: return 1000000;
            }
        }

        /// <summary>
        /// True when iValue lies within iTolerancePercent percent of iTarget.
        /// </summary>
        public static bool IsWithinRange(int iValue, int iTarget, int iTolerancePercent)
        {
            long i64Delta = Math.Abs((long)iValue - iTarget);
            return (i64Delta * 100) <= ((long)Math.Abs(iTarget) * iTolerancePercent);
        }

        /// <summary>
        /// Formats the number and pads it on the left to iLength characters, so report columns
        /// line up.
        /// </summary>
        public static string FixedNumericStringLength(int iValue, int iLength, string strFormat)
        {
            return string.Format(strFormat, iValue).PadLeft(iLength);
        }

        public static string FixedNumericStringLength(double dValue, int iLength, string strFormat)
        {
            return string.Format(strFormat, dValue).PadLeft(iLength);
        }

        /// <summary>
        /// decValue * iScaleFactor, truncated toward zero.
        /// </summary>
        public static long ConvertDecimalToLongUsingScalingFactor(decimal decValue, long iScaleFactor)
        {
            return (long)(decValue * iScaleFactor);
        }

        /// <summary>
        /// False for null, empty or blank text and for text holding control characters (a hidden
        /// SSID comes as NULs).
        /// </summary>
        public static bool IsValidString(string strValue)
        {
            if (string.IsNullOrEmpty(strValue) || strValue.Trim().Length < 1)
            {
                return false;
            }
            foreach (char c in strValue)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion Numbers and Strings

        #region Messages and Files

        public static void InternalErrorMB(string strMessage)
        {
            DebugLogger.Update("INTERNAL ERROR: " + strMessage);
            MessageBox.Show(strMessage, "INTERNAL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Lets the user pick a saved spectrum trace (.xml or .csv) starting in strInitialDirectory.
        /// Returns the full path, or "" when the dialog is cancelled.
        /// </summary>
        public static string SelectFile_XmlOrCsvSpectrumTrace(string strInitialDirectory)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Select a Spectrum Trace";
                dlg.Filter = "Spectrum Traces (*.xml;*.csv)|*.xml;*.csv|XML Files (*.xml)|*.xml|CSV Files (*.csv)|*.csv";
                dlg.CheckFileExists = true;
                if (Directory.Exists(strInitialDirectory))
                {
                    dlg.InitialDirectory = strInitialDirectory;
                }
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return "";
                }
                return dlg.FileName;
            }
        }

        #endregion Messages and Files

        #region BSSID Lists

        public static void SortBssidInfos_Ssid(ref ArrayList aoBssidInfos)
        {
            aoBssidInfos.Sort(new BssidInfoComparer_Ssid());
        }

        public static void SortBssidInfos_Bssid(ref ArrayList aoBssidInfos)
        {
            aoBssidInfos.Sort(new BssidInfoComparer_Bssid());
        }

        public static void SortBssidInfos_Channel(ref ArrayList aoBssidInfos)
        {
            aoBssidInfos.Sort(new BssidInfoComparer_Channel());
        }

        /// <summary>
        /// Strongest first.
        /// </summary>
        public static void SortBssidInfos_Signal(ref ArrayList aoBssidInfos)
        {
            aoBssidInfos.Sort(new BssidInfoComparer_Rssi());
        }

        public static int FindIndex(ArrayList aoBssidInfos, BssidInfo oBssidInfo)
        {
            return BssidInfo.FindIndex(aoBssidInfos, oBssidInfo);
        }

        #endregion BSSID Lists

        #region BSSID Colour Table

        private static readonly object s_syncColors = new object();

        /// <summary>
        /// Each BSSID keeps the colour it first got, so its traces look the same on every chart;
        /// the colours are handed out in turn from DataGlobals.m_aoAvailableColors.
        /// </summary>
        public static void AddBssidToColorTable(string strBssid)
        {
            lock (s_syncColors)
            {
                InitColorTable_I();
                string strKey = strBssid.ToUpper();
                if (DataGlobals.m_HashTable_BssidColors.ContainsKey(strKey) == false)
                {
                    int iNext = DataGlobals.m_HashTable_BssidColors.Count % DataGlobals.m_aoAvailableColors.Length;
                    DataGlobals.m_HashTable_BssidColors.Add(strKey, DataGlobals.m_aoAvailableColors[iNext]);
                }
            }
        }

        public static void AddBssidToColorTable(BssidInfo oBssidInfo)
        {
            AddBssidToColorTable(oBssidInfo.Bssid.ToString());
        }

        /// <summary>
        /// A BSSID not in the table gets red, the colour a new BssidInfo starts with.
        /// </summary>
        public static Color GetColorAssociatedWithBssid(string strBssid)
        {
            lock (s_syncColors)
            {
                InitColorTable_I();
                object oColor = DataGlobals.m_HashTable_BssidColors[strBssid.ToUpper()];
                if (oColor == null)
                {
                    return Color.FromArgb(255, 0, 0);
                }
                return (Color)oColor;
            }
        }

        public static Color GetColorAssociatedWithBssid(BssidInfo oBssidInfo)
        {
            return GetColorAssociatedWithBssid(oBssidInfo.Bssid.ToString());
        }

        private static void InitColorTable_I()
        {
            if (DataGlobals.m_HashTable_BssidColors == null)
            {
                DataGlobals.m_HashTable_BssidColors = new Hashtable();
            }
            if (DataGlobals.m_aoAvailableColors == null)
            {
                DataGlobals.m_aoAvailableColors = new Color[]
                {
                    Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Magenta, Color.Cyan,
                    Color.Gold, Color.Purple, Color.Lime, Color.DeepPink, Color.DodgerBlue, Color.Brown,
                    Color.Olive, Color.Teal, Color.Coral, Color.SlateBlue, Color.YellowGreen, Color.Maroon,
                    Color.Navy, Color.DarkOrange, Color.Orchid, Color.SeaGreen, Color.Tomato, Color.SteelBlue,
                };
            }
        }

        #endregion BSSID Colour Table
    }
}
