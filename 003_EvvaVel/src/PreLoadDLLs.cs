/*
 * Checks whether native DLLs can be found and where they were loaded from, relative to the
 * executable's folder. PreloadTest accepts a module already in the process or one that loads from
 * the executable's folder. IsValidDllPath requires a loaded module whose file sits in
 * Application.StartupPath, and CheckIfExists only tests for a file beside the executable. All
 * three return false for an empty name and throw on a null one.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;     // Dll marshaling
using System.ComponentModel;

using System.Windows.Forms;

namespace EvvaVel {
	/// <summary>
	/// Summary description for PreLoadDLLs.
	/// </summary>
	public class PreLoadDLLs : System.ComponentModel.Component {
		private System.ComponentModel.IContainer components = null;

		//---------------------------------------------------------------------------
		// Constructor
		//---------------------------------------------------------------------------
		public PreLoadDLLs() {
			InitializeComponent();
		}

		public PreLoadDLLs(System.ComponentModel.IContainer container) {
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		//---------------------------------------------------------------------------
		// Win32 imports
		//---------------------------------------------------------------------------
		[DllImport ("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern IntPtr GetModuleHandleA(string lpModuleName);
		[DllImport ("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern IntPtr LoadLibraryA(string lpLibFileName);
		[DllImport ("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern int FreeLibrary(IntPtr hLibModule);
		[DllImport ("kernel32.dll", SetLastError = true)]
		public static extern uint GetModuleFileName(
			[In] IntPtr hModule,
			[Out] StringBuilder lpFilename,
			[In, MarshalAs(UnmanagedType.U4)] int nSize);

		//---------------------------------------------------------------------------
		// Module vars
		//---------------------------------------------------------------------------
		private static IntPtr hLib;

		//---------------------------------------------------------------------------
		// PreloadTest() - NOTE: This should be called only with .dll extension dlls
		//---------------------------------------------------------------------------
		public static bool PreloadTest(string sModuleName) {
			bool bSucceeded = false;

			if( sModuleName.Length < 1 ) {
				return (false);
			}

			string strModuleNameWithDLL = sModuleName;
			strModuleNameWithDLL = strModuleNameWithDLL + ".dll";

			// Preload test
			hLib = GetModuleHandleA(sModuleName);
			// A module already loaded under the given name counts as success without loading
			// anything. Otherwise ".dll" is appended, so passing "engine.dll" when it is not
			// loaded looks for "engine.dll.dll" and fails.
			if( hLib == IntPtr.Zero ) {
				// Try loading it from the local folder
				string sExecutableDirectory = Path.GetDirectoryName(Application.ExecutablePath);
				sExecutableDirectory = sExecutableDirectory + "\\" + sModuleName + ".dll";
				if( File.Exists(sExecutableDirectory)) {
					// The library is loaded only to show that it can be, then released at once.
					hLib = LoadLibraryA(sExecutableDirectory);
					if( hLib != IntPtr.Zero ) {
						bSucceeded = true;
						FreeLibrary(hLib);
					}
				}
			} else {
				bSucceeded = true;
			}

			return (bSucceeded);
		}

		//---------------------------------------------------------------------------
		// IsValidDllPath()
		//      Make sure the DLL is pre-loaded and loaded out of the local folder
		//---------------------------------------------------------------------------
		static	public bool IsValidDllPath(string sModuleName, ref string strInvalidPath) {

			// This local handle shadows the static hLib that PreloadTest writes.
			IntPtr hLib;

			if( sModuleName.Length < 1 ) {
				return (false);
			}

			hLib = GetModuleHandleA(sModuleName);
			// When the module is not loaded, strInvalidPath is cleared and false is returned.
			if( (IntPtr)0 == hLib ) {
				strInvalidPath = "";
				return (false);
			}

			StringBuilder sHandleName = new StringBuilder(255);
			// A zero return means the file name could not be read; strInvalidPath then keeps
			// whatever the caller passed in.
			if( 0 == GetModuleFileName(hLib, sHandleName, sHandleName.Capacity) ) {
				return (false);
			}

			string sHandlePath = Path.GetDirectoryName(sHandleName.ToString());

			// Only the directory is compared, ordinally and ignoring case, with
			// Application.StartupPath; a DLL loaded from any other folder puts that folder in
			// strInvalidPath.
			if( String.Equals(Application.StartupPath, sHandlePath,
				StringComparison.OrdinalIgnoreCase) ) {
				return (true);
			}

			strInvalidPath = sHandlePath;
			return (false);
		}

		//---------------------------------------------------------------------------
		// CheckIfExists()
		//---------------------------------------------------------------------------
		static public bool CheckIfExists(string sFilename) {

			if( sFilename.Length < 1 ) {
				return (false);
			}

			string sExecutableDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			// The name is joined to the executable folder as given, so a subfolder such as
			// "sub\x.dll" also works.
			if( File.Exists(sExecutableDirectory + "\\" + sFilename) ) {
				return (true);
			}
			return (false);
		}

		//---------------------------------------------------------------------------
		// Clean up any resources being used.
		//---------------------------------------------------------------------------
		protected override void Dispose( bool disposing ) {
			// components is created by InitializeComponent, which both constructors call, so it is
			// normally non-null here.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
