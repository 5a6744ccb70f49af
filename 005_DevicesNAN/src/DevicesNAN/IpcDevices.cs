/*
 * Routes device-level calls to the backend chosen by Device.OurDeviceType. RTL-SDR requests go to
 * the native PInvoke_NanRtlLib library and to IpcRtlSdr, both RF Explorer types go to
 * IpcRFExplorer, and Bluetooth connection checks go to IpcBluetooth. For most other types a method
 * does nothing and returns its starting value, and unexpected types raise Trace.Assert(false). The
 * class also holds process-wide static settings that the rest of the program reads and writes: the
 * main window handle, the smoothing and auto-step flags, the current step size, and the fixed
 * step-size and RBW tables. RegisterWindowMessages must run before the native library can be told
 * the message ids, WinMain stores the window handle, and RegisterOpen must succeed before the DAQ,
 * zoom and frequency queries return live values.
 */
using System;
using System.Diagnostics;
using System.Text;
using EvvaVel;
using CalvaTro;

namespace DevicesNAN
{
    /// <summary>
    /// Every member is static, so the class acts as one shared switchboard. Each call reads
    /// Device.OurDeviceType again, so changing the device type switches all later calls to the new
    /// backend without any re-initialisation here.
    /// </summary>
    public class IpcDevices
    {
        //----------------------------------------------------------------
        // METHOD: RegisterWindowMessages
        //----------------------------------------------------------------
        public static void RegisterWindowMessages()
        {
            // WIN32.CustomRegisterWindowMessages must run first. The WIN32.WM_NAN_* fields read on
            // the following lines only hold the registered ids after that call, so reordering
            // these lines would hand the native library stale values.
            WIN32.CustomRegisterWindowMessages();
            // Each nanrtl_WM_* call passes one registered message id to the native RTL library, so
            // the native side and the managed window use the same numbers for subscan-complete,
            // scan-data-complete, unhealthy, non-fatal-error and retune-failed notifications.
            PInvoke_NanRtlLib.nanrtl_WM_NAN_SUBSCAN_COMPLETED(WIN32.WM_NAN_SUBSCAN_COMPLETED);
            PInvoke_NanRtlLib.nanrtl_WM_NAN_SCANDATA_COMPLETED(WIN32.WM_NAN_SCANDATA_COMPLETED);
            PInvoke_NanRtlLib.nanrtl_WM_NAN_DEVICEUNHEALTHY(WIN32.WM_NAN_DEVICEUNHEALTHY);
            PInvoke_NanRtlLib.nanrtl_WM_NAN_NONFATALERROR(WIN32.WM_NAN_NONFATALERROR);
            PInvoke_NanRtlLib.nanrtl_WM_NAN_RETUNEFAILED(WIN32.WM_NAN_RETUNEFAILED);
        }

        /// <summary>
        /// Window handle of the main form, stored by WinMain. It stays IntPtr.Zero until WinMain is
        /// called, so code that posts or receives messages through it needs WinMain to have run
        /// first.
        /// </summary>
        public static nint HwndMainForm
        {
            get => s_hwndMainForm;
            set => s_hwndMainForm = value;
        }
        static nint s_hwndMainForm = IntPtr.Zero;

        /// <summary>
        /// Flag that is only stored here and not read by any method in this class. It defaults to
        /// false.
        /// </summary>
        public static bool EnableAntiAliasingFilterSmoothing
        {
            get => s_bEnableAntiAliasingFilterSmoothing;
            set => s_bEnableAntiAliasingFilterSmoothing = value;
        }
        static bool s_bEnableAntiAliasingFilterSmoothing = false;

        /// <summary>
        /// Auto-step flag, defaulting to true. The StepSizeHZ setter sets it to true when it is
        /// given -1, but it never sets it back to false.
        /// </summary>
        public static bool UseAutoStepSize
        {
            get => g_bUseAutoStepSize;
            set => g_bUseAutoStepSize = value;
        }
        static bool g_bUseAutoStepSize = true;
        
        /// <summary>
        /// The getter returns the array itself, not a copy. A caller that writes into it changes
        /// the table that GetStepSizeHzFromIndex and GetIndexFromStepSizeHZ index into.
        /// </summary>
        public static long[] AvailableStepSizes_Hz
        {
            get => s_aiAvailableStepSizes_Hz;
        }
        /// <summary>
        /// Seven step sizes in descending order, from 1 MHz down to 10 kHz. Index 0 is 1,000,000
        /// Hz, which matches the initial value of s_i64StepSizeHZ and the index that
        /// GetIndexFromStepSizeHZ returns for auto.
        /// </summary>
        static long[] s_aiAvailableStepSizes_Hz = { 1000000, 500000, 250000, 100000, 50000, 25000, 10000 };

