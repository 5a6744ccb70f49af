/*
 * Declares one parameterless native entry point, export_LaunchNamedPipeServer, imported from
 * WRSHEngine.dll with ANSI marshaling; the component holds no state and adds no managed logic.
 */
using System.Runtime.InteropServices;     // Dll marshaling


using System.ComponentModel;


namespace EvvaVel
{
	public class IfxWREngine : System.ComponentModel.Component
	{
        private const string c_strWREngineDLL = "WRSHEngine.dll";

        //-------------------------------------------------
        // export WRSHEngine.dll
        //-------------------------------------------------
        [DllImport (c_strWREngineDLL, CharSet=CharSet.Ansi)]
        public static extern void export_LaunchNamedPipeServer();
	}
}
