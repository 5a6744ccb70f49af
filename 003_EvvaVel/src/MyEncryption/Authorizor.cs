using System;
using System.Collections.Generic;
using System.Collections;

namespace MyEncryption {
	/// <summary>
	/// Authorizer Singleton Class
	/// </summary>
	public sealed class Authorizor {

		/// <summary>
		/// volatile keeps the unlocked first read in Instance from seeing a partly built object.
		/// </summary>
		private static volatile Authorizor _Instance;
		private static object syncRoot = new object();

		private static AuthorizationResult m_Value = AuthorizationResult.None;
		private static string s_strUserRegistrationCode = "";
		private static string m_strSerialNumber = "";
		public static ArrayList m_astrListOfSerialNumbers = null;
		private static string s_strProductName = "";
		private static string s_strTheMacAddressThatWorked = "";
		private static string s_strComputedRegistrationCodeWithHyphens = "";
		private static ArrayList m_astrListOfProductNames = null;
		private static AuthorizorProductID m_eProductID = AuthorizorProductID.None;
		private static CalvaTro.WhichAppIsRunning m_eWhichAppIsRunning = CalvaTro.WhichAppIsRunning.Unknown;

		/// <summary>
		/// The application that is currently running.
		/// </summary>
		public static CalvaTro.WhichAppIsRunning TheRunningApp
		{
			get
			{
				return(m_eWhichAppIsRunning);
			}
			set
			{
				m_eWhichAppIsRunning = value;
			}
		} // TheRunningApp property.

		/// <summary>
		/// The single instance of this class.
		/// </summary>
		public static Authorizor Instance
		{
			get
			{
				// Double-checked lock: the outer test skips locking once the instance exists, the
				// inner one stops two threads from both constructing it.
				if (_Instance == null)
				{
					lock (syncRoot)
					{
						if (_Instance == null)
						{
							_Instance = new Authorizor();
						} // if
					} // lock
				} // if
				return(_Instance);
			}
		} // Instance property.

		/// <summary>
		/// Every field is static, so this runs once and its effects persist. Until Instance is
		/// first read, the product list and ListOfSerialNumbers are null, and the lookups and
		/// AuthorizeSerialNumber_AES throw. The first read of Instance also replaces any list
		/// assigned earlier through ListOfSerialNumbers with an empty one.
		/// </summary>
		private Authorizor()
		{
			m_astrListOfSerialNumbers = new ArrayList();
			m_astrListOfSerialNumbers.Clear();
			m_astrListOfProductNames = new ArrayList();
			m_astrListOfProductNames.Clear();
			// A name's position is its AuthorizorProductID value, because GetProductIdFromName
			// casts the index. New entries belong at the end; reordering or removing one changes
			// the IDs of the rest.
			m_astrListOfProductNames.Add("RFEXPLORER");
			m_astrListOfProductNames.Add("AIRSLEUTH-PRO");
			m_astrListOfProductNames.Add("AIRSLEUTH-LITE");
			m_astrListOfProductNames.Add("WIFISLEUTH");
			m_astrListOfProductNames.Add("AIRHORN");
			m_astrListOfProductNames.Add("WIFIEAGLE");
			m_astrListOfProductNames.Add("WIFICOPPER");
			m_astrListOfProductNames.Add("AIRHORNDBX");
			m_astrListOfProductNames.Add("IMMITEST");
			m_astrListOfProductNames.Add("AIRQT");
			m_astrListOfProductNames.Add("WIFIGAUGE");
			m_astrListOfProductNames.Add("GENERICAPP");
			m_astrListOfProductNames.Add("PACCAPTRANSMITTER");
			m_astrListOfProductNames.Add("WIFIPROFILER");
			m_astrListOfProductNames.Add("WIFISCOPE");
			m_astrListOfProductNames.Add("VERALINK");
			m_astrListOfProductNames.Add("PAWS4400");
			m_astrListOfProductNames.Add("TOUCHSTONE");
			m_astrListOfProductNames.Add("TOUCHSTONEPRO");
			m_astrListOfProductNames.Add("CLEARWAVES");
			m_astrListOfProductNames.Add("WIFIBUILDER");
		} // Authorizor constructor.

