/*
 * Holds the help, version-file and installer web addresses as settable statics, and offers web
 * checks built on them. A URL counts as existing when a request to it returns a response, with up
 * to three attempts. Two readers stream an XML file whose root element must be "theapp" and credit
 * each text node to the last start tag seen: one returns the latest version and download URL, the
 * other the activation limit for a key. Opening online help checks the help URL first, then asks
 * the system to open it.
 */
using System;
using System.Linq;
using System.Net; // DoesFileUrlExist()
using System.Diagnostics; // FileVersionInfo 
using System.Reflection; // Assembly
using System.Xml; // IsNewVersionAvailable()
using System.Windows.Forms; // Application.ExecutablePath

namespace DrameDor
{
    public class Online
    {
        // These are our defaults -- web app can be launched to access updated versions...
        public static string DefaultUrlOnlineHelpFile { get { return s_strDefaultUrl_OnlineHelpFile; } set { s_strDefaultUrl_OnlineHelpFile = value; } }
        /// <summary>
        /// The address defaults below are used unless a caller assigns new values through these
        /// setters.
        /// </summary>
        public static string DefaultUrlXmlVersionFile { get { return s_strDefaultUrl_XmlVersionFile; } set { s_strDefaultUrl_XmlVersionFile = value; } }
        public static string DefaultUrlInstallationFile { get { return s_strDefaultUrl_InstallationFile; } set { s_strDefaultUrl_InstallationFile = value; } }
        /// <summary>
        /// Stays null until a caller assigns it, since nothing in this class sets it.
        /// </summary>
        public static Version CurrentVersionExe { get { return s_oCurrentVersionExe; } set { s_oCurrentVersionExe = value; } }


        //////////////////////////////////////////////////////////
        // PRIVATE MEMBERS...
        //////////////////////////////////////////////////////////

        private static string s_strDefaultUrl_OnlineHelpFile = "https://docs.vendor.example/NetStress/NetStress.htm";
        private static string s_strDefaultUrl_XmlVersionFile = "https://downloads.vendor.example/NetStress-Version.xml";
        private static string s_strDefaultUrl_InstallationFile = "https://downloads.vendor.example/NetStress-Setup.exe";
        private static Version s_oCurrentVersionExe = null;

        /// <summary>
        /// Any exception from GetResponse maps to false, including timeouts and HTTP error statuses
        /// such as 404. False therefore does not separate a missing file from an unreachable
        /// server. Building the Uri and request happens before the try, so a malformed URL throws
        /// to the caller.
        /// </summary>
        private static bool DoesFileUrlExist_Internal(string strFileURL, int iTimeoutMsec)
        {
            WebRequest webRequest = WebRequest.Create(new Uri(strFileURL));
            webRequest.Timeout = iTimeoutMsec;
            webRequest.UseDefaultCredentials = true;
            webRequest.Proxy.Credentials = webRequest.Credentials;
            try
            {
                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    webResponse.Close();
                }
            }
            catch (System.Exception)
            {
                return false;   // Url not found, or unable to connect for some other reason
            }
            return true; // Url found
        }

        /// <summary>
        /// Used as the attempt count by DoesFileUrlExist.
        /// </summary>
        private static int MAXATTEMPTS = 3;     // max attempts to access info on the web server


        /// <summary>
        /// check for 404 via WebResponse
        /// </summary>
        /// <param name="strFileURL"></param>
        /// <returns></returns>
        public static bool DoesFileUrlExist(string strFileURL)
        {
            // The initial 15000 is always replaced. The first attempt waits 1 second and the next
            // two wait 5 seconds each, so a dead URL takes up to about 11 seconds before false.
            int iTimeoutMsec = 15000; // 15 seconds
            for( int i = 0; i < MAXATTEMPTS; i++ ) {
                if( i == 0 ) {
                    iTimeoutMsec = 1000 * 1;
                }
                else  {
                    iTimeoutMsec = 1000 * 5; // five seconds
                }
                if( DoesFileUrlExist_Internal(strFileURL, iTimeoutMsec) ) {
                    return true; 
                }
            }
            return false; // Url not found
        }


