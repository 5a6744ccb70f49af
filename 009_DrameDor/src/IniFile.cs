using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;


namespace DrameDor
{
    // This structure manages thing like getting the program path/name, getting a value from an ini file and wrtiting a value to an ini file.
    public class IniFile
    {
        /// <summary>
        /// Only the default and container constructors read this. Setting Basename later does not
        /// change a path that was already built.
        /// </summary>
        string m_strBasename = "MYAPP.INI";
        public string Basename
        {
            get
            {
                return m_strBasename;
            }
            set
            {
                m_strBasename = value;
            }
        }

        public string path;

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile()
        {
            // This is the default constructor - the Basename is used as the filename in the program folder
            path = Path.GetDirectoryName(Application.ExecutablePath);
            // The path is the program folder plus the basename. For example, an executable in
            // C:\Apps gives C:\Apps\MYAPP.INI.
            path = path + "\\" + this.Basename;
        }

        //This constructor lets you specify the filename of the INI
        public IniFile(string INIFile)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + INIFile;
        }

        //This constructor uses the Basename as the filename in the program folder
        public IniFile(System.ComponentModel.IContainer container)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + Basename;
        }

        //Lets you specify the filename of the INI in the program folder
        public void Init(String INIFile)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + INIFile;
        }

        //Lets you specify the full pathname of the INI
        public void SetFullPathname(String strFullPathname)
        {
            this.path = strFullPathname;
        }


        public bool IniWriteValue(string Section, string Key, string Value)
        {
            // WritePrivateProfileString returns zero on failure and nonzero on success, so the
            // result maps straight to a bool.
            if (WritePrivateProfileString(Section, Key, Value, path) > 0)
            {
                return true;
            }

            return false;
        }


        public string IniReadValue(string Section, string Key)
        {
            // A missing file reads as empty. The empty default passed below is not consulted in
            // that case.
            if (File.Exists(path) == false)
                return string.Empty;

            // The buffer holds 255 characters including the terminator, so longer values come back
            // cut short.
            StringBuilder strRetVal = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", strRetVal, 255, path);
            return strRetVal.ToString();
        }

    }
}