		/// <summary>
		/// The value of the last authorization result
		/// </summary>
		public static AuthorizationResult Value
		{
			get
			{
				return(m_Value);
			}
			set
			{
				m_Value = value;
			}
		} // Value property.

		/// <summary>
		/// The actual registration number entered by the user.
		/// </summary>
		public static string UserRegistrationCode
		{
			get
			{
				return(s_strUserRegistrationCode);
			}
			set
			{
				s_strUserRegistrationCode = value;
			}
		} // UserRegistrationCode property.

		/// <summary>
		/// The serial number (mac address) to check against the registration code.
		/// </summary>
		public static string SerialNumber
		{
			get
			{
				return(m_strSerialNumber);
			}
			set
			{
				m_strSerialNumber = value;
			}
		} // SerialNumber property.


		/// The actual mac address used which match, if any.
		public static string TheMacAddressThatWorked
		{
			get
			{
				return(s_strTheMacAddressThatWorked);
			}
			set
			{
				s_strTheMacAddressThatWorked = value;
			}
		} // TheMacAddressThatWorked property.


		/// The actual license key which was computed using the mac address.
		public static string ComputedRegistrationCodeWithHyphens
		{
			get
			{
				return(s_strComputedRegistrationCodeWithHyphens);
			}
		} // ComputedRegistrationCodeWithHyphens property.

		/// <summary>
		/// The list of serial number to try against the regcode
		/// </summary>
		public static ArrayList ListOfSerialNumbers
		{
			get
			{
				return(m_astrListOfSerialNumbers);
			}
			set
			{
				m_astrListOfSerialNumbers = value;
			}
		} // ListOfSerialNumbers property.

		/// <summary>
		/// The product name used for the registration.
		/// </summary>
		public static string ProductName
		{
			get
			{
				return(s_strProductName);
			}
			set
			{
				s_strProductName = value;
			}
		} // ProductName property.

		/// <summary>
		/// The actual product that worked the registration.
		/// </summary>
		public static AuthorizorProductID TheProductIdThatWorked
		{
			get
			{
				return(m_eProductID);
			}
			set
			{
				m_eProductID = value;
			}
		} // TheProductIdThatWorked property.


		/// <summary>
		/// Given an index into the list of product names, return it.
		/// </summary>
		static public string GetProductNameFromID(string strProductID)
		{

			// Valid IDs are "0" to "20" for the 21 names: "3" gives "WIFISLEUTH" and "21" gives
			// "NA". Non-numeric text throws FormatException, and null converts to 0.
			if(Convert.ToInt32(strProductID) < 0 || Convert.ToInt32(strProductID) >= (int)m_astrListOfProductNames.Count)
			{
				return("NA");
			} // if
			else
			{
				return(m_astrListOfProductNames[Convert.ToInt32(strProductID)].ToString().ToUpper());
			} // else
		} // GetProductNameFromID method.


		/// <summary>
		/// Given Product Name, return the corresponding product ID.
		/// </summary>
		static public AuthorizorProductID GetProductIdFromName(string strProductName)
		{
			int iIndex = 0;
			foreach(string strName in m_astrListOfProductNames)
			{
				// Exact, case-sensitive match, so lower-case input yields None.
				if(strName.Equals(strProductName) == true)
				{
					return((AuthorizorProductID)iIndex);
				} // if
				iIndex++;
			} // foreach
			return(AuthorizorProductID.None);
		} // GetProductIdFromName method.

