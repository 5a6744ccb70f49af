/*
 * Startup and main-window logic shared by several application variants, with the running variant
 * held in CalvaTro.DataGlobals.ThisApp. Static helpers run before the window is used: culture,
 * runtime and command-line setup, variant selection in InitThisApp, then license and device gating
 * in HandleLicenseManagement. Three one-shot timers start the acquisition engine, reset the charts
 * and reveal the form. ProEssentials chart events produce axis labels, cursor readouts, hotspot
 * markers and context menus. Scan-completed callbacks and WndProc copy new data into shared static
 * state and queue redraws through DataGlobals.OurMainUiContext.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Threading;

using ComponentFactory.Krypton.Toolkit;
using Gigasoft.ProEssentials.Enums;
using DrameDor;
using Gigasoft.ProEssentials;
using RFExplorerCommunicator;
using System.Globalization;


namespace SoldaDor
{
   /// <summary>
   /// One form class serves every variant. Which charts, menus, help files and splash forms are
   /// touched is decided at run time from DataGlobals.ThisApp, so most handlers switch on it and
   /// assert on variants they do not handle. Many members are static and read the window through
   /// m_MainForm, so that field has to refer to the live form before any static handler or timer
   /// tick runs.
   /// </summary>
   public class AppMainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
   {
      public const int SUGGESTED_FINAL_SIZE = 400;

      //
      //  Member Variables:
      //
      static public AppMainForm m_MainForm = null;
      /// <summary>
      /// Created by InitThisApp only for the three variants whose case creates it; for every other
      /// variant it stays null, so code reached from those variants must not rely on it.
      /// </summary>
      static public UnManagedInterop m_oUnmanagedInterop = null;

      public FreqParam m_eFreqParamChanged = FreqParam.None;
      /// <summary>
      /// Starts at -1, which lies below any valid combo-box index.
      /// </summary>
      private static int m_iPreviousSelectedProfileIndex = -1;
      /// <summary>
      /// Starts true. Only assignments made through the HasUserChangedFrequencies property trigger
      /// the removal of the region-of-interest annotation; writing this field directly skips that
      /// side effect.
      /// </summary>
      private static bool m_bHasUserChangedFrequencies = true;

      /// <summary>
      /// Backing stores for the NewXxxFreq properties, which pass values through unchanged. Nothing
      /// in this class keeps start, end, center and span consistent with each other; a caller that
      /// changes one has to update the others itself.
      /// </summary>
      public decimal m_decNewStartFreq = (decimal)0.0;
      public decimal m_decNewEndFreq = (decimal)0.0;
      public decimal m_decNewCenterFreq = (decimal)0.0;
      public decimal m_decNewSpanFreq = (decimal)0.0;

      /// <summary>
      /// Passed as text to each variant's about box by Main_ButtonClick.
      /// </summary>
      static private string s_strSerialNumber = "00000000";
      static private string s_strAppTitle1 = "";
      static private string s_strAppTitle2 = "";
      static private string s_strProductModelNumber = "";
      /// <summary>
      /// Set per variant by InitThisApp; one variant leaves it empty.
      /// </summary>
      static private string s_strIniFilename = "";

      //
      //  GUI Objects:
      //
      static public System.Windows.Forms.ToolStripButton m_btnStartScan = null;
      /// <summary>
      /// Static, so the StartButton and StopButton properties can be read and written without a
      /// form instance.
      /// </summary>
      static public System.Windows.Forms.ToolStripButton m_btnStopScan = null;
      /// <summary>
      /// The _copy fields are public references that the static handlers reach through m_MainForm.
      /// The constructor creates none of them and nothing in this class assigns them, so each one
      /// stays null until it is set from outside this class.
      /// </summary>
      public System.Windows.Forms.ToolStripButton btnStartScan_copy;

      public System.Windows.Forms.ToolStripMenuItem btnOnlineHelp_copy;
      public System.Windows.Forms.ToolStripMenuItem btnLocalHelp_copy;
      public System.Windows.Forms.ToolStripMenuItem btnAboutBox_copy;
      public System.Windows.Forms.ToolStripMenuItem btnExit_copy;

      public System.Windows.Forms.ToolStripMenuItem btnConfigureMonitoredFrequencies_copy;
      public System.Windows.Forms.ToolStripMenuItem btnConfigureMonitoredBands_copy;
      public System.Windows.Forms.ToolStripMenuItem btnCreateReport_copy;
      public System.Windows.Forms.ToolStripMenuItem btnOpenReport_copy;

      public XComponent.SliderBar.MACTrackBar sliderManualScaling_copy;
      public XComponent.SliderBar.MACTrackBar sliderHeatmap_copy;
      public XComponent.SliderBar.MACTrackBar sliderWhiteSpaceThreshold_copy;
      public XComponent.SliderBar.MACTrackBar sliderUpper_copy;
      public XComponent.SliderBar.MACTrackBar sliderLower_copy;

      public System.Windows.Forms.MenuStrip mnuMain_copy;
      public System.Windows.Forms.MenuStrip mnuIntermodulation_copy;


      public System.Windows.Forms.ToolStripComboBox tscboPreconfiguredProfiles_copy;
      public Calculator.CalculatorBox calcSpanFreq2_copy;
      public Calculator.CalculatorBox calcCenterFreq2_copy;
      public Calculator.CalculatorBox calcEndFreq2_copy;
      public Calculator.CalculatorBox calcStartFreq2_copy;
      public ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkUseAutoScaling_copy;
      public ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkFastScanOnly_copy;
      public System.Windows.Forms.CheckBox chkHideMaxAndDeltaByDefault_copy;
      public System.Windows.Forms.CheckBox chkHideMaximaByDefault_copy;
      public ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoImportExisting_copy;
      public ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdoAutoGenerate_copy;

      //
      //  Timers:
      //
      public System.Windows.Forms.Timer timerInitForm_copy;
      /// <summary>
      /// The three timers form a one-shot startup chain. timerInitForm_Tick arms timerInitDaqEngine
      /// for one second later, and that tick arms timerShowFormFirstTime for a further second. Each
      /// tick disables its own timer first, so each stage runs once.
      /// </summary>
      public System.Windows.Forms.Timer timerInitDaqEngine_copy;
      public System.Windows.Forms.Timer timerShowFormFirstTime_copy;

      public System.Windows.Forms.ProgressBar progressScanning_copy;
      public System.Windows.Forms.ProgressBar progressScanning2_copy;
      public System.Windows.Forms.ProgressBar progressScanning3_copy;
      public System.Windows.Forms.ProgressBar progressScanning4_copy;

      public System.Windows.Forms.ProgressBar progressWifi_copy;
      public System.Windows.Forms.ProgressBar progressBluetooth_copy;

      public System.Windows.Forms.Label lblStartTimestamp_copy;
      public System.Windows.Forms.Label lblEndTimestamp_copy;
      public System.Windows.Forms.Label lblCurrentTimestamp_copy;

      public System.Windows.Forms.Label lblScanRate_copy;
      public System.Windows.Forms.Label lblScanRate2_copy;
      public System.Windows.Forms.Label lblScanRate3_copy;
      public System.Windows.Forms.Label lblScanRate4_copy;

      public System.Windows.Forms.Label lblLoggingElapsedTime_copy;
      public System.Windows.Forms.Label lblLoggingScanCount_copy;

      public KryptonLabel lblPlaybackLocation_copy;
      public System.Windows.Forms.GroupBox grpScanSettings_copy;
      public KryptonTrackBar sliderPlayRecording_copy;
      public KryptonButton btnStartPlayback_copy;
      public KryptonButton btnStopPlayback_copy;

      public KryptonButton btnOpenRecording_copy;
      public KryptonButton btnCloseRecording_copy;
      public KryptonButton btnSaveRecording_copy;

      public System.Windows.Forms.TextBox txtMaxYCoord_copy;
      /// <summary>
      /// The single combo box behind GetCboStartHz, GetCboEndHz, GetCboCenterHz, GetCboSpanHz and
      /// GetCboHiddenHz. cboXXXX_SelectedIndexChanged copies other combo boxes' selected indices
      /// into it.
      /// </summary>
      public System.Windows.Forms.ComboBox cboHiddenHz_copy;
      public ControlsNAN.CustomPanel panelTop_copy;
      public ZensaVo.ctlSpectrumTraceRFX chartFullSpectrum_copy;
      public ZensaVo.ctlTopographicRFX chartTopographic_copy;
      public ZensaVo.ctlContourMapRFX chartHeatmap_copy;
      public ZensaVo.ctlContourMapRFX chartLoggingHeatmap_copy;
      public ZensaVo.ctlDeltaTraceRFX chartDelta_copy;
      public ZensaVo.ctlThresholdTraceRFX chartThresholdTrace_copy;
      public ZensaVo.ctlCompareTracesRFX chartCompareTraces_copy;
      public ZensaVo.ctlSpectrumTraceIW chartWhiteSpectrum_copy;
      public ZensaVo.ctlBarChartRFX chartBars1_copy;
      public ZensaVo.ctlBarChartRFX chartBars2_copy;
      public ZensaVo.ctlBarChartRFX chartBars3_copy;
      public ZensaVo.ctlBarChartRFX chartBars4_copy;
      public ZensaVo.ctlBarChartRFX chartBands1_copy;
      public ZensaVo.ctlBarChartRFX chartBands2_copy;
      public ZensaVo.ctlBarChartRFX chartBands3_copy;
      public ZensaVo.ctlBarChartRFX chartBands4_copy;
      public ZensaVo.ctlChannelHeatmap_WifiSurveyor chartChannelHeatmap_copy;
      public ZensaVo.ctlChannelSpectrogram_WifiSurveyor chartChannelSpectrogram_copy;
      public ZensaVo.ctlTopoChannels_WifiSurveyor chartTopographicChannels_copy;
      public ZensaVo.ctlChannelTimecourse_WifiSurveyor chartChannelTimecourse_copy;
      public ZensaVo.ctlPieChart_WifiSurveyor chartPieChart_copy;
      public ZensaVo.ctlDifferentialChannels_WifiSurveyor chartDifferentialChannels_copy;
      public GridNAN.BluetoothGridCtrl gridBluetooth_copy;
      public ChartsNAN.Scanner_BleDevicesTimecourses chartBleDevicesTimecourses_copy;
      /// <summary>
      /// UpdateGui_WifiScanCompleted dereferences this grid without a null check, and every network
      /// chart update that follows takes it as its grid argument.
      /// </summary>
      public GridNAN.SurveyGridCtrl gridWifi_copy;
      public ChartsNAN.Scanner_BssidParabolas chartNSBssidParabolas_copy;
      public ChartsNAN.Scanner_BssidTimecourses chartNSBssidTimecourses_copy;
      public ChartsNAN.Scanner_DifferentialBssids chartNSDifferentialBssids_copy;
      public ChartsNAN.Scanner_ChannelUsage chartNSChannelUsage_copy;
      public ChartsNAN.Scanner_ChannelTimecourse chartNSChannelTimecourse_copy;
      public ChartsNAN.Scanner_ChannelHeatmap chartNSChannelHeatmap_copy;
      public ChartsNAN.Scanner_ChannelSpectrogram chartNSChannelSpectrogram_copy;
      public System.Windows.Forms.RadioButton rdoRBW10KHz_copy;
      public System.Windows.Forms.RadioButton rdoRBW250KHz_copy;
      public System.Windows.Forms.RadioButton rdoRBW25KHz_copy;
      public System.Windows.Forms.RadioButton rdoRBW50KHz_copy;
      public System.Windows.Forms.RadioButton rdoRBW100KHz_copy;
      public System.Windows.Forms.RadioButton rdoRBW500KHz_copy;
      public System.Windows.Forms.RadioButton rdoRBW1MHz_copy;
      public System.Windows.Forms.RadioButton rdoRBWDefault_copy;
      /// <summary>
      /// AdjustStepSize uses this combo's SelectedIndex directly as an index into
      /// IpcDevices.AvailableStepSizes_Hz, and sets the index back from GetIndexFromStepSizeHZ. Its
      /// items therefore have to be listed in the same order as that table.
      /// </summary>
      public ComponentFactory.Krypton.Toolkit.KryptonComboBox cboUserSelectedRBW_copy;
      public ComponentFactory.Krypton.Toolkit.KryptonComboBox cboUserSelectedIFGain_copy;
      public ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkEnableAntiAliasingSmoothingFilter_copy;


      /// <summary>
      /// Last snapshot of scan results, shared by the Wi-Fi and Bluetooth completion handlers and
      /// by the report redraw. The Wi-Fi handler replaces it with a shallow clone of
      /// WifiInfo.BssidInfos on each completion. It is null until that handler first runs, and the
      /// Bluetooth handler returns early while it is null.
      /// </summary>
      public static System.Collections.ArrayList m_aoBssidInfos_LKG;

      //
      //  Public Properties:
      //
      public decimal NewStartFreq
      {
         get
         {
            return m_decNewStartFreq;
         }

         set
         {
            m_decNewStartFreq = value;
         }
      }
      public decimal NewEndFreq
      {
         get
         {
            return m_decNewEndFreq;
         }

         set
         {
            m_decNewEndFreq = value;
         }
      }
      public decimal NewCenterFreq
      {
         get
         {
            return m_decNewCenterFreq;
         }

         set
         {
            m_decNewCenterFreq = value;
         }
      }
      public decimal NewSpanFreq
      {
         get
         {
            return m_decNewSpanFreq;
         }

         set
         {
            m_decNewSpanFreq = value;
         }
      }
      public static int PreviousSelectedProfileIndex
      {
         get
         {
            return m_iPreviousSelectedProfileIndex;
         }

         set
         {
            m_iPreviousSelectedProfileIndex = value;
         }
      }
      /// <summary>
      /// Setting true also asks the full-spectrum chart to drop its region-of-interest annotation;
      /// setting false only stores the flag. The chart's TheChart must be a BasicTracesRFX, because
      /// the as-cast result is dereferenced directly.
      /// </summary>
      public static bool HasUserChangedFrequencies
      {
         get
         {
            return m_bHasUserChangedFrequencies;
         }

         set
         {
            m_bHasUserChangedFrequencies = value;

            //
            //  When the user changes the frequencies, the ROI annotations should be removed
            //
            if (true == m_bHasUserChangedFrequencies)
            {
               // GetFullSpectrum is null before the charts exist, so an early assignment only
               // records the flag.
               if (null != OurCharts.GetFullSpectrum)
               {
                  (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).RemoveRoiAnnotation = true;
               }
            }
         }
      }
      /// <summary>
      /// Reads and writes the form caption (Form.Text) directly.
      /// </summary>
      public string Title
      {
         get
         {
            return (this.Text);
         }

         set
         {
            this.Text = value;
         }
      }
      /// <summary>
      /// Static, so the about boxes receive the same value whichever form instance is current.
      /// </summary>
      static public string SerialNumber
      {
         get
         {
            return s_strSerialNumber;
         }

         set
         {
             s_strSerialNumber = value;
         }
      }
      static public string AppTitle1
      {
         get
         {
            return s_strAppTitle1;
         }

         set
         {
            s_strAppTitle1 = value;
         }
      }
        static public string AppTitle2
        {
            get
            {
                return s_strAppTitle2;
            }

            set
            {
                s_strAppTitle2 = value;
            }
        }
        static public string ProductModelNumber
        {
            get
            {
                return s_strProductModelNumber;
            }

            set
            {
                s_strProductModelNumber = value;
            }
        }
        static public string IniFilename
      {
         get
         {
            return s_strIniFilename;
         }

         set
         {
            s_strIniFilename = value;
         }
      }
      static public System.Windows.Forms.ToolStripButton StartButton
      {
         get
         {
            return m_btnStartScan;
         }

         set
         {
            m_btnStartScan = value;
         }
      }
      static public System.Windows.Forms.ToolStripButton StopButton
      {
         get
         {
            return m_btnStopScan;
         }

         set
         {
            m_btnStopScan = value;
         }
      }

      /// <summary>
      /// Static storage behind the instance property IsFullScreen, so all instances share one
      /// value. ShowPopupMenu reads it to choose between the "Full Screen" and "Restore Screen"
      /// entries.
      /// </summary>
      static public bool m_bIsFullScreen = false;

      public bool IsFullScreen
      {
         get
         {
            return (m_bIsFullScreen);
         }

         set
         {
            m_bIsFullScreen = value;
         }
      }

      //
      //  Application Initialized Flag:
      //
      static private bool s_bIsAppInitted = false;

      /// <summary>
      /// Set true near the end of timerInitDaqEngine_Tick, after the charts are reset. It stays
      /// false if that tick returns early for an unknown variant or device type.
      /// </summary>
      static public bool IsAppInitted
      {
         get
         {
            return s_bIsAppInitted;
         }

         set
         {
            s_bIsAppInitted = value;
         }
      }

      protected static bool m_bIsPlaybackPlaying = false;
      public static bool IsPlaybackPlaying
      {
         get
         {
            return m_bIsPlaybackPlaying;
         }

         set
         {
            m_bIsPlaybackPlaying = value;
         }
      }

      /// <summary>
      /// Filled by InitCommandLine, which also creates the list; it is null until that method runs.
      /// </summary>
      static public List<string> ListCmdLineArgs = null;



      //
      //  GUI Helpers:
      //
      public XComponent.SliderBar.MACTrackBar GetSliderManualScaling
      {
         get
         {
            return sliderManualScaling_copy;
         }
      }
      public XComponent.SliderBar.MACTrackBar GetSliderHeatmap
      {
         get
         {
            return sliderHeatmap_copy;
         }
      }
      public XComponent.SliderBar.MACTrackBar GetSliderWhiteSpaceThreshold
      {
         get
         {
            return sliderWhiteSpaceThreshold_copy;
         }
      }
      public XComponent.SliderBar.MACTrackBar GetSliderUpper
      {
         get
         {
            return sliderUpper_copy;
         }
      }
      public XComponent.SliderBar.MACTrackBar GetSliderLower
      {
         get
         {
            return sliderLower_copy;
         }
      }
      public System.Windows.Forms.TextBox AutoScalingText
      {
         get
         {
            return txtMaxYCoord_copy;
         }
      }

      /// <summary>
      /// All four frequency accessors and GetCboHiddenHz return the same hidden combo box, so a
      /// change made through any one of them is seen through all of them.
      /// </summary>
      public System.Windows.Forms.ComboBox GetCboStartHz
      {
         get
         {
            return cboHiddenHz_copy;
         }
      }
      public System.Windows.Forms.ComboBox GetCboEndHz
      {
         get
         {
            return cboHiddenHz_copy;
         }
      }
      public System.Windows.Forms.ComboBox GetCboCenterHz
      {
         get
         {
            return cboHiddenHz_copy;
         }
      }
      public System.Windows.Forms.ComboBox GetCboSpanHz
      {
         get
         {
            return cboHiddenHz_copy;
         }
      }
      public System.Windows.Forms.ComboBox GetCboHiddenHz
      {
         get
         {
            return cboHiddenHz_copy;
         }
      }
      public Calculator.CalculatorBox GetNumtxtSpanFreq
      {
         get
         {
            return calcSpanFreq2_copy;
         }
      }
      public Calculator.CalculatorBox GetNumtxtCenterFreq
      {
         get
         {
            return calcCenterFreq2_copy;
         }
      }
      public Calculator.CalculatorBox GetNumtxtEndFreq
      {
         get
         {
            return calcEndFreq2_copy;
         }
      }
      public Calculator.CalculatorBox GetNumtxtStartFreq
      {
         get
         {
            return calcStartFreq2_copy;
         }
      }
      public System.Windows.Forms.ToolStripComboBox GetCboPreconfiguredProfiles
      {
         get
         {
            return tscboPreconfiguredProfiles_copy;
         }
      }
      public ComponentFactory.Krypton.Toolkit.KryptonCheckBox GetCheckUseAutoScaling
      {
         get
         {
            return chkUseAutoScaling_copy;
         }
      }
      public ComponentFactory.Krypton.Toolkit.KryptonCheckBox GetCheckFastScanOnly
      {
         get
         {
            return chkFastScanOnly_copy;
         }
      }

      /// <summary>
      /// Must run before the form is used. It sets DataGlobals.ThisApp, which almost every handler
      /// here switches on, and sets the titles and the INI name. For most variants it also creates
      /// the UI SynchronizationContext that later Post calls use. Unknown variants assert and
      /// return before the DevicesNAN cross-thread delegates and the version string are set.
      /// </summary>
      public static void InitThisApp(CalvaTro.WhichAppIsRunning thisApp)
      {
         CalvaTro.DataGlobals.ThisApp = thisApp;

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("Touchstone:");

               AppTitle1 = "    Touchstone RF Spectrum Analyzer";
               AppTitle2 = "Touchstone";
                ProductModelNumber = "Touchstone";
                IniFilename = "TOUCHSTONE.INI";

               // WindowsFormsSynchronizationContext binds to the thread that constructs it.
               // InitThisApp therefore has to be called on the UI thread for posted redraws and
               // callbacks to run there.
               CalvaTro.DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
               CalvaTro.DataGlobals.UpdateGui_FromWorkerThread = null;
               m_oUnmanagedInterop = new UnManagedInterop();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("Touchstone-Pro:");

               AppTitle1 = "    Touchstone-Pro RF Spectrum Analyzer  ";
               AppTitle2 = "Touchstone-Pro";
                ProductModelNumber = "Touchstone-Pro";
                IniFilename = "TOUCHSTONEPRO.INI";

               CalvaTro.DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
               CalvaTro.DataGlobals.UpdateGui_FromWorkerThread = null;
               m_oUnmanagedInterop = new UnManagedInterop();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("WifiSurveyor:");

               AppTitle1 = "    WifiSurveyor RF Spectrum Analyzer  ";
               AppTitle2 = "WifiSurveyor";
                ProductModelNumber = "WifiSurveyor";
                IniFilename = "WIFISURVEYOR.INI";

               CalvaTro.DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
               CalvaTro.DataGlobals.UpdateGui_FromWorkerThread = null;
               // This variant registers the Wi-Fi completion and progress callbacks instead of
               // creating the unmanaged interop object, so m_oUnmanagedInterop stays null.
               CalvaTro.DataGlobals.UpdateGui_WifiScanCompleted = new SendOrPostCallback(UpdateGui_WifiScanCompleted);
               CalvaTro.DataGlobals.UpdateGui_WifiScanProgressBar = new SendOrPostCallback(UpdateGui_WifiScanProgressBar);
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("ClearWaves:");

               AppTitle1 = "    Clear Waves -- RF Spectrum Analyzer & Frequency Coordination";
               AppTitle2 = "Clear Waves";
                ProductModelNumber = "Clear Waves";
                IniFilename = "CLEARWAVES.INI";

               CalvaTro.DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
               CalvaTro.DataGlobals.UpdateGui_FromWorkerThread = null;
               m_oUnmanagedInterop = new UnManagedInterop();
               break;

            // This variant only sets titles and the INI name. No synchronization context,
            // callbacks or interop object are created here, so OurMainUiContext keeps whatever
            // value it already had.
            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("NetSurveyor24X:");

               AppTitle1 = "    NetSurveyor24X -- Wifi Scanner & 802.11 Network Discovery";
               AppTitle2 = "NetSurveyor24X";
                ProductModelNumber = "NetSurveyor24X";
                IniFilename = "NETSURVEYOR24X.INI";
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("BlueSleuth:");

               AppTitle1 = "    BlueSleuth -- Bluetooth Scanner & Connection Analyzer";
               AppTitle2 = "BlueSleuth";
                ProductModelNumber = "BlueSleuth";
                IniFilename = "BLUESLEUTH.INI";

               CalvaTro.DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
               CalvaTro.DataGlobals.UpdateGui_FromWorkerThread = null;
               // Registers the Bluetooth callbacks. Both read shared state (m_aoBssidInfos_LKG and
               // the progress bar) and are meant to run through the UI context created on the line
               // above.
               CalvaTro.DataGlobals.UpdateGui_BluetoothScanCompleted = new SendOrPostCallback(UpdateGui_BluetoothScanCompleted);
               CalvaTro.DataGlobals.UpdateGui_BluetoothScanProgressBar = new SendOrPostCallback(UpdateGui_BluetoothScanProgressBar);
               break;

            case CalvaTro.WhichAppIsRunning.FxCharts:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("FxCharts:");

               AppTitle1 = "    FxCharts -- FOREX Charts";
               AppTitle2 = "FxCharts";
                ProductModelNumber = "FxCharts";
                IniFilename = "FXCHARTS.INI";

               CalvaTro.DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
               CalvaTro.DataGlobals.UpdateGui_FromWorkerThread = null;
               break;

            case CalvaTro.WhichAppIsRunning.IntermodAssist:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("IntermodAssist:");

               AppTitle1 = "    IntermodAssist -- Intermodulation Analysis";
               AppTitle2 = "IntermodAssist";
                ProductModelNumber = "IntermodAssist";
                // This variant has an empty INI file name.
                IniFilename = "";
               break;

            case CalvaTro.WhichAppIsRunning.MT4Tracker:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("MT4Tracker:");

               AppTitle1 = "    MT4Tracker -- Manage And Optimize EA Portfolios";
               AppTitle2 = "MT4Tracker";
                ProductModelNumber = "MT4Tracker";
                IniFilename = "MT4TRACKER.INI";
               break;

            case CalvaTro.WhichAppIsRunning.MT4Sidekick:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("MT4Sidekick:");

               AppTitle1 = "    MT4Sidekick -- Portfolio Performance And Trade Manager";
               AppTitle2 = "MT4Sidekick";
                ProductModelNumber = "MT4Sidekick";
                IniFilename = "MT4SIDEKICK.INI";
               break;

            case CalvaTro.WhichAppIsRunning.PortfolioMaker:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("PortfolioMaker:");

               AppTitle1 = "    PortfolioMaker -- Combine FSBPro-Generated Strategies Into Single EA";
               AppTitle2 = "PortfolioMaker";
                ProductModelNumber = "PortfolioMaker";
                IniFilename = "PORTFOLIOMAKER.INI";
               break;

            case CalvaTro.WhichAppIsRunning.PortfolioXmlModifier:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("PortfolioXmlModifier:");

               AppTitle1 = "    PortfolioXmlModifier -- Parse and Modify XML Strategies";
               AppTitle2 = "PortfolioXmlModifier";
                ProductModelNumber = "PortfolioXmlModifier";
                IniFilename = "PORTFOLIOXMLMODIFIER.INI";
               break;

            case CalvaTro.WhichAppIsRunning.StrategyCustomizer:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("StrategyCustomizer:");

               AppTitle1 = "    StrategyCustomizer -- Parse and Modify FSB Strategy";
               AppTitle2 = "StrategyCustomizer";
                ProductModelNumber = "StrategyCustomizer";
                IniFilename = "STRATEGYCUSTOMIZER.INI";
               break;

            case CalvaTro.WhichAppIsRunning.PortfolioLauncher:
               CalvaTro.DebugLogger.Update("");
               CalvaTro.DebugLogger.Update("PortfolioLauncher:");

               AppTitle1 = "    PortfolioLauncher -- Launch FSBPro-Generated Strategies As A Portfolio";
               AppTitle2 = "PortfolioLauncher";
                ProductModelNumber = "PortfolioLauncher";
                IniFilename = "PORTFOLIOLAUNCHER.INI";
               break;

            // Unknown variants stop here, so the DevicesNAN delegates below are never assigned for
            // them.
            default:
               Trace.Assert(false);
               return;
         }

         //
         //  Initialize DevicesNAN Delegates:
         //
         DevicesNAN.Delegate.CrossThreadMethods_ForceDrawCharts = new DevicesNAN.Delegate.delCrossThreadMethods_ForceDrawCharts(CrossThreadMethods.ForceDrawCharts);
         // The DevicesNAN layer calls back into the UI through these delegates. WndProc invokes
         // the subscan-progress and shutdown delegates, so both must be set before the first
         // device message arrives.
         DevicesNAN.Delegate.CrossThreadMethods_SubscanProgressBar = new DevicesNAN.Delegate.delCrossThreadMethods_SubscanProgressBar(CrossThreadMethods.SubscanProgressBar);
         DevicesNAN.Delegate.CrossThreadMethods_ShutdownRFExplorer = new DevicesNAN.Delegate.delShutdownRFExplorer(CrossThreadMethods.ShutdownRFExplorer);
         DevicesNAN.Delegate.CrossThreadMethods_StopScan = new DevicesNAN.Delegate.delCrossThreadMethods_StopScan(CrossThreadMethods.StopScan);

         CalvaTro.DataGlobals.AppVersionString = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
      }

      public AppMainForm()
      {
         if (this.DesignMode)
         {
            return;
         }
      }

      /// <summary>
      /// With bSilentCheck set, the dialog appears only when the website reports a version strictly
      /// newer than the running one. Otherwise the dialog is shown without any comparison in this
      /// method. Nothing happens at all when the running version is unknown.
      /// </summary>
      public void CheckForNewerVersion(bool bSilentCheck, System.Drawing.Color backColor)
      {
         if (null == (Version)CalvaTro.Online.CurrentVersionExe)
         {
            return;
         }

         if (true == bSilentCheck)
         {
            //
            //  We only want to notify the caller IF there is a new version, otherwise we don't want to bother them
            //

            Version newVersion = null;
            // A failed lookup is silent: no dialog and no error message are shown.
            if (true == CalvaTro.Online.GetLatestProductVersionFromWebsite(CalvaTro.Online.DefaultUrlXmlVersionFile, ref newVersion))
            {
               if (CalvaTro.Online.CurrentVersionExe.CompareTo(newVersion) < 0)
               {
                  Form kryptonForm = new CalvaTro.frmCheckForNewVersion(AppMainForm.AppTitle2, CalvaTro.Online.CurrentVersionExe, backColor);
                  // TopMost keeps the modal dialog above the main form and the splash screen.
                  kryptonForm.TopMost = true;
                  kryptonForm.ShowDialog();
               }
            }
         }
         else
         {
            //
            //  Call -- do it live
            //
            Form kryptonForm = new CalvaTro.frmCheckForNewVersion(AppMainForm.AppTitle2, CalvaTro.Online.CurrentVersionExe, backColor);
            kryptonForm.TopMost = true;
            kryptonForm.ShowDialog();
         }
      }

      //
      //  NOTE:  The return value is true if the adjustment is successful, otherwise false:
      //
      public bool AdjustStepSize()
      {
         // Returns true when no change is needed or when the user accepts the 1 MHz RBW. It
         // returns false when the user declines, when the span is too wide for the RtlSdr type,
         // and for any other device type. The span is end minus start, truncated to whole hertz:
         // start 100 MHz and end 600 MHz give 500000000 Hz, which is then compared with
         // FREQ_SPAN_THRESHOLD.
         Int64 iCenterFreq = (Int64)(CalvaTro.DataGlobals.SpectrumTrace_StartFrequency);
         Int64 iSpanFreq = (Int64)(CalvaTro.DataGlobals.SpectrumTrace_EndFrequency) - iCenterFreq;

         switch (DevicesNAN.Device.OurDeviceType)
         {
            case CalvaTro.DeviceType.RFExplorer:
            case CalvaTro.DeviceType.DEVICE_AIRSHARK:
               if (iSpanFreq > CalvaTro.DataGlobals.FREQ_SPAN_THRESHOLD)
               {
                  bool bIsStepSizeOff = false;
                  int iIndex = AppMainForm.m_MainForm.cboUserSelectedRBW_copy.SelectedIndex;
                  // Any available step below 1 MHz counts as too fine for a span above the
                  // threshold. A step of 1 MHz or more leaves the settings unchanged and returns
                  // true.
                  if ((Int64)DevicesNAN.IpcDevices.AvailableStepSizes_Hz[iIndex] < (Int64)1e6)
                  {
                     bIsStepSizeOff = true;
                  }

                  if (true == bIsStepSizeOff)
                  {
                     DialogResult result = (DialogResult)ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("The frequency span exceeds {0} MHz.  It will be necessary to increase the resolution bandwidth (RBW) to 1 MHz.\n\nDo you wish to continue?", (CalvaTro.DataGlobals.FREQ_SPAN_THRESHOLD / (int)(1e6))),
                                                                                    "Frequency Span Exceeds 300 MHz", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                     if (DialogResult.Yes == result)
                     {
                        // The combo index and IpcDevices.StepSizeHZ are both moved to the 1 MHz
                        // entry, so the UI and the device layer agree on the step.
                        iIndex = DevicesNAN.IpcDevices.GetIndexFromStepSizeHZ(1000000);
                        AppMainForm.m_MainForm.cboUserSelectedRBW_copy.SelectedIndex = iIndex;
                        DevicesNAN.IpcDevices.StepSizeHZ = (long)DevicesNAN.IpcDevices.AvailableStepSizes_Hz[iIndex];
                     }
                     else
                     {
                        // Declining leaves the RBW unchanged and reports failure, so the caller
                        // should not apply the new span.
                        return false;
                     }
                  }
               }
               break;

            case CalvaTro.DeviceType.RtlSdr:
               if (iSpanFreq > CalvaTro.DataGlobals.FREQ_SPAN_THRESHOLD)
               {
                  // For this device type the method offers no RBW change; it only rejects the
                  // span.
                  ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("The frequency span is too large.  Please decrease the frequency span to {0} MHz or less.", (CalvaTro.DataGlobals.FREQ_SPAN_THRESHOLD / (int)(1000000))), "Frequency Span Too Large", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  return false;
               }
               break;

            default:
               // Any device type not listed fails even with a narrow span.
               return false;
         }

         return true;
      }

      /// <summary>
      /// Queues a redraw of every chart the running variant shows by posting FastRedrawEx_*
      /// callbacks, each matched to the chart's m_pesgo or m_pego ProEssentials object. The network
      /// charts first have their data rebuilt from m_aoBssidInfos_LKG. Post returns before the
      /// redraw runs, so the catch below only sees exceptions thrown while queuing or updating
      /// data, not those thrown inside the posted callbacks.
      /// </summary>
      public void Reports_ForceAllChartsToBeRedrawn()
      {
         try
         {
            double dtNow;
            switch (CalvaTro.DataGlobals.ThisApp)
            {
               case CalvaTro.WhichAppIsRunning.Touchstone:
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetHeatMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetDeltaChart.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  break;

               case CalvaTro.WhichAppIsRunning.TouchstonePro:
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetHeatMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);

                  // Bar and band charts are indexed from 0 to NBarCharts-1 and NBandCharts-1, and
                  // each is cast to BasicBarsRFX to reach its m_pego object.
                  for (int i = 0; i < OurCharts.NBarCharts; i++)
                  {
                     CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, (OurCharts.GetBarCharts[i].TheChart as ChartsNAN.BasicBarsRFX).m_pego);
                  }

                  for (int i = 0; i < OurCharts.NBandCharts; i++)
                  {
                     CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, (OurCharts.GetBandCharts[i].TheChart as ChartsNAN.BasicBarsRFX).m_pego);
                  }

                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetDeltaChart.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetThresholdTrace.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetCompareTraces.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  break;

               case CalvaTro.WhichAppIsRunning.WifiSurveyor:
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetHeatMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);

                  for (int i = 0; i < OurCharts.NBarCharts; i++)
                  {
                     CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, (OurCharts.GetBarCharts[i].TheChart as ChartsNAN.BasicBarsRFX).m_pego);
                  }

                  for (int i = 0; i < OurCharts.NBandCharts; i++)
                  {
                     CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, (OurCharts.GetBandCharts[i].TheChart as ChartsNAN.BasicBarsRFX).m_pego);
                  }

                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetDeltaChart.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetThresholdTrace.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetCompareTraces.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);

                  // These channel charts are posted with TheChart itself rather than an inner
                  // m_pesgo or m_pego field.
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pe3do, OurCharts.GetChannelSpectrogram.TheChart);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetTopographicChannels.TheChart);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.GetChannelTimecourse.TheChart);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, OurCharts.GetChannelHeatmap.TheChart);

                  // The pie and differential channel charts are optional in this variant and are
                  // skipped when absent.
                  if (null != OurCharts.GetChannelPiechart)
                  {
                     CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pepco, OurCharts.GetChannelPiechart.TheChart);
                  }

                  if (null != OurCharts.GetDifferentialChannels)
                  {
                     CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.GetDifferentialChannels.TheChart);
                  }

                  // The grid is refreshed first, because every network chart update below takes
                  // the grid as an argument.
                  OurCharts.NSGetSurveyGridCtrl.UpdateDataView(AppMainForm.m_aoBssidInfos_LKG);

                  // Current local time as an OLE Automation double; it is computed once, so the
                  // timecourse chart gets a single x value for this refresh.
                  dtNow = System.DateTime.Now.ToOADate();
                  OurCharts.NSGetBssidTimecourses.UpdateData_Real(AppMainForm.m_aoBssidInfos_LKG, dtNow, OurCharts.NSGetSurveyGridCtrl);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, OurCharts.NSGetBssidTimecourses);

                  OurCharts.NSGetDifferentialBssids.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetDifferentialBssids);

                  OurCharts.NSGetChannelUsage.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetChannelUsage);

                  OurCharts.NSGetChannelTimecourse.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetChannelTimecourse);

                  OurCharts.NSGetChannelHeatmap.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, OurCharts.NSGetChannelHeatmap);

                  OurCharts.NSGetChannelSpectrogram.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pe3do, OurCharts.NSGetChannelSpectrogram);
                  break;

               // This variant has none of the spectrum charts and only refreshes the network grid
               // and charts.
               case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
                  OurCharts.NSGetSurveyGridCtrl.UpdateDataView(AppMainForm.m_aoBssidInfos_LKG);

                  dtNow = System.DateTime.Now.ToOADate();
                  OurCharts.NSGetBssidTimecourses.UpdateData_Real(AppMainForm.m_aoBssidInfos_LKG, dtNow, OurCharts.NSGetSurveyGridCtrl);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, OurCharts.NSGetBssidTimecourses);

                  OurCharts.NSGetDifferentialBssids.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetDifferentialBssids);

                  OurCharts.NSGetChannelUsage.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetChannelUsage);

                  OurCharts.NSGetChannelTimecourse.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, OurCharts.NSGetChannelTimecourse);

                  OurCharts.NSGetChannelHeatmap.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, OurCharts.NSGetChannelHeatmap);

                  OurCharts.NSGetChannelSpectrogram.UpdateData_Real(OurCharts.NSGetSurveyGridCtrl, AppMainForm.m_aoBssidInfos_LKG);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pe3do, OurCharts.NSGetChannelSpectrogram);
                  break;

               case CalvaTro.WhichAppIsRunning.ClearWaves:
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetHeatMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetWhiteSpectrum.TheChart as ChartsNAN.BasicTracesIW).m_pesgo);

                  for (int i = 0; i < OurCharts.NBarCharts; i++)
                  {
                     CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, (OurCharts.GetBarCharts[i].TheChart as ChartsNAN.BasicBarsRFX).m_pego);
                  }

                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetDeltaChart.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetCompareTraces.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
                  break;

               default:
                  Trace.Assert(false);
                  return;
            }
         }
         catch (System.Exception ex)
         {
            // Errors are logged, then asserted, so a debug run stops here while a release run
            // continues with whatever redraws were already queued.
            CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
            CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());

            Trace.Assert(false);
         }

         return;
      }

      /// <summary>
      /// Succeeds when the runtime DLL is already present or can be copied into the installation
      /// directory. The &amp;&amp; short-circuits, so the copy is attempted only after the presence
      /// check fails, and the error box appears only when both steps fail.
      /// </summary>
      public static bool CheckForManagedDlls()
      {
         //
         //  Check for the runtime DLL and copy it if needed:
         //
         if (false == CalvaTro.LoadModules.Instance.CheckUnmanagedDll("msvcr100.dll")
                   && false == CalvaTro.LoadModules.Instance.CopyRuntimeToInstallationDirectory("msvcr100.dll"))
         {
             ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("This application requires Microsoft's runtime MSVCR100.DLL", "ERROR -- Missing MS Runtime", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return (false);
         }

         return (true);
      }
      /// <summary>
      /// Pins this thread to en-US with '.' as the decimal separator. Only the current thread is
      /// affected; threads created later keep the system default unless set separately.
      /// </summary>
      public static bool InitCultureInfo()
      {
         System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
         System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");

         // Cultures returned by GetCultureInfo are read-only, and setting NumberDecimalSeparator
         // on one would throw InvalidOperationException, so a writable clone is changed and
         // installed instead.
         CultureInfo oCultureInfo = (CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
         oCultureInfo.NumberFormat.NumberDecimalSeparator = ".";
         System.Threading.Thread.CurrentThread.CurrentCulture = oCultureInfo;

         return (true);
      }

      /// <summary>
      /// Logs the runtime version, start-up path and assembly identity, then compares
      /// Environment.Version.Major with iMinVersion. For example, a runtime reporting major 4
      /// passes a minimum of 4 and fails a minimum of 5.
      /// </summary>
      public static bool RequireDotNetVersion(int iMinVersion)
      {
         CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Zero, string.Format("Environment.Version.Major: {0}", Environment.Version.Major));
         CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Zero, string.Format("Startup Path: {0}", Application.StartupPath));
         CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Zero, string.Format("Application: {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName()));
         CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Zero, string.Format("Version: {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));

         if (Environment.Version.Major < iMinVersion)
         {
             ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("This application requires Microsoft's .NET Runtime version {0}.0 (or greater)", iMinVersion), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Application.Exit only asks the message loops to end, so the false return value is
            // what has to stop the caller from continuing startup.
            Application.Exit();
            return (false);
         }

         return (true);
      }

      /// <summary>
      /// Always returns true. Arguments are processed left to right and later switches override
      /// earlier ones: "-demo_mode -real_mode" ends in real mode, and two "-debug" switches leave
      /// the second level in place.
      /// </summary>
      public static bool InitCommandLine(string[] args, string strWhichApp)
      {
         ListCmdLineArgs = new List<string>();

         // Declared outside the loop, so a second "-debug" without a usable value reuses the level
         // chosen by the first one.
         int debugOption = 0;
         for (int i = 0; i < args.Length; i++)
         {
            ListCmdLineArgs.Add(args[i]);
         }

         //
         //  Handle the command line options:
         //
         if (0 < ListCmdLineArgs.Count)
         {
            for (int i = 0; i < ListCmdLineArgs.Count; i++)
            {
               switch (ListCmdLineArgs[i])
               {
                  case "-demo_mode":
                     CalvaTro.DataGlobals.DoesCmdLineSpecifyDemoMode = true;
                     CalvaTro.DataGlobals.DoesCmdLineSpecifyRealMode = false;
                     break;

                  case "-real_mode":
                     CalvaTro.DataGlobals.DoesCmdLineSpecifyDemoMode = false;
                     CalvaTro.DataGlobals.DoesCmdLineSpecifyRealMode = true;
                     break;

                  case "-debug":
                     {
                        // When "-debug" is the last argument no value is read, and the level comes
                        // from debugOption's current value, which is 0 unless an earlier "-debug"
                        // changed it.
                        if ((i + 1) < ListCmdLineArgs.Count)
                        {
                           // TryParse writes 0 on failure, so "-debug abc" selects level Zero. The
                           // value argument is also visited by the outer loop as its own switch
                           // and ignored there through the default case.
                           Int32.TryParse(ListCmdLineArgs[(i + 1)], out debugOption);
                        }
                        // The number is matched against the DebugLevel values, and anything that
                        // matches none of them falls back to Zero. For example, "-debug 3" selects
                        // Three and "-debug 9" selects Zero.
                        switch (debugOption)
                        {
                           case (int)CalvaTro.DebugLevel.Zero:
                              CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.Zero;
                              break;

                           case (int)CalvaTro.DebugLevel.One:
                              CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.One;
                              break;

                           case (int)CalvaTro.DebugLevel.Two:
                              CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.Two;
                              break;

                           case (int)CalvaTro.DebugLevel.Three:
                              CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.Three;
                              break;

                           case (int)CalvaTro.DebugLevel.Four:
                              CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.Four;
                              break;

                           case (int)CalvaTro.DebugLevel.Five:
                              CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.Five;
                              break;

                           default:
                              CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.Zero;
                              break;
                        }

                        CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber(strWhichApp);
                        CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Zero, string.Format("DebugMode = {0}", debugOption));
                        break;
                     }

                  default:
                     break;
               }
            }
         }

         // A process name containing "debug" in any letter case forces level Four, overriding
         // whatever the command line chose.
         if (Process.GetCurrentProcess().ProcessName.ToLower().Contains("debug"))
         {
            CalvaTro.DataGlobals.OurDebugLevel = CalvaTro.DebugLevel.Four;
         }

         return (true);
      }

      /// <summary>
      /// Runs the startup gates in order and returns false as soon as one fails, after requesting
      /// Application.Exit on most failure paths. The gates are: name and variant agreement, single
      /// instance, license folder setup, driver presence with a demo offer, device model for the
      /// Wi-Fi variant, device mode, then the stored-key lookup or activation. True means startup
      /// may continue, possibly in demo mode.
      /// </summary>
      public static bool HandleLicenseManagement(string strWhichApp)
      {
         DrameDor.LicenseResult oLicenseResult;
         System.Windows.Forms.DialogResult result;

         CalvaTro.DebugLogger.Update(string.Format("HandleLicenseManagement: WhichApp: {0}", strWhichApp));

         // Called before any other Licensor query in this method.
         DrameDor.Licensor.Init(strWhichApp);

         // Only four names are accepted, and each one must match the variant set by InitThisApp.
         // Any other name, including variants that InitThisApp does know, fails here with the same
         // error.
         switch (strWhichApp)
         {
            case "Touchstone":
               if (CalvaTro.DataGlobals.ThisApp == CalvaTro.WhichAppIsRunning.Touchstone)
               {
                  //
                  //  Correct:
                  //
               }
               else
               {
                   ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Invalid 'ThisApp'. The application will now exit...", "Error: 152 -- WRONG_THIS_APP", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  Application.Exit();
                  return false;
               }
               break;

            case "TouchstonePro":
               if (CalvaTro.DataGlobals.ThisApp == CalvaTro.WhichAppIsRunning.TouchstonePro)
               {
                  //
                  //  Correct:
                  //
               }
               else
               {
                   ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Invalid 'ThisApp'. The application will now exit...", "Error: 152 -- WRONG_THIS_APP", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  Application.Exit();
                  return false;
               }
               break;

            case "ClearWaves":
               if (CalvaTro.DataGlobals.ThisApp == CalvaTro.WhichAppIsRunning.ClearWaves)
               {
                  //
                  //  Correct:
                  //
               }
               else
               {
                   ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Invalid 'ThisApp'. The application will now exit...", "Error: 152 -- WRONG_THIS_APP", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  Application.Exit();
                  return false;
               }
               break;

            case "WifiSurveyor":
               if (CalvaTro.DataGlobals.ThisApp == CalvaTro.WhichAppIsRunning.WifiSurveyor)
               {
                  //
                  //  Correct:
                  //
               }
               else
               {
                   ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Invalid 'ThisApp'. The application will now exit...", "Error: 152 -- WRONG_THIS_APP", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  Application.Exit();
                  return false;
               }
               break;

            default:
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Invalid 'ThisApp'. The application will now exit...", "Error: 152 -- WRONG_THIS_APP", MessageBoxButtons.OK, MessageBoxIcon.Hand);
               Application.Exit();
               return false;
         }

         // A second copy of the same app is refused. The device communicator is closed first, when
         // it exists, before exit is requested.
         if (true == DrameDor.Licensor.IsAppAlreadyRunning(strWhichApp))
         {
            DrameDor.NSAlert alert = new DrameDor.NSAlert();
            alert.TitleText = "FAILED";
            alert.ContentText = string.Format("{0} is already running.", strWhichApp);
            alert.AlertStyle = System.Windows.Forms.MessageBoxIcon.Error;
            alert.RunModal();

            if (null != DevicesNAN.DeviceProps.OurRfeCommunicator)
            {
               DevicesNAN.DeviceProps.OurRfeCommunicator.Close();
            }
            Application.Exit();
            return false;
         }

         // The license folder is derived from the app name; failure here is reported as an
         // internal error and ends startup.
         if (false == DrameDor.S3Utils.SetAmazonFolderURL_V3(strWhichApp))
         {
            DrameDor.NSAlert alert = new DrameDor.NSAlert();
            alert.TitleText = "FAILED";
            alert.ContentText = "Internal Error: Invalid license server folder URL.";
            alert.AlertStyle = System.Windows.Forms.MessageBoxIcon.Error;
            alert.RunModal();

            if (null != DevicesNAN.DeviceProps.OurRfeCommunicator)
            {
               DevicesNAN.DeviceProps.OurRfeCommunicator.Close();
            }
            Application.Exit();
            return false;
         }


         //
         //  Check for Silicon Labs driver installation:
         //
         if ((true == DrameDor.Licensor.DoesAppRequireSiliconLabsDriver(strWhichApp))
            && (false == DevicesNAN.RFESupport.IsSiliconLabsDriverInstalled()))
         {
            // Reached only when the licensor says this app needs the driver and the driver is not
            // installed. Answering Yes sets simulation mode and returns true at once, which skips
            // the device-model, device-mode and license-key checks below.
            CalvaTro.NANMessageBoxA myMsgBox = new CalvaTro.NANMessageBoxA();
            myMsgBox.Lines[0] = ("");
            myMsgBox.Lines[1] = ("An RF analyzer device could not be detected.");
            myMsgBox.Lines[2] = ("");
            myMsgBox.Lines[3] = ("Would you like to run the program in Demo mode?");
            myMsgBox.Text = ("DEMO MODE?");
            myMsgBox.MsgButtons = MessageBoxButtons.YesNo;

            result = myMsgBox.ShowIt();
            if (DialogResult.Yes == result)
            {
               CalvaTro.DebugLogger.Update(string.Format("LicenseManager: No Device ==> Launch Demo Mode"));

               CalvaTro.DataGlobals.RunInSimulationMode = true;
               return true;
            }

            if (null != DevicesNAN.DeviceProps.OurRfeCommunicator)
            {
               DevicesNAN.DeviceProps.OurRfeCommunicator.Close();
            }
            Application.Exit();
            return (false);
         }

         //
         //  Handle WifiSurveyor/RFExplorer specially -- it must RFE in Wifi mode:
         //
         if (true == DrameDor.Licensor.WhichApp.Contains("WifiSurveyor"))
         {
            // Runs for the Wi-Fi variant on every path that reaches here, so OurRfeCommunicator
            // has to exist. Six models are accepted; any other model triggers the demo-mode offer.
            switch ((RFExplorerCommunicator.RFECommunicator.eModel)DevicesNAN.DeviceProps.OurRfeCommunicator.GetActiveModel())
            {
               //
               //  Correct devices for WifiSurveyor:
               //
               case RFECommunicator.eModel.MODEL_2400:
               case RFECommunicator.eModel.MODEL_WSUB3G:
               case RFECommunicator.eModel.MODEL_6G:
               case RFECommunicator.eModel.MODEL_2400_PLUS:
               case RFECommunicator.eModel.MODEL_4G_PLUS:
               case RFECommunicator.eModel.MODEL_6G_PLUS:
                  break;

               //
               //  Invalid for WifiSurveyor:
               //
               default:
                  {
                     // Preset to No, so the code below treats a dismissed box as No unless ShowIt
                     // returns Yes.
                     result = System.Windows.Forms.DialogResult.No;
                     CalvaTro.NANMessageBoxA myMsgBox = new CalvaTro.NANMessageBoxA();
                     myMsgBox.Lines[0] = ("");
                     myMsgBox.Lines[1] = ("The analyzer device attached to this PC is not supported by WifiSurveyor.");
                     myMsgBox.Lines[2] = ("");
                     myMsgBox.Lines[3] = ("Would you like to run the program in Demo mode?");
                     myMsgBox.Text = ("DEMO MODE?");
                     myMsgBox.MsgButtons = MessageBoxButtons.YesNo;

                     result = myMsgBox.ShowIt();

                     if (DialogResult.Yes == result)
                     {
                        CalvaTro.DebugLogger.Update(string.Format("LicenseManager: Device not supported by WifiSurveyor ==> Launch Demo Mode"));
                        // Unlike the driver branch above, this path returns without touching
                        // RunInSimulationMode, so the flag keeps whatever value it already had.
                        return (true);
                     }

                     if (null != DevicesNAN.DeviceProps.OurRfeCommunicator)
                     {
                        DevicesNAN.DeviceProps.OurRfeCommunicator.Close();
                     }
                     Application.Exit();
                     return (false);
                  }
            }
         }

         // Every path that reaches here goes on with a detected device, so simulation mode is
         // cleared.
         CalvaTro.DataGlobals.RunInSimulationMode = false;


         //
         //  CASE 1:  The user attached a True RFE device:
         //
         switch (DevicesNAN.Device.OurDeviceType)
         {
            // Only this device type checks the analyzer mode and, for the Wi-Fi variant, sets the
            // supported ISM bands.
            case CalvaTro.DeviceType.RFExplorer:
               CalvaTro.DebugLogger.Update(string.Format("HandleLicenseManagement: DeviceType ==> RF Explorer"));


               //
               //  OUR Touchstone/Clearwaves applications requires the device to be in Spectrum analyzer mode:
               //
               if (false == DevicesNAN.DeviceProps.OurRfeCommunicator.IsSpectrumAnalyzerMode())
               {
                   // A device in any other mode ends startup. This check applies to every accepted
                   // app name, not only the two named in the comment above.
                   ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("This program requires the RF Explorer device to be in 'Spectrum Analyzer' mode.  The application will now exit...", "Error: 151 -- WRONG_MODE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  Application.Exit();
                  return false;
               }

               switch (strWhichApp)
               {
                  case "WifiSurveyor":
                  {
                     // Defaults are 2.4 GHz on and 6 GHz off; the model switch then confirms them
                     // or swaps them. For example, MODEL_6G ends with Supports24GHzBand false and
                     // Supports6GHzBand true.
                     CalvaTro.IsmBand.Supports24GHzBand = true;
                     CalvaTro.IsmBand.Supports6GHzBand = false;
                     switch ((RFExplorerCommunicator.RFECommunicator.eModel)DevicesNAN.DeviceProps.OurRfeCommunicator.GetActiveModel())
                     {
                        case RFECommunicator.eModel.MODEL_2400:
                        case RFECommunicator.eModel.MODEL_WSUB3G:
                        case RFECommunicator.eModel.MODEL_2400_PLUS:
                        case RFECommunicator.eModel.MODEL_4G_PLUS:
                           {
                              //
                              //  Correct:
                              //
                              CalvaTro.IsmBand.Supports24GHzBand = true;
                              CalvaTro.IsmBand.Supports6GHzBand = false;
                           }
                           break;

                        case RFECommunicator.eModel.MODEL_6G:
                        case RFECommunicator.eModel.MODEL_6G_PLUS:
                           {
                              //
                              //  Correct:
                              //
                              CalvaTro.IsmBand.Supports24GHzBand = false;
                              CalvaTro.IsmBand.Supports6GHzBand = true;
                           }
                           break;

                        default:
                           {
                               ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Sorry, the attached device is not supported by WifiSurveyor", "ERROR -- Device Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                              Application.Exit();
                              return (false);
                           }
                     }
                  }
                  break;

                  default:
                     break;
               }

               break;

            case CalvaTro.DeviceType.RtlSdr:
               CalvaTro.DebugLogger.Update(string.Format("HandleLicenseManagement: DeviceType ==> RtlSdr"));

               //
               //  We are finished using the RF Explorer Daq device
               //
               DevicesNAN.DeviceProps.OurRfeCommunicator.Close();
               break;

            case CalvaTro.DeviceType.IntermodAssist:
               CalvaTro.DebugLogger.Update(string.Format("HandleLicenseManagement: DeviceType ==> IntermodAssist"));
               break;

            default:

               break;
         }

         //
         //  Exit now if this is a non-licensed app:
         //
         if ((false == DrameDor.Licensor.DoesAppRequireLicenseKey) && (strWhichApp == "Touchstone"))
         {
            // Only the first accepted name can skip the key checks, and only when the licensor
            // reports that no key is required. The other names always continue to the key lookup.
            return true;
         }

         string strPersistedEmail = "";
         string strPersistedKey = "";
         // A stored key is checked for deactivation first. A deactivated key ends startup with
         // false but, unlike the earlier failures, does not call Application.Exit, so the caller
         // has to stop on the return value.
         if ((true == DrameDor.LicenseMgr.IsExistsPersistedLicenseKey(strWhichApp, out strPersistedEmail, out strPersistedKey)))
         {
            string strDeactivatedKey;

            //
            //  Check to see if this key has been deactiviated:
            //
            if (DrameDor.LicenseMgr.IsPersistedLicenseKeyDeactivated(strWhichApp, out strDeactivatedKey))
            {
               MessageBox.Show(string.Format("Sorry -- the license key {0} has been deactivated and is no longer valid.", strDeactivatedKey), "DEACTIVATED LICENSE KEY", MessageBoxButtons.OK, MessageBoxIcon.Hand);
               return false;
            }
         }

         // Repeats the lookup; a stored key that was not deactivated lets startup continue without
         // activation.
         if ((true == DrameDor.LicenseMgr.IsExistsPersistedLicenseKey(strWhichApp, out strPersistedEmail, out strPersistedKey)))
         {
            //
            //  OK - serial number exists and it is valid -- move on
            //
            return (true);
         }

         //
         //  Now call the license activation:
         //
         oLicenseResult = DrameDor.frmDrameDor.DoLicenseKeyActivation(strWhichApp);
         // Only SUCCESS continues. Every other result, including values that reach the default
         // label, returns false without any further message from this method.
         switch (oLicenseResult)
         {
            case LicenseResult.SUCCESS:
               //
               //  This is the normal case -- successful registration
               //
               return (true);

            case LicenseResult.EMPTY_EMAIL:
               return (false);

            case LicenseResult.EMPTY_LICENSE_KEY:
               return (false);

            case LicenseResult.INVALID_EMAIL_OR_LICENSE_KEY:
               return (false);


            case LicenseResult.EXPIRED_EMAIL_OR_LICENSE_KEY:
               return (false);

            case LicenseResult.INTERNAL_ERROR_HTTP_CONNECTION:
               return (false);

            case LicenseResult.INTERNAL_ERROR_IO_EXCEPTION:
               return (false);

            case LicenseResult.INTERNAL_ERROR_APP_EXCEPTION:
               return (false);

            case LicenseResult.USER_PRESSED_CLOSE_BUTTON:
            default:
               return (false);
         }
      }

      /// <summary>
      /// Formats grid-line labels for every ProEssentials chart that shares this handler. AxisType
      /// 0 is the Y axis, where plotted values are mapped back to display values chart by chart.
      /// AxisType 2 is the X axis, shown in MHz. Other axis types keep the library's own labels.
      /// </summary>
      public void PEChart_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
      {
         double dTmp = (double)(-118.0);
         if (0 == e.AxisType)
         {
            for (int i = 0; i < OurCharts.NBarCharts; i++)
            {
               if (sender.Equals(OurCharts.GetBarCharts[i].PeObject))
               {
                  // The formula reduces to value minus 118, truncated toward zero. For example,
                  // 50.7 gives (507 - 1180) / 10 = -67.3, shown as "-67".
                  dTmp = (((1000.0 * e.NumberValue / 1.0e2) - 1180.0) / 1.0e1);
                  e.NumberString = ((int)dTmp).ToString();
                  return;
               }
            }
            for (int i = 0; i < OurCharts.NBandCharts; i++)
            {
               if (sender.Equals(OurCharts.GetBandCharts[i].PeObject))
               {
                  dTmp = (((1000.0 * e.NumberValue / 1.0e2) - 1180.0) / 1.0e1);
                  e.NumberString = ((int)dTmp).ToString();
                  return;
               }
            }

            if ((null != OurCharts.GetTopographicMap) && sender.Equals(OurCharts.GetTopographicMap.PeObject))
            {
               //
               //  Y-Axis:
               //
               double dNumberValue = e.NumberValue;
               // Negative plot values are mirrored, so -50 and 50 both get the same label.
               if (dNumberValue < 0)
               {
                  dNumberValue *= -1;
               }
               double dFromDbm = 0.0;
               double dToDbm = -100.0;
               double dFromLabel = -118.0;
               double dToLabel = -30.0;

               double num = dNumberValue - dFromDbm;
               double den = dToDbm - dFromDbm;
               // den becomes 100, so ratio is simply the value divided by 100.
               den *= -1.0;
               double ratio = num / den;

               // Linear interpolation from -118 at 0 to -30 at 100. For example, 50 gives -59 +
               // -15 = -74. Values above 100 extrapolate: 150 gives 59 - 45 = 14.
               dNumberValue = dFromLabel * (1.0 - ratio) + dToLabel * ratio;
               dTmp = dNumberValue;
            }
            else if ((null != OurCharts.GetTopographicChannels) && sender.Equals(OurCharts.GetTopographicChannels.PeObject))
            {
               //
               //  Y-Axis:
               //
               double dNumberValue = e.NumberValue;
               if (dNumberValue < 0)
               {
                  dNumberValue *= -1;
               }
               double dFromDbm = 0.0;
               double dToDbm = -100.0;
               double dFromLabel = -118.0;
               double dToLabel = -30.0;

               double num = dNumberValue - dFromDbm;
               double den = dToDbm - dFromDbm;
               den *= -1.0;
               double ratio = num / den;

               // Same mapping as the topographic map: 0 gives -118, 50 gives -74, 100 gives -30.
               dNumberValue = dFromLabel * (1.0 - ratio) + dToLabel * ratio;
               dTmp = dNumberValue;
            }
            else if ((null != OurCharts.GetDifferentialChannels) && sender.Equals(OurCharts.GetDifferentialChannels.TheChart))
            {
               //
               //  Y-Axis:
               //
               double dNumberValue = e.NumberValue;
               // This branch compares the sender with TheChart rather than with PeObject. Values
               // are clamped to 0..100 before mapping, so labels never leave -118..118.
               if (dNumberValue < 0)
               {
                  dNumberValue = 0;
               }
               if (dNumberValue > 100)
               {
                  dNumberValue = 100;
               }
               double dFromDbm = 0.0;
               double dToDbm = 100.0;
               double dFromLabel = -118.0;
               double dToLabel = 118.0;

               double num = dNumberValue - dFromDbm;
               double den = dToDbm - dFromDbm;
               double ratio = num / den;

               // Maps 0..100 onto -118..118, which is -118 + 2.36 × value. For example, 25 gives
               // -88.5 + 29.5 = -59, and 50 gives 0.
               dNumberValue = dFromLabel * (1.0 - ratio) + dToLabel * ratio;
               dTmp = dNumberValue;
            }
            else if ((null != OurCharts.GetBleDevicesTimecourses) && sender.Equals(OurCharts.GetBleDevicesTimecourses))
            {
               //
               //  Y-Axis:
               //
               double dNumberValue = e.NumberValue;
               // This branch compares the sender with the chart object itself. Values are clamped
               // to 0..100 and mapped onto -100..0, so 25 gives -75.
               if (dNumberValue < 0)
               {
                  dNumberValue = 0;
               }
               if (dNumberValue > 100)
               {
                  dNumberValue = 100;
               }
               double dFromDbm = 0.0;
               double dToDbm = 100.0;
               double dFromLabel = -100.0;
               double dToLabel = 0.0;

               double num = dNumberValue - dFromDbm;
               double den = dToDbm - dFromDbm;
               double ratio = num / den;

               dNumberValue = dFromLabel * (1.0 - ratio) + dToLabel * ratio;
               dTmp = dNumberValue;
            }
            else
            {
               // All other charts keep the plotted value, so the label is just its truncated
               // integer, for example -67.8 shown as "-67".
               dTmp = e.NumberValue;
            }

            // Heat-map Y labels are blanked, which overrides any mapping computed above.
            if ((null != OurCharts.GetHeatMap) && sender.Equals(OurCharts.GetHeatMap.PeObject))
            {
               e.NumberString = "";
               return;
            }
            if ((null != OurCharts.GetLoggingHeatMap) && sender.Equals(OurCharts.GetLoggingHeatMap.PeObject))
            {
               e.NumberString = "";
               return;
            }
            // The cast truncates toward zero, so -74.9 is shown as "-74", not "-75".
            e.NumberString = ((int)dTmp).ToString();
         }
         else if (2 == e.AxisType)
         {
            //
            //  X-Axis
            //
            if (null != OurCharts.GetBleDevicesTimecourses)
            {
               // The BLE timecourse chart keeps the library's default X labels instead of MHz.
               if (sender.Equals(OurCharts.GetBleDevicesTimecourses))
               {
                  return;
               }
            }

            // Hertz are divided by 1e6 with up to ten decimals and no trailing zeros: 2412000000
            // gives "2412 MHz" and 433920000 gives "433.92 MHz". A value of 0 has no digits under
            // this pattern and prints as " MHz".
            string strNumber = string.Format("{0:#.##########} MHz", (e.NumberValue / 1.0e6));
            e.NumberString = strNumber;
         }
      }

      /// <summary>
      /// Only clicks on a data point add a marker, placed at the graph location the library
      /// reports. The if-else chain dereferences each chart's PeObject in turn, so every chart
      /// tested before the sender's own one must exist.
      /// </summary>
      public void PEChart_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
      {
         Gigasoft.ProEssentials.Structs.GraphLoc glHotSpot;
         if (sender.Equals(OurCharts.GetFullSpectrum.PeObject))
         {
            if (OurCharts.GetFullSpectrum.PeObject.PeFunction.GetHotSpotData().Type == Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint)
            {
               glHotSpot = OurCharts.GetFullSpectrum.PeObject.PeFunction.GetGraphLoc();
               (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).AddHotspotMarker(glHotSpot.X, glHotSpot.Y);
            }
         }
         else if (sender.Equals(OurCharts.GetDeltaChart.PeObject))
         {
            if (OurCharts.GetDeltaChart.PeObject.PeFunction.GetHotSpotData().Type == Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint)
            {
               glHotSpot = OurCharts.GetDeltaChart.PeObject.PeFunction.GetGraphLoc();
               (OurCharts.GetDeltaChart.TheChart as ChartsNAN.BasicTracesRFX).AddHotspotMarker(glHotSpot.X, glHotSpot.Y);
            }
         }
         else if (sender.Equals(OurCharts.GetThresholdTrace.PeObject))
         {
            if (OurCharts.GetThresholdTrace.PeObject.PeFunction.GetHotSpotData().Type == Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint)
            {
               glHotSpot = OurCharts.GetThresholdTrace.PeObject.PeFunction.GetGraphLoc();
               (OurCharts.GetThresholdTrace.TheChart as ChartsNAN.BasicTracesRFX).AddHotspotMarker(glHotSpot.X, glHotSpot.Y);
            }
         }
         else if (sender.Equals(OurCharts.GetCompareTraces.PeObject))
         {
            if (OurCharts.GetCompareTraces.PeObject.PeFunction.GetHotSpotData().Type == Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint)
            {
               glHotSpot = OurCharts.GetCompareTraces.PeObject.PeFunction.GetGraphLoc();
               (OurCharts.GetCompareTraces.TheChart as ChartsNAN.BasicTracesRFX).AddHotspotMarker(glHotSpot.X, glHotSpot.Y);
            }
         }
         else if (sender.Equals(OurCharts.GetTopographicMap.PeObject))
         {
            if (OurCharts.GetTopographicMap.PeObject.PeFunction.GetHotSpotData().Type == Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint)
            {
               glHotSpot = OurCharts.GetTopographicMap.PeObject.PeFunction.GetGraphLoc();
               (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).AddHotspotMarker(glHotSpot.X, glHotSpot.Y);
            }
         }
         else if (sender.Equals(OurCharts.GetWhiteSpectrum.PeObject))
         {
            if (OurCharts.GetWhiteSpectrum.PeObject.PeFunction.GetHotSpotData().Type == Gigasoft.ProEssentials.Enums.HotSpotType.DataPoint)
            {
               glHotSpot = OurCharts.GetWhiteSpectrum.PeObject.PeFunction.GetGraphLoc();
               (OurCharts.GetWhiteSpectrum.TheChart as ChartsNAN.BasicTracesIW).AddHotspotMarker(glHotSpot.X, glHotSpot.Y);
            }
         }
      }

      public void PEChart_MouseUp(object sender, MouseEventArgs e)
      {
         // Calls the form's own OnMouseUp with the chart's event args, so MouseUp subscribers on
         // the form also see this click, in the chart's coordinates.
         base.OnMouseUp(e);

         if (e.Button == MouseButtons.Right)
         {
            // Most charts pass the click's y unchanged; two cases add 25 pixels. ShowPopupMenu
            // then adds the chart-specific offsets that place the menu in form coordinates.
            int iTempY = e.Y;

            if (sender.Equals(OurCharts.GetFullSpectrum.PeObject))
            {
               iTempY = e.Y;
            }
            else if (sender.Equals(OurCharts.GetDeltaChart.PeObject))
            {
               iTempY = e.Y;
            }
            else if (sender.Equals(OurCharts.GetThresholdTrace.PeObject))
            {
               iTempY = e.Y;
            }
            else if (sender.Equals(OurCharts.GetCompareTraces.PeObject))
            {
               iTempY = e.Y;
            }
            else if (sender.Equals(OurCharts.GetHeatMap.PeObject))
            {
               iTempY = e.Y;
            }
            else if ((null != OurCharts.GetLoggingHeatMap) && sender.Equals(OurCharts.GetLoggingHeatMap.PeObject))
            {
               iTempY = e.Y;
            }
            else if (sender.Equals(OurCharts.GetTopographicMap.PeObject))
            {
               // The topographic map's offset depends on the variant. Unknown variants assert and
               // show no menu.
               switch (CalvaTro.DataGlobals.ThisApp)
               {
                  case CalvaTro.WhichAppIsRunning.Touchstone:
                  case CalvaTro.WhichAppIsRunning.TouchstonePro:
                  case CalvaTro.WhichAppIsRunning.WifiSurveyor:
                     iTempY = e.Y;
                     break;

                  case CalvaTro.WhichAppIsRunning.ClearWaves:
                     iTempY = e.Y + 25;
                     break;

                  default:
                     Trace.Assert(false);
                     return;
               }
            }
            else if (sender.Equals(OurCharts.GetWhiteSpectrum.PeObject))
            {
               iTempY = e.Y + 25;
            }

            for (int i = 0; i < OurCharts.NBarCharts; i++)
            {
               if (sender.Equals(OurCharts.GetBarCharts[i].PeObject))
               {
                  iTempY = e.Y;
               }
            }

            for (int i = 0; i < OurCharts.NBandCharts; i++)
            {
               if (sender.Equals(OurCharts.GetBandCharts[i].PeObject))
               {
                  iTempY = e.Y;
               }
            }

            // Called for every right click, including senders that matched nothing above;
            // ShowPopupMenu decides whether a menu actually appears.
            ShowPopupMenu(sender, e.X, iTempY);
         }
      }

      /// <summary>
      /// Writes a live cursor readout into cell [0,1] of the chart's annotation table. Bar and band
      /// charts show the name of the monitored entry under the cursor; trace charts show frequency
      /// and, in most cases, power. Senders not in the known list return at once, so they never
      /// reach the Pesgo cast at the end.
      /// </summary>
      public void PEChart_MouseMove(object sender, MouseEventArgs e)
      {
         //
         //  Is the selected PE control built by us and can be queried?
         //
         bool bIsMyPeControl = false;

         if (sender.Equals(OurCharts.GetFullSpectrum.PeObject))
         {
            bIsMyPeControl = true;
         }
         else if (sender.Equals(OurCharts.GetHeatMap.PeObject))
         {
            bIsMyPeControl = true;
         }
         else if ((null != OurCharts.GetLoggingHeatMap) && sender.Equals(OurCharts.GetLoggingHeatMap.PeObject))
         {
            bIsMyPeControl = true;
         }
         else if (sender.Equals(OurCharts.GetDeltaChart.PeObject))
         {
            bIsMyPeControl = true;
         }
         else if (sender.Equals(OurCharts.GetThresholdTrace.PeObject))
         {
            bIsMyPeControl = true;
         }
         else if (sender.Equals(OurCharts.GetCompareTraces.PeObject))
         {
            bIsMyPeControl = true;
         }
         else if (sender.Equals(OurCharts.GetTopographicMap.PeObject))
         {
            bIsMyPeControl = true;
         }
         else if (sender.Equals(OurCharts.GetWhiteSpectrum.PeObject))
         {
            bIsMyPeControl = true;
         }

         for (int i = 0; i < OurCharts.NBarCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBarCharts[i].PeObject))
            {
               bIsMyPeControl = true;
               break;
            }
         }

         for (int i = 0; i < OurCharts.NBandCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBandCharts[i].PeObject))
            {
               bIsMyPeControl = true;
               break;
            }
         }

         if (false == bIsMyPeControl)
         {
            return;
         }

         for (int i = 0; i < OurCharts.NBarCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBarCharts[i].PeObject))
            {
               Gigasoft.ProEssentials.Pego peObject = (Gigasoft.ProEssentials.Pego)sender;

               // The cell is cleared and redrawn first, so moving off an entry, or into the
               // 0.2–0.8 gap between entries, leaves an empty readout.
               peObject.PeAnnotation.Table.Working = 0;
               peObject.PeAnnotation.Table.Color[0, 1] = System.Drawing.Color.FromArgb(255, 255, 255);
               peObject.PeAnnotation.Table.Text[0, 1] = "";
               peObject.PeFunction.DrawTable(0);

               Point pt = (Point)peObject.PeUserInterface.Cursor.LastMouseMove;
               int x = pt.X;
               int y = pt.Y;
               int iSubset = 0;
               int iGraphX = x;
               int iGraphY = y;
               double dGraphX = (double)0.0;
               double dGraphY = (double)0.0;

               // Converts the last mouse position from pixels to graph units; dGraphX then holds a
               // fractional bar position.
               peObject.PeFunction.ConvPixelToGraph(ref iSubset,
                                                    ref iGraphX,
                                                    ref iGraphY,
                                                    ref dGraphX,
                                                    ref dGraphY,
                                                    false,
                                                    false,
                                                    false);
               int ii = -1;
               // Only positions within 0.2 of a whole number count as being on a bar, and each bar
               // chart covers 40 consecutive entries. For example, on chart i = 2, x = 5.1 selects
               // entry 4 + 80 = 84, x = 5.9 selects entry 5 + 80 = 85, and x = 5.5 selects
               // nothing.
               double zz = dGraphX - (int)dGraphX;
               if (zz <= 0.2)
               {
                  // Near the left edge, x = 0.1 would give entry -1, so the index is raised to 0.
                  ii = ((int)dGraphX - 1) + (i * 40);
                  if (ii < 0)
                  {
                     ii = 0;
                  }

                  if (true == CalvaTro.DataGlobals.MonitoredFrequencies[ii].IsEnabled)
                  {
                     peObject.PeAnnotation.Table.Working = 0;
                     peObject.PeAnnotation.Table.Color[0, 1] = System.Drawing.Color.FromArgb(255, 255, 255);
                     peObject.PeAnnotation.Table.Text[0, 1] = CalvaTro.DataGlobals.MonitoredFrequencies[ii].FriendlyName;
                     peObject.PeFunction.DrawTable(0);
                  }
               }
               else if (zz >= 0.8)
               {
                  ii = ((int)dGraphX) + (i * 40);

                  if (true == CalvaTro.DataGlobals.MonitoredFrequencies[ii].IsEnabled)
                  {
                     peObject.PeAnnotation.Table.Working = 0;
                     peObject.PeAnnotation.Table.Color[0, 1] = System.Drawing.Color.FromArgb(255, 255, 255);
                     peObject.PeAnnotation.Table.Text[0, 1] = CalvaTro.DataGlobals.MonitoredFrequencies[ii].FriendlyName;
                     peObject.PeFunction.DrawTable(0);
                  }
               }

               return;
            }
         }

         for (int i = 0; i < OurCharts.NBandCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBandCharts[i].PeObject))
            {
               Gigasoft.ProEssentials.Pego peObject = (Gigasoft.ProEssentials.Pego)sender;

               peObject.PeAnnotation.Table.Working = 0;
               peObject.PeAnnotation.Table.Color[0, 1] = System.Drawing.Color.FromArgb(255, 255, 255);
               peObject.PeAnnotation.Table.Text[0, 1] = "";
               peObject.PeFunction.DrawTable(0);

               Point pt = (Point)peObject.PeUserInterface.Cursor.LastMouseMove;
               int x = pt.X;
               int y = pt.Y;
               int iSubset = 0;
               int iGraphX = x;
               int iGraphY = y;
               double dGraphX = (double)0.0;
               double dGraphY = (double)0.0;

               peObject.PeFunction.ConvPixelToGraph(ref iSubset, ref iGraphX, ref iGraphY, ref dGraphX, ref dGraphY, false, false, false);
               int ii = -1;
               double zz = dGraphX - (int)dGraphX;
               if (zz <= 0.2)
               {
                  ii = ((int)dGraphX - 1) + (i * 40);
                  if (ii < 0)
                  {
                     ii = 0;
                  }

                  // Band charts use the same 40-per-chart indexing, but look up names in
                  // MonitoredBands.
                  if (true == CalvaTro.DataGlobals.MonitoredBands[ii].IsEnabled)
                  {
                     peObject.PeAnnotation.Table.Working = 0;
                     peObject.PeAnnotation.Table.Color[0, 1] = System.Drawing.Color.FromArgb(255, 255, 255);
                     peObject.PeAnnotation.Table.Text[0, 1] = CalvaTro.DataGlobals.MonitoredBands[ii].FriendlyName;
                     peObject.PeFunction.DrawTable(0);
                  }
               }
               else if (zz >= 0.8)
               {
                  ii = ((int)dGraphX) + (i * 40);

                  if (true == CalvaTro.DataGlobals.MonitoredBands[ii].IsEnabled)
                  {
                     peObject.PeAnnotation.Table.Working = 0;
                     peObject.PeAnnotation.Table.Color[0, 1] = System.Drawing.Color.FromArgb(255, 255, 255);
                     peObject.PeAnnotation.Table.Text[0, 1] = CalvaTro.DataGlobals.MonitoredBands[ii].FriendlyName;
                     peObject.PeFunction.DrawTable(0);
                  }
               }

               return;
            }
         }

         //
         //  Normal controls:
         //
         Gigasoft.ProEssentials.Pesgo peObject2 = (Gigasoft.ProEssentials.Pesgo)sender;
         // Every remaining known sender is treated as a Pesgo scientific graph; the Pego bar and
         // band charts have already returned above.
         Point pt2 = (Point)peObject2.PeUserInterface.Cursor.LastMouseMove;
         int x2 = pt2.X;
         int y2 = pt2.Y;
         int iSubset2 = 0;
         int iGraphX2 = x2;
         int iGraphY2 = y2;
         double dGraphX2 = (double)0.0;
         double dGraphY2 = (double)0.0;

         peObject2.PeFunction.ConvPixelToGraph(ref iSubset2, ref iGraphX2, ref iGraphY2, ref dGraphX2, ref dGraphY2, false, false, false);

         string strTmpFreqMHz = "";
         string strTmpPowerDbm = "";

         // Heat maps show frequency only, because their y axis does not carry power.
         if (sender.Equals(OurCharts.GetHeatMap.PeObject))
         {
            strTmpPowerDbm = "";
            strTmpFreqMHz = string.Format("{0:#.###} MHz", (dGraphX2 / (double)1e6));
         }
         else if ((null != OurCharts.GetLoggingHeatMap) && sender.Equals(OurCharts.GetLoggingHeatMap.PeObject))
         {
            strTmpPowerDbm = "";
            strTmpFreqMHz = string.Format("{0:#.###} MHz", (dGraphX2 / (double)1e6));
         }
         else if (CalvaTro.WhichAppIsRunning.FxCharts == CalvaTro.DataGlobals.ThisApp)
         {
            // This variant shows plain x and y instead of MHz and dBm. Values below 1 use a
            // leading-zero pattern, so y = 0.0123 reads "0.0123" rather than ".0123" and -0.5
            // reads "-0.5" rather than "-.5".
            string strTmpX = string.Format("{0:#.##}", dGraphX2);

            string strTmpY = string.Format("{0:#.#####}", dGraphY2);
            if (dGraphY2 < 1.0)
            {
               strTmpY = string.Format("{0:0.#####}", dGraphY2);
            }

            strTmpFreqMHz = (strTmpX + "," + "   " + strTmpY);
         }
         else
         {
            strTmpPowerDbm = "";
            if (sender.Equals(OurCharts.GetFullSpectrum.PeObject))
            {
               strTmpPowerDbm = string.Format("{0:#} dBm", dGraphY2);
            }
            else if (sender.Equals(OurCharts.GetDeltaChart.PeObject))
            {
               strTmpPowerDbm = string.Format("{0:#} dBm", dGraphY2);
            }
            else if (sender.Equals(OurCharts.GetThresholdTrace.PeObject))
            {
               strTmpPowerDbm = string.Format("{0:#} dBm", dGraphY2);
            }
            else if (sender.Equals(OurCharts.GetCompareTraces.PeObject))
            {
               strTmpPowerDbm = string.Format("{0:#} dBm", dGraphY2);
            }
            else if (sender.Equals(OurCharts.GetTopographicMap.PeObject))
            {
               // Two paths convert the raw y value with the helper; the others show y directly as
               // dBm.
               strTmpPowerDbm = string.Format("{0:#} dBm", CalvaTro.Helpers.SignalStrength_RawToDbm_IW1800((float)dGraphY2));
            }
            else if (sender.Equals(OurCharts.GetWhiteSpectrum.PeObject))
            {
               strTmpPowerDbm = string.Format("{0:#} dBm", dGraphY2);
            }
            else
            {
               strTmpPowerDbm = string.Format("{0:#} dBm", CalvaTro.Helpers.SignalStrength_RawToDbm_IW1800((float)dGraphY2));
            }

            // The "{0:#}" pattern prints nothing for zero, so an exact 0.0 is shown as -118 dBm
            // instead of an empty number.
            if (0.0 == dGraphY2)
            {
               strTmpPowerDbm = string.Format("{0} dBm", -118);
            }

            // For example, x = 100500000 and y = -72.4 give "100.5 MHz,   -72 dBm", because
            // "{0:#}" rounds to a whole number.
            strTmpFreqMHz = string.Format("{0:#.###} MHz", (dGraphX2 / (double)1e6)) + "," + "   " + strTmpPowerDbm;
         }


         peObject2.PeAnnotation.Table.Working = 0;
         peObject2.PeAnnotation.Table.Color[0, 1] = System.Drawing.Color.FromArgb(255, 255, 255);
         peObject2.PeAnnotation.Table.Text[0, 1] = strTmpFreqMHz;
         peObject2.PeFunction.DrawTable(0);
      }

      //
      //  Used during hotspot processing...
      //
      private int GetPeObject(object sender)
      {
         // Returns the chart's ProEssentials handle (HObject), or -1 when the sender is not a
         // known chart. The bar and band loops run after the chain without stopping, so a match
         // there replaces an earlier one.
         int iPeObject = -1;

         if (sender.Equals(OurCharts.GetFullSpectrum.PeObject))
         {
            iPeObject = OurCharts.GetFullSpectrum.PeObject.PeSpecial.HObject;
         }
         else if (sender.Equals(OurCharts.GetDeltaChart.PeObject))
         {
            iPeObject = OurCharts.GetDeltaChart.PeObject.PeSpecial.HObject;
         }
         else if (sender.Equals(OurCharts.GetThresholdTrace.PeObject))
         {
            iPeObject = OurCharts.GetThresholdTrace.PeObject.PeSpecial.HObject;
         }
         else if (sender.Equals(OurCharts.GetCompareTraces.PeObject))
         {
            iPeObject = OurCharts.GetCompareTraces.PeObject.PeSpecial.HObject;
         }
         else if (sender.Equals(OurCharts.GetHeatMap.PeObject))
         {
            iPeObject = OurCharts.GetHeatMap.PeObject.PeSpecial.HObject;
         }
         else if ((null != OurCharts.GetLoggingHeatMap) && sender.Equals(OurCharts.GetLoggingHeatMap.PeObject))
         {
            iPeObject = OurCharts.GetLoggingHeatMap.PeObject.PeSpecial.HObject;
         }
         else if (sender.Equals(OurCharts.GetTopographicMap.PeObject))
         {
            iPeObject = OurCharts.GetTopographicMap.PeObject.PeSpecial.HObject;
         }
         else if (sender.Equals(OurCharts.GetWhiteSpectrum.PeObject))
         {
            iPeObject = OurCharts.GetWhiteSpectrum.PeObject.PeSpecial.HObject;
         }

         for (int i = 0; i < OurCharts.NBarCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBarCharts[i].PeObject))
            {
               iPeObject = OurCharts.GetBarCharts[i].PeObject.PeSpecial.HObject;
            }
         }

         for (int i = 0; i < OurCharts.NBandCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBandCharts[i].PeObject))
            {
               iPeObject = OurCharts.GetBandCharts[i].PeObject.PeSpecial.HObject;
            }
         }
         return (iPeObject);
      }

      //
      //  Context menu:
      //
      static public System.Windows.Forms.ContextMenu m_PopupMenu = null;
      /// <summary>
      /// Static and reset at the start of each ShowPopupMenu call; only the final test in that
      /// method reads it.
      /// </summary>
      static private bool m_bFoundPopup = false;
      /// <summary>
      /// Builds a new context menu for the right-clicked chart and shows it relative to the form.
      /// The y offsets turn the chart-relative click into form coordinates by adding menu-strip,
      /// top-panel and stacked-chart heights. The sender is stored in Globals.PopupSenderObject for
      /// menuItem_Click. Basic scan mode and variants without a known menu strip show nothing.
      /// </summary>
      private void ShowPopupMenu(object sender, int x, int y)
      {
         Globals.PopupSenderObject = sender;

         m_bFoundPopup = false;
         int iAdjust = 22;

         switch (DevicesNAN.DeviceProps.OurScanMode)
         {
            //
            //  The basic implementation does not use the context menu at all
            //

            case DevicesNAN.ScanMode.Basic:
               return;

            default:
               break;
         }

         //
         //  Compute the height of the menu strip since it varies between applications:
         //
         int iToolbarHeight = 0;
         int iToolbarHeightFull = 0;

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.ClearWaves:
               iToolbarHeight = m_MainForm.mnuIntermodulation_copy.Height;
               // The full offset is menu strip plus top panel plus the fixed iAdjust pixels. For
               // example, a 24-pixel strip and a 60-pixel panel give 24 + 60 + 22 = 106.
               iToolbarHeightFull = m_MainForm.mnuIntermodulation_copy.Height + m_MainForm.panelTop_copy.Height + iAdjust;
               break;

            case CalvaTro.WhichAppIsRunning.Touchstone:
            case CalvaTro.WhichAppIsRunning.TouchstonePro:
            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               iToolbarHeight = m_MainForm.mnuMain_copy.Height;
               iToolbarHeightFull = m_MainForm.mnuMain_copy.Height + m_MainForm.panelTop_copy.Height + iAdjust;
               break;

            default:
               Trace.Assert(false);
               return;
         }

         // The previous menu is disposed before it is replaced, so each right click owns exactly
         // one live ContextMenu.
         if (null != m_PopupMenu)
         {
            m_PopupMenu.Dispose();
            m_PopupMenu = null;
         }
         m_PopupMenu = new System.Windows.Forms.ContextMenu();

         GetPeObject(sender);


         // The full-spectrum menu adds no y offset. Its entries depend on the zoom state,
         // IsFullScreen and whether any reference update has occurred.
         if (sender.Equals(OurCharts.GetFullSpectrum.PeObject))
         {
            m_bFoundPopup = true;

            if (DevicesNAN.IpcDevices.IsZoomed)
            {
               m_PopupMenu.MenuItems.Add("&Zoom Out", new EventHandler(menuItem_Click));
            }
            // A MenuItem whose text is "-" is drawn as a separator line.
            m_PopupMenu.MenuItems.Add("-", new EventHandler(menuItem_Click));

            if (false == IsFullScreen)
            {
               m_PopupMenu.MenuItems.Add("&Full Screen", new EventHandler(menuItem_Click));
            }
            else
            {
               m_PopupMenu.MenuItems.Add("&Restore Screen", new EventHandler(menuItem_Click));
            }
            m_PopupMenu.MenuItems.Add("-", new EventHandler(menuItem_Click));

            m_PopupMenu.MenuItems.Add("&Left Button: Marker Points", new EventHandler(menuItem_Click));
            m_PopupMenu.MenuItems.Add("&Clear Markers", new EventHandler(menuItem_Click));
            m_PopupMenu.MenuItems.Add("-", new EventHandler(menuItem_Click));

            // The maxima and reference toggles appear only after at least one trace update with a
            // reference has been counted.
            if (CalvaTro.DataGlobals.Count_UpdateTraces_WithReference > 0)
            {
               if (false == CalvaTro.DataGlobals.FULL_IsMaximaTraceVisible)
               {
                  m_PopupMenu.MenuItems.Add("&Show Maxima Trace", new EventHandler(menuItem_Click));
               }
               else
               {
                  m_PopupMenu.MenuItems.Add("&Hide Maxima Trace", new EventHandler(menuItem_Click));
               }

               if (false == CalvaTro.DataGlobals.IsReferenceTraceVisible)
               {
                  m_PopupMenu.MenuItems.Add("&Show Reference Trace", new EventHandler(menuItem_Click));
               }
               else
               {
                  m_PopupMenu.MenuItems.Add("&Hide Reference Trace", new EventHandler(menuItem_Click));
               }
            }
         }
         else if (sender.Equals(OurCharts.GetWhiteSpectrum.PeObject))
         {
            m_bFoundPopup = true;
            // The white-space chart and the topographic map sit below the top panel, so the full
            // toolbar offset is added.
            y += iToolbarHeightFull;
            m_PopupMenu.MenuItems.Add("&More Info...", new EventHandler(menuItem_Click));
         }
         else if (sender.Equals(OurCharts.GetTopographicMap.PeObject))
         {
            m_bFoundPopup = true;
            y += iToolbarHeightFull;
            m_PopupMenu.MenuItems.Add("&Left Button: Marker Points", new EventHandler(menuItem_Click));
            m_PopupMenu.MenuItems.Add("&Clear Markers", new EventHandler(menuItem_Click));
         }

         for (int i = 0; i < OurCharts.NBarCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBarCharts[i].PeObject))
            {
               m_bFoundPopup = true;
               // Bar charts are stacked, so the heights of the charts above the clicked one are
               // added, plus 7 extra pixels for the fourth chart. For example, with a 24-pixel
               // strip and 100-pixel charts, chart i = 2 gets 48 + 200 = 248 added.
               y += (iToolbarHeight * 2);
               switch (i)
               {
                  case 1:
                     y += OurCharts.GetBarCharts[0].PeObject.Size.Height;
                     break;

                  case 2:
                     y += OurCharts.GetBarCharts[0].PeObject.Size.Height;
                     y += OurCharts.GetBarCharts[1].PeObject.Size.Height;
                     break;

                  case 3:
                     y += OurCharts.GetBarCharts[0].PeObject.Size.Height;
                     y += OurCharts.GetBarCharts[1].PeObject.Size.Height;
                     y += OurCharts.GetBarCharts[2].PeObject.Size.Height;
                     y += 7;
                     break;

                  default:
                     break;
               }
               m_PopupMenu.MenuItems.Add("&Clear Markers", new EventHandler(menuItem_Click));
            }
         }
         for (int i = 0; i < OurCharts.NBandCharts; i++)
         {
            if (sender.Equals(OurCharts.GetBandCharts[i].PeObject))
            {
               m_bFoundPopup = true;
               y += (iToolbarHeight * 2);
               switch (i)
               {
                  case 1:
                     y += OurCharts.GetBandCharts[0].PeObject.Size.Height;
                     break;

                  case 2:
                     y += OurCharts.GetBandCharts[0].PeObject.Size.Height;
                     y += OurCharts.GetBandCharts[1].PeObject.Size.Height;
                     break;

                  case 3:
                     y += OurCharts.GetBandCharts[0].PeObject.Size.Height;
                     y += OurCharts.GetBandCharts[1].PeObject.Size.Height;
                     y += OurCharts.GetBandCharts[2].PeObject.Size.Height;
                     y += 7;
                     break;

                  default:
                     break;
               }
               m_PopupMenu.MenuItems.Add("&Clear Markers", new EventHandler(menuItem_Click));
            }
         }

         // For senders that matched nothing, the new empty menu is kept in m_PopupMenu but not
         // shown until the next call replaces it.
         if (m_bFoundPopup)
         {
            Point ppp = new Point(x, y);
            m_PopupMenu.Show(this, ppp);
         }

         return;
      }

      /// <summary>
      /// Dispatches on substrings of the clicked item's text, so the order of the tests matters:
      /// "Clear" is tested before "Marker" because "&amp;Clear Markers" also contains "Marker".
      /// Actions tied to one chart compare Globals.PopupSenderObject with the full-spectrum or
      /// white-space chart.
      /// </summary>
      private void menuItem_Click(Object obj, EventArgs e)
      {
         // Cast the Object Parameter.
         MenuItem mi = obj as MenuItem;

         object sender = Globals.PopupSenderObject;

         if (null != mi)
         {
            // Clearing ignores which chart was clicked. It removes markers from every trace, bar
            // and band chart, drops the region of interest, disables marker hotspots, and queues a
            // redraw of each chart.
            if (true == mi.Text.Contains("Clear"))
            {
               (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).RemoveAllHotspotMarkers();
               (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).RemoveAllHotspotMarkers();
               OurCharts.GetFullSpectrum.TheChart.RemoveRegionOfInterest();
               for (int i = 0; i < OurCharts.NBarCharts; i++)
               {
                  (OurCharts.GetBarCharts[i].TheChart as ChartsNAN.BasicBarsRFX).RemoveAllHotspotMarkers();
               }

               for (int i = 0; i < OurCharts.NBandCharts; i++)
               {
                  (OurCharts.GetBandCharts[i].TheChart as ChartsNAN.BasicBarsRFX).RemoveAllHotspotMarkers();
               }

               (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).EnableMarkerHotspots(false);
               (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).EnableMarkerHotspots(false);

               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);

               for (int i = 0; i < OurCharts.NBarCharts; i++)
               {
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, (OurCharts.GetBarCharts[i].TheChart as ChartsNAN.BasicBarsRFX).m_pego);
               }

               for (int i = 0; i < OurCharts.NBandCharts; i++)
               {
                  CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pego, (OurCharts.GetBandCharts[i].TheChart as ChartsNAN.BasicBarsRFX).m_pego);
               }

               return;
            }

            if (true == mi.Text.Contains("Region"))
            {
               (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).EnableMarkerHotspots(false);
               (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).EnableMarkerHotspots(false);

               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
               return;
            }

            // "&Left Button: Marker Points" lands here and turns on marker hotspots for both trace
            // charts, which PEChart_PeGraphHotSpot then uses on left clicks.
            if (true == mi.Text.Contains("Marker"))
            {
               (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).EnableMarkerHotspots(true);
               (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).EnableMarkerHotspots(true);

               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetTopographicMap.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
               return;
            }

            if (true == mi.Text.Contains("More Info"))
            {
               // The info form opens only when the menu came from the white-space chart.
               if (OurCharts.GetWhiteSpectrum.PeObject == Globals.PopupSenderObject)
               {
                  frmWhiteSpaceInfo frmTmp = new frmWhiteSpaceInfo();
                  frmTmp.ShowDialog();
               }
               return;
            }

            // The flag and the trace change only when the menu came from the full-spectrum chart;
            // the redraw is queued either way.
            if (true == mi.Text.Contains("Hide Maxima Trace"))
            {
               if (OurCharts.GetFullSpectrum.PeObject == Globals.PopupSenderObject)
               {
                  CalvaTro.DataGlobals.FULL_IsMaximaTraceVisible = false;
                  OurCharts.GetFullSpectrum.TheChart.HideMaximaTrace(true);
               }

               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);

               return;
            }
            else if (true == mi.Text.Contains("Show Maxima Trace"))
            {
               if (OurCharts.GetFullSpectrum.PeObject == Globals.PopupSenderObject)
               {
                  CalvaTro.DataGlobals.FULL_IsMaximaTraceVisible = true;
                  OurCharts.GetFullSpectrum.TheChart.HideMaximaTrace(false);
               }

               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);

               return;
            }

            if (true == mi.Text.Contains("Hide Reference Trace"))
            {
               if (OurCharts.GetFullSpectrum.PeObject == Globals.PopupSenderObject)
               {
                  CalvaTro.DataGlobals.IsReferenceTraceVisible = false;

                  // While charting is paused, only the flag changes. Subset 3 (the reference) is
                  // not overwritten with the baseline level.
                  if (false == DevicesNAN.DeviceProps.PauseCharting)
                  {
                     OurCharts.GetFullSpectrum.TheChart.UpdateChart_HideTrace(CalvaTro.DataGlobals.FullPointsPerScan, 3, (float)CalvaTro.DataGlobals.ScanBaselineValue_dBm);
                  }
               }

               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
               return;
            }
            else if (true == mi.Text.Contains("Show Reference Trace"))
            {
               if (OurCharts.GetFullSpectrum.PeObject == Globals.PopupSenderObject)
               {
                  // Showing the reference trace rescales the Y axis so the restored trace fits
                  // within it.
                  CalvaTro.DataGlobals.IsReferenceTraceVisible = true;
                  OurCharts.GetFullSpectrum.TheChart.RescaleYAxis();
               }

               CalvaTro.DataGlobals.OurMainUiContext.Post(ChartsNAN.UpdateGui.FastRedrawEx_Pesgo, (OurCharts.GetFullSpectrum.TheChart as ChartsNAN.BasicTracesRFX).m_pesgo);
               return;
            }

            if (true == mi.Text.Contains("Full Screen"))
            {
               if (OurCharts.GetFullSpectrum.PeObject == Globals.PopupSenderObject)
               {
                  // The splitter is changed through a delegate; IsFullScreen is not changed in
                  // this method.
                  Delegate.MainSplitter_MinimizeLower.Invoke();
               }
               return;
            }
            else if(true == mi.Text.Contains("Restore Screen"))
            {
               if (OurCharts.GetFullSpectrum.PeObject == Globals.PopupSenderObject)
               {
                  Delegate.MainSplitter_RestoreLower.Invoke();
               }
               return;
            }
         }
      }

      /// <summary>
      /// Asks for a PDF path under the DataFiles folder and writes a report there through the
      /// CreateReport constructor. The dialog title is the same for every accepted variant.
      /// Exceptions from the constructor are reported in a warning box instead of being thrown.
      /// </summary>
      static public void btnCreateReport_Click(object sender, EventArgs e)
      {
         SaveFileDialog tmpSaveFileDialog = new SaveFileDialog();

         tmpSaveFileDialog.Filter = "Adobe PDF Files|*.pdf";

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
            case CalvaTro.WhichAppIsRunning.TouchstonePro:
            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               tmpSaveFileDialog.Title = "Touchstone RF Spectrum Analyzer As An Adobe PDF File (*.pdf)";
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               tmpSaveFileDialog.Title = "Touchstone RF Spectrum Analyzer As An Adobe PDF File (*.pdf)";
               break;

            default:
               Trace.Assert(false);
               return;
         }

         // DataFiles lives under the start-up folder. Directory.CreateDirectory does nothing if
         // the folder already exists.
         tmpSaveFileDialog.InitialDirectory = Application.StartupPath + "\\DataFiles";
         Directory.CreateDirectory(tmpSaveFileDialog.InitialDirectory);
         // The dialog result is not checked; a cancelled dialog leaves FileName empty, which the
         // next test treats as "do nothing".
         tmpSaveFileDialog.ShowDialog();

         string strFile = tmpSaveFileDialog.FileName;
         if (strFile != "")
         {
            try
            {
               switch (CalvaTro.DataGlobals.ThisApp)
               {
                  case CalvaTro.WhichAppIsRunning.Touchstone:
                     // Only the constructor is called; the resulting object is not kept.
                     new CreateReport(strFile, "Touchstone RF Spectrum Analyzer -- BrineTec (www.BrineTec.example)");
                     break;

                  case CalvaTro.WhichAppIsRunning.TouchstonePro:
                     new CreateReport(strFile, "Touchstone RF Spectrum Analyzer -- BrineTec (www.BrineTec.example)");
                     break;

                  case CalvaTro.WhichAppIsRunning.WifiSurveyor:
                     new CreateReport(strFile, "WifiSurveyor RF Spectrum Analyzer -- BrineTec (www.BrineTec.example)");
                     break;

                  case CalvaTro.WhichAppIsRunning.ClearWaves:
                     new CreateReport(strFile, "Clear Waves RF Coordination -- BrineTec (www.BrineTec.example)");
                     break;

                  default:
                     Trace.Assert(false);
                     return;
               }
            }
            catch (System.Exception ex)
            {
               MessageBox.Show(("" + ex.Message.ToString() + "...\n\n" + "The report could not be written (" + strFile + ")."), "ERROR :: PDF Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
         }
      }

      /// <summary>
      /// Lets the user pick a PDF and opens it with the program associated with .pdf files,
      /// blocking until that program exits.
      /// </summary>
      static public void btnOpenReport_Click(object sender, EventArgs e)
      {
         System.Windows.Forms.OpenFileDialog oFileDialog = new System.Windows.Forms.OpenFileDialog();

         oFileDialog.Filter = "Adobe PDF Files|*.pdf";
         oFileDialog.Title = "Select An Adobe PDF File (*.pdf)";
         oFileDialog.InitialDirectory = Application.StartupPath + "\\DataFiles";
         oFileDialog.FilterIndex = 1;
         oFileDialog.RestoreDirectory = true;
         oFileDialog.CheckPathExists = true;
         oFileDialog.AddExtension = true;
         oFileDialog.ValidateNames = true;

         if (System.Windows.Forms.DialogResult.OK == oFileDialog.ShowDialog())
         {
            string strTmp = oFileDialog.FileName;
            try
            {
               if (true == File.Exists(strTmp))
               {
                  // Starting a document path launches its associated program. Process.Start
                  // returns null when an already-running process takes the file, and in that case
                  // there is nothing to wait for.
                  System.Diagnostics.Process myProcess = System.Diagnostics.Process.Start(strTmp);
                  if (null != myProcess)
                  {
                     // WaitForExit blocks this handler, and with it the UI thread, until the
                     // viewer closes.
                     myProcess.WaitForExit();
                  }
               }
            }
            catch (System.Exception ex)
            {
               CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
               CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
               // A missing file association surfaces as an exception from Process.Start and is
               // reported with the file path.
               MessageBox.Show(("" + ex.Message.ToString() + "...\n\n" + "No application is associated with the specified file for this operation (" + strTmp + ")."), "ERROR :: Adobe Reader", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
         }
      }

      /// <summary>
      /// Registered by InitThisApp as a SendOrPostCallback; userData is ignored. The method
      /// refreshes the shared snapshot, the Wi-Fi grid and each network chart that exists, then
      /// forces one redraw of all charts.
      /// </summary>
      static public void UpdateGui_WifiScanCompleted(System.Object userData)
      {
         try
         {
            // Late callbacks that arrive while the form is closing are dropped.
            if (true == CalvaTro.DataGlobals.IsFormClosing)
            {
               return;
            }

            if (null == m_aoBssidInfos_LKG)
            {
               m_aoBssidInfos_LKG = new System.Collections.ArrayList();
            }
            // Clear empties the old list for anyone still holding a reference to it before the
            // field is repointed. ArrayList.Clone is shallow, so the snapshot shares its entry
            // objects with WifiInfo.BssidInfos.
            m_aoBssidInfos_LKG.Clear();
            m_aoBssidInfos_LKG = (System.Collections.ArrayList)WifiNAN.WifiInfo.BssidInfos.Clone();


            // The grid is refreshed first, because each chart update below takes the grid as an
            // argument.
            m_MainForm.gridWifi_copy.UpdateDataView(m_aoBssidInfos_LKG);

            // Taken once, so every timecourse updated in this pass gets the same x value.
            double dtNow = System.DateTime.Now.ToOADate();

            if (null != m_MainForm.chartNSBssidParabolas_copy)
            {
               m_MainForm.chartNSBssidParabolas_copy.UpdateData_Real(m_aoBssidInfos_LKG, m_MainForm.gridWifi_copy);
            }

            if (null != m_MainForm.chartNSBssidTimecourses_copy)
            {
               m_MainForm.chartNSBssidTimecourses_copy.UpdateData_Real(m_aoBssidInfos_LKG, dtNow, m_MainForm.gridWifi_copy);
            }

            if (null != m_MainForm.chartNSDifferentialBssids_copy)
            {
               m_MainForm.chartNSDifferentialBssids_copy.UpdateData_Real(m_MainForm.gridWifi_copy, m_aoBssidInfos_LKG);
            }

            if (null != m_MainForm.chartNSChannelUsage_copy)
            {
               m_MainForm.chartNSChannelUsage_copy.UpdateData_Real(m_MainForm.gridWifi_copy, m_aoBssidInfos_LKG);
            }

            if (null != m_MainForm.chartNSChannelTimecourse_copy)
            {
               m_MainForm.chartNSChannelTimecourse_copy.UpdateData_Real(m_MainForm.gridWifi_copy, m_aoBssidInfos_LKG);
            }

            if (null != m_MainForm.chartNSChannelHeatmap_copy)
            {
               m_MainForm.chartNSChannelHeatmap_copy.UpdateData_Real(m_MainForm.gridWifi_copy, m_aoBssidInfos_LKG);
            }

            if (null != m_MainForm.chartNSChannelSpectrogram_copy)
            {
               m_MainForm.chartNSChannelSpectrogram_copy.UpdateData_Real(m_MainForm.gridWifi_copy, m_aoBssidInfos_LKG);
            }

            // One forced draw after all data updates, instead of one per chart.
            CrossThreadMethods.ForceDrawCharts();
         }
         catch (System.Exception ex)
         {
            CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
            CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());

            return;
         }

         return;
      }

      /// <summary>
      /// userData carries the completion percentage as a boxed int; null and form-closing calls are
      /// ignored.
      /// </summary>
      static public void UpdateGui_WifiScanProgressBar(System.Object userData)
      {
         try
         {
            if (null == userData)
            {
               return;
            }

            if (true == CalvaTro.DataGlobals.IsFormClosing)
            {
               return;
            }

            // Unboxing needs an int exactly; any other boxed type throws InvalidCastException,
            // which is logged below.
            int iPercent = (int)userData;

            CrossThreadMethods.WifiProgressBar(iPercent);
         }
         catch (System.Exception ex)
         {
            CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
            CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());

            return;
         }

         return;
      }

      /// <summary>
      /// Reads the same m_aoBssidInfos_LKG list that the Wi-Fi handler fills, and returns quietly
      /// while it is still null.
      /// </summary>
      static public void UpdateGui_BluetoothScanCompleted(System.Object userData)
      {
         try
         {
            if (true == CalvaTro.DataGlobals.IsFormClosing)
            {
               return;
            }

            if (null == m_aoBssidInfos_LKG)
            {
               return;
            }

            m_MainForm.gridBluetooth_copy.UpdateDataView(m_aoBssidInfos_LKG);

            double dtNow = System.DateTime.Now.ToOADate();

            // The BLE timecourse is optional and is skipped when it was never created.
            if (null != m_MainForm.chartBleDevicesTimecourses_copy)
            {
               m_MainForm.chartBleDevicesTimecourses_copy.UpdateData_Real(m_aoBssidInfos_LKG, dtNow, m_MainForm.gridBluetooth_copy);
            }

            CrossThreadMethods.ForceDrawCharts();
         }
         catch (System.Exception ex)
         {
            CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
            CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());

            return;
         }

         return;
      }

      static public void UpdateGui_BluetoothScanProgressBar(System.Object userData)
      {
         try
         {
            if (null == userData)
            {
               return;
            }

            if (true == CalvaTro.DataGlobals.IsFormClosing)
            {
               return;
            }

            int iPercent = (int)userData;

            CrossThreadMethods.BluetoothProgressBar(iPercent);
         }
         catch (System.Exception ex)
         {
            CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
            CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());

            return;
         }

         return;
      }

      //
      //  Main GUI EVENT CALLBACKS:
      //
      public void Main_ButtonClick(object sender, EventArgs e)
      {
         // One handler serves several menu items. Each block compares the sender by reference and
         // returns, so exactly one action runs per click.
         if (sender.Equals(btnOnlineHelp_copy))
         {
            try
            {
               // Failures opening online help are only logged; the user sees no message.
               CalvaTro.Online.AccessOnlineHelp();
            }
            catch (System.Exception ex)
            {
               CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
               CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            return;
         }

         if (sender.Equals(btnLocalHelp_copy))
         {
            string strHelpFile = "";
            try
            {
               switch (CalvaTro.DataGlobals.ThisApp)
               {
                  case CalvaTro.WhichAppIsRunning.Touchstone:
                     // Each variant looks for its own help file in the start-up folder.
                     strHelpFile = Application.StartupPath + "\\Touchstone.chm";
                     break;

                  case CalvaTro.WhichAppIsRunning.TouchstonePro:
                     strHelpFile = Application.StartupPath + "\\TouchstonePro.chm";
                     break;

                  case CalvaTro.WhichAppIsRunning.WifiSurveyor:
                     strHelpFile = Application.StartupPath + "\\WifiSurveyor.chm";
                     break;

                  case CalvaTro.WhichAppIsRunning.ClearWaves:
                     strHelpFile = Application.StartupPath + "\\ClearWaves.chm";
                     break;

                  default:
                     Trace.Assert(false);
                     return;
               }

               if (false == File.Exists(strHelpFile))
               {
                  ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Sorry -- the file " + strHelpFile + " could not be found.", "ERROR -- File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  return;
               }

               // Help.ShowHelp opens the compiled help file with this form as its owner.
               Help.ShowHelp(this, strHelpFile);
            }
            catch (System.Exception ex)
            {
               CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
               CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            return;
         }

         if (sender.Equals(btnAboutBox_copy))
         {
            switch (CalvaTro.DataGlobals.ThisApp)
            {
               case CalvaTro.WhichAppIsRunning.Touchstone:
                  {
                     // Each about box receives SerialNumber as text.
                     frmAbout_Touchstone frmTmp = new frmAbout_Touchstone(SerialNumber.ToString());
                     frmTmp.ShowDialog();
                  }
                  return;

               case CalvaTro.WhichAppIsRunning.TouchstonePro:
                  {
                     frmAbout_TouchstonePro frmTmp = new frmAbout_TouchstonePro(SerialNumber.ToString());
                     frmTmp.ShowDialog();
                  }
                  return;

               case CalvaTro.WhichAppIsRunning.WifiSurveyor:
                  {
                     frmAbout_WifiSurveyor frmTmp = new frmAbout_WifiSurveyor(SerialNumber.ToString());
                     frmTmp.ShowDialog();
                  }
                  return;

               case CalvaTro.WhichAppIsRunning.BlueSleuth:
                  {
                     frmAbout_BlueSleuth frmTmp = new frmAbout_BlueSleuth(SerialNumber.ToString());
                     frmTmp.ShowDialog();
                  }
                  return;

               case CalvaTro.WhichAppIsRunning.ClearWaves:
                  // A DataGlobals flag chooses between two about forms for this variant.
                  if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
                  {
                     frmAboutRackPRO frmRackPro = new frmAboutRackPRO();
                     frmRackPro.ShowDialog();
                     return;
                  }
                  {
                     frmAbout_Clearwaves frmTmp = new frmAbout_Clearwaves(SerialNumber.ToString());
                     frmTmp.ShowDialog();
                  }
                  return;

               default:
                  Trace.Assert(false);
                  return;
            }
         }

         if (sender.Equals(btnExit_copy))
         {
            // Exit runs the form-closed handler through a delegate, with null arguments, instead
            // of calling Close.
            Delegate.frmMain_FormClosed.Invoke(null, null);
            return;
         }

         if (sender.Equals(btnConfigureMonitoredFrequencies_copy))
         {
            frmMonitoredFrequencies frmTmp = new frmMonitoredFrequencies();
            // After the modal editor closes, each bar chart refreshes its alert-threshold
            // annotation, and the main form is brought forward again.
            frmTmp.ShowDialog();

            for (int i = 0; i < OurCharts.NBarCharts; i++)
            {
               OurCharts.GetBarCharts[i].TheChart.UpdateAlertThresholdForMonitoredAnnotation(ChartsNAN.SpectrumType.MonitoredFrequencies);
            }
            m_MainForm.BringToFront();
            return;
         }

         if (sender.Equals(btnConfigureMonitoredBands_copy))
         {
            frmMonitoredBands frmTmp = new frmMonitoredBands();
            frmTmp.ShowDialog();

            for (int i = 0; i < OurCharts.NBandCharts; i++)
            {
               OurCharts.GetBandCharts[i].TheChart.UpdateAlertThresholdForMonitoredAnnotation(ChartsNAN.SpectrumType.MonitoredBands);
            }
            m_MainForm.BringToFront();
            return;
         }
      }

      public static void cboXXXX_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Assigned through the property, so the full-spectrum region-of-interest annotation is
         // removed as a side effect.
         HasUserChangedFrequencies = true;

         System.Windows.Forms.ComboBox cboTmp = (System.Windows.Forms.ComboBox)sender;
         // Mirrors the index into the hidden combo box. That index must be valid in the hidden
         // combo's list, otherwise setting SelectedIndex throws ArgumentOutOfRangeException.
         m_MainForm.cboHiddenHz_copy.SelectedIndex = cboTmp.SelectedIndex;
      }

      public static void timerInitForm_Tick(object sender, EventArgs e)
      {
         // Disabled first, so this tick runs only once.
         m_MainForm.timerInitForm_copy.Enabled = false;

         // Deletes any existing last-trace and max-hold CSV files before acquisition starts.
         if (true == File.Exists(DevicesNAN.DeviceProps.LastSpectrumTraceCsvFile))
         {
            File.Delete(DevicesNAN.DeviceProps.LastSpectrumTraceCsvFile);
         }
         if (true == File.Exists(DevicesNAN.DeviceProps.LastMaxHoldTraceCsvFile))
         {
            File.Delete(DevicesNAN.DeviceProps.LastMaxHoldTraceCsvFile);
         }

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               frmSplash_Touchstone.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               frmSplash_TouchstonePro.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               frmSplash_WifiSurveyor.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
               {
                  frmSplashRackPRO.IncrementProgressBar();
               }
               else
               {
                  frmSplash_Clearwaves.IncrementProgressBar();
               }
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               frmSplash_BlueSleuth.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
            case CalvaTro.WhichAppIsRunning.FxCharts:
               break;

            default:
               Trace.Assert(false);
               return;
         }

         // Arms the next stage of the startup chain for one second later.
         m_MainForm.timerInitDaqEngine_copy.Interval = 1000;
         m_MainForm.timerInitDaqEngine_copy.Enabled = true;
      }

      public static void timerInitDaqEngine_Tick(object sender, EventArgs e)
      {
         m_MainForm.timerInitDaqEngine_copy.Enabled = false;

         // Initializes the device IPC layer and hands it this form's window handle. The WM_NAN_
         // messages handled in WndProc arrive at this window.
         DevicesNAN.IpcDevices.Initializer();
         DevicesNAN.IpcDevices.WinMain(m_MainForm.Handle);

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               frmSplash_Touchstone.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               frmSplash_TouchstonePro.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               frmSplash_WifiSurveyor.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
               {
                  frmSplashRackPRO.IncrementProgressBar();
               }
               else
               {
                  frmSplash_Clearwaves.IncrementProgressBar();
               }
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               frmSplash_BlueSleuth.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.FxCharts:
               frmSplash_FxCharts.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               break;

            default:
               Trace.Assert(false);
               return;
         }

         // A second, identical increment follows, so the splash advances two steps for this stage.
         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               frmSplash_Touchstone.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               frmSplash_TouchstonePro.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               frmSplash_WifiSurveyor.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
               {
                  frmSplashRackPRO.IncrementProgressBar();
               }
               else
               {
                  frmSplash_Clearwaves.IncrementProgressBar();
               }
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               frmSplash_BlueSleuth.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.FxCharts:
               frmSplash_FxCharts.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               break;

            default:
               Trace.Assert(false);
               return;
         }

         // Invoked without a null check, unlike MakeVisibleFirstTime below, so the delegate must
         // be assigned before this tick fires.
         Delegate.ControlPanel_Init.Invoke();

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               frmSplash_Touchstone.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               frmSplash_TouchstonePro.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               frmSplash_WifiSurveyor.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
               {
                  frmSplashRackPRO.IncrementProgressBar();
               }
               else
               {
                  frmSplash_Clearwaves.IncrementProgressBar();
               }
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               frmSplash_BlueSleuth.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.FxCharts:
               frmSplash_FxCharts.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               break;

            default:
               Trace.Assert(false);
               return;
         }

         //
         //  Build the DAQ session parameters:
         //
         EvvaVel.DaqSessionParameters oDaqSessionParameters = new EvvaVel.DaqSessionParameters();
         // Only the spectrum variants fill the parameters. The three excluded variants go on with
         // a freshly constructed DaqSessionParameters.
         if ((CalvaTro.DataGlobals.ThisApp != CalvaTro.WhichAppIsRunning.NetSurveyor24X)
            && (CalvaTro.DataGlobals.ThisApp != CalvaTro.WhichAppIsRunning.BlueSleuth)
            && (CalvaTro.DataGlobals.ThisApp != CalvaTro.WhichAppIsRunning.FxCharts))
         {
            ScanSettings.GetDaqSessionParameters(ref oDaqSessionParameters);
            oDaqSessionParameters.StartFrequency = (Int64)CalvaTro.DataGlobals.SpectrumTrace_StartFrequency;
            oDaqSessionParameters.EndFrequency = (Int64)CalvaTro.DataGlobals.SpectrumTrace_EndFrequency;
            oDaqSessionParameters.RoiStartFrequency = (Int64)CalvaTro.DataGlobals.SpectrumTrace_RoiStartFrequency;
            oDaqSessionParameters.RoiEndFrequency = (Int64)CalvaTro.DataGlobals.SpectrumTrace_RoiEndFrequency;

            // Exactly 160 frequencies and 160 bands are copied, so both the DataGlobals arrays and
            // the parameter arrays must hold at least 160 entries. This matches the four bar
            // charts of 40 entries used by PEChart_MouseMove.
            for (int i = 0; i < 160; i++)
            {
               oDaqSessionParameters.MonitoredFrequencies[i] = (Int64)CalvaTro.DataGlobals.MonitoredFrequencies[i].Frequency;
            }
            oDaqSessionParameters.MaxMonitoredFrequencies = 160;

            for (int i = 0; i < 160; i++)
            {
               oDaqSessionParameters.MonitoredBands_StartHz[i] = (Int64)CalvaTro.DataGlobals.MonitoredBands[i].StartFrequency;
               oDaqSessionParameters.MonitoredBands_EndHz[i] = (Int64)CalvaTro.DataGlobals.MonitoredBands[i].EndFrequency;
            }
            oDaqSessionParameters.MaxMonitoredBands = 160;
         }

         // The parameters are published globally and the scan-begun flag is cleared before the
         // session is reset and the worker is launched.
         Globals.DaqSessionParameters = oDaqSessionParameters;
         CalvaTro.DataGlobals.HasScanOfficiallyBegun = false;
         OurCharts.ResetRFExplorerBucketResults();
         DevicesNAN.IpcDevices.ResetThisSession(oDaqSessionParameters);

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               frmSplash_Touchstone.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               frmSplash_TouchstonePro.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               frmSplash_WifiSurveyor.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
               {
                  frmSplashRackPRO.IncrementProgressBar();
               }
               else
               {
                  frmSplash_Clearwaves.IncrementProgressBar();
               }
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               frmSplash_BlueSleuth.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.FxCharts:
               frmSplash_FxCharts.IncrementProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               break;

            default:
               Trace.Assert(false);
               return;
         }

         //
         //  Launch the acquisition thread:
         //
         switch (DevicesNAN.Device.OurDeviceType)
         {
            // Only the live-device types start the always-running acquisition thread. File,
            // Bluetooth and GPS types start nothing here, and an unknown type asserts but
            // continues.
            case CalvaTro.DeviceType.RtlSdr:
               DevicesNAN.DaqWorkerThread.Launch_AlwaysRunningThreadProc("", 0);
               break;

            case CalvaTro.DeviceType.RFExplorer:
            case CalvaTro.DeviceType.DEVICE_AIRSHARK:
               DevicesNAN.DaqWorkerThread.Launch_AlwaysRunningThreadProc("", 0);
               break;

            case CalvaTro.DeviceType.DEVICE_FROM_FILE:
            case CalvaTro.DeviceType.BlueSleuth:
            case CalvaTro.DeviceType.DEVICE_GPS:
               break;

            default:
               Trace.Assert(false);
               break;
         }

         DevicesNAN.DeviceProps.ResetMonitoredData();

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               frmSplash_Touchstone.MaxProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               frmSplash_TouchstonePro.MaxProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               frmSplash_WifiSurveyor.MaxProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
               {
                  frmSplashRackPRO.MaxProgressBar();
               }
               else
               {
                  frmSplash_Clearwaves.MaxProgressBar();
               }
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               frmSplash_BlueSleuth.MaxProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.FxCharts:
               frmSplash_FxCharts.MaxProgressBar();
               break;

            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               break;

            default:
               Trace.Assert(false);
               return;
         }

         // Captured after the session reset, so the subtitle shows the step size then in effect,
         // for example "Step Size: 100000 Hz".
         string strStepSizeHz = DevicesNAN.IpcDevices.StepSizeHZ.ToString();
         switch (DevicesNAN.Device.OurDeviceType)
         {
            case CalvaTro.DeviceType.DEVICE_GPS:
               // The GPS type gets a fixed 0–1000 range and no step-size subtitle.
               CalvaTro.DataGlobals.SpectrumTrace_StartFrequency = 0f;
               CalvaTro.DataGlobals.SpectrumTrace_EndFrequency = 1000f;
               break;

            case CalvaTro.DeviceType.RFExplorer:
            case CalvaTro.DeviceType.DEVICE_AIRSHARK:
            case CalvaTro.DeviceType.RtlSdr:
               OurCharts.GetFullSpectrum.ChangeSubtitle("Step Size: " + strStepSizeHz + " Hz");
               break;

            case CalvaTro.DeviceType.DEVICE_FROM_FILE:
            case CalvaTro.DeviceType.BlueSleuth:
               break;

            default:
               // Any other device type returns before ResetAllCharts, IsAppInitted and the show
               // timer, so the splash stays open and IsAppInitted stays false.
               return;
         }

         OurCharts.ResetAllCharts();
         // The first-show delegate is optional and is invoked only when assigned.
         if (null != Delegate.MakeVisibleFirstTime)
         {
            Delegate.MakeVisibleFirstTime.Invoke();
         }

         // Set only after the charts were reset, so readers of IsAppInitted can assume the
         // acquisition session and the charts are in place.
         IsAppInitted = true;
         m_MainForm.timerShowFormFirstTime_copy.Interval = 1000;
         m_MainForm.timerShowFormFirstTime_copy.Enabled = true;
      }

      public static void timerShowFormFirstTime_Tick(object sender, EventArgs e)
      {
         // Last stage of the startup chain: it closes the splash, refreshes the form, picks the
         // window state and makes the form fully visible.
         m_MainForm.timerShowFormFirstTime_copy.Enabled = false;

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
               frmSplash_Touchstone.CloseSplash();
               break;

            case CalvaTro.WhichAppIsRunning.TouchstonePro:
               frmSplash_TouchstonePro.CloseSplash();
               break;

            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
               frmSplash_WifiSurveyor.CloseSplash();
               break;

            case CalvaTro.WhichAppIsRunning.ClearWaves:
               if (true == CalvaTro.DataGlobals.IsClearWavesForRackPro)
               {
                  frmSplashRackPRO.CloseSplash();
               }
               else
               {
                  frmSplash_Clearwaves.CloseSplash();
               }
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               frmSplash_BlueSleuth.CloseSplash();
               break;

            case CalvaTro.WhichAppIsRunning.FxCharts:
               frmSplash_FxCharts.CloseSplash();
               break;

            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
               break;

            default:
               Trace.Assert(false);
               return;
         }

         m_MainForm.Refresh();

         switch (CalvaTro.DataGlobals.ThisApp)
         {
            case CalvaTro.WhichAppIsRunning.Touchstone:
            case CalvaTro.WhichAppIsRunning.TouchstonePro:
            case CalvaTro.WhichAppIsRunning.ClearWaves:
            case CalvaTro.WhichAppIsRunning.WifiSurveyor:
            case CalvaTro.WhichAppIsRunning.NetSurveyor24X:
            case CalvaTro.WhichAppIsRunning.FxCharts:
               m_MainForm.WindowState = FormWindowState.Maximized;
               break;

            case CalvaTro.WhichAppIsRunning.BlueSleuth:
               // This variant opens as a normal 960 × 600 window instead of maximized.
               m_MainForm.Width = 960;
               m_MainForm.Height = 600;
               m_MainForm.WindowState = FormWindowState.Normal;
               break;

            default:
               m_MainForm.WindowState = FormWindowState.Maximized;
               break;
         }

         // WinForms caps Opacity at 1.0, so this assignment makes the form fully opaque.
         m_MainForm.Opacity = 100.0;
         m_MainForm.BringToFront();
      }

      /// <summary>
      /// Guard flag for XmlFile_WriteSpectrumTrace. A second call made while it is set returns
      /// false without writing.
      /// </summary>
      static public bool XmlFile_IsInUse
      {
         get
         {
            return m_bXmlFile_IsInUse;
         }

         set
         {
            m_bXmlFile_IsInUse = value;
         }
      }
      static private bool m_bXmlFile_IsInUse = false;


      /// <summary>
      /// Fixed identifiers written into the appid and format attributes of each spectrum-trace
      /// element.
      /// </summary>
      public static string GetPAWS4400AppID()
      {
         string strPAWS4400AppID = "1737";

         return (strPAWS4400AppID);
      }
      public static string GetPAWS4400FormatID()
      {
         string strPAWS4400FormatID = "540";

         return (strPAWS4400FormatID);
      }

      /// <summary>
      /// Writes one trace as a single XML element whose attributes hold the scan settings and two
      /// comma-joined lists, power and frequency. Both arrays must hold at least iPointsPerTrace
      /// entries; zero points gives empty lists. It returns false without writing when the guard
      /// flag is already set, and false after logging when any step throws.
      /// </summary>
      static public bool XmlFile_WriteSpectrumTrace(string strXmlFilename,
                                                    Int64 i64StartFrequency,
                                                    Int64 i64EndFrequency,
                                                    Int64 i64StepSizeHz,
                                                    int iPointsPerTrace,
                                                    double[] adFreqsHz,
                                                    int[] aiCurrs_dBm)
      {
         string strPAWS4400AppID = AppMainForm.GetPAWS4400AppID();
         string strPAWS4400FormatID = AppMainForm.GetPAWS4400FormatID();
         string strStartFrequency = i64StartFrequency.ToString();
         string strEndFrequency = i64EndFrequency.ToString();
         string strStepSizeHz = i64StepSizeHz.ToString();
         string strPointsPerTrace = iPointsPerTrace.ToString();
         // Formatted with the thread culture, so InitCultureInfo determines which decimal
         // separator appears in the file.
         string strWhiteSpaceThreshold = string.Format("{0}", CalvaTro.DataGlobals.WhiteSpaceThreshold);

         string strSignalStrengthDbm;
         string strFreqMHz;
         string strTmpFreqMHz;
         int x;

         strSignalStrengthDbm = "";
         strFreqMHz = "";
         strTmpFreqMHz = "";

         try
         {
            // The flag is set here and cleared on both exits below, so a failed write does not
            // block later writes.
            if (true == XmlFile_IsInUse)
            {
               return (false);
            }
            else
            {
               XmlFile_IsInUse = true;
            }

            // The last point gets no trailing comma. For example, three points at 100, 100.5 and
            // 101 MHz with -80, -75 and -90 dBm give "-80,-75,-90" and "100 MHz,100.5 MHz,101
            // MHz".
            for (x = 0; x < iPointsPerTrace; x++)
            {
               // "{0:#.###}" keeps at most three decimals and drops trailing zeros, so 100500000
               // Hz becomes "100.5 MHz".
               strTmpFreqMHz = string.Format("{0:#.###} MHz", (adFreqsHz[x] / 1e6));
               if (x == (iPointsPerTrace - 1))
               {
                  strSignalStrengthDbm += aiCurrs_dBm[x];
                  strFreqMHz += strTmpFreqMHz;
               }
               else
               {
                  strSignalStrengthDbm += (aiCurrs_dBm[x] + ",");
                  strFreqMHz += (strTmpFreqMHz + ",");
               }
            }

            // XmlTextWriter creates or overwrites the file. ASCII encoding is used, so any
            // non-ASCII text would be replaced.
            XmlTextWriter xmlpro = new XmlTextWriter(strXmlFilename, System.Text.Encoding.ASCII);
            xmlpro.WriteStartDocument();
            // The writer does not indent, so raw line breaks are inserted to separate the
            // elements.
            xmlpro.WriteRaw("\r\n");

            xmlpro.WriteStartElement("paws4400-scans");
            xmlpro.WriteRaw("\r\n");
            xmlpro.WriteRaw("\r\n");

            xmlpro.WriteStartElement("spectrum-trace");
            xmlpro.WriteAttributeString("appid", strPAWS4400AppID);
            xmlpro.WriteAttributeString("format", strPAWS4400FormatID);
            xmlpro.WriteAttributeString("date", DateTime.Now.ToLongDateString().ToString());
            // The hour, minute and second come from separate DateTime.Now reads and are not
            // zero-padded, for example "9:5:7".
            xmlpro.WriteAttributeString("starttime", System.DateTime.Now.Hour + ":" + System.DateTime.Now.Minute + ":" + System.DateTime.Now.Second);
            xmlpro.WriteAttributeString("white-space-threshold", strWhiteSpaceThreshold);
            xmlpro.WriteAttributeString("startfreqhz", strStartFrequency);
            xmlpro.WriteAttributeString("endfreqhz", strEndFrequency);
            xmlpro.WriteAttributeString("stepsizehz", strStepSizeHz);
            xmlpro.WriteAttributeString("pointspertrace", strPointsPerTrace);
            xmlpro.WriteAttributeString("signal-strengths-dbm", strSignalStrengthDbm);
            xmlpro.WriteAttributeString("freqs-mhz", strFreqMHz);
            xmlpro.WriteEndElement();
            xmlpro.WriteRaw("\r\n");
            xmlpro.WriteRaw("\r\n");

            xmlpro.Flush();
            xmlpro.Close();
         }
         catch (System.Exception ex)
         {
            CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
            CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());

            // The guard is cleared on failure so that later writes are not locked out.
            XmlFile_IsInUse = false;
            return (false);
         }

         XmlFile_IsInUse = false;
         return (true);
      }

      /// <summary>
      /// Highest progress percentage reported in the current RtlSdr scan; it is reset to 0 when the
      /// scan completes.
      /// </summary>
      static int s_iPrev_PercentTuneCount = 0;
      /// <summary>
      /// Receive buffers passed to the native library with 180000 as their capacity; at most 14000
      /// results are kept after gap handling.
      /// </summary>
      static public Int64[] g_ai64RealTimeFreqsHz = new Int64[180000];
      static public Int32[] g_aiRealTimeSignalStrengthsDbm = new Int32[180000];
      static public Int32[] g_aiRealTimeParams = new Int32[10];
      static public Int32 g_iCount_RealTimeScanResults = 0;

      /// <summary>
      /// Lets the base form handle every message first, then reacts to the custom WM_NAN_ messages
      /// only when the device type is RtlSdr. A subscan message copies partial results into
      /// DataGlobals and reports progress; scan completion prepares data, queues the chart update
      /// and tells the native library the GUI is ready; an unhealthy-device message triggers a
      /// critical shutdown. Exceptions are logged and swallowed.
      /// </summary>
      protected override void WndProc(ref Message m)
      {
         base.WndProc(ref m);
         try
         {
            if ((m.Msg == 74) && (true == CalvaTro.DataGlobals.IsFormClosing))
            {
               return;
            }

            // Returning here for other device types means every branch below only ever runs with
            // RtlSdr.
            if (DevicesNAN.Device.OurDeviceType != CalvaTro.DeviceType.RtlSdr)
            {
               return;
            }

            //
            // Handle the messages:
            //
            if (m.Msg == (int)CalvaTro.WIN32.WM_NAN_SUBSCAN_COMPLETED)
            {
               // If we are shutdown we are shutdown, it is not supported to shutdown one device
               // and try to start up another device:
               if (true == CalvaTro.DataGlobals.IsFormClosing)
               {
                  return;
               }

               if (DevicesNAN.Device.OurDeviceType == CalvaTro.DeviceType.RtlSdr)
               {
                  try
                  {
                     int iPercentTunes = 0;
                     int iCurrentTunes;
                     UInt32 uiTune;

                     iCurrentTunes = (int)DevicesNAN.PInvoke_NanRtlLib.nanrtl_GetTuneCount();
                     DevicesNAN.PInvoke_NanRtlLib.nanrtl_GetCurrentTune();
                     uiTune = DevicesNAN.PInvoke_NanRtlLib.nanrtl_GetCurrentTune();
                     // Percent is the current tune's share of all tunes. For example, tune 7 of 16
                     // gives 43.75, truncated to 43.
                     iPercentTunes = (int)((int)(uiTune) * 100.0 / iCurrentTunes);
                     if (iPercentTunes > 100)
                     {
                        iPercentTunes = 100;
                     }
                     // The last tune always reports 100, so tune 15 of 16 shows a full bar instead
                     // of 93.
                     if ((int)(uiTune + 1) >= iCurrentTunes)
                     {
                        iPercentTunes = 100;
                     }

                     // Progress never goes backward within a scan; a lower reading repeats the
                     // previous value.
                     if (iPercentTunes < s_iPrev_PercentTuneCount)
                     {
                        iPercentTunes = s_iPrev_PercentTuneCount;
                     }

                     // The native call fills both buffers up to 180000 entries and returns how
                     // many it wrote.
                     g_iCount_RealTimeScanResults = (Int32)DevicesNAN.PInvoke_NanRtlLib.nanrtl_GetSubscanData(g_ai64RealTimeFreqsHz, g_aiRealTimeSignalStrengthsDbm, 180000);
                     //
                     // We use FixGaps to account for the RTLSDR response of a gap at the Fc +/- (fs/2)
                     // When we stitch 16 tunes together there will be a very small gap at the edge of Fc+/fs
                     //
                     DevicesNAN.DaqWorkerThread.data_rtlsdr_FixGaps(ref g_ai64RealTimeFreqsHz, ref g_aiRealTimeSignalStrengthsDbm, ref g_iCount_RealTimeScanResults);
                     // The cap is applied after the gap handling, because that step can change the
                     // count.
                     if (g_iCount_RealTimeScanResults > 14000)
                     {
                        g_iCount_RealTimeScanResults = 14000;
                     }

                     CalvaTro.DataGlobals.RealTimeCount = g_iCount_RealTimeScanResults;
                     // When a scan returns fewer points than the previous one,
                     // PreviousRealTimeCount restarts at 0 instead of exceeding the new count.
                     if (CalvaTro.DataGlobals.RealTimeCount < CalvaTro.DataGlobals.PreviousRealTimeCount)
                     {
                        CalvaTro.DataGlobals.PreviousRealTimeCount = 0;
                     }

                     // The DataGlobals RealTime arrays must hold at least as many entries as the
                     // capped count, up to 14000.
                     for (int i = 0; i < g_iCount_RealTimeScanResults; i++)
                     {
                        CalvaTro.DataGlobals.RealTimeSignalStrengthsDbm[i] = g_aiRealTimeSignalStrengthsDbm[i];
                        CalvaTro.DataGlobals.RealTimeFrequenciesHZ[i] = (long)g_ai64RealTimeFreqsHz[i];
                     }

                     // Only percentages in 0..100 reach the progress delegate, which InitThisApp
                     // wired to CrossThreadMethods.SubscanProgressBar.
                     if ((iPercentTunes >= 0) && (iPercentTunes <= 100))
                     {
                        DevicesNAN.Delegate.CrossThreadMethods_SubscanProgressBar(iPercentTunes);
                     }

                     s_iPrev_PercentTuneCount = iPercentTunes;

                     return;
                  }
                  catch (System.Exception ex)
                  {
                     CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
                     CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
                     Trace.Assert(false);
                     return;
                  }
               }
               else
               {
                  Trace.Assert(false);
               }
            }
            else if (m.Msg == (int)CalvaTro.WIN32.WM_NAN_DEVICEUNHEALTHY)
            {
               // If we are shutdown we are shutdown, it is not supported to shutdown one device
               // and try to start up another device:
               if (true == CalvaTro.DataGlobals.IsFormClosing)
               {
                  return;
               }

               CalvaTro.DataGlobals.DbgView_Printf(CalvaTro.DebugLevel.Zero, "WIN32.WM_NAN_DEVICEUNHEALTHY: Unhealthy Device Error...");

               // Goes through the shutdown delegate with CRITICAL_ERROR; WndProc does not stop the
               // device itself.
               DevicesNAN.Delegate.CrossThreadMethods_ShutdownRFExplorer(DevicesNAN.ShutdownType.CRITICAL_ERROR);
            }
            else if (m.Msg == (int)CalvaTro.WIN32.WM_NAN_RETUNEFAILED)
            {
               // If we are shutdown we are shutdown, it is not supported to shutdown one device
               // and try to start up another device:
               if (true == CalvaTro.DataGlobals.IsFormClosing)
               {
                  return;
               }

               if (DevicesNAN.Device.OurDeviceType != CalvaTro.DeviceType.RtlSdr)
               {
                  Trace.Assert(false);
               }
            }
            else if (m.Msg == (int)CalvaTro.WIN32.WM_NAN_NONFATALERROR)
            {
               // If we are shutdown we are shutdown, it is not supported to shutdown one device
               // and try to start up another device:
               if (true == CalvaTro.DataGlobals.IsFormClosing)
               {
                  return;
               }
            }
            else if (m.Msg == (int)CalvaTro.WIN32.WM_NAN_SCANDATA_COMPLETED)
            {
               // If we are shutdown we are shutdown, it is not supported to shutdown one device
               // and try to start up another device:
               if (true == CalvaTro.DataGlobals.IsFormClosing)
               {
                  return;
               }

               if (DevicesNAN.Device.OurDeviceType == CalvaTro.DeviceType.RtlSdr)
               {
                  try
                  {
                     // Data is prepared on this thread, and the chart display is queued through
                     // the UI context instead of being called directly.
                     DevicesNAN.DaqWorkerThread.PrepData(DevicesNAN.DeviceProps.PerformSingleScan);
                     CalvaTro.DataGlobals.OurMainUiContext.Post(DevicesNAN.DaqWorkerThread.UpdateGui_DisplayCharts, null);

                     //
                     //  Notify the nanrtl DLL that we have completed the scan:
                     //
                     DevicesNAN.PInvoke_NanRtlLib.nanrtl_SetIsGuiReady(1);

                     // Resets the progress floor so the next scan can start again from 0.
                     s_iPrev_PercentTuneCount = 0;
                     return;
                  }
                  catch (System.Exception ex)
                  {
                     CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
                     CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
                     Trace.Assert(false);
                     return;
                  }
               }
               else
               {
                  Trace.Assert(false);
               }
            }
         }
         catch (System.Exception ex)
         {
            // Any other exception is logged and swallowed, so none escape into the message loop.
            CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber();
            CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
         }
      }
   }

}
