/*
 * Event handlers and a device check for the RF Explorer communicator. OnAnalyzerReceivedConfigData
 * discards stored sweep data when new configuration arrives and raises ReceivedConfigDataFlag. The
 * log and port-closed handlers route text to ReportDebug, and each handler returns early while
 * DeviceProps.OurRfeCommunicator is null. IsSiliconLabsDriverInstalled detects the connected
 * device, records it in Device.OurDeviceType and decides whether processing may go on.
 */
using ChartsNAN;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using RFExplorerCommunicator;
using System;
using System.Windows.Forms;

namespace DevicesNAN
{
    public class RFESupport
    {


        /// <summary>
        /// Set by OnAnalyzerReceivedConfigData; nothing in this class clears it.
        /// </summary>
        private static bool s_bReceivedConfigDataFlag = false;
        public static bool ReceivedConfigDataFlag
        {
            get { return RFESupport.s_bReceivedConfigDataFlag; }
            set { RFESupport.s_bReceivedConfigDataFlag = value; }
        }

        public static void OnAnalyzerReceivedConfigData(Object sender, EventArgs e)
        {
            if (null == DeviceProps.OurRfeCommunicator)
            {
                return;
            }

            ReportDebug(IpcRFExplorer.RFEReceivedString);

            // Sweeps captured under the old configuration are discarded before the flag is raised.
            DeviceProps.OurRfeCommunicator.SweepData.CleanAll();

            RFESupport.ReceivedConfigDataFlag = true;
        }

        public static void OnAnalyzerUpdateData(Object sender, EventArgs e)
        {
        }
        
        public static void OnAnalyzerReportLog(Object sender, EventArgs e)
        {
            if (null == DeviceProps.OurRfeCommunicator)
            {
                return;
            }

            // Expects e to be an EventReportInfo; any other EventArgs throws InvalidCastException
            // here.
            ReportDebug(((EventReportInfo)e).Data);
        }

        public static void ReportDebug(string sLine)
        {
            if (null == DeviceProps.OurRfeCommunicator)
            {
                return;
            }
        }

        public static void OnAnalyzerPortClosed(Object sender, EventArgs e)
        {
            if (null == DeviceProps.OurRfeCommunicator)
            {
                return;
            }
            ReportDebug("RF Explorer PortClosed");
        }


        private void m_chkDebug_CheckedChanged(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true only for an RF Explorer 6G in spectrum analyzer mode or a POWERSTEERER. A
        /// 6G in another mode shows an error box first, and the 3G or any other type returns false.
        /// The detected type is stored in Device.OurDeviceType in every case.
        /// </summary>
        public static bool IsSiliconLabsDriverInstalled()
        {
            CalvaTro.DeviceType iRetNumDevices;

            iRetNumDevices = Device.GetDeviceType(true);
            Device.OurDeviceType = iRetNumDevices;

            switch (iRetNumDevices)
            {
                case CalvaTro.DeviceType.RFExplorer_6GEN1:
                    {
                        if (false == DeviceProps.OurRfeCommunicator.IsSpectrumAnalyzerMode())
                        {
                            KryptonMessageBox.Show("This program requires the RF Explorer device to be in 'Spectrum Analyzer' mode.  The application will now exit...",
                                "Error: 151 -- WRONG_MODE",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return false;
                        }

                        return true;          // OK to Process Data.
                    }
                case CalvaTro.DeviceType.RFExplorer_3G:
                    {
                    }
                    break;
                case CalvaTro.DeviceType.POWERSTEERER:
                    {
                        return true;
                    }
                default:
                    break;
            } // switch.

            return false;
        }
    }


}
