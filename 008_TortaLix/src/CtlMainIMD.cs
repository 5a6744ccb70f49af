/*
 * Defines part of the main user control. It holds the child controls that InitializeComponent
 * builds, the chart event handlers, a right-click popup menu, and a set of static properties that
 * share state with other code. The constructor first gets the DataGlobals and Globals singletons
 * and a UI synchronization context. It then builds the controls, points the static text-box, grid
 * and spectrum-trace properties at the new objects, sets up the charts and the transmitter grid,
 * and shows or hides navigator pages according to OurAppName. The chart handlers act only when the
 * sender is the intermod spectrum chart. Most static properties just read and write a backing
 * field, while IsFormClosing also copies its value into DataGlobals.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;
using ZensaVo;
using CalvaTro;
using XComponent.SliderBar;       // MACTrackBar
using ChartsNAN;
using Calculator;                 // ComboButton
using ControlsNAN;                // CustomPanel, SimpleLine
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using GridCtrl;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using Gigasoft.ProEssentials.Structs;
using MenuControls;

namespace TortaLix
{
    public partial class CtlMainIMD : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The host assigns these callbacks for the report, refresh-scan and use-last-trace
        /// buttons. Each one stays null until the host sets it; the delegate types (sender, e)
        /// are declared in CtlMainIMD.StartStop.cs.
        /// </summary>
        public deltype_btnCreateReport Callback_CreateReport_Intermod;
        public deltype_btnRefreshScan Callback_RefreshScan_Intermod;
        public deltype_btnUseLastTrace Callback_UseLastTrace_Intermod;

        /// <summary>
        /// Designer container for components that need disposal alongside the control;
        /// InitializeComponent fills it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonSplitContainer splitMainIMD;
        private KryptonSplitContainer splitUpper;
        private CustomPanel customPanel1;
        private KryptonSplitContainer splitUpperLHS;
        /// <summary>
        /// Navigator holding the mode pages below. The constructor's switch on OurAppName decides
        /// which pages stay visible and which one is selected first.
        /// </summary>
        public KryptonNavigator navWhichMode;
        public KryptonPage pageGenerate;
        public KryptonPage pageValidate;
        public KryptonPage pageSpectrumTrace;
        public KryptonPage pageSmartSet;
        private CustomPanel customPanel6;
        private System.Windows.Forms.Label lblIgnoreIntermods2;
        private System.Windows.Forms.Label lblIgnoreIntermods1;
        private System.Windows.Forms.Label lblKHzStepSize;
        private KryptonCheckBox chk2Tx3rdOrder;
        private CalculatorBox calcStepSize;
        private ComboButton btnDownArrow;
        private ComboButton object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b;  // comboButtonStepSize1 (the name InitializeComponent uses)
        private ComboButton comboButton13;
        private ComboButton comboButton14;
        private System.Windows.Forms.Label lblStepSize;
        private CalculatorBox calcMaxSepAllFrequencies;
        private ComboButton object_aab1d1c7_f9db_44e2_927c_ae39dba0f430;  // comboButtonMaxSepAll1 (the name InitializeComponent uses)
        private ComboButton object_671d17a6_210c_4458_bd2f_804ee436324e;  // comboButtonMaxSepAll2 (the name InitializeComponent uses)
        private ComboButton comboButton10;
        private ComboButton comboButton11;
        private ComboButton comboButton12;
        private KryptonCheckBox chkMaxSepAllFrequencies;
        private SimpleLine simpleLine1;
        private System.Windows.Forms.Label lblMHzAll;
        private System.Windows.Forms.Label lblNearHit2Tx3rd;
        private System.Windows.Forms.Label lblMHz3Tx3rd;
        private CalculatorBox calc3Tx3rdIntermods;
        private ComboButton object_0d68d542_aa06_493c_822d_d8552675f704;  // comboButton3Tx3rd1 (the name InitializeComponent uses)
        private ComboButton comboButton4;
        private ComboButton comboButton5;
        private System.Windows.Forms.Label lblMax3Tx3rd;
        private CalculatorBox calc2Tx3rdIntermods;
        private ComboButton object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf;  // comboButton2Tx3rd1 (the name InitializeComponent uses)
        private ComboButton object_ba4679e8_6234_4fc1_bd0c_fc896950ab36;  // comboButton2Tx3rd2 (the name InitializeComponent uses)
        private ComboButton comboButton3;
        private KryptonCheckBox chkMaxSep3TxFrequencies;
        private System.Windows.Forms.Label lblMaxAll;
        private System.Windows.Forms.Label lblKHz2Tx3rd;
        private CalculatorBox calcMaxSep3TxFrequencies;
        private ComboButton object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe;  // comboButtonMaxSep3Tx1 (the name InitializeComponent uses)
        private ComboButton object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4;  // comboButtonMaxSep3Tx2 (the name InitializeComponent uses)
        private ComboButton comboButton8;
        private ComboButton comboButton9;
        private System.Windows.Forms.Label lblNearHit3Tx3rd;
        private System.Windows.Forms.Label lblKHz2Tx5th;
        private System.Windows.Forms.Label lblNearHit2Tx5th;
        private System.Windows.Forms.Label lblKHz3Tx3rd;
        private KryptonCheckBox chk2Tx5thOrder;
        private CalculatorBox calc2Tx5thIntermods;
        private ComboButton object_cbec9c45_ffac_4590_b059_7569844948ad;  // comboButton2Tx5th1 (the name InitializeComponent uses)
        private ComboButton comboButton1;
        private ComboButton comboButton2;
        private ComboButton comboButton6;
        private KryptonCheckBox chk3Tx3rdOrder;
        private CustomPanel customPanel2;
        /// <summary>
        /// Log output box. The constructor publishes it through the static LogTextBox property, so
        /// code without a reference to this control can still write to it.
        /// </summary>
        private KryptonRichTextBox richText;
        private KryptonSplitContainer splitLower;
        private CustomPanel customPanel3;
        /// <summary>
        /// Public so the host can reach the spectrum chart directly.
        /// </summary>
        public ctlIntermodTraceIW chartWhiteSpectrum;
        private CustomPanel customPanel4;
        /// <summary>
        /// Transmitter grid. The constructor stores it in the static OurGridCtrl property and then
        /// passes it by reference to TransmittersGrid.Init to build its columns.
        /// </summary>
        public GridCtrl.GlacialList gridTransmitters;
        private CustomPanel customPanel5;
        private KryptonButton btnValidateProgrammatically;
        private KryptonLabel kryptonLabel1;
        private System.Windows.Forms.Label label5;
        private KryptonButton btnStartGenerate;
        private CalculatorBox calcEndFreq_Generate;
        private ComboButton object_35831070_e481_42d5_a6ba_1cb7473aae8a;  // comboButtonEndFreqGenerate1 (the name InitializeComponent uses)
        private ComboButton object_be0c3398_0c77_4078_bf0e_0894e508d09d;  // comboButtonEndFreqGenerate2 (the name InitializeComponent uses)
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStartFrequency;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private CalculatorBox calcStartFreq_Generate;
        private ComboButton object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf;  // comboButtonStartFreqGenerate1 (the name InitializeComponent uses)
        private ComboButton object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce;  // comboButtonStartFreqGenerate2 (the name InitializeComponent uses)
        private KryptonButton btnStopGenerate;
        private KryptonLabel kryptonLabel2;
        private System.Windows.Forms.Label lblEndFrequency;
        private CustomPanel customPanel7;
        private System.Windows.Forms.Label label19;
        private KryptonButton btnImportFrequencySetXml;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblImportedXmlFilename;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Hit-count display. The constructor exposes it through the static
        /// CountHitsDetectedTextBox property.
        /// </summary>
        private KryptonTextBox txtCountHitsDetected;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label33;
        private KryptonButton btnValidateFrequencySet;
        private SimpleLine simpleLine2;
        private System.Windows.Forms.Label label32;
        private CustomPanel customPanel8;
        private System.Windows.Forms.Label label31;
        private KryptonTextBox txtWhiteSpace_IMDA;
        private MACTrackBar sliderWhiteSpace_IMDA;
        private KryptonButton btnImportTrace;
        private KryptonButton btnStartTrace;
        private System.Windows.Forms.Label label34;
        private KryptonButton btnStopTrace;
        private CustomPanel customPanel9;
        private CalculatorBox calcEndFreq_Smart;
        private ComboButton object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7;  // comboButtonEndFreqSmart (the name InitializeComponent uses)
        private CalculatorBox calcStartFreq_Smart;
        private ComboButton object_d3f3ecd9_d895_4072_bdaa_9a891f415fec;  // comboButtonStartFreqSmart (the name InitializeComponent uses)
        private KryptonLabel kryptonLabel7;
        private System.Windows.Forms.Label label36;
        private KryptonButton btnStartSmart;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private KryptonButton btnStopSmart;
        private KryptonLabel kryptonLabel9;
        private System.Windows.Forms.Label label43;
        private KryptonPage pageIntermodAnalysis;
        private CustomPanel customPanel10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private KryptonTextBox txtWhiteSpace_PAWS4400;
        private MACTrackBar sliderWhiteSpace_PAWS4400;
        public KryptonButton btnRefreshScan;
        public KryptonButton btnStartTrace2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblWhiteSpaceThreshold;
        public KryptonButton btnStopTrace2;
        public KryptonButton btnUseLastTrace;
        private SimpleLine simpleLine5;
        private CalculatorBox calcSignalBandwidth;
        private ComboButton object_f8a0463b_df8b_4f66_a500_5fc552361d3a;  // comboButtonSignalBandwidth (the name InitializeComponent uses)
        private ComboButton comboButton15;
        private System.Windows.Forms.Label lblKHzSignalBandwidth;
        private System.Windows.Forms.Label lblSignalBandwidth2;
        private System.Windows.Forms.Label lblSignalBandwidth1;
        private KryptonButton btnCreateReport_IMD;
        public KryptonPage pageSmartTrace;
        private CustomPanel customPanel11;
        private System.Windows.Forms.Label label4;
        private KryptonTextBox txtWhiteSpace_Smart;
        private MACTrackBar sliderWhiteSpace_Smart;
        private KryptonButton btnImportSmartTrace;
        private KryptonButton btnStartSmartTrace;
        private System.Windows.Forms.Label label11;
        private KryptonButton btnStopSmartTrace;
        public KryptonPage pageSmartImport;
        private CustomPanel customPanel12;
        private KryptonButton btnSmartImport;
        private System.Windows.Forms.Label lblSmartImportedXmlFilename;
        private System.Windows.Forms.Label label28;
        private KryptonButton btnStartSmartImport;
        private KryptonButton btnStopSmartImport;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblSmartImportEndFreqMHz;
        private System.Windows.Forms.Label lblSmartImportStartFreqMHz;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblTraceImportEndFreqMHz;
        private System.Windows.Forms.Label lblTraceImportStartFreqMHz;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblSpectrumTraceFilename;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTraceImportEndFreqMHz2;
        private System.Windows.Forms.Label lblTraceImportStartFreqMHz2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblSpectrumTraceFilename2;
        private System.Windows.Forms.Label label52;

        /// <summary>
        /// Encapsulates the thread-safety mode for DataGlobals.IsFormClosing.
        /// </summary>
        public static bool IsFormClosing
        {
            get
            {
                return m_bIsFormClosing;
            }
            // Writes the flag to m_bIsFormClosing and to DataGlobals.IsFormClosing, so both read
            // the same value when set through this property; the getter reads only the local
            // field.
            set
            {
                m_bIsFormClosing = value;
                DataGlobals.IsFormClosing = value;
            }
        } // property IsFormClosing


        /// <summary>
        /// Axis-number formatter for the chart. X-axis numbers are shown as whole numbers only in
        /// the four trace or monitor calc modes and are blanked in every other mode. Z-axis numbers
        /// are shown as frequencies in MHz.
        /// </summary>
        public void PEChart_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e)
        {
            //
            // In this example we change the way the numbers are
            // displayed on the grid axis and indicator numbers.
            //
            CalcMode peCalcMode = DataGlobals.OurCalcMode;
            // Starting value that the X branch overwrites; it is not read on the Z path.
            double dSignalStrength_dBm = -118; // floor

            if (e.AxisType == (int)Axis.X)
            {
                // convert numeric number string representation
                dSignalStrength_dBm = e.NumberValue;
                // Only these four modes print X-axis numbers; every other CalcMode shows an empty
                // label.
                if (peCalcMode == CalcMode.GenerateIntermodSpectrumTrace ||
                    peCalcMode == CalcMode.RealTime_IntermodSpectrumTrace ||
                    peCalcMode == CalcMode.LiveMonitorIW1800DMA ||
                    peCalcMode == CalcMode.LiveMonitorIW1800DMA_STOP)
                {
                    // The cast truncates toward zero rather than rounding, so -74.6 becomes "-74"
                    // and -74.2 also becomes "-74".
                    e.NumberString = ((int)dSignalStrength_dBm).ToString();  //  format: e.g., "-74" dBm
                } // if
                else
                {
                    e.NumberString = "";
                } // else
            } // if

            // The X and Z checks are independent ifs, but an event carries one AxisType, so at
            // most one branch runs.
            if (e.AxisType == (int)Axis.Z)
            {
                double dFrequencyHz = e.NumberValue;

                // Divides by one million and prints up to ten decimals, dropping trailing zeros.
                // For example, 146520000 Hz gives "146.52 MHz". A value of 0 Hz gives an empty
                // number part, because the # digit placeholder writes nothing for zero.
                string str = String.Format("{0:#.##########} MHz", dFrequencyHz / 1000000);

                e.NumberString = str;
            } // if
        } // PEChart_PeCustomGridNumber

        /// <summary>
        /// Hotspot handler: when the user clicks a data point on the intermod spectrum chart, it
        /// places a marker at that point's graph location.
        /// </summary>
        public void PEChart_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e)
        {
            if (sender.Equals(OurCharts.GetIntermodSpectrum.PeObject))
            {
                HotSpotData hotspotInfo = (OurCharts.GetIntermodSpectrum.PeObject.PeFunction as FunctionItems).GetHotSpotData();
                // Only data-point hotspots add a marker; hotspots of any other type are ignored.
                if (hotspotInfo.Type == HotSpotType.DataPoint)
                {
                    // Reads the graph coordinates of the hit point and hands them to the chart
                    // wrapper, which must be a BasicTracesIW for the marker call.
                    GraphLoc graphLoc = (OurCharts.GetIntermodSpectrum.PeObject.PeFunction as GraphFunctionItems).GetGraphLoc();
                    (OurCharts.GetIntermodSpectrum.TheChart as BasicTracesIW).AddHotspotMarker(graphLoc.X, graphLoc.Y);
                } // if
            } // if
        } // PEChart_PeGraphHotSpot


        /// <summary>
        /// Right-click handler that shifts the click's Y position by the chart control's vertical
        /// offset and asks ShowPopupMenu to open the context menu there.
        /// </summary>
        public void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            // Calls the control's own OnMouseUp first, so this user control's MouseUp subscribers
            // are raised for chart clicks as well.
            base.OnMouseUp(e);
            // Left and middle clicks stop here; only the right button can open the popup.
            if (e.Button != MouseButtons.Right)
            {
                return;
            } // if

            int x = e.X;
            int y = e.Y;
            int delta = 0;

            // This compares the sender with the chart wrapper object itself, not with its
            // PeObject. The offset is added only when that comparison matches.
            if (sender.Equals(OurCharts.GetIntermodSpectrum))
            {
                delta += (OurCharts.GetIntermodSpectrum as Control).Location.Y;
            } // if

            // ShowPopupMenu decides whether to show anything; it shows the menu only when the
            // sender is the intermod spectrum PeObject.
            ShowPopupMenu(sender, x, (y + delta)); // sender as Pesgo
        } // PEChart_MouseUp


        /// <summary>
        /// Mouse-move handler that converts the last cursor pixel on the intermod spectrum chart
        /// into graph coordinates and writes the frequency into the chart's top table annotation.
        /// </summary>
        public void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            Boolean bDoEvents = false;
            // Every other sender returns early, so the casts below assume the intermod spectrum
            // chart's Pesgo.
            if (sender.Equals(OurCharts.GetIntermodSpectrum.PeObject))
            {
                bDoEvents = true;
            } // OnSignalStrength

            if (!bDoEvents)
            {
                return;
            } // bDoEvents

            Pesgo peControl = sender as Pesgo;
            int iLastMouseMove_Y;
            int iLastMouseMove_X;
            int nAxis;
            double x = 0;
            double y = 0;

            // Uses the cursor position the chart recorded for its last mouse move, not the event's
            // e.X and e.Y.
            System.Drawing.Point point = (peControl.PeUserInterface.Cursor as CursorUIItems).LastMouseMove;
            iLastMouseMove_X = point.X;
            iLastMouseMove_Y = point.Y;
            nAxis = 0;

            (peControl.PeFunction as GraphFunctionItems)
                .ConvPixelToGraph(ref nAxis, ref iLastMouseMove_X, ref iLastMouseMove_Y, ref x, ref y, false, false, false);

            string strSignalStrength = "";
            if (sender.Equals(OurCharts.GetIntermodSpectrum.PeObject))
            {
                strSignalStrength = String.Format("{0:#} dBm", y);

            } // if
            else
            {
                strSignalStrength = String.Format("{0:#} dBm", (Helpers.SignalStrength_RawToDbm_IW1800((float)y)));
            } // else

            // A Y value of exactly 0.0 is treated as white space and labelled with the fixed floor
            // of -118 dBm, replacing the formatted value.
            if (0.0 == y)
            {
                // white space
                strSignalStrength = String.Format("{0} dBm", -118);
            } // if

            // X is in Hz and is shown in MHz rounded to three decimals, for example 146523700
            // becomes "146.524 MHz". The string is then written into cell [0,1] of table 0 on a
            // white background, and the table is redrawn. The cell must not be empty or the table
            // shows nothing.
            string strFrequency = String.Format("{0:#.###} MHz", (x / 1000000));

            (peControl.PeAnnotation.Table as TableAnnotationItems).Working = 0;   // TOP
            (peControl.PeAnnotation.Table as TableAnnotationItems).Color[0, 1] = Color.FromArgb(255, 255, 255); // bk color
            (peControl.PeAnnotation.Table as TableAnnotationItems).Text[0, 1] = strFrequency;       // Must make cell not empty
            (peControl.PeFunction as FunctionItems).DrawTable(0);                                   // first table
        } // PEChart_MouseMove

        /// <summary>
        /// Zoom-in event handler; it currently takes no action.
        /// </summary>
        public void PEChart_PeZoomIn(object sender, EventArgs e)
        {
        } // PEChart_PeZoomIn

        /// <summary>
        /// Returns the chart's native object handle when the sender is the intermod spectrum
        /// PeObject, and -1 for any other sender.
        /// </summary>
        private int GetPeObject(object sender)
        {
            int     iPeObject = -1;

            if (sender.Equals(OurCharts.GetIntermodSpectrum.PeObject))
            {
                iPeObject = (OurCharts.GetIntermodSpectrum.PeObject.PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
            } // if
            return (iPeObject);
        } // GetPeObject

        /// <summary>
        /// Builds a new flat popup menu and shows it at (x, y), but only for the intermod spectrum
        /// chart. Any previous menu is disposed first, so only one instance exists at a time.
        /// </summary>
        private void ShowPopupMenu(object sender, int x, int y)
        {
            // Stores the sender globally so that menuItem_Click can later find out which chart
            // opened the menu.
            Globals.PopupSenderObject = sender;
            m_bFoundPopup = false;

            // The main menu strip is a static property that the host may leave null; in that case
            // no height offset is added.
            int iMainMenuHeight = 0;
            if (MainMenuStrip != null)
            {
                iMainMenuHeight = MainMenuStrip.Height;
            } // if

            // Disposes the previous menu before replacing it, so repeated right clicks do not
            // build up undisposed menus.
            if (m_PopupMenu != null)
            {
                m_PopupMenu.Dispose();
                m_PopupMenu = null;
            } // if
            m_PopupMenu = new FlatPopupMenu();

            // Vertical gradient from dark slate at the top to light blue-grey at the bottom, with
            // a light-blue border and black text.
            m_PopupMenu.BackGradientColor = new GradientColor(
                Color.FromArgb(73, 88, 108), Color.FromArgb(180, 195, 215), LinearGradientMode.Vertical);
            m_PopupMenu.BorderColor = Color.FromArgb(126, 167, 224);
            m_PopupMenu.TextColor = Color.Black; // DARK BLUE - Color.FromArgb(41, 57, 85);

            m_PopupMenu.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
            m_PopupMenu.HoverTextColor = Color.White;
            m_PopupMenu.HoverBorderColor = Color.Red;

            // Border and hover-background drawing are turned off to avoid a distracting vertical
            // line; the hover colours set above still apply to the text.
            m_PopupMenu.EnableBorderDrawing = false;      // to turn off border distracting vertical line
            m_PopupMenu.EnableHoverBackDrawing = false;   // to turn off border distracting vertical line

            int iPeObject = GetPeObject(sender);

            // Only this sender sets m_bFoundPopup. For any other chart the menu is created but
            // never shown.
            if (sender.Equals(OurCharts.GetIntermodSpectrum.PeObject))
            {
                m_bFoundPopup = true;
                // Moves the menu down by the main menu height, for example y = 200 with a 24-pixel
                // strip shows it at y = 224.
                y += iMainMenuHeight;
            } // if intermod spectrum chart

            // The menu is positioned and then tracked relative to this control at the same x and
            // y.
            if (m_bFoundPopup)
            {
                (m_PopupMenu as Control).Location = new Point(x, y);
                m_PopupMenu.TrackPopupMenu(this, x, y);   // contextMenuStrip
            } // if found popup menu
        } // ShowPopupMenu

        /// <summary>
        /// Creates a child menu item with the given text, adds it under menuItem, attaches the
        /// shared click handler, and returns the new item.
        /// </summary>
        private FlatMenuItem AddLinkItem(FlatMenuItem menuItem, string text, string url)
        {
            FlatMenuItem childItem = new FlatMenuItem();
            childItem.Text = text;
            menuItem.MenuItems.Add(childItem);
            AddLink(childItem);
            return childItem;
        } // AddLinkItem

        /// <summary>
        /// Wires menuItem_Click to the item's Click event; every item created through AddLinkItem
        /// shares this handler.
        /// </summary>
        private void AddLink(FlatMenuItem menuItem)
        {
            menuItem.Click += new EventHandler(menuItem_Click);
        } // AddLink

        /// <summary>
        /// Shared click handler for popup items. It ignores senders that are not FlatMenuItem and
        /// reads back the chart stored by ShowPopupMenu.
        /// </summary>
        private void menuItem_Click(object obj, EventArgs e)
        {
            FlatMenuItem item = (obj as FlatMenuItem);
            if (item == null) return;
            object sender = Globals.PopupSenderObject;
        } // menuItem_Click

        /// <summary>
        /// Most recent calculation mode, kept in a static field shared by every instance.
        /// </summary>
        public static CalcMode MostRecentCalcMode
        {
            get
            {
                return m_eMostRecentCalcMode;
            }
            set
            {
                m_eMostRecentCalcMode = value;
            }
        } // property MostRecentCalcMode

        /// <summary>
        /// Shared handle to the transmitter grid; the constructor sets it to gridTransmitters.
        /// </summary>
        public static GridCtrl.GlacialList OurGridCtrl
        {
            get
            {
                return m_oGridCtrl;
            }
            set
            {
                m_oGridCtrl = value;
            }
        } // property OurGridCtrl

        /// <summary>
        /// After construction this is the same ArrayList object as
        /// OurLastSpectrumTrace.m_arrWhiteSpaceRegions, so changes to its contents show through
        /// both references.
        /// </summary>
        public static System.Collections.ArrayList OurWhiteSpaceRegions
        {
            get
            {
                return m_arrWhiteSpaceRegions;
            }
            set
            {
                m_arrWhiteSpaceRegions = value;
            }
        } // property OurWhiteSpaceRegions

        /// <summary>
        /// The constructor sets this to the array reference held by OurLastSpectrumTrace; assigning
        /// a new array here does not change the trace's own field.
        /// </summary>
        public static Int64[] SpectrumTraceFrequencies
        {
            get
            {
                return m_ai64SpectrumTraceFrequencies;
            }
            set
            {
                m_ai64SpectrumTraceFrequencies = value;
            }
        } // property SpectrumTraceFrequencies

        /// <summary>
        /// Signal strengths in dBm; the constructor sets this to
        /// OurLastSpectrumTrace.m_aiSignalStrengths_dBm.
        /// </summary>
        public static int[] SpectrumTraceSignalStrengths_dBm
        {
            get
            {
                return m_aiSpectrumTraceSignalStrengths_dBm;
            }
            set
            {
                m_aiSpectrumTraceSignalStrengths_dBm = value;
            }
        } // property SpectrumTraceSignalStrengths_dBm

        /// <summary>
        /// Static flag for whether charts are shown while a frequency set is being generated.
        /// </summary>
        public static bool ShowChartsDuringFrequencySetGeneration
        {
            get
            {
                return m_bShowChartsDuringFrequencySetGeneration;
            }
            set
            {
                m_bShowChartsDuringFrequencySetGeneration = value;
            }
        } // property ShowChartsDuringFrequencySetGeneration

        /// <summary>
        /// Static limit stored as set; nothing in this file checks its range.
        /// </summary>
        public static int RADIUS_INTERNAL_COLLISIONS
        {
            get
            {
                return m_iRADIUS_INTERNAL_COLLISIONS;
            }
            set
            {
                m_iRADIUS_INTERNAL_COLLISIONS = value;
            }
        } // property RADIUS_INTERNAL_COLLISIONS

        /// <summary>
        /// Static per-set frequency limit; it is stored as given with no validation.
        /// </summary>
        public static int MAX_FREQUENCIES_PER_SET
        {
            get
            {
                return m_iMAX_FREQUENCIES_PER_SET;
            }
            set
            {
                m_iMAX_FREQUENCIES_PER_SET = value;
            }
        } // property MAX_FREQUENCIES_PER_SET

        public static bool IsGeneratorRunning
        {
            get
            {
                return m_bIsGeneratorRunning;
            }
            set
            {
                m_bIsGeneratorRunning = value;
            }
        } // property IsGeneratorRunning

        /// <summary>
        /// Static limit on the number of frequency sets; it is stored as given with no validation.
        /// </summary>
        public static int MAX_FREQUENCY_SETS
        {
            get
            {
                return m_iMAX_FREQUENCY_SETS;
            }
            set
            {
                m_iMAX_FREQUENCY_SETS = value;
            }
        } // property MAX_FREQUENCY_SETS

        /// <summary>
        /// Static abort request flag for the intermod calculation; this file only stores it.
        /// </summary>
        public static bool AbortIntermodCalculation
        {
            get
            {
                return m_bAbortIntermodCalculation;
            }
            set
            {
                m_bAbortIntermodCalculation = value;
            } // property
        } // AbortIntermodCalculation

        /// <summary>
        /// Static flag for whether the intermod calculation has exited; the setter stores it with
        /// no other side effect.
        /// </summary>
        public static bool IntermodCalculationExited
        {
            get
            {
                return m_bIntermodCalculationExited;
            }
            set
            {
                m_bIntermodCalculationExited = value;
            } // property
        } // IntermodCalculationExited

        /// <summary>
        /// Static reference to the log box; the constructor sets it to richText after
        /// InitializeComponent has created it.
        /// </summary>
        public static KryptonRichTextBox LogTextBox
        {
            get
            {
                return m_LogTextBox;
            }
            set
            {
                m_LogTextBox = value;
            }
        } // property LogTextBox

        public static KryptonTextBox CountHitsDetectedTextBox
        {
            get
            {
                return m_CountHitsDetectedTextBox;
            }
            set
            {
                m_CountHitsDetectedTextBox = value;
            }
        } // property CountHitsDetectedTextBox

        /// <summary>
        /// Static hit count shared by every instance.
        /// </summary>
        public static int HitCounter
        {
            get
            {
                return m_iHitCounter;
            }
            set
            {
                m_iHitCounter = value;
            }
        } // property HitCounter

        public static string ImportedSpectrumTraceCsvFile
        {
            get
            {
                return m_strImportedSpectrumTraceCsvFile;
            }
            set
            {
                m_strImportedSpectrumTraceCsvFile = value;
            }
        } // property ImportedSpectrumTraceCsvFile

        public static string ImportedPAWS4400XmlFile
        {
            get
            {
                return m_strImportedPAWS44000XmlFile;
            }
            set
            {
                m_strImportedPAWS44000XmlFile = value;
            }
        } // property ImportedPAWS4400XmlFile

        /// <summary>
        /// Host's main menu strip. ShowPopupMenu reads its height to offset the popup and adds
        /// nothing when this is null.
        /// </summary>
        public static MenuStrip MainMenuStrip
        {
            get
            {
                return m_mnuMainMenuStrip;
            }
            set
            {
                m_mnuMainMenuStrip = value;
            }
        } // property MainMenuStrip

        /// <summary>
        /// Application name that the constructor's switch reads to choose the visible pages, so it
        /// must be set before the control is constructed; a null name falls through to the default
        /// case.
        /// </summary>
        public static string OurAppName
        {
            get
            {
                return m_strOurAppName;
            }
            set
            {
                m_strOurAppName = value;
            }
        } // property OurAppName

        /// <summary>
        /// Chart container that the constructor creates and initializes.
        /// </summary>
        public static OurCharts DaqCharts
        {
            get
            {
                return m_DaqCharts;
            }
            set
            {
                m_DaqCharts = value;
            }
        } // property DaqCharts

        /// <summary>
        /// Order matters here. The singletons and the synchronization context come before
        /// InitializeComponent, and the static control references are assigned only after it,
        /// because before that call richText, txtCountHitsDetected and gridTransmitters are still
        /// null.
        /// </summary>
        public CtlMainIMD()
        {
            // This call is needed to initalize all the data globals
            DataGlobals oData = CalvaTro.DataGlobals.Instance;

            // This call is needed to initalize all the visual globals
            m_oGlobals = Globals.Instance;
            // Resets both this flag and DataGlobals.IsFormClosing through the property setter.
            IsFormClosing = false;

            // Created on the constructing thread, so other code can later post work back to this
            // UI thread through DataGlobals.OurMainUiContext.
            CalvaTro.DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
            InitializeComponent();
            m_MainForm = this;

            // Publishes the designer-created controls through static fields so that code without
            // an instance can still reach them.
            m_LogTextBox = richText;
            m_CountHitsDetectedTextBox = txtCountHitsDetected;

            m_oGridCtrl = gridTransmitters;
            // A fresh trace object whose white-space list, frequency array and dBm array are then
            // shared through the static properties below.
            OurLastSpectrumTrace = new LastSpectrumTrace();
            // The list is cleared through the shared reference, which also empties the trace's own
            // list, because both names refer to one ArrayList.
            OurWhiteSpaceRegions = OurLastSpectrumTrace.m_arrWhiteSpaceRegions;
            OurWhiteSpaceRegions.Clear();
            SpectrumTraceFrequencies = OurLastSpectrumTrace.m_ai64TraceFrequencies;
            SpectrumTraceSignalStrengths_dBm = OurLastSpectrumTrace.m_aiSignalStrengths_dBm;
            
            // Init is called right after construction, before any chart handler in this file can
            // run.
            DaqCharts = new OurCharts();
            DaqCharts.Init();

            // set default start- & end- frequencies
            Validate_StartFrequency(calcStartFreq_Generate, calcEndFreq_Generate);

            // for IntermodAssist software update
            CalvaTro.Online.DefaultUrlOnlineHelpFile = 
                "https://docs.vendor.example/IntermodAssist/HTML/IntermodAssist.htm";
            // These assignments, together with the one just above, set the online help,
            // version-file and installer locations used by the Online class.
            CalvaTro.Online.DefaultUrlXmlVersionFile = 
                "https://downloads.vendor.example/IntermodAssist-Version.xml";
            CalvaTro.Online.DefaultUrlInstallationFile = 
                "https://downloads.vendor.example/IntermodAssist_Setup.exe";

            // create transmitter grid in right half of application
            ChartsNAN.TransmittersGrid.Init(ref gridTransmitters);

            // set chart to second frequency single offset
            DataGlobals.NoTextHotSpot = true;

            // "hide" chart trace labels
            DataGlobals.NoChartLabels = true;

            // Three fresh shared lists, emptied before the mode-specific setup below.
            NotusedFreqSet = new System.Collections.ArrayList();
            NotusedFreqSet.Clear();

            ExcludedFrequencies = new System.Collections.ArrayList();
            ExcludedFrequencies.Clear();

            ChannelBandLockoutRanges = new System.Collections.ArrayList();
            ChannelBandLockoutRanges.Clear();

            // Selects the visible navigator pages by application name. Cases are matched exactly
            // and are case-sensitive, and any unmatched or null name uses default.
            switch (OurAppName)
            {
                // Hides only the intermod analysis page and opens on the generate page.
                case ("IntermodAssist"):
                    {
                        pageIntermodAnalysis.Visible = false;
                        navWhichMode.SelectedPage = pageGenerate;
                        break;
                    } // IntermodAssist


                // These two names share one layout: they hide every page except intermod analysis
                // and select it. They also enable only the two-transmitter third-order test and
                // turn off the three-transmitter third-order and two-transmitter fifth-order
                // tests.
                case ("PAWS4400"):
                case ("ClearWaves"):
                    {
                        pageGenerate.Visible = false;
                        pageValidate.Visible = false;
                        pageSpectrumTrace.Visible = false;
                        pageSmartTrace.Visible = false;
                        pageSmartSet.Visible = false;
                        pageSmartImport.Visible = false;
                        navWhichMode.SelectedPage = pageIntermodAnalysis;
                        TestFor_2TX_THIRD_ORDER_INTERMODS = true;
                        TestFor_3TX_THIRD_ORDER_INTERMODS = false;
                        TestFor_2TX_FIFTH_ORDER_INTERMODS = false;

                        break;
                    }


                // Hides every page except generate, like default, but does not set SelectedPage,
                // so the navigator keeps whatever page it had selected.
                case ("SmartSetHistogram"):
                    {
                        pageValidate.Visible = false;
                        pageSpectrumTrace.Visible = false;
                        pageSmartTrace.Visible = false;
                        pageSmartSet.Visible = false;
                        pageSmartImport.Visible = false;
                        pageIntermodAnalysis.Visible = false;

                        break;
                    } // SmartSet


                // Leaves only the generate page visible and selects it.
                default:
                {
                    pageValidate.Visible = false;
                    pageSpectrumTrace.Visible = false;
                    pageSmartTrace.Visible = false;
                    pageSmartSet.Visible = false;
                    pageSmartImport.Visible = false;
                    pageIntermodAnalysis.Visible = false;
                    navWhichMode.SelectedPage = pageGenerate;
                    break;
                    } // default
            } // switch

            // Sets the flag to false again after the whole constructor has run, through the same
            // setter that mirrors it into DataGlobals.
            IsFormClosing = false;
        } // CtlMainIMD

        /// <summary>
        /// Called by the host when it is activated. It brings the splash form to the front if it is
        /// still showing and clears the first-time flag on the first call.
        /// </summary>
        public void CtlMainIMD_Activated()
        {
            // The splash form is a singleton; its Instance is fetched here only to check whether
            // it is visible.
            frmSplash frm = frmSplash.Instance;

            if (frm.Visible)
            {
                //Activates the form and displays it in front of other child windows.
                frm.BringToFront();
            } // if form visible

            // The static flag is cleared the first time this runs and stays false for every later
            // activation.
            if (s_bIsFirstTime_CtlMainIMD_Activated)
            {
                s_bIsFirstTime_CtlMainIMD_Activated = false;
            } // if first time
        } // CtlMainIMD_Activated

    } // CtlMainIMD : System.Windows.Forms.UserControl
} // TortaLix
