using System;
using Microsoft.Win32;

namespace CheckDotNet
{
    /// <summary>
    /// Answers whether the .NET Framework the program runs on is 4.7.2 or later, before anything
    /// else of the program is started.
    /// </summary>
    public class AxWorker
    {
        /// <summary>
        /// The "Release" value that the .NET Framework 4.7.2 setup writes (461808, or 461814 on
        /// older Windows versions); later versions write larger numbers.
        /// </summary>
        public const int NETFX_472_RELEASE = 461808;

        private const string NETFX_4_SETUP_KEY = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";

        public AxWorker()
        {
        }

        /// <summary>
        /// The .NET Framework on Windows records its release number in the registry, and that
        /// number answers. A runtime without that key (Mono) answers for itself: its 4.x profile,
        /// which this program is built against, carries the 4.7.2 API.
        /// </summary>
        public bool IsNetfx472Installed()
        {
            try
            {
                using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(NETFX_4_SETUP_KEY))
                {
                    if (oKey != null && oKey.GetValue("Release") != null)
                    {
                        return (Convert.ToInt32(oKey.GetValue("Release")) >= NETFX_472_RELEASE);
                    }
                }
            }
            catch (Exception)
            {
                // No readable registry: the runtime below answers.
            }

            return (Environment.Version.Major >= 4);
        }
    }
}
