/*
 * Loads spectrum traces the user picks from XML or CSV files into three static slots, two
 * comparison traces and one reference trace, and turns each into plain frequency and amplitude
 * arrays. Each comparison slot works in two steps. First a load method clears its ArrayList and
 * fills it through LoadTrace_I, which opens the file picker, parses the file and checks the first
 * element. Then an extract method reads that element through ExtractTraceValues_I into the slot's
 * arrays and count. The reference trace does both steps in one call. Instance must be read first,
 * because only its constructor creates the three lists. Exceptions are caught, logged through
 * DataGlobals and returned as false.
 */
using RFExplorerCommunicator;
using System;
using ZensaVo;
using CalvaTro;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using ComponentFactory.Krypton.Toolkit;

namespace DevicesNAN
{
    public sealed class TraceFiles
    {

        #region REGION: Properties
        /// <summary>
        /// Filled by the XML or CSV reader. Only element 0 is read later, and it must be a
        /// SpectrumTraceElem or the cast throws.
        /// </summary>
        private static System.Collections.ArrayList m_aoXmlListOfSpectrumTraces1 = null;
        public static System.Collections.ArrayList XmlListOfSpectrumTraces1
        {
            get { return m_aoXmlListOfSpectrumTraces1; }
            set { m_aoXmlListOfSpectrumTraces1 = value; }
        }

        private static System.Collections.ArrayList m_aoXmlListOfSpectrumTraces2 = null;
        public static System.Collections.ArrayList XmlListOfSpectrumTraces2
        {
            get { return m_aoXmlListOfSpectrumTraces2; }
            set { m_aoXmlListOfSpectrumTraces2 = value; }
        }

        private static System.Collections.ArrayList m_aoXmlListOfSpectrumTraces3 = null;
        public static System.Collections.ArrayList XmlListOfSpectrumTraces3
        {
            get { return m_aoXmlListOfSpectrumTraces3; }
            set { m_aoXmlListOfSpectrumTraces3 = value; }
        }

        private static string m_strTraceFilename1 = "";
        public static string TraceFilename1
        {
            get { return m_strTraceFilename1; }
            set { m_strTraceFilename1 = value; }
        }

        /// <summary>
        /// Replaced by a new array on each ExtractTrace1, sized to the trace's point count, which
        /// Count_DataPoints_Trace1 also holds.
        /// </summary>
        private static long[] m_ai64TraceFrequenciesHz_1 = null;
        public static long[] TraceFrequenciesHz_1
        {
            get { return m_ai64TraceFrequenciesHz_1; }
            set { m_ai64TraceFrequenciesHz_1 = value; }
        }

        private static int[] m_aiTraceAmplitudes_dBm_1 = null;
        public static int[] TraceAmplitudes_dBm_1
        {
            get { return m_aiTraceAmplitudes_dBm_1; }
            set { m_aiTraceAmplitudes_dBm_1 = value; }
        }

        private static int m_iCount_DataPoints_Trace1 = 0;
        public static int Count_DataPoints_Trace1
        {
            get { return m_iCount_DataPoints_Trace1; }
            set { m_iCount_DataPoints_Trace1 = value; }
        }
        //--------------------

        private static string m_strTraceFilename2 = "";
        public static string TraceFilename2
        {
            get { return m_strTraceFilename2; }
            set { m_strTraceFilename2 = value; }
        }

        private static long[] m_ai64TraceFrequenciesHz_2 = null;
        public static long[] TraceFrequenciesHz_2
        {
            get { return m_ai64TraceFrequenciesHz_2; }
            set { m_ai64TraceFrequenciesHz_2 = value; }
        }
        private static int[] m_aiTraceAmplitudes_dBm_2 = null;
        public static int[] TraceAmplitudes_dBm_2
        {
            get { return m_aiTraceAmplitudes_dBm_2; }
            set { m_aiTraceAmplitudes_dBm_2 = value; }
        }

        private static int m_iCount_DataPoints_Trace2 = 0;
        public static int Count_DataPoints_Trace2
        {
            get { return m_iCount_DataPoints_Trace2; }
            set { m_iCount_DataPoints_Trace2 = value; }
        }


