/*
 * Declares the callbacks a scanner client implements. Each method's parameters match one delegate
 * type: Callback_WmCopyData matches deltype07, Callback_WmCopyData4 matches deltype10, and the
 * three parameterless methods match deltype00, so each method can be wrapped in that delegate.
 */
using System.Collections;

using CalvaTro.Charts;

namespace CalvaTro
{
    interface IScannerCallbacks
    {
        void Callback_BssidListScanCompleted(ArrayList aoBssidInfos);
        void Callback_BssidListScanCompleted2(ArrayList aoBssidInfos, long lParam1, long lParam2);
        void Callback_WmCopyData(InteropDataType eInteropDataType, float[] afScannedFrequencies, int[] aiSignalStrengths, int iNElems);
        void Callback_WmCopyData2(InteropDataType eInteropDataType, int[] aiChannelValues, int iNElems);
        void Callback_WmCopyData3(InteropDataType eInteropDataType, int iValue);
        void Callback_WmCopyData4(InteropDataType eInteropDataType, BestChannelResults[] aoBestChannelResults, int iNElems);
        void Callback_SleuthScanCompleted();
        void Callback_ExitApp();
        void Callback_StopLogging();
    }
}
