/*
 * Reads and writes key/value pairs in an INI file through the Win32 profile-string functions, with
 * the target file held in the public path field. The constructors and Init build path from the
 * executable's folder plus a file name; SetFullPathname replaces it outright. Reads return an
 * empty string when the file is missing or the key is absent.
 */
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;

/// <summary>
/// IniFile: 
///      INI file handling for .NET
/// </summary>

namespace EvvaVel
{
    public class IniFile : System.ComponentModel.Component
    {
        /// <summary>
        /// Every read and write uses this value as it stands, so assigning it directly redirects
        /// all later calls.
        /// </summary>
        public string path;

        private System.ComponentModel.IContainer components = null;

        //---------------------------------------------------------------------------
        // WIN 32 IMPORTS
        //---------------------------------------------------------------------------
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        //---------------------------------------------------------------------------
        // publicBasename - used in constructor
        //---------------------------------------------------------------------------
        private string m_strBasename                 = "MYAPP.INI";
        /// <summary>
        /// Read only by the two constructors that take no file name; setting it afterwards does not
        /// change path, because path is built only in those constructors.
        /// </summary>
        public string Basename
        {
            get {
                return m_strBasename;
            }
            set
            {
                m_strBasename = value;
            }
        }

        //---------------------------------------------------------------------------
        // CONSTRUCTORS
        //---------------------------------------------------------------------------
        /// <summary>
        /// Constructor - generic ini file name
        /// </summary>
        public IniFile()
        {
            // Basename is always its initial MYAPP.INI at this point, because no caller can set it
            // before the constructor body runs.
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + Basename;

            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Constructor - you supply the ini file name
        /// </summary>
        /// <param name="INIFile"></param>
        public IniFile(string INIFile)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + INIFile;

            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
        }

        public IniFile(System.ComponentModel.IContainer container)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + Basename;

            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds path from the executable folder and a new name, so "app.ini" becomes the
        /// executable folder plus "\app.ini"; the name is appended as given, even if it is
        /// absolute.
        /// </summary>
        public void Init(string INIFile)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + INIFile;
        }

        public void SetFullPathname(string strFullPathname)
        {
            path = strFullPathname;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {   
            // Win32 creates the file and the section when they do not yet exist.
            WritePrivateProfileString(Section, Key, Value, path);
        }

        public string IniReadValue(string Section, string Key)
        {
            // First check to see if file exists
            if (!File.Exists(path))
            {
                // A missing file returns empty without calling Win32, the same value a missing key
                // gives, so callers cannot tell the two cases apart.
                return string.Empty;
            }

            // If it does then read it
            StringBuilder temp = new StringBuilder(255);
            // The empty default is returned for a missing key, and values longer than 254
            // characters are cut off, because the 255-character buffer includes the terminating
            // null.
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }

        //---------------------------------------------------------------------------
        // Clean up any resources being used.
        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