		/// <summary>
		/// Given which app is running, return the correct product id
		/// that should be used in the registration.
		/// </summary>
		static public AuthorizorProductID GetProductIdFromWhichAppIsRunning(CalvaTro.WhichAppIsRunning eRunningApp)
		{
			switch (eRunningApp)
			{
				// The classic apps have no product ID and report None.
				case CalvaTro.WhichAppIsRunning.RFExplorer_classic:
					return AuthorizorProductID.None; 

				case CalvaTro.WhichAppIsRunning.Wifi_Explorer_classic:
					return AuthorizorProductID.None; 

				case CalvaTro.WhichAppIsRunning.AirSleuthLite:
					return AuthorizorProductID.AirSleuthLite;

				case CalvaTro.WhichAppIsRunning.AirSleuthPro:
					return AuthorizorProductID.AirSleuthPro;

				case CalvaTro.WhichAppIsRunning.WifiSleuth:
					return AuthorizorProductID.WifiSleuth;

				case CalvaTro.WhichAppIsRunning.AirHORN:
					return AuthorizorProductID.AirHorn;

				case CalvaTro.WhichAppIsRunning.WifiEagle:
					return AuthorizorProductID.WifiEagle;

				case CalvaTro.WhichAppIsRunning.WifiCopper:
					return AuthorizorProductID.WifiCopper;

				case CalvaTro.WhichAppIsRunning.AirHornDbx:
					return AuthorizorProductID.AirHornDbx;

				case CalvaTro.WhichAppIsRunning.IMMITest:
					return AuthorizorProductID.IMMITest;

				case CalvaTro.WhichAppIsRunning.AirQT:
					return AuthorizorProductID.AirQT;

				case CalvaTro.WhichAppIsRunning.WifiGauge:
					return AuthorizorProductID.WifiGauge;

				case CalvaTro.WhichAppIsRunning.GenericApp:
					return AuthorizorProductID.GenericApp;

				case CalvaTro.WhichAppIsRunning.PacCapTransmitter:
					return AuthorizorProductID.PacCapTransmitter;

				case CalvaTro.WhichAppIsRunning.WifiProfiler:
					return AuthorizorProductID.WifiProfiler;

				case CalvaTro.WhichAppIsRunning.WifiScope:
					return AuthorizorProductID.WifiScope;

				case CalvaTro.WhichAppIsRunning.VeraLink:
					return AuthorizorProductID.VeraLink;

				case CalvaTro.WhichAppIsRunning.PAWS4400:
					return AuthorizorProductID.PAWS4400;

				case CalvaTro.WhichAppIsRunning.Touchstone:
					return AuthorizorProductID.Touchstone;

				case CalvaTro.WhichAppIsRunning.TouchstonePro:
					return AuthorizorProductID.TouchstonePro;

				case CalvaTro.WhichAppIsRunning.WifiSurveyor:
					return AuthorizorProductID.WifiSurveyor;

				case CalvaTro.WhichAppIsRunning.ClearWaves:
					return AuthorizorProductID.ClearWaves;

				default:
					return AuthorizorProductID.None;
			} // switch

		} // GetProductIdFromWhichAppIsRunning method.



		/// <summary>
		/// Encrypt the Mac Address (The Serial Number)
		/// </summary>
		static public bool EncryptMacAddr(string strMacAddr, ref string strComputedLicenseKey)
		{
			string strEncryptedNumber = "";
			string strHexaDecimalLicenseKey = "";

			CRijndael AESInstance1 = new CRijndael(Encryptor.PassPhrase, Encryptor.SaltValue);

			// remove white spaces
			strMacAddr = AESInstance1.RemoveExtraneousCharacters(strMacAddr);

			strEncryptedNumber = AESInstance1.EncryptString(strMacAddr);
			strHexaDecimalLicenseKey = AESInstance1.AsciiToHexadecimal(strEncryptedNumber);
			strHexaDecimalLicenseKey = AESInstance1.RemoveExtraneousCharacters(strHexaDecimalLicenseKey);
			// Keeps the first 20 hex chars. A key shorter than 20 makes Remove throw
			// ArgumentOutOfRangeException.
			strHexaDecimalLicenseKey = strHexaDecimalLicenseKey.Remove(20, strHexaDecimalLicenseKey.Length - 20);

	        strComputedLicenseKey = strHexaDecimalLicenseKey;
			// Create a hyphenated license key out of the plain license key.
			for (int iIndex = 4; iIndex < strHexaDecimalLicenseKey.Length; iIndex += 5)
			{
				strComputedLicenseKey = strComputedLicenseKey.Insert(iIndex, "-");
			} // for

			// Always true; a failure surfaces only as an exception.
			return(true);
		} // EncryptMacAddr method.

