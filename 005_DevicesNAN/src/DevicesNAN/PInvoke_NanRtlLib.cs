/*
 * Binds the functions exported by nan-rtl-lib-v2.dll and provides shared static arrays that
 * receive frequency and signal-strength pairs from the native scan reads. TestPInvoke runs one
 * full session against the native side: it checks that a device is available, opens it, and starts
 * an acquisition thread. It then polls IsScanning and copies scan data into the shared arrays
 * until eleven polls have seen scanning. After that it stops the thread, keeps polling until
 * scanning ends, and closes the device. The native calls return uint status or count values. The
 * WM_ functions return nothing.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;
using System.Runtime;

namespace DevicesNAN
{
    public class PInvoke_NanRtlLib
    {
        #region Constants

        /// <summary>
        /// The DLL is located and loaded by the runtime the first time any extern method below is
        /// called, not when the class is loaded.
        /// </summary>
        const string c_strInterfaceDLL = "nan-rtl-lib-v2.dll";

        public const int MAX_SCAN_RESULTS = 72000;

        #endregion

        #region Private --> Variables --> Scan Results

        /// <summary>
        /// Both arrays are indexed in parallel, and only the first g_iCount_ScanResults entries
        /// belong to the latest read. Slots beyond that count keep values from earlier, longer
        /// reads.
        /// </summary>
        public static long[] g_ai64FreqsHz = new long[MAX_SCAN_RESULTS];
        public static int[] g_aiSignalStrengthsDbm = new int[MAX_SCAN_RESULTS];

        //---->
        public static int g_iCount_ScanResults = 0; // How many Scan Results were returned by the last read.

        #endregion

        #region Interface

        /// <summary>
        /// Calling this first makes the runtime load the DLL, so a missing or unloadable library
        /// shows up here.
        /// </summary>
        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_ForceDllToLoad();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_SetIsGuiReady(int iTrueFalse);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_Open(IntPtr hwndMainForm);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_Close();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_IsAvailable();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_IsScanning();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetErrorCode();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetCurrentTune();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetTuneCount();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_StopDaqThread();

        /// <summary>
        /// Start and end frequencies are passed in MHz, while the step is passed in Hz.
        /// </summary>
        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_StartDaqThread(int iScanMode,
                                                        int iStartFreqMHz,
                                                        int iEndFreqMHz,
                                                        int iStepHZ,
                                                        int iGain,
                                                        int iIntervalSec,
                                                        int iSingleScan);

        /// <summary>
        /// The managed arrays are marshalled to native code, and iMaxSize tells the native side how
        /// many entries it may write. The return value is taken as the number written.
        /// </summary>
        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetScanData(long[] ai64FreqsHz,
                                                     int[] aiSignalStrengthsDbm,
                                                     int iMaxSize);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetSubscanData(long[] ai64FreqsHz,
                                                     int[] aiSignalStrengthsDbm,
                                                     int iMaxSize);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_CheckDongle();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetDeviceCount();

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetCanBeOpened();

        /// <summary>
        /// Each StringBuilder is marshalled as a writable ANSI buffer sized by its capacity, so
        /// callers must give it enough capacity for the text.
        /// </summary>
        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetVendor(StringBuilder acVendor);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetProduct(StringBuilder acProduct);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetSerialNumber(StringBuilder acSerialNumber);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public uint nanrtl_GetDeviceName(StringBuilder acDeviceName);

        //---->
        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public void nanrtl_WM_NAN_SUBSCAN_COMPLETED(uint uiMessageID);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public void nanrtl_WM_NAN_SCANDATA_COMPLETED(uint uiMessageID);

        //---->
        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public void nanrtl_WM_NAN_DEVICEUNHEALTHY(uint uiMessageID);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public void nanrtl_WM_NAN_NONFATALERROR(uint uiMessageID);

        [DllImport(c_strInterfaceDLL, CharSet = CharSet.Ansi)]
        extern static public void nanrtl_WM_NAN_RETUNEFAILED(uint uiMessageID);

        #endregion

        //------------------------------> Functions...
        public static bool TestPInvoke()
        {
            uint iRet = 0;

            iRet = nanrtl_ForceDllToLoad();
            
            // A zero result stops the test before Open, so the device is never opened or closed on
            // this path.
            iRet = nanrtl_IsAvailable();

            if (iRet == 0)
            {
                Console.WriteLine("*** ERROR: RTL device is not available...");
                return false;
            }

            // No window handle is passed.
            iRet = nanrtl_Open(IntPtr.Zero);

            //-------->
            int iStartFreqMHz = 830;
            // Covers 830 to 890 MHz, a 60 MHz span, which at 50 kHz steps is 1,200 steps, well
            // under the 72000-entry buffers.
            int iEndFreqMHz = 890;
            int iStepHZ = 50000;

            int iGain = 40;
            int iIntervalSec = 2;
            int iSingleScan = 0;

            // Mode 1 is passed as a literal; it is not a ScanMode enum value, since those start at
            // 101. iSingleScan 0 is passed as the last argument.
            iRet = nanrtl_StartDaqThread(1,
                                         iStartFreqMHz,
                                         iEndFreqMHz,
                                         iStepHZ,
                                         iGain,
                                         iIntervalSec,
                                         iSingleScan);
            // iCount rises only on polls where IsScanning returns 1, so the loop ends after eleven
            // such polls. With a 4-second sleep on every pass, that takes at least about 44
            // seconds.
            int iCount = 0;
            while (true)
            {
                iRet = nanrtl_IsScanning();

                if (1 == iRet)
                {
                    g_iCount_ScanResults = (int)(nanrtl_GetScanData(g_ai64FreqsHz,
                                                                    g_aiSignalStrengthsDbm,
                                                                    MAX_SCAN_RESULTS));

                    // The loop reads only indices below the returned count, which keeps it inside
                    // the freshly written entries.
                    for (int iFreqIdx = 0; iFreqIdx < g_iCount_ScanResults; iFreqIdx++)
                    {
                    }

                    iCount++;
                }

                if (iCount > 10)
                {
                    break;
                }

                System.Threading.Thread.Sleep(4000);
            }

            //------> STOP THE THREAD...
            iRet = nanrtl_StopDaqThread();

            //------------> Hang out until we know it's OK to continue...
            while (true)
            {
                // Sleeps before each check, so the native thread gets at least one second to wind
                // down. While it still reports scanning, the data is read again.
                System.Threading.Thread.Sleep(1000);

                iRet = nanrtl_IsScanning();
                if (1 != iRet)
                {
                    break; //--> Get out of Loop...
                }

                g_iCount_ScanResults = (int)(nanrtl_GetScanData(g_ai64FreqsHz,
                                                                g_aiSignalStrengthsDbm,
                                                                MAX_SCAN_RESULTS));
            }

            //------> Close up stuff...
            iRet = nanrtl_Close();

            // Returns true whenever the availability check passed; the results of Open,
            // StartDaqThread and Close do not affect it.
            return true;
        }
    }
}