        /// <summary>
        /// Like AvailableStepSizes_Hz, this getter returns the shared array itself.
        /// </summary>
        public static long[] AvailableRBW_Hz
        {
            get => s_aiAvailableRBW_Hz;
        }
        /// <summary>
        /// Sixteen resolution-bandwidth values in ascending order, from 58 kHz to 813 kHz. The
        /// largest entry, 813000, is also the fallback that GetStepSizeHzFromIndex returns for
        /// RSA306B and Bluetooth devices.
        /// </summary>
        static long[] s_aiAvailableRBW_Hz = { 58000, 68000, 81000, 102000, 116000, 135000, 163000, 203000, 232000, 271000, 325000, 406000, 464000, 542000, 650000, 813000 };

        /// <summary>
        /// The getter returns the stored step. The setter treats -1 as a request for auto step and
        /// leaves the stored step unchanged in that case. Any other value is handled per device
        /// type, and it does not change UseAutoStepSize.
        /// </summary>
        public static long StepSizeHZ
        {
            get => s_i64StepSizeHZ;
            set
            {
                // -1 is the auto-step sentinel used throughout this class. GetIndexFromStepSizeHZ
                // maps the same -1 to index 0.
                if (-1 == value) // magic number denotes wanting auto
                {
                    UseAutoStepSize = true; // nothing else to do
                }
                else
                {
                    // The current device type decides whether the incoming value is kept, replaced
                    // or dropped.
                    switch (Device.OurDeviceType)
                    {
                        case DeviceType.DEVICE_RF_EXPLORER_MINI:
                        case DeviceType.RFExplorer:
                            // For RF Explorer types the value is stored exactly as given. It is
                            // not checked against s_aiAvailableStepSizes_Hz, so a value outside
                            // the table is kept and later maps to index 0 in
                            // GetIndexFromStepSizeHZ.
                            s_i64StepSizeHZ = value;
                            break;
                        case DeviceType.RtlSdr:
                            // For RTL-SDR the requested value is ignored. The stored step is
                            // recomputed from the current spectrum-trace start and end
                            // frequencies, so the result depends on the trace range at the moment
                            // of assignment.
                            int iEstimatedStepHz = 0; int iEstimatedNBuckets = 0;
                            // The step size is taken from the method's return value. The two ref
                            // arguments are zero-initialised only so they can be passed.
                            iEstimatedStepHz = IpcRtlSdr.ComputeOptimalStepSize((long)DataGlobals.SpectrumTrace_StartFrequency, (long)DataGlobals.SpectrumTrace_EndFrequency, ref iEstimatedStepHz, ref iEstimatedNBuckets);
                            s_i64StepSizeHZ = iEstimatedStepHz;
                            break;
                        // For RSA306B and Bluetooth devices the assignment is dropped, and the
                        // previously stored step remains.
                        case DeviceType.DEVICE_RSA306B:
                        case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                            break;
                        case DeviceType.PRODUCT_HOST_RF_SENSOR:
                        case DeviceType.Simulator:
                        case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                        default:
                            // The remaining device types are not expected to reach this setter.
                            // The assertion fires and the stored step is left unchanged.
                            Trace.Assert(false);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Initial step of 1 MHz, equal to entry 0 of the step-size table.
        /// </summary>
        static long s_i64StepSizeHZ = 1000000;

        /// <summary>
        /// Returns the finest step the current device can use, in Hz. It starts from 112000 Hz,
        /// which RSA306B and Bluetooth devices return unchanged. RF Explorer and RTL-SDR devices
        /// replace it with their own calculation, and unexpected types assert and also return
        /// 112000.
        /// </summary>
        public static int GetSmallestTheoreticalStepSizeHZ()
        {
            int iStepSizeHz = 112000;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    return iStepSizeHz;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    // FreqSpectrumSteps is the divisor on the next line, so a zero value there
                    // would throw DivideByZeroException.
                    int iExplorer_FreqSectrumSteps = DeviceProps.OurRfeCommunicator.FreqSpectrumSteps;
                    // The minimum span in Hz is cast to int before the integer division, so the
                    // result truncates twice. For example, with HZ_PER_MHZ at one million, a
                    // minimum span of 0.5 MHz and 112 steps give 500000 / 112 = 4464 Hz.
                    iStepSizeHz = (int)(DeviceProps.OurRfeCommunicator.GetMinSpan_MHZ() * DataGlobals.HZ_PER_MHZ) / iExplorer_FreqSectrumSteps;
                    break;
                case DeviceType.RtlSdr:
                    int iEstimatedStepHz = 0; int iEstimatedNBuckets = 0;
                    // For RTL-SDR the smallest step is the same optimal step used by the
                    // StepSizeHZ setter, computed from the current trace range. It therefore
                    // changes whenever that range changes.
                    iStepSizeHz = IpcRtlSdr.ComputeOptimalStepSize((long)DataGlobals.SpectrumTrace_StartFrequency, (long)DataGlobals.SpectrumTrace_EndFrequency, ref iEstimatedStepHz, ref iEstimatedNBuckets);
                    break;
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iStepSizeHz;
        }

        /// <summary>
        /// Returns the starting step for the current device and trace range. It begins at
        /// HZ_PER_MHZ, which RSA306B, Bluetooth and asserting types return. RF Explorer types
        /// divide the span by their step count and raise the result to the device minimum. RTL-SDR
        /// uses its optimal-step calculation.
        /// </summary>
        public static int GetDefaultStepSizeHZ()
        {
#pragma warning disable IDE0059 // Value assigned to symbol is never used
            int iDefaultStepSizeHz = DataGlobals.HZ_PER_MHZ; // 1000000;
#pragma warning restore IDE0059 // Value assigned to symbol is never used
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    return iDefaultStepSizeHz;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    // The same step count is used as the divisor for both the span step and the
                    // minimum step below.
                    int iExplorer_FreqSectrumSteps = DeviceProps.OurRfeCommunicator.FreqSpectrumSteps;
                    // The span is divided before the cast to int, so wide spans do not overflow.
                    // FreqSpectrumSteps must be non-zero.
                    iDefaultStepSizeHz = (int)((DataGlobals.SpectrumTrace_EndFrequency - DataGlobals.SpectrumTrace_StartFrequency) / iExplorer_FreqSectrumSteps);
                    // This is the same minimum step that GetSmallestTheoreticalStepSizeHZ computes
                    // for RF Explorer devices.
                    int iMinStepSizeHz = (int)(DeviceProps.OurRfeCommunicator.GetMinSpan_MHZ() * DataGlobals.HZ_PER_MHZ) / iExplorer_FreqSectrumSteps;
                    // The step is clamped from below only. For example, a 1 MHz span over 112
                    // steps gives 8928 Hz; if the minimum step is 4464 Hz the 8928 Hz value is
                    // kept, and if the minimum were larger the minimum would be returned instead.
                    if (iDefaultStepSizeHz < iMinStepSizeHz)
                    {
                        iDefaultStepSizeHz = iMinStepSizeHz;
                    }
                    break;
                case DeviceType.RtlSdr:
                    int iEstimatedStepHz = 0; int iEstimatedNBuckets = 0;
                    // The RTL-SDR default is identical to its smallest step and to what the
                    // StepSizeHZ setter stores, because all three call ComputeOptimalStepSize with
                    // the same trace range.
                    iDefaultStepSizeHz = IpcRtlSdr.ComputeOptimalStepSize((long)DataGlobals.SpectrumTrace_StartFrequency, (long)DataGlobals.SpectrumTrace_EndFrequency, ref iEstimatedStepHz, ref iEstimatedNBuckets);
                    break;
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iDefaultStepSizeHz;
        }

        /// <summary>
        /// Maps a step-size table index to Hz. A negative index is clamped to 0, which gives 1 MHz.
        /// For example, index 3 gives 100000 Hz. RSA306B and Bluetooth devices ignore the index and
        /// get 813000.
        /// </summary>
        public static int GetStepSizeHzFromIndex(int iStepSizeIndex)
        {
            int iStepSizeHZ = 813000;
            // Only the lower bound is clamped. An index of 7 or more reaches the array access
            // below and throws IndexOutOfRangeException.
            if (iStepSizeIndex < 0) iStepSizeIndex = 0;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    return iStepSizeHZ;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                    // This table lookup is shared by RF Explorer and RTL-SDR, even though the
                    // RTL-SDR StepSizeHZ setter ignores the table when storing a step.
                    iStepSizeHZ = (int)s_aiAvailableStepSizes_Hz[iStepSizeIndex];
                    break;
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iStepSizeHZ;
        }

        /// <summary>
        /// Reverse of GetStepSizeHzFromIndex, using an exact-match linear search. For example,
        /// 250000 returns 2. Auto (-1), 1000000 and any value not in the table, such as 300000, all
        /// return 0, so callers cannot tell a miss from the first entry.
        /// </summary>
        public static int GetIndexFromStepSizeHZ(int iStepSizeHZ)
        {
            int i = 0;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                    // The auto sentinel is handled before the search. Because it is not in the
                    // table, the search alone would give the same index 0.
                    if (-1 == iStepSizeHZ)
                    {
                        // -1 denotes auto step size
                        i = 0;
                    }
                    else
                    {
                        for (int ii = 0; ii < s_aiAvailableStepSizes_Hz.Length; ii++)
                        {
                            if (iStepSizeHZ == s_aiAvailableStepSizes_Hz[ii])
                            {
                                // The first match wins and ends the loop. The table has no
                                // duplicates, so each listed size maps to exactly one index.
                                i = ii; break;
                            }
                        }
                    }
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    // RSA306B and Bluetooth devices always get index 0.
                    break;
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
            return i;
        }

        //----------------------------------------------------------------
        // METHOD: SetDefaultParams
        //----------------------------------------------------------------
        public static void SetDefaultParams()
        {
            // Scanning the full spectrum is turned on and the region of interest is turned off
            // before the device check. Each of these calls runs its own switch and can assert by
            // itself for unsupported types.
            ScanFullSpectrum(1);
            ScanRoiSpectrum(0);
            // PRODUCT_HOST_RF_SENSOR and DEVICE_REMOTE_RF_SENSOR are not listed here, so they
            // reach the default case and assert, on top of any assertions from the two calls
            // above.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: Initializer
        //----------------------------------------------------------------
        public static void Initializer()
        {
            // Only validates the device type. Unlike SetDefaultParams, it accepts
            // DEVICE_REMOTE_RF_SENSOR without asserting.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                case DeviceType.DEVICE_REMOTE_RF_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        /// <summary>
        /// Call this only to display the PleaseWait form. Calling it just to hide doesn't really make sense
        /// </summary>
        public static void ShowPleaseWaitMessage()
        {
            // Instance is read before the static ShowPleaseWait call, so any work that property
            // getter does happens first.
            frmPleaseWait2 oPleaseWaitForm = frmPleaseWait2.Instance; // put it up for the heck of it
            frmPleaseWait2.ShowPleaseWait();
        }

        /// <summary>
        /// Show the hardware problem
        /// </summary>
        public static void ShowHardwareProblem()
        {
            // Follows the same pattern as ShowPleaseWaitMessage: Instance is read first, then the
            // static ShowHardwareProblem call is made.
            frmHardwareProblem_NotAvailable oHardwareProblemForm = frmHardwareProblem_NotAvailable.Instance; // put it up for the heck of it
            frmHardwareProblem_NotAvailable.ShowHardwareProblem();
        }

        //----------------------------------------------------------------
        // METHOD: WinMain
        //----------------------------------------------------------------
        public static void WinMain(nint hwndMainForm)
        {
            HwndMainForm = hwndMainForm;

            string szMsg;
            szMsg = hwndMainForm.ToString(); // a bone to the debugger
        }

        //----------------------------------------------------------------
        // METHOD: IsConnected
        // 
        // TRUE when the device is attached and communicating
        // 
        //----------------------------------------------------------------
        public static bool IsConnected()
        {
            // Starts at false, so RSA306B and the asserting types report not connected.
            bool iTrueFalse = false;
            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    // The native call reports availability as an int, and only an exact 1 counts
                    // as connected.
                    if (1 == PInvoke_NanRtlLib.nanrtl_IsAvailable())
                    {
                        iTrueFalse = true;
                    }
                    break;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    // Both RF Explorer variants share one connection check.
                    iTrueFalse = IpcRFExplorer.IsConnected();
                    break;
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    // Bluetooth is handled here, although several other methods in this class
                    // treat Bluetooth as a no-op.
                    iTrueFalse = IpcBluetooth.IsConnected();
                    break;
                case DeviceType.DEVICE_RSA306B:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iTrueFalse;
        }

        //----------------------------------------------------------------
        // METHOD: GetModel
        //----------------------------------------------------------------
        public static int GetModel()
        {
            // -1 means no model is known. It is returned for RTL-SDR and RSA306B without an
            // assertion, and for Bluetooth and other types after an assertion.
            int iModel = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    // Only RF Explorer devices report a model number here.
                    iModel = IpcRFExplorer.GetModel();
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                    break;
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.Simulator:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iModel;
        }

        //----------------------------------------------------------------
        // METHOD: QueryConfigData
        //----------------------------------------------------------------
        public static bool QueryConfigData(bool bClosePortAfterTesting)
        {
            bool bTrueFalse = false;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    bTrueFalse = IpcRFExplorer.QueryConfigData(bClosePortAfterTesting);
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                    break;
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.Simulator:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return bTrueFalse;
        }

        //----------------------------------------------------------------
        // METHOD: RegisterOpen
        //----------------------------------------------------------------
        public static bool RegisterOpen(bool bClosePortAfterTesting)
        {
            // The default case comes first in the switch below, but C# matches cases by value, not
            // by order, so this has no effect on which branch runs.
            bool bTrueFalse = false; // if something goes wrong in this routine we need to
                                     // make sure the caller's know the open was unsuccessful

            switch (Device.OurDeviceType)
            {
                default:
                    Trace.Assert(false);
                    break;
                case DeviceType.RtlSdr:
                    try
                    {
                        // Forcing the native DLL to load inside the try means a missing or broken
                        // library shows up as an exception here. That exception becomes a false
                        // return instead of escaping to the caller.
                        PInvoke_NanRtlLib.nanrtl_ForceDllToLoad();
                        // Only when the native check returns exactly 1 are the global frequency
                        // limits switched to the RTL2832U range, simulation mode turned off and
                        // the RTL-SDR flag raised. If the device is not available, none of these
                        // globals change.
                        if (1 == PInvoke_NanRtlLib.nanrtl_IsAvailable())
                        {
                            DataGlobals.PAWS4400_MIN_FREQ = DataGlobals.RTL2832U_MIN_FREQ;
                            DataGlobals.PAWS4400_MAX_FREQ = DataGlobals.RTL2832U_MAX_FREQ;
                            DataGlobals.RunInSimulationMode = false;
                            DataGlobals.UsingRtlSdrDevice = true;
                            bTrueFalse = true;
                        }
                        else
                        {
                            bTrueFalse = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the load or the availability check ends the method at
                        // once with false, so none of the RTL-SDR globals are touched.
                        return false;
                    }
                    break;
                case DeviceType.RFExplorer:
                    // Any exception from IpcRFExplorer.RegisterOpen propagates to the caller in
                    // this branch, unlike the mini variant below.
                    bTrueFalse = IpcRFExplorer.RegisterOpen(bClosePortAfterTesting);
                    // RunInSimulationMode is set to true for RFExplorer whether or not the open
                    // succeeded.
                    DataGlobals.RunInSimulationMode = true;
                    break;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                    try
                    {
                        // For the mini variant any exception is swallowed, and bTrueFalse stays
                        // false, so the caller just sees a failed open. Simulation mode is not
                        // changed on this path.
                        bTrueFalse = IpcRFExplorer.RegisterOpen(bClosePortAfterTesting);
                    }
                    catch (Exception)
                    {
                    }
                    break;
                // RSA306B and Bluetooth return false without attempting an open.
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
            } // switch Device.OurDeviceType
            return bTrueFalse;
        }

        //----------------------------------------------------------------
        // METHOD: TerminateEngine
        //----------------------------------------------------------------
        public static void TerminateEngine(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    IpcRtlSdr.TerminateEngine(iTrueFalse);
                    break;

                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    IpcRFExplorer.TerminateEngine(iTrueFalse);
                    break;

                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetMonitoredFrequency
        //----------------------------------------------------------------
        public static void SetMonitoredFrequency(long i64MonitoredFrequency, int iMonitoredFrequencyIndex)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetMonitoredBand
        //----------------------------------------------------------------
        public static void SetMonitoredBand(long i64StartHz, long i64EndHz, int iMonitoredBandIndex)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: ResetThisSession
        //----------------------------------------------------------------
        public static void ResetThisSession(EvvaVel.DaqSessionParameters oDaqSessionParameters)
        {
#pragma warning disable IDE0059 // Value assigned to symbol is never used
            // The local string array is allocated and not read afterwards.
            string[] astrTemps = new string[4];
#pragma warning restore IDE0059 // Value assigned to symbol is never used
            // Every case in this switch breaks, so it has no effect for any device type.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    break;
            }

            // The max-hold, ROI max-hold and threshold traces are cleared for every device type
            // before the backend reset, including types that then assert below.
            DataGlobals.ResetMaxHoldSignalStrengths();
            DataGlobals.ResetRoiMaxHoldSignalStrengths();
            DataGlobals.ResetThresholdTraceSignalStrengths();

            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    // The session parameters are passed through to the RTL-SDR backend after the
                    // shared traces have been cleared.
                    IpcRtlSdr.ResetThisSession(oDaqSessionParameters);
                    break;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    // Both RF Explorer variants share one backend reset.
                    IpcRFExplorer.ResetThisSession(oDaqSessionParameters);
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                // The remote RF sensor type is accepted here without an assertion, as in
                // Initializer.
                case DeviceType.DEVICE_REMOTE_RF_SENSOR:
                    break;
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.Simulator:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: ScanFullSpectrum 
        //----------------------------------------------------------------
        public static void ScanFullSpectrum(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: ScanRoiSpectrum 
        //----------------------------------------------------------------
        public static void ScanRoiSpectrum(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetAttenuation
        //----------------------------------------------------------------
        public static void SetAttenuation(int iAttenuation)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetSensitivity
        //----------------------------------------------------------------
        public static void SetSensitivity(int iSensitivity)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetFFTSize
        //----------------------------------------------------------------
        public static void SetFFTSize(int iFFTSize)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetBaselineFiltering
        //----------------------------------------------------------------
        public static void SetBaselineFiltering(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetBucketAveraging
        //----------------------------------------------------------------
        public static void SetBucketAveraging(int iNScansToAverage)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: EnablePreamp
        //----------------------------------------------------------------
        public static void EnablePreamp(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: RegisterGetSerialNumber
        //----------------------------------------------------------------
        public static int RegisterGetSerialNumber(ref StringBuilder strSerialNumber)
        {
            int iTrueFalse = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iTrueFalse;
        } // end RegisterGetSerialNumber

        //----------------------------------------------------------------
        // METHOD: RegisterGetProductName
        //----------------------------------------------------------------
        public static int RegisterGetProductName(string strProductID, ref StringBuilder strProductName)
        {
            // 0 is returned for any type that does not query a backend, and the StringBuilder is
            // left as the caller passed it.
            int iNameLength = 0;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    // Only RF Explorer types fill in the product name, and their length result is
                    // returned unchanged.
                    iNameLength = IpcRFExplorer.RegisterGetProductName(strProductID, ref strProductName);
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iNameLength;
        } // end RegisterGetProductName

        //----------------------------------------------------------------  
        // METHOD: QueryDeviceForSerialNumber
        //----------------------------------------------------------------
        public static bool QueryDeviceForSerialNumber(string strProductID, ref string strSerialNumber, ref string strProductName)
        {
            // For types other than RF Explorer the result is false and both ref strings keep the
            // values the caller passed in.
            bool bTrueFalse = false;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    bTrueFalse = IpcRFExplorer.QueryDeviceForSerialNumber(strProductID, ref strSerialNumber, ref strProductName);
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return bTrueFalse;
        }

        //----------------------------------------------------------------
        // METHOD: RegisterGetMinFrequency
        //----------------------------------------------------------------
        public static long RegisterGetMinFrequency()
        {
            // -1 is the no-limit marker for RSA306B, Bluetooth and asserting types. The variable
            // name aside, the value is a frequency, not a flag.
            long i64TrueFalse = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    i64TrueFalse = IpcRFExplorer.RegisterGetMinFrequency();
                    break;
                case DeviceType.RtlSdr:
                    // RTL-SDR asks its backend, which is separate from the RTL2832U_MIN_FREQ
                    // global that RegisterOpen copies into DataGlobals.
                    i64TrueFalse = IpcRtlSdr.RegisterGetMinFrequency();
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return i64TrueFalse;
        } // end RegisterGetMinFrequency

        //----------------------------------------------------------------
        // METHOD: RegisterGetMaxFrequency
        //----------------------------------------------------------------
        public static long RegisterGetMaxFrequency()
        {
            // Same shape as RegisterGetMinFrequency: -1 unless an RF Explorer or RTL-SDR backend
            // supplies a value.
            long i64TrueFalse = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    i64TrueFalse = IpcRFExplorer.RegisterGetMaxFrequency();
                    break;
                case DeviceType.RtlSdr:
                    i64TrueFalse = IpcRtlSdr.RegisterGetMaxFrequency();
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return i64TrueFalse;
        } // end RegisterGetMaxFrequency

        //----------------------------------------------------------------
        // METHOD: GetNBuckets
        //----------------------------------------------------------------
        public static int GetNBuckets()
        {
            // -1 means the bucket count is unknown for the current device.
            int iTrueFalse = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    // RTL-SDR reports its MinBuckets property rather than a count computed from
                    // the current trace range.
                    iTrueFalse = IpcRtlSdr.MinBuckets;
                    break;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    iTrueFalse = IpcRFExplorer.GetNBuckets();
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iTrueFalse;
        } // end GetNBuckets

        //----------------------------------------------------------------
        // METHOD: GetNCondensedBuckets
        //----------------------------------------------------------------
        public static int GetNCondensedBuckets(double dSpectrumStartFrequency, double dSpectrumEndFrequency)
        {
            // Every branch leaves the value at -1, so the method always returns -1 and the
            // frequency arguments are not used. RTL-SDR asserts here.
            int iTrueFalse = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iTrueFalse;
        } // end GetNCondensedBuckets

        //----------------------------------------------------------------
        // METHOD: EnableDemoMode
        //----------------------------------------------------------------
        public static void EnableDemoMode(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: EnableLcdScreen
        //----------------------------------------------------------------
        public static void EnableLcdScreen(bool bTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    IpcRFExplorer.EnableLcdScreen(bTrueFalse);
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: EnableVerboseMode
        //----------------------------------------------------------------
        public static void EnableVerboseMode(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: IsDaqActivated
        //----------------------------------------------------------------
        public static bool IsDaqActivated
        {
            // The getter reads the backend's own flag, so it reflects state kept in IpcRtlSdr or
            // IpcRFExplorer rather than in this class. RSA306B and Bluetooth read as false.
            get
            {
                bool bTrueFalse = false;
                switch (Device.OurDeviceType)
                {
                    case DeviceType.RtlSdr:
                        bTrueFalse = IpcRtlSdr.IsDaqActivated;
                        break;
                    case DeviceType.DEVICE_RF_EXPLORER_MINI:
                    case DeviceType.RFExplorer:
                        bTrueFalse = IpcRFExplorer.IsDaqActivated;
                        break;
                    case DeviceType.DEVICE_RSA306B:
                    case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                        break;

                    case DeviceType.Simulator:
                    case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                    case DeviceType.PRODUCT_HOST_RF_SENSOR:
                    default:
                        Trace.Assert(false);
                        break;
                }
                return bTrueFalse;
            }
            // The setter writes through to the same backend flag. For RSA306B and Bluetooth the
            // value is dropped, so reading it back gives false.
            set
            {
                switch (Device.OurDeviceType)
                {
                    case DeviceType.RtlSdr:
                        IpcRtlSdr.IsDaqActivated = value;
                        break;
                    case DeviceType.DEVICE_RF_EXPLORER_MINI:
                    case DeviceType.RFExplorer:
                        IpcRFExplorer.IsDaqActivated = value;
                        break;
                    case DeviceType.DEVICE_RSA306B:
                    case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                        break;

                    case DeviceType.Simulator:
                    case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                    case DeviceType.PRODUCT_HOST_RF_SENSOR:
                    default:
                        Trace.Assert(false);
                        break;
                }
            }
        }

        //----------------------------------------------------------------
        // METHOD: GetScanBaselineValue
        //----------------------------------------------------------------
        public static int GetScanBaselineValue()
        {
            // -1 stands for no baseline for RSA306B, Bluetooth and asserting types. RTL-SDR and RF
            // Explorer return their backend's value unchanged.
            int iTrueFalse = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.RtlSdr:
                    iTrueFalse = IpcRtlSdr.GetScanBaselineValue();
                    break;
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    iTrueFalse = IpcRFExplorer.GetScanBaselineValue();
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.PRODUCT_HOST_RF_SENSOR:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iTrueFalse;
        }

        //----------------------------------------------------------------
        // METHOD: SetUserRegistrationCode
        //----------------------------------------------------------------
        public static void SetUserRegistrationCode(string strUserRegistrationCode)
        {
#pragma warning disable IDE0059 // Value assigned to symbol is never used
            // The one-element array is allocated and the registration code is not read or stored
            // by any branch.
            string[] szSubstrings = new string[1];
#pragma warning restore IDE0059 // Value assigned to symbol is never used
            // Only the device type is checked. RTL-SDR, Simulator, USB analyzer and unlisted types
            // assert.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetBandToScan
        //----------------------------------------------------------------
        public static void SetBandToScan(long i64StartFreq, long i64EndFreq, int iBandIndex)
        {
            // The band arguments are not used. RF Explorer, RSA306B and Bluetooth return silently,
            // while RTL-SDR asserts.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    break;
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetMonitoredFrequencies
        //----------------------------------------------------------------
        public static void SetMonitoredFrequencies(long[] aiMonitoredFrequencies, int iMAX_MONITORED_FREQUENCIES)
        {
            // The frequency array and its count are not read. Per-frequency setup goes through
            // SetMonitoredFrequency from StartDaqThread instead.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetMonitoredBands
        //----------------------------------------------------------------
        public static void SetMonitoredBands(long[] aiMonitoredStartHz, long[] aiMonitoredEndHz, int iMAX_MONITORED_BANDS)
        {
            // The start and end arrays are not read. Per-band setup goes through SetMonitoredBand
            // from StartDaqThread for RF Explorer types only.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: StartDaqThread
        //----------------------------------------------------------------
        public static void StartDaqThread(long i64StartFreq, long i64EndFreq, long i64RoiStartFreq, long i64RoiEndFreq, long[] aiMonitoredFrequencies, int iMAX_MONITORED_FREQUENCIES, long[] aiMonitoredBandsStartFrequencies, long[] aiMonitoredBandsEndFrequencies, int iMAX_MONITORED_BANDS)
        {

            // The substring array is allocated and not read later in the method.
            string[] szSubstrings = new string[4];
            int iii;
            // Runs for every device type. Both arrays must hold at least
            // iMAX_MONITORED_FREQUENCIES entries, or the indexing throws IndexOutOfRangeException;
            // a count of 0 skips the loop.
            for (iii = 0; iii < iMAX_MONITORED_FREQUENCIES; iii++)
            {
                SetMonitoredFrequency(aiMonitoredFrequencies[iii], iii);
            }
            // This switch has no default case, so Simulator and unlisted types skip it silently
            // and only hit the assertion in the switch below.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    int ii;
                    // Both band arrays must hold at least iMAX_MONITORED_BANDS entries. Each pair
                    // is passed together with its index.
                    for (ii = 0; ii < iMAX_MONITORED_BANDS; ii++)
                    {
                        SetMonitoredBand(aiMonitoredBandsStartFrequencies[ii], aiMonitoredBandsEndFrequencies[ii], ii);
                    }
                    break;

                // RTL-SDR, USB analyzer, RSA306B and Bluetooth skip the band loop, so
                // SetMonitoredBand's Bluetooth assertion is never reached from here.
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
            }
            // The final switch only validates the device type. No acquisition thread is started
            // anywhere in this method.
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: EnableRecordingMode
        //----------------------------------------------------------------
        public static void EnableRecordingMode(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }


        //----------------------------------------------------------------
        // METHOD: SetBucketSmoothing
        //----------------------------------------------------------------
        public static void SetBucketSmoothing(int iWindowSize)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SetSubscanSize
        //----------------------------------------------------------------
        public static void SetSubscanSize(int iSubscanSize)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: SendDataWMCopyData
        //----------------------------------------------------------------
        public static void SendDataWMCopyData(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        //----------------------------------------------------------------
        // METHOD: RegisterClose
        //----------------------------------------------------------------
        public static int RegisterClose()
        {
            // Every branch leaves -1, so the method always returns -1. RTL-SDR asserts.
            int iTrueFalse = -1;
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;
                case DeviceType.RtlSdr:
                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
            return iTrueFalse;
        }

        //----------------------------------------------------------------
        // METHOD: ActivateDaq 
        //----------------------------------------------------------------
        public static void ActivateDaq(int iTrueFalse)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                case DeviceType.RtlSdr:
                case DeviceType.DEVICE_RSA306B:
                case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                    break;

                case DeviceType.Simulator:
                case DeviceType.DEVICE_USB_SPECTRUM_ANALYZER:
                default:
                    Trace.Assert(false);
                    break;
            }
        }

        /// <summary>
        /// Records the trace range before a zoom, but only while the backend is not already zoomed.
        /// Repeated zooms therefore keep the first, unzoomed range. The double frequencies are
        /// truncated to whole Hz by the cast to long.
        /// </summary>
        public static void SavePrezoom()
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    if (!IpcRFExplorer.IsZoomed)
                    {
                        // Set if not already been set
                        IpcRFExplorer.PrezoomStartFreqHz = (long)DataGlobals.SpectrumTrace_StartFrequency;
                        // The end frequency is stored together with the start, so a restore always
                        // gets a matched pair.
                        IpcRFExplorer.PrezoomEndFreqHz = (long)DataGlobals.SpectrumTrace_EndFrequency;
                    }
                    break;
                case DeviceType.RtlSdr:
                    if (!IpcRtlSdr.IsZoomed)
                    {
                        // Set if not already been set
                        IpcRtlSdr.PrezoomStartFreqHz = (long)DataGlobals.SpectrumTrace_StartFrequency;
                        // RTL-SDR keeps its own saved range in IpcRtlSdr, separate from the RF
                        // Explorer one.
                        IpcRtlSdr.PrezoomEndFreqHz = (long)DataGlobals.SpectrumTrace_EndFrequency;
                    }
                    break;
                // Other device types keep no saved range and do not assert.
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the range saved by SavePrezoom into the ref arguments. For other device types
        /// both arguments are left as the caller passed them, so callers should initialise them.
        /// </summary>
        public static void GetSavedPrezoom(ref long i64StartFreqHz, ref long i64EndFreqHz)
        {
            switch (Device.OurDeviceType)
            {
                case DeviceType.DEVICE_RF_EXPLORER_MINI:
                case DeviceType.RFExplorer:
                    i64StartFreqHz = IpcRFExplorer.PrezoomStartFreqHz;
                    i64EndFreqHz = IpcRFExplorer.PrezoomEndFreqHz;
                    break;
                case DeviceType.RtlSdr:
                    i64StartFreqHz = IpcRtlSdr.PrezoomStartFreqHz;
                    i64EndFreqHz = IpcRtlSdr.PrezoomEndFreqHz;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Forwards the zoom flag to the RF Explorer or RTL-SDR backend. SavePrezoom reads this
        /// same backend flag to decide whether to overwrite the saved range.
        /// </summary>
        public static bool IsZoomed
        {
            get
            {
                bool bTrueFalse = false;
                switch (Device.OurDeviceType)
                {
                    case DeviceType.DEVICE_RF_EXPLORER_MINI:
                    case DeviceType.RFExplorer:
                        bTrueFalse = IpcRFExplorer.IsZoomed;
                        break;
                    case DeviceType.RtlSdr:
                        bTrueFalse = IpcRtlSdr.IsZoomed;
                        break;
                    case DeviceType.DEVICE_RSA306B:
                    case DeviceType.DEVICE_BLUETOOTH_SENSOR:
                        // RSA306B and Bluetooth are listed only to return false explicitly;
                        // unlisted types also return false through the default case.
                        bTrueFalse = false;
                        break;
                    default:
                        break;
                }
                return bTrueFalse;
            }
            // Writes go to the backend flag. For types without a backend the value is dropped, so
            // IsZoomed reads back as false.
            set
            {
                switch (Device.OurDeviceType)
                {
                    case DeviceType.DEVICE_RF_EXPLORER_MINI:
                    case DeviceType.RFExplorer:
                        IpcRFExplorer.IsZoomed = value;
                        break;
                    case DeviceType.RtlSdr:
                        IpcRtlSdr.IsZoomed = value;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
