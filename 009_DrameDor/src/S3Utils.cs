using System;
using System.IO;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.IO;
using Amazon.S3.Model;

namespace DrameDor
{
    /// <summary>
    /// The licence server: licence-key objects in the S3 registration bucket, one folder per
    /// product, reached through the AWS SDK. A key "K" with activations left is stored as K.3,
    /// K.2 or K.1; K.0 marks a key whose activations are used up; deactivated keys sit in
    /// "deactivated-keys". Every call answers "no" when S3 cannot be reached.
    /// </summary>
    public class S3Utils
    {
        public static LicenseResult LastLicenseResult { get { return s_eLastLicenseResult; } set { s_eLastLicenseResult = value; } }

        /// <summary>
        /// True when the S3 service answers at all, even with an error such as "access denied".
        /// No answer (no network, no name resolution, time-out) gives false.
        /// </summary>
        public static bool IsAmazonS3Available()
        {
            try
            {
                using (AmazonS3Client s3Client = CreateS3Client())
                {
                    ListObjectsRequest request = new ListObjectsRequest();
                    request.BucketName = c_strRegistrationBucket;
                    request.MaxKeys = 1;
                    s3Client.ListObjects(request);
                }
                return true;
            }
            catch (AmazonS3Exception)
            {
                // S3 itself refused the request, so it is reachable.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the object strFolder/strKey exists in strBucket. An empty folder or key, or
        /// any failure, gives false.
        /// </summary>
        public static bool DoesAWSS3FileExist(string strBucket, string strFolder, string strKey)
        {
            if (String.IsNullOrEmpty(strFolder) || String.IsNullOrEmpty(strKey))
                return false;

            try
            {
                using (AmazonS3Client s3Client = CreateS3Client())
                {
                    S3FileInfo s3File = new S3DirectoryInfo(s3Client, strBucket, strFolder).GetFile(strKey);
                    return s3File.Exists;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the key's ".0" object exists in the product's folder: every activation of
        /// this key has been used.
        /// </summary>
        public static bool DoesDotZeroLicenseKeyFileExist(string strWhichApp, string strLicenseKey)
        {
            return DoesAWSS3FileExist(c_strRegistrationBucket, GetWhichFolder(GetWhichS3File(strWhichApp)), strLicenseKey + ".0");
        }

        /// <summary>
        /// Deletes strFolder/strKey, using up the activation that object stood for. False when the
        /// object could not be deleted.
        /// </summary>
        public static bool DeleteBasketIndex(string strBucket, string strFolder, string strKey)
        {
            if (String.IsNullOrEmpty(strFolder) || String.IsNullOrEmpty(strKey))
                return false;

            try
            {
                using (AmazonS3Client s3Client = CreateS3Client())
                {
                    S3FileInfo s3File = new S3DirectoryInfo(s3Client, strBucket, strFolder).GetFile(strKey);
                    s3File.Delete();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The product's key list for a WhichApp name; Unknown for a name with none.
        /// </summary>
        public static WhichS3File GetWhichS3File(string strWhichApp)
        {
            switch (strWhichApp)
            {
                case "ClearWaves":          return WhichS3File.ClearWavesLicenseKeys;
                case "TouchstonePro":       return WhichS3File.TouchstoneProLicenseKeys;
                case "Touchstone":          return WhichS3File.TouchstoneLicenseKeys;
                case "Touchstone-Mobile":   return WhichS3File.TouchstoneMobileLicenseKeys;
                case "Touchstone-Pro":      return WhichS3File.TouchstoneMacLicenseKeys;
                case "IntermodAssist":      return WhichS3File.IntermodAssistLicenseKeys;
                case "WifiSurveyor":        return WhichS3File.WifiSurveyorLicenseKeys;
                case "BlueSleuth":          return WhichS3File.BlueSleuthLicenseKeys;
                case "MT4Tracker":          return WhichS3File.MT4TrackerLicenseKeys;
                case "MT4Sidekick":         return WhichS3File.MT4SidekickLicenseKeys;
                case "PortfolioMaker":      return WhichS3File.PortfolioMakerLicenseKeys;
                case "PortfolioLauncher":   return WhichS3File.PortfolioLauncherLicenseKeys;
                case "RationalWaves":       return WhichS3File.RationalWavesLicenseKeys;
                default:                    return WhichS3File.Unknown;
            }
        }

        /// <summary>
        /// The bucket folder of a key list; "" for Unknown, so no lookup is made with it.
        /// LicenseMgr names "deactivated-keys"; the other folders follow that pattern.
        /// </summary>
        public static string GetWhichFolder(WhichS3File eWhichS3File)
        {
            switch (eWhichS3File)
            {
                case WhichS3File.LicenseKeyBaseCodes:           return "base-codes";
                case WhichS3File.ClearWavesLicenseKeys:         return "clearwaves-keys";
                case WhichS3File.TouchstoneProLicenseKeys:      return "touchstonepro-keys";
                case WhichS3File.IntermodAssistLicenseKeys:     return "intermodassist-keys";
                case WhichS3File.WifiSurveyorLicenseKeys:       return "wifisurveyor-keys";
                case WhichS3File.TouchstoneMobileLicenseKeys:   return "touchstonemobile-keys";
                case WhichS3File.BlueSleuthLicenseKeys:         return "bluesleuth-keys";
                case WhichS3File.TouchstoneMacLicenseKeys:      return "touchstonemac-keys";
                case WhichS3File.ClearwavesMacLicenseKeys:      return "clearwavesmac-keys";
                case WhichS3File.TouchstoneLicenseKeys:         return "touchstone-keys";
                case WhichS3File.MT4TrackerLicenseKeys:         return "mt4tracker-keys";
                case WhichS3File.PortfolioMakerLicenseKeys:     return "portfoliomaker-keys";
                case WhichS3File.PortfolioLauncherLicenseKeys:  return "portfoliolauncher-keys";
                case WhichS3File.MT4SidekickLicenseKeys:        return "mt4sidekick-keys";
                case WhichS3File.DeactivatedLicenseKeys:        return "deactivated-keys";
                case WhichS3File.RationalWavesLicenseKeys:      return "rationalwaves-keys";
                case WhichS3File.RationalWavesSeeedLicenseKeys: return "rationalwavesseeed-keys";
                default:                                        return "";
            }
        }

        /// <summary>
        /// Points the licence server at this product's folder. False when the product has no key
        /// list, which the caller reports as an invalid licence server folder URL.
        /// </summary>
        public static bool SetAmazonFolderURL_V3(string strWhichApp)
        {
            string strFolder = GetWhichFolder(GetWhichS3File(strWhichApp));
            if (strFolder.Length < 1)
                return false;

            s_strAmazonFolderURL = "https://" + c_strRegistrationBucket + ".s3.amazonaws.com/" + strFolder + "/";
            return true;
        }

        /// <summary>
        /// Records an activation attempt and its result in the bucket's message folder.
        /// </summary>
        public static void InternalSendMessage_ValidateLicenseKey(string strWhichApp, string strEmail, string strLicenseKey, string strMachineUUID, LicenseResult eLicenseResult)
        {
            InternalSendMessage(strWhichApp, "ValidateLicenseKey", strEmail, strLicenseKey, strMachineUUID, eLicenseResult.ToString());
        }

        /// <summary>
        /// Records that a deactivated key was removed from this machine.
        /// </summary>
        public static void InternalSendMessage_DeactivateLicenseKey(string strWhichApp, string strEmail, string strLicenseKey, string strMachineUUID)
        {
            InternalSendMessage(strWhichApp, "DeactivateLicenseKey", strEmail, strLicenseKey, strMachineUUID, LicenseResult.ERROR_408_DEACTIVATED_LICENSE_KEY.ToString());
        }


        //////////////////////////////////////////////////////////
        // PRIVATE MEMBERS...
        //////////////////////////////////////////////////////////

        private static void InternalSendMessage(string strWhichApp, string strWhat, string strEmail, string strLicenseKey, string strMachineUUID, string strResult)
        {
            try
            {
                using (AmazonS3Client s3Client = CreateS3Client())
                {
                    PutObjectRequest request = new PutObjectRequest();
                    request.BucketName = c_strRegistrationBucket;
                    request.Key = c_strMessagesFolder + "/" + strWhichApp + "_" + strWhat + "_" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + ".txt";
                    request.ContentBody = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}\r\n{4}\r\n{5}\r\n", strWhat, strWhichApp, strEmail, strLicenseKey, strMachineUUID, strResult);
                    s3Client.PutObject(request);
                }
            }
            catch (Exception)
            {
                // A message that cannot be sent is dropped; the licence result stands.
            }
        }

        private static AmazonS3Client CreateS3Client()
        {
            // The maker's access keys are not in the first commit, so requests go unsigned and the
            // bucket answers them only as far as it lets anyone in. The region is given here and
            // endpoint settings from the environment are ignored, so the SDK looks nothing up on
            // its own and talks to S3 only; a failed request is not retried.
            AmazonS3Config config = new AmazonS3Config();
            config.RegionEndpoint = RegionEndpoint.USEast1;
            config.IgnoreConfiguredEndpointUrls = true;
            config.MaxErrorRetry = 0;
            config.Timeout = TimeSpan.FromSeconds(15);
            return new AmazonS3Client(new AnonymousAWSCredentials(), config);
        }

        private const string c_strRegistrationBucket = "example-software-registration";
        private const string c_strMessagesFolder = "registration-messages";
        private static string s_strAmazonFolderURL = "";
        private static LicenseResult s_eLastLicenseResult = LicenseResult.ERROR_999_UNKNOWN;
    }
}
