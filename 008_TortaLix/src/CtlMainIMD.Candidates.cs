/*
 * Handles the window messages this control receives, builds candidate frequency sets, and backs
 * several export buttons. Worker code sends a WM_COPYDATA message to the main form's handle whose
 * dwData field holds an InteropDataType code, and WndProc redraws the intermod chart or the
 * transmitter grid from shared fields to match that code. Each PopulateCandidates method fills a
 * temporary list of frequencies, builds a visiting order that is either shuffled or left in order,
 * and then replaces CandidateSet with the frequencies in that order. The methods share the static
 * range START_FREQ_HZ/END_FREQ_HZ, STEP_SIZE and
 * DataGlobals.GrowingListOfIMDCompatibleFrequencies, so the order in which they are called decides
 * what later exports and chart updates see.
 */
using System;
using System.Collections;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using ChartsNAN;

using WIN32 = CalvaTro.WIN32;


namespace TortaLix
{
	/// <summary>
	/// Summary description for CtlMainIMD.
	/// </summary>
	public partial class CtlMainIMD : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Calls the base handler first so every message still gets its normal processing, then
		/// acts only on WM_COPYDATA. It returns at once if the main form is null or closing. The
		/// inner catch logs ResetSessionException through Trace alone, while other exceptions go to
		/// the DbgView helpers.
		/// </summary>
		protected override void WndProc( ref Message m )
		{
			base.WndProc(ref m);

			try
			{
				try
				{
					if( DataGlobals.WM_COPYDATA == m.Msg )
					{
						if( null == m_MainForm )
						{
							return;
						}

						if( true == IsFormClosing )
						{
							return;
						}

						// Marshals the COPYDATASTRUCT that lParam points to. Only dwData, the
						// message type, is read. The data to draw comes from shared fields, not
						// from the message payload.
						WIN32.COPYDATASTRUCT cds = (WIN32.COPYDATASTRUCT)m.GetLParam( typeof(WIN32.COPYDATASTRUCT) );
						InteropDataType eMsgType = (InteropDataType)(int)cds.dwData;

						switch( eMsgType )
						{
							case InteropDataType.IDT502_UPDATE_GRID_REGULAR_FREQ_SET:
							{
								// Every update case returns early when charts are not to be shown
								// during set generation.
								if( false == ShowChartsDuringFrequencySetGeneration )
									return;

								CalcMode eCalcMode = DataGlobals.OurCalcMode;
								// In these calculation modes the regular-set grid is not refreshed
								// here. The break leaves the switch, and the method then returns.
								if( eCalcMode == CalcMode.CandidatesFromPAWS4400XmlFile ||
									eCalcMode == CalcMode.CM108_FIXED_FREQ_SET ||
									eCalcMode == CalcMode.CM110_SMART_FREQ_SET ||
									eCalcMode == CalcMode.CM111_SMART_FREQ_SET_UHF )
									break;

								TransmittersGrid.UpdateGridRegularFrequencySet( gridTransmitters, DataGlobals.RegularFreqSet, false );

								// Frequencies that were not used are listed after two blank rows
								// and a "Not Used:" heading. They are drawn by the same routine
								// with its last flag set to true.
								if( NotusedFreqSet.Count > 0 )
								{
									TransmittersGrid.AppendLine( gridTransmitters, "" );
									TransmittersGrid.AppendLine( gridTransmitters, "" );
									TransmittersGrid.AppendLine( gridTransmitters, "Not Used:" );
									TransmittersGrid.UpdateGridRegularFrequencySet( gridTransmitters, NotusedFreqSet, true );
								}
								break;
							}

							case InteropDataType.IDT802_UPDATE_CHART_INTERMODS:
							{
								if( false == ShowChartsDuringFrequencySetGeneration )
									return;

								// These three modes draw the chart from the spectrum trace arrays,
								// cut at the white-space threshold. Every other mode draws it from
								// the transmitters.
								if( DataGlobals.OurCalcMode == CalcMode.GenerateFromSpectrumTrace ||
									DataGlobals.OurCalcMode == CalcMode.CM110_SMART_FREQ_SET ||
									DataGlobals.OurCalcMode == CalcMode.CM109_ASSIGN_FIXED_FREQ )
								{
									OurCharts.GetIntermodSpectrum.TheChart.UpdateChart_SpectrumTrace( SpectrumTraceFrequencies, SpectrumTraceSignalStrengths_dBm, DataGlobals.WhiteSpaceThreshold );
								}
								else
								{
									OurCharts.GetIntermodSpectrum.TheChart.UpdateChart_Transmitters();
								}

								// Post queues the fast redraw on the UI synchronization context
								// without waiting, so the redraw runs after this handler returns.
								// The chart is cast to BasicTracesIW to reach its m_pesgo object.
								DataGlobals.OurMainUiContext.Post( new System.Threading.SendOrPostCallback( UpdateGui.FastRedrawEx_Pesgo ),
																	((BasicTracesIW)OurCharts.GetIntermodSpectrum.TheChart).m_pesgo );

								TransmittersGrid.UpdateGridIntermods( gridTransmitters );
								break;
							}

							case InteropDataType.DataType_FullSpectrum:
							{
								if( false == ShowChartsDuringFrequencySetGeneration )
									return;

								OurCharts.GetIntermodSpectrum.TheChart.UpdateChart_SpectrumTrace( SpectrumTraceFrequencies, SpectrumTraceSignalStrengths_dBm, DataGlobals.WhiteSpaceThreshold );

								DataGlobals.OurMainUiContext.Post( new System.Threading.SendOrPostCallback( UpdateGui.FastRedrawEx_Pesgo ),
																	((BasicTracesIW)OurCharts.GetIntermodSpectrum.TheChart).m_pesgo );
								break;
							}

							case InteropDataType.DataType_SmartFrequencySet:
							{
								if( false == ShowChartsDuringFrequencySetGeneration )
									return;

								OurCharts.GetIntermodSpectrum.TheChart.UpdateChart_SmartFrequencySet();

								DataGlobals.OurMainUiContext.Post( new System.Threading.SendOrPostCallback( UpdateGui.FastRedrawEx_Pesgo ),
																	((BasicTracesIW)OurCharts.GetIntermodSpectrum.TheChart).m_pesgo );

								TransmittersGrid.UpdateGridSmartFrequencySet( gridTransmitters, false );

								if( NotusedFreqSet.Count > 0 )
								{
									TransmittersGrid.AppendLine( gridTransmitters, "" );
									TransmittersGrid.AppendLine( gridTransmitters, "" );
									TransmittersGrid.AppendLine( gridTransmitters, "Not Used:" );
									TransmittersGrid.UpdateGridRegularFrequencySet( gridTransmitters, NotusedFreqSet, true );
								}
								break;
							}

							case InteropDataType.IDT501_NO_UPDATE:
								break;

							default:
								// An unknown type code trips an assertion. IDT501_NO_UPDATE above
								// is accepted and does nothing.
								System.Diagnostics.Trace.Assert(false);
								break;
						}

						return;
					}
				}
				catch(ResetSessionException ex)
				{
					// A session reset is only traced. It is not reported as an error.
					System.Diagnostics.Trace.WriteLine( "ResetSessionException: " + ex.ToString() );
				}
				catch(System.Exception ex)
				{
					DataGlobals.DbgView_PrintFileAndLineNumber("");
					DataGlobals.DbgView_Exception( ex.Message.ToString() );
				}
			}
			catch(System.Exception ex)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception( ex.Message.ToString() );
			}
		}

		/// <summary>
		/// Sends a bare type code to the main form's window. If that window no longer exists, the
		/// method asserts and returns. Any exception, including a null m_MainForm, is logged and
		/// asserted.
		/// </summary>
		public static void SendMessageToMainHwnd(InteropDataType eMsgType)
		{
			try
			{
				if( WIN32.IsWindow(m_MainForm.Handle) == 0 )
				{
					System.Diagnostics.Trace.Assert(false);

					return;
				}

				// The array has one element, but zero elements are copied below. The message
				// therefore carries only its dwData type code.
				int [] aiData = new int[1]; 

				WmCopyData_SendMessage(m_MainForm.Handle, (int)eMsgType, aiData, 0);
			}
			catch(System.Exception ex)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception( ex.Message.ToString() );

				System.Diagnostics.Trace.Assert(false);
			}

			return;
		}

		/// <summary>
		/// Copies iNElems ints into an unmanaged buffer of iNElems*4 bytes and points a
		/// COPYDATASTRUCT at it, with the message id in dwData. For example, 3 elements give cbData
		/// 12. The message is sent with a 2000 ms timeout, and the send is abandoned if the target
		/// is hung. The method returns the SendMessageTimeout result, or 0 when the handle is not a
		/// window.
		/// </summary>
		public static int WmCopyData_SendMessage( IntPtr handle, int iMsgId, int[] aiData, int iNElems )
		{
			int iRetVal = 0;

			IntPtr lpData = IntPtr.Zero;

			WIN32.SendMessageTimeoutFlags timeout = WIN32.SendMessageTimeoutFlags.SMTO_ABORTIFHUNG | WIN32.SendMessageTimeoutFlags.SMTO_NORMAL;

			WIN32.COPYDATASTRUCT cds = new WIN32.COPYDATASTRUCT();
			cds.cbData = iNElems * 4;			// SIZEOF_DWORD = 4 BYTEs = 1 DWORD
			cds.dwData = (IntPtr)iMsgId;
			cds.lpData = Marshal.AllocHGlobal(cds.cbData);
			Marshal.Copy(aiData, 0, cds.lpData, iNElems);
			
			// IsWindow is compared against 1 exactly.
			if( 1 == WIN32.IsWindow(handle) )
			{
				iRetVal = WIN32.SendMessageTimeout( handle, DataGlobals.WM_COPYDATA,
													IntPtr.Zero,			// wParam
													ref cds,				// lParam
													timeout,				// SendMessageTimeoutFlags.SMTO_ABORTIFHUNG | SendMessageTimeoutFlags.SMTO_NORMAL,
													2000,					// 2000 MS
													out lpData);
			}

			// The buffer is allocated before the window check, so it is freed on both paths. It is
			// freed only after the synchronous send has returned, so the receiver can read it
			// during the call.
			Marshal.FreeHGlobal(cds.lpData);     

			return iRetVal;      
		}

		public void btnCreateReport_Click(object sender, EventArgs e)
		{
			string strForm = "Intermod Assist";
			if( null != Callback_CreateReport_Intermod )
			{
				strForm = "Pro Audio White Space Finder";
			}

			Callback_CreateReport_Intermod = null;

			if( null != Callback_CreateReport_Intermod )
			{
				Callback_CreateReport_Intermod( sender, e );
				return;
			}

			SaveFileDialog fileDialog = new SaveFileDialog();

			fileDialog.Filter = "Adobe PDF Files|*.pdf";
			fileDialog.Title = "Intermod Assist Results As An Adobe PDF File (*.pdf)";
			// Creates the DataFiles folder under the startup path before the dialog opens, so the
			// dialog's initial directory exists.
			fileDialog.InitialDirectory = Application.StartupPath + "\\DataFiles";
			System.IO.Directory.CreateDirectory( fileDialog.InitialDirectory );

			// The dialog result is not checked. On cancel, FileName stays empty, which skips both
			// the report and the viewer below.
			fileDialog.ShowDialog();
			string strPath = fileDialog.FileName;
			
			if( "" != strPath )
			{
				try
				{
					// The CreateReport constructor does the writing, and the object is not used
					// again. If it throws, an error box is shown and the method returns without
					// launching a viewer.
					CreateReport oCreateReport = new CreateReport( strPath, "Intermodulation Analysis And Frequency Coordination", "Signal Works", strForm+" -- Signal Works (www.signalworks.example)" );
				}
				catch(System.Exception er)
				{
					MessageBox.Show( er.Message.ToString() + "...\n\n" + "The report could not be written (" + strPath + ").",
						"ERROR :: PDF Report", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			// Launch viewer
			try
			{
				// Opens the PDF with whatever application the shell associates with it. If no file
				// exists, for example after a cancel, nothing is launched.
				if (System.IO.File.Exists(strPath))
				{
					System.Diagnostics.Process.Start(strPath);
				}
			}
			catch(System.Exception er)
			{
				MessageBox.Show( er.Message.ToString() + "...\n\n" + "No application is associated " + 
					"with the specified file for this operation (" + strPath + ").",
					"ERROR :: Adobe Reader", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Lets the user pick an existing PDF and opens it with the shell's associated application.
		/// RestoreDirectory puts the process's current directory back after the dialog closes.
		/// </summary>
		public void btnOpenReport_Click(object sender, EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			
			fileDialog.Filter = "Adobe PDF Files|*.pdf";
			fileDialog.Title = "Select An Adobe PDF File (*.pdf)";
			fileDialog.InitialDirectory = Application.StartupPath + "\\DataFiles";
			
			fileDialog.FilterIndex = 1 ;
			fileDialog.RestoreDirectory = true;
			fileDialog.CheckPathExists = true;
			fileDialog.AddExtension = true;
			fileDialog.ValidateNames = true;
			
			if(DialogResult.OK == fileDialog.ShowDialog())
			{
				string strPath = fileDialog.FileName;
			
				// Launch viewer
				try
				{
					if (System.IO.File.Exists(strPath))
					{
						System.Diagnostics.Process.Start(strPath);
					}
				}
				catch(System.Exception er)
				{
					MessageBox.Show( er.Message.ToString() + "...\n\n" + "No application is associated " + 
						"with the specified file for this operation (" + strPath + ").",
						"ERROR :: Adobe Reader", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// The count is inclusive of both ends. For example, START 470,000,000, END 470,100,000 and
		/// STEP 25,000 give 100,000/25,000+1 = 5 candidates: 470.000, 470.025, 470.050, 470.075 and
		/// 470.100 MHz. A STEP_SIZE of zero makes the long division throw DivideByZeroException,
		/// which this method does not catch.
		/// </summary>
		public static int PopulateCandidates_Programmatically()
		{
			// MAKE A SET OF PROGAMMATICALLY-DEFINED CANDIDATES
			int iNCandidatesCreated = (int)((END_FREQ_HZ - START_FREQ_HZ)/STEP_SIZE) + 1;

			// TmpSet keeps the frequencies in generation order. Its positions are what the index
			// array below refers to.
			MyIntDictionary TmpSet = new MyIntDictionary();
			for( int fff = 0; fff < iNCandidatesCreated; fff++ )
			{			
				long i64NextCandidate = START_FREQ_HZ + STEP_SIZE*fff;
				
				TmpSet.Add( i64NextCandidate );
			}

			// THIS IS THE ORDER THAT WE WANT TO VISIT THE CANDIDATE FREQUENCIES
			int[] aTmpIDS = new int[iNCandidatesCreated];
			for( int i = 0; i < iNCandidatesCreated; i++ )
			{
				aTmpIDS[i] = i;
			}

			// RESHUFFLE THE STACK

			int[] aTmpIDS_OutOfOrder;
			// The visiting order is either shuffled by MyShuffle with two trickle-up passes, or an
			// identity copy that visits the frequencies in ascending order.
			if( true == UseShuffledIndices )
			{
				aTmpIDS_OutOfOrder = MyShuffle( aTmpIDS, 2 );
			}
			else
			{
				aTmpIDS_OutOfOrder = new int[iNCandidatesCreated];
				for( int jj = 0; jj < iNCandidatesCreated; jj++ )
				{
					aTmpIDS_OutOfOrder[jj] = aTmpIDS[jj];
				}
			}

			// A new CandidateSet replaces the old one on each call, filled in visiting order.
			CandidateSet = new MyIntDictionary();
			CandidateSet.Clear();

			for( int ii = 0; ii < iNCandidatesCreated; ii++ )
			{
				long i64NextCandidate = TmpSet.GetAt( aTmpIDS_OutOfOrder[ii] );

				// A value below START_FREQ_HZ is clamped to START_FREQ_HZ and trips an assertion.
				if( i64NextCandidate < START_FREQ_HZ )
				{
					i64NextCandidate = START_FREQ_HZ;

					System.Diagnostics.Trace.Assert(false);
				}

				CandidateSet.Add( i64NextCandidate );
			}

			return iNCandidatesCreated;
		}

		/// <summary>
		/// Loads the spectrum-trace CSV through XmlData.InitSpectrumTrace. It returns 0 when that
		/// call reports -1 or fewer than one white-space region, and also when any exception is
		/// thrown. Otherwise it sets the step size, resets the charts, requests a full-spectrum
		/// redraw, and then builds candidates across OurWhiteSpaceRegions.
		/// </summary>
		public static int PopulateCandidates_FromSpectrumTrace( string strCsvFilename )
		{
			try
			{
				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "strCsvFilename = {0}", strCsvFilename ), true );

				m_XmlData  = XmlData.Instance;
				int iCount_WhiteSpaceRegions = XmlData.InitSpectrumTrace( strCsvFilename, ref m_arrWhiteSpaceRegions );
				if( -1 == iCount_WhiteSpaceRegions )
				{
					DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "iCount_WhiteSpaceRegions = {0}", iCount_WhiteSpaceRegions ), true );

					return (0);
				}
				if( iCount_WhiteSpaceRegions < 1 )
				{
					DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "iCount_WhiteSpaceRegions = {0}", iCount_WhiteSpaceRegions ), true );

					return (0);
				}

				// The control value is taken as kHz and converted to Hz, so 25 becomes 25000 and
				// 12.5 becomes 12500. The cast to long drops any fraction of a hertz.
				STEP_SIZE = (long)(Convert.ToDecimal(m_MainForm.calcStepSize.Value)*1000);		// [STEP] Hz
				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "STEP_SIZE = {0}", STEP_SIZE ), true );

				if( iCount_WhiteSpaceRegions < 1 )
				{
					WhiteSpaceRegion ws = new WhiteSpaceRegion();

					ws.StartFreqHz = START_FREQ_HZ;
					ws.EndFreqHz = END_FREQ_HZ;

					OurWhiteSpaceRegions.Add( ws );

					iCount_WhiteSpaceRegions = 1;

					DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "iCount_WhiteSpaceRegions = {0}", iCount_WhiteSpaceRegions ), true );
				}

				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "START_FREQ_HZ >= DataGlobals.PAWS4400_MIN_FREQ = {0}", START_FREQ_HZ >= DataGlobals.PAWS4400_MIN_FREQ ), true );
				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "END_FREQ_HZ <= DataGlobals.PAWS4400_MAX_FREQ = {0}", END_FREQ_HZ <= DataGlobals.PAWS4400_MAX_FREQ ), true );
				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "END_FREQ_HZ > START_FREQ_HZ = {0}", END_FREQ_HZ > START_FREQ_HZ ), true );

				// The chart range is stored as float copies of the current start and end
				// frequencies.
				DataGlobals.SpectrumTrace_StartFrequency = (float)START_FREQ_HZ;
				DataGlobals.SpectrumTrace_EndFrequency = (float)END_FREQ_HZ;

				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "CALL CrossThreadMethod_ResetAllCharts()" ), true );
				// Both calls go through the worker wrapper. The full-spectrum request reaches
				// WndProc's DataType_FullSpectrum case, and it is issued before any candidate is
				// built.
				ThreadProcWrapper_Worker.CrossThreadMethod_ResetAllCharts();

				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "CALL SendMessageToMainHwnd()" ), true );
				ThreadProcWrapper_Worker.CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType.DataType_FullSpectrum);

				MyIntDictionary TmpSet = new MyIntDictionary();
				int iCount_CandidatesCreated = 0;

				foreach( WhiteSpaceRegion ws in OurWhiteSpaceRegions )
				{
					// The count per region is inclusive. For example, 500,000,000 to 500,050,000
					// at a 25,000 step gives 3 candidates: 500.000, 500.025 and 500.050 MHz. The
					// regions are appended one after another into TmpSet, and their counts are
					// summed.
					int iNCandidatesCreated = (int)((ws.EndFreqHz - ws.StartFreqHz)/STEP_SIZE) + 1;

					for( int fff = 0; fff < iNCandidatesCreated; fff++ )
					{
						long i64NextCandidate = ws.StartFreqHz + STEP_SIZE*fff;						// STEP_SIZE

						TmpSet.Add( i64NextCandidate );

						DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "TmpSet.Add({0})", i64NextCandidate ), true );
					}

					iCount_CandidatesCreated += iNCandidatesCreated;
				}

				// THIS IS THE ORDER THAT WE WANT TO VISIT THE CANDIDATE FREQUENCIES

				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "Shuffle TmpIDS" ), true );

				// One index is made for each Add into TmpSet, so the indices cover the regions in
				// the order they were added.
				int[] aTmpIDS = new int[iCount_CandidatesCreated];
				for( int i = 0; i < iCount_CandidatesCreated; i++ )
				{
					aTmpIDS[i] = i;
				}

				// RESHUFFLE THE STACK

				int[] aTmpIDS_OutOfOrder;
				if( true == UseShuffledIndices )
				{
					DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "CALL MyShuffle" ), true );

					aTmpIDS_OutOfOrder = MyShuffle( aTmpIDS, 2 );
				}
				else
				{
					DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "Copy TmpIDS" ), true );

					aTmpIDS_OutOfOrder = new int[iCount_CandidatesCreated];
					for( int jj = 0; jj < iCount_CandidatesCreated; jj++ )
					{
						aTmpIDS_OutOfOrder[jj] = aTmpIDS[jj];
					}
				}

				DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "Prepare list of candidate frequencies..." ), true );

				CandidateSet = new MyIntDictionary();
				CandidateSet.Clear();

				for( int ii = 0; ii < iCount_CandidatesCreated; ii++ )
				{
					long i64NextCandidate = TmpSet.GetAt( aTmpIDS_OutOfOrder[ii] );

					// A -1 from GetAt bypasses the clamp and is added as is. Any other value below
					// START_FREQ_HZ is clamped and asserted.
					if( -1 != i64NextCandidate && i64NextCandidate < START_FREQ_HZ )
					{
						i64NextCandidate = START_FREQ_HZ;

						DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "*** ERROR: i64NextCandidate = {0}, START_FREQ_HZ = {1}", i64NextCandidate, START_FREQ_HZ ), true );

						System.Diagnostics.Trace.Assert(false);
					}

					CandidateSet.Add( i64NextCandidate );

					DataGlobals.DbgView_Printf( DebugLevel.Four, string.Format( "CandidateSet.Add({0})", i64NextCandidate ), true );
				}

				return iCount_CandidatesCreated;
			}
			catch(System.Exception)
			{
				return 0;
			}
		}

