using System.Security.Cryptography;

namespace MyEncryption {
	/// <summary>
	/// Triple-DES encryption of short strings: a 192-bit key and 64-bit IV (see CStringCipher).
	/// Throws CryptographicException when the pass phrase or salt is missing.
	/// </summary>
	public class CTripleDES : CStringCipher {

		public CTripleDES(string strPassPhrase, string strSaltValue)
			: base("CTripleDES", strPassPhrase, strSaltValue, 24, 8) {
		} // CTripleDES constructor.

		protected override SymmetricAlgorithm CreateAlgorithm() {
			return(new TripleDESCryptoServiceProvider());
		} // CreateAlgorithm method.

	} // CTripleDES class.

} // namespace MyEncryption
