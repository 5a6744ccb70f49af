/*
 * Sets up how frequency-set jobs are started and stopped, and holds the shared settings those jobs
 * read: band limits, intermod near-hit thresholds in Hz, test flags, candidate and product
 * dictionaries, and lockout lists. Each start handler picks a CalcMode in DataGlobals.OurCalcMode,
 * resets the placeholder chart and the log, usually runs Validate_AllSettings, and then calls
 * StartWorkerThread. StartWorkerThread runs one background ThreadProcWrapper_Worker at a time,
 * gated by the exited flag. Stop handlers only raise the shared abort flag and return at once,
 * without waiting for the worker. Almost every field is static, so all instances of the control
 * share them.
 */
using System;
using System.Linq;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Numerics;
using Calculator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using GridCtrl;
using XComponent.SliderBar;
using ChartsNAN;
using MenuControls;
using IniParser;
using IniParser.Model;
using CalvaTro;
using System.Data.OleDb;

namespace TortaLix
{
	public partial class CtlMainIMD : UserControl
	{
		/// <summary>
		/// Shared by every instance because it is static; the popup menu and its found flag are not
		/// set anywhere in this part of the class.
		/// </summary>
		static private MenuControls.FlatPopupMenu m_PopupMenu = null;
		static private bool m_bFoundPopup = false;

		/// <summary>
		/// Static handle to the main control; calcXXXXX_AcceptOccured reaches btnStartGenerate
		/// through it, so it must be assigned before any calculator box raises an accept.
		/// </summary>
		public static CtlMainIMD m_MainForm = null;
		public static Globals m_oGlobals = null;
		public static XmlData m_XmlData = null;
		
		/// <summary>
		/// Starts as Unknown; nothing in this part assigns it, since the start handlers write
		/// DataGlobals.OurCalcMode instead.
		/// </summary>
		public static CalvaTro.CalcMode m_eMostRecentCalcMode = CalvaTro.CalcMode.Unknown;
		public static GridCtrl.GlacialList m_oGridCtrl = null;
		public static ArrayList m_arrWhiteSpaceRegions = null;
		/// <summary>
		/// The two trace arrays are held separately, one of frequencies as long and one of signal
		/// strengths in dBm as int.
		/// </summary>
		protected static long[] m_ai64SpectrumTraceFrequencies = null;
		protected static int[] m_aiSpectrumTraceSignalStrengths_dBm = null;
		public static LastSpectrumTrace OurLastSpectrumTrace = null;

		/// <summary>
		/// Upper limits and switches for set generation; these defaults allow up to 20000
		/// frequencies per set and one set.
		/// </summary>
		protected static bool m_bShowChartsDuringFrequencySetGeneration = true;
		public static int m_iRADIUS_INTERNAL_COLLISIONS = 5;
		public static int m_iMAX_FREQUENCIES_PER_SET = 20000;
		/// <summary>
		/// Backing store for the running and abort state; btnStopGenerate_Click reads
		/// IsGeneratorRunning before it sets the abort flag.
		/// </summary>
		protected static bool m_bIsGeneratorRunning = false;
		public static int m_iMAX_FREQUENCY_SETS = 1;

		protected static bool m_bAbortIntermodCalculation = false;
		/// <summary>
		/// Starts true so the first StartWorkerThread call is allowed to create a thread;
		/// StartWorkerThread sets it false before it starts the worker.
		/// </summary>
		protected static bool m_bIntermodCalculationExited = true;
		protected static KryptonRichTextBox m_LogTextBox = null;
		protected static KryptonTextBox m_CountHitsDetectedTextBox = null;
		protected static int m_iHitCounter = 0;
		/// <summary>
		/// Paths of the imported CSV trace and PAWS4400 XML files; an empty string means nothing
		/// was imported, which the start handlers check through Length &gt; 0.
		/// </summary>
		protected static string m_strImportedSpectrumTraceCsvFile = "";
		protected static string m_strImportedPAWS44000XmlFile = "";
		protected static MenuStrip m_mnuMainMenuStrip = null;
		protected static string m_strOurAppName = null;

		static private OurCharts m_DaqCharts = null;
		/// <summary>
		/// Volatile so that a change made on one thread is seen by another without caching, for
		/// example a close request made on the UI thread while the worker runs.
		/// </summary>
		static private volatile bool m_bIsFormClosing = false;
		static private bool s_bIsFirstTime_CtlMainIMD_Activated = true;

		// Delegates and "Events"

		public delegate void deltype_btnCreateReport(object sender, EventArgs e);
		/// <summary>
		/// Delegate types whose signature matches a standard button Click handler.
		/// </summary>
		public delegate void deltype_btnRefreshScan(object sender, EventArgs e);
		public delegate void deltype_btnUseLastTrace(object sender, EventArgs e);

		//------------------------------------------------------------

		static public long _3TX_THIRD_ORDER_NEAR_HIT
		{
			// Near-hit threshold for 3-transmitter third-order products, in Hz; the default
			// backing value is 49000.
			set { m_i64_3TX_THIRD_ORDER_NEAR_HIT = value; }
			get { return m_i64_3TX_THIRD_ORDER_NEAR_HIT; }
		}	// end 3TX_THIRD_ORDER_NEAR_HIT