        //------------Reference Trace
        private static long m_i64ReferenceTraceStartFreqHZ = 0;
        /// <summary>
        /// Start, end and step are shared by all three slots. ExtractTrace1, ExtractTrace2 and
        /// LoadAndExtractReferenceTrace each overwrite them, so they hold the values from whichever
        /// extraction ran last.
        /// </summary>
        public static long ReferenceTraceStartFreqHZ
        {
            get { return m_i64ReferenceTraceStartFreqHZ; }
            set { m_i64ReferenceTraceStartFreqHZ = value; }
        }
        private static long m_i64ReferenceTraceEndFreqHZ = 0;
        public static long ReferenceTraceEndFreqHZ
        {
            get { return m_i64ReferenceTraceEndFreqHZ; }
            set { m_i64ReferenceTraceEndFreqHZ = value; }
        }
        private static long m_i64ReferenceTraceStepSizeHZ = 0;
        public static long ReferenceTraceStepSizeHZ
        {
            get { return m_i64ReferenceTraceStepSizeHZ; }
            set { m_i64ReferenceTraceStepSizeHZ = value; }
        }

        /// <summary>
        /// Holds only the base name produced by LoadTrace_I, not the full path.
        /// </summary>
        private static string m_strReferenceTraceFilename = "";
        public static string ReferenceTraceFilename
        {
            get { return m_strReferenceTraceFilename; }
            set { m_strReferenceTraceFilename = value; }
        }

        private static long[] m_ai64ReferenceTraceFrequenciesHz = null;
        public static long[] ReferenceTraceFrequenciesHz
        {
            get { return m_ai64ReferenceTraceFrequenciesHz; }
            set { m_ai64ReferenceTraceFrequenciesHz = value; }
        }
        private static int[] m_aiReferenceTraceAmplitudes_dBm = null;
        public static int[] ReferenceTraceAmplitudes_dBm
        {
            get { return m_aiReferenceTraceAmplitudes_dBm; }
            set { m_aiReferenceTraceAmplitudes_dBm = value; }
        }

        private static int m_iCount_DataPoints_ReferenceTrace = 0;

        public static int Count_DataPoints_ReferenceTrace
        {
            get { return m_iCount_DataPoints_ReferenceTrace; }
            set { m_iCount_DataPoints_ReferenceTrace = value; }
        }


        #endregion

        #region REGION: Construction