		static public bool AuthorizeSerialNumber_AES(string strUserRegistrationCode, ref string strComputedRegistrationCodeWithHyphens)
		{
			// A non-empty address list takes precedence, and SerialNumber is then not checked
			// here.
			if (m_astrListOfSerialNumbers.Count > 0)
			{
				return AuthorizeSerialNumber_AES_CheckMultipleMacAddresses(strUserRegistrationCode, ref strComputedRegistrationCodeWithHyphens);
			} // if
			else
			{


				CRijndael AESInstance1 = new CRijndael(Encryptor.PassPhrase, Encryptor.SaltValue);

				// remove white spaces
				m_strSerialNumber = AESInstance1.RemoveExtraneousCharacters(m_strSerialNumber);

				UserRegistrationCode = strUserRegistrationCode; // Don't remove extraneous ANYTHING!
				// The raw input is stored first; only this local copy is stripped for the
				// comparison.
				strUserRegistrationCode = AESInstance1.RemoveExtraneousCharacters(strUserRegistrationCode);

				string strEncryptedNumber = AESInstance1.EncryptString(m_strSerialNumber);
				string strHexaDecimalLicenseKey = AESInstance1.AsciiToHexadecimal(strEncryptedNumber);
				strHexaDecimalLicenseKey = AESInstance1.RemoveExtraneousCharacters(strHexaDecimalLicenseKey);
				string strComputedRegistrationCode = strHexaDecimalLicenseKey.Remove(20, strHexaDecimalLicenseKey.Length - 20);

				// Hyphens go in across the whole hex key, not just the 20 compared chars. Keeping
				// the first 24 chars afterwards leaves exactly those 20 hex chars in four-char
				// groups.
				strComputedRegistrationCodeWithHyphens = strHexaDecimalLicenseKey;
				// Create a hyphenated license key out of the plain license key.
				for (int iIndex = 4; iIndex < strHexaDecimalLicenseKey.Length; iIndex += 5)
				{
					strComputedRegistrationCodeWithHyphens = strComputedRegistrationCodeWithHyphens.Insert(iIndex, "-");
				} // for
				// Make this 1234-5678-90AB-CDEF-GHIJ, or 24 chars long
				strComputedRegistrationCodeWithHyphens = strComputedRegistrationCodeWithHyphens.Remove(24, strComputedRegistrationCodeWithHyphens.Length - 24);


				// The stripped input must equal the first 20 hex chars, ignoring case. The
				// hyphenated form is only stored for display.
				if (strUserRegistrationCode.ToString().Equals(strComputedRegistrationCode, StringComparison.OrdinalIgnoreCase) == true)
				{
					s_strTheMacAddressThatWorked = m_strSerialNumber; 
					s_strComputedRegistrationCodeWithHyphens = strComputedRegistrationCodeWithHyphens;
					TheProductIdThatWorked = GetProductIdFromName(ProductName);
					return (true);
				} // if

				return false;
			} // else
		} // AuthorizeSerialNumber_AES method.