		//------------------------------------------------------------

		static public long _2TX_FIFTH_ORDER_NEAR_HIT
		{
			// Near-hit threshold for 2-transmitter fifth-order products, in Hz; the default is
			// 89000.
			set { m_i64_2TX_FIFTH_ORDER_NEAR_HIT = value; }
			get { return m_i64_2TX_FIFTH_ORDER_NEAR_HIT; }
		}	// end _2TX_FIFTH_ORDER_NEAR_HIT

		//------------------------------------------------------------

		static public long _3TX_THIRD_ORDER_MAX_BETWEEN_FREQS
		{
			// Largest spread allowed among three transmitters for the 3Tx third-order test, in Hz;
			// the default is 40000000, which is 40 MHz.
			set { m_i64_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS = value; }
			get { return m_i64_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS; }
		}	// end _3TX_THIRD_ORDER_MAX_BETWEEN_FREQS

		//------------------------------------------------------------

		static public long _MAX_BETWEEN_FREQS
		{
			// Largest spread allowed across all frequencies, in Hz; the default is 100000000,
			// which is 100 MHz.
			set { m_i64_MAX_BETWEEN_FREQS = value; }
			get { return m_i64_MAX_BETWEEN_FREQS; }
		}	// end _MAX_BETWEEN_FREQS

		/// <summary>
		/// Channel grid step in Hz; the default of 25000 matches the 25 kHz UI default in
		/// m_dCalcStepSize_Value.
		/// </summary>
		static public long STEP_SIZE
		{
			set { m_i64STEP_SIZE = value; }
			get { return m_i64STEP_SIZE; }
		}	// end STEP_SIZE
		
		//------------------------------------------------------------

		static public long MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK
		{
			// Written by btnStartTrace_Click from the signal bandwidth just before PAWS4400
			// candidates are read, so the 300000 default only holds until that path runs.
			set { m_i64MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK = value; }
			get { return m_i64MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK; }
		}	// end MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK

		//------------------------------------------------------------

		static public long MIN_WHITESPACE_LENGTH
		{
			// Default 200000, stored as a long in the same Hz-scale style as the other limits.
			set { m_i64MIN_WHITESPACE_LENGTH = value; }
			get { return m_i64MIN_WHITESPACE_LENGTH; }
		}	// end MIN_WHITESPACE_LENGTH

		//----------------------------------------------------------------------
		
		static public bool TestFor_2TX_THIRD_ORDER_INTERMODS
		{
			// These five flags turn single intermod or spacing tests on or off; by default the
			// three intermod tests are on and both max-spacing tests are off.
			set { m_bTestFor_2TX_THIRD_ORDER_INTERMODS = value; }
			get { return m_bTestFor_2TX_THIRD_ORDER_INTERMODS; }
		}	// end TestFor_2TX_THIRD_ORDER_INTERMODS

		//----------------------------------------------------------------------

		static public bool TestFor_3TX_THIRD_ORDER_INTERMODS
		{
			set { m_bTestFor_3TX_THIRD_ORDER_INTERMODS = value; }
			get { return m_bTestFor_3TX_THIRD_ORDER_INTERMODS; }
		}	// end TestFor_3TX_THIRD_ORDER_INTERMODS

		//----------------------------------------------------------------------

		static public bool TestFor_2TX_FIFTH_ORDER_INTERMODS
		{
			set { m_bTestFor_2TX_FIFTH_ORDER_INTERMODS = value; }
			get { return m_bTestFor_2TX_FIFTH_ORDER_INTERMODS; }
		}	// end TestFor_2TX_FIFTH_ORDER_INTERMODS
		
		//----------------------------------------------------------------------

		static public bool TestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS
		{
			set { m_bTestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS = value; }
			get { return m_bTestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS; }
		}	// end TestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS

		//----------------------------------------------------------------------

		static public bool TestFor_MAX_BETWEEN_FREQS
		{
			set { m_bTestFor_MAX_BETWEEN_FREQS = value; }
			get { return m_bTestFor_MAX_BETWEEN_FREQS; }
		}	// end TestFor_MAX_BETWEEN_FREQS

		//----------------------------------------------------------------------------------
		
		static public long MIN_DELTA_START_END
		{
			// Backed by m_iMIN_DELTA_START_END, which is a long despite its name; the default is
			// 1000000.
			set { m_iMIN_DELTA_START_END = value; }
			get { return m_iMIN_DELTA_START_END; }
		}	// end MIN_DELTA_START_END
		
		//------------------------------------------------------------

		public MACTrackBar GetSliderWhiteSpaceThreshold_IMDA
		{
			// Exposes one of the three white-space slider controls (IMDA, PAWS4400, Smart) so
			// callers outside the control can read them.
			get { return( sliderWhiteSpace_IMDA ); }
		}	// end GetSliderWhiteSpaceThreshold_IMDA

		//------------------------------------------------------------

		public MACTrackBar GetSliderWhiteSpaceThreshold_PAWS4400
		{
			get { return( sliderWhiteSpace_PAWS4400 ); }
		}	// end GetSliderWhiteSpaceThreshold_PAWS4400

