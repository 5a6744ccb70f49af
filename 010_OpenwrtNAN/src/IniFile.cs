using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace OpenwrtNAN
{
    /// <summary>
    /// Create a New INI file to store or load data
    /// </summary>
    public class IniFile: System.ComponentModel.Component
    {
        /// <summary>
        /// Absolute file path used by every read and write. It is built from the executable's
        /// folder unless SetFullPathname is called.
        /// </summary>
        public string path;

        public string Basename
        {
            get { return m_strBasename; }
            set { m_strBasename = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the container constructor already
        /// sees this default name.
        /// </summary>
        private string m_strBasename = "MYAPP.INI";

        /// FILE WRITE FUNCTIONS

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        //INIFile Constructor.
        public IniFile(string INIFile)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + INIFile;
            InitializeComponent();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Constructor for this model. Default INI file name.
        /// </summary>
        /// <param name="container"></param>
        public IniFile(IContainer container)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + Basename;
            container.Add(this);
            InitializeComponent();
        }

        public void Init(string INIFile)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath);
            path = path + "\\" + INIFile;
        }

        /// <summary>
        /// The only way to point at a file outside the executable's folder.
        /// </summary>
        public void SetFullPathname(string strFullPathname)
        {
            path = strFullPathname;
        }
        /// <summary>
        /// Write Data to the INI File
        /// </summary>
        /// <param name="Section"></param>
        /// Section name
        /// <param name="Key"></param>
        /// Key Name
        /// <param name="Value"></param>
        /// Value Name
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// Read Data Value From the Ini File
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp;
            // A missing file returns an empty string. A missing key does too, because the default
            // passed below is empty.
            if (!File.Exists(path))
                return string.Empty;
            temp = new StringBuilder(255);
            // The buffer holds 255 characters including the terminator, so longer values come back
            // cut to 254.
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }

        public bool GetMaxTxBitsPerSec()
        {
            // Both checks use the global OurIniFile, while the reads below use this instance's
            // path. They agree only when this instance is the one assigned there, as the
            // OpenwrtGlobals constructor does. A null OurIniFile throws here, outside the try.
            if (OpenwrtGlobals.OurIniFile.path.Length <= 5) // Filename too short
            {
                return false;
            }

            if (!File.Exists(OpenwrtGlobals.OurIniFile.path))
            {
                return false;
            }

            try {

                // An empty or non-numeric value makes Convert.ToInt32 throw, which returns false.
                // Values already assigned before that key keep their new setting.
                OpenwrtGlobals.AirHORN24X_MaxTxBitsPerSec = Convert.ToInt32(IniReadValue("Defaults", "airhorn24x_maxtxbitspersec"));
                OpenwrtGlobals.AirHORN5X_MaxTxBitsPerSec = Convert.ToInt32(IniReadValue("Defaults", "airhorn5x_maxtxbitspersec"));

                OpenwrtGlobals.WifiPROBE24X_MaxTxBitsPerSec = Convert.ToInt32(IniReadValue("Defaults", "wifiprobe24x_maxtxbitspersec"));
                OpenwrtGlobals.WifiPROBE5X_MaxTxBitsPerSec = Convert.ToInt32(IniReadValue("Defaults", "wifiprobe5x_maxtxbitspersec"));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code
    }
}
