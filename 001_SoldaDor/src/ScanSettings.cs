namespace SoldaDor
{
    using System;
    using System.Windows.Forms;
    using ChartsNAN;
    using ComponentFactory.Krypton.Toolkit;
    using CalvaTro;
    using DevicesNAN;

    /// <summary>
    /// Helper methods for frequency conversions and scan settings.
    /// </summary>
    public class ScanSettings
    {
        /// <summary>
        /// Minimum number of buckets expected from a device.
        /// </summary>
        public const int MIN_BUCKETS = 100;

        /// <summary>
        /// Helper method to convert MHz units into Hz units.
        /// </summary>
        /// <param name="iFreqInMHz">Value to be converted.</param>
        /// <returns>Value converted in Hz.</returns>
        public static decimal ConvertMHzToHz(int iFreqInMHz)
        {
            // Decimal result avoids int overflow: 2400 MHz gives 2,400,000,000 Hz, above
            // int.MaxValue (2,147,483,647).
            return Convert.ToDecimal(iFreqInMHz) * 1000000;
        }

        /// <summary>
        /// Helper method to convert MHz units into Hz units.
        /// </summary>
        /// <param name="decFreqInMHz">Value to be converted.</param>
        /// <returns>Value converted in Hz.</returns>
        public static decimal ConvertMHzToHz(decimal decFreqInMHz)
        {
            // Decimal keeps fractional MHz exact: 433.92 MHz gives 433,920,000 Hz.
            return Convert.ToDecimal(decFreqInMHz) * 1000000;
        }

        /// <summary>
        /// Helper method to convert Hz units into MHz units.
        /// </summary>
        /// <param name="i64FreqInHz">Value to be converted.</param>
        /// <returns>Value converted in MHz.</returns>
        public static decimal ConvertHzToMHz(long i64FreqInHz)
        {
            // Decimal division keeps the fraction: 2,412,500,000 Hz gives 2412.5 MHz.
            return Convert.ToDecimal(i64FreqInHz) / 1000000;
        }

        /// <summary>
        /// Helper method to convert Hz units into KHz units.
        /// </summary>
        /// <param name="i64FreqInHz">Value to be converted.</param>
        /// <returns>Value converted in KHz.</returns>
        public static decimal ConvertHzToKHz(long i64FreqInHz)
        {
            // 12,500 Hz gives 12.5 kHz, with no rounding.
            return Convert.ToDecimal(i64FreqInHz) / 1000;
        }

        /// <summary>
        /// Helper method to convert Hz units into MHz units.
        /// </summary>
        /// <param name="decFreqInHz">Value to be converted.</param>
        /// <returns>Value converted in MHz.</returns>
        public static decimal ConvertHzToMHz(decimal decFreqInHz)
        {
            return Convert.ToDecimal(decFreqInHz) / 1000000;
        }

        /// <summary>
        /// Helper method to convert Hz units into MHz units.
        /// </summary>
        /// <param name="fFreqInHz">Value to be converted.</param>
        /// <returns>Value converted in MHz.</returns>
        public static decimal ConvertHzToMHz(float fFreqInHz)
        {
            // Convert.ToDecimal(float) keeps at most 7 significant digits, so Hz-level detail in
            // GHz values is lost before the division.
            return Convert.ToDecimal(fFreqInHz) / 1000000;
        }

        /// <summary>
        /// Returns the minimum frequency span in Hz.
        /// </summary>
        private static int CalcMinSpan()
        {
            // UpdateResolutionRelatedSettings rewrites MIN_FREQ_SPAN per device type, so this
            // value depends on whether that method has already run.
            int i = DataGlobals.MIN_FREQ_SPAN;
            var mainForm = AppMainForm.m_MainForm;
            return i;
        }

        /// <summary>
        /// The main handler responsible for making sure the UI code and the DataGlobals
        /// all agree on the state of the user interface, the DataGlobals variables etc.
        /// </summary>
        /// <param name="strControlPanelTitle">The string to display in the upper left of the application's main control form, like "ELT MapMaker Lite".</param>
        public static void HandleUIChanges(string strControlPanelTitle)
        {
            AppMainForm mainForm;

            // Alert threshold annotations on every bar and band chart are refreshed even when the
            // main form does not exist yet.
            for (int i = 0; i < OurCharts.NBarCharts; i++)
            {
                OurCharts.GetBarCharts[i].TheChart.UpdateAlertThresholdForMonitoredAnnotation(SpectrumType.MonitoredFrequencies);
            }

            for (int i = 0; i < OurCharts.NBandCharts; i++)
            {
                OurCharts.GetBandCharts[i].TheChart.UpdateAlertThresholdForMonitoredAnnotation(SpectrumType.MonitoredBands);
            }

            // With no main form, the form fields are skipped, but the reference trace reset and
            // resolution update below still run.
            mainForm = AppMainForm.m_MainForm;

            if (mainForm != null)
            {
                mainForm.Title = strControlPanelTitle;
                // The match ignores case. Only this title selects the first preconfigured profile;
                // other titles leave the selection as it is.
                if (strControlPanelTitle.Equals(AppMainForm.AppTitle1, StringComparison.OrdinalIgnoreCase))
                {
                    mainForm.GetCboPreconfiguredProfiles.SelectedIndex = 0;
                }

                // DataGlobals holds Hz and the form fields hold MHz.
                mainForm.NewStartFreq = ConvertHzToMHz(DataGlobals.SpectrumTrace_StartFrequency);
                mainForm.NewEndFreq = ConvertHzToMHz(DataGlobals.SpectrumTrace_EndFrequency);
                // Center and span come from start and end, e.g. 400 and 500 MHz give center 450
                // and span 100.
                mainForm.NewCenterFreq = (mainForm.NewEndFreq + mainForm.NewStartFreq) / 2;
                mainForm.NewSpanFreq = mainForm.NewEndFreq - mainForm.NewStartFreq;

                // Each text box is null-checked on its own, so a missing box does not stop the
                // others from updating.
                if (mainForm.GetNumtxtStartFreq != null)
                {
                    mainForm.GetNumtxtStartFreq.Text = (mainForm.NewStartFreq).ToString();
                }

                if (mainForm.GetNumtxtEndFreq != null)
                {
                    mainForm.GetNumtxtEndFreq.Text = (mainForm.NewEndFreq).ToString();
                }

                if (mainForm.GetNumtxtCenterFreq != null)
                {
                    mainForm.GetNumtxtCenterFreq.Text = (mainForm.NewCenterFreq).ToString();
                }

                if (mainForm.GetNumtxtSpanFreq != null)
                {
                    mainForm.GetNumtxtSpanFreq.Text = (mainForm.NewSpanFreq).ToString();
                }
            }

            // The reference trace point count goes back to 0 because the frequency range may have
            // changed.
            TraceFiles.Count_DataPoints_ReferenceTrace = 0;

            // This runs last so it sees the start and end just written to the form.
            UpdateResolutionRelatedSettings();
        }

        /// <summary>
        /// Helper method to validate that the number of buckets the RTL can deliver is appropriate.
        /// </summary>
        private static int ValidateNBuckets()
        {
            AppMainForm mainForm = AppMainForm.m_MainForm;

            // With no main form the method returns 0 without asserting.
            if (mainForm == null)
            {
                return 0;
            }

            var nStartHz = DataGlobals.SpectrumTrace_StartFrequency;
            var nEndHz = DataGlobals.SpectrumTrace_EndFrequency;
            int nBuckets = 0;

            switch (Device.OurDeviceType)
            {
                // Basic and Lite devices are not asked for a count and always use MIN_BUCKETS.
                case DeviceType.DeviceTypeBasic:
                case DeviceType.DeviceTypeLite:
                    nBuckets = MIN_BUCKETS;
                    break;
                case DeviceType.RtlSdr:
                    nBuckets = IpcDevices.GetNBuckets();
                    break;
                case DeviceType.DeviceTypeRsa:
                case DeviceType.DeviceTypeRtlBasic:
                    nBuckets = IpcDevices.GetNBuckets();
                    break;
                default:
                    System.Diagnostics.Trace.Assert(false);
                    break;
            }

            // The accepted range is MIN_BUCKETS to 14000. Out-of-range counts only raise
            // Trace.Assert and are still returned unchanged.
            if (nBuckets < MIN_BUCKETS)
            {
                System.Diagnostics.Trace.Assert(false);
            }

            if (nBuckets > 14000)
            {
                System.Diagnostics.Trace.Assert(false);
            }

            return nBuckets;
        }

        /// <summary>
        /// Helper method to update the settings when the buckets being returned from the device have changed, or the raw 
        /// frequency span has been changed.
        /// </summary>
        public static void UpdateResolutionRelatedSettings()
        {
            // The return value is discarded. The call only runs the range assertions.
            ValidateNBuckets();    // For sanity checking only

            AppMainForm mainForm = AppMainForm.m_MainForm;

            // With no main form nothing is updated, including MIN_FREQ_SPAN.
            if (mainForm == null)
            {
                return;
            }

            // The count comes straight from the library for every device type, unlike
            // ValidateNBuckets, which uses MIN_BUCKETS for Basic and Lite.
            var buckets = IpcDevices.GetNBuckets();
           
            var roistarthz = DataGlobals.SpectrumTrace_RoiStartFrequency;
            var roiendhz = DataGlobals.SpectrumTrace_RoiEndFrequency;

            EvvaVel.DaqSessionParameters oDaqSessionParams = new EvvaVel.DaqSessionParameters();
            // GetDaqSessionParameters may consume HasUserChangedFrequencies. The bucket count and
            // ROI it sets are then overwritten below.
            GetDaqSessionParameters(ref oDaqSessionParams);

            oDaqSessionParams.NBuckets = buckets;
            // The float-to-long cast drops any fractional Hz.
            oDaqSessionParams.RoiStartFrequency = (long)roistarthz;
            oDaqSessionParams.RoiEndFrequency = (long)roiendhz;
            Globals.DaqSessionParameters = oDaqSessionParams;

            DataGlobals.NBuckets = buckets;

            string strFullSpectrumText;
            long stepsize;

            // RtlPlus returns here, so MIN_FREQ_SPAN keeps its previous value for this device
            // type.
            if (DeviceType.RtlSdr == Device.OurDeviceType)
            {
                IpcDevices.StepSizeHZ = -1;
                stepsize = IpcDevices.StepSizeHZ;
                strFullSpectrumText = stepsize.ToString();
                OurCharts.GetFullSpectrum.ChangeSubtitle("Step Size: " + strFullSpectrumText + " Hz");
                return;
            }

            if (Device.OurDeviceType == DeviceType.DeviceTypeRsa)
            {
                // The minimum span comes back in MHz and is scaled to Hz, e.g. 0.5 MHz gives
                // 500,000. The int cast truncates any fraction of a Hz.
                var rfepow = DeviceProps.OurRfeCommunicator;
                var mhz = rfepow.GetMinSpan_MHZ();
                DataGlobals.MIN_FREQ_SPAN = (int)(mhz * 1e6);
            }
            else
            {
                DataGlobals.MIN_FREQ_SPAN = 2000000;
            }

            // Integer arithmetic rounds the product down to whole MHz and adds one MHz. For
            // example 112 steps × 10,000 Hz = 1,120,000 gives 1, then 2, so the span is 2,000,000
            // Hz. An exact 2,000,000 product gives 3 MHz.
            if (DataGlobals.ThisApp == WhichAppIsRunning.ClearWaves)
            {
                DataGlobals.MIN_FREQ_SPAN = (DataGlobals.FreqSpectrumSteps * DataGlobals.FIXED_RBW_CLEARWAVES_HZ / 1000000 + 1) * 1000000;
            }
            else
            {
                // Apart from the model that reports 10, a span below 2 MHz (possible after the Rsa
                // branch) is raised to 2 MHz.
                if (10 != DeviceProps.OurRfeCommunicator.GetActiveModel() && DataGlobals.MIN_FREQ_SPAN < 2000000)
                {
                    DataGlobals.MIN_FREQ_SPAN = 2000000;
                }
            }

            strFullSpectrumText = "";
            // Step size is read after MIN_FREQ_SPAN is set. Only Rsa and RtlBasic show it in the
            // subtitle.
            stepsize = IpcDevices.StepSizeHZ;
            strFullSpectrumText = stepsize.ToString();

            switch (Device.OurDeviceType)
            {
                case DeviceType.DeviceTypeRsa:
                case DeviceType.DeviceTypeRtlBasic:
                    OurCharts.GetFullSpectrum.ChangeSubtitle("Step Size: " + strFullSpectrumText + " Hz");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This is a helper method to cleanly transfer data items from our DataGlobals into 
        /// a widely used structure.
        /// </summary>
        /// <param name="oDaqSessionParams">A reference to a an OptionsParameters object that will be populated.</param>
        public static void GetDaqSessionParameters(ref EvvaVel.DaqSessionParameters oDaqSessionParams)
        {
            AppMainForm mainForm = AppMainForm.m_MainForm;

            // With no main form the structure is left exactly as the caller passed it.
            if (mainForm == null)
            {
                return;
            }

            // UpdateResolutionRelatedSettings overwrites this bucket count right after the call.
            oDaqSessionParams.NBuckets = DataGlobals.FullPointsPerScan;

            // Values the user typed win only once. Clearing the flag makes later calls read
            // DataGlobals. In this branch ROI is set equal to the full start and end.
            if (AppMainForm.HasUserChangedFrequencies == true)
            {
                oDaqSessionParams.StartFrequency = (long)Share.CalculateFrequency(mainForm.GetNumtxtStartFreq, mainForm.GetCboHiddenHz);
                oDaqSessionParams.EndFrequency = (long)Share.CalculateFrequency(mainForm.GetNumtxtEndFreq, mainForm.GetCboHiddenHz);
                oDaqSessionParams.RoiStartFrequency = (long)Share.CalculateFrequency(mainForm.GetNumtxtStartFreq, mainForm.GetCboHiddenHz);
                oDaqSessionParams.RoiEndFrequency = (long)Share.CalculateFrequency(mainForm.GetNumtxtEndFreq, mainForm.GetCboHiddenHz);
                AppMainForm.HasUserChangedFrequencies = false;
            }
            else
            {
                oDaqSessionParams.StartFrequency = (long)DataGlobals.SpectrumTrace_StartFrequency;
                oDaqSessionParams.EndFrequency = (long)DataGlobals.SpectrumTrace_EndFrequency;
                oDaqSessionParams.RoiStartFrequency = (long)DataGlobals.SpectrumTrace_RoiStartFrequency;
                oDaqSessionParams.RoiEndFrequency = (long)DataGlobals.SpectrumTrace_RoiEndFrequency;
            }

            // Exactly 160 entries are copied. Both the DataGlobals arrays and the structure arrays
            // must hold at least 160, or the copy throws.
            for (int i = 0; i < 160; i++)
            {
                oDaqSessionParams.MonitoredFrequencies[i] = (long)DataGlobals.MonitoredFrequencies[i].Frequency;
            }

            oDaqSessionParams.MaxMonitoredFrequencies = 160;

            for (int i = 0; i < 160; i++)
            {
                oDaqSessionParams.MonitoredBands_StartHz[i] = (long)DataGlobals.MonitoredBands[i].StartFrequency;
                oDaqSessionParams.MonitoredBands_EndHz[i] = (long)DataGlobals.MonitoredBands[i].EndFrequency;
            }

            oDaqSessionParams.MaxMonitoredFrequencies = 160;
        }

        /// <summary>
        /// Helper method that "ties together" how CLEARWAVES PRO handles inter-relationships between its three 
        /// frequency parameters: START, END and CENTER.  Any adjustment to any of these three frequencies will 
        /// result in this method being called to maintain the ties between the three frequency parameters.
        /// </summary>
        /// <param name="eWhichParamJustChanged">An enum value that tells which of the parameters has just been adjusted</param>
        /// <param name="decCalcVal">The value of the parameter that's been adjusted.</param>
        /// <returns>True if call is successful, false if not.</returns>
        public static bool AdjustFrequencyParameters(FreqParam eWhichParamJustChanged, decimal decCalcVal)
        {
            AppMainForm mainForm = AppMainForm.m_MainForm;

            if (mainForm == null)
            {
                return false;
            }

            decimal center_f = new decimal();
            decimal end_f = new decimal();
            decimal start_f = new decimal();
            decimal span_f = new decimal();

            try
            {
                // The Start button stays disabled while the parameters are adjusted. The finally
                // block re-enables it on every exit, including the early false returns.
                AppMainForm.StartButton.Enabled = false;

                switch (eWhichParamJustChanged)
                {
                    case FreqParam.Start:
                        // End is read from the UI in Hz and pushed up to keep the minimum span.
                        // Start 100 MHz, end 101 MHz and a 2 MHz minimum give end 102, center 101,
                        // span 2.
                        start_f = decCalcVal;
                        end_f = Share.CalculateFrequency(mainForm.GetNumtxtEndFreq, mainForm.GetCboHiddenHz);
                        if ((start_f + (CalcMinSpan())) > end_f)
                        {
                            end_f = start_f + (CalcMinSpan());
                        }

                        center_f = (end_f + start_f) / 2;
                        span_f = (end_f - start_f);
                        break;
                    case FreqParam.End:
                        // The reverse of the Start case: start is pushed down, so end 101 MHz and
                        // start 100 MHz give start 99 MHz.
                        end_f = decCalcVal;
                        start_f = Share.CalculateFrequency(mainForm.GetNumtxtStartFreq, mainForm.GetCboHiddenHz);
                        if ((start_f + (CalcMinSpan())) > end_f)
                        {
                            start_f = end_f - (CalcMinSpan());
                        }

                        center_f = (end_f + start_f) / 2;
                        span_f = (end_f - start_f);
                        break;
                    case FreqParam.Center:
                        center_f = decCalcVal;
                        span_f = Share.CalculateFrequency(mainForm.GetNumtxtSpanFreq, mainForm.GetCboHiddenHz);
                        if ((span_f + (CalcMinSpan())) > center_f)
                        {
                            span_f = center_f - (CalcMinSpan());
                        }

                        // Start and end sit symmetrically around the center: center 450 MHz and
                        // span 100 MHz give 400 to 500 MHz.
                        start_f = center_f - (span_f / 2);
                        end_f = center_f + (span_f / 2);
                        break;
                    case FreqParam.Span:
                        center_f = Share.CalculateFrequency(mainForm.GetNumtxtCenterFreq, mainForm.GetCboHiddenHz);
                        span_f = decCalcVal;
                        // MIN_FREQ_SPAN is an int, so the message shows whole MHz only, e.g.
                        // 2,500,000 Hz is shown as 2.
                        if (DataGlobals.MIN_FREQ_SPAN > span_f)
                        {
                            KryptonMessageBox.Show(
                                String.Format("The frequency span must be greater than {0} MHz. Please adjust the Span accordingly.", DataGlobals.MIN_FREQ_SPAN / 1000000),
                                "ERROR -- Invalid Frequency Span",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                            return false;
                        }

                        if ((span_f + (CalcMinSpan())) > center_f)
                        {
                            center_f = span_f + (CalcMinSpan());
                        }

                        start_f = center_f - (span_f / 2);
                        end_f = center_f + (span_f / 2);
                        break;
                    default:
                        throw new ArgumentException("*** ERROR: AdjustFrequencyParameters: Invalid iStartFreqUnits");
                }

                // Validation may rewrite all four values through ref.
                if (!(ScanSettings.ValidateFrequencyParameters(ref start_f, ref end_f, ref center_f, ref span_f)))
                {
                    // On failure the units combo is reset and its handler is run directly, then
                    // focus goes back to the main form.
                    if (mainForm.GetCboHiddenHz != null)
                    {
                        mainForm.GetCboHiddenHz.SelectedIndex = 2;
                        AppMainForm.cboXXXX_SelectedIndexChanged(mainForm.GetCboHiddenHz, null);
                    }

                    mainForm.Activate();
                    return false;
                }

                // Globals are stored as float, which has a 24-bit mantissa, so GHz values lose
                // Hz-level precision. ROI is reset to the full range.
                DataGlobals.SpectrumTrace_StartFrequency = (float)start_f;
                DataGlobals.SpectrumTrace_EndFrequency = (float)end_f;
                DataGlobals.SpectrumTrace_RoiStartFrequency = (float)start_f;
                DataGlobals.SpectrumTrace_RoiEndFrequency = (float)end_f;

                // The New* fields are in the unit currently selected: Hz divided by the combo's
                // scale factor.
                mainForm.NewStartFreq = (start_f) / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz);
                mainForm.NewEndFreq = (end_f) / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz);
                mainForm.NewCenterFreq = (center_f) / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz);
                mainForm.NewSpanFreq = (span_f) / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz);
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }
            finally
            {
                AppMainForm.StartButton.Enabled = true;
            }

            return true;
        }

        /// <summary>
        /// Helper method that returns TRUE if the three frequency parameters (START, END, CENTER) are consistent with one another.
        /// </summary>
        /// <param name="decStartFreq">The START frequency value to be validated.</param>
        /// <param name="decEndFreq">The END frequency value to be validated.</param>
        /// <param name="decCenterFreq">The CENTER frequency value to be validated.</param>
        /// <param name="decSpanFreq">The SPAN frequency value to be validated.</param>
        /// <returns>True if the frequency parameters are consistent with one another (that is they do not violate the known promisses).</returns>
        public static bool ValidateFrequencyParameters(ref decimal decStartFreq, ref decimal decEndFreq, ref decimal decCenterFreq, ref decimal decSpanFreq)
        {
            AppMainForm mainForm = AppMainForm.m_MainForm;

            if (mainForm == null)
            {
                return false;
            }

            decimal nNewStart = decStartFreq;
            decimal nNewEnd = decEndFreq;
            decimal nNewCenter = decCenterFreq;
            decimal nNewSpan = decSpanFreq;

            // A short span is rebuilt from the start value: start 100 MHz with a 2 MHz minimum
            // gives end 102, span 2, center 101.
            if ((decEndFreq - decStartFreq) < CalcMinSpan() || decSpanFreq < CalcMinSpan())
            {
                nNewEnd = nNewStart + CalcMinSpan();
                nNewSpan = CalcMinSpan();
                nNewCenter = nNewStart + (CalcMinSpan() / 2);
            }

            bool bStartAndSpanAreInValidRange = false;

            // The range check uses the values as passed in, not the widened ones above, and
            // requires end to exceed start by at least 1 Hz.
            if (decStartFreq >= DataGlobals.PAWS4400_MIN_FREQ && decEndFreq <= DataGlobals.PAWS4400_MAX_FREQ
             && ((decEndFreq - decStartFreq) >= 1))
            {
                bStartAndSpanAreInValidRange = true;
            }
            else
            {
                bStartAndSpanAreInValidRange = false;
            }

            if (bStartAndSpanAreInValidRange == false)
            {
                string strMsg = String.Format(
                    "Your RF Explorer or RF Viewer device does not support the frequency range [{0},{1}] MHz.  Supported frequencies are {2} MHz through {3} MHz.",
                    decStartFreq / 1000000,
                    decEndFreq / 1000000,
                    DataGlobals.PAWS4400_MIN_FREQ / 1000000,
                    DataGlobals.PAWS4400_MAX_FREQ / 1000000);
           
                // The minimum span is reported in whole MHz because of integer division.
                strMsg = strMsg + "   Also, the frequency Span must be at least " + (DataGlobals.MIN_FREQ_SPAN / 1000000).ToString() + " MHz.\n";

                KryptonMessageBox.Show(
                      mainForm,
                      strMsg,
                      "Invalid Frequency Range",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning);

                return false;
            }

            // The ref arguments change only after the range check passes. On failure the caller
            // keeps its values.
            decStartFreq = nNewStart;
            decEndFreq = nNewEnd;
            decCenterFreq = nNewCenter;
            decSpanFreq = nNewSpan;

            // The start and end boxes are assumed to exist here. Only span and center are
            // null-checked.
            mainForm.GetNumtxtStartFreq.Text = (decStartFreq / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz)).ToString();
            mainForm.GetNumtxtEndFreq.Text = (decEndFreq / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz)).ToString();

            if (mainForm.GetNumtxtSpanFreq != null && mainForm.GetCboHiddenHz != null)
            {
                mainForm.GetNumtxtSpanFreq.Text = (decSpanFreq / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz)).ToString();
            }

            if (mainForm.GetNumtxtCenterFreq != null && mainForm.GetCboHiddenHz != null)
            {
                mainForm.GetNumtxtCenterFreq.Text = (decCenterFreq / Helpers.GetScaleFactor(mainForm.GetCboHiddenHz)).ToString();
            }

            return true;
        }
    }
}
