namespace MyEncryption {
	// The registration prompts of the products RegistrationCode.CheckForRegistrationCode
	// handles. Each is frmMain_Touchstone's prompt for the MAC address of the device found; the
	// registration code is then checked against that address and the list of addresses the
	// caller adds to ListOfSerialNumbers.

	public class frmMain_AirHORN : frmMain_Touchstone {
		public frmMain_AirHORN(string strMacAddr) {
			SerialNumber = strMacAddr;
		}
	}

	public class frmMain_AirHornDbx : frmMain_Touchstone {
		public frmMain_AirHornDbx(string strMacAddr) {
			SerialNumber = strMacAddr;
		}
	}

	public class frmMain_WifiCopper : frmMain_Touchstone {
		public frmMain_WifiCopper(string strMacAddr) {
			SerialNumber = strMacAddr;
		}
	}

	public class frmMain_WifiEagle : frmMain_Touchstone {
		public frmMain_WifiEagle(string strMacAddr) {
			SerialNumber = strMacAddr;
		}
	}

	public class frmMain_IMMITest : frmMain_Touchstone {
		public frmMain_IMMITest(string strMacAddr) {
			SerialNumber = strMacAddr;
		}
	}

	public class frmMain_Sleuth : frmMain_Touchstone {
		public frmMain_Sleuth(string strMacAddr) {
			SerialNumber = strMacAddr;
		}
	}
}