		//------------------------------------------------------------

		public MACTrackBar GetSliderWhiteSpaceThreshold_Smart
		{
			get { return( sliderWhiteSpace_Smart ); }
		}	// end GetSliderWhiteSpaceThreshold_Smart

		//------------------------------------------------------------

		public KryptonTextBox GetTextWhiteSpaceThreshold_IMDA
		{
			// Text box partners for the IMDA and Smart sliders; no PAWS4400 text box accessor is
			// declared here.
			get { return( txtWhiteSpace_IMDA ); }
		}	// end GetTextWhiteSpaceThreshold_IMDA

		//------------------------------------------------------------

		public KryptonTextBox GetTextWhiteSpaceThreshold_Smart
		{
			get { return( txtWhiteSpace_Smart ); }
		}	// end GetTextWhiteSpaceThreshold_Smart

		//------------------------------------------------------------

		static public MyIntDictionary CandidateSet
		{
			// Candidate frequencies for assignment. btnStartSmartImport_Click reads its Count() to
			// decide whether to repopulate, so it must be non-null before that handler runs.
			set { m_oCandidateSet = value; }
			get { return m_oCandidateSet; }
		}	// end CandidateSet

		//------------------------------------------------------------

		static public MyIntDictionary GrowingListOfProducts_2Tx3rd
		{
			// Each product dictionary holds the products found so far for one intermod family: 2Tx
			// third, 2Tx fifth or 3Tx third order.
			set { m_oGrowingListOfProducts_2Tx3rd = value; }
			get { return m_oGrowingListOfProducts_2Tx3rd; }
		}	// end GrowingListOfProducts_2Tx3rd

		//------------------------------------------------------------

		static public MyIntDictionary GrowingListOfProducts_2Tx5th
		{
			set { m_oGrowingListOfProducts_2Tx5th = value; }
			get { return m_oGrowingListOfProducts_2Tx5th; }
		}	// end GrowingListOfProducts_2Tx5th

		//------------------------------------------------------------

		static public MyIntDictionary GrowingListOfProducts_3Tx3rd
		{
			set { m_oGrowingListOfProducts_3Tx3rd = value; }
			get { return m_oGrowingListOfProducts_3Tx3rd; }
		}	// end GrowingListOfProducts_3Tx3rd

		//----------------------------------------------------------------------------------

		static public ArrayList ChannelBandLockoutRanges
		{
			// Untyped ArrayList of lockout ranges; its element type is not fixed by this
			// declaration.
			set { m_arrChannelBandLockoutRanges = value; }
			get { return m_arrChannelBandLockoutRanges; }
		}	// end ChannelBandLockoutRanges

		/// <summary>
		/// Excluded frequencies and the not-used set are also plain ArrayLists, shared statically
		/// like the other lists.
		/// </summary>
		static public ArrayList ExcludedFrequencies
		{
			set { m_arrExcludedFrequencies = value; }
			get { return m_arrExcludedFrequencies; }
		}	// end ExcludedFrequencies

		//----------------------------------------------------------------------------------

		static public ArrayList NotusedFreqSet
		{
			set { m_arrNotusedFreqSet = value; }
			get { return m_arrNotusedFreqSet; }
		}	// end NotusedFreqSet
		
		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtStartFreq
		{
			// Each GetNumtxt accessor returns the same control as its field, so writing
			// GetNumtxtStartFreq.Text writes calcStartFreq_Generate.Text.
			get { return ( calcStartFreq_Generate ); }
		}	// end GetNumtxtStartFreq

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtEndFreq
		{
			get { return ( calcEndFreq_Generate ); }
		}	// end GetNumtxtEndFreq

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtSignalBandwidth
		{
			get { return ( calcSignalBandwidth ); }
		}	// end GetNumtxtSignalBandwidth

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxt2Tx3rdIntermods
		{
			get { return ( calc2Tx3rdIntermods ); }
		}	// end GetNumtxt2Tx3rdIntermods

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxt3Tx3rdIntermods
		{
			get { return ( calc3Tx3rdIntermods ); }
		}	// end GetNumtxt3Tx3rdIntermods

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxt2Tx5thIntermods
		{
			get { return ( calc2Tx5thIntermods ); }
		}	// end GetNumtxt2Tx5thIntermods

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtMaxSep3TxFrequencies
		{
			get { return ( calcMaxSep3TxFrequencies ); }
		}	// end GetNumtxtMaxSep3TxFrequencies

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtMaxSepAllFrequencies
		{
			get { return ( calcMaxSepAllFrequencies ); }
		}	// end GetNumtxtMaxSepAllFrequencies

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtStepSize
		{
			get { return ( calcStepSize ); }
		}	// end GetNumtxtStepSize

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtStartFreq3
		{
			// Accessors ending in 3 map to the Smart page's start and end boxes, not to the
			// Generate page.
			get { return ( calcStartFreq_Smart ); }
		}	// end GetNumtxtStartFreq3

		//--------------------------------------------------------------------

