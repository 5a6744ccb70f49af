/*
 * Keeps process-wide license state in static fields and stores a per-machine license value in
 * INI-format files under the common application data folder. Init builds the folder path and the
 * .LIC and .INFO paths from an app name, and fills the product ID and beta key. Those paths must
 * be set before the Stored* properties are used. CreateLocalLicenseKeyFromMachineGUID reads the
 * machine GUID, encrypts it through ComputeLicenseKey with the app name as the product code, and
 * stores the result. CompareMachineGuidWithStoredLicenseValue repeats the same computation and
 * checks it against the stored value. Other helpers match key prefixes, look for running processes
 * and write a launch preference.
 */
using System;

using System.Security.Cryptography;
using System.Diagnostics;
using System.IO;
using DrameDor;
using MyEncryption;


namespace DrameDor
{
    // This class manages the storage and retrieval of license information in files under the common application data folder
    public class Licensor
    {
        public static bool s_bIsNoLaunchMode = false;

        // We are 'faking' the real mode, to allow us to start with no license key
        public static bool IsNoLaunchMode { get { return s_bIsNoLaunchMode; } set { s_bIsNoLaunchMode = value; } }

        public static bool s_bIsResetMode = false;
        public static bool IsResetMode { get { return s_bIsResetMode; } set { s_bIsResetMode = value; } }

        /// <summary>
        /// Callers must set this; Init does not assign it. DoesLicensePrefixMatchWhichApp and both
        /// launch-preference writers read it. A null value makes the prefix check throw for any
        /// listed prefix.
        /// </summary>
        public static string s_strWhichApp = "";
        public static string WhichApp { get { return s_strWhichApp; } set { s_strWhichApp = value; } }


        /// <summary>
        /// Init fills this from the app name, using "UNKNOWN" for an unrecognised or null name.
        /// </summary>
        public static string s_strProductID = "";
        public static string ProductID { get { return s_strProductID; } set { s_strProductID = value; } }

        
        /// <summary>
        /// Init sets this for each recognised name but leaves it alone in the default branch, so an
        /// unknown name keeps the earlier value, which is true if nothing has set it.
        /// </summary>
        public static bool s_bDoesAppRequireLicenseKey = true; // assume all apps requrie a license key
        public static bool DoesAppRequireLicenseKey { get { return s_bDoesAppRequireLicenseKey; } set { s_bDoesAppRequireLicenseKey = value; } }


  
        public static string s_strCurrentBetaLicenseKey = "";
        public static string CurrentBetaLicenseKey { get { return s_strCurrentBetaLicenseKey; } set { s_strCurrentBetaLicenseKey = value; } }


        public static bool s_bIsBetaProgramStillActive = false;  // beta program is over - time has expired
        public static bool IsBetaProgramStillActive { get { return s_bIsBetaProgramStillActive; } set { s_bIsBetaProgramStillActive = value; } }


        public static bool s_bIsBetaLicenseKey = false; // this key is a beta key - not for a full sale
        public static bool IsBetaLicenseKey { get { return s_bIsBetaLicenseKey; } set { s_bIsBetaLicenseKey = value; } }


        /// <summary>
        /// All three paths stay empty until Init runs. With an empty path the getters return an
        /// empty string, because File.Exists("") is false. The setters fail instead, because
        /// Directory.CreateDirectory rejects an empty path.
        /// </summary>
        public static string s_strLICFolder = "";
        public static string LicenseFolder { get { return s_strLICFolder; } set { s_strLICFolder = value; } }

        public static string s_strLICFilename = "";
        public static string LicenseFilename { get { return s_strLICFilename; } set { s_strLICFilename = value; } }

        public static string s_strINFOFilename = "";
        public static string InfoFilename { get { return s_strINFOFilename; } set { s_strINFOFilename = value; } }
 

