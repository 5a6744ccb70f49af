/*
 * Reads and writes spectrum traces as comma-separated text, where each data line holds a frequency
 * in MHz and an amplitude in dBm. Two readers turn such a file into program data: one builds a
 * single SpectrumTraceElem with the original text plus derived start, end and step values, and the
 * other builds a list of CsvPair values in Hz and whole dBm. Two writers go the other way from
 * parallel Hz and dBm arrays; one overwrites the file and the other appends, with an optional
 * timestamp line. Each method first switches the calling thread's culture to a dot decimal
 * separator, and the change stays after it returns. The writers share the static CsvFile_IsInUse
 * flag, so a write started while another runs returns false.
 */
using ChartsNAN;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

// ==============================================================
// ==============================================================
namespace DevicesNAN
{
    public class CsvData
    {
        /// <summary>
        /// One parsed sample. Storing it in an ArrayList boxes it, so callers unbox a copy when
        /// reading it back.
        /// </summary>
        public struct CsvPair
        {
            /// <summary>
            /// Frequency in whole Hz, scaled from the MHz text with any fraction of a Hz dropped.
            /// </summary>
            public long m_i64FreqHz;

            /// <summary>
            /// Amplitude in whole dBm, truncated toward zero from the text value.
            /// </summary>
            public int m_iAmpDbm;
        }

        /// <summary>
        /// Write guard shared by both writers. Each writer checks it, sets it, and clears it on
        /// both its success and exception paths.
        /// </summary>
        static bool m_bCsvFile_IsInUse = false;

        public static bool CsvFile_IsInUse
        {
            get
            {
                return m_bCsvFile_IsInUse;
            }

            set
            {
                m_bCsvFile_IsInUse = value;
            }
        }

        /// <summary>
        /// Decimal division avoids binary rounding. For example, 790020000 Hz gives 790.02 MHz.
        /// </summary>
        public static decimal ConvertHzToMHz(long i64FreqInHz)
        {
            return (Convert.ToDecimal(i64FreqInHz) / 1000000m);
        }

        /// <summary>
        /// Accepts an optional sign, optional integer digits, an optional dot and at least one
        /// trailing digit, so "-106.25" and ".5" pass. Header text, quoted labels, empty fields,
        /// "790." and exponent forms fail, as does any field with surrounding spaces.
        /// </summary>
        public static bool IsNumber(string text)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[-+]?[0-9]*\.?[0-9]+$");
            return regex.IsMatch(text);
        }

        // CSV Format Definition:   Notice [Frequency_In_Hz] is stored as Frequency_In_MEG (2 DECIMAL PLACES)
        //  “Start Frequency (Hz)”	“End Frequency (Hz)”	    “Step Frequency (Hz)”	“White Space Threshold”	“Points Per Trace”
        //	800000000	            1000000000	              20000	                -85	                    10000
        //      [...]Sample Data [...]
        //  “Frequency (Hz)”	“Signal Strength (dBm)”
        //              790.00	-106.25
        //              790.02	-102.69
        //              790.04	-105.23
        //              790.06	-104.85
        //              790.08	-105.85
        //              790.10	-109.55
        //              790.12	-107.95
        //              790.14	-101.31
        //              790.16	-104.75
        //              790.18	-104.51
        //              790.20	-103.84
        //              788.40	-107.59
        //              788.42	-107.03
        //              788.44	-105.98
        //              788.46	-103.09
        //              788.48	-111.97
        //              788.50	-111.83
        //              788.52	-110.68
        //              788.54	-107.85
        //              788.56	-103.78
        //              788.58	-108.34

