using System;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using ComponentFactory.Krypton.Toolkit;

using CalvaTro.Charts;

using CalvaTro;
namespace CalvaTro
{
    /// <summary>
    /// Parameterless delegate
    /// </summary>
    public delegate void deltype00();

    /// <summary>
    /// Passes an integer with value to be defined by each delegate-user
    /// </summary>
    public delegate void deltype01(int iSomething);
    /// <summary>
    /// Passes a string whose meaning is defined by each delegate-user.
    /// </summary>
    public delegate void deltype02(string strSomething);
    /// <summary>
    /// Passes object and MyEventArgs
    /// </summary>
    public delegate void deltype03(object sender, MyEventArgs e);

    /// <summary>
    /// Passes object and MyEventArgsBssidInfos
    /// </summary>
    public delegate void deltype04(object sender, MyEventArgsBssidInfos e);

    /// <summary>
    /// Passes object, MyEventArgsBssidInfos and two long parameters whose meaning is set by the
    /// caller.
    /// </summary>
    public delegate void deltype05(object sender, MyEventArgsBssidInfos e, long lParam1, long lParam2);

    /// <summary>
    /// Passes a MyEventArgsIntArray
    /// </summary>
    public delegate void deltype06(MyEventArgsIntArray e);

    /// <summary>
    /// passes an InteropDataType, float[], int[], and nElems
    /// </summary>
    public delegate void deltype07(InteropDataType eInteropDataType, float[] afScannedFrequencies, int[] aiSignalStrengths, int iNElems);

    /// <summary>
    /// passes an InteropDataType, int[], and nElems
    /// </summary>
    public delegate void deltype08(InteropDataType eInteropDataType, int[] aiChannelValues, int iNElems);

    /// <summary>
    /// passes InteropDataType and int
    /// </summary>
    public delegate void deltype09(InteropDataType eInteropDataType, int iValue);

    /// <summary>
    /// passes InteropDataType, BestChannelResults[], and int
    /// </summary>
    public delegate void deltype10(InteropDataType eInteropDataType, BestChannelResults[] aoBestChannelResults, int iNElems);

    /// <summary>
    /// Passes an ArrayList containing BSSID Infos
    /// </summary>
    public delegate void deltype11(ArrayList aoBssidInfo);

    /// <summary>
    /// Passes an ArrayList containing BSS Infos, along with 2 arguments from OnBssidListScanCompleted
    /// </summary>
    public delegate void deltype12(ArrayList aoBssidInfo, long lParam1, long lParam2);

    /// <summary>
    /// Passes WhichAppIsRunning, bAppSupportsDemoMode, ScannerForm.cs
    /// </summary>
    public delegate Boolean deltypeEagleOpen(WhichAppIsRunning eWhichAppIsRunning, Boolean bAppSupportsDemoMode, ScannerForm formClient);

    /// <summary>
    /// Has the same signature as the Windows Forms FormClosed handler, so any handler of that event
    /// fits.
    /// </summary>
    public delegate void Delegate_FormClosed(object sender, FormClosedEventArgs e);

    /// <summary>
    /// Has the same (object, EventArgs) shape as an ordinary event handler, so a timer's elapsed
    /// handler can be passed as one.
    /// </summary>
    public delegate void TimerDelegate_OnTimedEventHandler(object source, EventArgs e);

}