         // Get private profile to look first in our new file format. If it does not exist, look in the old format
        public static string StoredEncryptedMachineGuid
        {
            get
            {
                // A missing file gives an empty string rather than an exception.
                if (File.Exists(LicenseFilename))
                {
                    // IniFile(string) puts the program folder in front of its argument, so
                    // SetFullPathname must follow to point at the real absolute path.
                    IniFile mIniFile = new IniFile(LicenseFilename);

                    mIniFile.SetFullPathname(LicenseFilename);
                    // IniReadValue reads through a 255-character buffer, so a stored value longer
                    // than 254 characters comes back cut short.
                    string strStoredEncryptedMachineGuid = mIniFile.IniReadValue("LicenseManager.1.0.0.0", "Value");

                    // Falls back to the second section for files written in the older layout. If
                    // neither section has the key, the result is empty.
                    if (strStoredEncryptedMachineGuid.Length < 1)
                        strStoredEncryptedMachineGuid = mIniFile.IniReadValue("LicenseKey.1000", "Value");

                    return strStoredEncryptedMachineGuid;
                }
                else
                {
                    return "";
                }
            }

            set
            {
                // Make sure this subdir exists
                if (Directory.Exists(LicenseFolder) == false)
                    Directory.CreateDirectory(LicenseFolder);

                // Delete file if present
                if (System.IO.File.Exists(LicenseFilename) == true)
                    System.IO.File.Delete(LicenseFilename);

                // The delete just above means the rewritten file holds only the new section. Any
                // older fallback section is dropped, and the getter finds the value under the
                // first section.
                IniFile mIniFile = new IniFile(LicenseFilename);

                mIniFile.SetFullPathname(LicenseFilename);
                // The write result is ignored, so a failed write raises nothing and the value is
                // not read back.
                mIniFile.IniWriteValue("LicenseManager.1.0.0.0", "Value", value.ToString());
            }
        }

        /// <summary>
        /// Uses the same read and replace pattern as StoredEncryptedMachineGuid, but for the .INFO
        /// file and with no fallback section.
        /// </summary>
        public static string StoredInfo
        {
            get
            {
                if (File.Exists(InfoFilename))
                {
                    IniFile mIniFile = new IniFile(InfoFilename);

                    mIniFile.SetFullPathname(InfoFilename);
                    return mIniFile.IniReadValue("LicenseManager.1.0.0.0", "Value");
                }
                else
                    return "";
            }

            set
            {
                // Make sure this subdir exists
                if (Directory.Exists(LicenseFolder) == false)
                    Directory.CreateDirectory(LicenseFolder);

                // Delete file if present
                if (System.IO.File.Exists(InfoFilename) == true)
                    System.IO.File.Delete(InfoFilename);

                IniFile mIniFile = new IniFile(InfoFilename);

                mIniFile.SetFullPathname(InfoFilename);
                mIniFile.IniWriteValue("LicenseManager.1.0.0.0", "Value", value.ToString());
            }

        }


 
        /// <summary>
        /// Deletes the .INFO file, the .LIC file and then the whole folder. It returns true only
        /// when a .LIC file existed and its delete succeeded. Exceptions are swallowed, so the
        /// result reflects how far it got: false if the .LIC delete threw, true if only the folder
        /// delete threw.
        /// </summary>
        public static bool RemovePersistedLicenseInformation()
        {
            bool bRC = false;

            try
            {
                if (System.IO.File.Exists(InfoFilename) == true)
                    System.IO.File.Delete(InfoFilename);

                if (System.IO.File.Exists(LicenseFilename) == true)
                {
                    System.IO.File.Delete(LicenseFilename);
                    bRC = true;
                }


                // The recursive delete also removes any other files left in the folder.
                if (System.IO.Directory.Exists(LicenseFolder) == true)
                    System.IO.Directory.Delete(LicenseFolder, true);

            }
            catch (Exception)
            {
            }


            return bRC;
        }

