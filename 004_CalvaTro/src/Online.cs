/*
 * Online helpers built on static settings for the help, version-file and installer URLs. A
 * reachability probe retries with different timeouts. Two readers stream an XML file whose root
 * element is named theapp and match each text node to the most recent element name. A help
 * launcher probes the help URL before opening it. Errors are written through the DataGlobals debug
 * calls and turned into false or 0, except in help access, which shows message boxes.
 */
using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Xml;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace CalvaTro
{
    public class Online
    {
        #region Default Urls / Filenames

        /// <summary>
        /// AccessOnlineHelp reads the property on every call, so a URL set through the setter takes
        /// effect at the next help request.
        /// </summary>
        private static string s_strDefaultUrl_OnlineHelpFile = "https://docs.vendor.example/NetStress/NetStress.htm";

        public static string DefaultUrlOnlineHelpFile
        {
            get { return s_strDefaultUrl_OnlineHelpFile; }
            set { s_strDefaultUrl_OnlineHelpFile = value; }
        }


        private static string s_strDefaultUrl_XmlVersionFile = "https://downloads.vendor.example/NetStress-Version.xml";

        public static string DefaultUrlXmlVersionFile
        {
            get { return s_strDefaultUrl_XmlVersionFile; }
            set { s_strDefaultUrl_XmlVersionFile = value; }
        }


        private static string s_strDefaultUrl_InstallationFile = "https://downloads.vendor.example/NetStress-Setup.exe";


        public static string DefaultUrlInstallationFile
        {
            get { return s_strDefaultUrl_InstallationFile; }
            set { s_strDefaultUrl_InstallationFile = value; }
        }

        /// <summary>
        /// Null until a caller assigns it.
        /// </summary>
        private static Version s_oCurrentVersionExe = null;

        public static Version CurrentVersionExe
        {
            get { return s_oCurrentVersionExe; }
            set { s_oCurrentVersionExe = value; }
        }

        #endregion Default Urls / Filenames


        #region Check Whether a FILE/URL exists -- Because we only need to Download 1 small file
        /// <summary>
        /// Probes a URL by requesting it and discarding the response; true means a response arrived
        /// within iTimeoutMsec. GetResponse throws on timeouts and connection failures, and for
        /// HTTP also on error statuses, so each of these ends as false.
        /// </summary>
        private static bool DoesFileUrlExist_Internal(string strFileURL, int iTimeoutMsec)
        {
            var request = WebRequest.Create(new Uri(strFileURL));
            request.Timeout = iTimeoutMsec;
            // If required by the server, set the credentials.
            request.UseDefaultCredentials = true;
            // Credentials already reflects UseDefaultCredentials, set on the line above, so the
            // proxy gets the same default credentials; this line must stay after that one.
            request.Proxy.Credentials = request.Credentials;

            try
            {
                // Only getting a response matters; its body is never read, and the using block
                // releases the connection for later probes.
                using (var response = request.GetResponse())
                    response.Close();
#pragma warning disable CA1031
            }
            catch (Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());
                return false;
            }

            // Don't call request.Abort() here.  It seems to just mess things up.
#pragma warning restore CA1031

            return true;
        }

        /// <summary>
        /// How many probes DoesFileUrlExist makes before giving up.
        /// </summary>
        static readonly int MAXATTEMPTS = 3;
        /// <summary>
        /// Stops at the first successful probe. With three attempts the timeouts are 1000, 5000 and
        /// 5000 ms, so an unreachable server can cost about 11 seconds in timeouts before this
        /// returns false.
        /// </summary>
        public static bool DoesFileUrlExist(string strFileURL)
        {
            int iTimeoutMsec = 15000;

            for (int i=0; i<MAXATTEMPTS; i++)
            {
                // Make 1st timeout quick, but if that timeout fails, then make subsequent timeouts longer
                if (i==0 ){  iTimeoutMsec = 1000; }
                else      {  iTimeoutMsec = 5000; }

                if (DoesFileUrlExist_Internal(strFileURL, iTimeoutMsec) == true)
                {
                    return true;
                }

            }
            return false;
        }

        #endregion Check Whether a FILE/URL exists -- Because we only need to Download 1 small file

        #region Get Latest Product Version from Website -- by parsing .XML File
        /// <summary>
        /// XmlTextReader fetches the URL itself. oLatestVersion is reset to null first; after a
        /// false return it may be null or may still hold a version parsed before the failure.
        /// </summary>
        public static bool GetLatestProductVersionFromWebsite(string strUrlOfXmlFile, ref Version oLatestVersion)
        {
            string strDownloadUrl;

            oLatestVersion = null;
            strDownloadUrl = "";
            try
            {
                XmlTextReader reader = new XmlTextReader(strUrlOfXmlFile);
                reader.DtdProcessing = DtdProcessing.Ignore;
                // Parse the file and display each of the nodes.
                // You can make multiple, nested loops for the xml file.
                reader.MoveToContent();
                string strElementName ="";
                // Only a document whose root is named theapp is scanned. Any other root skips the
                // loop, leaving oLatestVersion null, so the method returns false.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "theapp")
                {
                    while (reader.Read())
                    {
                        // Remembers the latest opening element's name so the next text node can be
                        // matched to it. Text inside nested elements is credited to the innermost
                        // element.
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            strElementName = reader.Name;
                        }
                        else
                        {
                            if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
                            {
                                switch (strElementName)
                                {
                                    case "version":
                                        oLatestVersion = new Version(reader.Value); // there can only be 1 version element
                                        break;

                                    case "url":
                                        strDownloadUrl = reader.Value;
                                        break;

                                    default:
                                        break;
                                }
                            }

                        }
                    }
                }
                reader.Close(); 
            }
            catch (Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());
                return false;
            }

            // Both values are required: a file with version 2.1 but no url text gives false. The
            // url text is checked here but not passed back to the caller.
            if (oLatestVersion != null && strDownloadUrl.ToString().Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
                
        }

        // Parses an IDN XML file and extracts the Maximum IPs usable for a given license
        public static int GetMaxLicenseActivationsFromWebsite(string strUrlOfXmlFile, string strWhichLicenseKey)
        {
            // The method returns the number after the dot in a license entry whose first part
            // contains strWhichLicenseKey. It returns 0 when nothing matches, when the root isn't
            // theapp, or when the file can't be read.
            int iMax = 0;   // Failure

            try
            {
                XmlTextReader reader = new XmlTextReader(strUrlOfXmlFile);
                reader.DtdProcessing = DtdProcessing.Ignore;
                // Parse the file and display each of the nodes.
                // You can make multiple, nested loops for the xml file.
                reader.MoveToContent();
                string strElementName ="";
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "theapp")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            strElementName = reader.Name;
                        }
                        else
                        {
                            if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
                            {
                                switch (strElementName)
                                {
                                    case "license":
                                        // See content if the IDN xml file to understand the <values></values> formats
                                        string[] arrayTemp = reader.Value.Split(new char[] { '.' });
                                        // Only values with exactly one dot count. "ABC-1.5" splits
                                        // into "ABC-1" and "5", so key "ABC" matches by substring
                                        // and gives 5. "A.B.5" has three parts and is skipped.
                                        if (2 == arrayTemp.Length)
                                        {
                                            // Each matching entry overwrites iMax, so the last
                                            // match in the file decides. int.TryParse sets iMax to
                                            // 0 when the part after the dot isn't an integer.
                                            if (arrayTemp[0].Contains(strWhichLicenseKey))
                                                int.TryParse(arrayTemp[1], out iMax);   // Success
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }

                        }
                    }
                }
                reader.Close(); 
            }
            catch (Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());
                // Returns whatever iMax held when the exception was thrown, so a value from an
                // entry read before the failure is kept.
                return iMax;
            }
            return iMax;
        }

        #endregion Get Latest Product Version from Website -- by parsing .XML File

        #region Access Online Help

        /// <summary>
        /// The help URL must answer one of up to three probes before it is opened; if none answers,
        /// an error box is shown and nothing is launched.
        /// </summary>
        public static void AccessOnlineHelp()
        {
            string strHelpFile = DefaultUrlOnlineHelpFile;
            if (DoesFileUrlExist(strHelpFile) == false)
            {
                KryptonMessageBox.Show(
                    "We're sorry -- the application could not connect to the online server in order to access the help files.\n\nPlease verify your Internet connection.\n",
                    "ERROR -- Can Not Access Online Help",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Starting a Process whose FileName is a URL relies on the shell to open it with
                // the associated browser. If no handler is registered, Start throws and the catch
                // below reports it.
                new Process
                {
                    StartInfo = { FileName = strHelpFile },
                }.Start();
            }
            catch (System.Exception ex)
            {
                KryptonMessageBox.Show(
                    ex.Message.ToString() + "...\n\n" +
                    @"No application is associated with the specified file for this operation (" + strHelpFile + @").",
                    "ERROR :: Internet Browser",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }
        #endregion Access Online Help

    }
}
