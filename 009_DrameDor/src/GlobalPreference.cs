using System;
using System.IO;

namespace DrameDor
{
    /// <summary>
    /// Per-application preferences shared by every user of this computer, kept as an INI file in
    /// the application's folder under the common application data folder (beside its .LIC file).
    /// </summary>
    public class GlobalPreference
    {
        private string m_strFolder = "";
        private string m_strFilename = "";

        public GlobalPreference(string strWhichApp)
        {
            m_strFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp;
            m_strFilename = m_strFolder + "\\" + strWhichApp + ".PREFS";
        }

        /// <summary>
        /// Stores strValue under strKey, replacing any earlier value.
        /// </summary>
        public bool Write(string strKey, string strValue)
        {
            // Make sure this subdir exists
            if (Directory.Exists(m_strFolder) == false)
                Directory.CreateDirectory(m_strFolder);

            IniFile mIniFile = new IniFile(m_strFilename);

            mIniFile.SetFullPathname(m_strFilename);
            return mIniFile.IniWriteValue("GlobalPreference", strKey, strValue);
        }
    }
}
