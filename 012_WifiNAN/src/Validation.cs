using System;

namespace WifiNAN
{
    public static class Validation
    {
        /// <summary>
        /// True for text that would not show as itself in the grid: control characters (a
        /// hidden SSID is often all NULs) or the Unicode replacement character left by bytes
        /// that are not UTF-8.
        /// </summary>
        public static bool IsSneakyString(string strValue)
        {
            if (strValue == null)
            {
                return false;
            }
            foreach (char c in strValue)
            {
                if (char.IsControl(c) || c == '\uFFFD')
                {
                    return true;
                }
            }
            return false;
        }
    }
}
