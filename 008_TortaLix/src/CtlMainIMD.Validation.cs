/*
 * Checks and converts the intermod-analysis settings the user entered before a calculation runs,
 * and saves those settings to an XML profile file. Validate_AllSettings is the entry point. Its
 * first switch, keyed on DataGlobals.OurCalcMode, runs Validate_TestFor and then the per-field
 * validators, and turns the kHz/MHz text into whole-Hz static properties. Its second switch checks
 * and stores the start, end and signal bandwidth for the modes that use them. Every validator
 * shows its own KryptonMessageBox and returns false on failure, throwing an empty Exception only
 * to reach that shared message. Validate_TestFor must run before the strictness choice, because it
 * fills the TestFor flags that the choice reads. Defining TRACE makes the Trace.Assert calls below
 * take effect.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using ComponentFactory.Krypton.Toolkit;

using Calculator;
using CalvaTro;


namespace TortaLix
{
	public partial class CtlMainIMD : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Writes one "profile" element inside an "intermodassist-profiles" root, copying the
		/// current control states, lockout lists, reserved and excluded frequencies, the ranking
		/// flag and six channel bands. Returns true when the file was written, or false after
		/// logging any exception. Text-box values are saved exactly as typed, not parsed.
		/// </summary>
		public static bool XmlFile_IntermodAssistProfile(String strXmlFilename, String strIdDesc)
		{
			try
			{
				// "#.###" keeps up to three decimals and drops trailing zeros, so 470125000 Hz
				// becomes "470.125" and 470000000 Hz becomes "470".
				String sStart = String.Format("{0:#.###}", ((float)(START_FREQ_HZ / 1000000.0)));
				String sEnd = String.Format("{0:#.###}", ((float)(END_FREQ_HZ / 1000000.0)));
				String sBandwidth = String.Format("{0:#}", ((float)(SIGNAL_BANDWIDTH / 1000.0)));

				XmlTextWriter xmltw;
				// XmlTextWriter creates or overwrites the named file. Encoding.ASCII replaces any
				// non-ASCII character, such as one in a reserved-frequency description, with '?'.
				xmltw = new XmlTextWriter(strXmlFilename, Encoding.ASCII);

				xmltw.WriteStartDocument();
				// The writer uses no automatic indentation, so each line break in the file comes
				// from one of these raw writes.
				xmltw.WriteRaw("\r\n");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteStartElement("intermodassist-profiles");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteRaw("\r\n");

				xmltw.WriteStartElement("profile");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("id", strIdDesc);
				xmltw.WriteRaw("\r\n");

				// 2Tx3rd
				xmltw.WriteElementString("test-2tx3rd", ((m_MainForm.GetCheckBox2Tx3rdOrder.Checked)) ? "yes" : "no");
				xmltw.WriteRaw("\r\n");
				// Checkboxes become "yes"/"no", and the matching near-hit value follows as raw
				// text, so a reader must parse it in the units shown on screen.
				xmltw.WriteElementString("nearhit-2tx3rd", m_MainForm.GetNumtxt2Tx3rdIntermods.Text);
				xmltw.WriteRaw("\r\n");

				// 3Tx3rd
				xmltw.WriteElementString("test-3tx3rd", ((m_MainForm.GetCheckBox3Tx3rdOrder.Checked)) ? "yes" : "no");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("nearhit-3tx3rd", m_MainForm.GetNumtxt3Tx3rdIntermods.Text);
				xmltw.WriteRaw("\r\n");

				// 2Tx5th
				xmltw.WriteElementString("test-2tx5th", ((m_MainForm.GetCheckBox2Tx5thOrder.Checked)) ? "yes" : "no");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("nearhit-2tx5th", m_MainForm.GetNumtxt2Tx5thIntermods.Text);
				xmltw.WriteRaw("\r\n");

				// Step Size
				xmltw.WriteElementString("step-size", m_MainForm.GetNumtxtStepSize.Text);
				xmltw.WriteRaw("\r\n");

				// 3Tx Separation
				xmltw.WriteElementString("ignore-3tx", ((m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked)) ? "yes" : "no");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("ignore-3tx-separation", m_MainForm.GetNumtxtMaxSep3TxFrequencies.Text);
				xmltw.WriteRaw("\r\n");

				// Max Separation for ALL
				xmltw.WriteElementString("ignore-all", ((m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked)) ? "yes" : "no");
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("ignore-all-separation", m_MainForm.GetNumtxtMaxSepAllFrequencies.Text);
				xmltw.WriteRaw("\r\n");

				// Start/End Frequency, Signal Bandwidth
				xmltw.WriteElementString("start-freq", m_MainForm.GetNumtxtStartFreq.Text);
				xmltw.WriteRaw("\r\n");
				// The plain start/end/bandwidth fields and the smartset fields are separate
				// controls, and both sets are saved whatever the current calculation mode.
				xmltw.WriteElementString("end-freq", m_MainForm.GetNumtxtEndFreq.Text);
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("signal-bandwidth", m_MainForm.GetNumtxtSignalBandwidth.Text);
				xmltw.WriteRaw("\r\n");

				// Start/End Frequency, Signal Bandwidth for smartset
				xmltw.WriteElementString("start-freq-smartset", m_MainForm.calcStartFreq_Smart.Text.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("end-freq-smartset", m_MainForm.calcEndFreq_Smart.Text.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("signal-bandwidth-smartset", m_MainForm.calcSignalBandwidth.Text.ToString());
				xmltw.WriteRaw("\r\n");

				foreach (LockoutRange e in DataGlobals.LockoutRanges)
				{
					// Each lockout range becomes one "start,end" element in MHz, so 174.5 and 180
					// give "174.5,180".
					String sTemp = String.Format("{0:#.###},{1:#.###}", e.StartFreqMHz, e.EndFreqMHz);
					xmltw.WriteElementString("lockout-mhz", sTemp);
					xmltw.WriteRaw("\r\n");
				}

				foreach (DTVChannel e in DataGlobals.DTVLockoutChannels)
				{
					// Each DTV lockout channel is written as a whole number, one element per
					// channel.
					String sTemp = String.Format("{0:#}", e.WhichChannel);
					xmltw.WriteElementString("dtv-lockout-channel", sTemp);
					xmltw.WriteRaw("\r\n");
				}

				foreach (ReservedFreq e in DataGlobals.ReservedFrequencies)
				{
					// Reserved frequencies with an empty description are left out of the file. A
					// kept entry is "MHz, description" with a space after the comma, for example
					// "512.25, Stage".
					if (e.strDescription.Length > 0)
					{
						String sTemp = String.Format("{0:#.###}, {1}", e.decFreqMHz, e.strDescription);
						xmltw.WriteElementString("reserved-mhz", sTemp);
						xmltw.WriteRaw("\r\n");
					}
				}

				// ExcludedFrequencies is read from this class rather than DataGlobals, and each
				// entry is written as MHz only.
				foreach (ExcludedFreq e in ExcludedFrequencies)
				{
					String sTemp = String.Format("{0:#.###}", e.decFreqMHz);
					xmltw.WriteElementString("excluded-mhz", sTemp);
					xmltw.WriteRaw("\r\n");
				}

				xmltw.WriteElementString("rank-freq", ((RankFrequenciesByIntermodCollisions)) ? "yes" : "no");
				xmltw.WriteRaw("\r\n");

				// The count is written, but all six band slots follow no matter what it says.
				// OurChannelBands must hold at least six entries, or indexing throws and the
				// method returns false.
				xmltw.WriteElementString("count-channel-bands", DataGlobals.CountChannelBands.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("startfreq-channel-band-1", DataGlobals.OurChannelBands[0].StartFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("endfreq-channel-band-1", DataGlobals.OurChannelBands[0].EndFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("label-channel-band-1", DataGlobals.OurChannelBands[0].Label.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("startfreq-channel-band-2", DataGlobals.OurChannelBands[1].StartFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("endfreq-channel-band-2", DataGlobals.OurChannelBands[1].EndFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("label-channel-band-2", DataGlobals.OurChannelBands[1].Label.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("startfreq-channel-band-3", DataGlobals.OurChannelBands[2].StartFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("endfreq-channel-band-3", DataGlobals.OurChannelBands[2].EndFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("label-channel-band-3", DataGlobals.OurChannelBands[2].Label.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("startfreq-channel-band-4", DataGlobals.OurChannelBands[3].StartFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("endfreq-channel-band-4", DataGlobals.OurChannelBands[3].EndFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("label-channel-band-4", DataGlobals.OurChannelBands[3].Label.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("startfreq-channel-band-5", DataGlobals.OurChannelBands[4].StartFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("endfreq-channel-band-5", DataGlobals.OurChannelBands[4].EndFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("label-channel-band-5", DataGlobals.OurChannelBands[4].Label.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("startfreq-channel-band-6", DataGlobals.OurChannelBands[5].StartFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("endfreq-channel-band-6", DataGlobals.OurChannelBands[5].EndFreqHz.ToString());
				xmltw.WriteRaw("\r\n");
				xmltw.WriteElementString("label-channel-band-6", DataGlobals.OurChannelBands[5].Label.ToString());
				xmltw.WriteRaw("\r\n");

				// The first end-element call closes "profile" and the second closes the root, so
				// their order matches the two start-element calls above.
				xmltw.WriteEndElement();
				xmltw.WriteRaw("\r\n");

				xmltw.WriteRaw("\r\n");

				xmltw.WriteEndElement();
				xmltw.WriteRaw("\r\n");

				xmltw.WriteRaw("\r\n");

				// Flush pushes buffered output to disk, and Close releases the file so it can be
				// reopened.
				xmltw.Flush();
				xmltw.Close();
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported as false, and the file may already exist with
				// partial content.
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception(ex.Message.ToString());
				return false;
			}

			return true;
		}

		/// <summary>
		/// Parses the box's text as a decimal and scales it. For example, "470.5" with 1000000
		/// gives 470500000 Hz. Text that is not a number throws to the caller.
		/// </summary>
		public static decimal CalculateFrequency(CalculatorBox numText, Int64 i64ScaleFactor)
		{
			return (Convert.ToDecimal(numText.Text.ToString()) * i64ScaleFactor);
		}

		/// <summary>
		/// Returns false at the first failed check, after that validator has already shown its
		/// message, and returns true otherwise. On success it has stored the Hz values and
		/// strictness the calculation reads.
		/// </summary>
		public bool Validate_AllSettings()
		{
            switch (DataGlobals.OurCalcMode)
            {
                case CalcMode.MODE_TEST2:
                case CalcMode.MODE_5_GENERATE_WITH_SMARTSET:
                case CalcMode.MODE_TEST4:
                case CalcMode.MODE_TEST2_SMARTSET:
                case CalcMode.MODE_6_GENERATE_WITH_STARTEND_AND_SMARTSET:
                case CalcMode.MODE_TEST4_SMARTSET:
                case CalcMode.MODE_TEST8:
                case CalcMode.MODE_TEST8_SMARTSET:
                    {
                        // validate TEST FOR checkmarks
                        if (Validate_TestFor() == false)
                            return false;

                        // validate decimal edit controls
                        if (Validate_calc2Tx3rdIntermods(Convert.ToDecimal(calc2Tx3rdIntermods.Value)) == false)
                            return false;
                        // The six field checks run in a fixed order and stop at the first failure,
                        // so the user sees only one error message at a time.
                        if (Validate_calc3Tx3rdIntermods(Convert.ToDecimal(calc3Tx3rdIntermods.Value)) == false)
                            return false;
                        if (Validate_calc2Tx5thIntermods(Convert.ToDecimal(calc2Tx5thIntermods.Value)) == false)
                            return false;
                        if (Validate_calcMaxSep3TxFrequencies(Convert.ToDecimal(calcMaxSep3TxFrequencies.Value)) == false)
                            return false;
                        if (Validate_calcMaxSepAllFrequencies(Convert.ToDecimal(calcMaxSepAllFrequencies.Value)) == false)
                            return false;
                        if (Validate_calcStepSize(Convert.ToDecimal(calcStepSize.Value)) == false)
                            return false;

                        // Near-hit spacings are entered in kHz and stored in Hz, so "2.5" becomes
                        // 2500. The cast to Int64 truncates any fraction below one Hz.
                        _2TX_THIRD_ORDER_NEAR_HIT = (Int64)(Convert.ToDecimal(GetNumtxt2Tx3rdIntermods.Text.ToString()) * 1000);
                        _3TX_THIRD_ORDER_NEAR_HIT = (Int64)(Convert.ToDecimal(GetNumtxt3Tx3rdIntermods.Text.ToString()) * 1000);
                        _2TX_FIFTH_ORDER_NEAR_HIT = (Int64)(Convert.ToDecimal(GetNumtxt2Tx5thIntermods.Text.ToString()) * 1000);
                        // Separations are entered in MHz and stored in Hz, so "2.5" becomes
                        // 2500000.
                        _3TX_THIRD_ORDER_MAX_BETWEEN_FREQS = (Int64)(Convert.ToDecimal(GetNumtxtMaxSep3TxFrequencies.Text.ToString()) * 1000 * 1000);
                        _MAX_BETWEEN_FREQS = (Int64)(Convert.ToDecimal(GetNumtxtMaxSepAllFrequencies.Text.ToString()) * 1000 * 1000);
                        // Step size is entered in kHz, so "25" becomes 25000 Hz.
                        STEP_SIZE = (Int64)(Convert.ToDecimal(GetNumtxtStepSize.Text.ToString()) * 1000);

                        // The three TestFor flags select one strictness, with more enabled tests
                        // checked first. For example, 2Tx3rd and 2Tx5th enabled with 3Tx3rd off
                        // gives TEST_FOR_2TX3RD_AND_2TX5TH. The final else covers all three being
                        // off, which Validate_TestFor has already rejected.
                        if (TestFor_2TX_THIRD_ORDER_INTERMODS == true && TestFor_3TX_THIRD_ORDER_INTERMODS == true && TestFor_2TX_FIFTH_ORDER_INTERMODS == true)
                            DataGlobals.OurIMDStrictness = IntermodStrictness.TEST_FOR_ALL;
                        else if (TestFor_2TX_THIRD_ORDER_INTERMODS == true && TestFor_3TX_THIRD_ORDER_INTERMODS == true)
                            DataGlobals.OurIMDStrictness = IntermodStrictness.TEST_FOR_2TX3RD_AND_3TX3RD;
                        else if (TestFor_2TX_THIRD_ORDER_INTERMODS == true && TestFor_2TX_FIFTH_ORDER_INTERMODS == true)
                            DataGlobals.OurIMDStrictness = IntermodStrictness.TEST_FOR_2TX3RD_AND_2TX5TH;
                        else if (TestFor_3TX_THIRD_ORDER_INTERMODS == true && TestFor_2TX_FIFTH_ORDER_INTERMODS == true)
                            DataGlobals.OurIMDStrictness = IntermodStrictness.TEST_FOR_3TX3RD_AND_2TX5TH;
                        else if (TestFor_2TX_THIRD_ORDER_INTERMODS == true)
                            DataGlobals.OurIMDStrictness = IntermodStrictness.TEST_FOR_2TX3RD;
                        else if (TestFor_3TX_THIRD_ORDER_INTERMODS == true)
                            DataGlobals.OurIMDStrictness = IntermodStrictness.TEST_FOR_3TX3RD;
                        else if (TestFor_2TX_FIFTH_ORDER_INTERMODS == true)
                            DataGlobals.OurIMDStrictness = IntermodStrictness.TEST_FOR_2TX5TH;
                        else
                        {
                            // With TRACE defined, the assertion reports the failure before the
                            // method returns false.
                            Trace.Assert(false);
                            return false;
                        }
                    }
                    break;

                // These two modes check only the test checkboxes. Separation, step size and
                // frequency range are neither validated nor converted for them.
                case CalcMode.MODE_1_VALIDATE_SMARTSET:
                    {
                        // validate TEST FOR checkmarks
                        if (Validate_TestFor() == false)
                            return false;
                    }
                    break;

                case CalcMode.MODE_2_SUGGEST_FREQUENCIES:
                    {
                        // validate TEST FOR checkmarks
                        if (Validate_TestFor() == false)
                            return false;
                    }
                    break;

                default:
                    // An unlisted mode raises an assertion and then continues to the second
                    // switch.
                    Trace.Assert(false);
                    break;
            }

            // This switch validates and stores the frequency range. MODE_1 and MODE_2 match no
            // case here, so their stored start, end and bandwidth keep earlier values.
            switch (DataGlobals.OurCalcMode)
            {
                case CalcMode.MODE_6_GENERATE_WITH_STARTEND_AND_SMARTSET:
                case CalcMode.MODE_TEST8_SMARTSET:
                    {
                        // validate Start, End and Signal Bandwidth
                        if (Validate_StartFrequency(calcStartFreq_Smart, calcEndFreq_Smart) == false)
                            return false;
                        if (Validate_EndFrequency(calcStartFreq_Smart, calcEndFreq_Smart) == false)
                            return false;
                        if (Validate_SignalBandwidth(calcSignalBandwidth, calcStartFreq_Smart, calcEndFreq_Smart) == false)
                            return false;

                        // Start and end are taken from the "3" text fields in MHz, so "470"
                        // becomes 470000000 Hz. Bandwidth is in kHz, so "200" becomes 200000 Hz.
                        START_FREQ_HZ = (Int64)(Convert.ToDecimal(GetNumtxtStartFreq3.Text.ToString()) * 1000 * 1000);
                        END_FREQ_HZ = (Int64)(Convert.ToDecimal(GetNumtxtEndFreq3.Text.ToString()) * 1000 * 1000);
                        SIGNAL_BANDWIDTH = (Int64)(Convert.ToDecimal(GetNumtxtSignalBandwidth.Text.ToString()) * 1000);
                    }
                    break;


                // These test modes update only the bandwidth and keep any previously stored start
                // and end.
                case CalcMode.MODE_TEST4:
                case CalcMode.MODE_TEST4_SMARTSET:
                case CalcMode.MODE_TEST8:
                    {
                        SIGNAL_BANDWIDTH = (Int64)(Convert.ToDecimal(GetNumtxtSignalBandwidth.Text.ToString()) * 1000);
                    }
                    break;

                case CalcMode.MODE_TEST2:
                    {
                        SIGNAL_BANDWIDTH = (Int64)(Convert.ToDecimal(GetNumtxtSignalBandwidth.Text.ToString()) * 1000);
                    }
                    break;

                // The generate boxes are validated here, and the plain start/end text fields are
                // then converted as in the smartset case.
                case CalcMode.MODE_5_GENERATE_WITH_SMARTSET:
                case CalcMode.MODE_TEST2_SMARTSET:
                    {
                        // validate Start, End and Signal Bandwidth
                        if (Validate_StartFrequency(calcStartFreq_Generate, calcEndFreq_Generate) == false)
                            return false;
                        if (Validate_EndFrequency(calcStartFreq_Generate, calcEndFreq_Generate) == false)
                            return false;
                        if (Validate_SignalBandwidth(calcSignalBandwidth, calcStartFreq_Generate, calcEndFreq_Generate) == false)
                            return false;

                        START_FREQ_HZ = (Int64)(Convert.ToDecimal(GetNumtxtStartFreq.Text.ToString()) * 1000 * 1000);
                        END_FREQ_HZ = (Int64)(Convert.ToDecimal(GetNumtxtEndFreq.Text.ToString()) * 1000 * 1000);
                        SIGNAL_BANDWIDTH = (Int64)(Convert.ToDecimal(GetNumtxtSignalBandwidth.Text.ToString()) * 1000);
                    }
                    break;
            }
            return true;
        }


        /// <summary>
        /// Copies five checkbox states into the static TestFor flags. The two max-separation flags
        /// are copied, but only the three intermod tests count toward the at-least-one rule.
        /// </summary>
        public bool Validate_TestFor()
		{
			try
			{
				TestFor_2TX_THIRD_ORDER_INTERMODS = chk2Tx3rdOrder.Checked;
				TestFor_3TX_THIRD_ORDER_INTERMODS = chk3Tx3rdOrder.Checked;
				TestFor_2TX_FIFTH_ORDER_INTERMODS = chk2Tx5thOrder.Checked;
				TestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS = chkMaxSep3TxFrequencies.Checked;

				TestFor_MAX_BETWEEN_FREQS = chkMaxSepAllFrequencies.Checked;

				if ((TestFor_2TX_THIRD_ORDER_INTERMODS == false) && 
					(TestFor_3TX_THIRD_ORDER_INTERMODS == false) &&
					(TestFor_2TX_FIFTH_ORDER_INTERMODS == false))
				{
					// All three intermod tests are off, so nothing could be calculated, and the
					// user is told before false is returned.
					String sText = String.Format("Please 'Enable' one or more intermodulation tests...\n\n", 1);
					KryptonMessageBox.Show(sText, "Error -- No Intermodulation Tests Were Enabled", MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
				return true;
			}
			catch (Exception)
			{
				// showing an error might be annoying, but the failsafe operation of the program is important
				String sText = String.Format("Please 'Enable' one or more intermodulation tests...\n\n", 1);
				// An exception while reading the checkboxes shows the same message and returns
				// false.
				KryptonMessageBox.Show(sText, "Error -- No Intermodulation Tests Were Enabled", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Treats Start as the value just edited. Both boxes are read in MHz and converted to Hz,
		/// and End is pushed up when it is too close. The values are conversions done before the
		/// try, so a conversion error goes to the caller without a message.
		/// </summary>
		public bool Validate_StartFrequency(CalculatorBox calcStart, CalculatorBox calcEnd)
		{
			Int64 i64ScaleFactor = 1000000;
			
			decimal dStartFreq_HZ = Convert.ToDecimal(calcStart.Value) * i64ScaleFactor;
			decimal dEndFreq_HZ = System.Convert.ToDecimal(calcEnd.Value) * i64ScaleFactor;

			try
			{
				// keep the End at least the minimum delta above the Start
				if ((dStartFreq_HZ + MIN_DELTA_START_END) > dEndFreq_HZ)
				{
					// End follows Start upward. For example, start 600 MHz and end 590 MHz makes
					// end equal 600 MHz plus MIN_DELTA_START_END.
					dEndFreq_HZ = (dStartFreq_HZ + MIN_DELTA_START_END);
				}

				// Only a range inside the device limits with at least 1 Hz of span is copied to
				// the spectrum-trace globals and written back to both boxes as MHz text.
				if ((dStartFreq_HZ >= DataGlobals.PAWS4400_MIN_FREQ) &&
					(dEndFreq_HZ <= DataGlobals.PAWS4400_MAX_FREQ) &&
					((dEndFreq_HZ - dStartFreq_HZ) >= 1))
				{
					DataGlobals.SpectrumTrace_StartFrequency = (float)dStartFreq_HZ;
					DataGlobals.SpectrumTrace_EndFrequency = (float)dEndFreq_HZ;
					calcStart.Text = (dStartFreq_HZ / (decimal)1000000.0).ToString();
					calcEnd.Text = (dEndFreq_HZ / (decimal)1000000.0).ToString();
				}

				// Both frequencies must be at least 1,000,000 Hz. A start of 0.8 MHz (800000 Hz)
				// reaches the error message here.
				if (dStartFreq_HZ < 1000000 ||
					dEndFreq_HZ < 1000000)
				{
					throw new Exception("");
				}

				return true;
			}
			catch (Exception)
			{
				String sMessage;
				// One message covers both the range failure and the span failure.
				sMessage = "Supported frequencies are 500 KHz (0.500 MHz) through 4400 MHz.";
				sMessage += "   Also, the frequency Span must be at least " + (DataGlobals.MIN_FREQ_SPAN / 1000000).ToString() + " MHz.\n";
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid Frequency Range", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// Mirrors Validate_StartFrequency, but treats End as the value just edited and moves Start
		/// down instead of moving End up.
		/// </summary>
		public bool Validate_EndFrequency(CalculatorBox calcStart, CalculatorBox calcEnd)
		{
			Int64 i64ScaleFactor = 1000000;

			decimal dStartFreq_HZ = Convert.ToDecimal(calcStart.Value) * i64ScaleFactor;
			decimal dEndFreq_HZ = System.Convert.ToDecimal(calcEnd.Value) * i64ScaleFactor;

			try
			{
				// keep the Start at least the minimum delta below the End
				if ((dStartFreq_HZ + MIN_DELTA_START_END) > dEndFreq_HZ)
				{
					// For example, start 600 MHz and end 590 MHz makes start equal 590 MHz minus
					// MIN_DELTA_START_END. A small end can therefore push start below 1 MHz and
					// fail the check below.
					dStartFreq_HZ = (dEndFreq_HZ - MIN_DELTA_START_END);
				}

				if ((dStartFreq_HZ >= DataGlobals.PAWS4400_MIN_FREQ) &&
					(dEndFreq_HZ <= DataGlobals.PAWS4400_MAX_FREQ) &&
					((dEndFreq_HZ - dStartFreq_HZ) >= 1))
				{
					DataGlobals.SpectrumTrace_StartFrequency = (float)dStartFreq_HZ;
					DataGlobals.SpectrumTrace_EndFrequency = (float)dEndFreq_HZ;
					calcStart.Text = (dStartFreq_HZ / (decimal)1000000.0).ToString();
					calcEnd.Text = (dEndFreq_HZ / (decimal)1000000.0).ToString();
				}

				if (dStartFreq_HZ < 1000000 ||
					dEndFreq_HZ < 1000000)
				{
					throw new Exception("");
				}

				// Restates the span rule: End minus the minimum delta must not fall below Start.
				if ((dEndFreq_HZ - MIN_DELTA_START_END) < dStartFreq_HZ)
					throw new Exception("");

				return true;
			}
			catch (Exception)
			{
				String sMessage;
				sMessage = "Supported frequencies are 500 KHz (0.500 MHz) through 4400 MHz.";
				sMessage += "   Also, the frequency Span must be at least " + (DataGlobals.MIN_FREQ_SPAN / 1000000).ToString() + " MHz.\n";
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid Frequency Range", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// The signal bandwidth, given in kHz, must not exceed one fifth of the start-to-end span,
		/// given in MHz.
		/// </summary>
		public bool Validate_SignalBandwidth(CalculatorBox calcBandwidth, CalculatorBox calcStart, CalculatorBox calcEnd)
		{
			Int64 i64ScaleFactor = 1000;
			
			decimal dBandwidth_HZ = Convert.ToDecimal(calcBandwidth.Value) * i64ScaleFactor;

			Int64 i64ScaleFactor_2 = 1000000;
			decimal dStartFreq_HZ = Convert.ToDecimal(calcStart.Value) * i64ScaleFactor_2;
			decimal dEndFreq_HZ = System.Convert.ToDecimal(calcEnd.Value) * i64ScaleFactor_2;
			decimal dFreqRange_HZ = (dEndFreq_HZ - dStartFreq_HZ);

			try
			{
				// The Signal Bandwidth, which we assume (in order to generate the IXIC) to be OUR signal bandwidth,
				// is NOT permitted to exceed 1/5 of the analysis bandwidth...
				if ((dBandwidth_HZ) > (dFreqRange_HZ / (decimal)5.0))
				{
					throw new Exception("");
				}
				return true;
			}
			catch (Exception)
			{
				String sMessage;
				sMessage = "The Signal Bandwidth is too large.  It must be at least 5-times smaller than the frequency range.";
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid Signal Bandwidth", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}


		/// <summary>
		/// The spacing, given in kHz, must be at least 1 kHz. The step size from its text box must
		/// also not exceed the span built from the plain start and end text fields.
		/// </summary>
		public bool Validate_calc2Tx3rdIntermods(decimal decCalcValKHz)
		{
			Int64 i64ScaleFactor = 1000;
			
			decimal dVal_HZ = decCalcValKHz * i64ScaleFactor;

			Int64 i64ScaleFactor_BW = 1000;
			CalculateFrequency(GetNumtxtSignalBandwidth, i64ScaleFactor_BW);

			Int64 i64ScaleFactor_Step = 1000;
			decimal dStepSIze = CalculateFrequency(GetNumtxtStepSize, i64ScaleFactor_Step);

			Int64 i64ScaleFactor_2 = 1000000;
			// These are the plain start/end fields, not the smartset boxes, even when a smartset
			// mode is being validated.
			decimal dStartFreq_HZ = CalculateFrequency(GetNumtxtStartFreq, i64ScaleFactor_2);
			decimal dEndFreq_HZ = CalculateFrequency(GetNumtxtEndFreq, i64ScaleFactor_2);
			decimal dFreqRange_HZ = (dEndFreq_HZ - dStartFreq_HZ);

			try
			{
				// The 2Tx 3rd Order Intermodulation Spacing must be at least 1 KHz...
				if ((1000 > dVal_HZ))
				{
					// This is reached for a spacing under 1000 Hz. For example, 0.5 kHz gives 500
					// Hz.
					throw new Exception("");
				}

				// ...and the Step Size must not exceed the span
				if (dStepSIze > dFreqRange_HZ)
				{
					// A step of 25 kHz (25000 Hz) passes a 470–476 MHz span of 6000000 Hz. A step
					// of 7000 kHz fails it.
					throw new Exception("");
				}
				return true;
			}
			catch (Exception)
			{
				String sMessage;
				// The span is shown in MHz, so a 6000000 Hz span prints as 6.
				sMessage = String.Format("The 2Tx 3rd order intermodulation spacing must be >= {0} KHz and < the span ({1} MHz)...", 1000 / 1000, dFreqRange_HZ / 1000000);
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid 2Tx 3rd Intermodulation Spacing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// Applies the same two rules as the 2Tx 3rd-order check, at least 1 kHz and a step no
		/// larger than the span, to the 3Tx 3rd-order spacing.
		/// </summary>
		public bool Validate_calc3Tx3rdIntermods(decimal decCalcValKHz)
		{
			Int64 i64ScaleFactor = 1000;
			
			decimal dVal_HZ = decCalcValKHz * i64ScaleFactor;

			Int64 i64ScaleFactor_BW = 1000;
			CalculateFrequency(GetNumtxtSignalBandwidth, i64ScaleFactor_BW);

			Int64 i64ScaleFactor_Step = 1000;
			decimal dStepSIze = CalculateFrequency(GetNumtxtStepSize, i64ScaleFactor_Step);

			Int64 i64ScaleFactor_2 = 1000000;
			decimal dStartFreq_HZ = CalculateFrequency(GetNumtxtStartFreq, i64ScaleFactor_2);
			decimal dEndFreq_HZ = CalculateFrequency(GetNumtxtEndFreq, i64ScaleFactor_2);
			decimal dFreqRange_HZ = (dEndFreq_HZ - dStartFreq_HZ);

			try
			{
				// The 3Tx 3rd Order Intermodulation Spacing must be at least 1 KHz...
				if ((1000 > dVal_HZ))
				{
					throw new Exception("");
				}

				// ...and the Step Size must not exceed the span
				if (dStepSIze > dFreqRange_HZ)
				{
					throw new Exception("");
				}
				return true;
			}
			catch (Exception)
			{
				String sMessage;
				sMessage = String.Format("The 3Tx 3rd order intermodulation spacing must be >= {0} KHz and < the span ({1} MHz)...", 1, dFreqRange_HZ / 1000000);
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid 3Tx 3rd Order Intermodulation Spacing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// Applies the same two rules, at least 1 kHz and a step no larger than the span, to the
		/// 2Tx 5th-order spacing.
		/// </summary>
		public bool Validate_calc2Tx5thIntermods(decimal decCalcValKHz)
		{
			Int64 i64ScaleFactor = 1000;
			
			decimal dVal_HZ = decCalcValKHz * i64ScaleFactor;

			Int64 i64ScaleFactor_BW = 1000;
			CalculateFrequency(GetNumtxtSignalBandwidth, i64ScaleFactor_BW);

			Int64 i64ScaleFactor_Step = 1000;
			decimal dStepSIze = CalculateFrequency(GetNumtxtStepSize, i64ScaleFactor_Step);

			Int64 i64ScaleFactor_2 = 1000000;
			decimal dStartFreq_HZ = CalculateFrequency(GetNumtxtStartFreq, i64ScaleFactor_2);
			decimal dEndFreq_HZ = CalculateFrequency(GetNumtxtEndFreq, i64ScaleFactor_2);
			decimal dFreqRange_HZ = (dEndFreq_HZ - dStartFreq_HZ);

			try
			{
                // The 2Tx 5th Order Intermodulation Spacing must be at least 1 KHz...
                if ((1000 > dVal_HZ))
				{
					throw new Exception("");
				}

				// ...and the Step Size must not exceed the span
				if (dStepSIze > dFreqRange_HZ)
				{
					throw new Exception("");
				}
				return true;
			}
			catch (Exception)
			{
				String sMessage;
				sMessage = String.Format("The 2Tx 5th order intermodulation spacing must be >= {0} KHz and < the span ({1} MHz)...", 1, dFreqRange_HZ / 1000000);
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid 2Tx 5th Order Intermodulation Spacing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// The separation is given in MHz and must be at least 1 MHz. An input of 1 gives exactly
		/// 1000000 Hz and passes, while 0.5 gives 500000 Hz and fails.
		/// </summary>
		public bool Validate_calcMaxSep3TxFrequencies(decimal decCalcValMHz)
		{
			Int64 i64ScaleFactor = 1000000;
			
			decimal dVal_HZ = decCalcValMHz * i64ScaleFactor;

			Int64 i64ScaleFactor_BW = 1000;
			CalculateFrequency(GetNumtxtSignalBandwidth, i64ScaleFactor_BW);

			Int64 i64ScaleFactor_2 = 1000000;
			CalculateFrequency(GetNumtxtStartFreq, i64ScaleFactor_2);
			CalculateFrequency(GetNumtxtEndFreq, i64ScaleFactor_2);

			try
			{
				// The 3Tx Transmitter Frequencies Max Separation must be at least 1 MHz
				if (dVal_HZ < 1000000)
				{
					throw new Exception("");
				}
				return true;
			}
			catch (Exception)
			{
				String sMessage;
				sMessage = String.Format("The Max Separation For 3Tx 3rd Order Transmitter Frequencies must be >= {0} MHz...", 1);
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid Max Separation For 3Tx 3rd Order Transmitter Frequencies", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// Applies the same 1 MHz minimum to the separation limit that covers every transmitter
		/// frequency.
		/// </summary>
		public bool Validate_calcMaxSepAllFrequencies(decimal decCalcValMHz)
		{
			Int64 i64ScaleFactor = 1000000;
			
			decimal dVal_HZ = decCalcValMHz * i64ScaleFactor;

			Int64 i64ScaleFactor_BW = 1000;
			CalculateFrequency(GetNumtxtSignalBandwidth, i64ScaleFactor_BW);

			Int64 i64ScaleFactor_2 = 1000000;
			CalculateFrequency(GetNumtxtStartFreq, i64ScaleFactor_2);
			CalculateFrequency(GetNumtxtEndFreq, i64ScaleFactor_2);

			try
			{
				// The Carrier Frequency Max Separation must be at least 1 MHz
				if (dVal_HZ < 1000000)
				{
					throw new Exception("");
				}
				return true;
			}
			catch (Exception)
			{
				String sMessage;
				sMessage = String.Format("The Max Separation For All Transmitter Frequencies must be >= {0} MHz...", 1);
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid Max Separation For All Transmitter Frequencies", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// The step size, given in kHz, must be at least 5 kHz and no larger than the span. For
		/// example, 5 becomes 5000 Hz and passes, and a step equal to the span also passes.
		/// </summary>
		public bool Validate_calcStepSize(decimal decCalcValKHz)
		{
			Int64 i64ScaleFactor = 1000;
			
			decimal dVal_HZ = decCalcValKHz * i64ScaleFactor;

			Int64 i64ScaleFactor_BW = 1000;
			CalculateFrequency(GetNumtxtSignalBandwidth, i64ScaleFactor_BW);

			Int64 i64ScaleFactor_2 = 1000000;
			decimal dStartFreq_HZ = CalculateFrequency(GetNumtxtStartFreq, i64ScaleFactor_2);
			decimal dEndFreq_HZ = CalculateFrequency(GetNumtxtEndFreq, i64ScaleFactor_2);
			decimal dFreqRange_HZ = (dEndFreq_HZ - dStartFreq_HZ);

			try
			{
				// Step Size must be at least 5 KHz...
				if (dVal_HZ < 5000)
				{
					throw new Exception("");
				}

				// Step Size Can Never Exceed The Total Span For Given Profile, Because It Is Used for Scanning Only...
				if (dVal_HZ > dFreqRange_HZ)
				{
					throw new Exception("");
				}
				return true;
			}
			catch (Exception)
			{
				String sMessage;
				sMessage = String.Format("The Step Size must be >= {0} KHz and < the span ({1} MHz)...", 5, dFreqRange_HZ / 1000000);
				KryptonMessageBox.Show(m_MainForm, sMessage, "ERROR -- Invalid Step Size", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}

		/// <summary>
		/// Each property wraps a static field, so every CtlMainIMD instance shares one value, and
		/// static methods such as XmlFile_IntermodAssistProfile can read it.
		/// </summary>
		public static bool UseShuffledIndices
		{ 
			get { return m_bUseShuffledIndices; }
			set { m_bUseShuffledIndices = value; } 
		}

		public static bool RankFrequenciesByIntermodCollisions
		{ 
			get { return m_bRankFrequenciesByIntermodCollisions; }
			set { m_bRankFrequenciesByIntermodCollisions = value; } 
		}

		public static bool AllowSuicideHits 
		{ 
			get { return m_bAllowSuicideHits; }
			set { m_bAllowSuicideHits = value; } 
		}
		
		public static bool EnableDiagnostics
		{ 
			get { return m_bEnableDiagnostics; }
			set { m_bEnableDiagnostics = value; } 
		}

		public static bool UseLocalWhiteSpaceThreshold
		{
            get { return m_bUseLocalWhiteSpaceThreshold; }
			set { m_bUseLocalWhiteSpaceThreshold = value; } 
		}

		public static Int64 START_FREQ_HZ 
		{ 
			// Stored in Hz. Validate_AllSettings sets it from MHz text by multiplying by 1000000.
			get { return m_i64START_FREQ_HZ; }
			set { m_i64START_FREQ_HZ = value; } 
		}

		public static Int64 END_FREQ_HZ 
		{ 
			get { return m_i64END_FREQ_HZ; }
			set { m_i64END_FREQ_HZ = value; } 
		}

		// This refers to OUR signal bandwidth... NOT theirs...
		public static Int64 SIGNAL_BANDWIDTH 
		{ 
			// Stored in Hz. Validate_AllSettings multiplies the kHz text by 1000, so 200 becomes
			// 200000.
			get { return m_i64SIGNAL_BANDWIDTH; }
			set { m_i64SIGNAL_BANDWIDTH = value; } 
		}

		public static Int64 _2TX_THIRD_ORDER_NEAR_HIT 
		{ 
			// Stored in Hz. A near-hit spacing entered as 2.5 kHz is kept as 2500.
			get { return m_i64_2TX_THIRD_ORDER_NEAR_HIT; }
			set { m_i64_2TX_THIRD_ORDER_NEAR_HIT = value; } 
		}
	}

}
