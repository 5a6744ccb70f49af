using System.ComponentModel;
using System.Runtime.InteropServices;
namespace EvvaVel {
public class IfxTemplate : System.ComponentModel.Component
{

    #region External C language functions from Template Engine DLL

    private const string c_strPInvokedDLL = "Template.dll";

    [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
    public static extern void export_LaunchNamedPipeServer();

        #endregion

} }
