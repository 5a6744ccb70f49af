/*
 * Declares the numeric result codes reported by the licensing code, plus enums that name which
 * stored license-key file and which key scheme a check uses. Every member has an explicit value,
 * so its integer stays fixed when members are reordered, and a code cast back from a stored
 * integer keeps its name.
 */
namespace DrameDor {
	/// <summary>
	/// Outcome of a license operation: SUCCESS is 0, and each error member from 401 to 409, and
	/// 999, carries the number written in its name.
	/// </summary>
	public enum LicenseResult {
		SUCCESS						= 0,
		ERROR_401_NO_INTERNET		= 401,
		ERROR_402_AMAZON_S3_NOT_AVAILABLE = 402,
		ERROR_403_LICENSE_KEY_NOT_FOUND = 403,
		ERROR_404_ACCESS_FORBIDDEN	= 404,
		ERROR_405_METHOD_NOT_ALLOWED = 405,
		ERROR_406_MAX_ACTIVATIONS_EXCEEDED = 406,
		ERROR_407_INALID_BETA_KEY	= 407,
		ERROR_408_DEACTIVATED_LICENSE_KEY = 408,
		ERROR_409_FAILED_PERSISTENT_KEY	= 409,
		ERROR_999_UNKNOWN			= 999,
		// Names used by callers for results not listed above; numbered after ERROR_999_UNKNOWN.
		EMPTY_EMAIL			= 1000,
		/// <summary>
		/// These values rise by one per member up to USER_PRESSED_CLOSE_BUTTON at 1007, so a new
		/// member needs the next unused value typed in by hand.
		/// </summary>
		EMPTY_LICENSE_KEY			= 1001,
		EXPIRED_EMAIL_OR_LICENSE_KEY			= 1002,
		INTERNAL_ERROR_APP_EXCEPTION			= 1003,
		INTERNAL_ERROR_HTTP_CONNECTION			= 1004,
		INTERNAL_ERROR_IO_EXCEPTION			= 1005,
		INVALID_EMAIL_OR_LICENSE_KEY			= 1006,
		USER_PRESSED_CLOSE_BUTTON			= 1007
	}

	/// <summary>
	/// A separate code set that runs consecutively from Success at 100 to Unknown at 142. Its range
	/// shares no value with LicenseResult.
	/// </summary>
	public enum LicenseErrorCode {
		Success									    =	100,
		NoInternetConnection						=	101,
		RemoteNameCouldNotBeResolved				=	102,
		ExceededMaxActivations						=	103,
		InvalidLicenseKey							=	104,
		InvalidRequest								=	105,
		InternalError								=	106,
		CanceledByUser								=	107,
		TestOnlyLicenseKey							=	108,
		PoorlyFormattedLicenseKey					=	109,
		InvalidProductId							=	110,
		LicenseKeyTooShort							=	111,
		InvalidLicenseServer						=	112,
		InvalidApplication							=	113,
		DownloadFailedRegistrationFile				=	114,
		UploadFailedRegistrationFile				=	115,
		InternalException							=	116,
		InvalidActivationEmail						=	117,
		FailedToDownloadLicenseKeyFile				=	118,
		FailedToUploadRebuiltList					=	119,
		FailedToDownloadActivationFile				=	120,
		FailedToUploadActivationFile				=	121,
		ExceptionValidateLicenseKeyV2				=	122,
		ExceptionValidateLicenseKeyV3				=	123,
		/// <summary>
		/// The number inside these names is not the member's value: ErrorCode101 is 124, and
		/// ErrorCode120 is 136.
		/// </summary>
		ErrorCode101								=	124,
		ErrorCode102								=	125,
		ErrorCode103								=	126,
		ErrorCode104								=	127,
		InvalidMachineId							=	128,
		ErrorCode109								=	129,
		ErrorCode114								=	130,
		ErrorCode115								=	131,
		ErrorCode116								=	132,
		ErrorCode117								=	133,
		ErrorCode118								=	134,
		ErrorCode119								=	135,
		ErrorCode120								=	136,
		RequestTimeTooSkewed						=	137,
		
		ERROR_AMAZON_S3_NOT_AVAILABLE				=	138,
		ERROR_403_ACCESS_FORBIDDEN					=	139,
		ERROR_405_METHOD_NOT_ALLOWED				=	140,
		ERROR_DELETE_LICENSEKEYFILE_FAILED			=	141,

		Unknown										=	142
	}

	/// <summary>
	/// Names each stored license-key file, numbered from 101 to 118 with Unknown last.
	/// </summary>
	public enum WhichS3File {
		LicenseKeyBaseCodes							= 101,
		ClearWavesLicenseKeys						= 102,
		TouchstoneProLicenseKeys					= 103,
		IntermodAssistLicenseKeys					= 104,
		WifiSurveyorLicenseKeys						= 105,
		TouchstoneMobileLicenseKeys					= 106,
		BlueSleuthLicenseKeys						= 107,
		TouchstoneMacLicenseKeys					= 108,
		ClearwavesMacLicenseKeys					= 109,
		TouchstoneLicenseKeys						= 110,
		MT4TrackerLicenseKeys						= 111,
		PortfolioMakerLicenseKeys					= 112,
		PortfolioLauncherLicenseKeys				= 113,
		MT4SidekickLicenseKeys						= 114,
		DeactivatedLicenseKeys						= 115,
		RationalWavesLicenseKeys					= 116,
		RationalWavesSeeedLicenseKeys				= 117,
		Unknown										= 118
	}

	/// <summary>
	/// Names the license-key scheme, with values from 101 to 103 and Unknown last.
	/// </summary>
	public enum WhichLicenseKeyScheme {
		EmailPlusKeyPlusCount						= 101,
		KeyPlusCount								= 102,
		Unknown										= 103
	}
}
