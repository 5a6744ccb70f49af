/*
 * Counts scans against a start time. Reset sets the clock and zeroes the counter, Increment adds
 * one, and ScansPerMinute turns the count and elapsed time into a per-minute rate, storing the
 * elapsed time that GetElapsedTime later returns.
 */
using RFExplorerCommunicator;
using System;

namespace DevicesNAN
{
    public class ScanResults
    {

        #region REGION: Properties

        static int s_iCounter;
        public static int Counter
        {
            get { return s_iCounter; }
            set { s_iCounter = value; }
        }

        public static void Increment()
        {
            s_iCounter++;
        }

        #endregion

        #region REGION: Construction/Destruction

        public ScanResults()
        {
        }

        static ScanResults()
        {
        }

        #endregion

        //****************************************************************************
        static System.DateTime s_StartTime;
        static TimeSpan s_ElapsedTime;

        public static TimeSpan GetElapsedTime()
        {
            return s_ElapsedTime;
        }

        public static void Reset()
        {
            s_StartTime = System.DateTime.Now;
            // The elapsed time here comes from two clock reads, so it stays near zero until
            // ScansPerMinute updates it.
            s_ElapsedTime = System.DateTime.Now - s_StartTime;
            s_iCounter = 0;
        }
        public static int ScansPerMinute()
        {
            s_ElapsedTime = System.DateTime.Now - s_StartTime;

            int iScansPerMinute = 0;

            double dElapsedSeconds = s_ElapsedTime.TotalSeconds;
            // Example: 30 scans over 120 seconds give 30 * 60 / 120 = 15; the int cast drops any
            // fraction.
            if (dElapsedSeconds < 1.0)  //less than 1 second, dont calculate, because of inexact floating point precision
                iScansPerMinute = 0;
            else
            {
                iScansPerMinute = (int)(s_iCounter*60.0 / dElapsedSeconds);
                if (iScansPerMinute < 0)
                    iScansPerMinute = 0;
            }
            return iScansPerMinute;
        }
    }
}
