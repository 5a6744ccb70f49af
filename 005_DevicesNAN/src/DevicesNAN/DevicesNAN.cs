/*
 * Reads spectral trace data from XML files into SpectrumTraceElem records, holds static delegate
 * slots that let code on other threads reach chart drawing, scan control, shutdown and trace file
 * routines, and picks which radio device type the program runs against. XmlData.ReadSpectrumTrace
 * walks the file with a forward-only reader, fills one record per matching element and reports
 * success only if the last record read has signal strengths. Device is a lazily created singleton
 * whose constructor forces DeviceProps and TraceFiles into existence first. GetDeviceType probes
 * for hardware and stores its choice through the OurDeviceType setter, which also copies it into
 * DataGlobals.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using RFExplorerCommunicator;
using CalvaTro;
using ControlsNAN;
using System.Xml;

namespace DevicesNAN
{
	// For NetSA...the first set of elements in the baseline scan.
	public class SpectrumTraceElem
	{
		/// <summary>
		/// Every attribute is kept as the raw string from the file; no field here is parsed into a
		/// number.
		/// </summary>
		public string			m_strAppID;   //e.g., "SpecAn-V13-R22"
		public string			m_strFormat;
		public string			m_strDate;
		public string			m_strStartTime;
		public string			m_strWhiteSpaceThreshold;   // e.g., "-101"   
		public string			m_strStartFreqHz;
		public string			m_strEndFreqHz;
		public string			m_strStepSizeHz;
		public string			m_strPointsPerTrace;
		public string			m_strCurrentTime;
		/// <summary>
		/// One string per comma-separated entry of the "signal-strengths-dbm" attribute, in file
		/// order; each entry has been checked to convert to an int.
		/// </summary>
		public ArrayList		m_astrSignalStrengthsDbm;
		/// <summary>
		/// One string per entry of the "freqs-mhz" attribute, stored without any numeric check.
		/// </summary>
		public ArrayList 		m_astrFreqsMHz;

		/// <summary>
		/// All strings start empty and both lists start empty, so an attribute missing from the
		/// file reads as "" rather than null.
		/// </summary>
		public SpectrumTraceElem() {	// A "constructor" method.
			this.m_strAppID = "";
			this.m_strFormat = "";
			this.m_strDate = "";
			this.m_strStartTime = "";
			this.m_strWhiteSpaceThreshold = "";
			this.m_strStartFreqHz = "";
			this.m_strEndFreqHz = "";
			this.m_strStepSizeHz = "";
			this.m_strPointsPerTrace = "";
			this.m_strCurrentTime = "";
			this.m_astrSignalStrengthsDbm = new ArrayList();
			this.m_astrSignalStrengthsDbm.Clear();
			this.m_astrFreqsMHz = new ArrayList();
			this.m_astrFreqsMHz.Clear();
		}
	}

	/////////////////////////////////////////////////////////////////////
	public class XmlData
	{
		/// <summary>  The expected input is:
    ///                      <?xml version="1.0" encoding="utf-8" ?>
    ///                         <SpectralTrace
    ///                             appid="SpecAn-V13-R22" format="threshold" date="20150817"
    ///                   starttime="15:35:31" white-space-threshold="-101" startfreqhz="400000000"
    ///                   endfreqhz="800000000" stepsizehz="200000" pointspertrace="201"
    ///                   currenttime="2015-08-17 15:42:54.411" signal-strengths-dbm="-100,-100,-100,-100
    ///                        </SpectralTrace>

		public static bool ReadSpectrumTrace(string strXmlFilename,
                                          ArrayList aoListOfElems, string strElemTag)
		{
			// The reader streams the file node by node, so the whole document is never held in
			// memory at once.
			XmlTextReader textReader = new XmlTextReader(strXmlFilename);
			// With no resolver, external DTDs or entities named in the file are not fetched while
			// reading.
			textReader.XmlResolver = null;
			SpectrumTraceElem		oElem = null;

			// The caller's list is emptied first, so it holds only records from this file; on a
			// false return it may still hold the records added before the failure.
			aoListOfElems.Clear();

			try
			{
				while (textReader.Read())
				{
					switch (textReader.NodeType)
					{
						case XmlNodeType.Element: // tag/element
							// The tag is matched ignoring case, and each match starts a new
							// record, so a file with several trace elements yields several records
							// in order.
							if (textReader.Name.Equals(strElemTag,
                                                 StringComparison.OrdinalIgnoreCase) ) {
								oElem = new SpectrumTraceElem();
								// An element with no attributes gets a record object that is never
								// added to the list, yet oElem still points at it for the final
								// check.
								if (textReader.HasAttributes)
								{
									for (int i = 0; i < textReader.AttributeCount; i++)
									{
										// Attribute names are also compared ignoring case; an
										// attribute with any other name, such as "currenttime", is
										// passed over.
										textReader.MoveToAttribute(i); // go to next attribute

										if (textReader.Name.Equals("appid",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strAppID = textReader.Value.ToString();

										if (textReader.Name.Equals("format",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strFormat = textReader.Value.ToString();

										if (textReader.Name.Equals("date",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strDate = textReader.Value.ToString();

										if (textReader.Name.Equals("starttime",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strStartTime = textReader.Value.ToString();

										if (textReader.Name.Equals(
                                                 "white-space-threshold",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strWhiteSpaceThreshold = textReader.Value.ToString();

										if (textReader.Name.Equals("startfreqhz",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strStartFreqHz = textReader.Value.ToString();

										if (textReader.Name.Equals("endfreqhz",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strEndFreqHz = textReader.Value.ToString();

										if (textReader.Name.Equals("stepsizehz",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strStepSizeHz = textReader.Value.ToString();

										if (textReader.Name.Equals("pointspertrace",
                                                 StringComparison.OrdinalIgnoreCase) )
											oElem.m_strPointsPerTrace = textReader.Value.ToString();

										if (textReader.Name.Equals("signal-strengths-dbm",
                                                StringComparison.OrdinalIgnoreCase) ) {
											try {
												// The first element was empty and not skipped,
												// so always use: StringSplitOptions.RemoveEmptyEntries
												string[] value_array =
                                textReader.Value.ToString().Split(new char[] { ',' },
                                StringSplitOptions.RemoveEmptyEntries);

												// Example: the value ",-100,-99," splits into two
												// entries, "-100" and "-99", so j is 2.
												int j = value_array.Length;
												int[] aiIntsHz = new int[j];

												for (int k = 0; k < j; k++) {
													try {
														// The conversion checks that each value is an
														// integer. A value that fails is logged and fails
														// the whole file, so no strength moves to another
														// frequency; the ones that pass are kept as the
														// original strings.
														aiIntsHz[k] =
															Convert.ToInt32(value_array[k]);
														oElem.m_astrSignalStrengthsDbm.Add(
                                                value_array[k]);
													}
													catch (Exception ex) {
														DataGlobals.DbgView_PrintFileAndLineNumber("");
														DataGlobals.DbgView_Exception(
                                              ex.Message.ToString());
														// Returning here ends the whole read at once;
														// records already added stay in the caller's list
														// and the strengths of this record up to the bad
														// entry stay in it.
														return false;
													}
												}
											}
											catch (Exception ex) {
												DataGlobals.DbgView_PrintFileAndLineNumber("");
												DataGlobals.DbgView_Exception(ex.Message.ToString());
												// A failure outside the per-value loop only skips to
												// the next attribute, so the record is still added,
												// possibly with fewer strengths.
												continue;
											}
										}

										// Unlike the strengths, these entries are never converted,
										// so a non-numeric frequency is kept as is.
										if (textReader.Name.Equals("freqs-mhz",
                                                           StringComparison.OrdinalIgnoreCase) ) {
											try {
												// The first element was empty and not skipped,
												// so always use: StringSplitOptions.RemoveEmptyEntries
												string[] value_array =
                                  textReader.Value.ToString().Split(new char[] { ',' },
                                  StringSplitOptions.RemoveEmptyEntries);

												int j = value_array.Length;

												for (int k = 0; k < j; k++) {
													try {
														oElem.m_astrFreqsMHz.Add(value_array[k]);
													}
													catch (Exception ex) {
														DataGlobals.DbgView_PrintFileAndLineNumber("");
														DataGlobals.DbgView_Exception(
                                              ex.Message.ToString());
													}
												}
											}
											catch (Exception ex) {
												DataGlobals.DbgView_PrintFileAndLineNumber("");
												DataGlobals.DbgView_Exception(ex.Message.ToString());
											}
										}
									} // end for textReader.AttributeCount
									// The record is added after all its attributes are read, so
									// the list never holds a half-filled record.
									aoListOfElems.Add(oElem);
								}

							}
						break;

						case XmlNodeType.Text:
						break;

						case XmlNodeType.EndElement:
						break;
					}
				}
			}
			catch (Exception ex)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception(ex.Message.ToString());
				return false;
			}

			// Only the last matched element is checked: if a file has two traces and only the
			// first has strengths, the result is false even though the list holds two records.
			if (aoListOfElems.Count > 0 &&
			    oElem.m_astrSignalStrengthsDbm.Count > 0) {
				return true;
			}

			return false;
		}	// End of ReadSpectrumTrace

	} // End of public class XmlData
	/////////////////////////////////////////////////////////////////////

	// The purpose of the Delegate class is to help coordinate across threads.
	public class Delegate
	{
		/// <summary>
		/// Each slot is a static field that stays null until other code assigns a method to it;
		/// invoking a slot that is still null throws NullReferenceException.
		/// </summary>
		public delegate void delCrossThreadMethods_ForceDrawCharts();
		public static delCrossThreadMethods_ForceDrawCharts
   CrossThreadMethods_ForceDrawCharts = null;

		public delegate void delCrossThreadMethods_SubscanProgressBar(int iPercent);
		public static delCrossThreadMethods_SubscanProgressBar
   CrossThreadMethods_SubscanProgressBar = null;

		public delegate void delShutdownRFExplorer(ShutdownType eShutdownType);
    public static delShutdownRFExplorer CrossThreadMethods_ShutdownRFExplorer = null;

		public delegate bool delXmlFile_WriteSpectrumTrace(string strXmlFilename,
   long i64StartFrequency, long i64EndFrequency, long i64StepSizeHz,
   int iPointsPerTrace, double[] adFreqsHz, int[] aiCurrs_dBm);
	public static delXmlFile_WriteSpectrumTrace
   XmlFile_WriteSpectrumTrace = null;

		public delegate bool delXmlFile_ReadSpectrumTrace(string strXmlFilename,
   ArrayList aoListOfElems, string strElemTag);
	public static delXmlFile_ReadSpectrumTrace
   XmlFile_ReadSpectrumTrace = null;

		public delegate bool delTraceLog_Append();
	public static delTraceLog_Append
   TraceLog_Append = null;

		public delegate void delAccumulateTraces_FULL(int[] aiCurrs_dBm, int iPointsPerTrace);
	public static delAccumulateTraces_FULL
   AccumulateTraces_FULL = null;

		public delegate void delCrossThreadMethods_StopScan();
	public static delCrossThreadMethods_StopScan
   CrossThreadMethods_StopScan = null;

		public delegate void delCrossThreadMethods_NewTraceData(long[] ai64FrequencyValuesHz,
   int[] aiAmplitudeValues_dBm, int iNBuckets);
	public static delCrossThreadMethods_NewTraceData
   CrossThreadMethods_NewTraceData = null;
}
	/////////////////////////////////////////////////////////////////////
	public sealed class Device
	{
		/// <summary>
		/// volatile makes the write of the new instance visible to other threads before they can
		/// see a non-null reference in the double-checked lock below.
		/// </summary>
		private static volatile Device _Instance;

		/// <summary>
		/// Setting the type also writes it into DataGlobals.OurDeviceType, so the two copies stay
		/// equal as long as every change goes through this setter.
		/// </summary>
		public static CalvaTro.DeviceType OurDeviceType
		{
			set
			{
			   s_oDeviceType = value;
			   DataGlobals.OurDeviceType = value;
			}

			get { return s_oDeviceType; }
		}

		private static CalvaTro.DeviceType s_oDeviceType =
   CalvaTro.DeviceType.None;

		public static Device Instance
		{
			get
			{
				if (_Instance == null) {
					// The second null check inside the lock stops two threads that both saw null
					// from each creating an instance.
					lock (syncRoot) {
						if (_Instance == null) {
							_Instance = new Device();
						}
					}
				}

				return _Instance;
			}
		}

		/// <summary>
		/// Private, so the Instance property is the only way to create the object.
		/// </summary>
		private Device() {
			try {
				DataGlobals.DbgView_PrintFileAndLineNumber("");

				// Reading these Instance properties forces the DeviceProps and TraceFiles
				// singletons to be created before this one finishes.
				DeviceProps oDeviceProps = DeviceProps.Instance;

				DataGlobals.DbgView_PrintFileAndLineNumber("");
				TraceFiles oTraceFiles = TraceFiles.Instance;

				DataGlobals.DbgView_PrintFileAndLineNumber("");

				// Any app not listed here trips the assertion; the listed apps need no further
				// setup in this constructor.
				switch (DataGlobals.ThisApp) {
					case WhichAppIsRunning.ChartsNan:
					case WhichAppIsRunning.Interferometer:
					case WhichAppIsRunning.ConfigDeviceNan:
					case WhichAppIsRunning.SpectrumAnalyzerNan:
					case WhichAppIsRunning.TrackingGeneratorNan:
					case WhichAppIsRunning.AnalyzerConfigNan:
					case WhichAppIsRunning.MsaManager:
					case WhichAppIsRunning.Comparator:
					break;

					default:
					Trace.Assert(false);
					break;
				} // end switch
			}
			catch (Exception ex) {
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				Trace.WriteLine(ex.Message.ToString());
				Trace.Assert(false);
			}
		}

		/// <summary>
		/// Both probes run before any decision, and the chosen type is both stored and returned.
		/// </summary>
		public static DeviceType GetDeviceType(bool bClosePortAfterTesting) {
			bool bIsDeviceRfe = false;
			bool bIsDeviceRtlSdr = false;

			// OurDeviceType is set to each device type just before that type's probe, and the
			// setter copies it into DataGlobals as well.
			OurDeviceType = DeviceType.RFExplorer;

			bIsDeviceRfe = IpcDevices.RegisterOpen(bClosePortAfterTesting);

			// The RtlSdr probe runs only when the running app is not RtlSdrSpecAn; otherwise
			// bIsDeviceRtlSdr stays false.
			if (WhichAppIsRunning.RtlSdrSpecAn != DataGlobals.ThisApp) {
				OurDeviceType = DeviceType.RtlSdr;
				bIsDeviceRtlSdr = IpcDevices.RegisterOpen(bClosePortAfterTesting);
			}

			DebugLogger.Update(string.Format("GetDeviceType: Detected RF Explorer device: {0}", bIsDeviceRfe) );
			DebugLogger.Update( string.Format("GetDeviceType: Detected RtlSdr device: {0}", bIsDeviceRtlSdr) );

			// Demo mode on the command line overrides whatever the probes found: RF Explorer type
			// with simulation turned on.
			if (true == DataGlobals.DoesCmdLineSpecifyDemoMode) {
				OurDeviceType = DeviceType.RFExplorer;
				DataGlobals.RunInSimulationMode = true;
				return OurDeviceType;
			}
			
			// Outcomes: RF Explorer alone gives RFExplorer; RtlSdr alone gives RtlSdr; neither
			// gives RFExplorer in simulation mode; both falls to the last else and gives
			// RFExplorer.
			if (true == bIsDeviceRfe && false == bIsDeviceRtlSdr) {
				OurDeviceType = DeviceType.RFExplorer;
			}
			else if (true == bIsDeviceRtlSdr && false == bIsDeviceRfe) {
				OurDeviceType = DeviceType.RtlSdr;
			}  
			else
				if (false == bIsDeviceRfe && false == bIsDeviceRtlSdr) {
					OurDeviceType = DeviceType.RFExplorer;
					DataGlobals.RunInSimulationMode = true;
				}
			else
				OurDeviceType = DeviceType.RFExplorer;

			// The both-found case has already chosen RFExplorer above; here it is only logged and
			// shown to the user in a modal error box, which blocks until closed.
			if (true == bIsDeviceRfe && true == bIsDeviceRtlSdr) {
				DebugLogger.Update("*** ERROR: GetDeviceType: Detected both RF Explorer and RtlSdr devices.");
				ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(
            "*** ERROR: GetDeviceType: Detected both RF Explorer and RtlSdr devices.",
            "ERROR -- Device Detection", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return OurDeviceType;
		}

		/// <summary>
		/// Static initializers run before any static member is used, so the lock object exists
		/// before the first call to Instance.
		/// </summary>
		private static object syncRoot = new Object();
	}
	/////////////////////////////////////////////////////////////////////
}
