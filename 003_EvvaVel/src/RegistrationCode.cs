/*
 * Decides at startup whether the running application may use a licensed wireless device, may fall
 * back to demo mode, or must stop. PerformSecurityCheck chooses its behaviour from
 * DataGlobals.ThisApp: it initialises the matching engine either in-process or over named pipes,
 * looks up a candidate MAC address, and then offers demo mode, calls CheckForRegistrationCode, or
 * accepts the device directly. CheckForRegistrationCode gathers adapter MAC addresses and tries
 * the code stored in RegistrationCode.txt beside the executable against each of them. If that
 * fails it opens a per-application registration dialog, and it writes any accepted code back to
 * that file. Results pass through the static MyEncryption.Authorizor state and through this
 * class's static fields, which the public static properties expose;
 * ComputeCustomerRegistrationCode stands apart and derives a hyphenated code from a product ID and
 * a serial number.
 */
namespace EvvaVel
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Collections;

	using System.Security.Principal;
	using ComponentFactory.Krypton.Toolkit;

	using CalvaTro;
	using MyEncryption;
	using OtherForms;

	public class RegistrationCode : System.ComponentModel.Component
	{
		//-----------------------------------------------------------------------
		public static bool FoundMacAddr
		{
			// All six properties read and write static fields, so every RegistrationCode instance
			// and every caller share one copy of this state. PerformSecurityCheck fills most of it
			// during startup, so values read before that call are the field initialisers or
			// whatever a caller set.
			get { return s_bFoundMacAddr; }
			set { s_bFoundMacAddr = value; }
		}
		public static string MacAddr__PossibleDevice
		{
			get { return s_strMacAddr__PossibleDevice; }
			set { s_strMacAddr__PossibleDevice = value; }
		}
		public static string ActiveServiceName
		{
			get { return s_strActiveServiceName; }
			set { s_strActiveServiceName = value; }
		}
		public static string ActiveDeviceName
		{
			get { return s_strActiveDeviceName; }
			set { s_strActiveDeviceName = value; }
		}
		public static string ActiveMACAddress
		{
			get { return s_strActiveMACAddress; }
			set { s_strActiveMACAddress = value; }
		}
		public static MyEncryption.AuthorizationResult Authorizor_Value_MainApplication
		{
			// Holds the copy of Authorizor.Value that PerformSecurityCheck takes once the
			// device-found path has finished. The no-device demo path sets Authorizor.Value but
			// does not update this copy, so it can stay at None.
			get { return m_Authorizor_Value_MainApplication; }
			set { m_Authorizor_Value_MainApplication = value; }
		}
		//-----------------------------------------------------------------------
		public RegistrationCode()
		{
			this.InitializeComponent();
		}
		//-----------------------------------------------------------------------
		public RegistrationCode(System.ComponentModel.IContainer container)
		{
			// Registering with the container means the container's own disposal also disposes this
			// component, which in turn disposes the internal components container.
			container.Add(this);
			this.InitializeComponent();
		}
		//-----------------------------------------------------------------------
		static public string ComputeCustomerRegistrationCode(string strProductID, string strSerialNumber)
		{
			// The instance is fetched but not used afterwards; everything below works through
			// static Authorizor members.
			MyEncryption.Authorizor MyAuthorizor = MyEncryption.Authorizor.Instance;
			// ProductName is static and shared, so this assignment also changes what any later
			// reader of Authorizor.ProductName sees.
			MyEncryption.Authorizor.ProductName = MyEncryption.Authorizor.GetProductNameFromID(strProductID);
			// A product name shorter than three characters is treated as an unknown product ID,
			// and the fixed all-X placeholder is returned without any encryption taking place.
			if( MyEncryption.Authorizor.ProductName.Length < 3 )
			{
				return("XXXX-XXXX-XXXX-XXXX-XXXX");
			}

			// A fresh cipher object is built on every call from the shared pass phrase and salt,
			// so the same serial number and product ID always yield the same code.
			MyEncryption.CRijndael cryptoNew = new MyEncryption.CRijndael( MyEncryption.Encryptor.PassPhrase, MyEncryption.Encryptor.SaltValue );

			//-----------------------------
			strSerialNumber = cryptoNew.RemoveExtraneousCharacters(strSerialNumber);

			//-----------------------------
			string strEncryptedTextExt1 = cryptoNew.EncryptString(strSerialNumber);

			//-----------------------------
			string strEncryptedTextExt1Hex = cryptoNew.AsciiToHexadecimal(strEncryptedTextExt1);
			// The hex text is cleaned a second time because the grouping below counts characters
			// and expects only hex digits in the string.
			strEncryptedTextExt1Hex = cryptoNew.RemoveExtraneousCharacters(strEncryptedTextExt1Hex);

			//-----------------------------
			string strEncryptedTextExt1HexWithHyphens = strEncryptedTextExt1Hex;
			// Worked example: 48 hex digits give 48 / 4 = 12 groups, and the loop runs for i =
			// 1..11, inserting 11 hyphens at positions 4, 9, 14, … This produces 59 characters in
			// the form XXXX-XXXX-…-XXXX. A length that is not a multiple of 4 loses the remainder
			// in the division, so the extra digits end up in the last group.
			int nStringLength = strEncryptedTextExt1Hex.Length / 4;
			int nNextHyphenLoc = 4;
			for( int i = 1; i < nStringLength; ++ i )
			{
				strEncryptedTextExt1HexWithHyphens = strEncryptedTextExt1HexWithHyphens.Insert( nNextHyphenLoc, "-" );
				// Each insert shifts later characters right by one, so the next gap lies 4 digits
				// plus the new hyphen, 5 positions, further on.
				nNextHyphenLoc += 5; // 4 characters plus the hyphen for next loop iteration
			}

			// This is an ordinal string comparison, so only these exact spellings take the first
			// branch; a value such as "01" or " 1" goes to default.
			switch(strProductID)
			{
				case "1":
				case "2":
				case "3":
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
				case "10":
				case "11":
				case "12":
				case "13":
				case "14":
				case "15":
					// Takes the last 24 characters. Because the hyphenated string has length 5n −
					// 1, the cut starts on a group boundary and yields exactly five groups,
					// XXXX-XXXX-XXXX-XXXX-XXXX.
					strEncryptedTextExt1HexWithHyphens = strEncryptedTextExt1HexWithHyphens.Substring(strEncryptedTextExt1HexWithHyphens.Length - 24, 24);
					break;
				default:
					// Keeps the first 24 characters, that is the first five groups. Both branches
					// need at least 24 characters (20 hex digits); a shorter string makes
					// Substring or Remove throw ArgumentOutOfRangeException.
					strEncryptedTextExt1HexWithHyphens = strEncryptedTextExt1HexWithHyphens.Remove(24, strEncryptedTextExt1HexWithHyphens.Length - 24);
					break;
			}
			return strEncryptedTextExt1HexWithHyphens;
		}
		/// <summary>
		/// Returns true when startup may continue, either licensed or in demo mode, and false when
		/// it must stop. In in-process mode (UsingNamedPipesIPC false), the exits that follow a
		/// user-visible decision report 0 through Callback_InitializationStatus, and success
		/// reports 1. In named-pipes mode the callback is not invoked at all.
		/// </summary>
		public bool PerformSecurityCheck(CalvaTro.deltype01 Callback_InitializationStatus, ComponentFactory.Krypton.Toolkit.KryptonForm frmSplash)
		{
			bool bAvailableForDemoMode = false;

			// This first switch only rejects values of ThisApp that none of the switches below
			// handle. Unknown triggers an assertion but still continues, whereas an unlisted value
			// returns false at once.
			switch(DataGlobals.ThisApp)
			{
				case WhichAppIsRunning.VeraLink:
				case WhichAppIsRunning.PacCapTransmitter:
					break;
				case WhichAppIsRunning.AirHORN:
				case WhichAppIsRunning.AirHornDbx:
					break;
				case WhichAppIsRunning.WifiEagle:
				case WhichAppIsRunning.WifiCopper:
				case WhichAppIsRunning.IMMITest:
				case WhichAppIsRunning.PacCapReceiverMain:
					break;
				case WhichAppIsRunning.AirSleuthPro:
				case WhichAppIsRunning.WifiSleuth:
				case WhichAppIsRunning.AirSleuthLite:
					break;
				case WhichAppIsRunning.AutomatedTestingMain:
				case WhichAppIsRunning.PostProcessingMain:
				case WhichAppIsRunning.TrainingMain:
				case WhichAppIsRunning.IqPostProcessingMain:
				case WhichAppIsRunning.RiverCameraMain:
					break;
				case WhichAppIsRunning.Unknown:
					System.Diagnostics.Trace.Assert(false);
					break;
				default:
					System.Diagnostics.Trace.Assert(false);
					return false;
			}

			// Decides whether demo mode is offered when no device is found. Only the seven entries
			// in the first group are denied it.
			switch(DataGlobals.ThisApp)
			{
				case WhichAppIsRunning.AirHORN:
				case WhichAppIsRunning.AirHornDbx:
				case WhichAppIsRunning.WifiCopper:
				case WhichAppIsRunning.VeraLink:
				case WhichAppIsRunning.IMMITest:
				case WhichAppIsRunning.PacCapReceiverMain:
				case WhichAppIsRunning.PacCapTransmitter:
					bAvailableForDemoMode = false;
					break;
				case WhichAppIsRunning.WifiEagle:
					bAvailableForDemoMode = true;
					break;
				case WhichAppIsRunning.AirSleuthPro:
					bAvailableForDemoMode = true;
					break;
				case WhichAppIsRunning.WifiSleuth:
					bAvailableForDemoMode = true;
					break;
				case WhichAppIsRunning.AirSleuthLite:
					bAvailableForDemoMode = true;
					break;
				case WhichAppIsRunning.Unknown:
					bAvailableForDemoMode = true;
					break;
				case WhichAppIsRunning.AutomatedTestingMain:
				case WhichAppIsRunning.PostProcessingMain:
					bAvailableForDemoMode = true;
					break;
				case WhichAppIsRunning.TrainingMain:
				case WhichAppIsRunning.IqPostProcessingMain:
					bAvailableForDemoMode = true;
					break;
				case WhichAppIsRunning.RiverCameraMain:
					bAvailableForDemoMode = true;
					break;
				default:
					System.Diagnostics.Trace.Assert(false);
					bAvailableForDemoMode = false;
					return false;
			}

			//-----------------------------------------------------------------------
			bool bRunningAsAdministrator = (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
			if(!bRunningAsAdministrator)
			{
				bool bFormIsVisible = false;
				// The splash form is hidden only for the duration of the modal warning and shown
				// again only if it was visible before, so a splash that was already hidden stays
				// hidden.
				if(DataGlobals.CurrentSplashForm != null)
				{
					bFormIsVisible = DataGlobals.CurrentSplashForm.Visible;
				}
				if(bFormIsVisible)
				{
					DataGlobals.CurrentSplashForm.Visible = false;
				}

				KryptonMessageBox.Show("The application is not currently running with Administrative rights.", "ATTENTION", MessageBoxButtons.OK, MessageBoxIcon.Warning);

				if(bFormIsVisible)
				{
					DataGlobals.CurrentSplashForm.Visible = true;
					DataGlobals.CurrentSplashForm.Refresh();
				}
			}
			//-----------------------------------------------------------------------

			switch(DataGlobals.ThisApp)
			{
				case WhichAppIsRunning.WifiEagle:
				case WhichAppIsRunning.IMMITest:
				case WhichAppIsRunning.PacCapTransmitter:
				{
					if(DataGlobals.UsingNamedPipesIPC == false)
					{
						IfxEagleEngine.ThisInstance.ExecInitializer();
					}
					else // using named pipes
					{
						IpcEagle.Initializer();
					}
					break;
				}
				case WhichAppIsRunning.AirSleuthLite:
				case WhichAppIsRunning.AirSleuthPro:
				{
					if(DataGlobals.UsingNamedPipesIPC == false)
					{
						IfxSleuthEngine.ThisInstance.ExecInitializer();
					}
					else // using named pipes
					{
						IpcSleuth.Initializer();
					}
					break;
				}
				case WhichAppIsRunning.Unknown:
				{
					// Unknown always uses the in-process initializer, whatever the IPC setting.
					IfxSleuthEngine.ThisInstance.ExecInitializer();
					break;
				}
				case WhichAppIsRunning.WifiSleuth:
				case WhichAppIsRunning.AirHORN:
				case WhichAppIsRunning.WifiCopper:
				case WhichAppIsRunning.AirHornDbx:
				case WhichAppIsRunning.VeraLink:
				case WhichAppIsRunning.PacCapReceiverMain:
				{
					break;
				}
				case WhichAppIsRunning.AutomatedTestingMain:
				case WhichAppIsRunning.PostProcessingMain:
				case WhichAppIsRunning.TrainingMain:
				case WhichAppIsRunning.IqPostProcessingMain:
				case WhichAppIsRunning.RiverCameraMain:
				{
					// The analysis-style entries are not expected to reach this point, so they
					// assert; in release builds the assertion fails silently and execution
					// continues.
					System.Diagnostics.Trace.Assert(false);
					break;
				}
				default:
				{
					System.Diagnostics.Trace.Assert(false);
					return false;
				}
			}

			// Entries not listed here, namely Unknown and the analysis-style entries, skip the
			// enumeration dump because the switch has no default.
			switch(DataGlobals.ThisApp)
			{
				case WhichAppIsRunning.AirSleuthPro:
				case WhichAppIsRunning.AirSleuthLite:
				case WhichAppIsRunning.WifiSleuth:
				case WhichAppIsRunning.AirHORN:
				case WhichAppIsRunning.WifiEagle:
				case WhichAppIsRunning.WifiCopper:
				case WhichAppIsRunning.AirHornDbx:
				case WhichAppIsRunning.IMMITest:
				case WhichAppIsRunning.PacCapTransmitter:
				case WhichAppIsRunning.VeraLink:
				case WhichAppIsRunning.PacCapReceiverMain:
				{
					IfxW32N55.ThisInstance.EnumInfo_Dump();
					break;
				}
			}

			//-----------------------------------------------------------------------
			// Call the appropriate Enumerator DLL function to determine any appropriate device
			// that is currently installed on the system.

			switch(DataGlobals.ThisApp)
			{
				case WhichAppIsRunning.WifiEagle:
				case WhichAppIsRunning.WifiCopper:
				case WhichAppIsRunning.AirHORN:
				case WhichAppIsRunning.AirHornDbx:
				case WhichAppIsRunning.PacCapTransmitter:
				case WhichAppIsRunning.VeraLink:
				case WhichAppIsRunning.PacCapReceiverMain:
				{
					// The enumerator writes the candidate MAC address into the static field
					// through ref, and its bool result becomes s_bFoundMacAddr.
					s_bFoundMacAddr = IfxW32N55.ThisInstance.EnumInfo_GetMacAddrZydasDevice(ref s_strMacAddr__PossibleDevice);
					break;
				}
				case WhichAppIsRunning.IMMITest:
				{
					s_bFoundMacAddr = IfxW32N55.ThisInstance.EnumInfo_GetMacAddr80211Device(ref s_strMacAddr__PossibleDevice);
					break;
				}
				// Entries that have no case here run no lookup, so s_bFoundMacAddr keeps its
				// earlier value: false on first use, unless FoundMacAddr was set.
				case WhichAppIsRunning.AirSleuthLite:
				case WhichAppIsRunning.WifiSleuth:
				case WhichAppIsRunning.AirSleuthPro:
				{
					s_bFoundMacAddr = IfxW32N55.ThisInstance.EnumInfo_GetMacAddrHomeRFDevice(ref s_strMacAddr__PossibleDevice);
					break;
				}
			};

			if(s_bFoundMacAddr == false) // no device found
			{
				// No device was found. Products allowed to run in demo mode are offered it; the
				// others either show a no-device form and stop, or fall through and continue.
				if(bAvailableForDemoMode == true)
				{
					Form frmDemo = new frmDemoMode();
					// The splash passed in by the caller takes precedence;
					// DataGlobals.CurrentSplashForm is used only when no splash was passed.
					if(frmSplash != null)
					{
						frmSplash.Visible = false;
					}
					else if(DataGlobals.CurrentSplashForm != null)
					{
						DataGlobals.CurrentSplashForm.Visible = false;
					}
					frmDemo.ShowDialog();
					if(frmSplash != null)
					{
						frmSplash.Visible = true;
						frmSplash.Refresh();
					}
					else if(DataGlobals.CurrentSplashForm != null)
					{
						DataGlobals.CurrentSplashForm.Visible = true;
						DataGlobals.CurrentSplashForm.Refresh();
					}

					// Only Yes enters demo mode. Any other result, including closing the dialog,
					// stops startup.
					if(frmDemo.DialogResult == DialogResult.Yes)
					{
						// Demo mode is recorded in two places. UserWishesToUseDemoMode later skips
						// the product-to-application mapping, and the engine receives
						// EnableDemoMode(1).
						MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.RunDemoMode;
						CalvaTro.ScannerControl.UserWishesToUseDemoMode = true;
						switch(DataGlobals.ThisApp)
						{
							case WhichAppIsRunning.WifiEagle:
							{
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									IfxEagleEngine.EnableDemoMode(1);
								}
								else // using named pipes
								{
									IpcEagle.EnableDemoMode(1);
								}
								break;
							}
							case WhichAppIsRunning.AirSleuthLite:
							case WhichAppIsRunning.WifiSleuth:
							case WhichAppIsRunning.AirSleuthPro:
							{
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									IfxSleuthEngine.EnableDemoMode(1);
								}
								else // using named pipes
								{
									IpcSleuth.EnableDemoMode(1);
								}
								break;
							}
							case WhichAppIsRunning.Unknown:
							case WhichAppIsRunning.AutomatedTestingMain:
							case WhichAppIsRunning.PostProcessingMain:
							{
								break; // PostProcessing doesn't have any DLL specific code to enable demo mode
							}
							case WhichAppIsRunning.TrainingMain:
							case WhichAppIsRunning.IqPostProcessingMain:
							case WhichAppIsRunning.RiverCameraMain:
							{
								break;
							}
							default:
							{
								System.Diagnostics.Trace.Assert(false);
								return false;
							}
						}; // switch(DataGlobals.ThisApp)
					}
					else
					{
						if(DataGlobals.UsingNamedPipesIPC == false)
						{
							Callback_InitializationStatus(0);
						}
						return false;
					}
				}
				else
				{
					switch(DataGlobals.ThisApp)
					{
						// These entries, which include the non-demo IMMITest and
						// PacCapTransmitter, continue with no device. They then reach the product
						// mapping below with whatever TheProductIdThatWorked already holds.
						case WhichAppIsRunning.Unknown:
						case WhichAppIsRunning.AirSleuthPro:
						case WhichAppIsRunning.AirSleuthLite:
						case WhichAppIsRunning.WifiSleuth:
						case WhichAppIsRunning.WifiEagle:
						case WhichAppIsRunning.IMMITest:
						case WhichAppIsRunning.PacCapTransmitter:
						case WhichAppIsRunning.AutomatedTestingMain:
						case WhichAppIsRunning.PostProcessingMain:
						case WhichAppIsRunning.TrainingMain:
						case WhichAppIsRunning.IqPostProcessingMain:
						case WhichAppIsRunning.RiverCameraMain:
						{
							break;
						}
						case WhichAppIsRunning.WifiCopper:
						case WhichAppIsRunning.AirHORN:
						case WhichAppIsRunning.AirHornDbx:
						{
							OtherForms.frmNoWirelessDevice frmNoWirelessDevice = new OtherForms.frmNoWirelessDevice();
							frmNoWirelessDevice.ShowDialog();
							if(DataGlobals.UsingNamedPipesIPC == false)
							{
								Callback_InitializationStatus(0);
							}
							return false;
						}
						case WhichAppIsRunning.VeraLink:
						case WhichAppIsRunning.PacCapReceiverMain:
						{
							OtherForms.frmNoWirelessDevice3 frmNoWirelessDevice3 = new OtherForms.frmNoWirelessDevice3();
							frmNoWirelessDevice3.ShowDialog();

							if(DataGlobals.UsingNamedPipesIPC == false)
							{
								Callback_InitializationStatus(0);
							}
							return false;
						}
						default:
						{
							System.Diagnostics.Trace.Assert(false);
							return false;
						}
					}
				}
			}
			else
			{
				//-----------------------------------------------------------------------
				// If here, a Wifi device was found
				//-----------------------------------------------------------------------

				bool bCheckedPhysicalMacAddressLocation = false;
				// A device was found. Registered products must prove a registration code, while
				// the entries from IMMITest onwards are accepted on the found MAC address alone.
				switch(DataGlobals.ThisApp)
				{
					case WhichAppIsRunning.Unknown:
					case WhichAppIsRunning.AirSleuthLite:
					case WhichAppIsRunning.WifiSleuth:
					case WhichAppIsRunning.AirSleuthPro:
					case WhichAppIsRunning.WifiEagle:
					case WhichAppIsRunning.WifiCopper:
					case WhichAppIsRunning.AirHORN:
					case WhichAppIsRunning.AirHornDbx:
					case WhichAppIsRunning.AutomatedTestingMain:
					case WhichAppIsRunning.PostProcessingMain:
					case WhichAppIsRunning.TrainingMain:
					case WhichAppIsRunning.IqPostProcessingMain:
					case WhichAppIsRunning.RiverCameraMain:
					{
						// Authorizor.Value is set to Failed in advance, so the state is Failed
						// unless CheckForRegistrationCode sets another value. Its bool result is
						// discarded; Authorizor.Value is what the code below reads.
						Authorizor.Value = AuthorizationResult.Failed;
						CheckForRegistrationCode(s_strMacAddr__PossibleDevice, Callback_InitializationStatus);
						break;
					}
					case WhichAppIsRunning.IMMITest:
					{
						Authorizor.Value = AuthorizationResult.Success;
						Authorizor.TheMacAddressThatWorked = s_strMacAddr__PossibleDevice;
						Authorizor.TheProductIdThatWorked = AuthorizorProductID.IMMITest;
						break;
					}
					case WhichAppIsRunning.PacCapTransmitter:
					{
						Authorizor.Value = AuthorizationResult.Success;
						Authorizor.TheMacAddressThatWorked = s_strMacAddr__PossibleDevice;
						Authorizor.TheProductIdThatWorked = AuthorizorProductID.PacCapTransmitter;
						break;
					}
					case WhichAppIsRunning.VeraLink:
					case WhichAppIsRunning.PacCapReceiverMain:
					{
						Authorizor.Value = AuthorizationResult.Success;
						Authorizor.TheMacAddressThatWorked = s_strMacAddr__PossibleDevice;
						// PacCapReceiverMain is recorded under the VeraLink product ID, so the
						// mapping further down turns it into WhichAppIsRunning.VeraLink.
						Authorizor.TheProductIdThatWorked = AuthorizorProductID.VeraLink;
						break;
					}
					default:
					{
						System.Diagnostics.Trace.Assert(false);
						return false;
					}
				}; // switch(DataGlobals.ThisApp)

				// The result is taken once here, and the switch acts on this copy.
				Authorizor_Value_MainApplication = Authorizor.Value;
				switch(Authorizor_Value_MainApplication)
				{
					case MyEncryption.AuthorizationResult.Success:
					{
						switch(DataGlobals.ThisApp)
						{
							case WhichAppIsRunning.WifiEagle:
							case WhichAppIsRunning.WifiCopper:
							case WhichAppIsRunning.AirHORN:
							case WhichAppIsRunning.AirHornDbx:
							case WhichAppIsRunning.IMMITest:
							case WhichAppIsRunning.PacCapTransmitter:
							case WhichAppIsRunning.VeraLink:
							case WhichAppIsRunning.PacCapReceiverMain:
							{
								// The MAC address that passed authorisation is checked again
								// through the engine. In named-pipes mode the engine returns an
								// int, where 0 means not verified and any other value means
								// verified.
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									bCheckedPhysicalMacAddressLocation = IfxEagleEngine.ThisInstance.VerifyPhysicalMacAddress(MyEncryption.Authorizor.TheMacAddressThatWorked.ToString());
								}
								else // using named pipes
								{
									int iResult = IpcEagle.VerifyPhysicalMacAddress(MyEncryption.Authorizor.TheMacAddressThatWorked.ToString());
									if(iResult == 0)
									{
										bCheckedPhysicalMacAddressLocation = false;
									}
									else
									{
										bCheckedPhysicalMacAddressLocation = true;
									}
								}
								break;
							}
							case WhichAppIsRunning.AirSleuthLite:
							case WhichAppIsRunning.WifiSleuth:
							case WhichAppIsRunning.AirSleuthPro:
							{
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									bCheckedPhysicalMacAddressLocation = IfxSleuthEngine.ThisInstance.VerifyPhysicalMacAddress(MyEncryption.Authorizor.TheMacAddressThatWorked.ToString());
								}
								else // using named pipes
								{
									int iResult = IpcSleuth.VerifyPhysicalMacAddress(MyEncryption.Authorizor.TheMacAddressThatWorked.ToString());
									if(iResult == 0)
									{
										bCheckedPhysicalMacAddressLocation = false;
									}
									else
									{
										bCheckedPhysicalMacAddressLocation = true;
									}
								}
								break;
							}
							case WhichAppIsRunning.Unknown:
							case WhichAppIsRunning.AutomatedTestingMain:
							case WhichAppIsRunning.PostProcessingMain:
							case WhichAppIsRunning.TrainingMain:
							case WhichAppIsRunning.IqPostProcessingMain:
							// These entries leave the verified flag false, so they too reach the
							// verify dialog below and return false.
							case WhichAppIsRunning.RiverCameraMain:
							{
								// PostProcessing is not a specific driven DLL
								break;
							}
							default:
							{
								System.Diagnostics.Trace.Assert(false);
								return false;
							}
						} // switch(DataGlobals.ThisApp)
						if(bCheckedPhysicalMacAddressLocation == false)
						{
							frmVerifyMacAddress frm = new frmVerifyMacAddress(Authorizor.TheMacAddressThatWorked.ToString());
							frm.ShowDialog();
							if(DataGlobals.UsingNamedPipesIPC == false)
							{
								Callback_InitializationStatus(0);
							}
							return false;
						}

						//-------------------------------------------------------------------

						string strComponentID_ServiceName = "";
						// The service name is resolved from the accepted MAC address; without a
						// service name the application cannot bind to the adapter, so startup
						// stops.
						if(IfxW32N55.GetServiceNameFromMacAddress(Authorizor.TheMacAddressThatWorked, ref strComponentID_ServiceName) == false)
						{
							KryptonMessageBox.Show("Could not retrieve a valid ServiceName for this MAC address: "+MyEncryption.Authorizor.TheMacAddressThatWorked.ToString()+"\nThe application will now exit...", "Invalid ServiceName", MessageBoxButtons.OK, MessageBoxIcon.Error);
							if(DataGlobals.UsingNamedPipesIPC == false)
							{
								Callback_InitializationStatus(0);
							}
							return false;
						}
						// The active service name and MAC address are stored only after both
						// checks have passed, so on any earlier failure they keep their previous
						// values.
						s_strActiveServiceName = strComponentID_ServiceName;
						s_strActiveMACAddress = Authorizor.TheMacAddressThatWorked;

						string strActiveDeviceName = "";
						switch(DataGlobals.ThisApp)
						{
							case WhichAppIsRunning.WifiEagle:
							case WhichAppIsRunning.WifiCopper:
							case WhichAppIsRunning.AirHORN:
							case WhichAppIsRunning.AirHornDbx:
							case WhichAppIsRunning.PacCapTransmitter:
							case WhichAppIsRunning.VeraLink:
							case WhichAppIsRunning.IMMITest:
							case WhichAppIsRunning.PacCapReceiverMain:
							{
								// The device name is looked up and stored only for this group; the
								// Sleuth group leaves s_strActiveDeviceName unchanged.
								IfxW32N55.ThisInstance.EnumInfo_GetDeviceNameAirHORNDevice(s_strActiveMACAddress, ref strActiveDeviceName);
								s_strActiveDeviceName = strActiveDeviceName;
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									IfxEagleEngine.SetActiveServiceName(strComponentID_ServiceName);
								}
								else // using named pipes
								{
									IpcEagle.SetActiveServiceName(strComponentID_ServiceName);
								}

								ToggleWZCService.ActiveDeviceName = s_strActiveDeviceName;
								CalvaTro.DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "PerformSecurityCheck: ActiveDeviceName = "+ToggleWZCService.ActiveDeviceName.ToString());

								// The connection name is derived from the MAC address first. If
								// that yields an empty string, it is derived from the service name
								// instead.
								ToggleWZCService.ActiveConnectionName = ToggleWZCService.ConvertMacAddressToConnectionName(s_strActiveMACAddress);
								if(ToggleWZCService.ActiveConnectionName.Length < 1)
								{
									ToggleWZCService.ActiveConnectionName = ToggleWZCService.ConvertServiceNameToConnectionName(s_strActiveServiceName);
								}
								CalvaTro.DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "PerformSecurityCheck: ActiveConnectionName = "+ToggleWZCService.ActiveConnectionName.ToString());

								ToggleWZCService.ActiveMacAddress = s_strActiveMACAddress;
								CalvaTro.DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "PerformSecurityCheck: ActiveMacAddress = "+ToggleWZCService.ActiveMacAddress.ToString());

								ToggleWZCService.ActiveServiceName = s_strActiveServiceName;
								CalvaTro.DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "PerformSecurityCheck: ActiveServiceName = "+ToggleWZCService.ActiveServiceName.ToString());
								break;
							}
							case WhichAppIsRunning.AirSleuthLite:
							case WhichAppIsRunning.WifiSleuth:
							case WhichAppIsRunning.AirSleuthPro:
							{
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									IfxSleuthEngine.SetActiveServiceName(strComponentID_ServiceName);
								}
								else // using named pipes
								{
									IpcSleuth.SetActiveServiceName(strComponentID_ServiceName);
								}
								break;
							}
							case WhichAppIsRunning.Unknown:
							case WhichAppIsRunning.AutomatedTestingMain:
							case WhichAppIsRunning.PostProcessingMain:
							case WhichAppIsRunning.TrainingMain:
							case WhichAppIsRunning.IqPostProcessingMain:
							case WhichAppIsRunning.RiverCameraMain:
							{
								break;
							}
							default:
							{
								System.Diagnostics.Trace.Assert(false);
								return false;
							}
						}; // switch(DataGlobals.ThisApp)
						break;

						//-------------------------------------------------------------------
					}
					// A failed registration shows a message and stops startup; ExitApplication
					// below stops silently.
					case MyEncryption.AuthorizationResult.Failed:
					{
						KryptonMessageBox.Show("Invalid Registration Code -- the application will now exit...", "Invalid Registration Code", MessageBoxButtons.OK, MessageBoxIcon.Error);
						if(DataGlobals.UsingNamedPipesIPC == false)
						{
							Callback_InitializationStatus(0);
						}
						return false;
					}
					case MyEncryption.AuthorizationResult.ExitApplication:
					{
						if(DataGlobals.UsingNamedPipesIPC == false)
						{
							Callback_InitializationStatus(0);
						}
						return false;
					}
					case MyEncryption.AuthorizationResult.RunDemoMode:
					{
						// Same demo setup as on the no-device path, reached when authorisation
						// itself produced RunDemoMode.
						CalvaTro.ScannerControl.UserWishesToUseDemoMode = true;
						switch(DataGlobals.ThisApp)
						{
							case WhichAppIsRunning.WifiEagle:
							{
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									IfxEagleEngine.EnableDemoMode(1);
								}
								else // using named pipes
								{
									IpcEagle.EnableDemoMode(1);
								}
								break;
							}
							case WhichAppIsRunning.AirSleuthLite:
							case WhichAppIsRunning.WifiSleuth:
							case WhichAppIsRunning.AirSleuthPro:
							{
								if(DataGlobals.UsingNamedPipesIPC == false)
								{
									IfxSleuthEngine.EnableDemoMode(1);
								}
								else // using named pipes
								{
									IpcSleuth.EnableDemoMode(1);
								}
								break;
							}
							case WhichAppIsRunning.Unknown:
							case WhichAppIsRunning.AutomatedTestingMain:
							case WhichAppIsRunning.PostProcessingMain:
							case WhichAppIsRunning.TrainingMain:
							case WhichAppIsRunning.IqPostProcessingMain:
							case WhichAppIsRunning.RiverCameraMain:
							{
								break; // dll doesn't have any DLL specific code to enable demo mode
							}
							default:
							{
								System.Diagnostics.Trace.Assert(false);
								return false;
							}
						}; // switch(DataGlobals.ThisApp)
						break;
					}
					// None takes no action here, and startup continues to the product mapping
					// below.
					case MyEncryption.AuthorizationResult.None:
					{
						break;
					}
					default:
					{
						// An unexpected result shows a message but does not stop startup.
						KryptonMessageBox.Show("Internal Error");
						break;
					}
				} // switch(Authorizor_Value)
			}

			// In licensed mode the accepted product ID decides TheRunningApp. For example, a
			// VeraLink product ID maps to VeraLink, even when the application that is running is
			// PacCapReceiverMain.
			if(!CalvaTro.ScannerControl.UserWishesToUseDemoMode)
			{
				switch(Authorizor.TheProductIdThatWorked)
				{
					case AuthorizorProductID.AirHorn:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.AirHORN;
						break;
					}
					case AuthorizorProductID.AirHornDbx:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.AirHornDbx;
						break;
					}
					case AuthorizorProductID.WifiCopper:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.WifiCopper;
						break;
					}
					case AuthorizorProductID.WifiEagle:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.WifiEagle;
						break;
					}
					case AuthorizorProductID.VeraLink:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.VeraLink;
						break;
					}
					case AuthorizorProductID.IMMITest:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.IMMITest;
						break;
					}
					case AuthorizorProductID.PacCapTransmitter:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.PacCapTransmitter;
						break;
					}
					case AuthorizorProductID.AirSleuthPro:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.AirSleuthPro;
						break;
					}
					case AuthorizorProductID.AirSleuthLite:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.AirSleuthLite;
						break;
					}
					case AuthorizorProductID.WifiSleuth:
					{
						Authorizor.TheRunningApp = WhichAppIsRunning.WifiSleuth;
						break;
					}
					default:
					{
						// A product ID without a mapping, including the initial value when no
						// product was ever accepted, counts as an invalid registration and stops
						// startup.
						KryptonMessageBox.Show("Invalid Registration Code -- the application will now exit...", "Invalid Registration Code", MessageBoxButtons.OK, MessageBoxIcon.Error);
						if(DataGlobals.UsingNamedPipesIPC == false)
						{
							Callback_InitializationStatus(0);
						}
						return false;
					}
				} // switch(...)
			}

			if(DataGlobals.UsingNamedPipesIPC == false)
			{
				// Reached only by the paths that did not return false above; reports success to
				// the caller in in-process mode.
				Callback_InitializationStatus(1);
			}
			return true;
		}
		/// <summary>
		/// Set by the device lookup in PerformSecurityCheck and read straight afterwards to choose
		/// between the no-device path and the registration path.
		/// </summary>
		static private bool s_bFoundMacAddr = false;            // if "true", a MAC address belonging to a device, such as
		// a WiFi network adapter, has been successfully located.
		static private string s_strMacAddr__PossibleDevice = "";    // is a MAC address that is believed to be a device, such
		// as a WiFi network adapter, which is want we want to validate.

		static private string s_strActiveServiceName = "";  // the "ServiceName" that is actively being used by the application.
		/// <summary>
		/// Written only for the device-engine group in PerformSecurityCheck.
		/// </summary>
		static private string s_strActiveDeviceName = "";   // the device name that is actively being used by the application.
		static private string s_strActiveMACAddress = "";   // the MAC address that is actively being used by the application.

		/// <summary>
		/// Starts as None until PerformSecurityCheck reaches the device-found path.
		/// </summary>
		static private AuthorizationResult m_Authorizor_Value_MainApplication = AuthorizationResult.None;

		//-----------------------------------------------------------------------
		//-----------------------------------------------------------------------
		private static ArrayList s_astrListOfSerialNumbers = null;	//lint !e1401 Member initialized by function
		/// <summary>
		/// These two lists are created on the first call to CheckForRegistrationCode and are never
		/// replaced afterwards.
		/// </summary>
		private static ArrayList s_aaxxListOfMacAddresses = null;		//lint !e1401 Member initialized by function
		//-----------------------------------------------------------------------
		//-----------------------------------------------------------------------
		//-----------------------------------------------------------------------
		public bool CheckForRegistrationCode(string strMacAddr_PossibleDevice, CalvaTro.deltype01 Callback_InitializationStatus)
		{
			// Filled by the enumerators through ref; it is not read afterwards in this method.
			string strResultCode = "";

			if( s_astrListOfSerialNumbers == null )
			{
				// The list is created only once, so each later call appends adapter MAC addresses
				// to the same list rather than starting fresh.
				s_astrListOfSerialNumbers = new ArrayList();
				s_astrListOfSerialNumbers.Clear();
			}
			if( s_aaxxListOfMacAddresses == null )
			{
				s_aaxxListOfMacAddresses = new ArrayList();
				s_aaxxListOfMacAddresses.Clear();
			}

			// Failed is the default result. It stays Failed unless a stored code matches, the
			// no-device form chooses demo mode, or the dialog changes it.
			MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;

			ArrayList aAdapters = new ArrayList();
			aAdapters.Clear();

			// The second enumerator is tried only when the first returns less than 1. The list is
			// cleared first, so the second enumerator does not start with partial entries.
			if(IfxW32N55.EnumTest_NANMP50SYS(aAdapters, ref strResultCode) < 1)
			{
				aAdapters.Clear();
				if(IfxW32N55.EnumTest_NANSP50SYS(aAdapters, ref strResultCode) < 1)
				{
					OtherForms.frmNoWirelessDevice frmNoWirelessDevice = new OtherForms.frmNoWirelessDevice();
					// With no adapter at all, OK selects demo mode and any other result reports 0.
					// Unlike PerformSecurityCheck, this call to the callback does not depend on
					// the IPC setting. Both outcomes return true, so the return value alone does
					// not show whether startup should continue.
					if(frmNoWirelessDevice.ShowDialog() == DialogResult.OK)
					{
						MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.RunDemoMode;
					}
					else
					{
						Callback_InitializationStatus(0);
					}
					return true;
				}
			}
			else
			{
				if(DataGlobals.DebugLogFile)
				{
					// When the debug log is on, the second enumerator also runs into the same
					// list. Its adapters are then added to those from the first, and all of them
					// are tried below.
					IfxW32N55.EnumTest_NANSP50SYS(aAdapters, ref strResultCode);
				}
			}

			// Every element must be a MyAdapterInfo, otherwise the foreach cast throws
			// InvalidCastException. The adapter's current MAC address serves as the serial number
			// in everything that follows.
			foreach(MyAdapterInfo Info in aAdapters)
			{
				s_astrListOfSerialNumbers.Add(Info.CurrentMacAddress);
			}
			MyEncryption.Authorizor.ListOfSerialNumbers.AddRange( s_astrListOfSerialNumbers );

			//-----------------------------------
			string strRegistrationCode = "";
			string strEncryptedComputedCipher = "";
			string strFilePath = "";

			try
			{
				// Look for a RegistrationCode.txt file, and check for consistency
				strRegistrationCode = "";
				// The registration file lies beside the executable, so the same path is used again
				// when an accepted code is saved.
				strFilePath = Path.GetDirectoryName(Application.ExecutablePath);
				strFilePath += "\\RegistrationCode.txt";
				if(File.Exists(strFilePath) == true)
				{
					strRegistrationCode = File.ReadAllText( strFilePath );
					// Each MAC address is tried in turn; the first that authorises the stored code
					// for this application's product wins. For example, if a code is valid for the
					// second adapter but belongs to another product, the result is set to Failed
					// and the loop moves on.
					foreach(string strSerialNumber in s_astrListOfSerialNumbers)
					{
						MyEncryption.Authorizor.SerialNumber = strSerialNumber;
						strEncryptedComputedCipher = "";
						if(MyEncryption.Authorizor.AuthorizeSerialNumber_AES_CheckMultipleMacAddresses(strRegistrationCode, ref strEncryptedComputedCipher) == true)
						{
							// A code that is valid for a different product counts as a failure, so
							// a code registered for one product cannot unlock another.
							if(MyEncryption.Authorizor.TheProductIdThatWorked == MyEncryption.Authorizor.GetProductIdFromWhichAppIsRunning(DataGlobals.ThisApp))
							{
								switch(DataGlobals.ThisApp)
								{
									case WhichAppIsRunning.WifiEagle:
									case WhichAppIsRunning.AirHORN:
									case WhichAppIsRunning.AirHornDbx:
									case WhichAppIsRunning.WifiCopper:
									{
										if(DataGlobals.UsingNamedPipesIPC == false)
										{
											// The engine receives the computed cipher before
											// Authorizor.Value becomes Success and before it
											// receives the user's code.
											IfxEagleEngine.ThisInstance.CallSetComputedEncryptedCipher(strEncryptedComputedCipher);
											MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Success;
											IfxEagleEngine.ThisInstance.CallSetUserRegistrationCode(strRegistrationCode);
										}
										else // using named pipes
										{
											IpcEagle.SetComputedEncryptedCipher(strEncryptedComputedCipher);
											MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Success;
											IpcEagle.SetUserRegistrationCode(strRegistrationCode);
										}
										break;
									}
									case WhichAppIsRunning.AirSleuthPro:
									case WhichAppIsRunning.WifiSleuth:
									case WhichAppIsRunning.AirSleuthLite:
									{
										if(DataGlobals.UsingNamedPipesIPC == false)
										{
											IfxSleuthEngine.ThisInstance.CallSetComputedEncryptedCipher(strEncryptedComputedCipher);
											MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Success;
											IfxSleuthEngine.ThisInstance.CallSetUserRegistrationCode(strRegistrationCode);
										}
										else // using named pipes
										{
											IpcSleuth.SetComputedEncryptedCipher(strEncryptedComputedCipher);
											MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Success;
											IpcSleuth.SetUserRegistrationCode(strRegistrationCode);
										}
										break;
									}
									default:
									{
										System.Diagnostics.Trace.Assert(false);
										// Entries outside the two engine groups, for example
										// IMMITest, return false here even with a matching stored
										// code.
										return false;
									}
								};
								// A valid stored code returns early, so the registration dialog
								// below is not shown.
								return true;
							}
							else
							{
								MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
							}
						}
						else
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
					}
				}
			}

			catch(Exception ex)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception( ex.Message.ToString() );
			}

			// Every dialog receives the candidate MAC address and the collected serial numbers.
			// Authorizor.Value is read after the dialog closes, so any change it receives while
			// the dialog is open decides what follows.
			switch(DataGlobals.ThisApp)
			{
				case WhichAppIsRunning.AirHORN:
				{
					MyEncryption.frmMain_AirHORN frm = new MyEncryption.frmMain_AirHORN( strMacAddr_PossibleDevice );
					frm.ListOfSerialNumbers.AddRange( s_astrListOfSerialNumbers );
					frm.ShowDialog();
					break;
				}
				case WhichAppIsRunning.AirHornDbx:
				{
					MyEncryption.frmMain_AirHornDbx frm = new MyEncryption.frmMain_AirHornDbx( strMacAddr_PossibleDevice );
					frm.ListOfSerialNumbers.AddRange( s_astrListOfSerialNumbers );
					frm.ShowDialog();
					break;
				}
				case WhichAppIsRunning.WifiCopper:
				{
					MyEncryption.frmMain_WifiCopper frm = new MyEncryption.frmMain_WifiCopper( strMacAddr_PossibleDevice );
					frm.ListOfSerialNumbers.AddRange( s_astrListOfSerialNumbers );
					frm.ShowDialog();
					break;
				}
				case WhichAppIsRunning.WifiEagle:
				{
					MyEncryption.frmMain_WifiEagle frm = new MyEncryption.frmMain_WifiEagle( strMacAddr_PossibleDevice );
					frm.ListOfSerialNumbers.AddRange( s_astrListOfSerialNumbers );
					frm.ShowDialog();
					break;
				}
				case WhichAppIsRunning.IMMITest:
				{
					MyEncryption.frmMain_IMMITest frm = new MyEncryption.frmMain_IMMITest( strMacAddr_PossibleDevice );
					frm.ListOfSerialNumbers.AddRange( s_astrListOfSerialNumbers );
					frm.ShowDialog();
					break;
				}
				case WhichAppIsRunning.AirSleuthPro:
				case WhichAppIsRunning.AirSleuthLite:
				case WhichAppIsRunning.WifiSleuth:
				{
					MyEncryption.frmMain_Sleuth frm = new MyEncryption.frmMain_Sleuth( strMacAddr_PossibleDevice );
					frm.ListOfSerialNumbers.AddRange( s_astrListOfSerialNumbers );
					frm.ShowDialog();
					break;
				}
				default:
				{
					System.Diagnostics.Trace.Assert(false);
					return false;
				}
			}; // switch(DataGlobals.ThisApp)

			// The product ID is checked again after the dialog, so a code accepted for another
			// product is turned back into Failed.
			if(MyEncryption.Authorizor.Value == MyEncryption.AuthorizationResult.Success)
			{
				// verify that the product returned is correct
				switch(DataGlobals.ThisApp)
				{
					case WhichAppIsRunning.AirHORN:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.AirHorn)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.AirHornDbx:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.AirHornDbx)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.WifiCopper:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.WifiCopper)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.WifiEagle:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.WifiEagle)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.IMMITest:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.IMMITest)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.PacCapTransmitter:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.PacCapTransmitter)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.AirSleuthLite:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.AirSleuthLite)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.AirSleuthPro:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.AirSleuthPro)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					case WhichAppIsRunning.WifiSleuth:
					{
						if(MyEncryption.Authorizor.TheProductIdThatWorked != MyEncryption.AuthorizorProductID.WifiSleuth)
						{
							MyEncryption.Authorizor.Value = MyEncryption.AuthorizationResult.Failed;
						}
						break;
					}
					default:
					{
						// PacCapTransmitter has a case above, but the dialog switch has already
						// returned false for it, so only unlisted entries arrive here.
						System.Diagnostics.Trace.Assert(false);
						return false;
					}
				};
			}

			//-----------

			if(MyEncryption.Authorizor.Value == MyEncryption.AuthorizationResult.Success)
			{
				// The values saved and sent to the engine come from Authorizor, not from the
				// locals used earlier, so a code entered in the dialog replaces the one read from
				// the file.
				strRegistrationCode = MyEncryption.Authorizor.UserRegistrationCode;
				string strMacAddr = MyEncryption.Authorizor.TheMacAddressThatWorked;
				strEncryptedComputedCipher = MyEncryption.Authorizor.ComputedRegistrationCodeWithHyphens;
				try
				{
					strFilePath = Path.GetDirectoryName(Application.ExecutablePath);
					strFilePath += "\\RegistrationCode.txt";
					if(File.Exists(strFilePath) == true)
					{
						// Any existing file is deleted first; WriteAllText then creates it again
						// holding only the accepted code.
						FileInfo file = new FileInfo( strFilePath );
						file.Delete();
					}

					//-----------
					File.WriteAllText( strFilePath, strRegistrationCode );
					switch(DataGlobals.ThisApp)
					{
						case WhichAppIsRunning.WifiEagle:
						case WhichAppIsRunning.WifiCopper:
						case WhichAppIsRunning.AirHORN:
						case WhichAppIsRunning.AirHornDbx:
						{
							if(DataGlobals.UsingNamedPipesIPC == false)
							{
								// On this path the engine receives the user code before the
								// cipher, the reverse of the stored-file path above.
								IfxEagleEngine.ThisInstance.CallSetUserRegistrationCode(strRegistrationCode);
								IfxEagleEngine.ThisInstance.CallSetComputedEncryptedCipher(strEncryptedComputedCipher);
							}
							else // using named pipes
							{
								IpcEagle.SetUserRegistrationCode(strRegistrationCode);
								IpcEagle.SetComputedEncryptedCipher(strEncryptedComputedCipher);
							}
							break;
						}
						case WhichAppIsRunning.AirSleuthPro:
						case WhichAppIsRunning.AirSleuthLite:
						case WhichAppIsRunning.WifiSleuth:
						{
							if(DataGlobals.UsingNamedPipesIPC == false)
							{
								IfxSleuthEngine.ThisInstance.CallSetUserRegistrationCode(strRegistrationCode);
								IfxSleuthEngine.ThisInstance.CallSetComputedEncryptedCipher(strEncryptedComputedCipher);
							}
							else // using named pipes
							{
								IpcSleuth.SetUserRegistrationCode(strRegistrationCode);
								IpcSleuth.SetComputedEncryptedCipher(strEncryptedComputedCipher);
							}
							break;
						}
						default:
						{
							System.Diagnostics.Trace.Assert(false);
							// The file has already been written by this point, so an unlisted
							// entry returns false with the new code saved.
							return false;
						}
					}
				}
				catch(Exception ex)
				{
					// A failure to write the file or to contact the engine is only logged; the
					// method still returns true because authorisation has succeeded.
					DataGlobals.DbgView_PrintFileAndLineNumber("");
					DataGlobals.DbgView_Exception( ex.Message.ToString() );
				}
				return true;
			}

			// Reached when the dialog left Authorizor.Value as anything other than Success, or
			// when the product check turned it into Failed.
			return false;
		}

		//-----------------------------------------------------------------------
		//-----------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			// Only a managed disposal (disposing true) releases the child container, which
			// InitializeComponent always creates.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//-----------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		//-----------------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		//-----------------------------------------------------------------------
	}
}
