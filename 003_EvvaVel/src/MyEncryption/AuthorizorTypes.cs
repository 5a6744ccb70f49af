namespace MyEncryption {
	/// <summary>
	/// The outcome of a registration check, kept in Authorizor.Value.
	/// </summary>
	public enum AuthorizationResult {
		None,
		Success,
		Failed,
		Demo,
		RunDemoMode,
		ExitApplication
	}

	/// <summary>
	/// The product a registration code was issued for. Each value is the position of the
	/// product's name in Authorizor's list of product names (Authorizor.GetProductIdFromName
	/// casts that index), so the order here follows that list: 0 is "RFEXPLORER", which has no
	/// product id of its own, and 20 is "WIFIBUILDER", issued as WifiSurveyor. This is not
	/// CalvaTro.WhichAppIsRunning: Authorizor.GetProductIdFromWhichAppIsRunning maps one to the
	/// other.
	/// </summary>
	public enum AuthorizorProductID {
		None				= 0,
		AirSleuthPro		= 1,
		AirSleuthLite		= 2,
		WifiSleuth			= 3,
		AirHorn				= 4,
		WifiEagle			= 5,
		WifiCopper			= 6,
		AirHornDbx			= 7,
		IMMITest			= 8,
		AirQT				= 9,
		WifiGauge			= 10,
		GenericApp			= 11,
		PacCapTransmitter	= 12,
		WifiProfiler		= 13,
		WifiScope			= 14,
		VeraLink			= 15,
		PAWS4400			= 16,
		Touchstone			= 17,
		TouchstonePro		= 18,
		ClearWaves			= 19,
		WifiSurveyor		= 20
	}
}