		public Calculator.CalculatorBox GetNumtxtEndFreq3
		{
			get { return ( calcEndFreq_Smart ); }
		}	// end GetNumtxtEndFreq3

		//--------------------------------------------------------------------

		public KryptonCheckBox GetCheckBox2Tx3rdOrder
		{
			// Checkbox accessors for the five test toggles, one for each TestFor flag.
			get { return ( chk2Tx3rdOrder ); }
		}	// end GetCheckBox2Tx3rdOrder

		//--------------------------------------------------------------------

		public KryptonCheckBox GetCheckBox3Tx3rdOrder
		{
			get { return ( chk3Tx3rdOrder ); }
		}	// end GetCheckBox3Tx3rdOrder

		//--------------------------------------------------------------------

		public KryptonCheckBox GetCheckBox2Tx5thOrder
		{
			get { return ( chk2Tx5thOrder ); }
		}	// end GetCheckBox2Tx5thOrder

		//--------------------------------------------------------------------

		public KryptonCheckBox GetCheckBoxMaxSep3TxFrequencies
		{
			get { return ( chkMaxSep3TxFrequencies ); }
		}	// end GetCheckBoxMaxSep3TxFrequencies

		//--------------------------------------------------------------------

		public KryptonCheckBox GetCheckBoxMaxSepAllFrequencies
		{
			get { return ( chkMaxSepAllFrequencies ); }
		}	// end GetCheckBoxMaxSepAllFrequencies

