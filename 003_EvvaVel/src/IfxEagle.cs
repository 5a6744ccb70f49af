using System.ComponentModel;
using System.Runtime.InteropServices;
namespace EvvaVel {
public class IfxEagle : System.ComponentModel.Component
{

    #region External C language functions from Eagle Engine DLL

    private const string c_strPInvokedDLL = "EagleEngine.dll";

    [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
    public static extern void export_LaunchNamedPipeServer();

        #endregion

} }
