using System.Collections;
using System.Windows.Forms;


namespace CalvaTro
{
    /// <summary>
    /// User control that answers every scanner callback by forwarding to a no-op ScannerCallbacks;
    /// subclasses override the events they need.
    /// </summary>
    public class ScannerControl : UserControl,IScannerCallbacks
    {
        /// <summary>
        /// One delegate instance per control; it holds no state, so every forwarded call does
        /// nothing.
        /// </summary>
        private readonly ScannerCallbacks _scannerCallbacks = new ScannerCallbacks();

        /// <summary>
        /// Static, so pausing applies to every scanner control and form in the process at once.
        /// </summary>
        protected static bool m_bPauseBssidScanning = false;

        // Hack.
        // This is a conscious design decision.
        // It works for our application.
        // Not taking the time to do it 'right' at this time...
        private static bool m_bIs80211AdapterPresent = true;

        public static bool Is80211AdapterPresent
        {
            get { return m_bIs80211AdapterPresent; }
            set { m_bIs80211AdapterPresent = value; }
        }

        public static bool PauseBssidScanning
        {
            get { return m_bPauseBssidScanning; }
            set { m_bPauseBssidScanning = value; }
        }

        /// <summary>
        /// Both demo-mode flags are static and shared with ScannerForm through its wrapper
        /// properties.
        /// </summary>
        private static bool m_bAppSupportsDemoMode = false;
        public static bool AppSupportsDemoMode
        {
            get { return m_bAppSupportsDemoMode;} 
            set { m_bAppSupportsDemoMode = value; }
        }

        private static bool m_bUserWishesToUseDemoMode = false;

        public static bool UserWishesToUseDemoMode
        {
            get { return m_bUserWishesToUseDemoMode;} 
            set { m_bUserWishesToUseDemoMode = value; }
        }

        #region IScannerCallbacks callback implementations

        // These callbacks (Events) are Windows API Callbacks / Win32 API Callbacks.
        // In the case of WLAN_Abstract_Library, the winwlan.cs file is a DLL(wrapper) around
        // "wlanapi.h" (native Windows API)
        // and hometop.cs processes callbacks (Events) from winwlan.dll
        // and forwards those Events to the ScannerControl.cs (if a ScannerControl item is in use - for example in ChannelPlanner.cs)
        // In the event a WinForm or other (we do not have another scenario, yet) UI type item does consume this 'Event', nothing happens.
        public virtual void Callback_BssidListScanCompleted(ArrayList aoBssidInfos)
        {
            // Forwarding keeps unhandled events harmless; an override replaces this call instead
            // of chaining to it.
            _scannerCallbacks.Callback_BssidListScanCompleted(aoBssidInfos);
        }

        public virtual void Callback_BssidListScanCompleted2(ArrayList aoBssidInfos,long lParam1, long lParam2)
        {
            _scannerCallbacks.Callback_BssidListScanCompleted2(aoBssidInfos, lParam1, lParam2);
        }

        public virtual void Callback_WmCopyData(InteropDataType eInteropDataType, float[] afScannedFrequencies, int[] aiSignalStrengths, int iNElems)   // Avg power
        {
            _scannerCallbacks.Callback_WmCopyData(eInteropDataType, afScannedFrequencies, aiSignalStrengths, iNElems);
        }

        public virtual void Callback_WmCopyData2(InteropDataType eInteropDataType, int[] aiChannelValues, int iNElems)                                    // Scan Control
        {
            _scannerCallbacks.Callback_WmCopyData2(eInteropDataType, aiChannelValues, iNElems);
        }

        public virtual void Callback_WmCopyData3(InteropDataType eInteropDataType, int iValue)                                                            // Max Power
        {
            _scannerCallbacks.Callback_WmCopyData3(eInteropDataType, iValue);
        }

        public virtual void Callback_WmCopyData4(InteropDataType eInteropDataType, Charts.BestChannelResults[] aoBestChannelResults, int iNElems)        // BestChannel algorithm results
        {
            _scannerCallbacks.Callback_WmCopyData4(eInteropDataType, aoBestChannelResults, iNElems);
        }

        /// <summary>
        /// ScanControl::GetMaxPower has completed.
        /// </summary>
        public virtual void Callback_SleuthScanCompleted()
        {
            _scannerCallbacks.Callback_SleuthScanCompleted();
        }

        /// <summary>
        /// This class has no Callback_InitializationStatus of its own, unlike ScannerForm.
        /// </summary>
        public virtual void Callback_ExitApp()
        {
            _scannerCallbacks.Callback_ExitApp();
        }

        public virtual void Callback_StopLogging()
        {
            _scannerCallbacks.Callback_StopLogging();
        }

        #endregion IScannerCallbacks callback implementations
    }
}
