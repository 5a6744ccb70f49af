using System.ComponentModel;
using System.Runtime.InteropServices;
namespace EvvaVel {
public class IfxSleuth : System.ComponentModel.Component
{

    #region External C language functions from Sleuth Engine DLL

    private const string c_strPInvokedDLL = "SleuthEngine.dll";

    [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
    public static extern void export_LaunchNamedPipeServer();

        #endregion

} }