        /// <summary>
        ///  Helper function to get the INFO from XML & break into pieces...
        /// </summary>
        /// <param name="strUrlOfXmlFile"></param>
        /// <param name="oLatestVersion"></param>
        /// <returns></returns>
        public static bool GetLatestProductVersionFromWebsite(string strUrlOfXmlFile, ref Version oLatestVersion)
        {
            // Returns true only when both a version and a non-empty url text were found. A version
            // text that Version cannot parse throws inside the try and yields false. XmlTextReader
            // given a string fetches it as a URL or path, so this call does network I/O.
            string strDownloadUrl = "";
            oLatestVersion = null;
            strDownloadUrl = "";
            try
            {
                XmlTextReader xmlReader = new XmlTextReader(strUrlOfXmlFile);
                xmlReader.DtdProcessing = DtdProcessing.Ignore;
                xmlReader.MoveToContent();
                string strElementName = "";
                // Reads the XML file and picks out the keywords of interest.
                if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "theapp"))
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            // The name is not cleared at end tags. Later version or url elements
                            // overwrite earlier values.
                            strElementName = xmlReader.Name;
                        }
                        else
                        {
                            if ((xmlReader.NodeType == XmlNodeType.Text) && (xmlReader.HasValue) && (strElementName != null))
                            {
                                switch (strElementName)
                                {
                                    case "version":
                                        oLatestVersion = new Version(xmlReader.Value);
                                        break;
                                    case "url":
                                        strDownloadUrl = xmlReader.Value;
                                        break;
                                    default: // XML dropped tags...
                                        break;
                                }// switch (strElementName)
                            }// if( xmlReader.HasValue)
                        }// else is not Element
                    } // while()
                }
                xmlReader.Close();
            }  // try
            catch (System.Exception)
            {
                return false;    // read internet xml file failed
            }
            if ((oLatestVersion != null) && (strDownloadUrl.ToString().Length > 0))
            {
                return true;    // file read successfully, from web server
            }
            return false;
        }// method


        /// <summary>
        /// Each "license" text is expected as name.count, for example "PRO.5". When the name part
        /// contains strWhichLicenseKey, 5 becomes the result. Because the match uses Contains, key
        /// "PRO" also matches "PROPLUS.10". Later matches overwrite earlier ones, and 0 comes back
        /// when nothing matches or the count fails to parse.
        /// </summary>
        public static int GetMaxLicenseActivationsFromWebsite(string strUrlOfXmlFile, string strWhichLicenseKey)
        {
            int iMaxLicenseActivations = 0;
            try
            {
                XmlTextReader xmlReader = new XmlTextReader(strUrlOfXmlFile);
                xmlReader.DtdProcessing = DtdProcessing.Ignore;
                xmlReader.MoveToContent();
                string strElementName = "";
                // Reads the XML file and picks out the keywords of interest.
                if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "theapp"))
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            strElementName = xmlReader.Name;
                        }
                        else
                        {
                            if ((xmlReader.NodeType == XmlNodeType.Text) && (xmlReader.HasValue) && (strElementName != null))
                            {
                                switch (strElementName)
                                {
                                    case "license":
                                        string[] strlicensekeyoptions = xmlReader.Value.Split('.');
                                        if (2 == strlicensekeyoptions.Length)
                                        {
                                            if (true == strlicensekeyoptions[0].Contains(strWhichLicenseKey))
                                            {
                                                int.TryParse(strlicensekeyoptions[1], out iMaxLicenseActivations);
                                            }
                                        }
                                        break;
                                    default: // XML dropped tags...
                                        break;
                                }// switch (strElementName)
                            }// if( xmlReader.HasValue)
                        }// else is not Element
                    } // while()
                }
                xmlReader.Close();
            }  // try
            catch (System.Exception)
            {
                // Returns whatever was parsed before the exception, which is 0 unless a matching
                // license element was read first.
                return iMaxLicenseActivations;    // treat as unlimited license activation option...
            }
            return iMaxLicenseActivations;
        }// method



        /// <summary>
        /// Shows an error box and stops if the help URL fails the existence check. Otherwise it
        /// starts a process with the URL as its file name so the system opens it. A failure to
        /// start shows the exception message in a warning box.
        /// </summary>
        public static void AccessOnlineHelp()
        {
            string strUrlOnlineHelpFile = Online.DefaultUrlOnlineHelpFile;
            if( false == Online.DoesFileUrlExist(strUrlOnlineHelpFile) ) {
                MessageBox.Show("We're sorry -- the application could not " +
                                "connect to the online server in order to access the help files." +
                                "\n\nPlease verify your Internet connection.\n", "ERROR -- Can Not Access Online Help",
                                MessageBoxButtons.OK, MessageBoxIcon.Error); //INTERNET CONNECTION ERROR
                return;
            }
            try	{
                System.Diagnostics.ProcessStartInfo sinfo = new System.Diagnostics.ProcessStartInfo();
                sinfo.FileName = strUrlOnlineHelpFile;
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo = sinfo;
                p.Start();
            }
            catch( System.Exception err ) {
                MessageBox.Show(err.Message.ToString()+"...\n\n" +
                                "No application is associated with the specified file for this operation (" + strUrlOnlineHelpFile + ").", 
                                "ERROR :: Internet Browser",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);                             
            }
        }

    }
}
