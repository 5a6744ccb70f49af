/*
 * A do-nothing implementation of IScannerCallbacks: every method is virtual with an empty body. A
 * subclass overrides only the notifications it needs, and the rest are ignored. ScannerControl and
 * ScannerForm each hold an instance and forward their callbacks to it, so calls they don't handle
 * end here.
 */
using System.Collections;

namespace CalvaTro
{
    public class ScannerCallbacks : IScannerCallbacks
    {
        // These event handlers are called by WLAN Abstract Library (Windows API callback mechanism)
        public virtual void Callback_BssidListScanCompleted(ArrayList aoBssidInfos)
        {
        }

        public virtual void Callback_BssidListScanCompleted2(ArrayList aoBssidInfos, long lParam1, long lParam2)
        {

        }

        /// <summary>
        /// An override receives the arrays exactly as the caller passed them. iNElems comes
        /// alongside them, and nothing here checks it against the array lengths.
        /// </summary>
        public virtual void Callback_WmCopyData(InteropDataType eInteropDataType, float[] afScannedFrequencies, int[] aiSignalStrengths, int iNElems)   // Avg power
        {
        }

        public virtual void Callback_WmCopyData2(InteropDataType eInteropDataType, int[] aiChannelValues, int iNElems)                                    // Scan Control
        {
        }

        public virtual void Callback_WmCopyData3(InteropDataType eInteropDataType, int iValue)                                                            // Max Power
        {
        }

        public virtual void Callback_WmCopyData4(InteropDataType eInteropDataType, Charts.BestChannelResults[] aoBestChannelResults, int iNElems)        // BestChannel algorithm results
        {
        }

        public virtual void Callback_SleuthScanCompleted()
        {

        }

        public virtual void Callback_InitializationStatus(int iStatus)
        {

        }

        public virtual void Callback_ExitApp()
        {

        }

        public virtual void Callback_StopLogging()
        {

        }
    }
}
