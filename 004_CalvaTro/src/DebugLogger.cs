/*
 * Writes diagnostic text lines to log files in the application's base directory by two separate
 * paths. Update appends raw messages to a fixed Debug.log under a shared lock, and DeleteFile
 * removes that file. WriteToLog and WriteToLogEx run only when DataGlobals.DebugLogFile is set.
 * They number each message from a shared counter and append it with a timestamp to a
 * per-application dated file. GenerateDefaultLogFileName_I builds that file's name once from
 * DataGlobals.ThisApp, and static fields then cache it. All state is static, so every caller in
 * the process shares one counter and one file name.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace CalvaTro
{
    public class DebugLogger
    {
        /// <summary>
        /// Sequence number shared by WriteToLog and WriteToLogEx, so their messages form one
        /// numbering; it counts only messages that passed the DebugLogFile check.
        /// </summary>
        private static int m_iCounter = 0;
        /// <summary>
        /// File name alone, without a directory; it stays empty until the generator has run.
        /// </summary>
        private static string m_strBaseFilename = "";
        /// <summary>
        /// Full path of the dated log file; while it is empty, the next write or lookup generates
        /// it.
        /// </summary>
        private static string m_strLogFilename = "";

        /// <summary>
        /// Set when the type is first initialized, so WriteToLogEx measures elapsed time from that
        /// moment rather than from any particular call.
        /// </summary>
        private static DateTime m_StartTime = System.DateTime.Now;

        private static readonly object m_LogLock = new object();

        /// <summary>
        /// Returns the cached name without its directory. On first use it runs the generator, which
        /// sets this field as a side effect and also caches the full path.
        /// </summary>
        public static string GetBaseLogFileName()
        {
            if (m_strBaseFilename.Length > 0)
            {
                return m_strBaseFilename;
            }
            m_strLogFilename = GenerateDefaultLogFileName_I();
            return m_strBaseFilename;
        }

        /// <summary>
        /// Returns the full path and generates and caches it on the first call.
        /// </summary>
        public static string GetDefaultLogFileName()
        {
            if (m_strLogFilename.Length > 0)
            {
                return m_strLogFilename;
            }
            m_strLogFilename = GenerateDefaultLogFileName_I();
            return m_strLogFilename;
        }

        /// <summary>
        /// Returns the cached path once it is set, so the first call fixes the date in the name,
        /// and a process still running on later days keeps writing to that same file.
        /// </summary>
        private static string GenerateDefaultLogFileName_I()
        {
            if (m_strLogFilename.Length > 0)
            {
                return m_strLogFilename;
            }
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.AirHORN:
                    // Month and day are not zero-padded, so month 3 and day 7 give the middle part
                    // _3_7_ followed by the year.
                    m_strBaseFilename = "AirHORN_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.AirHornDbx:
                    m_strBaseFilename = "AirHornDbx_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.AirSleuthLite:
                    m_strBaseFilename = "AirSleuthLite_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.AirSleuthPro:
                    m_strBaseFilename = "AirSleuthPro_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.GetAdapterInfo:
                    m_strBaseFilename = "GetAdapterInfo_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.NetSurveyor:
                    m_strBaseFilename = "NetSurveyor_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.WifiCopper:
                    m_strBaseFilename = "WifiCopper_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.WifiEagle:
                    m_strBaseFilename = "WifiEagle_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.WifiGauge:
                    // This value uses the NetSurveyorPro prefix rather than its own name, so its
                    // logs carry that prefix.
                    m_strBaseFilename = "NetSurveyorPro_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.WifiExplorer:
                    m_strBaseFilename = "WifiExplorer_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.WifiSleuth:
                    m_strBaseFilename = "WifiSleuth_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                case WhichAppIsRunning.Profiler24x:
                    m_strBaseFilename = "Profiler24x_" + System.DateTime.Now.Month.ToString() +
                        "_" + System.DateTime.Now.Day.ToString() +
                        "_" + System.DateTime.Now.Year.ToString() + ".log";
                    break;
                default:
                    System.Diagnostics.Trace.Assert(false);
                    break;
            }
            // The name is appended directly to BaseDirectory, and no separator is added between
            // them.
            m_strLogFilename = System.AppDomain.CurrentDomain.BaseDirectory + m_strBaseFilename;
            return m_strLogFilename;
        }

        public static void DeleteFile()
        {
            String s;
            // Removes only the fixed Debug.log that Update writes; the dated files written by
            // WriteToLog stay in place.
            s = System.AppDomain.CurrentDomain.BaseDirectory + "Debug.log";
            if (System.IO.File.Exists(s) == true)
            {
                System.IO.File.Delete(s);
            }
        }

        /// <summary>
        /// Not gated by DataGlobals.DebugLogFile and adds no counter or timestamp, so the message
        /// is written exactly as given. Errors from opening or writing the file are not caught here
        /// and reach the caller once the lock is released.
        /// </summary>
        public static void Update(string strLogMessage)
        {
            FileStream Log = null;
            String LogPath = System.AppDomain.CurrentDomain.BaseDirectory + "Debug.log";


            try
            {
                // Every call takes the same shared lock object, so concurrent writers are
                // serialized.
                System.Threading.Monitor.Enter(m_LogLock);
                // A missing file is created and an existing one is appended to, so earlier lines
                // are kept until DeleteFile runs.
                if (System.IO.File.Exists(LogPath) == false)
                {
                    Log = new FileStream(LogPath, FileMode.Create);
                }
                else
                {
                    Log = new FileStream(LogPath, FileMode.Append);
                }
                // Disposing the writer also closes the underlying stream.
                using (StreamWriter sw = new StreamWriter(Log))
                {
                    sw.WriteLine(strLogMessage);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(m_LogLock);
                // Log is still set if the stream opened but the writer was never created;
                // disposing it a second time after the writer has closed it is harmless.
                if (Log != null)
                {
                    Log.Dispose();
                    Log = null;
                }
            }
        }

        public static void WriteToLog(string strDebugMessage)
        {
            if (DataGlobals.DebugLogFile == false)
            {
                return;
            }
            // The message takes the form [counter] text, and WriteToLog_I adds the timestamp
            // later.
            String strMessage = "[" + m_iCounter.ToString() + "] " + strDebugMessage;
            m_iCounter++;
            if (m_strLogFilename.Length < 1)
            {
                // No file has been specified so generate default.
                m_strLogFilename = GenerateDefaultLogFileName_I();
            }
            WriteToLog_I(m_strLogFilename, strMessage);
        }

        public static void WriteToLogEx(string strAssemblyName, string strDebugMessage)
        {
            if (DataGlobals.DebugLogFile == false)
            {
                return;
            }
            // Example: assembly name X, counter 5 and 1200 ms elapsed produce X[5] text [Elapsed
            // Time = 1200 mSec].
            TimeSpan ElapsedTime = System.DateTime.Now - m_StartTime;
            // The int cast truncates to whole milliseconds.
            int iElapse = (int)(ElapsedTime.TotalMilliseconds);
            String strMessage = strAssemblyName + "[" + m_iCounter.ToString() +
                "] " + strDebugMessage + " [Elapsed Time = " + iElapse.ToString() + " mSec]";
            m_iCounter++;
            if (m_strLogFilename.Length < 1)
            {
                // No file has been specified so generate default.
                m_strLogFilename = GenerateDefaultLogFileName_I();
            }
            WriteToLog_I(m_strLogFilename, strMessage);
        }

        /// <summary>
        /// File.AppendText creates the file if it is missing. Any exception, such as an
        /// inaccessible file, is written to Trace and swallowed, so a logging failure never reaches
        /// the caller. Unlike Update, this method takes no lock.
        /// </summary>
        private static void WriteToLog_I(string LogPath, string Message)
        {
            String strMessage;

            try
            {
                using (StreamWriter StreamWriter = File.AppendText(LogPath))
                {
                    // Each line holds the local time in the current culture's default format, a
                    // tab, and then the message.
                    strMessage = System.DateTime.Now.ToString() + "\t" + Message;
                    StreamWriter.WriteLine(strMessage);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }
    }		// End of DebugLogger Class
}
