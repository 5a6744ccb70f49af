using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalvaTro
{
    /// <summary>
    /// Checks that an unmanaged runtime DLL the program needs can be loaded, and copies it from
    /// the Windows system folder next to the executable when it cannot.
    /// </summary>
    public sealed class LoadModules
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibraryA(string lpLibFileName);
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int FreeLibrary(IntPtr hLibModule);

        private static volatile LoadModules _Instance = null;
        private static object syncRoot = new Object();

        public static LoadModules Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new LoadModules();
                    }
                }
                return _Instance;
            }
        }

        private LoadModules()
        {
        }

        /// <summary>
        /// True when Windows can load the DLL through its usual search (program folder, system
        /// folders, PATH). The module is freed again at once.
        /// </summary>
        public bool CheckUnmanagedDll(string strDllName)
        {
            try
            {
                IntPtr hLib = LoadLibraryA(strDllName);
                if (hLib == IntPtr.Zero)
                {
                    DebugLogger.Update("LoadModules: cannot load " + strDllName);
                    return false;
                }
                FreeLibrary(hLib);
                return true;
            }
            catch (Exception ex)
            {
                DebugLogger.Update("LoadModules: " + strDllName + " -- " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the DLL from the system folder (SysWOW64 for a 32-bit process on 64-bit Windows)
        /// into the installation folder, then checks it loads. False when there is no copy to take
        /// or the copy fails.
        /// </summary>
        public bool CopyRuntimeToInstallationDirectory(string strDllName)
        {
            try
            {
                string strSystemDir = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
                if (strSystemDir.Length < 1)
                {
                    strSystemDir = Environment.SystemDirectory;
                }
                string strSource = Path.Combine(strSystemDir, strDllName);
                string strTarget = Path.Combine(Application.StartupPath, strDllName);
                if (File.Exists(strSource) == false)
                {
                    return false;
                }
                if (File.Exists(strTarget) == false)
                {
                    File.Copy(strSource, strTarget);
                }
                return CheckUnmanagedDll(strTarget);
            }
            catch (Exception ex)
            {
                DebugLogger.Update("LoadModules: copy of " + strDllName + " failed -- " + ex.Message);
                return false;
            }
        }
    }
}
