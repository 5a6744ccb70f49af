using System.Collections;
using System.Windows.Forms;

namespace CalvaTro
{
    /// <summary>
    /// Krypton form counterpart of ScannerControl, for top-level windows that receive scanner
    /// callbacks.
    /// </summary>
    public class ScannerForm : ComponentFactory.Krypton.Toolkit.KryptonForm,IScannerCallbacks
    {
        /// <summary>
        /// Stateless delegate; every forwarded call is a no-op unless a subclass overrides the
        /// method.
        /// </summary>
        private readonly ScannerCallbacks _scannerCallbacks = new ScannerCallbacks();

        // Hack.
        // This is a conscious design decision.
        // It works for our application.
        // Not taking the time to do it 'right' at this time...
        public static bool Is80211AdapterPresent
        {
            get { return ScannerControl.Is80211AdapterPresent; }
            set { ScannerControl.Is80211AdapterPresent = value; }
        }

        public static bool PauseBssidScanning
        {
            get { return ScannerControl.PauseBssidScanning; }
            set { ScannerControl.PauseBssidScanning = value; }
        }

        public static bool AppSupportsDemoMode
        {
            get { return ScannerControl.AppSupportsDemoMode;}
            set { ScannerControl.AppSupportsDemoMode = value; }
        }

        public static bool UserWishesToUseDemoMode
        {
            get { return ScannerControl.UserWishesToUseDemoMode;}
            set { ScannerControl.UserWishesToUseDemoMode = value; }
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
            // Default forwarding keeps events that this form does not handle from failing.
            _scannerCallbacks.Callback_BssidListScanCompleted(aoBssidInfos);
        }

        public virtual void Callback_BssidListScanCompleted2(ArrayList aoBssidInfos, long lParam1, long lParam2)
        {
            _scannerCallbacks.Callback_BssidListScanCompleted2(aoBssidInfos,lParam1,lParam2);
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
        /// Present here, but ScannerControl does not define it.
        /// </summary>
        public virtual void Callback_InitializationStatus(int iStatus)
        {
            _scannerCallbacks.Callback_InitializationStatus(iStatus);
        }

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