        /// <summary>
        /// Sets the three storage paths and creates the folder, then picks the beta key, product ID
        /// and key requirement for the given app name.
        /// </summary>
        public static void Init(String strWhichApp)
        {
            // If strWhichApp is null, concatenation treats it as empty. The folder becomes the
            // common data folder plus a trailing separator, and the files are named just .LIC and
            // .INFO.
            LicenseFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp;
            LicenseFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".LIC";
            InfoFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".INFO";

            // Make sure this subdir exists
            if (Directory.Exists(LicenseFolder) == false)
                Directory.CreateDirectory(LicenseFolder);

            // The null check comes after the paths are built, so only the product fields depend on
            // it.
            if (strWhichApp != null)
            {
                switch (strWhichApp)
                {
                    case "RationalWaves":
                        CurrentBetaLicenseKey = "RWAVES-BETA-20200228";
                        ProductID = "RATIONALWAVES";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "Touchstone":
                        CurrentBetaLicenseKey = "TCH-BETA-20160916";
                        ProductID = "TOUCHSTONE";
                        DoesAppRequireLicenseKey = false;
                        break;

                    case "TouchstonePro":
                        CurrentBetaLicenseKey = "TCHPRO-BETA-20160916";
                        ProductID = "TOUCHSTONE-PRO";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "ClearWaves":
                        CurrentBetaLicenseKey = "CWAVES-BETA-20160916";
                        ProductID = "CLEARWAVES";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "IntermodAssist":
                        CurrentBetaLicenseKey = "IMD-BETA-20160916";
                        ProductID = "INTERMODASSIST";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "MT4Tracker":
                        CurrentBetaLicenseKey = "MT4TRACKER-BETA-20171101";
                        ProductID = "MT4TRACKER";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "MT4Sidekick":
                        CurrentBetaLicenseKey = "MT4SIDEKICK-BETA-20171101";
                        ProductID = "MT4SIDEKICK";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "PortfolioMaker":
                        CurrentBetaLicenseKey = "PORTFOLIOMAKER-BETA-20171101";
                        ProductID = "PORTFOLIOMAKER";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "PortfolioLauncher":
                        CurrentBetaLicenseKey = "PORTFOLIOLAUNCHER-BETA-20171101";
                        ProductID = "PORTFOLIOLAUNCHER";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "WifiSurveyor":
                        CurrentBetaLicenseKey = "WIFISRV-BETA-20160916";
                        ProductID = "WIFISURVEYOR";
                        DoesAppRequireLicenseKey = true;
                        break;

                    case "BlueSleuth":
                        CurrentBetaLicenseKey = "BLUE-BETA-20160916";
                        ProductID = "BLUESLEUTH";
                        DoesAppRequireLicenseKey = true;
                        break;

                    // An unrecognised name gets "UNKNOWN" for both fields, and
                    // DoesAppRequireLicenseKey keeps its earlier value.
                    default:
                        CurrentBetaLicenseKey = "UNKNOWN";
                        ProductID = "UNKNOWN";
                        break;
                }
            }
            else
            {
                CurrentBetaLicenseKey = "UNKNOWN";
                ProductID = "UNKNOWN";
            }
        }

        /// <summary>
        /// Returns true only when the prefix is one of the listed cases and WhichApp contains the
        /// name paired with that prefix. The strWhichApp argument takes no part in the test, and a
        /// null or unlisted prefix gives false.
        /// </summary>
        public static bool DoesLicensePrefixMatchWhichApp(String strLicenseKeyPrefix, String strWhichApp)
        {
            bool bRC = false;

            // compare the license key prefix with the current WhichApp
            if (strLicenseKeyPrefix != null)
            {
                // Prefixes include the trailing dash and must match exactly, so a prefix without
                // its dash falls through to false.
                switch (strLicenseKeyPrefix)
                {
                    case "TCH-":
                        // Contains is a substring test, so any WhichApp that includes the expected
                        // name also matches.
                        if (WhichApp.Contains("TouchstonePro") == true)
                            bRC = true;
                        break;

                    case "TCHPRO-":
                        if (WhichApp.Contains("TouchstonePro") == true)
                            bRC = true;
                        break;

                    case "TCHMAC-":
                        if (WhichApp.Contains("Touchstone-Pro") == true)
                            bRC = true;
                        break;

                    case "TCHMBL-":
                        if (WhichApp.Contains("Touchstone-Mobile") == true)
                            bRC = true;
                        break;

                    case "CWAVES-":
                        if (WhichApp.Contains("ClearWaves") == true)
                            bRC = true;
                        break;

                    case "IMD-":
                        if (WhichApp.Contains("IntermodAssist") == true)
                            bRC = true;
                        break;

                    case "MT4TRACKER-":
                        if (WhichApp.Contains("MT4Tracker") == true)
                            bRC = true;
                        break;

                    case "MT4SIDEKICK-":
                        if (WhichApp.Contains("MT4Sidekick") == true)
                            bRC = true;
                        break;

                    case "PORTFOLIOMAKER-":
                        if (WhichApp.Contains("PortfolioMaker") == true)
                            bRC = true;
                        break;

                    case "PORTFOLIOLAUNCHER-":
                        if (WhichApp.Contains("PortfolioLauncher") == true)
                            bRC = true;
                        break;

                    case "WIFISRV-":
                        if (WhichApp.Contains("WifiSurveyor") == true)
                            bRC = true;
                        break;

                    case "BLUE-":
                        if (WhichApp.Contains("BlueSleuth") == true)
                            bRC = true;
                        break;

                }
            }

            return bRC;
        }

