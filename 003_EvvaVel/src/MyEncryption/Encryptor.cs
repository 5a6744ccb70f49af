namespace MyEncryption {
	/// <summary>
	/// The pass phrase and salt that CRijndael and CTripleDES turn into a key, and the product
	/// code of the licence being computed.
	/// </summary>
	public class Encryptor {

		// The maker's pass phrase and salt are not in the first commit, and no other value stands
		// in for them. They stay null: CRijndael and CTripleDES refuse to build a key without
		// them, so no licence value is computed and no stored licence or registration code can
		// match.
		private static readonly string s_strPassPhrase = null;
		private static readonly string s_strSaltValue = null;
		private static string s_strProductCode = "";

		public static string PassPhrase {
			get {
				return(s_strPassPhrase);
			}
		} // PassPhrase property.

		public static string SaltValue {
			get {
				return(s_strSaltValue);
			}
		} // SaltValue property.

		/// <summary>
		/// Set by Licensor.ComputeLicenseKey before each computation; shorter than 3 characters
		/// means an unknown product.
		/// </summary>
		public static string ProductCode {
			get {
				return(s_strProductCode);
			}
			set {
				s_strProductCode = value;
			}
		} // ProductCode property.

	} // Encryptor class.

} // namespace MyEncryption
