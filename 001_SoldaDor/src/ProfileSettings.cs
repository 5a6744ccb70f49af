/*
 * Moves scan settings in both directions between the main window's controls and shared globals on
 * one side and a ScanProfile object on the other. CollectProfileSettings reads the frequencies,
 * slider positions, resolution choice and app-specific intermod, channel-band and alert data into
 * a profile. SaveLastStateAsProfile uses it to write a one-profile XML file named LastSession in
 * the Profiles folder. ApplyProfileSettings works the other way: once ValidateProfileFrequencies
 * accepts the range, it pushes a profile into the controls, the DAQ session parameters and the
 * global tables, then resets the charts. Which fields are read or written depends on
 * DataGlobals.ThisApp, and bucket count and resolution also depend on Device.OurDeviceType.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using CalvaTro;
using DevicesNAN;
using EvvaVel;
using ChartsNAN;

///
/// @brief Helper class to read/write scan settings and profiles (new or old way).
///
namespace SoldaDor
{
    /// <summary>
    /// Has only static methods and keeps no state of its own. Everything it reads or changes lives
    /// in AppMainForm.m_MainForm, DataGlobals, Globals and the device helpers, so each call acts on
    /// whichever main form is current at that moment.
    /// </summary>
    public class ProfileSettings
    {
        /// <summary>
        /// This method can be called explicitly OR it will be called internally (automatically)
        /// when the user closes the analyzer app.
        /// </summary>
        public static void SaveLastStateAsProfile()
        {
            // The last session always goes to the same fixed file under the startup folder, so
            // each call overwrites the previous snapshot.
            string strFullName = Application.StartupPath + @"\Profiles\LastSession.wsf";
            string strFilenameOnly = "LastSession";
            string strGivenPath = Application.StartupPath + @"\Profiles";
            // The Profiles folder is created first so that opening the file for writing does not
            // fail on a missing directory.
            if( !Directory.Exists( strGivenPath ) )
            {
                Directory.CreateDirectory( strGivenPath );
            }
            ScanProfile prof = new ScanProfile();
            // Description must be set before CollectProfileSettings runs, because that method
            // copies it into the window title as "[LastSession]".
            prof.Description = strFilenameOnly.ToString();
            // The bool result is ignored. When no main form exists the profile keeps its
            // constructor defaults and is still written.
            CollectProfileSettings( ref prof );
            // The writer takes a list of profiles, so the single snapshot is wrapped in a
            // one-element list.
            ArrayList aoArrayList = new ArrayList();
            aoArrayList.Clear();
            aoArrayList.Add( prof );

            XmlReaderWriter xmlFile = new XmlReaderWriter();
            xmlFile.OpenForWriting( strFullName );
            xmlFile.WriteListOfScanProfiles( aoArrayList );
            xmlFile.Close();	// close out the XML file.
            // Only IntermodAssist and WifiSurveyor also write their monitored-frequency data. Any
            // enum value not listed here trips the assertion, and the method then returns
            // normally.
            switch( DataGlobals.ThisApp )
            {
                case WhichAppIsRunning.IntermodAssist:
                    xmlFile.WriteMonitoredFrequencies();
                    break;

                case WhichAppIsRunning.TsgMainForm:
                case WhichAppIsRunning.AnalyzerNANMainForm:
                case WhichAppIsRunning.Unknown:
                    // do nothing.
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    xmlFile.WriteMonitoredFrequencies();
                    break;

                default:
                    Trace.Assert( false );
                    break;
            }
        }


        /// <summary>
        /// Update internal ScanProfile object with the most recent setting from the GUI.
        /// </summary>
        /// <param name="prof">Pass in the ScanProfile object by REFERENCE to fill with the most recent settings from our GUI.</param>
        /// <returns></returns>
        public static bool CollectProfileSettings( ref ScanProfile prof )
        {
            // Returns false only when no main form exists, and does so before prof is touched.
            // Otherwise it fills prof step by step. If an app value is not listed in a switch, it
            // asserts and returns false, leaving prof partly filled. Text in the frequency boxes
            // that is not a number makes Convert.ToDecimal throw, and nothing in this method
            // catches that.
            decimal i64StartA, i64EndA;
            AppMainForm f = AppMainForm.m_MainForm;

            if( null == f ) return false;

            // Setting the title here makes the window name follow whatever description the caller
            // placed in prof.
            f.Title = AppMainForm.AppTitle1 + " [" + prof.Description + "]";

            DaqSessionParameters daqParams = new DaqSessionParameters();
            // The current session parameters are read only for the ROI bounds stored below.
            ScanSettings.GetDaqSessionParameters( ref daqParams );

            i64StartA = Convert.ToDecimal( f.GetNumtxtStartFreq.Text.ToString() ); // user enters start/end frequencies in MHz regardless of which app we're running
            // The typed value is scaled to Hz by the factor of the hidden units combo. For
            // example, with a factor of 1,000,000 the text 840.5 becomes 840500000.
            i64StartA = i64StartA * (decimal)Helpers.GetScaleFactor( f.GetCboHiddenHz );

            i64EndA = Convert.ToDecimal( f.GetNumtxtEndFreq.Text.ToString() ); // user enters start/end frequencies in MHz regardless of which app we're running
            i64EndA = i64EndA * (decimal)Helpers.GetScaleFactor( f.GetCboHiddenHz );

            // The cast to long drops any fraction of a hertz left over after scaling.
            prof.StartFrequency = (long)i64StartA;
            prof.EndFrequency = (long)i64EndA;
            // The ROI comes from the running DAQ session, not from the text boxes, so it can
            // differ from the start and end stored just above.
            prof.RoiStartFrequency = (long)daqParams.RoiStartFrequency;
            prof.RoiEndFrequency = (long)daqParams.RoiEndFrequency;

            prof.HeatmapScaleSetting = f.GetSliderHeatmap.Value;

            // app-specific settings; we're not taking a chance at missing the switch statement
            // so we're adding code repetition across these cases:
            switch( DataGlobals.ThisApp )
            {
                // TsgMainForm stores only the manual scaling slider. WifiSurveyor and
                // AnalyzerNANMainForm add the white-space threshold. IntermodAssist stores lower
                // and upper sliders, the threshold and two check boxes instead.
                // ApplyProfileSettings reads these back in matching switches.
                case WhichAppIsRunning.TsgMainForm:
                    prof.ManualScaleSetting = f.GetSliderManualScaling.Value;
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                case WhichAppIsRunning.AnalyzerNANMainForm:
                    prof.ManualScaleSetting = f.GetSliderManualScaling.Value;
                    prof.WhiteSpaceThresholdSetting = f.GetSliderWhiteSpaceThreshold.Value;
                    break;

                case WhichAppIsRunning.IntermodAssist:
                    prof.LowerScaleSetting = f.GetSliderLower.Value;
                    prof.UpperScaleSetting = f.GetSliderUpper.Value;
                    prof.WhiteSpaceThresholdSetting = f.GetSliderWhiteSpaceThreshold.Value;
                    prof.FastScanOnly = f.GetCheckFastScanOnly.Checked;
                    prof.UseAutoScaling = f.GetCheckUseAutoScaling.Checked;
                    break;

                // Unknown stores no app-specific slider values but still continues with the common
                // fields.
                case WhichAppIsRunning.Unknown:
                    break;

                default:
                    Trace.Assert( false );
                    return false;
            }

            // Every listed device type queries the bucket count, but the value is not kept in the
            // profile; ApplyProfileSettings queries it again. An unlisted device type asserts, and
            // the method then carries on.
            switch( Device.OurDeviceType )
            {
                case DeviceType.RFExplorer:
                    IpcDevices.GetNBuckets();
                    break;

                case DeviceType.RF_EXPLORER_RF2_STEALTH_W_TG:
                case DeviceType.RF_EXPLORER_PLUS_NO_TG:
                    IpcDevices.GetNBuckets();
                    break;

                case DeviceType.RF_EXPLORER_2GPLUS:
                    IpcDevices.GetNBuckets();
                    break;

                default:
                    Trace.Assert( false );
                    break;
            }
            // Copies the global flag as it stands now. ApplyProfileSettings later restores it
            // along with the matching check box.
            prof.HideMaximaAndDeltaTracesByDefault = Globals.HideMaximaAndDeltaTracesByDefault;

            // user-selected resolution
            switch( DataGlobals.ThisApp )
            {
                case WhichAppIsRunning.TsgMainForm:
                case WhichAppIsRunning.WifiSurveyor:
                case WhichAppIsRunning.IntermodAssist:
                case WhichAppIsRunning.AnalyzerNANMainForm:
                    // Entry 0 of the resolution combo is the native choice, and entry k for k of 1
                    // or more maps to step-size table index k minus 1. ApplyProfileSettings
                    // reverses this with GetIndexFromStepSizeHZ plus one.
                    int nSelectedIndex = AppMainForm.m_MainForm.cboUserSelectedRBW_copy.SelectedIndex;
                    if( 0 == nSelectedIndex )
                    {
                        prof.m_strStepSizeHZ = "-1"; // ALWAYS use Native (will be 1.1 kHz for RF EXPLORER 3G, 6.25 kHz for RF EXPLORER 4G, 260 Hz for RF EXPLORER RFA/B)
                    }
                    else
                    {
                        // A SelectedIndex of -1 (nothing selected) also reaches this branch and is
                        // raised to 1, so it is saved as the first table step size rather than as
                        // native.
                        if( nSelectedIndex < 1 ) nSelectedIndex = 1;
                        // For example, combo entry 3 stores the step size at table index 2,
                        // written as its decimal string.
                        int n = IpcDevices.GetStepSizeHzFromIndex( nSelectedIndex - 1 );
                        prof.m_strStepSizeHZ = n.ToString();
                    }
                    break;

                case WhichAppIsRunning.Unknown:
                    break;

                default:
                    Trace.Assert( false );
                    return false;
            }


            switch( DataGlobals.ThisApp )
            {
                case WhichAppIsRunning.IntermodAssist:
                    prof.m_strSignalBandwidth = TortaLix.CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Text;
                    prof.m_strStepSize = TortaLix.CtlMainIMD.m_MainForm.GetNumtxtStepSize.Text;
                    prof.Test2Tx3rds = TortaLix.CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked;
                    prof.m_strNearHit2Tx3rds = TortaLix.CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Text;
                    prof.Test3Tx3rds = TortaLix.CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked;
                    prof.m_strNearHit3Tx3rds = TortaLix.CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Text;
                    prof.Test2Tx5ths = TortaLix.CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked;
                    prof.m_strNearHit2Tx5ths = TortaLix.CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Text;
                    // The profile stores the inverse of each max-separation check box: a checked
                    // box is saved as false. ApplyProfileSettings negates the value again on the
                    // way back.
                    prof.Ignore3Tx3rds = !TortaLix.CtlMainIMD.m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked;
                    prof.m_strIgnore3Tx3rdsSeparation = TortaLix.CtlMainIMD.m_MainForm.GetNumtxtMaxSep3TxFrequencies.Text;
                    prof.IgnoreAll = !TortaLix.CtlMainIMD.m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked;
                    prof.m_strIgnoreAllSeparation = TortaLix.CtlMainIMD.m_MainForm.GetNumtxtMaxSepAllFrequencies.Text;

                    // An empty imported path is saved as the marker "auto-generate", which
                    // ApplyProfileSettings recognizes without regard to case.
                    if( DataGlobals.ImportedPAWS4400XmlFile.Length > 0 )
                    {
                        prof.m_strDefaultFrequencySet = DataGlobals.ImportedPAWS4400XmlFile;
                    }
                    else
                    {
                        prof.m_strDefaultFrequencySet = "auto-generate"; // user never imported a specific xml file -- we will auto-generate it when we start the analysis
                    }

                    // lockout ranges:
                    prof.m_arrLockoutRanges = new ArrayList();
                    // New LockoutRange objects are built so the profile's list does not share
                    // instances with the global list, which later edits may change.
                    prof.m_arrLockoutRanges.Clear();
                    foreach( LockoutRange range in DataGlobals.LockoutRanges )
                    {
                        LockoutRange r = new LockoutRange();
                        r.StartFreqMHz = range.StartFreqMHz;
                        r.EndFreqMHz = range.EndFreqMHz;
                        prof.m_arrLockoutRanges.Add( r );
                    }


                    // channel bands:
                    prof.m_strCountChannelBands = DataGlobals.CountChannelBands.ToString();
                    // Only the first CountChannelBands entries are copied into the profile's
                    // existing band array. The count itself is stored as text so a reader knows
                    // how many entries are valid.
                    for( int n = 0 ; n < DataGlobals.CountChannelBands ; n++ ) // fill in as many as we have defined
                    {
                        prof.m_aChannelBands[n].StartFreqHz = DataGlobals.OurChannelBands[n].StartFreqHz;
                        prof.m_aChannelBands[n].EndFreqHz = DataGlobals.OurChannelBands[n].EndFreqHz;
                        prof.m_aChannelBands[n].Label = DataGlobals.OurChannelBands[n].Label;
                    }

                    break;

                case WhichAppIsRunning.TsgMainForm:
                case WhichAppIsRunning.WifiSurveyor:
                case WhichAppIsRunning.AnalyzerNANMainForm:
                case WhichAppIsRunning.Unknown:
                    break;

                default:
                    Trace.Assert( false );
                    return false;
            }

            // monitored frequencies (alerts), RFE WiFi Analyzer 2.17a3:
            switch( DataGlobals.ThisApp )
            {
                // WifiSurveyor keeps both the single-frequency and band alert thresholds in raw
                // units. IntermodAssist below keeps only the frequency threshold.
                case WhichAppIsRunning.WifiSurveyor:
                    // what the user most recently set it to:
                    prof.AlertThresholdForMonitoredFrequencies_Raw = DataGlobals.AlertThresholdForMonitoredFrequencies;

                    // band alert threshold, initialized when the user opens the Monitored Bands GUI, and closes it
                    prof.AlertThresholdForMonitoredBands_Raw = DataGlobals.AlertThresholdForMonitoredBands;
                    break;

                case WhichAppIsRunning.IntermodAssist:
                    // what the user most recently set it to:
                    prof.AlertThresholdForMonitoredFrequencies_Raw = DataGlobals.AlertThresholdForMonitoredFrequencies;
                    break;

                case WhichAppIsRunning.TsgMainForm:
                case WhichAppIsRunning.AnalyzerNANMainForm:
                case WhichAppIsRunning.Unknown:
                    // do nothing
                    break;

                default:
                    Trace.Assert( false );
                    return false;

            }

            // Reaching here means every app switch matched a listed value.
            return true;
        }



        /// <summary>
        /// Check that chosen start and end frequencies are operable on our device.
        /// </summary>
        /// <param name="i64StartFreq"></param>
        /// <param name="i64EndFreq"></param>
        /// <returns></returns>
        public static bool ValidateProfileFrequencies( long i64StartFreq, long i64EndFreq )
        {
            // Accepts a range only when start is at least PAWS4400_MIN_FREQ, end is at most
            // PAWS4400_MAX_FREQ, and end exceeds start by at least 1 Hz. Equal or reversed bounds
            // fail, as does a range lying partly outside the device limits.
            bool bInBounds = false;
            if( i64StartFreq >= DataGlobals.PAWS4400_MIN_FREQ && i64EndFreq <= DataGlobals.PAWS4400_MAX_FREQ
                && ( (i64EndFreq - i64StartFreq) >= 1 ) )
            {
                bInBounds = true;
            }
            else
            {
                bInBounds = false;
            }

            if( !bInBounds )
            {
                // Hz values are divided by 1,000,000 with integer division, so 840500000 appears
                // as 840 in the warning and fractions of a megahertz are not shown.
                string strMsg = string.Format("Your RF Explorer or RF Viewer device does not support the frequency range [{0},{1}] MHz.  Supported frequencies are {2} MHz through {3} MHz.", ( i64StartFreq / 1000000 ), ( i64EndFreq / 1000000 ), ( DataGlobals.PAWS4400_MIN_FREQ / 1000000 ), ( DataGlobals.PAWS4400_MAX_FREQ / 1000000 ));
                strMsg += "   Also, the frequency Span must be at least " + ((DataGlobals.MIN_FREQ_SPAN / 1000000).ToString()) + " MHz.\n";
                // The warning is modal and owned by the main form. The false result lets
                // ApplyProfileSettings stop before it changes any control.
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show( AppMainForm.m_MainForm, strMsg, "Invalid Frequency Range", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return false;
            }

            return true;
        }


        /// <summary>
        /// This is the most important function in this module. It takes any ScanProfile object
        /// and applies all the information in the profile directly to the GUI.
        /// 
        /// For example, this gives you the power to programmatically configure and start an
        /// analysis on a custom range (e.g. 840-845 MHz). Then, at a later time, you can
        /// save this exact profile to disk for future use.
        /// </summary>
        /// <param name="prof"></param>
        /// <returns></returns>
        public static bool ApplyProfileSettings( ScanProfile prof, bool bIsCustomProfile )
        {
            // Every exit passes through the finally block that re-enables the start button,
            // including the early false returns and a caught exception. Steps run in a fixed
            // order, and a failure part way leaves the earlier settings applied. Exceptions, such
            // as non-numeric text in a profile field, are logged and turned into false.
            try
            {
                if( !ValidateProfileFrequencies(prof.StartFrequency, prof.EndFrequency) )
                {
                    return false; 
                }

                AppMainForm f = AppMainForm.m_MainForm;
                if( null == f ) return false;

                // Disabling start keeps a scan from beginning while the controls and globals are
                // only partly updated.
                AppMainForm.StartButton.Enabled = false;

                // The title is set before HandleUIChanges, which receives this title text as its
                // argument.
                f.Title = AppMainForm.AppTitle1 + " [" + prof.Description + "]";

                // note: do NOT fiddle with these next two lines,
                // setting these two concepts of StartFrequency (or EndFreq) equal to each other or
                // setting these two EndFreqs (or StartFreqs) equal to each other will BREAK
                // the map window and the map will be stuck at the wrong scale/resolution
                DataGlobals.SpectrumTrace_StartFrequency = prof.StartFrequency;
                DataGlobals.SpectrumTrace_RoiStartFrequency = prof.StartFrequency;
                DataGlobals.SpectrumTrace_EndFrequency = prof.EndFrequency;
                DataGlobals.SpectrumTrace_RoiEndFrequency = prof.EndFrequency;

                // fix nPointsPerScan at 400, like PAWS 4400 software:
                int nPointsPerScan = 400;
                // Full-range and ROI point counts are kept equal.
                DataGlobals.FullPointsPerScan = nPointsPerScan;
                DataGlobals.RoiPointsPerScan = nPointsPerScan;

                // in response to user moving the ctltxtBoxStart/End textbox controls...
                ScanSettings.HandleUIChanges( AppMainForm.m_MainForm.Title.ToString() );

                // calculate new Start,Stop,Center,Span
                f.NewStartFreq = ScanSettings.ConvertHzToMHz( prof.StartFrequency );
                // For example, a profile from 840000000 to 845000000 Hz gives a span of 5 MHz and
                // a center at the midpoint, 842.5 MHz.
                f.NewEndFreq = ScanSettings.ConvertHzToMHz( prof.EndFrequency );
                f.NewCenterFreq = (f.NewEndFreq + f.NewStartFreq) / 2;
                f.NewSpanFreq = f.NewEndFreq - f.NewStartFreq;

                // update the 4 frequency textboxes: each is read in this module (in CollectProfileSettings() )
                f.GetNumtxtStartFreq.Text = f.NewStartFreq.ToString();
                f.GetNumtxtEndFreq.Text = f.NewEndFreq.ToString();
                if( null != f.GetNumtxtCenterFreq ) f.GetNumtxtCenterFreq.Text = f.NewCenterFreq.ToString();
                if( null != f.GetNumtxtSpanFreq ) f.GetNumtxtSpanFreq.Text = f.NewSpanFreq.ToString();
                // Selecting this units entry pairs the megahertz text just written with the scale
                // factor that CollectProfileSettings multiplies by, so the text is read back in
                // the units it was written in.
                if( null != f.GetCboHiddenHz )
                {
                    f.GetCboHiddenHz.SelectedIndex = 2; // ranges are ALWAYS stored as MHz, regardless of original app protocol
                }

                switch( DataGlobals.ThisApp )
                {
                    case WhichAppIsRunning.TsgMainForm:
                    case WhichAppIsRunning.WifiSurveyor:
                    case WhichAppIsRunning.AnalyzerNANMainForm:
                        // After each slider Value is set, its mouse-up handler is called directly
                        // with null event arguments so the same update as a user release runs.
                        f.GetSliderManualScaling.Value = prof.ManualScaleSetting;
                        Delegate.sliderXXXX_MouseUp( f.GetSliderManualScaling, null );
                        break;

                    case WhichAppIsRunning.IntermodAssist:
                        f.GetSliderLower.Value = prof.LowerScaleSetting;
                        f.GetSliderUpper.Value = prof.UpperScaleSetting;
                        Delegate.sliderXXXX_MouseUp( f.GetSliderLower, null );
                        Delegate.sliderXXXX_MouseUp( f.GetSliderUpper, null );
                        break;

                    case WhichAppIsRunning.Unknown:
                        break;

                    default:
                        Trace.Assert( false );
                        return false;
                }

                // The heatmap slider is restored for every app, unlike the app-specific sliders
                // above.
                f.GetSliderHeatmap.Value = prof.HeatmapScaleSetting;
                Delegate.sliderXXXX_MouseUp( f.GetSliderHeatmap, null );

                // app-specific settings; we're not taking a chance at missing the switch statement
                // so we're adding code repetition across these cases:
                switch( DataGlobals.ThisApp )
                {
                    case WhichAppIsRunning.WifiSurveyor:
                    case WhichAppIsRunning.AnalyzerNANMainForm:
                        // The white-space slider is driven through its value-changed handler with
                        // the new value rather than through mouse-up.
                        f.GetSliderWhiteSpaceThreshold.Value = prof.WhiteSpaceThresholdSetting;
                        Delegate.sliderXXXX_ValueChanged( f.GetSliderWhiteSpaceThreshold, f.GetSliderWhiteSpaceThreshold.Value );

                        break;

                    case WhichAppIsRunning.IntermodAssist:
                        f.GetSliderWhiteSpaceThreshold.Value = prof.WhiteSpaceThresholdSetting;
                        Delegate.sliderXXXX_ValueChanged( f.GetSliderWhiteSpaceThreshold, f.GetSliderWhiteSpaceThreshold.Value );

                        f.GetCheckFastScanOnly.Checked = prof.FastScanOnly;
                        f.GetCheckUseAutoScaling.Checked = false; // we always start exactly where the user left off, regardless of this setting (leave it false)
                        break;

                    // An unlisted app value asserts and returns false. TsgMainForm and Unknown
                    // have no white-space slider to restore.
                    default:
                        Trace.Assert( false );
                        return false;

                    case WhichAppIsRunning.TsgMainForm:
                    case WhichAppIsRunning.Unknown:
                        // do nothing
                        break;

                }

                // The bucket count stays 0 for an unlisted device type, and that 0 goes into the
                // session parameters below.
                int nPointsPerSpan = 0;
                switch( Device.OurDeviceType )
                {
                    case DeviceType.RF_EXPLORER_2GPLUS:
                        nPointsPerSpan = IpcDevices.GetNBuckets();
                        break;

                    case DeviceType.RFExplorer:
                        nPointsPerSpan = IpcDevices.GetNBuckets();
                        break;

                    case DeviceType.RF_EXPLORER_RF2_STEALTH_W_TG:
                    case DeviceType.RF_EXPLORER_PLUS_NO_TG:
                        nPointsPerSpan = IpcDevices.GetNBuckets();
                        break;


                    default:
                        Trace.Assert( false );
                        break;
                }


                AppMainForm.HasUserChangedFrequencies = true;   // signals need to re-generate all pre-scan computations
                DaqSessionParameters daqSessionParameters = new DaqSessionParameters();
                // Starts from the current session parameters so that fields the profile does not
                // carry are kept, then overrides the bucket count and both frequency pairs from
                // the profile.
                ScanSettings.GetDaqSessionParameters( ref daqSessionParameters );
                daqSessionParameters.NBuckets = nPointsPerSpan;
                daqSessionParameters.StartFrequency = prof.StartFrequency;
                daqSessionParameters.EndFrequency = prof.EndFrequency;
                // The DAQ ROI comes from the profile's saved ROI fields, while the DataGlobals ROI
                // above was set to the full range.
                daqSessionParameters.RoiStartFrequency = prof.RoiStartFrequency;
                daqSessionParameters.RoiEndFrequency = prof.RoiEndFrequency;

                Globals.DaqSessionParameters = daqSessionParameters;

                Globals.HideMaximaAndDeltaTracesByDefault = false; // ensure that we always initialize to original display mode
                // The profile value then decides, and the app's check box is set to match when it
                // exists.
                if( prof.HideMaximaAndDeltaTracesByDefault )
                {
                    Globals.HideMaximaAndDeltaTracesByDefault = true;
                }
                switch( DataGlobals.ThisApp )
                {
                    case WhichAppIsRunning.TsgMainForm:
                    case WhichAppIsRunning.WifiSurveyor:
                    case WhichAppIsRunning.AnalyzerNANMainForm:
                        // WifiSurveyor, TsgMainForm and AnalyzerNANMainForm share one check box.
                        // IntermodAssist uses its own. Either is skipped when null.
                        if( null != AppMainForm.m_MainForm.chkHideMaxAndDeltaByDefault_copy )
                        {
                            AppMainForm.m_MainForm.chkHideMaxAndDeltaByDefault_copy.Checked = Globals.HideMaximaAndDeltaTracesByDefault;
                        }
                        break;

                    case WhichAppIsRunning.IntermodAssist:
                        if( null != AppMainForm.m_MainForm.chkHideMaximaByDefault_copy )
                        {
                            AppMainForm.m_MainForm.chkHideMaximaByDefault_copy.Checked = Globals.HideMaximaAndDeltaTracesByDefault;
                        }
                        break;

                    case WhichAppIsRunning.Unknown:
                        break;

                    default:
                        Trace.Assert( false );
                        return false;
                }


                // must set the apps corresponding to the text *before* we "raise the event" here:
                Delegate.Main_ButtonClick( AppObject.Profile_Options, null ); // move to "Profile Settings" tab

                // user-selected resolution
                switch( DataGlobals.ThisApp )
                {
                    case WhichAppIsRunning.TsgMainForm:
                    case WhichAppIsRunning.WifiSurveyor:
                    case WhichAppIsRunning.IntermodAssist:
                    case WhichAppIsRunning.AnalyzerNANMainForm:
                        // Resolution is restored only for the three listed device types.
                        // RF_EXPLORER_2GPLUS and any other type keep the current step size.
                        switch( Device.OurDeviceType )
                        {
                            case DeviceType.RFExplorer:
                            case DeviceType.RF_EXPLORER_RF2_STEALTH_W_TG:
                            case DeviceType.RF_EXPLORER_PLUS_NO_TG:
                                int i;
                                // The native path is taken when the stored string contains "-1"
                                // and the active model is not 6. For model 6, the "-1" text is
                                // instead parsed as the number -1 and looked up in the table.
                                if( ( prof.m_strStepSizeHZ.Contains( "-1" ) ) && 6 != DeviceProps.OurRfeCommunicator.GetActiveModel() ) // use "NATIVE":
                                {
                                    i = 0; // item '0' was the "NATIVE" entry
                                    if( null != AppMainForm.m_MainForm.cboUserSelectedRBW_copy )
                                    {
                                        AppMainForm.m_MainForm.cboUserSelectedRBW_copy.SelectedIndex = i;
                                    }
                                    IpcDevices.StepSizeHZ = IpcDevices.GetDefaultStepSizeHZ();
                                }
                                else // use value stored in file:
                                {
                                    int nStepSizeHzIn = 1000000; // in case of catostrophic error we default to 1 MHz resolution which ALL of our devices support
                                    // Text that does not parse falls back to 1,000,000 Hz before
                                    // the table lookup.
                                    if( !int.TryParse( prof.m_strStepSizeHZ, out nStepSizeHzIn ) ) nStepSizeHzIn = 1000000;
                                    // The table index is shifted by one for the combo because
                                    // entry 0 is native. For example, a stored step found at table
                                    // index 2 selects combo entry 3, undoing what
                                    // CollectProfileSettings did.
                                    int nIndex = IpcDevices.GetIndexFromStepSizeHZ( nStepSizeHzIn );
                                    if( null != AppMainForm.m_MainForm.cboUserSelectedRBW_copy )
                                    {
                                        AppMainForm.m_MainForm.cboUserSelectedRBW_copy.SelectedIndex = nIndex + 1; // item '0' was the "NATIVE" entry
                                    }
                                    IpcDevices.StepSizeHZ = IpcDevices.AvailableStepSizes_Hz[nIndex];
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    case WhichAppIsRunning.Unknown:
                        break;

                    default:
                        Trace.Assert( false );
                        return false;
                }





                // For IntermodAssist the imported file is cleared and auto-generate selected
                // first. The frequency-set step below therefore starts from that default and
                // switches to import only on success.
                switch( DataGlobals.ThisApp )
                {
                    case WhichAppIsRunning.IntermodAssist:
                        DataGlobals.ImportedPAWS4400XmlFile = "";
                        AppMainForm.m_MainForm.rdoAutoGenerate_copy.Checked = true;
                        AppMainForm.m_MainForm.rdoImportExisting_copy.Checked = false;
                        break;

                    case WhichAppIsRunning.TsgMainForm:
                    case WhichAppIsRunning.WifiSurveyor:
                    case WhichAppIsRunning.AnalyzerNANMainForm:
                    case WhichAppIsRunning.Unknown:
                        break;

                    default:
                        Trace.Assert( false );
                        return false;
                }


                // For a custom profile, the preconfigured-profiles combo is reset to its first
                // entry.
                if( bIsCustomProfile ) f.GetCboPreconfiguredProfiles.SelectedIndex = 0;

                switch( DataGlobals.ThisApp )
                {
                    // There are three outcomes for the frequency set. The "auto-generate" marker
                    // and a path that no longer exists both fall back to auto-generate. An
                    // existing file is imported, and only a successful import records the path and
                    // selects the import option.
                    case WhichAppIsRunning.IntermodAssist:
                        // "Frequencies to test"
                        if( prof.m_strDefaultFrequencySet.Equals( "auto-generate", StringComparison.OrdinalIgnoreCase ) )
                        {
                            DataGlobals.ImportedPAWS4400XmlFile = "";
                            AppMainForm.m_MainForm.rdoAutoGenerate_copy.Checked = true;
                            AppMainForm.m_MainForm.rdoImportExisting_copy.Checked = false;
                        }
                        else if( !File.Exists( prof.m_strDefaultFrequencySet ) )
                        {
                            DataGlobals.ImportedPAWS4400XmlFile = "";
                            AppMainForm.m_MainForm.rdoAutoGenerate_copy.Checked = true;
                            AppMainForm.m_MainForm.rdoImportExisting_copy.Checked = false;
                        }
                        else
                        {
                            DataGlobals.ImportedPAWS4400XmlFile = "";
                            if( Delegate.ImportFrequencySet( prof.m_strDefaultFrequencySet ) )
                            {
                                // After a successful import, the set is applied over the intermod
                                // form's START_FREQ_HZ to END_FREQ_HZ range and labelled with the
                                // profile description.
                                long i64Start = TortaLix.CtlMainIMD.START_FREQ_HZ, i64End = TortaLix.CtlMainIMD.END_FREQ_HZ;
                                Delegate.ApplyNewFrequencySet( i64Start, i64End, prof.Description );
                                DataGlobals.ImportedPAWS4400XmlFile = prof.m_strDefaultFrequencySet;

                                AppMainForm.m_MainForm.rdoImportExisting_copy.Checked = true;
                                AppMainForm.m_MainForm.rdoAutoGenerate_copy.Checked = false;
                            }
                            else
                            {
                                AppMainForm.m_MainForm.rdoImportExisting_copy.Checked = false;
                                AppMainForm.m_MainForm.rdoAutoGenerate_copy.Checked = true;
                            }
                        }

                        // These conversions throw on text that is not numeric. The catch below
                        // turns that into a false result, with the settings applied so far left in
                        // place.
                        TortaLix.CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value = Convert.ToDouble( prof.m_strSignalBandwidth );
                        TortaLix.CtlMainIMD.m_MainForm.GetNumtxtStepSize.Value = Convert.ToDouble( prof.m_strStepSize );
                        TortaLix.CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = prof.Test2Tx3rds;
                        TortaLix.CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Value = (double)( Convert.ToInt32( prof.m_strNearHit2Tx3rds ) );
                        TortaLix.CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked = prof.Test3Tx3rds;
                        TortaLix.CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Value = (double)( Convert.ToInt32( prof.m_strNearHit3Tx3rds ) );
                        TortaLix.CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked = prof.Test2Tx5ths;
                        TortaLix.CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Value = (double)( Convert.ToInt32( prof.m_strNearHit2Tx5ths ) );
                        // Negated again, undoing the inversion made when the profile was
                        // collected.
                        TortaLix.CtlMainIMD.m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked = !prof.Ignore3Tx3rds;
                        TortaLix.CtlMainIMD.m_MainForm.GetNumtxtMaxSep3TxFrequencies.Value = (double)( Convert.ToInt32( prof.m_strIgnore3Tx3rdsSeparation ) );
                        TortaLix.CtlMainIMD.m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked = !prof.IgnoreAll;
                        TortaLix.CtlMainIMD.m_MainForm.GetNumtxtMaxSepAllFrequencies.Value = (double)( Convert.ToInt32( prof.m_strIgnoreAllSeparation ) );

                        // prepare what user selected in this profile:
                        DataGlobals.LockoutRanges.Clear();
                        // The global list was cleared just before, so lockouts from the previous
                        // profile do not mix with these. Each range is copied into a new object.
                        foreach( LockoutRange range in prof.m_arrLockoutRanges )
                        {
                            LockoutRange r = new LockoutRange();
                            r.StartFreqMHz = range.StartFreqMHz;
                            r.EndFreqMHz = range.EndFreqMHz;
                            DataGlobals.LockoutRanges.Add( r );
                        }

                        // channel bands:
                        DataGlobals.CountChannelBands = Convert.ToInt32( prof.m_strCountChannelBands );
                        // The band count is parsed from its text form, and then that many entries
                        // are copied into the existing global band array.
                        for( int n = 0 ; n < DataGlobals.CountChannelBands ; n++ )
                        {
                            DataGlobals.OurChannelBands[n].StartFreqHz = prof.m_aChannelBands[n].StartFreqHz;
                            DataGlobals.OurChannelBands[n].EndFreqHz = prof.m_aChannelBands[n].EndFreqHz;
                            DataGlobals.OurChannelBands[n].Label = prof.m_aChannelBands[n].Label;
                        }
                        // Lockout ranges derived from channel bands are built only when at least
                        // one band exists.
                        if( DataGlobals.CountChannelBands > 0 )
                        {
                            TortaLix.frmChannelBands.CreateChannelBandLockoutRanges(); // this sets up prohibitions+compliance+intermod flag for all 2Tx and 3Tx
                        }
                        break;

                    case WhichAppIsRunning.TsgMainForm:
                    case WhichAppIsRunning.WifiSurveyor:
                    case WhichAppIsRunning.AnalyzerNANMainForm:
                    case WhichAppIsRunning.Unknown:
                        break;

                    default:
                        Trace.Assert( false );
                        return false;
                }




                // monitored frequencies (alert thresholds)
                switch( DataGlobals.ThisApp )
                {
                    case WhichAppIsRunning.WifiSurveyor:
                        // The raw threshold is converted to dBm, cut to a whole number and
                        // converted back. The global raw value thus becomes one that maps to an
                        // integer dBm, matching the form's dBm field.
                        frmMonitoredFrequencies.AlertThresholdForMonitoredFrequencies_dBm = Convert.ToInt32( Helpers.SignalStrength_RawToDbm_IW1800( Convert.ToInt32( prof.AlertThresholdForMonitoredFrequencies_Raw ) ) );
                        DataGlobals.AlertThresholdForMonitoredFrequencies = Helpers.SignalStrength_DbmToRaw_IW1800( frmMonitoredFrequencies.AlertThresholdForMonitoredFrequencies_dBm );
                        // Each bar chart then redraws its threshold annotation from the updated
                        // global value.
                        for( int n = 0 ; n < OurCharts.NBarCharts ; n++ )
                        {
                            OurCharts.GetBarCharts[n].TheChart.UpdateAlertThresholdForMonitoredAnnotation( SpectrumType.MonitoredFrequencies );
                        }
                        // Exactly 160 monitored frequencies are copied, so both the profile array
                        // and the global array must hold at least that many entries.
                        for( int n = 0 ; n < 160 ; n++ )
                        {
                            DataGlobals.MonitoredFrequencies[n].IsEnabled = prof.m_aoMonitoredFrequencies[n].IsEnabled;
                            DataGlobals.MonitoredFrequencies[n].Frequency = prof.m_aoMonitoredFrequencies[n].Frequency;
                            DataGlobals.MonitoredFrequencies[n].FriendlyName = prof.m_aoMonitoredFrequencies[n].FriendlyName;
                        }

                        // frequency band alert thresholds:

                        // (1) live alert, we ended with (use that)
                        frmMonitoredBands.AlertThresholdForMonitoredBands_dBm = Convert.ToInt32( Helpers.SignalStrength_RawToDbm_IW1800( Convert.ToInt32( prof.AlertThresholdForMonitoredBands_Raw ) ) );
                        // The band threshold gets the same raw-to-dBm-to-raw round trip, and each
                        // band chart then redraws its annotation.
                        DataGlobals.AlertThresholdForMonitoredBands = Helpers.SignalStrength_DbmToRaw_IW1800( frmMonitoredBands.AlertThresholdForMonitoredBands_dBm );
                        for( int n = 0 ; n < OurCharts.NBandCharts ; n++ )
                        {
                            OurCharts.GetBandCharts[n].TheChart.UpdateAlertThresholdForMonitoredAnnotation( SpectrumType.MonitoredBands );
                        }

                        // (2) tabled alert thresholds, user has updated for any band(s)
                        for( int n = 0 ; n < 160 ; n++ )
                        {
                            // The same 160-entry copy is made for bands, including their start and
                            // end frequencies.
                            DataGlobals.MonitoredBands[n].IsEnabled = prof.m_aoMonitoredBands[n].IsEnabled;
                            DataGlobals.MonitoredBands[n].StartFrequency = prof.m_aoMonitoredBands[n].StartFrequency;
                            DataGlobals.MonitoredBands[n].EndFrequency = prof.m_aoMonitoredBands[n].EndFrequency;
                            DataGlobals.MonitoredBands[n].FriendlyName = prof.m_aoMonitoredBands[n].FriendlyName;
                        }
                        break;

                    case WhichAppIsRunning.IntermodAssist:
                        // IntermodAssist restores only the frequency threshold, with the same
                        // round trip. Its monitored-frequency and band tables are not changed
                        // here.
                        frmMonitoredFrequencies.AlertThresholdForMonitoredFrequencies_dBm = Convert.ToInt32( Helpers.SignalStrength_RawToDbm_IW1800( Convert.ToInt32( prof.AlertThresholdForMonitoredFrequencies_Raw ) ) );
                        DataGlobals.AlertThresholdForMonitoredFrequencies = Helpers.SignalStrength_DbmToRaw_IW1800( frmMonitoredFrequencies.AlertThresholdForMonitoredFrequencies_dBm );
                        for( int n = 0 ; n < OurCharts.NBarCharts ; n++ )
                        {
                            OurCharts.GetBarCharts[n].TheChart.UpdateAlertThresholdForMonitoredAnnotation( SpectrumType.MonitoredFrequencies );
                        }
                        break;

                    case WhichAppIsRunning.TsgMainForm:
                    case WhichAppIsRunning.AnalyzerNANMainForm:
                    case WhichAppIsRunning.Unknown:
                        // do nothing
                        break;

                    default:
                        Trace.Assert( false );
                        return false;

                }


                // Charts are reset only after all settings have been applied. Early false returns
                // and exceptions skip this reset.
                OurCharts.ResetAllCharts();

            }
            catch( Exception expn )
            {
                // Logs the location and the exception message, then reports failure to the caller.
                DataGlobals.DbgView_PrintFileAndLineNumber( "" );
                DataGlobals.DbgView_Exception( expn.Message.ToString() );
                return false;
            }
            finally
            {
                // Runs on every path, including a validation failure that returns before the
                // button was ever disabled.
                AppMainForm.StartButton.Enabled = true;
            }


            return true;
        }

    }
}