/// <summary>
/// Reads up to MAX_FREQUENCIES_PER_SET frequencies and labels, plus a start and stop, from the XML
/// file. Labelled entries also become reserved frequencies. Every entry read, labelled or not,
/// becomes a candidate, and the range is widened to cover every candidate. The growing list is
/// cleared first and refilled in visiting order.
/// </summary>
public static int PopulateCandidates_FromPAWS4400XmlFile( string strXmlFilename )
{
	DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();

	// READ A PAWS4400 XML FILE AND GENERATE THE LIST OF ALLOWABLE FREQUENCIES
	long[] frequencies = new long[MAX_FREQUENCIES_PER_SET]; string[] labels = new string[MAX_FREQUENCIES_PER_SET]; 
	long start = 0;	long stop = 0;

	m_XmlData  = XmlData.Instance;
	int count = XmlData.InitFrequencySet( strXmlFilename, ref frequencies, ref labels, ref start, ref stop );

	for( int i = 0; i < count; i++ )
	{
		if( null != labels[i] && labels[i].Length > 0 )
		{
			ReservedFreq rf = new ReservedFreq();
			rf.i64FreqHz = frequencies[i];
			rf.decFreqMHz = Convert.ToDecimal(frequencies[i])/1000000;
			rf.strDescription = labels[i];

			// Only the reserved copy is passed through Statistics.RoundOff with 25000, and its MHz
			// value is then recomputed from the result. frequencies[i] keeps its raw value for the
			// candidate set below.
			rf.i64FreqHz = Statistics.RoundOff( rf.i64FreqHz, 25000 );
			rf.decFreqMHz = Convert.ToDecimal(rf.i64FreqHz)/1000000;

			// The reserved list holds one entry for each rounded frequency. A repeat is handed to
			// SubstituteReserved instead of being added.
			if( !IsDuplicateReserved( rf.i64FreqHz ) )
			{
				DataGlobals.ReservedFrequencies.Add( rf );
			}
			else
			{
				SubstituteReserved( rf );
			}
		}
	}

	// The range starts from the file's own start and stop values and is widened in the loop below.
	START_FREQ_HZ = start;
	END_FREQ_HZ = stop;

	// MAKE A SET OF PROGAMMATICALLY-DEFINED CANDIDATES
	MyIntDictionary TmpSet = new MyIntDictionary();

	for( int fff = 0; fff < count; fff++ )
		TmpSet.Add( frequencies[fff] );

	// THIS IS THE ORDER THAT WE WANT TO VISIT THE CANDIDATE FREQUENCIES
	int[] aTmpIDS = new int[count];				// MAY EVALUATE TO NOTHING
	for (int i = 0; i < count; i++)
	{
		aTmpIDS[i] = i;
	}

	// RESHUFFLE THE STACK

	int[] aTmpIDS_OutOfOrder;
	if( true == UseShuffledIndices )
	{
		aTmpIDS_OutOfOrder = MyShuffle( aTmpIDS, 2 );
	}
	else
	{
		aTmpIDS_OutOfOrder = new int[count];
		for( int jj = 0; jj < count; jj++ )
			aTmpIDS_OutOfOrder[jj] = aTmpIDS[jj];
	}

	CandidateSet = new MyIntDictionary();
	CandidateSet.Clear();

	for( int ii = 0; ii < count; ii++ )
	{
		long i64NextCandidate = TmpSet.GetAt( aTmpIDS_OutOfOrder[ii] );

		// The range only ever grows. For example, with start 470 MHz, stop 500 MHz and a candidate
		// at 468 MHz, START_FREQ_HZ becomes 468 MHz.
		if( i64NextCandidate < START_FREQ_HZ )
			START_FREQ_HZ = i64NextCandidate;
		else
			if( i64NextCandidate > END_FREQ_HZ )
				END_FREQ_HZ = i64NextCandidate;

		CandidateSet.Add( i64NextCandidate );
		// The same value also goes into the growing list, so after this loop that list matches the
		// candidate set.
		DataGlobals.GrowingListOfIMDCompatibleFrequencies.Add( i64NextCandidate );
	}

	if( DataGlobals.OurCalcMode == CalcMode.CandidatesFromPAWS4400XmlFile ||
		DataGlobals.OurCalcMode == CalcMode.CM109_ASSIGN_FIXED_FREQ )
	{
		// In these two modes the list is sorted with Sort(true), and an intermod chart and grid
		// refresh is requested through WndProc's IDT802 case.
		DataGlobals.GrowingListOfIMDCompatibleFrequencies.Sort(true);
		ThreadProcWrapper_Worker.CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType.IDT802_UPDATE_CHART_INTERMODS);
	}

	return count;
}

		/// <summary>
		/// Rebuilds the candidate set from the current growing list and returns its count, or 0
		/// when the list is empty.
		/// </summary>
		public static int PopulateCandidates_FromListOfIMDCompatibleFrequencies()
		{
			// MAKE A SET OF PROGAMMATICALLY-DEFINED CANDIDATES
			int count = DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
			if( count < 1 )
				return (0);

			// The array snapshot is taken before Clear, because clearing first would leave nothing
			// to build candidates from. The list is then empty, ready to be regrown.
			long[] FIXED_FREQUENCY_STACK = DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);
			// START OVER WITH EMPTY LIST FOR GROWING LIST OF INTERMOD FRIENDLY FREQUENCIES
			DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();

			MyIntDictionary TmpSet = new MyIntDictionary();

			for( int fff = 0; fff < count; fff++ )
				TmpSet.Add( FIXED_FREQUENCY_STACK[fff] );

			// THIS IS THE ORDER THAT WE WANT TO VISIT THE CANDIDATE FREQUENCIES
			int[] aTmpIDS = new int[count];				// MAY EVALUATE TO NOTHING
			for (int i = 0; i < count; i++)
			{
				aTmpIDS[i] = i;
			}

			// RESHUFFLE THE STACK

			int[] aTmpIDS_OutOfOrder;
			if( true == UseShuffledIndices )
			{
				aTmpIDS_OutOfOrder = MyShuffle( aTmpIDS, 2 );
			}
			else
			{
				aTmpIDS_OutOfOrder = new int[count];
				for( int jj = 0; jj < count; jj++ )
					aTmpIDS_OutOfOrder[jj] = aTmpIDS[jj];
			}

			CandidateSet = new MyIntDictionary();
			CandidateSet.Clear();

			for( int ii = 0; ii < count; ii++ )
			{
				long i64NextCandidate = TmpSet.GetAt( aTmpIDS_OutOfOrder[ii] );

				// A value below START_FREQ_HZ is clamped to it and trips an assertion, as in the
				// programmatic builder.
				if( i64NextCandidate < START_FREQ_HZ )
				{
					i64NextCandidate = START_FREQ_HZ;

					System.Diagnostics.Trace.Assert(false);
				}

				CandidateSet.Add( i64NextCandidate );
			}

			return count;
		}

		public static void TestShuffle()
		{
			int[] rgi = new int[10];

			for( int i = 0; i < 10; i++ )
				rgi[i] = i;

			Shuffle(rgi);
		}

		/// <summary>
		/// Shuffles three times, and each Shuffle returns a new array, so the input is left
		/// untouched. It then runs iNTrickleUps passes of TrickleUp_v1, starting at index 0, 1 and
		/// so on, which move values nearer the middle index toward the front. With 2, the passes
		/// start at indices 0 and 1.
		/// </summary>
		public static int[] MyShuffle( int[] array, int iNTrickleUps )
		{
			int[] SHUFFLE_1 = Shuffle(array);
			SHUFFLE_1 = Shuffle(SHUFFLE_1);
			SHUFFLE_1 = Shuffle(SHUFFLE_1);

			for( int i = 0; i < iNTrickleUps; i++ )
				SHUFFLE_1 = TrickleUp_v1( ref SHUFFLE_1, i );

			return SHUFFLE_1;
		}

		/// <summary>
		/// Removes random elements from source one at a time until source is empty, appending each
		/// to a new list. The caller's list is emptied as a side effect.
		/// </summary>
		private static ArrayList ShuffleArrayList(ArrayList source)
		{
			ArrayList array = new ArrayList();

			Random random = new Random(System.DateTime.Now.Millisecond);
			while (source.Count > 0)
			{
				int spliceIndex = random.Next(source.Count);

				array.Add(source[spliceIndex]);
				source.RemoveAt(spliceIndex);
			}

			return array;
		}

		/// <summary>
		/// Emits the elements from the middle outward, alternating below and above the middle. For
		/// 5 elements, mid is 2 and the order is 2, 3, 1, 4, 0. The source is not modified.
		/// </summary>
		private static ArrayList ShuffleArrayList_CenterOutward(ArrayList source)
		{
			ArrayList array = new ArrayList();

			int iNElems = source.Count;
			int iMidIndex = source.Count / 2;
			for( int i = iMidIndex+1, j = iMidIndex; j >= 0 || i < iNElems; --j,++i )
			{
				if( j >= 0 )
					array.Add( source[j] );

				if( i < iNElems )
					array.Add( source[i] );
			}

			return array;
		}

		/// <summary>
		/// Runs a Fisher–Yates shuffle on a copy of the input. At each position i, it swaps with a
		/// random index from i up to Length-1, and a draw equal to i leaves the element in place.
		/// An empty array returns an empty copy.
		/// </summary>
		public static T[] Shuffle<T>(T[] array)
		{
			T[] r = new T[array.Length];
			array.CopyTo( r,0 );

			// The seed is the current millisecond, 0 to 999, so calls made within the same
			// millisecond draw the same sequence.
			Random random = new Random(System.DateTime.Now.Millisecond);

			for (int i = 0; i < array.Length; i++)
			{
				int newIndex = random.Next(i, array.Length);
				
				if(newIndex == i)
				{
					continue;
				}

				T tmp = r[i];
				r[i] = r[newIndex];
				r[newIndex] = tmp;
			}

			return r;
		}

		/// <summary>
		/// Works in place on the array and returns the same array. A front pointer moves forward
		/// from iStartIndex while a back pointer moves from the last index toward it, and the loop
		/// stops when they meet. When the back value is nearer to Length/2 than the front value,
		/// the two are swapped. Distance is measured between values and Length/2, which matches the
		/// middle position for arrays holding the indices 0..n-1. Example: [4,0,2,1,3] becomes
		/// [3,0,2,1,4] and then [3,1,2,0,4].
		/// </summary>
		public static int[] TrickleUp_v1( ref int[] array, int iStartIndex )
		{
			int iMid = array.Length / 2;			// center value ( index of center value )

			int iDist_CenterToIndex = 0;			// shuffled(sorted) indices

			int iTrickleUpIndex = array.Length - 1;	// start at outside edge

			for (int i = iStartIndex; i < array.Length; i++)
			{
// If the indices pointers cross over then we are done
if( iTrickleUpIndex <= i )
break;
				// Distance from sorted value to center value
				iDist_CenterToIndex = Math.Abs( array[i] - iMid );

				// Classic bubble sort, not regular loop;
				// Tricke3d up from the end towards the middle until/unless we "cross over" that is we greater
				// the index with which we are comparing/sorting.
				if( Math.Abs(array[iTrickleUpIndex] - iMid) < iDist_CenterToIndex )
				{
					int iTemp = array[i];					// tmp index holder

					array[i] = array[iTrickleUpIndex];
					array[iTrickleUpIndex] = iTemp;
				}

				--iTrickleUpIndex;
			}

			return array;
		}

		/// <summary>
		/// Works like TrickleUp_v1, except the second pointer starts at the middle index and moves
		/// forward to the end, so n minus n/2 pairs are compared. For n=4, element 0 is compared
		/// with element 2, and element 1 with element 3. A swap happens when the later value is
		/// nearer to n/2.
		/// </summary>
		public static int[] TrickleUp_v2( ref int[] array )
		{
			int iNElems = array.Length;

			int iMid = iNElems / 2;			// center value ( index of center value )

			int iDist_CenterToIndex = 0;			// shuffled(sorted) indices

			int iTrickleUpIndex = iMid;	// start at center

			for( int i = 0; i < iNElems; i++ )
			{
				// If the indices pointers crossover, then we are finished
				if( iTrickleUpIndex >= iNElems )
					break;		// done

				// Distance from shuffled(sorted) value to center value
				iDist_CenterToIndex = Math.Abs( array[i] - iMid );

				// Classic sorting algorithm, not just a simple loop
				// Trickle(bubble) our way up from the current index towards the end of the array
				// Stoping when/if we cross over the index in the array with which we are comparing.
				if( Math.Abs(array[iTrickleUpIndex] - iMid) < iDist_CenterToIndex )
				{
					int iTemp = array[i];					// tmp index holder

					array[i] = array[iTrickleUpIndex];
					array[iTrickleUpIndex] = iTemp;
				}

				++iTrickleUpIndex;
			}

			return array;
		}

		/// <summary>
		/// Writes the growing list as a CSV file: a header line, then one frequency per line in
		/// MHz. The initial folder is OurDatafilesPath if it exists, and otherwise a DataFiles
		/// folder under the startup path, which is created. Errors are logged and asserted.
		/// </summary>
		public void btnSavePWSIASFormat_Click(object sender, System.EventArgs e)
		{
			try
			{
				int iNElems = DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
				long[] FIXED_FREQUENCY_STACK = DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);

				SaveFileDialog fileDialog = new SaveFileDialog();

				fileDialog.OverwritePrompt = true;
				fileDialog.DefaultExt = "txt";
				fileDialog.Filter = "PWS IAS File|*.csv";
				fileDialog.Title = "Save Frequency Set in PWS IAS Format (*.csv)";
				if( true == System.IO.Directory.Exists(DataGlobals.OurDatafilesPath) )
					fileDialog.InitialDirectory = DataGlobals.OurDatafilesPath;
				else
				{
					fileDialog.InitialDirectory = Application.StartupPath + "\\DataFiles";
					System.IO.Directory.CreateDirectory( fileDialog.InitialDirectory );
				}

				if( fileDialog.ShowDialog() == DialogResult.OK )
				{
					// The old file is deleted so the append-mode writer below starts from an empty
					// file.
					if( System.IO.File.Exists( fileDialog.FileName ) )
					{
						System.IO.File.Delete( fileDialog.FileName );
					}

					using( System.IO.StreamWriter sw = new System.IO.StreamWriter( fileDialog.FileName, true ) )
					{
						string strPath = System.IO.Path.GetFileName( fileDialog.FileName );
						// Integer division gives whole MHz in the header. For example, 470,000,000
						// to 608,000,000 writes "name.csv-FrequencySet[470-608]".
						sw.WriteLine( strPath + string.Format("-FrequencySet[{0}-{1}]",(START_FREQ_HZ/1000000),(END_FREQ_HZ/1000000)) );
						for( int i = 0; i < iNElems; i++ )
						{
							string strLine;
							// The "#.###" format keeps up to three decimals and drops trailing
							// zeros. For example, 470025000 writes 470.025 and 470000000 writes
							// 470.
							strLine = string.Format("{0:#.###}",FIXED_FREQUENCY_STACK[i]/1000000.0);
							sw.WriteLine( strLine );
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception( ex.Message.ToString() );

				System.Diagnostics.Trace.Assert(false);
			}
		}

		public void btnSaveToPAWS4400XmlFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				SaveFileDialog fileDialog = new SaveFileDialog();

				fileDialog.OverwritePrompt = true;
				fileDialog.DefaultExt = "xml";
				fileDialog.Filter = "PAWS4400 XML File|*.xml";
				
				fileDialog.Title = "Save Frequency Set in PAWS4400 Format (*.xml)";

				if( true == System.IO.Directory.Exists(DataGlobals.OurDatafilesPath) )
					fileDialog.InitialDirectory = DataGlobals.OurDatafilesPath;
				else
				{
					fileDialog.InitialDirectory = Application.StartupPath + "\\DataFiles";
					System.IO.Directory.CreateDirectory( fileDialog.InitialDirectory );
				}
		
				if( fileDialog.ShowDialog() == DialogResult.OK )
				{
					if( System.IO.File.Exists( fileDialog.FileName ) )
					{
						System.IO.File.Delete( fileDialog.FileName );
					}

					// The label uses whole MHz, for example "freqset-470-608". If the writer
					// returns false, the user is told the export failed.
					string strLabel = string.Format( "freqset-{0}-{1}", START_FREQ_HZ/1000000, END_FREQ_HZ/1000000 );
					if( false == XmlFile_PAWS4400Format(fileDialog.FileName, strLabel, START_FREQ_HZ, END_FREQ_HZ) )
					{
						KryptonMessageBox.Show( "Could not create file.  Please check disk space and file permissions.", "ERROR -- Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch(System.Exception ex)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception( ex.Message.ToString() );

				System.Diagnostics.Trace.Assert(false);
			}
		}

		/// <summary>
		/// Fills the cleared growing list with the frequencies of smart-set classes A, C and D, in
		/// that order. It returns the number of entries counted after those additions.
		/// </summary>
		public static int CopySmartFrequencySetToGrowingListOfIMDCompatibleFrequencies()
		{
			DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();

			// BUILD TOTAL LIST OF IMD-COMPATIBLE FREQUENCIES, WHITE SPACE, UHF TV CHANS

			foreach( SmartFreq sf in DataGlobals.SmartFreqSet_ClassA )
			{
				DataGlobals.GrowingListOfIMDCompatibleFrequencies.Add( sf.m_i64FreqHz );
			}

			foreach( SmartFreq sf in DataGlobals.SmartFreqSet_ClassC )
			{
				DataGlobals.GrowingListOfIMDCompatibleFrequencies.Add( sf.m_i64FreqHz );
			}

			foreach( SmartFreq sf in DataGlobals.SmartFreqSet_ClassD )
			{
				DataGlobals.GrowingListOfIMDCompatibleFrequencies.Add( sf.m_i64FreqHz );
			}

			int iRetVal = DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
			
			DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);

			return (iRetVal);
		}

		public static void DumpRegularFrequencySet()
		{
			foreach( SmartFreq sf in DataGlobals.RegularFreqSet )
			{
				long i64FreqHz = sf.m_i64FreqHz;
				int iCount_TotalIntermodCollisions = sf.m_iCount_TotalIntermodCollisions;
			}
		}

		/// <summary>
		/// Counts how many 2-Tx 3rd, 3-Tx 3rd and 2-Tx 5th intermod products formed from
		/// i64ThisFreq and the transmitters hit the transmitter frequencies. Fresh product
		/// dictionaries are made on each call, and the three counters are reset to zero. Each hit
		/// count is computed only when its product count is above zero, so otherwise it stays 0.
		/// Results come back through the ref parameters, and the method returns true.
		/// </summary>
		public static bool FrequencySet_CalculateInternalCollisions(
			long	i64ThisFreq, 
			long[]	aiTransmitterFreqsHz,
			ref int iCount_2Tx3rd_Hits,
			ref int iCount_2Tx5th_Hits,
			ref int iCount_3Tx3rd_Hits )
		{
			MyIntermodProductDictionary o_CandidateProductDict2d_2Tx3rds = new MyIntermodProductDictionary();
			MyIntermodProductDictionary o_CandidateProductDict3d_3Tx3rds = new MyIntermodProductDictionary();
			MyIntermodProductDictionary o_CandidateProductDict3d_2Tx5ths = new MyIntermodProductDictionary();

			o_CandidateProductDict2d_2Tx3rds.Clear();
			o_CandidateProductDict3d_3Tx3rds.Clear();
			o_CandidateProductDict3d_2Tx5ths.Clear();

			iCount_2Tx3rd_Hits = 0;
			iCount_2Tx5th_Hits = 0;
			iCount_3Tx3rd_Hits = 0;

			// The progress bar is advanced once before each of the three product stages.
			frmCalculatingSmartSet.Instance.UpdateProgressBar();

			int iCount_2Tx3rds = CalculateProducts_2Tx3rds( i64ThisFreq, 
															ref o_CandidateProductDict2d_2Tx3rds,
															aiTransmitterFreqsHz );
			if( iCount_2Tx3rds > 0 )
				iCount_2Tx3rd_Hits = CountHits_CandidateProductsVersusTransmitters(
																	TypeOfIntermod.IMD_2Tx3rd,
																	o_CandidateProductDict2d_2Tx3rds,
																	aiTransmitterFreqsHz );

			frmCalculatingSmartSet.Instance.UpdateProgressBar();

			int iCount_3Tx3rds = CalculateProducts_3Tx3rds( i64ThisFreq, 
															ref o_CandidateProductDict3d_3Tx3rds,
															aiTransmitterFreqsHz );
			if( iCount_3Tx3rds > 0 )
				iCount_3Tx3rd_Hits = CountHits_CandidateProductsVersusTransmitters(
																	TypeOfIntermod.IMD_3Tx3rd,
																	o_CandidateProductDict3d_3Tx3rds,
																	aiTransmitterFreqsHz );
			
			frmCalculatingSmartSet.Instance.UpdateProgressBar();

			int iCount_2Tx5ths = CalculateProducts_2Tx5ths( i64ThisFreq, 
															ref o_CandidateProductDict3d_2Tx5ths,
															aiTransmitterFreqsHz );

			if( iCount_2Tx5ths > 0 )
				iCount_2Tx5th_Hits = CountHits_CandidateProductsVersusTransmitters(
																	TypeOfIntermod.IMD_2Tx5th,
																	o_CandidateProductDict3d_2Tx5ths,
																	aiTransmitterFreqsHz );

			return (true);
		}
	}
}
