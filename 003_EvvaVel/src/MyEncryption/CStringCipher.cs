using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace MyEncryption {
	/// <summary>
	/// Encryption of short strings (MAC addresses, machine ids) with a key and IV derived from a
	/// pass phrase and salt: the part CRijndael (AES) and CTripleDES share. The same input always
	/// gives the same output, which is what lets a licence value be computed again and compared.
	/// </summary>
	public abstract class CStringCipher {

		private const int c_iPasswordIterations = 1000;
		private byte[] m_abKey = null;
		private byte[] m_abIV = null;

		/// <summary>
		/// Throws CryptographicException when the pass phrase or salt is missing (Encryptor holds
		/// none in the first commit): the callers treat that as "no licence".
		/// </summary>
		protected CStringCipher(string strName, string strPassPhrase, string strSaltValue, int iKeyBytes, int iIVBytes) {
			if(String.IsNullOrEmpty(strPassPhrase) || String.IsNullOrEmpty(strSaltValue)) {
				throw new CryptographicException(strName + ": no pass phrase or salt, no licence value can be computed.");
			} // if
			Rfc2898DeriveBytes oDeriveBytes = new Rfc2898DeriveBytes(strPassPhrase, Encoding.UTF8.GetBytes(strSaltValue), c_iPasswordIterations);
			m_abKey = oDeriveBytes.GetBytes(iKeyBytes);
			m_abIV = oDeriveBytes.GetBytes(iIVBytes);
		} // CStringCipher constructor.

		/// <summary>
		/// The block cipher the key and IV are for.
		/// </summary>
		protected abstract SymmetricAlgorithm CreateAlgorithm();

		/// <summary>
		/// Encrypts the UTF-8 bytes of the text and returns them as Base64.
		/// </summary>
		public string EncryptString(string strPlainText) {
			byte[] abPlainText = Encoding.UTF8.GetBytes(strPlainText);
			using(SymmetricAlgorithm oAlgorithm = CreateAlgorithm()) {
				oAlgorithm.Mode = CipherMode.CBC;
				oAlgorithm.Padding = PaddingMode.PKCS7;
				using(ICryptoTransform oEncryptor = oAlgorithm.CreateEncryptor(m_abKey, m_abIV)) {
					byte[] abCipherText = oEncryptor.TransformFinalBlock(abPlainText, 0, abPlainText.Length);
					return(Convert.ToBase64String(abCipherText));
				} // using
			} // using
		} // EncryptString method.

		/// <summary>
		/// Each character as two upper-case hex digits: "A1" gives "4131".
		/// </summary>
		public string AsciiToHexadecimal(string strAscii) {
			StringBuilder sbHex = new StringBuilder(strAscii.Length * 2);
			foreach(char c in strAscii) {
				sbHex.Append(((int)c).ToString("X2"));
			} // foreach
			return(sbHex.ToString());
		} // AsciiToHexadecimal method.

		/// <summary>
		/// Keeps letters and digits only, so "00-1A:2b 3C" gives "001A2b3C".
		/// </summary>
		public string RemoveExtraneousCharacters(string strText) {
			StringBuilder sbText = new StringBuilder(strText.Length);
			foreach(char c in strText) {
				if(Char.IsLetterOrDigit(c)) {
					sbText.Append(c);
				} // if
			} // foreach
			return(sbText.ToString());
		} // RemoveExtraneousCharacters method.

	} // CStringCipher class.

} // namespace MyEncryption