        /// <summary>
        /// Starts from an empty string and lets the helper fill it in by reference. If the helper
        /// leaves it unchanged, callers get an empty string, and their five-character checks reject
        /// it.
        /// </summary>
        public static string GetUniqueMachineUUID()
        {
            // gets the Machine's Guid
            String machineGuid = "";

            Helpers.RetrieveMachineGuid(ref machineGuid);

            return machineGuid;
        }

        /// <summary>
        /// Maps the app name to a lowercase search token and reports whether any current process
        /// name contains it. Names with no token return false without scanning.
        /// </summary>
        public static bool IsAppAlreadyRunning(String strWhichApp)
        {
            bool bRC = false;

            // Dashes are removed first, so a hyphenated spelling of a name reaches the same case
            // label. A null name throws here.
            String strStrippedWhichApp = strWhichApp.Replace("-", "");

            String strSearchToken = "";
            switch (strStrippedWhichApp)
            {
                case "ClearWaves":
                    strSearchToken = "_clearwaves";
                    break;

                case "TouchstonePro":
                    strSearchToken = "_touchstonepro";
                    break;

                case "WifiSurveyor":
                    strSearchToken = "_wifisurveyor";
                    break;

                // This token is the start of the token two cases above, and the test uses
                // Contains, so it also matches processes of that other app.
                case "Touchstone":
                    strSearchToken = "_touchstone";
                    break;

                default:
                    return false;
            }


            Process[] processlist = Process.GetProcesses();

            // The loop does not stop at the first match. It checks every process, and the result
            // only says whether any of them matched.
            foreach (Process process in processlist)
            {
                try
                {
                    if (process.ProcessName.ToLower().Contains(strSearchToken.ToLower()) == true)
                        bRC = true;
                }
                catch (InvalidOperationException)
                {
                    // the process has ended since the list was taken: it is not the running app
                }
            }

            return bRC;
        }

        /// <summary>
        /// Returns null for null input. Otherwise it returns the characters in reverse order, so
        /// "ab12" becomes "21ba".
        /// </summary>
        public static String Reverse(String text)
        {
            if (text == null)
                return null;

            char[] array = text.ToCharArray();
            Array.Reverse(array);
            return new String(array);
        }

