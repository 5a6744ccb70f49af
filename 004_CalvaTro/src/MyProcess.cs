/*
 * Runs netsh with the given arguments, with no window and without the shell.
 */
using System.Diagnostics;

namespace CalvaTro
{
    public  class MyProcess
    {
        public static void RunNetshCommand(string strArgumentsString)
        {
            ProcessStartInfo startInfo = null;

            startInfo = new ProcessStartInfo("NETSH");
            startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                startInfo.RedirectStandardOutput = true;
                startInfo.Arguments = strArgumentsString;

                Process process = new Process { StartInfo = startInfo };
                process.Start();
                // ReadToEnd returns only when netsh closes its output, so this call waits for the
                // command to finish. The text it reads is discarded.
                process.StandardOutput.ReadToEnd(); // This is required by the system, to avoid a standard output buffer deadlock

        }
    }
}
