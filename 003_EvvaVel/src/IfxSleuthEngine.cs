using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EvvaVel
{
    /// <summary>
    /// In-process calls into the Sleuth engine (SleuthEngine.dll), used when the engine is not
    /// reached over named pipes (DataGlobals.UsingNamedPipesIPC == false). The DLL belongs to
    /// the Sleuth variants and is found by the normal DLL search at the first call.
    /// </summary>
    public class IfxSleuthEngine : System.ComponentModel.Component
    {
        #region External C language functions from Sleuth Engine DLL

        private const string c_strPInvokedDLL = "SleuthEngine.dll";

        [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
        private static extern void export_Initializer();

        [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
        private static extern void export_EnableDemoMode(int iTrueFalse);

        [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
        private static extern void export_SetActiveServiceName(string strServiceName);

        [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
        private static extern void export_SetComputedEncryptedCipher(string strComputedEncryptedCipher);

        [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
        private static extern void export_SetUserRegistrationCode(string strUserRegistrationCode);

        [DllImport(c_strPInvokedDLL, CharSet = CharSet.Ansi)]
        private static extern int export_VerifyPhysicalMacAddress(string strMACAddress);

        #endregion

        private static IfxSleuthEngine m_ThisInstance = null;

        /// <summary>
        /// The one instance; made on first use.
        /// </summary>
        static public IfxSleuthEngine ThisInstance
        {
            get
            {
                if (m_ThisInstance == null)
                {
                    m_ThisInstance = new IfxSleuthEngine();
                }
                return m_ThisInstance;
            }
        }

        public static void EnableDemoMode(int iTrueFalse)
        {
            export_EnableDemoMode(iTrueFalse);
        }

        public static void SetActiveServiceName(String strServiceName)
        {
            export_SetActiveServiceName(strServiceName);
        }

        public void ExecInitializer()
        {
            export_Initializer();
        }

        public void CallSetComputedEncryptedCipher(String strComputedEncryptedCipher)
        {
            export_SetComputedEncryptedCipher(strComputedEncryptedCipher);
        }

        public void CallSetUserRegistrationCode(String strUserRegistrationCode)
        {
            export_SetUserRegistrationCode(strUserRegistrationCode);
        }

        /// <summary>
        /// True when the engine finds the MAC address on a physical adapter (any non-zero answer).
        /// </summary>
        public bool VerifyPhysicalMacAddress(String strMACAddress)
        {
            return (export_VerifyPhysicalMacAddress(strMACAddress) != 0);
        }
    }
}
