using System.Security.Cryptography;

namespace MyEncryption {
	/// <summary>
	/// AES (Rijndael) encryption of short strings: a 256-bit key and 128-bit IV (see CStringCipher).
	/// Throws CryptographicException when the pass phrase or salt is missing (Encryptor holds none
	/// in the first commit): the callers treat that as "no licence".
	/// </summary>
	public class CRijndael : CStringCipher {

		public CRijndael(string strPassPhrase, string strSaltValue)
			: base("CRijndael", strPassPhrase, strSaltValue, 32, 16) {
		} // CRijndael constructor.

		protected override SymmetricAlgorithm CreateAlgorithm() {
			return(new RijndaelManaged());
		} // CreateAlgorithm method.

	} // CRijndael class.

} // namespace MyEncryption
