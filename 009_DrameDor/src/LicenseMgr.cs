/*
 * Decides whether this computer holds a usable license, and activates new keys against an S3
 * bucket. Each public method first points Licensor's static LicenseFolder, LicenseFilename and
 * InfoFilename at a folder named after the app under the common application-data folder, so the
 * Licensor reads and writes that follow use those paths. The stored info is an "email:key" string,
 * split on ':' and used only when it yields exactly two parts. Activation looks in S3 for key
 * files with suffixes .3 down to .1, writes the local license on the first one found, and reports
 * the outcome through S3Utils.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using Amazon.S3.IO;
using Amazon.S3;
using Amazon.S3.Model;
using System.IO;
using System.IO.Compression;
using DrameDor;

namespace DrameDor
{
    public class LicenseMgr
    {

        /// <summary>
        /// Returns true when a stored encrypted machine GUID exists and Licensor's comparison with
        /// the stored license value succeeds. The out email and key are filled only when the stored
        /// info splits cleanly, so true can come back with two empty strings.
        /// </summary>
        public static bool IsExistsPersistedLicenseKey(string strWhichApp, out string strPersistedEmail, out string strPersistedLicenseKey)
        {
            // Example: for app "Foo" the paths are <CommonAppData>\Foo,
            // <CommonAppData>\Foo\Foo.LIC and <CommonAppData>\Foo\Foo.INFO.
            Licensor.LicenseFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp;
            Licensor.LicenseFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".LIC";
            Licensor.InfoFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".INFO";
            string str_PersistedEncryptedMachineGuid = Licensor.StoredEncryptedMachineGuid;
            strPersistedEmail = "";
            strPersistedLicenseKey = "";
            // An empty stored GUID returns false without running the comparison.
            if( str_PersistedEncryptedMachineGuid.Length > 0 ) {
                if( Licensor.CompareMachineGuidWithStoredLicenseValue(strWhichApp) ) {
                    string strEmailAndLicenseKey = Licensor.StoredInfo;
                    if( strEmailAndLicenseKey.Length > 0 ) {
                        // An email or key containing ':' gives more than two parts, and then both
                        // outputs stay empty.
                        string[] emailInfo = strEmailAndLicenseKey.ToString().Split(':');
                        if(emailInfo.Length == 2 ) {
                            strPersistedEmail = emailInfo[0];
                            strPersistedLicenseKey = emailInfo[1];
                        }
                    }
                    return true; 
                }
            }  
            return false; 
        }

        /// <summary>
        /// Returns true when the stored key must not be kept: either its name is listed under
        /// deactivated-keys in the bucket, or the machine GUID no longer matches the stored
        /// license. Returns false when S3 is unreachable or the key is not listed.
        /// </summary>
        public static bool IsPersistedLicenseKeyDeactivated(string strWhichApp, out string strDeactivatedLicenseKey) 
        {
            Licensor.LicenseFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp;
            Licensor.LicenseFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".LIC";
            Licensor.InfoFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".INFO";
            strDeactivatedLicenseKey = "";
            if( Licensor.CompareMachineGuidWithStoredLicenseValue(strWhichApp) ) {
                if( S3Utils.IsAmazonS3Available() ) {
                    // If the stored info cannot be split, "UNKNOWN" stays as the key name that is
                    // looked up under deactivated-keys.
                    string strEmailCheck = "UNKNOWN";
                    string strLicenseKeyCheck= "UNKNOWN";
                    string str_PersistedEncryptedMachineGuid = Licensor.StoredEncryptedMachineGuid;
                    string strEmailAndLicenseKey = Licensor.StoredInfo;
                    if( strEmailAndLicenseKey.Length > 0 ) {
                        string[] emailInfo = strEmailAndLicenseKey.ToString().Split(':');
                        if(emailInfo.Length == 2 ) {
                            strEmailCheck = emailInfo[0];
                            strLicenseKeyCheck = emailInfo[1];
                            strDeactivatedLicenseKey = strLicenseKeyCheck;
                        }
                    }
                    if( S3Utils.DoesAWSS3FileExist("example-software-registration", "deactivated-keys", strLicenseKeyCheck) )
                    {
                        // The deactivation message is sent only when removing the local license
                        // succeeds, but true is returned either way.
                        if( Licensor.RemovePersistedLicenseInformation() ) {
                            S3Utils.InternalSendMessage_DeactivateLicenseKey(Licensor.WhichApp, 
                                                                             strEmailCheck, strLicenseKeyCheck, 
                                                                             Licensor.GetUniqueMachineUUID()); 
                        }
                        return true; 
                    }
                    else 
                        return false; 
                }
                else  {
                    // No internet connection to check if this 'license key' was deactivated -- preserve activation on this computer for now...
                    return false;
                }
            }
            else  { // Machine UUIDs do not match between the stored license values, tamper issue....
                return true;    // allow re-activation -- it will handle all the "free" license key checks (ONE (1) Install/Activation per computer) 
            }
        }


        // This is the primary function to call by the applications:
        public static LicenseResult ActivateLicenseKey(string strWhichApp, string strActivationEmail, string strLicenseKey) 
        {
            string strS3KeyFile = "";
            char[] charsToTrim = { '\r', '\n', '\t', ' ' };
            // When Licensor.WhichApp is empty, the process name up to its first '.' is
            // upper-cased. For example, "RationalWaves.exe" becomes "RATIONALWAVES", which
            // contains "RATIONAL", so both frmDrameDor.OurWhichApp and Licensor.WhichApp become
            // "RationalWaves". Any other name leaves WhichApp empty.
            if( Licensor.WhichApp.Length < 1 ) { // Correct user-licensing if we have been fooled by the User-Tampering-1-Install-Per-Computer Algorithm
                string app = System.AppDomain.CurrentDomain.FriendlyName;
                app = app.Substring(0, app.IndexOf('.'));
                app = app.ToUpper();
                if( app.Contains("RATIONAL") ) {
		            frmDrameDor.OurWhichApp = "RationalWaves";
                    Licensor.WhichApp = frmDrameDor.OurWhichApp; 
                }
            }
            Licensor.LicenseFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp;
            Licensor.LicenseFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".LIC";
            Licensor.InfoFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\" + strWhichApp + "\\" + strWhichApp + ".INFO";
            // Strips CR, LF, tab and space from both ends, so a key pasted with a trailing newline
            // still matches its S3 file name.
            strLicenseKey = strLicenseKey.Trim(charsToTrim);
            // Checks run in this order: internet, then S3, then the deactivated list. Each returns
            // its own error code before any key file is looked up, and none of them sets
            // LastLicenseResult.
            if( !Helpers.IsConnectedToInternet() )
            {
                return LicenseResult.ERROR_401_NO_INTERNET;
            }
	        else if( !S3Utils.IsAmazonS3Available() )
            {
                return LicenseResult.ERROR_402_AMAZON_S3_NOT_AVAILABLE;
            }
            strS3KeyFile = strLicenseKey;
            if( S3Utils.DoesAWSS3FileExist("example-software-registration", "deactivated-keys", strS3KeyFile) )
            {
	            return LicenseResult.ERROR_408_DEACTIVATED_LICENSE_KEY;
            }
            // Tries key files KEY.3, KEY.2 and KEY.1 in that order under the app's S3 folder. The
            // first one found ends the loop with either 409 or SUCCESS.
            for( int iCount = 3; 1 <= iCount; iCount-- ) {
                if( iCount == 3 ) {
                    strS3KeyFile = strLicenseKey + "." + iCount.ToString();
                }
                else  {
                    strS3KeyFile = strLicenseKey + "." + iCount.ToString();
                }
                string strS3Location = S3Utils.GetWhichFolder(S3Utils.GetWhichS3File(strWhichApp));
                if( S3Utils.DoesAWSS3FileExist("example-software-registration", strS3Location, strS3KeyFile) )
                {
                    // The local license and the "email:key" info are written before the comparison
                    // reads them back. A failed comparison therefore means the license could not
                    // be persisted on this host.
                    Licensor.CreateLocalLicenseKeyFromMachineGUID(strWhichApp);
                    Licensor.StoredInfo = strActivationEmail + ":" + strLicenseKey;
                    if( !Licensor.CompareMachineGuidWithStoredLicenseValue(strWhichApp) ) {
                        return LicenseResult.ERROR_409_FAILED_PERSISTENT_KEY; // CANNOT STORE LICENSE KEY ON THIS HOST
                    }
                    else {
                        // LICENSING SUCCESSFUL
		                strS3Location = S3Utils.GetWhichFolder(S3Utils.GetWhichS3File(strWhichApp));
                        // DeleteBasketIndex is called on the same numbered file that matched,
                        // before the success message is sent.
                        S3Utils.DeleteBasketIndex("example-software-registration", strS3Location, strS3KeyFile);
                        S3Utils.InternalSendMessage_ValidateLicenseKey(strWhichApp, strActivationEmail, strLicenseKey, Licensor.GetUniqueMachineUUID(), LicenseResult.SUCCESS); 
                        S3Utils.LastLicenseResult = LicenseResult.SUCCESS;
                        return LicenseResult.SUCCESS;	// Found License Key File in AWS S3 repository & stored license key locally. VALIDATION COMPLETE
                    }
                }
            }
            // Reached only when no numbered file was found. If S3Utils reports a .0 file for the
            // key, the result is 406. Otherwise the key is treated as unknown and a 403 message is
            // sent.
            if( S3Utils.DoesDotZeroLicenseKeyFileExist(strWhichApp, strLicenseKey) ) {
                S3Utils.LastLicenseResult = LicenseResult.ERROR_406_MAX_ACTIVATIONS_EXCEEDED;
                return LicenseResult.ERROR_406_MAX_ACTIVATIONS_EXCEEDED;
            }
            S3Utils.LastLicenseResult =	LicenseResult.ERROR_403_LICENSE_KEY_NOT_FOUND;
            S3Utils.InternalSendMessage_ValidateLicenseKey(strWhichApp, strActivationEmail, strLicenseKey, Licensor.GetUniqueMachineUUID(), LicenseResult.ERROR_403_LICENSE_KEY_NOT_FOUND); // Licensing Failed!
            return LicenseResult.ERROR_403_LICENSE_KEY_NOT_FOUND;
        }



    }
}