        /// <summary>
        /// Writes the reversed machine GUID under launchRequest, while SetDemoModeLaunchPreference
        /// writes the same GUID unreversed. The two modes are told apart only by the direction of
        /// that string; for example, a GUID of ab12 is stored here as 21ba. Any exception,
        /// including one from GlobalPreference, is swallowed.
        /// </summary>
        public static void SetRealModeLaunchPreference()
        {
            try
            {
                String mgSeed = Reverse(GetUniqueMachineUUID());

                GlobalPreference preferences = new GlobalPreference(Licensor.WhichApp);

                preferences.Write("launchRequest", mgSeed);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Stores the GUID as read, the demo counterpart of SetRealModeLaunchPreference. Failures
        /// are swallowed in the same way.
        /// </summary>
        public static void SetDemoModeLaunchPreference()
        {
            try
            {
                String mgSeed = GetUniqueMachineUUID();

                GlobalPreference preferences = new GlobalPreference(Licensor.WhichApp);

                preferences.Write("launchRequest", mgSeed);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Creates a custom license key based on the Machine Guid.  See fn ConvertMachineGuildToLicenseKeyValue.
        /// </summary>
        /// <param name="strWhichApp"></param>
        /// <returns></returns>
        public static bool CreateLocalLicenseKeyFromMachineGUID(String strWhichApp)
        {
            bool bRC = true;
            string strMachineGuid = "";

            string strLicenseKeyValue = "";

            try
            {
                // Get string representation of the Machine Guid
                strMachineGuid = GetUniqueMachineUUID();

                // sanity check
                if (strMachineGuid.Length < 5)
                    return false;

                // The app name serves as the product code, so the stored value depends on both the
                // machine GUID and the app name passed in.
                bRC = ConvertMachineGuildToLicenseKeyValue(strWhichApp, strMachineGuid, ref strLicenseKeyValue);

                if (!bRC)
                    return false;

                // Assigning the property creates the folder if needed and replaces the .LIC file.
                // If this throws, for example because Init has not set the paths, the catch turns
                // it into a false return.
                StoredEncryptedMachineGuid = strLicenseKeyValue;
            }

            catch (Exception)
            {
                bRC = false;
            }

            return bRC;
        }

        /// <summary>
        /// Called during License Validation to see if the key on the PC is still valid
        /// </summary>
        /// <param name="strWhichApp"></param>
        /// <returns></returns>
        public static bool CompareMachineGuidWithStoredLicenseValue(String strWhichApp)
        {
            // Recomputes the license value from the current machine GUID and the given app name,
            // using the same steps as CreateLocalLicenseKeyFromMachineGUID.
            bool bRC = false;
            string strMachineGuid = "";

            string strLicenseKeyValue = "";

            try
            {
                // Get string representation of the Machine Guid
                strMachineGuid = GetUniqueMachineUUID();

                // sanity check
                if (strMachineGuid.Length < 5)
                    return false;

                bRC = ConvertMachineGuildToLicenseKeyValue(strWhichApp, strMachineGuid, ref strLicenseKeyValue);

                if (!bRC)
                    return false;

                // The computed value must equal the stored one exactly, using an ordinal
                // comparison. A missing file reads as an empty stored value, which never equals a
                // non-empty computed value.
                if (StoredEncryptedMachineGuid.Equals(strLicenseKeyValue.ToString()) == false)
                    return false;

                return true;
            }

            catch (Exception)
            {
                bRC = false;
            }

            return bRC;
        }

        /// <summary>
        /// Sets the shared Encryptor product code and then encrypts the cleaned serial number with
        /// a CRijndael built from Encryptor's passphrase and salt. The shared product code stays
        /// set after the call returns.
        /// </summary>
        public static string ComputeLicenseKey(string strProductCode, string strSerialNumber)
        {
            Encryptor.ProductCode = strProductCode;

            // The length is read back from Encryptor after the assignment. Under three characters,
            // the method returns a fixed placeholder of X groups without encrypting. That
            // placeholder is not empty, so ConvertMachineGuildToLicenseKeyValue still reports
            // success for it.
            if (Encryptor.ProductCode.Length < 3)
                return "XXXX-XXXX-XXXX-XXXX-XXXX";

            // Our weak encryption algorithm requires a specific Passphrase and Salt at play.
            CRijndael crsl = new CRijndael(Encryptor.PassPhrase, Encryptor.SaltValue);

            strSerialNumber = crsl.RemoveExtraneousCharacters(strSerialNumber);

            String strLicenseKeyValue = crsl.EncryptString(strSerialNumber);

            return strLicenseKeyValue;
        }

        /// <summary>
        /// Encrypts a Machine Guid into a license key string with dashes per our algorithm.
        /// </summary>
        /// <param name="strProductCode"></param>
        /// <param name="strMachineGuid"></param>
        /// <param name="strLicenseKeyValue"></param>
        /// <returns></returns>
        public static bool ConvertMachineGuildToLicenseKeyValue(string strProductCode, string strMachineGuid, ref string strLicenseKeyValue)
        {
            // Success means only that a non-empty string came back; the value itself is not
            // checked.
            string strSerialNumber = strMachineGuid;

            strLicenseKeyValue = ComputeLicenseKey(strProductCode, strSerialNumber);

            if (strLicenseKeyValue.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Called during license validation to see if shortcuts should be available
        /// </summary>
        /// <returns></returns>
        public static bool DoesExistValidLicenseKey()
        {
            // Only checks that a machine GUID of at least five characters can be read; it does not
            // look at any stored license file. Any exception, including one from the GUID helper,
            // gives false.
            bool bRC = true;

            try
            {
                string strMachineGuid = GetUniqueMachineUUID();

                if (strMachineGuid.Length < 5)
                    return false;
            }

            catch (Exception)
            {
                bRC = false;
            }

            return bRC;
        }

        /// <summary>
        /// Returns false only for the five app names listed below. Every other name, and null,
        /// gives true.
        /// </summary>
        public static bool DoesAppRequireSiliconLabsDriver(String strWhichApp)
        {
            if (strWhichApp != null)
            {
                if (strWhichApp == "IntermodAssist" || strWhichApp == "MT4Tracker" || strWhichApp == "MT4Sidekick" || strWhichApp == "PortfolioMaker" || strWhichApp == "PortfolioLauncher")
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Uses the same five-name list as the method above. Those names give false, and anything
        /// else, including null, gives true.
        /// </summary>
        public static bool DoesAppSupportDemoMode(String strWhichApp)
        {
            if (strWhichApp != null)
            {
                if (strWhichApp == "IntermodAssist" || strWhichApp == "MT4Tracker" || strWhichApp == "MT4Sidekick" || strWhichApp == "PortfolioMaker" || strWhichApp == "PortfolioLauncher")
                    return false;
            }

            return true;
        }
    }
}
