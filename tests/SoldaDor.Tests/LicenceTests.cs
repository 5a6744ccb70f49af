using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using DrameDor;
using Xunit;

namespace SoldaDor.Tests
{
    // The licence check as AppMainForm.HandleLicenseManagement makes it: Licensor.Init, then
    // LicenseMgr.IsExistsPersistedLicenseKey on %ProgramData%\WifiSurveyor (on Mono
    // CommonApplicationData is /usr/share). The .LIC and .INFO files go through the INI functions
    // of the kernel32 stand-in.
    [Collection("Program")]
    public class LicenceTests
    {
        const string c_strWhichApp = "WifiSurveyor";

        [Fact]
        public void NoLicenceFileIsNoLicence()
        {
            Licensor.Init(c_strWhichApp);
            Assert.False(File.Exists(Licensor.LicenseFilename));

            string strEmail, strKey;
            Assert.False(LicenseMgr.IsExistsPersistedLicenseKey(c_strWhichApp, out strEmail, out strKey));
            Assert.Equal("", strEmail);
            Assert.Equal("", strKey);
        }

        [Fact]
        public void LicenceFileNotMadeOnThisMachineIsRefused()
        {
            Licensor.Init(c_strWhichApp);
            try
            {
                Licensor.StoredEncryptedMachineGuid = "3F2A-91C4-07BE-55D0-A6E1";
                Licensor.StoredInfo = "someone@example.com:WIFISRV-0000-1111";
                Assert.Equal("3F2A-91C4-07BE-55D0-A6E1", Licensor.StoredEncryptedMachineGuid);

                string strEmail, strKey;
                Assert.False(LicenseMgr.IsExistsPersistedLicenseKey(c_strWhichApp, out strEmail, out strKey));
                Assert.Equal("", strKey);
                Assert.False(Licensor.CompareMachineGuidWithStoredLicenseValue(c_strWhichApp));
            }
            finally
            {
                Licensor.RemovePersistedLicenseInformation();
            }
        }

        // The running-app check at start reads the name of every process; processes that end while
        // it reads are not the app, and the check goes on with the others.
        [Fact]
        public void RunningAppCheckPassesOverProcessesThatEndMeanwhile()
        {
            for (int i = 0; i < 40; i++)
            {
                Process.Start(new ProcessStartInfo("sleep", "0.01") { UseShellExecute = false });
                Assert.False(Licensor.IsAppAlreadyRunning(c_strWhichApp));
            }
        }

        // The maker's pass phrase and salt are not in the first commit: no licence value for a
        // machine can be computed, so none can be stored or matched.
        [Fact]
        public void NoLicenceValueWithoutTheMakersPassPhrase()
        {
            string strValue = "";
            Assert.ThrowsAny<CryptographicException>(() => Licensor.ConvertMachineGuildToLicenseKeyValue(c_strWhichApp, "4C4C4544-0042-3510-8052-B4C04F384E32", ref strValue));
        }
    }
}
