/*
 * Exports the last saved spectrum trace, either the current or the max-hold trace, to a file the
 * user picks. The Export handler chooses the trace path from DeviceProps.
 * RetrieveDataFromLastSpectrumTraceCsvFile then loads that file into fixed 42000-slot frequency
 * and amplitude arrays and sets the start, end and step fields. If an interval is chosen,
 * RoundSpectrumTrace_2 next folds those arrays into the rounded arrays, so it must run after the
 * retrieval. The CsvData or Delegate writers then receive either the raw arrays or the rounded
 * ones.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Threading;
using CalvaTro;

// MACTrackBar
using XComponent.SliderBar;

namespace DevicesNAN
{
	public partial class frmExportLastTrace : KryptonForm
	{
		/// <summary>
		/// Static, so every instance of the form shares this path; the constructor and the Export
		/// handler both reset it from DeviceProps.
		/// </summary>
		private static string	m_strWhichLastTraceCsvFile		= "";

		public static string	WhichLastTraceCsvFile		{ get { return m_strWhichLastTraceCsvFile; } set { m_strWhichLastTraceCsvFile = value; }}

		/// <summary>
		/// Raw trace frequencies in Hz. Only the first m_iNBuckets entries are valid, and the 42000
		/// size matches the iMaxSize passed to RoundSpectrumTrace_2.
		/// </summary>
		private long[]			m_ai64FrequencyValues			= new long[42000];

		/// <summary>
		/// The same frequencies as doubles, the form the XML writer takes.
		/// </summary>
		private double[]		m_adFrequencyValues				= new double[42000];
		/// <summary>
		/// Amplitudes aligned index by index with the raw frequency arrays, possibly clamped to -30
		/// or -118.
		/// </summary>
		private int[]			m_aiAmplitudeValues_dBm			= new int[42000];

		/// <summary>
		/// Filled by RoundSpectrumTrace_2; only the first m_iNRoundedBuckets entries are valid.
		/// </summary>
		private long[]			m_ai64RoundedFrequencyValues	= new long[42000];

		private double[]		m_adRoundedFrequencyValues		= new double[42000];
		private int[]			m_aiRoundedAmplitudeValues_dBm	= new int[42000];

		/// <summary>
		/// Set by RetrieveDataFromLastSpectrumTraceCsvFile from the first and last trace
		/// frequencies; the step is their span divided by the number of rows read.
		/// </summary>
		private long			m_i64StartFreq					= 0;
		private long			m_i64EndFreq					= 0;
		private long			m_i64StepSizeHz					= 0;
		private int				m_iNBuckets						= 0;
		private int				m_iNRoundedBuckets				= 0;

		public frmExportLastTrace()
		{
			WhichLastTraceCsvFile = DeviceProps.LastSpectrumTraceCsvFile;

			InitializeComponent();
		}

		private void frmExportLastTrace_Load(object sender, EventArgs e)
		{
			// Index 0 is Natural Intervals, which btnOK_Click maps to -1, meaning no rounding.
			cboFreqBoundaries.SelectedIndex = 0;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The three flags pick the writer; an iFreqInterval of -1 means the raw arrays are
			// exported.
			bool				bIAS			= true;
			bool				bWWB6			= false;
			bool				bXML			= false;
			int					iFreqInterval	= -1;
			bool				bSetAmplitudes	= chkSetAmplitudes.Checked;

			try
			{
				// Create SaveFileDialog
				SaveFileDialog		sfdLogFile	= new SaveFileDialog();

				// Each branch sets exactly one format flag and matches the dialog's filter and
				// default extension to it.
				if (true == rdoCsvFormat1.Checked)
				{
					bIAS			= true;
					bWWB6			= false;
					bXML			= false;

					sfdLogFile.DefaultExt	= "csv";
					sfdLogFile.Filter		= "Spectrum Trace CSV File|*.csv";
					sfdLogFile.Title		= "Export Last Trace To CSV Format (*.csv)";
				}
				else if (true == rdoCsvFormat2.Checked)
				{
					bIAS			= false;
					bWWB6			= true;
					bXML			= false;

					sfdLogFile.DefaultExt	= "csv";
					sfdLogFile.Filter		= "Spectrum Trace CSV File|*.csv";
					sfdLogFile.Title		= "Export Last Trace To CSV Format (*.csv)";
				}
				else
				{
					bIAS			= false;
					bWWB6			= false;
					bXML			= true;

					sfdLogFile.DefaultExt	= "xml";
					sfdLogFile.Filter		= "Spectrum Trace XML File|*.xml";
					sfdLogFile.Title		= "Export Last Trace To XML Format (*.xml)";
				}
				sfdLogFile.OverwritePrompt = true;
				// Process save file dialog box results
				DialogResult	dr	= sfdLogFile.ShowDialog();
				// If the user cancels the dialog, nothing is exported and control falls through to
				// the finally block, which closes the form.
				if (dr == DialogResult.OK)
				{
					// Delete current file if it exists...
					if (File.Exists(sfdLogFile.FileName))
					{
						// OverwritePrompt has already asked the user, so any old file is removed
						// before the writer creates a new one.
						File.Delete(sfdLogFile.FileName);
					}

					// Determine the interval...
					iFreqInterval	= -1;
					// The index order must match the combo items in the designer: 0 natural, 1 is
					// 25 kHz, 2 is 50 kHz, 3 is 100 kHz, with the values in Hz.
					switch (cboFreqBoundaries.SelectedIndex)
					{
						case 0:
							iFreqInterval	= -1;
							break;
						case 1:
							iFreqInterval	= 25000;
							break;
						case 2:
							iFreqInterval	= 50000;
							break;
						case 3:
							iFreqInterval	= 100000;
							break;
						default:
							Trace.Assert(false);
							return;
					}

					// Make sure that the file we want to export exists.
					WhichLastTraceCsvFile = DeviceProps.LastSpectrumTraceCsvFile;
					// Max Trace swaps in the max-hold file path; the existence check below then
					// applies to whichever path was chosen.
					if (true == rdoUseMaxTrace.Checked)
					{
						WhichLastTraceCsvFile = DeviceProps.LastMaxHoldTraceCsvFile;
					}

					// Use the saved spectrum trace CSV file to create a new file...
					if (File.Exists(WhichLastTraceCsvFile))
					{
						// Retrieve the spectrum trace data...
						m_iNBuckets				= RetrieveDataFromLastSpectrumTraceCsvFile(bSetAmplitudes);
					}
					else
					{
						KryptonMessageBox.Show(string.Format("Last spectrum trace file does not exist ({0}).", WhichLastTraceCsvFile), "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// Check if we need to generate rounded spectrum trace data.
					if (0 < iFreqInterval)
					{
						// Reads the raw arrays and m_i64StartFreq/m_i64EndFreq, so it depends on
						// the retrieval above; 42000 caps the number of intervals.
						m_iNRoundedBuckets		= RoundSpectrumTrace_2(m_i64StartFreq, m_i64EndFreq, m_iNBuckets, iFreqInterval, 42000);

						// A result of 0 means the span needed more intervals than the cap, or
						// there were no raw buckets.
						if (1 > m_iNRoundedBuckets)
						{
							KryptonMessageBox.Show(string.Format("Could not compute trace data on {0} Hz boundaries.", iFreqInterval), "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}

					// Save the spectrum trace data to the output file...
					if (-1 == iFreqInterval)
					{
						if (true == bXML)
						{
							if (false == Delegate.XmlFile_WriteSpectrumTrace(sfdLogFile.FileName, m_i64StartFreq, m_i64EndFreq, m_i64StepSizeHz, m_iNBuckets, m_adFrequencyValues, m_aiAmplitudeValues_dBm))
							{
								KryptonMessageBox.Show("Could not create file.  Please check disk space and file permissions.", "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						else if (true == bIAS)
						{
							if (false == CsvData.CsvFile_IAS_WriteSpectrumTrace(sfdLogFile.FileName, m_ai64FrequencyValues, m_aiAmplitudeValues_dBm, m_iNBuckets))
							{
								KryptonMessageBox.Show("Could not create file.  Please check disk space and file permissions.", "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						else if (true == bWWB6)
						{
							if (false == CsvData.CsvFile_WWB6_WriteSpectrumTrace(sfdLogFile.FileName, m_ai64FrequencyValues, m_aiAmplitudeValues_dBm, m_iNBuckets, ""))
							{
								KryptonMessageBox.Show("Could not create file.  Please check disk space and file permissions.", "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						else
						{
							Trace.Assert(false);
						}
					}
					else
					{
						// The writers are the same as above, but they get the rounded arrays and
						// count; XML still receives start, end and step from the raw trace.
						if (true == bXML)
						{
							if (false == Delegate.XmlFile_WriteSpectrumTrace(sfdLogFile.FileName, m_i64StartFreq, m_i64EndFreq, m_i64StepSizeHz, m_iNRoundedBuckets, m_adRoundedFrequencyValues, m_aiRoundedAmplitudeValues_dBm))
							{
								KryptonMessageBox.Show("Could not create file.  Please check disk space and file permissions.", "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						else if (true == bIAS)
						{
							if (false == CsvData.CsvFile_IAS_WriteSpectrumTrace(sfdLogFile.FileName, m_ai64RoundedFrequencyValues, m_aiRoundedAmplitudeValues_dBm, m_iNRoundedBuckets))
							{
								KryptonMessageBox.Show("Could not create file.  Please check disk space and file permissions.", "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						else if (true == bWWB6)
						{
							if (false == CsvData.CsvFile_WWB6_WriteSpectrumTrace(sfdLogFile.FileName, m_ai64RoundedFrequencyValues, m_aiRoundedAmplitudeValues_dBm, m_iNRoundedBuckets, ""))
							{
								KryptonMessageBox.Show("Could not create file.  Please check disk space and file permissions.", "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						else
						{
							Trace.Assert(false);
						}
					}
				}
			}
			catch (Exception EcX)
			{
				// Exceptions are only logged and asserted, and the finally block still closes the
				// form.
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception(EcX.Message.ToString());
				Trace.Assert(false);
			}
			finally
			{
				// Runs on every exit path, including the early returns after error boxes, so the
				// form always closes after Export.
				this.Hide();
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Hide();
			this.Close();
		}

		private void frmExportLastTrace_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A DialogResult of Retry keeps the form open; any other result hides the form as it
			// closes.
			if (DialogResult.Retry == this.DialogResult)
			{
				e.Cancel = true;
			}
			else
			{
				this.Hide();
			}
		}

		/// <summary>
		/// Returns the number of rows copied into the raw arrays, or 0 on a culture or read
		/// failure; in those failure cases the start, end and step fields keep their previous
		/// values.
		/// </summary>
		public  int						RetrieveDataFromLastSpectrumTraceCsvFile(bool bUseSetAmplitudes)
		{
			int				iValuesIndex		= 0;
			ArrayList		alCsvPairs			= null;

			alCsvPairs			= new ArrayList();
			alCsvPairs.Clear();

			// Parsed from the read-only text box that the slider keeps in sync, so the value lies
			// within the slider's -118..-30 range.
			int		iAlertThreshold		= Convert.ToInt32(txtAlertThreshold.Text.ToString());

			{
				// Returns 0 before reading any file when the thread culture's decimal separator is
				// not ".".
				CultureInfo ciOrig		= (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				if (ciOrig.NumberFormat.NumberDecimalSeparator != ".")
				{
					KryptonMessageBox.Show("This CSV file is not properly formatted.  It uses commas (,) instead of dots (.) for the frequency values.  Please refer to this link for additional information:\nhttp://www.rfscanner.example/faqs/region-decimal/", "ERROR -- Wrong Decimal Separator [REGION_ERR_1996]", MessageBoxButtons.OK , MessageBoxIcon.Error);
					return		0;
				}
			}

			// The reader fills alCsvPairs with CsvPair items and returns a count; a count of 0
			// ends the load.
			int			iRead			= CsvData.CsvFile_IAS_WWB6_ReadSpectrumTrace(WhichLastTraceCsvFile, ref alCsvPairs);
			if (0 == iRead)
			{
				KryptonMessageBox.Show("This file does not contain a valid spectrum trace in CSV format...", "ERROR -- Invalid Spectrum Trace CSV File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return		0;
			}

			iValuesIndex = 0;
			foreach(CsvData.CsvPair cpPair in alCsvPairs)
			{
				m_ai64FrequencyValues[iValuesIndex]	= cpPair.m_i64FreqHz;

				m_adFrequencyValues[iValuesIndex]	= cpPair.m_i64FreqHz;
				if (true == bUseSetAmplitudes)
				{
					// Example with a threshold of -75: readings of -75 or -60 become -30, and -76
					// becomes -118.
					if (cpPair.m_iAmpDbm >= iAlertThreshold)
					{
						m_aiAmplitudeValues_dBm[iValuesIndex]	= -30;
					}
					else
					{
						m_aiAmplitudeValues_dBm[iValuesIndex]	= -118;
					}
				}
				else
				{
					m_aiAmplitudeValues_dBm[iValuesIndex]	= cpPair.m_iAmpDbm;
				}

				++iValuesIndex;
			}
			m_i64StartFreq			= (long)(m_ai64FrequencyValues[0]);
			m_i64StartFreq			= Statistics.RoundDown(m_i64StartFreq, 25000);
			m_i64EndFreq			= (long)(m_ai64FrequencyValues[iValuesIndex-1]);
			m_i64EndFreq			= Statistics.RoundUp(m_i64EndFreq, 25000);
			// Uses integer division by iRead; for example, a 138,000,000 Hz span over 5520 rows
			// gives 25000.
			m_i64StepSizeHz			= (long)((m_i64EndFreq - m_i64StartFreq) / iRead);

			return		iValuesIndex;
		}

		/// <summary>
		/// Merges each run of consecutive raw samples whose rounded frequency is equal into one
		/// bucket holding the run's maximum amplitude, and returns the bucket count. A frequency
		/// that reappears later in the raw order starts a new bucket.
		/// </summary>
		public  int						RoundSpectrumTrace_2(long i64StartFreq, long i64EndFreq, int iNBuckets, int iInterval, int iMaxSize)
		{
			i64StartFreq		= Statistics.RoundOff(i64StartFreq, iInterval);
			i64EndFreq			= Statistics.RoundOff(i64EndFreq, iInterval);

			// Returns 0 when the span divided by the interval exceeds iMaxSize; for example, 138
			// MHz at 25 kHz is 5520 intervals, well under 42000.
			if (iMaxSize < (int)((i64EndFreq - i64StartFreq) / iInterval))
			{
				return		0;
			}

			long		i64CurrFreq			= 0;
			long		i64LastFreq			= 0;
			// -999 marks an empty run, and the first sample in a run that is above it replaces it.
			int			iCurrAmp			= -999;
			int			iBucketCount		= 0;

			for (int iIndex=0; iIndex<iNBuckets; ++iIndex)
			{
				i64CurrFreq	= Statistics.RoundOff(m_ai64FrequencyValues[iIndex], iInterval);

				// A run is stored when the next run begins; the last run after the loop.
				if ((0 != iIndex) && (i64CurrFreq != i64LastFreq))
				{
					m_ai64RoundedFrequencyValues[iBucketCount]		= i64LastFreq;
					m_adRoundedFrequencyValues[iBucketCount]		= i64LastFreq;
					m_aiRoundedAmplitudeValues_dBm[iBucketCount]	= iCurrAmp;
					++iBucketCount;
					iCurrAmp		= -999;
				}

				// Peak hold: if samples at -80 and -70 round to the same frequency, the bucket
				// keeps -70.
				if (iCurrAmp < m_aiAmplitudeValues_dBm[iIndex])
				{
					iCurrAmp	= m_aiAmplitudeValues_dBm[iIndex];
				}
				i64LastFreq	= i64CurrFreq;
			}

			// Stores the final run; this is skipped for an empty trace, so the method returns 0.
			if (0 != iNBuckets)
			{
				m_ai64RoundedFrequencyValues[iBucketCount]		= i64LastFreq;
				m_adRoundedFrequencyValues[iBucketCount]		= i64LastFreq;
				m_aiRoundedAmplitudeValues_dBm[iBucketCount]	= iCurrAmp;
				++iBucketCount;
			}

			return		iBucketCount;
		}

		private void sliderAlertThreshold_ValueChanged(object sender, decimal value)
		{
			// Copies the slider value into the text box that
			// RetrieveDataFromLastSpectrumTraceCsvFile reads as the threshold.
			txtAlertThreshold.Text				= sliderAlertThreshold.Value.ToString();
		}
	}
}
