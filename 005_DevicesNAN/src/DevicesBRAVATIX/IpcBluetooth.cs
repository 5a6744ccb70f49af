/*
 * Reports whether the RF Explorer communicator held in DeviceProps is usable, and closes its port
 * on shutdown. The static ValidCP2101Ports here is a separate store from the communicator's own
 * port list, which IsConnected checks.
 */
using System;

namespace DevicesNAN
{
    /// <summary>
    /// IpcBluetooth class implementation for BLUETOOTH
    /// </summary>
    public class IpcBluetooth
    {
        #region Member Variables
        //STATIC Member Variables ALL THREADS:

        public static IpcBluetooth m_OurIpcBluetooth = null;

        private static String[] s_astrValidCP2101Ports = null;

        #endregion

        #region Properties

        public static String[] ValidCP2101Ports { get => s_astrValidCP2101Ports; set => s_astrValidCP2101Ports = value; }

        #endregion


        #region Constructor
        public IpcBluetooth()
        {
            // Each new instance replaces the previous one in the static field.
            m_OurIpcBluetooth = this;
        }

        #endregion


        #region Common BLUETOOTH Device Methods 

        // IpcBluetooth.IsConnected
        // IpcBluetooth.TerminateEngine()   BLUETOOTH_STYLE

        public static bool IsConnected()
        {
            // True only when the communicator exists, has a port list, and reports its port as
            // connected.
            if (null == DeviceProps.OurRfeCommunicator)
            {
                return false;
            }

            if (null == DeviceProps.OurRfeCommunicator.ValidCP2101Ports)
            {
                return false;
            }

            if (true != DeviceProps.OurRfeCommunicator.PortConnected)
            {
                return false;
            }

            return true;
        }

        public static void TerminateEngine(int iTrueFalse)
        {
            if (null != DeviceProps.OurRfeCommunicator)
            {
                // With no communicator, this does nothing.
                DeviceProps.OurRfeCommunicator.ClosePort(true);
            }
        }
        #endregion
    }
}