        private static volatile TraceFiles _Instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// The Load and Extract methods need the lists this constructor creates. Before the first
        /// read of Instance they are null, and calling Clear on them throws inside each method's
        /// catch, which returns false.
        /// </summary>
        public static TraceFiles Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new TraceFiles();
                    }
                }

                return _Instance;
            }
        }

        private TraceFiles()
        {
            // Each list is created only if null and then cleared; through Instance the constructor
            // runs once.
            if (m_aoXmlListOfSpectrumTraces1 == null)
                m_aoXmlListOfSpectrumTraces1 = new System.Collections.ArrayList();
            m_aoXmlListOfSpectrumTraces1.Clear();

            if (m_aoXmlListOfSpectrumTraces2 == null)
                m_aoXmlListOfSpectrumTraces2 = new System.Collections.ArrayList();
            m_aoXmlListOfSpectrumTraces2.Clear();

            if (m_aoXmlListOfSpectrumTraces3 == null)
                m_aoXmlListOfSpectrumTraces3 = new System.Collections.ArrayList();
            m_aoXmlListOfSpectrumTraces3.Clear();
        }

        #endregion

        //**************************************************************

        #region REGION: Load files

        /// <summary>
        /// Loads the XML trace.  Select file from local directory
        /// </summary>
        /// <param name="strTraceBasefilename">Base filename of the loaded trace</param>
        /// <returns></returns>
        public static bool LoadTrace1(ref string strTraceBasefilename)
        {
            try
            {
                // The filename is cleared before loading. After a failed or cancelled pick,
                // TraceFilename1 is empty, while Count_DataPoints_Trace1 and the arrays still
                // describe the previous extraction until ExtractTrace1 runs again.
                m_strTraceFilename1 = "";

                m_aoXmlListOfSpectrumTraces1.Clear();
                // LoadTrace_I writes strTraceBasefilename only on success; on failure the caller's
                // value stays as it was passed in.
                bool bSuccess = LoadTrace_I(m_aoXmlListOfSpectrumTraces1, ref strTraceBasefilename);

                if (bSuccess)
                {
                    m_strTraceFilename1 = strTraceBasefilename;
                }
                return bSuccess;
            }
            catch (System.Exception f)
            {
                // Any exception is logged with file and line, raises a failed Trace.Assert, then
                // falls through to return false.
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(f.Message.ToString());
                Trace.Assert(false);
            }

            return false;
        }

        /// <summary>
        /// Loads the XML trace.  Select file from local directory
        /// </summary>
        /// <param name="strTraceBasefilename">Base filename of the loaded trace</param>
        /// <returns></returns>
        public static bool LoadTrace2(ref string strTraceBasefilename)
        {
            try
            {
                m_strTraceFilename2 = "";

                m_aoXmlListOfSpectrumTraces2.Clear();
                // Same steps as LoadTrace1, on the second list and filename.
                bool bSuccess = LoadTrace_I(m_aoXmlListOfSpectrumTraces2, ref strTraceBasefilename);

                if (bSuccess)
                {
                    m_strTraceFilename2 = strTraceBasefilename;
                }
                return bSuccess;
            }
            catch (System.Exception f)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(f.Message.ToString());
                Trace.Assert(false);
            }

            return false;
        }

        /// <summary>
        /// Extract values from a_oXmlListOfSpectrumTraces and copy to m_a_TraceFrequenciesHz1 and m_a_TraceAmplitudes_dBm1
        /// </summary>
        /// <returns></returns>
        public static bool ExtractTrace1()
        {
            try
            {
                // Zeroed first, so a failure before ExtractTraceValues_I sets the count leaves it
                // at 0. A failure later, in the value loops, leaves the new count with partly
                // filled arrays.
                m_iCount_DataPoints_Trace1 = 0;
                // Requires a successful LoadTrace1. With an empty list, reading element 0 throws
                // and false is returned.
                return ExtractTraceValues_I(m_aoXmlListOfSpectrumTraces1, ref m_i64ReferenceTraceStartFreqHZ, ref m_i64ReferenceTraceEndFreqHZ,
                                                                            ref m_i64ReferenceTraceStepSizeHZ, ref m_ai64TraceFrequenciesHz_1,
                                                                            ref m_aiTraceAmplitudes_dBm_1, ref m_iCount_DataPoints_Trace1);
            }
            catch (System.Exception f)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(f.Message.ToString());
                Trace.Assert(false);
            }

            return false;
        }
        /// <summary>
        /// Extract values from a_oXmlListOfSpectrumTraces and copy to m_a_TraceFrequenciesHz2 and m_a_TraceAmplitudes_dBm2
        /// </summary>
        /// <returns></returns>
        public static bool ExtractTrace2()
        {
            try
            {
                // Same order as ExtractTrace1, applied to the second slot.
                m_iCount_DataPoints_Trace2 = 0;
                return ExtractTraceValues_I(m_aoXmlListOfSpectrumTraces2, ref m_i64ReferenceTraceStartFreqHZ, ref m_i64ReferenceTraceEndFreqHZ,
                                                                            ref m_i64ReferenceTraceStepSizeHZ, ref m_ai64TraceFrequenciesHz_2,
                                                                            ref m_aiTraceAmplitudes_dBm_2, ref m_iCount_DataPoints_Trace2);
            }
            catch (System.Exception f)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(f.Message.ToString());
                Trace.Assert(false);
            }

            return false;
        }

        /// <summary>
        /// Loads the XML trace.  Select file from local directory
        /// </summary>
        /// <param name="strReferenceTraceBasefilename">Base filename of the reference trace</param>
        /// <returns></returns>
        public static bool LoadAndExtractReferenceTrace(ref string strReferenceTraceBasefilename)
        {
            string strTraceBasename = "";
            try
            {
                m_aoXmlListOfSpectrumTraces3.Clear();

                // A cancelled or invalid file leaves the earlier reference trace as it was.
                if (LoadTrace_I(m_aoXmlListOfSpectrumTraces3, ref strTraceBasename) == false)
                {
                    return false;
                }
                //Save just the basefilename
                ReferenceTraceFilename = strTraceBasename;

                // Zeroed through the property before extraction, which then writes the real count.
                Count_DataPoints_ReferenceTrace = 0;
                bool bResult = ExtractTraceValues_I(m_aoXmlListOfSpectrumTraces3, ref m_i64ReferenceTraceStartFreqHZ, ref m_i64ReferenceTraceEndFreqHZ,
                                                                            ref m_i64ReferenceTraceStepSizeHZ, ref m_ai64ReferenceTraceFrequenciesHz,
                                                                            ref m_aiReferenceTraceAmplitudes_dBm, ref m_iCount_DataPoints_ReferenceTrace);
                //Mark the reference trace VISIBLE
                DataGlobals.IsReferenceTraceVisible = true;

                // Returns the extraction result. The base filename and the visibility flag are
                // already set by this point, even when the result is false.
                return bResult;
            }
            catch (System.Exception f)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(f.Message.ToString());
                Trace.Assert(false);
            }

            return false;
        }

        /// <summary>
        /// Load a trace from an xml or csv file.  Extract fields using the selected file
        /// </summary>
        /// <param name="aoXmlListOfSpectrumTraces"></param>
        /// <returns></returns>
        private static bool LoadTrace_I(System.Collections.ArrayList aoXmlListOfSpectrumTraces, ref string strTraceBasefilename)
        {
            try
            {
                // A null or empty path from the picker, such as after cancelling, returns false
                // with no message.
                string strTraceFilename_FULLPATH = Helpers.SelectFile_XmlOrCsvSpectrumTrace(DataGlobals.OurDataDirectory);

                //Load the trace file
                if (strTraceFilename_FULLPATH == null || strTraceFilename_FULLPATH.Length < 1)
                    return false;

                // The extension is the text after the last '.', lowercased, so scan.XML is read as
                // xml. A path with no dot yields the whole path and falls to the default branch.
                string[] strTraceFilename_FULLPATH_Elems = strTraceFilename_FULLPATH.Split('.');
                string cmd = strTraceFilename_FULLPATH_Elems[strTraceFilename_FULLPATH_Elems.Length - 1].ToLower();
                // Each refusing branch shows a message box and returns false, so the user sees why
                // the file was rejected.
                switch (cmd)
                {
                    case "xml":
                        {
                            if (XmlData.ReadSpectrumTrace(strTraceFilename_FULLPATH, aoXmlListOfSpectrumTraces, "spectrum-trace") == false)
                            {
                                KryptonMessageBox.Show("This file does not contain a valid spectrum trace in XML format...", "ERROR -- Invalid Spectrum Trace XML File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            break;
                        }
                    case "csv":
                        {
                            if (CsvData.CsvFile_TTI_ReadSpectrumTrace(strTraceFilename_FULLPATH, aoXmlListOfSpectrumTraces) == false)
                            {
                                KryptonMessageBox.Show("This file does not contain a valid spectrum trace in CSV format...", "ERROR -- Invalid Spectrum Trace CSV File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            break;
                        }
                    default:
                        {
                            KryptonMessageBox.Show("This does not appear to be a valid spectrum trace file.  The file's extension should be *.xml or *.csv.", "ERROR -- Invalid Spectrum Trace File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                }

                // Only the first trace in the list is checked and used. A file must declare at
                // least 10 points per trace and an end frequency above its start. A non-numeric
                // field makes Convert throw, which the catch turns into false. The points check
                // also keeps ExtractTraceValues_I from dividing by zero.
                SpectrumTraceElem oSpectrumTrace = (SpectrumTraceElem)aoXmlListOfSpectrumTraces[0];
                if (Convert.ToInt32(oSpectrumTrace.m_strPointsPerTrace) < 10)
                {
                    KryptonMessageBox.Show("This does not appear to be a valid spectrum trace file.", "ERROR -- Invalid Spectrum Trace File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (Convert.ToInt64(oSpectrumTrace.m_strEndFreqHz) <= Convert.ToInt64(oSpectrumTrace.m_strStartFreqHz))
                {
                    KryptonMessageBox.Show("This does not appear to be a valid spectrum trace file.", "ERROR -- Invalid Spectrum Trace File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //Parse and get just the baseFilename
                string[] strTraceFilenameElems = strTraceFilename_FULLPATH.Split('\\');
                // Splitting on backslash and then applying GetFileName leaves only the last path
                // part. For dir\sub\scan.csv the result is scan.csv, with the extension kept.
                strTraceBasefilename = System.IO.Path.GetFileName(strTraceFilenameElems[strTraceFilenameElems.Length - 1]);

                return true;
            }
            catch (System.Exception f)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(f.Message.ToString());
                Trace.Assert(false);
            }

            return false;
        }

        /// <summary>
        /// Reads element 0 of the list and writes the adjusted start and end, the step, and new
        /// frequency and amplitude arrays to the ref outputs. These outputs are assigned before the
        /// value loops, so a failure inside a loop leaves them replaced with partly filled arrays.
        /// </summary>
        private static bool ExtractTraceValues_I(System.Collections.ArrayList aoXmlListOfSpectrumTraces, ref long i64OutStartFreqHZ, ref long i64OutEndFreqHZ, ref long i64OutStepHZ, ref long[] ai64TraceFrequenciesHz, ref int[] aiTraceAmplitudes_dBm, ref int Count_DataPoints_Trace)
        {
            try
            {
                //Extract the ArrayList retrieved from the XML file
                SpectrumTraceElem oSpectrumTrace = (SpectrumTraceElem)aoXmlListOfSpectrumTraces[0];
                long i64NewStartFreqHZ = Convert.ToInt64(oSpectrumTrace.m_strStartFreqHz);
                // Start goes through Statistics.RoundDown and end through Statistics.RoundUp, both
                // with 25000 Hz. Only these adjusted values are output; the per-point frequencies
                // below are stored exactly as read.
                i64NewStartFreqHZ = Statistics.RoundDown(i64NewStartFreqHZ, 25000);

                long i64NewEndFreqHZ = Convert.ToInt64(oSpectrumTrace.m_strEndFreqHz);
                i64NewEndFreqHZ = Statistics.RoundUp(i64NewEndFreqHZ, 25000);

                int i64NewPointsPerTrace = Convert.ToInt32(oSpectrumTrace.m_strPointsPerTrace);

                // The fallback step is the span divided by the points, using integer division.
                // Example: 100,000,000 to 110,000,000 Hz over 100 points gives 100,000 Hz.
                // TryParse then tries the file's own step field; because it sets its out value to
                // 0 on failure, the fallback is computed again in that case.
                long i64NewStepSizeHZ = ((long)(i64NewEndFreqHZ - i64NewStartFreqHZ)) / i64NewPointsPerTrace;
                bool bResult = long.TryParse(oSpectrumTrace.m_strStepSizeHz, out i64NewStepSizeHZ);
                if (bResult==false)
                    i64NewStepSizeHZ = ((long)(i64NewEndFreqHZ - i64NewStartFreqHZ)) / i64NewPointsPerTrace;

                //extract each trace data point
                ai64TraceFrequenciesHz = new long[i64NewPointsPerTrace];
                aiTraceAmplitudes_dBm = new int[i64NewPointsPerTrace];
                Count_DataPoints_Trace = i64NewPointsPerTrace;

                i64OutStartFreqHZ = i64NewStartFreqHZ;
                i64OutEndFreqHZ = i64NewEndFreqHZ;
                i64OutStepHZ = i64NewStepSizeHZ;

                int iCounter = 0;
                iCounter = 0;
                foreach (object oItem in oSpectrumTrace.m_astrFreqsMHz)
                {
                    string strFreq = ((string)oItem).Replace(" MHz", "");
                    // Each entry is a MHz value with an optional " MHz" suffix. Decimal keeps it
                    // exact before scaling, so 433.25 MHz becomes 433250000 Hz.
                    ai64TraceFrequenciesHz[iCounter] = (long)(Convert.ToDecimal(strFreq) * 1000000);
                    iCounter++;
                }

                iCounter = 0;
                foreach (string strItem in oSpectrumTrace.m_astrSignalStrengthsDbm)
                {
                    // The cast from decimal truncates toward zero, so -85.7 dBm is stored as -85.
                    aiTraceAmplitudes_dBm[iCounter] = (int)Convert.ToDecimal(strItem);
                    iCounter++;
                }
            }
            catch (System.Exception f)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber();
                DataGlobals.DbgView_Exception(f.Message.ToString());
                Trace.Assert(false);
                // The false returned here is passed straight on by ExtractTrace1, ExtractTrace2
                // and LoadAndExtractReferenceTrace.
                return false;
            }

            return true;
        }

        #endregion

    }   //End class
}