		/// <summary>
		/// Shared accept handler for every calculator box; it uses sender to pick the validator.
		/// For example, if calcEndFreq_Smart fails Validate_EndFrequency against
		/// calcStartFreq_Smart, its previous value is restored and written back to its text, and
		/// the method returns. btnStartGenerate stays disabled during the check and is enabled
		/// again in finally, which covers a passing check, an early return and an exception.
		/// </summary>
		private void calcXXXXX_AcceptOccured( object sender )
		{
			try {
				m_MainForm.btnStartGenerate.Enabled = false;

				// NOTE: In order for the next four TextChanged functions to "fire", one must
				// enter a [valid] value AND then "tab off" or "click off" the text box.

				if( sender.Equals( this.calcStartFreq_Generate ) ) {
					if( !Validate_StartFrequency( calcStartFreq_Generate, calcEndFreq_Generate ) ) {
						// RestorePreviousValue is followed by an explicit text rewrite from
						// OurPreviousValue so the box shows the old value again as text.
						calcStartFreq_Generate.RestorePreviousValue();
						GetNumtxtStartFreq.Text = ( calcStartFreq_Generate.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calcStartFreq_Smart ) ) {
					if( !Validate_StartFrequency( calcStartFreq_Smart, calcEndFreq_Smart ) ) {
						calcStartFreq_Smart.RestorePreviousValue();
						GetNumtxtStartFreq3.Text = ( calcStartFreq_Smart.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calcEndFreq_Generate ) ) {
					if( !Validate_EndFrequency( calcStartFreq_Generate, calcEndFreq_Generate ) ) {
						calcEndFreq_Generate.RestorePreviousValue();
						GetNumtxtEndFreq.Text = ( calcEndFreq_Generate.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calcEndFreq_Smart ) ) {
					if( !Validate_EndFrequency( calcStartFreq_Smart, calcEndFreq_Smart ) ) {
						calcEndFreq_Smart.RestorePreviousValue();
						GetNumtxtEndFreq3.Text = ( calcEndFreq_Smart.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calcSignalBandwidth ) ) {
					if( !Validate_SignalBandwidth( calcSignalBandwidth, calcStartFreq_Generate, calcEndFreq_Generate ) ) {
						calcSignalBandwidth.RestorePreviousValue();
						GetNumtxtSignalBandwidth.Text = ( calcSignalBandwidth.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calc2Tx3rdIntermods ) ) {
					// The remaining validators take the box value converted to decimal rather than
					// the control itself.
					if( !Validate_calc2Tx3rdIntermods( System.Convert.ToDecimal( calc2Tx3rdIntermods.Value ) ) ) {
						calc2Tx3rdIntermods.RestorePreviousValue();
						GetNumtxt2Tx3rdIntermods.Text = ( calc2Tx3rdIntermods.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calc3Tx3rdIntermods ) ) {
					if( !Validate_calc3Tx3rdIntermods( System.Convert.ToDecimal( calc3Tx3rdIntermods.Value ) ) ) {
						calc3Tx3rdIntermods.RestorePreviousValue();
						GetNumtxt3Tx3rdIntermods.Text = ( calc3Tx3rdIntermods.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calc2Tx5thIntermods ) ) {
					if( !Validate_calc2Tx5thIntermods( System.Convert.ToDecimal( calc2Tx5thIntermods.Value ) ) ) {
						calc2Tx5thIntermods.RestorePreviousValue();
						GetNumtxt2Tx5thIntermods.Text = ( calc2Tx5thIntermods.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calcMaxSep3TxFrequencies ) ) {
					if( !Validate_calcMaxSep3TxFrequencies( System.Convert.ToDecimal( calcMaxSep3TxFrequencies.Value ) ) ) {
						calcMaxSep3TxFrequencies.RestorePreviousValue();
						this.GetNumtxtMaxSep3TxFrequencies.Text = ( calcMaxSep3TxFrequencies.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calcMaxSepAllFrequencies ) ) {
					if( !Validate_calcMaxSepAllFrequencies( System.Convert.ToDecimal( calcMaxSepAllFrequencies.Value ) ) ) {
						calcMaxSepAllFrequencies.RestorePreviousValue();
						this.GetNumtxtMaxSepAllFrequencies.Text = ( calcMaxSepAllFrequencies.OurPreviousValue ).ToString();
						return;
					}
				} else if( sender.Equals( this.calcStepSize ) ) {
					if( !Validate_calcStepSize( System.Convert.ToDecimal( calcStepSize.Value ) ) ) {
						calcStepSize.RestorePreviousValue();
						this.GetNumtxtStepSize.Text = ( calcStepSize.OurPreviousValue ).ToString();
						return;
					}
				} else {
					// A sender that matches none of the wired boxes raises an assertion instead of
					// being ignored.
					System.Diagnostics.Trace.Assert( false ); // should never get here...
				}
			} catch( Exception exc ) {

				// Errors are logged through DataGlobals and not rethrown, so the finally block
				// still runs and the accept ends normally.
				DataGlobals.DbgView_PrintFileAndLineNumber( "" );
				DataGlobals.DbgView_Exception( exc.Message.ToString() );
			} finally {
				m_MainForm.btnStartGenerate.Enabled = true;
			}
		}	// end "AcceptOccured"

		/// <summary>
		/// The mode is set, and the chart and log are reset, before validation runs. If
		/// Validate_AllSettings fails, GENERATE_ONLY stays in DataGlobals and the cleared display
		/// remains, but no thread starts.
		/// </summary>
		private void btnStartGenerate_Click( object sender, EventArgs e )
		{
			DataGlobals.OurCalcMode = CalcMode.GENERATE_ONLY;

			// Create hollow bar charts as place holder, until stuff is generated
			OurCharts.GetIntermodSpectrum.InitExample1( "Intermodulation-Compatible Frequencies (Frequency Set)", "" );

			richText.Clear();

			// Blanks the imported-file label with spaces rather than an empty string, so the label
			// keeps its width.
			lblImportedXmlFilename.Text = "                                                   ";

			// Must make sure all settings are valid before starting to generate guaranteed frequency sets...
			if( !Validate_AllSettings() )
				return;

			// An empty parameter is passed because plain generation reads no file.
			StartWorkerThread( DataGlobals.OurCalcMode, "" );
		}	// end btnStartGenerate_Click()

		//------------------------------------------------------------

		private void btnStopGenerate_Click( object sender, EventArgs e )
		{
			// A click while nothing runs is ignored here, unlike the other stop handlers, which
			// set the flag unconditionally.
			if( !CtlMainIMD.IsGeneratorRunning )
				return;

			// Tell thread to stop...
			CtlMainIMD.AbortIntermodCalculation = true;
		}	// end btnStopGenerate_Click()

		/// <summary>
		/// One handler for several trace buttons. A PAWS4400 XML file recorded in DataGlobals that
		/// exists on disk wins over sender, so any button routed here takes the PAWS path in that
		/// case. Otherwise btnStartSmartTrace selects SMART_TRACE_GENERATE and btnStartTrace or
		/// btnStartTrace2 select GENERATE_WITH_TRACE, both from the CSV trace. If no usable CSV
		/// exists, the click does nothing.
		/// </summary>
		private void btnStartTrace_Click( object sender, EventArgs e )
		{
			// The Length check comes first so that File.Exists is not called on an empty path.
			if( DataGlobals.ImportedPAWS4400XmlFile.Length > 0 && File.Exists( DataGlobals.ImportedPAWS4400XmlFile ) ) {
				// Copies the DataGlobals path into this class's property, which is later passed to
				// the worker.
				ImportedPAWS4400XmlFile = DataGlobals.ImportedPAWS4400XmlFile;

				// Important -- must initialize this before calling PopulateCandidates_FromPAWS4400XmlFile
				MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK = (long)( System.Convert.ToDecimal( m_MainForm.GetNumtxtSignalBandwidth.Value )*1000 );

				// A return value below 1 means no candidates were found, so a warning is shown and
				// nothing starts.
				if( PopulateCandidates_FromPAWS4400XmlFile( ImportedPAWS4400XmlFile ) < 1 ) {
					KryptonMessageBox.Show(	"Sorry -- there are no white space regions available from which to assign " +
											"transmitter channels. It might be the white space threshold is too low -- " +
											"try again using a larger value...",
											"ATTENTION -- No White Space Regions",
											MessageBoxButtons.OK, MessageBoxIcon.Information );
					return;
				}

				// This mode is set only after candidates exist, unlike the Generate path, which
				// sets its mode first.
				DataGlobals.OurCalcMode = CalcMode.GENERATE_WITH_TRACE_PAWS4400;

				// Create hollow bar charts as place holder, until stuff is generated
				OurCharts.GetIntermodSpectrum.InitExample1( "Intermodulation-Compatible Frequencies (Frequency Set)", "" );
				richText.Clear();

				// Must make sure all settings are valid before starting to generate guaranteed frequency sets...
				if( !Validate_AllSettings() )
					return;

				// The return keeps control from falling into the CSV branches.
				StartWorkerThread( DataGlobals.OurCalcMode, ImportedPAWS4400XmlFile );
				return;

			} else if( sender.Equals( this.btnStartSmartTrace ) ) {
				if( ( ImportedSpectrumTraceCsvFile.Length > 0 ) && ( File.Exists( ImportedSpectrumTraceCsvFile ) ) ) {
					if( PopulateCandidates_FromSpectrumTrace( ImportedSpectrumTraceCsvFile ) < 1 ) {
						KryptonMessageBox.Show(	"Sorry -- there are no white space regions available from which to assign " +
												"transmitter channels. It might be the white space threshold is too low -- " +
												"try again using a larger value...",
												"ATTENTION -- No White Space Regions",
												MessageBoxButtons.OK, MessageBoxIcon.Information );
						return;
					}				

					// The CSV branches empty the shared compatible-frequency list before the run;
					// the PAWS branch above does not clear it here.
					DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();
					DataGlobals.OurCalcMode = CalcMode.SMART_TRACE_GENERATE;

					// Create hollow bar charts as place holder, until stuff is generated
					OurCharts.GetIntermodSpectrum.InitExample1( "Intermodulation-Compatible Frequencies (Frequency Set)", "" );
					richText.Clear();

					// Must make sure all settings are valid before starting to generate guaranteed frequency sets...
					if( !Validate_AllSettings() )
						return;

					StartWorkerThread( DataGlobals.OurCalcMode, ImportedSpectrumTraceCsvFile );
					return;
				}

			} else if( sender.Equals( this.btnStartTrace ) || sender.Equals( this.btnStartTrace2 ) ) {
				if( ( ImportedSpectrumTraceCsvFile.Length > 0 ) && ( File.Exists( ImportedSpectrumTraceCsvFile ) ) ) {
					if( PopulateCandidates_FromSpectrumTrace( ImportedSpectrumTraceCsvFile ) < 1 ) {
						KryptonMessageBox.Show( "Sorry -- there are no white space regions available from which to assign " +
												"transmitter channels. It might be the white space threshold is too low -- " +
												"try again using a larger value...",
												"ATTENTION -- No White Space Regions",
												MessageBoxButtons.OK, MessageBoxIcon.Information );
						return;
					}					

					DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();
					DataGlobals.OurCalcMode = CalcMode.GENERATE_WITH_TRACE;

					// Create hollow bar charts as place holder, until stuff is generated
					OurCharts.GetIntermodSpectrum.InitExample1( "Intermodulation-Compatible Frequencies (Frequency Set)", "" );
					richText.Clear();

					// Must make sure all settings are valid before starting to generate guaranteed frequency sets...
					if( !Validate_AllSettings() )
						return;

					StartWorkerThread( DataGlobals.OurCalcMode, ImportedSpectrumTraceCsvFile );
				}
			}
		}	// end btnStartTrace_Click()

		//------------------------------------------------------------

		private void btnStopTrace_Click( object sender, EventArgs e )
		{
			// Tell thread to stop...
			CtlMainIMD.AbortIntermodCalculation = true;
		}	// end btnStopTrace_Click()

		//------------------------------------------------------------

		private void btnValidateFrequencySet_Click( object sender, EventArgs e )
		{
			// Clears previous results and resets the hit counter and its text box to zero before
			// loading, so counts do not carry over between runs.
			DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();

			// Update diagnostics
			HitCounter = 0;
			CountHitsDetectedTextBox.Text = "0";

			DataGlobals.OurCalcMode = CalcMode.LOAD_AND_VALIDATE;

			// Create hollow bar charts as place holder, until stuff is generated
			OurCharts.GetIntermodSpectrum.InitExample1( "Intermodulation-Compatible Frequencies (Frequency Set)", "" );
			richText.Clear();

			// Must make sure all settings are valid before starting to generate guaranteed frequency sets...
			if( !Validate_AllSettings() )
				return;

			// Passes this class's ImportedPAWS4400XmlFile, which may be empty if nothing was
			// imported.
			StartWorkerThread( DataGlobals.OurCalcMode, ImportedPAWS4400XmlFile );
		}	// end btnValidateFrequencySet_Click()

		//------------------------------------------------------------

		private void btnValidateProgrammatically_Click( object sender, EventArgs e )
		{
			// Validates the list already held in memory, so an empty list is refused before any
			// mode change or thread start.
			if( DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() < 1 ) {

				KryptonMessageBox.Show( "Sorry, the internal frequency set is empty.  It is first necessary to generate " +
										"a frequency set before attempting to validate.",
										"Error -- No Frequency Set To Validate",
										MessageBoxButtons.OK, MessageBoxIcon.Stop );

				return;
			}

			// No chart or log reset happens here, so the current display stays while the in-memory
			// set is checked.
			DataGlobals.OurCalcMode = CalcMode.VALIDATE_INTERNAL_FREQUENCY_SET;

			// Must make sure all settings are valid before starting to validate...
			if( !Validate_AllSettings() )
				return;

			StartWorkerThread( DataGlobals.OurCalcMode, "" );
		}	// end btnValidateProgrammatically_Click()
		
		//------------------------------------------------------------

		private void btnStartSmart_Click( object sender, EventArgs e )
		{
			// Starts directly without calling Validate_AllSettings, unlike the other start
			// handlers.
			DataGlobals.OurCalcMode = CalcMode.SMART_GENERATE;

			// Create hollow bar charts as place holder, until stuff is generated
			OurCharts.GetIntermodSpectrum.InitExample1( "Intermodulation-Compatible Frequencies (Frequency Set)", "" );
			richText.Clear();

			lblImportedXmlFilename.Text = "                                                   ";

			StartWorkerThread( DataGlobals.OurCalcMode, "" );
		}	// end btnStartSmart_Click()
		
		//------------------------------------------------------------
		
		private void btnStopSmart_Click( object sender, EventArgs e )
		{
			// Tell thread to stop...
			CtlMainIMD.AbortIntermodCalculation = true;

		}	// end btnStopSmart_Click()

		/// <summary>
		/// Runs only when an imported PAWS4400 file exists; otherwise the click does nothing.
		/// Candidates are re-read only when fewer than two are held. The band is then checked
		/// against the PAWS4400 limits, and the candidate count is checked again before the mode is
		/// set.
		/// </summary>
		private void btnStartSmartImport_Click( object sender, EventArgs e )
		{
			if( ( ImportedPAWS4400XmlFile.Length > 0 ) && ( File.Exists( ImportedPAWS4400XmlFile ) ) ) {
				// Fewer than two candidates triggers a re-read, so an existing set of two or more
				// is reused unchanged.
				if( CandidateSet.Count() < 2 ) {
					PopulateCandidates_FromPAWS4400XmlFile( ImportedPAWS4400XmlFile );
				}

				// Both ends must lie inside DataGlobals.PAWS4400_MIN_FREQ..PAWS4400_MAX_FREQ; a
				// start below the minimum or an end above the maximum stops the run.
				if( ( CtlMainIMD.START_FREQ_HZ < DataGlobals.PAWS4400_MIN_FREQ ) ||
					( CtlMainIMD.END_FREQ_HZ > DataGlobals.PAWS4400_MAX_FREQ ) ) {

					KryptonMessageBox.Show(	"The set of \"candidate\" frequencies is invalid or too small.  Check the " +
											"Lockout frequencies -- if they are too strict then they could eliminate " +
											"all possible candidate frequencies.",
											"ERROR -- Invalid Candidate Set",
											MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}

				// Checked again after the possible repopulate, because the read may still yield
				// fewer than two candidates.
				if( CtlMainIMD.CandidateSet.Count() < 2 ) {

					KryptonMessageBox.Show(	"The set of \"candidate\" frequencies is invalid or too small.  Check the " +
											"Lockout frequencies -- if they are too strict then they could eliminate " +
											"all possible candidate frequencies.", "ERROR -- Invalid Candidate Set",
											MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}

				DataGlobals.OurCalcMode = CalcMode.SMART_IMPORT;

				// Create hollow bar charts as place holder, until stuff is generated
				OurCharts.GetIntermodSpectrum.InitExample1( "Intermodulation-Compatible Frequencies (Frequency Set)", "" );
				richText.Clear();

				// Like btnStartSmart_Click, this starts without Validate_AllSettings.
				StartWorkerThread( DataGlobals.OurCalcMode, ImportedPAWS4400XmlFile );
			}
		}	// end btnStartSmartImport_Click()

		/// <summary>
		/// Raises the abort flag without checking whether a worker is running; the next
		/// StartWorkerThread clears it again.
		/// </summary>
		private void btnStopSmartImport_Click( object sender, EventArgs e )
		{
			// Tell thread to stop...
			CtlMainIMD.AbortIntermodCalculation = true;
		}	// end btnStopSmartImport_Click()

		/// <summary>
		/// Always returns true, whether or not a thread was created, so callers cannot tell from
		/// the result that a start was skipped.
		/// </summary>
		public bool StartWorkerThread( CalvaTro.CalcMode eCalcMode, string strOptionalParameter )
		{
			// Called directly with null sender and args before the thread gate, so it runs on
			// every call, including calls that start no thread.
			navWhichMode_SelectedPageChanged( null, null );

			//------------------------------------------------
			// Important to reset our worker thread.  This keeps us out of trouble when this function gets
			// called multiple times, which it does while debugging and presumably after structured exceptions.

			if( CtlMainIMD.IntermodCalculationExited ) {
				// Clears any abort left over from an earlier stop click, which would otherwise end
				// the new run at once.
				CtlMainIMD.AbortIntermodCalculation = false;
				// Set on the calling thread before Start, so a second call that arrives before the
				// worker runs sees false and starts no second thread.
				m_bIntermodCalculationExited = false;

				// Mode and optional parameter, either a file path or an empty string, are boxed
				// into one object array for the wrapper's ThreadProc.
				m_threadWrapper = new ThreadProcWrapper_Worker( new object[] { eCalcMode, strOptionalParameter } );
				m_thdWorker = new Thread( new ThreadStart( m_threadWrapper.ThreadProc ) );
				m_thdWorker.Start();
			}

			return( true );
		}	// end StartWorkerThread()

		/// <summary>
		/// UI-unit defaults that pair with the Hz fields below: 470 and 700 MHz match 470000000 and
		/// 700000000; 299 kHz bandwidth matches 299000; 99, 49 and 89 match the near-hit values
		/// 99000, 49000 and 89000; 40 and 100 match 40000000 and 100000000; 25 matches the 25000
		/// step. btnStartTrace_Click applies the same times-1000 rule to the bandwidth.
		/// </summary>
		static public double m_dCalcStartFreqMHz_Value = 470.0f;
		static public double m_dCalcEndFreqMHz_Value = 700.0f;
		static public double m_dCalcSignalBandwidthKHz_Value = 299.0f;
		static public double m_dCalc2Tx3rdIntermods_Value = 99.0f;
		static public double m_dCalc3Tx3rdIntermods_Value = 49.0f;
		static public double m_dCalc2Tx5thIntermods_Value = 89.0f;
		static public double m_dCalcMaxSep3TxFrequencies_Value = 40.0f;
		static public double m_dCalcMaxSepAllFrequencies_Value = 100.0f;
		static public double m_dCalcStepSize_Value = 25.0f;

		/// <summary>
		/// Default checked states for the five test checkboxes; all five start true.
		/// </summary>
		static public bool m_chk2Tx3rdOrder_Checked = true;
		static public bool m_chk3Tx3rdOrder_Checked = true;
		static public bool m_chk2Tx5thOrder_Checked = true;
		static public bool m_chkMaxSep3TxFrequencies_Checked = true;
		static public bool m_chkMaxSepAllFrequencies_Checked = true;

		protected static string m_strCopiedDescription = "";

		protected static System.Drawing.Color m_clrBack_Saved = Color.White;
		/// <summary>
		/// Switches read by code outside this part of the class; these are their initial values.
		/// </summary>
		static public bool m_bUseShuffledIndices = true;
		static public bool m_bRankFrequenciesByIntermodCollisions = true;
		static public bool m_bAllowSuicideHits = true;

		public static bool m_bEnableDiagnostics = false;
		public static bool m_bUseLocalWhiteSpaceThreshold = false;

		/// <summary>
		/// The generation band in Hz; btnStartSmartImport_Click compares START_FREQ_HZ and
		/// END_FREQ_HZ against the PAWS4400 limits.
		/// </summary>
		public static long m_i64START_FREQ_HZ = 470000000;
		public static long m_i64END_FREQ_HZ = 700000000;

		public static long m_i64SIGNAL_BANDWIDTH = 299000;

		public static long m_i64_2TX_THIRD_ORDER_NEAR_HIT = 99000;
		public static long m_i64_3TX_THIRD_ORDER_NEAR_HIT = 49000;
		public static long m_i64_2TX_FIFTH_ORDER_NEAR_HIT = 89000;

		public static long m_i64_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS = 40000000;
		public static long m_i64_MAX_BETWEEN_FREQS = 100000000;

		public static long m_i64STEP_SIZE = 25000;

		/// <summary>
		/// Default 300000 until btnStartTrace_Click replaces it with bandwidth times 1000.
		/// </summary>
		public static long m_i64MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK = 300000;
		
		public static long m_i64MIN_WHITESPACE_LENGTH = 200000;

		public static bool m_bTestFor_2TX_THIRD_ORDER_INTERMODS = true;
		public static bool m_bTestFor_3TX_THIRD_ORDER_INTERMODS = true;
		public static bool m_bTestFor_2TX_FIFTH_ORDER_INTERMODS = true;
		public static bool m_bTestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS = false;
		public static bool m_bTestFor_MAX_BETWEEN_FREQS = false;

		/// <summary>
		/// Default for MIN_DELTA_START_END.
		/// </summary>
		public static long m_iMIN_DELTA_START_END = 1000000;

		/// <summary>
		/// All four dictionaries start null and must be created before use; CandidateSet.Count()
		/// throws while it is still null.
		/// </summary>
		protected static MyIntDictionary m_oCandidateSet = null;
		protected static MyIntDictionary m_oGrowingListOfProducts_2Tx3rd = null;
		protected static MyIntDictionary m_oGrowingListOfProducts_2Tx5th = null;
		protected static MyIntDictionary m_oGrowingListOfProducts_3Tx3rd = null;

		public static ArrayList m_arrChannelBandLockoutRanges = null;
		public static ArrayList m_arrExcludedFrequencies = null;
		public static ArrayList m_arrNotusedFreqSet = null;

		/// <summary>
		/// Only one wrapper and one thread reference are kept; each accepted StartWorkerThread call
		/// replaces both.
		/// </summary>
		static private ThreadProcWrapper_Worker m_threadWrapper = null;
		public static Thread m_thdWorker = null;
	}

}