        public static bool CsvFile_TTI_ReadSpectrumTrace(string strCsvFilename, ArrayList aoListOfElems)
        {
            // The element is built only from lines that pass the two-field numeric test. The
            // integer Hz values are collected separately in aoListOfFreqs to compute start, end
            // and step. The incoming list is cleared even when the method later returns false.
            SpectrumTraceElem theSpectrumTraceElem = null;
            ArrayList aoListOfFreqs = new ArrayList();

            // Reset Local Lists
            aoListOfFreqs.Clear();

            // Reset Incoming List
            aoListOfElems.Clear();

            // Convert.ToDecimal parses with the current culture, so the dot separator is forced
            // here to read "790.02" as a fraction rather than failing or misreading it.
            CultureInfo ci = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            ci.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = ci;

            if (ci.NumberFormat.NumberDecimalSeparator != ".")
            {
                KryptonMessageBox.Show("Regional Settings are incorrect for reading CSV files.  The current setting uses commas (,) instead of dots (.) for the frequency values.  Please refer to this link for additional information:\nhttp://vendor.example/faqs/region-decimal/",
                    "ERROR -- Wrong Decimal Separator [REGION_ERR_1992]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Indicate Start Of New File Read Operation
            try
            {
                // Created before the file is opened, so the final check at the end can read its
                // counts whenever the outer catch is not taken.
                theSpectrumTraceElem = new SpectrumTraceElem();

                // READ BACK THE PAIRS
                using (System.IO.StreamReader pairs = new System.IO.StreamReader(strCsvFilename))
                {
                    // 1) Load Every Sample (Freq_Hz, Ampl_dBm) Into Local Lists
                    string strMyLine;
                    while ((strMyLine = pairs.ReadLine()) != null)
                    {
                        // ADD EACH PAIR INTO THE BUFFER
                        String[] myFields = strMyLine.Split(',');
                        // A line is used only when a comma split gives exactly two fields and both
                        // are numeric. Header rows, blank lines and lines with extra columns are
                        // skipped without error.
                        if (2 == myFields.Length && true == CsvData.IsNumber(myFields[0]) && true == CsvData.IsNumber(myFields[1]))
                        {
                            try
                            {
                                // MHz text is scaled to Hz and truncated, so "790.02" becomes
                                // 790020000. A conversion failure skips just this line, through
                                // the inner catch.
                                long i64FreqHz = (Int64)(Convert.ToDecimal(myFields[0]) * 1000000m);
                                aoListOfFreqs.Add(i64FreqHz);

                                // The original MHz and dBm strings are kept unchanged, not the
                                // converted numbers.
                                theSpectrumTraceElem.m_astrFreqsMHz.Add(myFields[0]);
                                theSpectrumTraceElem.m_astrSignalStrengthsDbm.Add(myFields[1]);
                            }
                            catch (Exception ex2)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex2.Message.ToString());
                            }
                        }
                    }

                    //=============================
                    // #2) TRANSFER TO THE COLLECTION
                    //=============================
                    if (theSpectrumTraceElem.m_astrSignalStrengthsDbm.Count < 10)
                    {
                        // Fewer than ten accepted samples count as no usable trace, and nothing is
                        // added to aoListOfElems.
                        return false;
                    }

                    // Start and end are the first and last lines in file order, in Hz, not the
                    // minimum and maximum.
                    theSpectrumTraceElem.m_strStartFreqHz = aoListOfFreqs[0].ToString();
                    theSpectrumTraceElem.m_strEndFreqHz = aoListOfFreqs[aoListOfFreqs.Count - 1].ToString();
                    // The white space threshold is fixed at -85 and is not read from the file.
                    theSpectrumTraceElem.m_strWhiteSpaceThreshold = (-85).ToString();
                    // Points per trace is the number of accepted samples.
                    theSpectrumTraceElem.m_strPointsPerTrace = theSpectrumTraceElem.m_astrSignalStrengthsDbm.Count.ToString();

                    long i64SubtotalHz = 0;
                    long i64TotalHz = 0;
                    long i64AvgHz = 0;
                    // The consecutive differences add up to the last frequency minus the first, so
                    // the step is (last - first) / (count - 1) in integer Hz. For 790.00 then
                    // 790.02, the result is 20000. For the 21 sample lines shown above the method,
                    // it is (788580000 - 790000000) / 20 = -71000.
                    for (int ii = 0; ii < (aoListOfFreqs.Count - 1); ii++)
                    {
                        long i64Hz = ((Int64)aoListOfFreqs[ii + 1]) - ((Int64)aoListOfFreqs[ii]);
                        i64TotalHz += i64Hz;
                        i64SubtotalHz++;
                    }
                    // The ten-sample minimum guarantees at least nine intervals here, so the
                    // divisor is never zero.
                    i64AvgHz = i64TotalHz / i64SubtotalHz;
                    theSpectrumTraceElem.m_strStepSizeHz = i64AvgHz.ToString();

                    // At most one element is added per call.
                    aoListOfElems.Add(theSpectrumTraceElem);
                }
            }
            catch (Exception ex)
            {
                // A missing or unreadable file lands here and gives false, with the incoming list
                // left empty.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                return false;
            }

            // Reaching here after the catch was not taken means one element was added, so this is
            // true on every path that passed the ten-sample check.
            if (aoListOfElems.Count > 0 && theSpectrumTraceElem.m_astrSignalStrengthsDbm.Count > 0)
            {
                return true;
            }

            return false;
        }

