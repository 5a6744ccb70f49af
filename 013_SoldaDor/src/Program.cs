using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using RFExplorerCommunicator;
using System.Xml.Serialization;
using CheckDotNet;
using ComponentFactory.Krypton.Toolkit;
using EvvaVel;
using CalvaTro;
using GridNAN;
using ChartsNAN;
using DevicesNAN;


namespace SoldaDor
{
    static class Program
    {
        public static List<String> ListCmdLineArgs;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Set only when another instance holds the mutex. The finally block uses it to skip
            // engine termination for an instance that never started.
            bool bCouldNotCreateMutex = false;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppMainForm.InitCultureInfo();

            // Checked before any other initialisation, so a missing DLL exits before app or
            // culture state depends on it.
            if (!AppMainForm.CheckForManagedDlls())
            {
                Application.Exit();
                return;
            }

            AppMainForm.InitThisApp(WhichAppIsRunning.WifiSurveyor);
            AppMainForm.InitCommandLine(args, "WifiSurveyor");

            //Check for .Net Version.
            AxWorker axWorker = new AxWorker();
            // The .NET 4.7.2 check runs before the mutex is taken, so this exit path never takes
            // the mutex and runs no cleanup.
            if (!axWorker.IsNetfx472Installed())
            {
                frmDotNet472 dotFrm = new frmDotNet472();
                dotFrm.ShowDialog();
                Application.Exit();
                return;
            }

            try
            {
                bool bIsFirstInstance;
                // The named mutex is what keeps the app to a single instance. initiallyOwned is
                // true, so the first instance holds it until the using block ends, which covers
                // the whole Application.Run.
                Mutex oMutex = new Mutex(true, "soldador", out bIsFirstInstance);
                using (oMutex)
                {
                    // FALSE: if the name is not found AND we cannot create a new mutex
                    if (bIsFirstInstance == false)
                    {
                        // The early return still passes through finally. This flag stops that
                        // finally from terminating the engine that belongs to the other instance.
                        bCouldNotCreateMutex = true;

                        KryptonMessageBox.Show("Could not launch WifiSurveyor due to conflict with another running application.", "ERROR -- Failed To Launch Application",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;  // Exit Everything...
                    }

                    // Setup the GLOBAL singletons:
                    DataGlobals ourDataGlobals = DataGlobals.Instance;
                    // The singletons are touched here so they exist before the delegates and
                    // device detection below use them.
                    Device ourDevice = Device.Instance;

                    DeviceCharts ourSweepChart = DeviceCharts.Instance;

                    // Delagate hook ups...
                    DevicesNAN.Delegate.XmlFile_WriteSpectrumTrace = new DevicesNAN.Delegate.delXmlFile_WriteSpectrumTrace(AppMainForm.XmlFile_WriteSpectrumTrace);
                    // The delegates are wired before device detection and the main form, so the
                    // device layer can call back into the app's XML and logging code.
                    DevicesNAN.Delegate.XmlFile_ReadSpectrumTrace = new DevicesNAN.Delegate.delXmlFile_ReadSpectrumTrace(DevicesNAN.XmlData.ReadSpectrumTrace);
                    DevicesNAN.Delegate.TraceLog_Append = new DevicesNAN.Delegate.delTraceLog_Append(TraceLogging.Append);
                    DevicesNAN.Delegate.AccumulateTraces_FULL = new DevicesNAN.Delegate.delAccumulateTraces_FULL(TraceLogging.AccumulateTraces_FULL);

                    // Read the license from the local file, if the license is bad then display error and exit the program.
                    if (!AppMainForm.HandleLicenseManagement("WifiSurveyor"))
                    {
                        Application.Exit();
                        return;
                    }

                    if (DataGlobals.RunInSimulationMode == true)
                    {
                        // 140210 --> Hardcode the simulation mode experience so the rest of the code expects a device as available
                        DevicesNAN.Device.OurDeviceType = DeviceType.RFExplorer;
                        // This first assignment is immediately overwritten by GetDeviceType, so
                        // simulation mode ends up with whatever GetDeviceType returns.
                        DevicesNAN.Device.OurDeviceType = DevicesNAN.Device.GetDeviceType(false);  // Don't update the UI...the setup dialogue will do this...
                    }
                    else
                    {
                        // Now, find hardware: Get device type - SAVE THIS VALUE EVERYONE AFTER THIS POINT MAY REFER TO IT
                        DevicesNAN.Device.OurDeviceType = DevicesNAN.Device.GetDeviceType(false);  // Don't update the UI...the setup dialogue will do this...
                    }

                    // Handle these values after static constructors have completed - most likely happening from above call to GetDeviceType()
                    if (DevicesNAN.IpcRFExplorer.IsCriticalError_ExitApplication)
                    {
                        // This flag is read only after GetDeviceType, because it is set during
                        // that static initialisation.
                        Application.Exit();
                        return;
                    }

                    try
                    {
                        Application.Run(new frmMain(0, ""));
                    }
                    catch (Exception oExp)
                    {
                        // Display any exception error from the main form creation or run time error
                        KryptonMessageBox.Show(string.Format("ERROR: {0}", oExp.Message.ToString()), "Launch Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                    }
                }
            }
            catch (Exception oExp)
            {
                // A general catch all:
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(oExp.Message.ToString());
            }
            finally
            {
                // Engine termination and closing the communicator run on every exit path except
                // the duplicate-instance one, including licence failure and exceptions.
                if (!bCouldNotCreateMutex)      // Only cleanup if we have been successful in instantiating everything...
                    DevicesNAN.IpcDevices.TerminateEngine(1);

                if (DevicesNAN.DeviceProps.OurRfeCommunicator != null)
                    DevicesNAN.DeviceProps.OurRfeCommunicator.Close();
            }
        }
    }
}