		static public bool AuthorizeSerialNumber_AES_CheckMultipleMacAddresses(string strUserRegistrationCode, ref string strComputedRegistrationCodeWithHyphens)
		{
			// Reset first so that a failed check leaves None instead of a product from an earlier
			// success.
			TheProductIdThatWorked = AuthorizorProductID.None;

			// First try all the predefined names, in sequence, not an exhaustive combination,
			// try a name with its corresponding mac address. 
			foreach (string strProduct in m_astrListOfProductNames)
			{
				// Put this name in thed static attribute.
				ProductName = strProduct;

				CRijndael AESInstance1 = new CRijndael(Encryptor.PassPhrase, Encryptor.SaltValue);

				UserRegistrationCode = strUserRegistrationCode; // Don't remove extraneous ANYTHING!
				strUserRegistrationCode = AESInstance1.RemoveExtraneousCharacters(strUserRegistrationCode);

				foreach (string strNextMacAddr in m_astrListOfSerialNumbers)
				{
					// Put this mac address in the static attribute
					m_strSerialNumber = strNextMacAddr;

					// remove white spaces
					m_strSerialNumber = AESInstance1.RemoveExtraneousCharacters(m_strSerialNumber);

					string strEncryptedNumber = AESInstance1.EncryptString(m_strSerialNumber);
					string strHexaDecimalLicenseKey = AESInstance1.AsciiToHexadecimal(strEncryptedNumber);
					strHexaDecimalLicenseKey = AESInstance1.RemoveExtraneousCharacters(strHexaDecimalLicenseKey);
					// This path compares against the last 20 hex chars, while the single-address
					// path uses the first 20. A key shorter than 20 makes Substring throw.
					string strComputedRegistrationCode = strHexaDecimalLicenseKey.Substring(strHexaDecimalLicenseKey.Length - 20, 20);

					// Create a hyphenated license key out of the plain license key.
					strComputedRegistrationCodeWithHyphens = strHexaDecimalLicenseKey;
			        
					// Inserts cnt - 1 hyphens at 4, 9, 14 and so on. For a 32-char key that is 7
					// hyphens and 39 chars, and the last 24 of those are the final five groups,
					// the same 20 chars compared below.
					int cnt = strHexaDecimalLicenseKey.Length / 4;
					int i = 4;

					for (int iIndex = 1; iIndex < cnt; iIndex++)
					{
						strComputedRegistrationCodeWithHyphens = strComputedRegistrationCodeWithHyphens.Insert(i, "-");
						i = i + 5;
					} // for

					// Make this 1234-5678-90AB-CDEF-GHIJ, or 24 chars long
					strComputedRegistrationCodeWithHyphens = strComputedRegistrationCodeWithHyphens.Substring(strComputedRegistrationCodeWithHyphens.Length - 24,24);


					if (strUserRegistrationCode.ToString().Equals(strComputedRegistrationCode, StringComparison.OrdinalIgnoreCase) == true)
					{
						// Records the address as listed, before RemoveExtraneousCharacters was
						// applied to it.
						s_strTheMacAddressThatWorked = strNextMacAddr;
						s_strComputedRegistrationCodeWithHyphens = strComputedRegistrationCodeWithHyphens;
						// ProductName holds the outer loop's current entry at the moment of the
						// match.
						TheProductIdThatWorked = GetProductIdFromName(ProductName);
						return (true);
					} // if
				} // foreach

			} // foreach

			return (false);
		} // AuthorizeSerialNumber_AES_CheckMultipleMacAddresses method.

		/// <summary>
		/// Attempts to match the plain text (mac address) with the given license key.
		/// </summary>
		static public bool AuthorizeSerialNumber_DES3(string strUserRegistrationCode)
		{

			// TripleDES variant with the same stripping, first-20 trimming and case-insensitive
			// comparison as the single-address AES path. It records no matched address, computed
			// code or product, and never consults ListOfSerialNumbers.
			CTripleDES AESInstance1 = new CTripleDES(Encryptor.PassPhrase, Encryptor.SaltValue);

			// remove white spaces
			m_strSerialNumber = AESInstance1.RemoveExtraneousCharacters(m_strSerialNumber);

			UserRegistrationCode = strUserRegistrationCode; // Don't remove extraneous ANYTHING!
			strUserRegistrationCode = AESInstance1.RemoveExtraneousCharacters(strUserRegistrationCode);

			string strEncryptedNumber = AESInstance1.EncryptString(m_strSerialNumber);
			string strHexaDecimalLicenseKey = AESInstance1.AsciiToHexadecimal(strEncryptedNumber);
			strHexaDecimalLicenseKey = AESInstance1.RemoveExtraneousCharacters(strHexaDecimalLicenseKey);
			string strComputedLicenseKey = strHexaDecimalLicenseKey.Remove(20, strHexaDecimalLicenseKey.Length - 20);

			if (strUserRegistrationCode.ToString().Equals(strComputedLicenseKey, StringComparison.OrdinalIgnoreCase) == true)
			{
				return (true);
			} // if

			return false;
		} // AuthorizeSerialNumber_DES3 method.

    } // Authorizor class.

} // namespace MyEncryption