        public static int CsvFile_IAS_WWB6_ReadSpectrumTrace(string strCsvFilename, ref ArrayList aoListCsvPairs)
        { 
            // Holds the number of pairs parsed. It stays 0 on every failure path, and the caller's
            // list is cleared before reading.
            int iNBuckets = 0;

            // Reset Incoming List
            aoListCsvPairs.Clear();

            CultureInfo ci = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            ci.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = ci;

            if (ci.NumberFormat.NumberDecimalSeparator != ".")
            {
                KryptonMessageBox.Show("Regional Settings are incorrect for reading CSV files.  The current setting uses commas (,) instead of dots (.) for the frequency values.  Please refer to this link for additional information:\nhttp://vendor.example/faqs/region-decimal/", 
                    "ERROR -- Wrong Decimal Separator [REGION_ERR_1993]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

            // Indicate Start Of New File Read Operation
            try
            {
                // READ BACK THE PAIRS
                using (System.IO.StreamReader pairs = new System.IO.StreamReader(strCsvFilename))
                {
                    // 1) Load Every Sample (Freq_Hz, Ampl_dBm) Into Local Lists
                    string strMyLine;
                    while ((strMyLine = pairs.ReadLine()) != null)
                    {
                        // ADD EACH PAIR INTO THE BUFFER
                        string[] myFields = strMyLine.Split(',');

                        // Uses the same line filter as the TTI reader. A line written by the WWB6
                        // writer, such as "790.020,-74.00", passes and reads back as 790020000 Hz
                        // and -74 dBm.
                        if (2 == myFields.Length && true == CsvData.IsNumber(myFields[0]) && true == IsNumber(myFields[1]))
                        {
                            try
                            {
                                long i64FreqHz = (Int64)(Convert.ToDecimal(myFields[0]) * 1000000m);
                                // The cast truncates toward zero, so "-74.19" becomes -74 and
                                // "-74.99" becomes -74.
                                int iAmpDbm = (int)Convert.ToDecimal(myFields[1]);
                                CsvPair newEntry = new CsvPair();
                                newEntry.m_i64FreqHz = i64FreqHz;
                                newEntry.m_iAmpDbm = iAmpDbm;
                                // The pairs are added in file order; no sorting or duplicate
                                // removal is done.
                                aoListCsvPairs.Add(newEntry);
                            }
                            catch (Exception ex2)
                            {
                                DataGlobals.DbgView_PrintFileAndLineNumber("");
                                DataGlobals.DbgView_Exception(ex2.Message.ToString());
                            }
                        }
                    }
                    // The returned count equals the list length, so a readable file with no valid
                    // lines returns 0, the same as an I/O failure.
                    iNBuckets = aoListCsvPairs.Count;
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                // On a read error, pairs parsed before the failure remain in the caller's list
                // even though 0 is returned.
                return 0;
            }
            return iNBuckets;
        }

        // LOW LEVEL OPERATION:
        // LOW LEVEL OPERATION:  INTERNAL LIST --> CSV DATA
        // LOW LEVEL OPERATION:
        public static bool CsvFile_IAS_WriteSpectrumTrace(string strCsvFilename, long[] ai64FrequencyValuesHz, int[] aiAmplitudeValues_dBm, int iNBuckets)
        {
            // USE YOUR FAVORITE DECIMAL SEPARATOR FOR WRITING
            CultureInfo ci = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            // Writes one "MHz,dBm" line per bucket for the first iNBuckets entries of the two
            // arrays, replacing any existing file. Both arrays must hold at least iNBuckets items,
            // or the index error is caught and false is returned.
            ci.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = ci;
            if (ci.NumberFormat.NumberDecimalSeparator != ".")
            {
                KryptonMessageBox.Show("Regional Settings are incorrect for reading CSV files.  The current setting uses commas (,) instead of dots (.) for the frequency values.  Please refer to this link for additional information:\nhttp://vendor.example/faqs/region-decimal/", "ERROR -- Wrong Decimal Separator [REGION_ERR_1994]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                // A write already in progress makes this call return false without touching the
                // flag, which the other write still owns.
                if (DevicesNAN.CsvData.CsvFile_IsInUse == true)
                {
                    return false;
                }

                DevicesNAN.CsvData.CsvFile_IsInUse = true;

                // BUILD A STRING BUILDER, BAS AS PAIRS ARE FOUND
                System.Text.StringBuilder theStringBuilder = new System.Text.StringBuilder();

                string strValues = "";
                int iIndex;

                // With iNBuckets at 0, the loop does nothing and an empty file is written.
                for (iIndex = 0; iIndex < iNBuckets; iIndex++)
                {
                    decimal dFreqMHz = CsvData.ConvertHzToMHz(ai64FrequencyValuesHz[iIndex]);
                    strValues = String.Format("{0},{1}", dFreqMHz, aiAmplitudeValues_dBm[iIndex]);
                    theStringBuilder.AppendLine(strValues);
                }
                // The whole text is built first and written in one call, so the file is never left
                // with only part of this trace from this method.
                File.WriteAllText(strCsvFilename, theStringBuilder.ToString());
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                // The flag is cleared on failure too; otherwise every later write would be
                // refused.
                DevicesNAN.CsvData.CsvFile_IsInUse = false;
                return false;
            }
            DevicesNAN.CsvData.CsvFile_IsInUse = false;
            return true;
        }

        //           "wwb6" mode: "
        //			                frequency (MHz)   , power (dBm)
        //			                400.000           , -74.19
        //			                400.000           , -74.12
        //            Note the 3 decimal places for precision on the 2nd decimal point on freq,
        //             and 2 dec. pts on power level (dBm)
        public static bool CsvFile_WWB6_WriteSpectrumTrace(string strCsvFilename, long[] ai64FrequencyValuesHz, int[] aiAmplitudeValues_dBm, int iNBuckets, string strTimeStamp = "")
        {
            // Appends the trace to the file, creating it if absent. Frequencies get three decimals
            // and amplitudes two, so repeated calls stack traces one after another in a single
            // file.
            const string cstrCommaSeparator = ",";

            // USE YOUR FAVORITE DECIMAL SEPARATOR FOR WRITING
            CultureInfo ci = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            ci.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = ci;
            if (ci.NumberFormat.NumberDecimalSeparator != ".")
            {
                KryptonMessageBox.Show("Regional Settings are incorrect for reading CSV files.  The current setting uses commas (,) instead of dots (.) for the frequency values.  Please refer to this link for additional information:\nhttp://vendor.example/faqs/region-decimal/", "ERROR -- Wrong Decimal Separator [REGION_ERR_1995]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                if (CsvData.CsvFile_IsInUse == true)
                {
                    return false;
                }

                CsvData.CsvFile_IsInUse = true;
                // The second argument true opens the file for appending rather than overwriting.
                using (System.IO.StreamWriter pairs = new System.IO.StreamWriter(strCsvFilename, true))
                {
                    // Only a timestamp longer than five characters is written; null, empty and
                    // short strings add no line.
                    if (strTimeStamp != null && strTimeStamp.Length > 5)
                    {
                        pairs.WriteLine(strTimeStamp);
                    }

                    // Reading element 0 means an empty frequency array throws here, which is
                    // caught and returns false after the timestamp may already have been written.
                    double dStartFreqMHz = (double)CsvData.ConvertHzToMHz(ai64FrequencyValuesHz[0]);
                    for (int iIndex = 0; iIndex < iNBuckets; iIndex++)
                    {
                        // default toString() method leads to inconsistent decimal number representations when I set freq/level to an epsilon less than 6
                        // Instead specify a minimum of 3/2 decimals to have a 100 Hz precision
                        // web site example: 400.000 MHz , -70.11
                        double dFreqMHz = ((double)ai64FrequencyValuesHz[iIndex]) / 1e+06;
                        // Fixed formats give stable text: 400000000 Hz becomes "400.000" and
                        // 790020000 becomes "790.020". Amplitudes are integers, so -74 is written
                        // as "-74.00". No spaces are written, so the readers above accept these
                        // lines.
                        pairs.WriteLine(dFreqMHz.ToString("0.000") + cstrCommaSeparator + ((double)aiAmplitudeValues_dBm[iIndex]).ToString("0.00"));
                    }
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                // Cleared on failure so later writes are not locked out.
                DevicesNAN.CsvData.CsvFile_IsInUse = false;
                return false;
            }
            DevicesNAN.CsvData.CsvFile_IsInUse = false;

            return true;
        }
    } // class CsvData
} // namespace DevicesNAN
// ==============================================================
// ==============================================================
