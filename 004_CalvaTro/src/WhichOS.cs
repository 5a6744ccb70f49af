using System;

namespace CalvaTro
{
    public static class WhichOS
    {
        /// <summary>
        /// True on Windows NT 6.x (Vista, 7, 8, 8.1).
        /// </summary>
        public static bool IsThisVista()
        {
            return (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 6);
        }
    }
}
